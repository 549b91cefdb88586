/*
 * Drives the match scene that Program.BuildMatch creates through the Host harness, which advances
 * frames by a given delta and feeds clicks and key releases, then checks what camera, ads, crowd,
 * cut scene, dancers, goalkeeper and score do. Statics outlive each test instance, so the
 * constructor resets them before building, and parallel runs are off so no two tests share them at
 * once. Camera checks go through After, which sets a game state from a fixed start and runs one
 * frame; Near then compares results within 0.01.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>The match scene as the start builds it; the camera starts at (0, 12, -40).</summary>
public class MatchTests
{
	/// <summary>
	/// xUnit builds a new instance per fact, so these references point into the scene built for the
	/// current test.
	/// </summary>
	Transform camera;
	Camera_Script match;
	CoreGame core;
	GameObject local, visitor;

	public MatchTests ()
	{
		Host.Reset ();
		Camera_Script.isDeathCamera = false;
		Camera_Script.state = Camera_Script.Camera_State.NORMAL;
		GameModeManager.mode = GameModeManager.GameMode.MATCH;
		Program.BuildMatch ();
		camera = Camera.main.transform;
		match = Camera.main.GetComponent<Camera_Script> ();
		core = Camera.main.GetComponent<CoreGame> ();
		local = GameObject.FindGameObjectWithTag ("PlayerTeam1");
		visitor = GameObject.FindGameObjectWithTag ("OponentTeam");
	}

	/// <summary>
	/// Compares by the length of the difference, not per component, so all three axes share the
	/// 0.01 budget; internal static lets MenuTests reuse it.
	/// </summary>
	internal static void Near (Vector3 expected, Vector3 actual)
	{
		Assert.True ((expected - actual).numerics.Length () < 0.01f, "expected " + expected + ", got " + actual);
	}

	/// <summary>Skips the intro: the match camera runs from this frame on, from (0, 12, -40).</summary>
	Vector3 After (CoreGame.InGameState state)
	{
		// With the audience camera and rotation tween off, neither intro component can move or
		// turn the camera in the frame that follows.
		Camera.main.GetComponent<AudienceCamera> ().enabled = false;
		Camera.main.GetComponent<TweenRotation> ().enabled = false;
		match.enabled = true;
		core.state = state;
		// Resetting the position on every call makes each result start from the same point rather
		// than from the previous call's result.
		camera.position = new Vector3 (0, 12, -40);
		Host.Frame (1f / 30);
		return camera.position;
	}

	[Fact]
	public void AdPanelSurvivesALevelLoadAndTogglesTheBanner ()
	{
		// The panel is clicked after MainMenu loads, so it must still answer once the level has
		// changed.
		Application.LoadLevel ("MainMenu");
		Host.Click (10, 100);
		Host.Frame (0.1f);
		Assert.Equal (AdConstants.States.OnPlaying, AdConstants.currentState);
		Assert.False (AdNetwork.bannerShown);
		Host.Click (10, 10);
		Host.Frame (0.1f);
		Assert.Equal (AdConstants.States.OnMainMenu, AdConstants.currentState);
		Assert.True (AdNetwork.bannerShown);
	}

	[Fact]
	public void AdPanelButtonsAnswerInsideTheirRectanglesOnly ()
	{
		// At x 799, y 75, 165 and 245 expect OnPause while y 250 expects OnGameOver, so a button
		// edge lies between 245 and 250 in that column.
		foreach (var click in new[] { (y: 165, state: AdConstants.States.OnPause), (y: 75, state: AdConstants.States.OnPause),
			(y: 245, state: AdConstants.States.OnPause), (y: 250, state: AdConstants.States.OnGameOver) }) {
			Host.Click (799, click.y);
			Host.Frame (0.1f);
			Assert.Equal (click.state, AdConstants.currentState);
			Assert.True (AdNetwork.bannerShown);
		}
	}

	[Fact]
	public void IntroSlidesInUnscaledTimeThenHandsOverToTheMatchCamera ()
	{
		GameObject buttons = Camera.main.GetComponent<AudienceCamera> ().actionButtons;
		// With timeScale 0 the intro must run on unscaled time: after 5.5 s of frames the camera
		// is still sliding with the match script off, and at 6.0 s it reaches z 0 and hands over.
		Time.timeScale = 0;
		Host.Frame (0.5f);
		Assert.False (buttons.activeSelf);
		for (int i = 0; i < 10; i++)
			Host.Frame (0.5f);
		Assert.False (match.enabled);
		Assert.True (camera.localPosition.z < -1);
		Host.Frame (0.5f);
		Assert.Equal (0, camera.localPosition.z);
		Assert.True (match.enabled);
		Assert.True (buttons.activeSelf);
	}

	[Fact]
	public void MatchCameraFollowsTheBallOwnerAndBringsTheCrowdBack ()
	{
		GameObject crowd = GameObject.FindGameObjectWithTag ("Crowd");
		match.ball.owner = local;
		After (CoreGame.InGameState.PLAYING);
		// Hiding the crowd between two PLAYING frames shows that the next match frame turns it
		// back on.
		match.disableCrowd ();
		// 70% of the way to the owner at (5, 0, 3) + the offset (28, 10, 0) + 4 up.
		Near (new Vector3 (23.1f, 13.4f, -9.9f), After (CoreGame.InGameState.PLAYING));
		Assert.True (crowd.activeSelf);
	}

	[Fact]
	public void MatchCameraInOpenPlayBreakTimeAndTraining ()
	{
		// Kick-off and break time share x and z and differ only in height, 0.14 above and 0.14
		// below the start's 12.
		Near (new Vector3 (1.96f, 12.14f, -37.2f), After (CoreGame.InGameState.KICK_OFF));
		Near (new Vector3 (1.96f, 11.86f, -37.2f), After (CoreGame.InGameState.BREAK_TIME));
		After (CoreGame.InGameState.START_TIME);
		Near (camera.forward, Quaternion.LookRotation (local.transform.position - camera.position, Vector3.up) * Vector3.forward);
		match.ball.owner = local;
		local.GetComponent<Animation> ().Play ("PowerShoot");
		// Read with the same 70% step, (10.5, 9.2, -9.9) implies a target of (15, 8, 3): during
		// PowerShoot the view sits nearer and lower than open play's (33, 14, 3).
		Near (new Vector3 (10.5f, 9.2f, -9.9f), After (CoreGame.InGameState.PLAYING));
		local.GetComponent<Animation> ().Play ("Run");
		GameModeManager.mode = GameModeManager.GameMode.TRAINING;
		// Here 10.6 = 12 + 0.7 × (10 − 12), so the target height is 10, the open-play target
		// without its 4-unit lift.
		Near (new Vector3 (23.1f, 10.6f, -9.9f), After (CoreGame.InGameState.GOAL));
		match.ball.owner = null;
		Near (new Vector3 (1.96f, 11.86f, -37.2f), After (CoreGame.InGameState.GOAL));
	}

	[Fact]
	public void MatchCameraAtSetPiecesGoalsAndWithTheKeeper ()
	{
		core.candidateToThrowIn = visitor;
		Near (new Vector3 (-5, 2.3f, -9.5f), After (CoreGame.InGameState.CORNER_DOING));
		Near (new Vector3 (-5, 3, -13), After (CoreGame.InGameState.THROW_IN_CHASING));
		match.ball.owner = local;
		After (CoreGame.InGameState.PLAYING);
		match.ball.owner = null;
		core.scoredbylocal = true;
		Near (new Vector3 (5, 2.5f, 9), After (CoreGame.InGameState.GOAL));
		// scoredbylocal is cleared first so the visiting goal view is tested on its own.
		core.scoredbylocal = false;
		core.scoredbyvisiting = true;
		Near (new Vector3 (-5, 2.8f, 2.5f), After (CoreGame.InGameState.GOAL));
		match.ball.owner = GameObject.FindGameObjectWithTag ("GoalKeeper");
		Near (new Vector3 (-36, 8.25f, -21.25f), After (CoreGame.InGameState.GOAL_KICK));
	}

	[Fact]
	public void DeathCameraFramesTheVictimAndEndsAfterTwoSeconds ()
	{
		// A corner with no taker leaves the camera unturned.
		After (CoreGame.InGameState.CORNER_CHASING);
		Camera_Script.victimPlayer = visitor;
		Camera_Script.isDeathCamera = true;
		Time.timeScale = 0.5f;
		Host.Frame (0.5f);
		Assert.Equal (1f, Time.timeScale);
		Near (new Vector3 (-5, 8.5f, -13), camera.position);
		// These frames bring the total to 2.0 s with the death camera still on; the next frame, at
		// 2.5 s, must end it.
		for (int i = 0; i < 3; i++)
			Host.Frame (0.5f);
		Assert.True (Camera_Script.isDeathCamera);
		Host.Frame (0.5f);
		Assert.False (Camera_Script.isDeathCamera);
	}

	[Fact]
	public void ZoomButtonCyclesAndTheCrowdCanBeHidden ()
	{
		After (CoreGame.InGameState.BREAK_TIME);
		// Each press steps NORMAL, FAR, NEAR, then back to NORMAL; the return is read from
		// targetOffsetPos rather than normalOffset.
		match.changeCamera ();
		Assert.Equal (Camera_Script.Camera_State.FAR, Camera_Script.state);
		Near (new Vector3 (25, 6, 0), match.normalOffset);
		match.changeCamera ();
		Assert.Equal (Camera_Script.Camera_State.NEAR, Camera_Script.state);
		Near (new Vector3 (15, 4, 0), match.normalOffset);
		match.changeCamera ();
		Assert.Equal (Camera_Script.Camera_State.NORMAL, Camera_Script.state);
		Near (new Vector3 (28, 10, 0), match.targetOffsetPos);
		match.disableCrowd ();
		Assert.Null (GameObject.FindGameObjectWithTag ("Crowd"));
	}

	[Fact]
	public void CutSceneButtonEndsTheCutScene ()
	{
		CutSceneButton button = (CutSceneButton)Object.FindObjectOfType (typeof(CutSceneButton));
		button.disableMe ();
		Assert.False (Camera.main.GetComponent<TweenRotation> ().enabled);
		Assert.True (core.isCutSceneEnd);
		Assert.Null (GameObject.FindGameObjectWithTag ("CutScene"));
		Assert.False (button.gameObject.activeSelf);
	}

	[Fact]
	public void DancersAllPlayTheSameDance ()
	{
		Transform dancers = ((DancingGirlsManager)Object.FindObjectOfType (typeof(DancingGirlsManager))).transform;
		Animation[] clips = Enumerable.Range (0, dancers.childCount).Select (i => dancers.GetChild (i).GetComponent<Animation> ()).ToArray ();
		// Passes only when one n in 1 to 3 has every dancer playing dance_n, so dancers on
		// different dances fail.
		Assert.Contains (Enumerable.Range (1, 3), n => clips.All (clip => clip.IsPlaying ("dance_" + n)));
	}

	[Fact]
	public void GoalkeeperKeysThrowAndShootUntilTheStateIsNearlyOver ()
	{
		Animator keeper = GameObject.FindGameObjectWithTag ("GoalKeeper").GetComponent<Animator> ();
		// throw is still set 1.5 s after the A release, and by 2.0 s both flags are cleared.
		Host.ReleaseKey (KeyCode.A);
		Host.Frame (0.5f);
		Assert.True (keeper.GetBool ("throw"));
		Host.ReleaseKey (KeyCode.S);
		Host.Frame (0.5f);
		Assert.True (keeper.GetBool ("shoot"));
		Host.Frame (0.5f);
		Assert.True (keeper.GetBool ("throw"));
		Host.Frame (0.5f);
		Assert.False (keeper.GetBool ("throw"));
		Assert.False (keeper.GetBool ("shoot"));
	}

	[Fact]
	public void ScoreHudShowsLocalDashVisiting ()
	{
		core.score_local = 2;
		core.score_visiting = 1;
		Host.Frame (0.1f);
		Assert.Equal ("2 - 1", ((ScoreHUD)Object.FindObjectOfType (typeof(ScoreHUD))).GetComponent<UILabel> ().text);
	}
}
