extern alias ReaderStub;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using ReaderStub::ReaderStandIn;
using Xunit;
using static TestReader;

/// <summary>
/// The communication and system settings panes and the dialogs they host, bound to a manager
/// connected to the reader stand-in: each change the user makes reaches the reader.
/// </summary>
public class SettingsPaneTests : IDisposable
{
    /// <summary>
    /// Path prefixes for the raw protocol settings and the output feedback settings.
    /// </summary>
    const string Raw = "/Communication/Protocols/raw/";
    const string Output = "/Communication/Interfaces/Output/";
    ReaderDevice mReader = new ReaderDevice();
    /// <summary>
    /// Typed as ManagerBase, although Connect returns a DynamicGuiManager, so that the last test
    /// can replace it with an unconnected ManagerBase built from parsed XML.
    /// </summary>
    ManagerBase mManager;
    Form mHost = new Form();

    public SettingsPaneTests()
    {
        StartReader(mReader);
        // With false, Connect sets the thread's synchronization context to null instead of a
        // WindowsFormsSynchronizationContext. No test here pumps the message loop.
        mManager = Connect(mReader, false);
    }

    public void Dispose()
    {
        // Disposing the host form disposes every pane and dialog a test added to it.
        mHost.Dispose();
        mReader.Stop();
    }

    /// <summary>
    /// Shows the pane or dialog and hands it the manager through the base class, as the main
    /// window does.
    /// </summary>
    T Show<T>(T page) where T : PaneDialogBase
    {
        mHost.Controls.Add(page);
        mHost.Show();
        ((PaneDialogBase)page).Manager = mManager;
        return page;
    }

    static T Dialog<T>(PaneBase pane) where T : PaneDialogBase
    {
        // Single throws, and so fails the test, when the pane holds no dialog of type T or more
        // than one.
        return pane.Dialogs.Values.OfType<T>().Single();
    }

    void Type(Control box, string text)
    {
        box.Text = text;
        // Setting Text does not move focus, so OnLeave is invoked directly to run whatever the box
        // does when the user tabs away.
        Raise(box, "Leave", EventArgs.Empty);
    }

    /// <summary>
    /// The value the reader holds for the path, once the values sent before are through.
    /// </summary>
    string AtReader(string path)
    {
        // Run returns null only when the worker completed without a Failed event, so a failed get
        // fails the test instead of reading a stale value.
        Assert.Null(Run(mManager.GetGetOneWorker(path)));
        return mReader.GetValue(0, path);
    }

    [Fact]
    public void CommunicationPaneShowsTheInterfaceAndSendsChanges()
    {
        CommunicationSettingsPane pane = Show(new CommunicationSettingsPane());
        // The baud box is filled from the reader's value as soon as the manager is bound.
        Assert.Equal("115200", Find<ComboBox>(pane, "comboBoxBaud").SelectedItem);
        Find<ComboBox>(pane, "comboBoxParity").SelectedItem = "Even";
        Find<ComboBox>(pane, "comboBoxStopBits").SelectedItem = 2;
        Find<CheckBox>(pane, "checkBoxZeroPaddingEnabled").Checked = true;
        // Parity chosen as "Even" reaches the reader as "2", so the pane sends a number rather
        // than the text it shows.
        Assert.Equal("2", AtReader("/Communication/Interfaces/COM1/Parity"));
        Assert.Equal("2", AtReader("/Communication/Interfaces/COM1/Stopbits"));
        Assert.Equal("true", AtReader("/Communication/Interfaces/PS2/Zero padding"));
    }

    [Fact]
    public void CommunicationPaneTranslatesUnprintableCharacters()
    {
        // The dialog comes from a pane that is never shown, so only the dialog itself is bound and
        // displayed.
        NonprintingCharactersDialog d = Show(Dialog<NonprintingCharactersDialog>(new CommunicationSettingsPane()));
        Find<CheckBox>(d, "checkBoxUnprintableChars").Checked = true;
        Assert.Equal("true", AtReader(Raw + "Translate unprintable chars"));
    }

