using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.Applet.MiscClasses;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Settings pane for the reader's communication parameters. Each control is bound to one
	/// parameter looked up by path in the manager's main setup. Controls whose parameter does not
	/// exist are hidden, and the pane shows the non-active note panel when neither serial nor
	/// keyboard parameters exist.
	/// </summary>
	public class CommunicationSettingsPane : Cognex.GalnoRia.DataMan.UI.Panes.PaneBase
	{
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Panel panelSerialSettings;
        private System.Windows.Forms.GroupBox groupBoxSerialSettings;
        private System.Windows.Forms.Label labelBaud;
        private System.Windows.Forms.ComboBox comboBoxBaud;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.Label labelParity;
        private System.Windows.Forms.Label labelProtocol;
        private System.Windows.Forms.ComboBox comboBoxProtocol;
        private System.Windows.Forms.Panel panelPS2Settings;
        private System.Windows.Forms.GroupBox groupBoxPS2Settings;
        private System.Windows.Forms.Label labelKeyboardLanguage;
        private System.Windows.Forms.ComboBox comboBoxStopBits;
        private System.Windows.Forms.Label labelStopBits;
        private System.Windows.Forms.ComboBox comboBoxKeyboardLanguage;
        private System.Windows.Forms.ComboBox comboBoxDataBits;
        private System.Windows.Forms.Label labelDataBits;
        private System.ComponentModel.Container components = null;

        private string zeroPaddingPathId = "/Communication/Interfaces/PS2/Zero padding";
        private string baudRatePathId = "/Communication/Interfaces/COM1/Baud rate";
        private string enableMultiPortPathId = "/Communication/Enable Multi-Port (RS-232 Sharing)";
        private string parityPathId = "/Communication/Interfaces/COM1/Parity";
        private string protocolPathId = "/Communication/Interfaces/COM1/Protocol";
        private string databitsPathId = "/Communication/Interfaces/COM1/Databits";
        private string stopBitsPathId = "/Communication/Interfaces/COM1/Stopbits";
        private string countryCodePathId = "/Communication/Interfaces/PS2/Country code";
        private string mMenuItemName = null;
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager = null;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter zeroPaddingParameter = null;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter baudRateParameter = null;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter enableMultiPortParameter = null;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter parityParameter = null;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter protocolParameter = null;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter dataBitsParameter = null;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter stopBitsParameter = null;
        private System.Windows.Forms.Panel panelActive;
        private System.Windows.Forms.Panel panelNonActive;
        private System.Windows.Forms.Panel panelBaseStationConnection;
        private System.Windows.Forms.GroupBox groupBoxBaseStationConnection;
        private System.Windows.Forms.Panel panelDirectBluetoothConnection;
        private System.Windows.Forms.GroupBox groupBoxDirectBluetoothConnection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelEnableMultiPort;
        private System.Windows.Forms.CheckBox checkBoxZeroPaddingEnabled;
        private System.Windows.Forms.CheckBox checkBoxEnableMultiPort;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter countryCodeParameter = null;
        private bool mAdvanced;

		#region Constructors
		public CommunicationSettingsPane()
		{
            InitializeComponent();
            string name = UIResources.GetString("CommunicationSettingsPaneName");
            mMenuItemName = name;
            this.Text = name;
            this.Name = UIResources.GetString("CommunicationSettingsPaneNameEnglish");
            this.Dialogs = new Hashtable();
            NonprintingCharactersDialog npcDialog = new NonprintingCharactersDialog();
            this.Dialogs.Add(npcDialog.Text, npcDialog);
            BluetoothDialog btDialog = new BluetoothDialog();
            this.Dialogs.Add(btDialog.Text, btDialog);
            CustomCommandsSettingsDialog customCommandDialog = new CustomCommandsSettingsDialog();
            this.Dialogs.Add(customCommandDialog.Text, customCommandDialog);
            SerialProtocolSettingsDialog spDialog = new SerialProtocolSettingsDialog();
            this.Dialogs.Add(spDialog.Text, spDialog);

            // Hashtable enumeration order is not defined, so this list keeps the display order of
            // the dialogs alongside the lookup table.
            this.DialogNamesOrdered = new ArrayList();
            DialogNamesOrdered.Add(npcDialog.Text);
            DialogNamesOrdered.Add(btDialog.Text);
            DialogNamesOrdered.Add(customCommandDialog.Text);
            DialogNamesOrdered.Add(spDialog.Text);
        }
		#endregion
		
        #region Methods

        #region Pane Specific
        public override void SetLanguage()
        {
            string name = UIResources.GetString("CommunicationSettingsPaneName");
            mMenuItemName = name;
            this.Text = name;

            NonprintingCharactersDialog npcDialog = null;
            BluetoothDialog btDialog = null;
            CustomCommandsSettingsDialog customCommandDialog = null;
            SerialProtocolSettingsDialog spDialog = null;
            foreach (PaneDialogBase pdb in Dialogs.Values)
            {
                if (pdb is NonprintingCharactersDialog)
                {
                    npcDialog = pdb as NonprintingCharactersDialog;
                    npcDialog.SetLanguage();
                }
                else if (pdb is BluetoothDialog)
                {
                    btDialog = pdb as BluetoothDialog;
                    btDialog.SetLanguage();
                }
                // Each dialog is matched by type so that SetLanguage is called on the right
                // instance and it can be re-added under its new Text.
                if (pdb is CustomCommandsSettingsDialog)
                {
                    customCommandDialog = pdb as CustomCommandsSettingsDialog;
                    customCommandDialog.SetLanguage();
                }
                if (pdb is SerialProtocolSettingsDialog)
                {
                    spDialog = pdb as SerialProtocolSettingsDialog;
                    spDialog.SetLanguage();
                }
            }

            // The dialogs are keyed by their Text, which SetLanguage has just changed, so both
            // collections are rebuilt under the new captions. This expects all four dialogs added
            // in the constructor to still be present; if one were missing, its variable would stay
            // null here.
            this.Dialogs.Clear();
            this.DialogNamesOrdered.Clear();

            this.Dialogs.Add(npcDialog.Text, npcDialog);
            this.Dialogs.Add(btDialog.Text, btDialog);
            this.Dialogs.Add(customCommandDialog.Text, customCommandDialog);
            this.Dialogs.Add(spDialog.Text, spDialog);
            DialogNamesOrdered.Add(npcDialog.Text);
            DialogNamesOrdered.Add(btDialog.Text);
            DialogNamesOrdered.Add(customCommandDialog.Text);
            DialogNamesOrdered.Add(spDialog.Text);

            //BaseStation
            groupBoxBaseStationConnection.Text = UIResources.GetString("gbBaseStationConnection");
            label1.Text = UIResources.GetString("lblBaseStationConnection");

            //Bluetooth
            groupBoxDirectBluetoothConnection.Text = UIResources.GetString("gbDirectBluetoothConnection");
            label2.Text = UIResources.GetString("lblDirectBluetoothConnection");

            //SerialPort
            groupBoxSerialSettings.Text = UIResources.GetString("gbSerialPortSettings");
            labelBaud.Text = UIResources.GetString("lblBaud");
            labelParity.Text = UIResources.GetString("lblParity");
            labelProtocol.Text = UIResources.GetString("lblProtocol");
            labelDataBits.Text = UIResources.GetString("lblDataBits");
            labelStopBits.Text = UIResources.GetString("lblStopBits");

            //PS2
            groupBoxPS2Settings.Text = UIResources.GetString("gbPS2Settings");
            labelKeyboardLanguage.Text = UIResources.GetString("lblKeyboardLanguage");

            //EnableMultiPort
            checkBoxEnableMultiPort.Text = UIResources.GetString("cbEnableMultiPort");

            //ZeroPadding
            checkBoxZeroPaddingEnabled.Text = UIResources.GetString("cbZeroPaddingEnabled");

            //Update combos
            if (parityParameter != null)
                PaneUtils.InitEnumerationCombo(comboBoxParity, parityParameter);
            // The enumeration combos are refilled because their item text is localized. Baud rate
            // is not refilled here.
            if (protocolParameter != null)
                PaneUtils.InitEnumerationCombo(comboBoxProtocol, protocolParameter);
            if (countryCodeParameter != null)
                PaneUtils.InitEnumerationCombo(comboBoxKeyboardLanguage, countryCodeParameter);
        }
        #endregion
		#region WindowsFormDesigner
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationSettingsPane));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelNonActive = new System.Windows.Forms.Panel();
            this.panelBaseStationConnection = new System.Windows.Forms.Panel();
            this.groupBoxBaseStationConnection = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelDirectBluetoothConnection = new System.Windows.Forms.Panel();
            this.groupBoxDirectBluetoothConnection = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelActive = new System.Windows.Forms.Panel();
            this.panelSerialSettings = new System.Windows.Forms.Panel();
            this.groupBoxSerialSettings = new System.Windows.Forms.GroupBox();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.labelStopBits = new System.Windows.Forms.Label();
            this.comboBoxDataBits = new System.Windows.Forms.ComboBox();
            this.labelDataBits = new System.Windows.Forms.Label();
            this.comboBoxProtocol = new System.Windows.Forms.ComboBox();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.labelParity = new System.Windows.Forms.Label();
            this.comboBoxBaud = new System.Windows.Forms.ComboBox();
            this.labelBaud = new System.Windows.Forms.Label();
            this.panelPS2Settings = new System.Windows.Forms.Panel();
            this.groupBoxPS2Settings = new System.Windows.Forms.GroupBox();
            this.checkBoxZeroPaddingEnabled = new System.Windows.Forms.CheckBox();
            this.comboBoxKeyboardLanguage = new System.Windows.Forms.ComboBox();
            this.labelKeyboardLanguage = new System.Windows.Forms.Label();
            this.panelEnableMultiPort = new System.Windows.Forms.Panel();
            this.checkBoxEnableMultiPort = new System.Windows.Forms.CheckBox();
            this.panelBack.SuspendLayout();
            this.panelNonActive.SuspendLayout();
            this.panelBaseStationConnection.SuspendLayout();
            this.groupBoxBaseStationConnection.SuspendLayout();
            this.panelDirectBluetoothConnection.SuspendLayout();
            this.groupBoxDirectBluetoothConnection.SuspendLayout();
            this.panelActive.SuspendLayout();
            this.panelSerialSettings.SuspendLayout();
            this.groupBoxSerialSettings.SuspendLayout();
            this.panelPS2Settings.SuspendLayout();
            this.groupBoxPS2Settings.SuspendLayout();
            this.panelEnableMultiPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelNonActive);
            this.panelBack.Controls.Add(this.panelActive);
            this.panelBack.Location = new System.Drawing.Point(0, 56);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(464, 360);
            this.panelBack.TabIndex = 15;
            // 
            // panelNonActive
            // 
            this.panelNonActive.Controls.Add(this.panelBaseStationConnection);
            this.panelNonActive.Controls.Add(this.panelDirectBluetoothConnection);
            this.panelNonActive.Location = new System.Drawing.Point(0, 0);
            this.panelNonActive.Name = "panelNonActive";
            this.panelNonActive.Size = new System.Drawing.Size(461, 208);
            this.panelNonActive.TabIndex = 2;
            // 
            // panelBaseStationConnection
            // 
            this.panelBaseStationConnection.Controls.Add(this.groupBoxBaseStationConnection);
            this.panelBaseStationConnection.Location = new System.Drawing.Point(0, 0);
            this.panelBaseStationConnection.Name = "panelBaseStationConnection";
            this.panelBaseStationConnection.Size = new System.Drawing.Size(461, 101);
            this.panelBaseStationConnection.TabIndex = 16;
            // 
            // groupBoxBaseStationConnection
            // 
            this.groupBoxBaseStationConnection.Controls.Add(this.label1);
            this.groupBoxBaseStationConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBaseStationConnection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxBaseStationConnection.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBaseStationConnection.Name = "groupBoxBaseStationConnection";
            this.groupBoxBaseStationConnection.Size = new System.Drawing.Size(461, 101);
            this.groupBoxBaseStationConnection.TabIndex = 0;
            this.groupBoxBaseStationConnection.TabStop = false;
            this.groupBoxBaseStationConnection.Text = "Base Station Connection";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(439, 74);
            this.label1.TabIndex = 0;
            this.label1.Text = "Base station communication settings are automatically configured. Scan the codes " +
                "printed in the Quick Reference Guide to configure the base station connection.";
            // 
            // panelDirectBluetoothConnection
            // 
            this.panelDirectBluetoothConnection.Controls.Add(this.groupBoxDirectBluetoothConnection);
            this.panelDirectBluetoothConnection.Location = new System.Drawing.Point(0, 112);
            this.panelDirectBluetoothConnection.Name = "panelDirectBluetoothConnection";
            this.panelDirectBluetoothConnection.Size = new System.Drawing.Size(461, 88);
            this.panelDirectBluetoothConnection.TabIndex = 1;
            this.panelDirectBluetoothConnection.Visible = false;
            // 
            // groupBoxDirectBluetoothConnection
            // 
            this.groupBoxDirectBluetoothConnection.Controls.Add(this.label2);
            this.groupBoxDirectBluetoothConnection.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxDirectBluetoothConnection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxDirectBluetoothConnection.Location = new System.Drawing.Point(0, 8);
            this.groupBoxDirectBluetoothConnection.Name = "groupBoxDirectBluetoothConnection";
            this.groupBoxDirectBluetoothConnection.Size = new System.Drawing.Size(461, 80);
            this.groupBoxDirectBluetoothConnection.TabIndex = 0;
            this.groupBoxDirectBluetoothConnection.TabStop = false;
            this.groupBoxDirectBluetoothConnection.Text = "Direct Bluetooth Connection";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(439, 48);
            this.label2.TabIndex = 0;
            this.label2.Text = "See the online documentation for information on connecting using a Bluetooth adap" +
                "ter.";
            // 
            // panelActive
            // 
            this.panelActive.Controls.Add(this.panelSerialSettings);
            this.panelActive.Controls.Add(this.panelPS2Settings);
            this.panelActive.Controls.Add(this.panelEnableMultiPort);
            this.panelActive.Location = new System.Drawing.Point(0, 0);
            this.panelActive.Name = "panelActive";
            this.panelActive.Size = new System.Drawing.Size(464, 360);
            this.panelActive.TabIndex = 14;
            // 
            // panelSerialSettings
            // 
            this.panelSerialSettings.Controls.Add(this.groupBoxSerialSettings);
            this.panelSerialSettings.Location = new System.Drawing.Point(0, 0);
            this.panelSerialSettings.Name = "panelSerialSettings";
            this.panelSerialSettings.Size = new System.Drawing.Size(461, 224);
            this.panelSerialSettings.TabIndex = 0;
            // 
            // groupBoxSerialSettings
            // 
            this.groupBoxSerialSettings.Controls.Add(this.comboBoxStopBits);
            this.groupBoxSerialSettings.Controls.Add(this.labelStopBits);
            this.groupBoxSerialSettings.Controls.Add(this.comboBoxDataBits);
            this.groupBoxSerialSettings.Controls.Add(this.labelDataBits);
            this.groupBoxSerialSettings.Controls.Add(this.comboBoxProtocol);
            this.groupBoxSerialSettings.Controls.Add(this.labelProtocol);
            this.groupBoxSerialSettings.Controls.Add(this.comboBoxParity);
            this.groupBoxSerialSettings.Controls.Add(this.labelParity);
            this.groupBoxSerialSettings.Controls.Add(this.comboBoxBaud);
            this.groupBoxSerialSettings.Controls.Add(this.labelBaud);
            this.groupBoxSerialSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSerialSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSerialSettings.Location = new System.Drawing.Point(0, 0);
            this.groupBoxSerialSettings.Name = "groupBoxSerialSettings";
            this.groupBoxSerialSettings.Size = new System.Drawing.Size(461, 224);
            this.groupBoxSerialSettings.TabIndex = 12;
            this.groupBoxSerialSettings.TabStop = false;
            this.groupBoxSerialSettings.Text = "Serial Port Settings";
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBits.Location = new System.Drawing.Point(239, 144);
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size(121, 24);
            this.comboBoxStopBits.TabIndex = 4;
            this.comboBoxStopBits.SelectedIndexChanged += new System.EventHandler(this.comboBoxStopBits_SelectedIndexChanged);
            // 
            // labelStopBits
            // 
            this.labelStopBits.Location = new System.Drawing.Point(95, 144);
            this.labelStopBits.Name = "labelStopBits";
            this.labelStopBits.Size = new System.Drawing.Size(136, 16);
            this.labelStopBits.TabIndex = 10;
            this.labelStopBits.Text = "Stop Bits";
            // 
            // comboBoxDataBits
            // 
            this.comboBoxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataBits.Location = new System.Drawing.Point(239, 104);
            this.comboBoxDataBits.Name = "comboBoxDataBits";
            this.comboBoxDataBits.Size = new System.Drawing.Size(121, 24);
            this.comboBoxDataBits.TabIndex = 3;
            this.comboBoxDataBits.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataBits_SelectedIndexChanged);
            // 
            // labelDataBits
            // 
            this.labelDataBits.Location = new System.Drawing.Point(95, 104);
            this.labelDataBits.Name = "labelDataBits";
            this.labelDataBits.Size = new System.Drawing.Size(136, 16);
            this.labelDataBits.TabIndex = 9;
            this.labelDataBits.Text = "Data Bits";
            // 
            // comboBoxProtocol
            // 
            this.comboBoxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProtocol.Location = new System.Drawing.Point(239, 184);
            this.comboBoxProtocol.Name = "comboBoxProtocol";
            this.comboBoxProtocol.Size = new System.Drawing.Size(121, 24);
            this.comboBoxProtocol.TabIndex = 2;
            this.comboBoxProtocol.SelectedIndexChanged += new System.EventHandler(this.comboBoxProtocol_SelectedIndexChanged);
            // 
            // labelProtocol
            // 
            this.labelProtocol.Location = new System.Drawing.Point(95, 184);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.Size = new System.Drawing.Size(136, 16);
            this.labelProtocol.TabIndex = 8;
            this.labelProtocol.Text = "Handshake";
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.Location = new System.Drawing.Point(239, 64);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(121, 24);
            this.comboBoxParity.TabIndex = 1;
            this.comboBoxParity.SelectedIndexChanged += new System.EventHandler(this.comboBoxParity_SelectedIndexChanged);
            // 
            // labelParity
            // 
            this.labelParity.Location = new System.Drawing.Point(95, 64);
            this.labelParity.Name = "labelParity";
            this.labelParity.Size = new System.Drawing.Size(136, 16);
            this.labelParity.TabIndex = 7;
            this.labelParity.Text = "Parity";
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaud.Location = new System.Drawing.Point(239, 24);
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.Size = new System.Drawing.Size(121, 24);
            this.comboBoxBaud.TabIndex = 0;
            this.comboBoxBaud.SelectedIndexChanged += new System.EventHandler(this.comboBoxBaud_SelectedIndexChanged);
            // 
            // labelBaud
            // 
            this.labelBaud.Location = new System.Drawing.Point(95, 24);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new System.Drawing.Size(136, 16);
            this.labelBaud.TabIndex = 6;
            this.labelBaud.Text = "Speed";
            // 
            // panelPS2Settings
            // 
            this.panelPS2Settings.Controls.Add(this.groupBoxPS2Settings);
            this.panelPS2Settings.Location = new System.Drawing.Point(0, 225);
            this.panelPS2Settings.Name = "panelPS2Settings";
            this.panelPS2Settings.Size = new System.Drawing.Size(461, 91);
            this.panelPS2Settings.TabIndex = 1;
            // 
            // groupBoxPS2Settings
            // 
            this.groupBoxPS2Settings.Controls.Add(this.checkBoxZeroPaddingEnabled);
            this.groupBoxPS2Settings.Controls.Add(this.comboBoxKeyboardLanguage);
            this.groupBoxPS2Settings.Controls.Add(this.labelKeyboardLanguage);
            this.groupBoxPS2Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPS2Settings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxPS2Settings.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPS2Settings.Name = "groupBoxPS2Settings";
            this.groupBoxPS2Settings.Size = new System.Drawing.Size(461, 91);
            this.groupBoxPS2Settings.TabIndex = 13;
            this.groupBoxPS2Settings.TabStop = false;
            this.groupBoxPS2Settings.Text = "PS/2 Keyboard Wedge Settings";
            // 
            // checkBoxZeroPaddingEnabled
            // 
            this.checkBoxZeroPaddingEnabled.AutoSize = true;
            this.checkBoxZeroPaddingEnabled.Location = new System.Drawing.Point(98, 64);
            this.checkBoxZeroPaddingEnabled.Name = "checkBoxZeroPaddingEnabled";
            this.checkBoxZeroPaddingEnabled.Size = new System.Drawing.Size(98, 21);
            this.checkBoxZeroPaddingEnabled.TabIndex = 12;
            this.checkBoxZeroPaddingEnabled.Text = "checkBox1";
            this.checkBoxZeroPaddingEnabled.UseVisualStyleBackColor = true;
            this.checkBoxZeroPaddingEnabled.CheckedChanged += new System.EventHandler(this.checkBoxZeroPaddingEnabled_CheckedChanged);
            // 
            // comboBoxKeyboardLanguage
            // 
            this.comboBoxKeyboardLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKeyboardLanguage.Location = new System.Drawing.Point(240, 32);
            this.comboBoxKeyboardLanguage.Name = "comboBoxKeyboardLanguage";
            this.comboBoxKeyboardLanguage.Size = new System.Drawing.Size(120, 24);
            this.comboBoxKeyboardLanguage.TabIndex = 5;
            this.comboBoxKeyboardLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxKeyboardLanguage_SelectedIndexChanged);
            // 
            // labelKeyboardLanguage
            // 
            this.labelKeyboardLanguage.Location = new System.Drawing.Point(95, 32);
            this.labelKeyboardLanguage.Name = "labelKeyboardLanguage";
            this.labelKeyboardLanguage.Size = new System.Drawing.Size(136, 16);
            this.labelKeyboardLanguage.TabIndex = 11;
            this.labelKeyboardLanguage.Text = "Language";
            // 
            // panelEnableMultiPort
            // 
            this.panelEnableMultiPort.Controls.Add(this.checkBoxEnableMultiPort);
            this.panelEnableMultiPort.Location = new System.Drawing.Point(0, 322);
            this.panelEnableMultiPort.Name = "panelEnableMultiPort";
            this.panelEnableMultiPort.Size = new System.Drawing.Size(464, 28);
            this.panelEnableMultiPort.TabIndex = 15;
            // 
            // checkBoxEnableMultiPort
            // 
            this.checkBoxEnableMultiPort.AutoSize = true;
            this.checkBoxEnableMultiPort.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxEnableMultiPort.Location = new System.Drawing.Point(5, 3);
            this.checkBoxEnableMultiPort.Name = "checkBoxEnableMultiPort";
            this.checkBoxEnableMultiPort.Size = new System.Drawing.Size(101, 22);
            this.checkBoxEnableMultiPort.TabIndex = 0;
            this.checkBoxEnableMultiPort.Text = "checkBox1";
            this.checkBoxEnableMultiPort.UseVisualStyleBackColor = true;
            this.checkBoxEnableMultiPort.CheckedChanged += new System.EventHandler(this.checkBoxEnableMultiPort_CheckedChanged);
            // 
            // CommunicationSettingsPane
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "CommunicationSettingsPane";
            this.Size = new System.Drawing.Size(464, 696);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.CommunicationSettingsPane_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelNonActive.ResumeLayout(false);
            this.panelBaseStationConnection.ResumeLayout(false);
            this.groupBoxBaseStationConnection.ResumeLayout(false);
            this.panelDirectBluetoothConnection.ResumeLayout(false);
            this.groupBoxDirectBluetoothConnection.ResumeLayout(false);
            this.panelActive.ResumeLayout(false);
            this.panelSerialSettings.ResumeLayout(false);
            this.groupBoxSerialSettings.ResumeLayout(false);
            this.panelPS2Settings.ResumeLayout(false);
            this.groupBoxPS2Settings.ResumeLayout(false);
            this.groupBoxPS2Settings.PerformLayout();
            this.panelEnableMultiPort.ResumeLayout(false);
            this.panelEnableMultiPort.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
        #endregion

        /// <summary>
        /// This function sets up this Pane's user controls so that they reflect the ParameterTree object that
        /// it is going to use to display and change the settings of the contained dataobjects.
        /// </summary>
        private void InitControlValues()
        {
            // Cleared on every manager assignment so that entries from a previous session do not
            // pile up. SubscribeDependentParams and UnSubscribeDependentParams both walk this
            // list.
            mContentParameters.Clear();

            // When there is no device ID parameter, the default pane name is used. Two specific ID
            // strings select other resource names, and every other ID falls back to the default.
            if (((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"] == null)
            {
                this.Name = UIResources.GetString("CommunicationSettingsPaneNameEnglish");
            }
            else if (((DisplayParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("14"))
            {
                this.Name = UIResources.GetString("CommunicationSettingsPaneNameEnglishForDM100");
            }
            else if (((DisplayParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("19"))
            {
                this.Name = UIResources.GetString("CommunicationSettingsPaneNameEnglishForDM700");
            }
            else
            {
                this.Name = UIResources.GetString("CommunicationSettingsPaneNameEnglish");
            }
            // Stays true while no serial port parameter is found
            bool serialFound = true;

            // Grabs Baud Rate Parameter, adds it to control model, and inits Baud ComboBox settings
            baudRateParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[baudRatePathId];
            // The lookup result is added even when it is null. Every loop over mContentParameters
            // skips null entries for that reason.
            mContentParameters.Add(baudRateParameter);

            //If the parameter is NULL then we hide the UI element
            if (baudRateParameter == null)
            {
                labelBaud.Visible = false;
                comboBoxBaud.Visible = false;
            }
            //Parameter is not NULL so we show the UI element, update its display, and attach an event handler
            else
            {
                labelBaud.Visible = true;
                comboBoxBaud.Visible = true;
                PaneUtils.InitEnumerationCombo(comboBoxBaud, baudRateParameter);
                baudRateParameter.ValueChanged += new ParameterValueChangedHandler(baudRateParameter_ValueChanged);
                serialFound = false;
            }

            // Grabs Parity Parameter, adds it to control model, and inits Parity ComboBox settings
            parityParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[parityPathId];
            mContentParameters.Add(parityParameter);
            //If the parameter is NULL then we hide the UI element
            if (parityParameter == null)
            {
                labelParity.Visible = false;
                comboBoxParity.Visible = false;
            }
            //Parameter is not NULL so we show the UI element, update its display, and attach an event handler
            else
            {
                labelParity.Visible = true;
                comboBoxParity.Visible= true;
                PaneUtils.InitEnumerationCombo(comboBoxParity, parityParameter);
                serialFound = false;
                parityParameter.ValueChanged += new ParameterValueChangedHandler(parityParameter_ValueChanged);
            }

            // Grabs Stop Bit Parameter, adds it to control model, and inits Stop Bit ComboBox settings
            stopBitsParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[stopBitsPathId];
            mContentParameters.Add(stopBitsParameter);
            //If the parameter is NULL then we hide the UI element
            if (stopBitsParameter == null)
            {
                labelStopBits.Visible = false;
                comboBoxStopBits.Visible = false;
            }
            //Parameter is not NULL so we show the UI element, update its display, and attach an event handler
            else
            {
                int item, index;
                labelStopBits.Visible = true;
                comboBoxStopBits.Visible = true;
                comboBoxStopBits.Items.Clear();
                // Items are the boxed ints from Min to Max inclusive. For example, Min 1 and Max 2
                // give the items 1 and 2. Setting SelectedIndex to 0 below needs Min <= Max, or
                // the list would be empty.
                for (item = stopBitsParameter.Min; item <= stopBitsParameter.Max; item++)
                    comboBoxStopBits.Items.Add(item);
                // IndexOf compares boxed ints, so a Value outside Min..Max falls back to the first
                // entry.
                index = comboBoxStopBits.Items.IndexOf(stopBitsParameter.Value);
                if (index >= 0)
                    comboBoxStopBits.SelectedIndex = index;
                else
                    comboBoxStopBits.SelectedIndex = 0;
                serialFound = false;
                stopBitsParameter.ValueChanged += new ParameterValueChangedHandler(stopBitsParameter_ValueChanged);
            }

            //Grabs Data Bit Parameter, adds it to control model, and inits Data Bit ComboBox settings
            dataBitsParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[databitsPathId];
            mContentParameters.Add(dataBitsParameter);
            //If the parameter is NULL then we hide the UI element
            if (dataBitsParameter == null)
            {
                labelDataBits.Visible = false;
                comboBoxDataBits.Visible = false;
            }
            //Parameter is not NULL so we show the UI element, update its display, and attach an event handler
            else
            {
                int item, index;
                labelDataBits.Visible = true;
                comboBoxDataBits.Visible = true;
                comboBoxDataBits.Items.Clear();
                // This is the same inclusive Min..Max list as for stop bits. For example, Min 7
                // and Max 8 give the items 7 and 8.
                for (item = dataBitsParameter.Min; item <= dataBitsParameter.Max; item++)
                    comboBoxDataBits.Items.Add(item);
                index = comboBoxDataBits.Items.IndexOf(dataBitsParameter.Value);
                if (index >= 0)
                    comboBoxDataBits.SelectedIndex = index;
                else
                    comboBoxDataBits.SelectedIndex = 0;
                serialFound = false;
                dataBitsParameter.ValueChanged += new ParameterValueChangedHandler(dataBitsParameter_ValueChanged);
            }

            // Grabs Protocol Parameter, adds it to control model, and inits Protocol ComboBox settings
            protocolParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[protocolPathId];
            mContentParameters.Add(protocolParameter);
            //If the parameter is NULL then we hide the UI element
            if (protocolParameter == null)
            {
                labelProtocol.Visible = false;
                comboBoxProtocol.Visible = false;
            }
            //Parameter is not NULL so we show the UI element, update its display, and attach an event handler
            else
            {
                labelProtocol.Visible = true;
                comboBoxProtocol.Visible = true;
                PaneUtils.InitEnumerationCombo(comboBoxProtocol, protocolParameter);

                serialFound = false;
                protocolParameter.ValueChanged += new ParameterValueChangedHandler(protocolParameter_ValueChanged);
            }

            // Determines if the whole SerialPortSettings Group Box needs to be hidden / shown
            if (serialFound)
            {
                groupBoxSerialSettings.Visible = false;
            }
            else
            {
                groupBoxSerialSettings.Visible = true;
            }

            // This works like serialFound, but for the country code and zero padding parameters.
            // The PS2 group is shown if either one exists.
            bool keyboardFound = true;

            // Grabs Country Code Parameter, adds it to control model, and inits Country Code ComboBox settings
            countryCodeParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[countryCodePathId];
            mContentParameters.Add(countryCodeParameter);
            //If the parameter is NULL then we hide the UI element
            if (countryCodeParameter == null)
            {
                // Only the language row is hidden; the group's visibility is decided below once
                // zero padding has been checked.
                labelKeyboardLanguage.Visible = comboBoxKeyboardLanguage.Visible = false;
            }
            else
            {
                labelKeyboardLanguage.Visible = comboBoxKeyboardLanguage.Visible = true;
                PaneUtils.InitEnumerationCombo(comboBoxKeyboardLanguage, countryCodeParameter);
                keyboardFound = false;
                countryCodeParameter.ValueChanged += new ParameterValueChangedHandler(countryCodeParameter_ValueChanged);
            }

            // Grabs Zero Padding Parameter, adds it to control model, and inits checkBoxZeroPaddingEnabled setting
            zeroPaddingParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[zeroPaddingPathId];
            mContentParameters.Add(zeroPaddingParameter);
            if (zeroPaddingParameter == null)
            {
                checkBoxZeroPaddingEnabled.Visible = false;
            }
            else
            {
                checkBoxZeroPaddingEnabled.Visible = true;
                // Setting Checked raises CheckedChanged, which writes the same value back to the
                // parameter.
                checkBoxZeroPaddingEnabled.Checked = zeroPaddingParameter.Value;
                keyboardFound = false;
                zeroPaddingParameter.ValueChanged += new ParameterValueChangedHandler(zeroPaddingParameter_ValueChanged);
            }

            // Determines if the whole PS2 Settings Group Box needs to be hidden / shown
            if (keyboardFound)
            {
                groupBoxPS2Settings.Visible = false;
            }
            else
            {
                groupBoxPS2Settings.Visible = true;
            }

            bool portFound = true;

            // Grabs Multi-Port Parameter, adds it to control model, and inits Multi-Port checkbox setting
            enableMultiPortParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[enableMultiPortPathId];
            mContentParameters.Add(enableMultiPortParameter);
            if (enableMultiPortParameter == null)
            {
                checkBoxEnableMultiPort.Visible = false;
            }
            else
            {
                checkBoxEnableMultiPort.Visible = true;
                // As with zero padding, the checkbox handler writes this value back to the
                // parameter.
                checkBoxEnableMultiPort.Checked = enableMultiPortParameter.Value;
                portFound = false;
                enableMultiPortParameter.ValueChanged += new ParameterValueChangedHandler(enableMultiPortParameter_ValueChanged);
            }

            // Determines if the whole Multi-Port Group Box needs to be hidden / shown
            if (portFound)
            {
                panelEnableMultiPort.Visible = false;
            }
            else
            {
                panelEnableMultiPort.Visible = true;

                // With the PS2 group hidden, the multi-port checkbox moves up into the PS2 panel's
                // slot so no gap is left. Otherwise it returns to its designer position below the
                // PS2 panel.
                if (keyboardFound)
                {
                    panelEnableMultiPort.Location = panelPS2Settings.Location;
                }
                else
                {
                    panelEnableMultiPort.Location = new Point(0, 322);
                }

            }

            // Determines if the whole Active/NonActive panel needs to be hidden
            if ((serialFound && keyboardFound) != true)
            {
                panelActive.Visible = true;
                panelNonActive.Visible = false;
            }
            else
            {
                panelActive.Visible = false;
                panelNonActive.Visible = true;
            }

            //Ensures that all the control settings are subscribed for value changed events
            SubscribeDependentParams();
        } //fn InitControlValues()

        /// <summary>
        /// Removes all event handlers that were attached to the ValueChanged events of the various Panes'
        /// dataobjects. If these event handlers are not removed when changing between Device sessions then a single
        /// edit on any active device will cause all the devices with UI elements bound to the changed parameter to
        /// perform the same edit
        /// </summary>
        private void UnInitControlValues()
        {
            //If the control parameters are not null then we need to unregister handlers that fire when those parameters change
            if (baudRateParameter != null)
                this.baudRateParameter.ValueChanged -= new ParameterValueChangedHandler(baudRateParameter_ValueChanged);
            if (parityParameter != null)
                this.parityParameter.ValueChanged -= new ParameterValueChangedHandler(parityParameter_ValueChanged);
            if (stopBitsParameter != null)
                this.stopBitsParameter.ValueChanged -= new ParameterValueChangedHandler(stopBitsParameter_ValueChanged);
            if (dataBitsParameter != null)
                this.dataBitsParameter.ValueChanged -= new ParameterValueChangedHandler(dataBitsParameter_ValueChanged);
            if (protocolParameter != null)
                this.protocolParameter.ValueChanged -= new ParameterValueChangedHandler(protocolParameter_ValueChanged);
            if (countryCodeParameter != null)
                this.countryCodeParameter.ValueChanged -= new ParameterValueChangedHandler(countryCodeParameter_ValueChanged);
            if (enableMultiPortParameter != null)
                this.enableMultiPortParameter.ValueChanged -= new ParameterValueChangedHandler(enableMultiPortParameter_ValueChanged);
            if (zeroPaddingParameter != null)
                this.zeroPaddingParameter.ValueChanged -= new ParameterValueChangedHandler(zeroPaddingParameter_ValueChanged);

            // The dependent-parameter handlers are removed as well. Otherwise changes to
            // parameters from a previous session would keep refreshing this pane.
            UnSubscribeDependentParams();
        }

        /// <summary>
        /// This function subscribes for value changed events on params that all show/state params are dependant on in the given pane
        /// This only needs to be called in init and should only be done once
        /// </summary>
        private void SubscribeDependentParams()
        {
            ContentParameterCollection paramsToSubscribe;
            foreach(ContentParameter cp in this.mContentParameters)
            {
                if (cp != null)
                {
                    paramsToSubscribe = new ContentParameterCollection();
                    // This collects every parameter that the Show or State expression of cp refers
                    // to, so that a change in any of them triggers a visibility and enabled
                    // refresh.
                    this.mManager.ExpressionDependsOn(cp.Show, cp, paramsToSubscribe);
                    this.mManager.ExpressionDependsOn(cp.State, cp, paramsToSubscribe);

                    foreach (ContentParameter cp2 in paramsToSubscribe.ToArray())
                    {
                        if (cp2 != null)
                        {
                            cp2.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }

            //call the value changed handler to update all UI elements
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }//CommunicationSettingsPane::SubscribeDependentParams

        /// <summary>
        /// This function unsubscribes for value changed events on params that all show/state params are dependant on in the given pane
        /// This only needs to be called when uninitializing the pane with a device session
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            ContentParameterCollection paramsToSubscribe;
            foreach (ContentParameter cp in this.mContentParameters)
            {
                if (cp != null)
                {
                    paramsToSubscribe = new ContentParameterCollection();
                    // The same dependency set is rebuilt so that the same handlers are removed.
                    // Removing a newly created delegate works because delegates compare equal by
                    // target and method.
                    this.mManager.ExpressionDependsOn(cp.Show, cp, paramsToSubscribe);
                    this.mManager.ExpressionDependsOn(cp.State, cp, paramsToSubscribe);

                    foreach (ContentParameter cp2 in paramsToSubscribe.ToArray())
                    {
                        if (cp2 != null)
                        {
                            cp2.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }//CommunicationSettingsPane::UnSubscribeDependentParams

        /// <summary>
        /// This function is used to handle the pane layout.
        /// </summary>
        private void CommunicationSettingsPane_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            // panelBack sits 24 pixels below the title, and the pane height adds the same 24
            // pixels below the title.
            int bottom = GetTitleBottom();
            panelBack.Location = new Point(0, bottom + 24);

            // Both panels are placed at the origin of panelBack, so whichever one is visible
            // occupies the same area.
            if (panelActive.Visible == true)
            {
                panelActive.Location = new Point(0, 0);
                panelNonActive.Location = new Point(0, 0);
            }
            else if (panelNonActive.Visible == true)
            {
                panelNonActive.Location = new Point(0, 0);
                panelActive.Location = new Point(0, 0);
            }

            GetLargestBottomValue(panelBack);
            GetLargestRightValue(panelBack);

            // panelBack always takes panelActive's size, even when the non-active panel is the one
            // shown.
            panelBack.Size = panelActive.Size;
            this.Size = new Size(panelBack.Size.Width, GetTitleBottom() + panelBack.Height + 24);
        }//CommunicationSettingsPane::CommunicationSettingsPane_Layout()
        #endregion

        #region Event Handlers
        /// <summary>
        /// When the user closes the combobox, we plug the selected item into the control model via the
        /// parameter object's methods.
        /// </summary>
        private void comboBoxBaud_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // ItemLocalizedToVal maps the displayed localized text back to the parameter's numeric
            // value. Val2ItemLocalized is the reverse mapping used by the ValueChanged handlers.
            this.baudRateParameter.Value =(int)baudRateParameter.ItemLocalizedToVal[comboBoxBaud.SelectedItem];
        }

        /// <summary>
        /// When the user closes the combobox, we plug the selected item into the control model via the
        /// parameter object's methods.
        /// </summary>
        private void comboBoxParity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.parityParameter.Value = (int)parityParameter.ItemLocalizedToVal[comboBoxParity.SelectedItem];
        }

        /// <summary>
        /// When the user closes the combobox, we plug the selected item into the control model via the
        /// parameter object's methods.
        /// </summary>
        private void comboBoxProtocol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.protocolParameter.Value = (int)protocolParameter.ItemLocalizedToVal[comboBoxProtocol.SelectedItem];
        }

        /// <summary>
        /// When the user closes the combobox, we plug the selected item into the control model via the
        /// parameter object's methods.
        /// </summary>
        private void comboBoxDataBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = comboBoxDataBits.SelectedIndex;
            // The items are the boxed ints added in InitControlValues, so the selected item
            // unboxes directly to the parameter value.
            this.dataBitsParameter.Value = (int)comboBoxDataBits.Items[index];
        }

        /// <summary>
        /// When the user closes the combobox, we plug the selected item into the control model via the
        /// parameter object's methods.
        /// </summary>
        private void comboBoxStopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = comboBoxStopBits.SelectedIndex;
            // The item is read by index because the list holds the ints from Min to Max, not
            // localized text.
            this.stopBitsParameter.Value = (int)comboBoxStopBits.Items[index];
        }

        /// <summary>
        /// When the user closes the combobox, we plug the selected item into the control model via the
        /// parameter object's methods.
        /// </summary>
        private void comboBoxKeyboardLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.countryCodeParameter.Value = (int)countryCodeParameter.ItemLocalizedToVal[comboBoxKeyboardLanguage.SelectedItem];
        }

        #endregion

        #region Properties

        /// <summary>
        /// This is the dockstyle that the pane was designed to have when it is not docked.  Please note that a pane
        /// may be docked by the user to any side of the SetupTool at runtime and therefore this value is really meaningless
        /// to the user, but will be important to the layout of the pane in the Dockbuilder and therefore important
        /// to the Pane's designer.
        /// 
        /// WARNING: this value SHOULD NOT be hardcoded.  Some Panes will recommend docking to the left and others to the right 
        /// side.  The reason the SetupTool is designed in this way is so that the Pane designer can do certain logic in the 
        /// pane to ensure that the panes layout is handled slightly differently depending on where the pane is docked.
        /// </summary>
        [Browsable(true), Description("This is the dockstyle that the pane was designed to have"), Category("Layout")  ]
        public override System.Windows.Forms.DockStyle RecommendedDockStyle
        {get{return System.Windows.Forms.DockStyle.None;}}


        /// <summary>
        /// This property value should return true if the Pane if the pane should not be "grayed out" even if 
        /// the parent device is in New Device mode.
        /// </summary>
        public override bool Advanced
		{
            // When true, the pane stays usable even while the parent device is in New Device mode.
            get { return mAdvanced; }
            set { this.mAdvanced = value; }
		}
	
        [Browsable(true), Description("This is the name of the pane as it shold appear in the applications menu"), Category("Appearance")]
        public override string MenuItemName
        {
            get
            {
                return mMenuItemName;
            }
        }

		/// <summary>
        /// A manager object provides all the guts of the Setup Tool.  The user can instruct Setup Tool what
        /// device (or devices) to communicate with (to transfer settings to or retrieve settings from) and to what in format.
        /// A ManagerBase object encapsulates various Specification objects which handle the conversion to and 
        /// from the device communication syntax.
		/// </summary>
		[Browsable(false), ReadOnly(true), Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override ManagerBase Manager
		{
			get{return this.mManager;}
			set
			{
				// A non-null manager binds the pane and subscribes its handlers. A null value only
				// unsubscribes and keeps the old reference in mManager.
				if(value != null)
				{
                    this.mManager = value;
                    this.InitControlValues();
				}
				else if(this.mManager != null)
				{
                    this.UnInitControlValues();
				}
            }
		}

        /// <summary>
        /// Updates our combobox display when the corresponding parameter changes
        /// </summary>
        private void baudRateParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Setting SelectedItem raises SelectedIndexChanged, which writes the same value back
            // to the parameter.
            this.comboBoxBaud.SelectedItem = this.baudRateParameter.Val2ItemLocalized[this.baudRateParameter.Value];
        }

        /// <summary>
        /// Updates our combobox display when the corresponding parameter changes
        /// </summary>
        private void parityParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.comboBoxParity.SelectedItem = this.parityParameter.Val2ItemLocalized[this.parityParameter.Value];
        }

        /// <summary>
        /// Updates our combobox display when the corresponding parameter changes
        /// </summary>
        private void stopBitsParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            int index = this.comboBoxStopBits.Items.IndexOf(this.stopBitsParameter.Value);
            // A value not in the list selects the first entry, the same as during initialisation.
            if (index >= 0)
                this.comboBoxStopBits.SelectedIndex = index;
            else
                this.comboBoxStopBits.SelectedIndex = 0;
        }

        /// <summary>
        /// Updates our combobox display when the corresponding parameter changes
        /// </summary>
        private void dataBitsParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            int index = this.comboBoxDataBits.Items.IndexOf(this.dataBitsParameter.Value);
            if (index >= 0)
                this.comboBoxDataBits.SelectedIndex = index;
            else
                this.comboBoxDataBits.SelectedIndex = 0;
        }

        /// <summary>
        /// Updates our combobox display when the corresponding parameter changes
        /// </summary>
        private void protocolParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.comboBoxProtocol.SelectedItem = this.protocolParameter.Val2ItemLocalized[this.protocolParameter.Value];
        }

        /// <summary>
        /// Updates our combobox display when the corresponding parameter changes
        /// </summary>
        private void countryCodeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.comboBoxKeyboardLanguage.SelectedItem = this.countryCodeParameter.Val2ItemLocalized[this.countryCodeParameter.Value];
        }

        /// <summary>
        /// Updates our checkbox display when the corresponding parameter changes
        /// </summary>
        private void enableMultiPortParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.checkBoxEnableMultiPort.Checked = this.enableMultiPortParameter.Value;
        }

        /// <summary>
        /// Updates our checkbox display when the corresponding parameter changes
        /// </summary>
        private void zeroPaddingParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.checkBoxZeroPaddingEnabled.Checked = this.zeroPaddingParameter.Value;
        }

        /// <summary>
        /// When the checkbox value changes, we must update the parameter value
        /// </summary>
        private void checkBoxEnableMultiPort_CheckedChanged(object sender, System.EventArgs e)
        {
            this.enableMultiPortParameter.Value = this.checkBoxEnableMultiPort.Checked;
        }

        /// <summary>
        /// When the checkbox value changes, we must update the parameter value
        /// </summary>
        private void checkBoxZeroPaddingEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            this.zeroPaddingParameter.Value = this.checkBoxZeroPaddingEnabled.Checked;
        }

        /// <summary>
        /// This event handler updates the Visible/Enabled property of all UI elements on the pane accroding to the
        /// value of their Show and State parameters.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (baudRateParameter != null)
            {
                // The chained assignment gives the label and the combo box the same visibility,
                // and the next line does the same for Enabled.
                this.comboBoxBaud.Visible = this.labelBaud.Visible = this.mManager.EvaluateExpression(baudRateParameter.Show, baudRateParameter);
                this.comboBoxBaud.Enabled = this.labelBaud.Enabled = this.mManager.EvaluateExpression(baudRateParameter.State, baudRateParameter);
            }

            if (parityParameter != null)
            {
                this.comboBoxParity.Visible = this.labelParity.Visible = this.mManager.EvaluateExpression(parityParameter.Show, parityParameter);
                this.comboBoxParity.Enabled = this.labelParity.Enabled= this.mManager.EvaluateExpression(parityParameter.State, parityParameter);
            }

            if (protocolParameter != null)
            {
                this.comboBoxProtocol.Visible = this.labelProtocol.Visible = this.mManager.EvaluateExpression(protocolParameter.Show, protocolParameter);
                this.comboBoxProtocol.Enabled = this.labelProtocol.Enabled = this.mManager.EvaluateExpression(protocolParameter.State, protocolParameter);
            }

            if (dataBitsParameter != null)
            {
                this.comboBoxDataBits.Visible = this.labelDataBits.Visible = this.mManager.EvaluateExpression(dataBitsParameter.Show, dataBitsParameter);
                this.comboBoxDataBits.Enabled = this.labelDataBits.Enabled = this.mManager.EvaluateExpression(dataBitsParameter.State, dataBitsParameter);
            }

            if (stopBitsParameter != null)
            {
                this.comboBoxStopBits.Visible = this.labelStopBits.Visible = this.mManager.EvaluateExpression(stopBitsParameter.Show, stopBitsParameter);
                this.comboBoxStopBits.Enabled = this.labelStopBits.Enabled = this.mManager.EvaluateExpression(stopBitsParameter.State, stopBitsParameter);
            }

            if (countryCodeParameter!= null)
            {
                this.comboBoxKeyboardLanguage.Visible = this.labelKeyboardLanguage.Visible = this.mManager.EvaluateExpression(countryCodeParameter.Show, countryCodeParameter);
                this.comboBoxKeyboardLanguage.Enabled = this.labelKeyboardLanguage.Enabled = this.mManager.EvaluateExpression(countryCodeParameter.State, countryCodeParameter);
            }

            if (this.enableMultiPortParameter != null)
            {
                // Only the checkbox changes here. The panel around it keeps the visibility set in
                // InitControlValues.
                this.checkBoxEnableMultiPort.Visible = this.mManager.EvaluateExpression(enableMultiPortParameter.Show, enableMultiPortParameter);
                this.checkBoxEnableMultiPort.Enabled = this.mManager.EvaluateExpression(enableMultiPortParameter.State, enableMultiPortParameter);
            }

            if (this.zeroPaddingParameter != null)
            {
                this.checkBoxZeroPaddingEnabled.Visible = this.mManager.EvaluateExpression(zeroPaddingParameter.Show, zeroPaddingParameter);
                this.checkBoxZeroPaddingEnabled.Enabled = this.mManager.EvaluateExpression(zeroPaddingParameter.State, zeroPaddingParameter);
            }

        }//CommunicationSettingsPane::paramToSubscribe_ValueChange(...)

        #endregion
    }
}
