/*
 * Runs the rematch page of the store. Labels show each pack's rematch count and coin cost, and
 * each of five buttons buys its pack with coins. rematchHandler logs the tap and then takes one of
 * two paths. If the balance is enough, it moves coins into rematches through the StoreConstants
 * setters, which save and broadcast. If not, it broadcasts StoreNoCoin with "CoinScreen" and logs
 * the shortfall. No real-money billing is involved on this page.
 */
using UnityEngine;
using UnityEngine.UI;

public class RematchScreenUIScript : MonoBehaviour {

	public Button[] rematchGetBtn = new Button[5];
	public Text[] rematchValueText = new Text[5];
	public Text[] rematchCoinsText = new Text[5];
	
	void OnEnable(){
		// The value labels show how many rematches each pack gives, and the coin labels below show
		// what each pack costs.
		rematchValueText[0].text = DynamicStoreConstants.rematch1Value.ToString();
		rematchValueText[1].text = DynamicStoreConstants.rematch2Value.ToString();
		rematchValueText[2].text = DynamicStoreConstants.rematch3Value.ToString();
		rematchValueText[3].text = DynamicStoreConstants.rematch4Value.ToString();
		rematchValueText[4].text = DynamicStoreConstants.rematch5Value.ToString();
		
		rematchCoinsText[0].text = DynamicStoreConstants.rematch1Coins.ToString();
		rematchCoinsText[1].text = DynamicStoreConstants.rematch2Coins.ToString();
		rematchCoinsText[2].text = DynamicStoreConstants.rematch3Coins.ToString();
		rematchCoinsText[3].text = DynamicStoreConstants.rematch4Coins.ToString();
		rematchCoinsText[4].text = DynamicStoreConstants.rematch5Coins.ToString();
	}	

	void Start () {
		// Button slot 0 buys pack 1 and slot 4 buys pack 5.
		rematchGetBtn[0].onClick.AddListener(()=>rematchHandler(1));
		rematchGetBtn[1].onClick.AddListener(()=>rematchHandler(2));
		rematchGetBtn[2].onClick.AddListener(()=>rematchHandler(3));
		rematchGetBtn[3].onClick.AddListener(()=>rematchHandler(4));
		rematchGetBtn[4].onClick.AddListener(()=>rematchHandler(5));
	}
	
