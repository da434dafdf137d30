using UnityEngine;

/// <summary>
/// Corner bars: one bar along each pair of pointUnion, the concrete's corner points at the two
/// ends of one long edge. pointOrientation holds for each corner point the angle that points from
/// it into the section. The bars sit in from the faces by the cover, the tie and half their own
/// diameter (RCdiam).
/// </summary>
public class CreateCornerRebar : MonoBehaviour {

    public GameObject Arrow;
    public Transform rebar;
    public CreateConcrete createConcrete;
    public float Cover;
    public float REdiam;
    public float REstdiam;
    public float RCdiam;
    public Vector2[] pointUnion;
    public int[] pointOrientation;

    void Start()
    {
        foreach (Vector2 u in pointUnion)
        {
            Rebar.Place(rebar, transform, BarPoint((int)u.x, 0), BarPoint((int)u.y, 0), RCdiam);
        }
    }

    /// <summary>
    /// Centre of the corner bar at corner point i: layer 0 for these bars, layer 1 for additional
    /// bars two bar diameters further in across the height. Angles repeat when pointOrientation
    /// holds fewer than eight.
    /// </summary>
    public Vector3 BarPoint(int i, int layer)
    {
        float inset = Cover + REstdiam + RCdiam / 2;
        return Rebar.Corner(createConcrete, i, pointOrientation[i % pointOrientation.Length], inset, inset + layer * 2 * RCdiam);
    }
}
