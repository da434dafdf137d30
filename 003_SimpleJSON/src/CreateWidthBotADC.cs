using UnityEngine;

/// <summary>
/// Beam additional bottom bars: as create_Width_Bot places its bars, one layer further in (layer
/// 1 of the corner bars).
/// </summary>
public class CreateWidthBotADC : MonoBehaviour {

    public CreateWidthBot create_Width_Bot;
    public GameObject Arrow;
    public Transform rebar;
    public float length;
    public float REdiam;
    public int NumberR3Bars;
    public Vector2[] pointRebarW;

    void Start()
    {
        CreateCornerBot corner = create_Width_Bot.create_Width_Bot;
        Rebar.Spread(rebar, transform, pointRebarW, i => corner.BarPoint(i, 1), i => corner.BarPoint(i, 1), NumberR3Bars, REdiam);
    }
}
