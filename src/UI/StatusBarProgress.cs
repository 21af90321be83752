using System;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UI
{
    /// <summary>
    /// The main window's status bar with a progress bar at its right end (Minimum, Maximum and
    /// Value; a value outside the range is clamped). The bar shows only while Value is above
    /// Minimum.
    /// </summary>
    public class StatusBarProgress : StatusBar
    {
        private ProgressBar mProgress = new ProgressBar();

        public StatusBarProgress()
        {
            mProgress.Dock = DockStyle.Right;
            mProgress.Width = 150;
            mProgress.Visible = false;
            Controls.Add(mProgress);
        }

        public int Minimum
        {
            get { return mProgress.Minimum; }
            set { mProgress.Minimum = Math.Min(value, mProgress.Maximum); }
        }

        public int Maximum
        {
            get { return mProgress.Maximum; }
            set { mProgress.Maximum = Math.Max(value, mProgress.Minimum); }
        }

        public int Value
        {
            get { return mProgress.Value; }
            set
            {
                mProgress.Value = Math.Max(Minimum, Math.Min(Maximum, value));
                mProgress.Visible = mProgress.Value > Minimum;
            }
        }
    }
}
