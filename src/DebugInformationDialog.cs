/*
 * Shows a fixed snapshot of run-time diagnostics. The constructor fills in the log file name and
 * the time elapsed since DataManSetupTool.StartTime. The connection labels are public, so the code
 * that opens the dialog sets them before showing it. Nothing refreshes any value once the dialog
 * is shown.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// Summary description for DebugInformationDialog.
	/// </summary>
	public class DebugInformationDialog : System.Windows.Forms.Form
    {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label labelTotalTimeRunning;
		public System.Windows.Forms.Label labelConnectionActive;
		private System.Windows.Forms.Label labelLogfileName;
		private System.Windows.Forms.Label labelLogfileNameValue;
		private System.Windows.Forms.Label timeRunning;
		/// <summary>
		/// These public labels keep their designer placeholder text unless the caller assigns them
		/// after construction.
		/// </summary>
		public System.Windows.Forms.Label timeConnActive;
		private System.Windows.Forms.Label labelNoRefresh;
		private System.Windows.Forms.Label labelLastDisconnect;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label timeLastConnect;
		public System.Windows.Forms.Label timeLastDisconnect;

		public DebugInformationDialog()
		{
			InitializeComponent();

			labelLogfileNameValue.Text = Utils.Debug.DebugFileName;
			// The elapsed TimeSpan uses its default format, e.g. a start at 10:00:00 and an open
			// at 11:30:05.5 gives "01:30:05.5000000".
			timeRunning.Text = (System.DateTime.Now - DataManSetupTool.StartTime).ToString();
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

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
			this.buttonClose = new System.Windows.Forms.Button();
			this.labelTotalTimeRunning = new System.Windows.Forms.Label();
			this.labelConnectionActive = new System.Windows.Forms.Label();
			this.labelLogfileName = new System.Windows.Forms.Label();
			this.labelLogfileNameValue = new System.Windows.Forms.Label();
			this.timeRunning = new System.Windows.Forms.Label();
			this.timeConnActive = new System.Windows.Forms.Label();
			this.labelNoRefresh = new System.Windows.Forms.Label();
			this.labelLastDisconnect = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.timeLastConnect = new System.Windows.Forms.Label();
			this.timeLastDisconnect = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(330, 218);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(64, 20);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// labelTotalTimeRunning
			// 
			this.labelTotalTimeRunning.AutoSize = true;
			this.labelTotalTimeRunning.Location = new System.Drawing.Point(18, 50);
			this.labelTotalTimeRunning.Name = "labelTotalTimeRunning";
			this.labelTotalTimeRunning.Size = new System.Drawing.Size(91, 13);
			this.labelTotalTimeRunning.TabIndex = 1;
			this.labelTotalTimeRunning.Text = "Total time running";
			// 
			// labelConnectionActive
			// 
			this.labelConnectionActive.AutoSize = true;
			this.labelConnectionActive.Location = new System.Drawing.Point(18, 76);
			this.labelConnectionActive.Name = "labelConnectionActive";
			this.labelConnectionActive.Size = new System.Drawing.Size(108, 13);
			this.labelConnectionActive.TabIndex = 2;
			this.labelConnectionActive.Text = "Connection active for";
			// 
			// labelLogfileName
			// 
			this.labelLogfileName.AutoSize = true;
			this.labelLogfileName.Location = new System.Drawing.Point(18, 145);
			this.labelLogfileName.Name = "labelLogfileName";
			this.labelLogfileName.Size = new System.Drawing.Size(67, 13);
			this.labelLogfileName.TabIndex = 3;
			this.labelLogfileName.Text = "Logfile name";
			// 
			// labelLogfileNameValue
			// 
			this.labelLogfileNameValue.AutoSize = true;
			this.labelLogfileNameValue.Location = new System.Drawing.Point(256, 145);
			this.labelLogfileNameValue.Name = "labelLogfileNameValue";
			this.labelLogfileNameValue.Size = new System.Drawing.Size(35, 13);
			this.labelLogfileNameValue.TabIndex = 4;
			this.labelLogfileNameValue.Text = "label1";
			// 
			// timeRunning
			// 
			this.timeRunning.AutoSize = true;
			this.timeRunning.Location = new System.Drawing.Point(256, 50);
			this.timeRunning.Name = "timeRunning";
			this.timeRunning.Size = new System.Drawing.Size(35, 13);
			this.timeRunning.TabIndex = 5;
			this.timeRunning.Text = "label1";
			// 
			// timeConnActive
			// 
			this.timeConnActive.AutoSize = true;
			this.timeConnActive.Location = new System.Drawing.Point(256, 76);
			this.timeConnActive.Name = "timeConnActive";
			this.timeConnActive.Size = new System.Drawing.Size(35, 13);
			this.timeConnActive.TabIndex = 6;
			this.timeConnActive.Text = "label1";
			// 
			// labelNoRefresh
			// 
			this.labelNoRefresh.AutoSize = true;
			this.labelNoRefresh.Location = new System.Drawing.Point(18, 167);
			this.labelNoRefresh.Name = "labelNoRefresh";
			this.labelNoRefresh.Size = new System.Drawing.Size(403, 13);
			this.labelNoRefresh.TabIndex = 7;
			this.labelNoRefresh.Text = "Attention. This data will not be refreshed. Leave the dialog and re-open if neces" +
				"sary.";
			// 
			// labelLastDisconnect
			// 
			this.labelLastDisconnect.AutoSize = true;
			this.labelLastDisconnect.Location = new System.Drawing.Point(18, 120);
			this.labelLastDisconnect.Name = "labelLastDisconnect";
			this.labelLastDisconnect.Size = new System.Drawing.Size(84, 13);
			this.labelLastDisconnect.TabIndex = 8;
			this.labelLastDisconnect.Text = "Last Disconnect";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 98);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "Last Connect";
			// 
			// timeLastConnect
			// 
			this.timeLastConnect.AutoSize = true;
			this.timeLastConnect.Location = new System.Drawing.Point(259, 98);
			this.timeLastConnect.Name = "timeLastConnect";
			this.timeLastConnect.Size = new System.Drawing.Size(63, 13);
			this.timeLastConnect.TabIndex = 10;
			this.timeLastConnect.Text = "lastConnect";
			// 
			// timeLastDisconnect
			// 
			this.timeLastDisconnect.AutoSize = true;
			this.timeLastDisconnect.Location = new System.Drawing.Point(256, 120);
			this.timeLastDisconnect.Name = "lastDisconnect";
			this.timeLastDisconnect.Size = new System.Drawing.Size(78, 13);
			this.timeLastDisconnect.TabIndex = 10;
			this.timeLastDisconnect.Text = "lastDisConnect";
			// 
			// DebugInformationDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(701, 266);
			this.Controls.Add(this.timeLastDisconnect);
			this.Controls.Add(this.timeLastConnect);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelLastDisconnect);
			this.Controls.Add(this.labelNoRefresh);
			this.Controls.Add(this.timeConnActive);
			this.Controls.Add(this.timeRunning);
			this.Controls.Add(this.labelLogfileNameValue);
			this.Controls.Add(this.labelLogfileName);
			this.Controls.Add(this.labelConnectionActive);
			this.Controls.Add(this.labelTotalTimeRunning);
			this.Controls.Add(this.buttonClose);
			this.Name = "DebugInformationDialog";
			this.Text = "Debug Information Dialog";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