    [Fact]
    public void BluetoothBuffersOfflineAndRefusesADelayOutOfRange()
    {
        const string Delay = "/Communication/Interfaces/Bluetooth/Inter-message delay";
        BluetoothDialog d = Show(Dialog<BluetoothDialog>(new CommunicationSettingsPane()));
        Find<CheckBox>(d, "checkBoxOfflineBuffering").Checked = false;
        Assert.Equal("false", AtReader("/Communication/Interfaces/Bluetooth/Offline buffering"));
        Type(Find<TextBox>(d, "textBoxMessageDelay"), "300");
        Assert.Equal("300", AtReader(Delay));
        // 5000 is outside the delay's range. The reader keeps 300, and the track bar still shows
        // 300.
        Type(Find<TextBox>(d, "textBoxMessageDelay"), "5000");
        Assert.Equal("300", AtReader(Delay));
        Assert.Equal(300, Find<TrackBar>(d, "trackBarMessageDelay").Value);
    }

    [Fact]
    public void CustomCommandsSetTheSerialTriggerAndTheEchoFrame()
    {
        CustomCommandsSettingsDialog d = Show(Dialog<CustomCommandsSettingsDialog>(new CommunicationSettingsPane()));
        Find<CheckBox>(d, "checkBoxSerialTrigger").Checked = true;
        Type(Find<TextBox>(d, "textBoxTriggerON"), "<T>");
        Type(Find<TextBox>(d, "textBoxTriggerOFF"), "<t>");
        Find<CheckBox>(d, "checkBoxEchoCommands").Checked = true;
        Type(Find<TextBox>(d, "textBoxCommandHeader"), "[");
        Type(Find<TextBox>(d, "textBoxCommandFooter"), "]");
        Assert.Equal("true", AtReader(Raw + "Programmable serial trigger"));
        Assert.Equal("<T>", AtReader(Raw + "Trigger on"));
        Assert.Equal("<t>", AtReader(Raw + "Trigger off"));
        Assert.Equal("true", AtReader(Raw + "Echo commands"));
        Assert.Equal("[", AtReader(Raw + "Protocol header"));
        Assert.Equal("]", AtReader(Raw + "Protocol terminator"));
    }

    [Fact]
    public void CommunicationPaneSetsTheSerialNoReadString()
    {
        SerialProtocolSettingsDialog d = Show(Dialog<SerialProtocolSettingsDialog>(new CommunicationSettingsPane()));
        TextBox box = Find<TextBox>(d, "textBoxNoRead");
        box.Text = "FAIL";
        // This box acts on Return, not on leaving focus, so a KeyDown with Keys.Return is raised
        // instead of Type.
        Raise(box, "KeyDown", new KeyEventArgs(Keys.Return));
        Assert.Equal("FAIL", AtReader(Raw + "Error code"));
    }

    [Fact]
    public void SystemPaneSwitchesPresentationMode()
    {
        SystemSettingsPane pane = Show(new SystemSettingsPane());
        Find<CheckBox>(pane, "checkBoxPresentationMode").Checked = true;
        Assert.Equal("true", AtReader("/Communication/Interfaces/Input/Presentation mode"));
    }

    [Fact]
    public void SystemPaneSetsTheFeedbackOfEachReadOutcome()
    {
        SystemSettingsPane pane = Show(new SystemSettingsPane());
        string[] combos = { "GoodBeepTone", "GoodNumBeeps", "GoodLEDColor", "BadBeepTone", "BadNumBeeps", "BadLedColor",
            "ValidationBeepTone", "ValidationBeepNo", "ValidationLedColor", "VerificationBeepTone", "VerificationBeepNo", "VerificationLedColor" };
        string[] folders = { "Good read/", "Bad read/", "Validation failure/", "Verification failure/" };
        string[] settings = { "Beep tone", "Number of beeps", "LED color action" };
        // Combo i maps to folder i / 3 and setting i % 3. For example, i = 7 ("ValidationBeepNo")
        // gives folders[2] "Validation failure/" and settings[1] "Number of beeps". The combos
        // array must keep this order of three per folder.
        for (int i = 0; i < combos.Length; i++)
        {
            // Index 0 in every combo is expected to reach the reader as "0".
            Find<ComboBox>(pane, "comboBox" + combos[i]).SelectedIndex = 0;
            Assert.Equal("0", AtReader(Output + folders[i / 3] + settings[i % 3]));
        }
        Find<CheckBox>(pane, "checkBoxEnableVibration").Checked = false;
        Assert.Equal("false", AtReader(Output + "Good read/Vibrator enabled"));
    }

