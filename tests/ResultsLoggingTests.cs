/*
 * Checks which files the results logging dialog writes for reads made by a ReaderDevice, through a
 * manager from Connect. Each test points folder boxes at subfolders of a fresh temporary folder
 * with Save, turns saving on by check box, triggers reads and waits for the files by name pattern.
 * XDG_CONFIG_HOME is redirected to that folder for the dialog's stored settings and restored in
 * Dispose, so the tests do not see each other's choices.
 */
extern alias ReaderStub;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using ReaderStub::ReaderStandIn;
using Xunit;
using static TestReader;

/// <summary>
/// The results logging dialog bound to a manager connected to the reader stand-in: what it writes
/// for the reads the reader makes.
/// </summary>
public class ResultsLoggingTests : IDisposable
{
    /// <summary>
    /// The time stamp in file names is digits grouped 4-2-2_2-2-2-3.
    /// </summary>
    const string Time = @"\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d-\d{3}";
    /// <summary>
    /// Each kind names a set of controls: textBoxSave{kind}Path, checkBoxSave{kind}Prefix and
    /// textBoxSave{kind}Prefix.
    /// </summary>
    static readonly string[] Kinds = { "DecodedImages", "FailedImages", "BufferedImages", "CodeQuality" };
    ReaderDevice mReader = new ReaderDevice();
    DynamicGuiManager mManager;
    Form mHost = new Form();
    ResultsLoggingDialog mDialog;
    string mFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    /// <summary>
    /// The value is saved for Dispose; if it was unset it is null, and setting null back removes
    /// the variable.
    /// </summary>
    string mConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

    public ResultsLoggingTests()
    {
        // The dialog keeps its settings below the user's application data folder: a fresh one.
        Directory.CreateDirectory(mFolder);
        // On Unix, the application data folder follows XDG_CONFIG_HOME.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", mFolder);
        mReader.PowerOnFile = Path.Combine(mFolder, "power-on.xml");
        StartReader(mReader);
        mManager = Connect(mReader);
        mDialog = new ResultsLoggingDialog();
        mHost.Controls.Add(mDialog);
        mHost.Show();
        ((PaneDialogBase)mDialog).Manager = mManager;
    }

    public void Dispose()
    {
        mHost.Dispose();
        mManager.Disconnect();
        mReader.Stop();
        // No context is left on the thread for the next test class.
        SynchronizationContext.SetSynchronizationContext(null);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", mConfig);
        Directory.Delete(mFolder, true);
    }

