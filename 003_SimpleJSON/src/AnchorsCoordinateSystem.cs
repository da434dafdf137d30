/*
 * Declares seven anchor coordinate-system options, numbered 0 to 6 in declaration order.
 */
using UnityEngine;
public enum AnchorsCoordinateSystem
{
    Default,
    AsChildOfCanvas,
    ScreenSpacePixels,
    AsRect,
    OutsideContainer,
    OutsideCanvas,
    InsideCanvas
}
