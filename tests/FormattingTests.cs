using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using Xunit;

public class FormattingTests
{
    static readonly string[] Symbologies = { "/Data Matrix", "/QR", "/1D Barcode", "/Decoder" };

    class Recorder : ManagerBase
    {
        public Dictionary<string, string> Sent = new Dictionary<string, string>();
        protected override void TransmitParameter(ParameterTree tree, ContentParameter p) { Sent[p.ParameterPathIdentifier] = p.ValueString; }
    }

    static Recorder Connect()
    {
        Recorder m = new Recorder();
        m.SetupContainer = SetupContainer.Parse(File.ReadAllText("reader.xml"));
        return m;
    }

    static string ReaderValue(Recorder m, string path)
    {
        string v;
        return m.Sent.TryGetValue(path, out v) ? v : null;
    }

    static T Find<T>(Control c, string name) where T : Control
    {
        return (T)c.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// Shows the pane as the main window does: in a shown form, its dialogs hidden.
    /// </summary>
    static Form Host(PaneBase pane, ManagerBase m)
    {
        Form host = new Form();
        host.Controls.Add(pane);
        host.Show();
        if (pane.Dialogs != null)
        {
            foreach (PaneDialogBase d in pane.Dialogs.Values) d.Visible = false;
        }
        pane.Manager = m;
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
        Recorder m = Connect();
        DataFormattingPane pane = new DataFormattingPane();
        using (Host(pane, m))
        {
            string[] controls = { "dataFormattingSettingsDataMatrix", "dataFormattingSettingsQRCode", "dataFormattingSettings1DBarcode" };
            for (int i = 0; i < 3; i++)
            {
                pane.TabPage = i;
                Control s = Find<Control>(pane, controls[i]);
                TextBox lead = Find<TextBox>(s, "textBoxLeadingText"), start = Find<TextBox>(s, "textBoxStartPosition");
                Assert.False(lead.Enabled);
                Find<CheckBox>(s, "checkBoxEnabled").Checked = true;
                Assert.True(lead.Enabled);
                Assert.False(start.Visible);
                pane.Advanced = true;
                Assert.True(start.Visible);
                Type(lead, "<" + i, start);
                Type(start, "0", lead);
                Assert.Equal("1", start.Text);
                pane.Advanced = false;
                string prefix = Symbologies[i] + "/Data Formatting/";
                Assert.Equal("true", ReaderValue(m, prefix + "Enabled"));
                Assert.Equal("<" + i, ReaderValue(m, prefix + "Leading text"));
                Assert.Null(ReaderValue(m, prefix + "Start position"));
            }
            pane.TabPage = 3;
            TextBox header = Find<TextBox>(pane, "textBoxHeader");
            Assert.False(Find<TextBox>(pane, "textBoxCodeSeparator").Visible);
            Type(header, "HDR", Find<TextBox>(pane, "textBoxFooter"));
            Assert.Equal("HDR", ReaderValue(m, "/Decoder/Data Formatting/Header"));
        }
    }

    [Fact]
    public void PsreDialogSendsPendingChangesPerSymbologyWhenHidden()
    {
        Recorder m = Connect();
        PSREDialog dialog = new PSREDialog();
        using (Form host = new Form())
        {
            host.Controls.Add(dialog);
            host.Show();
            dialog.Manager = m;
            Assert.True(dialog.Active);
            string[] containers = { "psreContainerDM", "psreContainerQR", "psreContainer1D", "psreContainerDecoder" };
            for (int i = 0; i < 4; i++)
            {
                dialog.TabPage = i;
                Control c = Find<Control>(dialog, containers[i]);
                Find<CheckBox>(c, "checkBoxEnabled").Checked = true;
                Find<TextBox>(c, "textBoxProductString").Text = "P" + i;
            }
            Assert.Null(ReaderValue(m, "/QR/PSRE/Product string"));
            dialog.Visible = false;
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal("true", ReaderValue(m, Symbologies[i] + "/PSRE/Enabled"));
                Assert.Equal("P" + i, ReaderValue(m, Symbologies[i] + "/PSRE/Product string"));
            }
        }
    }

    [Fact]
    public void ValidationPerSymbologyReachesTheReaderAndRefusesABadStartPosition()
    {
        Recorder m = Connect();
        DataValidationPane pane = new DataValidationPane();
        using (Host(pane, m))
        {
            string[] controls = { "validationSettingsDataMatrix", "validationSettingsQRCode", "validationSettingsUPC" };
            for (int i = 0; i < 3; i++)
            {
                pane.TabPage = i;
                Control s = Find<Control>(pane, controls[i]);
                string prefix = Symbologies[i] + "/Data Validation/";
                Find<RadioButton>(s, "radioButtonMSV").Checked = true;
                TextBox match = Find<TextBox>(s, "textBoxMSVMatchString"), start = Find<TextBox>(s, "textBoxMSVStartPosition");
                Type(match, "ABC" + i, start);
                Type(start, "-1", match);
                Assert.Equal("0", start.Text);
                Find<ComboBox>(s, "comboBoxIso").SelectedIndex = 1;
                Assert.Equal("true", ReaderValue(m, prefix + "Match String Validation/Enabled"));
                Assert.Equal("ABC" + i, ReaderValue(m, prefix + "Match String Validation/Match string"));
                Assert.Null(ReaderValue(m, prefix + "Match String Validation/Start position"));
                Assert.Equal("1", ReaderValue(m, prefix + "ISO validation type"));
            }
        }
    }

    [Fact]
    public void CutCopyAndPasteActOnTheFocusedFieldOnly()
    {
        Recorder m = Connect();
        DataValidationPane validation = new DataValidationPane();
        using (Host(validation, m))
        {
            TextBox pattern = Find<TextBox>(validation, "textBoxPattern"), match = Find<TextBox>(validation, "textBoxMSVMatchString");
            pattern.Text = "keep";
            pattern.SelectAll();
            match.Focus();
            match.Text = "cut me";
            match.SelectAll();
            validation.Cut();
            Assert.Equal("", match.Text);
            Assert.Equal("keep", pattern.Text);
            Assert.Equal("cut me", Clipboard.GetText());
            validation.Paste();
            Assert.Equal("cut me", match.Text);
            pattern.Focus();
            pattern.SelectAll();
            match.SelectAll();
            validation.Copy();
            Assert.Equal("keep", Clipboard.GetText());
        }
        DataFormattingPane formatting = new DataFormattingPane();
        using (Host(formatting, m))
        {
            formatting.TabPage = 3;
            TextBox header = Find<TextBox>(formatting, "textBoxHeader"), footer = Find<TextBox>(formatting, "textBoxFooter");
            header.Text = "head";
            header.SelectAll();
            footer.Focus();
            formatting.Paste();
            Assert.Equal("keep", footer.Text);
            footer.Select(0, 3);
            formatting.Copy();
            Assert.Equal("kee", Clipboard.GetText());
            footer.SelectAll();
            formatting.Cut();
            Assert.Equal("", footer.Text);
            Assert.Equal("head", header.Text);
        }
    }

    [Fact]
    public void FieldsOfAbsentParametersStayHidden()
    {
        Recorder m = Connect();
        DataFormattingSettings s = new DataFormattingSettings();
        using (Form host = new Form())
        {
            host.Controls.Add(s);
            host.Show();
            s.Advanced = true;
            s.Init(m.SetupContainer.MainSetup, "/Nothing", m);
            Assert.Equal(0, s.GetParameter().Count);
            foreach (Control c in s.Controls) Assert.False(c.Visible);
        }
    }
}
