/*
 * Builds a vertically scrolling strip of 80×60 zoomed picture boxes from a list of snapshots, and
 * raises FilmStripClick with the snapshot behind a thumbnail when it is clicked. Each call to
 * InitLists first removes every earlier thumbnail, so it replaces the strip rather than adding to
 * it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// A column of thumbnails, one per image of a burst; clicking one reports its snapshot.
    /// </summary>
    public class FilmStripContainer : UserControl
    {
        public delegate void FilmStripEventHandler(object sender, FilmStripEventArgs args);

        public class FilmStripEventArgs : EventArgs
        {
            public FilmStripEventArgs(Snapshot image) { Image = image; }
            public Snapshot Image { get; private set; }
        }

        public event FilmStripEventHandler FilmStripClick;

        public FilmStripContainer()
        {
            AutoScroll = true;
        }

        /// <summary>
        /// Shows the snapshots' images (null: none).
        /// </summary>
        public void InitLists(ArrayList snapshots)
        {
            Controls.Clear();
            if (snapshots == null)
            {
                return;
            }
            int top = 2;
            foreach (Snapshot snapshot in snapshots)
            {
                PictureBox thumb = new PictureBox();
                thumb.SizeMode = PictureBoxSizeMode.Zoom;
                thumb.Image = snapshot.SnapshotImage;
                thumb.Bounds = new Rectangle(2, top, 80, 60);
                // The null check lets clicks pass silently while nobody subscribes to
                // FilmStripClick.
                thumb.Click += delegate { if (FilmStripClick != null) FilmStripClick(this, new FilmStripEventArgs(snapshot)); };
                Controls.Add(thumb);
                // Rows are 64 pixels apart, leaving a 4-pixel gap under each 60-pixel thumbnail;
                // for example, the third thumbnail starts at 2 + 2·64 = 130.
                top += 64;
            }
        }
    }
}
