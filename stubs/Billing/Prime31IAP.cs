// Stand-in for the Prime31 in-app purchase plugin: there is no store here, so a product query
// answers no list (null) unless a test's own call has set products.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class IAPProduct
	{
		public string productId;
		public string price;
		public string currencyCode;
	}

	public static class IAP
	{
		/// <summary>What the store answers; only a test sets it.</summary>
		public static List<IAPProduct> products;

		public static void init(string androidPublicKey)
		{
			Debug.Log("IAP: init");
		}

		public static void requestProductData(string[] iosProductIdentifiers, string[] androidSkus, Action<List<IAPProduct>> completionHandler)
		{
			Debug.Log("IAP: product query for " + androidSkus.Length + " products");
			completionHandler(products);
		}
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			Debug.Log("IAP: " + (obj == null ? "null" : obj.ToString()));
		}
	}
}
