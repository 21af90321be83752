/*
 * Binds a check box and four text boxes to one symbology's formatting parameters through AddField
 * and gives them localized captions. Start position and length are the two fields registered with
 * true as the last argument; the rest pass false.
 */
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// One symbology's data formatting, under "&lt;symbology&gt;/Data Formatting/": an enable switch,
	/// the text put before and after the code's data and, in the advanced view, the part of the
	/// data that is sent (start position and length).
	/// </summary>
	public class DataFormattingSettings : ParameterFieldsBase
	{
		private System.Windows.Forms.CheckBox checkBoxEnabled;
		private System.Windows.Forms.TextBox textBoxLeadingText;
		private System.Windows.Forms.Label labelLeadingText;
		private System.Windows.Forms.TextBox textBoxTrailingText;
		private System.Windows.Forms.Label labelTrailingText;
		private System.Windows.Forms.TextBox textBoxStartPosition;
		private System.Windows.Forms.Label labelStartPosition;
		private System.Windows.Forms.TextBox textBoxLength;
		private System.Windows.Forms.Label labelLength;

		public DataFormattingSettings()
		{
			InitializeComponent();
			// The check box has no separate label, so null is passed and its caption is set on the
			// box itself in SetLanguage.
			AddField(checkBoxEnabled, null, "Data Formatting/Enabled", false);
			AddField(textBoxLeadingText, labelLeadingText, "Data Formatting/Leading text", false);
			AddField(textBoxTrailingText, labelTrailingText, "Data Formatting/Trailing text", false);
			AddField(textBoxStartPosition, labelStartPosition, "Data Formatting/Start position", true);
			AddField(textBoxLength, labelLength, "Data Formatting/Length", true);
			// Calling SetLanguage here gives the controls their captions from the start. It can be
			// called again later to refresh them.
			SetLanguage();
		}

		public void SetLanguage()
		{
			checkBoxEnabled.Text = UIResources.GetString("cbDataFormattingEnabled");
			labelLeadingText.Text = UIResources.GetString("lblLeadingText");
			labelTrailingText.Text = UIResources.GetString("lblTrailingText");
			labelStartPosition.Text = UIResources.GetString("lblMSVStartPosition");
			labelLength.Text = UIResources.GetString("lblMSVLength");
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
			this.labelLeadingText = new System.Windows.Forms.Label();
			this.textBoxLeadingText = new System.Windows.Forms.TextBox();
			this.labelTrailingText = new System.Windows.Forms.Label();
			this.textBoxTrailingText = new System.Windows.Forms.TextBox();
			this.labelStartPosition = new System.Windows.Forms.Label();
			this.textBoxStartPosition = new System.Windows.Forms.TextBox();
			this.labelLength = new System.Windows.Forms.Label();
			this.textBoxLength = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// checkBoxEnabled
			// 
			this.checkBoxEnabled.Location = new System.Drawing.Point(16, 16);
			this.checkBoxEnabled.Name = "checkBoxEnabled";
			this.checkBoxEnabled.Size = new System.Drawing.Size(432, 24);
			this.checkBoxEnabled.TabIndex = 0;
			// 
			// labelLeadingText
			// 
			this.labelLeadingText.Location = new System.Drawing.Point(16, 48);
			this.labelLeadingText.Name = "labelLeadingText";
			this.labelLeadingText.Size = new System.Drawing.Size(144, 23);
			this.labelLeadingText.TabIndex = 1;
			// 
			// textBoxLeadingText
			// 
			this.textBoxLeadingText.Location = new System.Drawing.Point(160, 48);
			this.textBoxLeadingText.Name = "textBoxLeadingText";
			this.textBoxLeadingText.Size = new System.Drawing.Size(288, 22);
			this.textBoxLeadingText.TabIndex = 2;
			// 
			// labelTrailingText
			// 
			this.labelTrailingText.Location = new System.Drawing.Point(16, 80);
			this.labelTrailingText.Name = "labelTrailingText";
			this.labelTrailingText.Size = new System.Drawing.Size(144, 23);
			this.labelTrailingText.TabIndex = 3;
			// 
			// textBoxTrailingText
			// 
			this.textBoxTrailingText.Location = new System.Drawing.Point(160, 80);
			this.textBoxTrailingText.Name = "textBoxTrailingText";
			this.textBoxTrailingText.Size = new System.Drawing.Size(288, 22);
			this.textBoxTrailingText.TabIndex = 4;
			// 
			// labelStartPosition
			// 
			this.labelStartPosition.Location = new System.Drawing.Point(16, 112);
			this.labelStartPosition.Name = "labelStartPosition";
			this.labelStartPosition.Size = new System.Drawing.Size(144, 23);
			this.labelStartPosition.TabIndex = 5;
			// 
			// textBoxStartPosition
			// 
			this.textBoxStartPosition.Location = new System.Drawing.Point(160, 112);
			this.textBoxStartPosition.Name = "textBoxStartPosition";
			this.textBoxStartPosition.Size = new System.Drawing.Size(288, 22);
			this.textBoxStartPosition.TabIndex = 6;
			// 
			// labelLength
			// 
			this.labelLength.Location = new System.Drawing.Point(16, 144);
			this.labelLength.Name = "labelLength";
			this.labelLength.Size = new System.Drawing.Size(144, 23);
			this.labelLength.TabIndex = 7;
			// 
			// textBoxLength
			// 
			this.textBoxLength.Location = new System.Drawing.Point(160, 144);
			this.textBoxLength.Name = "textBoxLength";
			this.textBoxLength.Size = new System.Drawing.Size(288, 22);
			this.textBoxLength.TabIndex = 8;
			// 
			// DataFormattingSettings
			// 
			this.Controls.Add(this.checkBoxEnabled);
			this.Controls.Add(this.textBoxLeadingText);
			this.Controls.Add(this.labelLeadingText);
			this.Controls.Add(this.textBoxTrailingText);
			this.Controls.Add(this.labelTrailingText);
			this.Controls.Add(this.textBoxStartPosition);
			this.Controls.Add(this.labelStartPosition);
			this.Controls.Add(this.textBoxLength);
			this.Controls.Add(this.labelLength);
			this.Name = "DataFormattingSettings";
			this.Size = new System.Drawing.Size(464, 560);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
