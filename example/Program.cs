// The start: plays one race through the scenes that the scripts load one another by, doing the
// engine's part (Scenes.cs) and printing what each screen shows.
using System;
using UnityEngine;
using static Scenes;

// Loading clears every object of the previous scene, so each screen is built only after its
// LoadLevel call.
Application.LoadLevel("Level Selection");
LevelSelection picker = Picker();
// One 0.1 s frame, in which the new behaviours get Start and then Update before anything on the
// screen is read.
Run(0.1f);
Console.WriteLine("  earning shows \"" + picker.earning.text + "\"; tapping level 1");
Tap(picker.Levels[0]);
Console.WriteLine("  loading shown: " + picker.loading.activeSelf);
// Waits one frame at a time until a script loads the race level; only then is the race scene
// built, since the load would clear it.
Until("Level1");

touchrace controls = Race();
GameObject vehicle = Make("Vehicle");
AudioSource engine = vehicle.AddComponent<AudioSource>();
engine.isPlaying = true;
// The car is tagged "car" and gets a collider through button: true; that collider is handed to the
// goal by hand further down.
GameObject car = Make("Car", 0, vehicle.transform, "car", true);
Destination goal = Make("Goal").AddComponent<Destination>();
// The police camera starts hidden, so the printout after the goal shows whether the goal turned it
// on.
goal.CameraPolice = Make("Police Camera", active: false).transform;
Run(0.5f);
// Four one-second steps of ten frames each, printing the countdown text and the stored race value
// after each step.
for (int second = 0; second < 4; second++)
{
	Run(1);
	Console.WriteLine("  countdown shows \"" + controls._CountDown.text + "\", shown: " + controls._CountDown.gameObject.activeSelf + "; race " + PlayerPrefs.GetInt("race"));
}
// A finger at x 1 lies on the Accelerate button of the race layout; each touch lasts one frame
// because the frame's end clears all touches.
foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Stationary })
{
	Finger(1, phase);
	Console.WriteLine("  accelerate touch " + phase + ": race " + PlayerPrefs.GetInt("race"));
}
Console.WriteLine("  the car enters the goal");
// Stands in for physics: SendMessage calls OnTriggerEnter with the car's collider on every
// MonoBehaviour of the goal.
goal.gameObject.SendMessage("OnTriggerEnter", car.collider);
Run(0.5f);
Console.WriteLine("  engine sound playing: " + engine.isPlaying + "; police camera shown: " + goal.CameraPolice.gameObject.activeSelf);
Until("Game Over");

// The results screen is built only now, after "Game Over" has loaded and cleared the race objects.
GameOver results = Results();
Run(0.1f);
foreach (GameObject panel in new[] { results.levelComplete, results.rateus, results.timeUp, results.crash, results.nextButton, results.restartButton, results.mainMenuButton })
	Console.WriteLine("  " + panel.name + " shown: " + panel.activeSelf);
Console.WriteLine("  mission earning \"" + results.MissionEarning.text + "\", total \"" + results.totalEarningTxt.text + "\"; tapping Next");
// Next sits at x 10, so the tap's mouse position hits its collider.
Tap(results.nextButton);
Until("Level2");

// Returns only once a script has loaded the named level; each pass runs one 0.1 s frame.
static void Until(string level)
{
	while (Application.loadedLevelName != level)
		Engine.Frame(0.1f);
	// Keys that were never set print as 0 or an empty string, since PlayerPrefs reads a missing
	// key as its default.
	Console.WriteLine("  PlayerPrefs: Level " + PlayerPrefs.GetInt("Level") + ", UnlockedLevel " + PlayerPrefs.GetInt("UnlockedLevel") + ", race " + PlayerPrefs.GetInt("race") + ", missionearning " + PlayerPrefs.GetInt("missionearning") + ", GameOver \"" + PlayerPrefs.GetString("GameOver") + "\", TotalEarning " + PlayerPrefs.GetInt("TotalEarning"));
}
