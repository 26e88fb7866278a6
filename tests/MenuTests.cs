/*
 * Drives the menus through the Play helpers. Each test starts a fresh game, or opens a scene with
 * a chosen jar count, then sends typed commands such as clicks and advances simulated seconds. It
 * then checks scene names, animator states, label texts and the saved data. Console output
 * captured by Output shows the calls to ads, store and game services. Waits add up within a test,
 * so each assertion depends on the Waits before it.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests {

	[Fact]
	public void StartMakesTheSaveFileAndASecondStartShowsItsJars() {
		Start();
		// 2.9 simulated seconds in, the first scene is still loaded, the ads and store have
		// printed their init lines, and the save file already exists.
		string printed = Output(() => Wait(2.9f));
		Assert.Contains("Ads: init", printed);
		Assert.Contains("Store: init", printed);
		Assert.Equal(Scenes.First, Application.loadedLevelName);
		Assert.True(File.Exists(SaveFile));
		// Another 0.2 s, 3.1 s in all, reaches the main menu, which shows X6 from the newly made
		// save.
		Wait(0.2f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal("X6", Text("PJarCountMM"));
		// keepSave leaves the file in place, so the second start must read back the same count
		// rather than make a new save.
		Start(keepSave: true);
		Wait(3.2f);
		Assert.Equal("X6", Text("PJarCountMM"));
	}

	[Fact]
	public void SignInFollowsTheGameServices() {
		Start();
		Wait(0.1f);
		Assert.True(Saved.loginSuccesful);
		UM_GameServiceManager.instance.Disconnect();
		Assert.False(Saved.loginSuccesful);
		Wait(3.2f);
		Assert.NotNull(Find("GMLogin"));
	}

	[Fact]
	public void MainMenuFadesInItsButtonsInTurnAndShowsTheJars() {
		Open("MainMenu", jars: 4);
		Assert.True(Find("Blackscreen").renderer.enabled);
		Assert.False(Get<Animator>("Title").enabled);
		Assert.Equal("X4", Text("PJarCountMM"));
		Wait(1.05f);
		Assert.False(Find("Blackscreen").renderer.enabled);
		Assert.True(Get<Animator>("Title").enabled);
		Assert.False(Get<Animator>("Play").enabled);
		Wait(1.4f);
		Assert.True(Get<Animator>("Play").enabled);
		Assert.True(Get<Animator>("Shop").enabled);
	}

	[Fact]
	public void PlayLoadsTheLevelAfterTheMenuExits() {
		Open("MainMenu");
		Do("click Play");
		Assert.Equal("pl_btn_pop", State("Play"));
		Wait(4.4f);
		Assert.Equal("ExitRight", State("Player"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Wait(0.3f);
		Assert.Equal("Level", Application.loadedLevelName);
	}

	[Fact]
	public void TutorialButtonLoadsTheTutorial() {
		Open("MainMenu");
		Do("click Tutorial");
		Wait(3.5f);
		Assert.Equal("ExitLeft", State("Player"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Wait(0.2f);
		Assert.Equal("Tutorial", Application.loadedLevelName);
	}

	[Fact]
	public void QuitMenuCancelsOrEndsTheProgram() {
		Open("MainMenu");
		Do("click Exit");
		Assert.True(Get<Animator>("QuitMenu").enabled);
		Assert.Equal("ex_cnfm_enter", State("QuitMenu"));
		Do("click Cancel");
		Assert.Equal("ex_cncl_btn_pop", State("QuitMenu"));
		Assert.False(Host.quit);
		Do("click Quit");
		Assert.True(Host.quit);
		// Open begins with Host.Reset, so the mouse route to quitting is checked from a new start.
		Open("MainMenu");
		Do("mouse ExitGame");
		Assert.True(Host.quit);
	}

	[Fact]
	public void LeaderboardShowsEachBoardsBest() {
		Open("MainMenu");
		UM_GameServiceManager.instance.SubmitScore("Pure_Leaderboard", 99999999);
		string printed = Output(() => Do("click Leaderboard"));
		Assert.Contains("Pure_Leaderboard: 99999999", printed);
		Assert.Equal("ldr_brd_btn_pop", State("Leaderboard"));
	}

	[Fact]
	public void ShopUpgradeSpendsJarsAndSaves() {
		Open("MainMenu", jars: 10);
		Do("click Shop");
		Assert.Equal("show_menu", State("ShopMenu"));
		Assert.Equal("3 Jars", Text("tgtCost"));
		Do("click UpgradeTgt", "click UpgradePnt");
		// 10 jars less 3 for each of the two upgrades leaves 4, and the next target level is then
		// quoted at 6 jars.
		Assert.Equal(4, Saved.pJarCount);
		Assert.Equal("1", Text("tgtLvl"));
		Assert.Equal("6 Jars", Text("tgtCost"));
		Assert.Equal("1", Text("pntLvl"));
		Assert.Equal("X3", Text("pntMltplrBtn"));
		Assert.Equal("0", Text("invLvl"));
		Assert.Equal("3 Jars", Text("invCost"));
		Start(keepSave: true);
		Saved.LoadGameData();
		Assert.Equal(4, Saved.pJarCount);
		Assert.Equal(1, Saved.tgtLvl);
		Assert.Equal(1, Saved.pntLvl);
	}

	[Fact]
	public void ShopUpgradeWithoutEnoughJarsChangesNothing() {
		Open("MainMenu", jars: 5);
		Do("click UpgradeInv", "click UpgradeInv");
		// From 5 jars, the first invincibility upgrade costs 3 and leaves 2. That is short of the
		// 6 the second one now costs, so the second click changes nothing.
		Assert.Equal(2, Saved.pJarCount);
		Assert.Equal(1, Saved.invLvl);
		Assert.Equal("6 Jars", Text("invCost"));
	}

	[Fact]
	public void ShopDescriptionsFillBothTexts() {
		Open("MainMenu");
		Do("click PntDesc");
		Assert.StartsWith("The points multiplier starts at X2", Text("Text1"));
		Assert.Equal(Text("Text1"), Text("Text2"));
		Do("click TgtDesc");
		Assert.StartsWith("The super targets", Text("Text2"));
		Do("click InvDesc");
		Assert.StartsWith("The invincibility", Text("Text1"));
	}

	[Fact]
	public void BuyingJarsIsUnpaidAndOnlyAPaidResultAddsThem() {
		Open("MainMenu", jars: 1);
		Do("click 6Jars", "click 20Jars", "click 35Jars");
		Assert.Equal(1, Saved.pJarCount);
		// Open with ads off sets showAds to true. The button clicks alone leave both showAds and
		// the jar count as they were.
		Assert.True(Saved.showAds);
		Saved.showAds = false;
		foreach (string id in new[] { "6_jars", "20_jars", "35_jars" }) {
			UM_PurchaseResult paid = new UM_PurchaseResult { isSuccess = true };
			paid.product.id = id;
			UM_InAppPurchaseManager.instance.dispatch("on_purchase_flow_finished", paid);
		}
		// Each paid product adds three times the number in its id: 18, 60 and 105 on top of the 1
		// jar. A paid result also sets showAds back to true.
		Assert.Equal(1 + 18 + 60 + 105, Saved.pJarCount);
		Assert.True(Saved.showAds);
	}
}
