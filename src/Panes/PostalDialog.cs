/*
 * Binds one checkbox for POSTNET and one for PLANET to each code's transmit-check-character
 * setting. Each checkbox sits in a group box of its own, and SetLanguage sets the captions.
 */
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Postal properties: whether POSTNET and PLANET send their check character.
	/// </summary>
	public class PostalDialog : SettingDialogBase
	{
		private System.Windows.Forms.GroupBox groupBoxPostnet;
		private System.Windows.Forms.CheckBox checkBoxPostnetTransmitCheckChar;
		private System.Windows.Forms.GroupBox groupBoxPlanet;
		private System.Windows.Forms.CheckBox checkBoxPlanetTransmitCheckChar;

		public PostalDialog()
		{
			InitializeComponent();
			// The two paths differ only in the code's folder name, POSTNET or PLANET.
			Bind(checkBoxPostnetTransmitCheckChar, "/1D Barcode/Decoder/POSTNET/Transmit check character", null, null);
			Bind(checkBoxPlanetTransmitCheckChar, "/1D Barcode/Decoder/PLANET/Transmit check character", null, null);
		}

		public override void SetLanguage()
		{
			groupBoxPostnet.Text = UIResources.GetString("cbPostnet");
			// Both checkboxes read the same resource key, so they always show the same caption;
			// only the group boxes above them tell the two codes apart.
			checkBoxPostnetTransmitCheckChar.Text = UIResources.GetString("cbTransmitCheckChar");
			groupBoxPlanet.Text = UIResources.GetString("cbPlanet");
			checkBoxPlanetTransmitCheckChar.Text = UIResources.GetString("cbTransmitCheckChar");
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxPostnet = new System.Windows.Forms.GroupBox();
			this.checkBoxPostnetTransmitCheckChar = new System.Windows.Forms.CheckBox();
			this.groupBoxPlanet = new System.Windows.Forms.GroupBox();
			this.checkBoxPlanetTransmitCheckChar = new System.Windows.Forms.CheckBox();
			this.groupBoxPostnet.SuspendLayout();
			this.groupBoxPlanet.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxPostnet
			// 
			this.groupBoxPostnet.Controls.Add(this.checkBoxPostnetTransmitCheckChar);
			this.groupBoxPostnet.Location = new System.Drawing.Point(8, 40);
			this.groupBoxPostnet.Name = "groupBoxPostnet";
			this.groupBoxPostnet.Size = new System.Drawing.Size(448, 52);
			this.groupBoxPostnet.TabIndex = 0;
			this.groupBoxPostnet.TabStop = false;
			// 
			// checkBoxPostnetTransmitCheckChar
			// 
			this.checkBoxPostnetTransmitCheckChar.Location = new System.Drawing.Point(16, 20);
			this.checkBoxPostnetTransmitCheckChar.Name = "checkBoxPostnetTransmitCheckChar";
			this.checkBoxPostnetTransmitCheckChar.Size = new System.Drawing.Size(400, 24);
			this.checkBoxPostnetTransmitCheckChar.TabIndex = 0;
			// 
			// groupBoxPlanet
			// 
			this.groupBoxPlanet.Controls.Add(this.checkBoxPlanetTransmitCheckChar);
			this.groupBoxPlanet.Location = new System.Drawing.Point(8, 100);
			this.groupBoxPlanet.Name = "groupBoxPlanet";
			this.groupBoxPlanet.Size = new System.Drawing.Size(448, 52);
			this.groupBoxPlanet.TabIndex = 1;
			this.groupBoxPlanet.TabStop = false;
			// 
			// checkBoxPlanetTransmitCheckChar
			// 
			this.checkBoxPlanetTransmitCheckChar.Location = new System.Drawing.Point(16, 20);
			this.checkBoxPlanetTransmitCheckChar.Name = "checkBoxPlanetTransmitCheckChar";
			this.checkBoxPlanetTransmitCheckChar.Size = new System.Drawing.Size(400, 24);
			this.checkBoxPlanetTransmitCheckChar.TabIndex = 0;
			// 
			// PostalDialog
			// 
			this.Controls.Add(this.groupBoxPostnet);
			this.Controls.Add(this.groupBoxPlanet);
			this.Name = "PostalDialog";
			this.Size = new System.Drawing.Size(464, 160);
			this.groupBoxPostnet.ResumeLayout(false);
			this.groupBoxPlanet.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
