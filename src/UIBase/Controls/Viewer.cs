using System;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
    /// <summary>
    /// Normal: the image at its own size times the zoom; Autosize: fitted into the viewer (aspect
    /// kept) times the zoom.
    /// </summary>
    public enum SizeMode { Normal, Autosize }

    /// <summary>
    /// A scrolling view of an image in a picture box that can be zoomed around a point.
    /// </summary>
    public class Viewer : Panel
    {
        private PictureBox mPictureBox;
        private SizeMode mSizeMode = SizeMode.Normal;
        private float mZoom = 1;

        public Viewer()
        {
            AutoScroll = true;
            PictureBox = new PictureBox();
        }

        public PictureBox PictureBox
        {
            get { return mPictureBox; }
            set
            {
                Image image = mPictureBox == null ? null : mPictureBox.Image;
                if (mPictureBox != null)
                {
                    Controls.Remove(mPictureBox);
                }
                mPictureBox = value;
                mPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                mPictureBox.Image = image;
                Controls.Add(mPictureBox);
                ForceLayout();
            }
        }

        public Image Image
        {
            get { return mPictureBox.Image; }
            set
            {
                mPictureBox.Image = value;
                ForceLayout();
            }
        }

        public SizeMode ImageSizeMode
        {
            get { return mSizeMode; }
            set
            {
                mSizeMode = value;
                ForceLayout();
            }
        }

        /// <summary>
        /// Sizes the picture box to the image, the size mode and the zoom; without an image it
        /// fills the view (an overlay alone still shows).
        /// </summary>
        public void ForceLayout()
        {
            Size view = ClientSize;
            Image image = mPictureBox.Image;
            if (image == null)
            {
                mPictureBox.Bounds = new Rectangle(Point.Empty, view);
                return;
            }
            float scale = mZoom;
            if (mSizeMode == SizeMode.Autosize && view.Width > 0 && view.Height > 0)
            {
                scale *= Math.Min((float)view.Width / image.Width, (float)view.Height / image.Height);
            }
            Size size = new Size(Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
            Point origin = AutoScrollPosition;
            mPictureBox.Bounds = new Rectangle(origin.X + Math.Max(0, (view.Width - size.Width) / 2), origin.Y + Math.Max(0, (view.Height - size.Height) / 2), size.Width, size.Height);
        }

        /// <summary>
        /// Sets the zoom factor and keeps the image point under center (viewer coordinates;
        /// (-1,-1) = the middle of the view) where it was.
        /// </summary>
        public void Zoom(Point center, float factor)
        {
            if (center.X < 0 || center.Y < 0)
            {
                center = new Point(ClientSize.Width / 2, ClientSize.Height / 2);
            }
            Rectangle old = mPictureBox.Bounds;
            float change = factor / mZoom;
            mZoom = factor;
            ForceLayout();
            Point image = new Point(center.X - old.X, center.Y - old.Y);
            AutoScrollPosition = new Point((int)(image.X * change) - center.X, (int)(image.Y * change) - center.Y);
            ForceLayout();
        }

        /// <summary>
        /// Sets the zoom factor around the middle of the view.
        /// </summary>
        public void Zoom2(Point center, float factor)
        {
            Zoom(center, factor);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (mPictureBox != null) ForceLayout();
        }
    }

    /// <summary>
    /// A picture box that draws the reader's overlay over its image, scaled to its size.
    /// </summary>
    public class SvgOverlayPicutreBox : PictureBox
    {
        private SvgData mSvgOverlay;

        public SvgData SvgOverlay
        {
            get { return mSvgOverlay; }
            set
            {
                mSvgOverlay = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (mSvgOverlay != null && mSvgOverlay.SvgWidth > 0 && mSvgOverlay.SvgHeight > 0)
            {
                foreach (SvgGroup group in mSvgOverlay.Groups)
                {
                    group.Draw(pe.Graphics, Width / mSvgOverlay.SvgWidth, Height / mSvgOverlay.SvgHeight);
                }
            }
        }
    }

    public class CustomDataGridView : DataGridView
    {
        public void SetSelectedRow(int rowIndex, bool selected)
        {
            Rows[rowIndex].Selected = selected;
        }
    }
}
