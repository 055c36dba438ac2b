/*
 * Handles three kinds of clicks; each plays a click sound and starts a coroutine. Colour and
 * ribbon clicks spawn the prefab at index id at the mouse position and fly it to slot id over one
 * second. That slot is then shown with an effect and the others are hidden; colour picks end by
 * activating actionNext, ribbon picks by swapping group1 for group2. A pattern click shows the
 * chosen pattern and runs the scissors around a rectangle with a looping sound, then spawns an
 * effect and activates actioNext1.
 */
using System;
using System.Collections;
using UnityEngine;

public class ItemClick_1 : MonoBehaviour
{
	public GameObject[] listMau;

	public GameObject[] listMauPrefab;

	public GameObject[] listRuyBang;

	public GameObject[] listRuyBangPrefab;

	public GameObject[] listVienHoaVan;

	public GameObject keoCat;

	public GameObject BarItem;

	public GameObject ItemVienHoaVan;

	public GameObject ItemRuyBang;

	public GameObject actionNext;

	public GameObject actioNext1;

	public GameObject group1;

	public GameObject group2;

	public AudioClip audioClip;

	public AudioClip audioClip1;

	public GameObject effect;

	public GameObject[] listHoaVan1;

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// id must be a valid index into both listMau and listMauPrefab, which are read in the same
	/// order.
	/// </summary>
	public void OnClickMau(int id)
	{
		AudioManager.audioManager.PlaySingle(this.audioClip, false);
		base.StartCoroutine(this.MoveClickItem(id, this.listMau, this.listMauPrefab));
	}

	public void OnClickKeo(int id)
	{
		AudioManager.audioManager.PlaySingle(this.audioClip, false);
		base.StartCoroutine(this.KeoCat(id));
	}

	public void OnClickRuyBang(int id)
	{
		AudioManager.audioManager.PlaySingle(this.audioClip, false);
		base.StartCoroutine(this.MoveClickItem1(id, this.listRuyBang, this.listRuyBangPrefab));
	}

	/// <summary>
	/// The scissors trace a rectangle between local x -0.24 and 2.56 and y -1.38 and 1.38, turning
	/// before each side. Each 3.5 s wait is shorter than its 3.7 s move, so the next rotation
	/// starts before the previous move has finished.
	/// </summary>
	private IEnumerator KeoCat(int id)
	{
		this.listHoaVan1[id].SetActive(true);
		this.ItemVienHoaVan.SetActive(false);
		this.keoCat.SetActive(true);
		AudioManager.audioManager.PlaySingleLoop(this.audioClip1);
		iTween.MoveTo(this.keoCat, iTween.Hash(
			"position", new Vector3(-0.24f, -1.38f),
			"time", 2f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(2f);

		// The targets 180, 270, 360 and 90 step the rotation by a quarter turn before each new
		// side.
		iTween.RotateTo(this.keoCat, iTween.Hash(
			"rotation", new Vector3(0f, 0f, 180f),
			"time", 0.1f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(0.1f);

		iTween.MoveTo(this.keoCat, iTween.Hash(
			"position", new Vector3(2.56f, -1.38f),
			"time", 3.7f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(3.5f);

		iTween.RotateTo(this.keoCat, iTween.Hash(
			"rotation", new Vector3(0f, 0f, 270f),
			"time", 0.1f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(0.1f);

		iTween.MoveTo(this.keoCat, iTween.Hash(
			"position", new Vector3(2.56f, 1.38f),
			"time", 3.7f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(3.5f);

		iTween.RotateTo(this.keoCat, iTween.Hash(
			"rotation", new Vector3(0f, 0f, 360f),
			"time", 0.1f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(0.1f);

		iTween.MoveTo(this.keoCat, iTween.Hash(
			"position", new Vector3(-0.24f, 1.38f),
			"time", 3.7f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(3.5f);

		iTween.RotateTo(this.keoCat, iTween.Hash(
			"rotation", new Vector3(0f, 0f, 90f),
			"time", 0.1f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(this.keoCat, iTween.Hash(
			"position", new Vector3(-0.24f, 0.22f),
			"time", 1.6f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(1.6f);

		// The looping cutting sound stops only here: 2 + 0.1 + 3.5 + 0.1 + 3.5 + 0.1 + 3.5 + 0.5 +
		// 1.6 = 14.9 seconds after it began.
		AudioManager.audioManager.StopSingle(this.audioClip1);
		this.keoCat.SetActive(false);
		// The same id indexes listHoaVan1 and listVienHoaVan, so both arrays must be ordered
		// alike.
		GameObject effectClone = UnityEngine.Object.Instantiate(this.effect, this.listVienHoaVan[id].transform.position, Quaternion.identity);
		UnityEngine.Object.Destroy(effectClone, 5f);
		yield return new WaitForSeconds(0.5f);

		this.actioNext1.SetActive(true);
	}

	private IEnumerator MoveClickItem(int id, GameObject[] listItem, GameObject[] listItemMove)
	{
		GameObject item = UnityEngine.Object.Instantiate(listItemMove[id], Camera.main.ScreenToWorldPoint(Input.mousePosition), Quaternion.identity);
		iTween.MoveTo(item, iTween.Hash(
			"position", listItem[id].transform.position,
			"time", 1f,
			"easetype", iTween.EaseType.linear));
		UnityEngine.Object.Destroy(this.BarItem);
		yield return new WaitForSeconds(1f);

		UnityEngine.Object.Destroy(item);
		// Every slot except id is deactivated and the chosen one is activated with an effect. The
		// one-second yield inside the loop delays the later slots. Example: with 4 slots and id 1,
		// slot 0 hides at once and slot 1 shows; one second later actionNext activates, then slots
		// 2 and 3 hide.
		for (int i = 0; i < listItem.Length; i++)
		{
			if (id == i)
			{
				listItem[i].SetActive(true);
				GameObject effectClone = UnityEngine.Object.Instantiate(this.effect, listItem[id].transform.position, Quaternion.identity);
				UnityEngine.Object.Destroy(effectClone, 5f);
				yield return new WaitForSeconds(1f);

				this.actionNext.SetActive(true);
			}
			else
			{
				listItem[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Same flow as MoveClickItem, but ItemRuyBang is destroyed at launch. The chosen slot ends the
	/// step by hiding group1 and showing group2.
	/// </summary>
	private IEnumerator MoveClickItem1(int id, GameObject[] listItem, GameObject[] listItemMove)
	{
		GameObject item = UnityEngine.Object.Instantiate(listItemMove[id], Camera.main.ScreenToWorldPoint(Input.mousePosition), Quaternion.identity);
		iTween.MoveTo(item, iTween.Hash(
			"position", listItem[id].transform.position,
			"time", 1f,
			"easetype", iTween.EaseType.linear));
		UnityEngine.Object.Destroy(this.ItemRuyBang);
		yield return new WaitForSeconds(1f);

		UnityEngine.Object.Destroy(item);
		for (int i = 0; i < listItem.Length; i++)
		{
			if (id == i)
			{
				listItem[i].SetActive(true);
				GameObject effectClone = UnityEngine.Object.Instantiate(this.effect, listItem[id].transform.position, Quaternion.identity);
				UnityEngine.Object.Destroy(effectClone, 5f);
				yield return new WaitForSeconds(1f);

				this.group1.SetActive(false);
				this.group2.SetActive(true);
			}
			else
			{
				listItem[i].SetActive(false);
			}
		}
	}
}
