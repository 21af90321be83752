/*
 * Binds three text boxes, each with its label, to parameters through AddField and then sets the
 * label captions. The code separator is the only field registered with true as the last argument.
 * SetLanguage is public so captions can be refreshed after a language change; the constructor
 * calls it once, after the fields are registered.
 */
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Formatting of every output, under "/Decoder/Data Formatting/": the header and footer of
	/// each message and, in the advanced view, the separator between several codes of one read.
	/// </summary>
	public class DataFormattingGeneralSettings : ParameterFieldsBase
	{
		private System.Windows.Forms.TextBox textBoxHeader;
		private System.Windows.Forms.Label labelHeader;
		private System.Windows.Forms.TextBox textBoxFooter;
		private System.Windows.Forms.Label labelFooter;
		private System.Windows.Forms.TextBox textBoxCodeSeparator;
		private System.Windows.Forms.Label labelCodeSeparator;

		public DataFormattingGeneralSettings()
		{
			InitializeComponent();
			AddField(textBoxHeader, labelHeader, "Data Formatting/Header", false);
			AddField(textBoxFooter, labelFooter, "Data Formatting/Footer", false);
			AddField(textBoxCodeSeparator, labelCodeSeparator, "Data Formatting/Code separator", true);
			SetLanguage();
		}

		public void SetLanguage()
		{
			labelHeader.Text = UIResources.GetString("lblCmdHeader");
			labelFooter.Text = UIResources.GetString("lblCmdFooter");
			labelCodeSeparator.Text = UIResources.GetString("lblCodeSeparator");
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelHeader = new System.Windows.Forms.Label();
			this.textBoxHeader = new System.Windows.Forms.TextBox();
			this.labelFooter = new System.Windows.Forms.Label();
			this.textBoxFooter = new System.Windows.Forms.TextBox();
			this.labelCodeSeparator = new System.Windows.Forms.Label();
			this.textBoxCodeSeparator = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// labelHeader
			// 
			this.labelHeader.Location = new System.Drawing.Point(16, 16);
			this.labelHeader.Name = "labelHeader";
			this.labelHeader.Size = new System.Drawing.Size(144, 23);
			this.labelHeader.TabIndex = 0;
			// 
			// textBoxHeader
			// 
			this.textBoxHeader.Location = new System.Drawing.Point(160, 16);
			this.textBoxHeader.Name = "textBoxHeader";
			this.textBoxHeader.Size = new System.Drawing.Size(288, 22);
			this.textBoxHeader.TabIndex = 1;
			// 
			// labelFooter
			// 
			this.labelFooter.Location = new System.Drawing.Point(16, 48);
			this.labelFooter.Name = "labelFooter";
			this.labelFooter.Size = new System.Drawing.Size(144, 23);
			this.labelFooter.TabIndex = 2;
			// 
			// textBoxFooter
			// 
			this.textBoxFooter.Location = new System.Drawing.Point(160, 48);
			this.textBoxFooter.Name = "textBoxFooter";
			this.textBoxFooter.Size = new System.Drawing.Size(288, 22);
			this.textBoxFooter.TabIndex = 3;
			// 
			// labelCodeSeparator
			// 
			this.labelCodeSeparator.Location = new System.Drawing.Point(16, 80);
			this.labelCodeSeparator.Name = "labelCodeSeparator";
			this.labelCodeSeparator.Size = new System.Drawing.Size(144, 23);
			this.labelCodeSeparator.TabIndex = 4;
			// 
			// textBoxCodeSeparator
			// 
			this.textBoxCodeSeparator.Location = new System.Drawing.Point(160, 80);
			this.textBoxCodeSeparator.Name = "textBoxCodeSeparator";
			this.textBoxCodeSeparator.Size = new System.Drawing.Size(288, 22);
			this.textBoxCodeSeparator.TabIndex = 5;
			// 
			// DataFormattingGeneralSettings
			// 
			this.Controls.Add(this.textBoxHeader);
			this.Controls.Add(this.labelHeader);
			this.Controls.Add(this.textBoxFooter);
			this.Controls.Add(this.labelFooter);
			this.Controls.Add(this.textBoxCodeSeparator);
			this.Controls.Add(this.labelCodeSeparator);
			this.Name = "DataFormattingGeneralSettings";
			this.Size = new System.Drawing.Size(464, 529);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
