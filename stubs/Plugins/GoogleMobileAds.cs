// Stand-in for the Google Mobile Ads plug-in: an ad service that is not here. Only the types that the
// client interfaces name; nothing implements those interfaces.
namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest { }
}
