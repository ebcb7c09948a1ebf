// A stand-in for the Unity engine: scripts, their coroutines and invokes, run by Engine each frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class MonoBehaviour : Component {
		internal bool awake, started;
		List<Routine> routines = new List<Routine>();

		class Routine {
			public IEnumerator steps;
			public float wait;
			public int frame;
		}

		internal override void Fresh() {
			awake = started = false;
			routines = new List<Routine>();
		}

		//runs up to the first yield now, the rest from Tick
		public void StartCoroutine(IEnumerator steps) {
			var r = new Routine { steps = steps, frame = Engine.frames };
			if (Step(r)) {
				routines.Add(r);
			}
		}

		bool Step(Routine r) {
			try {
				if (!r.steps.MoveNext()) {
					return false;
				}
			} catch (System.Exception e) {
				Engine.Log(this, e);
				return false;
			}
			var w = r.steps.Current as WaitForSeconds;
			r.wait = w == null ? 0 : w.seconds;
			return true;
		}

		//after Update: waits count scaled time, from the frame after they began
		internal void Tick() {
			foreach (var r in routines.ToArray()) {
				if (r.frame == Engine.frames) {
					continue;
				}
				r.wait -= Time.deltaTime;
				if (r.wait <= 0 && !Step(r)) {
					routines.Remove(r);
				}
			}
		}

		public void Invoke(string methodName, float time) {
			StartCoroutine(Later(methodName, time, -1));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			StartCoroutine(Later(methodName, time, repeatRate));
		}

		IEnumerator Later(string methodName, float time, float repeatRate) {
			yield return new WaitForSeconds(time);
			Engine.Call(this, methodName);
			while (repeatRate >= 0) {
				yield return new WaitForSeconds(repeatRate);
				Engine.Call(this, methodName);
			}
		}

		public static void print(object message) {
			System.Console.WriteLine(message);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
