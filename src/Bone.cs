/*
 * Reports collisions with layer 10 objects to ancestors as a RiderHit message and plays hit and
 * pain sounds depending on impact strength.
 */
using UnityEngine;

public class Bone : MonoBehaviour {
private static int painStartFrame;
public AudioClip audioPain;
public AudioClip audioHit;
protected void OnCollisionEnter(Collision collision){
	if (collision.gameObject.layer==10){
	gameObject.SendMessageUpwards ("RiderHit",collision,SendMessageOptions.DontRequireReceiver);
	if (audioPain){
	// The frame counter is static, so all bones share it: across every bone, pain plays at most
	// once per 20 frames and only for impacts above 8.
	if (collision.impactForceSum.sqrMagnitude>64 && Time.frameCount-painStartFrame>20){
	painStartFrame=Time.frameCount;
	App.PlayClipAtPoint (audioPain, transform.position);
	}}
	if (audioHit){
	if (collision.impactForceSum.sqrMagnitude>9){
	App.PlayClipAtPoint (audioHit, transform.position);
	}}
	}
}
}
