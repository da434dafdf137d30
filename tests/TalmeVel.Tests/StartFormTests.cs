using System.IO;
using System.Linq;
using TalmeVel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The start forms' jobs, run on the host stand-in's sample as Program.Main starts them.</summary>
public class StartFormTests
{
    [Fact]
    public void NewInstanceReadsTheSampleAndWritesBothModelFiles()
    {
        string model = Sample.Copy();
        Open_ETABS form = new Open_ETABS();
        var shown = Sample.Answering(() => Sample.Click(form, "pictureBox1"), "Cancel", model, "Yes", "OK", "OK", "No");

        Assert.Equal(new[] { "Open", "Open", "Would you like to star the design?" }, shown.Take(3));
        Assert.Equal(new[] { "All data read correctly.", "Do you want to close the model?" }, shown.Skip(4));
        Data data = form.data;
        Assert.Equal(new[] { "Story2", "Story1", "Base" }, data.planosdata.storys);
        Assert.Equal(File.ReadAllText("sample/SAMPLE.EDXF"), File.ReadAllText("Unity/Model.EDXF"));
    }
}
