/*
 * Tests LevelCompleted by handing it a collider with a chosen tag and then stepping Update in
 * frames of one second. The constructor resets the static time scale, sound pref and fuel values,
 * because every test shares them. It then builds a fresh script with its own objects and sends
 * Start.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// LevelCompleted on the car, with frames of one second each.
/// </summary>
public class FlagTests
{
	readonly GameObject levelCompletedSprite = new GameObject("LevelCompletedSprite");
	readonly GameObject levelCompleteSound = new GameObject("LevelCompleteSound");
	readonly GameObject fuelLowSprite = new GameObject("FuelLowSprite");
	readonly GameObject gameoverpanel = new GameObject("Gameoverpanel");
	readonly UILabel finalScoreLabel = new UILabel();
	readonly LevelCompleted levelCompleted;

	public FlagTests()
	{
		Time.timeScale = 1.0f;
		Time.unscaledDeltaTime = 1.0f;
		PlayerPrefs.SetInt("sound", 1);
		// These values differ from 60 and 0, so a test can tell when the stage flag has refilled
		// the fuel.
		EnergyBar.TotalTime = 5.0f;
		EnergyBar.timer = 30.0f;
		// Objects start active, so the panel is hidden first; the win-flag test then proves the
		// script turned it on.
		gameoverpanel.SetActive(false);
		levelCompleted = new LevelCompleted {
			levelCompletedSprite = levelCompletedSprite,
			levelCompleteSound = levelCompleteSound,
			fuelLowSprite = fuelLowSprite,
			Gameoverpanel = gameoverpanel,
			finalScoreLabel = finalScoreLabel,
		};
		levelCompleted.SendMessage("Start");
	}

	void Touch(string tag)
	{
		GameObject flag = new GameObject("Flag") { tag = tag };
		levelCompleted.SendMessage("OnTriggerEnter", new Collider(flag));
	}

	void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			levelCompleted.SendMessage("Update");
	}

	[Fact]
	public void StageFlagShowsTheMessageThenHidesItAndRefillsTheFuel()
	{
		Touch("Flag");
		Assert.True(levelCompletedSprite.activeSelf);
		Assert.False(fuelLowSprite.activeSelf);
		Assert.True(levelCompleteSound.activeSelf);

		// Five one-second frames add up to more than four seconds, which is enough for the message
		// to hide and the fuel to be refilled.
		Frames(5);
		Assert.False(levelCompletedSprite.activeSelf);
		Assert.Equal(60.0f, EnergyBar.TotalTime);
		Assert.Equal(0.0f, EnergyBar.timer);
	}

	[Fact]
	public void WinFlagFreezesTheGameAndShowsTheFinalScore()
	{
		ScoreCalculate.FinalScore = 1234;

		Touch("WinFlag");

		Assert.Equal(0.0f, Time.timeScale);
		Assert.True(gameoverpanel.activeSelf);
		Assert.Equal("1234", finalScoreLabel.text);
	}

	[Fact]
	public void TheMessageStaysUntilMoreThanFourSecondsAndItsTimerStopsAtTheWinFlag()
	{
		Touch("Flag");
		Frames(4);
		Assert.True(levelCompletedSprite.activeSelf);

		// The win flag is expected to set timeScale to 0, which makes deltaTime 0. The ten frames
		// that follow then move the message timer no further, so the message stays shown and
		// TotalTime stays at 5.
		Touch("WinFlag");
		Frames(10);
		Assert.True(levelCompletedSprite.activeSelf);
		Assert.Equal(5.0f, EnergyBar.TotalTime);
	}

	[Fact]
	public void TheLevelSoundIsSwitchedOnOnlyWhenSoundIsOn()
	{
		PlayerPrefs.SetInt("sound", 0);

		Touch("Flag");

		Assert.True(levelCompletedSprite.activeSelf);
		Assert.False(levelCompleteSound.activeSelf);
	}

	[Fact]
	public void AColliderWithAnotherTagChangesNothing()
	{
		// The low-fuel sprite is switched on so the test can see that an untagged collider leaves
		// it alone.
		fuelLowSprite.SetActive(true);

		Touch("Untagged");
		Frames(5);

		Assert.False(levelCompletedSprite.activeSelf);
		Assert.True(fuelLowSprite.activeSelf);
		Assert.Equal(1.0f, Time.timeScale);
		Assert.False(gameoverpanel.activeSelf);
		Assert.Equal(5.0f, EnergyBar.TotalTime);
	}
}
