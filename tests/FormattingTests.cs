/*
 * Drives the data formatting, PSRE and data validation pages against an in-process ReaderDevice
 * and checks that edits made through their controls arrive on the reader. Connected starts a
 * reader on a free port with a connected manager and undoes both on dispose. Host places a page
 * the way the main window does. Type focuses a box, sets its text and moves focus away, so the
 * check made on leaving a field runs; the 0 corrected to 1 in the first test shows this. Because
 * values are sent without waiting, every reader-side check goes through Holds, which polls.
 */
extern alias ReaderStub;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using ReaderStub::ReaderStandIn;
using Xunit;
using static TestReader;

public class FormattingTests
{
    /// <summary>
    /// Path prefixes by tab index: 0 Data Matrix, 1 QR, 2 the 1D barcodes, 3 the decoder-wide
    /// settings. The tests build full parameter paths from them.
    /// </summary>
    static readonly string[] Symbologies = { "/Data Matrix", "/QR", "/1D Barcode", "/Decoder" };

    /// <summary>A reader stand-in on a free port and a manager connected to it.</summary>
    class Connected : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the reader is already listening
        /// when the connect worker starts.
        /// </summary>
        public ReaderDevice Reader = StartReader();
        public DynamicGuiManager Manager = new DynamicGuiManager();

        public Connected()
        {
            // Starting the worker and then blocking in WaitForFinish makes the connect
            // synchronous, so Connected can be asserted at once.
            ManagerBase.WorkerThreadBase worker = Manager.GetConnectWorker("localhost", Reader.Port);
            worker.StartWorker();
            worker.WaitForFinish();
            Assert.True(Manager.Connected);
        }

        /// <summary>Waits until the reader holds the value (the tool sends without waiting).</summary>
        public void Holds(string path, string value)
        {
            // Up to 250 tries at 20 ms each, about five seconds, and only setup 0 is read. The
            // final Assert reports expected and actual values on a timeout.
            for (int i = 0; i < 250 && Reader.GetValue(0, path) != value; i++) Thread.Sleep(20);
            Assert.Equal(value, Reader.GetValue(0, path));
        }

