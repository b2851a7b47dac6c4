/*
 * Runs the main menu: each frame it syncs camera audio to the sound setting and opens the quit
 * panel on Escape, while buttons swap panels, share, toggle sound or quit.
 */
using UnityEngine;

public class MainMenuUIManager : MonoBehaviour {

	public GameObject MenuPanel;
	public GameObject QuitPanel;
	public GameObject HelpPanel;

	public GameObject cam;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// A stored 1 means muted, matching GUI_Manager.
		if(PlayerPrefs.GetInt("sound") == 1)
		{
		
			cam.GetComponent<AudioSource>().enabled = false; 
		}
		else
		{
			cam.GetComponent<AudioSource>().enabled = true; 
		}

		// GetKey is true on every frame the key is held; this only sets panel states, so repeats
		// are harmless.
		if(Input.GetKey(KeyCode.Escape))
		{

			QuitPanel.SetActive(true);
			MenuPanel.SetActive(false);
		}
	}

	public void Play()
	{
		// The banner is hidden for gameplay; GUI_Manager.exit shows it again when loading scene 0.
		AdsManager.bannerView.Hide();
		Application.LoadLevel("levelselection");
	}

	public void Help()
	{
		MenuPanel.SetActive(false);
		HelpPanel.SetActive(true);
	}

	public void Share()
	{
		SocialNetworks.ShareURL("Zombie Sniper Call", "https://play.google.com/store/apps/developer?id=com.fenrarel.zombie.sniper.call");
	}

	public void sounds()
	{
		// A stored 0 (or an unset key) becomes 1, which mutes; any other value becomes 0.
		if(PlayerPrefs.GetInt("sound")  == 0)
		{
			PlayerPrefs.SetInt("sound", 1);
		}
		else
		{
			PlayerPrefs.SetInt("sound", 0);
		}
	}

	public void HelpScreen()
	{
		MenuPanel.SetActive(true);
		HelpPanel.SetActive(false);
	}

	public void No()
	{
		MenuPanel.SetActive(true);
		QuitPanel.SetActive(false);
	}

	public void Yes()
	{
		Application.Quit();
	}
}
