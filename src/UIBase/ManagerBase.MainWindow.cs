using System;
using System.Drawing;
using System.IO;
using System.Text;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UIBase
{
    /// <summary>
    /// The main window's workers. Requests: `SET /image` (body: an image file the reader then
    /// reads from), `FILE /vs.bmp` (answer: the configuration code of the reader's settings as an
    /// image); the firmware's are in ManagerBase.Device.cs, the snapshot and description requests
    /// those of ManagerBase.Results.cs and ReaderConnection.cs.
    /// </summary>
    public partial class ManagerBase
    {
        public class vsBmpEventArgs : EventArgs
        {
            public Image vsBmp;

            public vsBmpEventArgs(Image image)
            {
                vsBmp = image;
            }
        }

        /// <summary>Raised when the configuration code image has arrived.</summary>
        public event EventHandler<vsBmpEventArgs> vsBmpArrived;

        /// <summary>
        /// Sends a file to the reader with one request, reporting progress before and after.
        /// </summary>
        public class FileUploadWorker : WorkerThreadBase
        {
            private string mCommand, mFile;

            public FileUploadWorker(ManagerBase manager, string command, string file) : base(manager)
            {
                mCommand = command;
                mFile = file;
            }

            protected override void DoWork()
            {
                byte[] data = File.ReadAllBytes(mFile);
                ReportProgress(0, data.Length, 0, mFile);
                mManager.Request(mCommand, data, 60000);
                ReportProgress(0, data.Length, data.Length, mFile);
            }
        }

        /// <summary>
        /// Writes the reader's information ("/Info/..." values, fresh from the reader) to
        /// DeviceInfo.txt in the tool's application data folder.
        /// </summary>
        public class SaveDeviceInfoWorker : WorkerThreadBase
        {
            public SaveDeviceInfoWorker(ManagerBase manager) : base(manager)
            {
            }

            protected override void DoWork()
            {
                SetupContainer setups = mManager.ReadSetups();
                StringBuilder text = new StringBuilder();
                foreach (ContentParameter p in setups.MainSetup.ContentDataObjects)
                {
                    if (p.ParameterPathIdentifier.StartsWith("/Info/"))
                    {
                        text.AppendLine(p.ParameterPathIdentifier + " = " + p.ValueString);
                    }
                }
                File.WriteAllText(Path.Combine(DataFolder(), "DeviceInfo.txt"), text.ToString());
            }
        }

        /// <summary>
        /// Fetches the image of the last read and saves it as Snapshot_&lt;time&gt;.bmp in the
        /// application data folder.
        /// </summary>
        public class GetAndSaveSnapshotWorker : WorkerThreadBase
        {
            public GetAndSaveSnapshotWorker(ManagerBase manager) : base(manager)
            {
            }

            protected override void DoWork()
            {
                ReportProgress(0, 100, 0, SnapshotFile);
                Snapshot snapshot = Snapshot.Parse(mManager.Request("FILE " + SnapshotFile, null, RequestTimeout));
                snapshot.SnapshotImage.Save(Path.Combine(DataFolder(), "Snapshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
                ReportProgress(0, 100, 100, SnapshotFile);
            }
        }

        /// <summary>
        /// Fetches the configuration code image and raises vsBmpArrived with it.
        /// </summary>
        public class VsBmpWorker : WorkerThreadBase
        {
            public VsBmpWorker(ManagerBase manager) : base(manager)
            {
            }

            protected override void DoWork()
            {
                vsBmpEventArgs e = new vsBmpEventArgs(Image.FromStream(new MemoryStream(mManager.Request("FILE /vs.bmp", null, RequestTimeout))));
                mManager.RaiseOnUiThread(delegate { if (mManager.vsBmpArrived != null) mManager.vsBmpArrived(mManager, e); });
            }
        }

        /// <summary>
        /// The tool's folder below the user's application data (made if missing).
        /// </summary>
        private static string DataFolder()
        {
            string name = CompanySpecificResources.ApplicationDataFolder ?? UIResources.GetString("ApplicationDataFolder");
            return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), name)).FullName;
        }

        public WorkerThreadBase GetImageUploadWorker(string file)
        {
            return new FileUploadWorker(this, "SET /image", file);
        }

        public SaveDeviceInfoWorker GetSaveDeviceInfoWorker()
        {
            return new SaveDeviceInfoWorker(this);
        }

        public GetAndSaveSnapshotWorker GetGetAndSaveSnapshotWorker()
        {
            return new GetAndSaveSnapshotWorker(this);
        }

        public VsBmpWorker GetVsBmpWorker()
        {
            return new VsBmpWorker(this);
        }
    }
}
