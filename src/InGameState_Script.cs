using UnityEngine;

/// <summary>
/// The match state that the camera and the score and clock labels read.
/// </summary>
public class InGameState_Script : MonoBehaviour
{
	public enum InGameState
	{
		PLAY,
		GOAL_KICK_RUNNING,
		GOAL_KICK_KICKING,
		PREPARE_TO_KICK_OFF,
		CORNER_CHASING,
		CORNER_DOING
	}

	public InGameState state = InGameState.PLAY;
	public GameObject candidateToThrowIn;
	public int score_local;
	public int score_visiting;
	public static int gameTime;
}
