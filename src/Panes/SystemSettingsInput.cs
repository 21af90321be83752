/*
 * A Windows Forms control that shows seven boolean setup parameters as checkboxes and keeps each
 * pair in step both ways. Init looks up each parameter by path in the manager's main setup, hides
 * the checkbox of any parameter that is absent, copies its value into the checkbox and subscribes
 * to its changes, while the checkbox handlers write user edits back. It also subscribes to every
 * parameter that the Show and State expressions depend on, so visibility and enabled state are
 * recomputed whenever one of them changes. Call Init before the user can tick a box, and call
 * UnInit to detach all of these handlers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;


namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Two grouped blocks of three checkboxes each, one for input line actions and one for the
	/// three-second button press, plus one standalone checkbox placed directly on panelBack.
	/// </summary>
	public class SystemSettingsInput : UserControl
	{
		/// <summary>
		/// Each of these fields stays null until Init runs, and stays null afterwards if its path
		/// is not found in the setup.
		/// </summary>
		private BooleanParameter il2TrainCodeParameter = null;
		private BooleanParameter il2OptBrightnessParameter = null;
		private BooleanParameter il2SetMatchStringParameter = null;
		private BooleanParameter tsTrainCodeParameter = null;
		private BooleanParameter tsOptBrightnessParameter = null;
		private BooleanParameter tsSetMatchStringParameter = null;
		private BooleanParameter disableButtonParameter = null;

		////********************************************
		//// Must match parameter paths in master XML
		//// and are used to find the parameters
		//// in the config setup tree.
		////********************************************

		private	string	il2TrainCodePathId			=	"/Communication/Interfaces/Input/Input 1/Train code";
		private	string	il2OptBrightnessPathId		=	"/Communication/Interfaces/Input/Input 1/Optimize brightness";
		private	string	il2SetMatchStringPathId		=	"/Communication/Interfaces/Input/Input 1/Set match string";
		private	string	tsTrainCodePathId			=	"/Communication/Interfaces/Input/3-second button press/Train code";
		private	string	tsOptBrightnessPathId		=	"/Communication/Interfaces/Input/3-second button press/Optimize brightness";
		private	string	tsSetMatchStringPathId		=	"/Communication/Interfaces/Input/3-second button press/Set match string";
		private	string	disableButtonPathId			=	"/Communication/Interfaces/Input/Disable button";

		/// <summary>
		/// panelBack holds every visible control, and its 456x480 size decides the size of the
		/// whole control in SetupStandard_Layout.
		/// </summary>
		private Panel				panelBack;
		private ImageList			imageList1;
		private ContextMenu			contextMenuNone;
		private GroupBox			groupBoxBack;

		/// <summary>
		/// imageList1 is created inside this container, so disposing the container also disposes
		/// the image list.
		/// </summary>
		private Container components = null;
		private Panel panelInputLine2Action;
		private GroupBox groupBoxInputLine2Action;
		private CheckBox checkBoxTrainCode;
		private CheckBox checkBoxOptimizeBrightness;
		private Panel panelThreeSecondAction;
		private GroupBox groupBoxThreeSecondAction;
		private CheckBox checkBoxTSTrainCode;
		private CheckBox checkBoxTSOptBrightness;
		private CheckBox checkBoxTSSetMatchString;
		private CheckBox checkBoxDisableButton;
		private CheckBox checkBoxSetMatchString;
		/// <summary>
		/// Set by Init and used for every lookup and expression evaluation afterwards. It is null
		/// before Init, so the dependency methods cannot run before it.
		/// </summary>
		private ManagerBase mManager = null;
		/// <summary>
		/// The seven lookup results in a fixed order. Null results are stored too, and every loop
		/// over this list skips them.
		/// </summary>
		private ArrayList mContentParameters = new ArrayList();

		/// <summary>
		/// The checkbox texts stay as designer placeholders until SetLanguage is called.
		/// </summary>
		public SystemSettingsInput()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Replaces the group and checkbox captions with localized strings fetched by resource key.
		/// It does not depend on Init and can be called again to switch language.
		/// </summary>
		public void SetLanguage()
		{
            this.groupBoxInputLine2Action.Text = UIResources.GetString("gbInputLine2Action");
            this.checkBoxTrainCode.Text = UIResources.GetString("cbIL2TrainCode");
            this.checkBoxOptimizeBrightness.Text = UIResources.GetString("cbIL2OptimizeBrightness");
            this.checkBoxSetMatchString.Text = UIResources.GetString("cbIL2SetMatchString");
            this.groupBoxThreeSecondAction.Text = UIResources.GetString("gbTSButtonPressAction");
            this.checkBoxTSTrainCode.Text = UIResources.GetString("cbTSTrainCode");
            this.checkBoxTSOptBrightness.Text = UIResources.GetString("cbTSOptimizeBrightness");
            this.checkBoxTSSetMatchString.Text = UIResources.GetString("cbTSSetMatchString");
            this.checkBoxDisableButton.Text = UIResources.GetString("cbDisableButton");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed cleanup runs when disposing is true. Child controls are released by
			// base.Dispose through the Controls collection.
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
		/// The CheckedChanged handlers wired here write straight into the parameter fields. They do
		/// not fire until a Checked value changes, which normally happens in Init or by the user.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.panelBack = new System.Windows.Forms.Panel();
			this.checkBoxDisableButton = new System.Windows.Forms.CheckBox();
			this.panelThreeSecondAction = new System.Windows.Forms.Panel();
			this.groupBoxThreeSecondAction = new System.Windows.Forms.GroupBox();
			this.checkBoxTSSetMatchString = new System.Windows.Forms.CheckBox();
			this.checkBoxTSOptBrightness = new System.Windows.Forms.CheckBox();
			this.checkBoxTSTrainCode = new System.Windows.Forms.CheckBox();
			this.panelInputLine2Action = new System.Windows.Forms.Panel();
			this.groupBoxInputLine2Action = new System.Windows.Forms.GroupBox();
			this.checkBoxSetMatchString = new System.Windows.Forms.CheckBox();
			this.checkBoxOptimizeBrightness = new System.Windows.Forms.CheckBox();
			this.checkBoxTrainCode = new System.Windows.Forms.CheckBox();
			this.contextMenuNone = new System.Windows.Forms.ContextMenu();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBoxBack = new System.Windows.Forms.GroupBox();
			this.panelBack.SuspendLayout();
			this.panelThreeSecondAction.SuspendLayout();
			this.groupBoxThreeSecondAction.SuspendLayout();
			this.panelInputLine2Action.SuspendLayout();
			this.groupBoxInputLine2Action.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.checkBoxDisableButton);
			this.panelBack.Controls.Add(this.panelThreeSecondAction);
			this.panelBack.Controls.Add(this.panelInputLine2Action);
			this.panelBack.Location = new System.Drawing.Point(0, 0);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(456, 480);
			this.panelBack.TabIndex = 6;
			// 
			// checkBoxDisableButton
			// 
			this.checkBoxDisableButton.AutoSize = true;
			this.checkBoxDisableButton.Location = new System.Drawing.Point(19, 207);
			this.checkBoxDisableButton.Name = "checkBoxDisableButton";
			this.checkBoxDisableButton.Size = new System.Drawing.Size(178, 21);
			this.checkBoxDisableButton.TabIndex = 9;
			this.checkBoxDisableButton.Text = "checkBoxDisableButton";
            this.checkBoxDisableButton.CheckedChanged += new System.EventHandler(this.checkBoxDisableButton_CheckedChanged);
			// 
			// panelThreeSecondAction
			// 
			this.panelThreeSecondAction.Controls.Add(this.groupBoxThreeSecondAction);
			this.panelThreeSecondAction.Location = new System.Drawing.Point(3, 105);
			this.panelThreeSecondAction.Name = "panelThreeSecondAction";
			this.panelThreeSecondAction.Size = new System.Drawing.Size(450, 96);
			this.panelThreeSecondAction.TabIndex = 8;
			// 
			// groupBoxThreeSecondAction
			// 
			this.groupBoxThreeSecondAction.Controls.Add(this.checkBoxTSSetMatchString);
			this.groupBoxThreeSecondAction.Controls.Add(this.checkBoxTSOptBrightness);
			this.groupBoxThreeSecondAction.Controls.Add(this.checkBoxTSTrainCode);
			this.groupBoxThreeSecondAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxThreeSecondAction.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxThreeSecondAction.Location = new System.Drawing.Point(0, 0);
			this.groupBoxThreeSecondAction.Name = "groupBoxThreeSecondAction";
			this.groupBoxThreeSecondAction.Size = new System.Drawing.Size(450, 96);
			this.groupBoxThreeSecondAction.TabIndex = 0;
			this.groupBoxThreeSecondAction.TabStop = false;
			this.groupBoxThreeSecondAction.Text = "3 Second";
			// 
			// checkBoxTSSetMatchString
			// 
			this.checkBoxTSSetMatchString.AutoSize = true;
			this.checkBoxTSSetMatchString.Location = new System.Drawing.Point(16, 66);
			this.checkBoxTSSetMatchString.Name = "checkBoxTSSetMatchString";
			this.checkBoxTSSetMatchString.Size = new System.Drawing.Size(98, 21);
			this.checkBoxTSSetMatchString.TabIndex = 2;
			this.checkBoxTSSetMatchString.Text = "checkBox3";
            this.checkBoxTSSetMatchString.CheckedChanged += new System.EventHandler(this.checkBoxTSSetMatchString_CheckedChanged);
			// 
			// checkBoxTSOptBrightness
			// 
			this.checkBoxTSOptBrightness.AutoSize = true;
			this.checkBoxTSOptBrightness.Location = new System.Drawing.Point(16, 42);
			this.checkBoxTSOptBrightness.Name = "checkBoxTSOptBrightness";
			this.checkBoxTSOptBrightness.Size = new System.Drawing.Size(98, 21);
			this.checkBoxTSOptBrightness.TabIndex = 1;
			this.checkBoxTSOptBrightness.Text = "checkBox2";
            this.checkBoxTSOptBrightness.CheckedChanged += new System.EventHandler(this.checkBoxTSOptBrightness_CheckedChanged);
			// 
			// checkBoxTSTrainCode
			// 
			this.checkBoxTSTrainCode.AutoSize = true;
			this.checkBoxTSTrainCode.Location = new System.Drawing.Point(16, 18);
			this.checkBoxTSTrainCode.Name = "checkBoxTSTrainCode";
			this.checkBoxTSTrainCode.Size = new System.Drawing.Size(98, 21);
			this.checkBoxTSTrainCode.TabIndex = 0;
			this.checkBoxTSTrainCode.Text = "checkBox1";
            this.checkBoxTSTrainCode.CheckedChanged += new System.EventHandler(this.checkBoxTSTrainCode_CheckedChanged);
			// 
			// panelInputLine2Action
			// 
			this.panelInputLine2Action.Controls.Add(this.groupBoxInputLine2Action);
			this.panelInputLine2Action.Location = new System.Drawing.Point(3, 3);
			this.panelInputLine2Action.Name = "panelInputLine2Action";
			this.panelInputLine2Action.Size = new System.Drawing.Size(450, 96);
			this.panelInputLine2Action.TabIndex = 7;
			// 
			// groupBoxInputLine2Action
			// 
			this.groupBoxInputLine2Action.Controls.Add(this.checkBoxSetMatchString);
			this.groupBoxInputLine2Action.Controls.Add(this.checkBoxOptimizeBrightness);
			this.groupBoxInputLine2Action.Controls.Add(this.checkBoxTrainCode);
			this.groupBoxInputLine2Action.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxInputLine2Action.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxInputLine2Action.Location = new System.Drawing.Point(0, 0);
			this.groupBoxInputLine2Action.Name = "groupBoxInputLine2Action";
			this.groupBoxInputLine2Action.Size = new System.Drawing.Size(450, 96);
			this.groupBoxInputLine2Action.TabIndex = 0;
			this.groupBoxInputLine2Action.TabStop = false;
			this.groupBoxInputLine2Action.Text = "Line2";
			// 
			// checkBoxSetMatchString
			// 
			this.checkBoxSetMatchString.AutoSize = true;
			this.checkBoxSetMatchString.Location = new System.Drawing.Point(16, 66);
			this.checkBoxSetMatchString.Name = "checkBoxSetMatchString";
			this.checkBoxSetMatchString.Size = new System.Drawing.Size(126, 21);
			this.checkBoxSetMatchString.TabIndex = 2;
			this.checkBoxSetMatchString.Text = "SetMatchString";
            this.checkBoxSetMatchString.CheckedChanged += new System.EventHandler(this.checkBoxSetMatchString_CheckedChanged);
			// 
			// checkBoxOptimizeBrightness
			// 
			this.checkBoxOptimizeBrightness.AutoSize = true;
			this.checkBoxOptimizeBrightness.Location = new System.Drawing.Point(16, 42);
			this.checkBoxOptimizeBrightness.Name = "checkBoxOptimizeBrightness";
			this.checkBoxOptimizeBrightness.Size = new System.Drawing.Size(152, 21);
			this.checkBoxOptimizeBrightness.TabIndex = 1;
			this.checkBoxOptimizeBrightness.Text = "OptimizeBrightness";
            this.checkBoxOptimizeBrightness.CheckedChanged += new System.EventHandler(this.checkBoxOptimizeBrightness_CheckedChanged);
			// 
			// checkBoxTrainCode
			// 
			this.checkBoxTrainCode.AutoSize = true;
			this.checkBoxTrainCode.Location = new System.Drawing.Point(16, 18);
			this.checkBoxTrainCode.Name = "checkBoxTrainCode";
			this.checkBoxTrainCode.Size = new System.Drawing.Size(96, 21);
			this.checkBoxTrainCode.TabIndex = 0;
			this.checkBoxTrainCode.Text = "TrainCode";
            this.checkBoxTrainCode.CheckedChanged += new System.EventHandler(this.checkBoxTrainCode_CheckedChanged);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// groupBoxBack
			// 
			this.groupBoxBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxBack.Location = new System.Drawing.Point(104, 32);
			this.groupBoxBack.Name = "groupBoxBack";
			this.groupBoxBack.Size = new System.Drawing.Size(200, 100);
			this.groupBoxBack.TabIndex = 8;
			this.groupBoxBack.TabStop = false;
			// 
			// SystemSettingsInput
			// 
			this.Controls.Add(this.panelBack);
			this.Name = "SystemSettingsInput";
			this.Size = new System.Drawing.Size(456, 480);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SetupStandard_Layout);
			this.panelBack.ResumeLayout(false);
			this.panelBack.PerformLayout();
			this.panelThreeSecondAction.ResumeLayout(false);
			this.groupBoxThreeSecondAction.ResumeLayout(false);
			this.groupBoxThreeSecondAction.PerformLayout();
			this.panelInputLine2Action.ResumeLayout(false);
			this.groupBoxInputLine2Action.ResumeLayout(false);
			this.groupBoxInputLine2Action.PerformLayout();
			this.ResumeLayout(false);

		}

		#region InitUnInit

        /// <summary>
        /// Because Init adds handlers without removing any from an earlier call, call UnInit before
        /// calling Init again with the same or a new manager. Clearing mContentParameters alone
        /// does not detach the old subscriptions.
        /// </summary>
        public void Init(ManagerBase manager)
		{
			// Without this clear, a second Init would append seven more entries, and the
			// dependency loops would subscribe twice.
			mContentParameters.Clear();
			mManager = manager;

			// Becomes true if at least one parameter of the current group exists. The group's
			// whole panel is then shown, so a group with all three parameters missing disappears
			// entirely.
			bool	hasControl = false;

			// ** il2TrainCodeParameter **
			this.il2TrainCodeParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[il2TrainCodePathId];
			// The direct cast lets a null lookup result through but throws if the object at the
			// path is not a BooleanParameter. The entry is added even when null so the list keeps
			// its fixed order.
			mContentParameters.Add(il2TrainCodeParameter);
			if (il2TrainCodeParameter == null)
			{
				this.checkBoxTrainCode.Visible = false;
				Debug.print(this, 2, "il2TrainCodeParameter parameter not present for Setup");
			}
			else
			{
				this.checkBoxTrainCode.Visible = true;
				// Setting Checked may fire checkBoxTrainCode_CheckedChanged, which writes the same
				// value back to the parameter. The parameter's own ValueChanged subscription is
				// added only afterwards, so this write-back does not reach this control's handler.
				this.checkBoxTrainCode.Checked = il2TrainCodeParameter.Value;
				hasControl = true;

				il2TrainCodeParameter.ValueChanged += new ParameterValueChangedHandler(il2TrainCodeParameter_ValueChanged);
			}

			// ** il2OptBrightnessParameter **
			this.il2OptBrightnessParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[il2OptBrightnessPathId];
			mContentParameters.Add(il2OptBrightnessParameter);
			if (il2OptBrightnessParameter == null)
			{
				this.checkBoxOptimizeBrightness.Visible = false;
				Debug.print(this, 2, "il2OptBrightnessParameter parameter not present for Setup");
			}
			else
			{
				this.checkBoxOptimizeBrightness.Visible = true;
				this.checkBoxOptimizeBrightness.Checked = il2OptBrightnessParameter.Value;
				hasControl = true;

				il2OptBrightnessParameter.ValueChanged += new ParameterValueChangedHandler(il2OptBrightnessParameter_ValueChanged);
			}

			// ** il2SetMatchStringParameter **
			this.il2SetMatchStringParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[il2SetMatchStringPathId];
			mContentParameters.Add(il2SetMatchStringParameter);
			if (il2SetMatchStringParameter == null)
			{
				this.checkBoxSetMatchString.Visible = false;
				Debug.print(this, 2, "il2SetMatchStringParameter parameter not present for Setup");
			}
			else
			{
				this.checkBoxSetMatchString.Visible = true;
				this.checkBoxSetMatchString.Checked = il2SetMatchStringParameter.Value;
				hasControl = true;

				il2SetMatchStringParameter.ValueChanged += new ParameterValueChangedHandler(il2SetMatchStringParameter_ValueChanged);
			}

			// Panel visibility is decided only here from whether the parameters exist.
			// paramToSubscribe_ValueChanged changes individual checkboxes but never these panels.
			this.panelInputLine2Action.Visible = hasControl;

			// Reset so the three-second group is judged only by its own parameters, independently
			// of the first group.
			hasControl = false;
			// ** tsTrainCodeParameter **
			this.tsTrainCodeParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[tsTrainCodePathId];
			mContentParameters.Add(tsTrainCodeParameter);
			if (tsTrainCodeParameter == null)
			{
				this.checkBoxTSTrainCode.Visible = false;
				Debug.print(this, 2, "tsTrainCodeParameter parameter not present for Setup");
			}
			else
			{
				this.checkBoxTSTrainCode.Visible = true;
				this.checkBoxTSTrainCode.Checked = tsTrainCodeParameter.Value;
				hasControl = true;

				tsTrainCodeParameter.ValueChanged += new ParameterValueChangedHandler(tsTrainCodeParameter_ValueChanged);
			}

			// ** tsOptBrightnessParameter **
			this.tsOptBrightnessParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[tsOptBrightnessPathId];
			mContentParameters.Add(tsOptBrightnessParameter);
			if (tsOptBrightnessParameter == null)
			{
				this.checkBoxTSOptBrightness.Visible = false;
				Debug.print(this, 2, "tsOptBrightnessParameter parameter not present for Setup");
			}
			else
			{
				this.checkBoxTSOptBrightness.Visible = true;
				this.checkBoxTSOptBrightness.Checked = tsOptBrightnessParameter.Value;
				hasControl = true;

				tsOptBrightnessParameter.ValueChanged += new ParameterValueChangedHandler(tsOptBrightnessParameter_ValueChanged);
			}

			// ** tsSetMatchStringParameter **
			this.tsSetMatchStringParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[tsSetMatchStringPathId];
			mContentParameters.Add(tsSetMatchStringParameter);
			if (tsSetMatchStringParameter == null)
			{
				this.checkBoxTSSetMatchString.Visible = false;
				Debug.print(this, 2, "tsSetMatchStringParameter parameter not present for Setup");
			}
			else
			{
				this.checkBoxTSSetMatchString.Visible = true;
				this.checkBoxTSSetMatchString.Checked = tsSetMatchStringParameter.Value;
				hasControl = true;

				tsSetMatchStringParameter.ValueChanged += new ParameterValueChangedHandler(tsSetMatchStringParameter_ValueChanged);
			}

			this.panelThreeSecondAction.Visible = hasControl;

			// ** disableButtonParameter **
			this.disableButtonParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[disableButtonPathId];
			mContentParameters.Add(disableButtonParameter);
			if (disableButtonParameter == null)
			{
				this.checkBoxDisableButton.Visible = false;
				Debug.print(this, 2, "disableButtonParameter parameter not present for Setup");
			}
			else
			{
				this.checkBoxDisableButton.Visible = true;
				// This parameter does not affect hasControl because its checkbox sits directly on
				// panelBack rather than inside a group panel.
				this.checkBoxDisableButton.Checked = disableButtonParameter.Value;

				disableButtonParameter.ValueChanged += new ParameterValueChangedHandler(disableButtonParameter_ValueChanged);
			}

			// Subscribe to all the dependent parameters
			SubscribeDependentParams();
		}

		/// <summary>
		/// Subscribe to all the dependent parameters
		/// </summary>
		private void SubscribeDependentParams()
		{
			// For each existing parameter, ExpressionDependsOn fills a fresh collection with the
			// parameters referenced by its Show and State expressions. Each of those gets a
			// handler that re-evaluates every checkbox, so a parameter referenced by several
			// expressions is subscribed once per reference.
			ContentParameterCollection	dependentParams = null;
			foreach (ContentParameter paramToSubscribe in mContentParameters)
			{
				if (paramToSubscribe != null)
				{
					dependentParams = new ContentParameterCollection();
					mManager.ExpressionDependsOn(paramToSubscribe.Show, paramToSubscribe, dependentParams);
					mManager.ExpressionDependsOn(paramToSubscribe.State, paramToSubscribe, dependentParams);
					foreach(ContentParameter dependentParam in dependentParams.ToArray())
					{
						if (dependentParam != null)
							dependentParam.ValueChanged += new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
					}
				}
			}
			// This direct call applies the Show and State results once immediately, so the initial
			// visibility and enabled state do not wait for a dependency to change.
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Detaches the seven direct handlers and then the dependency handlers. Null fields are
		/// skipped because they were never subscribed.
		/// </summary>
		public void UnInit()
		{
			if (il2TrainCodeParameter != null)
			{
				il2TrainCodeParameter.ValueChanged -= il2TrainCodeParameter_ValueChanged;
			}
			if (il2OptBrightnessParameter != null)
			{
				il2OptBrightnessParameter.ValueChanged -= il2OptBrightnessParameter_ValueChanged;
			}
			if (il2SetMatchStringParameter != null)
			{
				il2SetMatchStringParameter.ValueChanged -= il2SetMatchStringParameter_ValueChanged;
			}
			if (tsTrainCodeParameter != null)
			{
				tsTrainCodeParameter.ValueChanged -= tsTrainCodeParameter_ValueChanged;
			}
			if (tsOptBrightnessParameter != null)
			{
				tsOptBrightnessParameter.ValueChanged -= tsOptBrightnessParameter_ValueChanged;
			}
			if (tsSetMatchStringParameter != null)
			{
				tsSetMatchStringParameter.ValueChanged -= tsSetMatchStringParameter_ValueChanged;
			}
			if (disableButtonParameter != null)
			{
				disableButtonParameter.ValueChanged -= disableButtonParameter_ValueChanged;
			}
			UnSubscribeDependentParams();
		}

		/// <summary>
		/// Unsubscribe from all the dependent parameters
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			// The dependent set is recomputed from the current Show and State expressions rather
			// than stored at subscribe time. A new delegate with the same target and method
			// removes one earlier subscription, so this mirrors SubscribeDependentParams only
			// while the expressions are unchanged.
			ContentParameterCollection	dependentParams = null;
			foreach (ContentParameter paramToUnSubscribe in mContentParameters)
			{
				if (paramToUnSubscribe != null)
				{
					dependentParams = new ContentParameterCollection();
					mManager.ExpressionDependsOn(paramToUnSubscribe.Show, paramToUnSubscribe, dependentParams);
					mManager.ExpressionDependsOn(paramToUnSubscribe.State, paramToUnSubscribe, dependentParams);
					foreach(ContentParameter dependentParam in dependentParams.ToArray())
					{
						if (dependentParam != null)
							dependentParam.ValueChanged -= new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
					}
				}
			}
		}
		#endregion

		#region PropertyChangeHandlers

		/// <summary>
		/// il2TrainCodeParameter value changed handler.
		/// </summary>
		private void il2TrainCodeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// This keeps the checkbox in step with a change made elsewhere. If the value is
			// already equal, the CheckBox raises no CheckedChanged, so the write-back to the
			// parameter does not loop.
			checkBoxTrainCode.Checked = il2TrainCodeParameter.Value;
		}

		/// <summary>
		/// il2OptBrightnessParameter value changed handler.
		/// </summary>
		private void il2OptBrightnessParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxOptimizeBrightness.Checked = il2OptBrightnessParameter.Value;
		}

		/// <summary>
		/// il2SetMatchStringParameter value changed handler.
		/// </summary>
		private void il2SetMatchStringParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxSetMatchString.Checked = il2SetMatchStringParameter.Value;
		}

		/// <summary>
		/// tsTrainCodeParameter value changed handler.
		/// </summary>
		private void tsTrainCodeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxTSTrainCode.Checked = tsTrainCodeParameter.Value;
		}

		/// <summary>
		/// tsOptBrightnessParameter value changed handler.
		/// </summary>
		private void tsOptBrightnessParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxTSOptBrightness.Checked = tsOptBrightnessParameter.Value;
		}

		/// <summary>
		/// tsSetMatchStringParameter value changed handler.
		/// </summary>
		private void tsSetMatchStringParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxTSSetMatchString.Checked = tsSetMatchStringParameter.Value;
		}

		/// <summary>
		/// disableButtonParameter value changed handler.
		/// </summary>
		private void disableButtonParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxDisableButton.Checked = disableButtonParameter.Value;
		}

		#endregion

		#region ControlEventHandlers

		/// <summary>
		/// checkBoxTrainCode check change handler.
		/// </summary>
		private void checkBoxTrainCode_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each control handler pushes the new checked state into its parameter. That
			// parameter's ValueChanged then sets the same value back on the checkbox, which ends
			// the round trip because the value no longer changes.
			il2TrainCodeParameter.Value = checkBoxTrainCode.Checked;
		}

		/// <summary>
		/// checkBoxOptimizeBrightness check change handler.
		/// </summary>
		private void checkBoxOptimizeBrightness_CheckedChanged(object sender, System.EventArgs e)
		{
			il2OptBrightnessParameter.Value = checkBoxOptimizeBrightness.Checked;		
		}

		/// <summary>
		/// checkBoxSetMatchString check change handler.
		/// </summary>
		private void checkBoxSetMatchString_CheckedChanged(object sender, System.EventArgs e)
		{
			il2SetMatchStringParameter.Value = checkBoxSetMatchString.Checked;
		}

		/// <summary>
		/// checkBoxTSTrainCode check change handler.
		/// </summary>
		private void checkBoxTSTrainCode_CheckedChanged(object sender, System.EventArgs e)
		{
			tsTrainCodeParameter.Value = checkBoxTSTrainCode.Checked;
		}

		/// <summary>
		/// checkBoxTSOptBrightness check change handler.
		/// </summary>
		private void checkBoxTSOptBrightness_CheckedChanged(object sender, System.EventArgs e)
		{
			tsOptBrightnessParameter.Value = checkBoxTSOptBrightness.Checked;
		}

		/// <summary>
		/// checkBoxTSSetMatchString check change handler.
		/// </summary>
		private void checkBoxTSSetMatchString_CheckedChanged(object sender, System.EventArgs e)
		{
			tsSetMatchStringParameter.Value = checkBoxTSSetMatchString.Checked;
		}

		/// <summary>
		/// checkBoxDisableButton check change handler.
		/// </summary>
		private void checkBoxDisableButton_CheckedChanged(object sender, System.EventArgs e)
		{
			disableButtonParameter.Value = checkBoxDisableButton.Checked;		
		}

		/// <summary>
		/// Keeps panelBack at the origin and sizes the control to match it, so the hosting pane
		/// always gets the fixed 456x480 area regardless of any size a parent applies.
		/// </summary>
		private void SetupStandard_Layout(object sender, LayoutEventArgs e)
		{
			panelBack.Location = new System.Drawing.Point(0, 0);

			this.Size = panelBack.Size;
		}

		#endregion

		#region ModelDependency
		/// <summary>
		/// One of the dependent parameters changed.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Show drives Visible and State drives Enabled, each evaluated against its own
			// parameter. This overrides the Visible set in Init for parameters that exist, while
			// checkboxes of missing parameters are skipped and stay hidden.
			if (il2TrainCodeParameter != null)
			{
				checkBoxTrainCode.Visible = mManager.EvaluateExpression(il2TrainCodeParameter.Show, il2TrainCodeParameter);
				checkBoxTrainCode.Enabled = mManager.EvaluateExpression(il2TrainCodeParameter.State, il2TrainCodeParameter);
			}
			if (il2OptBrightnessParameter != null)
			{
				checkBoxOptimizeBrightness.Visible = mManager.EvaluateExpression(il2OptBrightnessParameter.Show, il2OptBrightnessParameter);
				checkBoxOptimizeBrightness.Enabled = mManager.EvaluateExpression(il2OptBrightnessParameter.State, il2OptBrightnessParameter);
			}
			if (il2SetMatchStringParameter != null)
			{
				checkBoxSetMatchString.Visible = mManager.EvaluateExpression(il2SetMatchStringParameter.Show, il2SetMatchStringParameter);
				checkBoxSetMatchString.Enabled = mManager.EvaluateExpression(il2SetMatchStringParameter.State, il2SetMatchStringParameter);
			}
			if (tsTrainCodeParameter != null)
			{
				checkBoxTSTrainCode.Visible = mManager.EvaluateExpression(tsTrainCodeParameter.Show, tsTrainCodeParameter);
				checkBoxTSTrainCode.Enabled = mManager.EvaluateExpression(tsTrainCodeParameter.State, tsTrainCodeParameter);
			}
			if (tsOptBrightnessParameter != null)
			{
				checkBoxTSOptBrightness.Visible = mManager.EvaluateExpression(tsOptBrightnessParameter.Show, tsOptBrightnessParameter);
				checkBoxTSOptBrightness.Enabled = mManager.EvaluateExpression(tsOptBrightnessParameter.State, tsOptBrightnessParameter);
			}
			if (tsSetMatchStringParameter != null)
			{
				checkBoxTSSetMatchString.Visible = mManager.EvaluateExpression(tsSetMatchStringParameter.Show, tsSetMatchStringParameter);
				checkBoxTSSetMatchString.Enabled = mManager.EvaluateExpression(tsSetMatchStringParameter.State, tsSetMatchStringParameter);
			}
			if (disableButtonParameter != null)
			{
				checkBoxDisableButton.Visible = mManager.EvaluateExpression(disableButtonParameter.Show, disableButtonParameter);
				checkBoxDisableButton.Enabled = mManager.EvaluateExpression(disableButtonParameter.State, disableButtonParameter);
			}
		}

		#endregion
	}
}
