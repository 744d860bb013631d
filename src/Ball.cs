/*
 * Handles a kicked ball's collisions. Touching anything other than the stadium or plane turns off
 * the child particle trail and schedules a reset two seconds later. The first contact with an
 * object named Target_N while Constants.canDestory is set reads N as the score. A zero target
 * explodes and ends the remaining hits; any other target spins, is destroyed and awards N. The
 * reset restores the camera, re-rolls the wind angle and reports the hit to GamePlayManager.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{

	private int currentHit;
	private bool isTriggerDetected;
	public static int windy = 30;
	public static int angle;
	// Use this for initialization
	void Start ()
	{
		randomNumber ();
	}

	void OnTriggerEnter (Collider other)
	{
		if (!isTriggerDetected) {
			isTriggerDetected = true;
		}
	}

	void OnCollisionEnter (Collision collision)
	{
		isTriggerDetected = false;
		if (collision.collider.name != "Stadium" && collision.collider.name != "Plane") {
			gameObject.transform.GetChild (0)
				.gameObject.GetComponent<ParticleEmitter> ()
				.emit = false;
			Invoke ("resetGamePlayItems", 2f);
		}
		if (collision.collider.name.StartsWith ("Target") 
		    && Constants.canDestory) {
			// Cleared before parsing so later contacts in the same shot cannot score again; this
			// class never sets it back to true.
			Constants.canDestory = false;
			string[] s = collision.collider.name.Split ('_');
			Debug.Log (s [1].ToString ());
			currentHit = int.Parse (s [1].ToString ());
			if (currentHit == 0) {
				GamePlayManager.instance.hitsRemaining = 0;
				SoundEffectManager.instance.playBlastSound ();
				iTween.RotateAdd (collision.collider.gameObject, iTween.Hash ("x", 720f, "Time", 6f, "LoopType", "loop"));
				Instantiate (Resources.Load ("Explosion/Explosion"),
				             collision.collider.gameObject.transform.position, Quaternion.identity);

			} else {
				GamePlayManager.instance.hitToTargetSuccessfull = true;
				iTween.RotateAdd (collision.collider.gameObject, 
				                  iTween.Hash ("x", 720f,
				             "Time", 6f,
				             "LoopType", "loop"));
				Object.Destroy(collision.gameObject,1.7f);
				HUDManagerScript.instance.playRewardAnimationForScore(currentHit);
				SoundEffectManager.instance.playGoalSound();
			}
		} 


	}

	void resetGamePlayItems ()
	{
	
		CancelInvoke ();
		resetMainCamera ();
		SphereCollider bcd = (SphereCollider)gameObject.GetComponent<Collider> ();
		
		GamePlayManager.instance.playerDidHitTheBall (currentHit);
	}

	void resetMainCamera ()
	{
		GameObject objectName = GameObject.FindGameObjectWithTag ("MainCamera");
		objectName.transform.position = new Vector3 (0, 3.5f, 10);
		objectName.transform.eulerAngles = new Vector3 (6, 360f, 0);
		gameObject.GetComponent<hitOther> ().enabled = false;
		randomNumber ();
	}

	public static void randomNumber ()
	{
		print (windy);
		// With windy at 30, angle is an integer from -30 to 29, because the int overload of
		// Random.Range excludes the upper bound.
		angle = Random.Range (-windy, windy);
	}
}
