/*
 * Lets the user pick one of four symbologies from a combo box and shows a picture of the chosen
 * one. The combo box items come from four text fields, and the selection handler matches the combo
 * text against those same fields. Each selection sets the CodeType exposed by SelectedCode, shows
 * the matching picture, hides the other three, and then raises SymbologyChanged. The constructor
 * selects index 0, which makes Data Matrix the initial choice.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// This is a user control that lets a user select one of the supported symbologies.
	/// </summary>
	public class SymbologyChooser : System.Windows.Forms.UserControl
	{
		#region Fields

		private System.Windows.Forms.ComboBox comboBoxCode;
		private System.Windows.Forms.PictureBox pictureBoxUPCCode;
		private System.Windows.Forms.PictureBox pictureBoxCode128;
		private System.Windows.Forms.PictureBox pictureBoxQRCode;
		private System.Windows.Forms.PictureBox pictureBoxDataMatrix;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label;
		/// <summary>
		/// Set only by the selection handler; if the combo text matches none of the four strings,
		/// it keeps its previous value.
		/// </summary>
		private CodeType mSelectedCode;
        #endregion

        /// <summary>
		/// SelectedIndexChanged event for symbology chooser.
		/// </summary>
        public event EventHandler SymbologyChanged;

		#region Class Members

        /// <summary>
        /// These strings are both the combo box items and the values the handler compares against,
        /// so editing one keeps the two in step.
        /// </summary>
        private string dataMatrixText = "Data Matrix";
        private string qrCodeText = "QR Code";
        private string code128Text = "Code 128";
        private string upcText = "UPC Code";

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public SymbologyChooser()
		{
            // this call is required by the Windows.Forms Designer.
            InitializeComponent();

		    // Fill combobox items with symbology text items.
			comboBoxCode.Items.Clear();
            // The designer also adds these four items, but the list is cleared first, so only the
            // field texts remain.
            comboBoxCode.Items.Add(dataMatrixText);
            comboBoxCode.Items.Add(qrCodeText);
            comboBoxCode.Items.Add(code128Text);
            comboBoxCode.Items.Add(upcText);
            // Select the first symbology as a default selection.
            comboBoxCode.SelectedIndex = 0;
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer's components container is released only during an explicit dispose.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbologyChooser));
			this.label = new System.Windows.Forms.Label();
			this.comboBoxCode = new System.Windows.Forms.ComboBox();
			this.pictureBoxUPCCode = new System.Windows.Forms.PictureBox();
			this.pictureBoxCode128 = new System.Windows.Forms.PictureBox();
			this.pictureBoxQRCode = new System.Windows.Forms.PictureBox();
			this.pictureBoxDataMatrix = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// label
			// 
			this.label.Location = new System.Drawing.Point(24, 16);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(192, 23);
			this.label.TabIndex = 1;
			// 
			// comboBoxCode
			// 
			this.comboBoxCode.Items.AddRange(new object[] {
															  "Data Matrix",
															  "QR Code",
															  "Code 128",
															  "UPC Code"});
			this.comboBoxCode.Location = new System.Drawing.Point(48, 56);
			this.comboBoxCode.Name = "comboBoxCode";
			this.comboBoxCode.Size = new System.Drawing.Size(144, 21);
			this.comboBoxCode.TabIndex = 2;
			this.comboBoxCode.SelectedIndexChanged += new System.EventHandler(this.comboBoxCode_SelectedIndexChanged);
			// 
			// pictureBoxUPCCode
			// 
			this.pictureBoxUPCCode.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUPCCode.Image")));
			this.pictureBoxUPCCode.Location = new System.Drawing.Point(232, 16);
			this.pictureBoxUPCCode.Name = "pictureBoxUPCCode";
			this.pictureBoxUPCCode.Size = new System.Drawing.Size(208, 96);
			this.pictureBoxUPCCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxUPCCode.TabIndex = 11;
			this.pictureBoxUPCCode.TabStop = false;
			// 
			// pictureBoxCode128
			// 
			this.pictureBoxCode128.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCode128.Image")));
			this.pictureBoxCode128.Location = new System.Drawing.Point(232, 16);
			this.pictureBoxCode128.Name = "pictureBoxCode128";
			this.pictureBoxCode128.Size = new System.Drawing.Size(208, 96);
			this.pictureBoxCode128.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxCode128.TabIndex = 10;
			this.pictureBoxCode128.TabStop = false;
			// 
			// pictureBoxQRCode
			// 
			this.pictureBoxQRCode.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxQRCode.Image")));
			this.pictureBoxQRCode.Location = new System.Drawing.Point(232, 16);
			this.pictureBoxQRCode.Name = "pictureBoxQRCode";
			this.pictureBoxQRCode.Size = new System.Drawing.Size(96, 96);
			this.pictureBoxQRCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxQRCode.TabIndex = 9;
			this.pictureBoxQRCode.TabStop = false;
			// 
			// pictureBoxDataMatrix
			// 
			this.pictureBoxDataMatrix.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDataMatrix.Image")));
			this.pictureBoxDataMatrix.Location = new System.Drawing.Point(232, 16);
			this.pictureBoxDataMatrix.Name = "pictureBoxDataMatrix";
			this.pictureBoxDataMatrix.Size = new System.Drawing.Size(96, 96);
			this.pictureBoxDataMatrix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDataMatrix.TabIndex = 8;
			this.pictureBoxDataMatrix.TabStop = false;
			// 
			// SymbologyChooser
			// 
			this.Controls.Add(this.pictureBoxUPCCode);
			this.Controls.Add(this.pictureBoxQRCode);
			this.Controls.Add(this.pictureBoxDataMatrix);
			this.Controls.Add(this.pictureBoxCode128);
			this.Controls.Add(this.comboBoxCode);
			this.Controls.Add(this.label);
			this.Name = "SymbologyChooser";
			this.Size = new System.Drawing.Size(456, 136);
			this.ResumeLayout(false);

		}
		#endregion

		private void comboBoxCode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Matching uses the displayed text rather than the index; for example, choosing "QR
            // Code" sets CodeType.QRCode.
            if (comboBoxCode.Text.Equals(dataMatrixText))
            {
			   this.mSelectedCode = CodeType.DataMatrx;
            }
			else if (comboBoxCode.Text.Equals(qrCodeText))
			{
				this.mSelectedCode = CodeType.QRCode;
			}
            else if (comboBoxCode.Text.Equals(code128Text))
            {
                this.mSelectedCode = CodeType.Code128;
            }
            else if (comboBoxCode.Text.Equals(upcText))
            {
                this.mSelectedCode = CodeType.UPCCode;                
            }

            // All four pictures sit at point (232, 16), so exactly one of them is visible after a
            // match; for "QR Code" only pictureBoxQRCode shows.
            this.pictureBoxDataMatrix.Visible = comboBoxCode.Text.Equals(dataMatrixText);
            this.pictureBoxQRCode.Visible     = comboBoxCode.Text.Equals(qrCodeText);
            this.pictureBoxCode128.Visible    = comboBoxCode.Text.Equals(code128Text);
            this.pictureBoxUPCCode.Visible    = comboBoxCode.Text.Equals(upcText);

            // Raised after the code and pictures are updated, so handlers that read SelectedCode
            // see the new choice.
            if (SymbologyChanged != null)
            {
                SymbologyChanged(this, e);
            }
        }

		#region Getter and Setter

		/// <summary>
		/// Sets the label on top of the UserControl
		/// </summary>
		public string LabelText
		{
			// Reads and writes the label above the combo box, which the designer leaves without
			// text.
			get{ return this.label.Text; }
			set{ this.label.Text = value; }
		}
	
		/// <summary>
		/// Gets the enum value which represents the selected symbology.
		/// This value could be: Data Matrix, QR code, Code 128, UPC code.
		/// </summary>
		public CodeType SelectedCode
		{
			// Read-only; it changes only when the combo box selection changes.
			get { return mSelectedCode; }
		}

		#endregion
   }
}
