// Stands in for the real reader (a device): its process monitor. It counts its reads, good and bad,
// and keeps the images of its last reads in six slots, taking them in turn: which reads by
// "/Image storage/Image type" (failed, passed or all), none while
// "/Communication/Interfaces/Input/Image storage size" is at its minimum (kept for burst mode).
// Requests:
//   SET /monitor          body "on" or "off": turns the process monitor on or off
//   GET /statistics       body: the counts and the slots' thumbnails (format: src/DataObjects/StatusContainer.cs)
//   DELETE /statistics    sets the counts back to zero
//   GET /images/<slot>    body: the image kept in the slot (BMP); an error for an empty slot
//   DELETE /images        empties the slots
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using Cognex.GalnoRia.DataMan.Backend;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace ReaderStandIn
{
    public partial class ReaderDevice
    {
        private uint mGoodReads;
        private uint mBadReads;
        private Image[] mSlots = new Image[6];
        private int mNextSlot;

        /// <summary>True while the process monitor is on.</summary>
        public bool MonitorOn { get; private set; }

        /// <summary>
        /// Counts a read and keeps its image (of the code text) in the next slot if the image storage
        /// settings ask for it; gives the slot, or -1. The trigger calls it for each read.
        /// </summary>
        internal int CountRead(bool good, string code)
        {
            if (good) mGoodReads++; else mBadReads++;
            IntegerParameter size = (IntegerParameter)Parameter(0, "/Communication/Interfaces/Input/Image storage size");
            int type = ((EnumerationParameter)Parameter(0, "/Image storage/Image type")).Value;
            if (size.Value == size.Min || type == (good ? 0 : 1))
            {
                return -1;
            }
            int slot = mNextSlot;
            mNextSlot = (slot + 1) % mSlots.Length;
            RectangleF box;
            mSlots[slot] = Image.FromStream(new MemoryStream(Picture(code, out box)));
            return slot;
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
            for (int i = 0; i < mSlots.Length; i++)
            {
                if (mSlots[i] == null) continue;
                XmlElement slot = doc.CreateElement("slot");
                slot.SetAttribute("n", i.ToString());
                slot.InnerText = Convert.ToBase64String(Encode(new Bitmap(mSlots[i], 80, 60), ImageFormat.Png));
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

        [Command("GET /images")]
        private byte[] GetBufferedImage(Client client, string argument, byte[] body)
        {
            int slot = int.Parse(argument.Substring("/images/".Length));
            if (slot < 0 || slot >= mSlots.Length || mSlots[slot] == null) throw new ArgumentException("no image in slot " + slot);
            return Encode(mSlots[slot], ImageFormat.Bmp);
        }

        [Command("DELETE /images")]
        private byte[] DeleteImages(Client client, string argument, byte[] body)
        {
            Array.Clear(mSlots, 0, mSlots.Length);
            mNextSlot = 0;
            return null;
        }

        private static byte[] Encode(Image image, ImageFormat format)
        {
            MemoryStream stream = new MemoryStream();
            image.Save(stream, format);
            return stream.ToArray();
        }
    }
}
