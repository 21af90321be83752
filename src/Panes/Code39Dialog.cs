/*
 * Binds the Code 39 decoder settings of the manager's main setup to a pane of check boxes and two
 * track bars, and keeps them in sync both ways. Assigning a non-null Manager that has a setup
 * container runs Init. Init looks up each parameter by path, hides the controls of any that come
 * back null, seeds the others from current values and subscribes to their ValueChanged events. It
 * then subscribes to every parameter that their Show and State expressions refer to, so visibility
 * and enabled state follow those expressions. Assigning null runs UnInit, which removes the same
 * handlers. Check boxes write on every change, while track bars write only when a key or mouse
 * button is released or after a wheel step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Relies on PaneDialogBase for mContentParameters, MenuItemImage and MenuItemImageGr, and
	/// overrides its Manager and SetLanguage members.
	/// </summary>
	public class Code39Dialog : PaneDialogBase
	{
		/// <summary>
		/// Each parameter field is reassigned by Init and is null when its path gave no parameter.
		/// Every handler that reads one of these fields assumes its controls are only reachable
		/// when it is non-null.
		/// </summary>
		IntegerParameter codeSizeMinParameter;
		IntegerParameter codeSizeMaxParameter;
		BooleanParameter anyParameter;
		BooleanParameter checkCharParameter;
		BooleanParameter transmitCheckCharParameter;
		BooleanParameter fullAsciiParameter;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Panel panelCodeSize;
		private System.Windows.Forms.GroupBox groupBoxCodeSize;
		private System.Windows.Forms.CheckBox checkBoxAny;
		private System.Windows.Forms.TrackBar trackBarCodeSizeMax;
		private System.Windows.Forms.Label labelCodeSizeMinMax;
		private System.Windows.Forms.Label labelCodeSizeMinMin;
		private System.Windows.Forms.TrackBar trackBarCodeSizeMin;
		private System.Windows.Forms.Label labelCodeSizeMaxMax;
		private System.Windows.Forms.Label labelCodeSizeMaxMin;
		private System.Windows.Forms.Label labelCodeSizeMin;
		private System.Windows.Forms.Label labelCodeSizeMax;
		private System.Windows.Forms.TextBox textBoxCodeSizeMinVal;
		private System.Windows.Forms.TextBox textBoxCodeSizeMaxVal;
		private System.Windows.Forms.CheckBox checkBoxCheckChar;
		private System.Windows.Forms.CheckBox checkBoxTransmitCheckChar;
		private System.Windows.Forms.CheckBox checkBoxFullAscii;
		/// <summary>
		/// Designer component container; it stays null unless the designer adds components, which
		/// is why Dispose checks it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelBack;
		/// <summary>
		/// Source of the setup's content objects and of expression evaluation; it is only replaced
		/// by a non-null value, never cleared.
		/// </summary>
		private ManagerBase mManager;

        /// <summary>
        /// These strings are keys into ContentDataObjects. A key that does not match the setup
        /// gives a null parameter, and the pane then hides that setting.
        /// </summary>
        private String codeSizeMinPathId = "/1D Barcode/Decoder/Code 39/Code size min";
        private String codeSizeMaxPathId = "/1D Barcode/Decoder/Code 39/Code size max";
        private String anyPathId = "/1D Barcode/Decoder/Code 39/Any";
        private String checkCharPathId = "/1D Barcode/Decoder/Code 39/Check character";
        private String transmitCheckCharPathId = "/1D Barcode/Decoder/Code 39/Transmit check character";
        private String fullAsciiPathId = "/1D Barcode/Decoder/Code 39/Full ASCII";

		/// <summary>
		/// Only builds the controls. No parameter is bound until Manager is assigned, so the
		/// controls' event handlers must not fire before then.
		/// </summary>
		public Code39Dialog() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Replaces the designer's placeholder captions, including the "Code size min" text both
		/// code-size labels start with. The range labels and value boxes are left alone because
		/// Init fills them from the parameters.
		/// </summary>
		public override void SetLanguage()
		{
			groupBoxCodeSize.Text			= UIResources.GetString("gbCodeSize");
			checkBoxAny.Text				= UIResources.GetString("cbAny");
			labelCodeSizeMin.Text			= UIResources.GetString("lblCodeSizeMin");
			labelCodeSizeMax.Text			= UIResources.GetString("lblCodeSizeMax");
			checkBoxCheckChar.Text			= UIResources.GetString("cbCheckChar");
			checkBoxTransmitCheckChar.Text	= UIResources.GetString("cbTransmitCheckChar");
			checkBoxFullAscii.Text			= UIResources.GetString("cbFullAscii");
		}

		/// <summary>
		/// Disposes the designer container only on explicit disposal; the base class handles the
		/// rest of the control tree.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Code39Dialog));
			this.panelBack = new System.Windows.Forms.Panel();
			this.checkBoxFullAscii = new System.Windows.Forms.CheckBox();
			this.checkBoxTransmitCheckChar = new System.Windows.Forms.CheckBox();
			this.checkBoxCheckChar = new System.Windows.Forms.CheckBox();
			this.panelCodeSize = new System.Windows.Forms.Panel();
			this.groupBoxCodeSize = new System.Windows.Forms.GroupBox();
			this.textBoxCodeSizeMaxVal = new System.Windows.Forms.TextBox();
			this.textBoxCodeSizeMinVal = new System.Windows.Forms.TextBox();
			this.labelCodeSizeMax = new System.Windows.Forms.Label();
			this.labelCodeSizeMin = new System.Windows.Forms.Label();
			this.labelCodeSizeMaxMax = new System.Windows.Forms.Label();
			this.labelCodeSizeMaxMin = new System.Windows.Forms.Label();
			this.trackBarCodeSizeMax = new System.Windows.Forms.TrackBar();
			this.labelCodeSizeMinMax = new System.Windows.Forms.Label();
			this.labelCodeSizeMinMin = new System.Windows.Forms.Label();
			this.trackBarCodeSizeMin = new System.Windows.Forms.TrackBar();
			this.checkBoxAny = new System.Windows.Forms.CheckBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelBack.SuspendLayout();
			this.panelCodeSize.SuspendLayout();
			this.groupBoxCodeSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCodeSizeMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCodeSizeMin)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.checkBoxFullAscii);
			this.panelBack.Controls.Add(this.checkBoxTransmitCheckChar);
			this.panelBack.Controls.Add(this.checkBoxCheckChar);
			this.panelBack.Controls.Add(this.panelCodeSize);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(464, 391);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// checkBoxFullAscii
			// 
			this.checkBoxFullAscii.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxFullAscii.Location = new System.Drawing.Point(24, 104);
			this.checkBoxFullAscii.Name = "checkBoxFullAscii";
			this.checkBoxFullAscii.Size = new System.Drawing.Size(424, 24);
			this.checkBoxFullAscii.TabIndex = 3;
			this.checkBoxFullAscii.CheckedChanged += new System.EventHandler(this.checkBoxFullAscii_CheckedChanged);
			// 
			// checkBoxTransmitCheckChar
			// 
			this.checkBoxTransmitCheckChar.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxTransmitCheckChar.Location = new System.Drawing.Point(24, 64);
			this.checkBoxTransmitCheckChar.Name = "checkBoxTransmitCheckChar";
			this.checkBoxTransmitCheckChar.Size = new System.Drawing.Size(424, 24);
			this.checkBoxTransmitCheckChar.TabIndex = 2;
			this.checkBoxTransmitCheckChar.CheckedChanged += new System.EventHandler(this.checkBoxTransmitCheckChar_CheckedChanged);
			// 
			// checkBoxCheckChar
			// 
			this.checkBoxCheckChar.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxCheckChar.Location = new System.Drawing.Point(24, 24);
			this.checkBoxCheckChar.Name = "checkBoxCheckChar";
			this.checkBoxCheckChar.Size = new System.Drawing.Size(424, 24);
			this.checkBoxCheckChar.TabIndex = 1;
			this.checkBoxCheckChar.CheckedChanged += new System.EventHandler(this.checkBoxCheckChar_CheckedChanged);
			// 
			// panelCodeSize
			// 
			this.panelCodeSize.Controls.Add(this.groupBoxCodeSize);
			this.panelCodeSize.Location = new System.Drawing.Point(0, 136);
			this.panelCodeSize.Name = "panelCodeSize";
			this.panelCodeSize.Size = new System.Drawing.Size(464, 216);
			this.panelCodeSize.TabIndex = 0;
			// 
			// groupBoxCodeSize
			// 
			this.groupBoxCodeSize.Controls.Add(this.textBoxCodeSizeMaxVal);
			this.groupBoxCodeSize.Controls.Add(this.textBoxCodeSizeMinVal);
			this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMax);
			this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMin);
			this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMaxMax);
			this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMaxMin);
			this.groupBoxCodeSize.Controls.Add(this.trackBarCodeSizeMax);
			this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMinMax);
			this.groupBoxCodeSize.Controls.Add(this.labelCodeSizeMinMin);
			this.groupBoxCodeSize.Controls.Add(this.trackBarCodeSizeMin);
			this.groupBoxCodeSize.Controls.Add(this.checkBoxAny);
			this.groupBoxCodeSize.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxCodeSize.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxCodeSize.Location = new System.Drawing.Point(0, 0);
			this.groupBoxCodeSize.Name = "groupBoxCodeSize";
			this.groupBoxCodeSize.Size = new System.Drawing.Size(464, 216);
			this.groupBoxCodeSize.TabIndex = 0;
			this.groupBoxCodeSize.TabStop = false;
			// 
			// textBoxCodeSizeMaxVal
			// 
			this.textBoxCodeSizeMaxVal.Location = new System.Drawing.Point(424, 136);
			this.textBoxCodeSizeMaxVal.Name = "textBoxCodeSizeMaxVal";
			this.textBoxCodeSizeMaxVal.ReadOnly = true;
			this.textBoxCodeSizeMaxVal.Size = new System.Drawing.Size(24, 22);
			this.textBoxCodeSizeMaxVal.TabIndex = 10;
			this.textBoxCodeSizeMaxVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxCodeSizeMinVal
			// 
			this.textBoxCodeSizeMinVal.Location = new System.Drawing.Point(424, 56);
			this.textBoxCodeSizeMinVal.Name = "textBoxCodeSizeMinVal";
			this.textBoxCodeSizeMinVal.ReadOnly = true;
			this.textBoxCodeSizeMinVal.Size = new System.Drawing.Size(24, 22);
			this.textBoxCodeSizeMinVal.TabIndex = 9;
			this.textBoxCodeSizeMinVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labelCodeSizeMax
			// 
			this.labelCodeSizeMax.Location = new System.Drawing.Point(8, 144);
			this.labelCodeSizeMax.Name = "labelCodeSizeMax";
			this.labelCodeSizeMax.Size = new System.Drawing.Size(186, 23);
			this.labelCodeSizeMax.TabIndex = 8;
			this.labelCodeSizeMax.Text = "Code size min";
			// 
			// labelCodeSizeMin
			// 
			this.labelCodeSizeMin.Location = new System.Drawing.Point(8, 64);
			this.labelCodeSizeMin.Name = "labelCodeSizeMin";
			this.labelCodeSizeMin.Size = new System.Drawing.Size(186, 23);
			this.labelCodeSizeMin.TabIndex = 7;
			this.labelCodeSizeMin.Text = "Code size min";
			// 
			// labelCodeSizeMaxMax
			// 
			this.labelCodeSizeMaxMax.Location = new System.Drawing.Point(328, 184);
			this.labelCodeSizeMaxMax.Name = "labelCodeSizeMaxMax";
			this.labelCodeSizeMaxMax.Size = new System.Drawing.Size(80, 24);
			this.labelCodeSizeMaxMax.TabIndex = 6;
			this.labelCodeSizeMaxMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelCodeSizeMaxMin
			// 
			this.labelCodeSizeMaxMin.Location = new System.Drawing.Point(208, 184);
			this.labelCodeSizeMaxMin.Name = "labelCodeSizeMaxMin";
			this.labelCodeSizeMaxMin.Size = new System.Drawing.Size(88, 23);
			this.labelCodeSizeMaxMin.TabIndex = 5;
			// 
			// trackBarCodeSizeMax
			// 
			this.trackBarCodeSizeMax.Location = new System.Drawing.Point(200, 136);
			this.trackBarCodeSizeMax.Name = "trackBarCodeSizeMax";
			this.trackBarCodeSizeMax.Size = new System.Drawing.Size(216, 56);
			this.trackBarCodeSizeMax.TabIndex = 4;
			this.trackBarCodeSizeMax.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarCodeSizeMax.ValueChanged += new System.EventHandler(this.trackBarCodeSizeMax_ValueChanged);
			this.trackBarCodeSizeMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarCodeSizeMax_KeyUp);
			this.trackBarCodeSizeMax.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMax_MouseUp);
			this.trackBarCodeSizeMax.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMax_MouseWheel);
			// 
			// labelCodeSizeMinMax
			// 
			this.labelCodeSizeMinMax.Location = new System.Drawing.Point(328, 104);
			this.labelCodeSizeMinMax.Name = "labelCodeSizeMinMax";
			this.labelCodeSizeMinMax.Size = new System.Drawing.Size(80, 24);
			this.labelCodeSizeMinMax.TabIndex = 3;
			this.labelCodeSizeMinMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelCodeSizeMinMin
			// 
			this.labelCodeSizeMinMin.Location = new System.Drawing.Point(208, 104);
			this.labelCodeSizeMinMin.Name = "labelCodeSizeMinMin";
			this.labelCodeSizeMinMin.Size = new System.Drawing.Size(88, 23);
			this.labelCodeSizeMinMin.TabIndex = 2;
			// 
			// trackBarCodeSizeMin
			// 
			this.trackBarCodeSizeMin.Location = new System.Drawing.Point(200, 56);
			this.trackBarCodeSizeMin.Name = "trackBarCodeSizeMin";
			this.trackBarCodeSizeMin.Size = new System.Drawing.Size(216, 56);
			this.trackBarCodeSizeMin.TabIndex = 1;
			this.trackBarCodeSizeMin.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarCodeSizeMin.ValueChanged += new System.EventHandler(this.trackBarCodeSizeMin_ValueChanged);
			this.trackBarCodeSizeMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarCodeSizeMin_KeyUp);
			this.trackBarCodeSizeMin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMin_MouseUp);
			this.trackBarCodeSizeMin.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMin_MouseWheel);
			// 
			// checkBoxAny
			// 
			this.checkBoxAny.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAny.Location = new System.Drawing.Point(16, 24);
			this.checkBoxAny.Name = "checkBoxAny";
			this.checkBoxAny.Size = new System.Drawing.Size(144, 24);
			this.checkBoxAny.TabIndex = 0;
			this.checkBoxAny.CheckedChanged += new System.EventHandler(this.checkBoxAny_CheckedChanged);
			// 
			// Code39Dialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "Code39Dialog";
			this.Size = new System.Drawing.Size(464, 423);
			this.VisibleChanged += new System.EventHandler(this.Code39Dialog_VisibleChanged);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelCodeSize.ResumeLayout(false);
			this.groupBoxCodeSize.ResumeLayout(false);
			this.groupBoxCodeSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCodeSizeMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCodeSizeMin)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Order matters: the list is cleared and refilled before SubscribeDependentParams walks
		/// it. Null lookups are added too, so the list always holds six entries, and null ones are
		/// skipped later.
		/// </summary>
		public void Init()
		{
			mContentParameters.Clear();

			// Parameters for display components are initiatlly null so they'll respond to any ValueChanged event. 
			// They will constantly be set to null if parameters are not available.
			bool panelCodeSizeVisible = false;	// set to true if any parameters on this panel are available

			// ---------------------------------------
			anyParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[anyPathId];
			mContentParameters.Add(anyParameter);

			// A missing parameter only hides its control and logs. Its handler stays unsubscribed,
			// so no event can reach the null field.
			if (anyParameter == null)
			{
				checkBoxAny.Visible = false;
				Debug.print(this, DebugLevel.RUN_ERRORS, "Code39 Any parameter not present for Setup");
			}
			else
			{
				checkBoxAny.Visible = true;
				// The code-size panel is shown if at least one of Any, min or max exists. It is
				// decided after all three lookups, at the panel assignment below.
				panelCodeSizeVisible = true;	// this panel becomes visible anyway
				checkBoxAny.Checked = anyParameter.Value;
				anyParameter.ValueChanged += new ParameterValueChangedHandler(anyParameter_ValueChanged);
			}

			// ---------------------------------------
			codeSizeMinParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeSizeMinPathId];
			mContentParameters.Add(codeSizeMinParameter);

			if (codeSizeMinParameter == null)
			{
				trackBarCodeSizeMin.Visible = false;
				labelCodeSizeMin.Visible = false;
				labelCodeSizeMinMin.Visible = false;
				labelCodeSizeMinMax.Visible = false;
				textBoxCodeSizeMinVal.Visible = false;
				Debug.print(this, DebugLevel.RUN_ERRORS, "Code39 codesizemin parameter not present for Setup");
			}
			else
			{
				trackBarCodeSizeMin.Visible = true;
				labelCodeSizeMin.Visible = true;
				labelCodeSizeMinMin.Visible = true;
				labelCodeSizeMinMax.Visible = true;
				textBoxCodeSizeMinVal.Visible = true;
				panelCodeSizeVisible = true;	// this panel becomes visible anyway

				// Minimum and Maximum must be set before Value, because TrackBar throws
				// ArgumentOutOfRangeException for a Value outside its range. For example, Min 1,
				// Max 32 and Value 40 would fail.
				trackBarCodeSizeMin.Minimum = codeSizeMinParameter.Min;
				trackBarCodeSizeMin.Maximum = codeSizeMinParameter.Max;
				trackBarCodeSizeMin.SmallChange = codeSizeMinParameter.Step;
				// A page step is five parameter steps. With Step 1, PageUp or PageDown moves the
				// slider by 5.
				trackBarCodeSizeMin.LargeChange = 5*codeSizeMinParameter.Step;
				// Assigning Value raises trackBarCodeSizeMin_ValueChanged, which writes the
				// integer text. The next step replaces that with the parameter's own ValueString.
				trackBarCodeSizeMin.Value = codeSizeMinParameter.Value;
				labelCodeSizeMinMin.Text = codeSizeMinParameter.Min.ToString();
				labelCodeSizeMinMax.Text = codeSizeMinParameter.Max.ToString();

				textBoxCodeSizeMinVal.Text = codeSizeMinParameter.ValueString;
				codeSizeMinParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMinParameter_ValueChanged);
			}

			// ---------------------------------------
			codeSizeMaxParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeSizeMaxPathId];
			mContentParameters.Add(codeSizeMaxParameter);

			if (codeSizeMaxParameter == null)
			{
				trackBarCodeSizeMax.Visible = false;
				labelCodeSizeMax.Visible = false;
				labelCodeSizeMaxMin.Visible = false;
				labelCodeSizeMaxMax.Visible = false;
				textBoxCodeSizeMaxVal.Visible = false;
				Debug.print(this, DebugLevel.RUN_ERRORS, "Code39 codesizemax parameter not present for Setup");
			}
			else
			{
				trackBarCodeSizeMax.Visible = true;
				labelCodeSizeMax.Visible = true;
				labelCodeSizeMaxMin.Visible = true;
				labelCodeSizeMaxMax.Visible = true;
				textBoxCodeSizeMaxVal.Visible = true;
				panelCodeSizeVisible = true;	// this panel becomes visible anyway

				// Same set-up as the min slider: range first, then the step sizes, then the value,
				// then the labels and text box.
				trackBarCodeSizeMax.Minimum = codeSizeMaxParameter.Min;
				trackBarCodeSizeMax.Maximum = codeSizeMaxParameter.Max;
				trackBarCodeSizeMax.SmallChange = codeSizeMaxParameter.Step;
				trackBarCodeSizeMax.LargeChange = 5*codeSizeMaxParameter.Step;
				trackBarCodeSizeMax.Value = codeSizeMaxParameter.Value;
				labelCodeSizeMaxMin.Text = codeSizeMaxParameter.Min.ToString();
				labelCodeSizeMaxMax.Text = codeSizeMaxParameter.Max.ToString();

				textBoxCodeSizeMaxVal.Text = codeSizeMaxParameter.ValueString;
				codeSizeMaxParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMaxParameter_ValueChanged);
			}

			// Applied only once the code-size parameters have been looked up;
			// paramToSubscribe_ValueChanged never changes this panel-level flag.
			panelCodeSize.Visible = panelCodeSizeVisible;

			// ---------------------------------------
			checkCharParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[checkCharPathId];
			mContentParameters.Add(checkCharParameter);

			if (checkCharParameter == null)
			{
				checkBoxCheckChar.Visible = false;
				Debug.print(this, DebugLevel.RUN_ERRORS, "Code39 checkchar parameter not present for Setup");
			}
			else
			{
				checkBoxCheckChar.Visible = true;
				checkBoxCheckChar.Checked = checkCharParameter.Value;
				checkCharParameter.ValueChanged += new ParameterValueChangedHandler(checkCharParameter_ValueChanged);
			}

			// ---------------------------------------
			transmitCheckCharParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[transmitCheckCharPathId];
			mContentParameters.Add(transmitCheckCharParameter);

			if (transmitCheckCharParameter == null)
			{
				checkBoxTransmitCheckChar.Visible = false;
				Debug.print(this, DebugLevel.RUN_ERRORS, "Code39 transmitcheckchar parameter not present for Setup");
			}
			else
			{
				checkBoxTransmitCheckChar.Visible = true;
				checkBoxTransmitCheckChar.Checked = transmitCheckCharParameter.Value;
				transmitCheckCharParameter.ValueChanged += new ParameterValueChangedHandler(transmitCheckCharParameter_ValueChanged);
			}			
		
			// ---------------------------------------
			fullAsciiParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[fullAsciiPathId];
			mContentParameters.Add(fullAsciiParameter);

			if (fullAsciiParameter == null)
			{
				checkBoxFullAscii.Visible = false;
				Debug.print(this, DebugLevel.RUN_ERRORS, "Code39 full ascii parameter not present for Setup");
			}
			else
			{
				checkBoxFullAscii.Visible = true;
				checkBoxFullAscii.Checked = fullAsciiParameter.Value;
				fullAsciiParameter.ValueChanged += new ParameterValueChangedHandler(fullAsciiParameter_ValueChanged);
			}

			// Must come last, because it reads the parameters Init has just collected and then
			// evaluates their initial visible and enabled state.
			SubscribeDependentParams();
		}

		/// <summary>
		/// For each non-null parameter, this gathers into a fresh collection the parameters that
		/// its Show and State expressions refer to. Each one found gets the shared
		/// paramToSubscribe_ValueChanged handler. A parameter referenced by several expressions is
		/// subscribed once per reference, so the handler then runs that many times per change.
		/// </summary>
		private void SubscribeDependentParams()
		{
			ContentParameterCollection paramList = null;

			foreach (ContentParameter param in mContentParameters)
			{
				if (param != null)
				{
					// Get the show and state expressions for this parameter and check if they depend on anything.
					paramList = new ContentParameterCollection();
					mManager.ExpressionDependsOn(param.Show, param, paramList); // param.Show is something like: "<content>:\Configurations\FastVGA\Decoder:Enabled" or "true"
					mManager.ExpressionDependsOn(param.State, param, paramList);

					//For each dependant parameter found, add a handler to indicate when this parameter value changes.
					foreach (ContentParameter dependantParam in paramList.ToArray())
					{
						if (dependantParam != null)
						{
							dependantParam.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}

			// Call this method to verify intial visible and enabled states for subscribing parameters
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Reverses Init's subscriptions. Removing a handler with a new delegate instance works
		/// because delegates compare equal by target and method.
		/// </summary>
		public void UnInit()
		{
			if (anyParameter != null)
			{
				anyParameter.ValueChanged -= new ParameterValueChangedHandler(anyParameter_ValueChanged);
			}

			if (codeSizeMinParameter != null)
			{
				codeSizeMinParameter.ValueChanged -= new ParameterValueChangedHandler(codeSizeMinParameter_ValueChanged);
			}

			if (codeSizeMaxParameter != null)
			{
				codeSizeMaxParameter.ValueChanged -= new ParameterValueChangedHandler(codeSizeMaxParameter_ValueChanged);
			}

			if (checkCharParameter != null)
			{
				checkCharParameter.ValueChanged -= new ParameterValueChangedHandler(checkCharParameter_ValueChanged);
			}

			if (transmitCheckCharParameter != null)
			{
				transmitCheckCharParameter.ValueChanged -= new ParameterValueChangedHandler(transmitCheckCharParameter_ValueChanged);
			}

			if (fullAsciiParameter != null)
			{
				fullAsciiParameter.ValueChanged -= new ParameterValueChangedHandler(fullAsciiParameter_ValueChanged);
			}

			// Runs after the direct handlers are removed. It relies on mContentParameters still
			// holding the list Init built.
			UnSubscribeDependentParams();
		}

		/// <summary>
		/// This does not keep the lists built at subscribe time; it rebuilds them from Show and
		/// State. Every handler is removed only if the expressions still resolve to the same
		/// parameters as when they were subscribed.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			ContentParameterCollection paramList = null;

			foreach (ContentParameter param in mContentParameters)
			{
				if (param != null)
				{
					// Get the show and state expressions for this parameter and check if they depend on anything.
					paramList = new ContentParameterCollection();
					mManager.ExpressionDependsOn(param.Show, param, paramList); // param.Show is something like: "<content>:\Configurations\FastVGA\Decoder:Enabled" or "true"
					mManager.ExpressionDependsOn(param.State, param, paramList);

					//For each dependant parameter found, remove the handler that was added for value changes.
					foreach (ContentParameter dependantParam in paramList.ToArray())
					{
						if (dependantParam != null)
						{
							dependantParam.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
		}

		/// <summary>
		/// Greys out or enables the whole min row, not just the slider, so the range labels and
		/// value box match the slider's state.
		/// </summary>
		private void EnableCodeSizeTrackBarMin(bool enable)
		{
			labelCodeSizeMin.Enabled = enable;
			trackBarCodeSizeMin.Enabled = enable;
			labelCodeSizeMinMin.Enabled = enable;
			labelCodeSizeMinMax.Enabled = enable;
			textBoxCodeSizeMinVal.Enabled = enable;
		}

		private void EnableCodeSizeTrackBarMax(bool enable)
		{
			labelCodeSizeMax.Enabled = enable;
			trackBarCodeSizeMax.Enabled = enable;
			labelCodeSizeMaxMin.Enabled = enable;
			labelCodeSizeMaxMax.Enabled = enable;
			textBoxCodeSizeMaxVal.Enabled = enable;
		}

		/// <summary>
		/// Same grouping as EnableCodeSizeTrackBarMin, applied to Visible instead of Enabled.
		/// </summary>
		private void EnableCodeSizeTrackBarMinVisibility(bool enable)
		{
			labelCodeSizeMin.Visible = enable;
			trackBarCodeSizeMin.Visible = enable;
			labelCodeSizeMinMin.Visible = enable;
			labelCodeSizeMinMax.Visible = enable;
			textBoxCodeSizeMinVal.Visible = enable;
		}

		private void EnableCodeSizeTrackBarMaxVisibility(bool enable)
		{
			labelCodeSizeMax.Visible = enable;
			trackBarCodeSizeMax.Visible = enable;
			labelCodeSizeMaxMin.Visible = enable;
			labelCodeSizeMaxMax.Visible = enable;
			textBoxCodeSizeMaxVal.Visible = enable;
		}

		//
		// panelBack_Layout gets called whenever this panel gets a "layout" event
		//
		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		}


		#region Properties
		/// <summary>
		/// Setting this property is what binds and unbinds the pane.
		/// </summary>
		public override ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			set
			{
				if (value != null)
				{
					mManager = value;

					// Without a setup container there is nothing to look up, so the manager is
					// stored but nothing is bound.
					if (mManager.SetupContainer != null)
					{
						Init();
					}
				}
				else if (mManager != null)
				{
					// Reached only when null is assigned after an earlier manager. mManager is
					// kept so UnSubscribeDependentParams can still resolve expressions.
					UnInit();
				}
			}
		}
		#endregion
		
		#region Events
		/// <summary>
		/// Check box updates are skipped while the pane is hidden; Code39Dialog_VisibleChanged
		/// catches up when it is shown again.
		/// </summary>
		private void anyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// When Checked actually changes, this raises checkBoxAny_CheckedChanged, which writes
			// the same value straight back to the parameter.
			if (Visible) checkBoxAny.Checked = anyParameter.Value;
		}
		
		/// <summary>
		/// Unlike the check box handlers, this runs even while the pane is hidden. The value must
		/// stay within the Min and Max that Init gave the slider, or the assignment throws.
		/// </summary>
		private void codeSizeMinParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			trackBarCodeSizeMin.Value = codeSizeMinParameter.Value;
			textBoxCodeSizeMinVal.Text = codeSizeMinParameter.ValueString;
		}

		private void codeSizeMaxParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			trackBarCodeSizeMax.Value = codeSizeMaxParameter.Value;
			textBoxCodeSizeMaxVal.Text = codeSizeMaxParameter.ValueString;
		}

		/// <summary>
		/// Fires for user clicks and for programmatic Checked changes. It dereferences anyParameter
		/// without a null check.
		/// </summary>
		private void checkBoxAny_CheckedChanged(object sender, System.EventArgs e)
		{
			anyParameter.Value = checkBoxAny.Checked;
		}
		
		private void trackBarCodeSizeMin_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The parameter is written only when the key or mouse is released, or after a wheel
			// step. Dragging or holding a key therefore sends only the final position, not every
			// intermediate value.
			// trackBarCodeSizeMin_ValueChanged refreshes only the text box.
			codeSizeMinParameter.Value = trackBarCodeSizeMin.Value;
		}

		/// <summary>
		/// Also commits after a click on the track itself, since the slider jumps before the button
		/// is released.
		/// </summary>
		private void trackBarCodeSizeMin_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			codeSizeMinParameter.Value = trackBarCodeSizeMin.Value;
		}

		private void trackBarCodeSizeMin_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The TrackBar raises MouseWheel before it moves, so the commit is queued until
			// the new value is set.
			this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMin_MouseUp), sender, e);
		}
		
		/// <summary>
		/// Same commit-on-release rule as the min slider's KeyUp handler.
		/// </summary>
		private void trackBarCodeSizeMax_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			codeSizeMaxParameter.Value = trackBarCodeSizeMax.Value;
		}

		private void trackBarCodeSizeMax_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			codeSizeMaxParameter.Value = trackBarCodeSizeMax.Value;
		}

		/// <summary>
		/// Queued with BeginInvoke for the same reason as the min slider's wheel handler.
		/// </summary>
		private void trackBarCodeSizeMax_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMax_MouseUp), sender, e);
		}

		private void trackBarCodeSizeMin_ValueChanged(object sender, System.EventArgs e)
		{
			// Follows the slider live while it moves. The parameter itself is written only on key
			// or mouse up, or after a wheel step.
			textBoxCodeSizeMinVal.Text = trackBarCodeSizeMin.Value.ToString();
		}
		
		/// <summary>
		/// Shows the raw integer while dragging; the parameter's ValueString replaces it once a
		/// change comes back from the parameter.
		/// </summary>
		private void trackBarCodeSizeMax_ValueChanged(object sender, System.EventArgs e)
		{
			textBoxCodeSizeMaxVal.Text = trackBarCodeSizeMax.Value.ToString();
		}
		
		/// <summary>
		/// Same visible-only update as anyParameter_ValueChanged.
		/// </summary>
		private void checkCharParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (Visible) checkBoxCheckChar.Checked = checkCharParameter.Value;
		}

		private void transmitCheckCharParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (Visible) checkBoxTransmitCheckChar.Checked = transmitCheckCharParameter.Value;
		}
		
		private void fullAsciiParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (Visible) checkBoxFullAscii.Checked = fullAsciiParameter.Value;
		}

		/// <summary>
		/// A change made from code, such as a resync, also writes the value back to the parameter.
		/// </summary>
		private void checkBoxCheckChar_CheckedChanged(object sender, System.EventArgs e)
		{
			checkCharParameter.Value = checkBoxCheckChar.Checked;
		}
		
		private void checkBoxTransmitCheckChar_CheckedChanged(object sender, System.EventArgs e)
		{
			transmitCheckCharParameter.Value = checkBoxTransmitCheckChar.Checked;
		}
		
		private void checkBoxFullAscii_CheckedChanged(object sender, System.EventArgs e)
		{
			fullAsciiParameter.Value = checkBoxFullAscii.Checked;
		}
		#endregion
		
		// Once a parameter that the show or state expressions depend on has changed, we need to verify
		// whether the visible or enabled states of the controls on this pane have changed.
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Adjust only if the pane is visible
			if (!this.Visible) return;

			// Visible?
			if (anyParameter != null) checkBoxAny.Visible = mManager.EvaluateExpression(anyParameter.Show, anyParameter);
			// Each expression is evaluated in the context of its own parameter. The result
			// directly sets Visible and overrides what Init set.
			if (checkCharParameter != null) checkBoxCheckChar.Visible = mManager.EvaluateExpression(checkCharParameter.Show, checkCharParameter);
			if (transmitCheckCharParameter != null) checkBoxTransmitCheckChar.Visible = mManager.EvaluateExpression(transmitCheckCharParameter.Show, transmitCheckCharParameter);
			if (fullAsciiParameter != null) checkBoxFullAscii.Visible = mManager.EvaluateExpression(fullAsciiParameter.Show, fullAsciiParameter);
			
			// Only the controls inside the code-size panel are toggled here; the panel's own
			// visibility stays as Init left it.
			if (codeSizeMinParameter != null)
				EnableCodeSizeTrackBarMinVisibility(mManager.EvaluateExpression(codeSizeMinParameter.Show, codeSizeMinParameter));

			if (codeSizeMaxParameter != null)
				EnableCodeSizeTrackBarMaxVisibility(mManager.EvaluateExpression(codeSizeMaxParameter.Show, codeSizeMaxParameter));

			// Enabled?
			if (anyParameter != null)	checkBoxAny.Enabled = mManager.EvaluateExpression(anyParameter.State, anyParameter);
			// State expressions drive Enabled in the same way that Show drives Visible.
			if (checkCharParameter != null) checkBoxCheckChar.Enabled = mManager.EvaluateExpression(checkCharParameter.State, checkCharParameter);
			if (transmitCheckCharParameter != null) checkBoxTransmitCheckChar.Enabled = mManager.EvaluateExpression(transmitCheckCharParameter.State, transmitCheckCharParameter);
			if (fullAsciiParameter != null)	checkBoxFullAscii.Enabled = mManager.EvaluateExpression(fullAsciiParameter.State, fullAsciiParameter);

			// Min and max are evaluated separately, so one slider can be disabled while the other
			// stays usable.
			if (codeSizeMinParameter != null)
				EnableCodeSizeTrackBarMin(mManager.EvaluateExpression(codeSizeMinParameter.State, codeSizeMinParameter));

			if (codeSizeMaxParameter != null)
				EnableCodeSizeTrackBarMax(mManager.EvaluateExpression(codeSizeMaxParameter.State, codeSizeMaxParameter));
		}

		/// <summary>
		/// Only the check boxes are refreshed here. The track bar handlers have no Visible guard,
		/// so the sliders never miss an update.
		/// </summary>
		private void Code39Dialog_VisibleChanged(object sender, System.EventArgs e)
		{
			if (Visible) // if this dialog is visible, we need to update all controls to avoid missing
						 // any of the values updates that took place while this dialog was not visible
						 // remember that we only update the values in other panes if the pane is visible
			{
				if (anyParameter != null)
					checkBoxAny.Checked = anyParameter.Value;
				if (checkCharParameter != null)
					checkBoxCheckChar.Checked = checkCharParameter.Value;
				if (transmitCheckCharParameter != null)
					checkBoxTransmitCheckChar.Checked = transmitCheckCharParameter.Value;
				if (fullAsciiParameter != null)
					checkBoxFullAscii.Checked = fullAsciiParameter.Value;

				// Now we need to double check if any parameter visibility/enable state has been changed
				paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
			}
		}

	}
}
