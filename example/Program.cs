// The start: does Unity's part when the game opens. It builds the scenes from the game's scripts,
// with the tags and inspector fields they look up, runs their frames on the Unity stand-in's Host
// and prints what they show. It holds no game logic.
using UnityEngine;

public class Program
{
	/// <summary>
	/// At time scale 1 each frame moves Time.time on by 1/30 s, so 30 frames make one second.
	/// </summary>
	const float frame = 1f / 30;

	public static void Main ()
	{
		// Must come first: Camera.main looks for an active object tagged MainCamera, and without
		// one the next line throws on null.
		BuildMatch ();
		Transform camera = Camera.main.transform;
		Camera_Script match = Camera.main.GetComponent<Camera_Script> ();
		// 180 frames are six seconds, and i % 30 logs at frames 30, 60 … 180, once a second.
		for (int i = 1; i <= 180; i++) {
			Host.Frame (frame);
			if (i % 30 == 0)
				Debug.Log ("intro: camera at " + camera.localPosition + ", match camera on: " + match.enabled);
		}
		Debug.Log ("action buttons shown: " + Camera.main.GetComponent<AudienceCamera> ().actionButtons.activeSelf);

		// The match is under way, with the ball at a local player's feet.
		Camera.main.GetComponent<CoreGame> ().state = CoreGame.InGameState.PLAYING;
		// The first active object with this tag in scene order, Local player at (5, 0, 3);
		// Ball.Update copies owner into lastBallOwner each frame.
		match.ball.owner = GameObject.FindGameObjectWithTag ("PlayerTeam1");
		for (int i = 0; i < 10; i++)
			Host.Frame (frame);
		Debug.Log ("match camera at " + camera.position + ", looking along " + camera.forward + ", following "
			+ match.ball.owner.name + " at " + match.ball.owner.transform.position);
		// FindObjectOfType returns the first active ScoreHUD in scene order; the label read is the
		// UILabel beside it on Score.
		Debug.Log ("score label: " + ((ScoreHUD)Object.FindObjectOfType (typeof(ScoreHUD))).GetComponent<UILabel> ().text);

		// Every root object not marked kept is destroyed at once, children and components with it,
		// not at the frame's end.
		Application.LoadLevel ("MainMenu");
		SetupMyPlayerScript avatar = BuildAvatar ();
		BuildStatsScreen ();
		UniformColorChange uniform = BuildUniformSlider ();
		// What the store sets before it opens the dialog.
		InsufficientAmountDialogListener.descriptionText = "Not enough coins for this item.";
		// The fifth entry of hairPrice.
		GameConstants.neededCoins = itemsPriceMenu.hairPrice[4];
		// Both values are set first because activating the dialog in BuildDialog runs the
		// listener's Awake.
		InsufficientAmountDialogListener dialog = BuildDialog ();
		BuildLanguageMenu ();
		// One frame gives each new enabled menu behaviour its Start and then, in the same frame,
		// its first Update.
		Host.Frame (frame);
		Debug.Log ("menu state: " + MenuManager.state);
		Debug.Log ("gym values: stamina " + GameConstants.playerStamina + ", defence " + GameConstants.playerDefence + ", strength "
			+ GameConstants.playerStrength + ", pass " + GameConstants.playerPass + ", kick " + GameConstants.playerKick);
		Debug.Log ("avatar: " + GameObject.FindGameObjectWithTag ("PlayerHead").transform.childCount + " head parts, gloves "
			+ avatar.OwnPlayerGlovesMaterial.mainTexture.name + ", shorts " + avatar.OwnPlayerShortsMaterial.mainTexture.name + ", tattoo "
			+ avatar.OwnPlayerTattooMaterial.mainTexture.name + ", skin " + avatar.OwnPlayerBodyMaterial.mainTexture.name);
		Debug.Log ("uniform slider: " + uniform.speedSet.value + ", speed " + UniformColorChange.speedVal);
		Debug.Log ("dialog: \"" + dialog.descriptionLabel.text + "\", needs " + dialog.neededCoinsLabel.text
			+ " coins, box scale " + dialog.alertBoxBody.transform.localScale);
		// A destroyed object leaves the scene list, so null here means no object tagged UI
		// survived the level load.
		Debug.Log ("ad panel kept over the level load: " + (GameObject.FindGameObjectWithTag ("UI") != null));
	}

	/// <summary>
	/// The position is set after parenting, so x, y and z are world coordinates; every parent here
	/// is an unrotated object at the origin, so they match local ones.
	/// </summary>
	static GameObject Make (string name, string tag = "Untagged", GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject (name);
		go.tag = tag;
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.position = new Vector3 (x, y, z);
		return go;
	}