    [Fact]
    public void SystemPaneSetsTheTimeouts()
    {
        TimeoutsDialog d = Show(Dialog<TimeoutsDialog>(new SystemSettingsPane()));
        Find<NumericUpDown>(d, "numericUpDownTriggerTimeout").Value = 500;
        Find<NumericUpDown>(d, "numericUpDownIdleTimeout").Value = 60;
        Assert.Equal("500", AtReader("/Communication/Interfaces/Input/Trigger timeout [ms]"));
        Assert.Equal("60", AtReader("/Communication/Interfaces/Input/Idle timeout [s]"));
    }

    [Fact]
    public void SystemPaneTurnsTheStartupMessageOff()
    {
        StartupMessageDialog d = Show(Dialog<StartupMessageDialog>(new SystemSettingsPane()));
        Find<CheckBox>(d, "checkBoxStartup").Checked = false;
        Assert.Equal("false", AtReader("/Communication/Send startup message"));
    }

    [Fact]
    public void SystemPaneSetsTheInputLineAndButtonActions()
    {
        const string Input = "/Communication/Interfaces/Input/";
        SystemSettingsPane pane = Show(new SystemSettingsPane());
        Find<CheckBox>(pane, "checkBoxTrainCode").Checked = true;
        Find<CheckBox>(pane, "checkBoxTSOptBrightness").Checked = true;
        Find<CheckBox>(pane, "checkBoxDisableButton").Checked = true;
        Assert.Equal("true", AtReader(Input + "Input 1/Train code"));
        Assert.Equal("true", AtReader(Input + "3-second button press/Optimize brightness"));
        Assert.Equal("true", AtReader(Input + "Disable button"));
    }

    [Fact]
    public void PresentationModeDialogSetsDelaysAndTheRepeatRule()
    {
        PresentationModeDialog d = Show(Dialog<PresentationModeDialog>(new SystemSettingsPane()));
        TrackBar reread = Find<TrackBar>(d, "trackBarRereadDelay");
        reread.Value = 2500;
        // A track bar's value is sent when the mouse is released, so OnMouseUp is raised with a
        // left-button click at (0, 0) after each value is set.
        Raise(reread, "MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        TrackBar rescan = Find<TrackBar>(d, "trackBarRescanDelay");
        rescan.Value = 700;
        Raise(rescan, "MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        // "Never read same code twice in a row" is sent from this check box.
        Find<CheckBox>(d, "checkBoxCodeTwice").Checked = true;
        Assert.Equal("2500", AtReader(Output + "Code rereading delay [ms]"));
        Assert.Equal("700", AtReader(Output + "Rescan delay [ms]"));
        Assert.Equal("true", AtReader(Output + "Never read same code twice in a row"));
    }

    [Fact]
    public void AMissingParameterHidesOnlyItsOwnRow()
    {
        XmlDocument doc = new XmlDocument();
        // reader.xml is read from the test's working directory. Two parameters are removed from
        // setup 0 before the setup is parsed.
        doc.Load("reader.xml");
        foreach (string path in new[] { "/Communication/Interfaces/PS2/Country code", "/Communication/Interfaces/Input/Idle timeout [s]" })
        {
            XmlNode p = doc.SelectSingleNode("/description/setup[@id='0']/param[@path='" + path + "']");
            p.ParentNode.RemoveChild(p);
        }
        // Replaces the connected manager with one that is never connected, so Show binds the panes
        // to the trimmed setup alone.
        mManager = new ManagerBase();
        mManager.SetupContainer = SetupContainer.Parse(doc.OuterXml);
        CommunicationSettingsPane pane = Show(new CommunicationSettingsPane());
        // The PS2 group stays visible because Zero padding is still present; only the keyboard
        // language combo, tied to the removed Country code, is hidden.
        Assert.True(Find<GroupBox>(pane, "groupBoxPS2Settings").Visible);
        Assert.True(Find<CheckBox>(pane, "checkBoxZeroPaddingEnabled").Visible);
        Assert.False(Find<ComboBox>(pane, "comboBoxKeyboardLanguage").Visible);
        TimeoutsDialog d = Show(Dialog<TimeoutsDialog>(new SystemSettingsPane()));
        Assert.True(Find<NumericUpDown>(d, "numericUpDownTriggerTimeout").Visible);
        // In the timeouts dialog, only the idle timeout's control disappears, and the trigger
        // timeout's control stays.
        Assert.False(Find<NumericUpDown>(d, "numericUpDownIdleTimeout").Visible);
    }
}
