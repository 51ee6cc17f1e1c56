/*
 * Builds each named scene as plain GameObjects, fills the script's fields, and records in a Scene
 * the objects, audio sources and buttons that Host and the tests look up by label. Scenes.Build
 * picks a builder by name, or returns null for an unknown one. Each builder makes a Scene,
 * registers what it creates through Switch, Button and Sound, and sets Detail. Scene.State then
 * reads those registries, Time.timeScale and the saved PlayerPrefs to form the one-line answer
 * Host prints after each input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One scene as the example built it: its main script, the objects the scripts switch, the audio
/// sources and the buttons with their onClick handlers.
/// </summary>
public class Scene
{
	public MonoBehaviour Script;
	/// <summary>
	/// Keyed by label, so a later Switch with the same label replaces the earlier entry; State
	/// lists the keys whose object is active in the hierarchy.
	/// </summary>
	public readonly Dictionary<string, GameObject> Switched = new Dictionary<string, GameObject>();
	public readonly Dictionary<string, AudioSource> Audio = new Dictionary<string, AudioSource>();
	/// <summary>
	/// Host.Enter looks a typed line up here and calls onClick with the stored Button, so one
	/// handler can serve several buttons and tell them apart by the one it receives.
	/// </summary>
	public readonly Dictionary<string, (Button button, Action<Button> onClick)> Buttons = new Dictionary<string, (Button, Action<Button>)>();
	/// <summary>
	/// State calls this without a null check; every builder in Scenes sets it.
	/// </summary>
	public Func<string> Detail;

	/// <summary>
	/// Level1 to Level15 and seven more keys; State shows only the ones PlayerPrefs has, in this
	/// order, as key=int.
	/// </summary>
	static readonly string[] Prefs = Enumerable.Range(1, 15).Select(n => "Level" + n)
		.Concat(new[] { "CurrentLevel", "Bike1", "Bike2", "SelectedBike", "coins", "RateUs", "sound" }).ToArray();

	/// <summary>One line: what is shown, what plays, the time scale, the scene's detail and the saved values.</summary>
	public string State()
	{
		// An empty sequence prints as "none" rather than leaving the field blank.
		string List(IEnumerable<string> names) => names.Any() ? string.Join(" ", names) : "none";
		return "shown: " + List(Switched.Where(o => o.Value.activeInHierarchy).Select(o => o.Key))
			+ " | playing: " + List(Audio.Where(a => a.Value.isPlaying).Select(a => a.Key))
			+ " | timeScale " + Time.timeScale + " | " + Detail()
			+ " | prefs: " + List(Prefs.Where(PlayerPrefs.HasKey).Select(key => key + "=" + PlayerPrefs.GetInt(key)));
	}

	/// <summary>
	/// Sets the active state and records the object, then returns it so a builder can assign it
	/// straight to a script field in one expression.
	/// </summary>
	public GameObject Switch(GameObject gameObject, bool active = true, string label = null)
	{
		gameObject.SetActive(active);
		Switched[label ?? gameObject.name] = gameObject;
		return gameObject;
	}

	/// <summary>
	/// Registers under the name, replacing any earlier button of that name; with a parent,
	/// Host.Enter treats the button as hidden whenever that parent is inactive.
	/// </summary>
	public Button Button(string name, Action<Button> onClick, Transform parent = null)
	{
		var button = new GameObject(name).AddComponent<Button>();
		if (parent != null)
			button.transform.SetParent(parent);
		Buttons[name] = (button, onClick);
		return button;
	}

	/// <summary>
	/// A second Sound with the same label replaces the first in Audio.
	/// </summary>
	public AudioSource Sound(GameObject gameObject, string label)
	{
		return Audio[label] = gameObject.AddComponent<AudioSource>();
	}

	/// <summary>An object with a RectTransform, as UI panels have.</summary>
	public static GameObject Panel(string name, float width = 0, float height = 0)
	{
		var panel = new GameObject(name);
		panel.AddComponent<RectTransform>().sizeDelta = new Vector2(width, height);
		return panel;
	}
}

/// <summary>Builds each scene's objects as the Unity scene would hold them, and fills the scripts' fields.</summary>
public static class Scenes
{
	public static Scene Build(string name)
	{
		// MainMenu and MainMenuScene build the same scene, as do Level and Level1, because the
		// scripts load either name; any other name gives null, which Main reports with exit code
		// 2.
		switch (name)
		{
		case "MainMenu":
		case "MainMenuScene":
			return MainMenu();
		case "LevelSelectionScene":
			return LevelSelection();
		case "Level":
		case "Level1":
			return Level();
		default:
			return null;
		}
	}

	static Scene MainMenu()
	{
		var scene = new Scene();
		var menu = new GameObject("MainMenu").AddComponent<MainMenuScript>();
		scene.Script = menu;
		menu.canvas = Scene.Panel("Canvas", 800, 480);
		// Only the two sound buttons are switched, SoundOff starting inactive; the buttons made in
		// the loop below are not, so Shown cannot query them.
		menu.soundonbutton = scene.Switch(scene.Button("SoundOn", menu.PerformAction).gameObject);
		menu.soundoffbutton = scene.Switch(scene.Button("SoundOff", menu.PerformAction).gameObject, false);
		menu.rateus = scene.Switch(Scene.Panel("RateUsScreen"), false);
		menu.ExitScreen = scene.Switch(Scene.Panel("ExitScreen"), false);
		menu.MainMenuUI = scene.Switch(new GameObject("MainMenuUI"));
		menu.BikeSelectionUI = scene.Switch(new GameObject("BikeSelectionUI"), false);
		menu.MainMenuBG = Scene.Panel("MainMenuBG");
		// Every menu button calls PerformAction with its own Button.
		foreach (var name in new[] { "Play", "RateUs", "LogoButton", "Yes", "No" })
			scene.Button(name, menu.PerformAction);

		var camera = new GameObject("Main Camera");
		menu.Maincamera = camera.AddComponent<Camera>();
		scene.Sound(camera, "MenuMusic");
		// MainMenuTests expects the camera to circle the target from this start point, keeping y
		// at 5.
		camera.transform.position = new Vector3(0, 5, -10);
		camera.AddComponent<RotateCamera>().target = new GameObject("CameraTarget").transform;
		// Two decimals in the invariant culture, for example camera (0.00, 5.00, -10.00) at the
		// start point, so the line does not change with the machine's locale.
		scene.Detail = () =>
		{
			var p = camera.transform.position;
			return FormattableString.Invariant($"camera ({p.x:0.00}, {p.y:0.00}, {p.z:0.00})");
		};
		return scene;
	}

	static Scene LevelSelection()
	{
		var scene = new Scene();
		var picker = Scene.Panel("LevelSelection", 800, 480);
		var script = picker.AddComponent<LevelSelectionScript>();
		scene.Script = script;
		scene.Sound(picker, "PickerMusic");
		// Index n - 1 holds panel Leveln, so Level[0] is Level1.
		script.Level = new GameObject[15];
		for (int n = 1; n <= 15; n++)
		{
			// Each panel starts inactive, and its button, though active itself, stays hidden under
			// it until the script shows the panel.
			var panel = scene.Switch(Scene.Panel("Level" + n), false);
			// Labelled Leveln/Leveln because the panel already holds the key Leveln in Switched;
			// under the bare name the button would replace the panel's entry.
			scene.Switch(scene.Button("Level" + n, script.StartLevel, panel.transform).gameObject, true, "Level" + n + "/Level" + n);
			script.Level[n - 1] = panel;
		}
		script.Locked = scene.Switch(new GameObject("Locked"), false);
		script.LoadingScreen = scene.Switch(Scene.Panel("LoadingScreen"), false);
		// The slider sits on an inactive object that the script must activate; Detail reads its
		// value, which the tests expect to be 88 after 2.9 seconds.
		script.LoadingBar = scene.Switch(new GameObject("LoadingBar"), false).AddComponent<Slider>();
		// next, previous and Back also go to StartLevel, which receives the clicked Button.
		foreach (var name in new[] { "next", "previous", "Back" })
			scene.Button(name, script.StartLevel);
		scene.Detail = () => "loading bar " + script.LoadingBar.value;
		return scene;
	}

	static Scene Level()
	{
		var scene = new Scene();
		var controller = new GameObject("PlayerController").AddComponent<PlayerController>();
		scene.Script = controller;
		// Motorbike1 starts shown and Motorbike2 hidden; each carries an audio source labelled
		// with the bike's name.
		controller.Player = scene.Switch(new GameObject("Motorbike1"));
		scene.Sound(controller.Player, "Motorbike1");
		controller.Motorbike2 = scene.Switch(new GameObject("Motorbike2"), false);
		scene.Sound(controller.Motorbike2, "Motorbike2");
		controller.Instructions = scene.Switch(Scene.Panel("Instructions"), false);
		controller.GamePause = scene.Switch(Scene.Panel("GamePause"), false);
		controller.LoadingScreen = scene.Switch(Scene.Panel("LoadingScreen"), false);
		controller.Arrow = scene.Switch(new GameObject("Arrow"), false);
		controller.canvas = Scene.Panel("Canvas", 800, 480);
		controller.GameManager = new GameObject("GameManager");
		var gameManager = controller.GameManager.AddComponent<GameManager>();
		controller.MainCamera = new GameObject("Main Camera");
		scene.Sound(controller.MainCamera, "LevelMusic");
		// All eight buttons go to GamePlayButtons; none is switched or parented, so Host.Enter
		// never answers that one is hidden.
		foreach (var name in new[] { "Pause", "Resume", "Retry", "Home", "Next", "Play", "Yes", "No" })
			scene.Button(name, controller.GamePlayButtons);

		var clock = new GameObject("Clock").AddComponent<Text>();
		clock.text = "02:00";
		// Text and Timing both start at two minutes; Detail reports the clock text together with
		// GameManager.RateUs.
		clock.gameObject.AddComponent<TimerScript>().Timing = 120;
		scene.Detail = () => "clock " + clock.text + " | GameManager.RateUs " + gameManager.RateUs;
		return scene;
	}
}
