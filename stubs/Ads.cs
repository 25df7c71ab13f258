// Stand-in for the AdMob and full-screen ad plug-ins: no ad is shown here, each request writes one line.
using UnityEngine;

public enum AdMobAndroidAd { Banner }
public enum AdMobAdPlacement { TopCenter }
public static class AdMobAndroid {
	public static void createBanner(AdMobAndroidAd ad,AdMobAdPlacement placement){ Debug.Log("AdMob "+ad+" at "+placement); }
}
public static class FullScreenAd {
	public static void showDefaultFullScreen(){ Debug.Log("default full-screen ad"); }
}
