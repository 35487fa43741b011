// Stand-in for the Google Mobile Ads plug-in's types that src/GoogleMobileAds/Common names; nothing calls them.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs
    {
    }

    public class CustomNativeEventArgs
    {
    }
}
