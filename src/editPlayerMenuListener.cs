/// <summary>
/// Holds which custom-player menu is open in one static field, BEARD_MENU until set.
/// </summary>
public class editPlayerMenuListener {

	public enum customPlayerMenuState
	{
		BEARD_MENU,
		MOUSTACHE_MENU,
		HAIR_MENU,
		GLOVE_MENU,
		SHORTS_MENU,
		TATTOO_MENU,
		SKIN_MENU
	}

	public static customPlayerMenuState customMenuState;
}
