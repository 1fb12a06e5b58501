/*
 * Runs the coin page of the store: it shows pack sizes and prices, grants a free coin pack, and
 * starts paid coin purchases. Claiming the free pack stores the claim time field by field in
 * PlayerPrefs and sets the FreeTimer flag. CheckTime runs once in Start and compares those fields
 * with the clock to choose between showing the claim button and showing the TimeKeeper countdown.
 * Paid packs only hand a product id to the billing singleton and log a tap; this class credits no
 * coins for them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CoinScreenUIScript : MonoBehaviour {

	public GameObject TimeKeeper;
	public Button[] coinGetBtn = new Button[5];
	public Text[] coinValueText = new Text[5];
    public Text[] coinAmountText = new Text[5];
	
	void OnEnable()
    {
		coinValueText[0].text = DynamicStoreConstants.coins1Value.ToString();
		coinValueText[1].text = DynamicStoreConstants.coins2Value.ToString();
		coinValueText[2].text = DynamicStoreConstants.coins3Value.ToString();
		coinValueText[3].text = DynamicStoreConstants.coins4Value.ToString();
		coinValueText[4].text = DynamicStoreConstants.coins5Value.ToString();

        // Slot 0 is the free pack, so the paid prices start at slot 1 with DynamicPrice_1.
        coinAmountText[0].text = "FREE";
        coinAmountText[1].text = GameConstants.DynamicPrice_1;
        coinAmountText[2].text = GameConstants.DynamicPrice_2;
        coinAmountText[3].text = GameConstants.DynamicPrice_3;
        coinAmountText[4].text = GameConstants.DynamicPrice_4;		
	}

	void Start () {
		CheckTime();
	}
	
	public void buyFreeCoins()
    {
		// Goes through the coinBalance setter, which saves the new balance and broadcasts it.
		StoreConstants.coinBalance+=DynamicStoreConstants.coins1Value;
        // 14400 is four hours counted in seconds, the same span CheckTime waits before offering
        // the pack again.
        EtceteraAndroid.scheduleNotification(14400, "Gully Cricket", "Your FREE COINS are ready!", "Your FREE COINS are ready!", "No extra data", "small_icon", "large_icon", -1);
        coinGetBtn[0].gameObject.SetActive(false);
        TimeKeeper.gameObject.SetActive(true);
        // Each part of the claim time is stored as its own key; CheckTime reads back the hour,
        // day, month and year.
        PlayerPrefs.SetInt("CurrentHour", DateTime.Now.Hour);
        PlayerPrefs.SetInt("CurrentMinute", DateTime.Now.Minute);
        PlayerPrefs.SetInt("CurrentSeconds", DateTime.Now.Second);
        PlayerPrefs.SetInt("CurrentDay", DateTime.Now.Day);
        PlayerPrefs.SetInt("CurrentMonth", DateTime.Now.Month);
        PlayerPrefs.SetInt("CurrentYear", DateTime.Now.Year);
        Debug.Log("Free Coins successful");
        PlayerPrefsX.SetBool("FreeTimer", true);

        GAHelper.LogEvent("Collect - " + DynamicStoreConstants.coins1Value.ToString() + " Coins", "Tapped");
	}	

	public void buyCoinPack1(){
        Debug.Log("buting coin pack1");
        InAppBilling9Games.instance.PurchaseItem("58fb484baabb4f35b40ff1eb4497d3da");

        // Pack N logs coins(N+1)Value, because coins1Value belongs to the free pack.
        GAHelper.LogEvent("Get Coin Pack 1 - " + DynamicStoreConstants.coins2Value.ToString() + " Coins", "Tapped");
	}
	
	public void buyCoinPack2()
    {
        Debug.Log("buting coin pack2");
        InAppBilling9Games.instance.PurchaseItem("a8ddeb22e9374bb8879a68a2ed2cbb80");

        GAHelper.LogEvent("Get Coin Pack 2 - " + DynamicStoreConstants.coins3Value.ToString() + " Coins", "Tapped");
	}
	
	public void buyCoinPack3(){
        Debug.Log("buting coin pack3");
        InAppBilling9Games.instance.PurchaseItem("54043bb4046c49d792c9be6a83eb26e5");

        GAHelper.LogEvent("Get Coin Pack 3 - " + DynamicStoreConstants.coins4Value.ToString() + " Coins", "Tapped");
	}
	
	public void buyCoinPack4()
    {
        Debug.Log("buting coin pack4");
        InAppBilling9Games.instance.PurchaseItem("21ba8983fcd24fb2a4ff552f1beec187");

        GAHelper.LogEvent("Get Coin Pack 4 - " + DynamicStoreConstants.coins5Value.ToString() + " Coins", "Tapped");
	}

    private void CheckTime()
    {
        // Only the hour-of-day difference is taken. A claim at 10:xx checked at 14:xx gives 4 and
        // re-enables the pack. A claim at 22:00 checked at 01:00 the next day gives -21, so the
        // day comparison below decides.
        int hoursPassed = DateTime.Now.Hour - PlayerPrefs.GetInt("CurrentHour");
        Debug.Log("Current Hour: " + PlayerPrefs.GetInt("CurrentHour") + " TemP: " + hoursPassed + " NowHour: " + DateTime.Now.Hour);

        if (hoursPassed >= 4)
        {
            // With no stored claim every key reads 0. Either this branch or the day check (any day
            // of the month exceeds 0) then shows the button on a first run.
            coinGetBtn[0].gameObject.SetActive(true);
            TimeKeeper.gameObject.SetActive(false);
            PlayerPrefsX.SetBool("FreeTimer", false);
            Debug.Log("Entering Temp>=4");
        }
        else if (DateTime.Now.Day > PlayerPrefs.GetInt("CurrentDay"))
        {
            coinGetBtn[0].gameObject.SetActive(true);
            TimeKeeper.gameObject.SetActive(false);
            PlayerPrefsX.SetBool("FreeTimer", false);
            Debug.Log("Entering Day");
        }
        else if (DateTime.Now.Month > PlayerPrefs.GetInt("CurrentMonth"))
        {
            coinGetBtn[0].gameObject.SetActive(true);
            TimeKeeper.gameObject.SetActive(false);
            PlayerPrefsX.SetBool("FreeTimer", false);
            Debug.Log("Entering Month");
        }
        else if (DateTime.Now.Year > PlayerPrefs.GetInt("CurrentYear"))
        {
            coinGetBtn[0].gameObject.SetActive(true);
            TimeKeeper.gameObject.SetActive(false);
            PlayerPrefsX.SetBool("FreeTimer", false);
            Debug.Log("Entering Year");
        }
        else
        {
            // Reached when fewer than four clock hours separate the times and the day, month and
            // year are not later than those stored. In that case the countdown is shown instead of
            // the button.
            coinGetBtn[0].gameObject.SetActive(false);
            TimeKeeper.gameObject.SetActive(true);
            PlayerPrefsX.SetBool("FreeTimer", true);
            Debug.Log("Entering Disabled");
        }
    }
}
