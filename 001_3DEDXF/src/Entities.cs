/*
 * Serializable data shapes for the JSON that CreateModel3D loads: eight-corner 3D boxes carrying a
 * layer index, and named eight-point 2D outlines kept singly or in groups for X and Y grid lines.
 */
using System;
using System.Collections.Generic;

[Serializable()]
public class Points3D
{
    /// <summary>
    /// Index into CreateModel3D.layers3d, so 0 to 3 on a first run; any other value makes
    /// CreateFace throw.
    /// </summary>
    public Int32 layer;
    public netDxf.Vector3 p0;
    public netDxf.Vector3 p1;
    public netDxf.Vector3 p2;
    public netDxf.Vector3 p3;
    public netDxf.Vector3 p4;
    public netDxf.Vector3 p5;
    public netDxf.Vector3 p6;
    public netDxf.Vector3 p7;
}

[Serializable()]
public class VectorViwe
{
    public String name;
    public netDxf.Vector2 p0;
    public netDxf.Vector2 p1;
    public netDxf.Vector2 p2;
    public netDxf.Vector2 p3;
    public netDxf.Vector2 p4;
    public netDxf.Vector2 p5;
    public netDxf.Vector2 p6;
    public netDxf.Vector2 p7;
}

[Serializable()]
public class DatosPorticos2D
{
    public List<VectorViwe> vectorViwe = new List<VectorViwe>();
    public List<GripGrupo> gripsX = new List<GripGrupo>();
    public List<GripGrupo> gripsY = new List<GripGrupo>();
    public List<Points3D> points3D = new List<Points3D>();
}

[Serializable()]
public class GripGrupo
{
    public List<VectorViwe> gripGrupo = new List<VectorViwe>();
}
