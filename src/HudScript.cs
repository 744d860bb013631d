using UnityEngine;

/// <summary>
/// Fills team name labels by GameObject name and opens the pause menu only while time is running.
/// </summary>
public class HudScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if(this.gameObject.name == "Team1Name")
			this.gameObject.GetComponent<UILabel>().text = ControllerScript.team1;
		else if(this.gameObject.name == "Team2Name")
			this.gameObject.GetComponent<UILabel>().text = ControllerScript.team2;
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick(){
		if(this.gameObject.name.Equals("PauseButton")){
			//Pausing Game
			if(Time.timeScale > 0)
				Instantiate(Resources.Load("SubMenus/PauseMenu"));
		}
	}
}
