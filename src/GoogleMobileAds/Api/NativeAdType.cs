/*
 * A single native ad kind, CustomTemplate, fixed at value zero.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
