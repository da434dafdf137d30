using UnityEngine;

/// <summary>
/// Beam bottom bars on the face of pointRebarW, between the corner bars of create_Width_Bot:
/// NumberR3Bars on the face, its two corner bars included.
/// </summary>
public class CreateWidthBot : MonoBehaviour {

    public CreateCornerBot create_Width_Bot;
    public GameObject Arrow;
    public Transform rebar;
    public float length;
    public float REdiam;
    public int NumberR3Bars;
    public Vector2[] pointRebarW;

    void Start()
    {
        Rebar.Spread(rebar, transform, pointRebarW, i => create_Width_Bot.BarPoint(i, 0), i => create_Width_Bot.BarPoint(i, 0), NumberR3Bars, REdiam);
    }
}
