/*
 * Tests for what happens during a level: the station stop, passengers boarding and leaving, the
 * train swap, level completion and its rewards, posting a score, and level failure. Each test
 * builds objects through Scenes or by hand and fires triggers with Enter or SendMessage. It then
 * runs frames and checks which objects are shown, the shared GameManager.time flag, PlayerPrefs
 * values, Time.timeScale and counts of log lines. All timing is in scene seconds, so the asserts
 * that come in pairs fence a transition between two times.
 */
using UnityEngine;
using Xunit;

public class LevelTests : EngineTest
{
	[Fact]
	public void StationStopPausesCountdownSwapsTrainsOpensBarrierAndShowsFuel()
	{
		Load("Scene1");
		var stop = Get<ImageAndTrain>("Station");
		Enter("Station", Get<Collider>("Train"));
		// Entering the station stops the level countdown at once, before any frame runs.
		Assert.False(GameManager.time);
		Assert.True(stop.imageA.activeSelf && !stop.BtnCam1.activeSelf && stop.BtnCam2.activeSelf);
		// The asserts below trace a timeline of station events. Image A hides by 3.1 s, and by 5.1
		// s the trains have swapped and the camera animation is playing. The fuel image shows by
		// 8.1 s and the camera animation has stopped by 9.1 s. By 11.1 s the fuel image is hidden
		// with the countdown still stopped, and by 11.6 s the countdown has resumed and the
		// barrier is opening.
		Run(3.1f);
		Assert.False(stop.imageA.activeSelf);
		Run(2);
		Assert.True(stop.Train2.activeSelf && !stop.Train1.activeSelf);
		Assert.True(stop.cam.GetComponent<Animation>().IsPlaying("Traincam"));
		Run(3);
		Assert.True(stop.imagefuel.activeSelf);
		Run(1);
		Assert.False(stop.cam.GetComponent<Animation>().IsPlaying("Traincam"));
		Run(2);
		Assert.False(stop.imagefuel.activeSelf || GameManager.time);
		Run(0.5f);
		Assert.True(GameManager.time && stop.BtnCam1.activeSelf && stop.cubeEnd.activeSelf && !stop.plan.activeSelf);
		Assert.True(stop.barear.GetComponent<Animation>().IsPlaying("barear"));
		Assert.Null(GameObject.Find("cubestart"));
	}

	[Fact]
	public void PassengerHoldsTheTrainSwapsItBackOpensBarrierAndShowsFuel()
	{
		Load("Scene1");
		// Wire hides Train1 and Imagefuel, so showing them later is the passenger component's
		// doing.
		var hold = Scenes.Wire<passenger>(new GameObject("Passenger"), "Train1", "Imagefuel");
		hold.slid = Get<nav>("Train").slid;
		hold.barear.AddComponent<Animation>();
		hold.slid.value = 5;
		Run(0.1f);
		// After two frames both the agent speed and the slider are expected at 0, even though the
		// slider was set to 5 before.
		Assert.Equal(0, nav.agent.speed);
		Assert.Equal(0, hold.slid.value);
		Run(6);
		Assert.True(hold.Train1.activeSelf && !hold.Train2.activeSelf);
		Assert.False(hold.Imagefuel.activeSelf);
		// Together with the earlier 6 s, the barrier and the fuel image are expected by 8.1 s.
		Run(2.1f);
		Assert.True(hold.barear.GetComponent<Animation>().IsPlaying("barear"));
		Assert.True(hold.Imagefuel.activeSelf && !hold.plan.activeSelf);
	}

	[Fact]
	public void PassengersWalkToTheTrainAndVanish()
	{
		var train = new GameObject("Train");
		var board = train.AddComponent<charaMoveTrain>();
		var leave = Scenes.Wire<charadestroy>(train);
		var walk = train.AddComponent<CharacterMoveDES>();
		board.Traincube = Scenes.At("Traincube", 0, 10);
		board.character = new[] { Scenes.At("Boarding", 0, 0) };
		board.a = new[] { board.character[0].AddComponent<Animator>() };
		board.character1 = leave.character1 = new GameObject[0];
		board.a1 = new Animator[0];
		leave.character = board.character;
		leave.barear.AddComponent<Animation>();
		walk.cubeT = Scenes.At("Exit", 10, 0);
		walk.character = new[] { Scenes.At("Leaving", 0, 0) };
		walk.a = new[] { walk.character[0].AddComponent<Animator>() };
		GameManager.time = true;
		Run(0.05f);
		train.SendMessage("OnTriggerEnter", Tagged("ChMove"));
		// 20 frames move each walker from (0,0,0) by exactly one unit toward its goal: along z
		// toward Traincube for boarders, and along x toward Exit for leavers.
		Run(1);
		Assert.Equal(new Vector3(0, 0, 1), board.character[0].transform.position);
		Assert.Equal(new Vector3(1, 0, 0), walk.character[0].transform.position);
		Assert.True(board.a[0].GetBool("Walk") && !board.a[0].GetBool("Idel") && walk.a[0].GetBool("Walk"));
		Assert.False(GameManager.time);
		// A "dest" trigger is expected to hide the boarding characters, hide plan, open the
		// barrier and start the countdown again within 0.15 s.
		train.SendMessage("OnTriggerEnter", Tagged("dest"));
		Run(0.15f);
		Assert.False(board.character[0].activeSelf || leave.plan.activeSelf);
		Assert.True(leave.barear.GetComponent<Animation>().IsPlaying("barear"));
		Assert.True(GameManager.time);
	}

