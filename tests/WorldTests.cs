/*
 * Exercises single world behaviours: signals, obstacle clearing, oncoming trains, rain, camera
 * views, tutorial, fill rings, screenshots, scenery movers and cart freezing. Each test builds
 * bare GameObjects, wires components with Scenes.Wire or places named markers with Scenes.At, then
 * fires trigger enters and advances simulated time. Assertions check activeSelf flags, positions,
 * fill amounts, and whether GameObject.Find still finds an object, a null result showing it was
 * destroyed. Run times are chosen just before and just past each delay so the two states can be
 * told apart.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : EngineTest
{
	[Fact]
	public void SignalTurnsRedThenGreenAndTheGreenIsRemoved()
	{
		var lights = Scenes.Wire<LightTrigger>(new GameObject("Train"), "SpotLightR");
		Run(0.05f);
		// A cube1-tagged enter turns the red light on. After 5.1 s green replaces it, and after 5
		// s more the green object is gone.
		Enter("Train", Tagged("cube1"));
		Assert.True(lights.SpotLightR.activeSelf && !lights.SpotLightG.activeSelf);
		Run(5.1f);
		Assert.True(lights.SpotLightG.activeSelf && !lights.SpotLightR.activeSelf);
		Assert.NotNull(GameObject.Find("SpotLightG"));
		Run(5);
		Assert.Null(GameObject.Find("SpotLightG"));
	}

	[Fact]
	public void SignalLightFlashesAfterItsWaits()
	{
		var lamp = new GameObject("Lamp");
		var light = lamp.AddComponent<Light>();
		var signal = lamp.AddComponent<SignalLight>();
		// Both waits set to 1 fix the timing: the light is on at 0.95 s, off by 1.1 s and on again
		// by 2.1 s.
		signal.minwait = signal.maxwait = 1;
		Run(0.95f);
		Assert.True(light.enabled);
		Run(0.15f);
		Assert.False(light.enabled);
		Run(1);
		Assert.True(light.enabled);
	}

	[Fact]
	public void AnyTriggerOnDestroyClearsObstaclesAndTurnsItsLightGreen()
	{
		var clear = Scenes.Wire<destroy>(new GameObject("Gate"), "GreenL");
		// An Untagged collider still clears P1 and P2 and switches the light to green.
		clear.gameObject.SendMessage("OnTriggerEnter", Tagged("Untagged"));
		Run(0.05f);
		Assert.Null(GameObject.Find("P1"));
		Assert.Null(GameObject.Find("P2"));
		Assert.True(clear.GreenL.activeSelf && !clear.RedL.activeSelf);
	}

	[Fact]
	public void OncomingTrainsShowForTheirTriggerAndAreRemovedLater()
	{
		var hurdles = new GameObject("Train").AddComponent<hurdel>();
		hurdles.RedTrain = new[] { new GameObject("Red1") };
		hurdles.RedTrain2 = new[] { new GameObject("Red2") };
		hurdles.RedTrain[0].SetActive(false);
		hurdles.RedTrain2[0].SetActive(false);
		Run(0.05f);
		// An abc-tagged enter shows only the first red train. The second set stays hidden, and
		// Red1 is destroyed about 15 s later.
		Enter("Train", Tagged("abc"));
		Assert.True(hurdles.RedTrain[0].activeSelf && !hurdles.RedTrain2[0].activeSelf);
		Run(15.1f);
		Assert.Null(GameObject.Find("Red1"));

		var oncoming = new GameObject("Oncoming");
		oncoming.AddComponent<NavMeshAgent>().speed = 2;
		// At speed 2 toward a target 100 units along z, one second moves the agent to z = 2. It is
		// removed within the next 9.1 s.
		oncoming.AddComponent<hurdleTrain>().target = Scenes.At("End", 0, 100);
		Run(1.05f);
		Assert.Equal(new Vector3(0, 0, 2), oncoming.transform.position);
		Run(9.1f);
		Assert.Null(GameObject.Find("Oncoming"));
	}

	[Fact]
	public void RainIsHiddenUntilTheTrainEnters()
	{
		var clouds = Scenes.Wire<rain>(new GameObject("Rain"));
		Run(0.05f);
		Assert.False(clouds.rainchk.activeSelf);
		// A cube1 tag leaves the rain hidden. Only a tar tag shows it.
		Enter("Rain", Tagged("cube1"));
		Assert.False(clouds.rainchk.activeSelf);
		Enter("Rain", Tagged("tar"));
		Assert.True(clouds.rainchk.activeSelf);
	}

	[Fact]
	public void CameraButtonTogglesViewsAndFollowerHeadsForItsTarget()
	{
		var views = Scenes.Wire<CamSwitch>(new GameObject("Views"));
		Run(0.05f);
		Assert.True(views.TrainFront.activeSelf && !views.FrontPanel.activeSelf);
		views.camangleSwitch();
		Assert.True(views.FrontPanel.activeSelf && !views.TrainFront.activeSelf);
		// Two more presses return to the same view, so each press flips between the two.
		views.camangleSwitch();
		views.camangleSwitch();
		Assert.True(views.FrontPanel.activeSelf && !views.TrainFront.activeSelf);

		var follower = new GameObject("Follower");
		follower.AddComponent<NavMeshAgent>().speed = 1;
		// After one second the speed-1 follower has moved 1 unit toward the leader at (10,0,0).
		// The leader is then set onto that spot, and the follower must stay there.
		follower.AddComponent<ManCam>().target = Scenes.At("Leader", 10, 0);
		Run(1);
		GameObject.Find("Leader").transform.position = new Vector3(1, 0, 0);
		Run(1);
		Assert.Equal(new Vector3(1, 0, 0), follower.transform.position);
	}

	[Fact]
	public void TutorialShowsOnFirstLaunchTurnsPagesAndIsRemembered()
	{
		var guide = Scenes.Wire<Tutorial>(new GameObject("Tutorial"));
		guide.tutorial = new[] { new GameObject("Page1"), new GameObject("Page2") };
		guide.tutorial[1].SetActive(false);
		Run(0.05f);
		Assert.True(guide.MainPanel.activeSelf);
		// After two func11 calls page 2 shows and page 1 is hidden. cont then removes MainPanel
		// within 1.1 s.
		guide.func11();
		guide.func11();
		Assert.True(guide.tutorial[1].activeSelf && !guide.tutorial[0].activeSelf);
		guide.cont();
		Run(1.1f);
		Assert.Null(GameObject.Find("MainPanel"));

		// A second Tutorial created after the first was finished keeps its panel hidden, so
		// finishing is remembered across instances.
		var next = Scenes.Wire<Tutorial>(new GameObject("Tutorial"));
		next.tutorial = new[] { new GameObject("Page1") };
		Run(0.05f);
		Assert.False(next.MainPanel.activeSelf);
	}

	[Fact]
	public void RingsEmptyOverFiveAndThreeSeconds()
	{
		var ring = new GameObject("Ring").AddComponent<Image>();
		var fill = ring.gameObject.AddComponent<FillCircle>();
		fill.timetxt = new GameObject("Percent").AddComponent<Text>();
		fill.Timef = 100;
		var small = new GameObject("Small").AddComponent<Image>();
		small.gameObject.AddComponent<FillF>();
		// The small ring is at 0.5 after 1.5 s, so it empties over 3 s. The large ring is at 0.5
		// after 2.5 s, so it empties over 5 s. Both are empty by 5.5 s, and the percent text then
		// reads 95%.
		Run(1.5f);
		Assert.Equal(0.5f, small.fillAmount, 3);
		Run(1);
		Assert.Equal(0.5f, ring.fillAmount, 3);
		Run(3);
		Assert.True(ring.fillAmount <= 0 && small.fillAmount <= 0);
		Assert.Equal("95%", fill.timetxt.text);
	}

	[Fact]
	public void F9SavesTheFirstUnusedScreenshotName()
	{
		var home = Directory.GetCurrentDirectory();
		// A fresh temp directory keeps existing files from interfering. The finally block restores
		// the working directory for later tests.
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		try {
			// screenshot1.png already exists, so F9 must skip it and write screenshot2.png and
			// nothing beyond it.
			File.WriteAllText("screenshot1.png", "");
			new GameObject("Camera").AddComponent<TakeScreenshot>();
			Run(0.05f);
			Engine.PressKey("f9");
			Run(0.1f);
			Assert.True(File.Exists("screenshot2.png"));
			Assert.False(File.Exists("screenshot3.png"));
		} finally {
			Directory.SetCurrentDirectory(home);
		}
	}

	[Fact]
	public void SceneryCubeGoesToItsTwoTargetsCharacterPacesAndLockSpins()
	{
		var mover = Scenes.Wire<Move>(new GameObject("Mover"));
		mover.Target = new Transform[2];
		// The cube is expected at Cubechk's spot after one second and at Cube (5)'s spot after
		// two.
		Scenes.At("Cubechk", 9, 0);
		Scenes.At("Cube (5)", 9, 9);
		Run(1);
		Assert.Equal(new Vector3(9, 0, 0), mover.Cube.transform.position);
		Run(1);
		Assert.Equal(new Vector3(9, 0, 9), mover.Cube.transform.position);

		var walker = Scenes.Wire<charactermove>(new GameObject("Walker"));
		// Between markers at z = 2 and z = -2, the character's z over 140 frames of 0.05 s peaks
		// near 1.5 and -1.5. The last two samples show it heading toward positive z.
		walker.cube = new[] { Scenes.At("Left", 0, 2), Scenes.At("Right", 0, -2) };
		var path = new System.Collections.Generic.List<float>();
		for (int frame = 0; frame < 140; frame++) {
			Run(0.05f);
			path.Add(walker.character.transform.position.z);
		}
		Assert.Equal(1.5f, path.Max(), 1);
		Assert.Equal(-1.5f, path.Min(), 1);
		Assert.True(path[^1] > path[^2]);

		var spinner = Scenes.Wire<Rotation>(new GameObject("Lock"));
		// Half a second gives a 10-degree z rotation, that is 20 degrees per second.
		Run(0.5f);
		Assert.Equal(10, spinner.lockRotate.transform.eulerAngles.z, 3);
	}

	[Fact]
	public void CartsStayFrozenUntilTheUnlockCartReachesItsPiece()
	{
		var freezer = new GameObject("Freezer").AddComponent<ZenFulcrum.Track.CartFreezer>();
		var cart = new GameObject("Cart");
		var body = cart.AddComponent<Rigidbody>();
		freezer.cartsToFreeze = new[] { cart.AddComponent<ZenFulcrum.Track.TrackCart>() };
		freezer.unlockCar = new GameObject("Engine").AddComponent<ZenFulcrum.Track.TrackCart>();
		freezer.unlockPoint = new GameObject("Piece").AddComponent<ZenFulcrum.Track.Track>();
		// The cart's Rigidbody stays kinematic until the unlock cart's CurrentTrack is the unlock
		// piece. Once it is, the body is released and the freezer disables itself, so a kinematic
		// flag set again afterwards is left alone.
		Run(0.1f);
		Assert.True(body.isKinematic);
		freezer.unlockCar.CurrentTrack = freezer.unlockPoint;
		Run(0.05f);
		Assert.False(body.isKinematic || freezer.enabled);
		body.isKinematic = true;
		Run(0.05f);
		Assert.True(body.isKinematic);
	}
}
