using UnityEngine;

/// General singleton used throughout the project.
public class GSApp : MonoBehaviour {
	
	
	
	////////////////////////////////////////////////////////////////////////////
	// static
	////////////////////////////////////////////////////////////////////////////
	static GSApp instance;
	
	
	public static GSApp Instance
	{
		get
		{
			// Unity's bool test also treats a destroyed instance as missing, so a fresh one is
			// created.
			if (!instance)
			{
				// create an invisible game object to hang the script off of
				GameObject gObj = new GameObject("GSApp");
				instance = gObj.AddComponent<GSApp>();
			}
			return instance;
		}
	}
	
	public static int LaunchCount
	{
		get
		{
			// Returns 0 if the key was never stored.
			return PlayerPrefs.GetInt( "launchCount" );
		}
		set
		{
			PlayerPrefs.SetInt( "launchCount", value );
			// Saved at once so the count survives the app being killed.
			PlayerPrefs.Save();
		}
	}
}
