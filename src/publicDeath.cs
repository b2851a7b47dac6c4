using UnityEngine;
using System.Collections;

public class publicDeath : MonoBehaviour {
	/// <summary>
	/// Static, so all instances add to one total that survives scene reloads.
	/// </summary>
	public static int count = 0;
	public GameObject Ggameover;
	private bool flag;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator DalyForQuite()
	{
		yield return new WaitForSeconds (0.3f);
		AdsManager.ShowAdmobInterstitial ();
		yield return new WaitForSeconds (0.2f);

		GUI_Manager.paused = true;
	}
	void OnCollisionEnter(Collision col){

		if (col.gameObject.name.Contains ("Palm")) {
			count++;
			// Every hit after the tenth starts another coroutine.
			if (count > 10) {
				StartCoroutine (DalyForQuite());
				Ggameover.SetActive (true);
		
			}
		}
	}
}
