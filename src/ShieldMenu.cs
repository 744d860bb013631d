using UnityEngine;

/// <summary>
/// Holds a team name set in the inspector; it has no behaviour of its own.
/// </summary>
public class ShieldMenu : MonoBehaviour {

	public string nameTeam;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
