using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static state (PlayerPrefs, Parameters, Time), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean state, runs a scene that the example builds, and reads what the
/// stand-ins print.
/// </summary>
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter Printed = new StringWriter();
	protected Host Host;

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Parameters.Variables.IsReady = false;
		Parameters.Variables.isGameSlow = false;
		Parameters.Variables.Sound = false;
		Console.SetOut(Printed);
	}

	public void Dispose() => Console.SetOut(console);

	/// <summary>Types the lines into the example and returns the last state line.</summary>
	protected string Enter(params string[] lines)
	{
		string answer = null;
		foreach (var line in lines)
			answer = Host.Enter(line);
		return answer;
	}

	protected T Script<T>() where T : MonoBehaviour => (T)Host.Scene.Script;

	protected bool Shown(string name) => Host.Scene.Switched[name].activeInHierarchy;

	protected bool Playing(string name) => Host.Scene.Audio[name].isPlaying;

	protected static void Unlock(int upTo)
	{
		for (int n = 1; n <= upTo; n++)
			PlayerPrefs.SetInt("Level" + n, 1);
	}
}
