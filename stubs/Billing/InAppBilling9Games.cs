// Stand-in for the InAppBilling9Games billing plugin: there is no store here, so every purchase is refused.
using UnityEngine;

public class InAppBilling9Games
{
	public static InAppBilling9Games instance = new InAppBilling9Games();

	public void PurchaseItem(string productId)
	{
		Debug.Log("Billing: purchase of " + productId + " refused: unpaid");
	}
}
