/*
 * Builds a manager from the setup description in reader.xml, with no reader connected, and binds a
 * Code128Dialog to it inside a shown form. It then checks the binding both ways. The code-size
 * controls take the parameter's range and value, and a checkbox writes its parameter and marks the
 * manager changed. Parameter changes move the track bar, an out-of-range value is refused, Enabled
 * drives visibility, and SetLanguage reloads captions.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Xunit;
using static TestReader;

public class Code128DialogTests
{
    const string Min = "/1D Barcode/Decoder/Code 128/Code size min";
    const string Enabled = "/1D Barcode/Decoder/Code 128/Enabled";

    static ManagerBase Manager()
    {
        // The path is relative, so reader.xml is read from the current directory when the test
        // runs.
        ManagerBase m = new ManagerBase();
        m.SetupContainer = SetupContainer.Parse(File.ReadAllText("reader.xml"));
        return m;
    }

    [Fact]
    public void ShowsRangesAndValuesAndWritesChanges()
    {
        ManagerBase m = Manager();
        // The same parameter object is later set directly, which shows that changes on the
        // parameter side reach the track bar.
        IntegerParameter min = (IntegerParameter)m.SetupContainer.MainSetup.ContentDataObjects[Min];
        using (Form host = new Form())
        {
            Code128Dialog dialog = new Code128Dialog();
            host.Controls.Add(dialog);
            host.Show();
            // Manager is assigned only after the dialog sits in a shown form, the same order Host
            // uses in FormattingTests.
            dialog.Manager = m;

            TrackBar bar = Find<TrackBar>(dialog, "trackBarCodeSizeMin");
            Assert.Equal(min.Min, bar.Minimum);
            Assert.Equal(min.Max, bar.Maximum);
            Assert.Equal(min.Value, bar.Value);
            Assert.Equal(min.ValueString, Find<TextBox>(dialog, "textBoxCodeSizeMinVal").Text);

            Find<CheckBox>(dialog, "checkBoxAny").Checked = true;
            Assert.True(((BooleanParameter)m.SetupContainer.MainSetup.ContentDataObjects["/1D Barcode/Decoder/Code 128/Any"]).Value);
            Assert.True(m.AnyParameterChanges);

            min.Value = 7;
            Assert.Equal(7, bar.Value);
            // Max + 1 is one past the allowed range, so the setter throws and the value stays at
            // the 7 set just before.
            Assert.Throws<ArgumentOutOfRangeException>(() => min.Value = min.Max + 1);
            Assert.Equal(7, min.Value);

            // Code size's Show names Code 128's Enabled: off hides the controls, on shows them.
            ((BooleanParameter)m.SetupContainer.MainSetup.ContentDataObjects[Enabled]).Value = false;
            Assert.False(bar.Visible);
            ((BooleanParameter)m.SetupContainer.MainSetup.ContentDataObjects[Enabled]).Value = true;
            Assert.True(bar.Visible);

            dialog.SetLanguage();
            // Only equality with UIResources is checked, so this holds in whichever language is
            // current; the NotNull below rules out both sides being null.
            Assert.Equal(UIResources.GetString("gbCodeSize"), Find<GroupBox>(dialog, "groupBoxCodeSize").Text);
            Assert.NotNull(UIResources.GetString("gbCodeSize"));
        }
    }
}
