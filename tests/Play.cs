using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game through the host, as a player would, and drives it with the host's commands.</summary>
static class Play
{
	public static readonly List<string> Log = new List<string>();

	public static void Start(params string[] args)
	{
		Engine.Reset();
		Log.Clear();
		Debug.Sink = Log.Add;
		string scene = Program.Setup(args.Concat(new[] { "--fresh", "--seed", "7" }).ToArray());
		Engine.LoadScene(scene);
		Program.Turn(0f, 0f);
	}

	/// <summary>Opens a scene again with the same data folder, as a second start of the game.</summary>
	public static void Restart(string scene)
	{
		PlayerPrefs.Save();
		Engine.Reset();
		Engine.LoadScene(scene);
		Program.Turn(0f, 0f);
	}

	public static void Do(params string[] commands)
	{
		foreach (string c in commands)
			Program.Execute(c);
	}

	public static GameObject Find(string path) { return Scenes.Find(path); }
	public static T Get<T>(string path) { return Find(path).GetComponent<T>(); }
	public static string Text(string path) { return Get<UILabel>(path).text; }
	public static float Alpha(string path) { return Get<UIPanel>(path).alpha; }
	public static bool Shown(string path) { return Find(path).transform.localScale != Vector3.zero; }
}
