/*
 * Checks the small per-frame scripts of the race scenes: minimap markers, the rear camera,
 * spinning and moving props, the starter animation and the screen fitter. Each test builds its
 * objects with Scenes.Make, advances time with Run and reads back transforms, activity, screen
 * settings and printed output.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class PartsTests : Play
{
	/// <summary>
	/// Compares each axis to three decimal places, so rounding from rotations and divisions does
	/// not fail a check; Euler angles are compared as raw components, so expected values must use
	/// the same 0–360 wrap the engine reports.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	[Fact]
	public void TheMinimapMarkerTakesTheCarsRotationAndOtherMarkersOnlyThePlayersPlace()
	{
		GameObject car = Make("Car", 5, tag: "car"), player = Make("Player", -3, tag: "plyr");
		car.transform.localPosition = new Vector3(5, 2, 7);
		car.transform.localRotation = Quaternion.Euler(0, 90, 0);
		player.transform.localPosition = new Vector3(-3, 4, 9);
		GameObject mine = Make("MYindi"), other = Make("Indicator");
		mine.AddComponent<followTarget>();
		other.AddComponent<followTarget>();
		// Both markers start at height 50, and the checks below show that height kept while x and
		// z come from the car or the player.
		mine.transform.localPosition = other.transform.localPosition = new Vector3(0, 50, 0);
		Run(0.1f);

		Near(new Vector3(5, 50, 7), mine.transform.localPosition);
		Near(new Vector3(0, 90, 0), mine.transform.localEulerAngles);
		Near(new Vector3(-3, 50, 9), other.transform.localPosition);
		Near(new Vector3(0, 0, 0), other.transform.localEulerAngles);
	}

	[Fact]
	public void TheRearViewCameraLooksAwayFromItsTarget()
	{
		RearLookAt rear = Make("Rear Camera").AddComponent<RearLookAt>();
		rear.transform.localPosition = new Vector3(0, 2, -4);
		rear.target = Make("Car").transform;
		rear.target.localPosition = new Vector3(3, 2, 0);
		Run(0.1f);

		// The target lies (3, 0, 4) from the camera, a length of 5, so facing away gives the unit
		// forward (-0.6, 0, -0.8).
		Near(new Vector3(-0.6f, 0, -0.8f), rear.transform.localRotation * Vector3.forward);
	}

	[Fact]
	public void PropsTurnAndMoveEachFrame()
	{
		rotate wheel = Make("Wheel").AddComponent<rotate>();
		rotateCar showroom = Make("Showroom Car").AddComponent<rotateCar>();
		rotateObject coin = Make("Coin").AddComponent<rotateObject>();
		translate truck = Make("Truck").AddComponent<translate>();
		truck.transform.localRotation = Quaternion.Euler(0, 90, 0);
		Run(1);

		Near(new Vector3(0, 0, 20), wheel.transform.localEulerAngles);
		// Local Euler angles are reported in 0–360, so a two-degree turn the other way reads as
		// 358.
		Near(new Vector3(0, 358, 0), showroom.transform.localEulerAngles);
		Near(new Vector3(0, 3, 0), coin.transform.localEulerAngles);
		// The truck was yawed 90 degrees, so its forward motion shows up along x.
		Near(new Vector3(1.5f, 0, 0), truck.transform.localPosition);
		Assert.Contains("Analytics screen: Test", output.ToString());
	}

	[Fact]
	public void TheStarterAnimationHidesItselfAfterThreeSeconds()
	{
		GameObject starter = Make("Starter");
		starter.AddComponent<startanim>();
		Run(0.1f);
		Run(2.9f);
		Assert.True(starter.activeSelf);
		Run(0.2f);
		// After 3.0 seconds in total the starter is still shown, and by 3.2 it is hidden.
		Assert.False(starter.activeSelf);
	}

	[Fact]
	public void MultiresTurnsLandscapeAndStretchesTheSpriteToTheScreensAspect()
	{
		Screen.width = 1280;
		Screen.height = 720;
		Screen.orientation = ScreenOrientation.AutoRotation;
		Make("Main Camera", tag: "MainCamera").AddComponent<Camera>();
		GameObject sprite = Make("Background", 2);
		sprite.transform.localScale = new Vector3(1, 3, 1);
		sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<Multires>();
		Run(0.1f);

		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		// The expected x position, 2.1333, is twice the expected x scale, while y and z keep their
		// values.
		Near(new Vector3(1.0667f, 3, 1), sprite.transform.localScale);
		Near(new Vector3(2.1333f, 0, 0), sprite.transform.localPosition);
	}
}
