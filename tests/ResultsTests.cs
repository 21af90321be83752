extern alias ReaderStub;
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using ReaderStub::ReaderStandIn;
using Xunit;
using static TestReader;

public class ResultsTests : IDisposable
{
    ReaderDevice reader = new ReaderDevice();
    /// <summary>
    /// Assigned in the constructor from Connect, which installs a
    /// WindowsFormsSynchronizationContext before creating the manager.
    /// </summary>
    DynamicGuiManager m;
    Form host = new Form();
    ResultsPane pane = new ResultsPane();
    RAResultsPane ra = new RAResultsPane();
    Viewer viewer;
    DataGridView grid;

    /// <summary>
    /// The stand-in on a free port and both panes in a shown form, bound to a connected manager
    /// and joined as the main window joins them.
    /// </summary>
    public ResultsTests()
    {
        StartReader(reader);
        m = Connect(reader);
        host.Size = new Size(800, 700);
        pane.Dock = DockStyle.Fill;
        ra.Dock = DockStyle.Right;
        host.Controls.Add(pane);
        host.Controls.Add(ra);
        host.Show();
        pane.Manager = m;
        // Without this link the RA pane never receives a result, so pictureBoxValid,
        // pictureBoxInvalid and textBoxConcatenatedUID would never change and the second test's
        // checks on them would fail.
        pane.ImageHistoryChanged += (sender, e) => ra.DoCurrentCode(e.Result);
        // Looked up once by their designer names; every test reads the displayed image and the
        // history rows through these two fields.
        viewer = Find<Viewer>(pane, "viewer");
        grid = Find<DataGridView>(pane, "dataGridResultHistory");
    }

    public void Dispose()
    {
        host.Dispose();
        m.Disconnect();
        reader.Stop();
    }

    /// <summary>
    /// rows is the expected total in the history, not an increment, so a second trigger in the same
    /// test passes 2. The wait also needs an image, so it fails when image transfer is off.
    /// </summary>
    void Trigger(int rows)
    {
        m.Trigger(true);
        m.Trigger(false);
        WaitUntil(() => grid.Rows.Count == rows && viewer.Image != null);
    }

    /// <summary>
    /// Writes through the main setup's data object for that path. Where the reader must hold the
    /// value before a trigger, callers poll reader.GetValue afterwards, as the second test does.
    /// </summary>
    void Set(string path, string value)
    {
        m.SetupContainer.MainSetup.ContentDataObjects[path].SetValueString(value, false);
    }

    /// <summary>Whether the picture is the one in front in its panel (all sit on one spot).</summary>
    bool InFront(string picture)
    {
        Control c = Find<Control>(ra, picture);
        // Index 0 in a parent's control collection is the top of the z-order, so this is true only
        // for the picture brought to the front.
        return c.Parent.Controls.GetChildIndex(c) == 0;
    }

    [Fact]
    public void TriggerListsTheReadAndShowsItsImageWithTheOverlay()
    {
        // The cast fails the test if the first dialog is of any other type. The dialog is bound to
        // the manager so it rates the image that the trigger brings.
        ImageQualityDialog quality = (ImageQualityDialog)new System.Collections.ArrayList(pane.Dialogs.Values)[0];
        quality.Manager = m;
        Trigger(1);
        Assert.Equal("Data Matrix 1", grid.Rows[0].Cells[1].Value);
        // The timestamp cell must parse and fall between one minute before and one second after
        // the assertion runs.
        Assert.InRange(DateTime.Parse((string)grid.Rows[0].Cells[2].Value), DateTime.Now.AddMinutes(-1), DateTime.Now.AddSeconds(1));
        Assert.Equal("Data Matrix 1", Find<Label>(pane, "labelCode").Text);

        SvgData overlay = ((SvgOverlayPicutreBox)viewer.PictureBox).SvgOverlay;
        SvgGroup outline = (SvgGroup)overlay.Groups[0];
        // The first overlay group is the outline around the code, drawn as four lines.
        Assert.Equal(4, outline.Lines.Count);
        // The text is drawn inside the outline.
        SvgLine top = (SvgLine)outline.Lines[0], right = (SvgLine)outline.Lines[1];
        Bitmap image = new Bitmap(viewer.Image);
        bool ink = false;
        // Scans one row at the vertical middle of the right edge, from the top line's start x up
        // to the right line's start x. A pixel counts as ink when its red value is below 128. For
        // example, with top.X1 = 100, right.X1 = 220 and the right edge running from y 50 to 150,
        // pixels x = 100 to 219 are read at y = 100.
        for (int x = (int)top.X1; x < (int)right.X1; x++) ink |= image.GetPixel(x, (int)((right.Y1 + right.Y2) / 2)).R < 128;
        Assert.True(ink);

        // The pane's dialog rates the image: mostly white, black text.
        Assert.InRange(int.Parse(Find<Label>(quality, "labelBrightnessVal").Text), 200, 255);
        Assert.InRange(int.Parse(Find<Label>(quality, "labelContrastVal").Text), 200, 255);
    }

