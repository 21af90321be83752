/*
 * Shows an image in a dialog and prints it on request. The constructor builds a picture that zooms
 * the image into the window above a Print button. Callers set Image and may call SetText to load
 * localized captions. Each click of Print builds a new print job that draws the current image
 * once, and any exception from printing is shown in a message box instead of escaping the click.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Dialogs
{
    /// <summary>
    /// Shows the configuration code image that the reader made of its settings; Print prints it.
    /// </summary>
    public class PrintConfigurationCodeDialog : Form
    {
        private PictureBox pictureBoxCode;
        private Button buttonPrint;

        public PrintConfigurationCodeDialog()
        {
            this.pictureBoxCode = new System.Windows.Forms.PictureBox();
            this.buttonPrint = new System.Windows.Forms.Button();
            // Zoom scales the image to fit the control while keeping its aspect ratio.
            this.pictureBoxCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCode.Name = "pictureBoxCode";
            this.buttonPrint.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Text = "Print";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            this.ClientSize = new System.Drawing.Size(400, 500);
            // The Fill picture is added before the Bottom button, so docking gives the button its
            // strip along the bottom edge and the picture takes the rest.
            this.Controls.Add(this.pictureBoxCode);
            this.Controls.Add(this.buttonPrint);
            this.Name = "PrintConfigurationCodeDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        public ManagerBase Manager { get; set; }

        public Image Image
        {
            get { return pictureBoxCode.Image; }
            set { pictureBoxCode.Image = value; }
        }

        public void SetText()
        {
            // Ampersands are stripped because the menu caption uses them to mark its access key,
            // and a title bar would show them literally.
            Text = UIResources.GetString("MenuButtonItemPrintConfigurationCode").Replace("&", "");
            buttonPrint.Text = UIResources.GetString("PrintConfigurationCodeDialogPrint");
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            PrintDocument document = new PrintDocument();
            // The handler draws at the top-left corner of the page margins. It never sets
            // HasMorePages, so every job is a single page.
            document.PrintPage += delegate(object s, PrintPageEventArgs p) { p.Graphics.DrawImage(Image, p.MarginBounds.Location); };
            try
            {
                // Print sends the job to the default printer without showing a print dialog.
                document.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, UIResources.GetString("Error"));
            }
        }
    }
}