	public static void BuildMatch ()
	{
		// AddComponent on an active object runs Awake at once, so a behaviour's Awake only sees
		// what was built before it; fields set later in this method are in place from Start on.
		Ball ball = Make ("Ball").AddComponent<Ball> ();
		GameObject target = Make ("Target");
		Make ("Local player", "PlayerTeam1", null, 5, 0, 3).AddComponent<Animation> ();
		Make ("Visiting player", "OponentTeam", null, -5, 0, -3);
		GameObject keeper = Make ("Goalkeeper", "GoalKeeper", null, -48, 0, 0);
		// Added before GKHandler so it already exists when GKHandler's Awake runs inside
		// AddComponent.
		keeper.AddComponent<Animator> ();
		keeper.AddComponent<GKHandler> ();
		Make ("Visiting goalkeeper", "GoalKeeper_Opponent", null, 48, 0, 0);
		Make ("Own goal", "Goal_Trigger_Own", null, -52, 0, 0);
		Make ("Opponent goal", "Goal_Trigger_Opponent", null, 52, 0, 0);
		Make ("Crowd", "Crowd");
		Make ("Camera1", "Camera1");
		Make ("Camera2", "Camera2");
		Make ("CutScene", "CutScene");
		Make ("CutSceneButton").AddComponent<CutSceneButton> ();
		GameObject score = Make ("Score");
		score.AddComponent<UILabel> ();
		score.AddComponent<ScoreHUD> ();
		// Dancers are loaded inactive, so that Awake finds them all in place.
		GameObject dancers = Make ("DancingGirls");
		dancers.SetActive (false);
		for (int i = 1; i <= 3; i++)
			Make ("Dancer" + i, "Untagged", dancers).AddComponent<Animation> ();
		dancers.AddComponent<DancingGirlsManager> ();
		dancers.SetActive (true);
		GameObject ui = Make ("UI", "UI");
		ui.AddComponent<AdManager> ();
		ui.AddComponent<AdController> ();
		ui.AddComponent<AdUIHandling> ();

		GameObject camera = Make ("Main Camera", "MainCamera", null, 0, 12, -40);
		camera.AddComponent<Camera> ();
		camera.AddComponent<CoreGame> ();
		Camera_Script match = camera.AddComponent<Camera_Script> ();
		// Its Awake already ran inside AddComponent; disabled, it gets no Start, Update,
		// LateUpdate or OnGUI until something sets enabled.
		match.enabled = false;
		match.ball = match.sphere = ball;
		match.target = target.transform;
		camera.AddComponent<AudienceCamera> ().actionButtons = Make ("ActionButtons");
		// Angles lerp per axis over five seconds: after 90 frames t is 0.6, giving (16, -24, 0),
		// and from about frame 150 the clamped t keeps (20, 0, 0).
		TweenRotation turn = camera.AddComponent<TweenRotation> ();
		turn.from = new Vector3 (10, -60, 0);
		turn.to = new Vector3 (20, 0, 0);
		turn.duration = 5;
	}

	public static SetupMyPlayerScript BuildAvatar ()
	{
		GameObject avatar = Make ("Avatar");
		Make ("Head", "PlayerHead", avatar);
		// The materials are set after AddComponent, so Awake runs while they are null; Start, on
		// the next frame, is the first call to see them.
		SetupMyPlayerScript dress = avatar.AddComponent<SetupMyPlayerScript> ();
		dress.OwnPlayerGlovesMaterial = new Material ();
		dress.OwnPlayerBodyMaterial = new Material ();
		dress.OwnPlayerTattooMaterial = new Material ();
		dress.OwnPlayerShortsMaterial = new Material ();
		return dress;
	}

	public static SetupMyPlayerValues BuildStatsScreen ()
	{
		return Make ("Buttons", "Untagged", Make ("StatsMenu")).AddComponent<SetupMyPlayerValues> ();
	}

	public static UniformColorChange BuildUniformSlider ()
	{
		GameObject menu = Make ("UniformMenu");
		UniformColorChange change = menu.AddComponent<UniformColorChange> ();
		change.speedSet = Make ("Slider", "Untagged", menu).AddComponent<UISlider> ();
		change.speedSet.value = 0.5f;
		change.playerShortColor = Make ("Shorts", "Untagged", menu);
		return change;
	}

	/// <summary>Loaded inactive and then activated, as a prefab is, since Awake reads its fields.</summary>
	public static InsufficientAmountDialogListener BuildDialog ()
	{
		GameObject dialog = Make ("InsufficientCoinsDialog");
		// Inactive from here, so the AddComponent below wakes nothing until every field is filled.
		dialog.SetActive (false);
		GameObject body = Make ("Body", "Untagged", dialog);
		InsufficientAmountDialogListener listener = body.AddComponent<InsufficientAmountDialogListener> ();
		// The box is the listener's own object, so the scale logged in Main is Body's localScale.
		listener.alertBoxBody = body;
		listener.descriptionLabel = Make ("Description", "Untagged", body).AddComponent<UILabel> ();
		listener.neededCoinsLabel = Make ("NeededCoins", "Untagged", body).AddComponent<UILabel> ();
		listener.closeButton = Make ("Close", "Untagged", body);
		dialog.SetActive (true);
		return listener;
	}

	public static LanguageMenuListeners BuildLanguageMenu ()
	{
		GameObject menu = Make ("LanguageMenu");
		LanguageMenuListeners listeners = menu.AddComponent<LanguageMenuListeners> ();
		listeners.testText = Make ("TestText", "Untagged", menu).AddComponent<UILabel> ();
		return listeners;
	}
}
