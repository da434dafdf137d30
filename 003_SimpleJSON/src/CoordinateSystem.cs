/*
 * Declares five coordinate-system options, numbered 0 to 4 in declaration order.
 */
using UnityEngine;
public enum CoordinateSystem
{
    IgnoreAnchorsAndPivot,
    IgnoreAnchorsAndPivotNormalized,
    AsChildOfCanvas,
    AsChildOfCanvasNormalized,
    ScreenSpacePixels
}
