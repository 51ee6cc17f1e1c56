using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The engine's part: loads a scene, runs its frames, feeds clicks and keys, and loads the next
/// scene when a script asks for one. PlayerPrefs stay across scene loads.
/// </summary>
public class Host
{
	public Scene Scene { get; private set; }

	public Host(string sceneName)
	{
		Load(sceneName);
	}

	/// <summary>Takes one input line and answers with the state line, or a line saying what is wrong.</summary>
	public string Enter(string line)
	{
		if (line == "Escape")
		{
			EngineLoop.PressKey(KeyCode.Escape);
			Frame();
		}
		else if (line.StartsWith("wait ") && double.TryParse(line.Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
		{
			for (int frame = 0; frame < Math.Round(seconds / EngineLoop.FrameSeconds); frame++)
				Frame();
		}
		else if (Scene.Buttons.TryGetValue(line, out var button))
		{
			if (!button.button.gameObject.activeInHierarchy)
				return line + " is hidden";
			button.onClick(button.button);
			Frame();
		}
		else
			return "no " + line + " in this scene";
		return Scene.State();
	}

	void Load(string sceneName)
	{
		Application.levelToLoad = null;
		EngineLoop.Clear();
		Scene = Scenes.Build(sceneName);
		Frame();
	}

	void Frame()
	{
		EngineLoop.Frame();
		if (Application.levelToLoad != null)
			Load(Application.levelToLoad);
	}

	static int Main(string[] args)
	{
		string sceneName = args.Length > 0 ? args[0] : "MainMenu";
		var host = new Host(sceneName);
		if (host.Scene == null)
		{
			Console.Error.WriteLine("no scene " + sceneName + "; the scenes are MainMenu, MainMenuScene, LevelSelectionScene, Level and Level1");
			return 2;
		}
		Console.WriteLine(host.Scene.State());
		string line;
		while ((line = Console.ReadLine()) != null)
			if (line.Trim().Length > 0)
				Console.WriteLine(host.Enter(line.Trim()));
		return 0;
	}
}
