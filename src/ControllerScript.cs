/*
 * Loads the MainMenu level, which destroys every root object not kept over loads.
 */
using UnityEngine;

public class ControllerScript {

	public static void LoadMainMenuScene () {
		Application.LoadLevel ("MainMenu");
	}
}
