/*
 * Checks how muros_section_designer on either start form turns section-designer text into frame
 * and pier figures with bar positions and counts, and how the sections window draws each section
 * and its elevation. The drawing test loads the sample through Sample.Read, shows the window and
 * judges each drawing by its screen pixels. Shot copies a panel off the screen, Blue classifies
 * one pixel, and Most counts blue stretches across pixel rows or columns. The window must
 * therefore be visible and uncovered while it is shot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalmeVel;
using Xunit;

/// <summary>
/// The section-designer sections read from the .$et text, and the sections window that shows
/// each section with its bars and a column or beam elevation with its tie zones.
/// </summary>
public class SectionsTests
{
    /// <summary>
    /// One section-designer header, then lines keyed by SDSECTION name. Each section's TYPE line
    /// marks it as frame, general or pier. The slab header and its X1 line come after the block,
    /// and the test expects them to be ignored.
    /// </summary>
    const string SectionDesigner = @"$ SECTION DESIGNER SECTIONS
  SDSECTION ""F1""  TYPE ""FRAME""  MATERIAL ""4000Psi""  ANGLE 30
  SDSECTION ""F1""  SHAPE ""Square""  SHAPETYPE ""POLYGON""  TIEBARSIZE ""#3""  MATERIAL ""4000Psi""
  SDSECTION ""F1""  SHAPE ""Square""  EDGE 1  EDGEBARSIZE ""#5""  EDGEBARSPACING 0.1  EDGEBARCOVER 0.04
  SDSECTION ""F1""  SHAPE ""Square""  EDGE 2  EDGEBARSIZE ""#5""  EDGEBARNUMBER 2  EDGEBARCOVER 0.04
  SDSECTION ""F1""  SHAPE ""Square""  EDGE 3  EDGEBARSIZE ""#5""  EDGEBARNUMBER 3  EDGEBARCOVER 0.04
  SDSECTION ""F1""  SHAPE ""Square""  EDGE 4  EDGEBARSIZE ""#5""  EDGEBARNUMBER 4  EDGEBARCOVER 0.04
  SDSECTION ""F1""  SHAPE ""Square""  CORNERBARSIZE ""#8""  CORNER 1
  SDSECTION ""F1""  SHAPE ""Square""  CORNERBARSIZE ""#8""  CORNER 2
  SDSECTION ""F1""  SHAPE ""Square""  CORNERBARSIZE ""#8""  CORNER 3
  SDSECTION ""F1""  SHAPE ""Square""  CORNERBARSIZE ""#8""  CORNER 4
  SDSECTION ""F1""  SHAPE ""Square""  POLYCORNER 1  X -0.3  Y -0.3
  SDSECTION ""F1""  SHAPE ""Square""  POLYCORNER 2  X -0.3  Y 0.3
  SDSECTION ""F1""  SHAPE ""Square""  POLYCORNER 3  X 0.3  Y 0.3
  SDSECTION ""F1""  SHAPE ""Square""  POLYCORNER 4  X 0.3  Y -0.3
  SDSECTION ""F1""  SHAPE ""Ring""  SHAPETYPE ""CIRCULAR REBAR""  MATERIAL ""A615Gr60""  TIEBARSIZE ""#3""  D 0.5  XC 1  YC 2
  SDSECTION ""F1""  SHAPE ""Ring""  EDGE 1  EDGEBARSIZE ""#6""  NBARS 8
  SDSECTION ""F1""  SHAPE ""Row""  SHAPETYPE ""LINE REBAR""  MATERIAL ""A615Gr60""  BARSIZE ""#4""  SPACING 0.2  ENDBAR ""YES""  X1 0  Y1 0  X2 1  Y2 0
  SDSECTION ""F1""  SHAPE ""Bar""  SHAPETYPE ""REBAR""  MATERIAL ""A615Gr60""  BARSIZE ""#8""  XC 0.1  YC -0.2
  SDSECTION ""G1""  TYPE ""GENERAL""  MATERIAL ""4000Psi""
  SDSECTION ""G1""  SHAPE ""Bar""  SHAPETYPE ""REBAR""  MATERIAL ""A615Gr60""  BARSIZE ""#8""  XC 5  YC 5
  SDSECTION ""W1""  TYPE ""PIER""  MATERIAL ""4000Psi""
  SDSECTION ""W1""  SHAPE ""Box""  SHAPETYPE ""RECT REBAR""  MATERIAL ""A615Gr60""  TIEBARSIZE ""#3""  D 0.2  B 0.6  XC 1  YC 0  ROT 90
  SDSECTION ""W1""  SHAPE ""Box""  EDGE 1  EDGEBARSIZE ""#5""  EDGEBARSPACING 0.15
  SDSECTION ""W1""  SHAPE ""Box""  EDGE 2  EDGEBARSIZE ""#5""  EDGEBARNUMBER 1
  SDSECTION ""W1""  SHAPE ""Box""  EDGE 3  EDGEBARSIZE ""#5""  EDGEBARSPACING 0.15
  SDSECTION ""W1""  SHAPE ""Box""  EDGE 4  EDGEBARSIZE ""#5""  EDGEBARNUMBER 1
  SDSECTION ""W1""  SHAPE ""Box""  CORNERBARSIZE ""#6""  CORNER 1
  SDSECTION ""W1""  SHAPE ""Box""  CORNERBARSIZE ""#6""  CORNER 2
  SDSECTION ""W1""  SHAPE ""Box""  CORNERBARSIZE ""#6""  CORNER 3
  SDSECTION ""W1""  SHAPE ""Box""  CORNERBARSIZE ""#6""  CORNER 4

$ SLAB PROPERTIES
  SDSECTION ""X1""  TYPE ""FRAME""  MATERIAL ""4000Psi""";

    static void Near(double x, double y, netDxf.Vector2 actual)
    {
        // Both coordinates must be within 1e-6 of the expected point. The failure message shows
        // both points, so a misplaced bar can be read from the output.
        Assert.True(Math.Abs(actual.X - x) < 1e-6 && Math.Abs(actual.Y - y) < 1e-6, "expected (" + x + ", " + y + "), got " + actual);
    }

    /// <summary>Both start forms read the text with the sample's rebar sizes (#3 to #8).</summary>
    [Theory, InlineData(false), InlineData(true)]
    public void TheSectionDesignerTextKeepsFrameAndPierSectionsWithTheirShapesAndBars(bool v2016)
    {
        string model = Sample.Copy();
        // The verbatim string keeps the source file's own line endings, so lines are split on '\n'
        // and any trailing '\r' is trimmed.
        string[] lines = SectionDesigner.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        Data data = new Data();
        if (v2016)
        {
            // The form is built directly with its Data and an opened model instead of going
            // through the click flow, so only muros_section_designer runs, and its results land in
            // the Data passed in.
            Open_ETABS2016 form = new Open_ETABS2016 { data = data, mySapModel = new ETABS2016.Helper().CreateObject("").SapModel };
            form.mySapModel.File.OpenFile(model);
            form.muros_section_designer(lines, 4);
        }
        else
        {
            Open_ETABS form = new Open_ETABS { data = data, mySapModel = new ETABSv17.Helper().CreateObject("").SapModel };
            form.mySapModel.File.OpenFile(model);
            form.muros_section_designer(lines, 4);
        }
        SectionDesigner sd = data.sectionDesigner;

        // Frames and piers apart, other types and anything after the slab header left out.
        Assert.Equal(new[] { "F1" }, sd.nameSDcolumn);
        Assert.Equal(new[] { 30.0 }, sd.angleSDcolumn);
        Assert.Equal(new[] { "W1" }, sd.nameSDpier);
        // Assert.Single fails unless there is exactly one element and returns it, so each call
        // both checks the count and picks the figure for the checks below.
        SectionDesignerfigures frame = Assert.Single(sd.SDcolumn), pier = Assert.Single(sd.SDpier);
        Assert.Empty(frame.rectRebars);
        // Concat<object> joins lists of four different element types for one emptiness check, so
        // the pier must hold only its rectangle.
        Assert.Empty(pier.polys.Concat<object>(pier.circrebars).Concat(pier.lineRebars).Concat(pier.rebars));

        // Polygon: corner bars cover + half a #8 (0.0527) inside each corner; a spacing of 0.1 on
        // the first edge (0.4946 between its bars) becomes 4 bars, counts stay.
        SDPoly square = Assert.Single(frame.polys);
        Near(-0.2473, -0.2473, square.cornerbarpos[0]);
        Near(0.2473, 0.2473, square.cornerbarpos[2]);
        Assert.Equal(new double[] { 4, 2, 3, 4 }, square.edgebarnumber);
        Assert.Equal("#3", square.tiebarsize);
        // Circle: its diameter grows by the tie's; line: 1.0 / 0.2 gives 4 bars, plus both ends.
        SDCircularRebar ring = Assert.Single(frame.circrebars);
        // 0.5 plus a #3 tie's 0.009525 gives 0.509525, compared to six decimal places.
        Assert.Equal(0.509525, ring.diametro, 6);
        Assert.Equal(8, ring.numberbar);
        Assert.Equal(0.01905, ring.bardiam);
        SDLineRebar row = Assert.Single(frame.lineRebars);
        Assert.Equal(6, row.barnumber);
        Assert.True(row.endbar);
        SDRebar bar = Assert.Single(frame.rebars);
        Near(0.1, -0.2, bar.posicion);
        Assert.Equal(0.00051, bar.bararea);

        // Rectangle turned 90° about (1, 0): the first corner bar, half a #6 in from the corner
        // (-0.3, 0.1), lands at (0.909525, -0.290475); a spacing of 0.15 over 0.6 gives 3 bars.
        SDRectRebar box = Assert.Single(pier.rectRebars);
        Near(0.909525, -0.290475, box.cornerbarpos[0]);
        Assert.Equal(new double[] { 3, 1, 3, 1 }, box.edgebarnumber);
    }

    /// <summary>
    /// Reads a non-public instance field by name; a wrong name makes GetField return null and the
    /// call throw.
    /// </summary>
    static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    static Bitmap Shot(Control panel)
    {
        // Pending paint messages are handled first, so the shot shows the latest selection or
        // value change. CopyFromScreen takes whatever is on screen at the panel's place.
        Application.DoEvents();
        Bitmap shot = new Bitmap(panel.Width, panel.Height);
        using (Graphics g = Graphics.FromImage(shot))
            g.CopyFromScreen(panel.PointToScreen(Point.Empty), Point.Empty, panel.Size);
        return shot;
    }

    static bool Blue(Bitmap shot, int x, int y)
    {
        Color c = shot.GetPixel(x, y);
        // Strong blue with little red or green; pixels outside these bounds, such as blended edge
        // pixels, are not counted.
        return c.B > 150 && c.R < 100 && c.G < 100;
    }

    /// <summary>
    /// The most blue stretches of at least least pixels met along one row of pixels (along) or
    /// down one column: bars in a row, or tie lines crossed.
    /// </summary>
    static int Most(Bitmap shot, bool along, int least)
    {
        int most = 0;
        for (int a = 0; a < (along ? shot.Height : shot.Width); a++)
        {
            int stretches = 0, length = 0;
            // b runs one past the last pixel, where blue is forced false, so a stretch that
            // reaches the edge still counts. With least 3 and a 10-pixel row blue at 2-3 and 7-9,
            // only 7-9 counts (closed at b = 10), giving 1.
            for (int b = 0; b <= (along ? shot.Width : shot.Height); b++)
            {
                bool blue = b < (along ? shot.Width : shot.Height) && (along ? Blue(shot, b, a) : Blue(shot, a, b));
                if (!blue && length >= least)
                    stretches++;
                length = blue ? length + 1 : 0;
            }
            most = Math.Max(most, stretches);
        }
        return most;
    }

    [Fact]
    public void EverySectionShowsItsBarsAndTieZonesAndTheSpacingsRedraw()
    {
        // The window gets the sample's Data as the v17 start form reads it and a default
        // UserParameters, from which its tie spacings start.
        Seccions_Specifications form = new Seccions_Specifications { data = Sample.Read(), parameters = new UserParameters() };
        List<string> drawn = new List<string>();
        // The work is queued from Shown through BeginInvoke so it runs once the window is on
        // screen; ShowDialog returns after the Close at the end.
        form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
        {
            ComboBox names = Field<ComboBox>(form, "seccionNameBox");
            Panel section = Field<Panel>(form, "canvas"), elevation = Field<Panel>(form, "canvas_detalles");
            NumericUpDown s1 = Field<NumericUpDown>(form, "textS1");
            for (int i = 0; i < names.Items.Count; i++)
            {
                names.SelectedIndex = i;
                Bitmap before = Shot(elevation);
                s1.Value = 0.2m;
                Bitmap after = Shot(elevation);
                s1.Value = 0.1m;
                // Ties cross a column's elevation and stand across a beam's.
                bool column = Most(before, false, 1) > 2 && Most(before, true, 1) <= 2;
                bool beam = Most(before, true, 1) > 2 && Most(before, false, 1) <= 2;
                Bitmap bars = Shot(section);
                // Bars are counted only as stretches of at least 3 pixels, so one-pixel lines drop
                // out. The tie comparison scans down pixel columns for a column and along rows for
                // a beam, the direction that crosses its ties.
                drawn.Add(names.Text + ": " + Most(bars, true, 3) + " × " + Most(bars, false, 3) + " bars, " + (column ? "column" : beam ? "beam" : "?")
                    + (Most(after, !column, 1) < Most(before, !column, 1) ? ", fewer ties at S1 0.20" : ""));
            }
            form.Close();
        }));
        form.ShowDialog();

        Assert.Equal(new[]
        {
            "C40x60: 4 × 3 bars, column, fewer ties at S1 0.20",
            "SDC1: 2 × 2 bars, beam, fewer ties at S1 0.20",
            "C50: 2 × 2 bars, column, fewer ties at S1 0.20",
            "V30x50: 2 × 2 bars, beam, fewer ties at S1 0.20",
        }, drawn);
    }
}
