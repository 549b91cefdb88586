/*
 * Exercises menu screens, the insufficient-coins dialog and avatar customization through Program's
 * builders on the same Host harness, reusing MatchTests.Near for vectors. Each test starts from a
 * reset Host with the menu state at MAIN_MENU. InScene matches exact object names, so instantiated
 * prefabs are looked for with their (Clone) suffix. Dress rebuilds the avatar from saved prefs and
 * returns sorted head part names, so assertions don't depend on child order.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menu screens as the start builds them.</summary>
public class MenuTests
{
	public MenuTests ()
	{
		Host.Reset ();
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
	}

	static bool InScene (string name)
	{
		return Host.scene.Exists (go => go.name == name);
	}

	[Fact]
	public void InsufficientCoinsDialogFillsItsLabelsPopsInAndOpensTheStore ()
	{
		InsufficientAmountDialogListener.descriptionText = "Not enough coins";
		// The labels are filled from these two statics, the coin count shown as its decimal
		// string.
		GameConstants.neededCoins = 120;
		InsufficientAmountDialogListener dialog = Program.BuildDialog ();
		Assert.Equal ("Not enough coins", dialog.descriptionLabel.text);
		Assert.Equal ("120", dialog.neededCoinsLabel.text);
		Assert.Equal (0, dialog.alertBoxBody.transform.localScale.x);
		// With timeScale 0, eight 0.1 s frames take the body from scale x 0 to full size, so the
		// pop-in runs on unscaled time.
		Time.timeScale = 0;
		for (int i = 0; i < 8; i++)
			Host.Frame (0.1f);
		MatchTests.Near (new Vector3 (1, 1, 1), dialog.alertBoxBody.transform.localScale);
		dialog.storeMenuButtonClicked ();
		Host.Frame (0.1f);
		Assert.Equal (StoreMenuListener.StoreMenuState.SELF_BUY, StoreMenuListener.state);
		Assert.True (InScene ("StoreMenu(Clone)"));
		Assert.False (InScene ("InsufficientCoinsDialog"));
	}

	[Fact]
	public void DialogCloseDropsTheHandlersOkRunsThemAndEachButtonCloses ()
	{
		Program.BuildMatch ();
		int confirmed = 0;
		// Each way out but OK drops the handler; only the last one, added before OK, runs.
		Action<InsufficientAmountDialogListener>[] buttons = { d => d.closeButtonClicked (), d => d.storeMenuButtonClicked (),
			d => d.QuickBuyButtonClicked (), d => d.WatchVideoAdsClicked (), d => d.okButtonClicked () };
		// Taking the count first makes the final check measure only requests made by the pressed
		// buttons: exactly one.
		int asked = AdNetwork.rewardedVideosAsked;
		foreach (Action<InsufficientAmountDialogListener> press in buttons) {
			InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked += () => confirmed++;
			press (Program.BuildDialog ());
			Host.Frame (0.1f);
			Assert.False (InScene ("InsufficientCoinsDialog"));
		}
		// OK with no handler left must not throw.
		Program.BuildDialog ().closeButtonClicked ();
		Program.BuildDialog ().okButtonClicked ();
		Assert.Equal (1, confirmed);
		// Both store buttons open the store; QuickBuy is pressed after the store button, so its
		// state is the one left.
		Assert.Equal (StoreMenuListener.StoreMenuState.QUICK_BUY, StoreMenuListener.state);
		Assert.True (InScene ("StoreMenu(Clone)"));
		Assert.Equal (asked + 1, AdNetwork.rewardedVideosAsked);
		Assert.Equal (MenuManager.MenuState.SELECTION_MENU, MenuManager.state);
	}

	[Fact]
	public void LanguageMenuSetsEachLanguageAndGoesBack ()
	{
		LanguageMenuListeners menu = Program.BuildLanguageMenu ();
		Host.Frame (0.1f);
		Assert.Equal (MenuManager.MenuState.LANGUAGE_MENU, MenuManager.state);
		Action[] buttons = { menu.englishBtn, menu.frenchBtn, menu.chineseBtn, menu.arabicBtn, menu.spanishBtn, menu.germanBtn,
			menu.japaneseBtn, menu.russianBtn, menu.italianBtn, menu.portugueseBtn, menu.koreanBtn };
		string[] languages = { "English", "French", "Chinese", "Arabic", "Spanish", "German", "Japanese", "Russian", "Italian", "Portuguese", "Korean" };
		// Select is lazy, so each button is pressed while Assert.Equal enumerates, and the
		// language is read right after its own press.
		Assert.Equal (languages, buttons.Select (press => { press (); return Localization.language; }));
		menu.BackBtn ();
		Assert.Equal (MenuManager.MenuState.MAIN_MENU, MenuManager.state);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.False (InScene ("LanguageMenu"));
	}

	static string[] Dress (out SetupMyPlayerScript avatar)
	{
		// Resetting here clears the scene while the callers' static part numbers and menu state
		// stay set, as the preview test expects.
		Host.Reset ();
		PlayerPrefs.SetString ("Beard", "Beard_2");
		PlayerPrefs.SetString ("Hair", "Hair_1");
		PlayerPrefs.SetInt ("Gloves", 3);
		PlayerPrefs.SetInt ("Shorts", 1);
		PlayerPrefs.SetInt ("Tattoo", 2);
		PlayerPrefs.SetInt ("Skin", 2);
		avatar = Program.BuildAvatar ();
		Host.Frame (0.1f);
		Transform head = GameObject.FindGameObjectWithTag ("PlayerHead").transform;
		return Enumerable.Range (0, head.childCount).Select (i => head.GetChild (i).name).OrderBy (name => name).ToArray ();
	}

	[Fact]
	public void AvatarWearsTheSavedHeadPartsAndTextures ()
	{
		SetupMyPlayerScript avatar;
		Assert.Equal (new[] { "Beard_2(Clone)", "Hair_1(Clone)" }, Dress (out avatar));
		// Each texture name carries the saved number: gloves 3, shorts 1, tattoo 2, skin 2.
		Assert.Equal ("gloves_3", avatar.OwnPlayerGlovesMaterial.mainTexture.name);
		Assert.Equal ("Shorts_1", avatar.OwnPlayerShortsMaterial.mainTexture.name);
		Assert.Equal ("BodyTattoos_2", avatar.OwnPlayerTattooMaterial.mainTexture.name);
		Assert.Equal ("Skin_2", avatar.OwnPlayerBodyMaterial.mainTexture.name);
	}

	[Fact]
	public void AvatarPreviewsThePartUnderEditByItsNumber ()
	{
		SetupMyPlayerScript avatar;
		MenuManager.state = MenuManager.MenuState.PLAYER_POSTCUSTOM_MENU;
		SetupMyPlayerScript.beardNo = 4;
		SetupMyPlayerScript.moustacheNo = 5;
		SetupMyPlayerScript.hairNo = 3;
		SetupMyPlayerScript.gloveNo = 5;
		editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.BEARD_MENU;
		// Only the part under edit takes its static number; the rest keep the saved Beard_2 and
		// Hair_1, and the moustache menu adds Mustache_5 though none is saved.
		Assert.Equal (new[] { "Beard_4(Clone)", "Hair_1(Clone)" }, Dress (out avatar));
		editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.MOUSTACHE_MENU;
		Assert.Equal (new[] { "Beard_2(Clone)", "Hair_1(Clone)", "Mustache_5(Clone)" }, Dress (out avatar));
		editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.HAIR_MENU;
		Assert.Equal (new[] { "Beard_2(Clone)", "Hair_3(Clone)" }, Dress (out avatar));
		editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.GLOVE_MENU;
		Assert.Equal (new[] { "Beard_2(Clone)", "Hair_1(Clone)" }, Dress (out avatar));
		Assert.Equal ("gloves_5", avatar.OwnPlayerGlovesMaterial.mainTexture.name);
		Assert.Null (avatar.OwnPlayerShortsMaterial.mainTexture);
	}

	[Fact]
	public void StatsScreenLoadsGymValuesAndBothButtonsOpenCustomization ()
	{
		PlayerPrefs.SetInt ("Stamina", 3);
		PlayerPrefs.SetInt ("Kick", 7);
		SetupMyPlayerValues stats = Program.BuildStatsScreen ();
		Host.Frame (0.1f);
		Assert.Equal (3, GameConstants.playerStamina);
		Assert.Equal (7, GameConstants.playerKick);
		stats.playerGymButton ();
		Program.BuildStatsScreen ().editPlayerButton ();
		Host.Frame (0.1f);
		Assert.Equal (MenuManager.SubMenuState.VERSUS, MenuManager.subState);
		// Gym and edit both open the customization menu, so two clones are counted.
		Assert.Equal (2, Host.scene.Count (go => go.name == "PlayerCustomizationMenu(Clone)"));
		Assert.False (InScene ("StatsMenu"));
	}

	[Fact]
	public void UniformSliderStartsAtZero ()
	{
		// Starting at 1 shows that building the slider resets speedVal to 0.
		UniformColorChange.speedVal = 1;
		UniformColorChange uniform = Program.BuildUniformSlider ();
		Host.Frame (0.1f);
		Assert.Equal (0, uniform.speedSet.value);
		Assert.Equal (0, UniformColorChange.speedVal);
	}
}
