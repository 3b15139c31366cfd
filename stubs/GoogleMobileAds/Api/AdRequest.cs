// Stand-in for the ad plugin's AdRequest: nothing here calls a member of it.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
