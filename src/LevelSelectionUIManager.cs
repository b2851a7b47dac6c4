/*
 * Each frame, unlocks a level button for every Level key that GUI_Manager set to 1, and loads the
 * chosen scene from the button handlers.
 */
using UnityEngine;

public class LevelSelectionUIManager : MonoBehaviour {

	public GameObject[] buttons;
	public GameObject Loaders;

	public GameObject ComingSooners;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Unlocking enables the Button and hides its first child. A key that reads as anything but
		// 1 (unset keys read 0) leaves the button as it was set up in the scene.
		if(PlayerPrefs.GetInt("Level1") == 1 )
		{
			buttons[0].GetComponent<UnityEngine.UI.Button>().enabled = true;
			buttons[0].transform.GetChild(0).gameObject.SetActive(false);
		}

		if(PlayerPrefs.GetInt("Level2") ==1 )
		{
			buttons[1].GetComponent<UnityEngine.UI.Button>().enabled = true;
			buttons[1].transform.GetChild(0).gameObject.SetActive(false);
		}

		if(PlayerPrefs.GetInt("Level3") ==1 )
		{
			buttons[2].GetComponent<UnityEngine.UI.Button>().enabled = true;
			buttons[2].transform.GetChild(0).gameObject.SetActive(false);
		}

	}
	
	public void Back()
	{
		
		// Depends on build order: the scene one index earlier is loaded.
		Application.LoadLevel(Application.loadedLevel - 1);
	}

	public void One()
	{
		Loaders.SetActive(true);
		Application.LoadLevel("scene5");
	}

	public void Two()
	{
		Loaders.SetActive(true);
		Application.LoadLevel("scene9");
	}

	public void Three()
	{
		Loaders.SetActive(true);
		Application.LoadLevel("scene10");
	}

	/// <summary>
	/// Four and Five only show a panel and load no scene.
	/// </summary>
	public void Four()
	{
		ComingSooners.SetActive(true);
	}

	public void Five()
	{
		ComingSooners.SetActive(true);
	}

}
