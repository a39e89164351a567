// The host's part, which the Unity engine plays in the game: it builds each scene's objects in
// code, attaches the scripts, runs frames and feeds taps and touches, through one race.
using System;
using UnityEngine;

Application.LoadLevel("Level Selection");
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
picker.earning = Make("Earning").AddComponent<TextMesh>();
Engine.Frame(0.1f);
Console.WriteLine("  earning shows \"" + picker.earning.text + "\"; tapping level 1");
Tap(1);
Console.WriteLine("  loading shown: " + picker.loading.activeSelf);
Until("Level1");

GameObject raceCamera = Make("Race Camera");
touchrace controls = raceCamera.AddComponent<touchrace>();
controls.Camra = raceCamera.AddComponent<Camera>();
raceCamera.AddComponent<AudioSource>();
controls._CountDown = Make("Count Down").AddComponent<TextMesh>();
controls._CountDown.text = "3";
controls.head = Animated("Head", 1).transform;
controls.pausebutton = Make("Pause", 20, button: true).transform;
controls.pauseDialog = Animated("Pause Dialog", 3).transform;
controls.pauseBackGround = Make("Pause Background").transform;
Make("Accelerate", 1, tag: "race", button: true);
GameObject vehicle = Make("Vehicle");
AudioSource engine = vehicle.AddComponent<AudioSource>();
engine.isPlaying = true;
GameObject car = Make("Car", 0, vehicle.transform, "car", true);
Destination goal = Make("Goal").AddComponent<Destination>();
goal.CameraPolice = Make("Police Camera", active: false).transform;
Run(0.5f);
for (int second = 0; second < 4; second++)
{
	Run(1);
	Console.WriteLine("  countdown shows \"" + controls._CountDown.text + "\", shown: " + controls._CountDown.gameObject.activeSelf + "; race " + PlayerPrefs.GetInt("race"));
}
foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Stationary })
{
	Input.touches.Add(new Touch { position = new Vector2(1, 0), phase = phase });
	Engine.Frame(0.1f);
	Console.WriteLine("  accelerate touch " + phase + ": race " + PlayerPrefs.GetFloat("race"));
}
Console.WriteLine("  the car enters the goal");
goal.gameObject.SendMessage("OnTriggerEnter", car.collider);
Run(0.5f);
Console.WriteLine("  engine sound playing: " + engine.isPlaying + "; police camera shown: " + goal.CameraPolice.gameObject.activeSelf);
Until("Game Over");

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
Engine.Frame(0.1f);
foreach (GameObject panel in new[] { results.levelComplete, results.rateus, results.timeUp, results.crash, results.nextButton, results.restartButton, results.mainMenuButton })
	Console.WriteLine("  " + panel.name + " shown: " + panel.activeSelf);
Console.WriteLine("  mission earning \"" + results.MissionEarning.text + "\", total \"" + results.totalEarningTxt.text + "\"; tapping Next");
Tap(10);
Until("Level2");

static GameObject Make(string name, float x = 0, Transform parent = null, string tag = "Untagged", bool button = false, bool active = true)
{
	GameObject made = new GameObject(name) { tag = tag };
	made.transform.parent = parent;
	made.transform.localPosition = new Vector3(x, 0, 0);
	made.SetActive(active);
	if (button)
		made.AddComponent<Collider>();
	return made;
}

static GameObject Animated(string name, int children)
{
	GameObject animated = Make(name, active: false);
	animated.AddComponent<Animation>();
	for (int i = 0; i < children; i++)
		Make(name + " " + i, 0, animated.transform).AddComponent<Animation>();
	return animated;
}

static void Run(float seconds)
{
	for (int frame = 0; frame < Math.Round(seconds * 10); frame++)
		Engine.Frame(0.1f);
}

// Taps the point (x, 0), where the cameras see the button at x.
static void Tap(float x)
{
	Input.mousePosition = new Vector3(x, 0, 0);
	Input.mouseButtonDown = true;
	Engine.Frame(0.1f);
}

static void Until(string level)
{
	while (Application.loadedLevelName != level)
		Engine.Frame(0.1f);
	Prefs();
}

static void Prefs()
{
	Console.WriteLine("  PlayerPrefs: Level " + PlayerPrefs.GetInt("Level") + ", UnlockedLevel " + PlayerPrefs.GetInt("UnlockedLevel") + ", race " + PlayerPrefs.GetInt("race") + " (touch " + PlayerPrefs.GetFloat("race") + "), missionearning " + PlayerPrefs.GetInt("missionearning") + ", GameOver \"" + PlayerPrefs.GetString("GameOver") + "\", TotalEarning " + PlayerPrefs.GetInt("TotalEarning"));
}
