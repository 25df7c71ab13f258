/*
 * Fallback ad handlers: one sets the shared isFBError flag and shows an AdMob top-centre banner,
 * the other hands off to FullScreenAd's default full-screen ad.
 */
using UnityEngine;

public class FacebookAdManager : MonoBehaviour
{
	public static bool isFBError = false;

	public void showDefaultBanner(string message)
	{
		print ("******************* showDefulatBannerAd *********************");
		// The flag is set before the banner is created; the message argument is ignored.
		isFBError = true;
		AdMobAndroid.createBanner(AdMobAndroidAd.Banner, AdMobAdPlacement.TopCenter);
	}
	public void showDefaultFullScreen(string message)
	{
		print ("******************* showDefulatFullScreenAd *********************");
		FullScreenAd.showDefaultFullScreen ();
	}
}
