using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the viewer's scene as the example host builds it, in a folder of its own holding the
/// sample Model.EDXF: two stories of columns C1-C4 on the axes x = 0 and x = 6, beams B1 and B2
/// along y = 0, a wall, a slab and an area of another orientation.
/// </summary>
public class ViewerTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid());
    readonly string previous = Environment.CurrentDirectory;
    readonly Scene scene;

    public ViewerTests()
    {
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Model.EDXF"), Path.Combine(folder, "Model.EDXF"));
        Environment.CurrentDirectory = folder;
        scene = new Scene();
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = previous;
        Directory.Delete(folder, true);
    }

    FrameGenerator Frame => scene.frame;

    /// <summary>Runs frames of 20 ms until the condition holds.</summary>
    static void RunUntil(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++) Engine.Frame(0.02f);
        Assert.True(done());
    }

    /// <summary>Runs until the model is built and the window shows.</summary>
    void Load() => RunUntil(() => Frame.Ventana.activeSelf);

    static void Click(GameObject target)
    {
        Engine.pointerOver = target;
        Engine.Press(KeyCode.Mouse0);
        Engine.Frame(0.02f);
        Engine.pointerOver = null;
    }

    GameObject Find(string name) => Frame.objs.First(o => o.GetComponent<CreateConcrete>().UniqueName == name);

    static string Names(System.Collections.Generic.IEnumerable<GameObject> frames) =>
        string.Join(",", frames.Select(o => o.GetComponent<CreateConcrete>().UniqueName));

    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, "expected " + expected + ", got " + actual);
    }

    [Fact]
    public void LoadingBuildsEveryFrameWallAndSlab()
    {
        Load();

        Assert.Equal("100%", Frame.textPorcentaje.text);
        Assert.False(Frame.ContenedorCarga.activeSelf);
        // Sections listed in column_Rebar become columns with four rebar containers; the others
        // beams with nine.
        Assert.Equal("C1,C2,C3,C4", Names(Frame.Colum_Obj));
        Assert.All(Frame.Colum_Obj, c => Assert.Equal(new[] { "Colunm", "4", "0" }, new[] { c.tag, c.GetComponent<CreateConcrete>().Contenedores_Colimna.Length.ToString(), c.GetComponent<CreateConcrete>().Contenedores_Viga.Length.ToString() }));
        Assert.Equal("B1,B2", Names(Frame.Vigas_Obj));
        Assert.All(Frame.Vigas_Obj, b => Assert.Equal(new[] { "Beam", "0", "9" }, new[] { b.tag, b.GetComponent<CreateConcrete>().Contenedores_Colimna.Length.ToString(), b.GetComponent<CreateConcrete>().Contenedores_Viga.Length.ToString() }));
        // Area orientation 1 builds a wall, 2 a slab, and the third area (3) nothing.
        Assert.Equal(2, Frame.Muro_Obj.Single().GetComponent<CreateWall>().points3D.layer);
        Assert.Equal(3, Frame.Losa_Obj.Single().GetComponent<CreateLosa>().points3D.layer);
        // The centre of the story bounds, and the orbit 5 * 4 + 50 away from it.
        Near(new Vector3(3, 3, 2.5f), Frame.Center.position);
        Assert.Equal(70, scene.orbit.distance);
        Assert.Equal(70, Vector3.Distance(Camera.main.transform.position, Frame.Center.position), 3);
    }

    [Fact]
    public void ExportWritesPointsAndGripGroupsPerAxis()
    {
        RunUntil(() => File.Exists("Data_element.dt"));
        JObject data = JObject.Parse(File.ReadAllText("Data_element.dt"));

        // Walls, then slabs, then frames: columns on layer 1, beams on 0.
        Assert.Equal(new[] { 2, 3, 1, 1, 1, 1, 0, 0 }, data["points3D"].Select(p => (int)p["layer"]));
        Func<JToken, Vector3> point = p => new Vector3((float)p["x"], (float)p["y"], (float)p["z"]);
        // The wall, 0.2 thick round x = 6, and the slab, 0.15 thick round z = 6, in the model's axes;
        // the slab's outline has a point in line on its first edge, which is no corner.
        Near(new Vector3(6.1f, 5, 3), point(data["points3D"][0]["p2"]));
        Near(new Vector3(5.9f, 5, 3), point(data["points3D"][0]["p6"]));
        Near(new Vector3(6, 5, 6.075f), point(data["points3D"][1]["p2"]));
        Near(new Vector3(6, 5, 5.925f), point(data["points3D"][1]["p6"]));
        // One grip group per axis with members; each marker lists the frames it met.
        Func<string, string[][]> groups = key => data[key].Where(g => g["gripGrupo"].Any())
            .Select(g => g["gripGrupo"].Select(b => string.Join(",", b["column"].Concat(b["beam"]).Select(e => (string)e["name"]))).ToArray()).ToArray();
        Assert.Equal(new[] { new[] { "C1", "C1,C3,B1", "C3,B2" }, new[] { "C2", "C2,C4,B1", "C4,B2" } }, groups("gripsX"));
        Assert.Equal(new[] { new[] { "C1", "C1,C3,B1", "C2", "C2,C4,B1", "C3,B2", "C4,B2" } }, groups("gripsY"));
        // Through cameraX (100 pixels a metre, the origin at 960, 540): the first marker met C1's
        // corners at its foot, and the others stand at its top.
        JToken c1 = data["gripsX"].First(g => g["gripGrupo"].Any())["gripGrupo"][0]["column"][0];
        Assert.All(c1["p"], p => Assert.Equal(540, (float)p["y"], 1));
        Assert.All(c1["outP"], p => Assert.Equal(840, (float)p["y"], 1));
        Assert.Equal(new[] { 945.0, 975.0 }, c1["p"].Select(p => Math.Round((double)p["x"])).Distinct().OrderBy(x => x));
    }

    [Fact]
    public void MouseSelectsFramesEscapeClearsAndCenterReAims()
    {
        Load();
        GameObject c1 = Find("C1"), b1 = Find("B1");

        Click(c1);
        Click(b1);
        Click(b1);
        Assert.Equal(new[] { c1 }, Frame.selectObjectos);
        Assert.False(b1.GetComponent<CreateConcrete>().Select);
        Click(b1);
        Assert.Equal(new[] { c1, b1 }, Frame.selectObjectos);

        // The midpoint of the selected pivots, (0, 1.5, 0) and (3, 3, 0), seen from 5 * 4.
        Frame.ButtonCenter();
        Engine.Frame(0.02f);
        Near(new Vector3(1.5f, 2.25f, 0), scene.orbit.LookAt.position);
        Assert.Equal(20, Vector3.Distance(Camera.main.transform.position, scene.orbit.LookAt.position), 3);
        Vector3 screen = Camera.main.WorldToScreenPoint(scene.orbit.LookAt.position);
        Assert.Equal(new[] { 960.0, 540.0 }, new[] { Math.Round(screen.x), Math.Round(screen.y) });

        Engine.Press(KeyCode.Escape);
        Engine.Frame(0.02f);
        Assert.Empty(Frame.selectObjectos);
        Assert.All(Frame.objs, o => Assert.False(o.GetComponent<CreateConcrete>().Select));
        // With nothing selected the view keeps its centre and comes in to 5 * 2.
        Frame.ButtonCenter();
        Assert.Equal(10, scene.orbit.distance);
    }

    [Fact]
    public void RebarOfTheSelectedFramesShowsAndHides()
    {
        Load();
        CreateConcrete c1 = Find("C1").GetComponent<CreateConcrete>(), c3 = Find("C3").GetComponent<CreateConcrete>(), b2 = Find("B2").GetComponent<CreateConcrete>();
        Click(c3.gameObject);
        Click(b2.gameObject);

        Frame.ActivateConcrete();
        Engine.Frame(0.02f);
        Assert.All(c3.Contenedores_Colimna.Concat(b2.Contenedores_Viga), c => Assert.True(c.gameObject.activeSelf));
        Assert.All(c1.Contenedores_Colimna, c => Assert.False(c.gameObject.activeSelf));
        Assert.Equal("Material transparente seleccion", c3.GetComponent<MeshRenderer>().material.name);
        // Column: 4 corner bars, 3 - 2 on each height face, 4 - 2 on each width face, 10 ties.
        Assert.Equal(new[] { 4, 2, 4, 10 }, c3.Contenedores_Colimna.Select(c => c.children.Count));
        // Corner bars 0.04 + 0.0095 + 0.0191 / 2 in from the faces of the turned 0.5 x 0.3 section.
        Assert.All(c3.Contenedores_Colimna[0].children, b => Near(new Vector3(0.19095f, 4.5f, 0.09095f), new Vector3(Math.Abs(b.position.x), b.position.y, Math.Abs(b.position.z))));
        // C3's ties stay between its own end offsets, 0.25 over its foot and 0.5 under its top.
        float[] ties = c3.Contenedores_Colimna[3].children.Select(t => t.position.y).OrderBy(y => y).ToArray();
        Assert.Equal(3.3625, ties.First(), 1e-3);
        Assert.Equal(5.3875, ties.Last(), 1e-3);
        // Beam: corners top and bottom, 5 - 2 on each width face, 4 - 2 on each side face, and
        // the additional layer.
        Assert.Equal(new[] { 2, 2, 3, 3, 2, 2, 4, 3, 3 }, b2.Contenedores_Viga.Select(c => c.children.Count));

        Frame.DesactivarConcrete();
        Engine.Frame(0.02f);
        Assert.All(c3.Contenedores_Colimna.Concat(b2.Contenedores_Viga), c => Assert.False(c.gameObject.activeSelf));
        Assert.Equal("Material columnas seleccion", c3.GetComponent<MeshRenderer>().material.name);
    }

    [Fact]
    public void GroupsHideAndShowAndTheWindowCloses()
    {
        Load();
        GameObject[] groups = Frame.Colum_Obj.Concat(Frame.Vigas_Obj).Concat(Frame.Losa_Obj).ToArray();

        Frame.Colum_Obj_Act();
        Frame.Viga_Obj_Act();
        Frame.Losa_Obj_Act();
        Assert.All(groups, o => Assert.False(o.activeSelf));
        Assert.True(Frame.Muro_Obj[0].activeSelf);
        Frame.Colum_Obj_Des();
        Frame.Viga_Obj_Des();
        Frame.Losa_Obj_Des();
        Assert.All(groups, o => Assert.True(o.activeSelf));

        Frame.Cancel();
        Assert.False(Frame.Ventana.activeSelf);
        Assert.False(Engine.quit);
        Frame.Ventana.SetActive(true);
        Frame.Ok();
        Assert.False(Frame.Ventana.activeSelf);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void CardinalPointOffsetsAndOrientationPlaceTheBoxes()
    {
        Load();
        Func<string, Points3D> box = name => Find(name).GetComponent<CreateConcrete>().points3D;

        // Orientation 1 turns a column's 0.3 x 0.5 section by 90 more: 0.5 along x, 0.3 along y.
        Near(new Vector3(-0.25f, -0.15f, 3), box("C1").p0);
        Near(new Vector3(0.25f, 0.15f, 0), box("C1").p6);
        // B1: a local offset of 0.2 along the member at its I end.
        Near(new Vector3(0.2f, -0.15f, 2.75f), box("B1").p2);
        Near(new Vector3(6, 0.15f, 3.25f), box("B1").p4);
        // B2: cardinal point 8 hangs it under its line, and a global offset of 0.1 up at its J end.
        Near(new Vector3(0, -0.15f, 5.5f), box("B2").p2);
        Near(new Vector3(0, 0.15f, 6), box("B2").p7);
        Near(new Vector3(6, 0.15f, 5.6f), box("B2").p0);
        Near(new Vector3(6, -0.15f, 6.1f), box("B2").p5);
    }
}
