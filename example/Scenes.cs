/*
 * Builds every scene in code: Register maps each scene name to a builder in Engine.scenes, reads
 * the level-status text once, and stores template objects and materials in Resources. Each builder
 * creates GameObjects through Make and wires their components' public fields directly. Menu and
 * HUD objects sit in a band 100 units below the world (y minus 100), where each scene's GUI camera
 * looks. Register must run before any builder, because BuildScreen2, BuildLevel and the
 * IconStation lookup read what it stores.
 */
using System;
using System.IO;
using UnityEngine;

public static class Scenes {

	/// <summary>
	/// One instance is shared by the level select, which splits it into unlock flags, and by each
	/// level's LevelUnLocker.
	/// </summary>
	static TextAsset levelStatus;

	public static void Register() {
		Engine.scenes["Screen1"] = BuildScreen1;
		Engine.scenes["Screen2"] = BuildScreen2;
		Engine.scenes["Screen3"] = BuildScreen3;
		// All seven level names build the same scene, and BuildLevel tells them apart only by
		// Application.loadedLevelName.
		foreach (string level in new[] { "Game", "Game1", "Game2", "Game3", "Game4", "Game5", "Game6" }) Engine.scenes[level] = BuildLevel;
		// The path is resolved against the app base directory, not the working directory, which
		// the tests move to a temp folder on each run; ReadAllText throws if the file is absent.
		levelStatus = new TextAsset { text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "src/Assets/LevelStatus.txt")) };
		Resources.Add("Music_intro", Make("Music_intro", null, Vector3.zero, typeof(AudioSource), typeof(ON)));
		Resources.Add("Respavn", Make("Respavn", null, Vector3.zero, typeof(Respawn)));
		// Template passenger with a null door, so its AI has no exit object until one is assigned.
		Resources.Add("man", Passenger(null, Vector3.zero, null));
		// The road surface in a level takes one of these named materials; the tests expect it to
		// end up with a clone of the alpha one.
		Resources.Add("surfaceMaterial", new Material { name = "surfaceMaterial" });
		Resources.Add("surfaceAlphaMaterial", new Material { name = "surfaceAlphaMaterial" });
		GameObject icon = Make("IconStation", null, Vector3.zero, typeof(SpriteRenderer), typeof(IconStation));
		// The label is a child of the icon, and IconStation.text points at its TextMesh, which is
		// where the station names appear.
		icon.GetComponent<IconStation>().text = Make("label", icon, Vector3.zero, typeof(TextMesh)).GetComponent<TextMesh>();
		Resources.Add("IconStation", icon);
	}

	/// <summary>
	/// Parent is set before localPosition, so the position is relative to the parent; with no
	/// parent it is a world position. Example: the door at (1.5, 0, 0) under the body at (-2, 0, 0)
	/// ends up at world x -0.5.
	/// </summary>
	static GameObject Make(string name, GameObject parent, Vector3 position, params Type[] types) {
		GameObject g = new GameObject(name, types);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = position;
		return g;
	}

	/// <summary>
	/// Takes GUI coordinates and shifts y by -100 into the GUI band, so Gui("play_bt", 0, 0) sits
	/// at (0, -100, 0), straight in front of the GUI camera at (0, -100, -10). Every GUI item gets
	/// a SpriteRenderer, a Collider and a Button.
	/// </summary>
	static GameObject Gui(string name, float x, float y, float z = 0) {
		return Make(name, null, new Vector3(x, y - 100, z), typeof(SpriteRenderer), typeof(Collider), typeof(Button));
	}

	/// <summary>
	/// Uses the same -100 offset as Gui but is for display only: it gets no collider or Button, and
	/// the caller decides whether it starts visible.
	/// </summary>
	static SpriteRenderer Sprite(string name, float x, float y, bool enabled) {
		SpriteRenderer s = Make(name, null, new Vector3(x, y - 100, 0), typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		s.enabled = enabled;
		return s;
	}

	static Camera GuiCamera() {
		return Make("GUICamera", null, new Vector3(0, -100, -10), typeof(Camera)).GetComponent<Camera>();
	}

	/// <summary>
	/// z -2 puts the fader between the GUI camera at z -10 and the GUI sprites at z 0; the text is
	/// a child, so it moves with the fader.
	/// </summary>
	static ScreenFader Fader() {
		ScreenFader f = Make("fader", null, new Vector3(0, -100, -2), typeof(Renderer), typeof(ScreenFader)).GetComponent<ScreenFader>();
		f.text = Make("fader_text", f.gameObject, Vector3.zero, typeof(Renderer), typeof(TextMesh));
		f.fadeSpeed = 2;
		f.fadeState = ScreenFader.FadeState.Out;
		return f;
	}

	static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}

	/// <summary>
	/// The object is named after the script type, e.g. "Screen1", and carries an AudioSource beside
	/// the script.
	/// </summary>
	static T ScreenScript<T>() where T : Component {
		return Make(typeof(T).Name, null, Vector3.zero, typeof(AudioSource), typeof(T)).GetComponent<T>();
	}

	static void BuildScreen1() {
		Screen1 s = ScreenScript<Screen1>();
		s.Butt = Clip("button");
		s.GUICam = GuiCamera();
		s.screenFader = Fader();
		Gui("play_bt", 0, 0);
	}

	static void BuildScreen2() {
		LevelContainer lc = Make("LevelContainer", null, Vector3.zero, typeof(LevelContainer)).GetComponent<LevelContainer>();
		lc.levelsSprite = new GameObject[6];
		lc.lockSprites = new SpriteRenderer[3];
		// Three slots per page: x = 3*(i%3) - 3 gives -3, 0, 3 for Level1-3 and again for
		// Level4-6, so the two pages share the same places.
		for (int i = 0; i < 6; i++) lc.levelsSprite[i] = Gui("Level" + (i + 1), 3 * (i % 3) - 3, 0);
		// Three locks at the same x positions as one page of levels.
		for (int i = 0; i < 3; i++) lc.lockSprites[i] = Sprite("lock" + (i + 1), 3 * i - 3, 0, true);
		// Split always returns at least one element, so index 0 exists even for empty text; only
		// that first entry is copied into levelStatus, and the other five start at "0".
		lc.levelStatusUnLock = levelStatus.text.Split('|');
		lc.levelStatus = new[] { lc.levelStatusUnLock[0], "0", "0", "0", "0", "0" };
		lc.arrowR = Gui("ArrowR", 6, 0);
		lc.arrowL = Gui("ArrowL", -6, 0);
		// The left arrow starts hidden because the first page is showing.
		lc.arrowL.SetActive(false);
		Gui("MoreGames", 0, -3);
		Screen2 s = ScreenScript<Screen2>();
		s.Butt = Clip("button");
		s.GUICam = GuiCamera();
		s.screenFader = Fader();
	}

	static void BuildScreen3() {
		Screen3 s = ScreenScript<Screen3>();
		s.Butt = Clip("button");
		s.GUICam = GuiCamera();
		s.screenFader = Fader();
		Gui("back_bt", -2, -3);
		Gui("ok_bt", 2, -3);
	}

	static void BuildLevel() {
		Control c = Make("Control", null, Vector3.zero, typeof(AudioSource), typeof(Control), typeof(TakeScreenshot)).GetComponent<Control>();
		c.sound_door = Clip("door");
		c.Butt = Clip("button");
		c.Toot = Clip("toot");
		c.GUICam = GuiCamera();
		c.screenFader = Fader();
		// Invisible 20 by 12 collider just behind the GUI plane, spanning x -10 to 10 and y -106
		// to -94.
		Make("panel", null, new Vector3(0, -100, 1), typeof(Collider)).GetComponent<Collider>().size = new Vector3(20, 12, 0.1f);
		// Pause-menu and door buttons at z 3 start with hidden renderers and are handed to
		// Control; the tests see resume_btn shown after pausing and open_door shown at a station.
		c.resume = Gui("resume_btn", -1.5f, 0, 3);
		c.quit = Gui("quit_btn", 1.5f, 0, 3);
		c.openDoor = Gui("open_door", 0, -3, 3);
		c.resume.renderer.enabled = c.quit.renderer.enabled = c.openDoor.renderer.enabled = false;
		// The acceleration button's collider becomes a 1 by 4.2 strip: centred at y -100.5, it
		// spans -102.6 to -98.4.
		Gui("acceleration_btn", 4, -0.5f).GetComponent<Collider>().size = new Vector3(1, 4.2f, 1);
		Gui("stop_btn", 4, -4);
		Gui("camera_btn", -5, 3);
		Gui("toot_btn", -5, 1.5f);
		Gui("pause_btn", 5, 4);
		// Child of the GUI camera, so local (5, -2.5, 10) lands at world (5, -102.5, 0), on the
		// GUI plane.
		c.Icon_acceleration = Make("lever", c.GUICam.gameObject, new Vector3(5, -2.5f, 10), typeof(SpriteRenderer));
		// The -100 offset is written out by hand here: this is GUI (-5, -4).
		c.scoreText = Make("score", null, new Vector3(-5, -104, 0), typeof(TextMesh)).GetComponent<TextMesh>();
		c.scoreText.text = "0";
		c.spriteLevelCompl = Sprite("level_complete", 0, 2, true).gameObject;
		c.spriteLevelCompl.SetActive(false);

		Train train = Make("Train", null, Vector3.zero, typeof(AudioSource), typeof(Train)).GetComponent<Train>();
		train.control = c;
		train.Pointer = Sprite("speed_pointer", -3, -4, true).gameObject;
		// c.Train must exist before Car runs, because each car copies it; the cabin, main camera
		// and door are its children and move with it.
		c.Train = Make("body", null, new Vector3(-2, 0, 0), typeof(Renderer));
		c.Cabin = Make("Cabin", c.Train, Vector3.zero, typeof(Renderer));
		c.cam = Make("Main Camera", c.Train, Vector3.zero, typeof(Camera)).GetComponent<Camera>();
		GameObject door = Make("door", c.Train, new Vector3(1.5f, 0, 0), typeof(Collider));
		// The engine targets itself. The last car starts 20 units behind and targets the engine,
		// with trainDistCorrector equal to that 20-unit gap.
		trainCar engine = Car("PLAYER", -2, 0, c, train);
		engine.engine = true;
		engine.target = engine.gameObject;
		trainCar last = Car("car1", -2, -20, c, train);
		last.target = engine.gameObject;
		last.trainDistCorrector = 20;
		// Thirty 2 by 2 track points at z = 10 + 20i, from 10 to 590.
		for (int i = 0; i < 30; i++) Box(Make("point" + i, null, new Vector3(0, 0, 10 + 20 * i), typeof(Collider), typeof(GizmoPoint)), 2, 2);

		GameObject station = Make("Station1", null, new Vector3(6, 0, 450), typeof(StationInfo));
		station.GetComponent<StationInfo>().nameStation = "Central";
		station.GetComponent<StationInfo>().nameSt2 = "";
		GameObject platform = Make("platform", station, Vector3.zero, typeof(Renderer));
		// Exit sits at local x -6 inside the station at x 6, so its world position (0, 0, 450)
		// lies on the track line x 0.
		Exit exit = Box(Make("Exit", platform, new Vector3(-6, 0, 0), typeof(Collider), typeof(Exit)), 6, 1).GetComponent<Exit>();
		exit.trainStart = engine.gameObject;
		exit.trainEnd = last.gameObject;
		PeopleSpawn people = Make("people", station, Vector3.zero, typeof(PeopleSpawn)).GetComponent<PeopleSpawn>();
		// Five passengers at world x 5 and z 454 to 466 in steps of 3, each with the train's door
		// as exit.
		for (int i = 0; i < 5; i++) Passenger(people.gameObject, new Vector3(-1, 0, 4 + 3 * i), door);
		// Trigger at z 400, 50 units before the station, handing the PeopleSpawn to TriggerPeople.
		Box(Make("trigger_people", null, new Vector3(0, 0, 400), typeof(Collider), typeof(TriggerPeople)), 6, 1).GetComponent<TriggerPeople>().pS = people;

		// Signal 100 units down the track; mat keeps the renderer's material so its texture can be
		// swapped between red, green and gray.
		SemaforManager semafor = Box(Make("semafor", null, new Vector3(0, 0, 100), typeof(Renderer), typeof(Collider), typeof(SemaforManager)), 6, 1).GetComponent<SemaforManager>();
		semafor.mat = semafor.renderer.material;
		semafor.red = new Texture { name = "red" };
		semafor.green = new Texture { name = "green" };
		semafor.gray = new Texture { name = "gray" };

		ControlAddon addon = Make("ControlAddon", null, Vector3.zero, typeof(ControlAddon)).GetComponent<ControlAddon>();
		// Warning and failure sprites start hidden; three of them share (0, 2) with
		// level_complete.
		addon.engine = Sprite("engine_warning", 0, 4, false);
		addon.engineFailed = Sprite("engine_failed", 0, 2, false);
		addon.stationFailed = Sprite("station_failed", 0, 2, false);
		addon.stopFailed = Sprite("stop_failed", 0, 2, false);
		Make("LevelUnLocker", null, Vector3.zero, typeof(LevelUnLocker)).GetComponent<LevelUnLocker>().tA = levelStatus;

		MapStation map = Make("map", null, new Vector3(-7, -102, 0), typeof(MapStation)).GetComponent<MapStation>();
		// Station records are separated by '*' and fields by '|', giving two stations, Central and
		// Park.
		map.kmData = "0|Central|0*1|Park|80";
		map.trPlayer = engine.transform;
		// Reads the icon template that Register stored under "IconStation".
		map.prefPointStation = (GameObject)Resources.Load("IconStation", typeof(GameObject));
		map.lineSpr = Sprite("map_line", -7, -2, true);
		map.trainSpr = Sprite("map_train", -7, -2, true);
		// Only the level named "Game" saves map data and targets one station; every other level
		// targets 10.
		map.saveData = Application.loadedLevelName == "Game";
		map.targetStations = map.saveData ? 1 : 10;

		Make("building", null, new Vector3(15, 0, 250), typeof(Renderer), typeof(Hide));
		LANRIDORHeyzap heyzap = Make("Heyzap", null, Vector3.zero, typeof(LANRIDORHeyzap)).GetComponent<LANRIDORHeyzap>();
		heyzap.banner = heyzap.bannerIsBottom = true;
		Make("AdMob", null, Vector3.zero, typeof(AdMobPlugin), typeof(NewAdMob));
		GameObject road = Make("road", null, Vector3.zero, typeof(MarkerScript));
		// The child SurfaceScript reads these settings; the tests expect the alpha material with
		// alpha 0.5 on the surface.
		road.GetComponent<MarkerScript>().objectScript = new ObjectScript { materialType = 1, surfaceOpacity = 0.5f };
		Make("surface", road, Vector3.zero, typeof(Renderer), typeof(SurfaceScript));
	}

	/// <summary>
	/// Sets width and depth with a fixed height of 4, and returns the same object so calls can
	/// chain.
	/// </summary>
	static GameObject Box(GameObject g, float width, float depth) {
		g.GetComponent<Collider>().size = new Vector3(width, 4, depth);
		return g;
	}

	/// <summary>
	/// Each car gets a 2 by 2 box collider and links to the Control, the Train script and the body
	/// object.
	/// </summary>
	static trainCar Car(string name, float x, float z, Control c, Train train) {
		trainCar car = Box(Make(name, null, new Vector3(x, 0, z), typeof(Collider), typeof(trainCar)), 2, 2).GetComponent<trainCar>();
		car.control = c;
		car.trainScr = train;
		car.Train = c.Train;
		return car;
	}

	static GameObject Passenger(GameObject parent, Vector3 position, GameObject door) {
		GameObject man = Make("man", parent, position, typeof(Renderer), typeof(Collider), typeof(AI), typeof(CharHit));
		man.GetComponent<AI>().exitObj = door;
		return man;
	}
}
