using UnityEngine;

public class StoreHelper : MonoBehaviour {
	/// <summary>
	/// True once the store has answered the price query with a product list.
	/// </summary>
	public static bool isProductListFetched;
}
