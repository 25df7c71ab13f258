/*
 * Calls a Java ad plugin through Unity's Android bridge. A static constructor looks up the plugin
 * class and the current Android activity once. Each static method then calls a plugin method with
 * that activity.
 */
using UnityEngine;

public class FacebookAds: MonoBehaviour {

	private const string INTERSTITIAL_ID = "YOUR_FACEBOOK_INTERSTITIAL_PLACEMENT_ID";
	private const string BANNER_ID = "YOUR_FACEBOOK_BANNER_PLACEMENT_ID";
	private static AndroidJavaClass cls_Facade;

	private static AndroidJavaObject obj_Activity;

	


	/// <summary>
	/// Runs once, before the first use of any static member, so every wrapper below finds both
	/// fields already set.
	/// </summary>
	static FacebookAds() {

		Debug.Log ("inside GA constructor");
		
		cls_Facade = new AndroidJavaClass("com.quaravo.facebookadplugin2.FaceBookAdsPlugin");
		Debug.Log("facade is "+cls_Facade);
		AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		
		obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); 
	}

	public static void loadInter()
	{
		
		Debug.Log("start session");

		// The interstitial and banner loads pass the activity, a placement ID constant and the
		// same "PROD" string.
		cls_Facade.CallStatic ("loadAd", obj_Activity,INTERSTITIAL_ID,"PROD");
		
	}

	public static void loadBanner()
	{
		
		cls_Facade.CallStatic ("loadBanner", obj_Activity,BANNER_ID,"PROD");
		
		
	}

	public static void destroyBanner()
	{
		
		// Only the activity is passed here.
		cls_Facade.CallStatic ("destroyBanner", obj_Activity);
		
		
	}
}