    T Find<T>(string name) where T : Control
    {
        return (T)mDialog.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// Types a folder into the box of that kind and leaves it; with a prefix, switches it on.
    /// </summary>
    string Save(string kind, string folder, string prefix = null)
    {
        TextBox box = Find<TextBox>("textBoxSave" + kind + "Path");
        box.Text = folder;
        // OnLeave is protected, so Leave is raised by reflection without moving focus; this is the
        // moment the dialog accepts or refuses the folder.
        box.GetType().GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        if (prefix != null)
        {
            Find<CheckBox>("checkBoxSave" + kind + "Prefix").Checked = true;
            Find<TextBox>("textBoxSave" + kind + "Prefix").Text = prefix;
        }
        // After Leave, the box holds the folder as typed, or is empty when the folder was refused.
        return box.Text;
    }

    string Folder(string name)
    {
        // CreateDirectory also returns a folder that already exists, so the same name can be asked
        // for twice.
        return Directory.CreateDirectory(Path.Combine(mFolder, name)).FullName;
    }

    static string[] Files(string folder)
    {
        // Only the names are returned, sorted, so index 0 is stable.
        return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray();
    }

    void Set(string path, bool value)
    {
        ((BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[path]).Value = value;
    }

    /// <summary>
    /// The reader reads what is in view; a no-read while every symbology is off.
    /// </summary>
    void Read()
    {
        mManager.Trigger(true);
    }

    void NothingInView()
    {
        // These five switches are turned off to give the state in which Read makes a no-read.
        foreach (string path in new[] { "/Decoder/Data Matrix", "/Decoder/QR", "/1D Barcode/Decoder/Code 128/Enabled", "/1D Barcode/Decoder/Code 39/Enabled", "/1D Barcode/Decoder/UPC/EAN/Enabled" })
        {
            Set(path, false);
        }
    }

    [Fact]
    public void EachFolderIsPickedAndOneThatDoesNotExistIsRefused()
    {
        string folder = Folder("out");
        foreach (string kind in Kinds)
        {
            Assert.Equal(folder, Save(kind, folder));
            // A missing subfolder is refused, leaving the box empty.
            Assert.Equal("", Save(kind, Path.Combine(folder, "missing")));
        }
    }

    [Fact]
    public void PrefixesLoseWhatAFileNameCannotHold()
    {
        foreach (string kind in Kinds)
        {
            TextBox box = Find<TextBox>("textBoxSave" + kind + "Prefix");
            box.Text = "a/b\\c:d*e?f\"g<h>i|j";
            // Each character a file name cannot hold is dropped as it is typed: slash, backslash,
            // colon, star, question mark, quote, less-than, greater-than and bar.
            Assert.Equal("abcdefghij", box.Text);
        }
    }

    [Fact]
    public void AGoodReadSavesItsImage()
    {
        string good = Save("DecodedImages", Folder("good"), "ok_");
        Find<CheckBox>("checkBoxSaveDecodedImages").Checked = true;
        Read();
        WaitUntil(() => Files(good).Length == 1);
        // The name is the prefix, the time stamp and .img.
        Assert.Matches("^ok_" + Time + @"\.img$", Files(good)[0]);
    }

    [Fact]
    public void ANoReadSavesItsImage()
    {
        Assert.True(Find<Panel>("panelFailedImages").Visible);
        string good = Save("DecodedImages", Folder("good"));
        string failed = Save("FailedImages", Folder("failed"), "nr_");
        Find<CheckBox>("checkBoxSaveDecodedImages").Checked = true;
        Find<CheckBox>("checkBoxSaveFailedImages").Checked = true;
        NothingInView();
        Read();
        WaitUntil(() => Files(failed).Length == 1);
        Assert.Matches("^nr_" + Time + @"\.img$", Files(failed)[0]);
        // The no-read must write nothing to the good-read folder.
        Assert.Empty(Files(good));
    }

    [Fact]
    public void BufferedImagesAreSavedBySlot()
    {
        EnumerationParameter type = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Image storage/Image type"];
        // "All reads" keeps an image for each read, so slot 1 holds the second.
        type.Value = (int)type.Items2Val["All reads"];
        string buffered = Save("BufferedImages", Folder("buffered"), "buf_");
        Read();
        Read();
        // Fetching slot 1 is what saves the file, which is named with _slot1.
        Assert.Null(Run(mManager.GetBufferedImageWorker(1)));
        WaitUntil(() => Files(buffered).Length == 1);
        Assert.Matches("^buf_" + Time + @"_slot1\.img$", Files(buffered)[0]);
    }

    [Fact]
    public void AReadWithValidationDataWritesAReportWithItsImageAndOverlay()
    {
        Set("/Data Matrix/Data Validation/Pattern match", true);
        string reports = Save("CodeQuality", Folder("reports"));
        Find<CheckBox>("checkBoxSaveCodeQuality").Checked = true;
        ComboBox naming = Find<ComboBox>("comboBoxCQFilenameStructure");
        // Index 1 names reports after the read's data, here Data Matrix 1, and the HTML links its
        // image by that name.
        naming.SelectedIndex = 1;
        Read();
        string report = Path.Combine(reports, "Data Matrix 1");
        WaitUntil(() => File.Exists(report + ".html") && File.ReadAllText(report + ".html").Contains("<img src=\"Data Matrix 1.img\""));
        using (Bitmap image = new Bitmap(report + ".img"))
        {
            // Every pixel is scanned, with i % Width as x and i / Width as y (for a width of 320,
            // i = 641 is (1, 2)), looking for the overlay green 0, 0xc0, 0.
            Assert.Contains(Enumerable.Range(0, image.Width * image.Height), i => image.GetPixel(i % image.Width, i / image.Width).ToArgb() == Color.FromArgb(0, 0xc0, 0).ToArgb());
        }

        naming.SelectedIndex = 2;
        // Because Data Matrix 2_1 is already taken, index 2 is expected to number this report _2.
        File.WriteAllText(Path.Combine(reports, "Data Matrix 2_1.html"), "");
        Read();
        WaitUntil(() => File.Exists(Path.Combine(reports, "Data Matrix 2_2.img")));
        naming.SelectedIndex = 0;
        Read();
        // Index 0 names by time stamp only, giving one HTML file and one image.
        WaitUntil(() => Files(reports).Count(f => Regex.IsMatch(f, "^" + Time + @"\.(html|img)$")) == 2);
    }

    [Fact]
    public void TheChoicesAreThereAfterARestart()
    {
        string folder = Save("CodeQuality", Folder("reports"), "q_");
        Find<CheckBox>("checkBoxSaveCodeQuality").Checked = true;
        Find<CheckBox>("checkBoxDisableOverlayGraphics").Checked = true;
        Find<ComboBox>("comboBoxCQFilenameStructure").SelectedIndex = 2;
        // This stores the choices, which the new dialog below loads from the redirected folder.
        mDialog.SaveFormState();

        // The new dialog is not added to the host, and Find now searches this dialog.
        mDialog = new ResultsLoggingDialog();
        Assert.Equal(folder, Find<TextBox>("textBoxSaveCodeQualityPath").Text);
        Assert.Equal("q_", Find<TextBox>("textBoxSaveCodeQualityPrefix").Text);
        Assert.True(Find<CheckBox>("checkBoxSaveCodeQualityPrefix").Checked);
        Assert.True(Find<CheckBox>("checkBoxSaveCodeQuality").Checked);
        Assert.True(Find<CheckBox>("checkBoxDisableOverlayGraphics").Checked);
        Assert.Equal(2, Find<ComboBox>("comboBoxCQFilenameStructure").SelectedIndex);
        // A choice that was never made stays off.
        Assert.False(Find<CheckBox>("checkBoxSaveDecodedImages").Checked);
    }

    [Fact]
    public void AMissingFolderSkipsOnlyItsOwnFiles()
    {
        Set("/Data Matrix/Data Validation/Pattern match", true);
        Find<CheckBox>("checkBoxSaveDecodedImages").Checked = true;
        Find<CheckBox>("checkBoxSaveCodeQuality").Checked = true;
        string good = Save("DecodedImages", Folder("good"));
        // With an empty folder box for reports, only the image is written.
        Save("CodeQuality", "");
        Read();
        WaitUntil(() => Files(good).Length == 1);

        Save("DecodedImages", "");
        string reports = Save("CodeQuality", Folder("reports"));
        Read();
        WaitUntil(() => Files(reports).Length == 2);
    }
}
