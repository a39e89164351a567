/*
 * Drives the goal and the two obstacle scripts through trigger and collision messages sent by
 * hand. It checks, step by step in time, which vehicles they react to, when the police camera or
 * crash object appears, and what result and level they leave behind. Vehicles are built so that
 * the tagged body is what touches the goal or obstacle, while the sound sits on its parent.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class RaceEndTests : Play
{
	// A vehicle whose body, tagged tag, sits under the object that plays its sound.
	static GameObject Vehicle(string tag, out AudioSource sound)
	{
		GameObject vehicle = Make("Vehicle");
		sound = vehicle.AddComponent<AudioSource>();
		// The sound starts as playing so that a test can see whether a hit stopped it.
		sound.isPlaying = true;
		return Make("Body", 0, vehicle.transform, tag, true);
	}

	[Fact]
	public void ACarAtTheGoalStopsItsSoundShowsThePoliceCameraAndReportsTheWin()
	{
		PlayerPrefs.SetInt("missionearning", 50);
		Destination goal = Make("Goal").AddComponent<Destination>();
		goal.CameraPolice = Make("Police Camera", active: false).transform;
		GameObject car = Vehicle("car", out AudioSource sound);
		Run(0.1f);
		// The 50 set above is cleared when the goal starts.
		Assert.Equal(0, PlayerPrefs.GetInt("missionearning"));

		goal.gameObject.SendMessage("OnTriggerEnter", car.collider);
		Assert.False(sound.isPlaying);
		Run(0.2f);
		Assert.True(goal.CameraPolice.gameObject.activeSelf);
		Run(1.8f);
		Assert.Equal("Test", Application.loadedLevelName);
		Run(0.2f);
		// Counting from the trigger, the level is still Test at 2.0 seconds and has changed by
		// 2.2, when the earning reads 200.
		Assert.Equal(200, PlayerPrefs.GetInt("missionearning"));
		Assert.Equal("LevelCompleted", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("Game Over", Application.loadedLevelName);
	}

	[Fact]
	public void TheGoalAndAnObstacleIgnoreWhatIsNeitherCarNorBike()
	{
		Destination goal = Make("Goal").AddComponent<Destination>();
		goal.CameraPolice = Make("Police Camera", active: false).transform;
		hurdle obstacle = Make("Hurdle").AddComponent<hurdle>();
		obstacle.Prefabb = Make("Smoke", active: false);
		GameObject other = Vehicle("Untagged", out AudioSource sound);
		Run(0.1f);

		goal.gameObject.SendMessage("OnTriggerEnter", other.collider);
		obstacle.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
		// Five seconds is past every delay the other tests wait on, so nothing here is merely
		// late.
		Run(5);
		Assert.True(sound.isPlaying);
		Assert.False(goal.CameraPolice.gameObject.activeSelf || obstacle.Prefabb.activeSelf);
		Assert.Equal("Test", Application.loadedLevelName);
	}

	// Hitting the obstacle shows Prefabb, Crash after crashAfter, and the results loadAfter later.
	void Crash<T>(string tag, float crashAfter, float loadAfter) where T : MonoBehaviour, new()
	{
		GameObject obstacle = Make("Obstacle");
		T script = obstacle.AddComponent<T>();
		GameObject smoke = Make("Smoke", active: false), crash = Make("Crash", active: false);
		// The two obstacle scripts share the field names Prefabb and Crash but no common type, so
		// they are set by reflection.
		typeof(T).GetField("Prefabb").SetValue(script, smoke);
		typeof(T).GetField("Crash").SetValue(script, crash.transform);
		Run(0.1f);

		obstacle.SendMessage("OnCollisionEnter", new Collision { gameObject = Vehicle(tag, out AudioSource sound) });
		Assert.True(smoke.activeSelf);
		Run(crashAfter - 0.1f);
		Assert.False(crash.activeSelf);
		Run(0.2f);
		Assert.True(crash.activeSelf);
		// For hurdle, the checks fall at 2.9 and 3.1 seconds for the crash object and at 4.4 and
		// 4.7 for the scene change.
		Run(loadAfter - 0.2f);
		Assert.Equal("Test", Application.loadedLevelName);
		Run(0.3f);
		Assert.Equal("Crashed", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("Game Over", Application.loadedLevelName);
	}

	[Fact]
	public void ACarHittingAHurdleCrashesAfterThreeSecondsAndReportsItAfterOneAndAHalfMore()
	{
		Crash<hurdle>("car", 3, 1.5f);
	}

	[Fact]
	public void ABikeHittingAHurdle1CrashesAfterAFifthOfASecondAndReportsItAfterHalfASecondMore()
	{
		Crash<hurdle1>("bike", 0.2f, 0.5f);
	}
}
