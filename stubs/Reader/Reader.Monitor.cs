// Stands in for the real reader (a device): its process monitor. It counts its reads, good and bad,
// and reports them with the slots of its image buffer (Reader.ImageBuffer.cs) that hold an image.
// Requests:
//   SET /monitor          body "on" or "off": turns the process monitor on or off
//   GET /statistics       body: the counts and the used slots' thumbnails (format: src/DataObjects/StatusContainer.cs)
//   DELETE /statistics    sets the counts back to zero
//   DELETE /imagebuffer   empties the image buffer's slots
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using Cognex.GalnoRia.DataMan.Backend;

namespace ReaderStandIn
{
    public partial class ReaderDevice
    {
        private uint mGoodReads;
        private uint mBadReads;

        /// <summary>True while the process monitor is on.</summary>
        public bool MonitorOn { get; private set; }

        /// <summary>
        /// Counts a read; the trigger calls it for each one.
        /// </summary>
        private void CountRead(bool good)
        {
            if (good) mGoodReads++; else mBadReads++;
        }

        [Command("SET /monitor")]
        private byte[] SetMonitor(Client client, string argument, byte[] body)
        {
            string state = ReaderConnection.Text(body);
            if (state != "on" && state != "off") throw new ArgumentException("the monitor is turned \"on\" or \"off\", not \"" + state + "\"");
            MonitorOn = state == "on";
            return null;
        }

        [Command("GET /statistics")]
        private byte[] GetStatistics(Client client, string argument, byte[] body)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement e = doc.CreateElement("statistics");
            doc.AppendChild(e);
            e.SetAttribute("goodReads", mGoodReads.ToString());
            e.SetAttribute("badReads", mBadReads.ToString());
            // It handles each trigger before the next, so it misses none and overruns none.
            foreach (string none in new string[] { "triggersMissed", "bufferOverflows", "triggerOverruns" }) e.SetAttribute(none, "0");
            e.SetAttribute("legacy", "false");
            for (int i = 0; i < mImageSlots.Length; i++)
            {
                if (mImageSlots[i] == null) continue;
                XmlDocument image = new XmlDocument();
                image.LoadXml(ReaderConnection.Text(mImageSlots[i]));
                MemoryStream thumbnail = new MemoryStream();
                new Bitmap(Image.FromStream(new MemoryStream(Convert.FromBase64String(image.SelectSingleNode("/image/png").InnerText))), 80, 30).Save(thumbnail, ImageFormat.Png);
                XmlElement slot = doc.CreateElement("slot");
                slot.SetAttribute("n", i.ToString());
                slot.InnerText = Convert.ToBase64String(thumbnail.ToArray());
                e.AppendChild(slot);
            }
            return ReaderConnection.Bytes(doc.OuterXml);
        }

        [Command("DELETE /statistics")]
        private byte[] DeleteStatistics(Client client, string argument, byte[] body)
        {
            mGoodReads = mBadReads = 0;
            return null;
        }

        [Command("DELETE /imagebuffer")]
        private byte[] DeleteImageBuffer(Client client, string argument, byte[] body)
        {
            Array.Clear(mImageSlots, 0, mImageSlots.Length);
            mNextSlot = 0;
            return null;
        }
    }
}
