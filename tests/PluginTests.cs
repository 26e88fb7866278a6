/*
 * Checks the platform plugin classes on their own: message popups, preloader output, purchase
 * responses, init results, the texture loader and the native back button. Tests whose objects
 * create GameObjects or wait for a frame call Start first, so that a scene and the Host loop
 * exist.
 */
using System.Collections.Generic;
using System.IO;
using LormeVel.FLE;
using UnityEngine;
using Xunit;
using static Play;

public class PluginTests {

	[Fact]
	public void MessageCallbackRunsOnCompleteThenDispatchesAndGoes() {
		Start();
		List<string> calls = new List<string>();
		WP8Message message = WP8Message.Create("Title", "Text");
		message.OnComplete += () => calls.Add("complete action");
		message.addEventListener("complete", () => calls.Add("complete event"));
		message.addEventListener("complete", (CEvent e) => calls.Add("data " + e.data));
		message.onPopUpCallBack();
		// The order is fixed: the OnComplete action runs first, then the plain listener, then the
		// one taking a CEvent, whose data adds nothing to its string.
		Assert.Equal(new[] { "complete action", "complete event", "data " }, calls);
		Assert.Equal("Text", message.message);
		// After the callback, the message's GameObject can no longer be found by name.
		Assert.Null(Find("WP8Message"));
	}

	[Fact]
	public void PreloaderReachesThePopUps() {
		Assert.Contains("show preloader 100", Output(WP8NativeUtils.ShowPreloader));
		Assert.Contains("hide preloader", Output(WP8NativeUtils.HidePreloader));
	}

	[Fact]
	public void PurchaseResponseKeepsTheValueAsReceiptOnlyOnSuccess() {
		WP8PurchseResponce paid = new WP8PurchseResponce(WP8PurchaseCodes.SUCCSES, "receipt");
		Assert.True(paid.IsSuccses);
		Assert.Equal("receipt", paid.receipt);
		Assert.Null(paid.error);
		WP8PurchseResponce refused = new WP8PurchseResponce(WP8PurchaseCodes.CANCELED, "cancelled");
		Assert.False(refused.IsSuccses);
		Assert.Equal("cancelled", refused.error);
		Assert.Null(refused.receipt);
	}

	[Fact]
	public void InAppsInitResultSucceedsWithTheManagersProducts() {
		WP8_InAppsInitResult result = new WP8_InAppsInitResult();
		Assert.True(result.IsSucceeded);
		Assert.False(result.IsFailed);
		Assert.Same(WP8InAppPurchasesManager.instance.products, result.products);
	}

	[Fact]
	public void TextureLoaderDispatchesTheLoadedTexture() {
		Start();
		string file = Path.Combine(Path.GetTempPath(), "texture-loader.png");
		File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
		object loaded = null;
		WPN_TextureLoader loader = WPN_TextureLoader.Create();
		loader.addEventListener("loaded", (CEvent e) => loaded = e.data);
		loader.LoadTexture("file://" + file);
		// Loading finishes only on a later frame, so nothing is dispatched until Host.Frame runs.
		Assert.Null(loaded);
		Host.Frame();
		Assert.IsType<Texture2D>(loaded);
	}

	[Fact]
	public void BackButtonShowsAwayFromItsSceneAndLoadsIt() {
		Start();
		WP8NativePreviewBackButton.Create();
		GameObject splash = Find("SplashThenMainMenu");
		// A click near the top right of the 1920 by 1080 screen. On the first scene it leaves the
		// scene in place; from MainMenu it loads the first scene again.
		Host.click = new Vector2(1800, 40);
		Host.Frame();
		Assert.Same(splash, Find("SplashThenMainMenu"));
		Host.Load("MainMenu");
		Host.click = new Vector2(1800, 40);
		Host.Frame();
		Assert.Equal(Scenes.First, Application.loadedLevelName);
	}
}
