/*
 * Shows a banner ad at start, then draws three test buttons that each request one interstitial ad
 * through AdsManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AdsManager.ShowBanner ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnGUI(){
		if (GUI.Button (new Rect(0,0,100,100), "Admob Interstial")){
			AdsManager.ShowAdmobInterstitial ();
		}
		// Buttons are 100 pixels tall and 120 apart, leaving a 20-pixel gap.
		if (GUI.Button (new Rect(0,120,100,100), "leadbolt")){
			AdsManager.ShowLeadboltInterstial ();
		}
		if (GUI.Button (new Rect(0,240,100,100), "hyzape")){
			AdsManager.ShowHeyzapInterstitial ();
		}

	}

}
