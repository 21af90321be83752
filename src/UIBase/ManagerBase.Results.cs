using System;
using System.Drawing;
using System.IO;
using Cognex.GalnoRia.DataMan.Backend;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.UIBase
{
    /// <summary>
    /// Reads, images and live frames from the reader. Its events (see ReaderConnection.cs):
    /// `EVENT result` (body: a read result, DataManReadResult), `EVENT image` (a Snapshot the reader
    /// sends unasked while /Communication/Active image transfer is on), `EVENT svg` (an overlay
    /// of presentation mode, as a Snapshot), `EVENT live` (a PNG live frame). `FILE /svg_image.img`
    /// asks for the image of the last read; `TRIGGER ON|OFF` presses and releases the trigger.
    /// </summary>
    public partial class ManagerBase
    {
        public const string SnapshotFile = "/svg_image.img";

        public event CodeHandler CodeReadArrived;
        public event SnapShotHandler SnapshotArrived;
        public event EventHandler SnapshotCanceled;
        public event SnapShotHandler PresentationSvgArrived;
        public event ProgressReportHandler IncomingDataProgressChanged;
        public event LiveStreamFrameHandler LiveStreamFrameArrived;
        public event EventHandler<SaveBurstMenuEventArgs> SaveBurstMenuMsg;

        public class SaveBurstMenuEventArgs : EventArgs
        {
            public bool enabled;

            public SaveBurstMenuEventArgs(bool enabled)
            {
                this.enabled = enabled;
            }
        }

        /// <summary>
        /// Tells the main window whether the shown read has a burst of images to save.
        /// </summary>
        public void OnSaveBurstMenuMsg(SaveBurstMenuEventArgs e)
        {
            RaiseOnUiThread(delegate { if (SaveBurstMenuMsg != null) SaveBurstMenuMsg(this, e); });
        }

        /// <summary>
        /// Presses (on) or releases the reader's trigger; does nothing while no reader is connected.
        /// </summary>
        public void Trigger(bool on)
        {
            if (Connected)
            {
                Request(on ? "TRIGGER ON" : "TRIGGER OFF", null, RequestTimeout);
            }
        }

        public SnapshotWorker GetSnapshotWorker()
        {
            return new SnapshotWorker(this);
        }

        [ReaderEvent("result")]
        private void OnResultEvent(string argument, byte[] body)
        {
            CodeReadEventArgs e = new CodeReadEventArgs(DataManReadResult.Parse(ReaderConnection.Text(body)));
            RaiseOnUiThread(delegate { if (CodeReadArrived != null) CodeReadArrived(this, e); });
        }

        [ReaderEvent("image")]
        private void OnImageEvent(string argument, byte[] body)
        {
            OnSnapshotArrived(Snapshot.Parse(body));
        }

        [ReaderEvent("svg")]
        private void OnSvgEvent(string argument, byte[] body)
        {
            SnapShotEventArgs e = new SnapShotEventArgs(Snapshot.Parse(body));
            RaiseOnUiThread(delegate { if (PresentationSvgArrived != null) PresentationSvgArrived(this, e); });
        }

        [ReaderEvent("live")]
        private void OnLiveEvent(string argument, byte[] body)
        {
            LiveStreamFrameArgs e = new LiveStreamFrameArgs(Image.FromStream(new MemoryStream(body)));
            RaiseOnUiThread(delegate { if (LiveStreamFrameArrived != null) LiveStreamFrameArrived(e); });
        }

        private void OnSnapshotArrived(Snapshot snapshot)
        {
            SnapShotEventArgs e = new SnapShotEventArgs(snapshot);
            RaiseOnUiThread(delegate { if (SnapshotArrived != null) SnapshotArrived(this, e); });
        }

        /// <summary>
        /// Fetches the image and overlay of the last read; they arrive through SnapshotArrived, a
        /// failure through SnapshotCanceled (and Failed).
        /// </summary>
        public class SnapshotWorker : WorkerThreadBase
        {
            public SnapshotWorker(ManagerBase manager) : base(manager)
            {
            }

            protected override void DoWork()
            {
                ReportProgress(0, 100, 0, SnapshotFile);
                byte[] body;
                try
                {
                    body = mManager.Request("FILE " + SnapshotFile, null, RequestTimeout);
                }
                catch
                {
                    mManager.RaiseOnUiThread(delegate { if (mManager.SnapshotCanceled != null) mManager.SnapshotCanceled(mManager, EventArgs.Empty); });
                    throw;
                }
                TaskProgressArgs done = new TaskProgressArgs(0, body.Length, body.Length, SnapshotFile);
                mManager.RaiseOnUiThread(delegate { if (mManager.IncomingDataProgressChanged != null) mManager.IncomingDataProgressChanged(mManager, done); });
                ReportProgress(0, 100, 100, SnapshotFile);
                mManager.OnSnapshotArrived(Snapshot.Parse(body));
            }
        }
    }
}
