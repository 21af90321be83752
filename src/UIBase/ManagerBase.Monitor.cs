using System.Drawing;
using System.IO;
using System.Text;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.UIBase
{
    /// <summary>
    /// The reader's process monitor, its statistics and its buffered image slots. Requests (see
    /// stubs/Reader/Reader.Monitor.cs): `SET /monitor` (body "on"/"off"), `GET /statistics` (body:
    /// StatusContainer's XML), `DELETE /statistics`, `GET /images/&lt;slot&gt;` (body: the image),
    /// `DELETE /images`.
    /// </summary>
    public partial class ManagerBase
    {
        private const int MonitorTimeoutMs = 5000;

        /// <summary>
        /// Raised when the reader's process monitor was turned on (true) or off.
        /// </summary>
        public event BooleanHandler ProcessMonitorStateChanged;

        /// <summary>
        /// Raised with each image that a buffered-image worker fetched from the reader.
        /// </summary>
        public event BufferedImageHandler BufferedImageArrived;

        public ProcessMonitorWorker GetProcessMonitorWorker(bool on)
        {
            return new ProcessMonitorWorker(this, on);
        }

        public WorkerThreadBase GetDeleteStatisticsWorker()
        {
            return new StatusWorker(this, "DELETE /statistics");
        }

        public WorkerThreadBase GetDeleteImageSlotsWorker()
        {
            return new StatusWorker(this, "DELETE /images");
        }

        public WorkerThreadBase GetBufferedImageWorker(int slot)
        {
            return new BufferedImageWorker(this, slot);
        }

        /// <summary>
        /// Fetches the reader's statistics and buffered slots into SetupContainer.StatusContainer.
        /// </summary>
        protected internal void LoadStatus()
        {
            SetupContainer.StatusContainer = StatusContainer.Parse(Encoding.UTF8.GetString(Request("GET /statistics", null, MonitorTimeoutMs)));
        }

        /// <summary>
        /// Deletes the reader's statistics or image slots, then fetches its status again.
        /// </summary>
        public class StatusWorker : WorkerThreadBase
        {
            private string mCommand;

            public StatusWorker(ManagerBase manager, string command) : base(manager)
            {
                mCommand = command;
            }

            protected override void DoWork()
            {
                mManager.Request(mCommand, null, MonitorTimeoutMs);
                mManager.LoadStatus();
            }
        }

        /// <summary>
        /// Turns the process monitor on or off and raises ProcessMonitorStateChanged with its new
        /// state (off when turning it on failed).
        /// </summary>
        public class ProcessMonitorWorker : WorkerThreadBase
        {
            private bool mOn;

            public ProcessMonitorWorker(ManagerBase manager, bool on) : base(manager)
            {
                mOn = on;
            }

            protected override void DoWork()
            {
                try
                {
                    mManager.Request("SET /monitor", Encoding.UTF8.GetBytes(mOn ? "on" : "off"), MonitorTimeoutMs);
                }
                catch
                {
                    if (mOn) StateChanged(false);
                    throw;
                }
                StateChanged(mOn);
            }

            private void StateChanged(bool on)
            {
                BooleanEventArgs e = new BooleanEventArgs(on);
                mManager.RaiseOnUiThread(delegate { if (mManager.ProcessMonitorStateChanged != null) mManager.ProcessMonitorStateChanged(mManager, e); });
            }
        }

        /// <summary>
        /// Fetches the image of one slot (0..5); it arrives through BufferedImageArrived.
        /// </summary>
        public class BufferedImageWorker : WorkerThreadBase
        {
            private int mSlot;

            public BufferedImageWorker(ManagerBase manager, int slot) : base(manager)
            {
                mSlot = slot;
            }

            protected override void DoWork()
            {
                Image image = Image.FromStream(new MemoryStream(mManager.Request("GET /images/" + mSlot, null, MonitorTimeoutMs)));
                BufferedImageEventArgs e = new BufferedImageEventArgs(image, mSlot);
                mManager.RaiseOnUiThread(delegate { if (mManager.BufferedImageArrived != null) mManager.BufferedImageArrived(mManager, e); });
            }
        }
    }
}
