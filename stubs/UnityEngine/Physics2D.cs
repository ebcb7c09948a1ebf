// A stand-in for the Unity engine: 2D bodies and trigger colliders; nothing is solid.
namespace UnityEngine {

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float drag;

		public Vector2 position {
			get { return new Vector2(transform.position.x, transform.position.y); }
			set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
		}

		public void MovePosition(Vector2 position) {
			this.position = position;
		}

		public void AddForce(Vector2 force) {
			velocity = velocity + force * Time.deltaTime;
		}
	}

	//a circle of the radius around its object's position
	public class Collider2D : Component {
		public float radius;
	}
}
