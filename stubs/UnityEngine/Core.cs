// Stand-in for the Unity engine, which no registry serves: a plain replacement written from this
// game's scripts and its example, with only the members they call. Engine (at the end) is the
// host's part: it runs frames on a simulated clock, calls the scripts' Start, Update, OnEnable and
// OnTriggerEnter, and resumes their coroutines. Every visible change prints one line through
// Debug.Log, which begins with the scene clock in seconds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			return ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object obj)
		{
			if (obj == null) return;
			Engine.Stop(obj);
			obj.destroyed = true;
			if (obj is GameObject go) {
				Engine.objects.Remove(go);
				foreach (Component c in go.components) c.destroyed = true;
				Debug.Log(go.name + " destroyed");
			} else if (obj is Component component) {
				component.gameObject.components.Remove(component);
				Debug.Log(component.GetType().Name + " on " + component.name + " destroyed");
			}
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			foreach (Component c in source.components) copy.Attach((Component)c.MemberwiseClone());
			copy.transform.position = position;
			Debug.Log(copy.name + " spawned at " + position);
			return copy as T;
		}

		// The stand-in never unloads a scene, so every object survives a load.
		public static void DontDestroyOnLoad(Object target) { }

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.objects.SelectMany(go => go.components).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component);
			return component;
		}

		// A Transform takes the place of the one that the object has.
		internal void Attach(Component component)
		{
			component.name = name;
			component.gameObject = this;
			if (component is Transform && components.Count > 0) components[0] = component;
			else components.Add(component);
			if (component is MonoBehaviour && activeSelf) Engine.Call(component, "OnEnable");
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			Debug.Log(name + (value ? " shown" : " hidden"));
			if (!value) Engine.Stop(this);
			else foreach (Component c in components.OfType<MonoBehaviour>().ToList()) Engine.Call(c, "OnEnable");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	// Objects have no parents here, so the local position is the position.
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForFixedUpdate { }

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " " + message);
		}

		public static void LogException(Exception exception)
		{
			Log(exception.GetType().Name + ": " + exception.Message);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		// The game has one scene.
		public static int loadedLevel { get { return 0; } }

		public static void LoadLevel(int index)
		{
			SceneManagement.SceneManager.LoadScene(index);
		}
	}

	/// <summary>
	/// The host's part: the example and the tests build a scene, then run its frames here.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static double clock;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public double wake;
		}

		/// <summary>
		/// Empties the scene and sets the clock back to 0; PlayerPrefs are read again.
		/// </summary>
		public static void Reset()
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			foreach (GameObject go in objects.ToList()) {
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			routines.Clear();
			clock = 0;
			Time.time = 0;
			Time.frameCount = 0;
			Application.targetFrameRate = -1;
			Social.Active = null;
			PlayerPrefs.Load();
		}

		/// <summary>
		/// Runs frames of 1 / Application.targetFrameRate s (30 until it is set) for that long.
		/// </summary>
		public static void Run(float seconds)
		{
			double end = clock + seconds - 1e-6;
			while (clock < end) Step();
		}

		/// <summary>
		/// A collider enters the object's trigger: its behaviours get OnTriggerEnter.
		/// </summary>
		public static void Touch(GameObject go)
		{
			if (!go.activeSelf) return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Call(b, "OnTriggerEnter", (Collider)null);
		}

		static void Step()
		{
			Time.deltaTime = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
			clock += Time.deltaTime;
			Time.time = (float)clock;
			Time.frameCount++;
			List<MonoBehaviour> live = objects.Where(go => go.activeSelf).SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in live) {
				if (!b.started) {
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in live) {
				if (!b.destroyed && b.gameObject.activeSelf) Call(b, "Update");
			}
			foreach (Routine r in routines.ToList()) {
				if (routines.Contains(r) && r.frame < Time.frameCount && clock >= r.wake - 1e-6) Advance(r);
			}
		}

		// Calls the script's own method of that name, if it has one; an exception is logged.
		internal static void Call(Component target, string method, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try {
				m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
			}
		}

		// Runs to the first yield at once; WaitForSeconds resumes when its time has passed, anything
		// else on the next frame.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Advance(r);
		}

		static void Advance(Routine r)
		{
			bool more;
			try {
				more = r.steps.MoveNext();
			} catch (Exception e) {
				Debug.LogException(e);
				more = false;
			}
			if (!more) {
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.frame = Time.frameCount;
			r.wake = clock + (wait != null ? wait.seconds : 0);
		}

		// Stops the coroutines of a behaviour, or of every behaviour on a GameObject; one that is
		// running finishes its step.
		internal static void Stop(Object owner)
		{
			routines.RemoveAll(r => ReferenceEquals(r.owner, owner) || ReferenceEquals(r.owner.gameObject, owner));
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Loading a scene is the engine's work; the stand-in prints it.
		public static void LoadScene(int sceneBuildIndex)
		{
			Debug.Log("scene " + sceneBuildIndex + " loaded");
		}
	}
}
