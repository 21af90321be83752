/*
 * Edits the RSS code-size limits through a checkbox bound to the Any setting and two number boxes
 * for the minimum and maximum size. Each number box is passed to Bind together with its caption
 * label.
 */
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// RSS properties: the code size.
	/// </summary>
	public class RSSDialog : SettingDialogBase
	{
		private System.Windows.Forms.GroupBox groupBoxCodeSize;
		private System.Windows.Forms.CheckBox checkBoxAny;
		private System.Windows.Forms.Label labelCodeSizeMin;
		private System.Windows.Forms.NumericUpDown numericUpDownCodeSizeMin;
		private System.Windows.Forms.Label labelCodeSizeMax;
		private System.Windows.Forms.NumericUpDown numericUpDownCodeSizeMax;

		public RSSDialog()
		{
			InitializeComponent();
			Bind(checkBoxAny, "/1D Barcode/Decoder/RSS/Any", null, null);
			// Unlike the checkbox, each number box is bound with the label that names it, passed
			// as the fourth argument.
			Bind(numericUpDownCodeSizeMin, "/1D Barcode/Decoder/RSS/Code size min", null, labelCodeSizeMin);
			Bind(numericUpDownCodeSizeMax, "/1D Barcode/Decoder/RSS/Code size max", null, labelCodeSizeMax);
		}

		public override void SetLanguage()
		{
			groupBoxCodeSize.Text = UIResources.GetString("gbCodeSize");
			// The number boxes get no text of their own; only the checkbox and the two labels are
			// captioned.
			checkBoxAny.Text = UIResources.GetString("cbAny");
			labelCodeSizeMin.Text = UIResources.GetString("lblCodeSizeMin");
			labelCodeSizeMax.Text = UIResources.GetString("lblCodeSizeMax");
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxCodeSize = new System.Windows.Forms.GroupBox();
			this.checkBoxAny = new System.Windows.Forms.CheckBox();
			this.labelCodeSizeMin = new System.Windows.Forms.Label();
			this.numericUpDownCodeSizeMin = new System.Windows.Forms.NumericUpDown();
			this.labelCodeSizeMax = new System.Windows.Forms.Label();
			this.numericUpDownCodeSizeMax = new System.Windows.Forms.NumericUpDown();
			this.groupBoxCodeSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCodeSizeMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCodeSizeMax)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxCodeSize
			// 
			this.groupBoxCodeSize.Controls.Add(this.checkBoxAny);
			this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMin);
			this.groupBoxCodeSize.Controls.Add(this.numericUpDownCodeSizeMin);
			this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMax);
			this.groupBoxCodeSize.Controls.Add(this.numericUpDownCodeSizeMax);
			this.groupBoxCodeSize.Location = new System.Drawing.Point(8, 40);
			this.groupBoxCodeSize.Name = "groupBoxCodeSize";
			this.groupBoxCodeSize.Size = new System.Drawing.Size(448, 108);
			this.groupBoxCodeSize.TabIndex = 0;
			this.groupBoxCodeSize.TabStop = false;
			// 
			// checkBoxAny
			// 
			this.checkBoxAny.Location = new System.Drawing.Point(16, 20);
			this.checkBoxAny.Name = "checkBoxAny";
			this.checkBoxAny.Size = new System.Drawing.Size(400, 24);
			this.checkBoxAny.TabIndex = 0;
			// 
			// labelCodeSizeMin
			// 
			this.labelCodeSizeMin.Location = new System.Drawing.Point(16, 50);
			this.labelCodeSizeMin.Name = "labelCodeSizeMin";
			this.labelCodeSizeMin.Size = new System.Drawing.Size(200, 24);
			this.labelCodeSizeMin.TabIndex = 1;
			// 
			// numericUpDownCodeSizeMin
			// 
			this.numericUpDownCodeSizeMin.Location = new System.Drawing.Point(232, 48);
			this.numericUpDownCodeSizeMin.Name = "numericUpDownCodeSizeMin";
			this.numericUpDownCodeSizeMin.Size = new System.Drawing.Size(80, 22);
			this.numericUpDownCodeSizeMin.TabIndex = 2;
			// 
			// labelCodeSizeMax
			// 
			this.labelCodeSizeMax.Location = new System.Drawing.Point(16, 78);
			this.labelCodeSizeMax.Name = "labelCodeSizeMax";
			this.labelCodeSizeMax.Size = new System.Drawing.Size(200, 24);
			this.labelCodeSizeMax.TabIndex = 3;
			// 
			// numericUpDownCodeSizeMax
			// 
			this.numericUpDownCodeSizeMax.Location = new System.Drawing.Point(232, 76);
			this.numericUpDownCodeSizeMax.Name = "numericUpDownCodeSizeMax";
			this.numericUpDownCodeSizeMax.Size = new System.Drawing.Size(80, 22);
			this.numericUpDownCodeSizeMax.TabIndex = 4;
			// 
			// RSSDialog
			// 
			this.Controls.Add(this.groupBoxCodeSize);
			this.Name = "RSSDialog";
			this.Size = new System.Drawing.Size(464, 156);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCodeSizeMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCodeSizeMax)).EndInit();
			this.groupBoxCodeSize.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
