using UnityEngine;

/// <summary>
/// On the ball while a shot is in flight (Launcher enables it at the kick): bends the shot once from the
/// swipe's stored points, and at the ball's first contact tells the goal that the shot missed.
/// </summary>
public class hitOther : MonoBehaviour
{
	bool bent;
	bool touched;

	void Update()
	{
		if (!bent)
		{
			bent = true;
			GameObject.FindGameObjectWithTag("RayCastEmmiter").GetComponent<Launcher>().calculateAddForce();
			ConstantForce push = GetComponent<ConstantForce>();
			push.force = new Vector3(Launcher.addForceValue, 0, 0);
			push.enabled = true;
		}
	}

	void OnDisable()
	{
		bent = false;
		touched = false;
	}

	void OnCollisionEnter(Collision collision)
	{
		if (enabled && !touched)
		{
			touched = true;
			GameObject.FindGameObjectWithTag("Goal").GetComponent<GoalDetermine>().ballTouchedOther();
		}
	}
}
