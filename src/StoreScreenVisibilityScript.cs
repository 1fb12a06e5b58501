/*
 * Sets one store item's buttons from the PlayerPrefs int named by storeObjString, each time the
 * object is enabled. A value of 1 shows the equip button, 2 shows the check mark, and 0 shows the
 * get button.
 */
using UnityEngine;

public class StoreScreenVisibilityScript : MonoBehaviour {
	public string storeObjString;
	public GameObject equipButton;
	public GameObject checkMark;
	public GameObject getButton;
	
	void OnEnable() {
		Debug.Log("SHOW AND HIDE"+storeObjString+" "+PlayerPrefs.GetInt(storeObjString));
		showHideButtons();
	}

    void OnDisable()
    {
        Debug.Log("ON DISABLE CALLED");
    }
	
	private void showHideButtons(){
        if (PlayerPrefs.GetInt(storeObjString) == 1)
        {
            // getButton is optional, and a null one is skipped. Without a getButton, a value of 0
            // leaves every object as it was, as does any value other than 0, 1 or 2.
            if (getButton != null)
                getButton.SetActive(false);
            equipButton.SetActive(true);
            checkMark.SetActive(false);
        }
        else if (PlayerPrefs.GetInt(storeObjString) == 2)
        {
            if (getButton != null)
                getButton.SetActive(false);
            equipButton.SetActive(false);
            checkMark.SetActive(true);
        }
        else if (PlayerPrefs.GetInt(storeObjString) == 0 && getButton!=null)
        {
            Debug.Log("INSIDE GET" + storeObjString);
            getButton.SetActive(true);
            equipButton.SetActive(false);
            checkMark.SetActive(false);
        }
	}
}
