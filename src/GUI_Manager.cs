/*
 * Runs the in-level UI and level-end flow. Each frame it copies the static paused flag into
 * Time.timeScale. When no object tagged Enemy remains, it freezes time, saves the level as cleared
 * in PlayerPrefs, shows the completion panel and starts the ad coroutine once. UI buttons call the
 * remaining methods.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;

public class GUI_Manager : MonoBehaviour {

	public Slider H_slider;
	GameObject player;
	public AudioClip[] BgSound;
	public GameObject cam;
	
	public GunHanddle ZoomPurpose;
	public Gun SwithOffScope;

	public GameObject PausePanel;
	public GameObject GameOverPanel;
	public GameObject GameCompletePanel;

	public GameObject EnemyInvationCounter;
	public GameObject GamePlayManagerFlag;

	public GameObject[] BreachImage;

	public AudioClip [] winingSounds;
	public AudioClip [] losingSounds;


	GameObject[] enemies;

	bool levelCleared;
	public static bool paused;


	// Use this for initialization
	void Start () {

		paused = false;
		player = GameObject.Find ("Player");
	
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {

	// timeScale is rewritten here every frame, so a value set elsewhere lasts only until the next
	// Update.
	if(paused)
			Time.timeScale = 0;	
	else
			Time.timeScale = 1;	




		Debug.Log( GameObject.FindGameObjectsWithTag("Enemy").Length + "  Length");
		// This check runs every frame and stays true after clearing, so time is forced back to 0
		// each frame after the paused check above.
		if(GameObject.FindGameObjectsWithTag("Enemy").Length <= 0)
		{
			Time.timeScale = 0;

			// Each of these scenes unlocks one key read by the level selection screen; for
			// example, clearing scene9 sets Level2 to 1.
			if(Application.loadedLevelName.Equals("scene5"))
			{
				PlayerPrefs.SetInt("Level1",1);
			}

			if(Application.loadedLevelName.Equals("scene9"))
			{
				PlayerPrefs.SetInt("Level2",1);
			}

			if(Application.loadedLevelName.Equals("scene10"))
			{
				PlayerPrefs.SetInt("Level3",1);
			}

				
			// levelCleared stops the ad coroutine from starting again on each later frame.
			if(!levelCleared)
			{
				StartCoroutine(DelayForQuit());
				levelCleared = true;
			}
			GameCompletePanel.SetActive(true);


	
		}

		// A stored 1 means muted; any other value, including 0 for an unset key, plays camera
		// audio.
		cam.GetComponent<AudioSource>().enabled = PlayerPrefs.GetInt("sound") != 1;
	
	}

	IEnumerator DelayForQuit()
	{
		// Realtime waits still elapse while timeScale is 0.
		yield return new WaitForSecondsRealtime(0.3f);
		AdsManager.ShowAdmobInterstitial();
		yield return new WaitForSecondsRealtime(0.2f);
		// Once set, Update holds timeScale at 0 until resume, restart or exit clears it.
		paused = true;
	}


	public void Next()
	{
		Time.timeScale = 1;
		// scene10 is treated as the last level; other scenes advance by build index.
		if(!Application.loadedLevelName.Equals("scene10"))
			Application.LoadLevel(Application.loadedLevel + 1);
		else
			Application.LoadLevel("levelselection");
	}

	public void pause()
	{
		// Pausing reuses the ad coroutine, so play continues for about half a second before paused
		// takes effect.
		StartCoroutine(DelayForQuit());
		PausePanel.SetActive(true);
		
	}

	public void resume()
	{
		paused = false;
		PausePanel.SetActive(false);
	}

	public void restart()
	{
		paused = false;
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}

	public void exit()
	{
		paused = false;
		AdsManager.bannerView.Show();
		Application.LoadLevel(0);
	}



	public void ZoomIn()
	{
		ZoomPurpose.ZoomAdjust(2);
	}

	public void ZoomOut()
	{
		ZoomPurpose.ZoomAdjust(-2);
	}


}
