/// <summary>
/// Screen states for ads, kept in one static field that AdManager.ChangeState reads.
/// </summary>
public class AdConstants {

	public enum States
	{
		OnMainMenu,
		OnPlaying,
		OnPause,
		OnGameOver
	}

	public static States currentState;
}
