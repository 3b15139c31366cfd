// Stand-in for the ad plugin's AdSize: nothing here calls a member of it.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
