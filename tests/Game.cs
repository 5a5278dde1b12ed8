using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the game does at launch: the example's scenes, the scripts' static fields as
// first set, PlayerPrefs and screenshots in a folder of its own, and what the scripts print kept.
public abstract class Game : IDisposable
{
	protected const int StageScene = 49;
	readonly string folder = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	// The scripts' static fields as they stand before any test has run.
	static readonly Dictionary<FieldInfo, object> launch = typeof(GameEventManager).Assembly.GetTypes().Append(typeof(AdvertisementHandler))
		.Where(type => !type.ContainsGenericParameters)
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(field => !field.IsLiteral && !field.IsInitOnly)
		.ToDictionary(field => field, field => field.GetValue(null));

	protected Game()
	{
		Directory.CreateDirectory(folder);
		Environment.CurrentDirectory = folder;
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(folder, "prefs.txt"));
		Host.Reset();
		foreach (var pair in launch) pair.Key.SetValue(null, pair.Value);
		Scenes.Register();
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Environment.CurrentDirectory = Path.GetTempPath();
		Directory.Delete(folder, true);
	}

	protected static void Load(int scene)
	{
		Host.LoadLevel(scene);
		Play.Frame();
	}

	// A flat run from x = -20 to 400 with the hero at 0, what every level has around him, the
	// given pieces, and the end at 390.
	protected static void Stage(params Func<GameObject>[] pieces)
	{
		Build(() => Scenes.Ground(-20, 400), pieces);
	}

	protected static void Build(Func<GameObject> ground, params Func<GameObject>[] pieces)
	{
		Host.AddScene("Stage", () =>
		{
			Scenes.Stage(Scenes.Hero(0));
			ground();
			Scenes.End(390);
			foreach (var piece in pieces) piece();
		});
		Load(StageScene);
	}

	protected static bool Until(Func<bool> condition, float seconds = 10)
	{
		for (int i = 0; i < seconds * 30 && !condition(); i++) Play.Frame();
		return condition();
	}

	// An async load ends within a little over a second.
	protected static bool Loads(int scene) { return Until(() => Application.loadedLevel == scene, 1.1f); }

	protected static GameObject Hero { get { return GameObject.Find("Mowgli"); } }
	protected static charController Control { get { return Hero.GetComponent<charController>(); } }
	protected static GameObject Child(string parent, string path) { return GameObject.Find(parent).transform.Find(path).gameObject; }
	protected static string Texture(string name) { return GameObject.Find(name).guiTexture.texture.name; }
	protected static bool Playing(GameObject go, string clip) { return go.animation[clip].enabled; }
	protected static float X { get { return Hero.transform.position.x; } }
}
