using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalmeVel;

/// <summary>
/// The host stand-in's sample model (stubs/ETABS/sample) read through a start form the way a user
/// does it, and the user's answers to the dialogs the program opens.
/// </summary>
public static class Sample
{
    static string folder;

    /// <summary>
    /// Makes a fresh folder holding a copy of the sample in sample/ and an empty Unity/, and makes
    /// it the working directory, as the program's own folder is; the previous copy is deleted.
    /// Returns the copied model's path.
    /// </summary>
    public static string Copy()
    {
        if (folder != null)
            Directory.Delete(folder, true);
        folder = Path.Combine(Path.GetTempPath(), "talmevel-" + Guid.NewGuid());
        Directory.CreateDirectory(Path.Combine(folder, "Unity"));
        Directory.CreateDirectory(Path.Combine(folder, "sample"));
        foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample")))
            File.Copy(file, Path.Combine(folder, "sample", Path.GetFileName(file)));
        Environment.CurrentDirectory = folder;
        // Mono's file dialogs open in the folder they showed last, which may be a deleted copy.
        typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", folder });
        return Path.Combine(folder, "sample", "SAMPLE.EDB");
    }

    /// <summary>
    /// The Data that the v17 start form (or the 2016 one) reads from a fresh copy of the sample:
    /// new instance, program dialog cancelled, the model opened, the design run, the v17 form's
    /// shear-wall prompt answered OK, the model left open. The working directory is left in the copy's
    /// folder, which then holds sample/SAMPLE.EDXF and Unity/Model.EDXF. edit, when given, rewrites
    /// the copied model's text first.
    /// </summary>
    public static Data Read(bool v2016 = false, Func<string, string> edit = null)
    {
        string model = Copy();
        if (edit != null)
            File.WriteAllText(model, edit(File.ReadAllText(model)));
        Form form = v2016 ? (Form)new Open_ETABS2016() : new Open_ETABS();
        Answering(() => Click(form, "pictureBox1"), v2016
            ? new[] { "Cancel", model, "Yes", "OK", "No" }
            : new[] { "Cancel", model, "Yes", "OK", "OK", "No" });
        return (Data)form.GetType().GetField("data").GetValue(form);
    }

    /// <summary>
    /// Shows the form and clicks the named controls on it in turn once it shows, as the user
    /// does; the form is closed after the clicks' work if it is still open.
    /// </summary>
    public static void Click(Form form, params string[] controls)
    {
        form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
        {
            foreach (string control in controls)
            {
                object target = form.GetType().GetField(control, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
                if (form.Visible)
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { EventArgs.Empty });
            }
            if (form.Visible)
                form.Close();
        }));
        form.ShowDialog();
    }

    /// <summary>
    /// Runs act on this thread and answers, in turn, each message box or file dialog it opens, and
    /// each of the program's own windows whose button the next answer names, as a user would: an
    /// answer that is a button's text clicks that button, any other is typed as the file name and
    /// opened. Returns what each showed: a message box's text, another window's title. A dialog
    /// beyond the answers, or an answer left over, fails.
    /// </summary>
    public static List<string> Answering(Action act, params string[] answers)
    {
        List<string> shown = new List<string>();
        Queue<string> queue = new Queue<string>(answers);
        HashSet<Form> answered = new HashSet<Form>();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // A dialog shown again (the program reuses its file dialogs) is answered again.
            answered.RemoveWhere(f => !f.Visible);
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault();
            if (dialog == null || !dialog.Visible || answered.Contains(dialog))
                return;
            List<Control> controls = All(dialog).ToList();
            // The program's own forms are answered only by the text of one of their buttons.
            if (dialog.GetType().Namespace != "System.Windows.Forms" && !(queue.Count > 0 && controls.OfType<Button>().Any(b => b.Text == queue.Peek())))
                return;
            answered.Add(dialog);
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            shown.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
            string answer = queue.Count > 0 ? queue.Dequeue() : null;
            if (answer == null)
                shown.Add("(unanswered)");
            Button button = controls.OfType<Button>().FirstOrDefault(b => b.Text == (answer ?? "Cancel"))
                ?? controls.OfType<Button>().FirstOrDefault(b => answer == null && (b.Text == "No" || b.Text == "OK"));
            if (button == null)
            {
                controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = answer;
                button = controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save");
            }
            // Clicked from the message loop, not from within this tick, so that ticks go on
            // while the click's own dialogs are open.
            dialog.BeginInvoke((Action)button.PerformClick);
        };
        timer.Start();
        try { act(); }
        finally { timer.Dispose(); }
        Xunit.Assert.DoesNotContain("(unanswered)", shown);
        Xunit.Assert.Empty(queue);
        return shown;
    }

    static IEnumerable<Control> All(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control grandchild in All(child))
                yield return grandchild;
        }
    }
}
