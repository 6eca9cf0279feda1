// Empty stand-ins for the Google Mobile Ads plug-in's AdSize and AdRequest, which the game's
// internal ad client interfaces name; no ads are served here.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
