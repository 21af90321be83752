/*
 * Exercises the process monitor pane hosted in a plain form, with a DynamicGuiManager connected to
 * a ReaderDevice through Connect. Tests trigger reads through the manager, then check the pane's
 * labels, history box and picture boxes and the reader's MonitorOn state. When the pane is bound
 * is part of each case: before the reads when the monitor must run to log them, or after a
 * reconnect when it should show statistics the reader already holds.
 */
extern alias ReaderStub;
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using ReaderStub::ReaderStandIn;
using Xunit;
using static TestReader;

/// <summary>
/// The process monitor pane bound to a manager connected to the reader stand-in.
/// </summary>
public class ProcessMonitorTests : IDisposable
{
    ReaderDevice mReader = new ReaderDevice();
    DynamicGuiManager mManager;
    Form mHost = new Form();
    ProcessMonitorPane mPane = new ProcessMonitorPane();

    public ProcessMonitorTests()
    {
        StartReader(mReader);
        mHost.Controls.Add(mPane);
        mHost.Show();
        // The context is set before the manager is created and connected, on the thread that owns
        // the pane.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        mManager = new DynamicGuiManager();
        Connect();
    }

    public void Dispose()
    {
        // The pane is detached before its host, which owns and disposes it, and before the reader
        // stops.
        mPane.Manager = null;
        mHost.Dispose();
        mReader.Stop();
    }

    /// <summary>(Re)connects, which fetches the reader's statistics.</summary>
    void Connect()
    {
        // Run executes the worker, and a null result is taken as success.
        Assert.Null(Run(mManager.GetConnectWorker("localhost", mReader.Port)));
    }

    T Find<T>(string name) where T : Control
    {
        // This returns the first match in the pane's whole control tree and throws
        // IndexOutOfRangeException when there is none.
        return (T)mPane.Controls.Find(name, true)[0];
    }

    string Text(string label)
    {
        return Find<Label>(label).Text;
    }

