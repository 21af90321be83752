using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Dialogs
{
    /// <summary>
    /// Shows the configuration code image that the reader made of its settings.
    /// </summary>
    public class PrintConfigurationCodeDialog : Form
    {
        private PictureBox pictureBoxCode;

        public PrintConfigurationCodeDialog()
        {
            this.pictureBoxCode = new System.Windows.Forms.PictureBox();
            this.pictureBoxCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCode.Name = "pictureBoxCode";
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.pictureBoxCode);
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
            Text = UIResources.GetString("MenuButtonItemPrintConfigurationCode");
        }
    }
}
