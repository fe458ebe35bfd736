// The game's three scenes, built in code as their scene files would hold them: objects, scripts,
// inspector values and blank placeholder assets. No game logic lives here.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scene builders that the engine looks up by name. The builders read PaidEdition and PingAddress
/// when they run, not when they are registered, so Program.Setup can assign both from the options
/// after it calls Register and they still reach the next scene load.
/// </summary>
public static class Scenes
{
	/// <summary>Builds the paid edition, whose game scene turns the PaidVersionActivator on.</summary>
	public static bool PaidEdition;
	/// <summary>The address the internet check pings, when the run sets one.</summary>
	public static string PingAddress;

	/// <summary>
	/// The three names are the scene words Program.Setup accepts. "game" is also the name the
	/// bundles scene hands to its loader as nameScene, so renaming it here means changing both
	/// places.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("loader", Loader);
		Engine.RegisterScene("bundles", Bundles);
		Engine.RegisterScene("game", Game);
	}

	/// <summary>The developer scripts that the add command puts on a new object in the open scene.</summary>
	public static readonly string[] DeveloperScripts = { "PlayerPrefsCleaner", "PlayerPrefsDoxepa", "ObjectChecker", "ChanceGenerator", "PartCol", "ResUnloader", "StateSetter" };

	/// <summary>
	/// Backs the console's add command: it checks the name against the list, creates a root object
	/// named after the script and attaches the script. If the open scene has ghosts, ObjectChecker
	/// and StateSetter are also given those ghosts.
	/// </summary>
	public static GameObject AddDeveloperScript(string script)
	{
		// An unknown name throws before any object is made, and the message lists every allowed
		// name. Program prints it with a leading "? " and keeps reading commands.
		if (Array.IndexOf(DeveloperScripts, script) < 0)
			throw new ArgumentException(script + " is not a developer tool: " + string.Join(", ", DeveloperScripts));
		// Assembly.GetType takes a full type name, so a plain name such as "StateSetter" only
		// resolves to a type declared outside any namespace in the assembly that holds
		// GameEventManager.
		Type type = typeof(GameEventManager).Assembly.GetType(script);
		GameObject go = new GameObject(script);
		// The Animator goes on first, so the object already carries one when the StateSetter
		// component is created.
		if (type == typeof(StateSetter))
			go.AddComponent<Animator>();
		Component c = go.AddComponent(type);
		// Looks up Ghost01 to Ghost34 under the paths the game scene builds; i = 7 gives
		// "World/Ghosts/Ghost07". In the loader and bundles scenes there is no World root, so the
		// list stays empty and both arrays end up with length 0.
		List<GameObject> ghosts = new List<GameObject>();
		for (int i = 1; i <= 34; i++)
			if (Find("World/Ghosts/Ghost" + i.ToString("00")) is GameObject g)
				ghosts.Add(g);
		// Only one of these two branches can apply to a given script; the other scripts get no
		// wiring at all.
		if (c is ObjectChecker checker)
			checker.objs = ghosts.ToArray();
		// Every ghost made in Game gets an Animator, so each entry here comes from a ghost that
		// has one, in the same order as the objects.
		if (c is StateSetter setter)
			setter.animators = ghosts.ConvertAll(g => g.GetComponent<Animator>()).ToArray();
		return go;
	}

	/// <summary>The object at a path of names joined by '/', active or not.</summary>
	public static GameObject Find(string path)
	{
		// The first segment is matched against root names and the rest goes to Transform.Find as a
		// relative path. For "World/Ghosts/Ghost01", the root "World" is searched for
		// "Ghosts/Ghost01".
		string[] parts = path.Split('/');
		// Every root whose name matches is tried in turn, so when two roots share a name, the
		// first one that also holds the rest of the path wins.
		foreach (Transform root in Roots())
			if (root.name == parts[0])
			{
				// A path of one segment returns the root itself. Otherwise the remaining segments
				// are joined back with '/' from index 1.
				Transform t = parts.Length == 1 ? root : root.Find(string.Join("/", parts, 1, parts.Length - 1));
				if (t != null)
					return t.gameObject;
			}
		// No match gives null. Program's Tap and Show turn that into an ArgumentException naming
		// the path.
		return null;
	}

	/// <summary>
	/// A lazy filter over the engine's objects: only parentless ones are yielded, and the list is
	/// read when the caller enumerates, not when this is called.
	/// </summary>
	public static IEnumerable<Transform> Roots()
	{
		foreach (GameObject go in Engine.Objects())
			if (go.transform.parent == null)
				yield return go.transform;
	}

	// ---- building blocks ----

	static GameObject Obj(string name, Transform parent, float x = 0f, float y = 0f, float z = 0f)
	{
		// A null parent leaves the object at the top of the scene, where Roots and Find can reach
		// it by its name alone.
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent;
		// The local pose is set after parenting. In Unity, assigning parent keeps the world pose,
		// so values set before parenting would be shifted under a moved or scaled parent such as
		// the UI root.
		go.transform.localPosition = new Vector3(x, y, z);
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		return go;
	}

	static UILabel Label(string name, Transform parent, float x, float y)
	{
		// Every label gets a height of 40 units and no text; the text comes from whatever
		// component is added to it afterwards.
		UILabel l = Obj(name, parent, x, y).AddComponent<UILabel>();
		l.height = 40;
		return l;
	}

	static UISprite Sprite(string name, Transform parent, float x, float y, string sprite)
	{
		// The sprite name only selects an atlas entry. Program's show command prints it, which
		// makes it a handy way to tell objects apart.
		UISprite s = Obj(name, parent, x, y).AddComponent<UISprite>();
		s.spriteName = sprite;
		return s;
	}

	/// <summary>A tappable sprite: NGUI sends taps to objects with a collider.</summary>
	static GameObject Button(string name, Transform parent, float x, float y, string sprite)
	{
		// The 200 by 100 box is what NGUI's raycast hits. Program's Tap sends OnPress and OnClick
		// straight to the object and never checks a collider, so from the console a label with no
		// box can be tapped as well.
		GameObject go = Sprite(name, parent, x, y, sprite).gameObject;
		go.AddComponent<BoxCollider>().size = new Vector3(200f, 100f, 1f);
		return go;
	}

	static UIPanel Panel(string name, Transform parent, float alpha)
	{
		// Program's Tap refuses any object that has an ancestor panel with alpha below 0.001.
		// Panels built here with alpha 0, such as Navigator or Shop, block taps on all their
		// children until something raises their alpha.
		UIPanel p = Obj(name, parent).AddComponent<UIPanel>();
		p.alpha = alpha;
		return p;
	}

	/// <summary>A blank placeholder clip of the given length.</summary>
	static AudioClip Clip(string name, float seconds) { return new AudioClip(name, new float[(int)(seconds * 8000)]); }

	/// <summary>
	/// Names the clips by appending the index: Clips("begin", 3, 0.5f) gives begin0, begin1 and
	/// begin2. Each is a silent buffer of 4000 samples, since Clip uses 8000 samples a second.
	/// </summary>
	static AudioClip[] Clips(string name, int count, float seconds)
	{
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++)
			clips[i] = Clip(name + i, seconds);
		return clips;
	}

	/// <summary>
	/// Returns the component it adds, which lets a builder add a script and read that script's
	/// object in one expression.
	/// </summary>
	static T With<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	/// <summary>The root of the interface, with the camera that draws it: one unit a pixel on a 1920×1080 screen.</summary>
	static Transform UiRoot()
	{
		// The interface sits 1000 units below the origin, apart from the world objects built
		// around it. The 0.002 scale turns one interface unit into a small world length without
		// changing what the camera frames.
		GameObject root = Obj("UI", null, 0f, -1000f, 0f);
		root.transform.localScale = Vector3.one * 0.002f;
		// The camera stands 540 local units back. With the 90 degree field of view below, it sees
		// 540 × tan 45° = 540 units above and below centre, which is the full 1080 height.
		GameObject cam = Obj("UICamera", root.transform, 0f, 0f, -540f);
		// Atan(1) is π/4 radians, which is 45 degrees, so the vertical field of view is exactly 90
		// degrees.
		cam.AddComponent<Camera>().fieldOfView = 2f * Mathf.Rad2Deg * (float)Math.Atan(1f);
		return root.transform;
	}

	/// <summary>
	/// Without a --ping option the checker keeps its own default address, because this only
	/// overwrites the field when an address was given.
	/// </summary>
	static void Checker(GameObject store)
	{
		InternetChecker checker = store.AddComponent<InternetChecker>();
		if (PingAddress != null)
			checker.pingAddress = PingAddress;
	}

	/// <summary>
	/// These three roots are built first in every scene, so each scene holds its own Words,
	/// ApplicationPause and GameEventManager objects.
	/// </summary>
	static void Common()
	{
		Obj("Words", null).AddComponent<Words>();
		Obj("ApplicationPause", null).AddComponent<ApplicationPauseSingleton>();
		Obj("GameEventManager", null).AddComponent<GameEventManager>();
	}

	// ---- loader: the loading screen with its ad, then the game ----

	static void Loader()
	{
		// The loader has the store and the internet check, like the game scene, but no banner
		// shower.
		Common();
		GameObject store = Obj("Store", null);
		store.AddComponent<Purchaser>();
		Checker(store);
		Obj("ResUnloader", null).AddComponent<ResUnloader>();
		Transform ui = UiRoot();
		GameObject loading = Obj("Loading", ui);
		AdAppLoader loader = loading.AddComponent<AdAppLoader>();
		loader.progress = Sprite("Progress", loading.transform, 0f, -300f, "progress_line");
		loader.loadingLabel = Label("LoadingLabel", loading.transform, 0f, -240f);
		loader.progressLabel = Label("ProgressLabel", loading.transform, 0f, -360f);
		GameObject removeAds = Button("RemoveAds", loading.transform, 700f, 400f, "no_ads_button");
		// Purchase id 3 is the same product as the game screen's NoAds button and as shop item 3,
		// which carries NoAdsText. All three no-ads buttons therefore name one product.
		removeAds.AddComponent<PurchaseClick>().buyId = 3;
		removeAds.AddComponent<ScaleBut>();
		removeAds.AddComponent<NoAdsButAnimation>();
		Label("Label", removeAds.transform, 0f, 0f).gameObject.AddComponent<NoAdsText>();
		// The loader gets the button's transform, not the PurchaseClick on it, so whatever it does
		// acts on the object as a whole.
		loader.removeAdsBut = removeAds.transform;
		Sprite("Ghost", loading.transform, 0f, 0f, "ghost_picture").gameObject.AddComponent<RandomGhost>();
	}

	// ---- bundles: the asset-bundle loading screen, then the game ----

	static void Bundles()
	{
		// Unlike the other two scenes, this one builds no Store object, so it has no purchaser and
		// no internet checker.
		Common();
		GameObject manager = Obj("AssetBundles", null);
		AssetBundlesLoadManager load = manager.AddComponent<AssetBundlesLoadManager>();
		load.isLoadingStreamingAssets = true;
		// Must match a name given to Engine.RegisterScene in Register, or the loader points at a
		// scene that was never registered.
		load.nameScene = "game";
		Transform ui = UiRoot();
		GameObject screen = Obj("Loading", ui);
		AssetBundleAppLoader app = screen.AddComponent<AssetBundleAppLoader>();
		// The progress bar here is a UI2DSprite rather than a UISprite, and Program's show command
		// prints its fill amount every time.
		app.progress = Obj("Progress", screen.transform, 0f, -300f).AddComponent<UI2DSprite>();
		app.loadingLabel = Label("LoadingLabel", screen.transform, 0f, -240f);
		app.progressLabel = Label("ProgressLabel", screen.transform, 0f, -360f);
		app.speedLabel = Label("SpeedLabel", screen.transform, -300f, -420f);
		app.timeLabel = Label("TimeLabel", screen.transform, 300f, -420f);
	}

	// ---- game ----

	static void Game()
	{
		// Builds the world first and the interface last, because BuildInterface wires the
		// interface to the camera, player, webcam quad, gun camera and music made here.
		Common();
		GameObject store = Obj("Store", null);
		store.AddComponent<Purchaser>();
		Checker(store);
		// Only the game scene gets the banner shower, on the same Store object as the purchaser
		// and the internet check.
		store.AddComponent<BannerImpressionShower>();

		// The world: the player, the phone's camera with the guns, the ghosts and the effects.
		Transform world = Obj("World", null).transform;
		// The player is only a rigid body with the two detectors. Both detectors are handed the
		// camera's transform as cameraRotator, so the camera is a sibling that the player's
		// scripts move, not a child.
		GameObject player = Obj("Player", world);
		player.AddComponent<Rigidbody>();
		GameObject camObj = Obj("Main Camera", world);
		// Unity's Camera.main looks cameras up by the "MainCamera" tag, so this tag makes this
		// camera the main one.
		camObj.tag = "MainCamera";
		Camera cam = camObj.AddComponent<Camera>();
		camObj.AddComponent<CameraAuthReaction>();
		camObj.AddComponent<CameraPermissionChecker>();
		RotationDetector rotation = player.AddComponent<RotationDetector>();
		rotation.cameraRotator = camObj.transform;
		MoveDetector move = player.AddComponent<MoveDetector>();
		move.cameraRotator = camObj.transform;

		// A quad 20 units in front of the camera, 24 wide and 40 tall, that the webcam feed is
		// projected on. The camera button further down also gets it as webCam.
		GameObject background = Obj("WebCam", camObj.transform, 0f, 0f, 20f);
		background.transform.localScale = new Vector3(24f, 40f, 1f);
		background.AddComponent<MeshRenderer>();
		background.AddComponent<WebCamProjector>();

		GameObject sound = Obj("GunSound", camObj.transform);
		BlasterSoundPlay gunSound = sound.AddComponent<BlasterSoundPlay>();
		gunSound.au = sound.AddComponent<AudioSource>();
		// Each firing stage has three clips: begin and end last half a second, loop lasts one
		// second.
		gunSound.begin = Clips("begin", 3, 0.5f);
		gunSound.loop = Clips("loop", 3, 1f);
		gunSound.end = Clips("end", 3, 0.5f);

		// Sits 0.2 right, 0.3 down and 0.5 forward of the camera, so the gun moves with the view.
		GameObject gun = Obj("Gun", camObj.transform, 0.2f, -0.3f, 0.5f);
		gun.AddComponent<GunRotationAdder>().cam = camObj.transform;
		GameObject[] guns = new GameObject[3];
		GameObject[] paths = new GameObject[3];
		Renderer[] displays = new Renderer[3];
		// This order fixes each weapon's index everywhere below: 0 is HunterBlaster, 1 is
		// WitchPendant, 2 is OsirisPyramid. The guns, paths and displays arrays share these
		// indices.
		string[] gunNames = { "HunterBlaster", "WitchPendant", "OsirisPyramid" };
		for (int i = 0; i < 3; i++)
		{
			guns[i] = Obj(gunNames[i], gun.transform);
			GameObject disp = Obj("Displays", guns[i].transform);
			// Only weapon 2 draws with a SkinnedMeshRenderer and six material slots; weapons 0 and
			// 1 use a MeshRenderer with three.
			Renderer r = i == 2 ? (Renderer)disp.AddComponent<SkinnedMeshRenderer>() : disp.AddComponent<MeshRenderer>();
			r.sharedMaterials = new Material[i == 2 ? 6 : 3];
			for (int m = 0; m < r.sharedMaterials.Length; m++)
				r.sharedMaterials[m] = new Material { name = "display" + m };
			displays[i] = r;
			// The shoot path: a trigger box along the line of sight, off while not firing.
			paths[i] = Obj("ShootPath", camObj.transform, 0f, 0f, 6f);
			// The rename makes the three paths distinct, so Find can reach them as "World/Main
			// Camera/ShootPath0" and so on.
			paths[i].name = "ShootPath" + i;
			BoxCollider box = paths[i].AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.size = new Vector3(0.4f, 0.4f, 12f);
			paths[i].AddComponent<GunAttackTrigger>();
			paths[i].SetActive(false);
		}
		// Weapon 1 gets its own Blaster mesh and a Torus object, which the weapon ruler receives
		// as witchPendantTorus.
		Obj("Blaster", guns[1].transform).AddComponent<MeshRenderer>();
		Transform torus = Obj("Torus", guns[1].transform).transform;
		Animator uberAnimator = guns[2].AddComponent<Animator>();
		// Weapon 2's target point is 0.1 up and 0.2 forward of that gun; the flash operator gets
		// it further down as Weapon3TargetPoint.
		Transform weapon3Target = Obj("TargetPoint", guns[2].transform, 0f, 0.1f, 0.2f).transform;
		gun.AddComponent<GunSelector>().guns = guns;
		WeaponRuler ruler = gun.AddComponent<WeaponRuler>();
		ruler.shootPaths = paths;
		// The ruler's arrays run in step with the guns array, so index i in each names the same
		// weapon.
		ruler.gunModels = Array.ConvertAll(guns, g => g.transform);
		ruler.gunDisplays = displays;
		ruler.witchPendantTorus = torus;
		ruler.uberGunAnimator = uberAnimator;

		// The beams drawn along each shoot path.
		Transform muzzle = Obj("Muzzle", guns[0].transform, 0f, 0f, 0.3f).transform;
		// Each beam is a child of its shoot path, so it is inactive whenever that path is off. At
		// -5.5 under a path 6 units out, beam 0 starts 0.5 units ahead of the camera, and its End
		// at +6 lies 12 units ahead.
		GameObject beam0 = Obj("Beam", paths[0].transform, 0f, 0f, -5.5f);
		beam0.AddComponent<LineRenderer>();
		BlasterGenerator gen0 = beam0.AddComponent<BlasterGenerator>();
		gen0.startPoint = muzzle;
		gen0.endPoint = Obj("End", paths[0].transform, 0f, 0f, 6f).transform;
		GameObject beam1 = Obj("Beam", paths[1].transform);
		BlasterGeneratorBig gen1 = beam1.AddComponent<BlasterGeneratorBig>();
		// A and D sit 0.4 and 12 units ahead of the camera. B and C bend the line slightly off the
		// axis between them, and five separate LineRenderers are created under the beam.
		gen1.pointA = Obj("A", paths[1].transform, 0f, 0f, -5.6f).transform;
		gen1.pointB = Obj("B", paths[1].transform, 0.2f, 0.1f, -2f).transform;
		gen1.pointC = Obj("C", paths[1].transform, -0.2f, 0f, 2f).transform;
		gen1.pointD = Obj("D", paths[1].transform, 0f, 0f, 6f).transform;
		gen1.blasters = new LineRenderer[5];
		for (int i = 0; i < 5; i++)
			gen1.blasters[i] = Obj("Line" + i, beam1.transform).AddComponent<LineRenderer>();
		GameObject beam2 = Obj("Beam", paths[2].transform);
		BlasterGeneratorBig2 gen2 = beam2.AddComponent<BlasterGeneratorBig2>();
		gen2.pointA = Obj("A", paths[2].transform, 0f, 0f, -5.6f).transform;
		gen2.pointD = Obj("D", paths[2].transform, 0f, 0f, 6f).transform;
		// The third beam has only its two ends and a single line.
		gen2.blasters = new[] { Obj("Line", beam2.transform).AddComponent<LineRenderer>() };

		// The gun models camera of the Weapons screen, with one model of each weapon.
		GameObject gunCamera = Obj("GunModelsCamera", world, 0f, -500f, -2f);
		gunCamera.AddComponent<Camera>();
		GameObject[] models = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			models[i] = Obj(gunNames[i], gunCamera.transform, 0f, 0f, 2f);
			models[i].AddComponent<MeshRenderer>();
		}
		gunCamera.AddComponent<GunModelShow>().weapons = models;

		// The ghosts: one object a kind, tagged "ghost", with a box to be hit and a body to draw.
		GameObject ghostRoot = Obj("Ghosts", world);
		// Ghost names run from Ghost01 to Ghost34 with two digits, matching the paths
		// AddDeveloperScript searches. The voice clips use the unpadded number, so Ghost01 gets
		// clip "ghost1".
		GameObject[] ghostObjs = new GameObject[34];
		for (int i = 0; i < 34; i++)
		{
			GameObject g = Obj("Ghost" + (i + 1).ToString("00"), ghostRoot.transform);
			g.tag = "ghost";
			g.AddComponent<Animator>();
			BoxCollider hitBox = g.AddComponent<BoxCollider>();
			// The hit box is centred 0.9 up and 1.8 tall, so it spans from the ghost's feet at 0
			// to 1.8 units.
			hitBox.center = new Vector3(0f, 0.9f, 0f);
			hitBox.size = new Vector3(0.8f, 1.8f, 0.8f);
			GameObject body = Obj("Body", g.transform, 0f, 0.9f, 0f);
			body.transform.localScale = new Vector3(0.6f, 1.6f, 0.4f);
			SkinnedMeshRendererReturner returner = g.AddComponent<SkinnedMeshRendererReturner>();
			// Even indices draw with a skinned mesh, so Ghost01 (index 0) is skinned. Odd indices
			// such as Ghost02 get a plain MeshRenderer, and the returner is told skinned = false.
			if (i % 2 == 0)
				returner.targetSkinnedMeshRenderer = body.AddComponent<SkinnedMeshRenderer>();
			else
			{
				returner.targetMeshRenderer = body.AddComponent<MeshRenderer>();
				returner.skinned = false;
			}
			SoundPlayer voice = g.AddComponent<SoundPlayer>();
			voice.idle = Clip("ghost" + (i + 1), 4f);
			ghostObjs[i] = g;
		}
		// The woman and child has no place in the generator's list, so her object stays off.
		ghostObjs[14].SetActive(false);
		// The generator gets all 34 objects in name order, Ghost01 at index 0, including the one
		// switched off just above.
		ghostRoot.AddComponent<GhostGenerator>().ghostObjs = ghostObjs;
		ghostRoot.AddComponent<GhostOperator>();

		// Effects: prefabs sit under an inactive holder, as assets that are not in the scene.
		GameObject prefabs = Obj("Prefabs", world);
		// Only the third flash gets the ParticleImploder on top of its particle system.
		GameObject[] flashes = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			flashes[i] = Obj("Flash" + i, prefabs.transform);
			flashes[i].AddComponent<ParticleSystem>();
		}
		flashes[2].AddComponent<ParticleImploder>();
		GameObject puff = Obj("Puff", prefabs.transform);
		puff.AddComponent<ParticleSystem>();
		// The holder is switched off only after its children are built, so every flash and the
		// puff stay inactive in the hierarchy while the operators keep references to them.
		prefabs.SetActive(false);
		GameObject effects = Obj("Effects", world);
		FlashOperator flash = effects.AddComponent<FlashOperator>();
		flash.prefab = flashes;
		flash.Weapon3TargetPoint = weapon3Target;
		effects.AddComponent<HideOperator>().prefab = new[] { puff };
		GameObject catchLight = Obj("CatchLight", effects.transform);
		catchLight.AddComponent<DposGetter>();
		Obj("Glow", catchLight.transform).AddComponent<PositionRandomizer>();
		// The lantern starts 2 units up under Effects and is given the camera as its target.
		Follower follower = Obj("Lantern", effects.transform, 0f, 2f, 0f).AddComponent<Follower>();
		follower.target = camObj.transform;

		// Music: one player a style, faded by the music operator; ghost sounds follow the setting.
		GameObject music = Obj("Music", null);
		// The index order is neutral 0, hell 1, heaven 2. The music test buttons in settings use
		// the same ids 0 to 2, but nothing here ties the two together.
		AudioSource[] styles = new AudioSource[3];
		styles[0] = With<NeutralPlayer>(Obj("Neutral", music.transform)).GetComponent<AudioSource>();
		styles[0].GetComponent<NeutralPlayer>().clips = Clips("neutral", 2, 60f);
		styles[1] = With<HellPlayer>(Obj("Hell", music.transform)).GetComponent<AudioSource>();
		styles[1].GetComponent<HellPlayer>().clips = Clips("hell", 2, 60f);
		styles[2] = With<HeavenPlayer>(Obj("Heaven", music.transform)).GetComponent<AudioSource>();
		styles[2].GetComponent<HeavenPlayer>().clips = Clips("heaven", 2, 60f);
		// Every style starts silent at volume 0; the operator that gets the array below is the
		// only code here that has them all.
		foreach (AudioSource style in styles)
			style.volume = 0f;
		// The music operator receives the three sources, not the player scripts, which stay
		// reachable through each source's own object.
		music.AddComponent<MusicOperator>().au = styles;

		// Passes the hell source as the music for the Christmas lights' animation.
		BuildInterface(cam, camObj, player, background, gunCamera, styles[1]);
	}

	static void BuildInterface(Camera cam, GameObject camObj, GameObject player, GameObject background, GameObject gunCamera, AudioSource music)
	{
		Transform ui = UiRoot();
		// The switcher and the back-button checker sit on the UI root. Their fields are filled at
		// the end, once every screen and alert exists.
		UISwitcher switcher = ui.gameObject.AddComponent<UISwitcher>();
		HardwareBackButChecker back = ui.gameObject.AddComponent<HardwareBackButChecker>();

		// The game screen.
		UIPanel game = Panel("Game", ui, 1f);
		Transform g = game.transform;
		GameObject radar = Button("Radar", g, -800f, -400f, "radar");
		radar.AddComponent<RadarPress>();
		RadarMini mini = radar.AddComponent<RadarMini>();
		mini.dot = Sprite("Dot", radar.transform, 0f, 0f, "radar_dot").transform;
		mini.player = player.transform;
		Sprite("Sector", radar.transform, 0f, 0f, "radar_sector").gameObject.AddComponent<SectorRotation>().player = player.transform;
		Sprite("Activity", radar.transform, 0f, -80f, "radar_activity").gameObject.AddComponent<RadarReaction>();
		// The big radar receives its own Dot as a donor object, separate from the mini radar's
		// dot.
		GameObject bigRadar = Sprite("BigRadar", g, 0f, 0f, "radar_big").gameObject;
		bigRadar.AddComponent<RadarBig>().donorDot = Sprite("Dot", bigRadar.transform, 0f, 0f, "radar_dot").gameObject;
		GameObject fire = Button("Fire", g, 800f, -400f, "fire_button");
		fire.AddComponent<WeaponBut>();
		fire.AddComponent<ScaleBut>();
		GameObject frame = Obj("Frame", g);
		GetObjectBounds bounds = frame.AddComponent<GetObjectBounds>();
		bounds.cam = cam;
		// Four corner sprites 50 units from the frame's centre, with the two sight sprites at the
		// centre. GetObjectBounds gets the world camera to work with.
		bounds.LT = Sprite("LT", frame.transform, -50f, 50f, "frame_corner").transform;
		bounds.LB = Sprite("LB", frame.transform, -50f, -50f, "frame_corner").transform;
		bounds.RT = Sprite("RT", frame.transform, 50f, 50f, "frame_corner").transform;
		bounds.RB = Sprite("RB", frame.transform, 50f, -50f, "frame_corner").transform;
		bounds.sight = Sprite("Sight", frame.transform, 0f, 0f, "sight").transform;
		bounds.sight2 = Sprite("Sight2", frame.transform, 0f, 0f, "sight_dot").transform;
		Sprite("CatchBar", g, 0f, -150f, "catch_progress").gameObject.AddComponent<CatchProgressor>();
		Label("AddLabel", g, 0f, 150f).gameObject.AddComponent<AddLabelShower>();
		Label("Energy", g, 600f, -250f).gameObject.AddComponent<EnergyCountSetter>();
		Sprite("EnergyLine", g, 600f, -300f, "energy_progress_max@3x").gameObject.AddComponent<EnergyLineDrawer>();
		Label("GhostCount", g, -600f, 450f).gameObject.AddComponent<GhostCountScript>();
		Label("Level", g, -800f, 450f).gameObject.AddComponent<UserLevelScript>();
		Sprite("LevelLine", g, -700f, 400f, "level_line").gameObject.AddComponent<GhostLineSetter>();
		// The camera button is a label with a default collider and no sprite. Console taps still
		// reach it, since Tap never looks at colliders.
		GameObject camButton = Label("CamButton", g, 800f, 450f).gameObject;
		camButton.AddComponent<BoxCollider>();
		GameObject darkness = Sprite("Darkness", g, 0f, 0f, "dark_background").gameObject;
		CameraActivator camOnOff = camButton.AddComponent<CameraActivator>();
		camOnOff.webCam = background;
		// The darkness sprite is the only object the camera activator is told to disable.
		camOnOff.objectsToDisable = new[] { darkness };
		GameObject location = Label("Location", g, 0f, 480f).gameObject;
		location.AddComponent<LocationService>().label = location.GetComponent<UILabel>();
		// The move detector on the player is built before the interface, so its text label is
		// attached here instead.
		player.GetComponent<MoveDetector>().textData = Label("MoveData", g, -700f, 200f);
		GameObject noAds = Button("NoAds", g, 800f, 300f, "no_ads_button");
		noAds.AddComponent<PurchaseClick>().buyId = 3;
		noAds.AddComponent<NoAdsButAnimation>();
		// This no-ads button also carries NoAdsButDestroyer, which the loader's no-ads button does
		// not have.
		noAds.AddComponent<NoAdsButDestroyer>();
		Label("Label", noAds.transform, 0f, 0f).gameObject.AddComponent<NoAdsText>();
		// The menu row sits at the bottom of the game screen, with buttons 300 units apart from
		// -450 to 450.
		Transform menu = Obj("Menu", g, 0f, -480f).transform;
		GameObject menuProfile = Button("Profile", menu, -450f, 0f, "menu_profile");
		menuProfile.AddComponent<AvatarBut>();
		GameObject menuWeapons = Button("Weapons", menu, -150f, 0f, "menu_weapons");
		menuWeapons.AddComponent<WeaponNaviBut>();
		GameObject menuBestiary = Button("Bestiary", menu, 150f, 0f, "menu_bestiary");
		menuBestiary.AddComponent<BestiaryNaviBut>();
		GameObject menuShop = Button("Shop", menu, 450f, 0f, "menu_shop");
		menuShop.AddComponent<ShopNaviBut>();

		// Gold and plasma counters, hidden while an alert or the lights show.
		UIPanel money = Panel("Money", ui, 1f);
		// The visibility script sits on the money panel's own object, alongside the panel whose
		// alpha gates taps on the counters.
		money.gameObject.AddComponent<PlasmaGoldVisibility>();
		GameObject gold = Button("Gold", money.transform, 500f, 480f, "gold_counter");
		GameObject plasma = Button("Plasma", money.transform, 250f, 480f, "plasma_counter");
		Label("Count", gold.transform, 0f, 0f).gameObject.AddComponent<GoldCountScript>();
		Label("Count", plasma.transform, 0f, 0f).gameObject.AddComponent<PlasmaCountScript>();

		// The Christmas lights behind the big radar and the alerts.
		UIPanel lights = Panel("Lights", ui, 0f);
		lights.gameObject.AddComponent<ChristmasIlluminVisibility>();
		ChristmasIllumineAlphaAni ani = lights.gameObject.AddComponent<ChristmasIllumineAlphaAni>();
		ani.audio = music;
		ani.texY = new[] { Obj("Yellow", lights.transform).AddComponent<UITexture>() };
		ani.texR = new[] { Obj("Red", lights.transform).AddComponent<UITexture>() };
		ani.texG = new[] { Obj("Green", lights.transform).AddComponent<UITexture>() };

		// The navigator over every menu screen.
		UIPanel navigator = Panel("Navigator", ui, 0f);
		navigator.gameObject.AddComponent<NavigatorPanelPlacerUpdater>();
		Transform n = navigator.transform;
		Button("Back", n, -850f, 0f, "back_button").AddComponent<UIBackBut>();
		GameObject naviProfile = Button("Profile", n, -500f, 0f, "navi_profile");
		naviProfile.AddComponent<ProfileNaviBut>();
		naviProfile.AddComponent<ProfileNaviColor>();
		Label("Label", naviProfile.transform, 0f, -60f).gameObject.AddComponent<ProfileText>();
		GameObject naviWeapons = Button("Weapons", n, -250f, 0f, "navi_weapons");
		naviWeapons.AddComponent<WeaponNaviBut>();
		naviWeapons.AddComponent<WeaponsNaviColor>();
		Label("Label", naviWeapons.transform, 0f, -60f).gameObject.AddComponent<WeaponsText>();
		GameObject naviBestiary = Button("Bestiary", n, 0f, 0f, "navi_bestiary");
		naviBestiary.AddComponent<BestiaryNaviBut>();
		naviBestiary.AddComponent<BestiaryNaviColor>();
		GameObject naviShop = Button("Shop", n, 250f, 0f, "navi_shop");
		naviShop.AddComponent<ShopNaviBut>();
		naviShop.AddComponent<ShopNaviColor>();
		Label("Label", naviShop.transform, 0f, -60f).gameObject.AddComponent<ShopText>();
		GameObject naviSettings = Button("Settings", n, 500f, 0f, "navi_settings");
		naviSettings.AddComponent<SettingsNaviBut>();
		naviSettings.AddComponent<SettingsNaviColor>();

		// Profile.
		UIPanel profile = Panel("Profile", ui, 0f);
		Transform p = profile.transform;
		GameObject avatar = Obj("Avatar", p, -500f, 100f);
		UITexture avatarTex = avatar.AddComponent<UITexture>();
		// The avatar texture is 300 by 300, matching its collider, and the aspect script is given
		// the same size of 300. The mask clipper is given 100.
		avatarTex.width = avatarTex.height = 300;
		avatar.AddComponent<BoxCollider>().size = new Vector3(300f, 300f, 1f);
		avatar.AddComponent<AvatarImageReceiver>();
		avatar.AddComponent<AvatarImageAspect>().size = 300;
		avatar.AddComponent<TextureMaskClipper>().size = 100f;
		avatar.AddComponent<AvatarClick>();
		Sprite("Edit", avatar.transform, 120f, -120f, "edit_button").gameObject.AddComponent<AvatarEditButShow>();
		profile.gameObject.AddComponent<AvatarResourcesLoader>();
		Label("Title", p, 0f, 400f).gameObject.AddComponent<ProfileText>();
		Label("YourName", p, 0f, 250f).gameObject.AddComponent<YourNameText>();
		Label("Name", p, 0f, 200f).gameObject.AddComponent<UserNameText>();
		Label("YourStats", p, 0f, 100f).gameObject.AddComponent<YourStatsText>();
		Label("LocationTitle", p, 0f, 0f).gameObject.AddComponent<LocationText>();
		Label("City", p, 300f, 0f).gameObject.AddComponent<CityText>();
		Label("GhostsCaught", p, 0f, -100f).gameObject.AddComponent<GhostCaughtText>();
		// The info line is a label with a collider and a rotating arrow child, so it can be tapped
		// like a button.
		GameObject infoBut = Label("Info", p, 0f, -200f).gameObject;
		infoBut.AddComponent<InfoText>();
		infoBut.AddComponent<BoxCollider>();
		infoBut.AddComponent<RotateChild>().child = Sprite("Arrow", infoBut.transform, 100f, 0f, "arrow").transform;

		// Weapons.
		UIPanel weapons = Panel("Weapons", ui, 0f);
		Transform w = weapons.transform;
		WeaponsDataSetter data = weapons.gameObject.AddComponent<WeaponsDataSetter>();
		Label("Name", w, 0f, 350f).gameObject.AddComponent<BlasterNameText>();
		Button("Left", w, -700f, 100f, "arrow_left").AddComponent<LeftButClick>();
		Button("Right", w, 700f, 100f, "arrow_right").AddComponent<RightButClick>();
		Transform topLeft = Obj("ViewTopLeft", w, -400f, 300f).transform;
		Transform bottomRight = Obj("ViewBottomRight", w, 400f, -100f).transform;
		Label("CooldownTitle", w, -300f, -150f).gameObject.AddComponent<CulldownText>();
		// The weapons data setter gets each value label directly; the title labels beside them
		// carry only their text scripts.
		data.cdTime = Label("Cooldown", w, 0f, -150f);
		data.cdUpg = Label("CooldownUpgrade", w, 150f, -150f);
		Label("ChargesTitle", w, -300f, -200f).gameObject.AddComponent<MaximumChargesText>();
		data.chCnt = Label("Charges", w, 0f, -200f);
		data.chUpg = Label("ChargesUpgrade", w, 150f, -200f);
		Label("UpgradeCostTitle", w, -300f, -250f).gameObject.AddComponent<UpgradeCostText>();
		data.upgCostGold = Label("UpgradeCostGold", w, 0f, -250f);
		data.upgCostPlasma = Label("UpgradeCostPlasma", w, 150f, -250f);
		data.progress = Sprite("UpgradeLevel", w, 0f, -300f, "upgrade_progress");
		weapons.gameObject.AddComponent<WeaponUpgrader>();
		GameObject upgrade = Button("Upgrade", w, 0f, -400f, "upgrade_button");
		upgrade.AddComponent<UpgradeWeaponBut>();
		GameObject select = Button("Select", w, 400f, -400f, "select_button");
		select.AddComponent<SelectWeaponBut>().label = Label("Label", select.transform, 0f, 0f);
		Label("Label", upgrade.transform, 0f, 0f).gameObject.AddComponent<UpgradeText>();
		data.upgradeButton = upgrade.transform;
		// Prices are indexed by weapon id. The loop starts at 1, so weapon 0 has no buy button and
		// buy[0] stays null; Buy1 costs 45 and Buy2 costs 90. Both buy buttons share the upgrade
		// button's position.
		int[] prices = { 0, 45, 90 };
		Transform[] buy = new Transform[3];
		for (int i = 1; i <= 2; i++)
		{
			GameObject b = Button("Buy" + i, w, 0f, -400f, "buy_button");
			BuyWeaponClick click = b.AddComponent<BuyWeaponClick>();
			click.id = i;
			click.cost = prices[i];
			click.upgradeBut = upgrade.transform;
			// The same price goes to both the click handler and the label's cost, so a price
			// change has to be made in this one array.
			Label("Cost", b.transform, 0f, 0f).gameObject.AddComponent<CostGoldCoins>().cost = prices[i];
			buy[i] = b.transform;
		}
		data.buyWeaponButton1 = buy[1];
		data.buyWeaponButton2 = buy[2];
		Label("NotEnough", w, 0f, -480f).gameObject.AddComponent<NotEnoughMoney>();
		// The viewport looks up the interface camera by the name "UICamera" given in UiRoot. It is
		// given the two corner objects of the weapons screen, which lie 800 by 400 units apart.
		UIViewport viewport = gunCamera.AddComponent<UIViewport>();
		viewport.sourceCamera = ui.Find("UICamera").GetComponent<Camera>();
		viewport.topLeft = topLeft;
		viewport.bottomRight = bottomRight;
		ui.gameObject.AddComponent<GunModelsHider>().gunCamera = gunCamera;
		// Shows the saved weapon at its start, so it comes after every part that shows it.
		weapons.gameObject.AddComponent<WeaponShow>();

		// Shop.
		UIPanel shop = Panel("Shop", ui, 0f);
		Label("Title", shop.transform, 0f, 400f).gameObject.AddComponent<GoldShopText>();
		Transform scroll = Obj("Scroll", shop.transform).transform;
		scroll.gameObject.AddComponent<UIScrollView>();
		// Products 0 to 4 are spaced 300 units apart from -600. Ids 0 to 2 show gold amounts of
		// 25, 50 and 100, id 3 shows the no-ads text and id 4 the full-pack text, and only ids 3
		// and 4 get a PurchaseDisabler.
		int[] goldCounts = { 25, 50, 100 };
		for (int i = 0; i < 5; i++)
		{
			GameObject item = Button("Product" + i, scroll, -600f + 300f * i, 0f, "shop_item");
			item.AddComponent<PurchaseClick>().buyId = i;
			Label("Price", item.transform, 0f, -80f).gameObject.AddComponent<ShopTextLabel>().id = i;
			UILabel title = Label("Title", item.transform, 0f, 80f);
			if (i < 3)
				title.gameObject.AddComponent<CostGoldCoins>().cost = goldCounts[i];
			else
			{
				title.gameObject.AddComponent(i == 3 ? typeof(NoAdsText) : typeof(FullPackText));
				item.AddComponent<PurchaseDisabler>();
			}
		}
		GameObject restore = Button("Restore", scroll, 0f, -300f, "restore_button");
		restore.AddComponent<RestorePurchasesClick>();
		restore.AddComponent<RestoreButtonDisabler>();
		GameObject offline = Label("Offline", shop.transform, 0f, 300f).gameObject;
		offline.AddComponent<CheckInternetText>();
		offline.AddComponent<InternetAlertCheckerUpdater>();

		// Settings.
		UIPanel settings = Panel("Settings", ui, 0f);
		// Three music buttons with ids 0 to 2 at x -300, 0 and 300.
		for (int i = 0; i < 3; i++)
			Button("Music" + i, settings.transform, -300f + 300f * i, 200f, "music_style").AddComponent<MusicTestClick>().id = i;
		Button("Sound", settings.transform, 0f, 0f, "sound_button").AddComponent<SoundTestClick>();
		Button("DontShowLevelUp", settings.transform, 0f, -200f, "Bubble_can't_catch_ok@3x").AddComponent<DontShowLevelUp>();

		// Bestiary: one donor row that the list clones for every ghost.
		UIPanel bestiary = Panel("Bestiary", ui, 0f);
		// Only one Row is built under the table; the Garmoshka list receives it as donorRow, and
		// the need-catch label is handed over as well.
		Transform bestiaryScroll = Obj("Scroll", bestiary.transform).transform;
		bestiaryScroll.gameObject.AddComponent<UIScrollView>();
		GameObject table = Obj("Table", bestiaryScroll, 0f, 300f);
		table.AddComponent<UITable>();
		Garmoshka list = table.AddComponent<Garmoshka>();
		Transform row = Obj("Row", table.transform).transform;
		GameObject key = Button("Key", row, -700f, 0f, "row_key");
		key.AddComponent<BestiaryNewItemChecker>();
		key.AddComponent<UICenterOnClick>();
		Sprite("Background", key.transform, 0f, 0f, "row_background");
		Sprite("New", key.transform, 40f, 40f, "new_marker");
		Label("Name", row, -400f, 0f);
		Transform info = Obj("Info", row).transform;
		UITexture picture = Obj("Picture", info, 0f, 0f).AddComponent<UITexture>();
		picture.width = picture.height = 120;
		Label("Type", info, 200f, 40f);
		Label("State", info, 200f, 0f);
		Label("Rarity", info, 200f, -40f);
		Label("Count", info, 500f, 40f);
		Label("Description", info, 500f, 0f);
		list.donorRow = row;
		GameObject needCatch = Label("NeedCatch", bestiary.transform, 0f, 0f).gameObject;
		needCatch.AddComponent<NeeedCatchGhostText>();
		list.needCatchLabel = needCatch.transform;
		Label("Caught", bestiary.transform, 700f, 400f).gameObject.AddComponent<CatchedCountLabelText>();

		// Achievements: one donor row that the list clones.
		UIPanel achievements = Panel("Achievements", ui, 0f);
		Transform achScroll = Obj("Scroll", achievements.transform).transform;
		achScroll.gameObject.AddComponent<UIScrollView>();
		GameObject achTable = Obj("Table", achScroll, 0f, 300f);
		achTable.AddComponent<UITable>();
		Transform achRow = Obj("Row", achTable.transform).transform;
		Transform achFrame = Sprite("Frame", achRow, 0f, 0f, "achievement_frame").transform;
		Sprite("Progress", achFrame, 0f, -40f, "achievement_progress");
		Label("Title", achRow, 0f, 30f);
		achTable.AddComponent<AchievementsLoader>().achieveDonor = achRow;

		// Alerts, shown by scale over the screens.
		Transform noInternet = Obj("NoInternetAlert", ui).transform;
		// The alert is given its own transform as root.
		noInternet.gameObject.AddComponent<NoInternetAlert>().root = noInternet;
		Label("Text", noInternet, 0f, 50f).gameObject.AddComponent<CheckInternetText>();
		GameObject noInternetOk = Button("Ok", noInternet, 0f, -150f, "ok_button");
		noInternetOk.AddComponent<NoInternetAlertClose>();
		Label("Label", noInternetOk.transform, 0f, 0f).gameObject.AddComponent<OkText>();

		Transform lowPower = Obj("LowPowerAlert", ui).transform;
		lowPower.gameObject.AddComponent<LowPowerAlert>();
		Label("Text", lowPower, 0f, 150f).gameObject.AddComponent<HasNoChargeText>();
		Button("Close", lowPower, 300f, 250f, "close_button").AddComponent<LowPowerAlertCloseBut>();
		GameObject rechargeGold = Button("RechargeForGold", lowPower, -200f, -100f, "recharge_gold");
		BuyRechargeForGoldBut forGold = rechargeGold.AddComponent<BuyRechargeForGoldBut>();
		// A recharge costs 5 gold or 50 plasma, and each button is given the alert as root plus
		// its own cost label.
		forGold.cost = 5;
		forGold.root = lowPower;
		forGold.costLabel = Label("Cost", rechargeGold.transform, 0f, 0f);
		GameObject rechargePlasma = Button("RechargeForPlasma", lowPower, 200f, -100f, "recharge_plasma");
		BuyRechargeForPlasmaBut forPlasma = rechargePlasma.AddComponent<BuyRechargeForPlasmaBut>();
		forPlasma.cost = 50;
		forPlasma.root = lowPower;
		forPlasma.costLabel = Label("Cost", rechargePlasma.transform, 0f, 0f);
		Label("NotEnough", lowPower, 0f, -250f).gameObject.AddComponent<NotEnoughGoldText>();

		Transform cantCatch = Obj("CantCatchAlert", ui).transform;
		cantCatch.gameObject.AddComponent<ShowCantCatchAlert>();
		Label("Text", cantCatch, 0f, 150f).gameObject.AddComponent<YouCantCatchText>();
		GameObject dontShow = Button("DontShow", cantCatch, 0f, 0f, "Bubble_can't_catch_ok@3x");
		dontShow.AddComponent<DontShowGhostAlertClick>();
		Label("Label", dontShow.transform, 0f, 0f).gameObject.AddComponent<DontShowAgainText>();
		GameObject cantOk = Button("Ok", cantCatch, -200f, -200f, "ok_button");
		cantOk.AddComponent<CantCatchAlertOkBut>();
		Label("Label", cantOk.transform, 0f, 0f).gameObject.AddComponent<OkText>();
		GameObject cantShop = Button("ToShop", cantCatch, 200f, -200f, "shop_button");
		cantShop.AddComponent<CantCatchAlertToShopBut>();
		Label("Label", cantShop.transform, 0f, 0f).gameObject.AddComponent<ShopText>();

		Transform upgradePopup = Obj("UpgradePopup", ui).transform;
		// Starts at scale zero, and so does the exit alert. Program's Tap refuses objects whose
		// world scale x is zero, so their buttons cannot be tapped until something scales them up.
		upgradePopup.localScale = Vector3.zero;
		upgradePopup.gameObject.AddComponent<UpgradeWeaponPopup>();
		Label("Text", upgradePopup, 0f, 200f).gameObject.AddComponent<DoYuoWantUpgradeText>();
		// The popup's value labels are given to the weapons data setter built with the Weapons
		// screen, not to the popup's own script.
		data.popupCdUpgrade = Label("CooldownUpgrade", upgradePopup, 0f, 100f);
		data.popupChUpgrade = Label("ChargesUpgrade", upgradePopup, 0f, 50f);
		GameObject upGold = Button("ForGold", upgradePopup, -200f, -100f, "upgrade_gold");
		upGold.AddComponent<BuyUpgradeForGoldBut>();
		data.popupCostGold = Label("Cost", upGold.transform, 0f, 0f);
		GameObject upPlasma = Button("ForPlasma", upgradePopup, 200f, -100f, "upgrade_plasma");
		upPlasma.AddComponent<BuyUpgradeForPlasmaBut>();
		data.popupCostPlasma = Label("Cost", upPlasma.transform, 0f, 0f);
		Button("Close", upgradePopup, 300f, 250f, "close_button").AddComponent<CloseUpgradeWeaponPopup>();

		Transform exit = Obj("ExitAlert", ui).transform;
		exit.localScale = Vector3.zero;
		exit.gameObject.AddComponent<ExitAlert>();
		Label("Text", exit, 0f, 100f).gameObject.AddComponent<ExitLabelText>();
		Button("Yes", exit, -200f, -100f, "yes_button").AddComponent<ExitYesBut>();
		GameObject exitNo = Button("No", exit, 200f, -100f, "no_button");
		exitNo.AddComponent<ExitNoBut>();
		Label("Label", exitNo.transform, 0f, 0f).gameObject.AddComponent<NoText>();

		Transform levelUp = Obj("LevelUpAlert", ui).transform;
		levelUp.gameObject.AddComponent<ShowLevelUpAlert>();
		Label("Text", levelUp, 0f, 100f).gameObject.AddComponent<LevelUpText>();
		GameObject levelUpOk = Button("Ok", levelUp, 0f, -150f, "ok_button");
		// The level-up alert's OK button uses the same script as the can't-catch alert's OK
		// button.
		levelUpOk.AddComponent<CantCatchAlertOkBut>();
		Label("Label", levelUpOk.transform, 0f, 0f).gameObject.AddComponent<OkText>();

		Transform wait = Obj("WaitAlert", ui).transform;
		wait.gameObject.AddComponent<WaitAlert>().root = wait;
		Label("Text", wait, 0f, 0f).gameObject.AddComponent<PleaseWaitText>();
		Button("Close", wait, 300f, 150f, "close_button").AddComponent<WaitAlertClose>();

		// No alert from here on is handed to the back-button checker; it gets only the six alerts
		// assigned below.
		GameObject noCamera = Obj("NoCameraAlert", ui);
		noCamera.AddComponent<NoAuthCamAlert>();
		Label("Text", noCamera.transform, 0f, 0f).gameObject.AddComponent<NoCameraFoundText>();

		back.noInternetAlert = noInternet;
		back.lowPowerAlert = lowPower;
		back.cantCatchGhostAlert = cantCatch;
		back.buyUpgradeAlert = upgradePopup;
		back.exitAlert = exit;
		back.levelUpAlert = levelUp;

		// Every screen panel is handed to the switcher, but none of the alerts is.
		switcher.game = game;
		switcher.profile = profile;
		switcher.weapons = weapons;
		switcher.shop = shop;
		switcher.settings = settings;
		switcher.bestiary = bestiary;
		switcher.navigator = navigator;
		switcher.achievements = achievements;

		// The paid edition's switch, on only in that edition's build.
		PaidVersionActivator paid = Obj("PaidVersion", ui).AddComponent<PaidVersionActivator>();
		paid.gameObject.SetActive(PaidEdition);
		// These are the no-ads button, the four game-screen menu buttons, the can't-catch alert's
		// shop and OK buttons, and the two money counters.
		paid.noAdsButtons = new[] { noAds };
		paid.uiProfileBut = menuProfile.transform;
		paid.uiWeaponBut = menuWeapons.transform;
		paid.uiBestiaryBut = menuBestiary.transform;
		paid.uiShopBut = menuShop.transform;
		paid.cantCatchShopBut = cantShop.transform;
		paid.cantCatchOkBut = cantOk.transform;
		paid.plasmaCountBut = plasma.transform;
		paid.goldCountBut = gold.transform;
	}
}
