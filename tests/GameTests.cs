/*
 * Each test gets a fresh level with console output captured, axes cleared and the rear fork
 * touching Ground, drives it with Frames, Enter, Send or Ride, and checks fields or counted log
 * lines. App is recreated before Load since Controller.Start reads App.sharedApp, and the new App
 * also drops any checkpoint saved earlier.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Program;

// One class: no two tests share the engine's static state at once.
public class GameTests {
	StringWriter output=new StringWriter();
	Controller c;
	Fork rear;
	public GameTests(){
		System.Console.SetOut(output);
		// Input.axes is static, so values set by an earlier test would otherwise carry over.
		Input.axes.Clear();
		new GameObject("App").AddComponent<App>();
		c=Load();
		rear=c.bike.rearFork;
		Send(rear,"OnCollisionEnter",Hit(c,0));
	}
	/// <summary>
	/// text is a regular expression, so a dot matches any character and a pattern may span lines
	/// with \n.
	/// </summary>
	int Count(string text){ return Regex.Matches(output.ToString(),text).Count; }
	/// <summary>
	/// Same contact as Hit, but struck by a new object that differs from Ground in name and in
	/// layer (0, not 10).
	/// </summary>
	Collision Rock(float impact){ Collision hit=Hit(c,impact); hit.gameObject=new GameObject("Rock"); return hit; }
	void Ride(float vertical,float speed){
		Input.axes["Vertical"]=Input.axes["Horizontal"]=vertical;
		// rear.rigidbody is the fork's own body, not the bike's.
		rear.rigidbody.velocity=new Vector3(0,0,speed);
		Frames(c,2);
	}

	[Fact]
	public void Riding(){
		Ride(1,0);
		Assert.Equal("(0.00, -0.08, 1.00)(0.00, 5.00, 0.10)-50",""+rear.wheel.forward+rear.dust.localVelocity+c.bike.rider.leftLeg.spring.targetPosition);
		Assert.True(rear.dust.emit && c.bike.rigidbody.velocity.z>0);
	}
	[Fact]
	public void Braking(){
		Ride(-1,3.3f);
		Assert.True(rear.dust.emit && rear.dust.transform.position.y==-0.5f);
		Ride(-1,3.1f);
		Assert.False(rear.dust.emit);
		Send(rear,"OnCollisionExit",Hit(c,0));
		Ride(-1,4);
		Assert.False(rear.dust.emit);
	}
	[Fact]
	public void ForkHits(){
		Send(rear,"OnCollisionEnter",Rock(0));
		Assert.Equal(1,Count("plays tire hit"));
		rear.dust.emit=true;
		Send(rear,"OnCollisionExit",Rock(0));
		Assert.False(rear.contact || rear.dust.emit);
	}
	[Fact]
	public void RiderBones(){
		Rider rider=c.bike.rider;
		// With the head at the origin, (0,3,4) lies 5 away, so the head's forward should be (0,
		// 0.6, 0.8).
		rider.lookPoint.position=new Vector3(0,3,4);
		Frames(c,1);
		Assert.Equal("(0.00, 0.60, 0.80)",rider.head.forward.ToString());
		foreach (Rigidbody body in rider.GetComponentsInChildren<Rigidbody>())
		Assert.Equal("body hit pain",body.GetComponent<Bone>().audioHit.name+" "+body.GetComponent<Bone>().audioPain.name);
	}
	[Fact]
	public void BonePain(){
		Time.frameCount+=11;
		foreach (Collision hit in new[]{Hit(c,10),Hit(c,10),Rock(10),Hit(c,2)}){
		Time.frameCount+=10;
		Send(c.bike.rider.head,"OnCollisionEnter",hit);
		}
		Assert.Equal("1 2",Count("plays pain")+" "+Count("plays body hit"));
	}
	[Fact]
	public void CheckpointSaves(){
		// The checkpoint should keep this position, velocity and time 7; the repeat Enter and the
		// foreign collider below must leave that saved Info in place.
		c.bike.rigidbody.velocity=c.bike.transform.position=new Vector3(0,0,4);
		c.distanceTime=7;
		Enter<Checkpoint>(c);
		Checkpoint.Info info=App.sharedApp.checkpoint;
		Enter<Checkpoint>(c);
		c=Load();
		Send(c.GetComponentsInChildren<Checkpoint>()[0],"OnTriggerEnter",new GameObject("Rock").AddComponent<Collider>());
		Assert.Same(info,App.sharedApp.checkpoint);
		Assert.Equal("(0.00, 0.00, 4.00)(0.00, 0.00, 4.00)7",""+c.bike.transform.position+c.bike.rigidbody.velocity+c.distanceTime);
		// Level 1 no longer equals Application.loadedLevel 0, so Controller.Start skips the
		// restore and time starts at 0.
		info.level=1;
		Assert.Equal(0,Load().distanceTime);
	}
	[Fact]
	public void FinishScores(){
		Send(c.board,"OnBecameVisible");
		App.sharedApp.checkpoint=new Checkpoint.Info();
		c.bike.rigidbody.velocity=new Vector3(0,0,4);
		c.distanceTime=190;
		Enter<FinishPoint>(c);
		Frames(c,5);
		Assert.Null(App.sharedApp.checkpoint);
		Assert.Equal("4 190.0 -10",c.board.speedText.text+" "+c.board.timeText.text+" "+c.board.pointsText.text);
	}
	[Fact]
	public void BoardOutOfView(){
		Send(c.board,"OnBecameVisible");
		Frames(c,1);
		// distanceTime reaches 0.22 s here; the expected 0.0 is the text shown before the board
		// went out of view.
		Send(c.board,"OnBecameInvisible");
		Frames(c,10);
		Assert.Equal("0.0",c.board.timeText.text);
	}
	[Fact]
	public void LevelTitleFromOne(){
		App.currentPack.currentLevel=4;
		Assert.Equal("Level 5",Load().GetComponentsInChildren<TextMesh>()[3].text);
	}
	[Fact]
	public void GSAppLaunches(){
		GSApp app=GSApp.Instance;
		Assert.Same(app,GSApp.Instance);
		Object.Destroy(app);
		Assert.NotSame(app,GSApp.Instance);
		int launches=GSApp.LaunchCount;
		new GameObject("App").AddComponent<App>();
		Assert.Equal(launches+1,GSApp.LaunchCount);
	}
	[Fact]
	public void FacebookAdsCalls(){
		FacebookAds.loadInter();
		FacebookAds.loadBanner();
		FacebookAds.destroyBanner();
		// The three calls must log as consecutive lines, each passing the activity object first;
		// unescaped dots in the pattern also match the parentheses.
		Assert.Equal(1,Count(string.Format("Plugin.loadAd{0}, YOUR_FACEBOOK_INTERSTITIAL_PLACEMENT_ID, PROD.\n.*loadBanner{0}, YOUR_FACEBOOK_BANNER_PLACEMENT_ID, PROD.\n.*destroyBanner{0}.\n",".com.unity3d.player.UnityPlayer.currentActivity")));
	}
	[Fact]
	public void FacebookAdManagerFallback(){
		Component ads=c.GetComponentsInChildren<FacebookAdManager>()[0];
		Send(ads,"showDefaultBanner","no fill");
		Send(ads,"showDefaultFullScreen","no fill");
		Assert.True(FacebookAdManager.isFBError);
		// Both fallbacks are expected to log: the AdMob banner line, any one line, then the
		// default full-screen line.
		Assert.Equal(1,Count("AdMob Banner at TopCenter\n.*\ndefault full-screen ad"));
	}
}
