// Stand-in for Google Mobile Ads' custom native template ad, which CustomNativeEventArgs names.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd { }
}
