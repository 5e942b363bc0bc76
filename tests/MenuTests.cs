/*
 * Drives the menu, shop, level-selection and level scenes through the test engine. Each test loads
 * a scene, fetches its component by object name and calls its button handlers, advancing simulated
 * time with Run between steps. It then checks panels, the global audio pause, saved PlayerPrefs,
 * counted log entries for ad and URL calls, and the loaded scene name. PlayerPrefs keys such as
 * ads, abc, TrainColor and lvl2 are set before loading so that the scene takes the branch under
 * test. Scene changes and purchases are checked only after a short Run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void MainMenuShowsLoadingThenBannerSwitchesSettingsAndSoundAndPlays()
	{
		Load("MainNew");
		var menu = Get<Main>("Main");
		Assert.True(menu.LoadingPanel.activeSelf);
		// The first banner is counted before any time passes. After five seconds the loading panel
		// is gone and a second, different banner is expected once.
		Assert.Equal(1, Logged("showBannerRelative(MediumRectangle, TOP_RIGHT, 0, main3)"));
		Run(5);
		Assert.False(menu.LoadingPanel.activeSelf);
		Assert.Equal(1, Logged("showBannerRelative(MediumRectangle, TOP_RIGHT, 0, main1)"));
		menu.Setting();
		Assert.True(menu.SettingPanel.activeSelf);
		menu.back();
		Assert.False(menu.SettingPanel.activeSelf);
		// Turning sound off pauses the global audio listener and swaps which of the two sound
		// buttons can be pressed.
		menu.off();
		Assert.True(AudioListener.pause);
		Assert.True(menu.On.interactable && !menu.Off.interactable);
		menu.on();
		Assert.False(AudioListener.pause);
		Assert.True(menu.Off.interactable && !menu.On.interactable);
		menu.play();
		Run(0.05f);
		Assert.Equal("TrainSelection", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("MainNew")]
	[InlineData("LevelSelection")]
	[InlineData("Scene1")]
	public void SoundTurnedOffStaysOffInTheNextScenes(string level)
	{
		Load("MainNew");
		Get<Main>("Main").off();
		// The pause flag is cleared by hand, so the assert below passes only if loading the next
		// scene applies the off choice again.
		AudioListener.pause = false;
		Load(level);
		Assert.True(AudioListener.pause);
	}

	/// <summary>
	/// With ads 0 one interstitial is expected on the way back to the menu. With ads 1 none is
	/// expected.
	/// </summary>
	[Theory]
	[InlineData(0, 1)]
	[InlineData(1, 0)]
	public void BackFromLevelShowsOneInterstitialUnlessAdsPrefIsOne(int ads, int shown)
	{
		PlayerPrefs.SetInt("ads", ads);
		Load("Scene1");
		Get<GameManager>("GameManager").main();
		Run(2);
		Assert.Equal("MainNew", Application.loadedLevelName);
		Assert.Equal(shown, Logged("Admob.showInterstitial()"));
	}

	[Fact]
	public void StoreLinksOpenTheirAddresses()
	{
		// Main is added to a bare object with no scene loaded. Each of the three link handlers
		// must open its address exactly once.
		var menu = new GameObject("Main").AddComponent<Main>();
		menu.RateUs();
		menu.Privacypolicy();
		menu.MoreGames();
		Assert.Equal(1, Logged("OpenURL(https://play.google.com/store/apps/details?id=com.example.train.driving)"));
		Assert.Equal(1, Logged("OpenURL(https://studio.example/p/privacy-policy.html)"));
		Assert.Equal(1, Logged("OpenURL(https://play.google.com/store/search?q=examplestudio&hl=en)"));
	}

	[Fact]
	public void TrainShopBuysOnlyWithEnoughCoinsThenSelects()
	{
		Load("TrainSelection");
		var shop = Get<TrainSelection>("TrainSelection");
		shop.NextTruckcolor();
		Run(0.05f);
		// With no coins set, buying the first paid skin leaves it locked, keeps the select button
		// hidden and leaves Train1 at 0.
		shop.Buy();
		Run(0.05f);
		Assert.True(shop.Locker.activeSelf && !shop.selectButton.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Train1"));
		// 6000 coins against the 5000 price of skin1 leave 1000 under abc and set Train1 to 1.
		PlayerPrefs.SetInt("abc", 6000);
		Run(0.05f);
		shop.Buy();
		Run(0.05f);
		Assert.Equal(1000, PlayerPrefs.GetInt("abc"));
		Assert.Equal(1, PlayerPrefs.GetInt("Train1"));
		Assert.True(shop.selectButton.activeSelf && !shop.Locker.activeSelf && !shop.buyButton.activeSelf);
		// Selecting stores the shown skin index 1 in TrainColor and moves on to level selection.
		shop.Select();
		Run(0.05f);
		Assert.Equal(1, PlayerPrefs.GetInt("TrainColor"));
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void NextAndPreviousWrapOverSkinsWithTheirPricesAndBackGoesToMenu()
	{
		Load("TrainSelection");
		var shop = Get<TrainSelection>("TrainSelection");
		// Shown waits one short frame, then joins the body texture name and the price text. A free
		// skin therefore ends in a trailing space.
		string Shown()
		{
			Run(0.05f);
			return shop.Body1.GetComponent<MeshRenderer>().material.mainTexture.name + " " + shop.LockerAmount.text;
		}
		// Select is lazy, so the four presses happen when Assert.Equal enumerates it. Stepping
		// back from skin0 wraps to skin3, then runs 10000, 7500, 5000, free.
		var backwards = Enumerable.Range(0, 4).Select(i => { shop.PreviousTruckcolor(); return Shown(); });
		Assert.Equal(new[] { "skin3 10000", "skin2 7500", "skin1 5000", "skin0 " }, backwards);
		// Back to skin3 and forward again must wrap round to skin0.
		shop.PreviousTruckcolor();
		shop.NextTruckcolor();
		Assert.Equal("skin0 ", Shown());
		shop.Back();
		Run(0.05f);
		Assert.Equal("MainNew", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionHidesUnlockedLocksAndLoadsTheLevelFiveSecondsAfterOneAd()
	{
		// lvl2 set to 1 hides only the level 2 lock, and lock3 stays shown.
		PlayerPrefs.SetInt("lvl2", 1);
		Load("LevelSelection");
		var select = Get<LevelSelection>("LevelSelection");
		Assert.False(select.lock2.activeSelf);
		Assert.True(select.lock3.activeSelf);
		select.Levels("Scene3");
		Assert.True(select.loadingPanel.activeSelf);
		Assert.Equal(1, Logged("Admob.showInterstitial()"));
		// The level loads about five seconds after the ad: at 4.9 s it is still level selection,
		// and at 5.1 s Scene3 is loaded.
		Run(4.9f);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("Scene3", Application.loadedLevelName);
	}

	[Fact]
	public void AdsPrefOneKeepsLevelSelectionInterstitialAwayAndBackGoesToMenu()
	{
		PlayerPrefs.SetInt("ads", 1);
		Load("LevelSelection");
		var select = Get<LevelSelection>("LevelSelection");
		select.Levels("Scene2");
		Assert.Equal(0, Logged("Admob.showInterstitial()"));
		select.Back();
		Run(0.05f);
		Assert.Equal("MainNew", Application.loadedLevelName);
	}

	[Fact]
	public void LevelPutsSkinOnTrainCountsDownPausesAndFailsAtZero()
	{
		// TrainColor 2 must put skin2 on the first body part.
		PlayerPrefs.SetInt("TrainColor", 2);
		Load("Scene1");
		var game = Get<GameManager>("GameManager");
		Assert.Equal("skin2", game.BodyT1[0].GetComponent<MeshRenderer>().material.mainTexture.name);
		Run(1);
		Assert.Equal("58", game.timeText.text);
		// GameManager.time is static. It is set back to true before pausing so the rest of the
		// test runs with the countdown on.
		GameManager.time = false;
		Run(5);
		Assert.Equal("58", game.timeText.text);
		GameManager.time = true;
		// Pausing sets Time.timeScale to 0, so five more seconds of Run leave the timer at 58.
		game.pause();
		Assert.True(game.PausePanel.activeSelf && AudioListener.pause);
		Assert.Equal(0, Time.timeScale);
		Run(5);
		Assert.Equal("58", game.timeText.text);
		game.resume();
		Assert.False(game.PausePanel.activeSelf || AudioListener.pause);
		Assert.Equal(1, Time.timeScale);
		// From 58 after resume, the fail panel appears between 58.8 and 59 seconds later. Two more
		// seconds leave the text at 0.
		Run(58.8f);
		Assert.False(game.lvlfail.activeSelf);
		Run(0.2f);
		Assert.True(game.lvlfail.activeSelf);
		Run(2);
		Assert.Equal("0", game.timeText.text);
	}

	[Theory]
	[InlineData("restart", "Scene1")]
	[InlineData("Nxt", "LevelSelection")]
	[InlineData("main", "MainNew")]
	public void LevelMenuButtonsLoadTheirScenes(string button, string level)
	{
		Load("LevelSelection");
		Load("Scene1");
		// SendMessage calls the GameManager method named by the button string.
		GameObject.Find("GameManager").SendMessage(button);
		Run(0.05f);
		Assert.Equal(level, Application.loadedLevelName);
	}
}
