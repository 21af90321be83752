/*
 * Shows three checkboxes, one for each linear code that may carry an EAN.UCC composite component.
 * Each checkbox is bound to its own setting under the EAN.UCC Composite decoder path, and
 * SetLanguage fills in the captions.
 */
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// EAN.UCC Composite properties: the linear codes that carry a composite component.
	/// </summary>
	public class EANUCCDialog : SettingDialogBase
	{
		private System.Windows.Forms.GroupBox groupBoxLinearComponent;
		private System.Windows.Forms.CheckBox checkBoxRSS;
		private System.Windows.Forms.CheckBox checkBoxUPC;
		private System.Windows.Forms.CheckBox checkBoxCode128;

		public EANUCCDialog()
		{
			InitializeComponent();
			// Each checkbox gets its own path and passes null for the last two arguments, unlike
			// the radio buttons and number boxes on other pages.
			Bind(checkBoxRSS, "/1D Barcode/Decoder/EAN.UCC Composite/RSS", null, null);
			Bind(checkBoxUPC, "/1D Barcode/Decoder/EAN.UCC Composite/UPC/EAN", null, null);
			Bind(checkBoxCode128, "/1D Barcode/Decoder/EAN.UCC Composite/Code 128", null, null);
		}

		public override void SetLanguage()
		{
			// These captions reuse resource keys from SymbologySettingsDialog1D (gb1DBarcode,
			// gbUPC, gb128), so editing one of those strings changes both pages.
			groupBoxLinearComponent.Text = UIResources.GetString("gb1DBarcode");
			checkBoxRSS.Text = UIResources.GetString("cbRSS");
			checkBoxUPC.Text = UIResources.GetString("gbUPC");
			checkBoxCode128.Text = UIResources.GetString("gb128");
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxLinearComponent = new System.Windows.Forms.GroupBox();
			this.checkBoxRSS = new System.Windows.Forms.CheckBox();
			this.checkBoxUPC = new System.Windows.Forms.CheckBox();
			this.checkBoxCode128 = new System.Windows.Forms.CheckBox();
			this.groupBoxLinearComponent.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxLinearComponent
			// 
			this.groupBoxLinearComponent.Controls.Add(this.checkBoxRSS);
			this.groupBoxLinearComponent.Controls.Add(this.checkBoxUPC);
			this.groupBoxLinearComponent.Controls.Add(this.checkBoxCode128);
			this.groupBoxLinearComponent.Location = new System.Drawing.Point(8, 40);
			this.groupBoxLinearComponent.Name = "groupBoxLinearComponent";
			this.groupBoxLinearComponent.Size = new System.Drawing.Size(448, 108);
			this.groupBoxLinearComponent.TabIndex = 0;
			this.groupBoxLinearComponent.TabStop = false;
			// 
			// checkBoxRSS
			// 
			this.checkBoxRSS.Location = new System.Drawing.Point(16, 20);
			this.checkBoxRSS.Name = "checkBoxRSS";
			this.checkBoxRSS.Size = new System.Drawing.Size(400, 24);
			this.checkBoxRSS.TabIndex = 0;
			// 
			// checkBoxUPC
			// 
			this.checkBoxUPC.Location = new System.Drawing.Point(16, 48);
			this.checkBoxUPC.Name = "checkBoxUPC";
			this.checkBoxUPC.Size = new System.Drawing.Size(400, 24);
			this.checkBoxUPC.TabIndex = 1;
			// 
			// checkBoxCode128
			// 
			this.checkBoxCode128.Location = new System.Drawing.Point(16, 76);
			this.checkBoxCode128.Name = "checkBoxCode128";
			this.checkBoxCode128.Size = new System.Drawing.Size(400, 24);
			this.checkBoxCode128.TabIndex = 2;
			// 
			// EANUCCDialog
			// 
			this.Controls.Add(this.groupBoxLinearComponent);
			this.Name = "EANUCCDialog";
			this.Size = new System.Drawing.Size(464, 156);
			this.groupBoxLinearComponent.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
