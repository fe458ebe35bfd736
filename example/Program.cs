// The host: sets the device up from the options, opens a scene, runs the engine's frames and turns
// typed commands into the player's taps and the phone's motions.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	const string Usage = "usage: example [loader|bundles|game] [--data DIR | --fresh] [--lang en|ru] [--camera yes|no] [--location LAT,LON] [--ping URL] [--paid] [--seed N]";

	public static int Main(string[] args)
	{
		string scene = "loader";
		try
		{
			scene = Setup(args);
		}
		catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
		{
			Console.Error.WriteLine(e.Message);
			Console.Error.WriteLine(Usage);
			return 2;
		}
		Open(scene);
		Console.WriteLine("Scene " + Engine.LoadedScene + ". Commands: wait S, click PATH, press PATH, release PATH, back, turn YAW PITCH, tilt X Y Z, pick FILE, focus on|off, cross, add SCRIPT, show [PATH], prefs, quit");
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			try
			{
				Execute(line.Trim());
			}
			catch (Exception e) when (!(e is OutOfMemoryException))
			{
				Console.WriteLine("? " + e.Message);
			}
		}
		PlayerPrefs.Save();
		return 0;
	}

	/// <summary>Applies the options to the device and the engine; returns the scene to open.</summary>
	public static string Setup(string[] args)
	{
		string scene = "loader";
		string root = GameDataRoot();
		Application.streamingAssetsPath = Path.Combine(root, "StreamingAssets");
		Resources.root = Path.Combine(root, "Resources");
		Application.persistentDataPath = null;
		WebCamTexture.devices = new[] { new WebCamDevice { name = "Back Camera" } };
		Application.systemLanguage = SystemLanguage.English;
		Application.cameraGranted = true;
		Input.location.isEnabledByUser = false;
		Scenes.PaidEdition = false;
		Scenes.PingAddress = null;
		Scenes.Register();
		for (int i = 0; i < args.Length; i++)
			switch (args[i])
			{
				case "loader": case "bundles": case "game": scene = args[i]; break;
				case "--data": Application.persistentDataPath = Path.GetFullPath(args[++i]); break;
				case "--fresh": Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "ghost-game-" + Guid.NewGuid().ToString("N")); break;
				case "--lang": Application.systemLanguage = args[++i] == "ru" ? SystemLanguage.Russian : SystemLanguage.English; break;
				case "--camera": Application.cameraGranted = args[++i] != "no"; break;
				case "--location":
					string[] ll = args[++i].Split(',');
					Input.location.isEnabledByUser = true;
					Input.location.deviceFix = new LocationInfo { latitude = F(ll[0]), longitude = F(ll[1]) };
					break;
				case "--paid": Scenes.PaidEdition = true; break;
				case "--ping": Scenes.PingAddress = args[++i]; break;
				case "--seed": UnityEngine.Random.InitState(int.Parse(args[++i])); break;
				default: throw new ArgumentException("Unknown option " + args[i]);
			}
		// The paid edition is another app, with saves of its own.
		Application.persistentDataPath ??= Path.Combine(root, Scenes.PaidEdition ? ".gamedata-paid" : ".gamedata");
		Directory.CreateDirectory(Application.persistentDataPath);
		return scene;
	}

	/// <summary>Opens a scene with the phone held level and runs its first frame, as the engine does before any input.</summary>
	public static void Open(string scene)
	{
		Engine.LoadScene(scene);
		Turn(0f, 0f);
		Engine.Step();
	}

	/// <summary>The folder that holds the game's Resources and StreamingAssets.</summary>
	public static string GameDataRoot()
	{
		for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, "StreamingAssets")))
				return d.FullName;
		return Directory.GetCurrentDirectory();
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static void Execute(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		string rest = line.Substring(w[0].Length).Trim();
		switch (w[0])
		{
			case "wait": Engine.Run(F(w[1])); break;
			case "click": Tap(rest, true, true); break;
			case "press": Tap(rest, true, false); break;
			case "release": Tap(rest, false, true); break;
			case "back": Input.PressKey(KeyCode.Escape); Engine.Step(); break;
			case "turn": Turn(F(w[1]), F(w[2])); Engine.Step(); break;
			case "tilt": Input.acceleration = new Vector3(F(w[1]), F(w[2]), F(w[3])); Engine.Step(); break;
			case "pick": Tastybits.NativeGallery.ImagePicker.chosenFile = Path.GetFullPath(rest); break;
			case "focus":
				// A phone that loses focus also pauses the app, and resumes it before focus comes back.
				Engine.SendToAll(w[1] == "on" ? "OnApplicationPause" : "OnApplicationFocus", false);
				Engine.SendToAll(w[1] == "on" ? "OnApplicationFocus" : "OnApplicationPause", true);
				Engine.Step();
				break;
			case "cross": AMEvents.Ad.ClickCross(); Engine.Step(); break;
			case "add": Scenes.AddDeveloperScript(w[1]); Engine.Step(); break;
			case "show": Console.Write(Show(rest)); break;
			case "prefs":
				foreach (var p in PlayerPrefs.All().OrderBy(p => p.Key))
					Console.WriteLine(p.Key + " = " + p.Value);
				break;
			case "quit": Engine.QuitRequested = true; break;
			default: Console.WriteLine("? unknown command " + w[0]); break;
		}
	}

	/// <summary>A tap on an object, as the interface kit delivers it: press, release and click.</summary>
	public static void Tap(string path, bool press, bool release)
	{
		GameObject go = Scenes.Find(path) ?? throw new ArgumentException("No object " + path);
		bool faded = false;
		for (Transform t = go.transform; t != null; t = t.parent)
			faded |= t.GetComponent<UIPanel>() is UIPanel panel && panel.alpha < 0.001f;
		// The interface kit lets no tap through to what is hidden, shrunk away or faded out.
		if (!go.activeInHierarchy || go.transform.lossyScale.x == 0f || faded)
			throw new ArgumentException(path + " is not on the screen");
		if (press)
			go.SendMessage("OnPress", true);
		if (release)
			go.SendMessage("OnPress", false);
		if (press && release)
			go.SendMessage("OnClick");
		Engine.Step();
	}

	/// <summary>Holds the phone so its camera looks at the yaw and pitch given in degrees.</summary>
	public static void Turn(float yaw, float pitch)
	{
		Quaternion look = Quaternion.Euler(-pitch, yaw, 0f);
		// The gyroscope reports the device frame; the game turns it back by 90 degrees about x.
		Quaternion q = Quaternion.Inverse(Quaternion.Euler(90f, 0f, 0f)) * look;
		Input.gyro.attitude = new Quaternion(q.x, q.y, -q.z, -q.w);
		// Gravity in the device's axes: x right, y up the screen, z out of the screen.
		Vector3 down = new Vector3(0f, -1f, 0f);
		Input.acceleration = new Vector3(Vector3.Dot(down, look * Vector3.right), Vector3.Dot(down, look * Vector3.up), -Vector3.Dot(down, look * Vector3.forward));
	}

	public static string Show(string path)
	{
		StringBuilder sb = new StringBuilder();
		if (path.Length == 0)
		{
			foreach (Transform root in Scenes.Roots())
				Show(root, 0, sb);
		}
		else
			Show((Scenes.Find(path) ?? throw new ArgumentException("No object " + path)).transform, 0, sb);
		return sb.ToString();
	}

	static void Show(Transform t, int depth, StringBuilder sb)
	{
		sb.Append(' ', depth * 2).Append(t.name);
		if (!t.gameObject.activeSelf)
			sb.Append(" [off]");
		if (t.localScale != Vector3.one)
			sb.Append(" scale ").Append(t.localScale);
		sb.Append(" at ").Append(t.localPosition);
		if (t.localRotation != Quaternion.identity)
			sb.Append(" turned ").Append(t.localEulerAngles);
		foreach (Component c in t.gameObject.GetComponents<Component>())
			switch (c)
			{
				case UILabel l: sb.Append(" label \"").Append(l.text.Replace("\n", "\\n")).Append('"').Append(Tint(l.color)); break;
				case UISprite s: sb.Append(" sprite ").Append(s.spriteName).Append(s.fillAmount != 1f ? " fill " + s.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) : "").Append(Tint(s.color)); break;
				case UI2DSprite s: sb.Append(" fill ").Append(s.fillAmount.ToString("0.00", CultureInfo.InvariantCulture)); break;
				case UITexture x: sb.Append(" texture ").Append(x.mainTexture == null ? "none" : x.mainTexture.name + " " + x.mainTexture.width + "x" + x.mainTexture.height).Append(" uv ").Append(x.uvRect).Append(Tint(x.color)); break;
				case UIPanel p: sb.Append(" alpha ").Append(p.alpha.ToString("0.00", CultureInfo.InvariantCulture)); break;
				case AudioSource a: sb.Append(" sound ").Append(a.clip == null ? "none" : a.clip.name).Append(a.isPlaying ? " playing" : " stopped").Append(" volume ").Append(a.volume.ToString("0.00", CultureInfo.InvariantCulture)); break;
				case LineRenderer r: sb.Append(" line of ").Append(r.points.Count).Append(" points"); break;
				case Camera cam: sb.Append(" viewport ").Append(cam.rect); break;
				case Animator an: sb.Append(" action ").Append(an.GetInteger("Action")); break;
				case WebCamProjector w when w.webcamTexture != null: sb.Append(" camera feed ").Append(w.webcamTexture.isPlaying ? "playing" : "stopped"); break;
			}
		sb.Append('\n');
		foreach (Transform child in t)
			Show(child, depth + 1, sb);
	}

	static string Tint(Color c) { return c == Color.white ? "" : " colour " + c; }
}
