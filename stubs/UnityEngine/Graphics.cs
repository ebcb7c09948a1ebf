// A stand-in for the Unity engine: animator values, blank sprites and the UI image; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine {

	public class Animator : Component {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<string, float> floats = new Dictionary<string, float>();

		internal override void Fresh() {
			bools = new Dictionary<string, bool>();
			floats = new Dictionary<string, float>();
		}

		public void SetBool(string name, bool value) { bools[name] = value; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public bool GetBool(string name) { return bools.GetValueOrDefault(name); }
		public float GetFloat(string name) { return floats.GetValueOrDefault(name); }
	}

	public class Sprite : Object {
	}
}

namespace UnityEngine.UI {

	public class Image : Component {
		public Sprite sprite;
	}
}
