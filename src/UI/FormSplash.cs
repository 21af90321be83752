/*
 * Keeps one splash window in a static field. ShowSplashScreen creates and shows it. CloseForm
 * starts a 50 ms timer on it that holds the splash in front until a deadline, then closes it and
 * clears the field. IsShown reports whether that window still exists and is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI
{
    /// <summary>
    /// The splash screen shown while the main window is built. ShowSplashScreen shows it at once;
    /// CloseForm closes it the given time later, keeping it above the main window until then.
    /// </summary>
    public class FormSplash : Form
    {
        private static FormSplash mSplash;
        private Label labelTitle;
        private Label labelLoading;
        private Timer timerClose;
        private DateTime mCloseAt;

        public FormSplash()
        {
            InitializeComponent();
            labelTitle.Text = UIResources.GetString("SplashTitle");
            labelLoading.Text = UIResources.GetString("SplashLoading");
        }

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelLoading = new System.Windows.Forms.Label();
            this.timerClose = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLoading
            // 
            this.labelLoading.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelLoading.ForeColor = System.Drawing.Color.White;
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(400, 30);
            this.labelLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerClose
            // 
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // FormSplash
            // 
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        public static bool IsShown
        {
            get { return mSplash != null && !mSplash.IsDisposed && mSplash.Visible; }
        }

        public static void ShowSplashScreen()
        {
            mSplash = new FormSplash();
            mSplash.Show();
            // DoEvents lets the new window paint before the caller goes on building the main
            // window on the same thread.
            Application.DoEvents();
        }

        public static void CloseForm(int delayMs)
        {
            // With no splash, or one already disposed, there is nothing to close.
            if (mSplash == null || mSplash.IsDisposed)
            {
                return;
            }
            // A second call only moves the deadline. For example, CloseForm(2000) leaves about
            // forty ticks of BringToFront before the first close attempt.
            mSplash.mCloseAt = DateTime.Now.AddMilliseconds(delayMs);
            mSplash.timerClose.Interval = 50;
            mSplash.timerClose.Start();
        }

        /// <summary>
        /// Keeps the splash above the main window until its time is up, then closes it. A close
        /// is refused while a message box has the splash disabled: the next tick tries again.
        /// </summary>
        private void timerClose_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now < mCloseAt)
            {
                BringToFront();
                return;
            }
            Close();
            if (IsDisposed)
            {
                timerClose.Stop();
                // Clearing the field makes a later CloseForm return at once and IsShown report
                // false.
                mSplash = null;
            }
        }
    }
}
