// Each test starts from a clean engine with the stand-ins' log captured, and loads scenes as the
// host's part (example/) builds them.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
	readonly StringWriter output = new StringWriter();

	protected EngineTest()
	{
		Engine.Reset();
		Console.SetOut(output);
		Main.sound = true;
		GameManager.adMobBool = false;
		PathChange.shouldChanged = false;
		Engine.SceneLoaded = Scenes.Build;
	}

	protected int Logged(string text) => Regex.Matches(output.ToString(), Regex.Escape(text)).Count;

	protected static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / 0.05f); i++)
			Engine.Frame(0.05f);
	}

	/// <summary>Loads a level and runs its first frame, as the game starts it.</summary>
	protected static void Load(string level)
	{
		Application.LoadLevel(level);
		Run(0.1f);
	}

	protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	protected static Collider Tagged(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();

	protected static void Enter(string name, Collider other) => GameObject.Find(name).SendMessage("OnTriggerEnter", other);
}
