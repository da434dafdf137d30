using UnityEngine;

/// <summary>
/// Beam additional top corner bars: one bar along each pair of pointUnion, one layer further in
/// than the corner bars of createConcrete (layer 1), over the whole length.
/// </summary>
public class CreateCornerTopADC : MonoBehaviour {

    public GameObject Arrow;
    public Transform rebar;
    public float length;
    public CreateCornerRebar createConcrete;
    public float Cover;
    public float REstdiam;
    public float RCdiam;
    public Vector2[] pointUnion;
    public int[] pointOrientation;

    void Start()
    {
        foreach (Vector2 u in pointUnion)
        {
            Rebar.Place(rebar, transform, createConcrete.BarPoint((int)u.x, 1), createConcrete.BarPoint((int)u.y, 1), RCdiam);
        }
    }
}
