using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Lays out a test's objects in a freshly loaded scene of the build's list and runs its frames.
static class Scene {
	public static void Open(string name) {
		Engine.SetScenes(new[] { "menu", "levelselection", "scene5", "scene9", "scene10" }.Select(n => (n, (Action)(() => { }))).ToArray());
		Application.LoadLevel(name);
		Engine.Frame(0.02f);
		Time.timeScale = 1;
	}

	public static void Run(float seconds = 0.02f) {
		for (int i = 0; i < Math.Round(seconds / 0.02f); i++) Engine.Frame(0.02f);
	}

	public static GameObject Make(string name, bool active = true) {
		var g = new GameObject(name);
		g.SetActive(active);
		return g;
	}

	public static T Make<T>(string name, bool active = true) where T : Component, new() => Make(name, active).AddComponent<T>();

	// Brings the striker into contact with the target for a frame, then takes it away again.
	public static void Hit(GameObject target, GameObject striker, int times = 1) {
		for (int i = 0; i < times; i++) {
			striker.transform.position = target.transform.position;
			Run();
			striker.transform.position = target.transform.position + new Vector3(100, 0, 0);
			Run();
		}
	}

	public static StringWriter Log() {
		var log = new StringWriter();
		Console.SetError(log);
		return log;
	}
}
