/*
 * Adds a Bone with random hit and pain clips to every child rigidbody, drives both leg hinge
 * springs from turn, and aims the head at a look point each frame.
 */
using UnityEngine;

public class Rider : MonoBehaviour {
public HingeJoint rightLeg;
public HingeJoint leftLeg;
public Rigidbody root;
public Transform head;
public Transform lookPoint;
public float turn;

public AudioClip[] painClips;
public AudioClip[] hitClips;

public static float minAngle=-50f;
public static float maxAngle=30f;
protected void Start () {
	foreach(Rigidbody r in GetComponentsInChildren<Rigidbody>()){
	Bone bone=r.gameObject.AddComponent<Bone>();
	bone.audioHit=hitClips[Random.Range(0,hitClips.Length)];
	bone.audioPain=painClips[Random.Range(0,painClips.Length)];
	}
}
protected void FixedUpdate(){
	if (!(rightLeg==null || leftLeg==null)){
	// turn -1 gives maxAngle 30, +1 gives minAngle -50, and 0 gives -10.
	float targetAngle=Mathf.Lerp(maxAngle,minAngle,(turn+1)/2);
	JointSpring js=rightLeg.spring;
	js.targetPosition=targetAngle;
	js.spring=30;
	// The spring copy starts from the right leg's settings and is written to both legs.
	rightLeg.spring=js;
	leftLeg.spring=js;
	}
}

protected void Update () {
	Vector3 direction=lookPoint.position-head.position;
	head.rotation=Quaternion.LookRotation(direction,-Vector3.left);
}
}
