// The host's part: starts the game at MainNew as Unity would and plays one round through the
// project's own code, printing the stand-ins' log lines and one line (">") for each step.
using System;
using System.Collections.Generic;
using UnityEngine;

// The load only happens inside the next Engine.Frame, which calls SceneLoaded to build the scene.
// That is why SceneLoaded has to be set before LoadLevel.
Engine.SceneLoaded = Scenes.Build;
Application.LoadLevel("MainNew");
// Two frames are needed here. The first clears the old scene and builds MainNew at its end, and
// the second runs Awake, Start and the first Update.
Run(0.2f);

var menu = Get<Main>("Main");
Step($"main menu: loading panel shown {menu.LoadingPanel.activeSelf}");
// 50 frames of 0.1 s.
Run(5);
Step($"5 s later: loading panel shown {menu.LoadingPanel.activeSelf}");
menu.off();
Step($"sound off: AudioListener.pause {AudioListener.pause}, On clickable {menu.On.interactable}, Off clickable {menu.Off.interactable}");
menu.on();
Step($"sound on: AudioListener.pause {AudioListener.pause}, On clickable {menu.On.interactable}, Off clickable {menu.Off.interactable}");
menu.play();
Run(0.2f);

var shop = Get<TrainSelection>("TrainSelection");
Step($"{Application.loadedLevelName}: skin {shop.Body1.GetComponent<MeshRenderer>().material.mainTexture.name}, coins {shop.TotalAmount.text}");
shop.NextTruckcolor();
Run(0.1f);
Step($"Next: skin {shop.Body1.GetComponent<MeshRenderer>().material.mainTexture.name}, locked {shop.Locker.activeSelf}, price {shop.LockerAmount.text}");
shop.Buy();
Run(0.1f);
Step($"Buy with {PlayerPrefs.GetInt("abc")} coins: locked {shop.Locker.activeSelf}, Train1 {PlayerPrefs.GetInt("Train1")}");
shop.PreviousTruckcolor();
Run(0.1f);
Step($"Previous: skin {shop.Body1.GetComponent<MeshRenderer>().material.mainTexture.name}, locked {shop.Locker.activeSelf}");
shop.Select();
// Two frames of 0.5 s: one to load the next level and one for its Awake and Start.
Run(1, 0.5f);

var levels = Get<LevelSelection>("LevelSelection");
Step($"{Application.loadedLevelName}: TrainColor {PlayerPrefs.GetInt("TrainColor")}, lock2 shown {levels.lock2.activeSelf}");
levels.Levels("Scene1");
Step($"Levels(\"Scene1\"): loading panel shown {levels.loadingPanel.activeSelf}");
// 12 frames of 0.5 s.
Run(6, 0.5f);

var drive = Get<nav>("Train");
var game = Get<GameManager>("GameManager");
var complete = Get<LvlComplete>("Train");
var station = Get<ImageAndTrain>("Station");
Step($"{Application.loadedLevelName}: time left {game.timeText.text}, camera 1 on {drive.cam1.enabled}");
drive.slid.value = 5;
var entered = new HashSet<GameObject>();
// heading keeps the last destination seen, so a line is printed only when the agent is sent to a
// new waypoint.
var heading = nav.agent.destination;
Step($"speed slider up to 5: train heads for waypoint {heading}");
// This runs at most 600 frames, which is 60 s. The loop ends early once the complete panel has
// been added to entered.
for (int frame = 0; frame < 600 && !entered.Contains(complete.lvlcomplete); frame++) {
	Run(0.1f);
	if (nav.agent.destination != heading) {
		heading = nav.agent.destination;
		Step($"train at {drive.transform.position} heads for waypoint {heading}, speed {nav.agent.speed}");
	}
	foreach (var name in new[] { "Station", "Finish" }) {
		var trigger = GameObject.Find(name);
		// Nothing here detects collisions, so a trigger counts as reached once the train is within
		// 3 units of it. entered keeps each trigger from firing twice.
		if (trigger == null || entered.Contains(trigger) || Vector3.Distance(trigger.transform.position, drive.transform.position) > 3)
			continue;
		entered.Add(trigger);
		// The message is sent in both directions, because a trigger contact calls OnTriggerEnter
		// on both objects, each getting the other's collider.
		trigger.SendMessage("OnTriggerEnter", drive.GetComponent<Collider>());
		drive.gameObject.SendMessage("OnTriggerEnter", trigger.GetComponent<Collider>());
		Step($"train reaches {name} at {drive.transform.position}, time left {game.timeText.text}, countdown running {GameManager.time}");
		if (name == "Station") {
			// The train is braked at the station. The run that follows covers the station's timed
			// stop, and the slider is raised again afterwards.
			drive.TrainBreak();
			Run(8.5f);
			Step($"stopped at the station: train at {drive.transform.position}, fuel image shown {station.imagefuel.activeSelf}");
			Run(3.5f);
			Step($"barrier opening {station.barear.GetComponent<Animation>().IsPlaying("barear")}, countdown running {GameManager.time}, time left {game.timeText.text}");
			drive.slid.value = 5;
		} else {
			Run(9.5f);
			Step($"complete panel shown {complete.lvlcomplete.activeSelf}, cash {complete.cash.text}, lvl2 {PlayerPrefs.GetInt("lvl2")}, timeScale {Time.timeScale}");
			// Adding the panel to entered ends the outer loop.
			entered.Add(complete.lvlcomplete);
		}
	}
}
game.Nxt();
Run(1, 0.5f);
levels = Get<LevelSelection>("LevelSelection");
Step($"Nxt: {Application.loadedLevelName}, lock2 shown {levels.lock2.activeSelf}");

static void Run(float seconds, float step = 0.1f)
{
	// The count is rounded, so 0.2 / 0.1 gives 2 frames even when the float division lands just
	// off 2.
	for (int i = 0; i < Math.Round(seconds / step); i++)
		Engine.Frame(step);
}

// This throws a NullReferenceException if no active object has that name.
static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

static void Step(string text) => Console.WriteLine("> " + text);
