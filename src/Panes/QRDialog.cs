/*
 * Offers the QR decoding strategy as a choice between two radio buttons that write one setting,
 * with captions set in SetLanguage.
 */
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// QR Code properties: the decoding strategy.
	/// </summary>
	public class QRDialog : SettingDialogBase
	{
		private System.Windows.Forms.GroupBox groupBoxDecodeStrategy;
		private System.Windows.Forms.RadioButton radioButtonStandard;
		private System.Windows.Forms.RadioButton radioButtonExtended;

		public QRDialog()
		{
			InitializeComponent();
			// Both buttons bind the same path and differ only in the string they pass, Standard or
			// Extended. Because they share one group box, WinForms lets only one of them be
			// checked at a time.
			Bind(radioButtonStandard, "/QR/Decoder/Decoding strategy", "Standard", null);
			Bind(radioButtonExtended, "/QR/Decoder/Decoding strategy", "Extended", null);
		}

		public override void SetLanguage()
		{
			groupBoxDecodeStrategy.Text = UIResources.GetString("gbDecodeStrategy");
			radioButtonStandard.Text = UIResources.GetString("rbStandard");
			radioButtonExtended.Text = UIResources.GetString("rbExtended");
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxDecodeStrategy = new System.Windows.Forms.GroupBox();
			this.radioButtonStandard = new System.Windows.Forms.RadioButton();
			this.radioButtonExtended = new System.Windows.Forms.RadioButton();
			this.groupBoxDecodeStrategy.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxDecodeStrategy
			// 
			this.groupBoxDecodeStrategy.Controls.Add(this.radioButtonStandard);
			this.groupBoxDecodeStrategy.Controls.Add(this.radioButtonExtended);
			this.groupBoxDecodeStrategy.Location = new System.Drawing.Point(8, 40);
			this.groupBoxDecodeStrategy.Name = "groupBoxDecodeStrategy";
			this.groupBoxDecodeStrategy.Size = new System.Drawing.Size(448, 80);
			this.groupBoxDecodeStrategy.TabIndex = 0;
			this.groupBoxDecodeStrategy.TabStop = false;
			// 
			// radioButtonStandard
			// 
			this.radioButtonStandard.Location = new System.Drawing.Point(16, 20);
			this.radioButtonStandard.Name = "radioButtonStandard";
			this.radioButtonStandard.Size = new System.Drawing.Size(400, 24);
			this.radioButtonStandard.TabIndex = 0;
			// 
			// radioButtonExtended
			// 
			this.radioButtonExtended.Location = new System.Drawing.Point(16, 48);
			this.radioButtonExtended.Name = "radioButtonExtended";
			this.radioButtonExtended.Size = new System.Drawing.Size(400, 24);
			this.radioButtonExtended.TabIndex = 1;
			// 
			// QRDialog
			// 
			this.Controls.Add(this.groupBoxDecodeStrategy);
			this.Name = "QRDialog";
			this.Size = new System.Drawing.Size(464, 128);
			this.groupBoxDecodeStrategy.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
