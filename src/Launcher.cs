/*
 * Turns a swipe on a resting ball into a kick. Update arms the ball when it is pressed while
 * still. PlayCode then records the first touch's points and start time while the ball's tag is
 * BallMove. On release, TouchEndPart turns the swipe's length, duration and direction into a speed
 * and an angle. A long enough swipe starts the kick animation and a delayed coroutine, which
 * shifts the wind object, moves the camera and applies impulses to currentProjectile. The ball's
 * tag and keepLaunching decide when input is accepted, and ResetBallPosition restores the ball and
 * the wind for the next attempt.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Launcher : MonoBehaviour
{
	
	/// <summary>
	/// Static, so every Launcher shares it; calculateAddForce sets it from the swipe's curve and
	/// ResetBallPosition sets it back to zero.
	/// </summary>
	public static float addForceValue=0;
	public Transform projectileSpawn;
	public float cameraMoveSpeed = 3.0f;
	public int angleMultiplier = 325;
	private float swipePowerScale = 0.5f;
	public float minSwipeTime = 0.23f; 
	public float maxSwipeTime = 1.1f;
	public int maxVerticalLaunchForce = 350;		// vertical launch force is scale by swipe speed and clamped to this value
	
	/// <summary>
	/// x scales the forward and sideways impulse, and y is multiplied by the swipe speed to give
	/// the upward impulse; Start assigns the same value again.
	/// </summary>
	public Vector2 throwVelocity = new Vector2(150f, 5f);
	public bool canLaunch = true;

	private float clickPadding = 0.5f;
	public float swipeWidthAsPercent = 0.3f;
	
	private float swipeMinX = 6f;
	private float swipeMaxX = 12f;
	public List<Vector3> storePoints;
	private int cnt = 10;
	
	Vector3 ballInitialPosition;
	GameObject plane;
	public GameObject currentProjectile;
	int thrownCounter;
	public GameObject ball;
	
	private float zoomPathPercentage;
	private static Launcher myInstance;
	
	public bool IsGameOver{
		get {
			return isGameOver;
		}
		set {
			isGameOver = value;
		}
	}

	public static Launcher GetInstance {
		get {
			return myInstance;
		}
	}
	
	// touch input related variables
	private float screenWitdh;
	private Vector2 touchStartPosition;
	private float startTouchTime;
	
	private float maxStartY; 
	private float minSwipeDistance;
	private float maxSwipeDistance;
	
	private float minPossibleSpeed;
	private float maxPossibleSpeed;

	public SetState setState;
	
	public AudioClip slowThrowSound;
	public AudioClip mediumThrowSound;
	public AudioClip fastThrowSound;
	
	private int tooSlowSwipes;
	private int tooShortSwipes;

	private float lastThrowAngle;
	private float lastOverallSwipe;
	private Vector2 lastThrowVelocity;
	
	private float throwPower;
	
	public bool gameStarted;
	
	private bool canUseAccelerometer;
	
	private bool isGameOver;
	public bool keepLaunching;
	private Ray ray;
	RaycastHit[] hits;
	
	float timeOfLastClick;
	
	/// <summary>
	/// Swipe speed in pixels per second is divided by this; Start sets it to 75.
	/// </summary>
	float swipeScaleFactor;
	
	int lineSorter;
	
	private bool isMousePressed;
	
	private static bool threw1000;
	private static bool threw10000;
	private static bool threw100000;

	void Start () {
		ball.gameObject.GetComponent<ConstantForce>().enabled=false;
		ball.gameObject.GetComponent<hitOther>().enabled=false;
		
		screenWitdh = Screen.width;
		throwVelocity = new Vector2( 150f, 5f);
		isGameOver=false;
		maxStartY = screenWitdh / 4.5f;
		// On a 1080 px wide screen, a swipe must cover about 154 px to kick.
		minSwipeDistance = screenWitdh / 7.0f; 
		maxSwipeDistance = screenWitdh / 1.3f;
		minPossibleSpeed = minSwipeTime / maxSwipeTime;
		maxPossibleSpeed = maxSwipeDistance / swipeScaleFactor / minSwipeTime;
		minSwipeTime = 0.23f; 
		maxSwipeTime = 1.1f;
		
		// Temp values
		swipeScaleFactor = 75f;
		maxPossibleSpeed = 15f;
		storePoints = new List<Vector3>();
		
		ballInitialPosition = ball.transform.position;
		resetWindpos();
	} 

	void Update () {
		// The tag acts as the state. A press turns BallDisable into BallMove, and a finished swipe
		// or launch sets it back to BallDisable. keepLaunching holds off presses while a kick waits.
		if(Input.GetMouseButton(0)&&ball.gameObject.tag.Equals("BallDisable")&&!keepLaunching){
			ball.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			castRay();
		}
		
		PlayCode();
	}
	
	/// <summary>
	/// The swipe is armed only while the ball is at rest, and both branches of the raycast set
	/// BallMove, so the press need not land on the ball.
	/// </summary>
	void castRay(){
		if(ball.GetComponent<Rigidbody>().velocity == Vector3.zero){
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(ball.gameObject.GetComponent<Collider>().Raycast (ray, out hit, 1000.0f)){
				ball.gameObject.tag="BallMove";
			}
			else{
				ball.gameObject.tag="BallMove";
			}
		}
	}
	
	/// <summary>
	/// Only the first touch is read; points come from Input.mousePosition, while the start position
	/// comes from touch.position.
	/// </summary>
	void PlayCode(){
		if(ball.gameObject.tag.Equals("BallMove")){
			int count = Input.touchCount;
			if (count > 0){
				
				Touch touch = Input.GetTouch(0);
				switch (touch.phase){
				case TouchPhase.Began:
					
					// Each swipe starts its own points; a swipe too short to kick leaves none behind.
					storePoints.Clear();
					storePoints.Add(Input.mousePosition);
					
					touchStartPosition = touch.position;
					startTouchTime = Time.time;
					ray = Camera.main.ScreenPointToRay(touch.position);
					break;
				case TouchPhase.Ended:
					
					storePoints.Add(Input.mousePosition);
					// If the ball is still moving on release, nothing is kicked and the tag stays
					// BallMove until a later release with the ball at rest.
					if(ball.GetComponent<Rigidbody>().velocity == Vector3.zero){
							TouchEndPart();
					}
					
					break;
				case TouchPhase.Moved:
					storePoints.Add(Input.mousePosition);
					break;
				}
			}
		}
	}
	
	public void TouchEndPart(){
		isMousePressed = false;
		Vector2 touchEndPosition = Input.mousePosition;
		float swipeTime = Time.time - startTouchTime; 
		//clamp time to min and max value
		float clampedSwipeTime = Mathf.Clamp(swipeTime, minSwipeTime, maxSwipeTime);
		float angle = ThrowAngle(touchStartPosition , touchEndPosition);
		float distance = Vector2.Distance(touchStartPosition, touchEndPosition);
		float overallSwipe =  distance / clampedSwipeTime;
		overallSwipe =  overallSwipe / swipeScaleFactor;
		
		if( overallSwipe > maxPossibleSpeed)
			overallSwipe = maxPossibleSpeed;
		
		// Shorter swipes only add to tooSlowSwipes; either way the tag returns to BallDisable, so
		// a new press is needed.
		if( distance >= minSwipeDistance){
			GameObject.FindGameObjectWithTag("PlayerTeam1").GetComponent<PlayerScript>().playKickAnimation();
			ball.transform.GetChild(0).gameObject.GetComponent<ParticleEmitter>().emit=true;
			ball.GetComponent<SphereCollider>().radius=0.17f;
			StartCoroutine(AdjustedLaunch(angle, overallSwipe, throwVelocity));
			
			lastThrowAngle = angle;
			lastOverallSwipe = overallSwipe;
			lastThrowVelocity = throwVelocity;
			// Blocks new presses in Update until AdjustedLaunch clears it after its delay.
			keepLaunching=true;
		}
		else{
			tooSlowSwipes++;		
		}
		ball.gameObject.tag="BallDisable";
	}
	
	/// <summary>
	/// Compares the x of the first, middle and last swipe points. On a 1080 px screen, per1 is 108
	/// and the factor is 27/108 = 0.25. If the start is at least 54 px right of the middle and the
	/// end is less than 54 px further right than the start, the value is minus a quarter of that
	/// gap. If the middle is at least 54 px right of the start, the value is positive instead.
	/// Otherwise the old value stays, and an empty list makes the indexing throw.
	/// </summary>
	public void calculateAddForce(){
		Vector3 p1=storePoints[(((storePoints.Count)/2))];
		Vector3 p2=storePoints[0];
		Vector3 p3=storePoints[(storePoints.Count-1)];
		int per1=Screen.width/10;
		if((p2.x-p1.x)>=(per1/2) && (p3.x-p1.x) < (p2.x-p1.x+(per1/2))){
			float dist=p2.x-p1.x;
			float per=per1/4;
			addForceValue=((per/per1)*dist);
			addForceValue=-addForceValue;
		}
		else if((p1.x-p2.x)>=(per1/2) && (p3.x-p1.x) < (p1.x-p2.x+(per1/2))){
			float dist=p1.x-p2.x;
			float per=per1/4;
			addForceValue=((per/per1)*dist);
		}
	}
	/// <summary>
	/// Waits 0.4 s after the kick starts, then turns windSwitch1 off and shifts the wind object by
	/// -0.35 on x over 2 s, a shift that resetWindpos later reverses.
	/// </summary>
	IEnumerator AdjustedLaunch(float angle,float swipePower,Vector2 swipeVelocity){
		yield return new WaitForSeconds(0.4f);
		GamePlayManager.windSwitch1=false;
		GameObject wind = GameObject.FindGameObjectWithTag("windTag");
		iTween.MoveBy(wind,iTween.Hash("x",-0.35f,"y",0,"z",0,"Time",2));
		Launch(angle, swipePower, swipeVelocity);
		keepLaunching=false;
	}
	
	public void Launch(float angle, float swipePower)
	{
		Launch(angle, swipePower, throwVelocity);
	}
	
	/// <summary>
	/// The main impulse scales forward.x and forward.z by swipeVelocity.x, with z doubled, and adds
	/// a clamped upward term; a second impulse pushes sideways by the throw angle. With y at 5 and
	/// a swipe power of 8, power is 5*8*0.5 = 20, so the upward impulse is forward.y + 19.
	/// </summary>
	private void Launch(float angle, float swipePower, Vector2 swipeVelocity)
	{
	    GameObject camera=GameObject.FindGameObjectWithTag("MainCamera");
		iTween.MoveTo(camera,iTween.Hash("x",0,"y",3.1f,"z",23f,"Time",2));
		if(currentProjectile)
		{
			// Stopping TimeIdle by name before starting it again keeps only one 10 s wait running.
			StopCoroutine("TimeIdle");
			float power = Mathf.Clamp(swipeVelocity.y * swipePower * swipePowerScale, 0.0f, maxVerticalLaunchForce);
			currentProjectile.GetComponent<Rigidbody>().AddForce(projectileSpawn.forward.x * swipeVelocity.x ,projectileSpawn.forward.y+power-1.0f, projectileSpawn.forward.z * swipeVelocity.x * 2 ,ForceMode.Impulse);
			currentProjectile.gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(angle, 0, 0) * 1, ForceMode.Impulse);
			ball.gameObject.tag="BallDisable";
			ball.gameObject.GetComponent<hitOther>().enabled=true;
			StartCoroutine("TimeIdle");
		}
	}
	IEnumerator TimeIdle(){
		yield return new WaitForSeconds(10);
	}
	
	/// <summary>
	/// Returns degrees from vertical as atan(|dx|/|dy|), negative when the swipe goes left. A swipe
	/// 100 px right and 100 px up gives 45, the same swipe leftward gives -45, and a flat swipe
	/// divides by zero to infinity and gives 90.
	/// </summary>
	private float ThrowAngle(Vector2 Point1, Vector2 Point2)
	{
		float MaxAngle = 90F; 
		float MinAngle = -MaxAngle;
		float X;
		if( Point1.x < Point2.x)
		{
			 X = Mathf.Abs(Point1.x - Point2.x);
		}
		else
		{
			X = Mathf.Abs(Point2.x - Point1.x);
		}
		 
		float Y = Mathf.Abs(Point1.y - Point2.y);
		float angle = Mathf.Atan(X / Y);
		angle = angle * (180/Mathf.PI);
	    if(Point1.x > Point2.x)
		{
			angle *= -1; 
		}
 
		if (angle < MinAngle)
		{
			angle = MinAngle;
		}
		else if( angle > MaxAngle)
		{
			angle = MaxAngle;
		}
		return angle;
    }
	/// <summary>
	/// Puts the ball back at its Start position, at rest and untagged for launch, and clears the
	/// swipe state so the next press is accepted.
	/// </summary>
	public void ResetBallPosition(){
		Debug.Log("CAMERA & BALL RESET...");
		ball.transform.position = ballInitialPosition;
		ball.gameObject.GetComponent<ConstantForce>().enabled = false;
		addForceValue=0;
		storePoints.Clear();
		ball.gameObject.tag="BallDisable";
		ball.GetComponent<Rigidbody>().velocity=Vector3.zero;
		ball.GetComponent<Rigidbody>().angularVelocity=Vector3.zero;
		ball.transform.rotation=Quaternion.Euler(Vector3.zero);
		resetWindpos();

	}
	/// <summary>
	/// Turns windSwitch1 back on and moves the wind object by +0.35 on x over 2 s, undoing the
	/// shift made in AdjustedLaunch.
	/// </summary>
	public void resetWindpos(){
		GamePlayManager.windSwitch1=true;
		GameObject wind = GameObject.FindGameObjectWithTag("windTag");
		iTween.MoveBy(wind,iTween.Hash("x",0.35f,"y",0,"z",0,"Time",2));
	}
	
}
