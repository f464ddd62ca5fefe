// Stand-in for the Google Mobile Ads plug-in's AdSize and AdRequest: the ad client interfaces only
// name these types, so they are empty.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
