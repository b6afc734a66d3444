// Stand-in for the ads service's script and namespace, which are not rebuilt: each call prints
// one line naming the ad it would show.
using System;

namespace GoogleMobileAds.Api { }

public class GoogleMobileAdsDemoScript
{
	public static GoogleMobileAdsDemoScript instance = new GoogleMobileAdsDemoScript ();

	public void Winner () => Console.WriteLine ("ad: winner");
	public void Losser () => Console.WriteLine ("ad: losser");
	public void ShowInterstitial () => Console.WriteLine ("ad: interstitial");
	public void RequestSmallBanner () => Console.WriteLine ("ad: small banner");
}
