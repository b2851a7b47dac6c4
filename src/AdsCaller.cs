using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;

public class AdsCaller : MonoBehaviour {
    // Use this for initialization
    void Start() {
        StartCoroutine(AdCaller());
    }

    // Update is called once per frame
    void Update() {
    }

    IEnumerator AdCaller()
    {
        // Uses scaled time, so while Time.timeScale is zero the ads never show.
        yield return new WaitForSeconds(1f);
        AdsManager.ShowBanner();
        AdsManager.ShowAdmobInterstitial();
    }
}
