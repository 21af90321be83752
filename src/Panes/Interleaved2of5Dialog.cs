/*
 * Shows five decoder settings from the manager's main setup as check boxes and sliders, and keeps
 * the controls and the stored values in step: the Any flag, minimum and maximum code size, check
 * character and transmit check character. Assigning Manager runs Init. Init looks each setting up
 * by path, hides the controls of any that are missing, copies the current values in and subscribes
 * to their ValueChanged events. User edits are written back from the control handlers. Each
 * setting's Show and State expressions decide whether its controls are visible and enabled, and
 * they are re-evaluated whenever a parameter named in them changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class Interleaved2of5Dialog : PaneDialogBase
	{
		#region Private Members
		/// <summary>
		/// Filled by Init from the setup. A field is null when the lookup returns nothing; its
		/// controls are then hidden and no handler is attached to it.
		/// </summary>
		private IntegerParameter			codeSizeMinParameter;
		private IntegerParameter			codeSizeMaxParameter;

		private BooleanParameter			anyParameter;

		private BooleanParameter			checkCharParameter;

		private BooleanParameter			transmitCheckCharParameter;

		/// <summary>
		/// Keys into the main setup's ContentDataObjects. Init casts each result to the type it
		/// expects, so the two code size keys must name integer parameters and the rest boolean
		/// ones, or the cast throws.
		/// </summary>
		private string						codeSizeMinPathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Code size min";
		private string						codeSizeMaxPathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Code size max";
		private string						anyPathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Any";
		private string						checkCharPathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Check character";
		private string						transmitCheckCharPathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Transmit check character";

		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Panel panelCodeSize;
		private System.Windows.Forms.GroupBox groupBoxCodeSize;
		private System.Windows.Forms.CheckBox checkBoxAny;
		private System.Windows.Forms.TrackBar trackBarCodeSizeMin;
		private System.Windows.Forms.Label labelCodeSizeMinMin;
		private System.Windows.Forms.Label labelCodeSizeMinMax;
		private System.Windows.Forms.Label labelCodeSizeMaxMax;
		private System.Windows.Forms.Label labelCodeSizeMaxMin;
		private System.Windows.Forms.TrackBar trackBarCodeSizeMax;
		private System.Windows.Forms.Label labelCodeSizeMin;
		private System.Windows.Forms.Label labelCodeSizeMax;
		private System.Windows.Forms.TextBox textBoxCodeSizeMinVal;
		private System.Windows.Forms.TextBox textBoxCodeSizeMaxVal;
		private System.Windows.Forms.CheckBox checkBoxCheckChar;
		private System.Windows.Forms.CheckBox checkBoxTransmitCheckChar;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel panelBack;

		/// <summary>
		/// Set only through the Manager property. It keeps the previous manager after a null
		/// assignment, and UnInit relies on that to rebuild dependency lists.
		/// </summary>
		private ManagerBase		mManager		= null;
		#endregion

		#region Public Methods
		/// <summary>
		/// Builds the controls only. No parameter is bound until Manager is given a value that has
		/// a setup container.
		/// </summary>
		public Interleaved2of5Dialog()
		{
			// Needed by VS windows designer for proper initialization.
			this.InitializeComponent();
		}

		/// <summary>
		/// Replaces the designer's placeholder captions with localized strings looked up by
		/// resource key. The slider range labels and value boxes get their text from parameter data
		/// in Init instead.
		/// </summary>
		public override void SetLanguage()
		{
			this.groupBoxCodeSize.Text = UI.Resources.UIResources.GetString("gbCodeSize");
			this.checkBoxAny.Text = UI.Resources.UIResources.GetString("cbAny");
			this.labelCodeSizeMin.Text = UI.Resources.UIResources.GetString("lblCodeSizeMin");
			this.labelCodeSizeMax.Text = UI.Resources.UIResources.GetString("lblCodeSizeMax");
			this.checkBoxCheckChar.Text = Resources.UIResources.GetString("cbCheckChar");
			this.checkBoxTransmitCheckChar.Text = Resources.UIResources.GetString("cbTransmitCheckChar");
		}
		#endregion

		#region Dispose
		/// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Implementation

		/// <summary>
		/// Each slider reports ValueChanged, KeyUp, MouseUp and MouseWheel, each check box reports
		/// CheckedChanged, and VisibleChanged on the dialog triggers the resync. Layout is
		/// suspended while controls are added, so it runs once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Interleaved2of5Dialog));
			this.panelBack = new System.Windows.Forms.Panel();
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
			this.panelBack.Controls.Add(this.checkBoxTransmitCheckChar);
			this.panelBack.Controls.Add(this.checkBoxCheckChar);
			this.panelBack.Controls.Add(this.panelCodeSize);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(464, 367);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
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
			this.panelCodeSize.Location = new System.Drawing.Point(0, 104);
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
			// Interleaved2of5Dialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "Interleaved2of5Dialog";
			this.Size = new System.Drawing.Size(464, 399);
			this.VisibleChanged += new System.EventHandler(this.Interleaved2of5Dialog_VisibleChanged);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelCodeSize.ResumeLayout(false);
			this.groupBoxCodeSize.ResumeLayout(false);
			this.groupBoxCodeSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCodeSizeMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCodeSizeMin)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Builds the binding from the manager's current setup. Each parameter is added to
		/// mContentParameters before its null check, so null entries can reach the list; the
		/// dependency walks skip them. Dependency subscription comes last, after all five fields
		/// are set, because its initial update reads every one of them.
		/// </summary>
		public void Init()
		{
			// Drops the parameters of any earlier setup so the dependency walks see only this
			// setup's five.
			this.mContentParameters.Clear();

			// Becomes true when Any or either code size parameter exists, and it decides whether
			// the shared code size panel is shown.
			bool	haveParameters = false;

			//
			// Any
			//
			this.anyParameter = (BooleanParameter)this.mManager.SetupContainer.MainSetup.ContentDataObjects[this.anyPathId];
			// subscribe for dependency checks
			this.mContentParameters.Add(this.anyParameter);
			// A null lookup means this setup lacks the setting, so the control is hidden rather
			// than left showing an old value.
			if (this.anyParameter == null)
			{
				this.checkBoxAny.Visible = false;
				Utils.Debug.print(this, 2, "Code128 Any parameter not present for Setup");
			}
			else
			{
				this.checkBoxAny.Visible = true;
				haveParameters = true;
				// Checked is set before the handler is attached. Any CheckedChanged this raises
				// writes the parameter's own value back into it.
				this.checkBoxAny.Checked = this.anyParameter.Value;
				this.anyParameter.ValueChanged += new ParameterValueChangedHandler(anyParameter_ValueChanged);
			}

			//
			// Code Size Minimum
			//
			this.codeSizeMinParameter = (IntegerParameter)this.mManager.SetupContainer.MainSetup.ContentDataObjects[this.codeSizeMinPathId];
			// subscribe for dependency checks
			this.mContentParameters.Add(this.codeSizeMinParameter);
			if (this.codeSizeMinParameter == null)
			{
				this.trackBarCodeSizeMin.Visible = false;
				this.labelCodeSizeMin.Visible = false;
				this.labelCodeSizeMinMin.Visible = false;
				this.labelCodeSizeMinMax.Visible = false;
				this.textBoxCodeSizeMinVal.Visible = false;
				Utils.Debug.print(this, 2, "Code128 codesizemin parameter not present for Setup");
			}
			else
			{
				this.trackBarCodeSizeMin.Visible = true;
				this.labelCodeSizeMin.Visible = true;
				this.labelCodeSizeMinMin.Visible = true;
				this.labelCodeSizeMinMax.Visible = true;
				this.textBoxCodeSizeMinVal.Visible = true;
				haveParameters = true;
				// Minimum and Maximum are set before Value because TrackBar rejects a Value
				// outside its current range.
				this.trackBarCodeSizeMin.Minimum = this.codeSizeMinParameter.Min;
				this.trackBarCodeSizeMin.Maximum = this.codeSizeMinParameter.Max;
				this.trackBarCodeSizeMin.SmallChange = this.codeSizeMinParameter.Step;
				// Example: a Step of 2 gives arrow-key steps of 2 and page steps of 10.
				this.trackBarCodeSizeMin.LargeChange = 5 * this.codeSizeMinParameter.Step;
				this.trackBarCodeSizeMin.Value = this.codeSizeMinParameter.Value;
				this.labelCodeSizeMinMin.Text = this.codeSizeMinParameter.Min.ToString();
				this.labelCodeSizeMinMax.Text = this.codeSizeMinParameter.Max.ToString();
				// ValueString replaces the plain number that the slider's ValueChanged may have
				// written when Value was set above.
				this.textBoxCodeSizeMinVal.Text = this.codeSizeMinParameter.ValueString;
				this.codeSizeMinParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMinParameter_ValueChanged);
			}

			//
			// Code Size Maximum
			//
			this.codeSizeMaxParameter = (IntegerParameter)this.mManager.SetupContainer.MainSetup.ContentDataObjects[this.codeSizeMaxPathId];
			// subscribe for dependency checks
			this.mContentParameters.Add(this.codeSizeMaxParameter);
			if (this.codeSizeMaxParameter == null)
			{
				this.trackBarCodeSizeMax.Visible = false;
				this.labelCodeSizeMax.Visible = false;
				this.labelCodeSizeMaxMin.Visible = false;
				this.labelCodeSizeMaxMax.Visible = false;
				this.textBoxCodeSizeMaxVal.Visible = false;
				Utils.Debug.print(this, 2, "Code128 codesizemax parameter not present for Setup");
			}
			else
			{
				this.trackBarCodeSizeMax.Visible = true;
				this.labelCodeSizeMax.Visible = true;
				this.labelCodeSizeMaxMin.Visible = true;
				this.labelCodeSizeMaxMax.Visible = true;
				this.textBoxCodeSizeMaxVal.Visible = true;
				haveParameters = true;
				this.trackBarCodeSizeMax.Minimum = this.codeSizeMaxParameter.Min;
				this.trackBarCodeSizeMax.Maximum = this.codeSizeMaxParameter.Max;
				this.trackBarCodeSizeMax.SmallChange = this.codeSizeMaxParameter.Step;
				this.trackBarCodeSizeMax.LargeChange = 5 * this.codeSizeMaxParameter.Step;
				this.trackBarCodeSizeMax.Value = this.codeSizeMaxParameter.Value;
				this.labelCodeSizeMaxMin.Text = this.codeSizeMaxParameter.Min.ToString();
				this.labelCodeSizeMaxMax.Text = this.codeSizeMaxParameter.Max.ToString();
				this.textBoxCodeSizeMaxVal.Text = this.codeSizeMaxParameter.ValueString;
				this.codeSizeMaxParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMaxParameter_ValueChanged);
			}

			// checkBoxAny sits in the same group box, so the panel stays shown when only Any
			// exists. It is hidden only when all three are missing.
			this.panelCodeSize.Visible = haveParameters;

			//
			// CheckChar
			//
			this.checkCharParameter = (BooleanParameter)this.mManager.SetupContainer.MainSetup.ContentDataObjects[this.checkCharPathId];
			// subscribe for dependency checks
			this.mContentParameters.Add(this.checkCharParameter);
			// These two check boxes sit directly on the back panel, so they do not count toward
			// haveParameters.
			if (this.checkCharParameter == null)
			{
				this.checkBoxCheckChar.Visible = false;
				Utils.Debug.print(this, 2, "Code39 checkchar parameter not present for Setup");
			}
			else
			{
				this.checkBoxCheckChar.Visible = true;
				this.checkBoxCheckChar.Checked = this.checkCharParameter.Value;
				this.checkCharParameter.ValueChanged += new ParameterValueChangedHandler(checkCharParameter_ValueChanged);
			}

			//
			// TransmitCheckChar
			//
			this.transmitCheckCharParameter = (BooleanParameter)this.mManager.SetupContainer.MainSetup.ContentDataObjects[this.transmitCheckCharPathId];
			// subscribe for dependency checks
			this.mContentParameters.Add(this.transmitCheckCharParameter);
			if (this.transmitCheckCharParameter == null)
			{
				this.checkBoxTransmitCheckChar.Visible = false;
				Utils.Debug.print(this, 2, "Code39 transmitcheckchar parameter not present for Setup");
			}
			else
			{
				this.checkBoxTransmitCheckChar.Visible = true;
				this.checkBoxTransmitCheckChar.Checked = this.transmitCheckCharParameter.Value;
				this.transmitCheckCharParameter.ValueChanged += new ParameterValueChangedHandler(transmitCheckCharParameter_ValueChanged);
			}

			SubscribeDependentParams();
		}
		/// <summary>
		/// For every bound parameter, ExpressionDependsOn fills a fresh collection with the
		/// parameters named in its Show and State expressions. paramToSubscribe_ValueChanged is
		/// then attached to each of them, so a change anywhere in those expressions re-evaluates
		/// visibility and enablement. The final direct call makes the controls reflect the
		/// expressions before any change arrives.
		/// </summary>
		private void SubscribeDependentParams()
		{
			ContentParameterCollection		wlCollection;

			foreach (ContentParameter param in this.mContentParameters)
			{
				if (param != null)
				{
					// get list of param contained within expressions
					wlCollection = new ContentParameterCollection();
					// The cast to ElementParameter reaches the Show and State expressions; a
					// parameter of any other type makes it throw.
					this.mManager.ExpressionDependsOn(((ElementParameter)param).Show, param, wlCollection);
					this.mManager.ExpressionDependsOn(((ElementParameter)param).State, param, wlCollection);
					// subscribe
					foreach (ContentParameter param2 in wlCollection.ToArray())
					{
						if (param2 != null)
							param2.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
					}
				}
			}

			// initial update
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Detaches the per-parameter handlers Init attached, skipping null fields that were never
		/// subscribed, then removes the dependency subscriptions. Removal through a new delegate
		/// works because delegates compare equal by target and method.
		/// </summary>
		public void UnInit()
		{		
			if (this.anyParameter != null)
			{
				this.anyParameter.ValueChanged -= new ParameterValueChangedHandler(anyParameter_ValueChanged);
			}

			if (this.codeSizeMinParameter != null)
			{
				this.codeSizeMinParameter.ValueChanged -= new ParameterValueChangedHandler(codeSizeMinParameter_ValueChanged);
			}

			if (this.codeSizeMaxParameter != null)
			{
				this.codeSizeMaxParameter.ValueChanged -= new ParameterValueChangedHandler(codeSizeMaxParameter_ValueChanged);
			}

			if (this.checkCharParameter != null)
			{
				this.checkCharParameter.ValueChanged -= new ParameterValueChangedHandler(checkCharParameter_ValueChanged);
			}

			if (this.transmitCheckCharParameter != null)
			{
				this.transmitCheckCharParameter.ValueChanged -= new ParameterValueChangedHandler(transmitCheckCharParameter_ValueChanged);
			}

			UnSubscribeDependentParams();
		}
		/// <summary>
		/// The dependency lists are not stored, so they are recomputed here. This removes exactly
		/// what Init added only while mContentParameters and the expressions are unchanged, so it
		/// must run before the next Init clears the list.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			ContentParameterCollection		wlCollection;

			foreach (ContentParameter param in this.mContentParameters)
			{
				if (param != null)
				{
					// get list of param contained within expressions
					wlCollection = new ContentParameterCollection();
					this.mManager.ExpressionDependsOn(((ElementParameter)param).Show, param, wlCollection);
					this.mManager.ExpressionDependsOn(((ElementParameter)param).State, param, wlCollection);
					// unsubscribe
					foreach (ContentParameter param2 in wlCollection.ToArray())
					{
						if (param2 != null)
							param2.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
					}
				}
			}
		}

		public override ManagerBase Manager
		{
			get
			{
				return this.mManager;
			}
			set
			{
				// A manager without a setup container is stored, but Init is skipped and nothing
				// is bound.
				if (value != null)
				{
					this.mManager = value;
					if (this.mManager.SetupContainer != null)
						this.Init();
				}
				else if (this.mManager != null)
				{
					// The field stays set to the old manager because UnInit needs it to evaluate
					// dependency expressions.
					this.UnInit();
				}
			}
		}
		#endregion

		#region ContentParameter valueChanged handlers
		/// <summary>
		/// Changes on the parameter side reach the check box only while the pane is visible.
		/// VisibleChanged copies the value in when the pane is shown again.
		/// </summary>
		private void anyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (this.Visible)
				this.checkBoxAny.Checked = this.anyParameter.Value;
		}

		/// <summary>
		/// Setting the slider raises ValueChanged, which only updates the text box. Code does not
		/// raise KeyUp or MouseUp, so nothing is written back into the parameter.
		/// </summary>
		private void codeSizeMinParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.trackBarCodeSizeMin.Value = this.codeSizeMinParameter.Value;
			this.textBoxCodeSizeMinVal.Text = this.codeSizeMinParameter.ValueString;
		}

		private void codeSizeMaxParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.trackBarCodeSizeMax.Value = this.codeSizeMaxParameter.Value;
			this.textBoxCodeSizeMaxVal.Text = this.codeSizeMaxParameter.ValueString;
		}
		#endregion

		#region UI event handlers
		/// <summary>
		/// Runs on every change of Checked. That includes changes made by Init, by the parameter
		/// handler and by VisibleChanged, all of which copy the parameter's own value.
		/// </summary>
		private void checkBoxAny_CheckedChanged(object sender, EventArgs e)
		{
			this.anyParameter.Value = this.checkBoxAny.Checked;
		}

		/// <summary>
		/// The slider position is committed on key release, so a held arrow key stores one value
		/// when it is let go.
		/// </summary>
		private void trackBarCodeSizeMin_KeyUp(object sender, KeyEventArgs e)
		{
			this.codeSizeMinParameter.Value = this.trackBarCodeSizeMin.Value;
		}

		private void trackBarCodeSizeMin_MouseUp(object sender, MouseEventArgs e)
		{
			this.codeSizeMinParameter.Value = this.trackBarCodeSizeMin.Value;
		}

		private void trackBarCodeSizeMax_KeyUp(object sender, KeyEventArgs e)
		{
			this.codeSizeMaxParameter.Value = this.trackBarCodeSizeMax.Value;
		}

		private void trackBarCodeSizeMax_MouseUp(object sender, MouseEventArgs e)
		{
			this.codeSizeMaxParameter.Value = this.trackBarCodeSizeMax.Value;
		}

		/// <summary>
		/// Commits the slider position after a mouse wheel step; the TrackBar raises MouseWheel
		/// before it moves, so the commit is queued until the new value is set.
		/// </summary>
		private void trackBarCodeSizeMin_MouseWheel(object sender, MouseEventArgs e)
		{
			this.BeginInvoke(new MouseEventHandler(this.trackBarCodeSizeMin_MouseUp), sender, e);
		}

		private void trackBarCodeSizeMax_MouseWheel(object sender, MouseEventArgs e)
		{
			this.BeginInvoke(new MouseEventHandler(this.trackBarCodeSizeMax_MouseUp), sender, e);
		}

		/// <summary>
		/// Only the text box follows the slider while it moves; the parameter is written on KeyUp,
		/// MouseUp or after a MouseWheel step, so a drag stores the final value once rather than
		/// each intermediate one.
		/// </summary>
		private void trackBarCodeSizeMin_ValueChanged(object sender, System.EventArgs e)
		{
			this.textBoxCodeSizeMinVal.Text = this.trackBarCodeSizeMin.Value.ToString();
		}

		private void trackBarCodeSizeMax_ValueChanged(object sender, System.EventArgs e)
		{
			this.textBoxCodeSizeMaxVal.Text = this.trackBarCodeSizeMax.Value.ToString();
		}

		/// <summary>
		/// Follows the same visibility rule as the Any check box.
		/// </summary>
		private void checkCharParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (this.Visible)
				this.checkBoxCheckChar.Checked = this.checkCharParameter.Value;
		}

		private void transmitCheckCharParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (this.Visible)
				this.checkBoxTransmitCheckChar.Checked = this.transmitCheckCharParameter.Value;
		}

		private void checkBoxCheckChar_CheckedChanged(object sender, EventArgs e)
		{
			this.checkCharParameter.Value = this.checkBoxCheckChar.Checked;
		}

		private void checkBoxTransmitCheckChar_CheckedChanged(object sender, EventArgs e)
		{
			this.transmitCheckCharParameter.Value = this.checkBoxTransmitCheckChar.Checked;
		}

		/// <summary>
		/// Turns each bound parameter's Show expression into visibility and its State expression
		/// into enablement. A code size result applies to all five controls of that row. Nothing
		/// happens while the pane is hidden; VisibleChanged repeats the call on showing, so
		/// dependency changes made in the meantime still take effect. The code size panel itself
		/// keeps the visibility Init gave it.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (this.Visible == false)
				return;

			// Any
			if (this.anyParameter != null)
			{
				this.checkBoxAny.Visible = this.mManager.EvaluateExpression(((ElementParameter)this.anyParameter).Show, this.anyParameter);
				this.checkBoxAny.Enabled = this.mManager.EvaluateExpression(((ElementParameter)this.anyParameter).State, this.anyParameter);
			}
		
			// CheckChar
			if (this.checkCharParameter != null)
			{
				this.checkBoxCheckChar.Visible = this.mManager.EvaluateExpression(((ElementParameter)this.checkCharParameter).Show, this.checkCharParameter);
				this.checkBoxCheckChar.Enabled = this.mManager.EvaluateExpression(((ElementParameter)this.checkCharParameter).State, this.checkCharParameter);
			}
		
			// TransmitCheckChar
			if (this.transmitCheckCharParameter != null)
			{
				this.checkBoxTransmitCheckChar.Visible = this.mManager.EvaluateExpression(((ElementParameter)this.transmitCheckCharParameter).Show, this.transmitCheckCharParameter);
				this.checkBoxTransmitCheckChar.Enabled = this.mManager.EvaluateExpression(((ElementParameter)this.transmitCheckCharParameter).State, this.transmitCheckCharParameter);
			}

			// CodeSizeMin
			if (this.codeSizeMinParameter != null)
			{
				this.EnableCodeSizeTrackBarMinVisibility(this.mManager.EvaluateExpression(((ElementParameter)this.codeSizeMinParameter).Show, this.codeSizeMinParameter));
				this.EnableCodeSizeTrackBarMin(this.mManager.EvaluateExpression(((ElementParameter)this.codeSizeMinParameter).State, this.codeSizeMinParameter));
			}

			// CodeSizeMax
			if (this.codeSizeMaxParameter != null)
			{
				this.EnableCodeSizeTrackBarMaxVisibility(this.mManager.EvaluateExpression(((ElementParameter)this.codeSizeMaxParameter).Show, this.codeSizeMaxParameter));
				this.EnableCodeSizeTrackBarMax(this.mManager.EvaluateExpression(((ElementParameter)this.codeSizeMaxParameter).State, this.codeSizeMaxParameter));
			}
		}
		
		/// <summary>
		/// Copies the three boolean values in, since their parameter handlers skip updates while
		/// hidden, then re-evaluates the expressions. The sliders need no copy because their
		/// handlers run whether the pane is visible or not.
		/// </summary>
		private void Interleaved2of5Dialog_VisibleChanged(object sender, System.EventArgs e)
		{
			// on showing make sure UI is synchronized with stored values
			if (this.Visible)
			{
				if (this.anyParameter != null)
					this.checkBoxAny.Checked = this.anyParameter.Value;

				if (this.checkCharParameter != null)
					this.checkBoxCheckChar.Checked = this.checkCharParameter.Value;

				if (this.transmitCheckCharParameter != null)
					this.checkBoxTransmitCheckChar.Checked = this.transmitCheckCharParameter.Value;

				this.paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
			}
		}
		#endregion

		/// <summary>
		/// Enables or disables a code size row as a unit: caption, slider, both range labels and
		/// value box.
		/// </summary>
		private void EnableCodeSizeTrackBarMin(bool enable)
		{
			this.labelCodeSizeMin.Enabled = enable;
			this.trackBarCodeSizeMin.Enabled = enable;
			this.labelCodeSizeMinMin.Enabled = enable;
			this.labelCodeSizeMinMax.Enabled = enable;
			this.textBoxCodeSizeMinVal.Enabled = enable;
		}

		private void EnableCodeSizeTrackBarMax(bool enable)
		{
			this.labelCodeSizeMax.Enabled = enable;
			this.trackBarCodeSizeMax.Enabled = enable;
			this.labelCodeSizeMaxMin.Enabled = enable;
			this.labelCodeSizeMaxMax.Enabled = enable;
			this.textBoxCodeSizeMaxVal.Enabled = enable;
		}

		/// <summary>
		/// Shows or hides the same five controls; the flag sets Visible.
		/// </summary>
		private void EnableCodeSizeTrackBarMinVisibility(bool enable)
		{
			this.labelCodeSizeMin.Visible = enable;
			this.trackBarCodeSizeMin.Visible = enable;
			this.labelCodeSizeMinMin.Visible = enable;
			this.labelCodeSizeMinMax.Visible = enable;
			this.textBoxCodeSizeMinVal.Visible = enable;
		}

		private void EnableCodeSizeTrackBarMaxVisibility(bool enable)
		{
			this.labelCodeSizeMax.Visible = enable;
			this.trackBarCodeSizeMax.Visible = enable;
			this.labelCodeSizeMaxMin.Visible = enable;
			this.labelCodeSizeMaxMax.Visible = enable;
			this.textBoxCodeSizeMaxVal.Visible = enable;
		}

		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{

		}
	}
}
