/*
 * Banner positions: ABSOLUTE is 0, then top and bottom left, centre and right as 1 to 6.
 */
using UnityEngine;

using GoogleMobileAds.Common;

public enum BannerAdPostion
{
    ABSOLUTE = 0,
    TOP_LEFT = 1,
    TOP_CENTER = 2,
    TOP_RIGHT = 3,
    BOTTOM_LEFT = 4,
    BOTTOM_CENTER = 5,
    BOTTOM_RIGHT = 6
}