	private void rematchHandler(int num)
    {
		// Each case repeats one pattern with its own pack constants. A num outside 1 to 5 matches
		// no case and does nothing.
		switch(num)
		{
        case 1:
            // The Get event is logged on every tap, before the balance is checked, so it counts
            // failed attempts too.
            GAHelper.LogEvent("Get Rematch Pack 1 - " + DynamicStoreConstants.rematch1Value.ToString() + " Rematches", "Tapped");

            // The check is inclusive: a balance of 100 buys a pack costing 100 and leaves 0.
            if (StoreConstants.coinBalance >= DynamicStoreConstants.rematch1Coins)
            {
                GAHelper.LogEvent("Buy Rematch Pack 1 - " + DynamicStoreConstants.rematch1Value.ToString() + " Rematches", "Tapped");
                
                // Rematches are added before coins are taken. A rising rematchesBalance does not
                // count as a used rematch.
                StoreConstants.rematchesBalance += DynamicStoreConstants.rematch1Value;
                // The coinBalance setter clamps a negative result to 0 and broadcasts the new and
                // old balances.
                StoreConstants.coinBalance -= DynamicStoreConstants.rematch1Coins;
            }
            else
            {
                // The payload "CoinScreen" goes to whatever handles StoreNoCoin; nothing is bought
                // and no balance changes.
                Messenger.Broadcast<string>("StoreNoCoin", "CoinScreen");

                // The label names the pack and its price; for example, rematch1Coins of 50 gives
                // "Pack 1 - Coins 50". The value sent is 1.
                GAHelper.LogEvent("Not Enough Coins - Rematch", "Pack Name", "Pack 1 - Coins " + DynamicStoreConstants.rematch1Coins, 1);
            }			
            break;

            case 2:
            // This case follows the same flow as pack 1, using rematch2Value and rematch2Coins.
            GAHelper.LogEvent("Get Rematch Pack 2 - " + DynamicStoreConstants.rematch2Value.ToString() + " Rematches", "Tapped");
            if (StoreConstants.coinBalance >= DynamicStoreConstants.rematch2Coins)
            {
                GAHelper.LogEvent("Buy Rematch Pack 2 - " + DynamicStoreConstants.rematch2Value.ToString() + " Rematches", "Tapped");
                StoreConstants.rematchesBalance+=DynamicStoreConstants.rematch2Value;
                StoreConstants.coinBalance-=DynamicStoreConstants.rematch2Coins;
            }
            else
            {
                Messenger.Broadcast<string>("StoreNoCoin", "CoinScreen");
                GAHelper.LogEvent("Not Enough Coins - Rematch", "Pack Name", "Pack 2 - Coins " + DynamicStoreConstants.rematch2Coins, 1);

            }				
            break;

            case 3:
            GAHelper.LogEvent("Get Rematch Pack 3 - " + DynamicStoreConstants.rematch3Value.ToString() + " Rematches", "Tapped");
            // With a balance of 120 and rematch3Coins of 150 the check fails, so the balance stays
            // at 120.
            if (StoreConstants.coinBalance >= DynamicStoreConstants.rematch3Coins)
            {
                GAHelper.LogEvent("Buy Rematch Pack 3 - " + DynamicStoreConstants.rematch3Value.ToString() + " Rematches", "Tapped");
                StoreConstants.rematchesBalance+=DynamicStoreConstants.rematch3Value;
                StoreConstants.coinBalance-=DynamicStoreConstants.rematch3Coins;
            }
            else
            {
                Messenger.Broadcast<string>("StoreNoCoin", "CoinScreen");
                GAHelper.LogEvent("Not Enough Coins - Rematch", "Pack Name", "Pack 3 - Coins " + DynamicStoreConstants.rematch3Coins, 1);

            }
						
            break;

            case 4:
            GAHelper.LogEvent("Get Rematch Pack 4 - " + DynamicStoreConstants.rematch4Value.ToString() + " Rematches", "Tapped");
            if (StoreConstants.coinBalance >= DynamicStoreConstants.rematch4Coins)
            {
                GAHelper.LogEvent("Buy Rematch Pack 4 - " + DynamicStoreConstants.rematch4Value.ToString() + " Rematches", "Tapped");
                // Each setter saves and broadcasts on its own, so a successful buy causes two
                // saves and two broadcasts.
                StoreConstants.rematchesBalance+=DynamicStoreConstants.rematch4Value;
                StoreConstants.coinBalance-=DynamicStoreConstants.rematch4Coins;
            }
            else
            {
                Messenger.Broadcast<string>("StoreNoCoin", "CoinScreen");
                GAHelper.LogEvent("Not Enough Coins - Rematch", "Pack Name", "Pack 4 - Coins " + DynamicStoreConstants.rematch4Coins, 1);

            }
						
            break;

            case 5:
            GAHelper.LogEvent("Get Rematch Pack 5 - " + DynamicStoreConstants.rematch5Value.ToString() + " Rematches", "Tapped");
            if (StoreConstants.coinBalance >= DynamicStoreConstants.rematch5Coins)
            {
                GAHelper.LogEvent("Buy Rematch Pack 5 - " + DynamicStoreConstants.rematch5Value.ToString() + " Rematches", "Tapped");
                // The rematch count is added first and the coin cost is deducted second, as in the
                // other cases.
                StoreConstants.rematchesBalance += DynamicStoreConstants.rematch5Value;
                StoreConstants.coinBalance -= DynamicStoreConstants.rematch5Coins;
            }
            else
            {
                Messenger.Broadcast<string>("StoreNoCoin", "CoinScreen");
                GAHelper.LogEvent("Not Enough Coins - Rematch", "Pack Name", "Pack 5 - Coins " + DynamicStoreConstants.rematch5Coins, 1);
            }
						
            break;
		}
	}
}
