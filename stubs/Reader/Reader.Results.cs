// Stands in for the real reader (a device): its reads. On a trigger it makes a read result from its
// settings (the code text is the name of the symbology it is set to read and a count, not a decoded
// image), an image of that text with an overlay outlining it, and sends them as the events that
// src/UIBase/ManagerBase.Results.cs describes; while live display is on it sends frames.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security;
using System.Text.RegularExpressions;
using System.Threading;
using Cognex.GalnoRia.DataMan.Backend;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace ReaderStandIn
{
    public partial class ReaderDevice
    {
        // Name (as in /Decoder/Learned symbology), its switch, the group of its learning and
        // validation settings; the first one switched on is read, or the learned one.
        private static readonly string[,] Symbologies = {
            { "Data Matrix", "/Decoder/Data Matrix", "/Data Matrix" },
            { "QR Code", "/Decoder/QR", "/QR" },
            { "Code 128", "/1D Barcode/Decoder/Code 128/Enabled", "/1D Barcode" },
            { "Code 39", "/1D Barcode/Decoder/Code 39/Enabled", "/1D Barcode" },
            { "UPC/EAN", "/1D Barcode/Decoder/UPC/EAN/Enabled", "/1D Barcode" } };
        private const string LiveDisplay = "/Communication/Interfaces/Input/Live image display";
        private int mReads;
        private byte[] mLastImage;

        private bool Flag(string path)
        {
            BooleanParameter p = mSetups.MainSetup.ContentDataObjects[path] as BooleanParameter;
            return p != null && p.Value;
        }

        /// <summary>
        /// The row of Symbologies the reader reads now, or -1 when every one is off.
        /// </summary>
        private int SymbologyInView()
        {
            string learned = ((EnumerationParameter)mSetups.MainSetup.ContentDataObjects["/Decoder/Learned symbology"]).ValueDescription;
            for (int i = 0; i < Symbologies.GetLength(0); i++)
            {
                if (learned == Symbologies[i, 0]) return i;
            }
            for (int i = 0; i < Symbologies.GetLength(0); i++)
            {
                if (Flag(Symbologies[i, 1])) return i;
            }
            return -1;
        }

        [Command("TRIGGER")]
        private byte[] Trigger(Client client, string argument, byte[] body)
        {
            if (argument != "ON")
            {
                return null;
            }
            int id = ++mReads, s = SymbologyInView();
            string code = s < 0 ? mSetups.MainSetup.ContentDataObjects["/Communication/Protocols/raw/Error code"].ValueString : Symbologies[s, 0] + " " + id;
            mLastImage = ReaderConnection.Bytes(Snapshot(code, id));
            string result = "<result id=\"" + id + "\" imageSlot=\"" + StoreImage(mLastImage, s >= 0) + "\" status=\"" + (s < 0 ? "failure" : "success") + "\" time=\"" + DateTime.Now.ToString("o")
                + "\" symbology=\"" + (s < 0 ? "" : Symbologies[s, 0]) + "\"";
            CountRead(s >= 0); // the process monitor's statistics: Reader.Monitor.cs
            if (s >= 0 && Flag(Symbologies[s, 2] + "/Data Validation/Pattern match"))
            {
                string pattern = mSetups.MainSetup.ContentDataObjects[Symbologies[s, 2] + "/Data Validation/Match pattern"].ValueString;
                bool match = Regex.IsMatch(code, pattern);
                result += " validation=\"" + (match ? "valid" : "invalid") + "\"><validation matchPattern=\"" + SecurityElement.Escape(pattern)
                    + "\"" + (match ? "" : " errorCode=\"1\" errorString=\"no match\"") + "/>";
            }
            else
            {
                result += ">";
            }
            Broadcast("result", "", ReaderConnection.Bytes(result + "<code>" + SecurityElement.Escape(code) + "</code></result>"), null);
            if (Flag("/Communication/Transfer and display images") && Flag("/Communication/Active image transfer"))
            {
                Broadcast("image", id.ToString(), mLastImage, null);
                SendBurst(code, id);
            }
            return null;
        }

        [Command("FILE /svg_image.img")]
        private byte[] GetImage(Client client, string argument, byte[] body)
        {
            if (mLastImage == null)
            {
                throw new InvalidOperationException("no image yet");
            }
            return mLastImage;
        }

        /// <summary>
        /// A PNG image of a text over the view (DrawImageInView); box gets where the text is.
        /// </summary>
        private byte[] Picture(string text, out RectangleF box)
        {
            using (Bitmap image = new Bitmap(320, 120))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 16))
            using (MemoryStream png = new MemoryStream())
            {
                g.Clear(Color.White);
                DrawImageInView(g, image.Size);
                SizeF size = g.MeasureString(text, font);
                box = new RectangleF((image.Width - size.Width) / 2, (image.Height - size.Height) / 2, size.Width, size.Height);
                g.DrawString(text, font, Brushes.Black, box.Location);
                image.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        /// <summary>
        /// The image of a read with an overlay outlining the code text:
        /// &lt;image id=""&gt;&lt;svg&gt;...&lt;/svg&gt;&lt;png&gt;...&lt;/png&gt;&lt;/image&gt; (the overlay alone without png).
        /// </summary>
        private string Snapshot(string text, int id, bool png = true)
        {
            RectangleF r;
            byte[] image = Picture(text, out r);
            string line = "<line x1=\"{0:0}\" y1=\"{1:0}\" x2=\"{2:0}\" y2=\"{3:0}\"/>";
            return "<image id=\"" + id + "\"><svg width=\"320\" height=\"120\"><g id=\"" + id + "\" stroke=\"#00c000\">"
                + string.Format(line, r.Left, r.Top, r.Right, r.Top) + string.Format(line, r.Right, r.Top, r.Right, r.Bottom)
                + string.Format(line, r.Right, r.Bottom, r.Left, r.Bottom) + string.Format(line, r.Left, r.Bottom, r.Left, r.Top)
                + "</g></svg>" + (png ? "<png>" + Convert.ToBase64String(image) + "</png>" : "") + "</image>";
        }

        /// <summary>
        /// Sends a frame of what is in view five times a second while live display is on, and its
        /// overlay once a second in presentation mode.
        /// </summary>
        private void RunLiveDisplay()
        {
            Thread thread = new Thread(delegate()
            {
                for (int frame = 1; ; frame++)
                {
                    Thread.Sleep(200);
                    byte[] png = null, svg = null;
                    lock (mLock)
                    {
                        int s = SymbologyInView();
                        if (frame % 5 == 0 && s >= 0 && Flag("/Communication/Interfaces/Input/Presentation mode"))
                        {
                            svg = ReaderConnection.Bytes(Snapshot(Symbologies[s, 0], 0, false));
                        }
                        if (Flag(LiveDisplay))
                        {
                            RectangleF box;
                            png = Picture((s < 0 ? "" : Symbologies[s, 0]) + " (" + frame + ")", out box);
                        }
                    }
                    if (png != null) Broadcast("live", "", png, null);
                    if (svg != null) Broadcast("svg", "", svg, null);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// After TRAIN (learned) the code type in view is the learned symbology; deleting all
        /// training data or that of its group forgets it.
        /// </summary>
        private void LearnSymbology(string group, bool learned)
        {
            EnumerationParameter p = (EnumerationParameter)mSetups.MainSetup.ContentDataObjects["/Decoder/Learned symbology"];
            int s = SymbologyInView();
            if (learned && s >= 0)
            {
                p.SetValueString(p.Items2Val[Symbologies[s, 0]].ToString(), true);
            }
            else if (!learned && (group == "" || (s >= 0 && Symbologies[s, 2] == "/" + group && p.ValueDescription == Symbologies[s, 0])))
            {
                p.SetValueString(p.Items2Val["None"].ToString(), true);
            }
        }
    }
}
