using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
	/// <summary>
	/// Opens the level chosen on the menu by loading the scene of that name.
	/// </summary>
	public void SetLoadding(string nameLevel)
	{
		SceneManager.LoadScene(nameLevel);
	}
}
