/*
 * Drives the popup for one bat, chosen by currentBat. Each time it is enabled it refreshes the
 * shown price, and its buy button broadcasts BUY_BAT with that bat number.
 */
using UnityEngine;
using UnityEngine.UI;

public class BatPopupScript : MonoBehaviour , IStorePopupScript {

	public int currentBat;
	public Button buyBtn;
	public Text batPrice;
	private string batName;

    private string ga_fours_conditions_text;
    private string ga_sixes_conditions_text;
    private string ga_coins_conditions_text;

    void OnEnable()
    {
		enableDisableButton();
	}

	void Start () {
        buyBtn.onClick.AddListener(()=>buyButtonHandler());
	}
	
	public void enableDisableButton()
	{
        if (currentBat == 1)
        {
            batName = "DhobiBat";
        }
        else if (currentBat == 2)
        {
            batName = "MetalPipe";
        }
        else if (currentBat == 3)
        {
            batName = "PlasticBat";
        }
        else if (currentBat == 4)
        {
            batName = "RookieBat";
        }
        else if (currentBat == 5)
        {
            batName = "SuperBat";
        }

        // The price key is offset by one: currentBat 1 reads bat2Coins and currentBat 5 reads
        // bat6Coins. A key that was never stored shows 0.
        batPrice.text = PlayerPrefs.GetInt("bat" + (currentBat + 1).ToString() + "Coins").ToString();
	}

	public void buyButtonHandler()
    {
        Debug.Log("BUY BAT CALLED");
        Messenger.Broadcast(MessengerTerms.BUY_BAT, currentBat);
	}

    public void checkUnlockCondition(int foursrequired, int sixesrequired, int coinsrequired)
    {
    }
	
}
