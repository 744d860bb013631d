/*
 * Drives a swipe-to-kick ball, using the ball's tag as the state flag between steps. In
 * oldUpdateCode, a press that raycasts onto the ball tags it BallMove and stores mouse positions
 * while held. On release it plays the kick animation and calls throwBall 1.1 seconds later.
 * throwBall aims from the ball's screen position toward the release point, and ResetBallPosition
 * restores the starting state.
 */
using UnityEngine;
using System.Collections.Generic;

public class BallGamePlay : MonoBehaviour
{
	private Vector2 touchStartPosition;
	private Vector3 ballInitialPosition;
	private float addForceValue;
	public List<Vector3> storePoints;
	float maximumForce = 14000f;
	bool isMousePressed;
	Vector3 intialMousePositionOriginal;
	
	GameObject ball;
	// Use this for initialization
	void Start ()
	{
		storePoints = new List<Vector3> ();	
		ball = GameObject.FindGameObjectWithTag ("BallDisable");
		// Captured once so ResetBallPosition can return the ball to where the scene placed it.
		ballInitialPosition = ball.transform.position;
		
	}
	
	public void ResetBallPosition ()
	{
		ball.transform.position = ballInitialPosition;
		ball.gameObject.GetComponent<ConstantForce> ().enabled = false;
		addForceValue = 0;
		storePoints.Clear ();
		ball.gameObject.tag = "BallDisable";
		ball.GetComponent<Rigidbody> ().velocity = Vector3.zero;
		ball.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
		ball.transform.rotation = Quaternion.Euler (Vector3.zero);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	
	}
	
	void oldUpdateCode ()
	{
		if (Input.GetMouseButton (0) && ball.gameObject.tag == "BallDisable") {
			ball.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
			castRay ();
		}
		realBasketBallCode ();
	}
	
	void castRay ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		if (ball.gameObject.GetComponent<Collider> ().Raycast (ray, out hit, 1000)) {
			ball.gameObject.tag = "BallMove";
			realBasketBallCode ();
		}
		
	}
	
	void realBasketBallCode ()
	{
		if (ball.gameObject.tag == "BallMove") {
			if (Input.GetMouseButton (0)) {
				if (!isMousePressed) {
					ball.gameObject.tag = "BallDisable";
					isMousePressed = true;	
					storePoints.Add (Input.mousePosition); 
				} else {
					storePoints.Add (Input.mousePosition);
				}
			} else {
				// The release position is kept for throwBall and CalculateRatioOfMaxForce, which
				// read it after the delay.
				currentMousePosition = Input.mousePosition;
				GameObject.FindGameObjectWithTag ("PlayerTeam1").GetComponent<PlayerScript> ().playKickAnimation ();
				Invoke ("throwBall", 1.1f);
			}
		}
	}
	
	public void calculateAddForce ()
	{
		// Needs at least one stored point, or the indexing throws. Example: Screen.width 1080
		// gives width 108 and a 27. With initial x 400, middle 300 and final 250, the right branch
		// runs and addForceValue = 0.25 * 100 = 25, negated to -25.
		Vector3 middlePoint = storePoints [storePoints.Count / 2];
		Vector3 intialPoint = storePoints [0];
		Vector3 finalPoint = storePoints [(storePoints.Count) - 1];
		int width = Screen.width / 10;
		if (((intialPoint.x - middlePoint.x) >= width / 2)
		    && ((finalPoint.x - middlePoint.x) < (intialPoint.x - middlePoint.x + (width / 2)))) {
			
				Debug.Log ("enter in righ");
				float tempDiff = (intialPoint.x - middlePoint.x);
				float a = (width / 4);
				addForceValue = ((a / width) * tempDiff);
				addForceValue = -addForceValue;

		} else if (((middlePoint.x - intialPoint.x) >= width / 2)
		           && ((finalPoint.x - middlePoint.x) < (middlePoint.x - intialPoint.x + (width / 2)))) {

			Debug.Log ("enter in left");
			float tempDiff = (middlePoint.x - intialPoint.x);
			float a = (width / 4);
			addForceValue = ((a / width) * tempDiff);

		}
	}
	
	Vector3 currentMousePosition;
	Vector3 newDirection;
	float ratio;
	public void throwBall ()
	{
		CancelInvoke ();
		Debug.Log ("TRUE");
		
		Debug.Log ("THROW BALL");
		ratio = 0.5f;
		intialMousePositionOriginal =
				Camera.main.WorldToScreenPoint (ball.transform.position);
		Vector3 direction = currentMousePosition - intialMousePositionOriginal;
		// Screen x is halved, and screen y feeds both height (one third) and depth (full). A swipe
		// of (100, 300) becomes (50, 100, 300) before normalizing.
		newDirection.x = direction.x/2;
		newDirection.y = direction.y/3;
		newDirection.z = direction.y;
		newDirection = newDirection.normalized;
		// A zero vertical component, such as a release exactly level with the ball on screen,
		// applies no force and only resets the tag.
		if (newDirection.y >0 || newDirection.y <0) {
			ball.GetComponent<Rigidbody> ().useGravity = true;
			ball.GetComponent<Rigidbody> ().AddTorque (newDirection * maximumForce * CalculateRatioOfMaxForce ());
			ball.GetComponent<Rigidbody> ().AddForce (newDirection * maximumForce * CalculateRatioOfMaxForce ());
			ball.gameObject.tag = "BallDisable";
		} else {
			Debug.Log("failed");
			ball.gameObject.tag = "BallDisable";
		}
	}

	/// <summary>
	/// Whatever h comes to, the method returns the fixed 0.5, so force and torque each get 14000 *
	/// 0.5 = 7000 per unit of direction.
	/// </summary>
	float CalculateRatioOfMaxForce ()
	{
		float h = Screen.currentResolution.height * 0.7f;
		h = (ball.transform.position.y - currentMousePosition.y) / h;
		h = Mathf.Clamp (h, 1, 0);
		Debug.Log ("max force ratio  " + h);
		return 0.5f;
	}
}
