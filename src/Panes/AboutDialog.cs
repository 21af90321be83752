/*
 * An About box built on DialogBase. The constructor puts four caller-supplied strings into centred
 * labels and turns the last one into a link whose data is that same string. Clicking the link
 * hands the string to the operating system to open. The inherited OK button is re-centred
 * horizontally each time the content panel lays out.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class AboutDialog : DialogBase
	{
		private System.Windows.Forms.Label labelAbout;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.LinkLabel linkLabelLink;
		private System.Windows.Forms.Panel panelBack;

		public AboutDialog(string about, 
			string version, 
			string copyright, 
			string link)
		{
			InitializeComponent();

			// initialize dialog
			this.Text = this.TitleText = 
				Resources.UIResources.GetString ("AboutDialogName");

			this.labelAbout.Text = about;
			this.labelVersion.Text = version;
			this.labelCopyright.Text = copyright;
			this.linkLabelLink.Text = link;
			// The link spans the whole text and carries the string as LinkData, which the click
			// handler passes to Process.Start; a null link throws here on Length.
			this.linkLabelLink.Links.Add(0, link.Length, link);
			this.linkLabelLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelLink_LinkClicked);
		}

		private System.ComponentModel.Container components = null;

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
            this.panelBack = new System.Windows.Forms.Panel();
            this.linkLabelLink = new System.Windows.Forms.LinkLabel();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelAbout = new System.Windows.Forms.Label();
            this.panelOK.SuspendLayout();
            this.panelBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOK
            // 
            this.panelOK.Location = new System.Drawing.Point(0, 173);
            this.panelOK.Name = "panelOK";
            this.panelOK.Size = new System.Drawing.Size(392, 32);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 0;
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.linkLabelLink);
            this.panelBack.Controls.Add(this.labelVersion);
            this.panelBack.Controls.Add(this.labelCopyright);
            this.panelBack.Controls.Add(this.labelAbout);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(392, 173);
            this.panelBack.TabIndex = 2;
            this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            // 
            // linkLabelLink
            // 
            this.linkLabelLink.Location = new System.Drawing.Point(16, 112);
            this.linkLabelLink.Name = "linkLabelLink";
            this.linkLabelLink.Size = new System.Drawing.Size(368, 23);
            this.linkLabelLink.TabIndex = 53;
            this.linkLabelLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(16, 48);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(368, 23);
            this.labelVersion.TabIndex = 51;
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCopyright
            // 
            this.labelCopyright.Location = new System.Drawing.Point(16, 80);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(368, 23);
            this.labelCopyright.TabIndex = 52;
            this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelAbout
            // 
            this.labelAbout.Location = new System.Drawing.Point(16, 16);
            this.labelAbout.Name = "labelAbout";
            this.labelAbout.Size = new System.Drawing.Size(368, 23);
            this.labelAbout.TabIndex = 50;
            this.labelAbout.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AboutDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(392, 205);
            this.Controls.Add(this.panelBack);
            this.Name = "AboutDialog";
            this.Text = "DataMatrixDialog";
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.Controls.SetChildIndex(this.panelOK, 0);
            this.panelOK.ResumeLayout(false);
            this.panelBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// Centres the button on the form's outer width using integer division, e.g. a
			// 400-pixel form and a 75-pixel button give x = 162.
			this.buttonOK.Location = 
				new Point( 
					( int ) ( ( this.Width - this.buttonOK.Width ) / 2 ),
					8 );
		}

		private void linkLabelLink_LinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.linkLabelLink.Links[0].Visited = true;

			// Send the URL to the operating system
			string address = e.Link.LinkData as string;
			Process.Start(address);
		}
	}
}
