// A stand-in for the Unity engine: objects, game objects and components, only what the game's scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;

		//copies a prefab into the scene at the position, its components with their field values
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var prefab = (GameObject) original;
			var copy = new GameObject(prefab.name);
			copy.tag = prefab.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in prefab.components) {
				var c = (Component) component.MemberwiseClone();
				c.gameObject = copy;
				c.Fresh();
				copy.components.Add(c);
			}
			return copy;
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0);
		}

		//the object goes at the end of the frame once the delay has passed
		public static void Destroy(Object obj, float t) {
			Engine.doomed.Add(((GameObject) obj, t));
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		//a new object is in the scene, as in Unity; the host takes its prefabs out
		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Engine.scene.Add(this);
		}

		internal bool active {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T GetComponent<T>() {
			return GetComponents<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() {
			return components.OfType<T>().ToArray();
		}

		//public List fields start empty, as Unity's serializer makes them
		public T AddComponent<T>() where T : Component, new() {
			var c = new T();
			c.gameObject = this;
			foreach (var field in typeof(T).GetFields()) {
				if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>)) {
					field.SetValue(c, System.Activator.CreateInstance(field.FieldType));
				}
			}
			components.Add(c);
			return c;
		}

		//an active scene object by name, else null
		public static GameObject Find(string name) {
			return Engine.scene.FirstOrDefault(o => o.name == name && o.active);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public bool CompareTag(string tag) {
			return gameObject.tag == tag;
		}

		//a copy made by Instantiate gets its own state
		internal virtual void Fresh() {
		}
	}

	//a child follows its parent
	public class Transform : Component {
		Vector3 local;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Quaternion rotation;

		public Transform parent {
			get { return parentTransform; }
			set {
				var world = position;
				parentTransform = value;
				value.children.Add(this);
				position = world;
			}
		}

		public Vector3 position {
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}
	}
}
