/*
 * Builds an image and its vector overlay from the reader's XML image message, and draws that
 * overlay onto a Graphics. Snapshot.Parse decodes the optional base64 PNG and hands the optional
 * svg element to SvgData.Parse, which turns each top-level g into an SvgGroup. Each group
 * recursively collects its line, text and nested g children. SvgData.Number is the shared
 * attribute reader, with 0 for absent attributes. Drawing goes through SvgGroup.Draw, which scales
 * coordinates by caller-supplied factors and recurses into sub-groups.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
    /// <summary>
    /// An image of the reader with its overlay. On the wire:
    /// <code>&lt;image id="7"&gt;&lt;svg ...&gt;...&lt;/svg&gt;&lt;png&gt;base64 PNG&lt;/png&gt;&lt;/image&gt;</code>
    /// (either part may be missing; frames of one burst share the id).
    /// </summary>
    public class Snapshot
    {
        /// <summary>
        /// Images without an id use 0.
        /// </summary>
        public Snapshot(Image image, SvgData svg) : this(image, svg, 0) { }

        public Snapshot(Image image, SvgData svg, int imageID)
        {
            SnapshotImage = image;
            SvgData = svg;
            ImageID = imageID;
        }

        public Image SnapshotImage { get; private set; }
        public SvgData SvgData { get; private set; }
        public int ImageID { get; private set; }

        public static Snapshot Parse(byte[] body)
        {
            XmlDocument doc = new XmlDocument();
            // Loading from a stream lets XmlDocument detect the encoding itself; malformed XML
            // throws XmlException.
            doc.Load(new MemoryStream(body));
            XmlElement e = doc.DocumentElement;
            // The decoded bytes stay in an open MemoryStream because GDI+ needs the stream for the
            // life of the Image; bad base64 throws FormatException.
            Image image = e["png"] == null ? null : Image.FromStream(new MemoryStream(Convert.FromBase64String(e["png"].InnerText)));
            return new Snapshot(image, e["svg"] == null ? null : SvgData.Parse(e["svg"]), e.HasAttribute("id") ? int.Parse(e.GetAttribute("id")) : 0);
        }
    }

    /// <summary>
    /// The overlay of an image: &lt;svg width="" height=""&gt; with groups &lt;g id="result id"
    /// stroke="#rrggbb"&gt; of &lt;line x1 y1 x2 y2/&gt;, &lt;text x y font-size font-family&gt;text&lt;/text&gt;
    /// and nested &lt;g&gt;, in coordinates of width x height.
    /// </summary>
    public class SvgData
    {
        /// <summary>
        /// Wraps one group in a one-item list; height comes before width in both constructors.
        /// </summary>
        public SvgData(float svgHeight, float svgWidth, SvgGroup group) : this(svgHeight, svgWidth, new ArrayList { group }) { }

        public SvgData(float svgHeight, float svgWidth, ArrayList groups)
        {
            SvgHeight = svgHeight;
            SvgWidth = svgWidth;
            Groups = groups;
        }

        public float SvgHeight { get; private set; }
        public float SvgWidth { get; private set; }
        public ArrayList Groups { get; private set; }

        internal static float Number(XmlElement e, string name)
        {
            // Absent attributes read as 0; present ones use the invariant culture, so "12.5"
            // parses the same on any machine.
            return e.HasAttribute(name) ? float.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture) : 0;
        }

        public static SvgData Parse(XmlElement e)
        {
            ArrayList groups = new ArrayList();
            // Only top-level g children become groups; deeper ones are reached through each
            // group's sub-groups.
            foreach (XmlElement g in e.SelectNodes("g")) groups.Add(new SvgGroup(g));
            return new SvgData(Number(e, "height"), Number(e, "width"), groups);
        }
    }

    public class SvgGroup
    {
        public SvgGroup(XmlElement e)
        {
            // The id is read as a float and truncated, so "7" and "7.9" both give 7.
            ResultID = (int)SvgData.Number(e, "id");
            // The leading # is stripped and the rest read as hex, so "#ff8000" gives 0xFF8000. A
            // group without stroke is green (0x00FF00) and does not inherit its parent's colour.
            Stroke = e.HasAttribute("stroke") ? int.Parse(e.GetAttribute("stroke").TrimStart('#'), NumberStyles.HexNumber) : 0x00ff00;
            Lines = new ArrayList();
            Texts = new ArrayList();
            SubGroups = new ArrayList();
            // Children are taken in document order, and other element names are ignored. A text
            // without font-family uses Arial, and one without font-size gets 0.
            foreach (XmlElement c in e.ChildNodes.OfType<XmlElement>())
            {
                if (c.Name == "line") Lines.Add(new SvgLine { X1 = SvgData.Number(c, "x1"), Y1 = SvgData.Number(c, "y1"), X2 = SvgData.Number(c, "x2"), Y2 = SvgData.Number(c, "y2") });
                else if (c.Name == "text") Texts.Add(new SvgText { X = SvgData.Number(c, "x"), Y = SvgData.Number(c, "y"), Size = SvgData.Number(c, "font-size"), Family = c.HasAttribute("font-family") ? c.GetAttribute("font-family") : "Arial", Text = c.InnerText });
                else if (c.Name == "g") SubGroups.Add(new SvgGroup(c));
            }
        }

        public int ResultID { get; private set; }
        /// <summary>Colour as 0xRRGGBB.</summary>
        public int Stroke { get; private set; }
        public ArrayList Lines { get; private set; }
        public ArrayList Texts { get; private set; }
        public ArrayList SubGroups { get; private set; }

        /// <summary>
        /// Draws the group and its sub-groups, with SVG coordinates scaled by the factors given.
        /// </summary>
        public void Draw(Graphics g, float horzScale, float vertScale)
        {
            // Splits 0xRRGGBB into bytes, so 0xFF8000 gives red 255, green 128, blue 0; FromArgb
            // with three values makes the colour opaque.
            Color color = Color.FromArgb((Stroke >> 16) & 0xff, (Stroke >> 8) & 0xff, Stroke & 0xff);
            // One pen and one brush per group, disposed before the sub-groups draw with their own
            // colours.
            using (Pen pen = new Pen(color))
            using (Brush brush = new SolidBrush(color))
            {
                foreach (SvgLine l in Lines) g.DrawLine(pen, l.X1 * horzScale, l.Y1 * vertScale, l.X2 * horzScale, l.Y2 * vertScale);
                // Font size follows the vertical scale with a floor of 1, so size 10 at vertScale
                // 0.5 gives 5, and size 0 gives 1.
                foreach (SvgText t in Texts)
                    using (System.Drawing.Font font = new System.Drawing.Font(t.Family, Math.Max(1, t.Size * vertScale)))
                        g.DrawString(t.Text, font, brush, t.X * horzScale, t.Y * vertScale);
            }
            // Sub-groups are drawn after this group's lines and texts, so they appear on top,
            // using the same scale factors.
            foreach (SvgGroup sub in SubGroups) sub.Draw(g, horzScale, vertScale);
        }
    }

    public class SvgLine
    {
        public float X1 { get; set; }
        public float Y1 { get; set; }
        public float X2 { get; set; }
        public float Y2 { get; set; }
    }

    public class SvgText
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Size { get; set; }
        public string Family { get; set; }
        public string Text { get; set; }
    }
}
