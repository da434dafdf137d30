using System;
using System.IO;
using System.Reflection;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using TalmeVel;
using Xunit;

/// <summary>
/// Options on the start form's panel, working on parametros.json in the working folder. Offline
/// (as here) its expiry check shows its own message and still saves.
/// </summary>
public class OptionsTests
{
    const string Offline = "Please connect your computer to internet for update ZENLELIX-Detailing program data.";

    static UserParameters Saved() => JsonConvert.DeserializeObject<UserParameters>(File.ReadAllText("parametros.json"));

    [Fact]
    public void ThePanelShowsTheFileAndAcceptDefaultAndCancelActOnIt()
    {
        Sample.Copy();
        File.WriteAllText("parametros.json", new JavaScriptSerializer().Serialize(new UserParameters { first_tie_beam = 0.1 }));

        Assert.Equal(new[] { "Options", Offline }, Sample.Answering(() => Sample.Click(new Open_ETABS(), "panel1"), "Accept", "OK"));
        Assert.Equal(0.1, Saved().first_tie_beam);

        // Default deletes the file; the panel opens Options again, which writes its defaults.
        Assert.Equal(new[] { "Options", Offline, "Options" }, Sample.Answering(() => Sample.Click(new Open_ETABS2016(), "panel1"), "Default", "OK", "Cancel"));
        Assert.Equal(0.05, Saved().first_tie_beam);

        File.WriteAllText("parametros.json", new JavaScriptSerializer().Serialize(new UserParameters { first_tie_beam = 0.2 }));
        Sample.Answering(() => Sample.Click(new Open_ETABS(), "panel1"), "Cancel");
        Assert.Equal(0.2, Saved().first_tie_beam);

        // A file that cannot be read is deleted, and the panel opens Options again on its defaults.
        File.WriteAllText("parametros.json", "{\"first_tie_beam\": 0.1, \"longRebar\": ");
        Assert.Equal(new[] { Offline, "Options" }, Sample.Answering(() => Sample.Click(new Open_ETABS(), "panel1"), "OK", "Cancel"));
        Assert.Equal(0.05, Saved().first_tie_beam);
    }

    [Fact]
    public void EveryValueShownIsSavedBackUnderItsOwnName()
    {
        Sample.Copy();
        // Each number and switch of its own, so that a value shown in one box and saved under
        // another name shows.
        UserParameters written = new UserParameters { jz = DateTime.MinValue };
        int i = 0;
        foreach (FieldInfo field in typeof(UserParameters).GetFields())
        {
            if (field.FieldType == typeof(double))
                field.SetValue(written, ++i * 0.25);
            if (field.FieldType == typeof(bool))
                field.SetValue(written, !(bool)field.GetValue(written));
        }
        string json = new JavaScriptSerializer().Serialize(written);
        File.WriteAllText("parametros.json", json);

        Options options = new Options();
        Assert.False(options.restore);
        Assert.Equal(new[] { Offline }, Sample.Answering(options.Save, "OK"));
        Assert.Equal(json, File.ReadAllText("parametros.json"));
    }
}
