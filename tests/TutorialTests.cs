/*
 * Tests drive the tutorial scene through the static Play helpers and check the results with xUnit
 * asserts. Each tutorial prompt must stop time (timeScale 0) until its matching swipe sets it back
 * to 1. Other inputs must leave the prompt and frozen time unchanged. A bullseye must switch
 * TutLvl to BonusPoints, and Skip must load MainMenu at once. The loading screen and GUIWorkaround
 * objects must still work after the start-up scene change.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class TutorialTests {

	/// <summary>
	/// The wait comes first, so each prompt is checked only after its delay. It counts from the
	/// previous step's swipe. For example, 1.1 + 3.4 puts the first prompt at 4.5 seconds, the same
	/// wait other tests use.
	/// </summary>
	static void Step(string text, string swipe, float wait) {
		Wait(wait);
		Assert.Equal(text, Text("Text1"));
		Assert.Equal(0, Time.timeScale);
		Do(swipe);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TutorialWaitsForEachActionThenEndsInTheMainMenu() {
		Open("Tutorial");
		Wait(1.1f);
		Assert.NotEmpty(Clones("JumpObstacle"));
		// The string that Output returns is checked afterwards to make sure no "Exception" was
		// printed during the whole tutorial.
		string printed = Output(() => {
			Step("Swipe Up\nto jump!", "swipe up", 3.4f);
			Step("Swipe Down\nto slide!", "swipe down", 1.1f);
			Step("Swipe back or\ntap the screen\nto shoot an arrow!", "swipe back", 2.1f);
			Assert.Single(Clones("Arrow"));
			Step("When things get tight\nswipe up to jump...", "swipe up", 2.1f);
			Step("...Then down to slam\nback to the ground!", "swipe down", 0.35f);
			Wait(20);
		});
		Assert.DoesNotContain("Exception", printed);
		Assert.Equal("Good Luck!", Text("Text1"));
		Assert.Equal("ThumbsUp", State("Player"));
		Wait(5.6f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TutorialHoldsTimeUntilTheAskedSwipe() {
		Open("Tutorial");
		Wait(4.5f);
		// These three inputs all differ from the swipe up the prompt asks for. Time stays at 0, so
		// the two-second wait must not advance the tutorial.
		Do("swipe down", "swipe back", "tap 960 540");
		Wait(2);
		Assert.Equal(0, Time.timeScale);
		Assert.Empty(Clones("Arrow"));
		Assert.Equal("Swipe Up\nto jump!", Text("Text1"));
	}

	[Fact]
	public void TutorialBullseyePlaysBonusPoints() {
		Open("Tutorial");
		Wait(1.1f);
		Get<TutorialArcherController>("Player").canfire = true;
		Do("swipe back");
		Transform head = Find("ArrowHead").transform;
		// A target is spawned at the arrow head to force a hit, then one frame runs before the
		// state check.
		Object.Instantiate(Get<TutorialCreateEnemy>("Obstacle").target, head.position, Quaternion.identity);
		Host.Frame();
		Assert.Equal("BonusPoints", State("TutLvl"));
	}

	[Fact]
	public void SkipLoadsTheMainMenuAtOnce() {
		Open("Tutorial");
		Wait(4.5f);
		Do("click Skip");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LoadingScreenAndGuiButtonAreKeptAcrossScenes() {
		Start();
		Wait(3.2f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.NotNull(Find("GUIWorkaround"));
		// isLoading is set directly, and one frame runs after each change before the renderer and
		// animation states are read.
		LoadingScreen.instance.isLoading = true;
		Host.Frame();
		Assert.True(Find("LoadingBlackScreen").renderer.enabled);
		Assert.Equal("ar_load_travel", State("LoadingArrow"));
		Assert.Equal("LoadingPulse", State("LoadingText"));
		LoadingScreen.instance.isLoading = false;
		Host.Frame();
		Assert.False(Find("LoadingBlackScreen").renderer.enabled);
		Assert.Equal("txt_load_hide", State("LoadingText"));
	}
}
