using UnityEngine;

/// <summary>
/// Eight corners of one solid: p0-p3 one face and p4-p7 the opposite one, each over its partner.
/// layer is read by 001_3DEDXF: 0 Beam, 1 Columns, 2 Wall, 3 Floor.
/// </summary>
[System.Serializable]
public class Points3D
{
    public int layer;
    public Vector3 p0;
    public Vector3 p1;
    public Vector3 p2;
    public Vector3 p3;
    public Vector3 p4;
    public Vector3 p5;
    public Vector3 p6;
    public Vector3 p7;
}
