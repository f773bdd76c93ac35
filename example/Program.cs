/*
 * Runs Unity components outside the engine from the command line. If args[0] is "car", it runs the
 * engine-sound loop. Otherwise it runs the load screen, where "menu" loads the menu and a number
 * is stored as the selected scene. The load screen path steps the component's private Start
 * coroutine frame by frame. The car path feeds each stdin line into the controller, calls the
 * private Update and prints the engine sound's fields.
 */
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public static void Main (string[] args) {
		// An empty args array throws here before either path runs.
		if (args[0] == "car")
			PlayCar ();
		else
			PlayLoadScreen (args);
	}

	static void PlayLoadScreen (string[] args) {
		LoadScreen screen = new GameObject ("Load Screen").AddComponent<LoadScreen> ();
		screen.loadMenu = args[0] == "menu";
		if (!screen.loadMenu)
			PlayerPrefs.SetInt ("SELECTEDSCENE", int.Parse (args[0]));
		// An optional second argument is saved as a texture under the "screenshot" tag; the first
		// test expects that name as the shown background.
		if (args.Length > 1)
			ES2.Save (new Texture2D { name = args[1] }, "screenshot");

		screen.background = NewImage ("Background").gameObject;
		screen.backBackground = NewImage ("Back Background").gameObject;
		screen.backgrounds = Sprites ("scene 3", "scene 4", "scene 5");
		screen.toMenuBackgrounds = Sprites ("to menu 1", "to menu 2");
		screen.levelProgressBar = NewImage ("Progress Bar");

		// Each MoveNext runs the coroutine to its next yield, and PlayFrame then advances the stub
		// loading, so the bar is printed once per frame until the coroutine ends.
		IEnumerator start = (IEnumerator)Call (screen, "Start");
		while (start.MoveNext ()) {
			Console.WriteLine ("bar " + screen.levelProgressBar.fillAmount.ToString ("0.00"));
			Application.PlayFrame ();
		}
		Console.WriteLine ("background: " + Shown (screen.background));
		Console.WriteLine ("back background: " + Shown (screen.backBackground));
		Console.WriteLine ("loaded: " + Application.loadedLevelName);
	}

	static Image NewImage (string name) {
		return new GameObject (name).AddComponent<Image> ();
	}

	static Sprite[] Sprites (params string[] names) {
		return Array.ConvertAll (names, name => new Sprite { name = name });
	}

	static string Shown (GameObject shown) {
		Sprite sprite = shown.GetComponent<Image> ().sprite;
		// A sprite made from a texture reports the texture's name, such as the saved screenshot; a
		// plain sprite reports its own name.
		return sprite == null ? "none" : sprite.texture != null ? sprite.texture.name : sprite.name;
	}

	static void PlayCar () {
		GameObject car = new GameObject ("Car");
		RCC_CarControllerV3 controller = car.AddComponent<RCC_CarControllerV3> ();
		GameObject sources = new GameObject ("All Audio Sources");
		sources.transform.SetParent (car.transform);
		foreach (string name in new[] { "Engine Sound On", "Engine Sound Off", "Engine Sound Idle", "Reverse Sound" }) {
			GameObject source = new GameObject (name + " AudioSource");
			source.AddComponent<AudioSource> ().clip = new AudioClip { name = name };
			source.transform.SetParent (sources.transform);
		}
		GameObject engine = new GameObject ("Engine Sound");
		engine.transform.SetParent (car.transform);
		RealisticEngineSound_mobile sound = engine.AddComponent<RealisticEngineSound_mobile> ();
		SetRPMFromCarRCC_V3 setRPM = engine.AddComponent<SetRPMFromCarRCC_V3> ();
		Call (setRPM, "Start");

		string line;
		while ((line = Console.ReadLine ()) != null) {
			if (line == "release") {
				setRPM.ReleaseGasPedalAtShifting ();
			} else if (line == "keep") {
				setRPM.DontReleaseGasPedalAtShifting ();
			} else {
				// The fields are rpm, speed, gas and direction; a line with fewer than four
				// throws, and any line ending in "shifting" marks a gear change.
				string[] frame = line.Split (' ');
				controller.engineRPM = float.Parse (frame[0]);
				controller.speed = float.Parse (frame[1]);
				controller.gasInput = float.Parse (frame[2]);
				controller.direction = int.Parse (frame[3]);
				controller.changingGear = line.EndsWith ("shifting");
				Call (setRPM, "Update");
				Console.WriteLine ($"rpm {sound.engineCurrentRPM}/{sound.maxRPMLimit} speed {sound.carCurrentSpeed}/{sound.carMaxSpeed} shifting {sound.isShifting} gas {sound.gasPedalPressing} reversing {sound.isReversing}");
			}
		}
	}

	/// <summary>
	/// Only non-public instance methods are found; a public or missing one makes GetMethod return
	/// null, and the Invoke then throws NullReferenceException.
	/// </summary>
	static object Call (object target, string method) {
		return target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke (target, null);
	}
}
