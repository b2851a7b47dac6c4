// The start: plays the engine's part. It lays out the build's scenes in code, as their scene files
// would, runs frames of 1/50 s and turns each typed line into what the player does.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	const float Step = 0.02f;
	/// <summary>
	/// The current scene's UI manager; each layout sets it, and a pressed button calls the public
	/// method of the same name on it by reflection, so "Play" in the menu calls
	/// MainMenuUIManager.Play.
	/// </summary>
	static MonoBehaviour ui;
	/// <summary>
	/// Objects that State may list, in the order they were made; each layout clears it first
	/// because the previous scene's objects are gone.
	/// </summary>
	static List<GameObject> shown = new List<GameObject>();

	public static void Main() {
		Console.WriteLine(Scenes());
		// Stops at the end of input, or once a handler has called Application.Quit and so set
		// Engine.quit.
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null;) Console.WriteLine(Play(line));
	}

	// Loads scene 0 and tells what shows.
	public static string Scenes() {
		Engine.SetScenes(("menu", Menu), ("levelselection", Selection), ("scene5", Level), ("scene9", Level), ("scene10", Level));
		Application.LoadLevel(0);
		// LoadLevel only queues the load: the first frame lays out the scene at its end, and the
		// second gives the new scripts Start and Update.
		Run(2);
		return State();
	}

	// A button's name presses it, "back" holds the back key for a frame, "wait N" plays N seconds.
	public static string Play(string line) {
		var word = line.Split(' ');
		var button = GameObject.Find(line);
		// Seconds become frames of Step, so "wait 10" runs 10 / 0.02 = 500 frames.
		if (word[0] == "wait") Run((int)(float.Parse(word[1]) / Step));
		else if (line == "back") { Engine.Hold(KeyCode.Escape, true); Run(1); Engine.Hold(KeyCode.Escape, false); }
		else if (shown.Contains(button) && button.GetComponent<Button>()?.enabled == true) {
			ui.GetType().GetMethod(line).Invoke(ui, null);
			// Two frames, as in Scenes, so that any load the handler asks for has happened and the
			// new scene's scripts have started.
			Run(2);
		}
		else Console.WriteLine("no button " + line + " shows");
		return State();
	}

	static void Run(int frames) {
		for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame(Step);
	}

	/// <summary>
	/// Lists each active object whose Button is enabled or that has no Button at all, as panels
	/// have none, giving for example "menu: MenuPanel Play Help Share sounds; banner" followed by
	/// shows or hidden.
	/// </summary>
	static string State() => Application.loadedLevelName + ": "
		+ string.Join(" ", shown.Where(g => g.activeInHierarchy && g.GetComponent<Button>()?.enabled != false).Select(g => g.name))
		+ "; banner " + (AdsManager.bannerView.shown ? "shows" : "hidden");

	static GameObject Make(string name, GameObject parent = null, bool active = true) {
		var g = new GameObject(name);
		g.transform.SetParent(parent?.transform);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// The panel is listed before its buttons, which are its children and so drop out of State when
	/// it hides.
	/// </summary>
	static GameObject Panel(string name, bool active, params string[] buttons) {
		var panel = Make(name, null, active);
		shown.Add(panel);
		foreach (var b in buttons) AddButton(b, panel);
		return panel;
	}

	static GameObject AddButton(string name, GameObject parent = null) {
		var b = Make(name, parent);
		b.AddComponent<Button>();
		shown.Add(b);
		return b;
	}

	static void Menu() {
		shown.Clear();
		var cam = Make("Main Camera");
		cam.AddComponent<AudioSource>();
		var menu = Make("MainMenuUIManager").AddComponent<MainMenuUIManager>();
		menu.cam = cam;
		menu.MenuPanel = Panel("MenuPanel", true, "Play", "Help", "Share", "sounds");
		menu.HelpPanel = Panel("HelpPanel", false, "HelpScreen");
		menu.QuitPanel = Panel("QuitPanel", false, "No", "Yes");
		Make("Ads").AddComponent<au>();
		ui = menu;
	}

	static void Selection() {
		shown.Clear();
		var selection = Make("LevelSelectionUIManager").AddComponent<LevelSelectionUIManager>();
		AddButton("One");
		// Two to Four start locked: their Button is off and each gets a Lock object as its first
		// child.
		selection.buttons = new[] { "Two", "Three", "Four" }.Select(name => {
			var b = AddButton(name);
			b.GetComponent<Button>().enabled = false;
			Make("Lock", b);
			return b;
		}).ToArray();
		AddButton("Five");
		AddButton("Back");
		selection.Loaders = Panel("LoadingPanel", false);
		selection.ComingSooners = Panel("ComingSoonPanel", false);
		ui = selection;
	}

	/// <summary>
	/// Shared by scene5, scene9 and scene10; the player stands at z = -10 and the detector at the
	/// origin.
	/// </summary>
	static void Level() {
		shown.Clear();
		var player = Make("Player");
		player.tag = "Player";
		player.AddComponent<DamageManager>();
		player.AddComponent<Collider>();
		player.transform.position = new Vector3(0, 0, -10);
		var cam = Make("Main Camera");
		cam.AddComponent<AudioSource>();
		var detector = Make("EnemyInvasionDetector");
		detector.AddComponent<EnemyInvasionDetector>();
		detector.AddComponent<Collider>().isTrigger = true;
		var game = Make("GamePlayManager").AddComponent<GamePlayManager>();
		game.warning = Panel("Warning", false);
		game.Waves = new[] { Wave(1, detector.transform), Wave(2, detector.transform) };
		game.Waves[1].SetActive(false);
		var gui = Make("GUI_Manager").AddComponent<GUI_Manager>();
		gui.cam = cam;
		AddButton("pause");
		AddButton("ZoomIn");
		AddButton("ZoomOut");
		gui.ZoomPurpose = Make("Gun").AddComponent<GunHanddle>();
		gui.PausePanel = Panel("PausePanel", false, "resume", "restart", "exit");
		gui.GameOverPanel = Panel("GameOverPanel", false, "restart", "exit");
		gui.GameCompletePanel = Panel("GameCompletePanel", false, "Next", "restart", "exit");
		Make("Ads").AddComponent<AdsCaller>();
		ui = gui;
	}

	// Two zombies that walk from 15 units away into the invasion detector.
	static GameObject Wave(int number, Transform detector) {
		var wave = Make("Wave" + number);
		for (int i = 0; i < 2; i++) {
			var zombie = Make("Human" + number + i, wave);
			zombie.tag = "Enemy";
			// i = 0 gives x = -2 and i = 1 gives x = 2, both at z = 15.
			zombie.transform.position = new Vector3(i * 4 - 2, 0, 15);
			zombie.AddComponent<Collider>();
			zombie.AddComponent<NavMeshAgent>();
			zombie.AddComponent<Animation>();
			zombie.AddComponent<enemyanim>();
			zombie.AddComponent<NavZombie>().points = new[] { detector };
		}
		return wave;
	}
}