        public void Dispose()
        {
            // The manager disconnects before the reader stops, so the manager closes its side
            // first.
            Manager.Disconnect();
            Reader.Stop();
        }
    }

    /// <summary>
    /// Shows the page as the main window does: in a shown form, a pane's dialogs hidden.
    /// </summary>
    static Form Host(PaneDialogBase page, ManagerBase m)
    {
        Form host = new Form();
        host.Controls.Add(page);
        host.Show();
        // Only panes carry Dialogs; for a dialog page such as PSREDialog the cast gives null and
        // the hiding loop is skipped.
        PaneBase pane = page as PaneBase;
        if (pane != null && pane.Dialogs != null)
        {
            foreach (PaneDialogBase d in pane.Dialogs.Values) d.Visible = false;
        }
        // Manager is set last, after the page is shown and its dialogs are hidden.
        page.Manager = m;
        return host;
    }

    static void Type(TextBox box, string text, Control next)
    {
        box.Focus();
        box.Text = text;
        next.Focus();
    }

    [Fact]
    public void FormattingPerSymbologyInBasicAndAdvancedViewReachesTheReader()
    {
        DataFormattingPane pane = new DataFormattingPane();
        using (Connected c = new Connected())
        using (Host(pane, c.Manager))
        {
            string[] controls = { "dataFormattingSettingsDataMatrix", "dataFormattingSettingsQRCode", "dataFormattingSettings1DBarcode" };
            for (int i = 0; i < 3; i++)
            {
                pane.TabPage = i;
                Control s = Find<Control>(pane, controls[i]);
                TextBox lead = Find<TextBox>(s, "textBoxLeadingText"), start = Find<TextBox>(s, "textBoxStartPosition");
                // Leading text stays disabled until Enabled is checked, and the start position
                // field appears only once Advanced is on.
                Assert.False(lead.Enabled);
                Find<CheckBox>(s, "checkBoxEnabled").Checked = true;
                Assert.True(lead.Enabled);
                Assert.False(start.Visible);
                pane.Advanced = true;
                Assert.True(start.Visible);
                Type(lead, "<" + i, start);
                // A start position of 0 reads 1 after focus leaves the field, so 0 is raised to 1,
                // and 1 is what the reader must hold.
                Type(start, "0", lead);
                Assert.Equal("1", start.Text);
                pane.Advanced = false;
                string prefix = Symbologies[i] + "/Data Formatting/";
                c.Holds(prefix + "Enabled", "true");
                c.Holds(prefix + "Leading text", "<" + i);
                c.Holds(prefix + "Start position", "1");
            }
            // Tab 3 holds the decoder-wide settings. With Advanced back to false the code
            // separator is hidden, and the header goes to /Decoder/Data Formatting/Header.
            pane.TabPage = 3;
            Assert.False(Find<TextBox>(pane, "textBoxCodeSeparator").Visible);
            Type(Find<TextBox>(pane, "textBoxHeader"), "HDR", Find<TextBox>(pane, "textBoxFooter"));
            c.Holds("/Decoder/Data Formatting/Header", "HDR");
        }
    }

    [Fact]
    public void PsreDialogSendsPendingChangesPerSymbologyWhenHidden()
    {
        PSREDialog dialog = new PSREDialog();
        using (Connected c = new Connected())
        using (Host(dialog, c.Manager))
        {
            // Hosting alone must leave the dialog active.
            Assert.True(dialog.Active);
            string[] containers = { "psreContainerDM", "psreContainerQR", "psreContainer1D", "psreContainerDecoder" };
            for (int i = 0; i < 4; i++)
            {
                dialog.TabPage = i;
                Control s = Find<Control>(dialog, containers[i]);
                Find<CheckBox>(s, "checkBoxEnabled").Checked = true;
                Find<TextBox>(s, "textBoxProductString").Text = "P" + i;
            }
            // The decoder's Enabled, from the last tab, already reaches the reader while the
            // dialog is shown. The QR product string is still empty there, so typed text is held
            // until the dialog is hidden.
            c.Holds("/Decoder/PSRE/Enabled", "true");
            Assert.Equal("", c.Reader.GetValue(0, "/QR/PSRE/Product string"));
            // Hiding the dialog must send the pending changes of all four tabs, not only the
            // current one.
            dialog.Visible = false;
            for (int i = 0; i < 4; i++)
            {
                c.Holds(Symbologies[i] + "/PSRE/Enabled", "true");
                c.Holds(Symbologies[i] + "/PSRE/Product string", "P" + i);
            }
        }
    }

    [Fact]
    public void ValidationPerSymbologyReachesTheReaderAndRefusesABadStartPosition()
    {
        DataValidationPane pane = new DataValidationPane();
        using (Connected c = new Connected())
        using (Host(pane, c.Manager))
        {
            string[] controls = { "validationSettingsDataMatrix", "validationSettingsQRCode", "validationSettingsUPC" };
            for (int i = 0; i < 3; i++)
            {
                pane.TabPage = i;
                Control s = Find<Control>(pane, controls[i]);
                Find<RadioButton>(s, "radioButtonMSV").Checked = true;
                TextBox match = Find<TextBox>(s, "textBoxMSVMatchString"), start = Find<TextBox>(s, "textBoxMSVStartPosition");
                Type(match, "ABC" + i, start);
                // -1 reads 0 after focus leaves, so the match start position is kept at 0 or
                // above, and 0 is what the reader gets.
                Type(start, "-1", match);
                Assert.Equal("0", start.Text);
                // Choosing index 1 in the ISO list must store the number 1 on the reader.
                Find<ComboBox>(s, "comboBoxIso").SelectedIndex = 1;
                string prefix = Symbologies[i] + "/Data Validation/";
                c.Holds(prefix + "Match String Validation/Enabled", "true");
                c.Holds(prefix + "Match String Validation/Match string", "ABC" + i);
                c.Holds(prefix + "ISO validation type", "1");
                c.Holds(prefix + "Match String Validation/Start position", "0");
            }
        }
    }

    [Fact]
    public void CutCopyAndPasteActOnTheFocusedFieldOnly()
    {
        DataValidationPane validation = new DataValidationPane();
        DataFormattingPane formatting = new DataFormattingPane();
        using (Connected c = new Connected())
        {
            using (Host(validation, c.Manager))
            {
                TextBox pattern = Find<TextBox>(validation, "textBoxPattern"), match = Find<TextBox>(validation, "textBoxMSVMatchString");
                // pattern also holds a full selection, so the checks show that Cut, Copy and Paste
                // use only the focused box.
                pattern.Text = "keep";
                pattern.SelectAll();
                match.Focus();
                match.Text = "cut me";
                match.SelectAll();
                // match has focus, so it is cut to empty, and pattern keeps its selected text.
                validation.Cut();
                Assert.Equal("", match.Text);
                Assert.Equal("keep", pattern.Text);
                Assert.Equal("cut me", Clipboard.GetText());
                validation.Paste();
                Assert.Equal("cut me", match.Text);
                // pattern gets focus before match's text is selected, so Copy takes pattern's
                // selection, keep.
                pattern.Focus();
                pattern.SelectAll();
                match.SelectAll();
                validation.Copy();
                Assert.Equal("keep", Clipboard.GetText());
            }
            using (Host(formatting, c.Manager))
            {
                formatting.TabPage = 3;
                TextBox header = Find<TextBox>(formatting, "textBoxHeader"), footer = Find<TextBox>(formatting, "textBoxFooter");
                header.Text = "head";
                header.SelectAll();
                footer.Focus();
                // The clipboard still holds keep from the validation pane. The footer has focus,
                // so the paste lands there and not in the selected header.
                formatting.Paste();
                Assert.Equal("keep", footer.Text);
                // Selecting the first 3 characters of keep copies kee.
                footer.Select(0, 3);
                formatting.Copy();
                Assert.Equal("kee", Clipboard.GetText());
                footer.SelectAll();
                formatting.Cut();
                Assert.Equal("", footer.Text);
                Assert.Equal("head", header.Text);
            }
        }
    }

    [Fact]
    public void FieldsOfAbsentParametersStayHidden()
    {
        DataFormattingSettings s = new DataFormattingSettings();
        using (Connected c = new Connected())
        using (Form host = new Form())
        {
            host.Controls.Add(s);
            host.Show();
            s.Advanced = true;
            // Advanced is set first, so the hidden fields are not just basic view hiding advanced
            // ones. The path /Nothing matches no parameter, so GetParameter returns none and every
            // child control stays hidden.
            s.Init(c.Manager.SetupContainer.MainSetup, "/Nothing", c.Manager);
            Assert.Equal(0, s.GetParameter().Count);
            foreach (Control f in s.Controls) Assert.False(f.Visible);
        }
    }
}
