/*
 * Awake registers the shared controller; Start, sent once the level is wired, restores bike
 * motion, pose and time from a checkpoint saved for the loaded level; Update counts time until
 * FinishDistance and passes time and bike speed to the board, and FinishDistance also clears the
 * checkpoint.
 */
using UnityEngine;

public class Controller : MonoBehaviour {
public static Controller sharedController;
public Bike bike;
public Board board;
public float distanceTime;
private bool finished=false;
void Awake(){
	sharedController=this;
}
void Start(){
	Checkpoint.Info info=App.sharedApp.checkpoint;
	if (info!=null && info.level==Application.loadedLevel){
	bike.rigidbody.velocity=info.velocity;
	bike.rigidbody.angularVelocity=info.angularVelocity;
	bike.transform.position=info.position;
	bike.transform.rotation=info.rotation;
	distanceTime=info.time;
	}
}
void Update(){
	if (!finished) distanceTime+=Time.deltaTime;
	board.time=distanceTime;
	board.speed=bike.rigidbody.velocity.magnitude;
}
public void FinishDistance(){
	finished=true;
	App.sharedApp.checkpoint=null;
}
}
