// Stand-in for the Unity engine: the members that src/ and the example use; no physics step, rendering,
// sound or Android (a call to Java is written as a line).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N=System.Numerics;

namespace UnityEngine {
public class Object {
	public string name;
	bool destroyed;
	/// <summary>
	/// Only this conversion sees destruction; Unity also overloads ==, making a destroyed object
	/// equal null.
	/// </summary>
	public static implicit operator bool(Object o){ return o!=null && !o.destroyed; }
	public static void Destroy(Object o){
		// Destruction takes effect at once here; Unity defers it until after the current frame's
		// update loop.
		o.destroyed=true;
		if (o is Component) ((Component)o).gameObject.components.Remove((Component)o);
	}
	public static void print(object message){ Debug.Log(message); }
}
public class GameObject : Object {
	public int layer;
	public Transform transform;
	internal List<Component> components=new List<Component>();
	public GameObject(string name){ this.name=name; transform=AddComponent<Transform>(); }
	public T AddComponent<T>() where T:Component,new(){
		T c=new T{gameObject=this};
		components.Add(c);
		Send(c,"Awake",null);
		return c;
	}
	public T GetComponent<T>() where T:Component{ return components.OfType<T>().FirstOrDefault(); }
	public T[] GetComponentsInChildren<T>() where T:Component{
		return components.OfType<T>().Concat(transform.children.SelectMany(t=>t.GetComponentsInChildren<T>())).ToArray();
	}
	static void Send(Component c,string method,object value){
		MethodInfo m=c.GetType().GetMethod(method,BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance);
		if (m!=null) m.Invoke(c,m.GetParameters().Length>0 ? new[]{value} : null);
	}
	public void SendMessage(string method,object value=null){
		// A missing receiver is skipped silently; Unity's default RequireReceiver logs an error.
		foreach (Component c in components.ToArray()) Send(c,method,value);
	}
	public void SendMessageUpwards(string method,object value,SendMessageOptions options){
		for (Transform t=transform;t!=null;t=t.parent) t.gameObject.SendMessage(method,value);
	}
	public void BroadcastMessage(string method){
		foreach (Transform t in GetComponentsInChildren<Transform>()) t.gameObject.SendMessage(method);
	}
}
public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	public Collider collider { get { return GetComponent<Collider>(); } }
	public T GetComponent<T>() where T:Component{ return gameObject.GetComponent<T>(); }
	public T[] GetComponentsInChildren<T>() where T:Component{ return gameObject.GetComponentsInChildren<T>(); }
}
public class MonoBehaviour : Component { public bool useGUILayout; }
public class Transform : Component {
	Transform parentTransform;
	internal List<Transform> children=new List<Transform>();
	/// <summary>
	/// position and rotation are plain fields: moving a parent does not move its children, unlike
	/// Unity's world-space position.
	/// </summary>
	public Vector3 position;
	public Quaternion rotation=Quaternion.identity;
	public Vector3 lossyScale=new Vector3(1,1,1);
	public Vector3 forward { get { return rotation*new Vector3(0,0,1); } }
	public Vector3 right { get { return rotation*new Vector3(1,0,0); } }
	public Transform parent {
		get { return parentTransform; }
		// Setting null throws here, unlike Unity, and the old parent keeps this child listed.
		set { parentTransform=value; value.children.Add(this); }
	}
	public void Rotate(Vector3 eulerAngles){ rotation=rotation*Quaternion.Euler(eulerAngles); }
}
public class Rigidbody : Component {
	public Vector3 velocity,angularVelocity;
	public void AddForce(Vector3 force,ForceMode mode){ velocity=velocity+force*Time.deltaTime; }
	/// <summary>
	/// position is ignored, so no spin results, unlike Unity's off-centre force.
	/// </summary>
	public void AddForceAtPosition(Vector3 force,Vector3 position,ForceMode mode){ AddForce(force,mode); }
}
public class Collider : Component { public bool isTrigger; }
public class SphereCollider : Collider { public float radius=0.5f; }
public class HingeJoint : Component { public JointSpring spring; }
public struct JointSpring { public float spring,targetPosition; }
public class TextMesh : Component { public string text; }
public class AudioClip : Object {}
public class ParticleEmitter : Component { public bool emit; public Vector3 localVelocity; }
public class Collision { public GameObject gameObject; public ContactPoint[] contacts; public Vector3 impactForceSum; }
public struct ContactPoint { public Vector3 point,normal; }
public class AudioSource { public static void PlayClipAtPoint(AudioClip clip,Vector3 position){ Debug.Log("plays "+clip.name); } }
public enum SendMessageOptions { DontRequireReceiver }
public enum ForceMode { Acceleration }

