// The engine's part for one scene: creates the objects with their components and field values as a
// scene file would, then calls Awake on every script, then Start, and tells what the screen shows.
using System.Reflection;
using Assets.GameScripts.MainLoader;
using RacingGameKit.UI;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Screen and the tests read levelLoadBegun from this loader, the same instance that is handed to
/// GameInstallize.
/// </summary>
public class Scene
{
	public readonly RGKUI_DemoLoader loader;
	public readonly RegisterPanel registerPanel;
	public readonly RGKUI_Database database;
	public readonly CarModeSetting carModeSetting;
	public readonly GameObject touchDriveManager;
	/// <summary>
	/// These are the scripts that get Awake and Start, in this order; the loader, database and
	/// pause menu components are not listed, so they get no messages.
	/// </summary>
	readonly MonoBehaviour[] scripts;

	public Scene()
	{
		var loaderObject = new GameObject("Loader");
		loader = loaderObject.AddComponent<RGKUI_DemoLoader>();
		var gameInstallize = loaderObject.AddComponent<GameInstallize>();
		gameInstallize.rgkuiDemoLoader = loader;

		var panelObject = new GameObject("RegisterPanel");
		// Alpha starts at 0, so the 1 seen after an unregistered start comes from the scripts, not
		// from here.
		panelObject.AddComponent<CanvasGroup>().alpha = 0f;
		registerPanel = panelObject.AddComponent<RegisterPanel>();
		registerPanel.gameInstallize = gameInstallize;
		registerPanel.inputCode = new GameObject("InputCode").AddComponent<InputField>();
		registerPanel.codeNotFoundText = new GameObject("CodeNotFoundText");
		registerPanel.codeNotFoundText.SetActive(false);

		var aiObject = new GameObject("AiSettings");
		database = aiObject.AddComponent<RGKUI_Database>();
		// Screen reads entries 0 and 1, and their AiPrefab stays null until a script fills it, so
		// calling Screen before Start throws.
		database.AiData = new[] { new RGKUI_AiData(), new RGKUI_AiData() };
		carModeSetting = aiObject.AddComponent<CarModeSetting>();
		carModeSetting.imageButtonMode = new GameObject("ModeButton").AddComponent<Image>();
		// Index 0 is the pickup icon and 1 the supercar icon, the order the mode test relies on.
		carModeSetting.iconCar = new[] { new Sprite { name = "pickup icon" }, new Sprite { name = "supercar icon" } };
		carModeSetting.pickupAI = new[] { new GameObject("PickupAI") };
		carModeSetting.supercarAI = new[] { new GameObject("SupercarAI") };

		var pauseObject = new GameObject("PauseMenu");
		touchDriveManager = new GameObject("TouchDriveManager");
		touchDriveManager.AddComponent<CanvasGroup>().alpha = 0f;
		pauseObject.AddComponent<RGKUI_PauseMenu>().m_TouchDriveManager = touchDriveManager;

		scripts = new MonoBehaviour[] { gameInstallize, registerPanel, carModeSetting, pauseObject.AddComponent<UnitySetting>() };
	}

	public void Start()
	{
		// Two passes run every Awake before any Start, so a Start can use what all the Awakes set
		// up; within a pass the array order decides.
		foreach (var message in new[] { "Awake", "Start" })
			foreach (var script in scripts)
				Call(script, message);
	}

	public static void Call(MonoBehaviour script, string message)
	{
		// Only non-public instance methods are found; a script with no such method, or with a
		// public one, gets null and the ?. skips it quietly.
		script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
	}

	public string Screen()
	{
		return "register panel: " + (registerPanel.gameObject.activeSelf ? "shown" : "hidden") + ", alpha " + registerPanel.canvasGroup.alpha
			+ "\ncode-not-found text: " + (registerPanel.codeNotFoundText.activeSelf ? "shown" : "hidden")
			+ "\nlevel load: " + (loader.levelLoadBegun ? "begun" : "not begun")
			+ "\nmode icon: " + carModeSetting.imageButtonMode.sprite.name
			+ "\nAI entries: " + database.AiData[0].AiPrefab.name + ", " + database.AiData[1].AiPrefab.name
			+ "\ncar index range: " + CarModeSetting.SetMinIndex() + ".." + CarModeSetting.SetMaxIndex()
			+ "\ntouch controls alpha: " + touchDriveManager.GetComponent<CanvasGroup>().alpha;
	}
}
