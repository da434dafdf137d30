using UnityEngine;

/// <summary>
/// Column bars on the faces of pointRebarW, between the corner bars of createCornerRebar:
/// NumberR3Bars on a face, its two corner bars included.
/// </summary>
public class CreateWidthRebar : MonoBehaviour {

    public CreateCornerRebar createCornerRebar;
    public GameObject Arrow;
    public Transform rebar;
    public float REdiam;
    public int NumberR3Bars;
    public Vector2[] pointRebarW;

    void Start()
    {
        Rebar.Spread(rebar, transform, pointRebarW, i => createCornerRebar.BarPoint(i, 0), i => createCornerRebar.BarPoint(i, 0), NumberR3Bars, REdiam);
    }
}
