/*
 * On click, asks the menu manager to load the level named in nameLevel and plays a one-shot click
 * sound.
 */
using UnityEngine;

public class ClickButton : MonoBehaviour
{
	public MenuManager menuManager;

	public string nameLevel;

	public AudioClip audioClip;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnMouseDown()
	{
		this.menuManager.SetLoadding(this.nameLevel);
		AudioManager.audioManager.PlaySingle(this.audioClip, false);
	}
}
