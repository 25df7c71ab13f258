/*
 * Keeps the newest App in sharedApp, holds the saved checkpoint and a static current pack, and
 * adds one to GSApp.LaunchCount on each Awake.
 */
using UnityEngine;

public class App : MonoBehaviour {
public class Pack{
public int currentLevel;
}
public static App sharedApp;
public static Pack currentPack=new Pack();
public Checkpoint.Info checkpoint;
void Awake(){
	sharedApp=this;
	GSApp.LaunchCount++;
}
public static void PlayClipAtPoint(AudioClip clip,Vector3 position){
	AudioSource.PlayClipAtPoint(clip,position);
}
}
