/*
 * Update turns Vertical into rear throttle (zero when negative) and braking on both forks, and
 * Horizontal into rider turn; FixedUpdate calls AddGlueForce on forks in contact and accelerates
 * the bike against the rear tangent.
 */
using UnityEngine;

public class Bike : MonoBehaviour {
public Fork frontFork;
public Fork rearFork;
public Rider rider;
public float power=10;
void Update(){
	float vertical=Input.GetAxis("Vertical");
	rearFork.throttle=Mathf.Max(vertical,0);
	frontFork.breaking=rearFork.breaking=vertical<0;
	rider.turn=Input.GetAxis("Horizontal");
}
void FixedUpdate(){
	if (frontFork.contact) frontFork.AddGlueForce();
	if (rearFork.contact){
	rearFork.AddGlueForce();
	rigidbody.AddForce(-rearFork.tangent*rearFork.throttle*power,ForceMode.Acceleration);
	}
}
}
