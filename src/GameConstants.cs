using UnityEngine;

/// <summary>
/// The player's saved choices and counts, read from PlayerPrefs, and the shared constants.
/// </summary>
public class GameConstants {

	public static int neededCoins;

	// In the language buttons' order.
	public static string[] lang = { "English", "French", "Chinese", "Arabic", "Spanish", "German", "Japanese", "Russian", "Italian", "Portuguese", "Korean" };

	public static int playerStamina;
	public static int playerDefence;
	public static int playerStrength;
	public static int playerPass;
	public static int playerKick;

	// Head parts are saved by prefab name, "" when not worn.
	public static string getBeard () {
		return PlayerPrefs.GetString ("Beard", "");
	}

	public static string getMoustache () {
		return PlayerPrefs.GetString ("Moustache", "");
	}

	public static string getHair () {
		return PlayerPrefs.GetString ("Hair", "");
	}

	// Uniform parts are saved by item number, 0 (the first item) when unset.
	public static int getGloves () {
		return PlayerPrefs.GetInt ("Gloves", 0);
	}

	public static int getShorts () {
		return PlayerPrefs.GetInt ("Shorts", 0);
	}

	public static int getTattoo () {
		return PlayerPrefs.GetInt ("Tattoo", 0);
	}

	public static int getSkin () {
		return PlayerPrefs.GetInt ("Skin", 0);
	}

	public static void loadAllPlayerGymValues () {
		playerStamina = PlayerPrefs.GetInt ("Stamina", 0);
		playerDefence = PlayerPrefs.GetInt ("Defence", 0);
		playerStrength = PlayerPrefs.GetInt ("Strength", 0);
		playerPass = PlayerPrefs.GetInt ("Pass", 0);
		playerKick = PlayerPrefs.GetInt ("Kick", 0);
	}

	public static int totalNumberOfMatchesWon () {
		return PlayerPrefs.GetInt ("MatchesWon", 0);
	}

	public static int totalNumberOfMatchesPlayed () {
		return PlayerPrefs.GetInt ("MatchesPlayed", 0);
	}
}
