using UnityEngine;

/// <summary>
/// Writes the home and visiting score to its label every frame after gameplay updates.
/// </summary>
public class ScoreHUD : MonoBehaviour {

	InGameState_Script inGame;
	
	// Use this for initialization
	void Start () {
	  inGame = FindObjectOfType (typeof(InGameState_Script)) as InGameState_Script;
	}
	
	// Update is called once per frame
	void LateUpdate () {
	  gameObject.GetComponent<UILabel>().text = inGame.score_local + " - " + inGame.score_visiting;
	}
}
