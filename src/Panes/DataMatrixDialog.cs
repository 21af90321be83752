/*
 * Binds a setup's Data Matrix decoder settings to a pane of WinForms controls: a decode-strategy
 * radio pair, an IDMax usage-type radio pair and two security check boxes. Setting Manager to a
 * manager that has a SetupContainer runs Init, which looks each parameter up by path in the main
 * setup, hides the controls whose parameter is absent, shows the current values and subscribes to
 * parameter changes. Updates flow both ways: control CheckedChanged handlers write parameter
 * values, and parameter ValueChanged handlers set the controls. Parameters that the Show and State
 * expressions depend on are also watched, so visibility and enabled state are re-evaluated
 * whenever they change. Setting Manager to null runs UnInit, which removes the same handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Pane dialog whose controls mirror Data Matrix decoder parameters; it stays inert until
	/// Manager is given a manager with a setup container.
	/// </summary>
	public class DataMatrixDialog : PaneDialogBase
	{
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox groupBoxIDMaxUsageType;
		private System.Windows.Forms.RadioButton radioButtonHighSpeedInkjetMode;
		private System.Windows.Forms.RadioButton radioButtonDefault;
		private System.Windows.Forms.Panel panelIDMaxUsageType;
		private System.Windows.Forms.GroupBox groupBoxSecurityType;
		private System.Windows.Forms.CheckBox checkBoxCustom1;
		private System.Windows.Forms.CheckBox checkBoxNone;
		/// <summary>
		/// Stays null here, so Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		private System.Windows.Forms.Panel panelBack;	
		private System.Windows.Forms.Panel panelDecodeStrategy;
		private System.Windows.Forms.GroupBox groupBoxDecodeStrategy;
		private System.Windows.Forms.RadioButton radioButtonStandard;
		private System.Windows.Forms.RadioButton radioButtonExtended;

		private ManagerBase mManager;
		/// <summary>
		/// Key into the main setup's ContentDataObjects; when the lookup yields null, Init hides
		/// panelDecodeStrategy.
		/// </summary>
		private string decodeStrategyPathId = "/Data Matrix/Decoder/Decoding strategy";
		private EnumerationParameter decodeStrategyParameter;

		private string idMaxUsageTypePathId = "/Data Matrix/Decoder/IDMax usage type";
		private EnumerationParameter idMaxUsageTypeParameter;
		/// <summary>
		/// The two security flags below are independent booleans, shown as two separate check boxes
		/// rather than a radio pair.
		/// </summary>
		private string securityTypeNonePathId = "/Data Matrix/Decoder/Security none";
		private BooleanParameter securityTypeNoneParameter;
		private string securityTypeCustom1PathId = "/Data Matrix/Decoder/Security custom1";
		private BooleanParameter securityTypeCustom1Parameter;
		/// <summary>
		/// Flag that gates the whole security group; when false, or when the setup lacks it, the
		/// group box stays hidden.
		/// </summary>
		private string securityKeyExistsPathId = "/Data Matrix/Decoder/Security key exists";
		private BooleanParameter securityKeyExistsParamater;

		public DataMatrixDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Replaces the designer's fixed texts with localized strings looked up by resource key.
		/// </summary>
		public override void SetLanguage() 
		{
			groupBoxDecodeStrategy.Text = UIResources.GetString("gbDecodeStrategy");
			radioButtonStandard.Text = UIResources.GetString("rbStandard");
			radioButtonExtended.Text = UIResources.GetString("rbExtended");

			groupBoxIDMaxUsageType.Text = UIResources.GetString("gbIDMaxUsageType");
			radioButtonDefault.Text = UIResources.GetString("lblDefault");
			radioButtonHighSpeedInkjetMode.Text = UIResources.GetString("lblHighSpeedInkjetMode");

			checkBoxNone.Text = UIResources.GetString("cbSecurityTypeNone");
			checkBoxCustom1.Text = UIResources.GetString("cbSecurityTypeCustom1");

		}

		protected override void Dispose(bool disposing) 
		{
			// Releases designer components only on an explicit Dispose, not during finalization,
			// then lets the base class clean up.
			if(disposing && (components != null)) 
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMatrixDialog));
			this.panelBack = new System.Windows.Forms.Panel();
			this.groupBoxSecurityType = new System.Windows.Forms.GroupBox();
			this.checkBoxCustom1 = new System.Windows.Forms.CheckBox();
			this.checkBoxNone = new System.Windows.Forms.CheckBox();
			this.panelIDMaxUsageType = new System.Windows.Forms.Panel();
			this.groupBoxIDMaxUsageType = new System.Windows.Forms.GroupBox();
			this.radioButtonHighSpeedInkjetMode = new System.Windows.Forms.RadioButton();
			this.radioButtonDefault = new System.Windows.Forms.RadioButton();
			this.panelDecodeStrategy = new System.Windows.Forms.Panel();
			this.groupBoxDecodeStrategy = new System.Windows.Forms.GroupBox();
			this.radioButtonExtended = new System.Windows.Forms.RadioButton();
			this.radioButtonStandard = new System.Windows.Forms.RadioButton();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelBack.SuspendLayout();
			this.groupBoxSecurityType.SuspendLayout();
			this.panelIDMaxUsageType.SuspendLayout();
			this.groupBoxIDMaxUsageType.SuspendLayout();
			this.panelDecodeStrategy.SuspendLayout();
			this.groupBoxDecodeStrategy.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.groupBoxSecurityType);
			this.panelBack.Controls.Add(this.panelIDMaxUsageType);
			this.panelBack.Controls.Add(this.panelDecodeStrategy);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(464, 250);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// groupBoxSecurityType
			// 
			this.groupBoxSecurityType.Controls.Add(this.checkBoxCustom1);
			this.groupBoxSecurityType.Controls.Add(this.checkBoxNone);
			this.groupBoxSecurityType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxSecurityType.Location = new System.Drawing.Point(0, 174);
			this.groupBoxSecurityType.Name = "groupBoxSecurityType";
			this.groupBoxSecurityType.Size = new System.Drawing.Size(464, 72);
			this.groupBoxSecurityType.TabIndex = 2;
			this.groupBoxSecurityType.TabStop = false;
			this.groupBoxSecurityType.Text = "Security Type";
			// 
			// checkBoxCustom1
			// 
			this.checkBoxCustom1.AutoSize = true;
			this.checkBoxCustom1.Location = new System.Drawing.Point(20, 42);
			this.checkBoxCustom1.Name = "checkBoxCustom1";
			this.checkBoxCustom1.Size = new System.Drawing.Size(67, 17);
			this.checkBoxCustom1.TabIndex = 1;
			this.checkBoxCustom1.Text = "Custom1";
			this.checkBoxCustom1.UseVisualStyleBackColor = true;
			this.checkBoxCustom1.CheckedChanged += new System.EventHandler(this.checkBoxCustom1_CheckedChanged);
			// 
			// checkBoxNone
			// 
			this.checkBoxNone.AutoSize = true;
			this.checkBoxNone.Location = new System.Drawing.Point(20, 19);
			this.checkBoxNone.Name = "checkBoxNone";
			this.checkBoxNone.Size = new System.Drawing.Size(52, 17);
			this.checkBoxNone.TabIndex = 0;
			this.checkBoxNone.Text = "None";
			this.checkBoxNone.UseVisualStyleBackColor = true;
			this.checkBoxNone.CheckedChanged += new System.EventHandler(this.checkBoxNone_CheckedChanged);
			// 
			// panelIDMaxUsageType
			// 
			this.panelIDMaxUsageType.Controls.Add(this.groupBoxIDMaxUsageType);
			this.panelIDMaxUsageType.Location = new System.Drawing.Point(0, 96);
			this.panelIDMaxUsageType.Name = "panelIDMaxUsageType";
			this.panelIDMaxUsageType.Size = new System.Drawing.Size(464, 72);
			this.panelIDMaxUsageType.TabIndex = 1;
			// 
			// groupBoxIDMaxUsageType
			// 
			this.groupBoxIDMaxUsageType.Controls.Add(this.radioButtonHighSpeedInkjetMode);
			this.groupBoxIDMaxUsageType.Controls.Add(this.radioButtonDefault);
			this.groupBoxIDMaxUsageType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxIDMaxUsageType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxIDMaxUsageType.Location = new System.Drawing.Point(0, 0);
			this.groupBoxIDMaxUsageType.Name = "groupBoxIDMaxUsageType";
			this.groupBoxIDMaxUsageType.Size = new System.Drawing.Size(464, 72);
			this.groupBoxIDMaxUsageType.TabIndex = 0;
			this.groupBoxIDMaxUsageType.TabStop = false;
			this.groupBoxIDMaxUsageType.Text = "IDMax Usage Type";
			// 
			// radioButtonHighSpeedInkjetMode
			// 
			this.radioButtonHighSpeedInkjetMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.radioButtonHighSpeedInkjetMode, "This is just a dummy text");
			this.radioButtonHighSpeedInkjetMode.Location = new System.Drawing.Point(24, 40);
			this.radioButtonHighSpeedInkjetMode.Name = "radioButtonHighSpeedInkjetMode";
			this.helpProvider1.SetShowHelp(this.radioButtonHighSpeedInkjetMode, true);
			this.radioButtonHighSpeedInkjetMode.Size = new System.Drawing.Size(434, 24);
			this.radioButtonHighSpeedInkjetMode.TabIndex = 1;
			this.radioButtonHighSpeedInkjetMode.Text = "High Speed";
			this.radioButtonHighSpeedInkjetMode.CheckedChanged += new System.EventHandler(this.radioButtonHighSpeedInkjetMode_CheckedChanged);
			// 
			// radioButtonDefault
			// 
			this.radioButtonDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.radioButtonDefault, "This is just a dummy text");
			this.radioButtonDefault.Location = new System.Drawing.Point(24, 16);
			this.radioButtonDefault.Name = "radioButtonDefault";
			this.helpProvider1.SetShowHelp(this.radioButtonDefault, true);
			this.radioButtonDefault.Size = new System.Drawing.Size(434, 24);
			this.radioButtonDefault.TabIndex = 0;
			this.radioButtonDefault.Text = "Default";
			this.radioButtonDefault.CheckedChanged += new System.EventHandler(this.radioButtonDefault_CheckedChanged);
			// 
			// panelDecodeStrategy
			// 
			this.panelDecodeStrategy.Controls.Add(this.groupBoxDecodeStrategy);
			this.panelDecodeStrategy.Location = new System.Drawing.Point(0, 24);
			this.panelDecodeStrategy.Name = "panelDecodeStrategy";
			this.panelDecodeStrategy.Size = new System.Drawing.Size(464, 72);
			this.panelDecodeStrategy.TabIndex = 0;
			// 
			// groupBoxDecodeStrategy
			// 
			this.groupBoxDecodeStrategy.Controls.Add(this.radioButtonExtended);
			this.groupBoxDecodeStrategy.Controls.Add(this.radioButtonStandard);
			this.groupBoxDecodeStrategy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDecodeStrategy.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxDecodeStrategy.Location = new System.Drawing.Point(0, 0);
			this.groupBoxDecodeStrategy.Name = "groupBoxDecodeStrategy";
			this.groupBoxDecodeStrategy.Size = new System.Drawing.Size(464, 72);
			this.groupBoxDecodeStrategy.TabIndex = 0;
			this.groupBoxDecodeStrategy.TabStop = false;
			this.groupBoxDecodeStrategy.Text = "Decode Strategy";
			// 
			// radioButtonExtended
			// 
			this.radioButtonExtended.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.radioButtonExtended, "This is just a dummy text");
			this.radioButtonExtended.Location = new System.Drawing.Point(24, 40);
			this.radioButtonExtended.Name = "radioButtonExtended";
			this.helpProvider1.SetShowHelp(this.radioButtonExtended, true);
			this.radioButtonExtended.Size = new System.Drawing.Size(434, 24);
			this.radioButtonExtended.TabIndex = 1;
			this.radioButtonExtended.Text = "Extended";
			this.radioButtonExtended.CheckedChanged += new System.EventHandler(this.radioButtonExtended_CheckedChanged);
			// 
			// radioButtonStandard
			// 
			this.radioButtonStandard.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.radioButtonStandard, "This is just a dummy text");
			this.radioButtonStandard.Location = new System.Drawing.Point(24, 16);
			this.radioButtonStandard.Name = "radioButtonStandard";
			this.helpProvider1.SetShowHelp(this.radioButtonStandard, true);
			this.radioButtonStandard.Size = new System.Drawing.Size(434, 24);
			this.radioButtonStandard.TabIndex = 0;
			this.radioButtonStandard.Text = "Standard";
			this.radioButtonStandard.CheckedChanged += new System.EventHandler(this.radioButtonStandard_CheckedChanged);
			// 
			// DataMatrixDialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "DataMatrixDialog";
			this.Size = new System.Drawing.Size(464, 282);
			this.VisibleChanged += new System.EventHandler(this.DataMatrixDialog_VisibleChanged);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.groupBoxSecurityType.ResumeLayout(false);
			this.groupBoxSecurityType.PerformLayout();
			this.panelIDMaxUsageType.ResumeLayout(false);
			this.groupBoxIDMaxUsageType.ResumeLayout(false);
			this.panelDecodeStrategy.ResumeLayout(false);
			this.groupBoxDecodeStrategy.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
        
		public void Init()
		{
			// Cleared first because the list built here is what UnSubscribeDependentParams later
			// walks to remove handlers.
			mContentParameters.Clear();
			decodeStrategyParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter)((Cognex.GalnoRia.DataMan.DataObjects.ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[decodeStrategyPathId];
			// Added even when null; SubscribeDependentParams and UnSubscribeDependentParams skip
			// null entries.
			mContentParameters.Add(decodeStrategyParameter);
			if (decodeStrategyParameter == null)
			{
				panelDecodeStrategy.Visible = false;
                Debug.print(this, Debug.DebugLevel.Warning, "DataMatrix Decode Strategy parameter not present for Setup");
			}
			else
			{
				panelDecodeStrategy.Visible = true;
				// A radio button is shown only when the enumeration offers that item name.
				radioButtonStandard.Visible = decodeStrategyParameter.Items2Val.Contains("Standard");
				radioButtonExtended.Visible = decodeStrategyParameter.Items2Val.Contains("Extended");
				// If the current description is neither name, both radios stay as they are and
				// nothing is selected from here.
				if (decodeStrategyParameter.ValueDescription.Equals("Standard"))
				{
					radioButtonStandard.Checked = true;
				}
				else if (decodeStrategyParameter.ValueDescription.Equals("Extended"))
				{
					radioButtonExtended.Checked = true;
				}
				// Attached after the initial selection, so writes caused by setting Checked above
				// do not come back through this handler.
				decodeStrategyParameter.ValueChanged += new ParameterValueChangedHandler(decodeStrategyParameter_ValueChanged);
			}

			idMaxUsageTypeParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter)((Cognex.GalnoRia.DataMan.DataObjects.ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[idMaxUsageTypePathId];
			mContentParameters.Add(idMaxUsageTypeParameter);
			if (idMaxUsageTypeParameter == null)
			{
				panelIDMaxUsageType.Visible = false;
				Debug.print(this, Debug.DebugLevel.Warning, "idMaxUsageTypeParameter not present for Setup");
			}
			else
			{
				panelIDMaxUsageType.Visible = true;
				radioButtonDefault.Visible = idMaxUsageTypeParameter.Items2Val.Contains("Default");
				radioButtonHighSpeedInkjetMode.Visible = idMaxUsageTypeParameter.Items2Val.Contains("High speed inkjet mode");
				if (idMaxUsageTypeParameter.ValueDescription.Equals("Default"))
				{
					radioButtonDefault.Checked = true;
				}
				else if (idMaxUsageTypeParameter.ValueDescription.Equals("High speed inkjet mode"))
				{
					radioButtonHighSpeedInkjetMode.Checked = true;
				}
				idMaxUsageTypeParameter.ValueChanged += new ParameterValueChangedHandler(idMaxUsageTypeParameter_ValueChanged);
			}

			securityKeyExistsParamater = (BooleanParameter)((Cognex.GalnoRia.DataMan.DataObjects.ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[securityKeyExistsPathId];
			// Defaults to false when the setup has no key-exists flag, which hides every security
			// control below.
			bool boolSecurityType = false;
			if (securityKeyExistsParamater != null)
			{
				boolSecurityType = securityKeyExistsParamater.Value;
			}
			if (securityKeyExistsParamater == null)
			{
				groupBoxSecurityType.Visible = false;
			}
			else
			{
				groupBoxSecurityType.Visible = boolSecurityType;
				securityKeyExistsParamater.ValueChanged += new ParameterValueChangedHandler(securityKeyExistsParamater_ValueChanged);
			}

			securityTypeNoneParameter = (BooleanParameter)((Cognex.GalnoRia.DataMan.DataObjects.ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[securityTypeNonePathId];
			// The security parameters join mContentParameters only if the key flag is true at Init
			// time, so their Show/State dependencies are watched only in that case.
			if (boolSecurityType)
			{
				mContentParameters.Add(securityTypeNoneParameter);
			}
			if (securityTypeNoneParameter == null)
			{
				checkBoxNone.Visible = false;
			}
			else
			{
				checkBoxNone.Visible = boolSecurityType;
				// Setting Checked can raise checkBoxNone_CheckedChanged, which writes the same
				// value back to the parameter.
				checkBoxNone.Checked = securityTypeNoneParameter.Value;
				securityTypeNoneParameter.ValueChanged += new ParameterValueChangedHandler(securityTypeNoneParameter_ValueChanged);
			}

			securityTypeCustom1Parameter = (BooleanParameter)((Cognex.GalnoRia.DataMan.DataObjects.ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[securityTypeCustom1PathId];
			if (boolSecurityType)
			{
				mContentParameters.Add(securityTypeCustom1Parameter);
			}
			if (securityTypeCustom1Parameter == null)
			{
				checkBoxCustom1.Visible = false;
			}
			else
			{
				checkBoxCustom1.Visible = boolSecurityType;
				checkBoxCustom1.Checked = securityTypeCustom1Parameter.Value;
				securityTypeCustom1Parameter.ValueChanged += new ParameterValueChangedHandler(securityTypeCustom1Parameter_ValueChanged);
			}
				
			// Runs last so that every parameter gathered above has its dependencies subscribed and
			// its Show/State applied.
			SubscribeDependentParams();
		}
		private void SubscribeDependentParams()
		{
			// For each parameter, the parameters referenced by its Show and State expressions are
			// gathered into one collection and each gets paramToSubscribe_ValueChanged.
			foreach (ContentParameter parameter in mContentParameters)
			{
				if (parameter != null)
				{
					ContentParameterCollection dependsOnCollection = new ContentParameterCollection();
					mManager.ExpressionDependsOn(parameter.Show, parameter, dependsOnCollection);
					mManager.ExpressionDependsOn(parameter.State, parameter, dependsOnCollection);
					ContentParameter[] dependsOnList = dependsOnCollection.ToArray();
					foreach (ContentParameter p in dependsOnList)
					{
						if (p != null) p.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);   
					}
				}
			}
			// One direct call applies the current Show/State results immediately. For the check
			// boxes this overrides the visibility set in Init, because both act on the same
			// control.
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Removes handlers with newly built delegates; this works because C# delegate equality
		/// compares target and method, not instance.
		/// </summary>
		public void UnInit()
		{
			if (decodeStrategyParameter != null) 
			{
				decodeStrategyParameter.ValueChanged -= new ParameterValueChangedHandler(decodeStrategyParameter_ValueChanged);
			}
			if (idMaxUsageTypeParameter != null) 
			{
				idMaxUsageTypeParameter.ValueChanged -= new ParameterValueChangedHandler(idMaxUsageTypeParameter_ValueChanged);
			}
			if (securityTypeCustom1Parameter != null) 
			{
				securityTypeCustom1Parameter.ValueChanged -= new ParameterValueChangedHandler(securityTypeCustom1Parameter_ValueChanged);
			}
			if (securityTypeNoneParameter != null) 
			{
				securityTypeNoneParameter.ValueChanged -= new ParameterValueChangedHandler(securityTypeNoneParameter_ValueChanged);
			}
			if (securityKeyExistsParamater != null) 
			{
				securityKeyExistsParamater.ValueChanged -= new ParameterValueChangedHandler(securityKeyExistsParamater_ValueChanged);
			}

			// Must run while mContentParameters and mManager still match Init, because the
			// dependency lists are rebuilt from them.
			UnSubscribeDependentParams();
		}


		//Release value changed handlers from all parameters in the content parameters collection.
		private void UnSubscribeDependentParams()
		{
			// Rebuilds the same dependency lists as SubscribeDependentParams so that exactly those
			// subscriptions are undone; if the list changed in between, some handlers would stay
			// attached.
			foreach (ContentParameter parameter in mContentParameters)
			{
				if (parameter != null)
				{
					ContentParameterCollection dependsOnCollection = new ContentParameterCollection();
					mManager.ExpressionDependsOn(parameter.Show, parameter, dependsOnCollection);
					mManager.ExpressionDependsOn(parameter.State, parameter, dependsOnCollection);
					ContentParameter[] dependsOnList = dependsOnCollection.ToArray();
					foreach (ContentParameter p in dependsOnList)
					{
						if (p != null) p.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);   
					}
				}
			}
		}

		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		
		}

		public override ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			set
			{
				// A non-null value is stored even without a setup container; Init runs only once
				// that container exists.
				if(value != null)
				{
					mManager = value;
					if(mManager.SetupContainer != null)
					{
						Init();
					}
				}
				else if(mManager != null)
				{
					// mManager is not cleared here, and UnSubscribeDependentParams needs it to
					// rebuild the dependency lists.
					UnInit();
				}
			}
		}

		private void securityKeyExistsParamater_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// The group follows the key flag, and so does each check box whose parameter the
			// setup holds; one without its parameter stays hidden, as Init leaves it.
			groupBoxSecurityType.Visible = securityKeyExistsParamater.Value;
			checkBoxNone.Visible = securityTypeNoneParameter != null && securityKeyExistsParamater.Value;
			checkBoxCustom1.Visible = securityTypeCustom1Parameter != null && securityKeyExistsParamater.Value;
		}

		private void securityTypeCustom1Parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// A CheckBox raises CheckedChanged only when the value actually changes, so the
			// write-back from checkBoxCustom1_CheckedChanged stops the round trip after one step.
			checkBoxCustom1.Checked = securityTypeCustom1Parameter.Value;
		}

		private void checkBoxCustom1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes the user's choice straight to the parameter; its ValueChanged then sets
			// Checked to the value it already has, which raises nothing further.
			securityTypeCustom1Parameter.Value = checkBoxCustom1.Checked;
		}

		private void securityTypeNoneParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxNone.Checked = securityTypeNoneParameter.Value;
		}

		private void checkBoxNone_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same two-way pairing as the Custom1 check box, for the None flag.
			securityTypeNoneParameter.Value = checkBoxNone.Checked;
		}

		private void decodeStrategyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Device-side changes are ignored while the pane is hidden; DataMatrixDialog_VisibleChanged
			// catches up when it is shown.
			if(!Visible) return;

			// Unlike the IDMax handler, an unexpected description is only logged and the radios
			// keep their previous state. e is not read, because DataMatrixDialog_VisibleChanged
			// passes null.
			switch (decodeStrategyParameter.ValueDescription)
			{
				case "Standard": radioButtonStandard.Checked = true; break;
				case "Extended": radioButtonExtended.Checked = true; break;
				default: Debug.print(this, Debug.DebugLevel.Error, "Unexpected value in decodeStrategyParameter"); break;
			}
		}

		private void radioButtonStandard_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// CheckedChanged fires on both check and uncheck; only the newly checked button
				// writes, so switching radios produces one write. Items2Val maps the item name to
				// its value, cast to int here.
				if (radioButtonStandard.Checked && decodeStrategyParameter.Items2Val.Contains("Standard"))
				{
					decodeStrategyParameter.Value = (int)decodeStrategyParameter.Items2Val["Standard"];
				}
			}
			catch (System.Exception exc)
			{
                Debug.print(this, Debug.DebugLevel.Exception, exc);
			}
		}

		private void radioButtonExtended_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radioButtonExtended.Checked && decodeStrategyParameter.Items2Val.Contains("Extended"))
				{
					decodeStrategyParameter.Value = (int)decodeStrategyParameter.Items2Val["Extended"];
				}
			}
			catch (System.Exception exc)
			{
                Debug.print(this, Debug.DebugLevel.Exception, exc);
			}
		}

		private void idMaxUsageTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Runs whether or not the pane is visible, unlike the decode-strategy handler.
			switch (idMaxUsageTypeParameter.ValueDescription)
			{
				case "Default": 
					radioButtonDefault.Checked = true; 
					break;
				case "High speed inkjet mode": 
					radioButtonHighSpeedInkjetMode.Checked = true; 
					break;
				default: 
					Debug.print(this, Debug.DebugLevel.Error, "Unexpected value in idMaxUsageTypeParameter");
					// Clears both radios so that no stale choice is shown; clearing writes
					// nothing, because the radio handlers write only when Checked is true.
					radioButtonDefault.Checked = radioButtonHighSpeedInkjetMode.Checked = false;
					break;
			}
		}

		private void radioButtonDefault_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radioButtonDefault.Checked && idMaxUsageTypeParameter.Items2Val.Contains("Default"))
				{
					idMaxUsageTypeParameter.Value = (int)idMaxUsageTypeParameter.Items2Val["Default"];
				}
			}
			catch (System.Exception exc)
			{
                Debug.print(this, Debug.DebugLevel.Exception, exc);
			}
		}

		private void radioButtonHighSpeedInkjetMode_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Same pattern as radioButtonDefault_CheckedChanged, using the "High speed inkjet
				// mode" item.
				if (radioButtonHighSpeedInkjetMode.Checked && idMaxUsageTypeParameter.Items2Val.Contains("High speed inkjet mode"))
				{
					idMaxUsageTypeParameter.Value = (int)idMaxUsageTypeParameter.Items2Val["High speed inkjet mode"];
				}
			}
			catch (System.Exception exc)
			{
                Debug.print(this, Debug.DebugLevel.Exception, exc);
			}
		}

		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Show drives Visible and State drives Enabled. For decode strategy and IDMax these
			// act on the group boxes, so a panel that Init hid for a missing parameter stays
			// hidden either way.
			if (decodeStrategyParameter != null)
			{
				groupBoxDecodeStrategy.Visible = mManager.EvaluateExpression(decodeStrategyParameter.Show, decodeStrategyParameter);
				groupBoxDecodeStrategy.Enabled = mManager.EvaluateExpression(decodeStrategyParameter.State, decodeStrategyParameter);
			}
			if (idMaxUsageTypeParameter != null)
			{
				groupBoxIDMaxUsageType.Visible = mManager.EvaluateExpression(idMaxUsageTypeParameter.Show, idMaxUsageTypeParameter);
				groupBoxIDMaxUsageType.Enabled = mManager.EvaluateExpression(idMaxUsageTypeParameter.State, idMaxUsageTypeParameter);
			}
			if (securityTypeCustom1Parameter != null)
			{
				// For the check boxes this competes with securityKeyExistsParamater_ValueChanged;
				// whichever handler runs last sets the visibility.
				checkBoxCustom1.Visible = mManager.EvaluateExpression(securityTypeCustom1Parameter.Show, securityTypeCustom1Parameter);
				checkBoxCustom1.Enabled = mManager.EvaluateExpression(securityTypeCustom1Parameter.State, securityTypeCustom1Parameter);
			}
			if (securityTypeNoneParameter != null)
			{
				checkBoxNone.Visible = mManager.EvaluateExpression(securityTypeNoneParameter.Show, securityTypeNoneParameter);
				checkBoxNone.Enabled = mManager.EvaluateExpression(securityTypeNoneParameter.State, securityTypeNoneParameter);
			}
		}

		private void DataMatrixDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			// Catches up on decode-strategy changes skipped while hidden; a null argument is fine
			// because the handler never reads e.
			if (Visible && decodeStrategyParameter != null) decodeStrategyParameter_ValueChanged(this, null);
		}

		
	}
}
