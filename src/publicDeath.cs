using UnityEngine;
using System.Collections;

public class publicDeath : MonoBehaviour {
	/// <summary>
	/// Static, so all instances add to one total; it starts again at 0 when the scene loads.
	/// </summary>
	public static int count = 0;
	public GameObject Ggameover;
	private bool gameOver;

	// Use this for initialization
	void Start () {
		count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator DelayForQuit()
	{
		yield return new WaitForSeconds (0.3f);
		AdsManager.ShowAdmobInterstitial ();
		yield return new WaitForSeconds (0.2f);

		GUI_Manager.paused = true;
	}
	void OnCollisionEnter(Collision col){

		if (col.gameObject.name.Contains ("Palm")) {
			count++;
			// gameOver stops a later hit from starting the coroutine again.
			if (count > 10 && !gameOver) {
				gameOver = true;
				StartCoroutine (DelayForQuit());
				Ggameover.SetActive (true);
		
			}
		}
	}
}
