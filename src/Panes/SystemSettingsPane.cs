/*
 * Edits a device's read-feedback settings by binding WinForms controls to parameters looked up by
 * path in the manager's main setup tree. The settings are presentation mode, beep tone, number of
 * beeps, LED color and vibration for good reads, bad reads, validation failures and verification
 * failures, plus the no-read output string. Setting Manager runs Init, which finds each parameter,
 * hides the controls of any that are absent, fills the combos and subscribes to each parameter's
 * ValueChanged; setting it to null runs UnInit, which removes those handlers again. Edits flow
 * both ways: control events write into the parameters, and parameter events write back into the
 * controls. A second set of subscriptions re-evaluates every Show and State expression to set
 * Visible and Enabled, and the Layout handler stacks the panels, moving them up when presentation
 * mode is hidden.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Data;
	using Cognex.GalnoRia.DataMan.DataObjects;

	using Cognex.GalnoRia.DataMan.UIBase;
	using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

	/// <summary>
	/// This PaneBase implements the SystemSettingsPane for the 
	/// SetupTool.
	/// </summary>
	public class SystemSettingsPane : Cognex.GalnoRia.DataMan.UI.Panes.PaneBase
	{

        #region UIComponents
        private System.ComponentModel.Container components;

        /// <summary>
        /// Holds the presentation, action and validation/verification panels and the input control;
        /// the Layout handler moves it below the title and sets its height from its children.
        /// </summary>
        private System.Windows.Forms.Panel panelBack;

        private System.Windows.Forms.CheckBox checkBoxPresentationMode;

        /// <summary>
        /// Holds the good-read beep tone, beep count, LED color and vibration controls; Init hides
        /// the whole group when none of its four parameters is found.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxGoodReadIndicators;
        private System.Windows.Forms.ComboBox comboBoxGoodLEDColor;
        private System.Windows.Forms.ComboBox comboBoxGoodNumBeeps;
        private System.Windows.Forms.ComboBox comboBoxGoodBeepTone;

        /// <summary>
        /// Holds the bad-read beep tone, beep count and LED color controls, and also the no-read
        /// output string, so the error code parameter alone is enough to keep this group shown.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxBadReadIndicators;
		private System.Windows.Forms.ComboBox comboBoxBadLedColor;
		private System.Windows.Forms.ComboBox comboBoxBadNumBeeps;
		private System.Windows.Forms.ComboBox comboBoxBadBeepTone;

		private System.Windows.Forms.Label labelGoodBeepTone;
		private System.Windows.Forms.Label labelGoodBeepNo;
		private System.Windows.Forms.Label labelGoodLedColor;

		private System.Windows.Forms.Label labelBadBeepTone;
		private System.Windows.Forms.Label labelBadBeepNo;
		private System.Windows.Forms.Label labelBadLedColor;

        /// <summary>
        /// The Layout handler checks the visibility of this panel, not of the check box inside it,
        /// to choose between its two arrangements, so only Init's lookup decides the layout.
        /// </summary>
        private System.Windows.Forms.Panel panelPresentationMode;
        /// <summary>
        /// The bad-read group sits at y 0 with height 120 and the good-read group at y 120 with
        /// height 88, so this panel's 208 pixels exactly hold both.
        /// </summary>
        private System.Windows.Forms.Panel panelAction;

        /// <summary>
        /// The validation group sits at y 0 and the verification group at y 88, each 88 high,
        /// filling this panel's 176 pixels; the verification group starts hidden in the designer
        /// until Init decides.
        /// </summary>
        private System.Windows.Forms.Panel panelVVAction;
        private System.Windows.Forms.GroupBox groupBoxValidationFailureAction;
        private System.Windows.Forms.Label labelValidationLedColor;
        private System.Windows.Forms.Label labelValidationBeepNo;
        private System.Windows.Forms.Label labelValidationBeepTone;
        private System.Windows.Forms.ComboBox comboBoxValidationLedColor;
        private System.Windows.Forms.ComboBox comboBoxValidationBeepNo;
        private System.Windows.Forms.ComboBox comboBoxValidationBeepTone;
        private System.Windows.Forms.GroupBox groupBoxVerificationFailureAction;
        private System.Windows.Forms.Label labelVerificationLedColor;
        private System.Windows.Forms.Label labelVerificationBeepNo;
        private System.Windows.Forms.Label labelVerificationBeepTone;
        private System.Windows.Forms.ComboBox comboBoxVerificationLedColor;
        private System.Windows.Forms.ComboBox comboBoxVerificationBeepNo;
        private System.Windows.Forms.ComboBox comboBoxVerificationBeepTone;

        /// <summary>
        /// Typed text reaches the error code parameter only on Enter, on leaving the box, or when
        /// the pane is hidden, not on each keystroke.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxNoRead;
        private System.Windows.Forms.Label labelNoRead;

        /// <summary>
        /// Sits inside the good-read group and is bound two ways to the vibrator enabled boolean
        /// parameter.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxEnableVibration;

        private System.Windows.Forms.GroupBox groupBoxPresentationMode;
        /// <summary>
        /// Child control that is initialized, uninitialized and relocalized by this pane's Init,
        /// UnInit and SetLanguage; the Layout handler places it directly under panelVVAction.
        /// </summary>
        private SystemSettingsInput systemSettingsInput;
        #endregion
	

		#region Fields

		// menu item name of this pane
		private string mMenuItemName;

        // presentation mode
        private BooleanParameter presentationModeParameter;

        // parameters  - below defines the localized combobox items in beeper block.
		// good read
		private string presentationModePathId = "/Communication/Interfaces/Input/Presentation mode";
		/// <summary>
		/// Integer parameter whose Min to Max range becomes the items of the good-read beep count
		/// combo; it stays null when its path is absent from the setup.
		/// </summary>
		private IntegerParameter goodBeepNumParameter;
		/// <summary>
		/// Each path id is a key into the main setup's ContentDataObjects; a path the device lacks
		/// gives a null parameter, and Init then hides the matching label and control.
		/// </summary>
		private string goodReadBeepNumberPathId = "/Communication/Interfaces/Output/Good read/Number of beeps";
		private IntegerParameter badBeepNumParameter;
		private string badReadBeepNumberPathId = "/Communication/Interfaces/Output/Bad read/Number of beeps";

		/// <summary>
		/// Enumeration parameters map stored int values to localized combo entries through
		/// Val2ItemLocalized, and back through ItemLocalizedToVal.
		/// </summary>
		private EnumerationParameter goodBeepToneParameter;
		private string goodReadBeepTonePathId = "/Communication/Interfaces/Output/Good read/Beep tone";
		private EnumerationParameter goodColorParameter; 
		private string goodReadLedColorPathId = "/Communication/Interfaces/Output/Good read/LED color action";
        /// <summary>
        /// The only good-read parameter shown as a check box; finding it alone is enough to keep
        /// the good-read group visible.
        /// </summary>
        private BooleanParameter goodVibrationParameter;
        private string goodVibrationPathId = "/Communication/Interfaces/Output/Good read/Vibrator enabled";

		// bad read	
		private EnumerationParameter badBeepToneParameter;
		private string badReadBeepTonePathId = "/Communication/Interfaces/Output/Bad read/Beep tone";
		private EnumerationParameter badColorParameter; 
		private string badReadLedColorPathId = "/Communication/Interfaces/Output/Bad read/LED color action";

        //validation
        private IntegerParameter validationBeepNumParameter;
        /// <summary>
        /// The validation failure paths mirror the bad-read ones, with the same three settings
        /// under a different branch of the output tree.
        /// </summary>
        private string validationBeepNumberPathId = "/Communication/Interfaces/Output/Validation failure/Number of beeps";
        private EnumerationParameter validationBeepToneParameter;
        private string validationBeepTonePathId = "/Communication/Interfaces/Output/Validation failure/Beep tone";
        private EnumerationParameter validationColorParameter;
        private string validationLedColorPathId = "/Communication/Interfaces/Output/Validation failure/LED color action";

        //verification
        private IntegerParameter verificationBeepNumParameter;
        /// <summary>
        /// The verification failure paths follow the same three-setting pattern as validation.
        /// </summary>
        private string verificationBeepNumberPathId = "/Communication/Interfaces/Output/Verification failure/Number of beeps";
        private EnumerationParameter verificationBeepToneParameter;
        private string verificationBeepTonePathId = "/Communication/Interfaces/Output/Verification failure/Beep tone";
        private EnumerationParameter verificationColorParameter;
        private string verificationLedColorPathId = "/Communication/Interfaces/Output/Verification failure/LED color action";

        /// <summary>
        /// Text parameter behind the no-read output box; its Length becomes the box's MaxLength in
        /// Init.
        /// </summary>
        private TextParameter errorCodeParameter;
        private string errorCodePathId = "/Communication/Protocols/raw/Error code";

        /// <summary>
        /// Source of the setup tree and the expression evaluator. Init, UnInit, the dependency
        /// subscriptions and the visibility handler all go through it, so it must be set before any
        /// of them run.
        /// </summary>
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;

        #endregion

        #region Construction and Destruction

        #region Constructors
        /// <summary>
        /// Builds the controls, takes the localized menu name and registers four dialogs keyed by
        /// their Text. Parameters are not touched here; that waits until Manager is assigned.
        /// </summary>
        public SystemSettingsPane() : base()
		{
            InitializeComponent();
            // Inject the menu item name
            String SYSTEM_SETTINGS_MENU = Resources.UIResources.GetString("SystemSettingsPaneName");
			this.mMenuItemName = SYSTEM_SETTINGS_MENU;
			this.Text = SYSTEM_SETTINGS_MENU;
			// Name comes from the English resource whatever the UI language is; Init may replace
			// it once the device id can be read.
			this.Name = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("SystemSettingsPaneNameEnglish");         

            //Create Dialogs.
			Dialogs = new Hashtable();
			// Dialogs is looked up by display text while DialogNamesOrdered keeps the insertion
			// order, because Hashtable enumeration order is not defined.
			DialogNamesOrdered = new System.Collections.ArrayList();

            TimeoutsDialog t = new TimeoutsDialog();
            // Hashtable.Add throws ArgumentException on a duplicate key, so the four dialogs' Text
            // values must all differ.
            Dialogs.Add(t.Text, t);
            DialogNamesOrdered.Add(t.Text);

            PresentationModeDialog p = new PresentationModeDialog();
            Dialogs.Add(p.Text, p);
            DialogNamesOrdered.Add(p.Text);

            StartupMessageDialog s = new StartupMessageDialog();
            Dialogs.Add(s.Text, s);
            DialogNamesOrdered.Add(s.Text);
   
            ResultsLoggingDialog r = new ResultsLoggingDialog();
            Dialogs.Add(r.Text, r);
            DialogNamesOrdered.Add(r.Text); 
		}
		#endregion


		/// <summary>
		/// SetLanguage needed for new strings to appear after language was changed
		/// </summary>
		public override void SetLanguage()
		{
            // pane's name
            string SYSTEM_SETTINGS_MENU = Resources.UIResources.GetString("SystemSettingsPaneName");
            // Only the menu name and Text follow the language; Name keeps the English value chosen
            // by the constructor or Init.
            this.mMenuItemName = SYSTEM_SETTINGS_MENU;
            this.Text = SYSTEM_SETTINGS_MENU;

            // dialogs
            TimeoutsDialog t= null;
            PresentationModeDialog p = null;
            StartupMessageDialog s = null;
            ResultsLoggingDialog r = null;

            // Each dialog is found by its type, relocalized, and kept in a local, because after
            // its SetLanguage its Text may no longer match the key it is stored under.
            foreach (PaneDialogBase dialog in Dialogs.Values)
            {
                if (dialog is TimeoutsDialog)
                {
                    t = (TimeoutsDialog)dialog;
                    t.SetLanguage();
                }
                else if (dialog is PresentationModeDialog)
                {
                    p = (PresentationModeDialog)dialog;
                    p.SetLanguage();
                }
                else if (dialog is StartupMessageDialog)
                {
                    s = (StartupMessageDialog)dialog;
                    s.SetLanguage();
                }
                else if (dialog is ResultsLoggingDialog)
                {
                    r = (ResultsLoggingDialog)dialog;
                    r.SetLanguage();
                }
            }

            // have to clear and then re-add to the hashtable and arraylist in order to display properly! 
			this.Dialogs.Clear();
			// Every key is a dialog's Text, which the loop above may just have changed, so both
			// collections are emptied and rebuilt to keep keys equal to the current titles.
			this.DialogNamesOrdered.Clear();

            // Each of t, p, s and r is dereferenced here, so all four dialog types must be in
            // Dialogs when SetLanguage runs; re-adding them in the constructor's order keeps
            // DialogNamesOrdered in the same sequence.
            Dialogs.Add(t.Text, t);
            DialogNamesOrdered.Add(t.Text);

            Dialogs.Add(p.Text, p);
            DialogNamesOrdered.Add(p.Text);

            Dialogs.Add(s.Text, s);
            DialogNamesOrdered.Add(s.Text);

            Dialogs.Add(r.Text, r);
            DialogNamesOrdered.Add(r.Text); 

            string strTemp=null;
            strTemp = Resources.UIResources.GetString("gbPresentationMode");
            // Designer default texts are replaced here by resource strings, so each caption key
            // must exist in the resources.
            this.groupBoxPresentationMode.Text = strTemp;
            strTemp = Resources.UIResources.GetString("cbPresentationMode");
            this.checkBoxPresentationMode.Text = strTemp;

            strTemp = Resources.UIResources.GetString("gbBadReadAction");
            this.groupBoxBadReadIndicators.Text = strTemp;
            strTemp = Resources.UIResources.GetString("lblBadBeepTone");
            this.labelBadBeepTone.Text = strTemp;
            strTemp = Resources.UIResources.GetString("lblBadBeepNo");
            this.labelBadBeepNo.Text = strTemp;
            strTemp = Resources.UIResources.GetString("lblBadLEDColor");
            this.labelBadLedColor.Text = strTemp;

            strTemp = Resources.UIResources.GetString("gbGoodReadAction");
            this.groupBoxGoodReadIndicators.Text = strTemp;
            strTemp = Resources.UIResources.GetString("lblGoodBeepTone");
            this.labelGoodBeepTone.Text = strTemp;
            strTemp = Resources.UIResources.GetString("lblGoodBeepNo");
            this.labelGoodBeepNo.Text = strTemp;
            strTemp = Resources.UIResources.GetString("lblGoodLEDColor");
            this.labelGoodLedColor.Text = strTemp;

            strTemp = Resources.UIResources.GetString("cbEnableVibration");
            this.checkBoxEnableVibration.Text = strTemp;

            strTemp = Resources.UIResources.GetString("lblNoReadOutputString");
            this.labelNoRead.Text = strTemp;
            // The child control relocalizes its own controls.
            this.systemSettingsInput.SetLanguage();

            strTemp = Resources.UIResources.GetString("gbValidationFailureAction");
            this.groupBoxValidationFailureAction.Text = strTemp;
            // The validation and verification groups reuse the bad-read label keys, so all three
            // groups show the same captions for tone, count and color.
            strTemp = Resources.UIResources.GetString("lblBadBeepTone");
            this.labelValidationBeepTone.Text = strTemp;
            strTemp = Resources.UIResources.GetString("lblBadBeepNo");
            this.labelValidationBeepNo.Text = strTemp;
            strTemp = Resources.UIResources.GetString("lblBadLEDColor");
            this.labelValidationLedColor.Text = strTemp;

            strTemp = Resources.UIResources.GetString("gbVerificationFailureAction");
            this.groupBoxVerificationFailureAction.Text = strTemp;
            strTemp = Resources.UIResources.GetString("lblBadBeepTone");
            this.labelVerificationBeepTone.Text = strTemp;
            strTemp = Resources.UIResources.GetString("lblBadBeepNo");
            this.labelVerificationBeepNo.Text = strTemp;
            strTemp = Resources.UIResources.GetString("lblBadLEDColor");
            this.labelVerificationLedColor.Text = strTemp;

            // The enumeration combos hold localized strings and are rebuilt after the language
            // change. Each is skipped while its parameter is null, that is before Init has run or
            // when the device lacks the path. The beep count combos hold plain integers and need
            // no refresh.
            if (goodBeepToneParameter != null)
            {
                PaneUtils.InitEnumerationCombo(this.comboBoxGoodBeepTone, goodBeepToneParameter);
            }
            if (goodColorParameter != null)
            {
                PaneUtils.InitEnumerationCombo(this.comboBoxGoodLEDColor, goodColorParameter);
            }
            if (badBeepToneParameter != null)
            {
                PaneUtils.InitEnumerationCombo(this.comboBoxBadBeepTone, badBeepToneParameter);
            }
            if (badColorParameter != null)
            {
                PaneUtils.InitEnumerationCombo(this.comboBoxBadLedColor, badColorParameter);
            }
            if (validationBeepToneParameter != null)
            {
                PaneUtils.InitEnumerationCombo(this.comboBoxValidationBeepTone, validationBeepToneParameter);
            }
            if (validationColorParameter != null)
            {
                PaneUtils.InitEnumerationCombo(this.comboBoxValidationLedColor, validationColorParameter);
            }
            if (verificationBeepToneParameter != null)
            {
                PaneUtils.InitEnumerationCombo(this.comboBoxVerificationBeepTone, verificationBeepToneParameter);
            }
            if (verificationColorParameter != null)
            {
                PaneUtils.InitEnumerationCombo(this.comboBoxVerificationLedColor, verificationColorParameter);
            }
            
		}
		#region Misc construction code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true; the base class is
			// disposed in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSettingsPane));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelAction = new System.Windows.Forms.Panel();
            this.groupBoxBadReadIndicators = new System.Windows.Forms.GroupBox();
            this.textBoxNoRead = new System.Windows.Forms.TextBox();
            this.labelNoRead = new System.Windows.Forms.Label();
            this.labelBadLedColor = new System.Windows.Forms.Label();
            this.labelBadBeepNo = new System.Windows.Forms.Label();
            this.labelBadBeepTone = new System.Windows.Forms.Label();
            this.comboBoxBadLedColor = new System.Windows.Forms.ComboBox();
            this.comboBoxBadNumBeeps = new System.Windows.Forms.ComboBox();
            this.comboBoxBadBeepTone = new System.Windows.Forms.ComboBox();
            this.groupBoxGoodReadIndicators = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableVibration = new System.Windows.Forms.CheckBox();
            this.labelGoodLedColor = new System.Windows.Forms.Label();
            this.labelGoodBeepNo = new System.Windows.Forms.Label();
            this.labelGoodBeepTone = new System.Windows.Forms.Label();
            this.comboBoxGoodLEDColor = new System.Windows.Forms.ComboBox();
            this.comboBoxGoodNumBeeps = new System.Windows.Forms.ComboBox();
            this.comboBoxGoodBeepTone = new System.Windows.Forms.ComboBox();
            this.panelPresentationMode = new System.Windows.Forms.Panel();
            this.groupBoxPresentationMode = new System.Windows.Forms.GroupBox();
            this.checkBoxPresentationMode = new System.Windows.Forms.CheckBox();
            this.panelVVAction = new System.Windows.Forms.Panel();
            this.systemSettingsInput = new SystemSettingsInput();
            this.groupBoxValidationFailureAction = new System.Windows.Forms.GroupBox();
            this.labelValidationLedColor = new System.Windows.Forms.Label();
            this.labelValidationBeepNo = new System.Windows.Forms.Label();
            this.labelValidationBeepTone = new System.Windows.Forms.Label();
            this.comboBoxValidationLedColor = new System.Windows.Forms.ComboBox();
            this.comboBoxValidationBeepNo = new System.Windows.Forms.ComboBox();
            this.comboBoxValidationBeepTone = new System.Windows.Forms.ComboBox();
            this.groupBoxVerificationFailureAction = new System.Windows.Forms.GroupBox();
            this.labelVerificationLedColor = new System.Windows.Forms.Label();
            this.labelVerificationBeepNo = new System.Windows.Forms.Label();
            this.labelVerificationBeepTone = new System.Windows.Forms.Label();
            this.comboBoxVerificationLedColor = new System.Windows.Forms.ComboBox();
            this.comboBoxVerificationBeepNo = new System.Windows.Forms.ComboBox();
            this.comboBoxVerificationBeepTone = new System.Windows.Forms.ComboBox();
            this.panelBack.SuspendLayout();
            this.panelAction.SuspendLayout();
            this.groupBoxBadReadIndicators.SuspendLayout();
            this.groupBoxGoodReadIndicators.SuspendLayout();
            this.panelPresentationMode.SuspendLayout();
            this.groupBoxPresentationMode.SuspendLayout();
            this.panelVVAction.SuspendLayout();
            this.groupBoxValidationFailureAction.SuspendLayout();
            this.groupBoxVerificationFailureAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelAction);
            this.panelBack.Controls.Add(this.panelPresentationMode);
            this.panelBack.Controls.Add(this.panelVVAction);
            this.panelBack.Controls.Add(this.systemSettingsInput);
            this.panelBack.Location = new System.Drawing.Point(0, 0);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(464, 480);
            this.panelBack.TabIndex = 0;
            // 
            // panelAction
            // 
            this.panelAction.Controls.Add(this.groupBoxBadReadIndicators);
            this.panelAction.Controls.Add(this.groupBoxGoodReadIndicators);
            this.panelAction.Location = new System.Drawing.Point(0, 88);
            this.panelAction.Name = "panelAction";
            this.panelAction.Size = new System.Drawing.Size(464, 208);
            this.panelAction.TabIndex = 18;
            // 
            // groupBoxBadReadIndicators
            // 
            this.groupBoxBadReadIndicators.Controls.Add(this.textBoxNoRead);
            this.groupBoxBadReadIndicators.Controls.Add(this.labelNoRead);
            this.groupBoxBadReadIndicators.Controls.Add(this.labelBadLedColor);
            this.groupBoxBadReadIndicators.Controls.Add(this.labelBadBeepNo);
            this.groupBoxBadReadIndicators.Controls.Add(this.labelBadBeepTone);
            this.groupBoxBadReadIndicators.Controls.Add(this.comboBoxBadLedColor);
            this.groupBoxBadReadIndicators.Controls.Add(this.comboBoxBadNumBeeps);
            this.groupBoxBadReadIndicators.Controls.Add(this.comboBoxBadBeepTone);
            this.groupBoxBadReadIndicators.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxBadReadIndicators.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBadReadIndicators.Name = "groupBoxBadReadIndicators";
            this.groupBoxBadReadIndicators.Size = new System.Drawing.Size(464, 120);
            this.groupBoxBadReadIndicators.TabIndex = 16;
            this.groupBoxBadReadIndicators.TabStop = false;
            this.groupBoxBadReadIndicators.Text = "No-read Action";
            // 
            // textBoxNoRead
            // 
            this.textBoxNoRead.Location = new System.Drawing.Point(251, 88);
            this.textBoxNoRead.Name = "textBoxNoRead";
            this.textBoxNoRead.Size = new System.Drawing.Size(201, 22);
            this.textBoxNoRead.TabIndex = 28;
            this.textBoxNoRead.Leave += new System.EventHandler(this.textBoxNoRead_Leave);
            this.textBoxNoRead.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxNoRead_KeyDown);
            // 
            // labelNoRead
            // 
            this.labelNoRead.Location = new System.Drawing.Point(6, 82);
            this.labelNoRead.Name = "labelNoRead";
            this.labelNoRead.Size = new System.Drawing.Size(239, 34);
            this.labelNoRead.TabIndex = 27;
            this.labelNoRead.Text = "Output string";
            this.labelNoRead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBadLedColor
            // 
            this.labelBadLedColor.Location = new System.Drawing.Point(248, 24);
            this.labelBadLedColor.Name = "labelBadLedColor";
            this.labelBadLedColor.Size = new System.Drawing.Size(118, 24);
            this.labelBadLedColor.TabIndex = 21;
            this.labelBadLedColor.Text = "LED color";
            // 
            // labelBadBeepNo
            // 
            this.labelBadBeepNo.Location = new System.Drawing.Point(6, 56);
            this.labelBadBeepNo.Name = "labelBadBeepNo";
            this.labelBadBeepNo.Size = new System.Drawing.Size(143, 24);
            this.labelBadBeepNo.TabIndex = 20;
            this.labelBadBeepNo.Text = "Number of tones";
            // 
            // labelBadBeepTone
            // 
            this.labelBadBeepTone.Location = new System.Drawing.Point(6, 24);
            this.labelBadBeepTone.Name = "labelBadBeepTone";
            this.labelBadBeepTone.Size = new System.Drawing.Size(146, 24);
            this.labelBadBeepTone.TabIndex = 19;
            this.labelBadBeepTone.Text = "Sound level";
            // 
            // comboBoxBadLedColor
            // 
            this.comboBoxBadLedColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBadLedColor.Location = new System.Drawing.Point(372, 24);
            this.comboBoxBadLedColor.Name = "comboBoxBadLedColor";
            this.comboBoxBadLedColor.Size = new System.Drawing.Size(80, 24);
            this.comboBoxBadLedColor.TabIndex = 10;
            this.comboBoxBadLedColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxBadLedColor_SelectedIndexChanged);
            // 
            // comboBoxBadNumBeeps
            // 
            this.comboBoxBadNumBeeps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBadNumBeeps.Location = new System.Drawing.Point(152, 56);
            this.comboBoxBadNumBeeps.Name = "comboBoxBadNumBeeps";
            this.comboBoxBadNumBeeps.Size = new System.Drawing.Size(80, 24);
            this.comboBoxBadNumBeeps.TabIndex = 9;
            this.comboBoxBadNumBeeps.SelectedIndexChanged += new System.EventHandler(this.comboBoxBadNumBeeps_SelectedIndexChanged);
            // 
            // comboBoxBadBeepTone
            // 
            this.comboBoxBadBeepTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBadBeepTone.Location = new System.Drawing.Point(152, 24);
            this.comboBoxBadBeepTone.Name = "comboBoxBadBeepTone";
            this.comboBoxBadBeepTone.Size = new System.Drawing.Size(80, 24);
            this.comboBoxBadBeepTone.TabIndex = 8;
            this.comboBoxBadBeepTone.SelectedIndexChanged += new System.EventHandler(this.comboBoxBadBeepTone_SelectedIndexChanged);
            // 
            // groupBoxGoodReadIndicators
            // 
            this.groupBoxGoodReadIndicators.Controls.Add(this.checkBoxEnableVibration);
            this.groupBoxGoodReadIndicators.Controls.Add(this.labelGoodLedColor);
            this.groupBoxGoodReadIndicators.Controls.Add(this.labelGoodBeepNo);
            this.groupBoxGoodReadIndicators.Controls.Add(this.labelGoodBeepTone);
            this.groupBoxGoodReadIndicators.Controls.Add(this.comboBoxGoodLEDColor);
            this.groupBoxGoodReadIndicators.Controls.Add(this.comboBoxGoodNumBeeps);
            this.groupBoxGoodReadIndicators.Controls.Add(this.comboBoxGoodBeepTone);
            this.groupBoxGoodReadIndicators.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxGoodReadIndicators.Location = new System.Drawing.Point(0, 120);
            this.groupBoxGoodReadIndicators.Name = "groupBoxGoodReadIndicators";
            this.groupBoxGoodReadIndicators.Size = new System.Drawing.Size(464, 88);
            this.groupBoxGoodReadIndicators.TabIndex = 15;
            this.groupBoxGoodReadIndicators.TabStop = false;
            this.groupBoxGoodReadIndicators.Text = "Read Action";
            // 
            // checkBoxEnableVibration
            // 
            this.checkBoxEnableVibration.AutoSize = true;
            this.checkBoxEnableVibration.Location = new System.Drawing.Point(251, 59);
            this.checkBoxEnableVibration.Name = "checkBoxEnableVibration";
            this.checkBoxEnableVibration.Size = new System.Drawing.Size(18, 17);
            this.checkBoxEnableVibration.TabIndex = 17;
            this.checkBoxEnableVibration.UseVisualStyleBackColor = true;
            this.checkBoxEnableVibration.CheckedChanged += new System.EventHandler(this.checkBoxEnableVibration_CheckedChanged);
            // 
            // labelGoodLedColor
            // 
            this.labelGoodLedColor.Location = new System.Drawing.Point(248, 24);
            this.labelGoodLedColor.Name = "labelGoodLedColor";
            this.labelGoodLedColor.Size = new System.Drawing.Size(118, 24);
            this.labelGoodLedColor.TabIndex = 16;
            this.labelGoodLedColor.Text = "LED color";
            // 
            // labelGoodBeepNo
            // 
            this.labelGoodBeepNo.Location = new System.Drawing.Point(6, 56);
            this.labelGoodBeepNo.Name = "labelGoodBeepNo";
            this.labelGoodBeepNo.Size = new System.Drawing.Size(143, 20);
            this.labelGoodBeepNo.TabIndex = 15;
            this.labelGoodBeepNo.Text = "Number of tones";
            // 
            // labelGoodBeepTone
            // 
            this.labelGoodBeepTone.Location = new System.Drawing.Point(6, 24);
            this.labelGoodBeepTone.Name = "labelGoodBeepTone";
            this.labelGoodBeepTone.Size = new System.Drawing.Size(140, 24);
            this.labelGoodBeepTone.TabIndex = 14;
            this.labelGoodBeepTone.Text = "Sound level";
            // 
            // comboBoxGoodLEDColor
            // 
            this.comboBoxGoodLEDColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGoodLEDColor.Location = new System.Drawing.Point(372, 24);
            this.comboBoxGoodLEDColor.Name = "comboBoxGoodLEDColor";
            this.comboBoxGoodLEDColor.Size = new System.Drawing.Size(80, 24);
            this.comboBoxGoodLEDColor.TabIndex = 13;
            this.comboBoxGoodLEDColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxGoodLEDColor_SelectedIndexChanged);
            // 
            // comboBoxGoodNumBeeps
            // 
            this.comboBoxGoodNumBeeps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGoodNumBeeps.Location = new System.Drawing.Point(152, 56);
            this.comboBoxGoodNumBeeps.Name = "comboBoxGoodNumBeeps";
            this.comboBoxGoodNumBeeps.Size = new System.Drawing.Size(80, 24);
            this.comboBoxGoodNumBeeps.TabIndex = 12;
            this.comboBoxGoodNumBeeps.SelectedIndexChanged += new System.EventHandler(this.comboBoxGoodNumBeeps_SelectedIndexChanged);
            // 
            // comboBoxGoodBeepTone
            // 
            this.comboBoxGoodBeepTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGoodBeepTone.Location = new System.Drawing.Point(152, 24);
            this.comboBoxGoodBeepTone.Name = "comboBoxGoodBeepTone";
            this.comboBoxGoodBeepTone.Size = new System.Drawing.Size(80, 24);
            this.comboBoxGoodBeepTone.TabIndex = 11;
            this.comboBoxGoodBeepTone.SelectedIndexChanged += new System.EventHandler(this.comboBoxGoodBeepTone_SelectedIndexChanged);
            // 
            // panelPresentationMode
            // 
            this.panelPresentationMode.Controls.Add(this.groupBoxPresentationMode);
            this.panelPresentationMode.Location = new System.Drawing.Point(0, 16);
            this.panelPresentationMode.Name = "panelPresentationMode";
            this.panelPresentationMode.Size = new System.Drawing.Size(464, 64);
            this.panelPresentationMode.TabIndex = 17;
            // 
            // groupBoxPresentationMode
            // 
            this.groupBoxPresentationMode.Controls.Add(this.checkBoxPresentationMode);
            this.groupBoxPresentationMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPresentationMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxPresentationMode.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPresentationMode.Name = "groupBoxPresentationMode";
            this.groupBoxPresentationMode.Size = new System.Drawing.Size(464, 64);
            this.groupBoxPresentationMode.TabIndex = 18;
            this.groupBoxPresentationMode.TabStop = false;
            this.groupBoxPresentationMode.Text = "Presentation Mode";
            // 
            // checkBoxPresentationMode
            // 
            this.checkBoxPresentationMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxPresentationMode.Location = new System.Drawing.Point(6, 22);
            this.checkBoxPresentationMode.Name = "checkBoxPresentationMode";
            this.checkBoxPresentationMode.Size = new System.Drawing.Size(200, 24);
            this.checkBoxPresentationMode.TabIndex = 0;
            this.checkBoxPresentationMode.Text = "Enabled";
            this.checkBoxPresentationMode.CheckedChanged += new System.EventHandler(this.checkBoxPresentationMode_CheckedChanged);
            // 
            // panelVVAction
            // 
            this.panelVVAction.Controls.Add(this.groupBoxValidationFailureAction);
            this.panelVVAction.Controls.Add(this.groupBoxVerificationFailureAction);
            this.panelVVAction.Location = new System.Drawing.Point(0, 296);
            this.panelVVAction.Name = "panelVVAction";
            this.panelVVAction.Size = new System.Drawing.Size(464, 176);
            this.panelVVAction.TabIndex = 19;
            this.systemSettingsInput.Name = "systemSettingsInput";
            // 
            // groupBoxValidationFailureAction
            // 
            this.groupBoxValidationFailureAction.Controls.Add(this.labelValidationLedColor);
            this.groupBoxValidationFailureAction.Controls.Add(this.labelValidationBeepNo);
            this.groupBoxValidationFailureAction.Controls.Add(this.labelValidationBeepTone);
            this.groupBoxValidationFailureAction.Controls.Add(this.comboBoxValidationLedColor);
            this.groupBoxValidationFailureAction.Controls.Add(this.comboBoxValidationBeepNo);
            this.groupBoxValidationFailureAction.Controls.Add(this.comboBoxValidationBeepTone);
            this.groupBoxValidationFailureAction.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxValidationFailureAction.Location = new System.Drawing.Point(0, 0);
            this.groupBoxValidationFailureAction.Name = "groupBoxValidationFailureAction";
            this.groupBoxValidationFailureAction.Size = new System.Drawing.Size(464, 88);
            this.groupBoxValidationFailureAction.TabIndex = 16;
            this.groupBoxValidationFailureAction.TabStop = false;
            this.groupBoxValidationFailureAction.Text = "No-read Action";
            // 
            // labelValidationLedColor
            // 
            this.labelValidationLedColor.Location = new System.Drawing.Point(248, 24);
            this.labelValidationLedColor.Name = "labelValidationLedColor";
            this.labelValidationLedColor.Size = new System.Drawing.Size(118, 24);
            this.labelValidationLedColor.TabIndex = 21;
            this.labelValidationLedColor.Text = "LED color";
            // 
            // labelValidationBeepNo
            // 
            this.labelValidationBeepNo.Location = new System.Drawing.Point(6, 56);
            this.labelValidationBeepNo.Name = "labelValidationBeepNo";
            this.labelValidationBeepNo.Size = new System.Drawing.Size(140, 24);
            this.labelValidationBeepNo.TabIndex = 20;
            this.labelValidationBeepNo.Text = "Number of tones";
            // 
            // labelValidationBeepTone
            // 
            this.labelValidationBeepTone.Location = new System.Drawing.Point(6, 24);
            this.labelValidationBeepTone.Name = "labelValidationBeepTone";
            this.labelValidationBeepTone.Size = new System.Drawing.Size(143, 24);
            this.labelValidationBeepTone.TabIndex = 19;
            this.labelValidationBeepTone.Text = "Sound level";
            // 
            // comboBoxValidationLedColor
            // 
            this.comboBoxValidationLedColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValidationLedColor.Location = new System.Drawing.Point(372, 24);
            this.comboBoxValidationLedColor.Name = "comboBoxValidationLedColor";
            this.comboBoxValidationLedColor.Size = new System.Drawing.Size(80, 24);
            this.comboBoxValidationLedColor.TabIndex = 10;
            this.comboBoxValidationLedColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxValidationLedColor_SelectedIndexChanged);
            // 
            // comboBoxValidationBeepNo
            // 
            this.comboBoxValidationBeepNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValidationBeepNo.Location = new System.Drawing.Point(152, 56);
            this.comboBoxValidationBeepNo.Name = "comboBoxValidationBeepNo";
            this.comboBoxValidationBeepNo.Size = new System.Drawing.Size(80, 24);
            this.comboBoxValidationBeepNo.TabIndex = 9;
            this.comboBoxValidationBeepNo.SelectedIndexChanged += new System.EventHandler(this.comboBoxValidationBeepNo_SelectedIndexChanged);
            // 
            // comboBoxValidationBeepTone
            // 
            this.comboBoxValidationBeepTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValidationBeepTone.Location = new System.Drawing.Point(152, 24);
            this.comboBoxValidationBeepTone.Name = "comboBoxValidationBeepTone";
            this.comboBoxValidationBeepTone.Size = new System.Drawing.Size(80, 24);
            this.comboBoxValidationBeepTone.TabIndex = 8;
            this.comboBoxValidationBeepTone.SelectedIndexChanged += new System.EventHandler(this.comboBoxValidationBeepTone_SelectedIndexChanged);
            // 
            // groupBoxVerificationFailureAction
            // 
            this.groupBoxVerificationFailureAction.Controls.Add(this.labelVerificationLedColor);
            this.groupBoxVerificationFailureAction.Controls.Add(this.labelVerificationBeepNo);
            this.groupBoxVerificationFailureAction.Controls.Add(this.labelVerificationBeepTone);
            this.groupBoxVerificationFailureAction.Controls.Add(this.comboBoxVerificationLedColor);
            this.groupBoxVerificationFailureAction.Controls.Add(this.comboBoxVerificationBeepNo);
            this.groupBoxVerificationFailureAction.Controls.Add(this.comboBoxVerificationBeepTone);
            this.groupBoxVerificationFailureAction.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxVerificationFailureAction.Location = new System.Drawing.Point(0, 88);
            this.groupBoxVerificationFailureAction.Name = "groupBoxVerificationFailureAction";
            this.groupBoxVerificationFailureAction.Size = new System.Drawing.Size(464, 88);
            this.groupBoxVerificationFailureAction.TabIndex = 15;
            this.groupBoxVerificationFailureAction.TabStop = false;
            this.groupBoxVerificationFailureAction.Text = "Read Action";
            this.groupBoxVerificationFailureAction.Visible = false;
            // 
            // labelVerificationLedColor
            // 
            this.labelVerificationLedColor.Location = new System.Drawing.Point(248, 24);
            this.labelVerificationLedColor.Name = "labelVerificationLedColor";
            this.labelVerificationLedColor.Size = new System.Drawing.Size(118, 24);
            this.labelVerificationLedColor.TabIndex = 16;
            this.labelVerificationLedColor.Text = "LED color";
            // 
            // labelVerificationBeepNo
            // 
            this.labelVerificationBeepNo.Location = new System.Drawing.Point(6, 56);
            this.labelVerificationBeepNo.Name = "labelVerificationBeepNo";
            this.labelVerificationBeepNo.Size = new System.Drawing.Size(143, 24);
            this.labelVerificationBeepNo.TabIndex = 15;
            this.labelVerificationBeepNo.Text = "Number of tones";
            // 
            // labelVerificationBeepTone
            // 
            this.labelVerificationBeepTone.Location = new System.Drawing.Point(6, 24);
            this.labelVerificationBeepTone.Name = "labelVerificationBeepTone";
            this.labelVerificationBeepTone.Size = new System.Drawing.Size(143, 24);
            this.labelVerificationBeepTone.TabIndex = 14;
            this.labelVerificationBeepTone.Text = "Sound level";
            // 
            // comboBoxVerificationLedColor
            // 
            this.comboBoxVerificationLedColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVerificationLedColor.Location = new System.Drawing.Point(372, 24);
            this.comboBoxVerificationLedColor.Name = "comboBoxVerificationLedColor";
            this.comboBoxVerificationLedColor.Size = new System.Drawing.Size(80, 24);
            this.comboBoxVerificationLedColor.TabIndex = 13;
            this.comboBoxVerificationLedColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxVerificationLedColor_SelectedIndexChanged);
            // 
            // comboBoxVerificationBeepNo
            // 
            this.comboBoxVerificationBeepNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVerificationBeepNo.Location = new System.Drawing.Point(152, 56);
            this.comboBoxVerificationBeepNo.Name = "comboBoxVerificationBeepNo";
            this.comboBoxVerificationBeepNo.Size = new System.Drawing.Size(80, 24);
            this.comboBoxVerificationBeepNo.TabIndex = 12;
            this.comboBoxVerificationBeepNo.SelectedIndexChanged += new System.EventHandler(this.comboBoxVerificationBeepNo_SelectedIndexChanged);
            // 
            // comboBoxVerificationBeepTone
            // 
            this.comboBoxVerificationBeepTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVerificationBeepTone.Location = new System.Drawing.Point(152, 24);
            this.comboBoxVerificationBeepTone.Name = "comboBoxVerificationBeepTone";
            this.comboBoxVerificationBeepTone.Size = new System.Drawing.Size(80, 24);
            this.comboBoxVerificationBeepTone.TabIndex = 11;
            this.comboBoxVerificationBeepTone.SelectedIndexChanged += new System.EventHandler(this.comboBoxVerificationBeepTone_SelectedIndexChanged);
            // 
            // SystemSettingsPane
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "SystemSettingsPane";
            this.Size = new System.Drawing.Size(464, 488);
            this.VisibleChanged += new System.EventHandler(this.SystemSettingsPane_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SystemSettingsPane_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelAction.ResumeLayout(false);
            this.groupBoxBadReadIndicators.ResumeLayout(false);
            this.groupBoxBadReadIndicators.PerformLayout();
            this.groupBoxGoodReadIndicators.ResumeLayout(false);
            this.groupBoxGoodReadIndicators.PerformLayout();
            this.panelPresentationMode.ResumeLayout(false);
            this.groupBoxPresentationMode.ResumeLayout(false);
            this.panelVVAction.ResumeLayout(false);
            this.groupBoxValidationFailureAction.ResumeLayout(false);
            this.groupBoxVerificationFailureAction.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        #endregion


        #region Initialization
        /// <summary>
        /// This method initializes the pane before use
        /// </summary>
        private void Init()
        {
            // Emptied so that a repeat Init does not keep parameters from an earlier setup. Every
            // lookup below adds its result here, null included, and SubscribeDependentParams skips
            // the nulls.
            this.mContentParameters.Clear();

            // pick the pane's English name by device type
            if (((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"] == null)
            {
                // With no DeviceID entry the default English name is kept.
                this.Name = Resources.UIResources.GetString("SystemSettingsPaneNameEnglish");
            }
            else if (((DisplayParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("14"))
            {
                // The device id is compared as a string: "14" and "19" each select their own
                // English name resource, and any other value falls back to the default.
                this.Name = Resources.UIResources.GetString("SystemSettingsPaneNameEnglishForDM100");
            }
            else if (((DisplayParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("19"))
            {
                this.Name = Resources.UIResources.GetString("SystemSettingsPaneNameEnglishForDM700");
            }
            else
            {
                this.Name = Resources.UIResources.GetString("SystemSettingsPaneNameEnglish");
            }
            
            

            //presentation mode
            this.presentationModeParameter = (BooleanParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[presentationModePathId];
            // Casting null gives null, so an absent path reaches the null check below with no
            // exception. A node of a different type would make the cast throw
            // InvalidCastException.
            this.mContentParameters.Add(this.presentationModeParameter);

            if (this.presentationModeParameter == null)
            {
                // Hiding the whole panel rather than only the check box is what the Layout handler
                // checks to move the other panels up.
                this.panelPresentationMode.Visible = false;
            }
            else
            {
                this.panelPresentationMode.Visible = true;
                // If this changes Checked, CheckedChanged fires and writes the same value back
                // into the parameter; that happens before this pane subscribes to ValueChanged on
                // the next line.
                this.checkBoxPresentationMode.Checked = this.presentationModeParameter.Value;
                this.presentationModeParameter.ValueChanged += new ParameterValueChangedHandler(this.presentationModeParameter_ValueChanged);
            }

            // Each flag starts true and is cleared by any parameter found in its group; a flag
            // that stays true hides that group box as a whole.
            bool isAllGoodParamsNotPresent = true;
            bool isAllBadParamsNotPresent = true;
            bool isAllValidationParamsNotPresent = true;
            bool isAllVerificationParamsNotPresent = true;

            // good mode beep tone
            this.goodBeepToneParameter = (EnumerationParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[goodReadBeepTonePathId];
            this.mContentParameters.Add(this.goodBeepToneParameter);

            if (this.goodBeepToneParameter == null)
            {
                this.labelGoodBeepTone.Visible = false;
                this.comboBoxGoodBeepTone.Visible = false;
            }
            else
            {
                this.labelGoodBeepTone.Visible = true;
                this.comboBoxGoodBeepTone.Visible = true;
                // The combo is filled before the ValueChanged handler is attached, so the initial
                // selection does not call back into this pane.
                PaneUtils.InitEnumerationCombo(this.comboBoxGoodBeepTone, this.goodBeepToneParameter);
                isAllGoodParamsNotPresent = false;

                this.goodBeepToneParameter.ValueChanged += new ParameterValueChangedHandler(this.goodBeepToneParameter_ValueChanged);

            }

            // good mode beep number
            this.goodBeepNumParameter = (IntegerParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[goodReadBeepNumberPathId];
            this.mContentParameters.Add(this.goodBeepNumParameter);

            if (this.goodBeepNumParameter == null)
            {
                this.labelGoodBeepNo.Visible = false;
                this.comboBoxGoodNumBeeps.Visible = false;
            }
            else
            {
                this.labelGoodBeepNo.Visible = true;
                this.comboBoxGoodNumBeeps.Visible = true;
                //fill combo
                this.comboBoxGoodNumBeeps.Items.Clear();
                // One item is added per integer from Min to Max inclusive; with Min 1 and Max 5
                // the items are 1, 2, 3, 4 and 5.
                for (int i = this.goodBeepNumParameter.Min; i <= this.goodBeepNumParameter.Max; i++)
                {
                    this.comboBoxGoodNumBeeps.Items.Add(i);
                }
                // IndexOf compares with Equals, so in the example a Value of 3 is found at index
                // 2.
                int index = this.comboBoxGoodNumBeeps.Items.IndexOf(this.goodBeepNumParameter.Value);
                if (index >= 0)
                {
                    this.comboBoxGoodNumBeeps.SelectedIndex = index;
                }
                else
                {
                    // A value outside Min to Max falls back to index 0, the Min item. Items.Clear
                    // left no selection, so this assignment raises SelectedIndexChanged, whose
                    // handler writes that Min into the parameter; in the example a stored 7
                    // becomes 1.
                    this.comboBoxGoodNumBeeps.SelectedIndex = 0;
                }
                isAllGoodParamsNotPresent = false;
                // Subscribed only after the combo is filled and selected, so the write-back above
                // is not echoed into this pane.
                this.goodBeepNumParameter.ValueChanged += new ParameterValueChangedHandler(this.goodBeepNumParameter_ValueChanged);
            }

            // good mode led color
            this.goodColorParameter = (EnumerationParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[goodReadLedColorPathId];
            this.mContentParameters.Add(this.goodColorParameter);

            if (this.goodColorParameter == null)
            {
                this.labelGoodLedColor.Visible = false;
                this.comboBoxGoodLEDColor.Visible = false;
                
            }
            else
            {
                this.labelGoodLedColor.Visible = true;
                this.comboBoxGoodLEDColor.Visible = true;
                PaneUtils.InitEnumerationCombo(this.comboBoxGoodLEDColor, this.goodColorParameter);
                isAllGoodParamsNotPresent = false;

                this.goodColorParameter.ValueChanged += new ParameterValueChangedHandler(this.goodColorParameter_ValueChanged);
            }

            // good mode vibration
            this.goodVibrationParameter = (BooleanParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[goodVibrationPathId];
            this.mContentParameters.Add(this.goodVibrationParameter);

            if (this.goodVibrationParameter == null)
            {
                this.checkBoxEnableVibration.Visible = false;
            }
            else
            {
                this.checkBoxEnableVibration.Visible = true;
                this.checkBoxEnableVibration.Checked = this.goodVibrationParameter.Value;
                isAllGoodParamsNotPresent = false;

                this.goodVibrationParameter.ValueChanged += new ParameterValueChangedHandler(this.goodVibrationParameter_ValueChanged);
            }

            // The group shows if at least one of tone, count, color or vibration was found.
            if (isAllGoodParamsNotPresent)
            {
                this.groupBoxGoodReadIndicators.Visible = false;
            }
            else
            {
                this.groupBoxGoodReadIndicators.Visible = true;
            }




        // bad mode beep tone
            this.badBeepToneParameter = (EnumerationParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[badReadBeepTonePathId];
            // The bad-read block repeats the good-read pattern, using the bad-read controls and
            // flag.
            this.mContentParameters.Add(this.badBeepToneParameter);

            if (this.badBeepToneParameter == null)
            {
                this.labelBadBeepTone.Visible = false;
                this.comboBoxBadBeepTone.Visible = false;
            }
            else
            {
                this.labelBadBeepTone.Visible = true;
                this.comboBoxBadBeepTone.Visible = true;
                PaneUtils.InitEnumerationCombo(this.comboBoxBadBeepTone, this.badBeepToneParameter);
                isAllBadParamsNotPresent = false;

                this.badBeepToneParameter.ValueChanged += new ParameterValueChangedHandler(this.badBeepToneParameter_ValueChanged);

            }

            // bad mode beep number
            this.badBeepNumParameter = (IntegerParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[badReadBeepNumberPathId];
            this.mContentParameters.Add(this.badBeepNumParameter);

            if (this.badBeepNumParameter == null)
            {
                this.labelBadBeepNo.Visible = false;
                this.comboBoxBadNumBeeps.Visible = false;
            }
            else
            {
                this.labelBadBeepNo.Visible = true;
                this.comboBoxBadNumBeeps.Visible = true;
                //fill combo
                this.comboBoxBadNumBeeps.Items.Clear();
                for (int i = this.badBeepNumParameter.Min; i <= this.badBeepNumParameter.Max; i++)
                {
                    this.comboBoxBadNumBeeps.Items.Add(i);
                }
                // Same lookup and index 0 fallback as the good-read count; a value outside the
                // range is written back as Min through SelectedIndexChanged.
                int index = this.comboBoxBadNumBeeps.Items.IndexOf(this.badBeepNumParameter.Value);
                if (index >= 0)
                {
                    this.comboBoxBadNumBeeps.SelectedIndex = index;
                }
                else
                {
                    this.comboBoxBadNumBeeps.SelectedIndex = 0;
                }
                isAllBadParamsNotPresent = false;
                this.badBeepNumParameter.ValueChanged += new ParameterValueChangedHandler(this.badBeepNumParameter_ValueChanged);
            }

            // bad mode led color
            this.badColorParameter = (EnumerationParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[badReadLedColorPathId];
            this.mContentParameters.Add(this.badColorParameter);

            if (this.badColorParameter == null)
            {
                this.labelBadLedColor.Visible = false;
                this.comboBoxBadLedColor.Visible = false;
            }
            else
            {
                this.labelBadLedColor.Visible = true;
                this.comboBoxBadLedColor.Visible = true;
                PaneUtils.InitEnumerationCombo(this.comboBoxBadLedColor, this.badColorParameter);
                isAllBadParamsNotPresent = false;

                this.badColorParameter.ValueChanged += new ParameterValueChangedHandler(this.badColorParameter_ValueChanged);
            }

            // The error code lives under the protocol tree rather than the output tree, but it is
            // shown in the bad-read group and counts toward that group's flag.
            this.errorCodeParameter = (TextParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[errorCodePathId];
            this.mContentParameters.Add(this.errorCodeParameter);

            if (this.errorCodeParameter == null)
            {
                this.labelNoRead.Visible = false;
                this.textBoxNoRead.Visible = false;

                // This is the only parameter whose absence is logged as a warning; the others are
                // hidden without a message.
                Utils.Debug.print(this, ((int)Utils.Debug.Levels.Warn), "Error Code parameter not present for Setup");
            }
            else
            {
                this.labelNoRead.Visible = true;
                this.textBoxNoRead.Visible = true;
                // MaxLength follows the parameter's Length, so typing stops at that limit. Text
                // set in code, as on the next line, is not cut by MaxLength.
                textBoxNoRead.MaxLength = this.errorCodeParameter.Length;
                textBoxNoRead.Text = errorCodeParameter.Value;
                // The output string alone keeps the bad-read group visible, even if no beep or LED
                // parameter exists.
                isAllBadParamsNotPresent = false;
                this.errorCodeParameter.ValueChanged += new ParameterValueChangedHandler(this.errorCodeParameter_ValueChanged);
            }

            // The group shows if any of tone, count, color or the output string was found.
            if (isAllBadParamsNotPresent)
            {
                this.groupBoxBadReadIndicators.Visible = false;
            }
            else
            {
                this.groupBoxBadReadIndicators.Visible = true;
            }

            // validation mode beep tone
            this.validationBeepToneParameter = (EnumerationParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[validationBeepTonePathId];
            // The validation failure block repeats the same pattern with its own controls and
            // flag.
            this.mContentParameters.Add(this.validationBeepToneParameter);

            if (this.validationBeepToneParameter == null)
            {
                this.labelValidationBeepTone.Visible = false;
                this.comboBoxValidationBeepTone.Visible = false;
            }
            else
            {
                this.labelValidationBeepTone.Visible = true;
                this.comboBoxValidationBeepTone.Visible = true;
                PaneUtils.InitEnumerationCombo(this.comboBoxValidationBeepTone, this.validationBeepToneParameter);
                isAllValidationParamsNotPresent = false;

                this.validationBeepToneParameter.ValueChanged += new ParameterValueChangedHandler(this.validationBeepToneParameter_ValueChanged);

            }

            // validation mode beep number
            this.validationBeepNumParameter = (IntegerParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[validationBeepNumberPathId];
            this.mContentParameters.Add(this.validationBeepNumParameter);

            if (this.validationBeepNumParameter == null)
            {
                this.labelValidationBeepNo.Visible = false;
                this.comboBoxValidationBeepNo.Visible = false;
            }
            else
            {
                this.labelValidationBeepNo.Visible = true;
                this.comboBoxValidationBeepNo.Visible = true;
                //fill combo
                this.comboBoxValidationBeepNo.Items.Clear();
                for (int i = this.validationBeepNumParameter.Min; i <= this.validationBeepNumParameter.Max; i++)
                {
                    this.comboBoxValidationBeepNo.Items.Add(i);
                }
                // Out-of-range values again fall back to index 0 and are written back as Min.
                int index = this.comboBoxValidationBeepNo.Items.IndexOf(this.validationBeepNumParameter.Value);
                if (index >= 0)
                {
                    this.comboBoxValidationBeepNo.SelectedIndex = index;
                }
                else
                {
                    this.comboBoxValidationBeepNo.SelectedIndex = 0;
                }
                isAllValidationParamsNotPresent = false;
                this.validationBeepNumParameter.ValueChanged += new ParameterValueChangedHandler(this.validationBeepNumParameter_ValueChanged);
            }

            // validation mode led color
            this.validationColorParameter = (EnumerationParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[validationLedColorPathId];
            this.mContentParameters.Add(this.validationColorParameter);

            if (this.validationColorParameter == null)
            {
                this.labelValidationLedColor.Visible = false;
                this.comboBoxValidationLedColor.Visible = false;

            }
            else
            {
                this.labelValidationLedColor.Visible = true;
                this.comboBoxValidationLedColor.Visible = true;
                PaneUtils.InitEnumerationCombo(this.comboBoxValidationLedColor, this.validationColorParameter);
                isAllValidationParamsNotPresent = false;

                this.validationColorParameter.ValueChanged += new ParameterValueChangedHandler(this.validationColorParameter_ValueChanged);
            }

            // Unlike the designer's start state, either failure group may be shown or hidden here
            // depending only on the lookups.
            if (isAllValidationParamsNotPresent)
            {
                this.groupBoxValidationFailureAction.Visible = false;
            }
            else
            {
                this.groupBoxValidationFailureAction.Visible = true;
            }


            // verification mode beep tone
            this.verificationBeepToneParameter = (EnumerationParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[verificationBeepTonePathId];
            // The verification failure block repeats the pattern once more.
            this.mContentParameters.Add(this.verificationBeepToneParameter);

            if (this.verificationBeepToneParameter == null)
            {
                this.labelVerificationBeepTone.Visible = false;
                this.comboBoxVerificationBeepTone.Visible = false;
            }
            else
            {
                this.labelVerificationBeepTone.Visible = true;
                this.comboBoxVerificationBeepTone.Visible = true;
                PaneUtils.InitEnumerationCombo(this.comboBoxVerificationBeepTone, this.verificationBeepToneParameter);
                isAllVerificationParamsNotPresent = false;

                this.verificationBeepToneParameter.ValueChanged += new ParameterValueChangedHandler(this.verificationBeepToneParameter_ValueChanged);

            }

            // verification mode beep number
            this.verificationBeepNumParameter = (IntegerParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[verificationBeepNumberPathId];
            this.mContentParameters.Add(this.verificationBeepNumParameter);

            if (this.verificationBeepNumParameter == null)
            {
                this.labelVerificationBeepNo.Visible = false;
                this.comboBoxVerificationBeepNo.Visible = false;
            }
            else
            {
                this.labelVerificationBeepNo.Visible = true;
                this.comboBoxVerificationBeepNo.Visible = true;
                //fill combo
                this.comboBoxVerificationBeepNo.Items.Clear();
                for (int i = this.verificationBeepNumParameter.Min; i <= this.verificationBeepNumParameter.Max; i++)
                {
                    this.comboBoxVerificationBeepNo.Items.Add(i);
                }
                // Same fallback to the Min item as the other count combos.
                int index = this.comboBoxVerificationBeepNo.Items.IndexOf(this.verificationBeepNumParameter.Value);
                if (index >= 0)
                {
                    this.comboBoxVerificationBeepNo.SelectedIndex = index;
                }
                else
                {
                    this.comboBoxVerificationBeepNo.SelectedIndex = 0;
                }
                isAllVerificationParamsNotPresent = false;
                this.verificationBeepNumParameter.ValueChanged += new ParameterValueChangedHandler(this.verificationBeepNumParameter_ValueChanged);
            }

            // verification mode led color
            this.verificationColorParameter = (EnumerationParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[verificationLedColorPathId];
            this.mContentParameters.Add(this.verificationColorParameter);

            if (this.verificationColorParameter == null)
            {
                this.labelVerificationLedColor.Visible = false;
                this.comboBoxVerificationLedColor.Visible = false;

            }
            else
            {
                this.labelVerificationLedColor.Visible = true;
                this.comboBoxVerificationLedColor.Visible = true;
                PaneUtils.InitEnumerationCombo(this.comboBoxVerificationLedColor, this.verificationColorParameter);
                isAllVerificationParamsNotPresent = false;

                this.verificationColorParameter.ValueChanged += new ParameterValueChangedHandler(this.verificationColorParameter_ValueChanged);
            }

            // This can show the verification group even though the designer starts it hidden.
            if (isAllVerificationParamsNotPresent)
            {
                this.groupBoxVerificationFailureAction.Visible = false;
            }
            else
            {
                this.groupBoxVerificationFailureAction.Visible = true;
            }


            // The child control is bound to the same manager before the dependency subscriptions
            // are made.
            this.systemSettingsInput.Init(this.mManager);

            // This must come after all lookups, since it walks mContentParameters and ends by
            // evaluating Show and State for every field set above.
            this.SubscribeDependentParams();
        }

        /// <summary>
        /// Set up the forms design elements based off the active parameters
        /// </summary>
        private void SubscribeDependentParams()
        {
            // For each found parameter, ExpressionDependsOn fills one collection from its Show and
            // from its State expression, and this pane subscribes to every parameter collected.
            foreach (ContentParameter parm in this.mContentParameters)
            {
                if (parm != null)
                {
                    ContentParameterCollection paramsDependentOnMe = new ContentParameterCollection();
                    this.mManager.ExpressionDependsOn(parm.Show, parm, paramsDependentOnMe);
                    this.mManager.ExpressionDependsOn(parm.State, parm, paramsDependentOnMe);
                    foreach (ContentParameter p in paramsDependentOnMe.ToArray())
                    {
                        if (p != null)
                        {
                            // Any change in one of these re-runs the whole visibility and enable
                            // pass for all groups, not only the part for the parameter whose
                            // expression refers to it.
                            p.ValueChanged += new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }

            // One direct call applies the first Show and State results, since no ValueChanged has
            // fired yet; the pane is passed as the sender and nothing in the handler reads it.
            this.paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// This method does the opposite of Init.  It uninitializes the pane.
        /// </summary>
        private void UnInit()
        {

            // Removing with a newly built delegate works because delegate equality compares target
            // and method. Each field is checked because Init leaves the absent parameters null.
            if (this.presentationModeParameter != null)
            {
                this.presentationModeParameter.ValueChanged -= new ParameterValueChangedHandler(this.presentationModeParameter_ValueChanged);
            }
            
            if (this.goodBeepToneParameter != null)
            {
                this.goodBeepToneParameter.ValueChanged -= new ParameterValueChangedHandler(this.goodBeepToneParameter_ValueChanged);
            }
            if (this.goodBeepNumParameter != null)
            {
                this.goodBeepNumParameter.ValueChanged -= new ParameterValueChangedHandler(this.goodBeepNumParameter_ValueChanged);
            }
            if (this.goodColorParameter != null)
            {
                this.goodColorParameter.ValueChanged -= new ParameterValueChangedHandler(this.goodColorParameter_ValueChanged);
            }
            if (this.badBeepToneParameter != null)
            {                
                this.badBeepToneParameter.ValueChanged -= new ParameterValueChangedHandler(this.badBeepToneParameter_ValueChanged);
            }
            if (this.badBeepNumParameter != null)
            {
                this.badBeepNumParameter.ValueChanged -= new ParameterValueChangedHandler(this.badBeepNumParameter_ValueChanged);
            }
            if (this.badColorParameter != null)
            {
                this.badColorParameter.ValueChanged -= new ParameterValueChangedHandler(this.badColorParameter_ValueChanged);
            }
            if (this.errorCodeParameter != null)
            {
                this.errorCodeParameter.ValueChanged -= new ParameterValueChangedHandler(this.errorCodeParameter_ValueChanged);
            }

            if (this.validationBeepToneParameter != null)
            {
                this.validationBeepToneParameter.ValueChanged -= new ParameterValueChangedHandler(this.validationBeepToneParameter_ValueChanged);
            }
            if (this.validationBeepNumParameter != null)
            {
                this.validationBeepNumParameter.ValueChanged -= new ParameterValueChangedHandler(this.validationBeepNumParameter_ValueChanged);
            }
            if (this.validationColorParameter != null)
            {
                this.validationColorParameter.ValueChanged -= new ParameterValueChangedHandler(this.validationColorParameter_ValueChanged);
            }

            if (this.verificationBeepToneParameter != null)
            {
                this.verificationBeepToneParameter.ValueChanged -= new ParameterValueChangedHandler(this.verificationBeepToneParameter_ValueChanged);
            }
            if (this.verificationBeepNumParameter != null)
            {
                this.verificationBeepNumParameter.ValueChanged -= new ParameterValueChangedHandler(this.verificationBeepNumParameter_ValueChanged);
            }
            if (this.verificationColorParameter != null)
            {
                this.verificationColorParameter.ValueChanged -= new ParameterValueChangedHandler(this.verificationColorParameter_ValueChanged);
            }

            if (this.goodVibrationParameter != null)
            {
                this.goodVibrationParameter.ValueChanged -= new ParameterValueChangedHandler(this.goodVibrationParameter_ValueChanged);
            }

            // The child control is released before the dependency handlers are removed.
            this.systemSettingsInput.UnInit();

            // This runs while mManager is still set, because the dependency lists are recomputed
            // through it.
            this.UnSubscribeDependentParams();
        }

        /// <summary>
        /// Stop listening to the parameters the shown parameters depend on
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            // The collections are rebuilt rather than stored, so every handler is removed only if
            // ExpressionDependsOn returns the same parameters as it did during subscription.
            foreach (ContentParameter parm in this.mContentParameters)
            {
                if (parm != null)
                {
                    ContentParameterCollection paramsDependentOnMe = new ContentParameterCollection();
                    this.mManager.ExpressionDependsOn(parm.Show, parm, paramsDependentOnMe);
                    this.mManager.ExpressionDependsOn(parm.State, parm, paramsDependentOnMe);
                    foreach (ContentParameter p in paramsDependentOnMe.ToArray())
                    {
                        if (p != null)
                        {
                            p.ValueChanged -= new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }        
        #endregion
        
        #region EDITMENUITEM METHODS
        /// <summary>
        /// Cut method to support the Edit Menu Cut Option.  It is used
        /// when the no-read TextBox has text selected in this pane.
        /// </summary>
        [ReadOnly(true),
        Browsable(false),
        Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override void Cut()
        {
            // This acts only while the pane is shown and only on the no-read box; with no
            // selection nothing is cut.
            if (!this.Visible) return;
            if (this.textBoxNoRead.SelectionLength > 0)
                this.textBoxNoRead.Cut();
        }

        /// <summary>
        /// Copy method to support the Edit Menu Copy Option.  It is used
        /// when the no-read TextBox has text selected in this pane.
        /// </summary>
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."),
        Browsable(false),
        ReadOnly(true)]
        public override void Copy()
        {
            // Copy follows the same rules as Cut: the pane must be visible and the no-read box
            // must have a selection.
            if (!this.Visible) return;
            if (this.textBoxNoRead.SelectionLength > 0)
                this.textBoxNoRead.Copy();
        }

        /// <summary>
        /// Paste method to support the Edit Menu Paste Option.  It is used
        /// when the no-read TextBox has focus in this pane.
        /// </summary>
        [ReadOnly(true),
        Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."),
        Browsable(false)]
        public override void Paste()
        {
            if (!this.Visible) return;
            // Pastes only when the clipboard holds text and the no-read box has focus; pasted text
            // reaches the parameter later by Enter, Leave or hiding the pane.
            if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text)
                && textBoxNoRead.Focused)
            {
                this.textBoxNoRead.Paste();
            }
        }
        #endregion




        // the system setting indicators event methods
        private void checkBoxPresentationMode_CheckedChanged(object sender, EventArgs e)
		{
            // If the parameter then raises ValueChanged, its handler sets Checked to the value it
            // already has; CheckBox raises CheckedChanged only on a real change, so the round trip
            // stops there.
            this.presentationModeParameter.Value = this.checkBoxPresentationMode.Checked;
		}
		// good read
		private void comboBoxGoodBeepTone_SelectedIndexChanged(object sender, EventArgs e)
		{
            // update the changes to the datamodel
            this.goodBeepToneParameter.Value = (int)this.goodBeepToneParameter.ItemLocalizedToVal[this.comboBoxGoodBeepTone.SelectedItem];
		}
        /// <summary>
        /// Items hold the integers added in Init, so the selected item unboxes straight to the new
        /// count; for example index 2 of items 1 to 5 writes 3.
        /// </summary>
        private void comboBoxGoodNumBeeps_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.comboBoxGoodNumBeeps.SelectedIndex;

            this.goodBeepNumParameter.Value = (int)this.comboBoxGoodNumBeeps.Items[index];
        }
        /// <summary>
        /// ItemLocalizedToVal turns the selected localized string back into the stored enumeration
        /// value, which is cast to int; the beep tone handler above works the same way.
        /// </summary>
        private void comboBoxGoodLEDColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.goodColorParameter.Value = (int)this.goodColorParameter.ItemLocalizedToVal[this.comboBoxGoodLEDColor.SelectedItem];
        }
		
		// bad read
        private void comboBoxBadBeepTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // update the changes to the datamodel
            this.badBeepToneParameter.Value = (int)this.badBeepToneParameter.ItemLocalizedToVal[this.comboBoxBadBeepTone.SelectedItem];
        }
		/// <summary>
		/// Same unboxing as the good-read count handler, applied to the bad-read combo.
		/// </summary>
		private void comboBoxBadNumBeeps_SelectedIndexChanged(object sender, EventArgs e)
		{
            int index = this.comboBoxBadNumBeeps.SelectedIndex;

            this.badBeepNumParameter.Value = (int)this.comboBoxBadNumBeeps.Items[index];
		}
        /// <summary>
        /// The localized entry is converted back to the enumeration value, as in the other LED
        /// color handlers.
        /// </summary>
        private void comboBoxBadLedColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.badColorParameter.Value = (int)this.badColorParameter.ItemLocalizedToVal[this.comboBoxBadLedColor.SelectedItem];
        }

        /// <summary>
        /// Commits the typed text when focus leaves the box. This, the Enter key and hiding the
        /// pane are the only ways typed text reaches the parameter.
        /// </summary>
        private void textBoxNoRead_Leave(object sender, EventArgs e)
        {
            this.errorCodeParameter.Value = this.textBoxNoRead.Text;
        }
        private void textBoxNoRead_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys only edit the box. Enter commits without moving focus, so a later Leave
            // writes the same text again.
            if (e.KeyCode == Keys.Enter)
                this.errorCodeParameter.Value = this.textBoxNoRead.Text;
        }

        #region Control Events
        /// <summary>
        /// The position of the form objects is determined by the value of the
        /// parameters that show up in the form.  If a particular parameter
        /// is not present, the controls do change visibility and do not get drawn.  
        /// To adjust, all the control positions have to change.  This event handler 
        /// determines where the controls should move by looking at which parameters 
        /// are present.
        /// </summary>
        private void SystemSettingsPane_Layout(object sender, LayoutEventArgs e)
        {
			// GetTitleBottom comes from the base pane, and panelBack starts 8 pixels below the
			// value it returns.
			int anchorVal = GetTitleBottom();

            this.panelBack.Location = new System.Drawing.Point(0, anchorVal + 8);
            int bottompoint;

            // Without presentation mode, panelAction sits at 16 and its 208 pixels end at 224,
            // where panelVVAction begins. With it, the 64-pixel presentation panel stays at 16 and
            // ends at 80, panelAction starts at 88, and panelVVAction at 88 + 208 = 296.
            if (!panelPresentationMode.Visible)
            {
                this.panelAction.Location = new System.Drawing.Point(0, 16);
                this.panelVVAction.Location = new System.Drawing.Point(0, 224);
            }
            else
            {
                this.panelAction.Location = new System.Drawing.Point(0, 64 + 24);
                this.panelVVAction.Location = new System.Drawing.Point(0, 296);
            }
            // The input control follows the 176-pixel panelVVAction: it starts at 224 + 176 = 400
            // without presentation mode and at 296 + 176 = 472 with it. Hidden group boxes inside
            // the panels do not change these offsets.
            this.systemSettingsInput.Location = new System.Drawing.Point(0, this.panelVVAction.Bottom);


            bottompoint = GetLargestBottomValue(this.panelBack);
            int rightpoint = GetLargestRightValue(this.panelBack);
            // Width is held at 464 while the height comes from GetLargestBottomValue over
            // panelBack; the pane itself is then sized the same way, so its height follows
            // wherever the input control ended up.
            this.panelBack.Size = new Size(464, bottompoint);

            bottompoint = GetLargestBottomValue(this);
            rightpoint = GetLargestRightValue(this);
            this.Size = new Size(464, bottompoint);
        }

        #endregion


        /// <summary>
        /// This is the dockstyle that the pane was designed to have
        /// </summary>
        [Category("Layout"),
        Browsable(true),
        Description("This is the dockstyle that the pane was designed to have")]
        public override DockStyle RecommendedDockStyle
        {
            // With DockStyle.None the host does not stretch the pane, so the size set by the
            // Layout handler applies.
            get { return DockStyle.None; }
        }

        /// <summary>
        /// Determines if the pane displays in Advanced or not advanced mode
        /// </summary>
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

        private bool mAdvanced;

        /// <summary>
        /// This is the name of the pane as it shold appear in the
        /// applications menu
        /// </summary>
        [Browsable(true),
        Category("Appearance"),
        Description("This is the name of the pane as it shold appear in the applications menu")]
        public override string MenuItemName
        {
            // SetLanguage refreshes this value after a language change.
            get { return this.mMenuItemName; }
        }

        /// <summary>
        /// This is the manager associated with the pane
        /// </summary>
        [Browsable(false),
        ReadOnly(true),
        Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override Cognex.GalnoRia.DataMan.UIBase.ManagerBase Manager
        {
            get { return this.mManager; }
            set
            {
                // A non-null manager is stored and Init binds the pane to its setup tree.
                if (value != null)
                {
                    this.mManager = value;
                    Init();
                }
                else
                {
                    //cleanup
                    if (this.mManager != null)
                    {
                        // Null unbinds through UnInit only when a manager was set before; mManager
                        // is kept, because UnInit recomputes the dependencies through it.
                        UnInit();
                    }
                }
            }
        }

        #region Parameter Events
        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void presentationModeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Sets Checked from the model; when this changes the check state, CheckedChanged
            // passes the same value back to the parameter.
            this.checkBoxPresentationMode.Checked = this.presentationModeParameter.Value;
        }
        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void goodBeepToneParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Val2ItemLocalized maps the stored value to its localized entry; assigning
            // SelectedItem raises SelectedIndexChanged only when the selection actually moves.
            this.comboBoxGoodBeepTone.SelectedItem = this.goodBeepToneParameter.Val2ItemLocalized[this.goodBeepToneParameter.Value];
        }
        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void goodBeepNumParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Same lookup as Init: a value that is not among the Min to Max items selects index 0,
            // and when that moves the selection, the Min item is written back through
            // SelectedIndexChanged.
            int index = this.comboBoxGoodNumBeeps.Items.IndexOf(this.goodBeepNumParameter.Value);
            if (index >= 0)
            {
                this.comboBoxGoodNumBeeps.SelectedIndex = index;
            }
            else
            {
                this.comboBoxGoodNumBeeps.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void goodColorParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Maps the stored LED color value to its localized entry, as for the beep tone.
            this.comboBoxGoodLEDColor.SelectedItem = this.goodColorParameter.Val2ItemLocalized[this.goodColorParameter.Value];
        }

        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void badBeepToneParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // The bad-read tone follows the same mapping as the good-read tone.
            this.comboBoxBadBeepTone.SelectedItem = this.badBeepToneParameter.Val2ItemLocalized[this.badBeepToneParameter.Value];
        }
        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void badBeepNumParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // A value outside the range selects the Min item, as for the good-read count.
            int index = this.comboBoxBadNumBeeps.Items.IndexOf(this.badBeepNumParameter.Value);
            if (index >= 0)
            {
                this.comboBoxBadNumBeeps.SelectedIndex = index;
            }
            else
            {
                this.comboBoxBadNumBeeps.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void badColorParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // The bad-read LED color follows the same mapping as the good-read one.
            this.comboBoxBadLedColor.SelectedItem = this.badColorParameter.Val2ItemLocalized[this.badColorParameter.Value];
        }

        private void errorCodeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Setting Text replaces any typing in the box that has not been committed with the
            // model's value.
            this.textBoxNoRead.Text = this.errorCodeParameter.Value;
        }

        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// For boolean parameters
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            //Presentation mode
            if (this.presentationModeParameter != null)
            {
                // Show drives Visible and State drives Enabled. Only the check box is changed;
                // panelPresentationMode keeps the visibility Init gave it, so the Layout
                // arrangement does not change.
                this.checkBoxPresentationMode.Visible = this.mManager.EvaluateExpression(this.presentationModeParameter.Show, presentationModeParameter);
                this.checkBoxPresentationMode.Enabled = this.mManager.EvaluateExpression(this.presentationModeParameter.State, presentationModeParameter);
            }

            //bad read
            if (this.badBeepToneParameter != null)
            {
                // The chained assignment gives the label and combo the same result. This overrides
                // the Visible set in Init, but the group boxes are not re-evaluated here, so a
                // group can stay shown while every control in it is hidden.
                this.labelBadBeepTone.Visible = this.comboBoxBadBeepTone.Visible = 
                    this.mManager.EvaluateExpression(this.badBeepToneParameter.Show, badBeepToneParameter);
                this.labelBadBeepTone.Enabled = this.comboBoxBadBeepTone.Enabled = 
                    this.mManager.EvaluateExpression(this.badBeepToneParameter.State, badBeepToneParameter);
            }
            if (this.badBeepNumParameter != null)
            {
                this.labelBadBeepNo.Visible = this.comboBoxBadNumBeeps.Visible =
                    this.mManager.EvaluateExpression(this.badBeepNumParameter.Show, badBeepNumParameter);
                this.labelBadBeepNo.Enabled = this.comboBoxBadNumBeeps.Enabled = 
                    this.mManager.EvaluateExpression(this.badBeepNumParameter.State, badBeepNumParameter);
            }
            if (this.badColorParameter != null)
            {
                this.labelBadLedColor.Visible = this.comboBoxBadLedColor.Visible = 
                    this.mManager.EvaluateExpression(this.badColorParameter.Show, badColorParameter);
                this.labelBadLedColor.Enabled = this.comboBoxBadLedColor.Enabled = 
                    this.mManager.EvaluateExpression(this.badColorParameter.State, badColorParameter);
            }
            if (this.errorCodeParameter != null)
            {
                // The no-read label and text box are shown and enabled together from the error
                // code's expressions.
                this.labelNoRead.Visible = this.textBoxNoRead.Visible =
                    this.mManager.EvaluateExpression(this.errorCodeParameter.Show, errorCodeParameter);
                this.labelNoRead.Enabled = this.textBoxNoRead.Enabled =
                    this.mManager.EvaluateExpression(this.errorCodeParameter.State, errorCodeParameter);
            }
            
            //good read
            if (this.goodBeepToneParameter != null)
            {
                this.labelGoodBeepTone.Visible = this.comboBoxGoodBeepTone.Visible = 
                    this.mManager.EvaluateExpression(this.goodBeepToneParameter.Show, goodBeepToneParameter);
                this.labelGoodBeepTone.Enabled = this.comboBoxGoodBeepTone.Enabled =
                    this.mManager.EvaluateExpression(this.goodBeepToneParameter.State, goodBeepToneParameter);
            }
            if (this.goodBeepNumParameter != null)
            {
                this.labelGoodBeepNo.Visible = this.comboBoxGoodNumBeeps.Visible =
                    this.mManager.EvaluateExpression(this.goodBeepNumParameter.Show, goodBeepNumParameter);
                this.labelGoodBeepNo.Enabled = this.comboBoxGoodNumBeeps.Enabled =
                    this.mManager.EvaluateExpression(this.goodBeepNumParameter.State, goodBeepNumParameter);
            }
            if (this.goodColorParameter != null)
            {
                this.labelGoodLedColor.Visible = this.comboBoxGoodLEDColor.Visible = 
                    this.mManager.EvaluateExpression(this.goodColorParameter.Show, goodColorParameter);
                this.labelGoodLedColor.Enabled = this.comboBoxGoodLEDColor.Enabled =
                    this.mManager.EvaluateExpression(this.goodColorParameter.State, goodColorParameter);
            }
            if (this.goodVibrationParameter != null)
            {
                // Vibration has no label, so only the check box is updated.
                this.checkBoxEnableVibration.Visible = this.mManager.EvaluateExpression(this.goodVibrationParameter.Show, goodVibrationParameter);
                this.checkBoxEnableVibration.Enabled = this.mManager.EvaluateExpression(this.goodVibrationParameter.State, goodVibrationParameter);
            }

            //validation failure
            if (this.validationBeepToneParameter != null)
            {
                // The validation failure controls are evaluated in the same pairs as the bad-read
                // ones.
                this.labelValidationBeepTone.Visible = this.comboBoxValidationBeepTone.Visible =
                    this.mManager.EvaluateExpression(this.validationBeepToneParameter.Show, validationBeepToneParameter);
                this.labelValidationBeepTone.Enabled = this.comboBoxValidationBeepTone.Enabled =
                    this.mManager.EvaluateExpression(this.validationBeepToneParameter.State, validationBeepToneParameter);
            }
            if (this.validationBeepNumParameter != null)
            {
                this.labelValidationBeepNo.Visible = this.comboBoxValidationBeepNo.Visible =
                    this.mManager.EvaluateExpression(this.validationBeepNumParameter.Show, validationBeepNumParameter);
                this.labelValidationBeepNo.Enabled = this.comboBoxValidationBeepNo.Enabled =
                    this.mManager.EvaluateExpression(this.validationBeepNumParameter.State, validationBeepNumParameter);
            }
            if (this.validationColorParameter != null)
            {
                this.labelValidationLedColor.Visible = this.comboBoxValidationLedColor.Visible =
                    this.mManager.EvaluateExpression(this.validationColorParameter.Show, validationColorParameter);
                this.labelValidationLedColor.Enabled = this.comboBoxValidationLedColor.Enabled =
                    this.mManager.EvaluateExpression(this.validationColorParameter.State, validationColorParameter);
            }

            //verification failure
            if (this.verificationBeepToneParameter != null)
            {
                // The verification failure controls are evaluated last, in the same pairs.
                this.labelVerificationBeepTone.Visible = this.comboBoxVerificationBeepTone.Visible =
                    this.mManager.EvaluateExpression(this.verificationBeepToneParameter.Show, verificationBeepToneParameter);
                this.labelVerificationBeepTone.Enabled = this.comboBoxVerificationBeepTone.Enabled =
                    this.mManager.EvaluateExpression(this.verificationBeepToneParameter.State, verificationBeepToneParameter);
            }
            if (this.verificationBeepNumParameter != null)
            {
                this.labelVerificationBeepNo.Visible = this.comboBoxVerificationBeepNo.Visible =
                    this.mManager.EvaluateExpression(this.verificationBeepNumParameter.Show, verificationBeepNumParameter);
                this.labelVerificationBeepNo.Enabled = this.comboBoxVerificationBeepNo.Enabled =
                    this.mManager.EvaluateExpression(this.verificationBeepNumParameter.State, verificationBeepNumParameter);
            }
            if (this.verificationColorParameter != null)
            {
                this.labelVerificationLedColor.Visible = this.comboBoxVerificationLedColor.Visible =
                    this.mManager.EvaluateExpression(this.verificationColorParameter.Show, verificationColorParameter);
                this.labelVerificationLedColor.Enabled = this.comboBoxVerificationLedColor.Enabled =
                    this.mManager.EvaluateExpression(this.verificationColorParameter.State, verificationColorParameter);
            }
        }

        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void validationBeepToneParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Maps the stored validation tone to its localized entry; the selection moves only if
            // the entry differs.
            this.comboBoxValidationBeepTone.SelectedItem = this.validationBeepToneParameter.Val2ItemLocalized[this.validationBeepToneParameter.Value];
        }

        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void validationBeepNumParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // An unmatched value falls back to the first item, Min, as in the other count
            // handlers.
            int index = this.comboBoxValidationBeepNo.Items.IndexOf(this.validationBeepNumParameter.Value);
            if (index >= 0)
            {
                this.comboBoxValidationBeepNo.SelectedIndex = index;
            }
            else
            {
                this.comboBoxValidationBeepNo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void validationColorParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // The same localized mapping, for the validation LED color.
            this.comboBoxValidationLedColor.SelectedItem = this.validationColorParameter.Val2ItemLocalized[this.validationColorParameter.Value];
        }

        private void comboBoxValidationBeepTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // update the changes to the datamodel
            this.validationBeepToneParameter.Value = (int)this.validationBeepToneParameter.ItemLocalizedToVal[this.comboBoxValidationBeepTone.SelectedItem];
        }
        /// <summary>
        /// Unboxes the selected integer into the validation beep count.
        /// </summary>
        private void comboBoxValidationBeepNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.comboBoxValidationBeepNo.SelectedIndex;

            this.validationBeepNumParameter.Value = (int)this.comboBoxValidationBeepNo.Items[index];
        }
        /// <summary>
        /// Converts the localized entry back to the enumeration value for the validation LED color.
        /// </summary>
        private void comboBoxValidationLedColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.validationColorParameter.Value = (int)this.validationColorParameter.ItemLocalizedToVal[this.comboBoxValidationLedColor.SelectedItem];
        }

        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void verificationBeepToneParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Maps the stored verification tone to its localized entry.
            this.comboBoxVerificationBeepTone.SelectedItem = this.verificationBeepToneParameter.Val2ItemLocalized[this.verificationBeepToneParameter.Value];
        }

        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void verificationBeepNumParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // An unmatched verification count selects the Min item.
            int index = this.comboBoxVerificationBeepNo.Items.IndexOf(this.verificationBeepNumParameter.Value);
            if (index >= 0)
            {
                this.comboBoxVerificationBeepNo.SelectedIndex = index;
            }
            else
            {
                this.comboBoxVerificationBeepNo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Event handler to update the views in the form when the data has 
        /// been updated in the Operations Model.
        /// </summary>
        private void verificationColorParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Maps the stored verification LED color to its localized entry.
            this.comboBoxVerificationLedColor.SelectedItem = this.verificationColorParameter.Val2ItemLocalized[this.verificationColorParameter.Value];
        }

        /// <summary>
        /// Converts the chosen localized tone back to its enumeration value.
        /// </summary>
        private void comboBoxVerificationBeepTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // update the changes to the datamodel
            this.verificationBeepToneParameter.Value = (int)this.verificationBeepToneParameter.ItemLocalizedToVal[this.comboBoxVerificationBeepTone.SelectedItem];
        }
        /// <summary>
        /// Unboxes the selected integer into the verification beep count.
        /// </summary>
        private void comboBoxVerificationBeepNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.comboBoxVerificationBeepNo.SelectedIndex;

            this.verificationBeepNumParameter.Value = (int)this.comboBoxVerificationBeepNo.Items[index];
        }
        /// <summary>
        /// Converts the chosen localized color back to its enumeration value.
        /// </summary>
        private void comboBoxVerificationLedColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.verificationColorParameter.Value = (int)this.verificationColorParameter.ItemLocalizedToVal[this.comboBoxVerificationLedColor.SelectedItem];
        }


        #endregion



        /// <summary>
        /// Hiding the pane commits the no-read text even if the user never pressed Enter or left
        /// the box; showing the pane writes nothing.
        /// </summary>
        private void SystemSettingsPane_VisibleChanged(object sender, EventArgs e)
        {
            // if "No read" parameter is present, upon closure of the system settings, 
            // assign new value to the parameter 
            if ((this.Visible == false)
                && (this.errorCodeParameter != null))
            {
		              this.errorCodeParameter.Value = this.textBoxNoRead.Text;
            }
        }

        private void goodVibrationParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Updates the check box from the model; CheckedChanged fires only if the state
            // actually changes.
            this.checkBoxEnableVibration.Checked = this.goodVibrationParameter.Value;
        }

        private void checkBoxEnableVibration_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the check state into the parameter; as with presentation mode, the echo back
            // through goodVibrationParameter_ValueChanged ends because Checked does not change.
            this.goodVibrationParameter.Value = this.checkBoxEnableVibration.Checked;
        }
    }
}
