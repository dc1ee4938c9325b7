// Stand-in for the ad SDK's AdRequest: a request for an ad, with no targeting.

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}
}
