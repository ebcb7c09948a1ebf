// One test for each of the game's jobs (../shared/JOBS.md), through the example's scenes on the stand-in engine.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {

	//the scene as a new game finds it: the menu's resets run first
	static void Start(int scene) {
		// Time, attacking and quit are static and shared between tests, so a test that ends paused
		// or quit would otherwise spoil the next one.
		Time.timeScale = 1;
		PlayerAttack.attacking = false;
		Engine.quit = false;
		// BackStory resets health to 5, the key, the boss count and bossKill, and it also queues
		// scene 4; Load below sets next back to -1, which drops that load.
		new LoadOnClick().BackStory();
		// This replaces Main's build and its printing handler.
		Engine.build = Host.Build;
		Engine.Load(scene);
	}

	static int Level {
		get { return Application.loadedLevel; }
	}

	static void Frame() {
		// One step rounds to exactly one frame.
		Host.Run(Engine.step);
	}

	static GameObject Find(string name) {
		return GameObject.Find(name);
	}

	static List<GameObject> All(string name) {
		return Engine.scene.Where(o => o.name == name).ToList();
	}

	//far from the level's tiles, so that nothing there is touched
	static void Away() {
		Find("Player").transform.position = new Vector3(100, 100);
	}

	//from away, so that the player enters the target's trigger anew
	static void Reach(GameObject target) {
		Away();
		// This frame ends any trigger the player was in, so the move below gives an
		// OnTriggerEnter2D on the frame after it.
		Frame();
		Find("Player").transform.position = target.transform.position;
		Frame();
	}

	[Fact]
	public void StartUpLoadsTheCutsceneAfter10SecondsThenTheMenuAfter3() {
		Start(0);
		// Ten seconds is 640 frames; runs of 634 and then 13 frames check the load on either side
		// of it.
		Host.Run(9.9f);
		Assert.Equal(0, Level);
		Host.Run(0.2f);
		Assert.Equal(1, Level);
		Host.Run(2.9f);
		Assert.Equal(1, Level);
		Host.Run(0.2f);
		Assert.Equal(2, Level);
	}

	[Fact]
	public void MenuStartsANewGameOpensHelpAndExits() {
		Start(2);
		PlayerHealth.heartHealth = 1;
		CheckKey.hasKey = true;
		PlayerMovement.boss = 1;
		PlayerMovement2.bossKill = true;
		Host.Click("BackStory");
		Assert.Equal(4, Level);
		Assert.Equal(5, PlayerHealth.heartHealth);
		Assert.False(CheckKey.hasKey);
		Assert.Equal(0, PlayerMovement.boss);
		Assert.False(PlayerMovement2.bossKill);
		// The click loaded scene 4, so the menu is built again.
		Start(2);
		Host.Click("Help");
		Assert.Equal(3, Level);
		// Once Help has loaded scene 3, clicking Exit there must not quit.
		Host.Click("Exit");
		Assert.False(Engine.quit);
		Start(2);
		Host.Click("Exit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void HelpDieScreenAndEndingGoBackToTheMenuOrQuit() {
		// Scenes 3, 6 and 8 each have a MenuButton script; only 6 and 8 also have MenuOther.
		foreach (var scene in new[] { 3, 6, 8 }) {
			Start(scene);
			Host.Click("Menu");
			Assert.Equal(2, Level);
		}
		foreach (var scene in new[] { 6, 8 }) {
			Start(scene);
			Host.Click("PressMenu");
			Assert.True(Engine.quit);
		}
	}

	[Fact]
	public void BackstorySkipsToTheLevel() {
		Start(4);
		Host.Click("Press");
		Assert.Equal(5, Level);
	}

	[Fact]
	public void LevelIsAWalkOfTilesWalledInWithExitHeartsKeyAndEnemiesOnTiles() {
		Start(5);
		Away();
		//the smallest margin that still walls in every tile
		var level = Find("Level Generator").GetComponent<LevelGenerator>();
		// The margin is set before the first frame, so the generator's Start sees it.
		level.extraWallX = level.extraWallY = 2;
		Frame();
		var tiles = level.createdTiles;
		Assert.Equal(40, tiles.Distinct().Count());
		for (int i = 1; i < tiles.Count; i++) {
			// Each tile after the first lies one tileSize from some earlier tile, so the tiles
			// form one connected walk.
			Assert.Contains(tiles.Take(i), t => Vector2.Distance(t, tiles[i]) == level.tileSize);
		}
		var walls = All("Wall").Select(o => o.transform.position).ToList();
		Assert.DoesNotContain(walls, tiles.Contains);
		// Walls and tiles never share a place and together fill the xAmount by yAmount grid;
		// Distinct lets one place hold more than one wall.
		Assert.Equal(level.xAmount * level.yAmount, walls.Distinct().Count() + tiles.Count);
		foreach (var t in tiles) {
			// Every tile's four neighbours are a tile or a wall, so no tile is open to the
			// outside.
			foreach (var (x, y) in new[] { (1, 0), (-1, 0), (0, 1), (0, -1) }) {
				var next = new Vector3(t.x + x * level.tileSize, t.y + y * level.tileSize);
				Assert.True(tiles.Contains(next) || walls.Contains(next));
			}
		}
		var exit = Find("Exit").transform.position;
		Assert.Contains(exit, tiles);
		// The exit takes the place of a tile object rather than sitting on one.
		Assert.DoesNotContain(All("Tile"), o => o.transform.position.Equals(exit));
		foreach (var (name, count) in new[] { ("Heart", 4), ("Key", 1), ("Enemy", 4) }) {
			Assert.Equal(count, All(name).Count);
			Assert.All(All(name), o => Assert.Contains(o.transform.position, tiles));
		}
	}

	[Fact]
	public void HeldKeysMoveThePlayer3UnitsASecondAndSetTheAnimator() {
		Start(5);
		Away();
		var player = Find("Player");
		var anim = player.GetComponent<Animator>();
		Host.Run(1, 1, -1);
		// From (100, 100), 64 frames right and down at 3 units a second end at (103, 97).
		Assert.Equal(new Vector3(103, 97), player.transform.position);
		Assert.True(anim.GetBool("isWalking"));
		Assert.Equal(1, anim.GetFloat("inputX"));
		Assert.Equal(-1, anim.GetFloat("inputY"));
		Host.Run(0.5f);
		Assert.Equal(new Vector3(103, 97), player.transform.position);
		Assert.False(anim.GetBool("isWalking"));
	}

	[Fact]
	public void ExitWithTheKeyLoadsTheNextLevelAndTheBossLevelAfterTheSecond() {
		Start(5);
		for (int boss = 1; boss <= 2; boss++) {
			Away();
			Frame();
			// Enemies and the key are removed, so that the player is not hit and the first exit is
			// tried without the key.
			foreach (var o in All("Enemy").Append(Find("Key"))) {
				Object.Destroy(o);
			}
			Reach(Find("Exit"));
			Host.Run(1.5f);
			Assert.Equal(boss - 1, PlayerMovement.boss);
			CheckKey.hasKey = true;
			Reach(Find("Exit"));
			Host.Run(1);
			Assert.Equal(boss, PlayerMovement.boss);
			// The key is used up after the first exit but not after the second, which loads scene
			// 7.
			Assert.Equal(boss == 1, !CheckKey.hasKey);
		}
		Assert.Equal(7, Level);
	}

	[Fact]
	public void SpaceAttacksForHalfASecondAndNotAgainWithinIt() {
		Start(5);
		var anim = Find("Player").GetComponent<Animator>();
		Host.Run(0.5f);
		Host.Press("Space");
		Assert.True(PlayerAttack.attacking);
		Assert.True(anim.GetBool("isAttacking"));
		// The second press comes 0.25 seconds into the attack and does not extend it: 0.45 seconds
		// in the attack still runs, and at about 0.52 it has ended.
		Host.Run(0.25f);
		Host.Press("Space");
		Host.Run(0.2f);
		Assert.True(PlayerAttack.attacking);
		Host.Run(0.05f);
		Assert.False(PlayerAttack.attacking);
		Assert.False(anim.GetBool("isAttacking"));
	}

	[Fact]
	public void EnemiesChaseHitEvery2SecondsAndDieWhenAttackedInReach() {
		Start(5);
		Away();
		Frame();
		var player = Find("Player").transform.position;
		var enemy = All("Enemy")[0];
		var far = All("Enemy")[1];
		// The enemy starts 5 units to the right and must have moved left within 0.5 seconds.
		enemy.transform.position = player + new Vector3(5, 0);
		Host.Run(0.5f);
		Assert.True(enemy.transform.position.x < player.x + 5);
		enemy.transform.position = player;
		enemy.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
		// Hits at about 2 and 4 seconds take health from 5 to 4 and then to 3.
		Host.Run(2.1f);
		Assert.Equal(4, PlayerHealth.heartHealth);
		Host.Run(1.8f);
		Assert.Equal(4, PlayerHealth.heartHealth);
		Host.Run(0.3f);
		Assert.Equal(3, PlayerHealth.heartHealth);
		// The second enemy is moved 10 units away, out of reach, so the attack kills only the
		// first.
		far.transform.position = player + new Vector3(0, 10);
		Host.Press("Space");
		Host.Run(0.3f);
		Assert.DoesNotContain(enemy, Engine.scene);
		Assert.Contains(far, Engine.scene);

		Start(7);
		// The boss scene's spawner adds no enemy before 2.9 seconds and at least one by 6.1.
		Host.Run(2.9f);
		Assert.Empty(All("Enemy"));
		Host.Run(3.2f);
		Assert.NotEmpty(All("Enemy"));
	}

	[Fact]
	public void KeyIsTakenAndAHeartAddsOneBelow5AndStaysAt5() {
		Start(5);
		Away();
		Frame();
		var first = All("Heart")[0];
		// A heart at another place, so that reaching it does not mean touching the first one
		// again.
		var second = All("Heart").First(o => !o.transform.position.Equals(first.transform.position));
		Reach(Find("Key"));
		Assert.True(CheckKey.hasKey);
		Assert.Null(Find("Key"));
		PlayerHealth.heartHealth = 4;
		// Below 5 a heart adds one and is removed; at 5 the second heart stays in the scene.
		Reach(first);
		Assert.Equal(5, PlayerHealth.heartHealth);
		Assert.DoesNotContain(first, Engine.scene);
		Reach(second);
		Assert.Equal(5, PlayerHealth.heartHealth);
		Assert.Contains(second, Engine.scene);
	}

	[Fact]
	public void HeartsShowTheHealthAndAt0OrBelowTheDieScreenLoads2SecondsLater() {
		Start(5);
		var hearts = Find("Hearts");
		var health = hearts.GetComponent<PlayerHealth>();
		var sprites = new[] { health.empty, health.one, health.two, health.three, health.four, health.five };
		for (int n = 5; n >= 1; n--) {
			PlayerHealth.heartHealth = n;
			Frame();
			Assert.Same(sprites[n], hearts.GetComponent<Image>().sprite);
		}
		// Health of 0 and of -1 both kill: the player is gone on the next frame, and the die
		// screen loads between 1.9 and 2.1 seconds later.
		foreach (var dead in new[] { 0, -1 }) {
			Start(5);
			Frame();
			PlayerHealth.heartHealth = dead;
			Frame();
			Assert.Null(Find("Player"));
			Host.Run(1.9f);
			Assert.Equal(5, Level);
			Host.Run(0.2f);
			Assert.Equal(6, Level);
		}
	}

	[Fact]
	public void BossLevelHasFallingFireballsAndTheFifthHitEndsTheGame() {
		Start(7);
		// The first wave appears between 0.95 and 1.05 seconds, one fireball for each of the three
		// spawners.
		Host.Run(0.95f);
		Assert.Empty(All("FireBall"));
		Host.Run(0.1f);
		var wave = All("FireBall");
		Assert.Equal(3, wave.Count);
		var top = wave[0].transform.position.y;
		Host.Run(1.7f);
		Assert.True(wave[0].transform.position.y < top - 7);
		// Health falls from the reset 5 to 3 while this wave falls.
		Assert.Equal(3, PlayerHealth.heartHealth);
		Host.Run(0.3f);
		Assert.All(wave, o => Assert.DoesNotContain(o, Engine.scene));

		var boss = Find("Boss");
		var player = Find("Player");
		// (4.5, 2) is about 2.06 from the boss at (4, 4), within the 1.5 plus 1 of the two radii.
		player.transform.position = new Vector3(4.5f, 2);
		Host.Run(0.1f);
		//one hit for each attack, however many frames it lasts
		for (int hit = 1; hit <= 5; hit++) {
			Assert.False(PlayerMovement2.bossKill);
			Host.Press("Space");
			Host.Run(0.5f);
			Assert.Equal(hit, boss.GetComponent<BossDeath>().attack);
		}
		Assert.True(PlayerMovement2.bossKill);
		// After the kill, one second held right ends at x 9.5, five units on from 4.5.
		Host.Run(1, 1, 0);
		Assert.Equal(9.5f, player.transform.position.x);
		Assert.DoesNotContain(boss, Engine.scene);
		Assert.Equal(7, Level);
		Host.Run(2.1f);
		Assert.Equal(8, Level);
	}

	[Fact]
	public void CameraKeepsItsOffsetFromThePlayer() {
		Start(5);
		Away();
		var camera = Find("Main Camera").transform;
		var player = Find("Player").transform;
		var offset = camera.position - player.position;
		Host.Run(1, 1, 1);
		// Sixty-four frames up and right end at (103, 103), and the camera's offset is unchanged.
		Assert.Equal(new Vector3(103, 103), player.position);
		Assert.Equal(offset, camera.position - player.position);
	}

	[Fact]
	public void PauseButtonTogglesTheMenuAndTimeWhichResumeMenuAndExitLeave() {
		Start(5);
		Away();
		var ui = Find("Pause").GetComponent<PauseMenu>().PauseUI;
		var player = Find("Player").transform;
		Frame();
		Assert.False(ui.activeSelf);
		Host.Press("Pause");
		Assert.True(ui.activeSelf);
		// A time scale of 0 makes deltaTime 0, so the held run below leaves the player where it
		// was.
		Assert.Equal(0, Time.timeScale);
		var at = player.position;
		Host.Run(1, 1, 0);
		Assert.Equal(at, player.position);
		Host.Press("Pause");
		Assert.False(ui.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Host.Press("Pause");
		Host.Click("Resume");
		Assert.False(ui.activeSelf);
		Assert.Equal(1, Time.timeScale);
		// Resume left the menu, and Menu then loads scene 2; a fresh level is needed before Exit
		// is clicked.
		Host.Click("Menu");
		Assert.Equal(2, Level);
		Start(5);
		Host.Click("Exit");
		Assert.True(Engine.quit);
	}
}
