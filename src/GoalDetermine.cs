using UnityEngine;

/// <summary>
/// The goal's trigger. Ends each shot once: a goal when the ball enters the goal mouth, scored by the
/// part of the mouth it is in, or a miss when the ball touched something else first (hitOther tells it).
/// </summary>
public class GoalDetermine : MonoBehaviour
{
	public static event System.Action<bool, Area> EventFinishShoot;

	// The goal mouth, from this object's position at its bottom middle.
	public float width = 7.32f;
	public float height = 2.44f;

	bool shotFinished;

	void OnTriggerEnter(Collider other)
	{
		if (other.name.StartsWith("Ball"))
		{
			finishShoot(true, areaOf(other.transform.position));
		}
	}

	public void ballTouchedOther()
	{
		finishShoot(false, Area.Top);
	}

	public void readyForNewShot()
	{
		shotFinished = false;
	}

	void finishShoot(bool goal, Area area)
	{
		if (shotFinished)
		{
			return;
		}
		shotFinished = true;
		if (EventFinishShoot != null)
		{
			EventFinishShoot(goal, area);
		}
	}

	// Three columns and two rows: upper corners, lower sides, the lower middle and the upper middle.
	Area areaOf(Vector3 ball)
	{
		Vector3 inMouth = ball - transform.position;
		bool upper = inMouth.y > height / 2;
		if (inMouth.x < -width / 6)
		{
			return upper ? Area.CornerLeft : Area.Left;
		}
		if (inMouth.x > width / 6)
		{
			return upper ? Area.CornerRight : Area.Right;
		}
		return upper ? Area.Top : Area.Down;
	}
}
