// The start: does the engine's part with a level built as its scene would be.
using UnityEngine;

/// <summary>
/// Builds the level tree by hand and drives it by sending the engine's messages itself: Start,
/// FixedUpdate, Update, collisions and triggers.
/// </summary>
public class Program {
	/// <summary>
	/// The new object is parented under parent, so it joins that tree and receives every
	/// BroadcastMessage sent from the root.
	/// </summary>
	static T Make<T>(string name,Component parent) where T:Component,new(){
		GameObject g=new GameObject(name);
		g.transform.parent=parent.transform;
		// The GameObject constructor already adds a Transform, so Make<Transform> returns that one
		// instead of adding a second.
		return g.GetComponent<T>() ?? g.AddComponent<T>();
	}
	static AudioClip[] Clips(string name){ return new[]{new AudioClip{name=name}}; }
	static Fork MakeFork(Bike bike,string name){
		Fork fork=Make<Fork>(name,bike);
		// Each fork gets its own Rigidbody, separate from the bike's.
		fork.gameObject.AddComponent<Rigidbody>();
		fork.tire=Make<SphereCollider>(name+"Tire",fork).transform;
		fork.wheel=Make<Transform>("Wheel",fork);
		fork.dust=Make<ParticleEmitter>("Dust",fork);
		fork.audioHits=Clips("tire hit");
		return fork;
	}
	// Builds the level as its scene would, then sends Start to all.
	public static Controller Load(){
		Controller c=new GameObject("Level").AddComponent<Controller>();
		// Ground must stay the first child: Hit takes children[0] as the object struck.
		Make<Collider>("Ground",c).gameObject.layer=10;
		Bike bike=c.bike=Make<Bike>("Bike",c);
		bike.gameObject.AddComponent<Rigidbody>();
		bike.frontFork=MakeFork(bike,"Front");
		bike.rearFork=MakeFork(bike,"Rear");
		Rider rider=bike.rider=Make<Rider>("Rider",bike);
		Make<Rigidbody>("Torso",rider);
		rider.head=Make<Rigidbody>("Head",rider).transform;
		rider.lookPoint=Make<Transform>("LookPoint",rider);
		rider.lookPoint.position=new Vector3(0,0,5);
		rider.rightLeg=Make<HingeJoint>("RightLeg",rider);
		rider.leftLeg=Make<HingeJoint>("LeftLeg",rider);
		rider.painClips=Clips("pain");
		rider.hitClips=Clips("body hit");
		Board board=c.board=Make<Board>("Board",c);
		board.speedText=Make<TextMesh>("Speed",board);
		board.timeText=Make<TextMesh>("Time",board);
		board.pointsText=Make<TextMesh>("Points",board);
		// Title must follow Ground, Bike and the three Board texts, because callers read its text
		// as GetComponentsInChildren<TextMesh>()[3].
		Make<TextMesh>("Title",c).gameObject.AddComponent<LevelTitle>();
		Make<Collider>("Checkpoint",c).gameObject.AddComponent<Checkpoint>();
		Make<Collider>("Finish",c).gameObject.AddComponent<FinishPoint>();
		Make<FacebookAdManager>("Ads",c);
		// Awake already ran inside each AddComponent, before these fields were set; Start goes out
		// once the tree is wired, root first.
		c.gameObject.BroadcastMessage("Start");
		return c;
	}
	public static void Frames(Controller c,int count){
		for (int i=0;i<count;i++){
		// Each frame sends FixedUpdate to the whole tree, then Update; with deltaTime fixed at
		// 0.02, 30 frames span 0.6 s.
		Time.frameCount++;
		c.gameObject.BroadcastMessage("FixedUpdate");
		c.gameObject.BroadcastMessage("Update");
		}
	}
	// The physics sends a trigger only while the target still has its Collider.
	public static void Enter<T>(Controller c) where T:Component{
		Component target=c.GetComponentsInChildren<T>()[0];
		if (target.collider) Send(target,"OnTriggerEnter",c.bike.rearFork.tire.collider);
	}
	/// <summary>
	/// One contact half a unit below the origin with an upward normal, struck by Ground; impact
	/// sets the vertical size of impactForceSum.
	/// </summary>
	public static Collision Hit(Controller c,float impact){
		ContactPoint[] contacts={new ContactPoint{point=new Vector3(0,-0.5f,0),normal=new Vector3(0,1,0)}};
		return new Collision{gameObject=c.transform.children[0].gameObject,contacts=contacts,impactForceSum=new Vector3(0,impact,0)};
	}
	public static void Send(Component to,string message,object value=null){ to.gameObject.SendMessage(message,value); }
	static void Main(){
		// App comes first: its Awake sets App.sharedApp, which Controller.Start reads during Load.
		new GameObject("App").AddComponent<App>();
		Controller c=Load();
		Debug.Log(c.GetComponentsInChildren<TextMesh>()[3].text+", launch "+GSApp.LaunchCount);
		Send(c.bike.rearFork,"OnCollisionEnter",Hit(c,0));
		Input.axes["Vertical"]=Input.axes["Horizontal"]=1;
		Frames(c,30);
		Debug.Log("dust "+c.bike.rearFork.dust.localVelocity+", legs "+c.bike.rider.leftLeg.spring.targetPosition);
		Send(c.bike.rider.head,"OnCollisionEnter",Hit(c,12));
		c.bike.transform.position=new Vector3(0,0,20);
		Enter<Checkpoint>(c);
		Checkpoint.Info info=App.sharedApp.checkpoint;
		// A second Load builds a new tree; its Controller.Start restores the bike from the
		// checkpoint when the saved level equals Application.loadedLevel, 0 here.
		c=Load();
		Debug.Log("saved "+info.position+" "+info.time+" s; load again "+c.bike.transform.position+" "+c.distanceTime+" s");
		Send(c.board,"OnBecameVisible");
		Input.axes["Vertical"]=-1;
		Frames(c,5);
		Enter<FinishPoint>(c);
		Frames(c,5);
		Debug.Log("board: "+c.board.speedText.text+", "+c.board.timeText.text+", "+c.board.pointsText.text);
		FacebookAds.loadInter();
		FacebookAds.loadBanner();
		FacebookAds.destroyBanner();
		Component ads=c.GetComponentsInChildren<FacebookAdManager>()[0];
		Send(ads,"showDefaultBanner","no fill");
		Send(ads,"showDefaultFullScreen","no fill");
	}
}
