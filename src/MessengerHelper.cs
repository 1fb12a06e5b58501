using UnityEngine;

public sealed class MessengerHelper :MonoBehaviour {

	/******************using messenger as persistance script
	 * 1)Adding Onlevelwasloadedmethodcallback
	 * 2)Calling dont destroyonload
	 ***********************/
	private void Awake ()
	{
		// Kept across scenes so that the cleanup below runs after every scene load.
		DontDestroyOnLoad(gameObject);
	}
	
	public void OnLevelWasLoaded(int unused) {
		Messenger.Cleanup ();
	}




}
