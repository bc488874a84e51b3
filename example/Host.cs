/*
 * Drives a Unity scene from text commands. Start registers the scenes and loads one, then each Run
 * line simulates a click, a held press, a key press, a wait or a dump of one object. Presses move
 * the fake mouse onto the named object, measured from the GUICamera. Input changes take effect
 * only as whole engine steps are advanced.
 */
using System;
using System.Globalization;
using UnityEngine;

public static class Host {

	public static void Start(string scene) {
		Scenes.Register();
		Engine.Load(scene);
	}

	public static void Run(string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0]) {
		case "click":
			// A click is one step with the button down and one with it up. If the name is not
			// found, nothing is pressed or released.
			if (Press(w[1])) Release();
			break;
		case "hold":
			if (!Press(w[1])) break;
			// An optional fourth word sets the pointer's y after the press step. For example,
			// "hold Slider 10 2.5" runs 1 press step at the object, 10 steps at y 2.5 and 1
			// release step.
			if (w.Length > 3) Input.mousePosition.y = float.Parse(w[3], CultureInfo.InvariantCulture);
			Frames(int.Parse(w[2]));
			Release();
			break;
		case "key":
			Input.keys.Add(w[1]);
			Frames(1);
			break;
		case "wait":
			Frames(int.Parse(w[1]));
			break;
		case "show":
			Show(w[1]);
			break;
		default:
			Console.WriteLine("unknown command: " + line);
			break;
		}
	}

	static GameObject Find(string name) {
		GameObject g = Engine.objects.Find(o => o.name == name);
		if (g == null) Console.WriteLine("no object named " + name);
		return g;
	}

	static bool Press(string name) {
		GameObject g = Find(name);
		if (g == null) return false;
		// The pointer is the object's world position minus the GUICamera's, the inverse of the
		// stub camera's ray, which adds the pointer to its own position.
		Input.mousePosition = g.transform.position - GameObject.Find("GUICamera").transform.position;
		Input.mouseDown = true;
		Frames(1);
		return true;
	}

	static void Release() {
		Input.mouseDown = false;
		Frames(1);
	}

	static void Frames(int n) {
		for (int i = 0; i < n; i++) Engine.Step();
	}

	static void Show(string name) {
		GameObject g = Find(name);
		if (g == null) return;
		Renderer r = g.renderer;
		Collider c = g.GetComponent<Collider>();
		TextMesh t = g.GetComponent<TextMesh>();
		AudioSource a = g.GetComponent<AudioSource>();
		// Each optional part prints only when that component exists and is not destroyed, because
		// the Object-to-bool conversion checks both.
		Console.WriteLine(name + ": active " + g.activeInHierarchy + ", position " + g.transform.position + ", rotation " + g.transform.eulerAngles + ", scale " + g.transform.localScale
			+ (r ? ", renderer " + r.enabled : "") + (r && r.sharedMaterial ? ", material " + r.sharedMaterial.name + " alpha " + r.sharedMaterial.color.a : "")
			+ (c ? ", collider " + c.enabled : "") + (t ? ", text " + t.text : "") + (a ? ", pitch " + a.pitch.ToString("F2") : ""));
	}
}
