// The engine's part for this game: builds each scene in code, as the editor's scenes would hold it, with blank placeholders for art.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	public const string First = "Splash";
	static Dictionary<string, Action> buttons = new Dictionary<string, Action>();

	public static void Register() {
		Scene(First, Splash);
		Scene("MainMenu", MainMenu);
		Scene("Level", Level);
		Scene("Tutorial", Tutorial);
	}

	// Each scene starts with only its own buttons.
	static void Scene(string name, Action build) {
		Host.Scene(name, () => {
			buttons.Clear();
			build();
		});
	}

	// Does what the scene's UI button of that name calls.
	public static bool Click(string name) {
		Action press;
		if (GameObject.Find(name) == null || !buttons.TryGetValue(name, out press)) return false;
		press();
		return true;
	}

	static void Splash() {
		Make("SplashThenMainMenu", typeof(SplashThenMainMenu));
		Make("GMLogin", typeof(GMLogin));
		Make("GUIWorkaround", typeof(GUIWorkaround));
		GameObject overlay = Make("LoadingScreen");
		LoadingScreen loading = overlay.AddComponent<LoadingScreen>();
		loading.blckScreen = Child(overlay, Make("LoadingBlackScreen", typeof(SpriteRenderer)));
		loading.arrow = Child(overlay, Make("LoadingArrow", typeof(Animator)));
		loading.loadingText = Child(overlay, Make("LoadingText", typeof(Animator)));
	}

	static void MainMenu() {
		foreach (string name in new[] { "Play", "Exit", "Tutorial", "QuitMenu", "Leaderboard", "Title", "Shop", "ShopMenu", "CloseShop" })
			Make(name, typeof(Animator)).GetComponent<Animator>().enabled = false;
		Make("Banner", typeof(BannerAd));
		GameObject manager = Make("MenuManager", typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource));
		LoadLevel menu = manager.AddComponent<LoadLevel>();
		menu.blackscreen = Make("Blackscreen", typeof(SpriteRenderer), typeof(Animator));
		menu.player = Make("Player", -2, -1, typeof(SpriteRenderer), typeof(Animator));
		GameObject shopMenu = GameObject.Find("ShopMenu");
		shopMenu.AddComponent<AudioSource>();
		shopUIController shop = shopMenu.AddComponent<shopUIController>();
		foreach (Type label in new[] { typeof(PJarCountMM), typeof(tgtLvl), typeof(invLvl), typeof(pntLvl), typeof(tgtCost), typeof(invCost), typeof(pntCost), typeof(pntMltplrBtn) })
			Make(label.Name, typeof(Text), label);
		Make("Text1", typeof(Text));
		Make("Text2", typeof(Text));
		Make("ExitGame", typeof(ExitGame));
		Button("Play", menu.StartGame);
		Button("Tutorial", menu.StartTutorial);
		Button("Exit", menu.QuitMenu);
		Button("Cancel", menu.CancelQuit);
		Button("Quit", menu.QuitGame);
		Button("Leaderboard", menu.Leaderboard);
		Button("Shop", menu.Shop);
		Button("CloseShop", menu.CloseShop);
		Button("UpgradeTgt", shop.UpgradeTgt);
		Button("UpgradeInv", shop.UpgradeInv);
		Button("UpgradePnt", shop.UpgradePnt);
		Button("TgtDesc", shop.UpgradeTgtDesc);
		Button("InvDesc", shop.UpgradeInvDesc);
		Button("PntDesc", shop.UpgradePntDesc);
		Button("6Jars", shop.SixJars);
		Button("20Jars", shop.TwentyJars);
		Button("35Jars", shop.ThirtyFiveJars);
	}

	static void Level() {
		Box(Make("FireArea"), 20, 10, true, "FireMask");
		Make("Main Camera", 0, 0, typeof(Camera), typeof(setCameraSize)).tag = "MainCamera";
		Ground();
		GameObject blackscreen = Make("Blackscreen", typeof(SpriteRenderer), typeof(Animator));
		ArcherController archer = Player(typeof(ArcherController), 10).GetComponent<ArcherController>();
		archer.blackscreen = blackscreen;
		archer.projectile = Arrow(typeof(CreateArrowAtImpact), typeof(ScrollAcross));
		archer.projectileSpeed = 8;
		archer.projectileHeight = 7;
		Make("HighestScore1", typeof(HighScore1));
		Make("Score", typeof(Score));
		PauseGame pause = Make("UIManager", typeof(AudioSource), typeof(PauseGame)).GetComponent<PauseGame>();
		pause.pause = new Sprite();
		pause.resume = new Sprite();
		foreach (string name in new[] { "Menu", "mnPlayer", "Pause", "BullsOnly", "NoHit", "X5" })
			Make(name, typeof(Animator)).GetComponent<Animator>().enabled = false;
		GameObject.Find("Pause").AddComponent<Image>();
		Make("Banner", typeof(BannerAd));
		GameObject bubble = Make("TxtBubTxt", typeof(Text), typeof(EndGameText));
		Child(bubble, Make("TxtBubCopy", typeof(Text), typeof(copyText)));
		foreach (Type label in new[] { typeof(liveScore), typeof(PJarCount), typeof(BonusMultiplier), typeof(showBonusPoints), typeof(DisplayHighScore) })
			Make(label.Name, typeof(Text), label);

		CreateEnemy spawner = Make("Obstacle", 4.5f, -1.25f, typeof(CreateEnemy)).GetComponent<CreateEnemy>();
		spawner.obstacleJump = Obstacle("JumpObstacle", 0, "GroundedEnemy", typeof(ScrollAcross));
		spawner.slideObstacle = Obstacle("SlideObstacle", 0.75f, "Enemy", typeof(ScrollAcross));
		spawner.slideJumpObstacle = Obstacle("SlideJumpObstacle", 0, "JumpSlide", typeof(ScrollAcross));
		spawner.target = Target("Target", "Target", "Bullseye", typeof(ScrollAcross));
		spawner.bullsOnlyT = Target("SuperTarget", "Bullseye", "GoldenBullseye", typeof(ScrollAcross));
		spawner.snowObscure = Host.Prefab(Box(Make("SnowMound", typeof(SpriteRenderer), typeof(Animator), typeof(SnowMelt), typeof(ScrollAcross), typeof(DestroyEverything)), 0.5f, 0.5f, true, null));
		spawner.powerJar = Obstacle("PowerJar", 0, "PowerJar", typeof(ScrollAcross));
		spawner.butterfly = Flyer("Butterfly");
		spawner.firefly = Flyer("Firefly");

		SpawnClouds clouds = Make("CloudSpawner", 6, 0, typeof(SpawnClouds)).GetComponent<SpawnClouds>();
		SpawnCloudsL lowClouds = Make("CloudSpawnerL", 6, 0, typeof(SpawnCloudsL)).GetComponent<SpawnCloudsL>();
		clouds.cloud1 = clouds.cloud5 = lowClouds.cloud1 = lowClouds.cloud5 = Host.Prefab(Make("Cloud1", typeof(SpriteRenderer), typeof(CL1)));
		clouds.cloud2 = clouds.cloud6 = lowClouds.cloud2 = lowClouds.cloud6 = Host.Prefab(Make("Cloud2", typeof(SpriteRenderer), typeof(CL2)));
		clouds.cloud3 = lowClouds.cloud3 = Host.Prefab(Make("Cloud3", typeof(SpriteRenderer), typeof(CL3)));
		clouds.cloud4 = lowClouds.cloud4 = Host.Prefab(Make("Cloud4", typeof(SpriteRenderer), typeof(CL4)));
		foreach (Type drift in new[] { typeof(CL1), typeof(CL2), typeof(CL3), typeof(CL4) })
			Make(drift.Name, 0, 3, typeof(SpriteRenderer), drift);

		ScrollForeground foreground = Make("Foreground", 0, -2, typeof(SpriteRenderer), typeof(ScrollForeground)).GetComponent<ScrollForeground>();
		foreground.scrollSpeed = 3;
		foreground.tileSize = 10;
		ChangeSprite background = Make("Background", typeof(SpriteRenderer), typeof(ChangeSprite)).GetComponent<ChangeSprite>();
		background.day = new Sprite();
		background.snDay = new Sprite();
		dayToNight night = Make("NightSky", typeof(SpriteRenderer), typeof(Animator), typeof(dayToNight)).GetComponent<dayToNight>();
		night.lampLight = Make("LampLight", typeof(SpriteRenderer));
		night.midBack = Make("MidBack", typeof(SpriteRenderer));
		Make("DayBack", typeof(Animator), typeof(FadeOutForNight));
		Make("SnowHaze", typeof(SpriteRenderer), typeof(Animator), typeof(SnowHaze));

		Button("Pause", pause.GameToPause);
		Button("MainMenu", pause.MainMenu);
		Button("Retry", pause.Retry);
		Button("Facebook", pause.Facebook);
		Button("Twitter", pause.Twitter);
		Button("BullsOnly", pause.BullseyeOnly);
		Button("X5", pause.ScoreMult);
		Button("NoHit", pause.NoHit);
	}

	static void Tutorial() {
		Ground();
		Make("Blackscreen", typeof(SpriteRenderer), typeof(Animator));
		TutorialArcherController archer = Player(typeof(TutorialArcherController), 8).GetComponent<TutorialArcherController>();
		archer.projectile = Arrow(typeof(CreateArrowAtImpactTutorial), typeof(ScrollAcrossTutorial));
		archer.projectileSpeed = 8;
		archer.projectileHeight = 7;
		Make("TutLvl", typeof(Animator));
		Make("Skip", typeof(Animator));
		foreach (string name in new[] { "Text1", "Text2", "Text3", "Text4" })
			Make(name, typeof(Text));
		TutUIManager manager = Make("TutUIManager", typeof(TutUIManager)).GetComponent<TutUIManager>();
		TutorialCreateEnemy spawner = Make("Obstacle", 4.5f, -1.25f, typeof(TutorialCreateEnemy)).GetComponent<TutorialCreateEnemy>();
		spawner.obstacleJump = Obstacle("JumpObstacle", 0, "GroundedEnemy", typeof(ScrollAcrossTutorial));
		spawner.slideObstacle = Obstacle("SlideObstacle", 0.75f, "Enemy", typeof(ScrollAcrossTutorial));
		spawner.target = Target("Target", "Target", "Bullseye", typeof(ScrollAcrossTutorial));
		TutorialScrollForeGround foreground = Make("Foreground", 0, -2, typeof(SpriteRenderer), typeof(TutorialScrollForeGround)).GetComponent<TutorialScrollForeGround>();
		foreground.scrollSpeed = 3;
		foreground.tileSize = 10;
		Button("Skip", manager.SkipTut);
	}

	// Ground's top at y -1.5, solid for the player and tagged for arrows; the "Destroy" zone past the left edge.
	static void Ground() {
		GameObject ground = Box(Make("Ground", 0, -2, typeof(BoxCollider)), 100, 1, false, "Ground");
		ground.GetComponent<BoxCollider>().size = new Vector3(100, 1, 1);
		Box(Make("DestroyZone", -7, 0), 1, 20, true, "Destroy");
	}

	static GameObject Player(Type controller, int sounds) {
		GameObject player = Box(Make("Player", -2, -1, typeof(SpriteRenderer), typeof(Animator), typeof(Rigidbody2D), controller), 0.5f, 1, false, null);
		player.rigidbody2D.gravityScale = 3;
		for (int i = 0; i < sounds; i++) player.AddComponent<AudioSource>();
		return player;
	}

	// The arrow flies under gravity; its head, a child, meets targets and the ground.
	static GameObject Arrow(Type impact, Type scroll) {
		GameObject arrow = Make("Arrow", typeof(SpriteRenderer), typeof(Rigidbody2D));
		GameObject head = Child(arrow, Make("ArrowHead", 0.3f, 0, typeof(AudioSource), typeof(BoxCollider)));
		head.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 1);
		head.GetComponent<BoxCollider>().isTrigger = true;
		GameObject stuck = Box(Make("StuckArrow", typeof(SpriteRenderer), scroll, typeof(DestroyEverything)), 0.1f, 0.1f, true, null);
		impact.GetField("arrow").SetValue(head.AddComponent(impact), Host.Prefab(stuck));
		return Host.Prefab(arrow);
	}

	static GameObject Obstacle(string name, float height, string tag, Type scroll) {
		GameObject obstacle = Box(Make(name, typeof(SpriteRenderer), scroll, typeof(DestroyEverything)), 0.5f, 0.5f, true, tag);
		obstacle.GetComponent<BoxCollider2D>().offset = new Vector2(0, height);
		return Host.Prefab(obstacle);
	}

	// A ring above and below the centre, side by side so an arrow meets one piece.
	static GameObject Target(string name, string ring, string centre, Type scroll) {
		GameObject target = Box(Make(name, typeof(SpriteRenderer), scroll, typeof(DestroyEverything)), 0.4f, 1.2f, true, null);
		for (int i = -1; i <= 1; i++) {
			GameObject piece = Child(target, Make(i == 0 ? centre : ring, 0, i * 0.4f, typeof(BoxCollider)));
			piece.tag = i == 0 ? centre : ring;
			piece.GetComponent<BoxCollider>().size = new Vector3(0.3f, 0.4f, 1);
		}
		return Host.Prefab(target);
	}

	static GameObject Flyer(string name) {
		GameObject flyer = Box(Make(name, typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(btrFlyFlying), typeof(ScrollAcross), typeof(DestroyEverything)), 0.3f, 0.3f, true, null);
		flyer.rigidbody2D.gravityScale = 0;
		return Host.Prefab(flyer);
	}

	static GameObject Make(string name, params Type[] components) {
		return Make(name, 0, 0, components);
	}

	static GameObject Make(string name, float x, float y, params Type[] components) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		foreach (Type component in components) go.AddComponent(component);
		return go;
	}

	static GameObject Child(GameObject parent, GameObject child) {
		child.transform.parent = parent.transform;
		return child;
	}

	static GameObject Box(GameObject go, float width, float height, bool trigger, string tag) {
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		if (tag != null) go.tag = tag;
		return go;
	}

	static void Button(string name, Action press) {
		if (GameObject.Find(name) == null) Make(name);
		buttons[name] = press;
	}
}
