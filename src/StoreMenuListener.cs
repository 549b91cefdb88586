/// <summary>
/// Holds the store's buying state, SELF_BUY until something sets QUICK_BUY.
/// </summary>
public class StoreMenuListener {

	public enum StoreMenuState
	{
		SELF_BUY,
		QUICK_BUY
	}

	public static StoreMenuState state;
}
