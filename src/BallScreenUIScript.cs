/*
 * Runs the ball page of the store. Five equip buttons each mark one ball as equipped in
 * PlayerPrefs, and unlock popups open for balls 2 to 5. Equipping first demotes whichever ball
 * held status 2 to status 1, then writes 2 for the chosen ball. It then toggles each ball parent
 * off and on so that the items beneath it reread their status. While enabled, the screen listens
 * for REFRESH_STORE and fills the four price labels from DynamicStoreConstants.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallScreenUIScript : MonoBehaviour , IStoreScreenUI {

	public GameObject popupParent;
	public Button[] ballEquipBtn = new Button[5];
	public Button[] ballGetBtn = new Button[4];
	public GameObject[] ballSelectedImage = new GameObject[5];
	public GameObject[] ballUnlockPopups = new GameObject[4];
	public Text[] ballDynamicPrices = new Text[4];
	public GameObject[] ballParents = new GameObject[5];
		
	void Start () {
        // Button slot 0 equips ball 1, so each slot equips ball number slot + 1.
        ballEquipBtn[0].onClick.AddListener(()=>equipHandler(1));
        ballEquipBtn[1].onClick.AddListener(()=>equipHandler(2));
        ballEquipBtn[2].onClick.AddListener(()=>equipHandler(3));
        ballEquipBtn[3].onClick.AddListener(()=>equipHandler(4));
        ballEquipBtn[4].onClick.AddListener(()=>equipHandler(5));
	}

    void OnEnable()
    {
        Messenger.AddListener<string>(MessengerTerms.REFRESH_STORE, new Callback<string>(refreshButtons));
        Messenger.MarkAsPermanent(MessengerTerms.REFRESH_STORE);

        // Price labels start at ball 2, because ball 1 has no price slot.
        ballDynamicPrices[0].text = DynamicStoreConstants.ball2Coins.ToString();
        ballDynamicPrices[1].text = DynamicStoreConstants.ball3Coins.ToString();
        ballDynamicPrices[2].text = DynamicStoreConstants.ball4Coins.ToString();
        ballDynamicPrices[3].text = DynamicStoreConstants.ball5Coins.ToString();
    }

    void OnDisable()
    {
        Messenger.RemoveListener<string>(MessengerTerms.REFRESH_STORE, new Callback<string>(refreshButtons));
    }

    public void equipHandler(int ball)
    {
        unEquipItem();
        PlayerPrefs.SetInt("Ball" + ball + "Status", 2);
        refreshButtons();
    }

    public void refreshButtons(string s="")
    {
        Debug.Log("REFRESH BUTTONS");
        // Switching every parent off and then on makes Unity call OnEnable again on the components
        // beneath it, which is how per-item views reread their status. The string argument is
        // ignored.
        foreach ( GameObject child in ballParents)
        {
            child.SetActive(false);
        }

        foreach ( GameObject child in ballParents)
        {
            child.SetActive(true);
        }
	}

	public void getItemHandler(int ball)
    {
        hideAllPopups();
        popupParent.SetActive(true);
        // ball must be 2 to 5: ball 2 opens popup 0 and ball 5 opens popup 3, while ball 1 would
        // index -1.
        ballUnlockPopups[ball - 2].SetActive(true);
    }

    public void hideAllPopups()
    {
        popupParent.SetActive(false);
        foreach ( GameObject popup in ballUnlockPopups)
        {
            popup.SetActive(false);
        }
    }

	public void unEquipItem()
    {
		// Any key from Ball1Status to Ball6Status that holds 2 (equipped) drops to 1 (owned), so
		// that only the ball written afterwards is left at 2.
		for(int i=1;i<=6;i++){
            if(PlayerPrefs.GetInt("Ball"+i+"Status")==2){
                PlayerPrefs.SetInt("Ball"+i+"Status", 1);
            }
		}
	}
}
