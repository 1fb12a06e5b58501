/*
 * Handles buy requests for bats, balls and stumps sent by index through the messenger. Each unlock
 * method maps an index to its price constant and item name, then passes them to
 * checkIfCanbePurchasedOrNot. Index n stands for item slot n+1, so bats 1 to 5 sell slots 2 to 6,
 * balls 1 to 4 sell slots 2 to 5 and stumps 1 to 3 sell slots 2 to 4. Indexes outside these ranges
 * do nothing.
 */
using UnityEngine;

public class StoreUnlockerScript : MonoBehaviour {


	private void OnEnable ()
	{
		
		Messenger.AddListener<int>(MessengerTerms.BUY_BAT, unlockBats);
		Messenger.MarkAsPermanent(MessengerTerms.BUY_BAT);
		
		Messenger.AddListener<int>(MessengerTerms.BUY_BALL, unlockBalls);
		Messenger.MarkAsPermanent(MessengerTerms.BUY_BALL);
		
		Messenger.AddListener<int>(MessengerTerms.BUY_STUMPS, unlockStumps);
		Messenger.MarkAsPermanent(MessengerTerms.BUY_STUMPS);
	}

	void OnDisable ()
	{
		Messenger.RemoveListener<int>(MessengerTerms.BUY_BAT, unlockBats);
		Messenger.RemoveListener<int>(MessengerTerms.BUY_BALL, unlockBalls);
		Messenger.RemoveListener<int>(MessengerTerms.BUY_STUMPS, unlockStumps);
	}

	void unlockBats (int num)
	{
		if (num == 1) {
						checkIfCanbePurchasedOrNot (DynamicStoreConstants.bat2Coins, 1, "Bat", "DhobiBat");
				}

		if (num == 2) {
						checkIfCanbePurchasedOrNot (DynamicStoreConstants.bat3Coins, 2, "Bat", "MetalPipe");
				}

		if (num == 3) {
						checkIfCanbePurchasedOrNot (DynamicStoreConstants.bat4Coins, 3, "Bat", "PlasticBat");
				}

		if (num == 4) {
						checkIfCanbePurchasedOrNot (DynamicStoreConstants.bat5Coins, 4, "Bat", "Rookie");
				}

		if (num == 5) {
						checkIfCanbePurchasedOrNot (DynamicStoreConstants.bat6Coins, 5, "Bat", "SuperBat");
				}
	}

	void unlockBalls (int num)
	{
		if (num == 1) {
						checkIfCanbePurchasedOrNot (DynamicStoreConstants.ball2Coins, 1, "Ball", "Pattern");
				}

		if (num == 2) {
						checkIfCanbePurchasedOrNot (DynamicStoreConstants.ball3Coins, 2, "Ball", "SoftRubber");
				}

		if (num == 3) {
						checkIfCanbePurchasedOrNot (DynamicStoreConstants.ball4Coins, 3, "Ball", "HardRubber");
				}

		if (num == 4) {
						checkIfCanbePurchasedOrNot (DynamicStoreConstants.ball5Coins, 4, "Ball", "BestQuality");
				}
	}

	void unlockStumps (int num)
	{
		if (num == 1) {
						checkIfCanbePurchasedOrNot (DynamicStoreConstants.stumps2Coins, 1, "Stumps", "Tyre");
				}

		if (num == 2) {
			checkIfCanbePurchasedOrNot(DynamicStoreConstants.stumps3Coins, 2, "Stumps", "Brick");
		}
		
		if (num == 3) {
			checkIfCanbePurchasedOrNot(DynamicStoreConstants.stumps4Coins, 3, "Stumps", "Carton");
		}

	}



	/// <summary>
	/// On enough coins it marks the slot owned, takes the coins, asks the store screens to refresh
	/// and logs the purchase. Otherwise it raises the no-coin popup and logs the failure.
	/// </summary>
	void checkIfCanbePurchasedOrNot (int requiredCoins, int num, string storeObject, string itemname)
	{
		// A balance exactly equal to the price is enough.
		if (StoreConstants.coinBalance >= requiredCoins) {
			Debug.Log("INSIDE CHECK");
			// The key uses the capitalised category and slot num+1; for example Stumps index 2
			// writes "Stumps3Status" = 1. That is the owned-but-not-equipped value unEquipItem
			// restores, while equipping writes 2.
			PlayerPrefs.SetInt(storeObject + (num + 1).ToString() + "Status", 1);
			StoreConstants.coinBalance -= requiredCoins;
			// StumpScreenUIScript listens for this and toggles its item parents so their scripts
			// reload state.
			Messenger.Broadcast<string>(MessengerTerms.REFRESH_STORE, string.Empty);
			// The analytics keys use the lower-cased category, so they read "stumps3Fours" and not
			// "Stumps3Fours".
			string ga_event = "Buy " + itemname + " - " + PlayerPrefs.GetInt(storeObject.ToLower () + (num+1).ToString() + "Fours") + " - " + PlayerPrefs.GetInt(storeObject.ToLower () + (num+1).ToString() + "Sixes") + " - " + PlayerPrefs.GetInt(storeObject.ToLower () + (num+1).ToString() + "Coins");
			GAHelper.LogEvent(ga_event, "Gameplays", CareerStatsScript.matchesPlayed.ToString(), 1);
			// Bat index 5 is the highest-indexed bat, slot 6.
			if (storeObject == "Bat" && num == 5)
			{
				AchievementsScript.isCostliestBatPurchasedAchieved = true;
			}
		} else {
			// Handled by StoreUIScript.loadNoCoin.
			Messenger.Broadcast<string>("StoreNoCoin", "CoinScreen");
			string ga_event = "Buy " + itemname + " - " + PlayerPrefs.GetInt(storeObject.ToLower () + (num+1).ToString() + "Fours") + " - " + PlayerPrefs.GetInt(storeObject.ToLower () + (num+1).ToString() + "Sixes") + " - " + PlayerPrefs.GetInt(storeObject.ToLower () + (num+1).ToString() + "Coins");
			GAHelper.LogEvent("Not Enough Coins " + storeObject, "Condtions", ga_event, 1);
		}
	}
}
