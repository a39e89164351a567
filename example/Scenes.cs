using System;
using UnityEngine;

// The host's part, which the Unity engine plays in the game: it makes each scene's objects in code,
// attaches src/'s scripts and sets their fields as the editor would, runs frames and feeds taps and
// touches. Cameras sit at the origin, so a screen point is the x and y of what it hits.
public static class Scenes
{
	public static GameObject Make(string name, float x = 0, Transform parent = null, string tag = "Untagged", bool button = false, bool active = true)
	{
		GameObject made = new GameObject(name) { tag = tag };
		made.transform.parent = parent;
		made.transform.localPosition = new Vector3(x, 0, 0);
		made.SetActive(active);
		if (button)
			made.AddComponent<Collider>();
		return made;
	}

	// A hidden object that plays its animation, with animated children.
	public static GameObject Animated(string name, int children)
	{
		GameObject animated = Make(name, active: false);
		animated.AddComponent<Animation>();
		for (int i = 0; i < children; i++)
			Make(name + " " + i, 0, animated.transform).AddComponent<Animation>();
		return animated;
	}

	public static void Run(float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds * 10); frame++)
			Engine.Frame(0.1f);
	}

	public static void Tap(GameObject target)
	{
		Input.mousePosition = target.transform.position;
		Input.mouseButtonDown = true;
		Run(0.1f);
	}

	// A finger at (x, 0) in phase for one frame.
	public static void Finger(float x, TouchPhase phase)
	{
		Input.touches.Add(new Touch { position = new Vector2(x, 0), phase = phase });
		Run(0.1f);
	}

	// Levels 1 to 20 at x 1 to 20 under the main camera; the other buttons beyond.
	public static LevelSelection Picker()
	{
		Make("Main Camera", tag: "MainCamera").AddComponent<Camera>();
		LevelSelection picker = Make("Level Selection").AddComponent<LevelSelection>();
		picker.Levels = new GameObject[20];
		for (int i = 0; i < 20; i++)
			(picker.Levels[i] = Make("Level " + (i + 1), i + 1, button: true)).AddComponent<Animation>();
		picker.page1 = Make("Page 1");
		picker.page2 = Make("Page 2");
		picker.leftButton = Make("Left", 30, button: true);
		picker.rightButton = Make("Right", 31, button: true);
		picker.backButton = Make("Back", 32, button: true);
		picker.nextButton = Make("Next", 33, button: true);
		picker.lockDialogOkButton = Make("OK", 34, button: true);
		picker.lockDialog = Animated("Lock Dialog", 2);
		picker.loading = Animated("Loading", 1);
		picker.RaceLeftText = Make("Races Left").AddComponent<TextMesh>();
		picker.RaceLeftText.text = "3 races left";
		for (int i = 0; i < 3; i++)
			Make("Race " + i, 0, picker.RaceLeftText.transform).AddComponent<SpriteRenderer>();
		picker.earning = Make("Earning").AddComponent<TextMesh>();
		return picker;
	}

	// Accelerate, brake, camera and gear at x 1 to 4, the header at 10 and 11, pause at 20 and its
	// choices at 21 to 23, under the race's own camera.
	public static touchrace Race()
	{
		GameObject raceCamera = Make("Race Camera");
		touchrace controls = raceCamera.AddComponent<touchrace>();
		controls.Camra = raceCamera.AddComponent<Camera>();
		raceCamera.AddComponent<AudioSource>();
		controls._CountDown = Make("Count Down").AddComponent<TextMesh>();
		controls._CountDown.text = "3";
		Make("Accelerate", 1, tag: "race", button: true);
		Make("Brake", 2, tag: "reverse", button: true);
		Make("Camera", 3, tag: "cambutton", button: true);
		Make("Gear", 4, button: true);
		controls.head = Make("Head").transform;
		controls.head.gameObject.AddComponent<Animation>();
		Make("Header", 10, controls.head, button: true);
		Make("Header Switch", 11, tag: "hs", button: true);
		controls.pausebutton = Make("Pause", 20, button: true).transform;
		controls.pauseDialog = Animated("Pause Dialog", 0).transform;
		for (int i = 0; i < 3; i++)
			Make("Pause Choice " + i, 21 + i, controls.pauseDialog, button: true).AddComponent<SpriteRenderer>();
		controls.pauseBackGround = Make("Pause Background", active: false).transform;
		return controls;
	}

	// The results screen on its own camera: the rate-us choices at x 1 to 3, Next, Restart and Main
	// menu at 10 to 12.
	public static GameOver Results()
	{
		GameObject resultsCamera = Make("Results Camera");
		resultsCamera.AddComponent<Camera>();
		GameOver results = resultsCamera.AddComponent<GameOver>();
		results.rateus = Make("Rate Us", active: false);
		results.rate = Make("Rate", 1, results.rateus.transform, button: true);
		results.fb = Make("Facebook", 2, results.rateus.transform, button: true);
		results.cancel = Make("Cancel", 3, results.rateus.transform, button: true);
		results.levelComplete = Make("Level Complete", active: false);
		results.timeUp = Make("Times Up", active: false);
		results.crash = Make("Crash", active: false);
		results.nextButton = Make("Next", 10, button: true, active: false);
		results.restartButton = Make("Restart", 11, button: true, active: false);
		results.mainMenuButton = Make("Main Menu", 12, button: true, active: false);
		results.loading = Animated("Loading", 1);
		results.totalEarningTxt = Make("Total").AddComponent<TextMesh>();
		results.MissionEarning = Make("Mission").AddComponent<TextMesh>();
		results.timeText = Make("Time").AddComponent<TextMesh>();
		return results;
	}
}
