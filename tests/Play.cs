/*
 * Drives scenes for the tests: Run resets static state, starts a scene in a new temp working
 * directory and captures console output, and Then, Frames, Find and Get act on that same running
 * scene.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play {
	/// <summary>
	/// Accelerate, wait, then brake so the train stops at the first station.
	/// </summary>
	public static readonly string[] ToStation = { "hold acceleration_btn 3 -0.5", "wait 1590", "hold stop_btn 150" };

	public static string Run(string scene, params string[] commands) {
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		UI.TouchPad = false;
		Input.touches = new Touch[0];
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Host.Start(scene);
		Then(commands);
		return output.ToString();
	}

	public static void Then(params string[] commands) {
		foreach (string c in commands) Host.Run(c);
	}

	public static GameObject Find(string name) {
		return Engine.objects.Find(g => g.name == name);
	}

	public static T Get<T>(string name) where T : Component {
		return Find(name).GetComponent<T>();
	}

	public static void Frames(int n) {
		Then("wait " + n);
	}
}
