// A stand-in for the mobile ads SDK, not the SDK: no ad is fetched or shown. Loading a banner
// prints one line naming its unit id and position.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class BannerView
	{
		string adUnitId;
		AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd (AdRequest request)
		{
			Console.WriteLine ("banner " + adUnitId + " at " + position + " (no ad fetched)");
		}
	}
}
