/*
 * Runs the main menu. One click handler serves all six buttons, telling them apart by name, and
 * writes choices to PlayerPrefs. Update redraws the sound and music toggles from those prefs every
 * frame. The static settings flag links the two: MyClick flips it, and Update shows one button of
 * each pair only while it is true, hiding all four otherwise. Each pair shows the button for the
 * opposite action, so a click only rewrites the pref and the next frame swaps the buttons.
 */
using UnityEngine;

public class MainMenuUi : MonoBehaviour {

    public GameObject playButton;
    public GameObject settingsButton;
    public GameObject muteButton;
    public GameObject soundButton;
    public GameObject musicButton;
    public GameObject musicOffButton;
	/// <summary>
	/// Static, so the panel state carries across scene loads within a run.
	/// </summary>
	public static bool settings = false;
	public GameObject soundObject;
	

    // Use this for initialization
    void Start ()
    {

        UIEventListener.Get(playButton).onClick += MyClick;
        UIEventListener.Get(settingsButton).onClick += MyClick;
        UIEventListener.Get(muteButton).onClick += MyClick;
        UIEventListener.Get(soundButton).onClick += MyClick;
        UIEventListener.Get(musicButton).onClick += MyClick;
        UIEventListener.Get(musicOffButton).onClick += MyClick;

        // All four toggles start hidden; Update shows them once settings is true.
        NGUITools.SetActive(soundButton, false);
        NGUITools.SetActive(muteButton, false);
        NGUITools.SetActive(musicButton, false);
        NGUITools.SetActive(musicOffButton, false);
        // The default of 1 treats a missing music key as on.
        NGUITools.SetActive(soundObject, PlayerPrefs.GetInt("music", 1) != 0);

    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Application.Quit has no effect in the editor.
            Application.Quit();
        }

        if (settings)
        {
            // GetInt without a default returns 0 for a missing key, so sound counts as off until a
            // value is saved.
            if(PlayerPrefs.GetInt("sound") == 0)
            {
                NGUITools.SetActive(muteButton, true);
                NGUITools.SetActive(soundButton, false);
            }
            else
            {
                NGUITools.SetActive(muteButton, false);
                NGUITools.SetActive(soundButton, true);
            }

            // With music at 0 the soundObject is disabled. This happens only while the settings
            // panel is open, and in Start, which applies the saved pref on load.
            if (PlayerPrefs.GetInt("music") == 0)
            {
                NGUITools.SetActive(musicOffButton, true);
                NGUITools.SetActive(musicButton, false);
				NGUITools.SetActive(soundObject, false);
            }
            else
            {
                NGUITools.SetActive(musicOffButton, false);
                NGUITools.SetActive(musicButton, true);
				NGUITools.SetActive(soundObject, true);
            }
        }
        else
        {
            NGUITools.SetActive(soundButton, false);
            NGUITools.SetActive(musicButton, false);
            NGUITools.SetActive(muteButton, false);
            NGUITools.SetActive(musicOffButton, false);
        }
    }

    void MyClick(GameObject other)
    {
        // Names are compared rather than references, so the buttons need distinct names; the first
        // matching branch wins.
        if (other.gameObject.name == playButton.name)
        {
            // Loads the scene at build index 1.
            Application.LoadLevel(1);

        }
        else if(other.gameObject.name == settingsButton.name)
        {
            if (!settings)
            {
                settings = true;
            }
            else
            {
                settings = false;
            }
        }
        else if(other.gameObject.name == soundButton.name)
        {
            // The sound button is visible only while sound is on, so clicking it turns sound off,
            // and the next Update shows the mute button instead.
            PlayerPrefs.SetInt("sound", 0);
        }
        else if (other.gameObject.name == muteButton.name)
        {
            PlayerPrefs.SetInt("sound", 1);
        }
        else if (other.gameObject.name == musicButton.name)
        {
            PlayerPrefs.SetInt("music", 0);
        }
        else if (other.gameObject.name == musicOffButton.name)
        {
            PlayerPrefs.SetInt("music", 1);
        }
    }
}
