using System;
using System.IO;
using Cognex.GalnoRia.DataMan.Backend;

namespace Cognex.GalnoRia.DataMan.UIBase
{
    /// <summary>
    /// The reader's firmware. `FIRMWARE &lt;offset&gt; &lt;total&gt;` (body: the file's bytes from offset;
    /// answer: the bytes the reader stored so far); after the last piece the reader checks the
    /// file and restarts, which drops the connection. Its other device requests are listed in
    /// stubs/Reader/Reader.Device.cs.
    /// </summary>
    public partial class ManagerBase
    {
        /// <summary>
        /// Sends a firmware file in pieces, reporting the bytes the reader has stored; a cancel
        /// stops between pieces and leaves the firmware unchanged.
        /// </summary>
        public class FirmwareUpdateWorker : WorkerThreadBase
        {
            private const int Piece = 65536;
            private string mFile;

            public FirmwareUpdateWorker(ManagerBase manager, string file) : base(manager)
            {
                mFile = file;
            }

            protected override void DoWork()
            {
                byte[] data = File.ReadAllBytes(mFile);
                int offset = 0;
                do
                {
                    byte[] piece = new byte[Math.Min(Piece, data.Length - offset)];
                    Array.Copy(data, offset, piece, 0, piece.Length);
                    offset = int.Parse(ReaderConnection.Text(mManager.Request("FIRMWARE " + offset + " " + data.Length, piece, RequestTimeout)));
                    ReportProgress(0, data.Length, offset, mFile);
                } while (offset < data.Length && !CancellationPending);
            }
        }

        public FirmwareUpdateWorker GetFirmwareUpdateWorker(string file)
        {
            return new FirmwareUpdateWorker(this, file);
        }
    }
}
