using UnityEngine;

/// <summary>
/// Match state on the main camera, read by the camera, the cutscene button and the score HUD.
/// </summary>
public class CoreGame : MonoBehaviour {

	public enum InGameState
	{
		START_TIME,
		PREPARE_TO_KICK_OFF,
		KICK_OFF,
		PLAYING,
		BREAK_TIME,
		GOAL,
		GOAL_KICK,
		GOAL_KICK_RUNNING,
		GOAL_KICK_KICKING,
		CORNER_CHASING,
		CORNER_DOING,
		THROW_IN_CHASING,
		THROW_IN_DOING
	}

	public InGameState state;
	public GameObject candidateToThrowIn;
	public bool scoredbylocal;
	public bool scoredbyvisiting;
	public bool isHalfTime;
	public bool isCutSceneEnd;
	public int score_local;
	public int score_visiting;

	public InGameState GetState () {
		return state;
	}
}