public struct Vector3 {
	public float x,y,z;
	public Vector3(float x,float y,float z){ this.x=x; this.y=y; this.z=z; }
	public static Vector3 zero=new Vector3(0,0,0),left=new Vector3(-1,0,0);
	public float sqrMagnitude { get { return x*x+y*y+z*z; } }
	public float magnitude { get { return (float)System.Math.Sqrt(sqrMagnitude); } }
	public static Vector3 Cross(Vector3 a,Vector3 b){ return N.Vector3.Cross(a,b); }
	public static Vector3 operator +(Vector3 a,Vector3 b){ return new Vector3(a.x+b.x,a.y+b.y,a.z+b.z); }
	public static Vector3 operator -(Vector3 a,Vector3 b){ return a+-b; }
	public static Vector3 operator -(Vector3 a){ return a*-1; }
	public static Vector3 operator *(Vector3 a,float f){ return new Vector3(a.x*f,a.y*f,a.z*f); }
	public static implicit operator N.Vector3(Vector3 v){ return new N.Vector3(v.x,v.y,v.z); }
	public static implicit operator Vector3(N.Vector3 v){ return new Vector3(v.X,v.Y,v.Z); }
	public override string ToString(){ return string.Format("({0:F2}, {1:F2}, {2:F2})",x,y,z); }
}
public struct Quaternion {
	N.Quaternion q;
	Quaternion(N.Quaternion q){ this.q=q; }
	public static Quaternion identity=new Quaternion(N.Quaternion.Identity);
	public static Quaternion Euler(Vector3 e){ return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(e.y*Mathf.Deg2Rad,e.x*Mathf.Deg2Rad,e.z*Mathf.Deg2Rad)); }
	public static Quaternion LookRotation(Vector3 forward,Vector3 upwards){
		N.Vector3 z=N.Vector3.Normalize(forward),x=N.Vector3.Normalize(N.Vector3.Cross(upwards,z)),y=N.Vector3.Cross(z,x);
		return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(x.X,x.Y,x.Z,0,y.X,y.Y,y.Z,0,z.X,z.Y,z.Z,0,0,0,0,1)));
	}
	public static Quaternion operator *(Quaternion a,Quaternion b){ return new Quaternion(a.q*b.q); }
	public static Vector3 operator *(Quaternion a,Vector3 v){ return N.Vector3.Transform(v,a.q); }
}
public static class Mathf {
	public const float PI=(float)System.Math.PI,Rad2Deg=180/PI,Deg2Rad=PI/180;
	public static float Max(float a,float b){ return System.Math.Max(a,b); }
	public static float Lerp(float a,float b,float t){ return a+(b-a)*System.Math.Clamp(t,0f,1f); }
}
public static class Random {
	static System.Random random=new System.Random();
	public static int Range(int min,int max){ return random.Next(min,max); }
}
/// <summary>
/// deltaTime stays 0.02 and frameCount moves only when the caller raises it, unlike Unity.
/// </summary>
public static class Time { public static float deltaTime=0.02f; public static int frameCount; }
public static class Application { public static int loadedLevel; }
public static class Debug { public static void Log(object message){ System.Console.WriteLine(message); } }
public static class Input {
	public static Dictionary<string,float> axes=new Dictionary<string,float>();
	/// <summary>
	/// An axis never set gives 0 here; Unity throws for an axis it does not define.
	/// </summary>
	public static float GetAxis(string axisName){ return axes.GetValueOrDefault(axisName); }
}
public static class PlayerPrefs {
	static Dictionary<string,int> prefs=new Dictionary<string,int>();
	public static int GetInt(string key){ return prefs.GetValueOrDefault(key); }
	public static void SetInt(string key,int value){ prefs[key]=value; }
	public static void Save(){}
}
public class AndroidJavaObject {
	public string id;
	public override string ToString(){ return id; }
}
public class AndroidJavaClass : AndroidJavaObject {
	public AndroidJavaClass(string className){ id=className; }
	public T GetStatic<T>(string fieldName) where T:AndroidJavaObject,new(){ return new T{id=id+"."+fieldName}; }
	public void CallStatic(string methodName,params object[] args){ Debug.Log(id+"."+methodName+"("+string.Join(", ",args)+")"); }
}
}
