// Stand-in for the Unity engine (UnityEngine), which is not on these machines: only the types and members
// that the scripts call, plus the few that the host (example/) needs to build scenes and run them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public enum KeyCode { W, S, E, D }

	/// <summary>
	/// An object of the loaded scene, with its components
	/// </summary>
	public class GameObject
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }

		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>
		/// No Awake or OnEnable runs here, unlike Unity's AddComponent, which calls them at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>
		/// Calls the message's method, by name, on each enabled script while the object is active
		/// </summary>
		internal void Send(string message, object arg = null)
		{
			foreach (var c in components.ToArray())
			{
				var m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (activeSelf && m != null && c is MonoBehaviour b && b.enabled)
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal static List<KeyValuePair<IEnumerator, float>> routines = new List<KeyValuePair<IEnumerator, float>>();

		/// <summary>
		/// Runs the routine to its first yield; a WaitForSeconds resumes it after that much game time
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Run(routine); }

		/// <summary>
		/// Unlike Unity, StartCoroutine returns nothing here, a yield of anything but
		/// WaitForSeconds resumes in the same frame rather than the next, and routines go on after
		/// their object is deactivated.
		/// </summary>
		static void Run(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add(new KeyValuePair<IEnumerator, float>(routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
		}

		/// <summary>
		/// Resumes the routines whose time has come
		/// </summary>
		internal static void Resume()
		{
			foreach (var r in routines.ToArray())
				if (r.Value <= Time.time + 0.001f && routines.Remove(r))
					Run(r.Key);
		}

		public static void print(object message) { Console.WriteLine("log: " + message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		internal static int steps;
		internal static double clock; // game time, advanced each frame by the time scale
		public static float timeScale = 1f;
		/// <summary>
		/// Read-only here, whereas scripts may set Time.fixedDeltaTime in Unity.
		/// </summary>
		public static readonly float fixedDeltaTime = 0.02f;
		public static float time { get { return (float)clock; } }
	}

	public static class Input
	{
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		/// <summary>
		/// Host: the key goes down; GetKeyDown is true during the next frame
		/// </summary>
		public static void Press(KeyCode key) { down.Add(key); }
	}

	public static class Debug
	{
		public static void LogError(object message) { Console.WriteLine("error: " + message); }
	}

	public class AudioSource : Behaviour
	{
		public void Play() { Console.WriteLine("sound: " + gameObject.name); }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out var value) && value; }
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Collider2D : Behaviour
	{
		/// <summary>
		/// Host: this trigger meets another; both objects hear OnTriggerEnter2D while both colliders are on and time runs
		/// </summary>
		public void Touch(Collider2D other)
		{
			if (Time.timeScale > 0f && enabled && other.enabled && gameObject.activeSelf && other.gameObject.activeSelf)
			{
				gameObject.Send("OnTriggerEnter2D", other);
				other.gameObject.Send("OnTriggerEnter2D", this);
			}
		}
	}

	public class BoxCollider2D : Collider2D { }

	/// <summary>
	/// A body of mass 1 under gravity; the ground is y = 0, the object tagged "base"
	/// </summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		bool grounded;

		public void AddForce(Vector2 force)
		{
			velocity.x += force.x * Time.fixedDeltaTime;
			velocity.y += force.y * Time.fixedDeltaTime;
		}

		internal void Simulate(GameObject ground)
		{
			if (!gameObject.activeSelf)
				return;
			if (!grounded)
				velocity.y -= 9.81f * Time.fixedDeltaTime;
			var p = transform.position;
			p.x += velocity.x * Time.fixedDeltaTime;
			p.y += velocity.y * Time.fixedDeltaTime;
			var touches = ground != null && p.y <= 0f;
			if (touches)
			{
				p.y = 0f;
				velocity = new Vector2(0f, 0f); // landing stops the body
			}
			transform.position = p;
			if (touches != grounded)
			{
				grounded = touches;
				gameObject.Send(touches ? "OnCollisionEnter2D" : "OnCollisionExit2D", new Collision2D { gameObject = ground });
			}
		}
	}

	/// <summary>
	/// Scene loading and the host's frame loop
	/// </summary>
	public static class Application
	{
		static Action[] levels;
		static int pending = -1;
		public static int loadedLevel = -1;
		public static int targetFrameRate = 60;
		public static bool quit;

		public static void LoadLevel(int level)
		{
			if (level < 0 || level >= levels.Length)
				Debug.LogError("Level " + level + " is not in the build");
			else
				pending = level; // takes effect before the next frame
		}

		public static void Quit() { quit = true; }

		/// <summary>
		/// Host: starts the game with the scene builders of the build, at level 0
		/// </summary>
		public static void Boot(params Action[] builders)
		{
			levels = builders;
			Time.steps = 0;
			Time.clock = 0;
			Time.timeScale = 1f;
			quit = false;
			LoadLevel(0);
			Step();
		}

		/// <summary>
		/// Host: one frame; a pending level is loaded first, then come the fixed steps that game time has reached (none
		/// in some frames, and none while the time scale is 0), then Update. Returns the number of fixed steps
		/// </summary>
		public static int Step()
		{
			if (pending >= 0)
			{
				GameObject.scene.Clear();
				MonoBehaviour.routines.Clear();
				loadedLevel = pending;
				pending = -1;
				levels[loadedLevel]();
				// Start goes only to the objects present when a level loads; Unity also starts
				// objects created later, before their first Update.
				foreach (var o in GameObject.scene.ToArray())
					o.Send("Start");
			}
			Time.clock += Time.timeScale / (double)targetFrameRate;
			var objects = GameObject.scene.ToArray();
			var ground = GameObject.scene.Find(o => o.tag == "base");
			var first = Time.steps;
			while (Time.steps < Math.Floor(Time.clock / Time.fixedDeltaTime + 0.001))
			{
				Time.steps++;
				foreach (var o in objects)
					o.Send("FixedUpdate");
				foreach (var o in objects)
					foreach (var c in o.components)
						(c as Rigidbody2D)?.Simulate(ground);
			}
			foreach (var o in objects)
				o.Send("Update");
			MonoBehaviour.Resume();
			Input.down.Clear();
			return Time.steps - first;
		}
	}
}
