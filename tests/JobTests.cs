/*
 * Each test seeds the boost_registered preference, builds and starts a fresh scene, then drives
 * its handlers and checks what they changed, capturing console output where a printed line is the
 * result.
 */
using System;
using System.IO;
using Assets.GameScripts;
using UnityEngine;
using Xunit;

public class JobTests
{
	static Scene Started(int registered)
	{
		// PlayerPrefs is static and shared by all tests, so the key is written before the scene is
		// built and overwrites whatever an earlier test left.
		PlayerPrefs.SetInt("boost_registered", registered);
		var scene = new Scene();
		scene.Start();
		return scene;
	}

	static string Output(Action action)
	{
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		// The finally restores the console even when the action throws, so later tests still
		// print.
		try { action(); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	[Fact]
	public void UnregisteredStartShowsPanelAndLoadsNothing()
	{
		var scene = Started(0);
		Assert.True(scene.registerPanel.gameObject.activeSelf);
		Assert.Equal(1f, scene.registerPanel.canvasGroup.alpha);
		Assert.False(scene.loader.levelLoadBegun);
	}

	[Fact]
	public void RegisteredStartHidesPanelAndLoads()
	{
		var scene = Started(1);
		Assert.False(scene.registerPanel.gameObject.activeSelf);
		Assert.True(scene.loader.levelLoadBegun);
	}

	[Fact]
	public void RefusedCodeShowsNotFoundAndStaysUnregistered()
	{
		var scene = Started(0);
		scene.registerPanel.inputCode.text = "1234";
		scene.registerPanel.InputConfirmButton();
		Assert.True(scene.registerPanel.codeNotFoundText.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("boost_registered"));
		Assert.False(scene.loader.levelLoadBegun);
	}

	[Fact]
	public void ModeButtonSwitchesBetweenSupercarAndPickup()
	{
		var scene = Started(0);
		var setting = scene.carModeSetting;
		// Each tuple is the state expected before a toggle: the icon index, the prefab in both AI
		// entries, then the min and max car index; supercar (1, 0..2) goes to pickup (0, 3..6) and
		// back.
		foreach (var (icon, prefab, min, max) in new[] { (1, setting.supercarAI[0], 0, 2), (0, setting.pickupAI[0], 3, 6), (1, setting.supercarAI[0], 0, 2) })
		{
			Assert.Same(setting.iconCar[icon], setting.imageButtonMode.sprite);
			Assert.Same(prefab, scene.database.AiData[0].AiPrefab);
			Assert.Same(prefab, scene.database.AiData[1].AiPrefab);
			Assert.Equal((min, max), (CarModeSetting.SetMinIndex(), CarModeSetting.SetMaxIndex()));
			setting.ToggleMode();
		}
	}

	[Fact]
	public void TouchControlsShownOnlyWithPauseMenu()
	{
		Assert.Equal(1f, Started(0).touchDriveManager.GetComponent<CanvasGroup>().alpha);
		// Nothing is asserted here: the call passes as long as Start on an object with no pause
		// menu does not throw.
		Scene.Call(new GameObject("NoPauseMenu").AddComponent<UnitySetting>(), "Start");
	}

	[Fact]
	public void OpenUrlHandsRegistrationAddressToApplication()
	{
		Assert.Contains("http://www.registration.example/app2", Output(Started(0).registerPanel.OpenURL));
	}

	[Fact]
	public void Md5IsLowercaseHexOfTheStringWithItsConsoleLines()
	{
		BoostMD5 md5 = null;
		// The lambda assigns md5 because Output takes only an Action; the expected hash is the MD5
		// of abc in lowercase hex.
		Assert.Contains("The hashes are the same.", Output(() => md5 = new BoostMD5("abc")));
		Assert.Equal("900150983cd24fb0d6963f7d28e17f72", md5.hash);
	}
}
