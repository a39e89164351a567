using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts in a new scene with no PlayerPrefs, builds it as the host does (Scenes) and
// reads what the game prints.
public abstract class Play
{
	protected readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Application.LoadLevel("Test");
		PlayerPrefs.DeleteAll();
		Time.time = 0;
		Time.timeScale = 1;
		Input.keys.Clear();
		Console.SetOut(output);
	}
}
