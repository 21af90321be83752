/*
 * Computes a brightness and a contrast reading for each snapshot that the bound manager reports,
 * and writes them into two value labels. Setting Manager moves the SnapshotArrived subscription
 * from the old manager to the new one, so only the current manager feeds the dialog; null just
 * unsubscribes. Each image is copied into a Bitmap, scanned pixel by pixel as weighted grey, and
 * disposed after use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// The results pane's dialog: brightness (mean grey level, 0..255) and contrast (darkest to
    /// brightest grey level) of the last image from the reader.
    /// </summary>
    public class ImageQualityDialog : PaneDialogBase
    {
        private ManagerBase mManager;
        private Label labelBrightness;
        private Label labelBrightnessVal;
        private Label labelContrast;
        private Label labelContrastVal;

        public ImageQualityDialog()
        {
            InitializeComponent();
            SetLanguage();
        }

        private void InitializeComponent()
        {
            this.labelBrightness = new System.Windows.Forms.Label();
            this.labelBrightnessVal = new System.Windows.Forms.Label();
            this.labelContrast = new System.Windows.Forms.Label();
            this.labelContrastVal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelBrightness
            // 
            this.labelBrightness.Location = new System.Drawing.Point(16, 48);
            this.labelBrightness.Name = "labelBrightness";
            this.labelBrightness.Size = new System.Drawing.Size(120, 20);
            // 
            // labelBrightnessVal
            // 
            this.labelBrightnessVal.Location = new System.Drawing.Point(140, 48);
            this.labelBrightnessVal.Name = "labelBrightnessVal";
            this.labelBrightnessVal.Size = new System.Drawing.Size(80, 20);
            // 
            // labelContrast
            // 
            this.labelContrast.Location = new System.Drawing.Point(16, 72);
            this.labelContrast.Name = "labelContrast";
            this.labelContrast.Size = new System.Drawing.Size(120, 20);
            // 
            // labelContrastVal
            // 
            this.labelContrastVal.Location = new System.Drawing.Point(140, 72);
            this.labelContrastVal.Name = "labelContrastVal";
            this.labelContrastVal.Size = new System.Drawing.Size(80, 20);
            // 
            // ImageQualityDialog
            // 
            this.Controls.Add(this.labelBrightness);
            this.Controls.Add(this.labelBrightnessVal);
            this.Controls.Add(this.labelContrast);
            this.Controls.Add(this.labelContrastVal);
            this.Name = "ImageQualityDialog";
            this.Size = new System.Drawing.Size(464, 120);
            this.ResumeLayout(false);
        }

        public override void SetLanguage()
        {
            Text = TitleText = UIResources.GetString("ImageQualityDialogName");
            Name = UIResources.GetString("ImageQualityDialogNameEnglish");
            labelBrightness.Text = UIResources.GetString("lblImageBrightness");
            labelContrast.Text = UIResources.GetString("lblImageContrast");
        }

        public override ManagerBase Manager
        {
            get { return mManager; }
            set
            {
                if (mManager != null)
                {
                    mManager.SnapshotArrived -= new SnapShotHandler(mManager_SnapshotArrived);
                }
                mManager = value;
                if (mManager != null)
                {
                    mManager.SnapshotArrived += new SnapShotHandler(mManager_SnapshotArrived);
                }
            }
        }

        private void mManager_SnapshotArrived(object sender, SnapShotEventArgs e)
        {
            if (e.Snapshot == null || e.Snapshot.SnapshotImage == null)
            {
                return;
            }
            using (Bitmap image = new Bitmap(e.Snapshot.SnapshotImage))
            {
                long sum = 0;
                // min starts at 255 and max at 0, so the first pixel sets both.
                int min = 255, max = 0;
                for (int y = 0; y < image.Height; y++)
                {
                    for (int x = 0; x < image.Width; x++)
                    {
                        Color c = image.GetPixel(x, y);
                        // The weights are 30, 59 and 11 percent of red, green and blue. White
                        // gives 25500/100 = 255, and pure red gives 7650/100 = 76.
                        int grey = (c.R * 30 + c.G * 59 + c.B * 11) / 100;
                        sum += grey;
                        min = Math.Min(min, grey);
                        max = Math.Max(max, grey);
                    }
                }
                // Integer division truncates the mean: a 2×1 image with greys 100 and 101 shows
                // 100.
                labelBrightnessVal.Text = (sum / (image.Width * image.Height)).ToString();
                // Greys spanning 20 to 220 show a contrast of 200.
                labelContrastVal.Text = (max - min).ToString();
            }
        }
    }
}
