/*
 * Turns a 3D frame model into 2D screen-space drawings and hands them to an external exporter. A
 * button starts a coroutine with a fixed order of steps. First, the frame's objects are grouped by
 * exact position on each ordinate, and a scanner marker is spawned at every distinct member
 * endpoint. Next, each marker's InsectPoints is called. About a second later, the column and beam
 * points those scanners hold are projected through cameraX or cameraY. The shared DatosPorticos2D
 * instance collects the groups, the points and the beam outlines. It is written as JSON to
 * Data_element.dt, and then 3DEDXF.exe is launched if that file is present.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Diagnostics;
using System.IO;
using Ping = UnityEngine.Ping;

public class ViweCameraImg : MonoBehaviour
{
    /// <summary>
    /// Start sets this to the instance that started most recently, giving other code a static
    /// handle; it stays null until some Start has run.
    /// </summary>
    public static ViweCameraImg intancia;

    /// <summary>
    /// Source of the model: the OrdinateX and OrdinateY lists, the objs scanned for grouping, and
    /// Vigas_Obj, whose corners are projected.
    /// </summary>
    public FrameGenerator frame;

    /// <summary>
    /// Start overwrites this with Camera.main, so any inspector assignment does not last.
    /// </summary>
    public Camera camera;
    /// <summary>
    /// Projects every point of the X-ordinate groups and fills drawBeamPorticoX; cameraY does the
    /// same for the Y side.
    /// </summary>
    public Camera cameraX;
    public Camera cameraY;

    /// <summary>
    /// Template copied to each distinct endpoint. Every copy must carry a ScanerTrigger, because
    /// Contador and AddGrip fetch one without a null check.
    /// </summary>
    public GameObject scane;

    /// <summary>
    /// Created once in Start and reused by every export, so any list that is not cleared keeps
    /// entries from earlier presses.
    /// </summary>
    public DatosPorticos2D data;

    /// <summary>
    /// One entry per ordinate that matched at least one object, holding the markers spawned for it.
    /// CameraPointsViwe appends to these lists and nothing here empties them, so a second press
    /// adds new groups after the old ones.
    /// </summary>
    public List<listGrupCube> listCubeX = new List<listGrupCube>();
    public List<listGrupCube> listCubeY = new List<listGrupCube>();


    private void Start()
    {
        intancia = this;
        camera = Camera.main;
        data = new DatosPorticos2D();
    }
    /// <summary>
    /// Runs as a coroutine so that the waits between steps can span frames.
    /// </summary>
    public void ButtonAct()
    {
        StartCoroutine(Contador());
    }

    /// <summary>
    /// Each zero-second wait still suspends until a later frame. The spawned markers therefore
    /// exist in the scene before InsectPoints is called on them. AddGrip runs about a second later
    /// and reads the scanners' colunm and beam lists.
    /// </summary>
    IEnumerator Contador()
    {
        yield return new WaitForSeconds(0);
        CameraPointsViwe();
        yield return new WaitForSeconds(0);
        foreach (listGrupCube y in listCubeX)
        {
            foreach (GameObject i in y.listCube)
            {
                i.GetComponent<ScanerTrigger>().InsectPoints();
            }
        }
        foreach (listGrupCube y in listCubeY)
        {
            foreach (GameObject i in y.listCube)
            {
                i.GetComponent<ScanerTrigger>().InsectPoints();
            }
        }
        yield return new WaitForSeconds(1);
        AddGrip();
    }

    /// <summary>
    /// For each ordinate, builds one group of every frame object placed exactly on it, recording
    /// the objects' UniqueName values and their distinct pA/pB endpoints. A marker is spawned at
    /// each new endpoint. OrdinateX is matched against position.x and OrdinateY against position.z.
    /// </summary>
    public void CameraPointsViwe()
    {
       
     
        data.vectorViwe.Clear();
        foreach (float h in frame.dataManaer.newData.planosdata.OrdinateX)
        {
            GripGrupo gripGrupo = new GripGrupo();
            gripGrupo.name = "GripGrupo";
            listGrupCube listGrupCube = new listGrupCube();
            listGrupCube.name = "listGrupCube";
            foreach (GameObject obj in frame.objs)
            {
                // This is an exact float comparison: an ordinate of 3 does not match an object at
                // x = 2.9999998.
                if (h == obj.transform.position.x)
                {
                    // The name is recorded for every matching object, even when both of its
                    // endpoints are already in the group.
                    gripGrupo.uniqueName.Add(obj.GetComponent<CreateConcrete>().UniqueName);
                    Vector3 a = new Vector3();
                    a = obj.GetComponent<CreateConcrete>().pA;
                    // Duplicates are checked only within this ordinate's group. If a column's pB
                    // equals a beam's pA, that point is stored once and gets a single marker.
                    if (!gripGrupo.poinsts.Contains(a))
                    {
                        gripGrupo.poinsts.Add(a);
                        GameObject u = Instantiate(scane, gripGrupo.poinsts[gripGrupo.poinsts.Count - 1], Quaternion.identity);
                        listGrupCube.listCube.Add(u);
                    }
                    a = obj.GetComponent<CreateConcrete>().pB;
                    if (!gripGrupo.poinsts.Contains(a))
                    {
                        gripGrupo.poinsts.Add(a);
                        GameObject u = Instantiate(scane, gripGrupo.poinsts[gripGrupo.poinsts.Count - 1], Quaternion.identity);
                        listGrupCube.listCube.Add(u);
                    }
                }
            }
            // Because this clear runs on every pass, gripsX ends up holding only the group from
            // the final ordinate, and it is empty if that ordinate matched nothing.
            data.gripsX.Clear();
            if (gripGrupo.uniqueName.Count > 0)
            {
                data.gripsX.Add(gripGrupo);
                listCubeX.Add(listGrupCube);
            }
        }
        foreach (float h in frame.dataManaer.newData.planosdata.OrdinateY)
        {
            GripGrupo gripGrupo = new GripGrupo();
            gripGrupo.name = "GripGrupo";
            listGrupCube listGrupCube = new listGrupCube();
            listGrupCube.name = "listGrupCube";
            foreach (GameObject obj in frame.objs)
            {
                // Y ordinates are compared with the world z coordinate.
                if (h == obj.transform.position.z)
                {
                    gripGrupo.uniqueName.Add(obj.GetComponent<CreateConcrete>().UniqueName);
                    Vector3 a = new Vector3();
                    a = obj.GetComponent<CreateConcrete>().pA;
                    if (!gripGrupo.poinsts.Contains(a))
                    {
                        gripGrupo.poinsts.Add(a);
                        GameObject u = Instantiate(scane, gripGrupo.poinsts[gripGrupo.poinsts.Count - 1], Quaternion.identity);
                        listGrupCube.listCube.Add(u);
                    }
                    a = obj.GetComponent<CreateConcrete>().pB;
                    if (!gripGrupo.poinsts.Contains(a))
                    {
                        gripGrupo.poinsts.Add(a);
                        GameObject u = Instantiate(scane, gripGrupo.poinsts[gripGrupo.poinsts.Count - 1], Quaternion.identity);
                        listGrupCube.listCube.Add(u);
                    }
                }
            }
            // As with gripsX, only the final ordinate's group survives this per-pass clear.
            data.gripsY.Clear();
            if (gripGrupo.uniqueName.Count > 0)
            {
                data.gripsY.Add(gripGrupo);
                listCubeY.Add(listGrupCube);
            }
        }
    }

    /// <summary>
    /// Walks each marker group and builds one BoxGrupElements per marker from the columns and beams
    /// its ScanerTrigger holds. Their points are projected to screen space. The method then adds
    /// the eight projected corners of every beam for both cameras, saves everything as JSON and
    /// launches the exporter.
    /// </summary>
    public void AddGrip()
    {

        foreach (listGrupCube t in listCubeX)
        {
            GripGrupo gripGrupo = new GripGrupo();
            gripGrupo.name = "GripGrupo";
            for (int o = 0; o < t.listCube.Count; o++)
            {
                BoxGrupElements box = new BoxGrupElements();
                box.name = "BoxGrupElements";
                for (int k = 0; k < t.listCube[o].GetComponent<ScanerTrigger>().colunm.Count; k++)
                {
                    BoxVectorViwe boxVector = new BoxVectorViwe();
                    boxVector.name = "BoxVectorViwe";

                    // This replaces the placeholder name with the element's UniqueName. The
                    // UniqueName field of BoxVectorViwe is not set by this code.
                    boxVector.name = t.listCube[o].GetComponent<ScanerTrigger>().colunm[k].elemet.GetComponent<CreateConcrete>().UniqueName;
                    foreach (GameObject j in t.listCube[o].GetComponent<ScanerTrigger>().colunm[k].points)
                    {
                        // WorldToScreenPoint returns a Vector3 that is converted to Vector2, which
                        // drops depth, so two points differing only in depth count as one.
                        if (!boxVector.p.Contains(cameraX.WorldToScreenPoint(j.transform.position)))
                        {
                            // && binds tighter than ||, so a point is appended when p is empty, or
                            // when columnPoints has an odd count and the new x exceeds p[0].x.
                            // Example: x = 120 is appended first; x = 80 then fails the x test and
                            // goes to the front, giving p = [80, 120].
                            if (boxVector.p.Count == 0 || box.columnPoints.Count % 2 != 0 && boxVector.p[0].x < cameraX.WorldToScreenPoint(j.transform.position).x)
                            {
                                boxVector.p.Add(cameraX.WorldToScreenPoint(j.transform.position));
                                box.columnPoints.Add(cameraX.WorldToScreenPoint(j.transform.position));
                            }
                            else
                            {
                                boxVector.p.Insert(0, cameraX.WorldToScreenPoint(j.transform.position));
                                // Inserting at Count - 1 places the point just before the most
                                // recent entry. For [120] the insert goes to index 0, giving [80,
                                // 120], which matches the order in p.
                                box.columnPoints.Insert(box.columnPoints.Count - 1, cameraX.WorldToScreenPoint(j.transform.position));
                            }
                        }
                    }
                    foreach (GameObject j in t.listCube[o].GetComponent<ScanerTrigger>().colunm[k].outPoints)
                    {
                        if (!boxVector.outP.Contains(cameraX.WorldToScreenPoint(j.transform.position)))
                        {
                            // Only the first element is compared. Feeding x = 50, 30, 70 gives
                            // [30, 50, 70], but 30, 50, 40 gives [30, 50, 40].
                            if (boxVector.outP.Count == 0 || boxVector.outP[0].x < cameraX.WorldToScreenPoint(j.transform.position).x)
                            {
                                boxVector.outP.Add(cameraX.WorldToScreenPoint(j.transform.position));
                            }
                            else
                            {
                                boxVector.outP.Insert(0, cameraX.WorldToScreenPoint(j.transform.position));
                            }
                        }
                    }
                    box.column.Add(boxVector);
                }
                // Beams follow the same ordering rules as columns, with beamnPoints as the shared
                // per-marker list.
                for (int k = 0; k < t.listCube[o].GetComponent<ScanerTrigger>().beam.Count; k++)
                {
                    BoxVectorViwe boxVector = new BoxVectorViwe();
                    boxVector.name = "BoxVectorViwe";

                    boxVector.name = t.listCube[o].GetComponent<ScanerTrigger>().beam[k].elemet.GetComponent<CreateConcrete>().UniqueName;
                    foreach (GameObject j in t.listCube[o].GetComponent<ScanerTrigger>().beam[k].points)
                    {
                        if (!boxVector.p.Contains(cameraX.WorldToScreenPoint(j.transform.position)))
                        {
                            if (boxVector.p.Count == 0 || box.beamnPoints.Count % 2 != 0 && boxVector.p[0].x < cameraX.WorldToScreenPoint(j.transform.position).x)
                            {
                                boxVector.p.Add(cameraX.WorldToScreenPoint(j.transform.position));
                                box.beamnPoints.Add(cameraX.WorldToScreenPoint(j.transform.position));
                            }
                            else
                            {
                                boxVector.p.Insert(0, cameraX.WorldToScreenPoint(j.transform.position));
                                box.beamnPoints.Insert(box.beamnPoints.Count - 1, cameraX.WorldToScreenPoint(j.transform.position));
                            }
                        }
                    }
                    foreach (GameObject j in t.listCube[o].GetComponent<ScanerTrigger>().beam[k].outPoints)
                    {
                        if (!boxVector.outP.Contains(cameraX.WorldToScreenPoint(j.transform.position)))
                        {
                            if (boxVector.outP.Count == 0 || boxVector.outP[0].x < cameraX.WorldToScreenPoint(j.transform.position).x)
                            {
                                boxVector.outP.Add(cameraX.WorldToScreenPoint(j.transform.position));
                            }
                            else
                            {
                                boxVector.outP.Insert(0, cameraX.WorldToScreenPoint(j.transform.position));
                            }
                        }
                    }
                    box.beam.Add(boxVector);
                }
                gripGrupo.gripGrupo.Add(box);
            }
            // These groups are appended after whatever CameraPointsViwe left in gripsX, so the
            // list may start with one group that has endpoints but no boxes.
            data.gripsX.Add(gripGrupo);
        }
        // Repeats the X pass for the Y-ordinate markers, projecting through cameraY.
        foreach (listGrupCube t in listCubeY)
        {
            GripGrupo gripGrupo = new GripGrupo();
            gripGrupo.name = "GripGrupo";
            for (int o = 0; o < t.listCube.Count; o++)
            {
                BoxGrupElements box = new BoxGrupElements();
                box.name = "BoxGrupElements";
                for (int k = 0; k < t.listCube[o].GetComponent<ScanerTrigger>().colunm.Count; k++)
                {
                    BoxVectorViwe boxVector = new BoxVectorViwe();
                    boxVector.name = "BoxVectorViwe";

                    boxVector.name = t.listCube[o].GetComponent<ScanerTrigger>().colunm[k].elemet.GetComponent<CreateConcrete>().UniqueName;
                    foreach (GameObject j in t.listCube[o].GetComponent<ScanerTrigger>().colunm[k].points)
                    {
                        if (!boxVector.p.Contains(cameraY.WorldToScreenPoint(j.transform.position)))
                        {
                            if (boxVector.p.Count == 0 || box.columnPoints.Count % 2 != 0 && boxVector.p[0].x < cameraY.WorldToScreenPoint(j.transform.position).x)
                            {
                                boxVector.p.Add(cameraY.WorldToScreenPoint(j.transform.position));
                                box.columnPoints.Add(cameraY.WorldToScreenPoint(j.transform.position));
                            }
                            else
                            {
                                boxVector.p.Insert(0, cameraY.WorldToScreenPoint(j.transform.position));
                                box.columnPoints.Insert(box.columnPoints.Count - 1, cameraY.WorldToScreenPoint(j.transform.position));
                            }
                        }
                    }
                    foreach (GameObject j in t.listCube[o].GetComponent<ScanerTrigger>().colunm[k].outPoints)
                    {
                        if (!boxVector.outP.Contains(cameraY.WorldToScreenPoint(j.transform.position)))
                        {
                            if (boxVector.outP.Count == 0 || boxVector.outP[0].x < cameraY.WorldToScreenPoint(j.transform.position).x)
                            {
                                boxVector.outP.Add(cameraY.WorldToScreenPoint(j.transform.position));
                            }
                            else
                            {
                                boxVector.outP.Insert(0, cameraY.WorldToScreenPoint(j.transform.position));
                            }
                        }
                    }
                    box.column.Add(boxVector);
                }
                for (int k = 0; k < t.listCube[o].GetComponent<ScanerTrigger>().beam.Count; k++)
                {
                    BoxVectorViwe boxVector = new BoxVectorViwe();
                    boxVector.name = "BoxVectorViwe";

                    boxVector.name = t.listCube[o].GetComponent<ScanerTrigger>().beam[k].elemet.GetComponent<CreateConcrete>().UniqueName;
                    foreach (GameObject j in t.listCube[o].GetComponent<ScanerTrigger>().beam[k].points)
                    {
                        if (!boxVector.p.Contains(cameraY.WorldToScreenPoint(j.transform.position)))
                        {
                            if (boxVector.p.Count == 0 || box.beamnPoints.Count % 2 != 0 && boxVector.p[0].x < cameraY.WorldToScreenPoint(j.transform.position).x)
                            {
                                boxVector.p.Add(cameraY.WorldToScreenPoint(j.transform.position));
                                box.beamnPoints.Add(cameraY.WorldToScreenPoint(j.transform.position));
                            }
                            else
                            {
                                boxVector.p.Insert(0, cameraY.WorldToScreenPoint(j.transform.position));
                                box.beamnPoints.Insert(box.beamnPoints.Count - 1, cameraY.WorldToScreenPoint(j.transform.position));
                            }
                        }
                    }
                    foreach (GameObject j in t.listCube[o].GetComponent<ScanerTrigger>().beam[k].outPoints)
                    {
                        if (!boxVector.outP.Contains(cameraY.WorldToScreenPoint(j.transform.position)))
                        {
                            if (boxVector.outP.Count == 0 || boxVector.outP[0].x < cameraY.WorldToScreenPoint(j.transform.position).x)
                            {
                                boxVector.outP.Add(cameraY.WorldToScreenPoint(j.transform.position));
                            }
                            else
                            {
                                boxVector.outP.Insert(0, cameraY.WorldToScreenPoint(j.transform.position));
                            }
                        }
                    }
                    box.beam.Add(boxVector);
                }
                gripGrupo.gripGrupo.Add(box);
            }
            data.gripsY.Add(gripGrupo);
        }
        // Every beam gets one entry with its corners p0 to p7 projected in that order and stored
        // without depth. These lists are never cleared, so each export appends another full set.
        foreach (GameObject j in frame.Vigas_Obj)
        {
            DrawBeamPortico drawBeamPortico = new DrawBeamPortico();
            drawBeamPortico.p.Add(cameraX.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p0));
            drawBeamPortico.p.Add(cameraX.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p1));
            drawBeamPortico.p.Add(cameraX.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p2));
            drawBeamPortico.p.Add(cameraX.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p3));

            drawBeamPortico.p.Add(cameraX.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p4));
            drawBeamPortico.p.Add(cameraX.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p5));
            drawBeamPortico.p.Add(cameraX.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p6));
            drawBeamPortico.p.Add(cameraX.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p7));
            data.drawBeamPorticoX.Add(drawBeamPortico);
        }
        // Projects the same beams again, this time through cameraY.
        foreach (GameObject j in frame.Vigas_Obj)
        {
            DrawBeamPortico drawBeamPortico = new DrawBeamPortico();
            drawBeamPortico.p.Add(cameraY.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p0));
            drawBeamPortico.p.Add(cameraY.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p1));
            drawBeamPortico.p.Add(cameraY.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p2));
            drawBeamPortico.p.Add(cameraY.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p3));

            drawBeamPortico.p.Add(cameraY.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p4));
            drawBeamPortico.p.Add(cameraY.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p5));
            drawBeamPortico.p.Add(cameraY.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p6));
            drawBeamPortico.p.Add(cameraY.WorldToScreenPoint(j.GetComponent<CreateConcrete>().p7));
            data.drawBeamPorticoY.Add(drawBeamPortico);
        }
        // JsonUtility serializes the public fields of the Serializable classes below. Each Vector2
        // is written with its x and y values.
        string json = JsonUtility.ToJson(data);

        // WriteAllText replaces any existing file of that name.
        File.WriteAllText("Data_element.dt", json);
        // The path is relative to the process working directory. The exporter reads
        // Data_element.dt as it starts, so it starts once the file is written.
        if(File.Exists("3DEDXF.exe"))
        {
            // With UseShellExecute and an empty WorkingDirectory, the exe is resolved against the
            // current directory. The returned Process is discarded, so this method does not wait
            // for the exporter.
            ProcessStartInfo startInfo = new ProcessStartInfo() { UseShellExecute = true, FileName = "3DEDXF.exe", WorkingDirectory = string.Empty };
            Process.Start(startInfo);
        }
    }

}

/// <summary>
/// Screen-space outline of one column or beam as seen by a scanner marker: p holds its points and
/// outP holds its outPoints, each ordered by x as described in AddGrip.
/// </summary>
[System.Serializable]
public class BoxVectorViwe
{
    public string name;
    public string UniqueName;
    public List<Vector2> p = new List<Vector2>();
    public List<Vector2> outP = new List<Vector2>();


}

[System.Serializable]
public class BoxGrupElements
{
    public string name;

    public List<BoxVectorViwe> column = new List<BoxVectorViwe>();
    /// <summary>
    /// Collects the points of every column at one marker into one list, kept in pairs; beamnPoints
    /// does the same for beams.
    /// </summary>
    public List<Vector2> columnPoints = new List<Vector2>();

    public List<BoxVectorViwe> beam = new List<BoxVectorViwe>();
    public List<Vector2> beamnPoints = new List<Vector2>();
}

/// <summary>
/// Used in two shapes. Groups built by CameraPointsViwe fill uniqueName and poinsts with world
/// endpoints, while groups built by AddGrip fill only the gripGrupo boxes.
/// </summary>
[System.Serializable]
public class GripGrupo
{
    public string name;
    public List<string> uniqueName = new List<string>();
    public List<Vector3> poinsts = new List<Vector3>();
    public List<BoxGrupElements> gripGrupo = new List<BoxGrupElements>();
}

/// <summary>
/// Holds the eight projected corners of one beam in p0 to p7 order; nothing here sets name.
/// </summary>
[System.Serializable]
public class DrawBeamPortico
{
    public string name;
    public List<Vector2> p = new List<Vector2>();
}

/// <summary>
/// Root of the exported JSON, holding X-side and Y-side data from cameraX and cameraY respectively.
/// This code clears vectorViwe but never fills it or points3D.
/// </summary>
[System.Serializable]
public class DatosPorticos2D
{
    public string name;

    public List<GripGrupo> gripsX = new List<GripGrupo>();
    public List<GripGrupo> gripsY = new List<GripGrupo>();

    public List<Vector2> vectorViwe = new List<Vector2>();

    public List<DrawBeamPortico> drawBeamPorticoX = new List<DrawBeamPortico>();
    public List<DrawBeamPortico> drawBeamPorticoY = new List<DrawBeamPortico>();

    public List<Points3D> points3D = new List<Points3D>();
}

/// <summary>
/// Runtime list of the marker objects spawned for one ordinate. It is kept in listCubeX or
/// listCubeY and is not part of the exported data.
/// </summary>
[System.Serializable]
public class listGrupCube
{
    public string name;
    public List<GameObject> listCube = new List<GameObject>();

}
