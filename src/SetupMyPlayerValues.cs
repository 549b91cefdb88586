/*
 * Menu panel with stat sliders and labels. On start, it loads saved gym values through
 * GameConstants and reads the won and played match counts into locals.
 */
using UnityEngine;

public class SetupMyPlayerValues : MonoBehaviour {


		public UISlider PlayerStamina;
		public UISlider PlayerDefence; 
		public UISlider PlayerStrength;
		public UISlider PlayerPass;
		public UISlider PlayerKick;
		public UILabel PlayerStaminaVal; 
		public UILabel PlayerDefenceVal; 
		public UILabel PlayerStrengthVal;    
		public UILabel PlayerPassVal;    
		public UILabel PlayerKickVal;    
		
		
		public	UILabel percentageSliderLabel;
		public UISlider progressSlider;

		private float  winPercentage;

	void Start()
	{
		//Load All values
		GameConstants.loadAllPlayerGymValues();

		float wonMatches = GameConstants.totalNumberOfMatchesWon()  ;
		float totalMatches = GameConstants.totalNumberOfMatchesPlayed() ;
	}


	void Update(){
	
	}

		public void playerGymButton(){
				// Both buttons do the same thing: set VERSUS, spawn PlayerCustomizationMenu from
				// Resources, then remove this menu.
				MenuManager.subState = MenuManager.SubMenuState.VERSUS;


				Instantiate(Resources.Load("Menus/PlayerCustomizationMenu"));

				// Destroys the whole hierarchy this panel belongs to, after the replacement menu
				// already exists.
				Destroy(this.transform.root.gameObject);
			
		}

		public void editPlayerButton(){
			MenuManager.subState = MenuManager.SubMenuState.VERSUS;
			Instantiate(Resources.Load("Menus/PlayerCustomizationMenu"));

			Destroy(this.transform.root.gameObject);
		}


		
}
