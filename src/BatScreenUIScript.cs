/*
 * Runs the bat page of the store, which has six bats. There are six equip buttons, unlock popups
 * for bats 2 to 6, and a REFRESH_STORE listener that is held only while the screen is enabled.
 * Equipping clears status 2 from every BatNStatus key and writes 2 for the chosen bat. It then
 * toggles each bat parent off and on so that the items beneath it redo their OnEnable setup.
 */
using UnityEngine;
using UnityEngine.UI;

public class BatScreenUIScript : MonoBehaviour , IStoreScreenUI
{
	public GameObject popupParent;
	public Button[] batEquipBtn = new Button[6];
	public Button[] batGetBtn = new Button[5];
	public Button[] batBuyBtn = new Button[5];
	public GameObject[] batSelectedImage = new GameObject[6];
	public GameObject[] batUnlockPopups = new GameObject[5];
    public GameObject[] batParents = new GameObject[6];

    void OnEnable()
    {
        // The listener is added on each enable and removed on each disable, so showing and hiding
        // the screen repeatedly keeps the registration paired.
        Messenger.AddListener<string>(MessengerTerms.REFRESH_STORE, new Callback<string>(refreshButtons));
        Messenger.MarkAsPermanent(MessengerTerms.REFRESH_STORE);
    }

    void OnDisable()
    {
        Messenger.RemoveListener<string>(MessengerTerms.REFRESH_STORE, new Callback<string>(refreshButtons));
    }

    void Start()
    {
        // Button slot 0 equips bat 1 and slot 5 equips bat 6.
        batEquipBtn[0].onClick.AddListener(() => equipHandler(1));
        batEquipBtn[1].onClick.AddListener(() => equipHandler(2));
        batEquipBtn[2].onClick.AddListener(() => equipHandler(3));
        batEquipBtn[3].onClick.AddListener(() => equipHandler(4));
        batEquipBtn[4].onClick.AddListener(() => equipHandler(5));
        batEquipBtn[5].onClick.AddListener(() => equipHandler(6));
    }

    public void getItemHandler(int bat)
    {
        hideAllPopups();
        popupParent.SetActive(true);
        // bat 2 maps to popup 0 and bat 6 to popup 4, so bat 1 has no popup.
        batUnlockPopups[bat - 2].SetActive(true);
    }

    public void equipHandler(int bat)
    {
        unEquipItem();
        PlayerPrefs.SetInt("Bat" + bat + "Status", 2);
        refreshButtons();
    }

    public void refreshButtons(string s="")
    {
        Debug.Log("REFRESH BUTTONS");
        foreach (GameObject child in batParents)
        {
            child.SetActive(false);
        }

        foreach ( GameObject child in batParents)
        {
            child.SetActive(true);
        }
	}

	public void hideAllPopups()
    {
		popupParent.SetActive(false);
        foreach (GameObject bat in batUnlockPopups)
        {
            bat.SetActive(false);
        }
	}
	
	public void unEquipItem()
    {
		// i runs from 1 to 6, covering all six bat status keys.
		for(int i =1;i<7;i++){
            if (PlayerPrefs.GetInt("Bat" + i + "Status") == 2)
            {
                PlayerPrefs.SetInt("Bat" + i + "Status", 1);
            }
		}
	}
		
}
