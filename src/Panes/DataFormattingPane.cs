/*
 * A settings pane that shows four formatting controls on tabs (Data Matrix, QR Code,
 * 1D/Stacked/Postal and General) and passes every operation on to each of them. Assigning a
 * manager binds each control to its own path in the manager's main setup tree. Assigning null
 * unbinds them. Cut, Copy and Paste reach the controls only while the pane is visible and none of
 * its dialogs is showing. SetLanguage re-reads the localized strings, relocalizes the PSRE dialog
 * and re-keys the dialog table under that dialog's new title.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class DataFormattingPane : PaneBase
	{
		private System.Windows.Forms.Panel panelDataFormattingSettings;
		
		/// <summary>
		/// Returned by MenuItemName. It is filled in the constructor and refreshed by SetLanguage.
		/// </summary>
		private string mMenuItemName;

		private DataFormattingSettings dataFormattingSettingsQRCode;
		private DataFormattingSettings dataFormattingSettingsDataMatrix;
		/// <summary>
		/// Stays null until the Manager setter runs. Init dereferences this field and its
		/// SetupContainer.
		/// </summary>
		private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;
		private System.Windows.Forms.Panel panelBack;
		private DataFormattingSettings dataFormattingSettings1DBarcode;
		private System.Windows.Forms.TabControl tabControlDataFormatting;
		private System.Windows.Forms.TabPage tabPageDataMatrixFormatting;
		private System.Windows.Forms.TabPage tabPageQRCodeFormatting;
		private System.Windows.Forms.TabPage tabPageBarcodeFormatting;
		private System.Windows.Forms.TabPage tabPageGeneralFormatting;
		private DataFormattingGeneralSettings dataFormattingGeneralSettings;
		private System.ComponentModel.Container components = null;

		public DataFormattingPane()
		{
			InitializeComponent();		

			string dataFormattingPaneName = UIResources.GetString("DataFormattingPaneName");

			mMenuItemName = dataFormattingPaneName;
			this.Text = dataFormattingPaneName;
			this.Name = UIResources.GetString("DataFormattingPaneNameEnglish");

			// Dialogs is keyed by each dialog's Text, which is its localized title. That is why
			// SetLanguage has to rebuild the table after the language changes.
			Dialogs = new Hashtable();
			PSREDialog dialog = new PSREDialog();

			Dialogs.Add(dialog.Text, dialog);
		}

		public override void SetLanguage()
		{
			// To be called when app lang is changed.

			string dataFormattingPaneName = UIResources.GetString("DataFormattingPaneName");

			mMenuItemName = dataFormattingPaneName;
			this.Text = dataFormattingPaneName;
			this.Name = UIResources.GetString("DataFormattingPaneNameEnglish");


			// This relies on Dialogs holding a PSREDialog, as the constructor sets up. The dialog
			// found here is the one re-added below.
			PSREDialog dialog = null;
			foreach(PaneDialogBase diag in Dialogs.Values)
			{
				if (diag is PSREDialog)
				{
					dialog = diag as PSREDialog;
					dialog.SetLanguage();
				}
			}

			// The old entry is still keyed by the previous title, so the table is emptied and the
			// dialog is re-added under its new Text. Afterwards only the PSRE dialog remains in
			// the table.
			Dialogs.Clear();
			Dialogs.Add(dialog.Text, dialog);


			this.tabPageDataMatrixFormatting.Text = UIResources.GetString("gbDataMatrix");
			this.tabPageQRCodeFormatting.Text = UIResources.GetString("gbQR");
			this.tabPageBarcodeFormatting.Text = UIResources.GetString("gb1DBarcode");
			this.tabPageGeneralFormatting.Text = UIResources.GetString("tbUniversal");

			// Each child control relocalizes its own labels.
			dataFormattingSettingsDataMatrix.SetLanguage();		
			dataFormattingSettingsQRCode.SetLanguage();
			dataFormattingSettings1DBarcode.SetLanguage();
			dataFormattingGeneralSettings.SetLanguage();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataFormattingPane));
			this.panelDataFormattingSettings = new System.Windows.Forms.Panel();
			this.tabControlDataFormatting = new System.Windows.Forms.TabControl();
			this.tabPageDataMatrixFormatting = new System.Windows.Forms.TabPage();
			this.dataFormattingSettingsDataMatrix = new Cognex.GalnoRia.DataMan.UI.Panes.DataFormattingSettings();
			this.tabPageQRCodeFormatting = new System.Windows.Forms.TabPage();
			this.dataFormattingSettingsQRCode = new Cognex.GalnoRia.DataMan.UI.Panes.DataFormattingSettings();
			this.tabPageBarcodeFormatting = new System.Windows.Forms.TabPage();
			this.dataFormattingSettings1DBarcode = new Cognex.GalnoRia.DataMan.UI.Panes.DataFormattingSettings();
			this.tabPageGeneralFormatting = new System.Windows.Forms.TabPage();
			this.dataFormattingGeneralSettings = new Cognex.GalnoRia.DataMan.UI.Panes.DataFormattingGeneralSettings();
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelDataFormattingSettings.SuspendLayout();
			this.tabControlDataFormatting.SuspendLayout();
			this.tabPageDataMatrixFormatting.SuspendLayout();
			this.tabPageQRCodeFormatting.SuspendLayout();
			this.tabPageBarcodeFormatting.SuspendLayout();
			this.tabPageGeneralFormatting.SuspendLayout();
			this.panelBack.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDataFormattingSettings
			// 
			this.panelDataFormattingSettings.Controls.Add(this.tabControlDataFormatting);
			this.panelDataFormattingSettings.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDataFormattingSettings.Location = new System.Drawing.Point(0, 0);
			this.panelDataFormattingSettings.Name = "panelDataFormattingSettings";
			this.panelDataFormattingSettings.Size = new System.Drawing.Size(536, 564);
			this.panelDataFormattingSettings.TabIndex = 3;
			// 
			// tabControlDataFormatting
			// 
			this.tabControlDataFormatting.Controls.Add(this.tabPageDataMatrixFormatting);
			this.tabControlDataFormatting.Controls.Add(this.tabPageQRCodeFormatting);
			this.tabControlDataFormatting.Controls.Add(this.tabPageBarcodeFormatting);
			this.tabControlDataFormatting.Controls.Add(this.tabPageGeneralFormatting);
			this.tabControlDataFormatting.Location = new System.Drawing.Point(4, 3);
			this.tabControlDataFormatting.Name = "tabControlDataFormatting";
			this.tabControlDataFormatting.SelectedIndex = 3;
			this.tabControlDataFormatting.Size = new System.Drawing.Size(482, 555);
			this.tabControlDataFormatting.TabIndex = 5;
			// 
			// tabPageDataMatrixFormatting
			// 
			this.tabPageDataMatrixFormatting.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDataMatrixFormatting.Controls.Add(this.dataFormattingSettingsDataMatrix);
			this.tabPageDataMatrixFormatting.Location = new System.Drawing.Point(4, 22);
			this.tabPageDataMatrixFormatting.Name = "tabPageDataMatrixFormatting";
			this.tabPageDataMatrixFormatting.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDataMatrixFormatting.Size = new System.Drawing.Size(474, 529);
			this.tabPageDataMatrixFormatting.TabIndex = 0;
			this.tabPageDataMatrixFormatting.Text = "Data Matrix";
			// 
			// dataFormattingSettingsDataMatrix
			// 
			this.dataFormattingSettingsDataMatrix.Advanced = false;
			this.dataFormattingSettingsDataMatrix.BackColor = System.Drawing.SystemColors.Control;
			this.dataFormattingSettingsDataMatrix.Location = new System.Drawing.Point(3, 0);
			this.dataFormattingSettingsDataMatrix.Name = "dataFormattingSettingsDataMatrix";
			this.dataFormattingSettingsDataMatrix.Size = new System.Drawing.Size(464, 560);
			this.dataFormattingSettingsDataMatrix.TabIndex = 0;
			// 
			// tabPageQRCodeFormatting
			// 
			this.tabPageQRCodeFormatting.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageQRCodeFormatting.Controls.Add(this.dataFormattingSettingsQRCode);
			this.tabPageQRCodeFormatting.Location = new System.Drawing.Point(4, 22);
			this.tabPageQRCodeFormatting.Name = "tabPageQRCodeFormatting";
			this.tabPageQRCodeFormatting.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageQRCodeFormatting.Size = new System.Drawing.Size(474, 529);
			this.tabPageQRCodeFormatting.TabIndex = 1;
			this.tabPageQRCodeFormatting.Text = "QR Code";
			// 
			// dataFormattingSettingsQRCode
			// 
			this.dataFormattingSettingsQRCode.Advanced = false;
			this.dataFormattingSettingsQRCode.BackColor = System.Drawing.SystemColors.Control;
			this.dataFormattingSettingsQRCode.Location = new System.Drawing.Point(3, 0);
			this.dataFormattingSettingsQRCode.Name = "dataFormattingSettingsQRCode";
			this.dataFormattingSettingsQRCode.Size = new System.Drawing.Size(464, 560);
			this.dataFormattingSettingsQRCode.TabIndex = 1;
			// 
			// tabPageBarcodeFormatting
			// 
			this.tabPageBarcodeFormatting.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageBarcodeFormatting.Controls.Add(this.dataFormattingSettings1DBarcode);
			this.tabPageBarcodeFormatting.Location = new System.Drawing.Point(4, 22);
			this.tabPageBarcodeFormatting.Name = "tabPageBarcodeFormatting";
			this.tabPageBarcodeFormatting.Size = new System.Drawing.Size(474, 529);
			this.tabPageBarcodeFormatting.TabIndex = 2;
			this.tabPageBarcodeFormatting.Text = "1D/Stacked/Postal";
			// 
			// dataFormattingSettings1DBarcode
			// 
			this.dataFormattingSettings1DBarcode.Advanced = false;
			this.dataFormattingSettings1DBarcode.BackColor = System.Drawing.SystemColors.Control;
			this.dataFormattingSettings1DBarcode.Location = new System.Drawing.Point(3, 0);
			this.dataFormattingSettings1DBarcode.Name = "dataFormattingSettings1DBarcode";
			this.dataFormattingSettings1DBarcode.Size = new System.Drawing.Size(464, 560);
			this.dataFormattingSettings1DBarcode.TabIndex = 2;
			// 
			// tabPageGeneralFormatting
			// 
			this.tabPageGeneralFormatting.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageGeneralFormatting.Controls.Add(this.dataFormattingGeneralSettings);
			this.tabPageGeneralFormatting.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneralFormatting.Name = "tabPageGeneralFormatting";
			this.tabPageGeneralFormatting.Size = new System.Drawing.Size(474, 529);
			this.tabPageGeneralFormatting.TabIndex = 3;
			this.tabPageGeneralFormatting.Text = "General";
			// 
			// dataFormattingGeneralSettings
			// 
			this.dataFormattingGeneralSettings.Advanced = false;
			this.dataFormattingGeneralSettings.BackColor = System.Drawing.SystemColors.Control;
			this.dataFormattingGeneralSettings.Location = new System.Drawing.Point(3, 0);
			this.dataFormattingGeneralSettings.Name = "dataFormattingGeneralSettings";
			this.dataFormattingGeneralSettings.Size = new System.Drawing.Size(464, 529);
			this.dataFormattingGeneralSettings.TabIndex = 0;
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.panelDataFormattingSettings);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(536, 624);
			this.panelBack.TabIndex = 4;
			// 
			// DataFormattingPane
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "DataFormattingPane";
			this.Size = new System.Drawing.Size(536, 656);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.DataFormattingPane_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelDataFormattingSettings.ResumeLayout(false);
			this.tabControlDataFormatting.ResumeLayout(false);
			this.tabPageDataMatrixFormatting.ResumeLayout(false);
			this.tabPageQRCodeFormatting.ResumeLayout(false);
			this.tabPageBarcodeFormatting.ResumeLayout(false);
			this.tabPageGeneralFormatting.ResumeLayout(false);
			this.panelBack.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Every control gets the same setup tree plus a path naming its section. The General tab
		/// binds to "/Decoder". This requires mManager and its SetupContainer to be non-null, which
		/// the Manager setter checks first.
		/// </summary>
		private void Init()
		{
			SetupTree tree =  mManager.SetupContainer.MainSetup;
			dataFormattingSettingsDataMatrix.Init(tree, "/Data Matrix", mManager);
			dataFormattingSettingsQRCode.Init(tree, "/QR", mManager);
			dataFormattingSettings1DBarcode.Init(tree, "/1D Barcode", mManager);
			dataFormattingGeneralSettings.Init(tree, "/Decoder", mManager);
		}

		/// <summary>
		/// Passes a null tree with the same four paths that Init used, so each control can release
		/// the section it was bound to.
		/// </summary>
		private void UnInit()
		{
			dataFormattingSettingsDataMatrix.UnInit(null, "/Data Matrix", mManager);
			dataFormattingSettingsQRCode.UnInit(null, "/QR", mManager);
			dataFormattingSettings1DBarcode.UnInit(null, "/1D Barcode", mManager);
			dataFormattingGeneralSettings.UnInit(null, "/Decoder", mManager);
		}		

		/// <summary>
		/// Turns off the AutoScroll that the designer enabled. It then places the content 8 pixels
		/// below the pane title. For example, a title bottom of 24 gives a panel top of 32, which
		/// matches the designer location.
		/// </summary>
		private void DataFormattingPane_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			this.AutoScroll = false;

			// Set up Dialogform Layout

			// Title Box
			int titleHeight = GetTitleBottom();				
			this.panelBack.Location = new Point(0, titleHeight + 8);

			// Reset Panel Size
			int largestPaneRightEdge = GetLargestRightValue(this);

			int largestPaneBottomEdge = GetLargestBottomValue(this);
			// The width follows the widest child edge, but the height is fixed at 620 whatever the
			// content needs.
			this.Size = new Size(largestPaneRightEdge, 620);
			this.panelBack.Height = 620;
		}

		public override string MenuItemName
		{
			get
			{
				return mMenuItemName;
			}
		}


		[
		Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Modem from teh MVC pattern."),
		Browsable(false),
		ReadOnly(true)
		]	
		public override ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			// A non-null manager is stored first, and Init runs only if it is already connected to
			// a setup container. A null value unbinds the controls through UnInit, using the
			// manager that is still held.
			set
			{
				if (value != null)
				{
					this.mManager = value;
					if (mManager.SetupContainer != null)
						this.Init();	//already connected when the manager was set.
				}
				else
				{
					if (mManager != null)
						this.UnInit();
				}
			}
		}	

		[
		Browsable(true),
		Description("This is the dockstyle that the pane was designed to have"),
		Category("Layout")
		]
		public override DockStyle RecommendedDockStyle
		{
			get{return DockStyle.None;}
		}

		[
		ReadOnly(true),
		Browsable(false),
		Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")
		]
		public override void Cut()
		{
			// Nothing happens while the pane is hidden or while any of its dialogs is visible.
			// Otherwise all four controls receive the command in the order 1D, Data Matrix, QR,
			// General.
			if (! this.Visible)	{ return; }
			if (this.Dialogs != null)
			{
				foreach(PaneDialogBase diag in this.Dialogs.Values)
				{
					if (diag.Visible)
						return;
				}
			}

			dataFormattingSettings1DBarcode.Cut();
			dataFormattingSettingsDataMatrix.Cut();
			dataFormattingSettingsQRCode.Cut();
			dataFormattingGeneralSettings.Cut();
		}
		
		[
		ReadOnly(true),
		Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."),
		Browsable(false)
		]
		public override void Copy()
		{
			// Uses the same visibility and open-dialog guard as Cut, then copies from each of the
			// four controls.
			if (! this.Visible)	{ return; }
			if (this.Dialogs != null)
			{
				foreach(PaneDialogBase diag in this.Dialogs.Values)
				{
					if (diag.Visible)
						return;
				}
			}

			dataFormattingSettings1DBarcode.Copy();
			dataFormattingSettingsDataMatrix.Copy();
			dataFormattingSettingsQRCode.Copy();
			dataFormattingGeneralSettings.Copy();
		}

		[
		Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."),
		Browsable(false),
		ReadOnly(true)
		]
		public override void Paste()
		{
			// Uses the same guard as Cut and Copy, then pastes into each of the four controls.
			if (! this.Visible)	{ return; }
			if (this.Dialogs != null)
			{
				foreach(PaneDialogBase diag in this.Dialogs.Values)
				{
					if (diag.Visible)
						return;
				}
			}

			dataFormattingSettings1DBarcode.Paste();
			dataFormattingSettingsDataMatrix.Paste();
			dataFormattingSettingsQRCode.Paste();
			dataFormattingGeneralSettings.Paste();
		}
		
		[
		Category("Appearance"),
		Description("This is the Image of the pane as it shold appear in the applications menu")
		]
		public override bool Advanced
		{
			// The getter reads only the Data Matrix control. The setter writes all four, so they
			// agree only as long as they are set through this property.
			get{return dataFormattingSettingsDataMatrix.Advanced;}
			set
			{
				dataFormattingSettingsDataMatrix.Advanced = value;
				dataFormattingSettingsQRCode.Advanced = value;
				dataFormattingSettings1DBarcode.Advanced = value;
				dataFormattingGeneralSettings.Advanced = value;
			}
		}

		public int TabPage
		{
			get{ return tabControlDataFormatting.SelectedIndex; }
			set
			{
				// Only indexes 0 to 3, one per tab, are accepted. Anything else, such as 4 or -1,
				// leaves the current selection unchanged without error.
				if (-1 < value && value < 4 && tabControlDataFormatting.TabCount > 0)
				{
					tabControlDataFormatting.SelectedIndex = value;
				}
			}
		}

		/// <summary>
		/// Unlike Cut, Copy and Paste, this has no visibility or dialog guard and always clears all
		/// four controls.
		/// </summary>
		public void Clear()
		{
			dataFormattingSettings1DBarcode.Clear();
			dataFormattingSettingsDataMatrix.Clear();
			dataFormattingSettingsQRCode.Clear();
			dataFormattingGeneralSettings.Clear();
		}

	}
}
