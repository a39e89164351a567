using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds each test's scene on the engine's stand-in and plays it as the host does: cameras sit
// at the origin, so a screen point is the world x and y of what is tapped.
public abstract class Play
{
	protected readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Application.LoadLevel("Test");
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Input.keys.Clear();
		Console.SetOut(output);
	}

	protected static GameObject Make(string name, float x = 0, Transform parent = null, string tag = "Untagged", bool active = true)
	{
		GameObject made = new GameObject(name) { tag = tag };
		made.transform.parent = parent;
		made.transform.localPosition = new Vector3(x, 0, 0);
		made.SetActive(active);
		return made;
	}

	// An object that a tap or a touch can hit.
	protected static GameObject Button(string name, float x, Transform parent = null, string tag = "Untagged")
	{
		GameObject button = Make(name, x, parent, tag);
		button.AddComponent<Collider>();
		return button;
	}

	// An object that plays its animation, with animated children.
	protected static GameObject Animated(string name, int children = 0, float x = 0, Transform parent = null)
	{
		GameObject animated = Make(name, x, parent, active: false);
		animated.AddComponent<Animation>();
		for (int i = 0; i < children; i++)
			Make(name + " " + i, 0, animated.transform).AddComponent<Animation>();
		return animated;
	}

	protected static Camera MainCamera()
	{
		return Make("Main Camera", tag: "MainCamera").AddComponent<Camera>();
	}

	protected static void Run(float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds * 10); frame++)
			Engine.Frame(0.1f);
	}

	protected static void Tap(GameObject target)
	{
		Input.mousePosition = target.transform.position;
		Input.mouseButtonDown = true;
		Run(0.1f);
	}
}
