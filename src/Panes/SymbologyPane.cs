/*
 * Hosts the symbology settings pane: a tab control of symbology settings, a symbology chooser, and
 * twelve per-symbology property dialogs. The constructor creates the dialogs and stores them in
 * the inherited Dialogs table, keyed by localized title, with their keys listed in
 * DialogNamesOrdered. SetLanguage relocalizes every dialog and rebuilds both collections under the
 * new titles. Choosing a symbology in the chooser raises OnDialogChosen for the matching dialog.
 * Assigning Manager runs Init, which hands the manager to the settings controls and shows the
 * Multicode and Training tabs only on device ID "14" with a base version above 1.3. SetLanguage
 * reads the manager, so Manager must be set before it is called.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Dialogs;
using Cognex.GalnoRia.DataMan.UI.Panes.Pane_Controls;
using Cognex.GalnoRia.DataMan.UI.Panes.Pane_Controls.SymbologyPane;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UIBase.DataObjects;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class SymbologyPane : Cognex.GalnoRia.DataMan.UI.Panes.PaneBase
	{
		/// <summary>
		/// Stays null until the Manager setter assigns it; SetLanguage and Init both read
		/// /Info/DeviceID through it.
		/// </summary>
		ManagerBase mManager = null;
		/// <summary>
		/// Localized menu caption returned by MenuItemName; refreshed by the constructor and by
		/// SetLanguage.
		/// </summary>
		private string mMenuItemName;        
        /// <summary>
        /// Always holds the General page; Init adds the Multicode and Training pages only for
        /// qualifying devices.
        /// </summary>
        private TabControl tabControlSymbologySettings;
        private TabPage tabPageSymbologyGeneral;
        private TabPage tabPageSymbologyTraining;
        private TabPage tabPageSymbologyMulticode;
        private BribeRel.SetupTool.UI.Panes.SymbologyPane.SymbologyGeneralSettings symbologyGeneralSettings;
        private BribeRel.SetupTool.UI.Panes.SymbologyPane.SymbologyMulticodeSettings symbologyMulticodeSettings;
        private BribeRel.SetupTool.UI.Panes.Pane_Controls.SymbologyPane.SymbologyTrainingSettings symbologyTrainingSettings;
        /// <summary>
        /// Its SelectedCode, cast to int, indexes the dialog type table in
        /// symbologyChooser_SymbologyChanged, so it must stay in the range 0 to 3.
        /// </summary>
        private SymbologyChooser symbologyChooser;
		/// <summary>
		/// InitializeComponent never fills this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Backing value for Advanced, false until a caller sets it.
		/// </summary>
		bool mAdvanced = false;


		public SymbologyPane()
		{
			InitializeComponent();
			// One lookup serves as the stored menu name and as the visible Text.
			string tMenuItemName = UIResources.GetString("SymbologyPaneName");
			mMenuItemName = tMenuItemName;
			this.Text = tMenuItemName;
			// Name takes the separate English resource entry; Init may later overwrite it
			// depending on the device.
			this.Name = UIResources.GetString("SymbologyPaneNameEnglish");

			// Dialogs maps each dialog's localized title to the dialog, and DialogNamesOrdered
			// keeps those same keys in a fixed order.
			Dialogs = new Hashtable();
			DialogNamesOrdered = new ArrayList();

			// Add dialog windows to this pane and a button to show that dialog
			//------------------------------------------------------------------
			DataMatrixDialog tDataMatrixDialog = new DataMatrixDialog();
			// TitleText and Text share one localized string, and that string becomes the Dialogs
			// key; Name comes from the matching English entry.
			tDataMatrixDialog.TitleText = UIResources.GetString("DataMatrixProperties");
			tDataMatrixDialog.Text = UIResources.GetString("DataMatrixProperties");
			tDataMatrixDialog.Name = UIResources.GetString("DataMatrixPropertiesEnglish");
			// Hashtable.Add throws ArgumentException on a duplicate key, so every dialog's
			// localized title must differ from the others.
			Dialogs.Add(tDataMatrixDialog.Text, tDataMatrixDialog);
			DialogNamesOrdered.Add(tDataMatrixDialog.Text);

			QRDialog tQRDialog = new QRDialog();
			tQRDialog.TitleText = UIResources.GetString("QrCodeProperties");
			tQRDialog.Text = UIResources.GetString("QrCodeProperties");
			tQRDialog.Name = UIResources.GetString("QrCodePropertiesEnglish");
			Dialogs.Add(tQRDialog.Text, tQRDialog);
			DialogNamesOrdered.Add(tQRDialog.Text);

            #region Symbologien 1D Dialog
            SymbologySettingsDialog1D tSymbologyDialog = new SymbologySettingsDialog1D();  
            tSymbologyDialog.TitleText = UIResources.GetString("SymbologySettingsDialog1DName");
            tSymbologyDialog.Text = UIResources.GetString("SymbologySettingsDialog1DName");
            tSymbologyDialog.Name = UIResources.GetString("SymbologySettingsDialog1DNameEnglish");
            Dialogs.Add(tSymbologyDialog.Text, tSymbologyDialog);
            DialogNamesOrdered.Add(tSymbologyDialog.Text);
            #endregion

            #region Code 128 Dialog
            Code128Dialog tCode128Dialog = new Code128Dialog();
            tCode128Dialog.TitleText = UIResources.GetString("Code128Properties");
            tCode128Dialog.Text = UIResources.GetString("Code128Properties");
            tCode128Dialog.Name = UIResources.GetString("Code128PropertiesEnglish");
            Dialogs.Add(tCode128Dialog.Text, tCode128Dialog);
            DialogNamesOrdered.Add(tCode128Dialog.Text);
            #endregion

            #region Code 39 Dialog
            Code39Dialog tCode39Dialog = new Code39Dialog();
            tCode39Dialog.TitleText = UIResources.GetString("Code39Properties");
            tCode39Dialog.Text = UIResources.GetString("Code39Properties");
            tCode39Dialog.Name = UIResources.GetString("Code39PropertiesEnglish");
            // Code 39 enters Dialogs here, but its name is appended to DialogNamesOrdered only in
            // the block after the Postal dialog.
            Dialogs.Add(tCode39Dialog.Text, tCode39Dialog);
            #endregion

            #region Code 93 Dialog
            Code93Dialog tCode93Dialog = new Code93Dialog();
            tCode93Dialog.TitleText = UIResources.GetString("Code93Properties");
            tCode93Dialog.Text = UIResources.GetString("Code93Properties");
            tCode93Dialog.Name = UIResources.GetString("Code93PropertiesEnglish");
            Dialogs.Add(tCode93Dialog.Text, tCode93Dialog);
            #endregion

            #region Interleaved 2 of 5 Dialog
            Interleaved2of5Dialog tInterleaved2of5Dialog = new Interleaved2of5Dialog();
            tInterleaved2of5Dialog.TitleText = UIResources.GetString("Interleaved2of5Properties");
            tInterleaved2of5Dialog.Text = UIResources.GetString("Interleaved2of5Properties");
            tInterleaved2of5Dialog.Name = UIResources.GetString("Interleaved2of5PropertiesEnglish");
            Dialogs.Add(tInterleaved2of5Dialog.Text, tInterleaved2of5Dialog);
            #endregion

            #region Codabar Dialog
            CodabarDialog tCodabarDialog = new CodabarDialog();
            tCodabarDialog.TitleText = UIResources.GetString("CodabarProperties");
            tCodabarDialog.Text = UIResources.GetString("CodabarProperties");
            tCodabarDialog.Name = UIResources.GetString("CodabarPropertiesEnglish");
            Dialogs.Add(tCodabarDialog.Text, tCodabarDialog);
            #endregion

            #region UPC Dialog
            UPCDialog tUPCDialog = new UPCDialog();
            tUPCDialog.TitleText = UIResources.GetString("UpcProperties");
            tUPCDialog.Text = UIResources.GetString("UpcProperties");
            tUPCDialog.Name = UIResources.GetString("UpcPropertiesEnglish");
            Dialogs.Add(tUPCDialog.Text, tUPCDialog);
            #endregion

            #region RSS Dialog
            RSSDialog tRSSDialog = new RSSDialog();
            tRSSDialog.TitleText = UIResources.GetString("RSSPropertiesDialogName");
            tRSSDialog.Text = UIResources.GetString("RSSPropertiesDialogName");
            tRSSDialog.Name = UIResources.GetString("RSSPropertiesDialogNameEnglish");
            Dialogs.Add(tRSSDialog.Text, tRSSDialog);
            #endregion

            #region EAN UCC Composite Dialog
            EANUCCDialog tEANUCCCompositeDialog = new EANUCCDialog();
            tEANUCCCompositeDialog.TitleText = UIResources.GetString("EANUCCCompositePropertiesDialogName");
            tEANUCCCompositeDialog.Text = UIResources.GetString("EANUCCCompositePropertiesDialogName");
            tEANUCCCompositeDialog.Name = UIResources.GetString("EANUCCCompositePropertiesDialogNameEnglish");
            Dialogs.Add(tEANUCCCompositeDialog.Text, tEANUCCCompositeDialog);
            #endregion

            #region Postal Dialog
            PostalDialog tPostalDialog = new PostalDialog();
            tPostalDialog.TitleText = UIResources.GetString("PostalPropertiesDialogName");
            tPostalDialog.Text = UIResources.GetString("PostalPropertiesDialogName");
            tPostalDialog.Name = UIResources.GetString("PostalPropertiesDialogNameEnglish");
            Dialogs.Add(tPostalDialog.Text, tPostalDialog);
            #endregion

            // The remaining names are appended in this order, with UPC first, giving DataMatrix,
            // QR, 1D, Code 128, UPC, Code 39, Code 93, Interleaved 2 of 5, Codabar, RSS, EAN UCC,
            // Postal; SetLanguage rebuilds the list in the same order.
            DialogNamesOrdered.Add(tUPCDialog.Text);
            DialogNamesOrdered.Add(tCode39Dialog.Text);
            DialogNamesOrdered.Add(tCode93Dialog.Text);
            DialogNamesOrdered.Add(tInterleaved2of5Dialog.Text);
            DialogNamesOrdered.Add(tCodabarDialog.Text);
            DialogNamesOrdered.Add(tRSSDialog.Text);
            DialogNamesOrdered.Add(tEANUCCCompositeDialog.Text);
            DialogNamesOrdered.Add(tPostalDialog.Text);

		}
 		#region SetLanguage
		/// <summary>
		/// Reapplies localized strings to the pane, every dialog, the tab pages, the settings
		/// controls and the chooser label. It then rebuilds Dialogs because its keys are still the
		/// titles from the previous language.
		/// </summary>
		public override void SetLanguage()
		{
			string tMenuItemName = UIResources.GetString("SymbologyPaneName");
			mMenuItemName = tMenuItemName;
			this.Text = tMenuItemName;
			DataMatrixDialog      tDataMatrixDialog     = null;
			QRDialog              tQRDialog             = null;
			SymbologySettingsDialog1D tSymbologyDialog      = null;
            Code128Dialog         tCode128Dialog        = null;
			Code39Dialog          tCode39Dialog         = null;
			Code93Dialog          tCode93Dialog         = null;
            UPCDialog             tUPCDialog            = null;
			Interleaved2of5Dialog tInterleaved2of5Dialog= null;
			CodabarDialog         tCodabarDialog        = null;
			RSSDialog             tRSSDialog            = null;
            EANUCCDialog          tEANUCCCompositeDialog= null;
            PostalDialog          tPostalDialog = null;
			// Each dialog is matched by runtime type; "is" also matches subclasses, and only the
			// first matching branch runs.
			foreach(PaneDialogBase paneDialogBase in Dialogs.Values)
			{
				if( paneDialogBase is DataMatrixDialog )
				{
					tDataMatrixDialog = paneDialogBase as DataMatrixDialog;
					tDataMatrixDialog.TitleText = UIResources.GetString("DataMatrixProperties");
					tDataMatrixDialog.Text = UIResources.GetString("DataMatrixProperties");
					tDataMatrixDialog.Name = UIResources.GetString("DataMatrixPropertiesEnglish");
					tDataMatrixDialog.SetLanguage();
				}
				else if( paneDialogBase is QRDialog )
				{
					tQRDialog                   = paneDialogBase as QRDialog;
					tQRDialog.TitleText          = UIResources.GetString("QrCodeProperties");
					tQRDialog.Text               = UIResources.GetString("QrCodeProperties");
                    tQRDialog.Name               = UIResources.GetString("QrCodePropertiesEnglish");
					tQRDialog.SetLanguage();
				}
                else if (paneDialogBase is SymbologySettingsDialog1D)
				{
                    tSymbologyDialog = paneDialogBase as SymbologySettingsDialog1D;
                    tSymbologyDialog.TitleText = UIResources.GetString("SymbologySettingsDialog1DName");
                    tSymbologyDialog.Text = UIResources.GetString("SymbologySettingsDialog1DName");
                    // The 1D dialog's Name depends on the device: no /Info/DeviceID or an unknown
                    // ID gives the default entry, "14" gives the variant for 100, and "19" gives
                    // the variant for 700.
                    if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] == null)
                    {
                        tSymbologyDialog.Name = UIResources.GetString("SymbologySettingsDialog1DNameEnglish");
                    }
                    else if (((ContentParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("14"))
                    {
                        tSymbologyDialog.Name = UIResources.GetString("BarcodeSymbologySettingsEnglishNameFor100");
                    }
                    else if (((ContentParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("19"))
                    {
                        tSymbologyDialog.Name = UIResources.GetString("BarcodeSymbologySettingsEnglishNameFor700");
                    }
                    else                    
                    {
                        tSymbologyDialog.Name = UIResources.GetString("SymbologySettingsDialog1DNameEnglish");
                    }
					// The pane sets the dialog's titles before calling the dialog's own
					// SetLanguage.
					tSymbologyDialog.SetLanguage();
				}
                else if( paneDialogBase is Code128Dialog )
                {
                    tCode128Dialog                   = paneDialogBase as Code128Dialog;
                    tCode128Dialog.TitleText          = UIResources.GetString("Code128Properties");
                    tCode128Dialog.Text               = UIResources.GetString("Code128Properties");
                    tCode128Dialog.Name               = UIResources.GetString("Code128PropertiesEnglish");
                    tCode128Dialog.SetLanguage();
                }
                else if( paneDialogBase is Code39Dialog )
                {
                    tCode39Dialog                   = paneDialogBase as Code39Dialog;
                    tCode39Dialog.TitleText          = UIResources.GetString("Code39Properties");
                    tCode39Dialog.Text               = UIResources.GetString("Code39Properties");
                    tCode39Dialog.Name               = UIResources.GetString("Code39PropertiesEnglish");
                    tCode39Dialog.SetLanguage();
                }
                else if( paneDialogBase is Code93Dialog )
                {
                    tCode93Dialog                   = paneDialogBase as Code93Dialog;
                    tCode93Dialog.TitleText          = UIResources.GetString("Code93Properties");
                    tCode93Dialog.Text               = UIResources.GetString("Code93Properties");
                    tCode93Dialog.Name               = UIResources.GetString("Code93PropertiesEnglish");
                    tCode93Dialog.SetLanguage();
                }
                else if( paneDialogBase is Interleaved2of5Dialog )
                {
                    tInterleaved2of5Dialog                   = paneDialogBase as Interleaved2of5Dialog;
                    tInterleaved2of5Dialog.TitleText          = UIResources.GetString("Interleaved2of5Properties");
                    tInterleaved2of5Dialog.Text               = UIResources.GetString("Interleaved2of5Properties");
                    tInterleaved2of5Dialog.Name               = UIResources.GetString("Interleaved2of5PropertiesEnglish");
                    tInterleaved2of5Dialog.SetLanguage();
                }
                else if( paneDialogBase is UPCDialog )
                {
                    tUPCDialog                   = paneDialogBase as UPCDialog;
                    tUPCDialog.TitleText          = UIResources.GetString("UpcProperties");
                    tUPCDialog.Text               = UIResources.GetString("UpcProperties");
                    tUPCDialog.Name               = UIResources.GetString("UpcPropertiesEnglish");
                    tUPCDialog.SetLanguage();
                }
                else if( paneDialogBase is CodabarDialog )
                {
                    tCodabarDialog                   = paneDialogBase as CodabarDialog;
                    tCodabarDialog.TitleText          = UIResources.GetString("CodabarProperties");
                    tCodabarDialog.Text               = UIResources.GetString("CodabarProperties");
                    tCodabarDialog.Name               = UIResources.GetString("CodabarPropertiesEnglish");
                    tCodabarDialog.SetLanguage();
                }
                else if( paneDialogBase is RSSDialog )
                {
                    tRSSDialog                   = paneDialogBase as RSSDialog;
                    tRSSDialog.TitleText          = UIResources.GetString("RSSPropertiesDialogName");
                    tRSSDialog.Text               = UIResources.GetString("RSSPropertiesDialogName");
                    tRSSDialog.Name               = UIResources.GetString("RSSPropertiesDialogNameEnglish");
                    tRSSDialog.SetLanguage();
                }
                else if( paneDialogBase is EANUCCDialog )
                {
                    tEANUCCCompositeDialog                   = paneDialogBase as EANUCCDialog;
                    tEANUCCCompositeDialog.TitleText          = UIResources.GetString("EANUCCCompositePropertiesDialogName");
                    tEANUCCCompositeDialog.Text               = UIResources.GetString("EANUCCCompositePropertiesDialogName");
                    tEANUCCCompositeDialog.Name               = UIResources.GetString("EANUCCCompositePropertiesDialogNameEnglish");
                    tEANUCCCompositeDialog.SetLanguage();
                }

                else if (paneDialogBase is PostalDialog)
                {
                    tPostalDialog = paneDialogBase as PostalDialog;
                    tPostalDialog.TitleText = UIResources.GetString("PostalPropertiesDialogName");
                    tPostalDialog.Text = UIResources.GetString("PostalPropertiesDialogName");
                    tPostalDialog.Name = UIResources.GetString("PostalPropertiesDialogNameEnglish");
                    tPostalDialog.SetLanguage();
                }

                // These tab and settings updates sit inside the loop, so they run once per dialog
                // and take effect only if Dialogs holds at least one dialog.
                tabPageSymbologyGeneral.Text = UIResources.GetString("tcSymbologyGeneral");
                tabPageSymbologyMulticode.Text = UIResources.GetString("tcSymbologyMulticode");
                tabPageSymbologyTraining.Text = UIResources.GetString("tcSymbologyTraining");

                symbologyGeneralSettings.SetLanguage();
                symbologyMulticodeSettings.SetLanguage();
                symbologyTrainingSettings.SetLanguage();
			}
			// A Hashtable cannot rename its keys, so both collections are cleared and refilled
			// under the new TitleText. This requires that the loop found one dialog of each of the
			// twelve types, or the dereferences below fail.
			Dialogs.Clear();
			DialogNamesOrdered.Clear();
			Dialogs.Add( tDataMatrixDialog.TitleText, tDataMatrixDialog );
			Dialogs.Add( tQRDialog.TitleText, tQRDialog );
			Dialogs.Add( tSymbologyDialog.TitleText, tSymbologyDialog );
            Dialogs.Add(tCode128Dialog.TitleText, tCode128Dialog);
            Dialogs.Add(tCode39Dialog.TitleText, tCode39Dialog);
			Dialogs.Add( tCode93Dialog.TitleText, tCode93Dialog );
            Dialogs.Add(tUPCDialog.TitleText, tUPCDialog);
            Dialogs.Add(tInterleaved2of5Dialog.TitleText, tInterleaved2of5Dialog);
            Dialogs.Add(tCodabarDialog.TitleText, tCodabarDialog);
            Dialogs.Add(tRSSDialog.TitleText, tRSSDialog);
            Dialogs.Add(tEANUCCCompositeDialog.TitleText, tEANUCCCompositeDialog);
            Dialogs.Add(tPostalDialog.TitleText, tPostalDialog);

			// Same order as the constructor builds, so positions in DialogNamesOrdered stay the
			// same across language changes.
			DialogNamesOrdered.Add( tDataMatrixDialog.TitleText );
			DialogNamesOrdered.Add( tQRDialog.TitleText );
			DialogNamesOrdered.Add( tSymbologyDialog.TitleText );
            DialogNamesOrdered.Add(tCode128Dialog.TitleText);
			DialogNamesOrdered.Add( tUPCDialog.TitleText );
            DialogNamesOrdered.Add(tCode39Dialog.TitleText);
			DialogNamesOrdered.Add( tCode93Dialog.TitleText );
            DialogNamesOrdered.Add(tInterleaved2of5Dialog.TitleText);
            DialogNamesOrdered.Add(tCodabarDialog.TitleText);
            DialogNamesOrdered.Add(tRSSDialog.TitleText);
            DialogNamesOrdered.Add(tEANUCCCompositeDialog.TitleText);
            DialogNamesOrdered.Add(tPostalDialog.TitleText);

            // The chooser label is the last string refreshed, after the dialog collections are
            // rebuilt.
            symbologyChooser.LabelText = UIResources.GetString("lblSymbologyChooser");
 		}
        #endregion

        /// <summary>
        /// The chooser's code (Data Matrix, QR Code, Code 128, UPC) shows that symbology's dialog.
        /// </summary>
        private void symbologyChooser_SymbologyChanged(object sender, EventArgs e)
        {
            // The position in this table is the chooser's code. For example, SelectedCode 2
            // selects Code128Dialog and SelectedCode 3 selects UPCDialog.
            Type[] dialogTypes = { typeof(DataMatrixDialog), typeof(QRDialog), typeof(Code128Dialog), typeof(UPCDialog) };
            foreach (PaneDialogBase dialog in Dialogs.Values)
            {
                // IsInstanceOfType also accepts subclasses. If several dialogs match,
                // OnDialogChosen runs for each of them in the Hashtable's enumeration order, which
                // is unspecified.
                if (dialogTypes[(int)symbologyChooser.SelectedCode].IsInstanceOfType(dialog))
                {
                    OnDialogChosen(dialog);
                }
            }
        }

		/// <summary>
		/// Releases the designer container only when disposing is true; the base class handles the
		/// rest of the teardown.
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
		/// Only the General page is put into the tab control here; the Multicode and Training pages
		/// are built and filled but stay detached until Init adds them. The chooser's
		/// SymbologyChanged event is wired to this pane's handler at the end.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbologyPane));
            this.tabControlSymbologySettings = new System.Windows.Forms.TabControl();
            this.tabPageSymbologyGeneral = new System.Windows.Forms.TabPage();
            this.symbologyGeneralSettings = new BribeRel.SetupTool.UI.Panes.SymbologyPane.SymbologyGeneralSettings();
            this.tabPageSymbologyMulticode = new System.Windows.Forms.TabPage();
            this.symbologyMulticodeSettings = new BribeRel.SetupTool.UI.Panes.SymbologyPane.SymbologyMulticodeSettings();
            this.tabPageSymbologyTraining = new System.Windows.Forms.TabPage();
            this.symbologyTrainingSettings = new BribeRel.SetupTool.UI.Panes.Pane_Controls.SymbologyPane.SymbologyTrainingSettings();
            this.symbologyChooser = new SymbologyChooser();
            this.tabControlSymbologySettings.SuspendLayout();
            this.tabPageSymbologyGeneral.SuspendLayout();
            this.tabPageSymbologyMulticode.SuspendLayout();
            this.tabPageSymbologyTraining.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSymbologySettings
            // 
            this.tabControlSymbologySettings.Controls.Add(this.tabPageSymbologyGeneral);
            this.tabControlSymbologySettings.Location = new System.Drawing.Point(4, 38);
            this.tabControlSymbologySettings.Name = "tabControlSymbologySettings";
            this.tabControlSymbologySettings.SelectedIndex = 0;
            this.tabControlSymbologySettings.Size = new System.Drawing.Size(457, 551);
            this.tabControlSymbologySettings.TabIndex = 1;
            // 
            // tabPageSymbologyGeneral
            // 
            this.tabPageSymbologyGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSymbologyGeneral.Controls.Add(this.symbologyGeneralSettings);
            this.tabPageSymbologyGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageSymbologyGeneral.Name = "tabPageSymbologyGeneral";
            this.tabPageSymbologyGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSymbologyGeneral.Size = new System.Drawing.Size(449, 525);
            this.tabPageSymbologyGeneral.TabIndex = 0;
            // 
            // symbologyGeneralSettings
            // 
            this.symbologyGeneralSettings.Location = new System.Drawing.Point(3, 0);
            this.symbologyGeneralSettings.Name = "symbologyGeneralSettings";
            this.symbologyGeneralSettings.Size = new System.Drawing.Size(440, 522);
            this.symbologyGeneralSettings.TabIndex = 0;
            // 
            // tabPageSymbologyMulticode
            // 
            this.tabPageSymbologyMulticode.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSymbologyMulticode.Controls.Add(this.symbologyMulticodeSettings);
            this.tabPageSymbologyMulticode.Location = new System.Drawing.Point(4, 22);
            this.tabPageSymbologyMulticode.Name = "tabPageSymbologyMulticode";
            this.tabPageSymbologyMulticode.Size = new System.Drawing.Size(449, 525);
            this.tabPageSymbologyMulticode.TabIndex = 2;
            // 
            // symbologyMulticodeSettings
            // 
            this.symbologyMulticodeSettings.Location = new System.Drawing.Point(55, 24);
            this.symbologyMulticodeSettings.Name = "symbologyMulticodeSettings";
            this.symbologyMulticodeSettings.Size = new System.Drawing.Size(313, 339);
            this.symbologyMulticodeSettings.TabIndex = 0;
            // 
            // tabPageSymbologyTraining
            // 
            this.tabPageSymbologyTraining.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSymbologyTraining.Controls.Add(this.symbologyTrainingSettings);
            this.tabPageSymbologyTraining.Location = new System.Drawing.Point(4, 22);
            this.tabPageSymbologyTraining.Name = "tabPageSymbologyTraining";
            this.tabPageSymbologyTraining.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSymbologyTraining.Size = new System.Drawing.Size(449, 525);
            this.tabPageSymbologyTraining.TabIndex = 1;
            // 
            // symbologyTrainingSettings
            // 
            this.symbologyTrainingSettings.Location = new System.Drawing.Point(32, 25);
            this.symbologyTrainingSettings.Name = "symbologyTrainingSettings";
            this.symbologyTrainingSettings.Size = new System.Drawing.Size(381, 442);
            this.symbologyTrainingSettings.TabIndex = 0;
            // 
            // symbologyChooser
            // 
            this.symbologyChooser.Location = new System.Drawing.Point(4, 592);
            this.symbologyChooser.Name = "symbologyChooser";
            this.symbologyChooser.Size = new System.Drawing.Size(456, 136);
            this.symbologyChooser.TabIndex = 2;
            this.symbologyChooser.SymbologyChanged += new System.EventHandler(this.symbologyChooser_SymbologyChanged);
            // 
            // SymbologyPane
            // 
            this.Controls.Add(this.tabControlSymbologySettings);
            this.Controls.Add(this.symbologyChooser);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "SymbologyPane";
            this.Size = new System.Drawing.Size(464, 728);
            this.Controls.SetChildIndex(this.tabControlSymbologySettings, 0);
            this.tabControlSymbologySettings.ResumeLayout(false);
            this.tabPageSymbologyGeneral.ResumeLayout(false);
            this.tabPageSymbologyMulticode.ResumeLayout(false);
            this.tabPageSymbologyTraining.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Runs when a manager with a SetupContainer is assigned. It initializes the General
		/// settings, resets the tab control to General only, sets the pane Name by device, and then
		/// shows the optional tabs if the device qualifies.
		/// </summary>
		private void Init()
		{
            // The General settings control is initialized on every device; the other two controls
            // are initialized only when their tabs are shown.
            symbologyGeneralSettings.Init(mManager);
            // Removing both optional pages first lets a repeated Init start from the General-only
            // state; the Contains checks keep each page from being added twice.
            if (tabControlSymbologySettings.Controls.Contains(this.tabPageSymbologyMulticode))
            {
                tabControlSymbologySettings.Controls.Remove(this.tabPageSymbologyMulticode);
            }
            if (tabControlSymbologySettings.Controls.Contains(this.tabPageSymbologyTraining))
            {
                tabControlSymbologySettings.Controls.Remove(this.tabPageSymbologyTraining);
            }
            // Unlike SetLanguage's 1D dialog naming, only "14" gets a device-specific pane Name
            // here; "19" and every other ID fall through to the default entry.
            if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] == null)
            {
                this.Name = UIResources.GetString("SymbologyPaneNameEnglish");
            }
            else if (((ContentParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("14"))
            {
                this.Name = UIResources.GetString("SymbologyPaneNameEnglishForDM100");
            }
            else
            {
                this.Name = UIResources.GetString("SymbologyPaneNameEnglish");
            }

            if ((mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] != null) &&
                (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"].ValueString.Equals("14")))
            {
                // get DeviceVersion
                string BaseVersion = null;
                // If /Info/BaseVersion is absent, or has fewer than two digit runs, the version
                // counts as 0.0 and the optional tabs stay hidden.
                if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/BaseVersion"] != null)
                {
                    BaseVersion = mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/BaseVersion"].ValueString;
                }

                // \d+ matches each run of digits. For example, "1.4.0" yields 1, 4 and 0, giving
                // v1 = 1 and v2 = 4, so the tabs appear; "1.3.2" gives 1.3 and they stay hidden,
                // while "2.0" passes through v1 > 1.
                Regex version = new Regex(@"\d+");
                MatchCollection tDeviceVersion = version.Matches(BaseVersion == null ? "" : BaseVersion);
                // Both parts need at least two digit runs; otherwise both stay 0.
                int v1 = tDeviceVersion.Count > 1 ? int.Parse(tDeviceVersion[0].Value) : 0;
                int v2 = tDeviceVersion.Count > 1 ? int.Parse(tDeviceVersion[1].Value) : 0;
                
                // display Multicode and Training tab-pages
                if (v1 > 1 || (v1 == 1 && v2 > 3))
                {
                    // The two controls are initialized before their pages are attached, and only
                    // on this path.
                    symbologyMulticodeSettings.Init(mManager);
                    symbologyTrainingSettings.Init(mManager);
                    if (!tabControlSymbologySettings.Controls.Contains(this.tabPageSymbologyMulticode))
                    {
                        tabControlSymbologySettings.Controls.Add(this.tabPageSymbologyMulticode);
                    }
                    if (!tabControlSymbologySettings.Controls.Contains(this.tabPageSymbologyTraining))
                    {
                        tabControlSymbologySettings.Controls.Add(this.tabPageSymbologyTraining);
                    }
                }
            }
        }


		/// <summary>
		/// Passes the manager to UnInit on all three settings controls, including the Multicode and
		/// Training ones that Init initializes only on qualifying devices.
		/// </summary>
		private void UnInit()
		{
			symbologyGeneralSettings.UnInit( mManager );
            symbologyMulticodeSettings.UnInit(mManager);
            symbologyTrainingSettings.UnInit(mManager);
		}


		#region Overridden Properties
		/// <summary>
		/// The menu text shown for this pane is the localized name kept in mMenuItemName.
		/// </summary>
		[ Description("This is the name of the pane as it shold appear in the applications menu")]
		[ Category("Appearance")]
		[ Browsable(true)]
		public override string MenuItemName
		{
			// Holds whatever the constructor or the last SetLanguage call stored.
			get{ return mMenuItemName; }
		}

		/// <summary>
		/// Determines whether this pane is an advamced or regular pane
		/// </summary>
		public override bool Advanced
		{
			// Only stored here; nothing else in this pane reads mAdvanced.
			set{ mAdvanced = value; }
			get{ return mAdvanced; }
		}

		/// <summary>
		/// This is the object that provides background functionality for this panel.
		/// </summary>
		[ Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		[ Browsable(false)]
		[ System.ComponentModel.ReadOnly(true)]
		public override ManagerBase Manager
		{
			// Assigning a manager stores it and runs Init if the manager has a SetupContainer.
			// Assigning null runs UnInit, provided a manager was set earlier.
			set
			{
				if( value != null )
				{
					// Stored before Init because Init reads the device information through
					// mManager.
					mManager = value;
					if( mManager.SetupContainer != null )
					{
						Init();
					}
				}
				else if( mManager != null )
				{
					// UnInit receives the previous manager, and mManager is left unchanged, so the
					// getter still returns it after null has been assigned.
					UnInit();
				}
			}
			get
			{
				// Returns null only if no non-null manager has ever been assigned.
				return mManager;				
			}
		}

		/// <summary>
		/// This is what the dock style of the panel should be to look nice
		/// </summary>
		[ Description("This is the dockstyle that the pane was designed to have")]
		[ Category("Layout")]
		[ Browsable(true)] 
		public override DockStyle RecommendedDockStyle
		{
			// The pane is laid out at a fixed designer size, 464 by 728, and is not docked.
			get{ return DockStyle.None; }
		}
		#endregion
	}
}
