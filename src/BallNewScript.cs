/*
 * Scores the ball's first contact with an object named Target_N while Constants.canDestory is set.
 * A zero target ends the remaining hits, cuts a running timer to 2 and explodes. Any other target
 * spins, is destroyed after 1.7 seconds and awards N through the HUD. Start rolls a wind angle and
 * finds the Goal-tagged object.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class BallNewScript : MonoBehaviour
{
	public static int currentHit;
	private bool isTriggerDetected;
	public static int windy = 20;
	public static int angle;
	public GameObject Goal;
	private static Dictionary <string,int> hn;
	// Use this for initialization
	void Start ()
	{
		randomNumber ();
		Goal = GameObject.FindGameObjectWithTag("Goal");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnTriggerEnter (Collider other)
	{

		if (!isTriggerDetected) {
			
			
			isTriggerDetected = true;
		}
	}
	
	void OnCollisionEnter (Collision collision)
	{
		if (collision.collider.name.StartsWith ("Target") 
		    && Constants.canDestory) {
			Constants.canDestory = false;
			string[] s = collision.collider.name.Split ('_');
			switch (s [1]) {
			case "1000":
				currentHit = GameConstants.targetScore [0];
				break;
			case "1500":
				currentHit = GameConstants.targetScore [1];
				break;
			case "2500":
				currentHit = GameConstants.targetScore [2];
				break;
			default:
				break;
			}
			// This parse replaces whatever the switch chose, so currentHit ends as N itself:
			// Target_1500 yields 1500.
			currentHit = int.Parse (s [1].ToString ());
			if (currentHit == 0) {
				GameManager.instance.hitsRemaining = 0;
				// Only a timer still above zero is cut to 2; an expired timer keeps its value.
				if(Timer.timer>0)
				{
					Timer.timer=2;
				}
				SoundEffectManager.instance.playBlastSound ();
				iTween.RotateAdd (collision.collider.gameObject, 
				                  iTween.Hash ("x", 720f,
				             "Time", 6f,
				             "LoopType", "loop"));
				Instantiate (Resources.Load ("Explosion/Explosion"),
				             collision.collider.gameObject.transform.position, Quaternion.identity);
				
			} else {
				GameManager.instance.hitToTargetSuccessfull = true;
				iTween.RotateAdd (collision.collider.gameObject, 
				                  iTween.Hash ("x", 720f,
				             "Time", 6f,
				             "LoopType", "loop"));
				Destroy(collision.gameObject,1.7f);
				HUDManagerScript.instance.playRewardAnimationForScore(currentHit);
				SoundEffectManager.instance.playGoalSound();
			}
		}
	}
	void OnCollisionExit (Collision collision)
	{} 
	public static void randomNumber ()
	{
		// With windy at 20 the angle falls from -20 to 19.
		angle = UnityEngine.Random.Range (-windy, windy);
	}
}
