using UnityEngine;

/// <summary>
/// A keeper sent back by Area_Script (GO_ORIGIN) walks back to where it started and rests there.
/// </summary>
public class GoalKeeper_Script : MonoBehaviour
{
	public enum GoalKeeper_State
	{
		RESTING,
		GO_ORIGIN
	}

	public GoalKeeper_State state = GoalKeeper_State.RESTING;
	public float speed = 5f;
	Vector3 origin;

	void Start()
	{
		origin = transform.position;
	}

	void Update()
	{
		if (state == GoalKeeper_State.GO_ORIGIN)
		{
			Vector3 way = origin - transform.position;
			float step = speed * Time.deltaTime;
			if (way.magnitude <= step)
			{
				transform.position = origin;
				state = GoalKeeper_State.RESTING;
			}
			else
			{
				transform.position = transform.position + way.normalized * step;
			}
		}
	}
}
