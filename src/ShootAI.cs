using UnityEngine;

/// <summary>
/// Ends each shot of level play: 2 s after the goal reports it, the kick is handed to GameManager and
/// the ball, kicker and camera are brought back for the next one.
/// </summary>
public class ShootAI : MonoBehaviour
{
	public static ShootAI shareAI;

	Launcher launcher;
	Vector3 ballStart;
	Transform mainCamera;
	Vector3 cameraStart;
	Quaternion cameraRotation;

	void Awake()
	{
		shareAI = this;
	}

	void Start()
	{
		launcher = GameObject.FindGameObjectWithTag("RayCastEmmiter").GetComponent<Launcher>();
		ballStart = launcher.ball.transform.position;
		mainCamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
		cameraStart = mainCamera.position;
		cameraRotation = mainCamera.rotation;
	}

	void OnEnable()
	{
		GoalDetermine.EventFinishShoot += EventShootFinish;
	}

	void OnDisable()
	{
		GoalDetermine.EventFinishShoot -= EventShootFinish;
	}

	void EventShootFinish(bool goal, Area area)
	{
		Invoke("shotFinished", 2f);
	}

	void shotFinished()
	{
		GameManager.instance.playerDidHitTheBall(BallNewScript.currentHit);
		reset(ballStart.x, ballStart.z);
	}

	public void reset(float x, float z)
	{
		launcher.ResetBallPosition();
		GameObject ball = launcher.ball;
		ball.transform.position = new Vector3(x, ball.transform.position.y, z);
		ball.GetComponent<hitOther>().enabled = false;
		GameObject.FindGameObjectWithTag("PlayerTeam1").GetComponent<PlayerScript>().resetPlayerToInitial();
		mainCamera.position = cameraStart;
		mainCamera.rotation = cameraRotation;
		GameObject.FindGameObjectWithTag("Goal").GetComponent<GoalDetermine>().readyForNewShot();
	}
}
