// Stand-in for the ad SDK's AdSize: the banner client interface names it; no banner is shown.

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}
}
