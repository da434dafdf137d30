using UnityEngine;

/// <summary>
/// Beam bars on the side faces of pointRebarH, from the bottom corner bars (createCornerRebarBot)
/// to the top ones (createCornerRebarTop): NumberR2Bars on a face, its two corner bars included.
/// </summary>
public class CreateHeight : MonoBehaviour {

    public CreateCornerTop createCornerRebarTop;
    public CreateCornerBot createCornerRebarBot;
    public GameObject Arrow;
    public Transform rebar;
    public float REdiam;
    public int NumberR2Bars;
    public Vector2[] pointRebarH;

    void Start()
    {
        Rebar.Spread(rebar, transform, pointRebarH, i => createCornerRebarBot.BarPoint(i, 0), i => createCornerRebarTop.BarPoint(i, 0), NumberR2Bars, REdiam);
    }
}
