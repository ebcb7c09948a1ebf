// A stand-in for the Unity engine: the frame loop and scene loading that its host drives.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public const float step = 1f / 64; //one frame, in seconds
		public static List<GameObject> scene = new List<GameObject>();
		public static System.Action<int> build; //the host builds the scene that a load asks for
		public static bool quit;
		internal static int frames;
		internal static int next = -1;
		internal static List<(GameObject obj, float wait)> doomed = new List<(GameObject, float)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		public static void Load(int index) {
			next = -1;
			scene.Clear();
			doomed.Clear();
			touching.Clear();
			Application.loadedLevel = index;
			build(index);
		}

		public static void Frame() {
			frames++;
			Time.deltaTime = step * Time.timeScale;
			// Awake waits for the next Frame here, unlike Unity, which calls it as soon as an
			// active object is created or a script is added.
			foreach (var b in Active<MonoBehaviour>().Where(b => !b.awake)) {
				b.awake = true;
				Call(b, "Awake");
			}
			foreach (var b in Active<MonoBehaviour>().Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
			Physics();
			var scripts = Active<MonoBehaviour>().Where(b => b.started).ToList();
			foreach (var b in scripts) {
				Call(b, "Update");
			}
			foreach (var b in scripts) {
				b.Tick();
			}
			foreach (var b in scripts) {
				Call(b, "LateUpdate");
			}
			var later = new List<(GameObject, float)>();
			foreach (var (obj, wait) in doomed) {
				if (wait <= 0) {
					Remove(obj);
				} else {
					later.Add((obj, wait - Time.deltaTime));
				}
			}
			doomed = later;
			Input.down = null;
			if (next >= 0) {
				Load(next);
			}
		}

		static List<T> Active<T>() {
			return scene.Where(o => o.active).SelectMany(o => o.GetComponents<T>()).ToList();
		}

		static void Remove(GameObject obj) {
			scene.Remove(obj);
			foreach (var child in obj.transform.children) {
				Remove(child.gameObject);
			}
		}

		//bodies move by their velocity, then triggers begin and end on overlapping colliders
		static void Physics() {
			foreach (var body in Active<Rigidbody2D>()) {
				body.position = body.position + body.velocity * Time.deltaTime;
				body.velocity = body.velocity * (1 / (1 + body.drag * Time.deltaTime));
			}
			var colliders = Active<Collider2D>();
			var now = new HashSet<(Collider2D, Collider2D)>();
			foreach (var a in colliders) {
				foreach (var b in colliders) {
					// Any two active colliders within their summed radii trigger here, unlike
					// Unity, which needs a Rigidbody2D on one of them and a trigger collider.
					if (a != b && Vector2.Distance(a.transform.position, b.transform.position) <= a.radius + b.radius) {
						now.Add((a, b));
					}
				}
			}
			foreach (var (a, b) in now.Except(touching)) {
				Send(a, "OnTriggerEnter2D", b);
			}
			foreach (var (a, b) in touching.Except(now)) {
				Send(a, "OnTriggerExit2D", b);
			}
			touching = now;
		}

		static void Send(Collider2D to, string message, Collider2D other) {
			foreach (var b in to.gameObject.GetComponents<MonoBehaviour>()) {
				Call(b, message, other);
			}
		}

		//calls a script's method by name, as Unity does
		public static void Call(MonoBehaviour b, string method, params object[] args) {
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) {
				return;
			}
			try {
				m.Invoke(b, args);
			} catch (TargetInvocationException e) {
				Log(b, e.InnerException);
			}
		}

		//a script's exception is written out and the frame goes on
		internal static void Log(MonoBehaviour b, System.Exception e) {
			System.Console.Error.WriteLine(b.GetType().Name + ": " + e.Message);
		}
	}
}
