// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement,
// UnityEngine.Events), which can't be had here. It holds only the members that src/ and the
// example call, and a plain frame loop (Engine) that calls the scripts' messages as Unity does.
// It renders nothing and has no physics: the example delivers the triggers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	/// <summary>
	/// The frame loop, stand-in only. Frame runs one frame: pending Awakes, each with its OnEnable
	/// (all before any Start), pending Starts, Update on active enabled behaviours, agents move,
	/// then coroutines resume.
	/// </summary>
	public static class Engine {
		/// <summary>Builds a scene by name when SceneManager loads it; a scene not here loads empty.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static string scene = "";

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator routine;
			public float resumeAt;
		}

		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			for (bool again = true; again;) {
				again = false;
				foreach (MonoBehaviour b in Behaviours ())
					if (!b.awoken && b.gameObject.activeInHierarchy) {
						b.awoken = again = true;
						Send (b, "Awake");
						if (b.enabled)
							Send (b, "OnEnable");
					}
				if (again)
					continue;
				foreach (MonoBehaviour b in Behaviours ())
					if (b.awoken && !b.started && b.isActiveAndEnabled) {
						b.started = again = true;
						Send (b, "Start");
					}
			}
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && b.isActiveAndEnabled)
					Send (b, "Update");
			foreach (NavMeshAgent agent in objects.ToArray ().SelectMany (o => o.components.OfType<NavMeshAgent> ()))
				if (agent.isActiveAndEnabled)
					agent.transform.position = Vector3.MoveTowards (agent.transform.position, agent.destination, agent.speed * Time.deltaTime);
			// A small tolerance, so that waits summed from many frames are not missed by rounding.
			foreach (Routine r in routines.ToArray ())
				if (routines.Contains (r) && Time.time + 0.0001f >= r.resumeAt)
					Step (r);
		}

		static MonoBehaviour[] Behaviours () {
			return objects.ToArray ().SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToArray ();
		}

		internal static void StartRoutine (MonoBehaviour owner, IEnumerator routine) {
			Routine r = new Routine { owner = owner, routine = routine };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r) {
			if (!r.routine.MoveNext ())
				routines.Remove (r);
			else
				r.resumeAt = Time.time + (r.routine.Current is WaitForSeconds wait ? wait.seconds : 0f);
		}

		/// <summary>Calls a message by name, private or public, as Unity finds it.</summary>
		internal static void Send (MonoBehaviour b, string message, params object[] args) {
			MethodInfo method = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters ().Length != args.Length)
				return;
			try {
				method.Invoke (b, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}

		/// <summary>Calls OnDisable and ends the coroutines of an object that has just gone inactive.</summary>
		internal static void Disable (GameObject o) {
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToArray ()) {
				routines.RemoveAll (r => r.owner == b);
				if (b.awoken && b.enabled)
					Send (b, "OnDisable");
			}
			foreach (Transform child in o.transform.children.ToArray ())
				if (child.gameObject.activeSelf)
					Disable (child.gameObject);
		}

		/// <summary>Calls OnEnable on an object that has just come active, if it has awoken.</summary>
		internal static void Enable (GameObject o) {
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToArray ())
				if (b.awoken && b.enabled)
					Send (b, "OnEnable");
			foreach (Transform child in o.transform.children.ToArray ())
				if (child.gameObject.activeSelf)
					Enable (child.gameObject);
		}

		internal static void LoadScene (string name) {
			foreach (GameObject o in objects.ToArray ())
				if (!o.kept && o.transform.parent == null)
					o.SetActive (false);
			foreach (GameObject o in objects)
				o.destroyed = !o.kept;
			objects.RemoveAll (o => o.destroyed);
			scene = name;
			if (Scenes.TryGetValue (name, out Action build))
				build ();
		}
	}

	public class Object {
		public string name;

		public static implicit operator bool (Object o) {
			return !ReferenceEquals (o, null);
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept, destroyed;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = Attach (new Transform ());
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy {
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T> () where T : Component, new() {
			return Attach (new T ());
		}

		T Attach<T> (T component) where T : Component {
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was && !activeInHierarchy)
				Engine.Disable (this);
			if (!was && activeInHierarchy)
				Engine.Enable (this);
		}

		public void SendMessage (string methodName, object value) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToArray ())
				Engine.Send (b, methodName, value);
		}

		/// <summary>The first active object of that name.</summary>
		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInParent<T> () {
			for (Transform t = transform; t != null; t = t.parent) {
				T found = t.gameObject.GetComponent<T> ();
				if (found != null)
					return found;
			}
			return default (T);
		}

		/// <summary>The components on this object and its children that are active.</summary>
		public T[] GetComponentsInChildren<T> () {
			if (!gameObject.activeInHierarchy)
				return new T[0];
			return gameObject.components.OfType<T> ().Concat (transform.children.SelectMany (c => c.GetComponentsInChildren<T> ())).ToArray ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartRoutine (this, routine);
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class Transform : Component {
		public Vector3 position, localEulerAngles;
		internal readonly List<Transform> children = new List<Transform> ();
		public Transform parent { get; private set; }

		/// <summary>Positions are world positions: a parent's move does not carry its children.</summary>
		public Quaternion rotation {
			get { return new Quaternion { eulerAngles = localEulerAngles }; }
			set { localEulerAngles = value.eulerAngles; }
		}

		public void SetParent (Transform p) {
			if (parent != null)
				parent.children.Remove (this);
			parent = p;
			p.children.Add (this);
		}

		public Transform Find (string n) {
			return children.Find (c => c.gameObject.name == n);
		}

		public Transform GetChild (int index) {
			return children [index];
		}

		/// <summary>Turns about the y axis to face the target.</summary>
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			localEulerAngles = new Vector3 (0f, (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI), 0f);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float distance = Distance (current, target);
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString () {
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	/// <summary>Held as Euler angles: the stand-in only copies rotations.</summary>
	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public class Collider : Component {
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	/// <summary>Kept in a file beside the program, so values last from one run to the next.</summary>
	public static class PlayerPrefs {
		static readonly string file = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		static readonly Dictionary<string, string> values = File.Exists (file)
			? File.ReadAllLines (file).Select (l => l.Split ('\t', 2)).ToDictionary (p => p [0], p => p [1])
			: new Dictionary<string, string> ();

		public static int GetInt (string key) {
			return values.TryGetValue (key, out string v) && int.TryParse (v, out int i) ? i : 0;
		}

		public static void SetInt (string key, int value) {
			values [key] = value.ToString ();
		}

		public static string GetString (string key) {
			return values.TryGetValue (key, out string v) ? v : "";
		}

		public static void SetString (string key, string value) {
			values [key] = value;
		}

		public static void DeleteAll () {
			values.Clear ();
		}

		public static void Save () {
			File.WriteAllLines (file, values.Select (p => p.Key + "\t" + p.Value));
		}
	}

	/// <summary>time and deltaTime are scaled: while timeScale is 0 no time passes.</summary>
	public static class Time {
		public static float timeScale = 1f, deltaTime, time;
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public enum RuntimePlatform {
		Android,
		IPhonePlayer,
	}

	/// <summary>The game is built for Android.</summary>
	public static class Application {
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
	}

	/// <summary>No Java here: a call only logs itself, and Dispose has nothing to release.</summary>
	public class AndroidJavaObject : IDisposable {
		readonly string className;

		public AndroidJavaObject (string className) {
			this.className = className;
		}

		public T GetStatic<T> (string fieldName) {
			return (T)(object)new AndroidJavaObject (className + "." + fieldName);
		}

		public void Call (string methodName) {
			Debug.Log ("Android: " + className + "." + methodName + "()");
		}

		public void Dispose () {
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className) {
		}
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
			Debug.Log ("AudioSource: " + gameObject.name + " plays");
		}

		public void PlayOneShot (AudioClip clip) {
			Debug.Log ("AudioSource: " + gameObject.name + " plays " + clip.name);
		}
	}

	public class AnimationClip : Object {
	}

	public class AnimationState {
		public float speed = 1f;
	}

	public class Animation : Behaviour {
		public AnimationClip clip;
		public bool isPlaying;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public AnimationState this [string name] {
			get {
				if (!states.ContainsKey (name))
					states [name] = new AnimationState ();
				return states [name];
			}
		}

		public void Play () {
			isPlaying = true;
		}
	}

	/// <summary>Keeps its parameters so that they can be read back; triggers read as bools.</summary>
	public class Animator : Behaviour {
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			parameters [name] = value;
		}

		public void SetTrigger (string name) {
			parameters [name] = true;
		}

		public bool GetBool (string name) {
			return parameters.TryGetValue (name, out bool value) && value;
		}
	}

	/// <summary>No path finding: each frame the loop moves its object straight toward destination.</summary>
	public class NavMeshAgent : Behaviour {
		public Vector3 destination;
		public float speed = 3.5f;
		public float remainingDistance { get { return Vector3.Distance (transform.position, destination); } }
	}

	public class MultilineAttribute : Attribute {
	}

	public class HideInInspector : Attribute {
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Button : Behaviour {
		public bool interactable = true;
		public readonly Events.UnityEvent onClick = new Events.UnityEvent ();

		/// <summary>A tap, stand-in only: nothing happens while the button is not interactable or not enabled.</summary>
		public void Click () {
			if (interactable && isActiveAndEnabled)
				onClick.Invoke ();
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
	}

	/// <summary>A load clears the scene being left, but for objects kept with DontDestroyOnLoad.</summary>
	public static class SceneManager {
		public static void LoadScene (string sceneName) {
			Engine.LoadScene (sceneName);
		}

		public static Scene GetActiveScene () {
			return new Scene { name = Engine.scene };
		}
	}
}

namespace UnityEngine.Events {

	public delegate void UnityAction ();

	public class UnityEvent {
		UnityAction listeners;

		public void AddListener (UnityAction call) {
			listeners += call;
		}

		public void Invoke () {
			if (listeners != null)
				listeners ();
		}
	}
}
