/*
 * A buy popup for one stumps slot. currentStumps, set per popup, picks the item name on enable.
 * The Buy button broadcasts that index as BUY_STUMPS for StoreUnlockerScript.unlockStumps to check
 * and charge.
 */
using UnityEngine;
using UnityEngine.UI;

public class StumpsPopupScript : MonoBehaviour, IStorePopupScript {
	/// <summary>
	/// Uses the unlock index from 1 to 3, which StoreUnlockerScript turns into slots 2 to 4.
	/// </summary>
	public int currentStumps;
	public Button buyBtn;
	private string stumpsName;
	private string ga_fours_conditions_text;
	private string ga_sixes_conditions_text;
	private string ga_coins_conditions_text;

	void OnEnable () {
		enableDisableButton();
	}
	
	void Start () {
		buyBtn.onClick.AddListener(()=>
		                           {
			buyButtonHandler();
		});
	}

	public void enableDisableButton ()
	{
		if (currentStumps == 1) {
			stumpsName = "Tyre";
		} else if (currentStumps == 2) {
			stumpsName = "Brick";
		} else if (currentStumps == 3) {
			stumpsName = "Carton";
		}
	}
	
	public void buyButtonHandler ()
	{
		Messenger.Broadcast<int>(MessengerTerms.BUY_STUMPS, currentStumps);
	}

	public void checkUnlockCondition(int foursrequired, int sixesrequired, int coinsrequired)
	{
	}

}
