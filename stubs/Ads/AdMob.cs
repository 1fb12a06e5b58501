// Stand-in for the Google Mobile Ads (AdMob) SDK: each call is logged; there is no ad server here,
// so every banner request fails.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
		Bottom
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		readonly string adUnitId;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			Debug.Log("AdMob: banner " + adUnitId + " at " + position);
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("AdMob: banner " + adUnitId + " failed to load: no ad server");
		}

		public void Show()
		{
			Debug.Log("AdMob: show banner " + adUnitId);
		}

		public void Hide()
		{
			Debug.Log("AdMob: hide banner " + adUnitId);
		}
	}
}
