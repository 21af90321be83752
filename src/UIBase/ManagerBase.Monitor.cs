using Cognex.GalnoRia.DataMan.Backend;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.UIBase
{
    /// <summary>
    /// The reader's process monitor and its statistics. Requests (see
    /// stubs/Reader/Reader.Monitor.cs): `SET /monitor` (body "on"/"off"), `GET /statistics` (body:
    /// StatusContainer's XML), `DELETE /statistics`, `DELETE /imagebuffer` (empties the slots that
    /// GetBufferedImageWorker reads).
    /// </summary>
    public partial class ManagerBase
    {
        /// <summary>
        /// Raised when the reader's process monitor was turned on (true) or off.
        /// </summary>
        public event BooleanHandler ProcessMonitorStateChanged;

        public ProcessMonitorWorker GetProcessMonitorWorker(bool on)
        {
            return new ProcessMonitorWorker(this, on);
        }

        public WorkerThreadBase GetDeleteStatisticsWorker()
        {
            return new ActionWorker(this, delegate { Request("DELETE /statistics", null, RequestTimeout); LoadStatus(); });
        }

        public WorkerThreadBase GetDeleteImageSlotsWorker()
        {
            return new ActionWorker(this, delegate { Request("DELETE /imagebuffer", null, RequestTimeout); LoadStatus(); });
        }

        /// <summary>
        /// Fetches the reader's statistics and used slots into SetupContainer.StatusContainer.
        /// </summary>
        protected internal void LoadStatus()
        {
            SetupContainer.StatusContainer = StatusContainer.Parse(ReaderConnection.Text(Request("GET /statistics", null, RequestTimeout)));
        }

        private void OnProcessMonitorStateChanged(bool on)
        {
            BooleanEventArgs e = new BooleanEventArgs(on);
            RaiseOnUiThread(delegate { if (ProcessMonitorStateChanged != null) ProcessMonitorStateChanged(this, e); });
        }

        /// <summary>
        /// Turns the process monitor on or off and raises ProcessMonitorStateChanged with its new
        /// state (off when turning it on failed).
        /// </summary>
        public class ProcessMonitorWorker : ActionWorker
        {
            public ProcessMonitorWorker(ManagerBase manager, bool on) : base(manager, delegate
            {
                try
                {
                    manager.Request("SET /monitor", ReaderConnection.Bytes(on ? "on" : "off"), RequestTimeout);
                }
                catch
                {
                    if (on) manager.OnProcessMonitorStateChanged(false);
                    throw;
                }
                manager.OnProcessMonitorStateChanged(on);
            })
            {
            }
        }
    }
}
