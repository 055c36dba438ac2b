/*
 * Each Click method takes an index, shows the matching item in its list and hides the rest, closes
 * one side bar, plays a sound and spawns a five-second effect at the origin. The first four lists
 * close barTrai and the last four close barPhai.
 */
using UnityEngine;

public class ManagerItemClick : MonoBehaviour {
	public GameObject[] listMauMat; 
	public GameObject[] listLongMay;
	public GameObject[] listLongMi;
	public GameObject[] listHoaTai;
	public GameObject[] listPhanMa;
	public GameObject[] listSonMoi;
	public GameObject[] listPhanMat;
	public GameObject[] listHoaTiet;

	public GameObject effect;

	public GameObject barTrai;
	public GameObject barPhai;
	public AudioClip audioClip;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only the matching index is activated. For example, id 2 in a four-item list activates
	/// element 2 and deactivates 0, 1 and 3. An id out of range hides every element and leaves
	/// barTrai open.
	/// </summary>
	public void ClickMauMat(int id)
	{
		AudioManager.audioManager.PlaySingle(audioClip, true);
		// The loop visits every element, so choosing a new item never leaves the previous one
		// visible.
		for(int n=0; n<listMauMat.Length; n++)
		{
			if (id == n)
			{
				listMauMat[n].SetActive(true);
				barTrai.SetActive(false);
			}
			else
			{
				listMauMat[n].SetActive(false);
			}
		}
		// The effect is spawned whatever the id, at the world origin rather than at the chosen
		// item, and removed after five seconds.
		GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
		Destroy(effectClone, 5);
	}

	/// <summary>
	/// Same pattern as ClickMauMat, applied to listLongMay.
	/// </summary>
	public void ClickLongMay(int id)
	{
		AudioManager.audioManager.PlaySingle(audioClip, true);
		for(int n=0; n<listLongMay.Length; n++)
		{
			if (id == n)
			{
				listLongMay[n].SetActive(true);
				barTrai.SetActive(false);
			}
			else
			{
				listLongMay[n].SetActive(false);
			}
		}
		GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
		Destroy(effectClone, 5);
	}

	public void ClickLongMi(int id)
	{
		AudioManager.audioManager.PlaySingle(audioClip, true);
		for(int n=0; n<listLongMi.Length; n++)
		{
			if (id == n)
			{
				listLongMi[n].SetActive(true);
				barTrai.SetActive(false);
			}
			else
			{
				listLongMi[n].SetActive(false);
			}
		}
		GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
		Destroy(effectClone, 5);
	}

	public void ClickHoaTai(int id)
	{
		AudioManager.audioManager.PlaySingle(audioClip, true);
		for(int n=0; n<listHoaTai.Length; n++)
		{
			if (id == n)
			{
				listHoaTai[n].SetActive(true);
				barTrai.SetActive(false);
			}
			else
			{
				listHoaTai[n].SetActive(false);
			}
		}
		GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
		Destroy(effectClone, 5);
	}

	/// <summary>
	/// From here on the methods close barPhai rather than barTrai, which the lists above close.
	/// </summary>
	public void ClickPhanMa(int id)
	{

		AudioManager.audioManager.PlaySingle(audioClip, true);
		for(int n=0; n<listPhanMa.Length; n++)
		{
			if (id == n)
			{
				listPhanMa[n].SetActive(true);
				barPhai.SetActive(false);
			}
			else
			{
				listPhanMa[n].SetActive(false);
			}
		}
		GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
		Destroy(effectClone, 5);
	}


	public void ClickSonMoi(int id)
	{
		AudioManager.audioManager.PlaySingle(audioClip, true);
		for(int n=0; n<listSonMoi.Length; n++)
		{
			if (id == n)
			{
				listSonMoi[n].SetActive(true);
				barPhai.SetActive(false);
			}
			else
			{
				listSonMoi[n].SetActive(false);
			}
		}
		GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
		Destroy(effectClone, 5);
	}


	public void ClickPhanMat(int id)
	{
		AudioManager.audioManager.PlaySingle(audioClip, true);
		for(int n=0; n<listPhanMat.Length; n++)
		{
			if (id == n)
			{
				listPhanMat[n].SetActive(true);
				barPhai.SetActive(false);
			}
			else
			{
				listPhanMat[n].SetActive(false);
			}
		}
		GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
		Destroy(effectClone, 5);
	}


	/// <summary>
	/// This is the last barPhai list. If listHoaTiet is empty, the sound still plays and the effect
	/// still spawns, but nothing is shown and barPhai stays open.
	/// </summary>
	public void ClickHoaTiet(int id)
	{
		AudioManager.audioManager.PlaySingle(audioClip, true);
		for(int n=0; n<listHoaTiet.Length; n++)
		{
			if (id == n)
			{
				listHoaTiet[n].SetActive(true);
				barPhai.SetActive(false);
			}
			else
			{
				listHoaTiet[n].SetActive(false);
			}
		}
		GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
		Destroy(effectClone, 5);
	}
}
