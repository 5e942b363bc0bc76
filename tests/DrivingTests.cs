/*
 * Tests for the train's driving in Scene1. The speed slider and the steering slider feed the nav
 * component, and the tests then check where the NavMeshAgent is heading and how fast it goes.
 * Every test loads the scene through EngineTest and runs frames of 0.05 s. Several of these values
 * are static and are shared across tests: nav.agent, nav.changeNum, PathChange.shouldChanged,
 * SliderLR.left and SliderLR.Right. Of these, EngineTest's constructor resets only
 * PathChange.shouldChanged, so a test that needs another of them must set it itself, as
 * ChangeNumPicksTheNewRoute does with nav.changeNum.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DrivingTests : EngineTest
{
	nav Drive() => Get<nav>("Train");

	[Fact]
	public void SpeedSliderDrivesTheTrainPastItsWaypointsInOrder()
	{
		Load("Scene1");
		Drive().slid.value = 5;
		var passed = new List<int>();
		// 400 frames of 0.05 s give 20 s of scene time. The route from (0,0) runs through (0,20),
		// (20,20) and (20,60), which is 20 + 20 + 40 = 80 units long. At speed 5 the train moves
		// 0.25 units a frame, so the route takes 16 s (320 frames), and the remaining frames leave
		// room to arrive.
		for (int frame = 0; frame < 400; frame++) {
			Run(0.05f);
			// A waypoint counts as passed when the train comes within 3.2 units of it. Each index
			// is recorded only the first time, so the list shows the order in which the train
			// first came near each waypoint.
			for (int i = 0; i < 3; i++)
				if (!passed.Contains(i) && Vector3.Distance(Drive().transform.position, Drive().targetnew[i].transform.position) <= 3.2f)
					passed.Add(i);
		}
		Assert.Equal(new[] { 0, 1, 2 }, passed);
		Assert.Equal(5, nav.agent.speed);
		Assert.Equal(Drive().targetnew[2].transform.position, Drive().transform.position);
	}

	[Fact]
	public void SpeedFloorOfTwoHoldsOnlyWhileMovingUntilTheBrake()
	{
		Load("Scene1");
		// The slider is set to 1.5, and the next assert expects speed 2. It then expects speed 2
		// again with the slider at 0, so the test expects a floor of 2 while the train is moving.
		Drive().slid.value = 1.5f;
		Run(0.05f);
		Assert.Equal(2, nav.agent.speed);
		Drive().slid.value = 0;
		Run(0.05f);
		Assert.Equal(2, nav.agent.speed);
		Drive().TrainBreak();
		Assert.Equal(0, Drive().slid.value);
		// The slider is raised after the first TrainBreak and then braked again. From then on the
		// expected speed is 0, not the floor of 2.
		Drive().slid.value = 1.5f;
		Drive().TrainBreak();
		Run(0.05f);
		Assert.Equal(0, nav.agent.speed);
	}

	[Fact]
	public void TrainSpeedTakesTheSliderCameraChangesAfterThreeSecondsAndHornPlays()
	{
		Load("Scene1");
		Drive().slid.value = 4;
		Run(0.05f);
		Drive().TrainSpeed();
		Assert.Equal(4, Drive().speed);
		// This run, together with the frame at 795, puts the train 2.75 s into its ride. The test
		// expects the second camera and DestPart to still be showing at this point.
		Run(2.7f);
		Assert.True(Drive().cam2.enabled && !Drive().cam1.enabled && Drive().DestPart.activeSelf);
		// By 3.05 s the view is expected to be back on camera 1, with BtnCam1 shown and DestPart
		// hidden.
		Run(0.3f);
		Assert.True(Drive().cam1.enabled && !Drive().cam2.enabled && Drive().BtnCam1.activeSelf && !Drive().DestPart.activeSelf);
		// The cameras are switched by hand after the timed swap. The next frame is expected to
		// leave that choice as it is.
		Drive().cam1.enabled = false;
		Drive().cam2.enabled = true;
		Run(0.05f);
		Assert.True(Drive().cam2.enabled && !Drive().cam1.enabled);

		var cab = new GameObject("Cab");
		var engineSound = cab.AddComponent<AudioSource>();
		engineSound.Play();
		var horn = cab.AddComponent<HORN>();
		horn.TrainHorn = new GameObject("Horn").AddComponent<AudioSource>();
		// One frame with HORN on the same object is expected to stop the AudioSource already
		// playing there. The horn's own source plays only after hornsound is called.
		Run(0.05f);
		Assert.False(engineSound.isPlaying);
		horn.hornsound();
		Assert.True(horn.TrainHorn.isPlaying);
	}

	[Fact]
	public void SteeringToTheOtherSideAtAJunctionSwitchesRouteOnce()
	{
		Load("Scene1");
		// The alternative route is set before the first frame. Scenes.At gives each branch point a
		// collider and places it at y 0.
		Drive().targetnew3 = new[] { Scenes.At("Branch1", -10, 5), Scenes.At("Branch2", -30, 5) };
		var wheel = new GameObject("Steering");
		var slider = wheel.AddComponent<Slider>();
		slider.maxValue = 10;
		wheel.AddComponent<SliderLR>().slid = slider;
		var junction = Scenes.At("Junction", 0, 5).AddComponent<PathChange>();
		junction.IsByDefaultLeft = true;
		// This junction is given a count of 2.
		junction.countPathChange = 2;
		Run(0.05f);
		slider.value = 2;
		// The trigger is sent by hand, since nothing here detects collisions.
		Enter("Junction", Get<Collider>("Train"));
		Run(1.2f);
		Assert.Equal(Drive().targetnew[0].transform.position, nav.agent.destination);
		// With a slider maxValue of 10, the value 2 lies left of the centre at 5 and keeps the
		// default route. The value 8 lies to the right, and the destination is expected to switch
		// to the first point of targetnew3.
		slider.value = 8;
		Run(1.2f);
		Assert.Equal(Drive().targetnew3[0].transform.position, nav.agent.destination);
		Drive().slid.value = 5;
		Run(10);
		// By the time the train has driven on for 10 s, the junction object is expected to be
		// gone.
		Assert.Null(GameObject.Find("Junction"));
		Assert.Equal(Drive().targetnew3[1].transform.position, nav.agent.destination);
		// Raising the flag again once the junction has been used is expected to leave the route
		// unchanged.
		PathChange.shouldChanged = true;
		Run(0.05f);
		Assert.Equal(Drive().targetnew3[1].transform.position, nav.agent.destination);
	}

	[Fact]
	public void SteeringSliderReadsSidesOfItsCentreAndSnapsBackOnRelease()
	{
		var wheel = new GameObject("Steering");
		var slider = wheel.AddComponent<Slider>();
		slider.maxValue = 10;
		wheel.AddComponent<SliderLR>().slid = slider;
		Run(0.05f);
		// On its first frame, SliderLR is expected to centre the slider at 5, which is half of
		// maxValue 10.
		Assert.Equal(5, slider.value);
		slider.value = 7;
		Run(0.05f);
		Assert.True(SliderLR.Right && !SliderLR.left);
		slider.value = 3;
		Run(0.05f);
		Assert.True(SliderLR.left && !SliderLR.Right);
		wheel.SendMessage("OnEndDrag1");
		Assert.Equal(5, slider.value);
		Run(0.05f);
		Assert.False(SliderLR.left || SliderLR.Right);
	}

	[Theory]
	[InlineData(0, "Waypoint1")]
	[InlineData(1, "Route2")]
	[InlineData(2, "Route3")]
	[InlineData(3, "Route4")]
	public void ChangeNumPicksTheNewRoute(int changeNum, string first)
	{
		Load("Scene1");
		Drive().targetnew2 = new[] { Scenes.At("Route2", 10, 0) };
		Drive().targetnew3 = new[] { Scenes.At("Route3", 20, 0) };
		Drive().targetnew4 = new[] { Scenes.At("Route4", 30, 0) };
		PathChange.shouldChanged = true;
		// changeNum selects the route: 0 keeps targetnew, and 1, 2 and 3 pick targetnew2,
		// targetnew3 and targetnew4, whose first points have distinct x values of 10, 20 and 30.
		nav.changeNum = changeNum;
		Run(0.05f);
		Assert.Equal(GameObject.Find(first).transform.position, nav.agent.destination);
	}
}
