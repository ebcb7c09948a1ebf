// The host's part in place of the Unity engine's scenes: builds scenes 0 to 8 in code from the game's
// scripts with blank placeholder art, runs frames and takes typed keys and button clicks.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host {

	public static void Main() {
		// Invariant culture makes float.Parse in "run" and the "0.00" formats in At use a dot as
		// the decimal mark on any machine.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		// Load calls this delegate for each scene, including those that Application.LoadLevel
		// queues for the end of a frame; Build runs first and the printing handler added next runs
		// after it.
		Engine.build = Build;
		Engine.build += index => Console.WriteLine("scene " + index);
		Engine.Load(0);
		Console.WriteLine("commands: run SECONDS [up down left right], space, pause, click METHOD, look");
		string line;
		// The loop ends when a script sets Engine.quit through Application.Quit, or when input
		// runs out and ReadLine gives null.
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) {
				continue;
			}
			switch (words[0]) {
			case "run":
				// Each axis is one held word minus its opposite: "run 2 right up" gives 1 and 1,
				// while "left right" together gives 0. A missing or non-numeric SECONDS throws out
				// of Main.
				Run(float.Parse(words[1]), Held(words, "right") - Held(words, "left"), Held(words, "up") - Held(words, "down"));
				break;
			case "space":
				Press("Space");
				break;
			case "pause":
				Press("Pause");
				break;
			case "click":
				Click(words[1]);
				break;
			case "look":
				Look();
				break;
			}
			// Printed after every command, even an unknown one; "none" means no active object
			// named Player is in the scene.
			var player = GameObject.Find("Player");
			Console.WriteLine("scene " + Application.loadedLevel + ", health " + PlayerHealth.heartHealth + ", key " + CheckKey.hasKey
				+ ", boss " + PlayerMovement.boss + ", player " + (player == null ? "none" : At(player)));
		}
		Console.WriteLine("quit");
	}

	static int Held(string[] words, string key) {
		return words.Contains(key) ? 1 : 0;
	}

	static string At(GameObject o) {
		return "(" + o.transform.position.x.ToString("0.00") + ", " + o.transform.position.y.ToString("0.00") + ")";
	}

	static void Look() {
		var objects = Engine.scene.Where(o => o.activeSelf).ToList();
		// Tiles and walls are only counted, since a level has many of them.
		foreach (var o in objects.Where(o => o.name != "Tile" && o.name != "Wall")) {
			Console.WriteLine(o.name + " " + At(o));
		}
		Console.WriteLine(objects.Count(o => o.name == "Tile") + " tiles, " + objects.Count(o => o.name == "Wall") + " walls");
	}

	//runs frames for the seconds with the axes held
	public static void Run(float seconds, float horizontal = 0, float vertical = 0) {
		Input.horizontal = horizontal;
		Input.vertical = vertical;
		// Frames are the seconds divided by 1/64, rounded: 1 second gives 64 frames, 0.01 gives 1,
		// and 0.005 gives none. A quit stops the run early.
		for (int i = 0; i < Math.Round(seconds / Engine.step) && !Engine.quit; i++) {
			Engine.Frame();
		}
		// The axes are cleared so that later Press and Click frames run with nothing held.
		Input.horizontal = Input.vertical = 0;
	}

	//a key or button down for one frame
	public static void Press(string key) {
		// Engine.Frame clears Input.down at its end, so the key counts for exactly this frame.
		Input.down = key;
		Engine.Frame();
	}

	//calls the method on the script in the scene that has it, as the button's onClick would
	public static void Click(string method) {
		// The first script in scene order whose type has a public method of that name is used;
		// inactive objects are searched too. A method that needs arguments throws on the Invoke
		// below.
		var script = Engine.scene.SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(b => b.GetType().GetMethod(method) != null);
		if (script == null) {
			Console.WriteLine("no button " + method);
			return;
		}
		script.GetType().GetMethod(method).Invoke(script, null);
		// The frame lets a LoadLevel called by the method take effect, because Engine loads the
		// next scene only at the end of a frame.
		Engine.Frame();
	}

	public static void Build(int index) {
		// An index with no case builds an empty scene.
		switch (index) {
		case 0:
			Make("Disclaimer").AddComponent<Disclaimer>();
			break;
		case 1:
			Make("Cutscene").AddComponent<LoadOnStart>();
			break;
		case 2:
			Make("Menu").AddComponent<LoadOnClick>(); //New game and Help buttons
			Make("Exit").AddComponent<ExitButton>();
			break;
		case 3:
			Make("Help").AddComponent<MenuButton>();
			break;
		case 4:
			Make("Backstory").AddComponent<IntroSkip>();
			break;
		case 5:
			Level();
			break;
		case 6:
		case 8:
			Make(index == 6 ? "Die screen" : "Ending").AddComponent<MenuButton>();
			Make("Quit").AddComponent<MenuOther>();
			break;
		case 7:
			Boss();
			break;
		}
	}

	/// <summary>
	/// A positive radius adds a circular trigger collider; a radius of 0 adds no collider at all.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, float radius = 0, string tag = "Untagged") {
		var o = new GameObject(name);
		o.tag = tag;
		o.transform.position = new Vector3(x, y, 0);
		if (radius > 0) {
			o.AddComponent<Collider2D>().radius = radius;
		}
		return o;
	}

	static GameObject Prefab(string name, float radius = 0, string tag = "Untagged") {
		var o = Make(name, 0, 0, radius, tag);
		// The constructor put the object in the scene; taking it out keeps Engine from running its
		// scripts and physics, while Instantiate copies it back in.
		Engine.scene.Remove(o);
		return o;
	}

	static GameObject Enemy() {
		var enemy = Prefab("Enemy", 0.5f);
		// With drag 1, Engine.Physics multiplies the velocity by 1/(1 + 1/64) each frame.
		enemy.AddComponent<Rigidbody2D>().drag = 1;
		enemy.AddComponent<Animator>();
		enemy.AddComponent<EnemyMovement>();
		enemy.AddComponent<EnemyAttack>();
		enemy.AddComponent<EnemyDeath>();
		return enemy;
	}

	//the player with its attack reach and damage collider, the heart display, camera and pause menu
	static void Player<T>() where T : MonoBehaviour, new() {
		var player = Make("Player", 0, 0, 1.5f, "Player");
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Animator>();
		player.AddComponent<T>();
		player.AddComponent<PlayerAttack>();
		// Setting the parent keeps the child's world position, after which it follows the player;
		// removing the player also removes it.
		Make("PlayerDmg", 0, 0, 0.4f, "PlayerDmg").transform.parent = player.transform;
		var hearts = Make("Hearts");
		hearts.AddComponent<Image>();
		var health = hearts.AddComponent<PlayerHealth>();
		health.player = player;
		// The sprites are told apart only by name; the hearts test indexes them by health, from
		// empty for 0 to five for 5.
		health.empty = new Sprite { name = "empty" };
		health.one = new Sprite { name = "one" };
		health.two = new Sprite { name = "two" };
		health.three = new Sprite { name = "three" };
		health.four = new Sprite { name = "four" };
		health.five = new Sprite { name = "five" };
		var camera = Make("Main Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<CameraFollow>().player = player;
		Make("Pause").AddComponent<PauseMenu>().PauseUI = Make("PauseUI");
	}

	static void Level() {
		Player<PlayerMovement>();
		var level = Make("Level Generator").AddComponent<LevelGenerator>();
		level.tiles = new[] { Prefab("Tile"), Prefab("Tile") };
		level.wall = Prefab("Wall");
		// The exit is the only prefab tagged "Finish".
		level.exit = Prefab("Exit", 0.5f, "Finish");
		level.health = Prefab("Heart", 0.4f);
		level.health.AddComponent<CheckHealth>();
		level.key = Prefab("Key", 0.4f);
		level.key.AddComponent<CheckKey>();
		level.enemy = Enemy();
		level.tileAmount = 40;
		level.tileSize = 1;
		level.chanceUp = 0.25f;
		level.chanceRight = 0.5f;
		level.chanceDown = 0.75f;
		level.extraWallX = 4;
		level.extraWallY = 4;
	}

	//the fireballs fall 9 units from y 8, across the player's area
	static void Boss() {
		Player<PlayerMovement2>();
		Make("Boss", 4, 4, 1).AddComponent<BossDeath>();
		var ball = Prefab("FireBall", 0.3f);
		ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<fireBall>();
		foreach (var x in new[] { -3, 0, 3 }) {
			Make("FireBallSpawn", x, 8).AddComponent<FireBallSpawn>().fireBall = ball;
		}
		var spawn = Make("EnemySpawn", -4, 4).AddComponent<EnemySpawn>();
		// The enemy is a prefab outside the scene; the tests expect no enemy before 2.9 seconds
		// and at least one by 6.1.
		spawn.enemies = new[] { Enemy() };
		spawn.minimumTime = 3;
		spawn.maximumTime = 6;
	}
}
