using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// One symbology's PSRE (Product Specific Read Enhancer) settings, under "&lt;symbology&gt;/PSRE/":
	/// an enable switch and the product string the reader expects. The host places it at
	/// (-20, -20), so the fields start 20 pixels further in.
	/// </summary>
	public class PSREContainer : ParameterFieldsBase
	{
		private System.Windows.Forms.CheckBox checkBoxEnabled;
		private System.Windows.Forms.TextBox textBoxProductString;
		private System.Windows.Forms.Label labelProductString;

		public PSREContainer()
		{
			InitializeComponent();
			AddField(checkBoxEnabled, null, "PSRE/Enabled", false);
			AddField(textBoxProductString, labelProductString, "PSRE/Product string", false);
			SetLanguage();
		}

		public void SetLanguage()
		{
			checkBoxEnabled.Text = UIResources.GetString("cbPSREEnabled");
			labelProductString.Text = UIResources.GetString("lblPSREProductString");
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
			this.labelProductString = new System.Windows.Forms.Label();
			this.textBoxProductString = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// checkBoxEnabled
			// 
			this.checkBoxEnabled.Location = new System.Drawing.Point(36, 36);
			this.checkBoxEnabled.Name = "checkBoxEnabled";
			this.checkBoxEnabled.Size = new System.Drawing.Size(400, 24);
			this.checkBoxEnabled.TabIndex = 0;
			// 
			// labelProductString
			// 
			this.labelProductString.Location = new System.Drawing.Point(36, 68);
			this.labelProductString.Name = "labelProductString";
			this.labelProductString.Size = new System.Drawing.Size(144, 23);
			this.labelProductString.TabIndex = 1;
			// 
			// textBoxProductString
			// 
			this.textBoxProductString.Location = new System.Drawing.Point(180, 68);
			this.textBoxProductString.Name = "textBoxProductString";
			this.textBoxProductString.Size = new System.Drawing.Size(256, 22);
			this.textBoxProductString.TabIndex = 2;
			// 
			// PSREContainer
			// 
			this.Controls.Add(this.checkBoxEnabled);
			this.Controls.Add(this.textBoxProductString);
			this.Controls.Add(this.labelProductString);
			this.Name = "PSREContainer";
			this.Size = new System.Drawing.Size(464, 208);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
