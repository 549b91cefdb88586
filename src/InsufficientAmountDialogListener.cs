/*
 * Runs a modal dialog shown when the player lacks coins. Awake fills its labels from static fields
 * set beforehand and bounces the body in. Every button destroys the whole dialog root. Only the OK
 * button raises the static confirm event; the other buttons clear its subscribers instead, so no
 * handler carries over to a later dialog.
 */
using UnityEngine;

public class InsufficientAmountDialogListener : MonoBehaviour
{
	
	public delegate void OnClickEvent ();
	
	public static event OnClickEvent AlertDialogConfirmButtonClicked;
	
	public static string descriptionText;
	public static bool enableCloseButton;
	
	public UILabel descriptionLabel,neededCoinsLabel;
	public GameObject closeButton,alertBoxBody;
	
	void Awake(){
		// descriptionText is read only here, so it must be assigned before the dialog prefab is
		// instantiated.
		descriptionLabel.text=descriptionText;
		neededCoinsLabel.text = ""+GameConstants.neededCoins;
		// With ignoretimescale the bounce still plays when Time.timeScale is zero, such as while
		// the game is paused.
		iTween.ScaleFrom(alertBoxBody,iTween.Hash("x",0,"y",0,"z",0,"Time",0.6f,"ignoretimescale",true,"EaseType","easeOutBounce"));
	}
	
	public void closeButtonClicked(){
		AlertDialogConfirmButtonClicked=null;
		Destroy(transform.root.gameObject);
	}
	
	
	public void okButtonClicked(){
		Debug.Log("ok button taped on alertbox");
		if(AlertDialogConfirmButtonClicked!=null)
			AlertDialogConfirmButtonClicked();
		Destroy(transform.root.gameObject);
	}
	
	public void storeMenuButtonClicked(){
		// The store state is set before the prefab is instantiated, so it is already in place when
		// the store menu starts.
		StoreMenuListener.state = StoreMenuListener.StoreMenuState.SELF_BUY;
		GameObject prefab = Resources.Load("Menus/StoreMenu") as GameObject;
		GameObject.Instantiate(prefab);
		AlertDialogConfirmButtonClicked=null;
		Destroy(transform.root.gameObject);
	}
	
	public void QuickBuyButtonClicked(){
		StoreMenuListener.state = StoreMenuListener.StoreMenuState.QUICK_BUY;
		GameObject prefab = Resources.Load("Menus/StoreMenu") as GameObject;
		GameObject.Instantiate(prefab);
		AlertDialogConfirmButtonClicked=null;
		Destroy(transform.root.gameObject);
	}
	
	public void WatchVideoAdsClicked(){
		GameObject.FindGameObjectWithTag ("UI").GetComponent<AdController> ().ShowRewardedVideo ();
		MenuManager.state = MenuManager.MenuState.SELECTION_MENU;
		AlertDialogConfirmButtonClicked=null;
		Destroy (transform.root.gameObject);
	}
}
