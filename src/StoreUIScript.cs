/*
 * Drives the store's tab bar: it shows one of five item screens with its highlighted tab image,
 * pops a no-coin notice and closes the store on Escape. Start opens the bat screen by default, and
 * the "LoadStore" message switches tabs later. OnEnable raises the shared shop-open flag and
 * registers both listeners, which OnDisable removes. loadScreen stores the chosen tab in a shared
 * static, hides everything, then turns on the matching screen and tab image as a pair.
 */
using UnityEngine;

public class StoreUIScript : MonoBehaviour {
	public GameObject batScreen, ballScreen, stumpScreen, coinScreen, rematchScreen;
	public GameObject batsEnableImage, ballsEnableImage, stumpsEnableImage, coinsEnableImage, rematchesEnableImage;
	public GameObject noCoinPopup;

	/// <summary>
	/// Gates the Escape handling so a press acts only after the previous press was released.
	/// </summary>
	public bool isBackLeft = true;

		private void Start () {
		loadScreen();
	}

	private void OnEnable ()
	{
		GameConstants.isShopScreenOn = true;
		Messenger.AddListener<string>("LoadStore", loadScreen);//load screen on button click(batscreen,ballscreen)
		Messenger.MarkAsPermanent("LoadStore");

		Messenger.AddListener<string>("StoreNoCoin", loadNoCoin);//show no money screen
		Messenger.MarkAsPermanent("StoreNoCoin");
	}

	private void OnDisable ()
	{
		Messenger.RemoveListener<string>("LoadStore", loadScreen);//load screen on button click(batscreen,ballscreen)
		Messenger.RemoveListener<string>("StoreNoCoin", loadNoCoin);//show no money screen
	}



	/// <summary>
	/// The argument is ignored, so the "CoinScreen" sent with "StoreNoCoin" only opens the popup
	/// and does not switch tabs.
	/// </summary>
	public void loadNoCoin (string s="") {
		noCoinPopup.SetActive(true);
	}

	public void loadScreen (string screenName="") {
		// An empty name, as from Start, falls back to "BatScreen".
		if(screenName!=string.Empty)
		GameConstants.currentShopScreen = screenName;
		else
			GameConstants.currentShopScreen = "BatScreen";

		hideAllScreens();

		// There is no default case, so an unknown name leaves every screen and tab image hidden.
		switch (GameConstants.currentShopScreen) {

		case "BatScreen":
			batScreen.SetActive(true);
			batsEnableImage.SetActive(true);
			GAHelper.LogEvent("Open Bats", "Tapped");
			break;

		case "BallScreen":
			ballScreen.SetActive(true);
			ballsEnableImage.SetActive(true);
			GAHelper.LogEvent("Open Balls", "Tapped");
			break;
		case "StumpScreen":
			stumpScreen.SetActive(true);
			stumpsEnableImage.SetActive(true);
			GAHelper.LogEvent("Open Stumps", "Tapped");
			break;

		case "CoinScreen":
			coinScreen.SetActive(true);
			coinsEnableImage.SetActive(true);
			GAHelper.LogEvent("Open Coins", "Tapped");
			break;

		case "RematchScreen":
			rematchScreen.SetActive(true);
			rematchesEnableImage.SetActive(true);
			GAHelper.LogEvent("Open Rematches", "Tapped");
			break;
		}
	}


	public void hideAllScreens () {
		batScreen.SetActive(false);
		ballScreen.SetActive(false);
		stumpScreen.SetActive(false);
		coinScreen.SetActive(false);
		rematchScreen.SetActive(false);

		batsEnableImage.SetActive(false);
		ballsEnableImage.SetActive(false);
		stumpsEnableImage.SetActive(false);
		coinsEnableImage.SetActive(false);
		rematchesEnableImage.SetActive(false);
	}


	void Update () {		
		if (isBackLeft) {
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				// Cleared on key down and set again on key up, so holding Escape closes the store
				// once.
				isBackLeft = false;
				destroyShop();
			}
		}

		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Debug.Log("DEBUG UP");
			isBackLeft = true;
		}
	}

	public void destroyShop ()
	{
		// The flag is cleared before the object is destroyed; this component's OnDisable then
		// removes its listeners.
		GameConstants.isShopScreenOn = false;
		Destroy(GameObject.Find("StoreObject"));
	}
}
