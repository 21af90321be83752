/*
 * Connects a DynamicGuiManager to an in-process ReaderDevice over TCP on localhost and checks the
 * traffic in both directions. StartReader, Connect, Run and WaitUntil come from TestReader. The
 * tests read Run's result as an error message, with null meaning success. They cover fetching
 * every setup on connect, following values the reader changes, noticing the reader stop, sending a
 * dialog change, apply and default across a restart, a configuration file round trip and a failed
 * connect.
 */
extern alias ReaderStub;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using ReaderStub::ReaderStandIn;
using Xunit;
using static TestReader;

public class ConnectionTests
{
    const string Min = "/1D Barcode/Decoder/Code 128/Code size min";
    const string Licenses = "/Info/Software/Enabled licenses";

    [Fact]
    public void ConnectsReadsEverySetupFollowsTheReaderAndSeesItGo()
    {
        ReaderDevice reader = StartReader(new ReaderDevice { DeviceId = "19" });
        DynamicGuiManager m = Connect(reader, false);
        // Connect must have fetched exactly four setups, and every parameter's text must equal
        // what the reader holds for that setup id and path.
        Assert.Equal(4, new System.Collections.Generic.List<SetupTree>(m.SetupContainer.AllSetups).Count);
        foreach (SetupTree s in m.SetupContainer.AllSetups)
        {
            foreach (ContentParameter p in s.ContentDataObjects)
            {
                Assert.Equal(reader.GetValue(s.Id, p.ParameterPathIdentifier), p.ValueString);
            }
        }
        Assert.Equal("19", m.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"].ValueString);

        ContentParameter licenses = m.SetupContainer.MainSetup.ContentDataObjects[Licenses];
        // The reader changes the value without the manager asking, so the manager's copy is polled
        // for until it catches up rather than read once.
        reader.SetValue(0, Licenses, "DPM_IDMax");
        WaitUntil(() => licenses.ValueString == "DPM_IDMax");

        bool dropped = false;
        // The handler is attached before Stop so the event cannot be missed; the wait needs both
        // the event and Connected turning false.
        m.Disconnected += delegate { dropped = true; };
        reader.Stop();
        WaitUntil(() => dropped && !m.Connected);
    }

    [Fact]
    public void ChangeInDialogReachesTheReader()
    {
        ReaderDevice reader = StartReader();
        DynamicGuiManager m = Connect(reader, false);
        // The form and dialog are disposed when the using block ends. The reader check below
        // depends on the checkbox change having gone out before that.
        using (Form host = new Form())
        {
            Code128Dialog dialog = new Code128Dialog();
            host.Controls.Add(dialog);
            host.Show();
            dialog.Manager = m;
            Find<CheckBox>(dialog, "checkBoxAny").Checked = true;
        }
        // The value went out first on the same connection, so the read gives it back.
        Assert.Null(Run(m.GetGetOneWorker("/1D Barcode/Decoder/Code 128/Any")));
        Assert.Equal("true", reader.GetValue(0, "/1D Barcode/Decoder/Code 128/Any"));
        reader.Stop();
    }

    [Fact]
    public void ApplyKeepsValuesOverARestartAndDefaultRestoresThem()
    {
        // A unique name in the temp folder keeps runs from sharing power-on state; the same path
        // is given to the second reader and deleted at the end.
        string powerOn = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        ReaderDevice reader = StartReader(new ReaderDevice { PowerOnFile = powerOn });
        DynamicGuiManager m = Connect(reader, false);
        ((IntegerParameter)m.SetupContainer.MainSetup.ContentDataObjects[Min]).Value = 7;
        Assert.True(m.AnyParameterChanges);
        // Apply clears the pending-change flag. The reader is then stopped and a new one started
        // on the same PowerOnFile to show that 7 survived.
        Assert.Null(Run(m.GetApplyWorker()));
        Assert.False(m.AnyParameterChanges);
        reader.Stop();

        reader = StartReader(new ReaderDevice { PowerOnFile = powerOn });
        m = Connect(reader, false);
        IntegerParameter min = (IntegerParameter)m.SetupContainer.MainSetup.ContentDataObjects[Min];
        Assert.Equal(7, min.Value);
        Assert.Null(Run(m.GetDefaultWorker("")));
        // After the default worker, the minimum reads 1 both in the manager and on the reader, so
        // the restore reached both sides.
        Assert.Equal(1, min.Value);
        Assert.Equal("1", reader.GetValue(0, Min));
        reader.Stop();
        File.Delete(powerOn);
    }

    [Fact]
    public void ConfigurationFileRestoresTheValuesItHolds()
    {
        ReaderDevice reader = StartReader();
        DynamicGuiManager m = Connect(reader, false);
        IntegerParameter min = (IntegerParameter)m.SetupContainer.MainSetup.ContentDataObjects[Min];
        TextParameter info = (TextParameter)m.SetupContainer.MainSetup.ContentDataObjects["/Decoder/Learned info"];
        IntegerParameter gain = (IntegerParameter)m.SetupContainer.GetSetup(2).ContentDataObjects["/Camera/IT5k Gain"];
        min.Value = 7;
        // A tab, a newline and a backslash are the characters that separate fields and lines in
        // the saved file, so the round trip checks they come back unchanged.
        info.Value = "a\tb\nc\\";
        gain.Value = 9;
        string file = Path.GetTempFileName();
        Assert.Null(Run(m.GetSaveConfigWorker(file, false)));
        // Each saved line holds the setup id, path and value separated by tabs; here setup 2's
        // gain of 9.
        Assert.Contains("2\t/Camera/IT5k Gain\t9", File.ReadAllLines(file));

        // All three values are changed first so that opening the file really has to restore them.
        // For setup 2 the check is on the reader, which shows the opened value was sent.
        min.Value = 9;
        info.Value = "x";
        gain.Value = 1;
        Assert.Null(Run(m.GetOpenConfigWorker(file)));
        Assert.Equal(7, min.Value);
        Assert.Equal("a\tb\nc\\", info.Value);
        Assert.Equal("9", reader.GetValue(2, "/Camera/IT5k Gain"));
        reader.Stop();
        File.Delete(file);
    }

    [Fact]
    public void ConnectingWhereNothingListensFails()
    {
        // Binding port 0 lets the OS pick a free port; stopping the listener right away leaves
        // that port with nothing listening for the connect attempt.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        // Clears any context left on this thread, such as the Windows Forms one that
        // MainWindowTests installs in Open.
        SynchronizationContext.SetSynchronizationContext(null);
        DynamicGuiManager m = new DynamicGuiManager();
        string error = Run(m.GetConnectWorker("localhost", port));
        Assert.False(string.IsNullOrEmpty(error));
        Assert.False(m.Connected);
    }
}
