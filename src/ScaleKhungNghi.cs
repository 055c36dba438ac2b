using UnityEngine;

public class ScaleKhungNghi : MonoBehaviour {

	public GameObject target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each activation tweens this frame to 0.6 scale and re-shows the target's first child.
	/// </summary>
	void OnEnable()
	{
		iTween.ScaleTo (this.gameObject, iTween.Hash ("scale", new Vector3 (0.6f, 0.6f), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
		target.transform.GetChild (0).gameObject.SetActive (true);
	}
}
