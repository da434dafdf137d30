/*
 * Runs CreateModel3D end to end. Each test writes a JSON input to Data_element.dt in a fresh
 * temporary working directory. Run sends it through Model3D into one DxfDocument and Porticos into
 * another, saves both, and reads the saved text back as a list of group-code pairs per entity. The
 * constructor and Dispose bracket every test, so Run's relative file names land in that test's own
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using _3DEDXF;
using netDxf;
using Xunit;

public class CreateModel3DTests : IDisposable
{
    /// <summary>
    /// Each instance gets a new GUID, and xUnit builds one instance per test, so tests do not share
    /// files.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "3dedxf-" + Guid.NewGuid());
    readonly string previous = Environment.CurrentDirectory;

    public CreateModel3DTests()
    {
        Directory.CreateDirectory(folder);
        Environment.CurrentDirectory = folder;
    }

    public void Dispose()
    {
        // The working directory is restored before the delete, so the folder is no longer current
        // when it is removed.
        Environment.CurrentDirectory = previous;
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Coordinates are whole numbers, so concatenating them in the current culture adds no decimal
    /// separator. p0 to p3 are the base at z = 0 and p4 to p7 the top at z = 3.
    /// </summary>
    static string Box(int layer, double x0, double x1) =>
        "{\"layer\":" + layer + ",\"p0\":{\"x\":" + x0 + ",\"y\":0,\"z\":0},\"p1\":{\"x\":" + x1 + ",\"y\":0,\"z\":0},\"p2\":{\"x\":" + x1 + ",\"y\":1,\"z\":0},\"p3\":{\"x\":" + x0 + ",\"y\":1,\"z\":0}," +
        "\"p4\":{\"x\":" + x0 + ",\"y\":0,\"z\":3},\"p5\":{\"x\":" + x1 + ",\"y\":0,\"z\":3},\"p6\":{\"x\":" + x1 + ",\"y\":1,\"z\":3},\"p7\":{\"x\":" + x0 + ",\"y\":1,\"z\":3}}";

    /// <summary>One frame: a single element whose eight points span x0..x1 (upper case keys, as Json.NET also takes).</summary>
    static string Frame(double x0, double x1) =>
        "{\"gripGrupo\":[{\"name\":\"e\",\"p0\":{\"X\":" + x0 + ",\"Y\":0},\"p1\":{\"X\":" + x0 + ",\"Y\":300},\"p2\":{\"X\":" + x1 + ",\"Y\":300},\"p3\":{\"X\":" + x1 + ",\"Y\":0}," +
        "\"p4\":{\"X\":" + x0 + ",\"Y\":10},\"p5\":{\"X\":" + x0 + ",\"Y\":290},\"p6\":{\"X\":" + x1 + ",\"Y\":290},\"p7\":{\"X\":" + x1 + ",\"Y\":10}}]}";

    /// <summary>Runs the routine as Main does and saves both drawings; returns their entities as (type, layer, codes).</summary>
    static List<List<KeyValuePair<string, string>>>[] Run(string json)
    {
        // The relative name puts the file in the folder the constructor made current.
        File.WriteAllText("Data_element.dt", json);
        DxfDocument doc = new DxfDocument(), doc2 = new DxfDocument();
        CreateModel3D routine = new CreateModel3D();
        routine.Model3D(doc);
        routine.Porticos(doc2);
        doc.Save("model.dxf");
        doc2.Save("elevations.dxf");
        return new[] { Entities("model.dxf"), Entities("elevations.dxf") };
    }

    static List<List<KeyValuePair<string, string>>> Entities(string file)
    {
        string[] lines = File.ReadAllLines(file);
        var result = new List<List<KeyValuePair<string, string>>>();
        bool inEntities = false;
        // DXF text alternates a group-code line and a value line, hence the step of two; the bound
        // drops a trailing unpaired line.
        for (int i = 0; i + 1 < lines.Length; i += 2)
        {
            // Codes are right-aligned with spaces, as in " 70", so only the code is trimmed.
            string code = lines[i].Trim(), value = lines[i + 1];
            // ENDSEC is tested before the general code 0 case, so closing the section opens no
            // empty entity.
            if (code == "2" && value == "ENTITIES") inEntities = true;
            else if (code == "0" && value == "ENDSEC") inEntities = false;
            else if (inEntities && code == "0") result.Add(new List<KeyValuePair<string, string>>());
            // Every pair, including the opening ("0", type) one, joins the latest entity. The
            // ("2", ENTITIES) pair is dropped because no entity exists yet.
            if (inEntities && result.Count > 0) result.Last().Add(new KeyValuePair<string, string>(code, value));
        }
        return result;
    }

    /// <summary>
    /// First throws if the entity lacks the code.
    /// </summary>
    static string Value(List<KeyValuePair<string, string>> entity, string code) => entity.First(p => p.Key == code).Value;

    /// <summary>
    /// In an LWPOLYLINE each code 10 is one vertex's x, in order. The file writes them with a dot,
    /// hence the invariant culture.
    /// </summary>
    static double[] Xs(List<KeyValuePair<string, string>> entity) =>
        entity.Where(p => p.Key == "10").Select(p => double.Parse(p.Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();

    [Fact]
    public void Model3DClosesEachBoxWithSixFacesOnItsLayer()
    {
        // A box on layer 0 spanning x 0..5 and one on layer 3 spanning x 10..12, read from the
        // first drawing.
        var model = Run("{\"points3D\":[" + Box(0, 0, 5) + "," + Box(3, 10, 12) + "]}")[0];

        Assert.Equal(12, model.Count);
        Assert.All(model, e => Assert.Equal("3DFACE", Value(e, "0")));
        // Distinct keeps first-seen order, so the layer-0 box's "Beam" comes before "Floor".
        Assert.Equal(new[] { "Beam", "Floor" }, model.Select(e => Value(e, "8")).Distinct());
        Assert.Equal(6, model.Count(e => Value(e, "8") == "Floor"));
        // The top face runs q7, q6, q5, q4.
        Assert.Equal(new[] { "0.0", "1.0", "3.0" }, new[] { Value(model[5], "10"), Value(model[5], "20"), Value(model[5], "30") });
        // This matches the saved layer record in CRLF-separated lines: group 70 flags 0, then
        // group 62 colour 8.
        Assert.Contains("\r\nFloor\r\n 70\r\n0\r\n 62\r\n8\r\n", File.ReadAllText("model.dxf"));
    }

    [Fact]
    public void PorticosLaysFramesSideBySideAndSkipsEmptyGroups()
    {
        // The empty first gripsX group produces nothing, so the X frame's outlines start at x = 0.
        var elevations = Run("{\"gripsX\":[{\"gripGrupo\":[]}," + Frame(0, 600) + "],\"gripsY\":[" + Frame(100, 500) + "]}")[1];

        // Four outlines per element: the X frame where it stands, the Y frame after 600 + 200.
        Assert.Equal(8, elevations.Count);
        Assert.All(elevations, e => Assert.Equal("LWPOLYLINE", Value(e, "0")));
        // The closing vertex repeats the first, giving five x values for four corners.
        Assert.Equal(new[] { 0.0, 0, 600, 600, 0 }, Xs(elevations[0]));
        // Index 4 is the Y frame's first outline: 100 + 800 = 900 and 500 + 800 = 1300.
        Assert.Equal(new[] { 900.0, 900, 1300, 1300, 900 }, Xs(elevations[4]));
    }
}
