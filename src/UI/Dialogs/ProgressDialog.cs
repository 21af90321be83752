/*
 * A fixed-size progress window. Callers set Minimum, Maximum and Value, write into the public
 * labels and listen to Cancelled. Value clamps itself into the range and rewrites the percent
 * label. The Cancel button and a user close both go through ButtonCancel_Click, so Cancelled is
 * the one signal in either case.
 */
using System;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UI.Dialogs
{
    /// <summary>
    /// Shows the progress of a long task (firmware update, image upload, snapshot) with a Cancel
    /// button that raises Cancelled; closing it with its close box cancels too.
    /// </summary>
    public class ProgressDialog : Form
    {
        public event EventHandler Cancelled;

        public Label LabelFilename;
        public Label LabelPercent;
        public Label LabelMessages;
        public Button ButtonCancel;
        private ProgressBar progressBar;

        public ProgressDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.LabelFilename = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.LabelPercent = new System.Windows.Forms.Label();
            this.LabelMessages = new System.Windows.Forms.Label();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelFilename
            // 
            this.LabelFilename.Location = new System.Drawing.Point(12, 9);
            this.LabelFilename.Name = "LabelFilename";
            this.LabelFilename.Size = new System.Drawing.Size(360, 36);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 50);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 20);
            // 
            // LabelPercent
            // 
            this.LabelPercent.Location = new System.Drawing.Point(320, 52);
            this.LabelPercent.Name = "LabelPercent";
            this.LabelPercent.Size = new System.Drawing.Size(52, 18);
            // 
            // LabelMessages
            // 
            this.LabelMessages.Location = new System.Drawing.Point(12, 9);
            this.LabelMessages.Name = "LabelMessages";
            this.LabelMessages.Size = new System.Drawing.Size(360, 36);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(150, 80);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(84, 24);
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ProgressDialog
            // 
            this.ClientSize = new System.Drawing.Size(384, 114);
            this.Controls.Add(this.LabelFilename);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.LabelPercent);
            this.Controls.Add(this.LabelMessages);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        public int Minimum
        {
            get { return progressBar.Minimum; }
            // Minimum never goes above Maximum, so set Maximum first when raising both: from
            // 0..100, setting Minimum to 150 gives 100.
            set { progressBar.Minimum = Math.Min(value, progressBar.Maximum); }
        }

        public int Maximum
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = Math.Max(value, progressBar.Minimum); }
        }

        /// <summary>
        /// The progress, kept within Minimum..Maximum; the percent label follows it.
        /// </summary>
        public int Value
        {
            get { return progressBar.Value; }
            set
            {
                progressBar.Value = Math.Max(Minimum, Math.Min(Maximum, value));
                int range = Maximum - Minimum;
                // Integer division truncates: with Minimum 0, Maximum 300 and Value 100 the label
                // shows "33 %". An empty range shows "0 %".
                LabelPercent.Text = (range > 0 ? 100 * (progressBar.Value - Minimum) / range : 0) + " %";
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            if (Cancelled != null) Cancelled(this, EventArgs.Empty);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Closing while Cancel is disabled raises nothing. The close itself is never stopped
            // here.
            if (e.CloseReason == CloseReason.UserClosing && ButtonCancel.Enabled)
            {
                ButtonCancel_Click(this, EventArgs.Empty);
            }
        }
    }
}
