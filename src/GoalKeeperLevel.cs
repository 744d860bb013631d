using UnityEngine;

/// <summary>
/// The keeper's level for the level being played, set by GameManager.
/// </summary>
public class GoalKeeperLevel : MonoBehaviour
{
	public static GoalKeeperLevel share;
	public int _level;

	void Awake()
	{
		share = this;
	}

	public void setLevel(int level)
	{
		_level = level;
	}
}
