/*
 * Binds each settings dialog to a ManagerBase whose setup container is parsed from reader.xml,
 * hosting it in a form as its pane does, and checks both directions of the binding. Each test
 * first binds a dialog to the full description. It edits controls or raises their events through
 * the shared helpers and asserts the parameter values, and it changes parameters and asserts the
 * controls. It then binds a fresh dialog to a description with one parameter removed and checks
 * that only that parameter's controls are hidden. Manager, P, Host and Text are the helpers every
 * test combines; Find, Raise and WaitUntil come from TestReader.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Xunit;
using static TestReader;

/// <summary>
/// Each setting dialog bound, as its host pane binds it, to a manager whose setups come from the
/// reader's description.
/// </summary>
public class SettingDialogTests
{
    /// <summary>
    /// Path prefix of the raw protocol parameters, shared by the nonprinting, serial protocol and
    /// custom commands tests.
    /// </summary>
    const string Raw = "/Communication/Protocols/raw/";

    /// <summary>
    /// The reader's description, without the parameter at the given path if one is given.
    /// </summary>
    static ManagerBase Manager(string without = null)
    {
        // A new document and manager are built on every call, so no test sees another test's
        // edits.
        XmlDocument doc = new XmlDocument();
        doc.Load("reader.xml");
        if (without != null)
        {
            // The path must name a parameter of setup 0; otherwise p is null and the next line
            // throws.
            XmlNode p = doc.SelectSingleNode("/description/setup[@id='0']/param[@path='" + without + "']");
            p.ParentNode.RemoveChild(p);
        }
        ManagerBase m = new ManagerBase();
        // The manager is built from the possibly edited XML, so a removed parameter is absent from
        // MainSetup.ContentDataObjects.
        m.SetupContainer = SetupContainer.Parse(doc.OuterXml);
        return m;
    }

    static T P<T>(ManagerBase m, string path) where T : ContentParameter
    {
        // Reads from the main setup only; a wrong T fails with InvalidCastException, and an
        // unknown path fails at the lookup.
        return (T)m.SetupContainer.MainSetup.ContentDataObjects[path];
    }

    /// <summary>
    /// Hands the dialog the manager through the base class, as the panes do, then shows it.
    /// </summary>
    static Form Host(PaneDialogBase dialog, ManagerBase m)
    {
        // The dialog is added to the form before Manager is set and the form is shown later, so
        // binding happens while the dialog is not yet visible.
        Form host = new Form();
        host.Controls.Add(dialog);
        dialog.Manager = m;
        host.Show();
        return host;
    }

    static string Text(string key)
    {
        // A missing resource becomes the empty string, so comparisons with a null control text can
        // still match.
        return UIResources.GetString(key) ?? "";
    }

    [Fact]
    public void Code39DialogShowsRangeAndEnablesTransmitWithCheckCharacter()
    {
        const string C39 = "/1D Barcode/Decoder/Code 39/";
        ManagerBase m = Manager();
        Code39Dialog dialog = new Code39Dialog();
        using (Host(dialog, m))
        {
            IntegerParameter max = P<IntegerParameter>(m, C39 + "Code size max");
            // The slider's range and its max label both come from the parameter's Max, not from
            // the designer.
            Assert.Equal(max.Max, Find<TrackBar>(dialog, "trackBarCodeSizeMax").Maximum);
            Assert.Equal(max.Max.ToString(), Find<Label>(dialog, "labelCodeSizeMaxMax").Text);
            CheckBox transmit = Find<CheckBox>(dialog, "checkBoxTransmitCheckChar");
            // Transmitting the check character stays disabled until checking it is turned on.
            Assert.False(transmit.Enabled);
            Find<CheckBox>(dialog, "checkBoxCheckChar").Checked = true;
            // Ticking the box writes the parameter at once, with no separate commit event.
            Assert.True(P<BooleanParameter>(m, C39 + "Check character").Value);
            Assert.True(transmit.Enabled);
            // SetLanguage reloads control texts from UIResources by key.
            dialog.SetLanguage();
            Assert.Equal(Text("cbFullAscii"), Find<CheckBox>(dialog, "checkBoxFullAscii").Text);
        }
        dialog = new Code39Dialog();
        using (Host(dialog, Manager(C39 + "Full ASCII")))
        {
            // Only the removed parameter's control is hidden; its neighbours stay visible.
            Assert.False(Find<CheckBox>(dialog, "checkBoxFullAscii").Visible);
            Assert.True(Find<CheckBox>(dialog, "checkBoxCheckChar").Visible);
        }
    }

    [Fact]
    public void Code93DialogWritesTheSliderOnKeyUp()
    {
        const string Min = "/1D Barcode/Decoder/Code 93/Code size min";
        ManagerBase m = Manager();
        Code93Dialog dialog = new Code93Dialog();
        using (Host(dialog, m))
        {
            TrackBar bar = Find<TrackBar>(dialog, "trackBarCodeSizeMin");
            // Setting Value alone does not write the parameter, which still holds 1; only the
            // KeyUp below commits it.
            bar.Value = 12;
            Assert.Equal(1, P<IntegerParameter>(m, Min).Value);
            Raise(bar, "KeyUp", new KeyEventArgs(Keys.Right));
            Assert.Equal(12, P<IntegerParameter>(m, Min).Value);
            // The commit also refreshes the value text box, shown here as "12".
            Assert.Equal("12", Find<TextBox>(dialog, "textBoxCodeSizeMinVal").Text);
        }
        dialog = new Code93Dialog();
        using (Host(dialog, Manager(Min)))
        {
            Assert.False(Find<TrackBar>(dialog, "trackBarCodeSizeMin").Visible);
            Assert.True(Find<TrackBar>(dialog, "trackBarCodeSizeMax").Visible);
        }
    }

    [Fact]
    public void CodabarDialogWritesTheSliderOnMouseUp()
    {
        const string Max = "/1D Barcode/Decoder/Codabar/Code size max";
        ManagerBase m = Manager();
        CodabarDialog dialog = new CodabarDialog();
        using (Host(dialog, m))
        {
            TrackBar bar = Find<TrackBar>(dialog, "trackBarCodeSizeMax");
            // On binding, the slider takes the parameter's current value.
            Assert.Equal(P<IntegerParameter>(m, Max).Value, bar.Value);
            bar.Value = 40;
            // For this dialog a mouse release commits the slider, setting the parameter to 40.
            Raise(bar, "MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal(40, P<IntegerParameter>(m, Max).Value);
        }
        dialog = new CodabarDialog();
        using (Host(dialog, Manager("/1D Barcode/Decoder/Codabar/Transmit check character")))
        {
            Assert.False(Find<CheckBox>(dialog, "checkBoxTransmitCheckChar").Visible);
        }
    }

    [Fact]
    public void Interleaved2of5DialogCatchesUpOnShow()
    {
        const string Check = "/1D Barcode/Decoder/Interleaved 2 of 5/Check character";
        ManagerBase m = Manager();
        Interleaved2of5Dialog dialog = new Interleaved2of5Dialog();
        using (Host(dialog, m))
        {
            CheckBox check = Find<CheckBox>(dialog, "checkBoxCheckChar");
            // While the dialog is hidden, a parameter change is not copied into the check box.
            dialog.Visible = false;
            P<BooleanParameter>(m, Check).Value = true;
            Assert.False(check.Checked);
            // Showing the dialog again refreshes the check box from the parameter.
            dialog.Visible = true;
            Assert.True(check.Checked);
        }
        dialog = new Interleaved2of5Dialog();
        using (Host(dialog, Manager(Check)))
        {
            Assert.False(Find<CheckBox>(dialog, "checkBoxCheckChar").Visible);
        }
    }

    [Fact]
    public void DataMatrixDialogChoosesItemsByText()
    {
        const string Strategy = "/Data Matrix/Decoder/Decoding strategy";
        ManagerBase m = Manager();
        // The enumeration parameter is held so that later checks read the same object the dialog
        // is bound to.
        EnumerationParameter strategy = P<EnumerationParameter>(m, Strategy);
        DataMatrixDialog dialog = new DataMatrixDialog();
        using (Host(dialog, m))
        {
            Assert.True(Find<RadioButton>(dialog, "radioButtonStandard").Checked);
            Find<RadioButton>(dialog, "radioButtonExtended").Checked = true;
            // Checking a radio button selects the enumeration item whose text matches, so
            // ValueDescription reads "Extended".
            Assert.Equal("Extended", strategy.ValueDescription);
            P<EnumerationParameter>(m, "/Data Matrix/Decoder/IDMax usage type").Value = 1;
            // Writing value 1 to the usage type checks the matching radio button without any UI
            // event.
            Assert.True(Find<RadioButton>(dialog, "radioButtonHighSpeedInkjetMode").Checked);

            // A change made while the page is hidden shows once it is shown again.
            dialog.Visible = false;
            // Items2Val maps item text to its value, so the test sets Standard without knowing its
            // number.
            strategy.Value = (int)strategy.Items2Val["Standard"];
            dialog.Visible = true;
            Assert.True(Find<RadioButton>(dialog, "radioButtonStandard").Checked);

            // The security type shows only while the reader holds a key.
            GroupBox security = Find<GroupBox>(dialog, "groupBoxSecurityType");
            // The security group starts hidden and appears once "Security key exists" becomes
            // true.
            Assert.False(security.Visible);
            P<BooleanParameter>(m, "/Data Matrix/Decoder/Security key exists").Value = true;
            Assert.True(security.Visible);
        }
        dialog = new DataMatrixDialog();
        using (Host(dialog, Manager("/Data Matrix/Decoder/IDMax usage type")))
        {
            // Removing the usage type hides its whole panel while the strategy panel stays.
            Assert.False(Find<Panel>(dialog, "panelIDMaxUsageType").Visible);
            Assert.True(Find<Panel>(dialog, "panelDecodeStrategy").Visible);
        }
        // A security type the reader lacks stays hidden when a key appears.
        m = Manager("/Data Matrix/Decoder/Security custom1");
        dialog = new DataMatrixDialog();
        using (Host(dialog, m))
        {
            P<BooleanParameter>(m, "/Data Matrix/Decoder/Security key exists").Value = true;
            // With the key present, security types the reader has become visible, while the
            // removed custom1 stays hidden.
            Assert.True(Find<CheckBox>(dialog, "checkBoxNone").Visible);
            Assert.False(Find<CheckBox>(dialog, "checkBoxCustom1").Visible);
        }
    }

    [Fact]
    public void NonprintingCharactersDialogTogglesTranslation()
    {
        ManagerBase m = Manager();
        NonprintingCharactersDialog dialog = new NonprintingCharactersDialog();
        using (Host(dialog, m))
        {
            Find<CheckBox>(dialog, "checkBoxUnprintableChars").Checked = true;
            Assert.True(P<BooleanParameter>(m, Raw + "Translate unprintable chars").Value);
            // Compared through Text so that a missing resource and a null title both become the
            // empty string.
            Assert.Equal(Text("NonprintingCharactersDialogName"), dialog.TitleText ?? "");
        }
        dialog = new NonprintingCharactersDialog();
        using (Host(dialog, Manager(Raw + "Translate unprintable chars")))
        {
            Assert.False(Find<Panel>(dialog, "panelNoRead").Visible);
            // Without its only parameter the panel is hidden and the dialog reports itself
            // inactive.
            Assert.False(dialog.Active);
        }
    }

    [Fact]
    public void StartupMessageDialogTogglesTheMessage()
    {
        ManagerBase m = Manager();
        StartupMessageDialog dialog = new StartupMessageDialog();
        using (Host(dialog, m))
        {
            CheckBox box = Find<CheckBox>(dialog, "checkBoxStartup");
            // The box starts checked because it mirrors the description's value for "Send startup
            // message".
            Assert.True(box.Checked);
            box.Checked = false;
            Assert.False(P<BooleanParameter>(m, "/Communication/Send startup message").Value);
            dialog.SetLanguage();
            Assert.Equal(Text("cbStartupMessage"), box.Text);
        }
        dialog = new StartupMessageDialog();
        using (Host(dialog, Manager("/Communication/Send startup message")))
        {
            // Removing the message parameter also hides the timeout panel.
            Assert.False(Find<Panel>(dialog, "panelTimeout").Visible);
        }
    }

    [Fact]
    public void SerialProtocolSettingsDialogCommitsTheNoReadText()
    {
        ManagerBase m = Manager();
        TextParameter error = P<TextParameter>(m, Raw + "Error code");
        SerialProtocolSettingsDialog dialog = new SerialProtocolSettingsDialog();
        using (Host(dialog, m))
        {
            TextBox box = Find<TextBox>(dialog, "textBoxNoRead");
            Assert.Equal(error.Value, box.Text);
            // The box's MaxLength is taken from the parameter's Length, so typing cannot exceed
            // what the reader accepts.
            Assert.Equal(error.Length, box.MaxLength);
            box.Text = "NR";
            // Return commits the typed text.
            Raise(box, "KeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal("NR", error.Value);
            // This text is not committed by a key, only by hiding the dialog below.
            box.Text = "NONE";
            // Hiding the dialog commits the pending text, so an edit is not lost when the user
            // leaves the page.
            dialog.Visible = false;
            Assert.Equal("NONE", error.Value);
        }
        dialog = new SerialProtocolSettingsDialog();
        using (Host(dialog, Manager(Raw + "Error code")))
        {
            Assert.False(Find<Panel>(dialog, "panelNoRead").Visible);
        }
    }

    [Fact]
    public void BluetoothDialogShowsTheDelayAndWritesIt()
    {
        const string Delay = "/Communication/Interfaces/Bluetooth/Inter-message delay";
        ManagerBase m = Manager();
        IntegerParameter delay = P<IntegerParameter>(m, Delay);
        // Bound while hidden, the page applies Show once it is shown.
        P<BooleanParameter>(m, "/Communication/Interfaces/Bluetooth/Offline buffering").Show = "false";
        BluetoothDialog dialog = new BluetoothDialog();
        using (Host(dialog, m))
        {
            Assert.False(Find<Panel>(dialog, "panelOfflineBuffering").Visible);
            Assert.Equal(delay.Value, Find<TrackBar>(dialog, "trackBarMessageDelay").Value);
            // The max label shows the parameter's Max as plain digits.
            Assert.Equal(delay.Max.ToString(), Find<Label>(dialog, "labelMessageDelayMax").Text);
            TextBox box = Find<TextBox>(dialog, "textBoxMessageDelay");
            box.Text = "250";
            // Leaving the box commits a parsable integer.
            Raise(box, "Leave", EventArgs.Empty);
            Assert.Equal(250, delay.Value);
            box.Text = "many";
            Raise(box, "Leave", EventArgs.Empty);
            // Text that does not parse is dropped on Leave, and the parameter keeps 250.
            Assert.Equal(250, delay.Value);
        }
        dialog = new BluetoothDialog();
        using (Host(dialog, Manager(Delay)))
        {
            Assert.False(Find<Panel>(dialog, "panelMessageDelay").Visible);
            Assert.True(Find<Panel>(dialog, "panelOfflineBuffering").Visible);
        }
    }

    [Fact]
    public void CustomCommandsSettingsDialogEditsTheSerialTrigger()
    {
        ManagerBase m = Manager();
        TextParameter on = P<TextParameter>(m, Raw + "Trigger on");
        CustomCommandsSettingsDialog dialog = new CustomCommandsSettingsDialog();
        using (Host(dialog, m))
        {
            TextBox box = Find<TextBox>(dialog, "textBoxTriggerON");
            Assert.Equal(on.Value, box.Text);
            // The trigger-on text is disabled until the programmable serial trigger is enabled.
            Assert.False(box.Enabled);
            Find<CheckBox>(dialog, "checkBoxSerialTrigger").Checked = true;
            // Checking the box writes the boolean and enables the text box in the same step.
            Assert.True(P<BooleanParameter>(m, Raw + "Programmable serial trigger").Value);
            Assert.True(box.Enabled);
            box.Text = "GO";
            Raise(box, "Leave", EventArgs.Empty);
            // Leave commits text within the parameter's Length.
            Assert.Equal("GO", on.Value);
            // A text longer than the reader takes is dropped.
            box.Text = new string('x', on.Length + 1);
            Raise(box, "Leave", EventArgs.Empty);
            Assert.Equal("GO", on.Value);
        }
        dialog = new CustomCommandsSettingsDialog();
        using (Host(dialog, Manager(Raw + "Echo commands")))
        {
            // Removing Echo commands hides its group while the serial trigger group remains.
            Assert.False(Find<GroupBox>(dialog, "groupBoxEchoCommands").Visible);
            Assert.True(Find<GroupBox>(dialog, "groupBoxSerialTrigger").Visible);
        }
    }

    [Fact]
    public void BurstModeDialogIsEditableOnlyInBurstMode()
    {
        const string Input = "/Communication/Interfaces/Input/";
        ManagerBase m = Manager();
        EnumerationParameter mode = P<EnumerationParameter>(m, Input + "Operation mode");
        BurstModeDialog dialog = new BurstModeDialog();
        using (Host(dialog, m))
        {
            CheckBox reserve = Find<CheckBox>(dialog, "checkBoxReserveProcessMonitorImagesForBurstMode");
            // The reserve option stays disabled until the operation mode is burst.
            Assert.False(reserve.Enabled);
            // The mode is chosen by item text through Items2Val, as in the Data Matrix test.
            mode.Value = (int)mode.Items2Val["Burst (external)"];
            Assert.True(reserve.Enabled);
            reserve.Checked = true;
            IntegerParameter storage = P<IntegerParameter>(m, Input + "Image storage size");
            // Reserving images drives the storage size to its Min.
            Assert.Equal(storage.Min, storage.Value);
            reserve.Checked = false;
            // Releasing the reservation drives the storage size back to its Max.
            Assert.Equal(storage.Max, storage.Value);
        }
        dialog = new BurstModeDialog();
        using (Host(dialog, Manager(Input + "Transfer all burst images")))
        {
            // Removing the transfer parameter hides its check box while the reserve check box
            // stays.
            Assert.False(Find<CheckBox>(dialog, "checkBoxTransferAllBurstImages").Visible);
            Assert.True(Find<CheckBox>(dialog, "checkBoxReserveProcessMonitorImagesForBurstMode").Visible);
        }
    }

    [Fact]
    public void PresentationModeDialogShowsDelaysWithTheirUnit()
    {
        const string Rescan = "/Communication/Interfaces/Output/Rescan delay [ms]";
        ManagerBase m = Manager();
        IntegerParameter rescan = P<IntegerParameter>(m, Rescan);
        PresentationModeDialog dialog = new PresentationModeDialog();
        using (Host(dialog, m))
        {
            TrackBar bar = Find<TrackBar>(dialog, "trackBarRescanDelay");
            // The slider's Maximum and SmallChange come from the parameter's Max and Step.
            Assert.Equal(rescan.Max, bar.Maximum);
            Assert.Equal(rescan.Step, bar.SmallChange);
            TextBox box = Find<TextBox>(dialog, "textBoxRescandelayVal");
            // The value box shows ValueString followed by " ms".
            Assert.Equal(rescan.ValueString + " ms", box.Text);
            bar.Value = 500;
            // KeyUp commits the slider and rewrites the box, giving 500 and "500 ms".
            Raise(bar, "KeyUp", new KeyEventArgs(Keys.Right));
            Assert.Equal(500, rescan.Value);
            Assert.Equal("500 ms", box.Text);
            // A delta of 120 is one wheel notch; the write it causes is not synchronous, so the
            // test polls.
            Raise(bar, "MouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            WaitUntil(() => rescan.Value != 500);
            // After the wheel, the committed value is whatever the slider moved to.
            Assert.Equal(bar.Value, rescan.Value);
        }
        dialog = new PresentationModeDialog();
        using (Host(dialog, Manager("/Communication/Interfaces/Output/Code rereading delay [ms]")))
        {
            // Only the removed delay's slider is hidden; the rescan slider remains.
            Assert.False(Find<TrackBar>(dialog, "trackBarRereadDelay").Visible);
            Assert.True(Find<TrackBar>(dialog, "trackBarRescanDelay").Visible);
        }
    }
}
