/*
 * Starts the Prime31 purchase plugin and requests data for four fixed products. The callback
 * publishes the store currency and each product's price into GameConstants, and tells StoreHelper
 * whether the list arrived.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;
using System.Linq;

public class InAppPurchaseScript : MonoBehaviour {

	public static string dynamicCurrency;
	public static List<string> dynamicPriceList=new List<string>();

	// Use this for initialization
	void Start () {
		// Capacity only reserves room; the list still grows through Insert below.
		dynamicPriceList.Capacity = 4;

		Prime31.IAP.init("YOUR_IAP_PUBLIC_KEY");
		QueryProducts ();
	}

	public static void QueryProducts()
	{	
    	var productIds = new string[]
		{"58fb484baabb4f35b40ff1eb4497d3da", "a8ddeb22e9374bb8879a68a2ed2cbb80", "54043bb4046c49d792c9be6a83eb26e5", "21ba8983fcd24fb2a4ff552f1beec187"};

		IAP.requestProductData(productIds, productIds,
			productList =>
			{
				Prime31.Utils.logObject( productList );
				if (productList != null)
				{
					Debug.Log("Product list received. " + productList.Count + " Products found.");
					StoreHelper.isProductListFetched=true;
					// The currency comes from the first product only; First throws if the list is
					// empty but not null.
					dynamicCurrency=productList.First().currencyCode;
					GameConstants.DynamicCurrencyCode=dynamicCurrency;
					for(int x=0;x<productList.Count;x++){
						// Inserting at x keeps index x holding this product's price even if an
						// earlier query left entries, which get pushed back.
						dynamicPriceList.Insert(x,productList[x].price);
						// Prices go to slots by product id, not by position, so the returned order
						// does not matter.
						if(productList[x].productId=="58fb484baabb4f35b40ff1eb4497d3da")
						{
							GameConstants.DynamicPrice_1=dynamicPriceList[x];
						}
						else if(productList[x].productId=="a8ddeb22e9374bb8879a68a2ed2cbb80"){
							GameConstants.DynamicPrice_2=dynamicPriceList[x];
						}
						else if(productList[x].productId=="54043bb4046c49d792c9be6a83eb26e5")
						{
							GameConstants.DynamicPrice_3=dynamicPriceList[x];
						}
						else if(productList[x].productId=="21ba8983fcd24fb2a4ff552f1beec187")
						{
							GameConstants.DynamicPrice_4=dynamicPriceList[x];
						}
						Debug.Log("DYNAMIC "+ dynamicPriceList[x]+" "+productList[x].productId+" "+GameConstants.DynamicPrice_1+GameConstants.DynamicPrice_2+GameConstants.DynamicPrice_3+GameConstants.DynamicPrice_4);
					}
				}
				else
				{
					Debug.Log("Product list is null");
					StoreHelper.isProductListFetched=false;
				}
			});
	}


	
}
