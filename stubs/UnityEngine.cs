// Stand-in for the Unity engine, which cannot be had here. It holds only the members that the
// game's scripts call, and a small player loop that runs them on a simulated clock.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {

		public string name;
		bool active = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			PlayerLoop.objects.Add (this);
		}

		// Like the engine's, finds active objects only.
		public static GameObject Find (string name) {
			return PlayerLoop.objects.Find (obj => obj.active && obj.name == name);
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour) {
				PlayerLoop.starting.Enqueue (component);
			}
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find (component => component is T);
		}

		// Calls the method, public or not, on each component that has it.
		public void SendMessage (string methodName) {
			foreach (Component component in components.ToArray ()) {
				PlayerLoop.Call (component, methodName);
			}
		}
	}

	public class Component {

		public GameObject gameObject;

		public string name { get { return gameObject.name; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {

		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		public void Invoke (string methodName, float time) {
			PlayerLoop.Schedule (time, () => PlayerLoop.Call (this, methodName));
		}
	}

	public class Collider2D : Behaviour {
	}

	public class Animator : Behaviour {

		// The length of every clip on the simulated clock.
		const float ClipLength = 0.5f;

		// Which function each trigger's clip calls at its end, as the clip asset would hold it.
		Dictionary<string, string> clipEvents = new Dictionary<string, string> ();

		public void AddClip (string trigger, string eventFunction) {
			clipEvents [trigger] = eventFunction;
		}

		public void SetTrigger (string trigger) {
			string eventFunction;
			if (clipEvents.TryGetValue (trigger, out eventFunction)) {
				PlayerLoop.Schedule (ClipLength, () => gameObject.SendMessage (eventFunction));
			}
		}
	}

	public static class Debug {

		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Random {

		static System.Random random = new System.Random ();

		// The upper bound is excluded.
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	// The engine's own part: each component's Start before its first frame, then Invoke calls and
	// animation events in the order of a simulated clock, with no real waiting; and the clicks.
	public static class PlayerLoop {

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static Queue<Component> starting = new Queue<Component> ();
		static PriorityQueue<Action, (float, long)> events = new PriorityQueue<Action, (float, long)> ();
		static long order;

		static float time;

		// Drops every object and everything due, as loading a new scene does.
		public static void Reset () {
			objects.Clear ();
			starting.Clear ();
			events.Clear ();
			time = 0;
		}

		internal static void Schedule (float delay, Action action) {
			events.Enqueue (action, (time + delay, order++));
		}

		internal static void Call (Component component, string methodName) {
			MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null) {
				method.Invoke (component, null);
			}
		}

		// Runs the Start calls waiting, else the next thing due; false when nothing is left to run.
		public static bool Step () {
			if (starting.Count > 0) {
				while (starting.Count > 0) {
					Call (starting.Dequeue (), "Start");
				}
				return true;
			}
			Action action;
			(float, long) due;
			if (!events.TryDequeue (out action, out due)) {
				return false;
			}
			time = due.Item1;
			action ();
			return true;
		}

		// A click reaches OnMouseDown only on an active object whose Collider2D is enabled.
		public static void Click (string name) {
			GameObject obj = GameObject.Find (name);
			Collider2D collider = obj == null ? null : obj.GetComponent<Collider2D> ();
			if (collider == null || !collider.enabled) {
				Debug.Log (objects.Exists (o => o.name == name) ? name + " is hidden or switched off" : "Nothing is named " + name);
				return;
			}
			obj.SendMessage ("OnMouseDown");
		}
	}
}
