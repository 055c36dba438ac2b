/*
 * Shows the one panel in listUI whose index equals clickUI, hides the others and plays a click
 * sound. Indices below 4 open barTrai and close barPhai, and 4 and above do the reverse.
 */
using UnityEngine;

public class ManagerUIClick : MonoBehaviour {

	public GameObject[] listUI;
	public AudioClip audioClip;
	public GameObject barTrai;
	public GameObject barPhai;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnClickUI(int clickUI)
	{
		AudioManager.audioManager.PlaySingle(audioClip, true);
		for (int i=0;i<listUI.Length; i++)
		{
			if(clickUI == i)
			{
				if (clickUI < 4)
				{
					barTrai.SetActive(true);
					barPhai.SetActive(false);
				}
				else
				{
					barTrai.SetActive(false);
					barPhai.SetActive(true);
				}
				listUI[i].SetActive(true);
			}
			else
			{
				listUI[i].SetActive(false);

			}
		}
	}
}
