/*
 * Drives the main window's menu items against a ReaderDevice started for each test, then checks
 * the reader's values, the tool's copy of the settings and the files written. Private FormMain
 * fields and handlers are reached by reflection through F and Call. Dialogs are answered by
 * handlers registered with When, and each must be registered before the click that shows its
 * dialog, because that click may return only once the dialog has closed. Meanwhile mCloser keeps
 * dismissing any note that mentions "does not exist".
 */
extern alias ReaderStub;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.UI.Dialogs;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using ReaderStub::ReaderStandIn;
using TD.SandBar;
using Xunit;
using static TestReader;

/// <summary>
/// The File, System, Edit and developer menus of the main window, connected to the reader
/// stand-in; file dialogs and message boxes are answered from the message loop.
/// </summary>
public class MenuTests : IDisposable
{
    /// <summary>
    /// Code 128 minimum size is the setting several tests change on the reader and read back from
    /// the tool. Its value shows up in saved configurations, printed codes and power-on files.
    /// </summary>
    const string Min = "/1D Barcode/Decoder/Code 128/Code size min";
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own reader, window and
    /// temporary folder.
    /// </summary>
    ReaderDevice mReader = new ReaderDevice();
    DynamicGuiManager mManager;
    FormMain mForm;
    /// <summary>
    /// The temporary folder is the start folder of every file dialog, the target of saved files and
    /// the home of the reader's power-on file. Dispose deletes it with its contents.
    /// </summary>
    string mFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    System.Windows.Forms.Timer mCloser = new System.Windows.Forms.Timer { Interval = 50 };

