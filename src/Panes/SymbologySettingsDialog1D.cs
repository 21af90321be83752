/*
 * Lists seven linear symbologies as checkboxes, each bound to the Enabled setting of its decoder.
 * They are laid out in two columns inside one group box and captioned by SetLanguage.
 */
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// 1D barcode symbology settings: which linear codes the reader decodes.
	/// </summary>
	public class SymbologySettingsDialog1D : SettingDialogBase
	{
		/// <summary>
		/// The left column holds four boxes at y 20, 48, 76 and 104, 28 px apart, so the last one
		/// ends at 128, inside the 136 px group. The right column at x 232 holds the other three,
		/// and tab order runs down the left column first.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1DBarcode;
		private System.Windows.Forms.CheckBox checkBoxCode128;
		private System.Windows.Forms.CheckBox checkBoxCode39;
		private System.Windows.Forms.CheckBox checkBoxInterleaved2of5;
		private System.Windows.Forms.CheckBox checkBoxPharmacode;
		private System.Windows.Forms.CheckBox checkBoxUPCCode;
		private System.Windows.Forms.CheckBox checkBoxCode93;
		private System.Windows.Forms.CheckBox checkBoxCodabar;

		public SymbologySettingsDialog1D()
		{
			InitializeComponent();
			// Every path ends in Enabled under the code's decoder folder. The UPC/EAN folder is
			// the same one UPCDialog's settings use, so renaming it means changing both files.
			Bind(checkBoxCode128, "/1D Barcode/Decoder/Code 128/Enabled", null, null);
			Bind(checkBoxCode39, "/1D Barcode/Decoder/Code 39/Enabled", null, null);
			Bind(checkBoxInterleaved2of5, "/1D Barcode/Decoder/Interleaved 2 of 5/Enabled", null, null);
			Bind(checkBoxPharmacode, "/1D Barcode/Decoder/Pharmacode/Enabled", null, null);
			Bind(checkBoxUPCCode, "/1D Barcode/Decoder/UPC/EAN/Enabled", null, null);
			Bind(checkBoxCode93, "/1D Barcode/Decoder/Code 93/Enabled", null, null);
			Bind(checkBoxCodabar, "/1D Barcode/Decoder/Codabar/Enabled", null, null);
		}

		public override void SetLanguage()
		{
			groupBox1DBarcode.Text = UIResources.GetString("gb1DBarcode");
			// Several keys here (gb1DBarcode, gb128, gbUPC) are shared with EANUCCDialog and
			// UPCDialog, so their strings cannot be changed for this page alone.
			checkBoxCode128.Text = UIResources.GetString("gb128");
			checkBoxCode39.Text = UIResources.GetString("gb39");
			checkBoxInterleaved2of5.Text = UIResources.GetString("gb2of5");
			checkBoxPharmacode.Text = UIResources.GetString("cbPharmacode");
			checkBoxUPCCode.Text = UIResources.GetString("gbUPC");
			checkBoxCode93.Text = UIResources.GetString("gb93");
			checkBoxCodabar.Text = UIResources.GetString("gbCodabar");
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1DBarcode = new System.Windows.Forms.GroupBox();
			this.checkBoxCode128 = new System.Windows.Forms.CheckBox();
			this.checkBoxCode39 = new System.Windows.Forms.CheckBox();
			this.checkBoxInterleaved2of5 = new System.Windows.Forms.CheckBox();
			this.checkBoxPharmacode = new System.Windows.Forms.CheckBox();
			this.checkBoxUPCCode = new System.Windows.Forms.CheckBox();
			this.checkBoxCode93 = new System.Windows.Forms.CheckBox();
			this.checkBoxCodabar = new System.Windows.Forms.CheckBox();
			this.groupBox1DBarcode.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1DBarcode
			// 
			this.groupBox1DBarcode.Controls.Add(this.checkBoxCode128);
			this.groupBox1DBarcode.Controls.Add(this.checkBoxCode39);
			this.groupBox1DBarcode.Controls.Add(this.checkBoxInterleaved2of5);
			this.groupBox1DBarcode.Controls.Add(this.checkBoxPharmacode);
			this.groupBox1DBarcode.Controls.Add(this.checkBoxUPCCode);
			this.groupBox1DBarcode.Controls.Add(this.checkBoxCode93);
			this.groupBox1DBarcode.Controls.Add(this.checkBoxCodabar);
			this.groupBox1DBarcode.Location = new System.Drawing.Point(8, 40);
			this.groupBox1DBarcode.Name = "groupBox1DBarcode";
			this.groupBox1DBarcode.Size = new System.Drawing.Size(448, 136);
			this.groupBox1DBarcode.TabIndex = 0;
			this.groupBox1DBarcode.TabStop = false;
			// 
			// checkBoxCode128
			// 
			this.checkBoxCode128.Location = new System.Drawing.Point(16, 20);
			this.checkBoxCode128.Name = "checkBoxCode128";
			this.checkBoxCode128.Size = new System.Drawing.Size(200, 24);
			this.checkBoxCode128.TabIndex = 0;
			// 
			// checkBoxCode39
			// 
			this.checkBoxCode39.Location = new System.Drawing.Point(16, 48);
			this.checkBoxCode39.Name = "checkBoxCode39";
			this.checkBoxCode39.Size = new System.Drawing.Size(200, 24);
			this.checkBoxCode39.TabIndex = 1;
			// 
			// checkBoxInterleaved2of5
			// 
			this.checkBoxInterleaved2of5.Location = new System.Drawing.Point(16, 76);
			this.checkBoxInterleaved2of5.Name = "checkBoxInterleaved2of5";
			this.checkBoxInterleaved2of5.Size = new System.Drawing.Size(200, 24);
			this.checkBoxInterleaved2of5.TabIndex = 2;
			// 
			// checkBoxPharmacode
			// 
			this.checkBoxPharmacode.Location = new System.Drawing.Point(16, 104);
			this.checkBoxPharmacode.Name = "checkBoxPharmacode";
			this.checkBoxPharmacode.Size = new System.Drawing.Size(200, 24);
			this.checkBoxPharmacode.TabIndex = 3;
			// 
			// checkBoxUPCCode
			// 
			this.checkBoxUPCCode.Location = new System.Drawing.Point(232, 20);
			this.checkBoxUPCCode.Name = "checkBoxUPCCode";
			this.checkBoxUPCCode.Size = new System.Drawing.Size(200, 24);
			this.checkBoxUPCCode.TabIndex = 4;
			// 
			// checkBoxCode93
			// 
			this.checkBoxCode93.Location = new System.Drawing.Point(232, 48);
			this.checkBoxCode93.Name = "checkBoxCode93";
			this.checkBoxCode93.Size = new System.Drawing.Size(200, 24);
			this.checkBoxCode93.TabIndex = 5;
			// 
			// checkBoxCodabar
			// 
			this.checkBoxCodabar.Location = new System.Drawing.Point(232, 76);
			this.checkBoxCodabar.Name = "checkBoxCodabar";
			this.checkBoxCodabar.Size = new System.Drawing.Size(200, 24);
			this.checkBoxCodabar.TabIndex = 6;
			// 
			// SymbologySettingsDialog1D
			// 
			this.Controls.Add(this.groupBox1DBarcode);
			this.Name = "SymbologySettingsDialog1D";
			this.Size = new System.Drawing.Size(464, 184);
			this.groupBox1DBarcode.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
