using System;
using System.Collections.Generic;
using System.Globalization;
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
		// A new start of the app: the ad SDK shows ads again.
		typeof(AMEvents.Ad.Banner).GetProperty("Disabled").SetValue(null, false);
		Log.Clear();
		Debug.Sink = Log.Add;
		string scene = Program.Setup(args.Concat(new[] { "--fresh", "--seed", "7" }).ToArray());
		Program.Open(scene);
	}

	/// <summary>Runs the host in a process of its own, as a player starts the game, and returns what it printed.</summary>
	public static string Host(string args, params string[] commands)
	{
		var start = new System.Diagnostics.ProcessStartInfo("dotnet", typeof(Program).Assembly.Location + " " + args + " --fresh")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true
		};
		using (var p = System.Diagnostics.Process.Start(start))
		{
			foreach (string c in commands)
				p.StandardInput.WriteLine(c);
			p.StandardInput.Close();
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output;
		}
	}

	/// <summary>Opens a scene again with the same data folder, as a second start of the game.</summary>
	public static void Restart(string scene)
	{
		PlayerPrefs.Save();
		Engine.Reset();
		Program.Open(scene);
	}

	public static void Do(params string[] commands)
	{
		foreach (string c in commands)
			Program.Execute(c);
	}

	/// <summary>Waits for a ghost that fits, then turns the phone towards it.</summary>
	public static Ghost AimAtNext(Func<Ghost, bool> which)
	{
		for (int i = 0; i < 240; i++)
		{
			Ghost g = GhostGenerator._ghosts.FirstOrDefault(x => x.Active && which(x));
			if (g != null)
			{
				Aim(g);
				return g;
			}
			Do("wait 0.5");
		}
		throw new InvalidOperationException("No such ghost came out");
	}

	/// <summary>Turns the phone so the sight sits on the ghost's body.</summary>
	public static void Aim(Ghost g)
	{
		Vector3 d = g.Tr.TransformPoint(g.Tr.GetComponent<BoxCollider>().center) - Camera.main.transform.position;
		float yaw = (float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg;
		float pitch = (float)Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
		Do(string.Format(CultureInfo.InvariantCulture, "turn {0} {1}", yaw, pitch));
	}

	/// <summary>Holds fire on a ghost, following it, for the given seconds.</summary>
	public static void Fire(Ghost g, float seconds)
	{
		Do("press UI/Game/Fire");
		for (float t = 0f; t < seconds && g.Active; t += 0.1f)
		{
			Aim(g);
			Do("wait 0.1");
		}
		Do("release UI/Game/Fire");
	}

	/// <summary>Catches the next ghost that fits, with the current weapon.</summary>
	public static Ghost Catch(Func<Ghost, bool> which)
	{
		Ghost g = AimAtNext(which);
		Fire(g, 3f);
		Assert.False(g.Active);
		Do("wait 0.2");
		return g;
	}

	public static GameObject Find(string path) { return Scenes.Find(path); }
	public static T Get<T>(string path) { return Find(path).GetComponent<T>(); }
	public static string Text(string path) { return Get<UILabel>(path).text; }
	public static float Alpha(string path) { return Get<UIPanel>(path).alpha; }
	public static bool Shown(string path) { return Find(path).transform.localScale != Vector3.zero; }
}
