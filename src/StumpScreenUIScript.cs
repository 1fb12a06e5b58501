/*
 * Runs the stumps tab of the store. Four equip buttons map to slots 1 to 4 and store the choice in
 * PlayerPrefs as status 2, after unEquipItem has reset any other equipped slot to 1. While enabled
 * it shows the prices for slots 2 to 4 and listens for REFRESH_STORE. On refresh it toggles each
 * item parent off and on so their scripts run OnEnable again.
 */
using UnityEngine;
using UnityEngine.UI;

public class StumpScreenUIScript : MonoBehaviour, IStoreScreenUI {
	public UnityEngine.GameObject popupParent;
	public Button[] stumpsEquipBtn = new Button[4];
	public Button[] stumpsGetBtn = new Button[3];
	public GameObject[] stumpsSelectedImage = new GameObject[4];
	public GameObject[] stumpsUnlockPopups = new GameObject[3];
	public Text[] stumpsDynamicPrices = new Text[3];
	public GameObject[] stumpsParents = new GameObject[4];

	void Start () {
		// Button index i equips slot i+1, because slot numbers start at 1.
		stumpsEquipBtn[0].onClick.AddListener(()=>
		                          {
			equipHandler(1);
		});
		stumpsEquipBtn[1].onClick.AddListener(()=>
		                          {
			equipHandler(2);
		});
		stumpsEquipBtn[2].onClick.AddListener(()=>
		                          {
			equipHandler(3);
		});
		stumpsEquipBtn[3].onClick.AddListener(()=>
		                          {
			equipHandler(4);
		});
	}

	void OnEnable ()
	{
		Messenger.AddListener<string>(MessengerTerms.REFRESH_STORE, refreshButtons);
		Messenger.MarkAsPermanent(MessengerTerms.REFRESH_STORE);

		
		// Text index 0 holds slot 2's price, matching the three buyable slots 2 to 4.
		stumpsDynamicPrices[0].text = DynamicStoreConstants.stumps2Coins.ToString();
		stumpsDynamicPrices[1].text = DynamicStoreConstants.stumps3Coins.ToString();
		stumpsDynamicPrices[2].text = DynamicStoreConstants.stumps4Coins.ToString();
	}

	void OnDisable ()
	{
		Messenger.RemoveListener<string>(MessengerTerms.REFRESH_STORE, refreshButtons);
	}
	
	public void getItemHandler (int num)
	{
		hideAllPopups();
		popupParent.SetActive(true);
		// Slots start at 2 for purchasable stumps, so slot 2 opens popup 0 and slot 4 opens popup
		// 2.
		stumpsUnlockPopups[num-2].SetActive(true);
	}

	public void equipHandler (int num)
	{
		unEquipItem();
		// Unequipping comes first so that at most one slot keeps status 2.
		PlayerPrefs.SetInt("Stumps"+num+"Status",2);
		refreshButtons();
	}

	public void unEquipItem ()
	{
		// Scans slots 1 to 6, more than the four shown here, and leaves status 0 and 1 alone.
		for (int i=1;i<=6;i++) {
			if(PlayerPrefs.GetInt("Stumps"+i+"Status")==2) {
				PlayerPrefs.SetInt("Stumps"+i+"Status",1);
			}
		}
	}

	public void hideAllPopups ()
	{
		popupParent.SetActive(false);
		foreach (GameObject go in stumpsUnlockPopups) {
			go.SetActive(false);
		}
	}

	public void refreshButtons (string s="")
	{
		Debug.Log("STUMPS REFRESH");
		// Turning the parents off and then on makes Unity call OnDisable and OnEnable on the
		// scripts beneath them, so they re-read PlayerPrefs.
		foreach (GameObject go in stumpsParents) {
			go.SetActive(false);
		}
		foreach (GameObject go in stumpsParents) {
			go.SetActive(true);
		}
	}
}
