using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Geometry shared by the rebar builders. Points are in the frame's own axes, where its rebar
/// containers sit: z runs along the member from the I end (-z) to the J end (+z), x across the
/// width and y across the height, both turned with the section.
/// </summary>
public static class Rebar
{
    /// <summary>
    /// Centre of a bar in a corner of the section, at the end of the concrete's corner point i
    /// (0, 1, 4, 5 at the J end; 2, 3, 6, 7 at the I end). angle points from that corner into the
    /// section, 45 being +x +y. The bar sits side in from the faces across the width and depth in
    /// from the faces across the height.
    /// </summary>
    public static Vector3 Corner(CreateConcrete concrete, int i, int angle, float side, float depth)
    {
        List<Transform> p = concrete.points;
        int[] end = i % 4 < 2 ? new[] { 0, 1, 4, 5 } : new[] { 2, 3, 6, 7 };
        Vector3 center = (p[end[0]].localPosition + p[end[1]].localPosition + p[end[2]].localPosition + p[end[3]].localPosition) / 4;
        Vector3 across = (p[1].localPosition - p[0].localPosition).normalized;
        Vector3 up = (p[4].localPosition - p[0].localPosition).normalized;
        float a = angle * Mathf.PI / 180;
        return center - across * (Mathf.Sign(Mathf.Cos(a)) * (concrete.width / 2 - side)) - up * (Mathf.Sign(Mathf.Sin(a)) * (concrete.height / 2 - depth));
    }

    /// <summary>
    /// Puts one bar from a to b into the container: a copy of the bar prefab at the middle, its z
    /// along the bar, scaled to the diameter across and to the length along.
    /// </summary>
    public static void Place(Transform prefab, Transform container, Vector3 a, Vector3 b, float diameter)
    {
        Transform bar = Object.Instantiate(prefab);
        bar.SetParent(container);
        bar.localPosition = (a + b) / 2;
        bar.localRotation = Quaternion.LookRotation(b - a);
        bar.localScale = new Vector3(diameter, diameter, Vector3.Distance(a, b));
    }

    /// <summary>
    /// Spreads bars evenly between the corner bars of each face. pairs holds each face's two
    /// corner points, the first half of the pairs at one end and the second half, in the same
    /// order, at the other; from and to give the corner bar at each point. count is the number of
    /// bars on a face with its two corner bars, so count - 2 are placed on each.
    /// </summary>
    public static void Spread(Transform prefab, Transform container, Vector2[] pairs, System.Func<int, Vector3> from, System.Func<int, Vector3> to, int count, float diameter)
    {
        int half = pairs.Length / 2;
        for (int f = 0; f < half; f++)
        {
            for (int k = 1; k < count - 1; k++)
            {
                float t = k / (float)(count - 1);
                Vector3 a = Vector3.Lerp(from((int)pairs[f].x), to((int)pairs[f].y), t);
                Vector3 b = Vector3.Lerp(from((int)pairs[f + half].x), to((int)pairs[f + half].y), t);
                Place(prefab, container, a, b, diameter);
            }
        }
    }
}