    [Fact]
    public void TwoTriggersListNewestFirstAndARowShowsItsReadAgain()
    {
        // The tool asks for each image, and the reader checks each code against a pattern.
        Set("/Communication/Active image transfer", "false");
        Set("/Data Matrix/Data Validation/Pattern match", "true");
        // A pattern ending in 1: the first read, Data Matrix 1, passes and the second, Data Matrix
        // 2, fails. pictureBoxValid and pictureBoxInvalid check this below.
        Set("/Data Matrix/Data Validation/Match pattern", "1$");
        WaitUntil(() => reader.GetValue(0, "/Data Matrix/Data Validation/Match pattern") == "1$");
        Trigger(1);
        // Kept so that Assert.Same can show that reselecting the older row brings back this very
        // Image object.
        Image first = viewer.Image;
        Trigger(2);
        Assert.Equal("Data Matrix 2", grid.Rows[0].Cells[1].Value);
        Assert.Equal("Data Matrix 1", grid.Rows[1].Cells[1].Value);
        Assert.True(InFront("pictureBoxInvalid"));

        // Setting CurrentCell selects the older row. The pane then shows that read again and,
        // through the handler wired in the constructor, hands it to the RA pane.
        grid.CurrentCell = grid.Rows[1].Cells[1];
        Assert.Equal("Data Matrix 1", Find<Label>(pane, "labelCode").Text);
        Assert.Same(first, viewer.Image);
        Assert.True(InFront("pictureBoxValid"));
        Assert.Equal("1$", Find<TextBox>(ra, "textBoxConcatenatedUID").Text);
    }

    [Fact]
    public void ZoomStopsAtItsLargestAndSmallestStep()
    {
        Trigger(1);
        // Four zoom-ins reach the largest step, eight times the 320-pixel width that the asserts
        // expect, and zoom-in is then disabled.
        for (int i = 0; i < 4; i++) pane.ZoomIn(new Point(-1, -1));
        Assert.False(pane.ZIEnabled);
        Assert.Equal(320 * 8, viewer.PictureBox.Width);
        // Seven zoom-outs from the largest step end at the smallest, an eighth of the width (40
        // pixels). There zoom-out is disabled and zoom-in is available again.
        for (int i = 0; i < 7; i++) pane.ZoomOut(new Point(-1, -1));
        Assert.False(pane.ZOEnabled);
        Assert.True(pane.ZIEnabled);
        Assert.Equal(320 / 8, viewer.PictureBox.Width);
    }

    [Fact]
    public void PresentationModeShowsTheOverlayAndTurnsImageTransferOff()
    {
        Set("/Communication/Interfaces/Input/Presentation mode", "true");
        // No trigger is sent. In presentation mode the overlay arrives on its own, with no image
        // and with the pane's transfer box cleared.
        WaitUntil(() => ((SvgOverlayPicutreBox)viewer.PictureBox).SvgOverlay != null);
        Assert.Null(viewer.Image);
        Assert.False(Find<CheckBox>(pane, "checkBoxTransferImage").Checked);
    }

    [Fact]
    public void LiveDisplayShowsFramesAndLocksTheHistory()
    {
        Find<CheckBox>(pane, "checkBoxLiveDisplayEnabled").Checked = true;
        WaitUntil(() => viewer.Image != null);
        // While live frames stream, the history grid is disabled, so no row can be selected.
        Assert.False(grid.Enabled);
    }

    [Fact]
    public void LearnButtonTeachesTheCodeInViewAndThenForgetsIt()
    {
        Button learn = Find<Button>(pane, "buttonXPLearnCode");
        learn.PerformClick();
        // PerformClick does nothing on a disabled button, so each wait also requires learn.Enabled
        // before the next click is sent.
        WaitUntil(() => learn.Enabled && ((EnumerationParameter)m.SetupContainer.MainSetup.ContentDataObjects["/Decoder/Learned symbology"]).ValueDescription == "Data Matrix");
        learn.PerformClick();
        WaitUntil(() => learn.Enabled && ((EnumerationParameter)m.SetupContainer.MainSetup.ContentDataObjects["/Decoder/Learned symbology"]).ValueDescription == "None");
    }

    [Fact]
    public void ClearHistoryEmptiesTheGrid()
    {
        Trigger(1);
        Find<Button>(pane, "buttonClearHistory").PerformClick();
        // Clearing empties the grid, blanks the code label and removes the image.
        Assert.Equal(0, grid.Rows.Count);
        Assert.Equal("", Find<Label>(pane, "labelCode").Text);
        Assert.Null(viewer.Image);
    }

    [Fact]
    public void WithImageTransferOffNoImageIsRequested()
    {
        // Turns off image transfer on both sides: the reader setting and the pane's check box. The
        // check box sends "Transfer and display images" = false, which the last assertion checks.
        Set("/Communication/Active image transfer", "false");
        Find<CheckBox>(pane, "checkBoxTransferImage").Checked = false;
        bool requested = false;
        // Set to true if the pane reports any progress, which an image download would cause.
        pane.ProgressChanged += delegate { requested = true; };
        m.Trigger(true);
        WaitUntil(() => grid.Rows.Count == 1);
        // After the row appears, the message loop is pumped for about 400 ms so that a late image
        // request would still have time to show.
        for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(20); }
        Assert.False(requested);
        Assert.Null(viewer.Image);
        // With no image, the viewer shows a blue background.
        Assert.Equal(Color.Blue, viewer.BackColor);
        Assert.Equal("false", reader.GetValue(0, "/Communication/Transfer and display images"));
    }

    [Fact]
    public void SetupButtonEnablesItsSetupAloneOnTheReader()
    {
        Find<Button>(pane, "buttonXP2").PerformClick();
        WaitUntil(() => reader.GetValue(1, "/Setup control/Enabled") == "true" && reader.GetValue(0, "/Setup control/Enabled") == "false");
        Assert.Equal("Setup 2", Find<Button>(pane, "buttonXP2").Text);
    }
}