	[Fact]
	public void TrainSettingSwapsTrainsAndCamerasAndShowsImageForOneAndAHalfSeconds()
	{
		var setting = Scenes.Wire<TrainSetting>(new GameObject("Train"), "Train2", "imag");
		Run(0.05f);
		Assert.True(setting.cam1.enabled && !setting.cam2.enabled);
		Enter("Train", Tagged("ChMove"));
		Assert.True(TrainSetting.moveT && setting.Train2.activeSelf && !setting.Train1.activeSelf);
		Assert.True(setting.cam2.enabled && !setting.cam1.enabled);
		Enter("Train", Tagged("image1"));
		// The image is expected to still be shown at 1.4 s and hidden by 1.6 s, so it shows for
		// about 1.5 s.
		Run(1.4f);
		Assert.True(setting.imag.activeSelf);
		Run(0.2f);
		Assert.False(setting.imag.activeSelf);
	}

	[Fact]
	public void CompletingScene1UnlocksLevel2AddsCoinsAndShowsPanelNineSecondsOfPlayLater()
	{
		// The level starts with 100 coins. Completion is then expected to store 600, which means
		// 500 are added.
		PlayerPrefs.SetInt("abc", 100);
		Load("Scene1");
		var complete = Get<LvlComplete>("Train");
		Enter("Train", Tagged("cmplt"));
		Assert.Equal(1, PlayerPrefs.GetInt("lvl2"));
		Assert.Equal(600, PlayerPrefs.GetInt("abc"));
		Assert.Equal(1, Logged("Social.ReportProgress(ACHIEVEMENT_LEVEL1_ID, 100)"));
		Assert.True(complete.train2.activeSelf && !complete.train1.activeSelf);
		var game = Get<GameManager>("GameManager");
		// With the game paused the frames run at timeScale 0. Since Engine.Frame scales deltaTime
		// by timeScale, scene time does not move during these 10 s.
		game.pause();
		Run(10);
		game.resume();
		// The panel is expected between 8.8 and 9.2 s of unpaused play after completion.
		Run(8.8f);
		Assert.False(complete.lvlcomplete.activeSelf);
		Run(0.4f);
		// Once the panel shows, sound is paused and time is stopped.
		Assert.True(complete.lvlcomplete.activeSelf && AudioListener.pause);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("600", complete.cash.text);
		Assert.Equal(1, Logged("Advertisement.Show()"));
	}

	[Theory]
	[InlineData("Scene9", 10)]
	[InlineData("Scene10", 0)]
	public void CompletingALevelUnlocksTheOneAfterItByName(string scene, int unlocked)
	{
		Load(scene);
		Enter("Train", Tagged("cmplt"));
		// Scene9 is expected to set only lvl10, and Scene10 sets none of lvl2 to lvl10. The
		// achievement ID takes the text after "Scene", which is Substring(5).
		for (int level = 2; level <= 10; level++)
			Assert.Equal(level == unlocked ? 1 : 0, PlayerPrefs.GetInt("lvl" + level));
		Assert.Equal(1, Logged("ACHIEVEMENT_LEVEL" + scene.Substring(5) + "_ID"));
	}

	[Fact]
	public void ScoreIsPostedOnlyWhenSignedIn()
	{
		var complete = new GameObject("Train").AddComponent<LvlComplete>();
		// The ReportScore stub always logs when it is called, so a count of 0 means postScore made
		// no call while signed out.
		complete.postScore(700);
		Assert.Equal(0, Logged("ReportScore"));
		Social.localUser.Authenticate(success => { });
		complete.postScore(700);
		Assert.Equal(1, Logged("Social.ReportScore(700, LEADERBOARD_ID)"));
		Assert.Equal(1, Logged("Score post Success"));
	}

	[Fact]
	public void FailShowsThePanelPausesAndShowsOneAd()
	{
		Load("Scene1");
		var fail = Get<LevelFail>("Train");
		Enter("Train", Tagged("Fail"));
		Assert.True(fail.levelfail.activeSelf && AudioListener.pause);
		Assert.Equal(0, Time.timeScale);
		// A second Fail trigger is expected to add no second Heyzap ad.
		Enter("Train", Tagged("Fail"));
		Assert.Equal(1, Logged("HZInterstitialAd.Show()"));
		// No Unity Ads or StartApp ad is expected on failure.
		Assert.Equal(0, Logged("Advertisement.Show()") + Logged("StartAppWrapper.showAd()"));
	}
}
