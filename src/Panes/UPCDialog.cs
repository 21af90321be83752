/*
 * Binds two checkboxes, one for supplementals and one for transmitting the check character, to the
 * UPC/EAN decoder settings, and captions them in SetLanguage.
 */
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// UPC/EAN properties: supplementals and the check character.
	/// </summary>
	public class UPCDialog : SettingDialogBase
	{
		private System.Windows.Forms.GroupBox groupBoxUPC;
		private System.Windows.Forms.CheckBox checkBoxSupplementals;
		private System.Windows.Forms.CheckBox checkBoxTransmitCheckChar;

		public UPCDialog()
		{
			InitializeComponent();
			// Both paths sit in the same UPC/EAN folder whose Enabled switch is bound in
			// SymbologySettingsDialog1D.
			Bind(checkBoxSupplementals, "/1D Barcode/Decoder/UPC/EAN/Supplementals", null, null);
			Bind(checkBoxTransmitCheckChar, "/1D Barcode/Decoder/UPC/EAN/Transmit check character", null, null);
		}

		public override void SetLanguage()
		{
			groupBoxUPC.Text = UIResources.GetString("gbUPC");
			checkBoxSupplementals.Text = UIResources.GetString("lblSupplementals");
			// cbTransmitCheckChar is the same key PostalDialog uses for its POSTNET and PLANET
			// boxes, so all three checkboxes show one string.
			checkBoxTransmitCheckChar.Text = UIResources.GetString("cbTransmitCheckChar");
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxUPC = new System.Windows.Forms.GroupBox();
			this.checkBoxSupplementals = new System.Windows.Forms.CheckBox();
			this.checkBoxTransmitCheckChar = new System.Windows.Forms.CheckBox();
			this.groupBoxUPC.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxUPC
			// 
			this.groupBoxUPC.Controls.Add(this.checkBoxSupplementals);
			this.groupBoxUPC.Controls.Add(this.checkBoxTransmitCheckChar);
			this.groupBoxUPC.Location = new System.Drawing.Point(8, 40);
			this.groupBoxUPC.Name = "groupBoxUPC";
			this.groupBoxUPC.Size = new System.Drawing.Size(448, 80);
			this.groupBoxUPC.TabIndex = 0;
			this.groupBoxUPC.TabStop = false;
			// 
			// checkBoxSupplementals
			// 
			this.checkBoxSupplementals.Location = new System.Drawing.Point(16, 20);
			this.checkBoxSupplementals.Name = "checkBoxSupplementals";
			this.checkBoxSupplementals.Size = new System.Drawing.Size(400, 24);
			this.checkBoxSupplementals.TabIndex = 0;
			// 
			// checkBoxTransmitCheckChar
			// 
			this.checkBoxTransmitCheckChar.Location = new System.Drawing.Point(16, 48);
			this.checkBoxTransmitCheckChar.Name = "checkBoxTransmitCheckChar";
			this.checkBoxTransmitCheckChar.Size = new System.Drawing.Size(400, 24);
			this.checkBoxTransmitCheckChar.TabIndex = 1;
			// 
			// UPCDialog
			// 
			this.Controls.Add(this.groupBoxUPC);
			this.Name = "UPCDialog";
			this.Size = new System.Drawing.Size(464, 128);
			this.groupBoxUPC.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
