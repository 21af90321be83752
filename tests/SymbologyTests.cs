extern alias ReaderStub;
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using ReaderStub::ReaderStandIn;
using Xunit;
using static TestReader;

/// <summary>
/// The Symbology pane, its settings tabs and its twelve dialogs, bound to a manager connected to
/// the reader stand-in as the main window binds them.
/// </summary>
public class SymbologyTests
{
    const string D = "/1D Barcode/Decoder/";

    /// <summary>
    /// Nineteen pairs of check-box name and reader path. Data Matrix and QR are top-level decoder
    /// flags; the others sit under the 1D decoder prefix D.
    /// </summary>
    static readonly string[][] Decoders =
    {
        new[] { "checkBoxDataMatrix", "/Decoder/Data Matrix" }, new[] { "checkBoxQRCode", "/Decoder/QR" },
        new[] { "checkBoxCode128", D + "Code 128/Enabled" }, new[] { "checkBoxCode39", D + "Code 39/Enabled" },
        new[] { "checkBoxInterleaved2of5", D + "Interleaved 2 of 5/Enabled" }, new[] { "checkBoxPharmacode", D + "Pharmacode/Enabled" },
        new[] { "checkBoxUPCCode", D + "UPC/EAN/Enabled" }, new[] { "checkBoxCode93", D + "Code 93/Enabled" },
        new[] { "checkBoxCodabar", D + "Codabar/Enabled" }, new[] { "checkBoxPDF417", D + "PDF417/Enabled" },
        new[] { "checkBoxMicroPDF417", D + "Micro PDF417/Enabled" }, new[] { "checkBoxRSS", D + "RSS/Enabled" },
        new[] { "checkBoxEANUCCComposite", D + "EAN.UCC Composite/Enabled" }, new[] { "checkBoxPostnet", D + "POSTNET/Enabled" },
        new[] { "checkBoxPlanet", D + "PLANET/Enabled" }, new[] { "checkBoxJapanPost", D + "4 State/Japan Post" },
        new[] { "checkBoxAustraliaPost", D + "4 State/Australia Post" }, new[] { "checkBoxUPU", D + "4 State/UPU" },
        new[] { "checkBoxUSPSOneCode", D + "4 State/USPS OneCode" },
    };

    /// <summary>Waits until the values sent so far have reached the reader (answers come in order).</summary>
    static void Sync(ManagerBase m)
    {
        // Any get works here: since answers come in order, its reply proves that every set sent
        // before it has been applied.
        Assert.Null(Run(m.GetGetOneWorker("/Info/DeviceID")));
    }

    static Form Host(SymbologyPane pane, ManagerBase m)
    {
        Form host = new Form();
        host.Controls.Add(pane);
        host.Show();
        pane.Manager = m;
        pane.SetLanguage();
        return host;
    }

    /// <summary>Every value of the main setup as the reader holds it.</summary>
    static string ReaderValues(ReaderDevice reader, ManagerBase m)
    {
        StringBuilder s = new StringBuilder();
        foreach (ContentParameter p in m.SetupContainer.MainSetup.ContentDataObjects)
        {
            // The separator keeps positions, so an empty value still changes the string:
            // "true||3|" and "true|3||" differ.
            s.Append(reader.GetValue(0, p.ParameterPathIdentifier)).Append('|');
        }
        return s.ToString();
    }

