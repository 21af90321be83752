/*
 * Hosts four PSREContainer panels, one per tab: Data Matrix, QR, 1D/Stacked/Postal and a general
 * "Decoder" page. The dialog does no settings work of its own; it forwards each request to all
 * four containers. Assigning a manager that has a setup container runs Init, which binds each
 * container to its branch of the main setup tree and gathers their parameters. Assigning null
 * afterwards runs UnInit for the same branches. Cut, copy and paste reach the containers only
 * while the dialog is visible, and hiding the dialog calls EnsureTransmitParams on every
 * container.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.LabelGenerator;
using Cognex.GalnoRia.DataMan.DataObjects;
using IdFeature = Cognex.GalnoRia.DataMan.DataObjects.Feature;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;


namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// This class provides a user interface for PSRE (Product Specific Read Enhancer) feature.
	/// </summary>
	public class PSREDialog : PaneDialogBase
	{
		#region Fields

		/// <summary>
		/// One container per tab page; each is bound to its own setup path in Init and UnInit.
		/// </summary>
		private PSREContainer psreContainerDM;
		private PSREContainer psreContainer1D;
		private PSREContainer psreContainerQR;
		private PSREContainer psreContainerDecoder;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.TabControl tabControlPSRE;
		private System.Windows.Forms.TabPage tabPagePSREDataMatrix;
		private System.Windows.Forms.TabPage tabPagePSREQRCode;
		private System.Windows.Forms.TabPage tabPagePSREBarcode;
		private System.Windows.Forms.TabPage tabPagePSREGeneral;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelBack;
		private ManagerBase mManager;

		#endregion

		#region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public PSREDialog()
        {
            /// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

            // Both values come from the UI resources, so the designer's fixed name "PSREDialog" is
            // replaced at construction time.
            this.Text = TitleText = UIResources.GetString("PSREDialogName");
            this.Name = UIResources.GetString("PSREDialogNameEnglish");
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Set current language.
        /// </summary>
        public override void SetLanguage()
        {
            // Repeats the constructor's lookups so that the title follows a language switch made
            // after the dialog was built.
            this.Text = TitleText = UIResources.GetString("PSREDialogName");
            this.Name = UIResources.GetString("PSREDialogNameEnglish");

            // These replace the English captions that InitializeComponent assigns to the four
            // tabs.
            tabPagePSREDataMatrix.Text = UIResources.GetString("gbDataMatrix");
            tabPagePSREQRCode.Text = UIResources.GetString("gbQR");
            tabPagePSREBarcode.Text = UIResources.GetString("gb1DBarcode");
            tabPagePSREGeneral.Text = UIResources.GetString("tbUniversal");

            // Each container translates its own controls; the dialog only passes the call on.
            psreContainer1D.SetLanguage();
            psreContainerDM.SetLanguage();
            psreContainerQR.SetLanguage();
            psreContainerDecoder.SetLanguage();
        }

        #endregion

        #region VariousNeededMethods

        protected override void Dispose(bool disposing)
		{
			// Only the designer's components container is released here; the child controls are
			// released by the base class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSREDialog));
            this.panelBack = new System.Windows.Forms.Panel();
            this.tabControlPSRE = new System.Windows.Forms.TabControl();
            this.tabPagePSREDataMatrix = new System.Windows.Forms.TabPage();
            this.psreContainerDM = new Cognex.GalnoRia.DataMan.UI.Panes.PSREContainer();
            this.tabPagePSREQRCode = new System.Windows.Forms.TabPage();
            this.psreContainerQR = new Cognex.GalnoRia.DataMan.UI.Panes.PSREContainer();
            this.tabPagePSREBarcode = new System.Windows.Forms.TabPage();
            this.psreContainer1D = new Cognex.GalnoRia.DataMan.UI.Panes.PSREContainer();
            this.tabPagePSREGeneral = new System.Windows.Forms.TabPage();
            this.psreContainerDecoder = new Cognex.GalnoRia.DataMan.UI.Panes.PSREContainer();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panelBack.SuspendLayout();
            this.tabControlPSRE.SuspendLayout();
            this.tabPagePSREDataMatrix.SuspendLayout();
            this.tabPagePSREQRCode.SuspendLayout();
            this.tabPagePSREBarcode.SuspendLayout();
            this.tabPagePSREGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.tabControlPSRE);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(464, 317);
            this.panelBack.TabIndex = 2;
            this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            // 
            // tabControlPSRE
            // 
            this.tabControlPSRE.Controls.Add(this.tabPagePSREDataMatrix);
            this.tabControlPSRE.Controls.Add(this.tabPagePSREQRCode);
            this.tabControlPSRE.Controls.Add(this.tabPagePSREBarcode);
            this.tabControlPSRE.Controls.Add(this.tabPagePSREGeneral);
            this.tabControlPSRE.Location = new System.Drawing.Point(4, 6);
            this.tabControlPSRE.Name = "tabControlPSRE";
            this.tabControlPSRE.SelectedIndex = 3;
            this.tabControlPSRE.Size = new System.Drawing.Size(461, 222);
            this.tabControlPSRE.TabIndex = 3;
            // 
            // tabPagePSREDataMatrix
            // 
            this.tabPagePSREDataMatrix.BackColor = System.Drawing.SystemColors.Control;
            this.tabPagePSREDataMatrix.Controls.Add(this.psreContainerDM);
            this.tabPagePSREDataMatrix.Location = new System.Drawing.Point(4, 22);
            this.tabPagePSREDataMatrix.Name = "tabPagePSREDataMatrix";
            this.tabPagePSREDataMatrix.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePSREDataMatrix.Size = new System.Drawing.Size(453, 196);
            this.tabPagePSREDataMatrix.TabIndex = 0;
            this.tabPagePSREDataMatrix.Text = "Data Matrix";
            // 
            // psreContainerDM
            // 
            this.psreContainerDM.BackColor = System.Drawing.SystemColors.Control;
            this.psreContainerDM.Location = new System.Drawing.Point(-20, -20);
            this.psreContainerDM.Name = "psreContainerDM";
            this.psreContainerDM.Size = new System.Drawing.Size(464, 208);
            this.psreContainerDM.TabIndex = 6;
            // 
            // tabPagePSREQRCode
            // 
            this.tabPagePSREQRCode.BackColor = System.Drawing.SystemColors.Control;
            this.tabPagePSREQRCode.Controls.Add(this.psreContainerQR);
            this.tabPagePSREQRCode.Location = new System.Drawing.Point(4, 22);
            this.tabPagePSREQRCode.Name = "tabPagePSREQRCode";
            this.tabPagePSREQRCode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePSREQRCode.Size = new System.Drawing.Size(453, 196);
            this.tabPagePSREQRCode.TabIndex = 1;
            this.tabPagePSREQRCode.Text = "QR Code";
            // 
            // psreContainerQR
            // 
            this.psreContainerQR.BackColor = System.Drawing.SystemColors.Control;
            this.helpProvider1.SetHelpString(this.psreContainerQR, "This is just a dummy text");
            this.psreContainerQR.Location = new System.Drawing.Point(-20, -20);
            this.psreContainerQR.Name = "psreContainerQR";
            this.helpProvider1.SetShowHelp(this.psreContainerQR, true);
            this.psreContainerQR.Size = new System.Drawing.Size(464, 208);
            this.psreContainerQR.TabIndex = 8;
            // 
            // tabPagePSREBarcode
            // 
            this.tabPagePSREBarcode.BackColor = System.Drawing.SystemColors.Control;
            this.tabPagePSREBarcode.Controls.Add(this.psreContainer1D);
            this.tabPagePSREBarcode.Location = new System.Drawing.Point(4, 22);
            this.tabPagePSREBarcode.Name = "tabPagePSREBarcode";
            this.tabPagePSREBarcode.Size = new System.Drawing.Size(453, 196);
            this.tabPagePSREBarcode.TabIndex = 2;
            this.tabPagePSREBarcode.Text = "1D/Stacked/Postal";
            // 
            // psreContainer1D
            // 
            this.psreContainer1D.BackColor = System.Drawing.SystemColors.Control;
            this.psreContainer1D.Location = new System.Drawing.Point(-20, -20);
            this.psreContainer1D.Name = "psreContainer1D";
            this.psreContainer1D.Size = new System.Drawing.Size(464, 208);
            this.psreContainer1D.TabIndex = 7;
            // 
            // tabPagePSREGeneral
            // 
            this.tabPagePSREGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tabPagePSREGeneral.Controls.Add(this.psreContainerDecoder);
            this.tabPagePSREGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPagePSREGeneral.Name = "tabPagePSREGeneral";
            this.tabPagePSREGeneral.Size = new System.Drawing.Size(453, 196);
            this.tabPagePSREGeneral.TabIndex = 3;
            this.tabPagePSREGeneral.Text = "General";
            // 
            // psreContainerDecoder
            // 
            this.psreContainerDecoder.BackColor = System.Drawing.SystemColors.Control;
            this.psreContainerDecoder.Location = new System.Drawing.Point(-20, -20);
            this.psreContainerDecoder.Name = "psreContainerDecoder";
            this.psreContainerDecoder.Size = new System.Drawing.Size(464, 208);
            this.psreContainerDecoder.TabIndex = 9;
            // 
            // PSREDialog
            // 
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "PSREDialog";
            this.Size = new System.Drawing.Size(464, 349);
            this.VisibleChanged += new System.EventHandler(this.PSREDialog_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.tabControlPSRE.ResumeLayout(false);
            this.tabPagePSREDataMatrix.ResumeLayout(false);
            this.tabPagePSREQRCode.ResumeLayout(false);
            this.tabPagePSREBarcode.ResumeLayout(false);
            this.tabPagePSREGeneral.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Private Methods

		private void Init() {

			// Init is only reached from the Manager setter after it has checked that
			// SetupContainer is not null.
			SetupTree setup = mManager.SetupContainer.MainSetup;
			mContentParameters.Clear();
			// The path string picks the Data Matrix branch of the setup tree for this container.
			psreContainerDM.Init(setup, 
				@"/Data Matrix", 
				mManager);
			// The list is cleared first, so each call to Init holds only the four
			// containers' current parameters.
			mContentParameters.AddRange(psreContainerDM.GetParameter().ToArray());			

			// Parameters are appended in tab order, so the list ends up holding Data Matrix, then
			// QR, then 1D, then Decoder entries.
			psreContainerQR.Init(setup, 
				@"/QR", 
				mManager);
			mContentParameters.AddRange(psreContainerQR.GetParameter().ToArray());			

			psreContainer1D.Init(setup, 
                @"/1D Barcode", 
                mManager);
			mContentParameters.AddRange(psreContainer1D.GetParameter().ToArray());			

			psreContainerDecoder.Init(setup, 
				@"/Decoder", 
				mManager);
			mContentParameters.AddRange(psreContainerDecoder.GetParameter().ToArray());			
		}

		/// <summary>
		/// Passes null in place of the setup tree but the same four paths that Init used, so each
		/// container unbinds the branch it was given.
		/// </summary>
		private void UnInit() {			
			psreContainerDM.UnInit(null, 
				@"/Data Matrix", 
				mManager);
			psreContainerQR.UnInit(null, 
				@"/QR", 
				mManager);
			psreContainer1D.UnInit(null, 
                @"/1D Barcode", 
                mManager);
			psreContainerDecoder.UnInit(null, 
				@"/Decoder", 
				mManager);
		}

        #endregion

        #region Events

        /// <summary>
        /// SelectedIndexChanged event for symbology chooser.
        /// </summary>
        public event EventHandler comboBoxPSREChanged;

        /// <summary>
        /// Protected method to raise event if symbology selection has been changed.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected void OnComboBoxChanged(EventArgs e)
        {
            // With no subscribers the event is null and raising it is skipped.
            if (comboBoxPSREChanged != null)
            {
                comboBoxPSREChanged(this, e);
            }
        }
        /// <summary>
        /// Gets or sets the index of the selected tab page.
        /// </summary>
        public int TabPage
        {
            get
            {
                return tabControlPSRE.SelectedIndex;
            }
            set
            {
                // Only indexes 0 to 3, matching the four pages, are applied; for example, setting
                // 4 or -1 leaves the selected tab unchanged, as does any value while the tab
                // control has no pages.
                if ((value > -1) && (value < 4) && (tabControlPSRE.TabCount > 0))
                {
                    tabControlPSRE.SelectedIndex = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Subscribed in InitializeComponent to both the panel's and the dialog's Layout events; it
        /// has no body, so those events change nothing here.
        /// </summary>
        private void panelBack_Layout(object sender, LayoutEventArgs e) {
        }

		#region Manager
	
		public override ManagerBase Manager {
			get {
				return mManager;
			}
			// A non-null value is stored first, so Init reads the new manager; a null value is not
			// stored, and UnInit runs with the manager that was set before.
			set {
				if (value != null) {
					mManager = value;
					if (mManager.SetupContainer != null) {
						Init(); 				
					}
				} else {
					// UnInit only runs if a manager had been assigned earlier.
					if (mManager != null) {
						UnInit();
					}
				}
			}
		}

		#endregion

		#region ICommandClient members

		/// <summary>
		/// Performs cut in a focused field.
		/// </summary>
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		[Browsable(false)]
		[ReadOnly(true)]
		public override void Cut() {
			// A hidden dialog ignores clipboard commands, so only the visible pane responds.
			if (!Visible) {
				return;
			}

			// The call goes to every container in turn; each one decides for itself whether it
			// acts.
			psreContainer1D.Cut();
			psreContainerDM.Cut();
			psreContainerQR.Cut();
			psreContainerDecoder.Cut();
		}

		/// <summary>
		/// Performs copy in a focused field.
		/// </summary>
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		[Browsable(false)]
		[ReadOnly(true)]
		public override void Copy() {
			if (!Visible) {
				return;
			}

			psreContainer1D.Copy();
			psreContainerDM.Copy();
			psreContainerQR.Copy();
			psreContainerDecoder.Copy();
		}

		/// <summary>
		/// Performs paste in a focused field.
		/// </summary>
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		[Browsable(false)]
		[ReadOnly(true)]
		public override void Paste() {
			if (!Visible) {
				return;
			}

			psreContainer1D.Paste();
			psreContainerDM.Paste();
			psreContainerQR.Paste();
			psreContainerDecoder.Paste();
		}
		/// <summary>
		/// Runs on every visibility change, but only the change to hidden calls
		/// EnsureTransmitParams on the four containers.
		/// </summary>
		private void PSREDialog_VisibleChanged(object sender, EventArgs e) {
			if (!Visible) {
				psreContainerDM.EnsureTransmitParams();
				psreContainerQR.EnsureTransmitParams();
				psreContainer1D.EnsureTransmitParams();
				psreContainerDecoder.EnsureTransmitParams();
			}
		}

		#endregion
	}
}
