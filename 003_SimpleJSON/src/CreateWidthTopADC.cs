using UnityEngine;

/// <summary>
/// Beam additional top bars: as create_Width_Top places its bars, one layer further in (layer
/// 1 of the corner bars).
/// </summary>
public class CreateWidthTopADC : MonoBehaviour {

    public CreateWidthTop create_Width_Top;
    public GameObject Arrow;
    public Transform rebar;
    public float length;
    public float REdiam;
    public int NumberR3Bars;
    public Vector2[] pointRebarW;

    void Start()
    {
        CreateCornerTop corner = create_Width_Top.create_Width_Top;
        Rebar.Spread(rebar, transform, pointRebarW, i => corner.BarPoint(i, 1), i => corner.BarPoint(i, 1), NumberR3Bars, REdiam);
    }
}
