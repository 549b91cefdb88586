/// <summary>
/// Holds the current game mode in one static field, MATCH until something sets it.
/// </summary>
public class GameModeManager {

	public enum GameMode
	{
		MATCH,
		TRAINING
	}

	public static GameMode mode;
}
