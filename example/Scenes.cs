// The host's part: Unity would load these scenes from engine data, which is not written; here each
// scene's objects are built in code, with the project's components wired through their public fields.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Build(string level)
	{
		if (level == "MainNew")
			Wire<Main>(new GameObject("Main"), "SettingPanel", "LoadingPanel");
		else if (level == "TrainSelection") {
			var shop = Wire<TrainSelection>(new GameObject("TrainSelection"));
			shop.Body1.AddComponent<MeshRenderer>();
			shop.TrainColor = Skins();
		} else if (level == "LevelSelection")
			Wire<LevelSelection>(new GameObject("LevelSelection"), "loadingPanel");
		else
			Level();
	}

	/// <summary>Gives each unset public GameObject or component field of a new T
	/// an object of its own, named after the field, hidden when named in hidden.</summary>
	public static T Wire<T>(GameObject host, params string[] hidden) where T : MonoBehaviour, new()
	{
		var script = host.AddComponent<T>();
		foreach (var field in typeof(T).GetFields().Where(f => !f.IsStatic && f.GetValue(script) == null
				&& (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType)))) {
			var part = new GameObject(field.Name);
			part.SetActive(!hidden.Contains(field.Name));
			field.SetValue(script, field.FieldType == typeof(GameObject) ? part
				: typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(part, null));
		}
		return script;
	}

	public static GameObject At(string name, float x, float z, string tag = "Untagged")
	{
		var o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, 0, z);
		o.AddComponent<Collider>();
		return o;
	}

	public static Texture[] Skins() => Enumerable.Range(0, 4).Select(i => new Texture { name = "skin" + i }).ToArray();

	/// <summary>Scene1 to Scene10 share one layout: a route of three waypoints with a station on
	/// the second and the finish on the last.</summary>
	static void Level()
	{
		var train = At("Train", 0, 0, "tar");
		train.AddComponent<AudioSource>();
		train.AddComponent<NavMeshAgent>();
		var drive = Wire<nav>(train);
		drive.slid.maxValue = 10;
		drive.targetnew = new[] { At("Waypoint1", 0, 20), At("Waypoint2", 20, 20), At("Waypoint3", 20, 60) };
		Wire<LvlComplete>(train, "lvlcomplete", "train2");
		Wire<LevelFail>(train, "levelfail");

		var game = Wire<GameManager>(new GameObject("GameManager"), "PausePanel", "QuitPanel", "Completepanel", "lvlfail");
		game.timeLeft = 60;
		game.BodyT1 = new[] { new GameObject("TrainBody") };
		game.BodyT1[0].AddComponent<MeshRenderer>();
		game.BodyColor1 = Skins();

		var station = Wire<ImageAndTrain>(At("Station", 20, 20), "imageA", "Train2", "cubeEnd", "imagefuel");
		station.cam.AddComponent<Animation>();
		station.barear.AddComponent<Animation>();
		At("Finish", 20, 60, "cmplt");
	}
}
