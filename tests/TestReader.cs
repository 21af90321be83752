extern alias ReaderStub;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UIBase;
using ReaderStub::ReaderStandIn;
using Xunit;

/// <summary>What the tests share: the reader stand-in, a manager connected to it, workers run to their end, waits.</summary>
static class TestReader
{
    /// <summary>Starts the stand-in (a new one by default) on a free port; a fresh power-on file unless one is set.</summary>
    public static ReaderDevice StartReader(ReaderDevice reader = null)
    {
        reader = reader ?? new ReaderDevice();
        reader.PowerOnFile = reader.PowerOnFile ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        reader.Start(0);
        return reader;
    }

    /// <summary>A manager connected to the reader; with ui, its events are posted to this thread's message loop.</summary>
    public static DynamicGuiManager Connect(ReaderDevice reader, bool ui = true)
    {
        SynchronizationContext.SetSynchronizationContext(ui ? new WindowsFormsSynchronizationContext() : null);
        DynamicGuiManager m = new DynamicGuiManager();
        Assert.Null(Run(m.GetConnectWorker("localhost", reader.Port)));
        Assert.True(m.Connected);
        return m;
    }

    /// <summary>Runs a worker to its end; gives its failure message, null when it completed.</summary>
    public static string Run(ManagerBase.WorkerThreadBase worker)
    {
        string error = null;
        worker.Failed += delegate(object sender, TaskMessageArgs e) { error = e.Message; };
        worker.StartWorker();
        worker.WaitForFinish();
        return error;
    }

    public static void WaitUntil(Func<bool> condition)
    {
        for (int i = 0; i < 400 && !condition(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Assert.True(condition());
    }

    public static T Find<T>(Control c, string name) where T : Control
    {
        return (T)c.Controls.Find(name, true)[0];
    }

    /// <summary>Raises a control's event as the user's key, mouse or focus change would (e.g. "KeyUp").</summary>
    public static void Raise(Control c, string name, EventArgs e)
    {
        c.GetType().GetMethod("On" + name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null).Invoke(c, new object[] { e });
    }
}
