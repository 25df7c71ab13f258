/*
 * Turns its collider into a trigger, reports the first entry to Controller, then removes the
 * collider.
 */
using UnityEngine;

public class FinishPoint : MonoBehaviour
{
	void Start ()
	{
		useGUILayout = false;
		
		collider.isTrigger = true;
	}
	
	void OnTriggerEnter (Collider collider)
	{
		Controller.sharedController.FinishDistance ();
		Destroy (GetComponent<Collider> ());
	}
}
