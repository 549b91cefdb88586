/*
 * Dresses the local player's head and uniform once at start. In the post-customization menu, the
 * item being edited is loaded by its static number, and the other saved head items come from
 * GameConstants by name. Outside that menu, every saved head item and all four textures come from
 * GameConstants. Head prefabs are parented under the object tagged PlayerHead, which must exist.
 * Assigning mainTexture changes the referenced materials, so every renderer sharing them changes
 * too.
 */
using UnityEngine;

public class SetupMyPlayerScript : MonoBehaviour {
	

	private GameObject PlayerHead;
	private GameObject childPrefab;
	private GameObject LeftHand;
	private GameObject RightHand;

	private string beard;
	private string moustache;
	private string hair;
	private string leftGloves;
	private string rightGloves;

	/// <summary>
	/// Static selection indexes written by other scripts; they are read only in the menu branch
	/// below.
	/// </summary>
	public static int beardNo;
	public static int moustacheNo;
	public static int hairNo;
	
	public static int gloveNo;
	public static int skinNo;
	public static int tattooNo;
	public static int shortNo;

	public Material OwnPlayerGlovesMaterial;
	public Material OwnPlayerBodyMaterial;
	public Material OwnPlayerTattooMaterial;
	public Material OwnPlayerShortsMaterial;


