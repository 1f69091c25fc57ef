// The start: plays the engine's part. It builds each scene from the real scripts with their inspector
// fields set, reads a player's commands from standard input, runs the frames and prints what it did.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Animator bool names that show prints after an object's position, each one only when that
	/// bool is true on the object's Animator.
	/// </summary>
	static string[] animations = { "info", "point", "cadeau", "gameover", "win" };

	public static void Main ()
	{
		// Makes float.Parse and number printing use a dot as the decimal mark on any system
		// locale, so "wait 2.7" and the printed positions read the same everywhere.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		// Level loads asked for by the scripts are finished in Engine.Step, which clears the scene
		// and calls back here to build the new one.
		Engine.loader = Load;
		Application.loadedLevelName = "menu";
		// The first scene is built directly, without a frame, so the menu exists before the first
		// command is read.
		Load("menu");
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e) {
				// Script methods are reached through MethodInfo.Invoke, which wraps their
				// exceptions in TargetInvocationException, so the inner message is printed
				// instead. A failed command only prints, and the loop goes on with the next line.
				Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
				// Clears the pointer flags, since a command that threw midway could leave the
				// button held or released for every later frame.
				Input.held = Input.released = false;
			}
		}
	}
	static void Run (string[] w)
	{
		if (w.Length == 0) return;
		switch (w[0]) {
			case "click":
				GameObject button = Find(w[1]);
				Input.held = true;
				// A click takes two frames: the press frame with the pointer held, then the
				// release frame.
				Engine.Step(() => button.SendMessage("OnMouseDown", null));
				// An optional third word drags the pointer that many pixels along x between press
				// and release. The shift stays on mousePosition, so "click boxColor1 80" then
				// "click boxColor1 20" presses the second time at 80 and releases at 100.
				Input.mousePosition.x += w.Length > 2 ? float.Parse(w[2]) : 0;
				Input.held = false;
				Input.released = true;
				// The release reaches the button only while it is still shown.
				Engine.Step(() => { if (button.activeInHierarchy) button.SendMessage("OnMouseUp", null); });
				Input.released = false;
				Console.WriteLine("clicked " + w[1]);
				break;
			case "hold":
				// Screen pixels, which Camera.ScreenPointToRay maps onto the ground.
				Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
				Input.held = true;
				Frames(float.Parse(w[3]));
				Input.held = false;
				Console.WriteLine("held the pointer at " + w[1] + ", " + w[2] + " for " + w[3] + " s");
				break;
			case "wait":
				Frames(float.Parse(w[1]));
				Console.WriteLine("waited " + w[1] + " s");
				break;
			case "enter":
			case "leave":
				GameObject zone = Find(w[1]);
				Engine.Step(() => {
					// Prefab originals are out of Engine.objects, so this picks the first active
					// clone tagged Cubs; with no cube in the scene the frame throws.
					GameObject cub = Engine.objects.FirstOrDefault(o => o.tag == "Cubs" && o.activeInHierarchy);
					if (cub == null) throw new Exception("no cube");
					// The zone's trigger method gets the cube's Collider as its argument.
					zone.SendMessage(w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", cub.GetComponent<Collider>());
				});
				Console.WriteLine("the cube " + (w[0] == "enter" ? "entered " : "left ") + w[1]);
				break;
			case "send":
				GameObject receiver = Find(w[1]);
				Engine.Step(() => receiver.SendMessage(w[2], null));
				Console.WriteLine("sent " + w[2] + " to " + w[1]);
				break;
			case "pref":
				PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
				Console.WriteLine(w[1] + " = " + w[2]);
				break;
			case "show":
				Console.WriteLine("level: " + Application.loadedLevelName);
				// Each public field of Global with its current value, such as " play=True
				// level=False".
				Console.WriteLine("Global:" + string.Concat(typeof(Global).GetFields().Select(f => " " + f.Name + "=" + f.GetValue(null))));
				foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy)) {
					Animator animator = o.GetComponent<Animator>();
					Renderer renderer = o.GetComponent<Renderer>();
					string line = "  " + o.name + " " + o.transform.position
						+ string.Concat(animations.Where(a => animator != null && animator.GetBool(a)).Select(a => " " + a));
					if (renderer != null) {
						Color c = renderer.material.color;
						// Each channel from 0 to 1 becomes two hex digits: a red of 1 gives 255,
						// "ff"; 0.5 gives 127.5, which rounds to 128, "80".
						line += " #" + string.Concat(new[] { c.r, c.g, c.b }.Select(v => ((int)Math.Round(v * 255)).ToString("x2")));
						// A renderer that is turned off is still printed, marked hidden.
						if (!renderer.enabled) line += " hidden";
					}
					Console.WriteLine(line);
				}
				break;
			default:
				throw new Exception("unknown command " + w[0]);
		}
	}
	static void Frames (float seconds)
	{
		// Runs 60 frames a second: "wait 2.7" runs 162 steps, "wait 0.1" runs 6, and "wait 0.005"
		// rounds 0.3 down to none.
		for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Step(null);
	}
	static GameObject Find (string name)
	{
		GameObject found = GameObject.Find(name);
		// Only objects active in the hierarchy can be clicked or sent to; a hidden or missing one
		// fails the command.
		if (found == null) throw new Exception("no active object " + name);
		return found;
	}

	// Builds the scene of that name, as the engine loads it.
	static void Load (string level)
	{
		// The "level " prefix covers names such as "level 1" and "level bonus"; an unknown name
		// builds nothing but is still printed as loaded.
		if (level == "menu") Menu();
		if (level == "Tuto") {
			new GameObject("Tuto").AddComponent<tuto>();
			// The tutorial's back button stands where a game scene's Retour does.
			Make("Retour", -9, 5, 5, null).AddComponent<boutonRetour>();
		}
		if (level.StartsWith("level ")) Level();
		if (level == "infinity") Infinity();
		Console.WriteLine("loaded " + level);
	}
	/// <summary>
	/// The position is set before the parent, and the parent setter keeps the world position, so x,
	/// y and z are world coordinates, not offsets from the parent.
	/// </summary>
	static GameObject Make (string name, float x, float y, float z, GameObject parent)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		if (parent != null) o.transform.parent = parent.transform;
		return o;
	}
	static void Menu ()
	{
		// Every menu object built below is a descendant of Menu_bg.
		GameObject bg = Make("Menu_bg", 0, 7, 0, null);
		bg.AddComponent<NoDestroy>();
		string[] buttons = { "bouton_play", "bouton_tutorial", "bouton_son", "bouton_son_off", "bouton_info", "bouton_skin", "bouton_store", "bouton_facebook" };
		// Buttons stand 2 units apart from x = -7: bouton_son, the third, is at -3 and
		// bouton_son_off at -1.
		for (int i = 0; i < buttons.Length; i++) Make(buttons[i], 2 * i - 7, 4, 0, bg).AddComponent<bouton>();
		foreach (string panel in new[] { "Info", "Skin", "Store" }) {
			GameObject menu = Make("Menu_" + panel, 20, 7, 0, bg);
			menu.AddComponent<Animator>();
			Make("Retour" + panel, 16, 10, 0, menu).AddComponent<bouton>();
		}
		// Found by name, which works because all its ancestors are active at this point.
		GameObject store = GameObject.Find("Menu_Store");
		GameObject code = Make("CodeSupport", 20, 7, 0, store);
		GameObject cubs = Make("StoreCubs", 20, 7, 0, store);
		// The store's cubes start hidden; RetourCode's script gets both of these objects below.
		cubs.active = false;
		// Inspector fields are set after AddComponent, so Awake, which runs inside it, still sees
		// them unset; Start runs on the next frame and sees them set.
		boutonRetourCode back = Make("RetourCode", 16, 8, 0, code).AddComponent<boutonRetourCode>();
		back.CodeSupport = code;
		back.StoreCubs = cubs;
		GameObject mode = Make("Game_Mode_bg", 0, 7, 5, bg);
		mode.AddComponent<GameModeRetour>();
		Make("Levels_01", -3, 7, 5, mode).AddComponent<boutonGameMode>().bg = bg;
		Make("Infinity_01", 3, 7, 5, mode).AddComponent<boutonGameMode>().bg = bg;
		for (int n = 1; n <= 3; n++) {
			// Level boxes stand at x = 5n - 10: -5, 0 and 5 for levels 1 to 3.
			GameObject box = Make("Level" + n, 5 * n - 10, 7, 10, bg);
			Level level = Make("boxColor" + n, 5 * n - 10, 7, 10, box).AddComponent<Level>();
			level.bg = bg;
			level.NumLevel = n;
			level.Block = Make("Block" + n, 5 * n - 10, 7, 10, box);
		}
		Make("boxBonus", 10, 7, 10, Make("LevelBonus", 10, 7, 10, bg)).AddComponent<LevelBonus>().bg = bg;
	}
	// The camera, the bonus sound, the gift button and the back button of a game scene.
	static GameObject Common ()
	{
		// Tagged MainCamera so that Camera.main finds it, 20 units above the ground origin.
		GameObject camera = Make("Camera", 0, 20, 0, null);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		Make("SonBonus", 0, 0, 0, null).AddComponent<AudioSource>();
		Make("Retour", -9, 5, 5, null).AddComponent<boutonRetour>();
		GameObject gift = Make("Cadeau", 0, 5, 0, null);
		gift.AddComponent<Cadeau>().AnimCadeau = gift.AddComponent<Animator>();
		return gift;
	}
	static GameObject[] Cubs ()
	{
		// Two cube originals, Cub0 and Cub1, taken out of the scene, so only their clones can
		// appear in it.
		GameObject[] cubs = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			cubs[i] = new GameObject("Cub" + i);
			cubs[i].tag = "Cubs";
			cubs[i].AddComponent<Collider>();
			cubs[i].AddComponent<Renderer>();
			cubs[i].AddComponent<MoveCubTouch>();
			Engine.Prefab(cubs[i]);
		}
		return cubs;
	}
	static void Level ()
	{
		Common();
		GameObject map = Make("Map", 0, 0, 0, null);
		map.AddComponent<MoveMap>();
		map.AddComponent<Destroy>();
		GameObject spawn = Make("Spawn", 0, 1, 0, map);
		spawn.AddComponent<SpawnCubs>().cubs = Cubs();
		GameObject wall = Make("Wall", 20, 1, 0, map);
		wall.AddComponent<Renderer>();
		wall.AddComponent<ChangeColor>();
		wall.AddComponent<TeleportMur>().target = spawn.transform;
		Make("Speed", 10, 0, 0, map).AddComponent<Speed>().Map = map;
		// One AddPoint original shared by both pickups.
		GameObject addPoint = Engine.Prefab(new GameObject("AddPoint"));
		foreach (string tag in new[] { "points", "BonusEnd" }) {
			// Point at x = 15, tagged points, and End at x = 60, tagged BonusEnd, both children of
			// the scrolling map.
			GameObject bonus = Make(tag == "points" ? "Point" : "End", tag == "points" ? 15 : 60, 1, 0, map);
			bonus.tag = tag;
			bonus.AddComponent<Renderer>();
			bonus.AddComponent<ChangeColorBonus>();
			AddPointsCub add = bonus.AddComponent<AddPointsCub>();
			add.target = bonus.transform;
			add.AnimPoint = bonus.AddComponent<Animator>();
			add.AnimAddPoint = addPoint;
		}
		Restart restart = Make("Restart", 30, 0, 0, map).AddComponent<Restart>();
		restart.Base = map;
		restart.target = spawn.transform;
		// MapStart has no parent, so it stays at the origin while the map moves.
		restart.target2 = Make("MapStart", 0, 0, 0, null).transform;
	}
	static void Infinity ()
	{
		GameObject gift = Common();
		GameObject map = Make("Map", 0, 0, 0, null);
		map.AddComponent<MoveMapInfinity>();
		map.AddComponent<Destroy>();
		GameObject win = Make("Win", 0, 5, 0, null);
		win.AddComponent<Event>();
		SpawnRooms spawner = Make("SpawnRooms", 30, 0, 0, null).AddComponent<SpawnRooms>();
		spawner.map = map;
		spawner.AnimWin = win.AddComponent<Animator>();
		// 61 slots, with slot 0 left null and rooms filling 1 to 60.
		spawner.rooms = new GameObject[61];
		GameObject addPoint = Engine.Prefab(new GameObject("AddPoint"));
		for (int i = 1; i <= 60; i++) {
			GameObject room = new GameObject("Room" + i);
			// Each room holds a Target at x = -10 and a Goal, with an Arrow, at x = 10.
			Make("Target" + i, -10, 1, 0, room);
			GameObject goal = Make("Goal" + i, 10, 1, 0, room);
			goal.tag = "points";
			goal.AddComponent<Renderer>();
			TeleportTarget target = goal.AddComponent<TeleportTarget>();
			target.AnimPoint = goal.AddComponent<Animator>();
			target.AnimAddPoint = addPoint;
			Make("Arrow", 10, 2, 0, goal);
			// The whole room tree leaves the scene and serves only as an original.
			spawner.rooms[i] = Engine.Prefab(room);
		}
		Make("SpawnCubs2", 0, 0, 0, null).AddComponent<SpawnCubs2>().cubs = Cubs();
		GameObject wall = Make("Wall", -15, 1, 0, null);
		RestartInfinity restart = wall.AddComponent<RestartInfinity>();
		restart.AnimGameOver = wall.AddComponent<Animator>();
		restart.BoutonCadeau = gift;
		// The three buttons share one script.
		Make("Replay", -3, 5, 0, null).AddComponent<boutonReplay>();
		Make("Life", 0, 5, -2, null).AddComponent<boutonReplay>();
		Make("Share", 3, 5, 0, null).AddComponent<boutonReplay>();
	}
}
