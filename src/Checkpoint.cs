/*
 * Turns its collider into a trigger on layer 11. When part of a bike enters, it records the bike's
 * velocities, pose, loaded level and the controller's distance time in an Info object and hands it
 * to the shared app.
 */
using UnityEngine;

public class Checkpoint : MonoBehaviour {
public class Info{
public Vector3 velocity;
public Vector3 angularVelocity;
public Vector3 position;
public Quaternion rotation;
public int level;
public float time;
}
private Collider _collider;
protected void  Start (){
    _collider = GetComponent<Collider>();
    _collider.isTrigger=true;
    gameObject.layer = 11;
}

protected void  OnTriggerEnter ( Collider coll  ){
print("Checkpoint Enter "+coll.gameObject.name);
Bike bike=ComponentHelper.GetParentComponent<Bike>(coll);
if (bike){
Info info=new Info();
Rigidbody bikeRigidbody=bike.rigidbody;
info.velocity=bikeRigidbody.velocity;
info.angularVelocity=bikeRigidbody.angularVelocity;
Transform bikeTransform=bikeRigidbody.transform;
info.position=bikeTransform.position;
info.rotation=bikeTransform.rotation;
info.level=Application.loadedLevel;
info.time=Controller.sharedController.distanceTime;
// Removing the collider stops any later trigger, so this checkpoint records only one pass.
Destroy(_collider);
App.sharedApp.checkpoint=info;
}
}
}