	void  Start (){
	
	

		PlayerHead = GameObject.FindGameObjectWithTag ("PlayerHead");

		// Each saved head item is skipped when its name is empty.
		beard = GameConstants.getBeard();
		moustache = GameConstants.getMoustache();
		hair = GameConstants.getHair();


		if(MenuManager.state == MenuManager.MenuState.PLAYER_POSTCUSTOM_MENU){
		  //BEARD
			if(editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.BEARD_MENU){
				
				// Builds a path such as Prefabs/Beard/Beard_2 for beardNo 2; the saved beard name
				// is not used in this case.
				GameObject beardPrefab= Instantiate (Resources.Load ("Prefabs/Beard/"  + "Beard_" + beardNo))as GameObject;
				beardPrefab.transform.parent =  PlayerHead.transform;

				// The two other head items still come from the saved names, so the preview keeps
				// them alongside the new beard.
				if(moustache != string.Empty){
					GameObject moustachePrefab=  Instantiate (Resources.Load ("Prefabs/Mustache/" + moustache))as GameObject;
					moustachePrefab.transform.parent =  PlayerHead.transform;
				}
				
				if(hair != string.Empty){
					GameObject hairPrefab=  Instantiate (Resources.Load ("Prefabs/Hair/" + hair))as GameObject;
					hairPrefab.transform.parent =  PlayerHead.transform;
				}
			}	
			//MUSTACHE
			if(editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.MOUSTACHE_MENU){
				
				// Moustache prefabs are loaded from the Mustache folder with a Mustache_ prefix,
				// spelled as written here.
				GameObject moustachePrefab=  Instantiate (Resources.Load ("Prefabs/Mustache/" + "Mustache_" + moustacheNo))as GameObject;
				moustachePrefab.transform.parent =  PlayerHead.transform;
				
				if(beard != string.Empty){

					GameObject beardPrefab= Instantiate (Resources.Load ("Prefabs/Beard/" + beard))as GameObject;
					beardPrefab.transform.parent =  PlayerHead.transform;
				}
				
				if(hair != string.Empty){
					GameObject hairPrefab=  Instantiate (Resources.Load ("Prefabs/Hair/" + hair))as GameObject;
					hairPrefab.transform.parent =  PlayerHead.transform;
				}
			}	
			
			//HAIR
			if(editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.HAIR_MENU){

				// Hair preview: loads Hair_ plus hairNo, then adds the saved beard and moustache.
				GameObject hairPrefab= Instantiate (Resources.Load ("Prefabs/Hair/" + "Hair_" + hairNo))as GameObject;
				hairPrefab.transform.parent =  PlayerHead.transform;
			
				if(beard != string.Empty){
					GameObject beardPrefab= Instantiate (Resources.Load ("Prefabs/Beard/" + beard))as GameObject;
					beardPrefab.transform.parent =  PlayerHead.transform;
				}
				
				if(moustache != string.Empty){
					GameObject moustachePrefab=  Instantiate (Resources.Load ("Prefabs/Mustache/" + moustache))as GameObject;
					moustachePrefab.transform.parent =  PlayerHead.transform;
				}
			}	

			if(editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.GLOVE_MENU){
				 // The gloves prefix is lowercase, unlike the other texture prefixes; gloveNo 3
				 // gives Textures/Gloves/gloves_3.
				 OwnPlayerGlovesMaterial.mainTexture = Resources.Load ("Textures/Gloves/" + "gloves_" + gloveNo) as Texture2D;			
			}	

			if(editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.SHORTS_MENU){
				OwnPlayerShortsMaterial.mainTexture = Resources.Load ("Textures/Shorts/" + "Shorts_" + shortNo) as Texture2D;			
			}	

			if(editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.TATTOO_MENU){
				OwnPlayerTattooMaterial.mainTexture = Resources.Load ("Textures/BodyTattoos/" + "BodyTattoos_" + tattooNo) as Texture2D;			
			}		

			if(editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.SKIN_MENU){
				OwnPlayerBodyMaterial.mainTexture = Resources.Load ("Textures/SkinColor/" + "Skin_" + skinNo) as Texture2D;			
			}	
			
			//Update the Beard, Hair, Moustache
			if(editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.GLOVE_MENU  || editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.SHORTS_MENU || editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.TATTOO_MENU || editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.SKIN_MENU){
					
				if(beard != string.Empty){
					
					GameObject beardPrefab= Instantiate (Resources.Load ("Prefabs/Beard/" + beard))as GameObject;
					beardPrefab.transform.parent =  PlayerHead.transform;
				}
				
				if(moustache != string.Empty){
					GameObject moustachePrefab=  Instantiate (Resources.Load ("Prefabs/Mustache/" + moustache))as GameObject;
					moustachePrefab.transform.parent =  PlayerHead.transform;
				}

				if(hair != string.Empty){
					GameObject hairPrefab= Instantiate (Resources.Load ("Prefabs/Hair/" + hair))as GameObject;
					hairPrefab.transform.parent =  PlayerHead.transform;
				}
			}	






		}else{
		
				// Outside the customization menu, the saved head items load by name, as in the
				// menu cases.
				if(beard != string.Empty){
					GameObject beardPrefab= Instantiate (Resources.Load ("Prefabs/Beard/" + beard))as GameObject;
					beardPrefab.transform.parent =  PlayerHead.transform;
				}
		
				if(moustache != string.Empty){
					GameObject moustachePrefab=  Instantiate (Resources.Load ("Prefabs/Mustache/" + moustache))as GameObject;
					moustachePrefab.transform.parent =  PlayerHead.transform;
				}

				if(hair != string.Empty){
					GameObject hairPrefab= Instantiate (Resources.Load ("Prefabs/Hair/" + hair))as GameObject;
					hairPrefab.transform.parent =  PlayerHead.transform;
				}


				
				//Apply Uniform According to Selection
				OwnPlayerGlovesMaterial.mainTexture = Resources.Load ("Textures/Gloves/" + "gloves_" + GameConstants.getGloves()) as Texture2D;			
				// The GameConstants values are appended to each prefix to form resource paths like
				// those in the menu branch.
				OwnPlayerShortsMaterial.mainTexture = Resources.Load ("Textures/Shorts/" + "Shorts_" + GameConstants.getShorts()) as Texture2D;			
				OwnPlayerTattooMaterial.mainTexture = Resources.Load ("Textures/BodyTattoos/" + "BodyTattoos_" + GameConstants.getTattoo()) as Texture2D;				
				OwnPlayerBodyMaterial.mainTexture = Resources.Load ("Textures/SkinColor/" + "Skin_" + GameConstants.getSkin()) as Texture2D;				
		}
	}

	void Update () {
		
	}
}
