using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using netDxf;
using netDxf.Entities;
using TalmeVel;
using Xunit;

/// <summary>The drawings (CreateDrawing), run on the host stand-in's sample as Program.Main joins them.</summary>
public class DrawingTests
{
    [Fact]
    public void MainDrawsTheSampleIntoTheDxfTheUserPicks()
    {
        string model = Sample.Copy();
        // The program's folder holds its templates and the user's options.
        foreach (string template in new[] { "Style.dxf", "detalle columna.dxf" })
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, template), template);
        File.WriteAllText("parametros.json", "{\"max_tie_spaceing\": 0.1}");
        string dxf = Path.GetFullPath("plans.dxf");
        bool started = false;
        Timer user = new Timer { Interval = 50 };
        user.Tick += (s, e) =>
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
            if (top is Open_ETABS && !started)
            {
                started = true;
                Control button = (Control)typeof(Open_ETABS).GetField("pictureBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top);
                top.BeginInvoke((Action)(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty })));
            }
            if (top is Seccions_Specifications)
                top.Close();
        };
        user.Start();
        try
        {
            Sample.Answering(() => typeof(Open_ETABS).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }),
                "Cancel", model, "Yes", "OK", "OK", "No", dxf);
        }
        finally { user.Dispose(); }

        string[] lines = File.ReadAllLines(dxf, Encoding.GetEncoding(1252));
        List<string> texts = Enumerable.Range(0, lines.Length / 2).Where(i => lines[2 * i].Trim() == "1").Select(i => lines[2 * i + 1]).ToList();
        List<string> layers = Enumerable.Range(0, lines.Length / 2).Where(i => lines[2 * i].Trim() == "8").Select(i => lines[2 * i + 1]).ToList();
        // Story plans with their grids, beams, columns and the wall P1, and its section.
        Assert.Subset(new HashSet<string>(texts), new HashSet<string> { "Story2", "Story1", "Base", "A", "C", "2", "B7", "C6", "P1", "SDP1", "Pier Leg" });
        Assert.Contains("Wall", layers);
        // Rectangular (4 corner #8 and 6 #6 bars), circular and section-designer column sections,
        // their tie zones at the user's largest tie spacing.
        Assert.Contains("4ø#8+6ø#6", texts);
        Assert.Contains("8ø#6", texts);
        Assert.Contains(texts, t => t.Contains("Acero Cortante"));
        Assert.Contains("L1=1.3 S1=0.1", texts);
        Assert.DoesNotContain(texts, t => t.Contains("0.114"));
        // Beam details: the run bars are picked from the model's bar sizes.
        Assert.Contains("7ø#3(L = 10.5)", texts);
        // Column elevations: the lower story of the five tied columns, one zone at 0.1; frame
        // elevations: a beam block and its section block per story on each of the five grid lines.
        Assert.Equal(5, texts.Count(t => t == "(33) ø#3@0.1\\X<>"));
        Assert.Equal(20, layers.Count(l => l == "Porticos"));
        // A frame elevation's beam carries its top and bottom extra bars' dimensions.
        Assert.Equal(5, DimensionsIn(lines, "B5-Story1"));
    }

    /// <summary>The DIMENSION entities in the named block of a DXF file's lines.</summary>
    static int DimensionsIn(string[] lines, string block) => CountIn(lines, block, "0", value => value == "DIMENSION");

    /// <summary>The group code and value pairs in the named block of a DXF file's lines whose code
    /// is the one given and whose value passes.</summary>
    static int CountIn(string[] lines, string block, string code, Func<string, bool> passes)
    {
        string current = null;
        int count = 0;
        for (int i = 0; i + 1 < lines.Length; i += 2)
        {
            if (lines[i].Trim() == "2" && current == "")
                current = lines[i + 1];
            else if (lines[i].Trim() == "0")
                current = lines[i + 1] == "BLOCK" ? "" : lines[i + 1] == "ENDBLK" ? null : current;
            if (lines[i].Trim() == code && current == block && passes(lines[i + 1]))
                count++;
        }
        return count;
    }

    [Fact]
    public void TheBeamTiesFollowTheRequiredShearSteel()
    {
        // B1 of story 1 (frame 13) needing 30 cm² of shear steel per metre all along takes its
        // two #3 legs closer than its depth's limits, so its frame elevation holds more ties than
        // the sample's.
        int[] ties = new Func<string, string>[] { null, text => Regex.Replace(text,
            "(\"13\": {[^\n]*?\"VMajorArea\": )\\[[^\\]]*\\]", "$1[0.003, 0.003, 0.003, 0.003]") }.Select(edit =>
        {
            Data data = Sample.Read(edit: edit);
            foreach (string template in new[] { "Style.dxf", "detalle columna.dxf" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, template), template);
            UserParameters parameters = new UserParameters();
            parameters.barraname.AddRange(data.rebardata.MyName);
            parameters.barraarea.AddRange(data.rebardata.Areas);
            parameters.barradiam.AddRange(data.rebardata.Diameters);
            string dxf = Path.GetFullPath("plans.dxf");
            Sample.Answering(() => new CreateDrawing().Data(parameters, data), dxf);
            return CountIn(File.ReadAllLines(dxf, Encoding.GetEncoding(1252)), "B1-B2-Story1", "8", layer => layer.StartsWith("Beam tie"));
        }).ToArray();
        Assert.True(ties[1] > ties[0], string.Join(" then ", ties));
    }

    [Fact]
    public void TieSpacingsAndCountsOfTheSampleColumnAndBeam()
    {
        CreateDrawing drawing = Drawing();
        GetDrawingComponent component = drawing.getDrawingComponent;
        // C40x60 with #8 corner and #6 face bars, four #3 legs: the ends at a quarter of the width,
        // the middle at six face-bar diameters, unless the required shear area asks for less.
        Assert.Equal(0.1, component.espaciamientoestriboscol(0, 0.4, 0.6, 4, 7.1e-5, 4.6e-4, 0.0254, 0.01905), 4);
        Assert.Equal(0.1143, component.espaciamientoestriboscol(-1, 0.4, 0.6, 4, 7.1e-5, 4.6e-4, 0.0254, 0.01905), 4);
        Assert.Equal(0.071, component.espaciamientoestriboscol(-1, 0.4, 0.6, 4, 7.1e-5, 4e-3, 0.0254, 0.01905), 4);
        // Its 3 m story under a 0.5 m beam: end zones of the deeper side, 0.6 below and 0.5 + 0.6
        // above, ties from 0.05 at each end: 6 + 12 + 11.
        drawing.Long0B = 0;
        drawing.Long0T = 0.5;
        Assert.Equal(29, drawing.Calculos_Tie(0.05, 3.0, 0.4, 0.6, 0.1, 0.1143, 0.1, true));
        Assert.Equal(new[] { 0.6, 1.3, 1.1 }, new[] { drawing.Long0B, drawing.Long1, drawing.Long0T }.Select(l => Math.Round(l, 3)));
        // A 0.3 x 0.5 beam over a 4.5 m clear span, end zones of twice its depth plus 0.05; a
        // 1.5 m span, where they overlap, takes one run of 15 ties.
        drawing.Long0B = drawing.Long0T = 1.05;
        Assert.Equal(new[] { 10, 10, 17 }, drawing.TripleLine(new Vector2(0.3, 0), new Vector2(4.8, -0.5), 0.1, 0.15, 0.1, 0.05, 0.04, true, true, true, false));
        drawing.Long0B = drawing.Long0T = 1.05;
        Assert.Equal(new[] { 0, 0, 15 }, drawing.TripleLine(new Vector2(0, 0), new Vector2(1.5, -0.5), 0.1, 0.1, 0.1, 0.05, 0.04, true, true, true, false));
    }

    [Fact]
    public void TopBarLapsStayOutOfTheZonesAroundTheSupports()
    {
        // Two 5 m spans on supports 0.6, 0.4 and 0.6 wide under a 0.5 m deep beam, in 3.6 m stock
        // bars lapped 0.5: the zones run 1.05 + half the support before each one and 1.55 + half
        // after it. The second and third bars, which would end at 6.16 and 9.26, inside the zones
        // from 3.75 and 8.65, end at those starts, as the first bar ends out of them.
        beamelevation beam = new beamelevation();
        beam.C1.AddRange(new[] { 0.6, 0.4, 0.6 });
        beam.C2.AddRange(beam.C1);
        beam.V.AddRange(new[] { 0.5, 0.5, 0.5 });
        beam.murof1.AddRange(new double[3]);
        beam.murof2.AddRange(new double[3]);
        beam.wf.AddRange(new double[3]);
        beam.namef.AddRange(new[] { "", "", "" });
        List<Vector2> supports = new List<Vector2> { new Vector2(0, 0), new Vector2(5, 0), new Vector2(10, 0) };
        CreateDrawing drawing = Drawing();
        drawing.parameters.longRebar = 3.6;
        // The frame elevation's bars and the beam detail's.
        IEnumerable<LwPolyline> frame = drawing.DrawBeanTopCRebar_porticos(supports, beam.C1, 0, beam, 0.04, 0, new List<double> { 0, 0 }, 0, "", new List<string>(), new List<double>()).OfType<LwPolyline>();
        drawing.DrawBeanTopCRebar(supports, 0, beam, 0.04, 0, new List<double> { 0, 0 }, 0, "", new List<string>(), new List<double>());
        foreach (IEnumerable<LwPolyline> bars in new[] { frame, ((DxfDocument)typeof(CreateDrawing).GetField("doc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(drawing)).LwPolylines })
            Assert.Equal(new[] { 3.06, 3.75, 6.85, 8.65, 10.26 }, bars.Select(bar => Math.Round(bar.Vertexes.Max(v => v.Position.X), 2)));
    }

    [Fact]
    public void InnerTiesHoldTheFaceBars()
    {
        CreateDrawing drawing = Drawing();
        // Bars set wide apart each need a tie: four bars on a face take one tie round the two
        // middle ones, six take two. Close together every other bar will do: of five bars one wide
        // tie round the outer two of the three middle ones, of eight two ties round the inner four,
        // of eighteen four wide ties.
        foreach (var (bars, spacing, narrow, wide) in new[] { (4, 0.15, 1, 0), (6, 0.15, 2, 0), (5, 0.05, 0, 1), (8, 0.05, 2, 0), (18, 0.05, 0, 4) })
        {
            drawing.CarculoEstribosW(bars, spacing, Face(bars, spacing, (a, b) => new Vector2(a, b)), 0.02, "#3");
            Assert.Equal((narrow, wide), (drawing.estribosW1, drawing.estribosW2));
            drawing.CarculoEstribosH(bars, spacing, Face(bars, spacing, (a, b) => new Vector2(b, a)), 0.02, "#3");
            Assert.Equal((narrow, wide), (drawing.estribosH1, drawing.estribosH2));
        }
    }

    /// <summary>The middle bars of a face, each as the pair of it and the bar facing it 0.5 away.</summary>
    static List<Vector2> Face(int bars, double spacing, Func<double, double, Vector2> point)
    {
        return Enumerable.Range(1, bars - 2).SelectMany(k => new[] { point(k * spacing, 0), point(k * spacing, 0.5) }).ToList();
    }

    /// <summary>A drawing set up as Data sets it up, in the program's folder, on a model that holds
    /// only the tie size #3.</summary>
    static CreateDrawing Drawing()
    {
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        CreateDrawing drawing = new CreateDrawing { data = new Data(), getDrawingComponent = new GetDrawingComponent() };
        drawing.data.rebardata.MyName = new[] { "#3" };
        drawing.data.rebardata.Areas.Add(7.1e-5);
        drawing.data.rebardata.Diameters.Add(0.009525);
        drawing.getDrawingComponent.parameters = drawing.parameters;
        drawing.getDrawingComponent.LayersInitialization();
        drawing.DataRead(drawing.source);
        return drawing;
    }
}
