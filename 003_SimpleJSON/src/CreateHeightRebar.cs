using UnityEngine;

/// <summary>
/// Column bars on the faces of pointRebarH, between the corner bars of createCornerRebar:
/// NumberR2Bars on a face, its two corner bars included.
/// </summary>
public class CreateHeightRebar : MonoBehaviour {

    public CreateCornerRebar createCornerRebar;
    public GameObject Arrow;
    public Transform rebar;
    public float REdiam;
    public int NumberR2Bars;
    public Vector2[] pointRebarH;

    void Start()
    {
        Rebar.Spread(rebar, transform, pointRebarH, i => createCornerRebar.BarPoint(i, 0), i => createCornerRebar.BarPoint(i, 0), NumberR2Bars, REdiam);
    }
}
