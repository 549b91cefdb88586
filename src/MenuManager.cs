/// <summary>
/// Static menu and sub-menu state, starting at MAIN_MENU and VERSUS until set.
/// </summary>
public class MenuManager {

	public enum MenuState
	{
		MAIN_MENU,
		LANGUAGE_MENU,
		SELECTION_MENU,
		PLAYER_POSTCUSTOM_MENU
	}

	public enum SubMenuState
	{
		VERSUS
	}

	public static MenuState state;
	public static SubMenuState subState;
}
