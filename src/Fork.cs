/*
 * Spins a wheel model and emits dust based on collision contact. Collision callbacks record
 * whether the tire touches something, plus the first contact point and a tangent along the
 * surface. Update reads these each frame to turn the wheel and place dust. Throttle and breaking
 * are set from outside.
 */
using UnityEngine;

public class Fork : MonoBehaviour {
private SphereCollider tireCollider;
public Transform tire;
public Transform wheel;
public ParticleEmitter dust;
private Transform dustTransform;
public bool contact=false;
private Vector3 contactPoint;
public Vector3 tangent;
private Transform myTransform;
private Rigidbody myRigidbody;
private float wheelS;
public float throttle;
public bool breaking;
public AudioClip[] audioHits;
public void AddGlueForce(){
myRigidbody.AddForceAtPosition(myTransform.forward*-2,tire.position,ForceMode.Acceleration);
}
// Use this for initialization
protected void Start () {
	myTransform=transform;
	myRigidbody=rigidbody;
	tireCollider=tire.GetComponent<SphereCollider>();
	// This is pi times the scaled radius, which is half the circumference; radius 0.5 at scale 1
	// gives about 1.571.
	wheelS=Mathf.PI*tireCollider.radius*tire.lossyScale.x;	
	if (dust)dustTransform=dust.transform;	
}
protected void Update(){
	// Emission is reset every frame and turned back on below only when a dust case holds.
	if (dust) dust.emit=false;
if (breaking){
	float sqrSpeed=myRigidbody.velocity.sqrMagnitude;
	// Braking dust needs ground contact and a squared speed above 10, which is about 3.16 units
	// per second.
	if (sqrSpeed>10 && contact){
	if (dust){
	dustTransform.position=contactPoint;
	dust.emit=true;
	dust.localVelocity=Vector3.zero;
	}
	}
}
else{
	float forwardVelocity=0;
	// A positive throttle is used directly as the speed; otherwise the rigidbody's real speed is
	// used.
	if (throttle>0)forwardVelocity=throttle;else forwardVelocity=myRigidbody.velocity.magnitude;
	// At speed 10, a frame time of 0.02 and wheelS 1.571, this is 10*3*0.02*57.3/1.571, about 21.9
	// degrees this frame.
	float deltaRotation=forwardVelocity*3*Time.deltaTime*Mathf.Rad2Deg/wheelS;
	wheel.Rotate(new Vector3(deltaRotation,0,0));
	if (contact && dust && throttle>0.01){
	dustTransform.position=contactPoint;
	Vector3 normal=tire.position-contactPoint;
	dustTransform.rotation=Quaternion.LookRotation (tangent,normal);
	dust.emit=true;
	dust.localVelocity=new Vector3(0,5,forwardVelocity*0.1f);
	}
}
}
protected void OnCollisionEnter(Collision collision){
	contact=true;
	ContactPoint cp=collision.contacts[0];
	contactPoint=cp.point;
	// The result is perpendicular to both the contact normal and the fork's right axis, so it runs
	// along the surface in the riding plane.
	tangent=Vector3.Cross(cp.normal,myTransform.right);
	if (collision.gameObject.layer==10){
	if (audioHits!=null && audioHits.Length>0){
	int i=Random.Range(0,audioHits.Length);
	App.PlayClipAtPoint (audioHits[i], myTransform.position);
	}
	}
}
protected void OnCollisionStay(Collision collision){
	contact=true;
	ContactPoint cp=collision.contacts[0];
	contactPoint=cp.point;
	tangent=Vector3.Cross(cp.normal,myTransform.right);
}
protected void OnCollisionExit(Collision collision){
	contact=false;
	if (dust) dust.emit=false;
}
}
