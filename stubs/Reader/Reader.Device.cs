// Stands in for the real reader (a device): its device jobs. It takes a firmware file in pieces,
// checks it and restarts; it takes an image and reads from it while its grabber is frozen; it
// makes its configuration code, a Data Matrix of the settings that differ from its defaults with
// those settings written beneath; it sends the images of a burst; it keeps a log of the requests
// it answered. Requests:
//   FIRMWARE <offset> <total>  body: the file's bytes from offset (a piece at 0 starts anew);
//                              answer: the bytes stored so far. After the last piece it refuses a
//                              file that is not gzip, else restarts: it drops every connection,
//                              takes none for RestartTime and comes back with its power-on settings.
//   SET /image                 body: an image file (BMP, JPEG, PNG)
//   FILE /vs.bmp               answer: the configuration code, a BMP image
//   FILE /debug.log            answer: the log, a line per request
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using Cognex.GalnoRia.DataMan.Backend;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using ZXing;
using ZXing.Common;

namespace ReaderStandIn
{
    public partial class ReaderDevice
    {
        public const int RestartTime = 2000;
        public const int BurstFrames = 3;
        private const string FreezeImage = "/Camera/Freeze image";
        private MemoryStream mFirmware;
        private DateTime mRestartedAt;
        private byte[] mImage;
        private StringBuilder mLog = new StringBuilder();

        private bool Restarting
        {
            get { return DateTime.Now < mRestartedAt; }
        }

        [Command("FIRMWARE")]
        private byte[] Firmware(Client client, string argument, byte[] body)
        {
            string[] a = argument.Split(' ');
            int offset = int.Parse(a[0]), total = int.Parse(a[1]);
            if (offset == 0) mFirmware = new MemoryStream();
            if (mFirmware == null || mFirmware.Length != offset) throw new InvalidOperationException("firmware piece at " + offset + " out of order");
            mFirmware.Write(body, 0, body.Length);
            Thread.Sleep(10); // writing to flash
            long stored = mFirmware.Length;
            if (stored >= total)
            {
                byte[] file = mFirmware.ToArray();
                mFirmware = null;
                try
                {
                    if (file.Length < 18 || file[0] != 0x1f || file[1] != 0x8b) throw new InvalidDataException();
                    using (GZipStream z = new GZipStream(new MemoryStream(file), CompressionMode.Decompress)) z.CopyTo(Stream.Null);
                }
                catch (Exception)
                {
                    throw new InvalidDataException("The file is not a firmware file (not gzip); the firmware is unchanged.");
                }
                Restart();
            }
            return ReaderConnection.Bytes(stored.ToString());
        }

        /// <summary>
        /// Restarts once the answer is out: drops the connections, refuses new ones for
        /// RestartTime, and loads its power-on settings again.
        /// </summary>
        private void Restart()
        {
            mRestartedAt = DateTime.Now.AddMilliseconds(RestartTime);
            Thread thread = new Thread(delegate()
            {
                Thread.Sleep(100);
                lock (mClients)
                {
                    foreach (Client c in mClients) c.Close();
                }
                lock (mLock)
                {
                    LoadSettings();
                    mImage = null;
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        [Command("SET /image")]
        private byte[] SetImage(Client client, string argument, byte[] body)
        {
            try
            {
                Image.FromStream(new MemoryStream(body)).Dispose();
            }
            catch (Exception)
            {
                throw new InvalidDataException("not an image file");
            }
            mImage = body;
            return null;
        }

        /// <summary>
        /// The reader's view: while the grabber is frozen, the image loaded last, scaled to the view.
        /// </summary>
        private void DrawImageInView(Graphics g, Size view)
        {
            if (mImage != null && Flag(FreezeImage))
            {
                using (Image image = Image.FromStream(new MemoryStream(mImage))) g.DrawImage(image, new Rectangle(Point.Empty, view));
            }
        }

        /// <summary>
        /// In burst mode with all burst images transferred, a read sends BurstFrames images (the
        /// first one is sent by the trigger), all with the read's id.
        /// </summary>
        private void SendBurst(string code, int id)
        {
            EnumerationParameter mode = (EnumerationParameter)mSetups.MainSetup.ContentDataObjects["/Communication/Interfaces/Input/Operation mode"];
            for (int frame = 2; frame <= BurstFrames && mode.ValueDescription == "Burst (external)" && Flag("/Communication/Interfaces/Input/Transfer all burst images"); frame++)
            {
                Broadcast("image", id.ToString(), ReaderConnection.Bytes(Snapshot(code + " (" + frame + ")", id)), null);
            }
        }

        [Command("FILE /vs.bmp")]
        private byte[] GetConfigurationCode(Client client, string argument, byte[] body)
        {
            SetupContainer defaults = SetupContainer.Parse(File.ReadAllText(Path.Combine(Folder, "reader.xml")));
            StringBuilder text = new StringBuilder();
            foreach (SetupTree s in mSetups.AllSetups)
            {
                foreach (ContentParameter p in s.ContentDataObjects)
                {
                    ContentParameter d = defaults.GetSetup(s.Id).ContentDataObjects[p.ParameterPathIdentifier];
                    if (!(p is DisplayParameter) && d != null && d.ValueString != p.ValueString) text.Append(s.Id + " " + p.ParameterPathIdentifier + "=" + p.ValueString + "\n");
                }
            }
            string content = "CONFIG\n" + text;
            BarcodeWriter writer = new BarcodeWriter { Format = BarcodeFormat.DATA_MATRIX, Options = new EncodingOptions { Width = 300, Height = 300, Margin = 2 } };
            using (Bitmap code = writer.Write(content))
            using (Font font = new Font(FontFamily.GenericMonospace, 8))
            using (Bitmap image = new Bitmap(400, 320 + 14 * content.Split('\n').Length))
            using (Graphics g = Graphics.FromImage(image))
            using (MemoryStream bmp = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawImage(code, (image.Width - code.Width) / 2, 10);
                g.DrawString(content, font, Brushes.Black, 10, 320);
                image.Save(bmp, ImageFormat.Bmp);
                return bmp.ToArray();
            }
        }

        private void Log(string line)
        {
            lock (mLog)
            {
                mLog.Append(DateTime.Now.ToString("HH:mm:ss.fff") + " " + line + "\n");
            }
        }

        [Command("FILE /debug.log")]
        private byte[] GetDebugLog(Client client, string argument, byte[] body)
        {
            lock (mLog)
            {
                return ReaderConnection.Bytes(mLog.ToString());
            }
        }
    }
}
