/*
 * Shows text in a rich text box that fills the whole window; the box is public so the code
 * creating the dialog supplies its contents before showing it.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UI
{
	public class GetDebugLogDialog : System.Windows.Forms.Form
	{
        public System.Windows.Forms.RichTextBox richTextBox1;
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls, so the text box starts empty.
		/// </summary>
		public GetDebugLogDialog()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(839, 668);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // GetDebugLogDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(839, 668);
            this.Controls.Add(this.richTextBox1);
            this.Name = "GetDebugLogDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "debug.log";
            this.ResumeLayout(false);

        }
		#endregion

    }
}
