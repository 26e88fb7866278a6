/*
 * Plays the running level. Run opens it and waits 1.1 s, so the one-second black screen is past
 * and the player is running. Tests place obstacles, jars and targets by hand with Spawn and
 * Instantiate, then advance frames or seconds. They read the player, score, spawner and pause
 * components found by name, along with the saved data and the raw save file. Die spawns a jump
 * obstacle just ahead, so death follows within 0.1 s. Tests set noHit where random obstacles could
 * otherwise end the run early.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class RunTests {
	static readonly string[] victoryQuotes = {
		"Next stop, Nottingham.", "Nice score, betcha can't beat it.",
		"Wow, you finally reached my score the first time I played.", "It's a good score, but you can do even better than that." };

	static ArcherController Player { get { return Get<ArcherController>("Player"); } }
	static Score Score { get { return Get<Score>("Score"); } }
	static PauseGame Pause { get { return Get<PauseGame>("UIManager"); } }
	static CreateEnemy Spawner { get { return Get<CreateEnemy>("Obstacle"); } }
	static Vector3 At { get { return Find("Player").transform.position; } }

	// The run under way: the black screen gone and the player running.
	static void Run(int jars = 0, bool ads = false) {
		Open("Level", jars, ads);
		Wait(1.1f);
	}

	// A clone of a spawner's prefab at the spawner's height, x units from the player.
	static GameObject Spawn(GameObject prefab, float x = 0.4f) {
		return (GameObject)Object.Instantiate(prefab, new Vector3(At.x + x, Find("Obstacle").transform.position.y, 0), Quaternion.identity);
	}

	static void Die() {
		Spawn(Spawner.obstacleJump);
		// 0.4 units ahead, a jump obstacle reaches the player within a tenth of a second.
		Wait(0.1f);
		Assert.True(Player.dead);
	}

	static float[] SavedScores() {
		// Reads the first two floats of the save file. After a death without power-ups, the tests
		// expect 0 first and that run's score second.
		using (BinaryReader reader = new BinaryReader(File.OpenRead(SaveFile)))
			return new[] { reader.ReadSingle(), reader.ReadSingle() };
	}

	[Fact]
	public void RunStartsAfterASecondAndScoresEachFrame() {
		Open("Level");
		Wait(0.9f);
		Assert.False(Player.running);
		Assert.True(Find("Blackscreen").renderer.enabled);
		Wait(0.2f);
		Assert.True(Player.running);
		Assert.False(Find("Blackscreen").renderer.enabled);
		float before = Score.points;
		Host.Frame();
		// A plain run adds 5 points each frame, and the live label shows the same number.
		Assert.Equal(before + 5, Score.points);
		Assert.Equal(Score.points.ToString(), Text("liveScore"));
	}

	[Fact]
	public void MultiplierScoresPointsLevelPlusTwoTimesAFrame() {
		Run(jars: 3);
		Saved.pntLvl = 1;
		Do("click X5");
		float before = Score.points;
		Host.Frame();
		// With point level 1, the multiplier is the level plus two, so (1 + 2) × 5 = 15 points a
		// frame.
		Assert.Equal(before + 15, Score.points);
	}

	[Fact]
	public void SwipeUpOrJumpLeavesTheGroundAndLands() {
		Run();
		Do("swipe up");
		// The player starts on the ground at y = -1, and a swipe up lifts them during the same
		// command.
		Assert.True(At.y > -0.9f);
		Wait(0.8f);
		// 0.8 s later the player has landed: vertical speed is 0 and y is back at -1 to two
		// places.
		Assert.Equal(0, Find("Player").rigidbody2D.velocity.y);
		Assert.Equal(-1, At.y, 2);
		Do("press Jump");
		Host.Frame();
		Assert.True(At.y > -1);
	}

	[Fact]
	public void SlidePassesAnOverheadObstacleForSixTenthsOfASecond() {
		Run();
		Do("swipe down");
		Spawn(Spawner.slideObstacle);
		Wait(0.1f);
		Assert.False(Player.dead);
		// The slide lets the first overhead obstacle pass. 0.7 s after the swipe the slide has
		// ended, and the next one kills.
		Wait(0.6f);
		Spawn(Spawner.slideObstacle);
		Wait(0.1f);
		Assert.True(Player.dead);
	}

	[Fact]
	public void DownInTheAirSlamsThenSlidesOnLanding() {
		Run();
		Do("press Jump");
		Wait(0.1f);
		Do("press Slide");
		Wait(0.1f);
		// Slide pressed in the air brings the player down to the ground within 0.1 s, and the
		// slide that follows clears an overhead obstacle.
		Assert.Equal(-1, At.y, 2);
		Spawn(Spawner.slideObstacle);
		Wait(0.1f);
		Assert.False(Player.dead);
	}

	[Fact]
	public void ArrowsFireBySwipeButtonOrTapAfterACooldown() {
		Run();
		Do("swipe back");
		Assert.Single(Clones("Arrow"));
		Do("press Fire1");
		// A shot straight after the swipe is refused by the cooldown; 0.5 s later one fires.
		Assert.Single(Clones("Arrow"));
		Wait(0.5f);
		Do("press Fire1");
		Assert.Equal(2, Clones("Arrow").Length);
		Wait(0.5f);
		Find("FireArea").transform.position = new Vector3(10, 0, 0);
		// With FireArea moved away, a tap on the left half of the 1920-wide screen neither fires
		// nor prints an exception. A tap on the right half fires.
		Assert.DoesNotContain("Exception", Output(() => Do("tap 480 540")));
		Assert.Equal(2, Clones("Arrow").Length);
		Do("tap 1440 540");
		Assert.Equal(3, Clones("Arrow").Length);
	}

	[Fact]
	public void ControlsDoNothingWhilePaused() {
		Run();
		Do("click Pause", "press Fire1", "press Jump", "swipe up");
		// While paused, none of the three controls fires an arrow or lifts the player off y = -1.
		Assert.Empty(Clones("Arrow"));
		Assert.Equal(-1, At.y, 2);
	}

	[Fact]
	public void SpawnerSendsObstaclesTargetsJarsAndPropsThatScrollAndGo() {
		Run();
		Player.noHit = true;
		// Right after the run starts, exactly one jump or slide obstacle exists.
		GameObject first = Clones("JumpObstacle").Concat(Clones("SlideObstacle")).Single();
		GameObject mound = Spawn(Spawner.snowObscure, 6.5f);
		float x = first.transform.position.x;
		Host.Frame();
		// Obstacles scroll 3 units a second. The test takes one frame as 1/60 s, so each frame
		// moves them 0.05 units.
		Assert.Equal(x - 3f / 60, first.transform.position.x, 3);
		Assert.Single(Clones("Butterfly").Concat(Clones("Firefly")));
		Wait(3);
		Assert.NotEmpty(Clones("Target"));
		Assert.NotEmpty(Clones("PowerJar"));
		Assert.Empty(Clones("SuperTarget"));
		Wait(1.5f);
		// == uses the stub's overload, which counts destroyed objects as null, so these lines
		// check that both were destroyed within 4.5 s.
		Assert.True(first == null);
		Assert.True(mound == null);
		Assert.Empty(Clones("SlideJumpObstacle"));
		Assert.Empty(Clones("SnowMound"));
	}

	[Fact]
	public void SpawnerAddsBullseyeTargetsSnowAndSlideJumpsWhenTheRunCallsForThem() {
		Run();
		Player.noHit = true;
		Spawner.bullsOnly = true;
		Score.snow = true;
		Score.points = 100001;
		bool superTarget = false, snowMound = false, slideJump = false;
		// 720 frames make twelve seconds at 1/60 s a frame. Each of the three kinds only has to
		// appear once within that span.
		for (int i = 0; i < 720; i++) {
			Host.Frame();
			superTarget |= Clones("SuperTarget").Any();
			snowMound |= Clones("SnowMound").Any();
			slideJump |= Clones("SlideJumpObstacle").Any();
		}
		Assert.True(superTarget && snowMound && slideJump);
	}

	[Fact]
	public void FlyersWanderBetweenTheirHeights() {
		Run();
		Player.noHit = true;
		GameObject flyer = Clones("Butterfly").Concat(Clones("Firefly")).Single();
		for (int i = 0; i < 240; i++) {
			Host.Frame();
			// Checked every frame for four seconds, the flyer never leaves the band from 0.04 to
			// 3.01.
			Assert.InRange(flyer.transform.position.y, 0.04f, 3.01f);
		}
	}

	[Fact]
	public void DeathSavesJarsAndThePureRunHighScoreAndShowsTheMenu() {
		Open("Level", jars: 2);
		Do("click Pause", "click MainMenu");
		Host.Load("Level");
		Wait(1.1f);
		Saved.loginSuccesful = true;
		// With loginSuccesful set, the death prints the score sent to the pure-run board.
		string printed = Output(Die);
		float score = Score.points;
		Assert.Equal(score, Saved.prHighScore);
		Assert.Equal(new[] { 0, score }, SavedScores());
		Assert.Contains("Pure_Leaderboard got " + (long)score, printed);
		Wait(2.5f);
		Assert.Equal("plyr_t_down", State("mnPlayer"));
		Assert.Equal("txt_bub_enter", State("Menu"));
		// An ordinary score gets a quote from outside the victory list, copied to both bubble
		// texts. The display marks it as a run without power-ups.
		Assert.DoesNotContain(Text("TxtBubTxt"), victoryQuotes);
		Assert.Equal(Text("TxtBubTxt"), Text("TxtBubCopy"));
		Assert.Equal(score + "\nWith No Power Ups!", Text("DisplayHighScore"));
	}

	[Fact]
	public void PowerUpRunKeepsItsOwnHighScoreAndOnlyHigherScoresCount() {
		Run(jars: 3);
		Saved.loginSuccesful = true;
		// X5 spends the three jars, so this run counts toward the power-up best and the global
		// board instead of the pure-run board.
		Do("click X5");
		Score.points = 20000;
		string printed = Output(Die);
		Assert.Equal(20000, Saved.pjHighScore);
		Assert.Equal(0, Saved.prHighScore);
		Assert.Contains("Global_Leaderboard got 20000", printed);
		Wait(2.5f);
		Assert.Equal("20000", Text("DisplayHighScore"));
		Do("click Retry");
		Wait(1.1f);
		// After Retry, a run without power-ups records 100 as the pure-run best though it is far
		// below 20000, because the two bests are kept apart.
		Score.points = 100;
		Die();
		Assert.Equal(100, Saved.prHighScore);
		Assert.Equal(20000, Saved.pjHighScore);
	}

	[Fact]
	public void HighScoresCheerWithAVictoryQuoteAndThumbsUp() {
		Run();
		// 500000 counts as a high score and gives a thumbs-up and a victory quote.
		Score.points = 500000;
		Die();
		Wait(2.5f);
		Assert.Equal("plyr_t_up", State("mnPlayer"));
		Assert.Contains(Text("TxtBubTxt"), victoryQuotes);
	}

	[Fact]
	public void InterstitialLoadsAtTheFifthDeathOnlyWhenAdsAreOn() {
		foreach (bool ads in new[] { true, false }) {
			// Open stores the negation of ads in showAds, so ads: true leaves showAds false. Only
			// that pass prints the interstitial load, on the fifth death.
			Run(ads: ads);
			string printed = "";
			for (int death = 1; death <= 5; death++) {
				printed = Output(Die);
				if (death < 5) {
					Assert.DoesNotContain("interstitial", printed);
					Do("click Retry");
					Wait(1.1f);
				}
			}
			Assert.Equal(ads, printed.Contains("Ads: load interstitial"));
		}
	}

	[Fact]
	public void ArrowHeadsScoreByWhatTheyMeetAndKeepTheStreak() {
		Run();
		// Clearing scorePerSec stops the per-frame points, so only hits change the score. A
		// centred hit gives 1000; the next centred hit gives 2000 for the streak, making 3000. An
		// off-centre hit gives 1500, making 4500, and resets the multiplier to 1. A bullseye-only
		// target then adds 1000, making 5500, and sets the multiplier to 3.
		Score.scorePerSec = Score.points = 0;
		Hit(Spawner.target, 0);
		Assert.Equal(1000, Score.points);
		Assert.Equal("1000", Text("showBonusPoints"));
		Assert.Equal("Streak 1", Text("BonusMultiplier"));
		Hit(Spawner.target, 0);
		Assert.Equal(3000, Score.points);
		Assert.Equal("2000\nStreak!", Text("showBonusPoints"));
		Hit(Spawner.target, -0.4f);
		Assert.Equal(4500, Score.points);
		Assert.Equal(1, Score.bonusMultiplier);
		Hit(Spawner.bullsOnlyT, 0);
		Assert.Equal(5500, Score.points);
		Assert.Equal(3, Score.bonusMultiplier);
		Wait(2);
		// Two seconds later no Arrow clones remain, and stuck arrows do.
		Assert.NotEmpty(Clones("StuckArrow"));
		Assert.Empty(Clones("Arrow"));
	}

	// Fires an arrow and puts a target on its head, raised by dy.
	static void Hit(GameObject target, float dy) {
		// The 0.5 s lets the cooldown pass before the shot.
		Wait(0.5f);
		Do("press Fire1");
		// The last arrow head found is taken as the one just fired.
		Transform head = ((Component)Object.FindObjectsOfType(typeof(CreateArrowAtImpact)).Last()).transform;
		Object.Instantiate(target, new Vector3(head.position.x, head.position.y - dy, 0), Quaternion.identity);
		// The hit is counted within these two frames.
		Host.Frame();
		Host.Frame();
	}

	[Fact]
	public void PowerJarsCountWhenMetSlidingOrAirborneAndShowThePowerUps() {
		Run(jars: 1);
		Assert.Equal("x5_btn_exit", State("X5"));
		GameObject walkedInto = Spawn(Spawner.powerJar);
		Wait(0.1f);
		// Running upright into a jar leaves it in place; sliding or jumping into one collects it.
		Assert.True(walkedInto != null);
		Do("swipe down");
		Spawn(Spawner.powerJar);
		Wait(0.1f);
		Assert.Equal("X2", Text("PJarCount"));
		Wait(0.6f);
		Do("press Jump");
		Wait(0.2f);
		Object.Instantiate(Spawner.powerJar, At, Quaternion.identity);
		Wait(0.1f);
		// Three jars bring in the three power-up buttons.
		Assert.Equal(3, Pause.pJarCount);
		Assert.Equal("pnt_mlt_btn_enter", State("X5"));
		Assert.Equal("tgt_bns_btn", State("BullsOnly"));
		Assert.Equal("no_hit_btn_enter", State("NoHit"));
	}

	[Fact]
	public void PowerUpsCostThreeJarsEachAndLastTheirTime() {
		// Nine jars buy all three power-ups at three jars each, with target level 2 set first.
		Run(jars: 9);
		Saved.tgtLvl = 2;
		Do("click BullsOnly", "click X5", "click NoHit");
		Assert.Equal(0, Pause.pJarCount);
		Assert.False(Get<HighScore1>("HighestScore1").pureRun);
		Assert.True(Spawner.bullsOnly && Score.pointsMult && Player.noHit);
		// Invincibility halves the sprite's alpha.
		Assert.Equal(0.5f, Player.archerSprite.color.a);
		// By 10.1 s, invincibility's look has ended but bullseyes continue. By 15.1 s, bullseyes
		// and invincibility are off while the multiplier continues, and by 30.1 s the multiplier
		// has stopped too.
		Wait(10.1f);
		Assert.True(Spawner.bullsOnly);
		Assert.Equal(255, Player.archerSprite.color.a);
		Wait(5);
		Assert.False(Spawner.bullsOnly || Player.noHit);
		Assert.True(Score.pointsMult);
		Wait(15);
		Assert.False(Score.pointsMult);
	}

	[Fact]
	public void PowerUpsNeedThreeJars() {
		Run(jars: 2);
		Do("click BullsOnly", "click X5", "click NoHit");
		Assert.Equal(2, Pause.pJarCount);
		Assert.False(Spawner.bullsOnly || Score.pointsMult || Player.noHit);
		Assert.True(Get<HighScore1>("HighestScore1").pureRun);
	}

	[Fact]
	public void PauseStopsTimeAndResumesOrLeaves() {
		Run(ads: true);
		Do("click Pause");
		Assert.True(Pause.paused);
		// Pause sets timeScale to 0, so a second of Wait adds no points, while the text bubble
		// still plays.
		Assert.Equal(0, Time.timeScale);
		Assert.Same(Pause.resume, Get<Image>("Pause").sprite);
		Assert.Contains(Text("TxtBubTxt"), new[] { "Need a break already? Weak.", "Thumbs cramping up? Try some finger stretches.", "Go take a waterbreak, I can see you sweating." });
		float points = Score.points;
		Wait(1);
		Assert.Equal(points, Score.points);
		Assert.Equal("txt_bub_enter", State("Menu"));
		Do("click Pause");
		// By 0.8 s after the second click, timeScale is back to 1 and the pause sprite has
		// returned.
		Wait(0.8f);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Pause.paused);
		Assert.Same(Pause.pause, Get<Image>("Pause").sprite);
		Do("click Pause");
		// Leaving for the main menu with showAds false starts an interstitial and restores
		// timeScale to 1.
		Assert.Contains("Ads: start interstitial", Output(() => Do("click MainMenu")));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ShareSendsAScreenshotWithTheText() {
		Run();
		// The bracket holds the screenshot size, which comes from the stub's fixed 1920 by 1080
		// screen.
		Assert.Contains("Share to Facebook: Bet you can't beat my highscore in Archer Dash! [1920x1080]", Output(() => Do("click Facebook")));
		Assert.Contains("Share to Twitter: Bet you can't beat my highscore in Archer Dash! #ArcherDash [1920x1080]", Output(() => Do("click Twitter")));
	}

	[Fact]
	public void EveryFiftyThousandPointsNightTogglesAndSnowComesAndGoes() {
		Run();
		Player.noHit = true;
		SpriteRenderer background = Get<SpriteRenderer>("Background");
		// Score thresholds: past 50000 night falls, past 100000 day returns with snow, and past
		// 200000 both end.
		Score.points = 50001;
		Wait(0.1f);
		Assert.True(Score.night && !Score.snow);
		Assert.True(Find("NightSky").renderer.enabled && Find("LampLight").renderer.enabled);
		Assert.Equal("FadeAwayBack", State("DayBack"));
		Score.points = 100001;
		Wait(1.1f);
		Assert.True(!Score.night && Score.snow);
		Assert.False(Find("NightSky").renderer.enabled);
		Assert.Same(Get<ChangeSprite>("Background").snDay, background.sprite);
		Assert.Equal("HazeIn", State("SnowHaze"));
		Score.points = 200001;
		Wait(0.1f);
		Assert.False(Score.night || Score.snow);
		Assert.Same(Get<ChangeSprite>("Background").day, background.sprite);
		Assert.Equal("HazeOut", State("SnowHaze"));
		Assert.False(Find("SnowHaze").renderer.enabled);
	}

	[Fact]
	public void SceneryScrollsDriftsAndSpawnsClouds() {
		Run();
		Player.noHit = true;
		// 3.91 scaled by height over width: 3.91 × 1080 / 1920 ≈ 2.1994.
		Assert.Equal(3.91f / 1920 * 1080, Get<Camera>("Main Camera").orthographicSize, 4);
		Wait(3);
		// The foreground moves 3 units a second from the 1 s start and wraps every 10 units. At
		// 4.5 s, 3.5 × 3 = 10.5 wraps to 0.5, so x = -0.5.
		Assert.Equal(-Mathf.Repeat((Time.timeSinceLevelLoad - 1) * 3, 10), Find("Foreground").transform.position.x, 3);
		float drift = Find("CL1").transform.position.x;
		Host.Frame();
		// Clouds drift 0.25 units a second, 1/240 of a unit per frame.
		Assert.Equal(drift - 0.25f / 60, Find("CL1").transform.position.x, 4);
		GameObject[] clouds = new[] { "Cloud1", "Cloud2", "Cloud3", "Cloud4" }.SelectMany(Clones).ToArray();
		// There are two spawned clouds after three seconds, each between heights 1.5 and 4, and at
		// least four after twenty more.
		Assert.Equal(2, clouds.Length);
		Assert.All(clouds, cloud => Assert.InRange(cloud.transform.position.y, 1.5f, 4));
		Wait(20);
		Assert.True(new[] { "Cloud1", "Cloud2", "Cloud3", "Cloud4" }.SelectMany(Clones).Count() >= 4);
	}
}
