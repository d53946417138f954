/*
 * Drives the menu and then one level by hand, in the order a running game would call them. Main
 * sends Start, then runs a fixed list of clicks with one Update after each, then holds Escape for
 * a single frame. After each step it prints the visible toggles and the saved prefs. Everything it
 * reads is static and shared: PlayerPrefs, Application, Time, MonoBehaviour.instantiated and
 * EnergyBar. PlayLevel runs only if the menu recorded a request for level 1.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the main menu and clicks through it, then, once Play has asked
/// for level 1, drives the car through that level to the win flag, printing what the scripts do.
/// </summary>
public static class Program
{
	static void Main()
	{
		MainMenuUi menu = new MainMenuUi {
			playButton = new GameObject("PlayButton"),
			settingsButton = new GameObject("SettingsButton"),
			muteButton = new GameObject("MuteButton"),
			soundButton = new GameObject("SoundButton"),
			musicButton = new GameObject("MusicButton"),
			musicOffButton = new GameObject("MusicOffButton"),
			soundObject = new GameObject("MenuMusic"),
		};
		GameObject[] toggles = { menu.soundButton, menu.muteButton, menu.musicButton, menu.musicOffButton };
		// Lists only the toggles that are active. An unset pref prints 0, and levelAsked prints -1
		// until something loads a level.
		Action<string> show = step => Console.WriteLine(step + ": showing [" + string.Join(" ", toggles.Where(b => b.activeSelf).Select(b => b.name))
			+ "], sound " + PlayerPrefs.GetInt("sound") + ", music " + PlayerPrefs.GetInt("music")
			+ ", music object " + (menu.soundObject.activeSelf ? "on" : "off")
			+ ", level asked " + Application.levelAsked + ", quit asked " + Application.quitAsked);

		// Start has to run before any click, because UIEventListener.Get hands back a listener
		// whose onClick is null until something assigns it.
		menu.SendMessage("Start");
		show("Start");
		// Settings is clicked twice, so the panel opens for the mute and music-off clicks and is
		// closed again before Play.
		foreach (GameObject button in new[] { menu.settingsButton, menu.muteButton, menu.musicOffButton, menu.settingsButton, menu.playButton })
		{
			UIEventListener.Get(button).onClick(button);
			menu.SendMessage("Update");
			show("click " + button.name);
		}
		// GetKeyDown only compares against keyDown, so the key has to be reset after the one
		// Update or it would count as pressed on every later frame.
		Input.keyDown = KeyCode.Escape;
		menu.SendMessage("Update");
		Input.keyDown = KeyCode.None;
		show("Escape");

		// Escape has also set quitAsked by this point, but only levelAsked decides whether the
		// level runs.
		if (Application.levelAsked == 1)
			PlayLevel();
	}

	static void PlayLevel()
	{
		Console.WriteLine("level 1");
		GameObject car = new GameObject("Car");
		InstantiationScript spawner = new InstantiationScript {
			Car = car,
			Coin5 = new GameObject("Coin5"),
			Coin10 = new GameObject("Coin10"),
			Coin25 = new GameObject("Coin25"),
			Coin50 = new GameObject("Coin50"),
			Coin100 = new GameObject("Coin100"),
			fuelBonus = new GameObject("fuelBonus"),
		};
		LevelCompleted levelCompleted = new LevelCompleted {
			levelCompletedSprite = new GameObject("LevelCompletedSprite"),
			levelCompleteSound = new GameObject("LevelCompleteSound"),
			fuelLowSprite = new GameObject("FuelLowSprite"),
			Gameoverpanel = new GameObject("Gameoverpanel"),
			finalScoreLabel = new UILabel(),
		};
		// A new GameObject starts active, so the panel is hidden here; the final print can then
		// show whether the win flag turned it on.
		levelCompleted.Gameoverpanel.SetActive(false);
		GameObject[] flags = { new GameObject("Flag") { tag = "Flag" }, new GameObject("WinFlag") { tag = "WinFlag" } };
		flags[0].transform.position = new Vector3(3000, 0, 0);
		flags[1].transform.position = new Vector3(6000, 0, 0);

		spawner.SendMessage("Start");
		levelCompleted.SendMessage("Start");
		// Each frame lasts 0.02 seconds of unscaled time, and deltaTime is this value times
		// timeScale.
		Time.unscaledDeltaTime = 0.02f;
		bool messageShown = false;
		int printed = 0;
		int nextFlag = 0;
		// The loop ends once both flags have been touched. Steps of 0.25 are exact in float at
		// these sizes, so x lands exactly on 3000 and on 6000.
		for (float x = 0; nextFlag < flags.Length; x += 0.25f)
		{
			car.transform.position = new Vector3(x, 0, 0);
			// Flags are checked one at a time in list order. A flag fires on the first frame where
			// x reaches it, and only once, because nextFlag then moves past it.
			if (x >= flags[nextFlag].transform.position.x)
			{
				Console.WriteLine("car touches " + flags[nextFlag].name + " at x " + x);
				levelCompleted.SendMessage("OnTriggerEnter", new Collider(flags[nextFlag++]));
				Console.WriteLine("level sound " + (levelCompleted.levelCompleteSound.activeSelf ? "on" : "off"));
			}
			spawner.SendMessage("Update");
			levelCompleted.SendMessage("Update");

			// printed keeps its place in the shared list, so each clone is printed once, in the
			// order it was made.
			for (; printed < MonoBehaviour.instantiated.Count; printed++)
				Console.WriteLine("instantiated " + MonoBehaviour.instantiated[printed].name + " at " + MonoBehaviour.instantiated[printed].transform.position);
			// Prints only when the stage message changes visibility, not on every frame.
			if (levelCompleted.levelCompletedSprite.activeSelf != messageShown)
			{
				messageShown = !messageShown;
				Console.WriteLine(messageShown ? "stage message shows at x " + x
					: "stage message hides at x " + x + ", fuel timer refilled: TotalTime " + EnergyBar.TotalTime + ", timer " + EnergyBar.timer);
			}
		}
		// Nothing here sets ScoreCalculate.FinalScore, so the label shows the value of that static
		// field.
		Console.WriteLine("time scale " + Time.timeScale + ", game over panel " + (levelCompleted.Gameoverpanel.activeSelf ? "shown" : "hidden")
			+ ", final score label \"" + levelCompleted.finalScoreLabel.text + "\"");
	}
}
