/*
 * Edits the data-validation settings of one symbology by binding each control of a WinForms pane
 * to a content parameter stored under "<symbology>/Data Validation" in a SetupTree. Init looks up
 * every parameter and hides the controls whose parameter is missing. It copies current values into
 * the controls and subscribes to each parameter's ValueChanged, so later parameter changes flow
 * into the controls, while control events write user edits back into the same parameters. The
 * manager evaluates each parameter's Show and State expressions, and Init also subscribes to every
 * parameter those expressions depend on so that visibility and enabled state stay current. UnInit
 * detaches the handlers that Init attached, using the fields Init stored.
 */
using System; 
using System.Text; 
using System.Collections; 
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Cognex.GalnoRia.DataMan.Utils ; 
using Cognex.GalnoRia.DataMan.UIBase ; 
using Cognex.GalnoRia.DataMan.DataObjects ; 
using Cognex.GalnoRia.DataMan.DataObjects.Parameters ; 
using Cognex.GalnoRia.DataMan.DataObjects.AppSpecific.IndLaser; 
using Cognex.GalnoRia.DataMan.UI.Resources ; 

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Each setting appears in three places: a path field and a parameter field that Init fills, a
	/// parameter ValueChanged handler that pushes the parameter into its control, and a control
	/// event handler that pushes the control back into the parameter.
	/// </summary>
	public class ValidationSettings : System.Windows.Forms.UserControl
	{
		#region Dod Uid Parameters
		/// <summary>
		/// Every path field is built by Init as the symbology name plus a fixed suffix. The
		/// parameter field beside it holds whatever the setup stores at that path, or null when the
		/// setup has nothing there.
		/// </summary>
		private string dodUidPathId;
		BooleanParameter dodUidParameter;

		private string dodUidTypePathId;
		EnumerationParameter dodUidTypeParameter;
		#endregion

		#region Iso15434 Parameters
		private string isoPathId;
		BooleanParameter isoParameter;

		private string isoTypePathId;
		EnumerationParameter isoTypeParameter;
		#endregion

		#region Pattern Match
		private string patternMatchPathId;
		BooleanParameter paternMatchParameter;

		private string matchPatternPathId;
		TextParameter matchPatternParameter;
		#endregion

		#region Failure Action
		private string failureActionPathId;
		EnumerationParameter failureActionParameter;
		#endregion

		#region check EID and PN

		private string checkEidPathId;
		private BooleanParameter checkEidParameter;

		private string expectedEidPathId;
		private TextParameter expectedEidParameter;

		private string checkPnPathId;
		private BooleanParameter checkPnParameter;

		private string expectedPnPathId;
		private TextParameter expectedPnParameter;

		#endregion

		#region Append Crlf

		private  string appendCrlfPathId;
		private BooleanParameter appendCrlfParameter;

		#endregion

		#region MSV

		/// <summary>
		/// The match-string validation settings sit one level deeper than the others, under
		/// ".../Data Validation/Match String Validation/".
		/// </summary>
		private string msvPathId;
		BooleanParameter msvParameter;

		private string msvMatchStringPathId;
		TextParameter msvMatchStringParameter;

		private string msvIncrementDecrementPathId;
		BooleanParameter msvIncrementDecrementParameter;

		private string msvStartPositionPathId;
		IntegerParameter msvStartPositionParameter;

		private string msvLengthPathId;
		EnumerationParameter msvLengthParameter;

		private string msvStepSizePathId;
		IntegerParameter msvStepSizeParameter;

		/// <summary>
		/// This is the one parameter that no control writes. Its value only shows or hides the
		/// warning icon and the label beside it.
		/// </summary>
		private string msvWarningPathId;
		BooleanParameter msvWarningParameter;

		private string msvUpdateOnNoReadPathId;
		BooleanParameter msvUpdateOnNoReadParameter;

		private string msvUpdateOnValidationFailurePathId;
		BooleanParameter msvUpdateOnValidationFailureParameter;

		#endregion

		private Panel panelBack;
		private GroupBox groupBoxFailureAction;
		private Panel panelFailureAction;
		private Panel panelType;
		private GroupBox groupBoxType;
		private RadioButton radioButtonNone;
		private RadioButton radioButtonPattern;
		private TextBox textBoxPattern;
		private RadioButton radioButtonDod;
		private ComboBox comboBoxDod;
		private ComboBox comboBoxFailureAction;
		private Label labelPattern;
		private Label labelConstructDoD;
		private CheckBox checkBoxExpectedDodEid;
		private CheckBox checkBoxExpectedDodPn;
		private TextBox textBoxExpectedDodEid;
		private TextBox textBoxExpectedDodPn;
		private RadioButton radioButtonIso;
		private Label labelConstructIso;
		private ComboBox comboBoxIso;
		private CheckBox checkBoxAppendCRLF;
		private Panel panelMSV;
		private GroupBox groupBoxMSV;
		private RadioButton radioButtonMSV;
		private Label labelMSVMatchString;
		private TextBox textBoxMSVMatchString;
		private Panel panelIncrementDecrement;
		private GroupBox groupBoxIncrementDecrement;
		private CheckBox checkBoxIncrementDecrement;
		private Label labelMSVStartPosition;
		private Label labelMSVStepSize;
		private Label labelMSVLength;
		private TextBox textBoxMSVStartPosition;
		private ComboBox comboBoxMSVLength;
		private NumericUpDown numericUpDownStepSize;
		private PictureBox pictureBoxMSVWarning;
		private Label labelMSVWarning;
		private CheckBox checkBoxUpdateOnNoRead;
		private CheckBox checkBoxUpdateOnValidationFailure;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private SetupTree mSetup ; 
		/// <summary>
		/// Set by Init. It evaluates Show and State expressions, finds their dependencies, and
		/// receives the change flag from the match-string handler. SubscribeDependentParams and
		/// UnSubscribeDependentParams need it once the list holds entries.
		/// </summary>
		private ManagerBase mManager ; 
		/// <summary>
		/// Holds one entry per lookup done by Init, in lookup order, including null for each path
		/// the setup lacks. It is cleared at the start of each Init. Active and the two
		/// dependency-subscription methods iterate it and skip the nulls.
		/// </summary>
		private ArrayList mContentParameters = new ArrayList() ; 
		/// <summary>
		/// Reloads every caption from UIResources and refills the four enumeration combos, whose
		/// items are localized strings and so must be rebuilt after a language change. Both
		/// construct labels use the same resource key.
		/// </summary>
		public void SetLanguage()
		{
			this.radioButtonNone.Text	= UIResources.GetString("rbNoValidation");
			this.radioButtonPattern.Text	= UIResources.GetString("rbValidateOnMatchPattern");
			this.radioButtonDod.Text	= UIResources.GetString("rbDoDUID");
			this.groupBoxFailureAction.Text	= UIResources.GetString("gbActionOnValidationFailure");
			this.labelPattern.Text	= UIResources.GetString("lblPattern");
			this.labelConstructDoD.Text	= UIResources.GetString("lblConstruct");
			this.checkBoxExpectedDodEid.Text	= UIResources.GetString("cbCheckEid");
			this.checkBoxExpectedDodPn.Text	= UIResources.GetString("cbCheckPn");
			this.radioButtonIso.Text	= UIResources.GetString("rbIso");
			this.labelConstructIso.Text	= UIResources.GetString("lblConstruct");
			this.checkBoxAppendCRLF.Text	= UIResources.GetString("cbAppendCrlf");
			this.groupBoxMSV.Text = UIResources.GetString("gbMatchStringValidation");
			this.labelMSVMatchString.Text = UIResources.GetString("lblMSVMatchString");
			this.groupBoxIncrementDecrement.Text = UIResources.GetString("gbMSVIncrementDecrement");
			this.labelMSVStartPosition.Text = UIResources.GetString("lblMSVStartPosition");
			this.labelMSVLength.Text = UIResources.GetString("lblMSVLength");
			this.labelMSVStepSize.Text = UIResources.GetString("lblMSVStepSize");
			this.labelMSVWarning.Text = UIResources.GetString("labelMSVWarning");
			this.checkBoxUpdateOnNoRead.Text = UIResources.GetString("cbMSVUpdateOnNoRead");
			this.checkBoxUpdateOnValidationFailure.Text = UIResources.GetString("cbMSVUpdateOnValidationFailure");
			// A combo is refilled only when Init found its parameter. Before Init all four
			// parameter fields are null, so calling this first only updates the captions.
			if (this.isoTypeParameter != null)
			{
				PaneUtils.InitEnumerationCombo(this.comboBoxIso, this.isoTypeParameter);
			}
			if (this.dodUidTypeParameter != null)
			{
				PaneUtils.InitEnumerationCombo(this.comboBoxDod, this.dodUidTypeParameter);
			}
			if (this.failureActionParameter != null)
			{
				PaneUtils.InitEnumerationCombo(this.comboBoxFailureAction, this.failureActionParameter);
			}
			if (this.msvLengthParameter != null)
			{
				PaneUtils.InitEnumerationCombo(this.comboBoxMSVLength, this.msvLengthParameter);
			}

		}

		/// <summary>
		/// True when the latest Init found at least one of its parameters. Init adds null for each
		/// missing path, so the list count alone proves nothing, and the loop instead stops at the
		/// first non-null entry. Before any Init, or when the symbology has none of the paths, the
		/// result is false. Example: a setup holding only ".../Append CRLF" yields one non-null
		/// entry among 21 and returns true.
		/// </summary>
		public bool Active
		{
			get 
			{
				bool bActive = false ; 
				foreach(ContentParameter contentParameter in this.mContentParameters)
				{
					if (contentParameter != null)
					{
						bActive = true ; 
						break ; 
					}
				}
				return bActive ; 
			}
		}

		/// <summary>
		/// Builds the controls only. Nothing is bound to a parameter until Init supplies the setup
		/// and manager.
		/// </summary>
		public ValidationSettings()
		{
			// This call is required by the Windows.Forms Designer.
		  InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose call, not when the
			// runtime finalizes the control.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Forwards Cut to whichever of the five text boxes has focus. The combos and the step-size
		/// box are not covered. Only one control can hold focus, so at most one branch acts.
		/// </summary>
		public void Cut()
		{
			// A hidden pane ignores the command even if one of its boxes still has focus.
			if (this.Visible == false)
				return ; 
			if (this.textBoxExpectedDodEid.Focused)
				this.textBoxExpectedDodEid.Cut() ; 
			if (this.textBoxExpectedDodPn.Focused)
				this.textBoxExpectedDodPn.Cut() ; 
			if (this.textBoxPattern.Focused)
				this.textBoxPattern.Cut() ; 
			if (this.textBoxMSVMatchString.Focused) 
				this.textBoxMSVMatchString.Cut();
			if (this.textBoxMSVStartPosition.Focused)
				this.textBoxMSVStartPosition.Cut();
		}
		/// <summary>
		/// Works like Cut, over the same five text boxes and with the same visibility check.
		/// </summary>
		public void Copy()
		{
			if (this.Visible == false)
				return ; 
			if (this.textBoxExpectedDodEid.Focused)
				this.textBoxExpectedDodEid.Copy() ; 
			if (this.textBoxExpectedDodPn.Focused)
				this.textBoxExpectedDodPn.Copy() ; 
			if (this.textBoxPattern.Focused)
				this.textBoxPattern.Copy() ; 
			if (this.textBoxMSVMatchString.Focused) 
				this.textBoxMSVMatchString.Copy();
			if (this.textBoxMSVStartPosition.Focused)
				this.textBoxMSVStartPosition.Copy();

		}
		/// <summary>
		/// Works like Cut and Copy, over the same five text boxes and with the same visibility
		/// check.
		/// </summary>
		public void Paste()
		{
			if (this.Visible == false)
				return ; 
			// Paste, like Cut and Copy, only goes to the focused text box, and only when the
			// clipboard holds text.
			if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
			{
				if (this.textBoxExpectedDodEid.Focused)
					this.textBoxExpectedDodEid.Paste() ; 
				if (this.textBoxExpectedDodPn.Focused)
					this.textBoxExpectedDodPn.Paste() ; 
				if (this.textBoxPattern.Focused)
					this.textBoxPattern.Paste() ; 
				if (this.textBoxMSVMatchString.Focused) 
					this.textBoxMSVMatchString.Paste();
				if (this.textBoxMSVStartPosition.Focused)
					this.textBoxMSVStartPosition.Paste();
			}

		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidationSettings));
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelType = new System.Windows.Forms.Panel();
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.radioButtonMSV = new System.Windows.Forms.RadioButton();
			this.panelMSV = new System.Windows.Forms.Panel();
			this.groupBoxMSV = new System.Windows.Forms.GroupBox();
			this.checkBoxIncrementDecrement = new System.Windows.Forms.CheckBox();
			this.panelIncrementDecrement = new System.Windows.Forms.Panel();
			this.groupBoxIncrementDecrement = new System.Windows.Forms.GroupBox();
			this.checkBoxUpdateOnValidationFailure = new System.Windows.Forms.CheckBox();
			this.checkBoxUpdateOnNoRead = new System.Windows.Forms.CheckBox();
			this.labelMSVWarning = new System.Windows.Forms.Label();
			this.pictureBoxMSVWarning = new System.Windows.Forms.PictureBox();
			this.numericUpDownStepSize = new System.Windows.Forms.NumericUpDown();
			this.comboBoxMSVLength = new System.Windows.Forms.ComboBox();
			this.textBoxMSVStartPosition = new System.Windows.Forms.TextBox();
			this.labelMSVLength = new System.Windows.Forms.Label();
			this.labelMSVStepSize = new System.Windows.Forms.Label();
			this.labelMSVStartPosition = new System.Windows.Forms.Label();
			this.textBoxMSVMatchString = new System.Windows.Forms.TextBox();
			this.labelMSVMatchString = new System.Windows.Forms.Label();
			this.comboBoxIso = new System.Windows.Forms.ComboBox();
			this.labelConstructIso = new System.Windows.Forms.Label();
			this.textBoxExpectedDodPn = new System.Windows.Forms.TextBox();
			this.textBoxExpectedDodEid = new System.Windows.Forms.TextBox();
			this.checkBoxExpectedDodPn = new System.Windows.Forms.CheckBox();
			this.checkBoxExpectedDodEid = new System.Windows.Forms.CheckBox();
			this.labelConstructDoD = new System.Windows.Forms.Label();
			this.labelPattern = new System.Windows.Forms.Label();
			this.comboBoxDod = new System.Windows.Forms.ComboBox();
			this.radioButtonDod = new System.Windows.Forms.RadioButton();
			this.textBoxPattern = new System.Windows.Forms.TextBox();
			this.radioButtonPattern = new System.Windows.Forms.RadioButton();
			this.radioButtonIso = new System.Windows.Forms.RadioButton();
			this.radioButtonNone = new System.Windows.Forms.RadioButton();
			this.panelFailureAction = new System.Windows.Forms.Panel();
			this.groupBoxFailureAction = new System.Windows.Forms.GroupBox();
			this.checkBoxAppendCRLF = new System.Windows.Forms.CheckBox();
			this.comboBoxFailureAction = new System.Windows.Forms.ComboBox();
			this.panelBack.SuspendLayout();
			this.panelType.SuspendLayout();
			this.groupBoxType.SuspendLayout();
			this.panelMSV.SuspendLayout();
			this.groupBoxMSV.SuspendLayout();
			this.panelIncrementDecrement.SuspendLayout();
			this.groupBoxIncrementDecrement.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMSVWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepSize)).BeginInit();
			this.panelFailureAction.SuspendLayout();
			this.groupBoxFailureAction.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.panelType);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 0);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(464, 552);
			this.panelBack.TabIndex = 0;
			// 
			// panelType
			// 
			this.panelType.Controls.Add(this.groupBoxType);
			this.panelType.Location = new System.Drawing.Point(0, 0);
			this.panelType.Name = "panelType";
			this.panelType.Size = new System.Drawing.Size(464, 544);
			this.panelType.TabIndex = 1;
			// 
			// groupBoxType
			// 
			this.groupBoxType.Controls.Add(this.radioButtonMSV);
			this.groupBoxType.Controls.Add(this.panelMSV);
			this.groupBoxType.Controls.Add(this.comboBoxIso);
			this.groupBoxType.Controls.Add(this.labelConstructIso);
			this.groupBoxType.Controls.Add(this.textBoxExpectedDodPn);
			this.groupBoxType.Controls.Add(this.textBoxExpectedDodEid);
			this.groupBoxType.Controls.Add(this.checkBoxExpectedDodPn);
			this.groupBoxType.Controls.Add(this.checkBoxExpectedDodEid);
			this.groupBoxType.Controls.Add(this.labelConstructDoD);
			this.groupBoxType.Controls.Add(this.labelPattern);
			this.groupBoxType.Controls.Add(this.comboBoxDod);
			this.groupBoxType.Controls.Add(this.radioButtonDod);
			this.groupBoxType.Controls.Add(this.textBoxPattern);
			this.groupBoxType.Controls.Add(this.radioButtonPattern);
			this.groupBoxType.Controls.Add(this.radioButtonIso);
			this.groupBoxType.Controls.Add(this.radioButtonNone);
			this.groupBoxType.Controls.Add(this.panelFailureAction);
			this.groupBoxType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxType.Location = new System.Drawing.Point(0, 0);
			this.groupBoxType.Name = "groupBoxType";
			this.groupBoxType.Size = new System.Drawing.Size(464, 544);
			this.groupBoxType.TabIndex = 0;
			this.groupBoxType.TabStop = false;
			// 
			// radioButtonMSV
			// 
			this.radioButtonMSV.Location = new System.Drawing.Point(24, 208);
			this.radioButtonMSV.Name = "radioButtonMSV";
			this.radioButtonMSV.Size = new System.Drawing.Size(16, 24);
			this.radioButtonMSV.TabIndex = 18;
			this.radioButtonMSV.CheckedChanged += new System.EventHandler(this.radioButtonMSV_CheckedChanged);
			// 
			// panelMSV
			// 
			this.panelMSV.Controls.Add(this.groupBoxMSV);
			this.panelMSV.Location = new System.Drawing.Point(40, 208);
			this.panelMSV.Name = "panelMSV";
			this.panelMSV.Size = new System.Drawing.Size(404, 178);
			this.panelMSV.TabIndex = 17;
			// 
			// groupBoxMSV
			// 
			this.groupBoxMSV.Controls.Add(this.checkBoxIncrementDecrement);
			this.groupBoxMSV.Controls.Add(this.panelIncrementDecrement);
			this.groupBoxMSV.Controls.Add(this.textBoxMSVMatchString);
			this.groupBoxMSV.Controls.Add(this.labelMSVMatchString);
			this.groupBoxMSV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxMSV.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxMSV.Location = new System.Drawing.Point(0, 0);
			this.groupBoxMSV.Name = "groupBoxMSV";
			this.groupBoxMSV.Size = new System.Drawing.Size(404, 178);
			this.groupBoxMSV.TabIndex = 0;
			this.groupBoxMSV.TabStop = false;
			this.groupBoxMSV.Text = "MSV";
			// 
			// checkBoxIncrementDecrement
			// 
			this.checkBoxIncrementDecrement.Location = new System.Drawing.Point(16, 48);
			this.checkBoxIncrementDecrement.Name = "checkBoxIncrementDecrement";
			this.checkBoxIncrementDecrement.Size = new System.Drawing.Size(16, 24);
			this.checkBoxIncrementDecrement.TabIndex = 3;
			this.checkBoxIncrementDecrement.CheckedChanged += new System.EventHandler(this.checkBoxIncrementDecrement_CheckedChanged);
			// 
			// panelIncrementDecrement
			// 
			this.panelIncrementDecrement.Controls.Add(this.groupBoxIncrementDecrement);
			this.panelIncrementDecrement.Location = new System.Drawing.Point(32, 48);
			this.panelIncrementDecrement.Name = "panelIncrementDecrement";
			this.panelIncrementDecrement.Size = new System.Drawing.Size(366, 122);
			this.panelIncrementDecrement.TabIndex = 2;
			// 
			// groupBoxIncrementDecrement
			// 
			this.groupBoxIncrementDecrement.Controls.Add(this.checkBoxUpdateOnValidationFailure);
			this.groupBoxIncrementDecrement.Controls.Add(this.checkBoxUpdateOnNoRead);
			this.groupBoxIncrementDecrement.Controls.Add(this.labelMSVWarning);
			this.groupBoxIncrementDecrement.Controls.Add(this.pictureBoxMSVWarning);
			this.groupBoxIncrementDecrement.Controls.Add(this.numericUpDownStepSize);
			this.groupBoxIncrementDecrement.Controls.Add(this.comboBoxMSVLength);
			this.groupBoxIncrementDecrement.Controls.Add(this.textBoxMSVStartPosition);
			this.groupBoxIncrementDecrement.Controls.Add(this.labelMSVLength);
			this.groupBoxIncrementDecrement.Controls.Add(this.labelMSVStepSize);
			this.groupBoxIncrementDecrement.Controls.Add(this.labelMSVStartPosition);
			this.groupBoxIncrementDecrement.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxIncrementDecrement.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxIncrementDecrement.Location = new System.Drawing.Point(0, 0);
			this.groupBoxIncrementDecrement.Name = "groupBoxIncrementDecrement";
			this.groupBoxIncrementDecrement.Size = new System.Drawing.Size(366, 122);
			this.groupBoxIncrementDecrement.TabIndex = 0;
			this.groupBoxIncrementDecrement.TabStop = false;
			// 
			// checkBoxUpdateOnValidationFailure
			// 
			this.checkBoxUpdateOnValidationFailure.Location = new System.Drawing.Point(171, 82);
			this.checkBoxUpdateOnValidationFailure.Name = "checkBoxUpdateOnValidationFailure";
			this.checkBoxUpdateOnValidationFailure.Size = new System.Drawing.Size(189, 34);
			this.checkBoxUpdateOnValidationFailure.TabIndex = 9;
			this.checkBoxUpdateOnValidationFailure.Text = "Update on Validation Failure";
			this.checkBoxUpdateOnValidationFailure.CheckedChanged += new System.EventHandler(this.checkBoxUpdateOnValidationFailure_CheckedChanged);
			// 
			// checkBoxUpdateOnNoRead
			// 
			this.checkBoxUpdateOnNoRead.Location = new System.Drawing.Point(171, 50);
			this.checkBoxUpdateOnNoRead.Name = "checkBoxUpdateOnNoRead";
			this.checkBoxUpdateOnNoRead.Size = new System.Drawing.Size(189, 34);
			this.checkBoxUpdateOnNoRead.TabIndex = 8;
			this.checkBoxUpdateOnNoRead.Text = "Update on No-Read";
			this.checkBoxUpdateOnNoRead.CheckedChanged += new System.EventHandler(this.checkBoxUpdateOnNoRead_CheckedChanged);
			// 
			// labelMSVWarning
			// 
			this.labelMSVWarning.Location = new System.Drawing.Point(193, 16);
			this.labelMSVWarning.Name = "labelMSVWarning";
			this.labelMSVWarning.Size = new System.Drawing.Size(167, 34);
			this.labelMSVWarning.TabIndex = 7;
			this.labelMSVWarning.Text = "Invalid Start Position or Length";
			// 
			// pictureBoxMSVWarning
			// 
			this.pictureBoxMSVWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMSVWarning.Image")));
			this.pictureBoxMSVWarning.Location = new System.Drawing.Point(171, 16);
			this.pictureBoxMSVWarning.Name = "pictureBoxMSVWarning";
			this.pictureBoxMSVWarning.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxMSVWarning.TabIndex = 6;
			this.pictureBoxMSVWarning.TabStop = false;
			// 
			// numericUpDownStepSize
			// 
			this.numericUpDownStepSize.Location = new System.Drawing.Point(96, 88);
			this.numericUpDownStepSize.Name = "numericUpDownStepSize";
			this.numericUpDownStepSize.Size = new System.Drawing.Size(56, 22);
			this.numericUpDownStepSize.TabIndex = 5;
			this.numericUpDownStepSize.ValueChanged += new System.EventHandler(this.numericUpDownStepSize_ValueChanged);
			// 
			// comboBoxMSVLength
			// 
			this.comboBoxMSVLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMSVLength.Location = new System.Drawing.Point(96, 50);
			this.comboBoxMSVLength.Name = "comboBoxMSVLength";
			this.comboBoxMSVLength.Size = new System.Drawing.Size(56, 24);
			this.comboBoxMSVLength.TabIndex = 4;
			this.comboBoxMSVLength.SelectedIndexChanged += new System.EventHandler(this.comboBoxMSVLength_SelectedIndexChanged);
			// 
			// textBoxMSVStartPosition
			// 
			this.textBoxMSVStartPosition.Location = new System.Drawing.Point(96, 16);
			this.textBoxMSVStartPosition.Name = "textBoxMSVStartPosition";
			this.textBoxMSVStartPosition.Size = new System.Drawing.Size(56, 22);
			this.textBoxMSVStartPosition.TabIndex = 3;
			this.textBoxMSVStartPosition.Leave += new System.EventHandler(this.textBoxMSVStartPosition_Leave);
			this.textBoxMSVStartPosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxMSVStartPosition_KeyDown);
			// 
			// labelMSVLength
			// 
			this.labelMSVLength.Location = new System.Drawing.Point(16, 50);
			this.labelMSVLength.Name = "labelMSVLength";
			this.labelMSVLength.Size = new System.Drawing.Size(80, 30);
			this.labelMSVLength.TabIndex = 2;
			this.labelMSVLength.Text = "Length";
			this.labelMSVLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMSVStepSize
			// 
			this.labelMSVStepSize.Location = new System.Drawing.Point(16, 83);
			this.labelMSVStepSize.Name = "labelMSVStepSize";
			this.labelMSVStepSize.Size = new System.Drawing.Size(80, 34);
			this.labelMSVStepSize.TabIndex = 1;
			this.labelMSVStepSize.Text = "Step Size";
			this.labelMSVStepSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMSVStartPosition
			// 
			this.labelMSVStartPosition.Location = new System.Drawing.Point(16, 16);
			this.labelMSVStartPosition.Name = "labelMSVStartPosition";
			this.labelMSVStartPosition.Size = new System.Drawing.Size(80, 34);
			this.labelMSVStartPosition.TabIndex = 0;
			this.labelMSVStartPosition.Text = "Start Position";
			this.labelMSVStartPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxMSVMatchString
			// 
			this.textBoxMSVMatchString.Location = new System.Drawing.Point(128, 16);
			this.textBoxMSVMatchString.Name = "textBoxMSVMatchString";
			this.textBoxMSVMatchString.Size = new System.Drawing.Size(270, 22);
			this.textBoxMSVMatchString.TabIndex = 1;
			this.textBoxMSVMatchString.Leave += new System.EventHandler(this.textBoxMSVMatchString_Leave);
			this.textBoxMSVMatchString.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxMSVMatchString_KeyDown);
			// 
			// labelMSVMatchString
			// 
			this.labelMSVMatchString.Location = new System.Drawing.Point(16, 16);
			this.labelMSVMatchString.Name = "labelMSVMatchString";
			this.labelMSVMatchString.Size = new System.Drawing.Size(112, 34);
			this.labelMSVMatchString.TabIndex = 0;
			this.labelMSVMatchString.Text = "Match String";
			// 
			// comboBoxIso
			// 
			this.comboBoxIso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxIso.Location = new System.Drawing.Point(128, 176);
			this.comboBoxIso.Name = "comboBoxIso";
			this.comboBoxIso.Size = new System.Drawing.Size(152, 24);
			this.comboBoxIso.TabIndex = 16;
			this.comboBoxIso.SelectedIndexChanged += new System.EventHandler(this.comboBoxIso_SelectedIndexChanged);
			// 
			// labelConstructIso
			// 
			this.labelConstructIso.Location = new System.Drawing.Point(40, 173);
			this.labelConstructIso.Name = "labelConstructIso";
			this.labelConstructIso.Size = new System.Drawing.Size(88, 23);
			this.labelConstructIso.TabIndex = 15;
			this.labelConstructIso.Text = "label1";
			// 
			// textBoxExpectedDodPn
			// 
			this.textBoxExpectedDodPn.Location = new System.Drawing.Point(168, 128);
			this.textBoxExpectedDodPn.Name = "textBoxExpectedDodPn";
			this.textBoxExpectedDodPn.Size = new System.Drawing.Size(270, 22);
			this.textBoxExpectedDodPn.TabIndex = 14;
			this.textBoxExpectedDodPn.Leave += new System.EventHandler(this.textBoxExpectedDodPn_Leave);
			this.textBoxExpectedDodPn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxExpectedDodPn_KeyDown);
			// 
			// textBoxExpectedDodEid
			// 
			this.textBoxExpectedDodEid.Location = new System.Drawing.Point(168, 104);
			this.textBoxExpectedDodEid.Name = "textBoxExpectedDodEid";
			this.textBoxExpectedDodEid.Size = new System.Drawing.Size(270, 22);
			this.textBoxExpectedDodEid.TabIndex = 13;
			this.textBoxExpectedDodEid.Leave += new System.EventHandler(this.textBoxExpectedDodEid_Leave);
			this.textBoxExpectedDodEid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxExpectedDodEid_KeyDown);
			// 
			// checkBoxExpectedDodPn
			// 
			this.checkBoxExpectedDodPn.Location = new System.Drawing.Point(48, 128);
			this.checkBoxExpectedDodPn.Name = "checkBoxExpectedDodPn";
			this.checkBoxExpectedDodPn.Size = new System.Drawing.Size(120, 24);
			this.checkBoxExpectedDodPn.TabIndex = 12;
			this.checkBoxExpectedDodPn.Text = "Expected PN";
			this.checkBoxExpectedDodPn.CheckedChanged += new System.EventHandler(this.checkBoxExpectedDodPn_CheckedChanged);
			// 
			// checkBoxExpectedDodEid
			// 
			this.checkBoxExpectedDodEid.Location = new System.Drawing.Point(48, 104);
			this.checkBoxExpectedDodEid.Name = "checkBoxExpectedDodEid";
			this.checkBoxExpectedDodEid.Size = new System.Drawing.Size(120, 24);
			this.checkBoxExpectedDodEid.TabIndex = 11;
			this.checkBoxExpectedDodEid.Text = "Expected EID";
			this.checkBoxExpectedDodEid.CheckedChanged += new System.EventHandler(this.checkBoxExpectedDodEid_CheckedChanged);
			// 
			// labelConstructDoD
			// 
			this.labelConstructDoD.Location = new System.Drawing.Point(40, 72);
			this.labelConstructDoD.Name = "labelConstructDoD";
			this.labelConstructDoD.Size = new System.Drawing.Size(88, 23);
			this.labelConstructDoD.TabIndex = 10;
			this.labelConstructDoD.Text = "labelConstructDoD";
			// 
			// labelPattern
			// 
			this.labelPattern.Location = new System.Drawing.Point(40, 416);
			this.labelPattern.Name = "labelPattern";
			this.labelPattern.Size = new System.Drawing.Size(120, 23);
			this.labelPattern.TabIndex = 9;
			this.labelPattern.Text = "labelPattern";
			// 
			// comboBoxDod
			// 
			this.comboBoxDod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDod.Location = new System.Drawing.Point(128, 72);
			this.comboBoxDod.Name = "comboBoxDod";
			this.comboBoxDod.Size = new System.Drawing.Size(152, 24);
			this.comboBoxDod.TabIndex = 8;
			this.comboBoxDod.SelectedIndexChanged += new System.EventHandler(this.comboBoxDod_SelectedIndexChanged);
			// 
			// radioButtonDod
			// 
			this.radioButtonDod.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonDod.Location = new System.Drawing.Point(24, 48);
			this.radioButtonDod.Name = "radioButtonDod";
			this.radioButtonDod.Size = new System.Drawing.Size(352, 24);
			this.radioButtonDod.TabIndex = 7;
			this.radioButtonDod.Text = "DoD UID:";
			this.radioButtonDod.CheckedChanged += new System.EventHandler(this.radioButtonDod_CheckedChanged);
			// 
			// textBoxPattern
			// 
			this.textBoxPattern.Location = new System.Drawing.Point(160, 416);
			this.textBoxPattern.Name = "textBoxPattern";
			this.textBoxPattern.Size = new System.Drawing.Size(278, 22);
			this.textBoxPattern.TabIndex = 6;
			this.textBoxPattern.Leave += new System.EventHandler(this.textBoxPattern_Leave);
			this.textBoxPattern.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPattern_KeyDown);
			// 
			// radioButtonPattern
			// 
			this.radioButtonPattern.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonPattern.Location = new System.Drawing.Point(24, 392);
			this.radioButtonPattern.Name = "radioButtonPattern";
			this.radioButtonPattern.Size = new System.Drawing.Size(352, 24);
			this.radioButtonPattern.TabIndex = 5;
			this.radioButtonPattern.Text = "Valid If Matches The Following Pattern:";
			this.radioButtonPattern.CheckedChanged += new System.EventHandler(this.radioButtonPattern_CheckedChanged);
			// 
			// radioButtonIso
			// 
			this.radioButtonIso.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonIso.Location = new System.Drawing.Point(24, 152);
			this.radioButtonIso.Name = "radioButtonIso";
			this.radioButtonIso.Size = new System.Drawing.Size(352, 24);
			this.radioButtonIso.TabIndex = 3;
			this.radioButtonIso.Text = "ISO 15434 Standard";
			this.radioButtonIso.CheckedChanged += new System.EventHandler(this.radioButtonIso15434_CheckedChanged);
			// 
			// radioButtonNone
			// 
			this.radioButtonNone.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonNone.Location = new System.Drawing.Point(24, 24);
			this.radioButtonNone.Name = "radioButtonNone";
			this.radioButtonNone.Size = new System.Drawing.Size(352, 24);
			this.radioButtonNone.TabIndex = 2;
			this.radioButtonNone.Text = "No Validation";
			this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonNone_CheckedChanged);
			// 
			// panelFailureAction
			// 
			this.panelFailureAction.Controls.Add(this.groupBoxFailureAction);
			this.panelFailureAction.Location = new System.Drawing.Point(16, 448);
			this.panelFailureAction.Name = "panelFailureAction";
			this.panelFailureAction.Size = new System.Drawing.Size(428, 88);
			this.panelFailureAction.TabIndex = 0;
			// 
			// groupBoxFailureAction
			// 
			this.groupBoxFailureAction.Controls.Add(this.checkBoxAppendCRLF);
			this.groupBoxFailureAction.Controls.Add(this.comboBoxFailureAction);
			this.groupBoxFailureAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFailureAction.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxFailureAction.Location = new System.Drawing.Point(0, 0);
			this.groupBoxFailureAction.Name = "groupBoxFailureAction";
			this.groupBoxFailureAction.Size = new System.Drawing.Size(428, 88);
			this.groupBoxFailureAction.TabIndex = 1;
			this.groupBoxFailureAction.TabStop = false;
			this.groupBoxFailureAction.Text = "Action on Validation Failure";
			// 
			// checkBoxAppendCRLF
			// 
			this.checkBoxAppendCRLF.Location = new System.Drawing.Point(16, 56);
			this.checkBoxAppendCRLF.Name = "checkBoxAppendCRLF";
			this.checkBoxAppendCRLF.Size = new System.Drawing.Size(344, 24);
			this.checkBoxAppendCRLF.TabIndex = 1;
			this.checkBoxAppendCRLF.Text = "append crlf";
			this.checkBoxAppendCRLF.CheckedChanged += new System.EventHandler(this.checkBoxAppendCRLF_CheckedChanged);
			// 
			// comboBoxFailureAction
			// 
			this.comboBoxFailureAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFailureAction.Location = new System.Drawing.Point(16, 24);
			this.comboBoxFailureAction.Name = "comboBoxFailureAction";
			this.comboBoxFailureAction.Size = new System.Drawing.Size(406, 24);
			this.comboBoxFailureAction.TabIndex = 0;
			this.comboBoxFailureAction.SelectedIndexChanged += new System.EventHandler(this.comboBoxFailureAction_SelectedIndexChanged);
			// 
			// ValidationSettings
			// 
			this.Controls.Add(this.panelBack);
			this.Name = "ValidationSettings";
			this.Size = new System.Drawing.Size(464, 552);
			this.panelBack.ResumeLayout(false);
			this.panelType.ResumeLayout(false);
			this.groupBoxType.ResumeLayout(false);
			this.groupBoxType.PerformLayout();
			this.panelMSV.ResumeLayout(false);
			this.groupBoxMSV.ResumeLayout(false);
			this.groupBoxMSV.PerformLayout();
			this.panelIncrementDecrement.ResumeLayout(false);
			this.groupBoxIncrementDecrement.ResumeLayout(false);
			this.groupBoxIncrementDecrement.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMSVWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepSize)).EndInit();
			this.panelFailureAction.ResumeLayout(false);
			this.groupBoxFailureAction.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	
		/// <summary>
		/// Binds the pane to one symbology. Every path shown returns true. A missing parameter is
		/// not an error: it only hides its controls and prints a debug message. Each lookup uses a
		/// direct cast, so a null entry stays null, but an object of another parameter type at a
		/// path throws InvalidCastException.
		/// </summary>
		public bool Init(SetupTree setup, string symbology, ManagerBase manager)
		{
			// Stored first because SubscribeDependentParams, called at the end, passes every
			// expression through this manager.
			this.mManager = manager ; 

			// For a symbology named "Sym" the DoD flag is read from "Sym/Data Validation/DoD UID".
			// A match-string setting such as step size comes from "Sym/Data Validation/Match
			// String Validation/Step size".
			this.dodUidPathId = symbology + "/Data Validation/DoD UID" ;
			this.dodUidTypePathId = symbology + "/Data Validation/DoD UID type" ;
			this.isoPathId = symbology + "/Data Validation/ISO validation" ;
			this.isoTypePathId = symbology + "/Data Validation/ISO validation type" ;
			this.patternMatchPathId = symbology + "/Data Validation/Pattern match" ;
			this.matchPatternPathId = symbology + "/Data Validation/Match pattern" ;
			this.failureActionPathId = symbology + "/Data Validation/Failure action" ;
			this.checkEidPathId = symbology + "/Data Validation/Check EID" ;
			this.expectedEidPathId = symbology + "/Data Validation/Expected EID" ;
			this.checkPnPathId = symbology + "/Data Validation/Check PN" ;
			this.expectedPnPathId = symbology + "/Data Validation/Expected PN" ;
			this.appendCrlfPathId = symbology + "/Data Validation/Append CRLF" ;
			this.msvPathId = symbology + "/Data Validation/Match String Validation/Enabled";
			this.msvMatchStringPathId = symbology + "/Data Validation/Match String Validation/Match string";
			this.msvIncrementDecrementPathId = symbology + "/Data Validation/Match String Validation/Increment numerical component";
			this.msvStartPositionPathId = symbology + "/Data Validation/Match String Validation/Start position";
			this.msvLengthPathId = symbology + "/Data Validation/Match String Validation/Length";
			this.msvStepSizePathId = symbology + "/Data Validation/Match String Validation/Step size";
			this.msvWarningPathId = symbology + "/Data Validation/Match String Validation/Invalid start position or length";
			this.msvUpdateOnNoReadPathId = symbology + "/Data Validation/Match String Validation/Update on no-read";
			this.msvUpdateOnValidationFailurePathId = symbology + "/Data Validation/Match String Validation/Update on validation failure";
			
			this.mSetup = setup ; 
			// These flags record which of the four validation kinds were on when read. After all
			// four have been looked up, they decide whether the None button is selected.
			bool isoParamInUse = false ; 
			bool dodInUse = false ; 
			bool matchPatternInUse = false ; 
			bool msvInUse = false ; 

			// The list is refilled below with exactly one entry per lookup, nulls included, so
			// Active and the dependency subscriptions reflect only this Init.
			this.mContentParameters.Clear() ; 

			#region DoD UID
			this.dodUidParameter = (BooleanParameter)setup.ContentDataObjects[this.dodUidPathId] ; 
			// Added before the null test so that a missing parameter still takes its slot in the
			// list.
			this.mContentParameters.Add(this.dodUidParameter) ; 
			if (this.dodUidParameter != null) 
			{
				this.radioButtonDod.Visible = true ; 
				// Checking the button raises radioButtonDod_CheckedChanged, which writes true back
				// into this flag. It also unchecks any checked sibling in groupBoxType, whose own
				// handler then writes false into that sibling's flag. A false value leaves the
				// button untouched and writes nothing.
				if (this.dodUidParameter.Value == true)
				{
					this.radioButtonDod.Checked = this.dodUidParameter.Value ; 
					dodInUse = this.dodUidParameter.Value ; 
				}
				// Attached after the control was set, so the initial Checked assignment does not
				// come back through this handler.
				this.dodUidParameter.ValueChanged += new ParameterValueChangedHandler(this.dodUidParameter_ValueChanged);
			}
			else
			{
				this.radioButtonDod.Visible = false ; 
				Debug.print(this ,  1 , "dod uid parameter not present in Setup!!") ; 
			}

			this.dodUidTypeParameter = (EnumerationParameter)setup.ContentDataObjects[this.dodUidTypePathId] ; 
			this.mContentParameters.Add(this.dodUidTypeParameter) ; 
			if (this.dodUidTypeParameter != null) 
			{
				// If filling the combo changes its selection, comboBoxDod_SelectedIndexChanged
				// runs and writes the mapped value into this parameter before its ValueChanged
				// handler is attached below.
				this.labelConstructDoD.Visible = this.comboBoxDod.Visible = true ; 
				PaneUtils.InitEnumerationCombo(this.comboBoxDod, this.dodUidTypeParameter);
				this.dodUidTypeParameter.ValueChanged += new ParameterValueChangedHandler(this.dodUidTypeParameter_ValueChanged);
			}
			else
			{
				this.labelConstructDoD.Visible = this.comboBoxDod.Visible = false ; 
				Debug.print(this ,  2, "dod uid type parameter not present for Setup") ;
			}
			#endregion DoD UID

			#region ISO 15434
			this.isoParameter = (BooleanParameter)setup.ContentDataObjects[this.isoPathId] ; 
			this.mContentParameters.Add(this.isoParameter) ; 
			if (this.isoParameter != null) 
			{
				// The ISO flag shows or hides its radio button and both construct controls. The
				// type lookup below then decides the combo's visibility a second time.
				this.radioButtonIso.Visible = this.labelConstructIso.Visible = this.comboBoxIso.Visible = true ; 
				// Unlike the DoD, pattern and match-string flags, the ISO flag is copied whether
				// true or false. Assigning false to an unchecked button changes nothing and raises
				// no event.
				this.radioButtonIso.Checked = this.isoParameter.Value ; 
				isoParamInUse = this.isoParameter.Value ; 
				this.isoParameter.ValueChanged += new ParameterValueChangedHandler(this.isoParameter_ValueChanged);
			}
			else
			{
				this.radioButtonIso.Visible = this.labelConstructIso.Visible = this.comboBoxIso.Visible = false; 
				Debug.print(this ,  2, "iso parameter not present for Setup") ;
			}


			this.isoTypeParameter = (EnumerationParameter)setup.ContentDataObjects[this.isoTypePathId] ; 
			this.mContentParameters.Add(this.isoTypeParameter) ; 
			if (this.isoTypeParameter != null) 
			{
				// Overrides the visibility set from the ISO flag: the combo shows only when the
				// type parameter exists, while the label still follows the flag.
				this.comboBoxIso.Visible = true ; 
				PaneUtils.InitEnumerationCombo(this.comboBoxIso, this.isoTypeParameter);
				this.isoTypeParameter.ValueChanged += new ParameterValueChangedHandler(this.isoTypeParameter_ValueChanged);
			}
			else
			{
				this.comboBoxIso.Visible = false;
				Debug.print(this ,  2, "isoTypeParameter not present for Setup") ; 
			}

			#endregion ISO 15434
			
			#region Pattern Matching
			this.paternMatchParameter = (BooleanParameter)setup.ContentDataObjects[this.patternMatchPathId] ; 
			this.mContentParameters.Add(this.paternMatchParameter) ; 
			if (this.paternMatchParameter != null) 
			{
				this.radioButtonPattern.Visible = true ; 
				if (this.paternMatchParameter.Value == true)
				{
					this.radioButtonPattern.Checked = this.paternMatchParameter.Value ; 
					matchPatternInUse = this.paternMatchParameter.Value ; 
				}
				this.paternMatchParameter.ValueChanged += new ParameterValueChangedHandler(this.paternMatchParameter_ValueChanged);
			}
			else
			{
				this.radioButtonPattern.Visible = false;
				Debug.print(this ,  2, "pattern match parameter not present for Setup") ; 
			}

			this.matchPatternParameter = (TextParameter)setup.ContentDataObjects[this.matchPatternPathId] ; 
			this.mContentParameters.Add(this.matchPatternParameter) ; 
			if (this.matchPatternParameter != null) 
			{
				this.textBoxPattern.Visible = true ; 
				// MaxLength limits only what the user types, so the Text assignment on the next
				// line is not cut short. A Length of 0 gives the box no typing limit, because
				// TextBox treats 0 as the largest allowed length.
				this.textBoxPattern.MaxLength = this.matchPatternParameter.Length ; 
				this.textBoxPattern.Text = this.matchPatternParameter.Value ; 
				this.matchPatternParameter.ValueChanged += new ParameterValueChangedHandler(this.matchPatternParameter_ValueChanged);
			}
			else
			{
				this.textBoxPattern.Visible = false ; 
				Debug.print(this ,  2, "match pattern parameter not present for Setup") ; 
			}

			#endregion Pattern Matching

			#region Failure Action

			// A missing failure action hides only its combo. The surrounding panel and the
			// append-CRLF checkbox are handled separately.
			this.failureActionParameter = (EnumerationParameter)setup.ContentDataObjects[this.failureActionPathId] ; 
			this.mContentParameters.Add(this.failureActionParameter) ; 
			if (this.failureActionParameter != null) 
			{
				this.comboBoxFailureAction.Visible = true ; 
				PaneUtils.InitEnumerationCombo(this.comboBoxFailureAction, this.failureActionParameter);
				this.failureActionParameter.ValueChanged += new ParameterValueChangedHandler(this.failureActionParameter_ValueChanged);
			}
			else
			{
				this.comboBoxFailureAction.Visible = false;
				Debug.print(this ,  2, "failure action parameter not present for Setup") ; 
			}

			#endregion Failure Action


			#region Expected EIN And PN
			// If the copied state differs from the checkbox's current state, its CheckedChanged
			// handler fires and writes the same value back into this parameter before the
			// ValueChanged handler is attached.
			this.checkEidParameter = (BooleanParameter)setup.ContentDataObjects[this.checkEidPathId] ; 
			this.mContentParameters.Add(this.checkEidParameter) ; 
			if (this.checkEidParameter != null) 
			{
				this.checkBoxExpectedDodEid.Visible = true ; 
				this.checkBoxExpectedDodEid.Checked = this.checkEidParameter.Value ; 
				this.checkEidParameter.ValueChanged += new ParameterValueChangedHandler(this.checkEidParameter_ValueChanged);
			}
			else
			{
				this.checkBoxExpectedDodEid.Visible = false ; 
				Debug.print(this ,  2, "checkEid Parameter not present for Setup") ; 
			}

			this.checkPnParameter = (BooleanParameter)setup.ContentDataObjects[this.checkPnPathId] ; 
			this.mContentParameters.Add(this.checkPnParameter) ; 
			if (this.checkPnParameter != null) 
			{
				this.checkBoxExpectedDodPn.Visible = true ; 
				this.checkBoxExpectedDodPn.Checked = this.checkPnParameter.Value ; 
				this.checkPnParameter.ValueChanged += new ParameterValueChangedHandler(this.checkPnParameter_ValueChanged);
			}
			else
			{
				this.checkBoxExpectedDodPn.Visible = false ; 
				Debug.print(this ,  2, "checkPn Parameter not present for Setup") ; 
			}

			this.expectedEidParameter = (TextParameter)setup.ContentDataObjects[this.expectedEidPathId] ; 
			this.mContentParameters.Add(this.expectedEidParameter) ; 
			if (this.expectedEidParameter != null) 
			{
				this.textBoxExpectedDodEid.Visible = true ; 
				this.textBoxExpectedDodEid.MaxLength = this.expectedEidParameter.Length ; 
				this.textBoxExpectedDodEid.Text = this.expectedEidParameter.Value ; 
				this.expectedEidParameter.ValueChanged += new ParameterValueChangedHandler(this.expectedEidParameter_ValueChanged);
			}
			else
			{
				this.textBoxExpectedDodEid.Visible = false ; 
				Debug.print(this ,  2, "expectedEid Parameter not present for Setup") ; 
			}

			this.expectedPnParameter = (TextParameter)setup.ContentDataObjects[this.expectedPnPathId] ; 
			this.mContentParameters.Add(this.expectedPnParameter) ; 
			if (this.expectedPnParameter != null) 
			{
				this.textBoxExpectedDodPn.Visible = true ; 
				this.textBoxExpectedDodPn.MaxLength = this.expectedPnParameter.Length ; 
				this.textBoxExpectedDodPn.Text = this.expectedPnParameter.Value ; 
				this.expectedPnParameter.ValueChanged += new ParameterValueChangedHandler(this.expectedPnParameter_ValueChanged);
			}
			else
			{
				this.textBoxExpectedDodPn.Visible = false ; 
				Debug.print(this ,  2, "expectedPn Parameter not present for Setup") ; 
			}
			#endregion Expected EIN And PN

			#region Append Crlf

			// The append-CRLF checkbox sits inside the failure-action group, but its own
			// visibility here depends only on whether this parameter exists.
			this.appendCrlfParameter = (BooleanParameter)setup.ContentDataObjects[this.appendCrlfPathId] ; 
			this.mContentParameters.Add(this.appendCrlfParameter) ; 
			if (this.appendCrlfParameter != null) 
			{
				this.checkBoxAppendCRLF.Visible = true ; 
				this.checkBoxAppendCRLF.Checked = this.appendCrlfParameter.Value ; 
				this.appendCrlfParameter.ValueChanged += new ParameterValueChangedHandler(this.appendCrlfParameter_ValueChanged);
			}
			else
			{
				this.checkBoxAppendCRLF.Visible = false ; 
				Debug.print(this ,  1 , "appendCrlf parameter not present in Setup!!") ; 
			}

			#endregion Append Crlf

			#region MSV
			this.msvParameter = (BooleanParameter)setup.ContentDataObjects[this.msvPathId] ; 
			this.mContentParameters.Add(this.msvParameter) ; 
			if (this.msvParameter != null) 
			{
				// The flag decides visibility for both its radio button and the panel holding
				// every match-string input. A missing flag therefore hides the whole block, even
				// when its sub-parameters exist.
				this.radioButtonMSV.Visible = this.panelMSV.Visible = true ; 
				if (this.msvParameter.Value == true)
				{
					this.radioButtonMSV.Checked = this.msvParameter.Value ; 
					msvInUse = this.msvParameter.Value ; 
				}
				this.msvParameter.ValueChanged += new ParameterValueChangedHandler(this.msvParameter_ValueChanged);
			}
			else
			{
				this.radioButtonMSV.Visible = this.panelMSV.Visible = false ; 
				Debug.print(this ,  1 , "match string validation parameter not present in Setup!!") ; 
			}
			#endregion MSV

			#region Validation UI
			// None is selected only when all four flags were false or missing. Example: DoD true
			// and the rest false sets dodInUse, so None stays clear. All false selects None, and
			// since the other buttons are already unchecked, no flag is written.
			if (!matchPatternInUse && !isoParamInUse && !dodInUse && !msvInUse)
			{
				this.radioButtonNone.Checked = true ; 
			}
			#endregion

			#region match string
			// The match-string sub-parameters are looked up after the None decision because they
			// play no part in which validation kind is selected.
			this.msvMatchStringParameter = (TextParameter)setup.ContentDataObjects[this.msvMatchStringPathId] ; 
			this.mContentParameters.Add(this.msvMatchStringParameter) ; 
			if (this.msvMatchStringParameter != null)
			{
				this.textBoxMSVMatchString.Visible = this.labelMSVMatchString.Visible = true ;
				this.textBoxMSVMatchString.MaxLength = this.msvMatchStringParameter.Length ; 
				this.textBoxMSVMatchString.Text = this.msvMatchStringParameter.Value;
				this.msvMatchStringParameter.ValueChanged += new ParameterValueChangedHandler(this.msvMatchStringParameter_ValueChanged);
			}
			else
			{
				this.textBoxMSVMatchString.Visible = this.labelMSVMatchString.Visible = false ; 
				Debug.print(this ,  2 , "match string parameter not present for Setup") ; 
			}
			#endregion 
			#region msv incerement decrement
			this.msvIncrementDecrementParameter = (BooleanParameter)setup.ContentDataObjects[this.msvIncrementDecrementPathId] ; 
			this.mContentParameters.Add(this.msvIncrementDecrementParameter) ; 
			if (this.msvIncrementDecrementParameter != null)
			{
				// The panel holding start position, length, step size, warning and update options
				// shares the increment flag's presence. A missing flag hides all of them even if
				// their own parameters exist.
				this.checkBoxIncrementDecrement.Visible = this.panelIncrementDecrement.Visible = true ; 
				this.checkBoxIncrementDecrement.Checked = this.msvIncrementDecrementParameter.Value;
				this.msvIncrementDecrementParameter.ValueChanged += new ParameterValueChangedHandler(this.msvIncrementDecrementParameter_ValueChanged);
			}
			else
			{
				this.checkBoxIncrementDecrement.Visible = this.panelIncrementDecrement.Visible = false ; 
				Debug.print(this ,  1 , "msvIncrementDecrementParameter not present in Setup!!") ; 
			}
			#endregion msv incerement decrement
			#region msv start position

			this.msvStartPositionParameter = (IntegerParameter)setup.ContentDataObjects[this.msvStartPositionPathId] ; 
			this.mContentParameters.Add(this.msvStartPositionParameter) ; 
			if (this.msvStartPositionParameter != null)
			{
				this.labelMSVStartPosition.Visible = this.textBoxMSVStartPosition.Visible = true ;
				// Shown as ValueString. The Enter and Leave handlers parse this text back into an
				// integer.
				this.textBoxMSVStartPosition.Text = this.msvStartPositionParameter.ValueString;
				this.msvStartPositionParameter.ValueChanged += new ParameterValueChangedHandler(this.msvStartPositionParameter_ValueChanged);
			}
			else
			{
				this.labelMSVStartPosition.Visible = this.textBoxMSVStartPosition.Visible = false ; 
				Debug.print(this ,  1 , "msvStartPositionParameter not present in Setup!!") ; 
			}
			#endregion msv start position
			#region msv length
			this.msvLengthParameter = (EnumerationParameter)setup.ContentDataObjects[this.msvLengthPathId] ; 
			this.mContentParameters.Add(this.msvLengthParameter) ; 
			if (this.msvLengthParameter != null)
			{
				this.labelMSVLength.Visible = true ; 
				this.comboBoxMSVLength.Visible = true ; 
				PaneUtils.InitEnumerationCombo(this.comboBoxMSVLength, this.msvLengthParameter);
				this.msvLengthParameter.ValueChanged += new ParameterValueChangedHandler(this.msvLengthParameter_ValueChanged);
			}
			else
			{
				this.comboBoxMSVLength.Visible = this.labelMSVLength.Visible = false;
				Debug.print(this ,  2, "msvLengthParameter not present for Setup") ; 
			}

			#endregion msv length

			#region msv step size
			this.msvStepSizeParameter = (IntegerParameter)setup.ContentDataObjects[this.msvStepSizePathId] ; 
			this.mContentParameters.Add(this.msvStepSizeParameter) ; 
			if (this.msvStepSizeParameter != null)
			{
				this.labelMSVStepSize.Visible = this.numericUpDownStepSize.Visible = true ;
				// The ValueChanged handler is detached while the range and increment are set.
				// NumericUpDown moves Value into a new range and raises ValueChanged, which would
				// write that clamped value into the step-size parameter. The finally block
				// reattaches the handler even if a setter throws. Example: a control at its
				// default 0 given Minimum 1 moves to 1, and without the detach 1 would overwrite
				// the stored step before it is read.
				try
				{
					this.numericUpDownStepSize.ValueChanged -= new EventHandler(this.numericUpDownStepSize_ValueChanged);
					this.numericUpDownStepSize.Minimum = this.msvStepSizeParameter.Min;
					this.numericUpDownStepSize.Maximum = this.msvStepSizeParameter.Max ; 
					this.numericUpDownStepSize.Increment = this.msvStepSizeParameter.Step;
				}
				finally
				{
					this.numericUpDownStepSize.ValueChanged += new EventHandler(this.numericUpDownStepSize_ValueChanged);
				}
				// Assigned only after the range is in place, because NumericUpDown throws
				// ArgumentOutOfRangeException for a value outside Minimum..Maximum. The handler is
				// attached again, so a change here writes the value back into the parameter.
				this.numericUpDownStepSize.Value = this.msvStepSizeParameter.Value;

				this.msvStepSizeParameter.ValueChanged += new ParameterValueChangedHandler(this.msvStepSizeParameter_ValueChanged);

			}
			else
			{
				this.labelMSVStepSize.Visible = this.numericUpDownStepSize.Visible = false ; 
				Debug.print(this ,  1 , "msvStepSizeParameter not present in Setup!!") ; 
			}
			#endregion msv step size

			#region msv update warning

			this.msvWarningParameter = (BooleanParameter)setup.ContentDataObjects[this.msvWarningPathId] ; 
			this.mContentParameters.Add(this.msvWarningParameter) ; 
			if (this.msvWarningParameter != null)
			{
				// The icon and label appear together only while the flag is true. A missing
				// parameter keeps both hidden.
				this.pictureBoxMSVWarning.Visible = this.labelMSVWarning.Visible = this.msvWarningParameter.Value ;
				this.msvWarningParameter.ValueChanged += new ParameterValueChangedHandler(this.msvWarningParameter_ValueChanged);

			}
			else
			{
				this.pictureBoxMSVWarning.Visible = this.labelMSVWarning.Visible = false ; 
				Debug.print(this ,  1 , "msvWarningParameter not present in Setup!!") ; 
			}

			#endregion msv update warning

			#region msv update on no-read 

			this.msvUpdateOnNoReadParameter = (BooleanParameter)setup.ContentDataObjects[this.msvUpdateOnNoReadPathId] ; 
			this.mContentParameters.Add(this.msvUpdateOnNoReadParameter) ; 
			if (this.msvUpdateOnNoReadParameter != null)
			{
				this.checkBoxUpdateOnNoRead.Visible = true ; 
				this.checkBoxUpdateOnNoRead.Checked = this.msvUpdateOnNoReadParameter.Value;
				this.msvUpdateOnNoReadParameter.ValueChanged += new ParameterValueChangedHandler(this.msvUpdateOnNoReadParameter_ValueChanged);
			}
			else
			{
				this.checkBoxUpdateOnNoRead.Visible  = false ; 
				Debug.print(this ,  1 , "msvUpdateOnNoReadParameter not present in Setup!!") ; 
			}

			#endregion msv update on no-read 

			#region msv update on validation failure 

			this.msvUpdateOnValidationFailureParameter = (BooleanParameter)setup.ContentDataObjects[this.msvUpdateOnValidationFailurePathId] ; 
			this.mContentParameters.Add(this.msvUpdateOnValidationFailureParameter) ; 
			if (this.msvUpdateOnValidationFailureParameter != null)
			{
				this.checkBoxUpdateOnValidationFailure.Visible = true ; 
				this.checkBoxUpdateOnValidationFailure.Checked = this.msvUpdateOnValidationFailureParameter.Value;
				this.msvUpdateOnValidationFailureParameter.ValueChanged += new ParameterValueChangedHandler(this.msvUpdateOnValidationFailureParameter_ValueChanged);
			}
			else
			{
				this.checkBoxUpdateOnValidationFailure.Visible  = false ; 
				Debug.print(this ,  1 , "msvUpdateOnValidationFailureParameter not present in Setup!!") ; 
			}

			#endregion msv update on validation failure 

			// Runs after every lookup so that the list holds all the parameters whose expressions
			// are followed. Its first refresh also overrides the Visible values set above with the
			// evaluated Show results.
			this.SubscribeDependentParams();

			return true ; 
		}

		/// <summary>
		/// For each parameter found, asks the manager which parameters its Show and State
		/// expressions depend on, and subscribes the refresh handler to each of them. A change
		/// anywhere in the setup that feeds one of those expressions then re-evaluates this pane. A
		/// dependency listed for several parameters gets one subscription per listing parameter, so
		/// one change can run the refresh several times, each run setting the same values.
		/// </summary>
		private void SubscribeDependentParams()
		{
			ContentParameterCollection appSpecialCollection ;

			foreach(ContentParameter contentParameter in this.mContentParameters)
			{
				if (contentParameter != null)
				{
					// A fresh collection per parameter. Show and State dependencies both go into
					// it, so one loop subscribes to the union.
					appSpecialCollection = new ContentParameterCollection() ; 
					this.mManager.ExpressionDependsOn(contentParameter.Show , contentParameter , appSpecialCollection) ; 
					this.mManager.ExpressionDependsOn(contentParameter.State , contentParameter , appSpecialCollection) ; 

					foreach(ContentParameter ce in appSpecialCollection.ToArray())
					{
						if (ce != null)
						{
							ce.ValueChanged += new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
						}
					}

				}
			}			
			// One direct call applies the current Show and State results at once instead of
			// waiting for a dependency to change. The handler reads neither the sender nor the
			// event arguments.
			this.paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false)) ; 
		}

		/// <summary>
		/// Detaches every ValueChanged handler that Init attached, using the parameter fields Init
		/// stored. Removing with a newly built delegate works because C# delegates compare equal by
		/// target and method. The fields and the list stay set, so Active still reports the last
		/// Init.
		/// </summary>
		public bool UnInit(SetupTree setup, string symbology, ManagerBase manager)
		{
			if (this.dodUidParameter != null) 
			{
				this.dodUidParameter.ValueChanged -= new ParameterValueChangedHandler(this.dodUidParameter_ValueChanged);
			}
			if (this.dodUidTypeParameter != null) 
			{
				this.dodUidTypeParameter.ValueChanged -= new ParameterValueChangedHandler(this.dodUidTypeParameter_ValueChanged);
			}
			if (this.isoParameter != null)
			{
				this.isoParameter.ValueChanged -= new ParameterValueChangedHandler(this.isoParameter_ValueChanged);
			}
			if (this.isoTypeParameter != null)
			{
				this.isoTypeParameter.ValueChanged -= new ParameterValueChangedHandler(this.isoTypeParameter_ValueChanged);
			}
			if (this.paternMatchParameter != null) 
			{
				this.paternMatchParameter.ValueChanged -= new ParameterValueChangedHandler(this.paternMatchParameter_ValueChanged);
			}
			if (this.matchPatternParameter != null) 
			{
				this.matchPatternParameter.ValueChanged -= new ParameterValueChangedHandler(this.matchPatternParameter_ValueChanged);
			}
			if (this.failureActionParameter != null)
			{
				this.failureActionParameter.ValueChanged -= new ParameterValueChangedHandler(this.failureActionParameter_ValueChanged);
			}
			if (this.checkEidParameter != null) 
			{
				this.checkEidParameter.ValueChanged -= new ParameterValueChangedHandler(this.checkEidParameter_ValueChanged);
			}
			if (this.checkPnParameter != null) 
			{
				this.checkPnParameter.ValueChanged -= new ParameterValueChangedHandler(this.checkPnParameter_ValueChanged);
			}
			if (this.expectedEidParameter != null) 
			{
				this.expectedEidParameter.ValueChanged -= new ParameterValueChangedHandler(this.expectedEidParameter_ValueChanged);
			}
			if (this.expectedPnParameter != null) 
			{
				this.expectedPnParameter.ValueChanged -= new ParameterValueChangedHandler(this.expectedPnParameter_ValueChanged);
			}
			if (this.appendCrlfParameter != null)
			{
				this.appendCrlfParameter.ValueChanged -= new ParameterValueChangedHandler(this.appendCrlfParameter_ValueChanged);
			}
			if (this.msvParameter != null) 
			{
				this.msvParameter.ValueChanged -= new ParameterValueChangedHandler(this.msvParameter_ValueChanged);
			}
			if (this.msvMatchStringParameter != null) 
			{
				this.msvMatchStringParameter.ValueChanged -= new ParameterValueChangedHandler(this.msvMatchStringParameter_ValueChanged);
			}
			if (this.msvIncrementDecrementParameter != null) 
			{
				this.msvIncrementDecrementParameter.ValueChanged -= new ParameterValueChangedHandler(this.msvIncrementDecrementParameter_ValueChanged);
			}
			if (this.msvStartPositionParameter != null) 
			{
				this.msvStartPositionParameter.ValueChanged -= new ParameterValueChangedHandler(this.msvStartPositionParameter_ValueChanged);
			}
			if (this.msvLengthParameter != null) 
			{
				this.msvLengthParameter.ValueChanged -= new ParameterValueChangedHandler(this.msvLengthParameter_ValueChanged);
			}
			if (this.msvStepSizeParameter != null) 
			{
				this.msvStepSizeParameter.ValueChanged -= new ParameterValueChangedHandler(this.msvStepSizeParameter_ValueChanged);
			}
			if (this.msvWarningParameter != null) 
			{
				this.msvWarningParameter.ValueChanged -= new ParameterValueChangedHandler(this.msvWarningParameter_ValueChanged);
			}
			if (this.msvUpdateOnNoReadParameter != null)
			{
				this.msvUpdateOnNoReadParameter.ValueChanged -= new ParameterValueChangedHandler(this.msvUpdateOnNoReadParameter_ValueChanged);
			}
			if (this.msvUpdateOnValidationFailureParameter != null)
			{
				this.msvUpdateOnValidationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(this.msvUpdateOnValidationFailureParameter_ValueChanged);
			}			

			// Runs after the per-parameter handlers are removed and uses the list and manager from
			// Init. Before any Init the list is empty, so this does nothing.
			this.UnSubscribeDependentParams();

			return true ; 
		}
		/// <summary>
		/// Rebuilds the same dependency sets as SubscribeDependentParams and removes the refresh
		/// handler from each member. It depends on the manager reporting the same dependencies as
		/// at subscription time. A parameter no longer reported keeps its subscription.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			ContentParameterCollection appSpecialCollection ;

			foreach(ContentParameter contentParameter in this.mContentParameters)
			{
				if (contentParameter != null)
				{
					appSpecialCollection = new ContentParameterCollection() ; 
					this.mManager.ExpressionDependsOn(contentParameter.Show , contentParameter , appSpecialCollection) ; 
					this.mManager.ExpressionDependsOn(contentParameter.State , contentParameter , appSpecialCollection) ; 

					foreach(ContentParameter ce in appSpecialCollection.ToArray())
					{
						if (ce != null)
						{
							ce.ValueChanged -= new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
						}
					}

				}
			}			
		}

		#region parameter valueChanged

		#region Dod Uid

		/// <summary>
		/// The radio button follows the flag when it changes elsewhere. If this leaves no kind
		/// checked, None is selected so the group always shows a choice. Example: DoD going true to
		/// false while ISO, pattern and match string are unchecked selects None. Going true instead
		/// unchecks the checked sibling, whose handler writes false into its own flag.
		/// </summary>
		private void dodUidParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.radioButtonDod.Checked  = this.dodUidParameter.Value ; 
			if (!this.radioButtonMSV.Checked && !this.radioButtonIso.Checked && !this.radioButtonDod.Checked && !this.radioButtonPattern.Checked)
			{
				this.radioButtonNone.Checked = true ; 
			}
		}

		private void dodUidTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			// Maps the stored integer to its localized combo item. If the selection changes,
			// comboBoxDod_SelectedIndexChanged maps the item back to the same integer and writes
			// it into the parameter.
			this.comboBoxDod.SelectedItem = this.dodUidTypeParameter.Val2ItemLocalized[this.dodUidTypeParameter.Value]; 
		}

		#endregion Dod Uid

		#region Pattern Matching

		/// <summary>
		/// Mirrors dodUidParameter_ValueChanged for the pattern flag, including the fall-back to
		/// None when no kind remains checked.
		/// </summary>
		private void paternMatchParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.radioButtonPattern.Checked = this.paternMatchParameter.Value ; 
			if (!this.radioButtonMSV.Checked  && !this.radioButtonIso.Checked && !this.radioButtonDod.Checked && !this.radioButtonPattern.Checked)
			{
				this.radioButtonNone.Checked = true ; 
			}
		}
		/// <summary>
		/// Copies the text only. The parameter itself changes again only when the user presses
		/// Enter in the box or leaves it.
		/// </summary>
		private void matchPatternParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.textBoxPattern.Text = this.matchPatternParameter.Value ; 
		}

		#endregion Pattern Matching

		#region Failure Action

		/// <summary>
		/// Same integer-to-localized-item mapping as the DoD type combo, applied to the
		/// failure-action combo.
		/// </summary>
		private void failureActionParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.comboBoxFailureAction.SelectedItem = this.failureActionParameter.Val2ItemLocalized[this.failureActionParameter.Value]; 
		}

		#endregion Failure Action

		#region Expected Ein And Pn

		/// <summary>
		/// CheckedChanged fires only when the state actually differs, so a repeated value causes no
		/// write back into the parameter.
		/// </summary>
		private void checkEidParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.checkBoxExpectedDodEid.Checked = this.checkEidParameter.Value ; 
		}
		private void checkPnParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.checkBoxExpectedDodPn.Checked = this.checkPnParameter.Value ; 
		}

		/// <summary>
		/// Pushes the stored EID into its box. Edits return to the parameter through the Enter and
		/// Leave handlers.
		/// </summary>
		private void expectedEidParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.textBoxExpectedDodEid.Text = this.expectedEidParameter.Value ; 
		}
		private void expectedPnParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.textBoxExpectedDodPn.Text = this.expectedPnParameter.Value ; 
		}


		#endregion Expected Ein And Pn

		#region ISO 15434

		/// <summary>
		/// Same mapping as the other enumeration combos, for the ISO construct type.
		/// </summary>
		private void isoTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.comboBoxIso.SelectedItem = this.isoTypeParameter.Val2ItemLocalized[this.isoTypeParameter.Value]; 
		}
		/// <summary>
		/// Mirrors the DoD handler: the ISO button follows the flag, and None is selected when no
		/// kind is left checked.
		/// </summary>
		private void isoParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.radioButtonIso.Checked = this.isoParameter.Value;
			if (!this.radioButtonMSV.Checked && !this.radioButtonIso.Checked && !this.radioButtonDod.Checked && !this.radioButtonPattern.Checked)
			{
				this.radioButtonNone.Checked = true ; 
			}

		}
		#endregion ISO 15434

		#region AppendCRLF
		/// <summary>
		/// The checkbox follows the parameter. Its CheckedChanged handler writes back only on a
		/// real change.
		/// </summary>
		private void appendCrlfParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.checkBoxAppendCRLF.Checked = this.appendCrlfParameter.Value;
		}
		#endregion AppendCRLF

		#region msv
		/// <summary>
		/// Mirrors the DoD handler for the match-string flag, with the same fall-back to None.
		/// </summary>
		private void msvParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.radioButtonMSV.Checked = this.msvParameter.Value ; 
			if (!this.radioButtonMSV.Checked && !this.radioButtonIso.Checked && !this.radioButtonDod.Checked && !this.radioButtonPattern.Checked)
			{
				this.radioButtonNone.Checked = true ; 
			}
		}

		/// <summary>
		/// The text box follows the stored match string whether the change came from this pane or
		/// from elsewhere.
		/// </summary>
		private void msvMatchStringParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.textBoxMSVMatchString.Text = this.msvMatchStringParameter.Value ; 
			// Unlike the other parameter handlers here, this one also raises the manager's
			// AnyParameterChanges flag on every match-string change.
			this.mManager.AnyParameterChanges = true ; 
		}

		private void msvIncrementDecrementParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.checkBoxIncrementDecrement.Checked = this.msvIncrementDecrementParameter.Value ; 
		}

		/// <summary>
		/// Uses ValueString, the same text form Init shows and the Enter and Leave handlers restore
		/// on a parse failure.
		/// </summary>
		private void msvStartPositionParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.textBoxMSVStartPosition.Text = this.msvStartPositionParameter.ValueString ; 
		}

		private void msvLengthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.comboBoxMSVLength.SelectedItem = this.msvLengthParameter.Val2ItemLocalized[this.msvLengthParameter.Value]; 
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException if the new value lies outside the Min..Max range
		/// copied from the parameter in Init. A change here raises
		/// numericUpDownStepSize_ValueChanged, which writes the value back.
		/// </summary>
		private void msvStepSizeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.numericUpDownStepSize.Value = this.msvStepSizeParameter.Value;
		}

		/// <summary>
		/// The icon and label always share one Visible value.
		/// </summary>
		private void msvWarningParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.pictureBoxMSVWarning.Visible = this.labelMSVWarning.Visible = this.msvWarningParameter.Value ; 
		}

		private void msvUpdateOnNoReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.checkBoxUpdateOnNoRead.Checked = this.msvUpdateOnNoReadParameter.Value ; 
		}

		private void msvUpdateOnValidationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) 
		{
			this.checkBoxUpdateOnValidationFailure.Checked = this.msvUpdateOnValidationFailureParameter.Value ; 
		}

		#endregion msv

		#endregion parameter valueChanged

		#region radio valueChanged

		/// <summary>
		/// None writes no flag itself. Selecting it unchecks the checked sibling in groupBoxType,
		/// and that sibling's handler writes false into its own flag.
		/// </summary>
		private void radioButtonNone_CheckedChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Fires both when the button is checked and when a sibling unchecks it, so selecting
		/// another kind turns the ISO flag off. A missing flag leaves nothing to write.
		/// </summary>
		private void radioButtonIso15434_CheckedChanged(object sender, System.EventArgs e)
		{
			bool value = this.radioButtonIso.Checked ; 
			if (this.isoParameter != null) 
			{
				this.isoParameter.Value = value ; 
			}
		}


		/// <summary>
		/// Same as the ISO handler, for the pattern-match flag.
		/// </summary>
		private void radioButtonPattern_CheckedChanged(object sender, System.EventArgs e)
		{
			bool value = this.radioButtonPattern.Checked ; 
			if (this.paternMatchParameter != null) 
			{
				this.paternMatchParameter.Value = value ; 
			}
		}

		/// <summary>
		/// Same as the ISO handler, for the DoD flag.
		/// </summary>
		private void radioButtonDod_CheckedChanged(object sender, System.EventArgs e)
		{
			bool value = this.radioButtonDod.Checked ; 
			if (this.dodUidParameter != null) 
			{
				this.dodUidParameter.Value = value ; 
			}
		}

		#endregion radio valueChanged

		#region text leave

		/// <summary>
		/// Enter commits the pattern text at once. Other keys only edit the box, and the Leave
		/// handler commits whatever remains when focus moves away.
		/// </summary>
		private void textBoxPattern_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.matchPatternParameter.Value = this.textBoxPattern.Text ; 
			}		
		}
		/// <summary>
		/// Commits on focus loss, so text typed and then tabbed away from is stored without
		/// pressing Enter.
		/// </summary>
		private void textBoxPattern_Leave(object sender, System.EventArgs e)
		{
			this.matchPatternParameter.Value = this.textBoxPattern.Text ; 
		}

		#endregion text leave

		#region combobox change 

		/// <summary>
		/// Maps the selected localized item back to its integer through ItemLocalizedToVal. The
		/// (int) cast unboxes, so the stored value must be a boxed int or an InvalidCastException
		/// results.
		/// </summary>
		private void comboBoxDod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.dodUidTypeParameter.Value = (int)(this.dodUidTypeParameter.ItemLocalizedToVal[this.comboBoxDod.SelectedItem]) ; 
		}
		private void comboBoxFailureAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.failureActionParameter.Value = (int)(this.failureActionParameter.ItemLocalizedToVal[this.comboBoxFailureAction.SelectedItem]) ; 
		}

		#endregion combobox change 

		#region  checkbox change 

		/// <summary>
		/// The parameter follows the checkbox. A checkbox update coming from
		/// checkEidParameter_ValueChanged writes the same value back.
		/// </summary>
		private void checkBoxExpectedDodEid_CheckedChanged(object sender, System.EventArgs e)
		{
			this.checkEidParameter.Value = this.checkBoxExpectedDodEid.Checked ; 
		}

		private void checkBoxExpectedDodPn_CheckedChanged(object sender, System.EventArgs e)
		{
			this.checkPnParameter.Value = this.checkBoxExpectedDodPn.Checked ; 
		}
		/// <summary>
		/// Enter commits the EID text. Leave commits it as well, in the next handler but one.
		/// </summary>
		private void textBoxExpectedDodEid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.expectedEidParameter.Value = this.textBoxExpectedDodEid.Text ; 
			}
		}

		private void textBoxExpectedDodEid_Leave(object sender, System.EventArgs e)
		{
			this.expectedEidParameter.Value = this.textBoxExpectedDodEid.Text ; 
		}

		private void textBoxExpectedDodPn_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.expectedPnParameter.Value = this.textBoxExpectedDodPn.Text ; 
			}
		}

		private void textBoxExpectedDodPn_Leave(object sender, System.EventArgs e)
		{
			this.expectedPnParameter.Value = this.textBoxExpectedDodPn.Text ; 
		}


		#endregion checkbox change

		#region isoCombo selection

		/// <summary>
		/// Same reverse mapping as the DoD combo, for the ISO construct type.
		/// </summary>
		private void comboBoxIso_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.isoTypeParameter.Value = (int)(this.isoTypeParameter.ItemLocalizedToVal[this.comboBoxIso.SelectedItem]) ; 
		}

		#endregion 

		/// <summary>
		/// The append-CRLF parameter follows the checkbox on every real state change.
		/// </summary>
		private void checkBoxAppendCRLF_CheckedChanged(object sender, System.EventArgs e)
		{
			this.appendCrlfParameter.Value = this.checkBoxAppendCRLF.Checked;
		}

		/// <summary>
		/// Works like the other kind buttons: checking another kind unchecks this one and writes
		/// false into the match-string flag.
		/// </summary>
		private void radioButtonMSV_CheckedChanged(object sender, System.EventArgs e)
		{
			bool value = this.radioButtonMSV.Checked ; 
			if (this.msvParameter != null) 
			{
				this.msvParameter.Value = value ; 
			}
		}

		/// <summary>
		/// Enter commits the match string. The resulting parameter change also sets the manager's
		/// AnyParameterChanges flag through msvMatchStringParameter_ValueChanged.
		/// </summary>
		private void textBoxMSVMatchString_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.msvMatchStringParameter.Value = this.textBoxMSVMatchString.Text ; 
			}		
		}

		private void textBoxMSVMatchString_Leave(object sender, System.EventArgs e)
		{
			this.msvMatchStringParameter.Value = this.textBoxMSVMatchString.Text ; 
		}

		/// <summary>
		/// The increment flag follows the checkbox. The checkbox sits outside the increment panel,
		/// so it stays usable when that panel is disabled.
		/// </summary>
		private void checkBoxIncrementDecrement_CheckedChanged(object sender, System.EventArgs e)
		{
			this.msvIncrementDecrementParameter.Value = this.checkBoxIncrementDecrement.Checked ; 
		}

		/// <summary>
		/// Enter commits the start position as an integer. Text that cannot be stored is replaced
		/// with the current stored value.
		/// </summary>
		private void textBoxMSVStartPosition_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				try
				{
					// int.Parse accepts surrounding whitespace and a leading sign, so " 7" gives
					// 7. Text such as "7a" or "3.5", or a number beyond Int32, throws and is
					// caught below.
					this.msvStartPositionParameter.Value = int.Parse(this.textBoxMSVStartPosition.Text) ; 
				}
				catch (System.Exception)
				{
					// Restores the stored value's text, so rejected input does not stay in the
					// box. This also catches any exception raised by the parameter's setter.
					this.textBoxMSVStartPosition.Text = this.msvStartPositionParameter.ValueString ; 
				}			
			}
		}

		/// <summary>
		/// Same parse-or-restore logic as the Enter handler, applied when focus leaves the box.
		/// </summary>
		private void textBoxMSVStartPosition_Leave(object sender, System.EventArgs e)
		{
			try
			{
				this.msvStartPositionParameter.Value = int.Parse(this.textBoxMSVStartPosition.Text) ; 
			}
			catch (System.Exception)
			{
				this.textBoxMSVStartPosition.Text = this.msvStartPositionParameter.ValueString ; 
			}			
		}

		/// <summary>
		/// Same reverse mapping as the other enumeration combos, for the match-string length.
		/// </summary>
		private void comboBoxMSVLength_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.msvLengthParameter.Value = (int)(this.msvLengthParameter.ItemLocalizedToVal[this.comboBoxMSVLength.SelectedItem]) ; 
		}

		/// <summary>
		/// The explicit decimal-to-int conversion drops any fractional part toward zero, so 2.7
		/// would be stored as 2.
		/// </summary>
		private void numericUpDownStepSize_ValueChanged(object sender, System.EventArgs e)
		{
			this.msvStepSizeParameter.Value = (int)this.numericUpDownStepSize.Value ; 
		}

		/// <summary>
		/// The no-read update flag follows the checkbox on each real state change.
		/// </summary>
		private void checkBoxUpdateOnNoRead_CheckedChanged(object sender, System.EventArgs e)
		{
			this.msvUpdateOnNoReadParameter.Value = this.checkBoxUpdateOnNoRead.Checked ; 
		}

		/// <summary>
		/// The validation-failure update flag follows the checkbox on each real state change.
		/// </summary>
		private void checkBoxUpdateOnValidationFailure_CheckedChanged(object sender, System.EventArgs e)
		{
			this.msvUpdateOnValidationFailureParameter.Value = this.checkBoxUpdateOnValidationFailure.Checked ; 
		}


		/// <summary>
		/// Recomputes Visible from each present parameter's Show expression and Enabled from its
		/// State expression, as the manager evaluates them for that parameter. Missing parameters
		/// are skipped, so their controls keep the hidden state Init gave them. The warning
		/// parameter is not handled here, and its controls follow only its own value.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender,ParameterValueChangedEventArgs e)
		{
			if (this.dodUidParameter != null) 
			{
				this.radioButtonDod.Visible = this.mManager.EvaluateExpression(this.dodUidParameter.Show , this.dodUidParameter) ; 
				// The DoD construct label's Enabled is set here and again from the type
				// parameter's State just below. When both parameters exist, the later assignment
				// wins.
				this.labelConstructDoD.Enabled = this.radioButtonDod.Enabled = this.mManager.EvaluateExpression(this.dodUidParameter.State , this.dodUidParameter) ; 
			}
			if (this.dodUidTypeParameter != null)
			{
				// The label's visibility comes from the type parameter rather than the DoD flag,
				// so the label and combo appear together.
				this.labelConstructDoD.Visible = this.comboBoxDod.Visible = this.mManager.EvaluateExpression(this.dodUidTypeParameter.Show , this.dodUidTypeParameter) ; 
				this.labelConstructDoD.Enabled = this.comboBoxDod.Enabled = this.mManager.EvaluateExpression(this.dodUidTypeParameter.State , this.dodUidTypeParameter) ; 
			}
			if (this.isoParameter != null)
			{
				this.radioButtonIso.Visible = this.mManager.EvaluateExpression(this.isoParameter.Show , this.isoParameter) ; 
				// As with DoD, the ISO label's Enabled is set again from the type parameter's
				// State below, and that later value wins when both exist.
				this.labelConstructIso.Enabled = this.radioButtonIso.Enabled = this.mManager.EvaluateExpression(this.isoParameter.State , this.isoParameter) ; 
			}
			if (this.isoTypeParameter != null)
			{
				this.labelConstructIso.Visible = this.comboBoxIso.Visible = this.mManager.EvaluateExpression(this.isoTypeParameter.Show , this.isoTypeParameter) ; 
				this.labelConstructIso.Enabled = this.comboBoxIso.Enabled = this.mManager.EvaluateExpression(this.isoTypeParameter.State , this.isoTypeParameter) ; 
			}
			if (this.paternMatchParameter != null)
			{
				this.radioButtonPattern.Visible = this.mManager.EvaluateExpression(this.paternMatchParameter.Show , this.paternMatchParameter) ; 
				this.radioButtonPattern.Enabled= this.mManager.EvaluateExpression(this.paternMatchParameter.State , this.paternMatchParameter) ; 
			}
			if (this.matchPatternParameter != null)
			{
				this.labelPattern.Visible = this.textBoxPattern.Visible = this.mManager.EvaluateExpression(this.matchPatternParameter.Show , this.matchPatternParameter) ; 
				this.labelPattern.Enabled = this.textBoxPattern.Enabled = this.mManager.EvaluateExpression(this.matchPatternParameter.State , this.matchPatternParameter) ; 
			}
			if (this.failureActionParameter != null)
			{
				// Show and State act on the whole failure-action panel. Hiding or disabling it
				// also hides or disables the append-CRLF checkbox inside, whatever that checkbox's
				// own result.
				this.panelFailureAction.Visible = this.mManager.EvaluateExpression(this.failureActionParameter.Show , this.failureActionParameter) ; 
				this.panelFailureAction.Enabled = this.mManager.EvaluateExpression(this.failureActionParameter.State , this.failureActionParameter) ; 
			}
			if (this.checkEidParameter != null)
			{
				this.checkBoxExpectedDodEid.Visible = this.mManager.EvaluateExpression(this.checkEidParameter.Show , this.checkEidParameter) ; 
				this.checkBoxExpectedDodEid.Enabled= this.mManager.EvaluateExpression(this.checkEidParameter.State , this.checkEidParameter) ; 
			}
			if (this.checkPnParameter != null)
			{
				this.checkBoxExpectedDodPn.Visible = this.mManager.EvaluateExpression(this.checkPnParameter.Show , this.checkPnParameter) ; 
				this.checkBoxExpectedDodPn.Enabled = this.mManager.EvaluateExpression(this.checkPnParameter.State , this.checkPnParameter) ; 
			}
			if (this.expectedEidParameter != null)
			{
				this.textBoxExpectedDodEid.Visible = this.mManager.EvaluateExpression(this.expectedEidParameter.Show , this.expectedEidParameter) ; 
				this.textBoxExpectedDodEid.Enabled= this.mManager.EvaluateExpression(this.expectedEidParameter.State , this.expectedEidParameter) ; 
			}
			if (this.expectedPnParameter != null)
			{
				this.textBoxExpectedDodPn.Visible = this.mManager.EvaluateExpression(this.expectedPnParameter.Show , this.expectedPnParameter) ; 
				this.textBoxExpectedDodPn.Enabled = this.mManager.EvaluateExpression(this.expectedPnParameter.State , this.expectedPnParameter) ; 
			}
			if (this.appendCrlfParameter != null)
			{
				this.checkBoxAppendCRLF.Visible = this.mManager.EvaluateExpression(this.appendCrlfParameter.Show , this.appendCrlfParameter) ;
				this.checkBoxAppendCRLF.Enabled = this.mManager.EvaluateExpression(this.appendCrlfParameter.State , this.appendCrlfParameter) ;
			}
			if (this.msvParameter != null)
			{
				// Acts on groupBoxMSV inside panelMSV. Hiding it hides every match-string input,
				// including those whose own Show result is true.
				this.radioButtonMSV.Visible = this.groupBoxMSV.Visible = this.mManager.EvaluateExpression(this.msvParameter.Show , this.msvParameter) ; 
				this.radioButtonMSV.Enabled = this.groupBoxMSV.Enabled= this.mManager.EvaluateExpression(this.msvParameter.State , this.msvParameter) ; 
			}
			if (this.msvMatchStringParameter != null)
			{
				this.labelMSVMatchString.Visible = this.textBoxMSVMatchString.Visible = this.mManager.EvaluateExpression(this.msvMatchStringParameter.Show , this.msvMatchStringParameter) ; 
				this.labelMSVMatchString.Enabled = this.textBoxMSVMatchString.Enabled= this.mManager.EvaluateExpression(this.msvMatchStringParameter.State , this.msvMatchStringParameter) ; 
			}
			if (this.msvIncrementDecrementParameter != null)
			{
				// groupBoxIncrementDecrement contains the start position, length, step size,
				// warning and update checkboxes. Their own Show and State results take effect only
				// while this group is visible and enabled.
				this.checkBoxIncrementDecrement.Visible = this.groupBoxIncrementDecrement.Visible = this.mManager.EvaluateExpression(this.msvIncrementDecrementParameter.Show , this.msvIncrementDecrementParameter) ; 
				this.checkBoxIncrementDecrement.Enabled = this.groupBoxIncrementDecrement.Enabled= this.mManager.EvaluateExpression(this.msvIncrementDecrementParameter.State , this.msvIncrementDecrementParameter) ; 
			}
			if (this.msvStartPositionParameter != null)
			{
				this.labelMSVStartPosition.Visible = this.textBoxMSVStartPosition.Visible = this.mManager.EvaluateExpression(this.msvStartPositionParameter.Show , this.msvStartPositionParameter) ; 
				this.labelMSVStartPosition.Enabled = this.textBoxMSVStartPosition.Enabled= this.mManager.EvaluateExpression(this.msvStartPositionParameter.State , this.msvStartPositionParameter) ; 
			}
			if (this.msvLengthParameter != null)
			{
				this.labelMSVLength.Visible = this.comboBoxMSVLength.Visible = this.mManager.EvaluateExpression(this.msvLengthParameter.Show , this.msvLengthParameter) ; 
				this.labelMSVLength.Enabled = this.comboBoxMSVLength.Enabled= this.mManager.EvaluateExpression(this.msvLengthParameter.State , this.msvLengthParameter) ; 
			}
			if (this.msvStepSizeParameter != null)
			{
				this.labelMSVStepSize.Visible = this.numericUpDownStepSize.Visible = this.mManager.EvaluateExpression(this.msvStepSizeParameter.Show , this.msvStepSizeParameter) ; 
				this.labelMSVStepSize.Enabled = this.numericUpDownStepSize.Enabled= this.mManager.EvaluateExpression(this.msvStepSizeParameter.State , this.msvStepSizeParameter) ; 
			}
			if (this.msvUpdateOnNoReadParameter != null)
			{
				this.checkBoxUpdateOnNoRead.Visible = this.mManager.EvaluateExpression(this.msvUpdateOnNoReadParameter.Show , this.msvUpdateOnNoReadParameter) ; 
				this.checkBoxUpdateOnNoRead.Enabled= this.mManager.EvaluateExpression(this.msvUpdateOnNoReadParameter.State , this.msvUpdateOnNoReadParameter) ; 
			}
			if (this.msvUpdateOnValidationFailureParameter != null)
			{
				// The validation-failure update checkbox is the last control refreshed. Like the
				// others, it is visible only if both its own Show result and the enclosing
				// increment group allow it.
				this.checkBoxUpdateOnValidationFailure.Visible = this.mManager.EvaluateExpression(this.msvUpdateOnValidationFailureParameter.Show , this.msvUpdateOnValidationFailureParameter) ; 
				this.checkBoxUpdateOnValidationFailure.Enabled= this.mManager.EvaluateExpression(this.msvUpdateOnValidationFailureParameter.State , this.msvUpdateOnValidationFailureParameter) ; 
			}
		}
	}
}