    /// <summary>Presses the reader's trigger; "All reads" first makes it keep each image.</summary>
    void Read(int times, bool keepImages = false)
    {
        if (keepImages) ((EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Image storage/Image type"]).Value = 2;
        for (int i = 0; i < times; i++) mManager.Trigger(true);
    }

    /// <summary>Clicks Start/Stop and waits until the reader has answered.</summary>
    void StartStop()
    {
        bool changed = false;
        mManager.ProcessMonitorStateChanged += delegate { changed = true; };
        Button button = Find<Button>("buttonStartStopProcessMonitor");
        button.PerformClick();
        // The wait needs both the state event and the button being usable again.
        WaitUntil(() => changed && button.Enabled);
    }

    [Fact]
    public void StartsAndStopsTheMonitor()
    {
        mPane.Manager = mManager;
        Button button = Find<Button>("buttonStartStopProcessMonitor");
        button.PerformClick();
        // The button stays disabled until the reader has answered the start.
        Assert.False(button.Enabled);
        WaitUntil(() => button.Enabled);
        Assert.True(mReader.MonitorOn);
        Assert.Equal(UIResources.GetString("btnStopLogging"), button.Text);
        // Clearing statistics is unavailable while the monitor runs.
        Assert.False(Find<Button>("buttonClearStatistics").Enabled);

        StartStop();
        Assert.False(mReader.MonitorOn);
        Assert.Equal(UIResources.GetString("btnStartLogging"), button.Text);
        Assert.True(Find<Button>("buttonClearStatistics").Enabled);
    }

    [Fact]
    public void ReadsArriveAndStatisticsCountThem()
    {
        mPane.Manager = mManager;
        StartStop();
        Read(2);
        RichTextBox history = Find<RichTextBox>("richTextBoxReadResultHistory");
        // The percentage label uses the current culture's number format with two decimals, for
        // example 100.00%.
        WaitUntil(() => Text("labelPercentageReadNo") == 100.0.ToString("F") + "%");
        Assert.Equal("Data Matrix 1\nData Matrix 2\n", history.Text);
        Assert.Equal("2", Text("labelTotalTriggersNo"));
        Assert.Equal("2", Text("labelTotalReadsNo"));
        Assert.Equal("0", Text("labelTotalNoReadsNo"));
    }

    [Fact]
    public void ShowsTheReadersStatisticsAndFetchesABufferedImage()
    {
        // Both reads happen with the pane unbound, and reconnecting fetches the statistics the
        // pane then shows.
        Read(2, true);
        Connect();
        mPane.Manager = mManager;
        Assert.Equal("2", Text("labelTotalReadsNo"));
        // Slots count from 0, so two kept images fill slots 0 and 1 and pictureBox2 stays empty.
        Assert.NotNull(Find<PictureBox>("pictureBox1").Image);
        Assert.Null(Find<PictureBox>("pictureBox2").Image);

        BufferedImageEventArgs arrived = null;
        mManager.BufferedImageArrived += delegate(object sender, BufferedImageEventArgs e) { arrived = e; };
        // Saving fetches a buffered image, which must raise BufferedImageArrived with a 320×120
        // image.
        Find<Button>("buttonSaveImagesToDisk").PerformClick();
        WaitUntil(() => arrived != null);
        Assert.Equal(new Size(320, 120), arrived.Image.Size);
    }

    [Fact]
    public void DeletesStatisticsAndImageSlots()
    {
        Read(1, true);
        Connect();
        mPane.Manager = mManager;
        Assert.Equal("1", Text("labelTotalReadsNo"));

        Find<Button>("buttonClearStatistics").PerformClick();
        // The label drops to 0 at once, and the manager's statistics follow after the reader
        // answers.
        Assert.Equal("0", Text("labelTotalReadsNo"));
        WaitUntil(() => mManager.SetupContainer.StatusContainer.Statistics.ReadStats.GoodReads == 0);

        Find<Button>("buttonClearImageBuffer").PerformClick();
        Assert.Null(Find<PictureBox>("pictureBox0").Image);
        Assert.False(Find<Panel>("panelSaveImagesToDisk").Enabled);
        WaitUntil(() => !mManager.SetupContainer.StatusContainer.Statistics.Contains(0));
        // Slot 0 must be gone on the reader too, so fetching it returns an error that mentions an
        // empty slot.
        Assert.Contains("empty slot", Run(mManager.GetBufferedImageWorker(0)));
    }

    [Fact]
    public void CutsAndCopiesFromTheHistory()
    {
        mPane.Manager = mManager;
        StartStop();
        Read(2);
        RichTextBox history = Find<RichTextBox>("richTextBoxReadResultHistory");
        // Three lines means two reads plus the empty line after the final newline.
        WaitUntil(() => history.Lines.Length == 3);
        history.Select(0, "Data Matrix 1\n".Length);
        mPane.Copy();
        Assert.Equal("Data Matrix 1\n", Clipboard.GetText());
        Assert.Equal("Data Matrix 1\nData Matrix 2\n", history.Text);

        mPane.Cut();
        Assert.Equal("Data Matrix 1\n", Clipboard.GetText());
        Assert.Equal("Data Matrix 2\n", history.Text);
        Read(1);
        // The numbering continues at 3 after the cut.
        WaitUntil(() => history.Text == "Data Matrix 2\nData Matrix 3\n");
    }

    [Fact]
    public void ATurnOnThatFailsLeavesThePaneStopped()
    {
        mPane.Manager = mManager;
        mManager.Disconnect();
        // While disconnected, the start attempt fails and the button must keep its Start text.
        StartStop();
        Assert.Equal(UIResources.GetString("btnStartLogging"), Find<Button>("buttonStartStopProcessMonitor").Text);
        // So the next click turns it on, not off.
        Connect();
        StartStop();
        Assert.True(mReader.MonitorOn);
    }
}
