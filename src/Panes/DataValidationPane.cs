/*
 * A settings pane that hosts three ValidationSettings controls, one on each tab (Data Matrix, QR
 * Code and 1D/Stacked/Postal), and passes pane-level actions on to them. Assigning a non-null
 * Manager binds each control to the main setup tree under its own path; assigning null releases
 * them using the same paths. Cut, Copy and Paste go to all three controls in the order UPC, Data
 * Matrix, QR, but only while the pane is visible and none of its dialogs is shown. SetLanguage
 * refreshes the pane and tab captions from resources and then has each control refresh its own.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Cognex.GalnoRia.DataMan.DataObjects;
    using Cognex.GalnoRia.DataMan.UI.Dialogs;
    using Cognex.GalnoRia.DataMan.UI.Resources;
    using Cognex.GalnoRia.DataMan.UIBase;
    using Cognex.GalnoRia.DataMan.Util;

    public class DataValidationPane : PaneBase
    {
        private Panel panelBack;
        private Panel panelValidationSettings;
        /// <summary>
        /// Each of these three controls is bound to a different setup path in Init and released
        /// with that same path in UnInit.
        /// </summary>
        private ValidationSettings validationSettingsDataMatrix;
        private ValidationSettings validationSettingsQRCode;
        private ValidationSettings validationSettingsUPC;

        /// <summary>
        /// This is the name of the pane as it shold appear in the applications menu
        /// </summary>
        private string mMenuItemName;

        /// <summary>
        /// This object provides all the actual background funtionality of the Setup Tool.
        /// It is analgous to the Model from the MVC pattern.
        /// </summary>
        private ManagerBase mManager;

        private TabControl tabControlDataValidation;
        private TabPage tabPageDMValidation;
        private TabPage tabPageQRValidation;
        private TabPage tabPageBarcodeValidation;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Backing value for Advanced, stored and returned exactly as set.
        /// </summary>
        private bool mAdvanced;

        public DataValidationPane()
        {
            InitializeComponent();

            // Text gets the localized caption, while Name is read from the English resource
            // string, so Name stays the same whatever the user's language is.
            string name = UIResources.GetString("DataValidationPaneName");
            mMenuItemName = name;
            this.Text = name;
            // This runs after InitializeComponent and replaces the Name the designer code
            // assigned.
            this.Name = UIResources.GetString("DataValidationPaneNameEnglish");
        }

        /// <summary>
        /// This repeats the constructor's naming because the language can change after
        /// construction. It also replaces the tab captions, which otherwise keep the English
        /// literals set in InitializeComponent.
        /// </summary>
        public override void SetLanguage()
        {
            string name = UIResources.GetString("DataValidationPaneName");
            mMenuItemName = name;
            this.Text = name;
            this.Name = UIResources.GetString("DataValidationPaneNameEnglish");

            tabPageDMValidation.Text = UIResources.GetString("gbDataMatrix");
            tabPageQRValidation.Text = UIResources.GetString("gbQR");
            tabPageBarcodeValidation.Text = UIResources.GetString("gb1DBarcode");

            // The child controls are refreshed after the pane's own captions. Each one localizes
            // its own contents.
            validationSettingsUPC.SetLanguage();
            validationSettingsQRCode.SetLanguage();
            validationSettingsDataMatrix.SetLanguage();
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataValidationPane));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelValidationSettings = new System.Windows.Forms.Panel();
            this.tabControlDataValidation = new System.Windows.Forms.TabControl();
            this.tabPageDMValidation = new System.Windows.Forms.TabPage();
            this.validationSettingsDataMatrix = new Cognex.GalnoRia.DataMan.UI.Panes.ValidationSettings();
            this.tabPageQRValidation = new System.Windows.Forms.TabPage();
            this.validationSettingsQRCode = new Cognex.GalnoRia.DataMan.UI.Panes.ValidationSettings();
            this.tabPageBarcodeValidation = new System.Windows.Forms.TabPage();
            this.validationSettingsUPC = new Cognex.GalnoRia.DataMan.UI.Panes.ValidationSettings();
            this.panelBack.SuspendLayout();
            this.panelValidationSettings.SuspendLayout();
            this.tabControlDataValidation.SuspendLayout();
            this.tabPageDMValidation.SuspendLayout();
            this.tabPageQRValidation.SuspendLayout();
            this.tabPageBarcodeValidation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelValidationSettings);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(491, 593);
            this.panelBack.TabIndex = 0;
            // 
            // panelValidationSettings
            // 
            this.panelValidationSettings.Controls.Add(this.tabControlDataValidation);
            this.panelValidationSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelValidationSettings.Location = new System.Drawing.Point(0, 0);
            this.panelValidationSettings.Name = "panelValidationSettings";
            this.panelValidationSettings.Size = new System.Drawing.Size(491, 593);
            this.panelValidationSettings.TabIndex = 10;
            // 
            // tabControlDataValidation
            // 
            this.tabControlDataValidation.Controls.Add(this.tabPageDMValidation);
            this.tabControlDataValidation.Controls.Add(this.tabPageQRValidation);
            this.tabControlDataValidation.Controls.Add(this.tabPageBarcodeValidation);
            this.tabControlDataValidation.Location = new System.Drawing.Point(4, 6);
            this.tabControlDataValidation.Name = "tabControlDataValidation";
            this.tabControlDataValidation.SelectedIndex = 0;
            this.tabControlDataValidation.Size = new System.Drawing.Size(479, 578);
            this.tabControlDataValidation.TabIndex = 8;
            // 
            // tabPageDMValidation
            // 
            this.tabPageDMValidation.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDMValidation.Controls.Add(this.validationSettingsDataMatrix);
            this.tabPageDMValidation.Location = new System.Drawing.Point(4, 22);
            this.tabPageDMValidation.Name = "tabPageDMValidation";
            this.tabPageDMValidation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDMValidation.Size = new System.Drawing.Size(471, 552);
            this.tabPageDMValidation.TabIndex = 0;
            this.tabPageDMValidation.Text = "Data Matrix";
            // 
            // validationSettingsDataMatrix
            // 
            this.validationSettingsDataMatrix.BackColor = System.Drawing.SystemColors.Control;
            this.validationSettingsDataMatrix.Location = new System.Drawing.Point(0, 0);
            this.validationSettingsDataMatrix.Name = "validationSettingsDataMatrix";
            this.validationSettingsDataMatrix.Size = new System.Drawing.Size(464, 552);
            this.validationSettingsDataMatrix.TabIndex = 7;
            // 
            // tabPageQRValidation
            // 
            this.tabPageQRValidation.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageQRValidation.Controls.Add(this.validationSettingsQRCode);
            this.tabPageQRValidation.Location = new System.Drawing.Point(4, 22);
            this.tabPageQRValidation.Name = "tabPageQRValidation";
            this.tabPageQRValidation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQRValidation.Size = new System.Drawing.Size(471, 552);
            this.tabPageQRValidation.TabIndex = 1;
            this.tabPageQRValidation.Text = "QR Code";
            // 
            // validationSettingsQRCode
            // 
            this.validationSettingsQRCode.BackColor = System.Drawing.SystemColors.Control;
            this.validationSettingsQRCode.Location = new System.Drawing.Point(0, 0);
            this.validationSettingsQRCode.Name = "validationSettingsQRCode";
            this.validationSettingsQRCode.Size = new System.Drawing.Size(464, 552);
            this.validationSettingsQRCode.TabIndex = 6;
            // 
            // tabPageBarcodeValidation
            // 
            this.tabPageBarcodeValidation.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageBarcodeValidation.Controls.Add(this.validationSettingsUPC);
            this.tabPageBarcodeValidation.Location = new System.Drawing.Point(4, 22);
            this.tabPageBarcodeValidation.Name = "tabPageBarcodeValidation";
            this.tabPageBarcodeValidation.Size = new System.Drawing.Size(471, 552);
            this.tabPageBarcodeValidation.TabIndex = 2;
            this.tabPageBarcodeValidation.Text = "1D/Stacked/Postal";
            // 
            // validationSettingsUPC
            // 
            this.validationSettingsUPC.BackColor = System.Drawing.SystemColors.Control;
            this.validationSettingsUPC.Location = new System.Drawing.Point(0, 0);
            this.validationSettingsUPC.Name = "validationSettingsUPC";
            this.validationSettingsUPC.Size = new System.Drawing.Size(464, 552);
            this.validationSettingsUPC.TabIndex = 5;
            // 
            // DataValidationPane
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "DataValidationPane";
            this.Size = new System.Drawing.Size(491, 625);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelValidationSettings.ResumeLayout(false);
            this.tabControlDataValidation.ResumeLayout(false);
            this.tabPageDMValidation.ResumeLayout(false);
            this.tabPageQRValidation.ResumeLayout(false);
            this.tabPageBarcodeValidation.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// This is called from the Manager setter after mManager has been set. If the manager, its
        /// container or the main setup is missing, it returns without calling any control, so the
        /// controls keep whatever binding they already had.
        /// </summary>
        private void Init()
        {
            if (mManager == null || mManager.SetupContainer == null ||
                mManager.SetupContainer.MainSetup == null)
            {
                return;
            }

            SetupTree mainSetup = mManager.SetupContainer.MainSetup;
            if (mainSetup == null)
            {
                return;
            }
            // All three controls receive the same tree and manager. The path string picks out the
            // part of the tree each one edits, for example "/QR" for the QR Code tab.
            validationSettingsDataMatrix.Init(mainSetup,
                "/Data Matrix",
                mManager);
            validationSettingsQRCode.Init(mainSetup,
                "/QR",
                mManager);
            validationSettingsUPC.Init(mainSetup,
                "/1D Barcode",
                mManager);
        }

        /// <summary>
        /// This mirrors Init, with the same paths in the same order, but passes null in place of
        /// the tree. The Manager setter calls it only when null is assigned while a manager is
        /// held, and mManager itself is left unchanged.
        /// </summary>
        private void UnInit()
        {
            validationSettingsDataMatrix.UnInit(null,
                "/Data Matrix",
                mManager);
            validationSettingsQRCode.UnInit(null,
                "/QR",
                mManager);
            validationSettingsUPC.UnInit(null,
                "/1D Barcode",
                mManager);
        }

        /// <summary>
        /// The getter returns the tab control's SelectedIndex, which is -1 when no tab is selected.
        /// </summary>
        public int TabPage
        {
            get
            {
                return tabControlDataValidation.SelectedIndex;
            }
            set
            {
                // Only 0 to 2 are accepted, matching the three tabs. A value such as 3 or -1 is
                // ignored without error, and so is any value when the control has no tabs.
                if (-1 < value && value < 3)
                {
                    if (tabControlDataValidation.TabCount > 0)
                    {
                        tabControlDataValidation.SelectedIndex = value;
                    }
                }
            }
        }

        [ReadOnly(true), Browsable(false), Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override void Cut()
        {
            // A hidden pane ignores the command completely.
            if (!this.Visible)
            {
                return;
            }

            if (Dialogs != null)
            {
                // If any one dialog in Dialogs is visible, the whole command stops and none of the
                // three controls is called.
                foreach (PaneDialogBase dlg in Dialogs.Values)
                {
                    if (dlg.Visible)
                    {
                        return;
                    }
                }
            }

            // Every control receives the call, not only the one on the selected tab. What each one
            // does with it is decided by ValidationSettings.
            validationSettingsUPC.Cut();
            validationSettingsDataMatrix.Cut();
            validationSettingsQRCode.Cut();
        }

        [ReadOnly(true), Browsable(false), Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override void Copy()
        {
            // This uses the same visibility and open-dialog guard as Cut.
            if (!this.Visible)
            {
                return;
            }

            if (Dialogs != null)
            {
                foreach (PaneDialogBase dlg in Dialogs.Values)
                {
                    if (dlg.Visible)
                    {
                        return;
                    }
                }
            }

            // As with Cut, all three controls are called in the order UPC, Data Matrix, QR.
            validationSettingsUPC.Copy();
            validationSettingsDataMatrix.Copy();
            validationSettingsQRCode.Copy();
        }

        [ReadOnly(true), Browsable(false), Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override void Paste()
        {
            // This uses the same guard as Cut and Copy, so nothing is pasted while the pane is
            // hidden or a dialog is showing.
            if (!this.Visible)
            {
                return;
            }

            if (Dialogs != null)
            {
                foreach (PaneDialogBase dlg in Dialogs.Values)
                {
                    if (dlg.Visible)
                    {
                        return;
                    }
                }
            }

            validationSettingsUPC.Paste();
            validationSettingsDataMatrix.Paste();
            validationSettingsQRCode.Paste();
        }

        public override bool Advanced
        {
            get
            {
                return mAdvanced;
            }
            set
            {
                mAdvanced = value;
            }
        }

        /// <summary>
        /// This is the name of the pane as it shold appear in the applications menu
        /// </summary>
        [Category("Appearance"), Browsable(true), Description("This is the name of the pane as it shold appear in the applications menu")]
        public override string MenuItemName
        {
            get
            {
                return mMenuItemName;
            }
        }

        /// <summary>
        /// This object provides all the actual background funtionality of the Setup Tool.
        /// It is analgous to the Model from the MVC pattern.
        /// </summary>
        [ReadOnly(true), Browsable(false), Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override ManagerBase Manager
        {
            get
            {
                return mManager;
            }
            set
            {
                // Every non-null assignment runs Init again, even when the same manager is
                // assigned twice.
                if (value != null)
                {
                    //Set the member variable and initialize the settings
                    mManager = value;
                    Init();
                }
                //Otherwise, release the settings from the current manager
                else
                {
                    // Assigning null when no manager has ever been set does nothing.
                    if (mManager != null)
                    {
                        UnInit();
                    }
                }
            }
        }

        /// <summary>
        /// This is the dockstyle that the pane was designed to have
        /// </summary>
        [Category("Layout"), Browsable(true), Description("This is the dockstyle that the pane was designed to have")]
        public override DockStyle RecommendedDockStyle
        {
            get
            {
                // The pane reports None regardless of how the pane is actually docked.
                return System.Windows.Forms.DockStyle.None;
            }
        }

        public override bool Active
        {
            get
            {
                // Reading Active reports the Data Matrix control's state. The setter passes the
                // value only to the base pane, so the value read back can differ from the value
                // written.
                return validationSettingsDataMatrix.Active;
            }
            set
            {
                base.Active = value;
            }
        }
    }
}
