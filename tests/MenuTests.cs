/*
 * Tests MainMenuUi through its buttons, with each click invoking the listener that Start wired up
 * and then one Update as the next frame. The constructor resets the static settings flag, saves
 * sound on and music off, and clears the Application records. This is needed because these values
 * outlive each test instance and would otherwise leak from one test into the next.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// MainMenuUi with its buttons, each click followed by one Update as the next frame.
/// </summary>
public class MenuTests
{
	readonly GameObject playButton = new GameObject("Play");
	readonly GameObject settingsButton = new GameObject("Settings");
	readonly GameObject muteButton = new GameObject("Mute");
	readonly GameObject soundButton = new GameObject("Sound");
	readonly GameObject musicButton = new GameObject("Music");
	readonly GameObject musicOffButton = new GameObject("MusicOff");
	readonly GameObject soundObject = new GameObject("MenuMusic");
	readonly MainMenuUi menu;

	public MenuTests()
	{
		// settings is static, so a panel left open by an earlier test would otherwise carry over.
		MainMenuUi.settings = false;
		PlayerPrefs.SetInt("sound", 1);
		PlayerPrefs.SetInt("music", 0);
		Application.levelAsked = -1;
		Application.quitAsked = false;
		menu = new MainMenuUi {
			playButton = playButton,
			settingsButton = settingsButton,
			muteButton = muteButton,
			soundButton = soundButton,
			musicButton = musicButton,
			musicOffButton = musicOffButton,
			soundObject = soundObject,
		};
		menu.SendMessage("Start");
	}

	/// <summary>
	/// The Update after each click is what the tests check the buttons against, since Update also
	/// hides all four toggles while settings is closed.
	/// </summary>
	void Click(GameObject button)
	{
		UIEventListener.Get(button).onClick(button);
		menu.SendMessage("Update");
	}

	[Fact]
	public void PlayLoadsLevelOne()
	{
		Click(playButton);

		Assert.Equal(1, Application.levelAsked);
	}

	[Fact]
	public void SettingsOpensThePanelWithTheButtonsThatThePrefsSayAndClosesIt()
	{
		// Right after Start, the four toggles are expected to be hidden, because the panel is
		// closed.
		Assert.False(soundButton.activeSelf || muteButton.activeSelf || musicButton.activeSelf || musicOffButton.activeSelf);

		Click(settingsButton);
		Assert.True(MainMenuUi.settings);
		// With sound saved as 1 the sound button shows and mute hides. With music saved as 0 the
		// music-off button shows and the music object stays off.
		Assert.True(soundButton.activeSelf);
		Assert.False(muteButton.activeSelf);
		Assert.True(musicOffButton.activeSelf);
		Assert.False(musicButton.activeSelf);
		Assert.False(soundObject.activeSelf);

		Click(settingsButton);
		Assert.False(MainMenuUi.settings);
	}

	[Fact]
	public void SoundButtonSavesSoundOffAndMuteButtonSavesSoundOn()
	{
		Click(settingsButton);

		Click(soundButton);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.True(muteButton.activeSelf);
		Assert.False(soundButton.activeSelf);

		Click(muteButton);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(soundButton.activeSelf);
		Assert.False(muteButton.activeSelf);
	}

	[Fact]
	public void MusicButtonsSaveTheMusicPrefAndTheMusicFollows()
	{
		// The music saved as off stays off from the start.
		Assert.False(soundObject.activeSelf);

		Click(settingsButton);

		// Music-off saves music as 1 and switches the music object on, so the pair of buttons
		// swaps.
		Click(musicOffButton);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(musicButton.activeSelf);
		Assert.False(musicOffButton.activeSelf);
		Assert.True(soundObject.activeSelf);

		Click(musicButton);
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.True(musicOffButton.activeSelf);
		Assert.False(soundObject.activeSelf);
	}

	[Fact]
	public void EscapeQuits()
	{
		// A frame with no key pressed must not quit, which shows the quit comes only from Escape.
		menu.SendMessage("Update");
		Assert.False(Application.quitAsked);

		Input.keyDown = KeyCode.Escape;
		menu.SendMessage("Update");
		Input.keyDown = KeyCode.None;

		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void WithSettingsClosedTheFourButtonsHideAndTheMusicIsLeftAsItIs()
	{
		// Every toggle and the music object are switched on so one Update can show which of them
		// it turns off.
		soundButton.SetActive(true);
		muteButton.SetActive(true);
		musicButton.SetActive(true);
		musicOffButton.SetActive(true);
		soundObject.SetActive(true);

		menu.SendMessage("Update");

		Assert.False(soundButton.activeSelf || muteButton.activeSelf || musicButton.activeSelf || musicOffButton.activeSelf);
		Assert.True(soundObject.activeSelf);
	}
}
