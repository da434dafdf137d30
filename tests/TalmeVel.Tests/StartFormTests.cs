/*
 * Drives both start forms through their buttons on a fresh copy of the sample model and checks
 * what they show and read. The cases are a full new-instance read, a column with a blank tie size,
 * attaching with nothing running, reopening saved files, the 2016 form against the v17 one, a
 * comma-decimal culture, and how beams join into spans. Each test gives the user's answers to
 * every dialog in order through Sample.Answering and asserts the returned dialog texts as the
 * sequence the program must follow. Parallel runs are off because Sample.Copy changes the
 * process-wide working directory the tests share.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using TalmeVel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The start forms' jobs on the host stand-in's sample (a two-story 2×1-bay frame: rectangular,
/// circular and section-designer columns, beams B1-B7 per story, wall W1 of pier P1 under story
/// 1 along x = 10, slab F1 in the NoDraw group), each answered as the user does.
/// </summary>
public class StartFormTests
{
    static Form StartForm(bool v2016) => v2016 ? (Form)new Open_ETABS2016() : new Open_ETABS();

    /// <summary>
    /// The two form types are unrelated here, so the public data field is read by reflection.
    /// </summary>
    static Data DataOf(Form form) => (Data)form.GetType().GetField("data").GetValue(form);

    [Fact]
    public void NewInstanceReadsTheSampleAndWritesBothModelFiles()
    {
        string model = Sample.Copy();
        Open_ETABS form = new Open_ETABS();
        // The first dialog is cancelled, the model path is typed into the Open dialog, and Yes
        // starts the design. OK answers the shear-wall prompt and the read message, and No leaves
        // the model open.
        var shown = Sample.Answering(() => Sample.Click(form, "pictureBox1"), "Cancel", model, "Yes", "OK", "OK", "No");

        Assert.Equal(new[] { "Open", "Open", "Would you like to star the design?" }, shown.Take(3));
        Assert.StartsWith("Please start the shear wall desing", shown[3]);
        Assert.Equal(new[] { "All data read correctly.", "Do you want to close the model?" }, shown.Skip(4));
        Data data = form.data;
        // Stories run top-down, and the per-story lists below follow this order: index 0 is
        // Story2, 1 is Story1, 2 is Base.
        Assert.Equal(new[] { "Story2", "Story1", "Base" }, data.planosdata.storys);
        Assert.Equal(new double[] { 0, 0, 0 }, data.planosdata.minX);
        Assert.Equal(new double[] { 10, 10, 10 }, data.planosdata.maxX);
        Assert.Equal(new double[] { 0, 0, 0 }, data.planosdata.minY);
        Assert.Equal(new double[] { 6, 6, 6 }, data.planosdata.maxY);
        Assert.Equal(new double[] { 6, 3, 0 }, data.planosdata.minZ);
        Assert.Equal(new double[] { 6, 3, 0 }, data.planosdata.maxZ);
        Assert.Equal(26, data.frame_Data.NumberNames);
        Assert.Equal(new[] { "C40x60", "SDC1", "C50", "V30x50" }, data.frame_Section.MyNames);
        Assert.Equal(new[] { "C40x60", "C50" }, data.column_Rebar.Name);
        Assert.Equal(14, data.Beam_Rebar.FrameName.Count);
        Assert.Equal(new[] { "C1", "C2", "C3", "C4", "C5", "C6" }, data.planosdata.columnsconcreteelements[1].label);
        Assert.Equal(new[] { "B1-B2", "B3-B4", "B5", "B6", "B7" }, data.planosdata.beamsconcreteelements[0].names);
        Assert.Equal(new[] { "SDC1" }, data.sectionDesigner.nameSDcolumn);
        // The L-shaped SDC1 runs counter-clockwise: its first corner bar lies inside the section.
        Assert.Equal(-0.250475, data.sectionDesigner.SDcolumn[0].polys[0].cornerbarpos[0].X, 6);
        Assert.Equal(new[] { "SDP1" }, data.sectionDesigner.nameSDpier);
        Assert.Equal(new[] { "P1" }, data.planosdata.pier_Results[1].Pier_name);
        Assert.Equal(new[] { "P1" }, data.planosdata.wallselements[1].pier);
        // The saved model is the JavaScriptSerializer text of the whole Data, and the copy under
        // Unity matches it exactly.
        Assert.Equal(new JavaScriptSerializer().Serialize(data), File.ReadAllText("sample/SAMPLE.EDXF"));
        Assert.Equal(File.ReadAllText("sample/SAMPLE.EDXF"), File.ReadAllText("Unity/Model.EDXF"));
    }

    [Fact]
    public void AColumnWithoutTieSizeIsNamedAndNothingIsSavedOrKept()
    {
        string model = Sample.Copy();
        string text = File.ReadAllText(model);
        // 15 is the length of the found text (9 for the quoted TieSize, 2 for colon and space, 4
        // for the quoted #3), so Remove drops exactly that. IndexOf finds only the first
        // occurrence, so only one column loses its size.
        int tie = text.IndexOf("\"TieSize\": \"#3\"");
        File.WriteAllText(model, text.Remove(tie, 15).Insert(tie, "\"TieSize\": \"\""));
        Open_ETABS form = new Open_ETABS();
        // The design is declined with No; the fifth dialog names the unreadable column.
        var shown = Sample.Answering(() => Sample.Click(form, "pictureBox1"), "Cancel", model, "No", "OK", "OK", "No");

        Assert.StartsWith("The reinforcement on the next columns are imposible to read:", shown[4]);
        Assert.Contains("C40x60", shown[4]);
        Assert.Equal("Do you want to close the model?", shown[5]);
        Assert.False(File.Exists("sample/SAMPLE.EDXF"));
        Assert.False(File.Exists("Unity/Model.EDXF"));
        Assert.Null(form.data);
    }

    [Theory, InlineData(false), InlineData(true)]
    public void AttachingEndsInTheNoRunningInstanceMessage(bool v2016)
    {
        Form form = StartForm(v2016);
        // With no program running, a single message is shown and the form reads nothing.
        var shown = Sample.Answering(() => Sample.Click(form, "pictureBox2"), "OK");

        Assert.Equal(new[] { "No running instance of the program found or failed to attach. Try opening a new instance of the program." }, shown);
        Assert.Null(DataOf(form));
    }

    [Theory, InlineData(false), InlineData(true)]
    public void OpeningASavedModelReadsBackWhatWasWritten(bool v2016)
    {
        // Produces the EDXF that the third click reopens.
        Sample.Read();
        string saved = File.ReadAllText("sample/SAMPLE.EDXF");
        Form form = StartForm(v2016);
        // The first click cancels the file dialog, answers Yes to the follow-up and picks the .$et
        // file, which is rejected. The second click cancels and declines. The third opens the
        // saved EDXF.
        var shown = Sample.Answering(() => Sample.Click(form, "pictureBox3", "pictureBox3", "pictureBox3"),
            "Cancel", "Yes", Path.GetFullPath("sample/SAMPLE.$et"), "OK",
            "Cancel", "No",
            Path.GetFullPath("sample/SAMPLE.EDXF"));

        Assert.Equal(new[] { "Open", "Do you want to open a file?", "Open", "The file selected isn't support by the program.", "Open", "Do you want to open a file?", "Open" }, shown);
        Assert.Equal(saved, new JavaScriptSerializer().Serialize(DataOf(form)));
        Assert.Equal(saved, File.ReadAllText("Unity/Model.EDXF"));
        Assert.False(form.Visible);
    }

    [Fact]
    public void The2016FormReadsTheSameModelAndEachStorysBounds()
    {
        // The second Sample.Read deletes the first copy's folder, so the v17 Data is compared only
        // in memory, and Unity/Model.EDXF at the end is the 2016 form's output.
        Data v17 = Sample.Read();
        Data data = Sample.Read(true);

        Assert.Equal(new double[] { 0, 0, 0 }, data.planosdata.minX);
        Assert.Equal(new double[] { 10, 10, 10 }, data.planosdata.maxX);
        Assert.Equal(new double[] { 0, 0, 0 }, data.planosdata.minY);
        Assert.Equal(new double[] { 6, 6, 6 }, data.planosdata.maxY);
        Assert.Equal(new double[] { 6, 3, 0 }, data.planosdata.minZ);
        Assert.Equal(new double[] { 6, 3, 0 }, data.planosdata.maxZ);
        JavaScriptSerializer json = new JavaScriptSerializer();
        Assert.Equal(json.Serialize(v17.planosdata.beamsconcreteelements), json.Serialize(data.planosdata.beamsconcreteelements));
        Assert.Equal(json.Serialize(v17.planosdata.wallselements), json.Serialize(data.planosdata.wallselements));
        Assert.Equal(v17.frame_Data.typerebar, data.frame_Data.typerebar);
        Assert.Equal(json.Serialize(v17.Beam_Rebar), json.Serialize(data.Beam_Rebar));
        Assert.Equal(json.Serialize(data), File.ReadAllText("Unity/Model.EDXF"));
    }

    [Theory, InlineData(false), InlineData(true)]
    public void EachBeamKeepsItsOwnDesignAndTheSectionsReadAlikeInEveryCulture(bool v2016)
    {
        // B2 of story 1 (frame 14, after B1 in its span) needs more top steel all along; B3 (15)
        // has no design results; the machine writes 0,17 for 0.17.
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // Both the thread's culture and the default for new threads are set, so threads started
        // during the read also get es-ES. The finally restores the original even if the read
        // throws.
        CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
        Data data;
        try
        {
            // The first pattern keeps the text from "14": { to "TopArea": on one line and replaces
            // the array after it with three 0.00192 values. The second pattern deletes the "15":
            // {"Location" entry from its preceding newline to the end of that line, since . does
            // not match a newline.
            data = Sample.Read(v2016, text => Regex.Replace(
                Regex.Replace(text, "(\"14\": {[^\n]*?\"TopArea\": )\\[[^\\]]*\\]", "$1[0.00192, 0.00192, 0.00192]"),
                "\n *\"15\": {\"Location\".*", ""));
        }
        finally { CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = culture; }

        Assert.Equal(0.00192, data.planosdata.beamsconcreteelements[1].beam[0].acerocorridotop[1]);
        // Removing frame 15's results leaves 13 of the 14 beam designs.
        Assert.Equal(13, data.Beam_Rebar.FrameName.Count);
        Assert.DoesNotContain("15", data.Beam_Rebar.FrameName);
        SDRectRebar boundary = data.sectionDesigner.SDpier[0].rectRebars[0];
        // The pier's boundary rectangle read under es-ES must still give 0.17, 0.5 and -2.7.
        Assert.Equal(new[] { 0.17, 0.5, -2.7 }, new[] { boundary.height, boundary.widht, boundary.posicion.X });
    }

    [Fact]
    public void BeamsAreJoinedIntoSpansPerStoryWithTheirSupportsAndWalls()
    {
        // B1 and B2 of story 2 in a Curves group, B7 of story 2 in the NoDraw group.
        Planosdata plans = Sample.Read(edit: text => text.Replace("{\"Name\": \"NoDraw\", \"Areas\": [\"F1\"]}",
            "{\"Name\": \"NoDraw\", \"Frames\": [\"26\"], \"Areas\": [\"F1\"]}, {\"Name\": \"Curves1\", \"Frames\": [\"20\", \"21\"]}")).planosdata;

        // Story 2 loses B7 to NoDraw and shows B1 and B2 as one span named beam1. Story 1 keeps
        // all five spans, and Base has no beams.
        Assert.Equal(new[] { "beam1", "B3-B4", "B5", "B6" }, plans.beamsconcreteelements[0].names);
        Assert.Equal(new[] { "B1-B2", "B3-B4", "B5", "B6", "B7" }, plans.beamsconcreteelements[1].names);
        Assert.Empty(plans.beamsconcreteelements[2].names);
        beamelevation curve = plans.beamsconcreteelements[0].beam[0];
        Assert.Equal(new[] { "beam1", "beam1" }, curve.label);
        Assert.Equal(new double[] { 0, 5, 10 }, curve.P);
        // B1-B2 on story 1, along grid 1: stations at A, B, C; columns C1, C2 (turned 90°) and C3
        // above and below; the depth of the beam starting at each station; wall W1 under its end.
        beamelevation span = plans.beamsconcreteelements[1].beam[0];
        // unique has one frame per segment, while P, ejex, ejey, C1, C2 and V have one entry per
        // station, one more than the segments.
        Assert.Equal(new[] { "13", "14" }, span.unique);
        Assert.Equal(new double[] { 0, 5, 10 }, span.P);
        Assert.Equal(new[] { "A", "B", "C" }, span.ejex);
        Assert.Equal(new[] { "1", "1", "1" }, span.ejey);
        Assert.Equal(new[] { 0.6, 0.4, 0.6 }, span.C1);
        Assert.Equal(new[] { 0.6, 0.4, 0.6 }, span.C2);
        // V is 0 at the last station because no beam starts there.
        Assert.Equal(new[] { 0.5, 0.5, 0 }, span.V);
        Assert.Equal(new[] { 0, 0, 0.25 }, span.murof2);
        Assert.Equal(new[] { "", "", "P1" }, span.pierf2);
        // B7 stands on W1 along its whole length; its continuous bottom steel is its own least
        // required area, more than the section's minimum.
        beamelevation onWall = plans.beamsconcreteelements[1].beam[4];
        Assert.Equal(new[] { -1, -1 }, onWall.muro2);
        Assert.Equal(new[] { "P1", "" }, onWall.pier2);
        Assert.Equal(new[] { 0.000525 }, onWall.acerocorridobot);
    }
}
