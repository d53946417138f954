/*
 * Shows a level-complete banner when this object's trigger collider enters a "Flag", then after
 * four seconds hides it and refills the shared EnergyBar values. Entering a "WinFlag" stops game
 * time and shows the final score. The time field is the clock shared by Start, Update and the
 * trigger handler.
 */
using UnityEngine;

public class LevelCompleted : MonoBehaviour {

	public GameObject levelCompletedSprite;
	private float time;

	private bool levelComplete;

	void Start () {
		levelComplete = false;
		NGUITools.SetActive(levelCompletedSprite, false);
		NGUITools.SetActive(levelCompleteSound, false);
		time = 0.0F;
	}
	public GameObject Gameoverpanel;
	public UILabel finalScoreLabel;
	
	void Update() {

		time += Time.deltaTime;

		if(levelComplete && time > 4.0f){
			levelComplete = false;
			NGUITools.SetActive(levelCompletedSprite, false);
			NGUITools.SetActive(fuelLowSprite, false);

			EnergyBar.TotalTime = 60.0f;
			EnergyBar.timer =  0.0F;
		} 
	}
	public GameObject levelCompleteSound;
	public GameObject fuelLowSprite;
	void OnTriggerEnter(Collider collider) {
		if(collider.gameObject.tag == "Flag") {
			Debug.Log("Flag Is Colliding Car");
			levelComplete = true;
			// Restarting the clock here makes the four seconds count from the flag.
			time = 0.0F;
			NGUITools.SetActive(levelCompletedSprite, true);
			NGUITools.SetActive(fuelLowSprite, false);

			if(PlayerPrefs.GetInt("sound") == 1){

				NGUITools.SetActive(levelCompleteSound, true);
			}
		}

		if(collider.gameObject.tag == "WinFlag") {
			// With timeScale at 0, Time.deltaTime becomes 0, so time in Update stops advancing.
			Time.timeScale=0.0f;
			NGUITools.SetActive(Gameoverpanel, true);
			finalScoreLabel.text = "" + ScoreCalculate.FinalScore;

		}
	}
}
