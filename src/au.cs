using UnityEngine;

public class au : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The banner is requested only once, when this object starts.
        AdsManager.ShowBanner();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
