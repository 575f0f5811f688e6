/*
 * The two screen edges, top or bottom, where a banner ad sits.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom
    }
}