    public MenuTests()
    {
        Directory.CreateDirectory(mFolder);
        // The reader keeps its power-on settings in the test folder, where SaveSettingsOnTheReader
        // reads them back.
        mReader.PowerOnFile = Path.Combine(mFolder, "power-on.xml");
        StartReader(mReader);
        // This is installed on this thread before the manager and window are created, so anything
        // they post to the current context runs on this thread's message loop.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        mManager = new DynamicGuiManager();
        mForm = new FormMain(mManager, "G", false, false, -1, -1);
        mForm.Size = new Size(1024, 738);
        mForm.Show();
        // The test connects through the window's own address box, port box and Connect button
        // rather than calling the manager directly.
        Find<TextBox>("textBoxAddress").Text = "localhost";
        Find<NumericUpDown>("numericUpDownPort").Value = mReader.Port;
        Find<Button>("buttonConnect").PerformClick();
        // The connection counts as complete once the manager reports it and the window has
        // switched to the results pane; several tests cast currentPane to ResultsPane.
        WaitUntil(() => mManager.Connected && F<PaneBase>("currentPane") is ResultsPane);
        // Ctrl+Alt+G goes straight to the private KeyDown handler, so no keyboard focus is needed.
        Call("FormMain_KeyDown", mForm, new KeyEventArgs(Keys.Control | Keys.Alt | Keys.G));
        // All three start folders point at the test folder, which FileDialog relies on. The field
        // names are used exactly as FormMain declares them.
        foreach (string folder in new[] { "mCurImageFolder", "mCurConfigFoler", "mCurFirmwareFolder" })
        {
            typeof(FormMain).GetField(folder, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(mForm, mFolder);
        }
        typeof(FormMain).GetField("openupdatefirmwaredialogonlyoncestartingwithcorrectfirmwarefolder", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(mForm, false);
        // Every 50 ms, the first visible message box whose text mentions "does not exist" is
        // accepted. MessageBoxText skips exactly these boxes, so the two never answer the same
        // box.
        mCloser.Tick += delegate
        {
            Form note = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && BoxText(f) != null && BoxText(f).Contains("does not exist"));
            if (note != null) note.AcceptButton.PerformClick();
        };
        mCloser.Start();
    }

    public void Dispose()
    {
        // The timer is disposed first so it cannot tick against a disposed window; then the window
        // closes, the manager disconnects, the reader stops and the folder is deleted recursively.
        mCloser.Dispose();
        mForm.Dispose();
        mManager.Disconnect();
        mReader.Stop();
        Directory.Delete(mFolder, true);
    }

    /// <summary>
    /// GetField gives null for a misspelt name, which becomes a NullReferenceException here; a
    /// wrong T becomes an InvalidCastException.
    /// </summary>
    T F<T>(string field) { return (T)typeof(FormMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mForm); }
    /// <summary>
    /// Anything the invoked method throws arrives wrapped in a TargetInvocationException.
    /// </summary>
    void Call(string method, params object[] args) { typeof(FormMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mForm, args); }
    /// <summary>
    /// The search covers the whole control tree, and hidden controls of the same name are passed
    /// over. With no visible match, First throws InvalidOperationException.
    /// </summary>
    T Find<T>(string name) where T : Control { return mForm.Controls.Find(name, true).OfType<T>().First(c => c.Visible); }
    void Click(string item) { F<ToolStripItem>(item).PerformClick(); }
    /// <summary>
    /// This is the tool's copy of a setting, whereas mReader.GetValue asks the reader; tests
    /// compare both to see a change travel either way.
    /// </summary>
    string Value(string path) { return mManager.SetupContainer.MainSetup.ContentDataObjects[path].ValueString; }
    string File(string name) { return Path.Combine(mFolder, name); }
    /// <summary>
    /// This is the application data folder plus the tool's folder name from resources, which is
    /// where snapshots and device info end up.
    /// </summary>
    static string DataFolder { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), UIResources.GetString("ApplicationDataFolder")); } }

    /// <summary>Runs act from the message loop on the next shown form that matches.</summary>
    static void When(Func<Form, bool> match, Action<Form> act)
    {
        // Polling needs no extra thread: a Windows Forms timer ticks on the UI thread whenever a
        // message loop runs, including a dialog's own loop.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += delegate
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && match(o));
            if (f != null)
            {
                // The timer is stopped before act runs, so act runs only once even when it pumps
                // messages itself, as FileDialog and the Vericode test do.
                timer.Stop();
                act(f);
            }
        };
        timer.Start();
    }

    static void When<T>(Action<T> act) where T : Form
    {
        When(f => f is T, f => act((T)f));
    }

    /// <summary>
    /// Answers the next file dialog with a path: its folder first (Mono's dialog takes a typed path
    /// only in an existing folder, hence the start folders set above; mCloser closes its note on a
    /// missing one), each once the file list has its thumbnails (closing earlier can deadlock it).
    /// </summary>
    static void FileDialog(string path)
    {
        // This is true while any message box is visible. The dialog is neither taken up nor
        // answered until such a box is gone.
        Func<bool> box = () => Application.OpenForms.Cast<Form>().Any(o => o.Visible && BoxText(o) != null);
        When(f => f.GetType().Name == "DialogForm" && !box(), f =>
        {
            // There are two passes: for /tmp/x/a.cfg, the first types /tmp/x and the second
            // /tmp/x/a.cfg itself.
            foreach (string name in new[] { Path.GetDirectoryName(path), path })
            {
                // This waits at least 15 rounds of 20 ms, about 300 ms, and longer while a message
                // box such as mCloser's note is still up.
                for (int i = 0; i < 15 || box(); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                // The topmost ComboBox by Top is taken as the path box; the exact type test passes
                // over derived combo types.
                f.Controls.Cast<Control>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = name;
                f.AcceptButton.PerformClick();
            }
        });
    }

    static string BoxText(Form f)
    {
        // This gives null for any form other than a MessageBoxForm, so callers use it both as the
        // message-box test and to get the text.
        return f.GetType().Name != "MessageBoxForm" ? null : (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
    }

    /// <summary>Closes the next message box; gives its text.</summary>
    static Func<string> MessageBoxText()
    {
        // The text stays null until the box is seen; callers read it after the click returns or
        // poll it with WaitUntil.
        string text = null;
        // Notes about "does not exist" are left for mCloser to close.
        When(f => BoxText(f) != null && !BoxText(f).Contains("does not exist"), f =>
        {
            text = BoxText(f);
            f.AcceptButton.PerformClick();
        });
        return () => text;
    }

    static string Gzip(string path, int size)
    {
        // The bytes are seeded, so the content is the same on every run, and they are close to
        // incompressible, so the .gz file is about size bytes long.
        byte[] data = new byte[size];
        new Random(1).NextBytes(data);
        using (FileStream file = System.IO.File.Create(path))
        using (GZipStream z = new GZipStream(file, CompressionMode.Compress))
        {
            z.Write(data, 0, data.Length);
        }
        return path;
    }

    string Picture(string name, Color color)
    {
        // The 64×48 bitmap of one colour is saved as BMP in the test folder, and the returned path
        // is what the file dialog or LoadImages is given.
        using (Bitmap b = new Bitmap(64, 48))
        {
            using (Graphics g = Graphics.FromImage(b)) g.Clear(color);
            b.Save(File(name), ImageFormat.Bmp);
        }
        return File(name);
    }

    [Fact]
    public void FirmwareUpdateShowsProgressThenTheReaderRestartsWithItsPowerOnSettingsAndTheToolReconnects()
    {
        // The value is set on the live reader only, and the last assertion expects the restart to
        // have replaced it.
        mReader.SetValue(0, Min, "7");
        string firmware = Gzip(File("dm.bin.gz"), 300000);
        int progress = 0;
        FileDialog(firmware);
        // Subscribed as the dialog appears, before its message loop delivers the worker's progress.
        F<ProgressDialog>("progressDialog").VisibleChanged += (d, a) => F<ManagerBase.WorkerThreadBase>("lastFirmwareUpdateWorker").ProgressChanged += (s, e) => progress = e.Value;
        // No wait follows, so the assertions rely on the click returning only after the update,
        // restart and reconnect have finished.
        Click("menuButtonItemFirmwareUpdate");
        // The last progress value must equal the compressed file's length, so progress counts
        // bytes sent, about 300 000 here.
        Assert.Equal((int)new FileInfo(firmware).Length, progress);
        Assert.Equal(LastRebootReason.FirmwareUpload, F<LastRebootReason>("lastRebootReason"));
        Assert.True(mManager.Connected && !F<ProgressDialog>("progressDialog").Visible);
        Assert.NotEqual("7", Value(Min));
    }

    [Fact]
    public void FirmwareUpdateCancelledOrRefusedLeavesTheReaderAsItWas()
    {
        FileDialog(Gzip(File("big.bin.gz"), 4000000));
        // Cancel is pressed as soon as the progress dialog shows, early in the upload of about 4
        // 000 000 bytes.
        When<ProgressDialog>(d => d.ButtonCancel.PerformClick());
        Click("menuButtonItemFirmwareUpdate");
        // This is plain text under a .bin.gz name, which the tool must refuse as not gzip.
        System.IO.File.WriteAllText(File("text.bin.gz"), "not a firmware file");
        FileDialog(File("text.bin.gz"));
        Func<string> message = MessageBoxText();
        Click("menuButtonItemFirmwareUpdate");
        Assert.Contains("not a firmware file (not gzip)", message());
        // The pause lets the cancel and the refusal finish and their posted work run before the
        // connection is checked.
        Thread.Sleep(300);
        Application.DoEvents();
        Assert.True(mManager.Connected);
    }

    [Fact]
    public void LoadImageFreezesTheGrabberAndTheNextReadIsOfThatImage()
    {
        FileDialog(Picture("red.bmp", Color.Red));
        Click("menuButtonItemLoadImage");
        // Loading an image must both check Disable grabber in the menu and set the reader's Freeze
        // image to true.
        Assert.True(F<MenuButtonItem>("menuButtonItemDisableGrabber").Checked);
        Assert.Equal("true", mReader.GetValue(0, "/Camera/Freeze image"));
        ResultsPane results = (ResultsPane)F<PaneBase>("currentPane");
        Click("menuButtonItemTriggerOn");
        WaitUntil(() => results.GetPictureBoxImage != null);
        // Pixel (2, 2) of the next read's picture must be the loaded red. The colours are compared
        // as ARGB because Color equality also compares names.
        Assert.Equal(Color.Red.ToArgb(), ((Bitmap)results.GetPictureBoxImage).GetPixel(2, 2).ToArgb());
    }

    [Fact]
    public void LoadSeveralImagesReadsEachInTurn()
    {
        // The array is cast to object so that it becomes the single argument of LoadImages instead
        // of being taken as Call's params array; the two pictures must give two history rows.
        Call("LoadImages", (object)new[] { Picture("a.bmp", Color.Red), Picture("b.bmp", Color.Blue) });
        Assert.Equal(2, Find<DataGridView>("dataGridResultHistory").Rows.Count);
        Assert.False(F<ProgressDialog>("progressDialogImagesUpload").Visible);
    }

    [Fact]
    public void SaveAndOpenAConfigurationFile()
    {
        mReader.SetValue(0, Min, "7");
        FileDialog(File("a.cfg"));
        Click("menuButtonItemSaveConfig");
        // A saved line is tab separated: 0, the setting path, 7, then a newline. The file is
        // polled because it may appear only after the click returns.
        WaitUntil(() => System.IO.File.Exists(File("a.cfg")) && System.IO.File.ReadAllText(File("a.cfg")).Contains("0\t" + Min + "\t7\n"));
        // The value is changed on the reader so that opening the file has something to restore;
        // both the reader and the tool must show 7 again.
        mReader.SetValue(0, Min, "9");
        FileDialog(File("a.cfg"));
        Click("menuButtonItemOpenConfig");
        WaitUntil(() => mReader.GetValue(0, Min) == "7" && Value(Min) == "7");
    }

    [Fact]
    public void SaveSettingsOnTheReader()
    {
        // The value is changed on the tool's side, which leaves a pending change.
        mManager.SetupContainer.MainSetup.ContentDataObjects[Min].SetValueString("6", false);
        Assert.True(mManager.AnyParameterChanges);
        Click("menuButtonItemApply");
        // Apply must write the power-on file with the new value and leave nothing pending.
        WaitUntil(() => System.IO.File.Exists(mReader.PowerOnFile) && System.IO.File.ReadAllText(mReader.PowerOnFile).Contains("value=\"6\""));
        Assert.False(mManager.AnyParameterChanges);
    }

    [Fact]
    public void ResetTheReaderAndGetAllParameters()
    {
        // This starting value is what Default All and Get All must both bring back.
        string first = Value(Min);
        mReader.SetValue(0, Min, "9");
        // The tool must follow the reader's change first, so the reset has a difference to undo.
        WaitUntil(() => Value(Min) == "9");
        System.Collections.Hashtable panes = F<System.Collections.Hashtable>("panes");
        DataFormattingPane formatting = (DataFormattingPane)panes[UIResources.GetString("DataFormattingPaneName")];
        DataValidationPane validation = (DataValidationPane)panes[UIResources.GetString("DataValidationPaneName")];
        // The tab pages are set away from what the reset is expected to choose: 3 for formatting
        // and 0 for validation.
        formatting.TabPage = 0;
        validation.TabPage = 2;
        Click("menuButtonItemDefaultAll");
        WaitUntil(() => Value(Min) == first && mReader.GetValue(0, Min) == first);
        Assert.Equal(3, formatting.TabPage);
        Assert.Equal(0, validation.TabPage);
        // With auto transmit off, 8 stays in the tool only, and Get All must replace it with the
        // reader's value.
        mManager.AutoTransmitParameterChanges = false;
        mManager.SetupContainer.MainSetup.ContentDataObjects[Min].SetValueString("8", false);
        Click("menuButtonItemGetAll");
        WaitUntil(() => Value(Min) == first);
    }

    [Fact]
    public void DisableGrabberCheckFollowsTheReadersFreezeImage()
    {
        Click("menuButtonItemDisableGrabber");
        // One click must set both Freeze image and Single step on the reader.
        WaitUntil(() => mReader.GetValue(0, "/Camera/Freeze image") == "true" && mReader.GetValue(0, "/Camera/Single step") == "true");
        Assert.True(F<MenuButtonItem>("menuButtonItemDisableGrabber").Checked);
        // A change made on the reader alone must uncheck the menu item.
        mReader.SetValue(0, "/Camera/Freeze image", "false");
        WaitUntil(() => !F<MenuButtonItem>("menuButtonItemDisableGrabber").Checked);
    }

    [Fact]
    public void SaveTheCurrentImageAndTheBurstsImages()
    {
        // These two reader settings make one trigger give a burst, and the wait expects one burst
        // holding BurstFrames images.
        mReader.SetValue(0, "/Communication/Interfaces/Input/Operation mode", "1");
        mReader.SetValue(0, "/Communication/Interfaces/Input/Transfer all burst images", "true");
        Click("menuButtonItemTriggerOn");
        ResultsPane results = (ResultsPane)F<PaneBase>("currentPane");
        WaitUntil(() => results.ImageBurst.Count == 1 && ((System.Collections.ArrayList)results.ImageBurst[0]).Count == ReaderDevice.BurstFrames);
        // OnClick is protected, so the history grid's Click is raised by reflection; the assertion
        // then expects both save items to be enabled.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<DataGridView>("dataGridResultHistory"), new object[] { EventArgs.Empty });
        Assert.True(F<MenuButtonItem>("menuButtonItemSaveImage").Enabled && F<MenuButtonItem>("menuButtonItemSaveBurstImages").Enabled);
        FileDialog(File("now.png"));
        Click("menuButtonItemSaveImage");
        FileDialog(File("burst.png"));
        Click("menuButtonItemSaveBurstImages");
        // The current image must be 320×120, and the burst must be saved as one file per frame,
        // named after burst.png.
        Assert.Equal(new Size(320, 120), Image.FromFile(File("now.png")).Size);
        Assert.Equal(ReaderDevice.BurstFrames, Directory.GetFiles(mFolder, "burst?.png").Length);
    }

    [Fact]
    public void GetAndSaveAnImage()
    {
        string folder = DataFolder;
        Click("menuButtonItemTriggerOn");
        WaitUntil(() => Find<DataGridView>("dataGridResultHistory").Rows.Count == 1);
        // Snapshots from earlier runs are listed so that only the new one is checked; the folder
        // may not exist yet.
        string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder, "Snapshot_*.bmp") : new string[0];
        Click("menuButtonItemGetAndSaveImage");
        string saved = Directory.GetFiles(folder, "Snapshot_*.bmp").Except(before).Single();
        // A BMP file starts with the characters BM.
        Assert.Equal("BM", new string(System.IO.File.ReadAllText(saved).Take(2).ToArray()));
        // The snapshot is removed because DataFolder lies in the user's profile, not in the test
        // folder.
        System.IO.File.Delete(saved);
    }

    [Fact]
    public void SaveDeviceInfoAndShowSystemInfo()
    {
        string info = Path.Combine(DataFolder, "DeviceInfo.txt");
        // The file is deleted first so a file from an earlier run cannot satisfy the wait.
        System.IO.File.Delete(info);
        Click("menuButtonItemSaveDeviceInfo");
        WaitUntil(() => System.IO.File.Exists(info) && System.IO.File.ReadAllText(info).Contains("/Info/Serial number = 10A4F2C7"));
        string[] shown = null;
        When<SystemInfoDialog>(d =>
        {
            // Each list row becomes its name, a space and its value, matching the assertion below.
            shown = d.Controls.Find("listViewInfo", true).OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
            d.Close();
        });
        Click("menuButtonItemSystemInfo");
        Assert.Contains("Serial number 10A4F2C7", shown);
    }

    [Fact]
    public void PrintTheConfigurationCodeOfTheChangedSettings()
    {
        mReader.SetValue(0, Min, "7");
        string code = null;
        When<PrintConfigurationCodeDialog>(d =>
        {
            // The dialog's image is decoded with ZXing; the expected text lists only the setting
            // changed on the reader.
            code = new ZXing.BarcodeReader().Decode((Bitmap)d.Image).Text;
            d.Close();
        });
        Click("menuButtonItemPrintConfigurationCode");
        WaitUntil(() => code != null);
        Assert.Equal("CONFIG\n0 " + Min + "=7\n", code);
    }

    [Fact]
    public void VericodeLicenceShownNotValidAndAKeyRefused()
    {
        string label = null, key = null, id = null;
        When(f => f.GetType().Name == "VericodeLicenseDialog", d =>
        {
            id = d.Controls.Find("textBoxSysId", true)[0].Text;
            TextBox box = (TextBox)d.Controls.Find("textBoxLicenseKey", true)[0];
            Button button = (Button)d.Controls.Find("buttonTryLicense", true)[0];
            // The key is tried, and the wait for the button to come back runs inside this timer
            // tick.
            box.Text = "1234-5678";
            button.PerformClick();
            WaitUntil(() => button.Enabled);
            label = d.Controls.Find("labelLicenseIsValid", true)[0].Text;
            key = box.Text;
            d.Close();
        });
        Click("menuButtonItemVericodeLicense");
        // A refused key must leave the not-enabled label, clear the key box and keep the reader's
        // licence invalid.
        Assert.Equal(UIResources.GetString("lblVericodeNotEnabled"), label);
        Assert.Equal("", key);
        Assert.Equal("10A4F2C7", id);
        Assert.Equal("false", mReader.GetValue(0, "/Vericode/Is License Valid"));
    }

    [Fact]
    public void UploadALicenceFileIsRefused()
    {
        System.IO.File.WriteAllText(File("licence.key"), "key");
        FileDialog(File("licence.key"));
        Func<string> message = MessageBoxText();
        Click("menuButtonItemUploadLicenseFile");
        // The message is polled because it may arrive only after the click returns.
        WaitUntil(() => message() != null);
        Assert.Contains("not valid", message());
    }

    [Fact]
    public void AutosaveCodesChoicesActAsOneGroup()
    {
        // Choosing Good read must check it and the Autosave codes item; choosing None clears both.
        Click("menuButtonItemAutosaveCodesGoodRead");
        Assert.True(F<MenuButtonItem>("menuButtonItemAutosaveCodesGoodRead").Checked && F<MenuButtonItem>("menuButtonItemAutosaveCodes").Checked);
        Assert.False(F<MenuButtonItem>("menuButtonItemAutosaveCodesNone").Checked);
        Click("menuButtonItemAutosaveCodesNone");
        Assert.False(F<MenuButtonItem>("menuButtonItemAutosaveCodesGoodRead").Checked || F<MenuButtonItem>("menuButtonItemAutosaveCodes").Checked);
    }

    [Fact]
    public void CutCopyAndPasteInAPanesTextField()
    {
        // Selecting the Setup node in the tree shows the pane that holds textBoxLeft.
        F<TreeView>("treeViewBasic").SelectedNode = F<TreeView>("treeViewBasic").Nodes.Cast<TreeNode>().Single(n => n.Text == UIResources.GetString("SetupPaneName"));
        TextBox box = Find<TextBox>("textBoxLeft");
        string text = box.Text;
        // Focus and a full selection make the Edit items act on this box.
        box.Focus();
        box.SelectAll();
        Click("menuButtonItemCut");
        Assert.Equal("", box.Text);
        Click("menuButtonItemPaste");
        Assert.Equal(text, box.Text);
        box.SelectAll();
        Click("menuButtonItemCopy");
        Assert.Equal(text, Clipboard.GetText());
    }

    [Fact]
    public void DebugInformationAndTheReadersDebugLog()
    {
        string connected = null, log = null;
        When<DebugInformationDialog>(d =>
        {
            connected = d.timeLastConnect.Text;
            d.Close();
        });
        Click("menuButtonItemDebugInformation");
        // After the constructor's connect, the last-connect time must show something other than
        // "-".
        Assert.NotEqual("-", connected);
        When<GetDebugLogDialog>(d =>
        {
            log = d.richTextBox1.Text;
            d.Close();
        });
        Click("menuButtonItemGetDebugLog");
        WaitUntil(() => log != null);
        Assert.Contains("GET /description: OK", log);
    }
}
