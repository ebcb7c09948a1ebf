// A stand-in for the Unity engine: time, input and the application.
namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1;

		//one frame's step times timeScale
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { Space }

	//the host holds the axes at -1, 0 or 1 and puts a key or button down for one frame
	public static class Input {
		public static float horizontal, vertical;
		public static string down;

		public static float GetAxisRaw(string axisName) {
			return axisName == "Horizontal" ? horizontal : vertical;
		}

		public static bool GetKeyDown(KeyCode key) {
			return down == key.ToString();
		}

		public static bool GetButtonDown(string buttonName) {
			return down == buttonName;
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		//takes effect at the end of the frame
		public static void LoadLevel(int index) {
			Engine.next = index;
		}

		public static void Quit() {
			Engine.quit = true;
		}
	}
}
