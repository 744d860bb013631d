/*
 * Counts up match time each frame, shows it as mm:ss on the label, and publishes whole minutes to
 * InGameState_Script.gameTime.
 */
using UnityEngine;

public class ScorerTimeHUD : MonoBehaviour {
	public float timeMatch = 0;
	public float TRANSFORM_TIME = 1;
	public int minutes = 0;
	public int seconds = 0;
	InGameState_Script inGame;
	
	// Use this for initialization
	void Start () {
	  InGameState_Script.gameTime = 0;
	  inGame = FindObjectOfType (typeof(InGameState_Script)) as InGameState_Script;
	}
	
	// Update is called once per frame
	void Update () {
	  // TRANSFORM_TIME scales real time into match time.
	  timeMatch += Time.deltaTime *  TRANSFORM_TIME;
		// Works in hundredths of a second: timeMatch 125.37 gives 12537, which is 2 minutes and 5
		// seconds, shown as "02:05".
		int totalSeconds = (int)(timeMatch * 100);
		minutes = totalSeconds / 6000;
		seconds = (totalSeconds - (minutes * 6000)) / 100;
		string time = string.Format("{0:00}:{1:00}", minutes, seconds);
		InGameState_Script.gameTime = minutes;
		gameObject.GetComponent<UILabel>().text = time;
	}
}
