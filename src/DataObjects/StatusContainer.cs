using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
    /// <summary>
    /// The reader's status as the tool last fetched it (`GET /statistics`): its read statistics and
    /// its buffered image slots. On the wire:
    /// &lt;statistics goodReads="" badReads="" triggersMissed="" bufferOverflows="" triggerOverruns=""
    /// legacy="true|false"&gt;&lt;slot n="0..5"&gt;the slot's thumbnail, base64 PNG&lt;/slot&gt;...&lt;/statistics&gt;
    /// </summary>
    public class StatusContainer
    {
        public Statistics Statistics { get; private set; }

        public static StatusContainer Parse(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement e = doc.DocumentElement;
            Func<string, uint> n = name => uint.Parse(e.GetAttribute(name));
            Statistics s = new Statistics();
            s.ReadStats = new ReadStats { GoodReads = n("goodReads"), BadReads = n("badReads"), TriggersMissed = n("triggersMissed"),
                BufferOverflows = n("bufferOverflows"), TriggerOverruns = n("triggerOverruns"), LegacyFormat = e.GetAttribute("legacy") == "true" };
            foreach (XmlElement slot in e.SelectNodes("slot"))
            {
                s.Slots[int.Parse(slot.GetAttribute("n"))] = new BufferedSlot { ThumbnailImage = Image.FromStream(new MemoryStream(Convert.FromBase64String(slot.InnerText))) };
            }
            return new StatusContainer { Statistics = s };
        }
    }

    /// <summary>
    /// The reader's read statistics and the slots (0..5) that hold an image.
    /// </summary>
    public class Statistics
    {
        internal Dictionary<int, BufferedSlot> Slots = new Dictionary<int, BufferedSlot>();

        public ReadStats ReadStats { get; internal set; }

        public bool Contains(int slot)
        {
            return Slots.ContainsKey(slot);
        }

        public BufferedSlot this[int slot]
        {
            get { return Slots[slot]; }
        }
    }

    public class BufferedSlot
    {
        public Image ThumbnailImage { get; internal set; }
    }

    /// <summary>
    /// The reader's counts since its statistics were last deleted; a legacy reader counts only
    /// missed triggers, not buffer overflows and trigger overruns.
    /// </summary>
    public class ReadStats
    {
        public uint GoodReads { get; internal set; }
        public uint BadReads { get; internal set; }
        public uint TriggersMissed { get; internal set; }
        public uint BufferOverflows { get; internal set; }
        public uint TriggerOverruns { get; internal set; }
        public bool LegacyFormat { get; internal set; }
    }
}