    [Fact]
    public void GeneralSettingsEnableAndDisableEachDecoderOnTheReader()
    {
        ReaderDevice reader = StartReader();
        DynamicGuiManager m = Connect(reader);
        using (Form host = Host(new SymbologyPane(), m))
        {
            // Each box is toggled once per pass, so across two passes every decoder is sent both
            // on and off, whatever its starting state.
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (string[] d in Decoders)
                {
                    CheckBox box = Find<CheckBox>(host, d[0]);
                    // The check-box name is the failure message, so a hidden or locked decoder is
                    // named.
                    Assert.True(box.Visible && box.Enabled, d[0]);
                    box.Checked = !box.Checked;
                }
                Sync(m);
                foreach (string[] d in Decoders)
                {
                    Assert.Equal(Find<CheckBox>(host, d[0]).Checked ? "true" : "false", reader.GetValue(0, d[1]));
                }
                // Autodiscrimination must still read "true" after each pass of toggles.
                Assert.Equal("true", reader.GetValue(0, "/Decoder/Autodiscrimination"));
            }
            // The reader offers no Vericode licence, so its decoder stays out of sight.
            Assert.False(Find<CheckBox>(host, "checkBoxVericode").Visible);
        }
        reader.Stop();
    }

    [Fact]
    public void EachOfTheTwelveDialogsChangesItsSettingsOnTheReader()
    {
        ReaderDevice reader = StartReader();
        DynamicGuiManager m = Connect(reader);
        SymbologyPane pane = new SymbologyPane();
        using (Form host = Host(pane, m))
        {
            // Dialogs of codes that are off hide or lock their settings: turn every decoder on.
            foreach (string[] d in Decoders)
            {
                Find<CheckBox>(host, d[0]).Checked = true;
            }
            // DialogNamesOrdered lists the keys used to fetch each dialog from Dialogs.
            Assert.Equal(12, pane.DialogNamesOrdered.Count);
            foreach (string name in pane.DialogNamesOrdered)
            {
                PaneDialogBase dialog = (PaneDialogBase)pane.Dialogs[name];
                using (Form page = new Form())
                {
                    page.Controls.Add(dialog);
                    page.Show();
                    dialog.Manager = m;
                    // The baseline is taken only after the dialog's binding has settled, so the
                    // comparison below sees only the one toggled setting.
                    Sync(m);
                    string before = ReaderValues(reader, m);
                    Control c = FirstSetting(dialog);
                    Assert.True(c != null, name);
                    // FirstSetting returns only an unchecked radio button, so setting Checked to
                    // true is always a change.
                    if (c is CheckBox) ((CheckBox)c).Checked = !((CheckBox)c).Checked;
                    else ((RadioButton)c).Checked = true;
                    Sync(m);
                    Assert.NotEqual(before, ReaderValues(reader, m));
                    // Unbinding stops this dialog from following the setup while the next dialog
                    // is changed.
                    dialog.Manager = null;
                }
            }
        }
        reader.Stop();
    }

    /// <summary>The first check box, or else radio button not chosen, that the user can change.</summary>
    static Control FirstSetting(Control parent)
    {
        // Searches depth-first in collection order. A container that is not itself a setting is
        // searched inside, so settings in group boxes and panels are found.
        foreach (Control c in parent.Controls)
        {
            if (c.Visible && c.Enabled && (c is CheckBox || (c is RadioButton && !((RadioButton)c).Checked))) return c;
            Control inner = FirstSetting(c);
            if (inner != null) return inner;
        }
        return null;
    }

    [Theory]
    [InlineData("1.4.0")]
    [InlineData("2.0.0")]
    public void MulticodeAndTrainingOnAQualifyingReaderUntrainDeletesTheModel(string version)
    {
        ReaderDevice reader = StartReader(new ReaderDevice { Version = version });
        DynamicGuiManager m = Connect(reader);
        using (Form host = Host(new SymbologyPane(), m))
        {
            Assert.Equal(3, Find<TabControl>(host, "tabControlSymbologySettings").TabCount);
            Find<NumericUpDown>(host, "numericUpDownNumberOfCodes").Value = 3;
            Find<CheckBox>(host, "checkBoxIncrementalTraining").Checked = true;
            Sync(m);
            Assert.Equal("3", reader.GetValue(0, "/Decoder/Number of codes"));
            Assert.Equal("true", reader.GetValue(0, "/Decoder/Incremental training"));

            Button untrain = Find<Button>(host, "buttonUnTrainQRCode");
            Assert.False(untrain.Enabled);
            reader.SetValue(0, "/QR/Learning/Learned", "true");
            WaitUntil(() => untrain.Enabled);
            Find<TabControl>(host, "tabControlSymbologySettings").SelectedIndex = 2;
            untrain.PerformClick();
            WaitUntil(() => !untrain.Enabled);
            // Clicking untrain sets Learned back to "false" on the reader, and the button disables
            // again.
            Assert.Equal("false", reader.GetValue(0, "/QR/Learning/Learned"));
        }
        reader.Stop();
    }

    [Theory]
    [InlineData("14", "1.3.9")]
    [InlineData("19", "2.0.0")]
    public void MulticodeAndTrainingHiddenOnAReaderThatDoesNotQualify(string deviceId, string version)
    {
        // Each pair of device id and version fails to qualify, so only the first settings tab
        // remains.
        ReaderDevice reader = StartReader(new ReaderDevice { DeviceId = deviceId, Version = version });
        DynamicGuiManager m = Connect(reader);
        using (Form host = Host(new SymbologyPane(), m))
        {
            Assert.Equal(1, Find<TabControl>(host, "tabControlSymbologySettings").TabCount);
        }
        reader.Stop();
    }

    [Fact]
    public void AlgorithmChoiceStaysOffUntilTheReaderHasItsLicence()
    {
        ReaderDevice reader = StartReader();
        DynamicGuiManager m = Connect(reader);
        using (Form host = Host(new SymbologyPane(), m))
        {
            GroupBox algorithm = Find<GroupBox>(host, "groupBoxAlgorithm");
            Assert.True(algorithm.Visible);
            Assert.False(algorithm.Enabled);
            reader.SetValue(0, "/Info/Software/Enabled licenses", "DPM_IDMax");
            WaitUntil(() => algorithm.Enabled);
            Find<RadioButton>(host, "radioButtonIDQuick").Checked = true;
            Sync(m);
            Assert.Equal("IDQuick", ((EnumerationParameter)m.SetupContainer.MainSetup.ContentDataObjects["/Decoder/Algorithm"]).ValueDescription);
            Assert.Equal(m.SetupContainer.MainSetup.ContentDataObjects["/Decoder/Algorithm"].ValueString, reader.GetValue(0, "/Decoder/Algorithm"));
        }
        reader.Stop();
    }

    [Fact]
    public void DialogHidesWhatTheReaderLacksAndFollowsShow()
    {
        XmlDocument doc = new XmlDocument();
        doc.Load("reader.xml");
        XmlNode p = doc.SelectSingleNode("/description/setup[@id='0']/param[@path='" + D + "UPC/EAN/Supplementals']");
        // Removes the Supplementals parameter from setup 0, so the UPC dialog's check box has
        // nothing to bind to.
        p.ParentNode.RemoveChild(p);
        ManagerBase m = new ManagerBase();
        m.SetupContainer = SetupContainer.Parse(doc.OuterXml);
        using (Form host = new Form())
        {
            UPCDialog upc = new UPCDialog();
            PostalDialog postal = new PostalDialog();
            host.Controls.Add(upc);
            host.Controls.Add(postal);
            host.Show();
            upc.Manager = m;
            postal.Manager = m;
            Assert.False(Find<CheckBox>(upc, "checkBoxSupplementals").Visible);
            Assert.True(Find<CheckBox>(upc, "checkBoxTransmitCheckChar").Visible);
            CheckBox postnet = Find<CheckBox>(postal, "checkBoxPostnetTransmitCheckChar");
            Assert.False(postnet.Visible);
            ((BooleanParameter)m.SetupContainer.MainSetup.ContentDataObjects[D + "POSTNET/Enabled"]).Value = true;
            Assert.True(postnet.Visible);
            postal.Manager = null;
            ((BooleanParameter)m.SetupContainer.MainSetup.ContentDataObjects[D + "POSTNET/Enabled"]).Value = false;
            // After Manager is set to null, the dialog no longer follows the setup, so turning
            // POSTNET off leaves the box visible.
            Assert.True(postnet.Visible);
        }
    }
}
