// Stand-in for the ad networks' plug-in (AdMob, Leadbolt, Heyzap): a banner that shows or hides, and
// interstitials that only write to the player log which network showed one.
using UnityEngine;

public class BannerView {
	public bool shown { get; private set; }
	public void Show() => shown = true;
	public void Hide() => shown = false;
}

public static class AdsManager {
	public static BannerView bannerView = new BannerView();
	public static void ShowBanner() => bannerView.Show();
	public static void ShowAdmobInterstitial() => Debug.Log("AdMob interstitial shown");
	public static void ShowLeadboltInterstial() => Debug.Log("Leadbolt interstitial shown");
	public static void ShowHeyzapInterstitial() => Debug.Log("Heyzap interstitial shown");
}
