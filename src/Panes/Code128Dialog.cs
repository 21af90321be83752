/*
 * Binds three Code 128 decoder parameters from the manager's main setup (an Any flag and minimum
 * and maximum code sizes, looked up by path) to a checkbox and two track bars. Assigning a
 * non-null Manager that has a SetupContainer runs Init, which fetches each parameter, hides the
 * controls of any that is absent, sizes the track bars from the parameter's Min, Max and Step, and
 * subscribes to parameter changes; assigning null later runs UnInit to remove those subscriptions.
 * Values flow both ways: parameter ValueChanged events push values into the controls, while
 * checkbox toggles and track bar key, mouse or wheel releases write control values back into the
 * parameters. Each size row's Show and State expressions are re-evaluated whenever a parameter
 * they reference changes and whenever the pane becomes visible, toggling that row's visibility and
 * enabled state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Streaming;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.Utils.Strings;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UI.Content;
using Cognex.GalnoRia.DataMan.UI.Content.Mapping;
using Cognex.GalnoRia.DataMan.UI.UILogic;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary description for Code128Dialog.
	/// </summary>
	public class Code128Dialog : PaneDialogBase
	{
        private System.Windows.Forms.HelpProvider helpProvider1;

        /// <summary>
        /// Only builds the controls; nothing is bound to parameters until the Manager property is
        /// assigned.
        /// </summary>
        public Code128Dialog()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with resource strings. The range labels and
        /// value boxes are not set here because Init fills them from the parameters.
        /// </summary>
        public override void SetLanguage()
        {
            this.groupBoxCodeSize.Text = UIResources.GetString("gbCodeSize");
            this.checkBoxAny.Text = UIResources.GetString("cbAny");
            this.labelCodeSizeMin.Text = UIResources.GetString("lblCodeSizeMin");
            this.labelCodeSizeMax.Text = UIResources.GetString("lblCodeSizeMax");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Code128Dialog));
			this.panelBack = new System.Windows.Forms.Panel();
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
			this.panelBack.Controls.Add(this.panelCodeSize);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(464, 263);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// panelCodeSize
			// 
			this.panelCodeSize.Controls.Add(this.groupBoxCodeSize);
			this.panelCodeSize.Location = new System.Drawing.Point(0, 24);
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
			this.trackBarCodeSizeMax.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMax_MouseUp);
			this.trackBarCodeSizeMax.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMax_MouseWheel);
			this.trackBarCodeSizeMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarCodeSizeMax_KeyUp);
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
			this.trackBarCodeSizeMin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMin_MouseUp);
			this.trackBarCodeSizeMin.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMin_MouseWheel);
			this.trackBarCodeSizeMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarCodeSizeMin_KeyUp);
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
			// Code128Dialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "Code128Dialog";
			this.Size = new System.Drawing.Size(464, 295);
			this.VisibleChanged += new System.EventHandler(this.Code128Dialog_VisibleChanged);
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
        /// These stay null until Init runs, and stay null after it if the setup has no object at
        /// the matching path. The UI event handlers below assign to them without a null check.
        /// </summary>
        private IntegerParameter mCodeSizeMinParameter = null;
        private IntegerParameter mCodeSizeMaxParameter = null;
        private BooleanParameter mAnyParameter = null;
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

        /// <summary>
        /// Keys into MainSetup.ContentDataObjects; the looked-up object is cast to the parameter
        /// type of the field it fills.
        /// </summary>
        private String mCodeSizeMinPathId = "/1D Barcode/Decoder/Code 128/Code size min";
        private String mCodeSizeMaxPathId = "/1D Barcode/Decoder/Code 128/Code size max";
        private String mAnyPathId = "/1D Barcode/Decoder/Code 128/Any";
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel panelBack;

        /// <summary>
        /// Assigned only by the Manager setter, which keeps the old reference when given null.
        /// </summary>
        private ManagerBase mManager;

        public void Init()
        {
            // Rebuilt on each Init; this list drives both SubscribeDependentParams and
            // UnSubscribeDependentParams.
            this.mContentParameters.Clear();

            // true if we want to show the code size panel
            bool showMainTab = false;

			mAnyParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[mAnyPathId];
			// A null lookup result is still added, which is why the dependency loops skip null
			// entries.
			mContentParameters.Add(mAnyParameter);

			if (mAnyParameter == null)
			{
				this.checkBoxAny.Visible = false;
				Debug.print(this,2,"Code128 Any parameter not present for Setup");
			}
			else
			{
                this.checkBoxAny.Visible = true;
                showMainTab = true;

				// If this changes the checked state, checkBoxAny_CheckedChanged fires and writes
				// the same value back into the parameter.
				this.checkBoxAny.Checked = mAnyParameter.Value;

				// Subscribe to the changed value 
                mAnyParameter.ValueChanged += new ParameterValueChangedHandler(this.anyParameter_ValueChanged);
			}


			mCodeSizeMinParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[mCodeSizeMinPathId];
			mContentParameters.Add(mCodeSizeMinParameter);

			if (mCodeSizeMinParameter == null)
			{
                this.trackBarCodeSizeMin.Visible = false;
                this.labelCodeSizeMin.Visible = false;
                this.labelCodeSizeMinMin.Visible = false;
                this.labelCodeSizeMinMax.Visible = false;
                this.textBoxCodeSizeMinVal.Visible = false;
				Debug.print(this,2,"Code128 codesizemin parameter not present for Setup");
			}
			else
			{
                this.trackBarCodeSizeMin.Visible = true;
                this.labelCodeSizeMin.Visible = true;
                this.labelCodeSizeMinMin.Visible = true;
                this.labelCodeSizeMinMax.Visible = true;
                this.textBoxCodeSizeMinVal.Visible = true;
                showMainTab = true;

                // Minimum and Maximum must be set before Value, since a TrackBar throws when Value
                // falls outside its range. LargeChange is five steps, e.g. Step 2 gives page moves
                // of 10.
                this.trackBarCodeSizeMin.Minimum = mCodeSizeMinParameter.Min;
                this.trackBarCodeSizeMin.Maximum = mCodeSizeMinParameter.Max;
                this.trackBarCodeSizeMin.SmallChange = mCodeSizeMinParameter.Step;
                this.trackBarCodeSizeMin.LargeChange = 5* mCodeSizeMinParameter.Step;

                // Set display of current value
                this.trackBarCodeSizeMin.Value = mCodeSizeMinParameter.Value;

                this.labelCodeSizeMinMin.Text = mCodeSizeMinParameter.Min.ToString();
                this.labelCodeSizeMinMax.Text = mCodeSizeMinParameter.Max.ToString();
                // Setting Value above already put the raw number in the text box through
                // trackBarCodeSizeMin_ValueChanged; this replaces it with the parameter's own
                // formatting.
                this.textBoxCodeSizeMinVal.Text = mCodeSizeMinParameter.ValueString;

				// Subscribe to the changed value 
                mCodeSizeMinParameter.ValueChanged += new ParameterValueChangedHandler(this.codeSizeMinParameter_ValueChanged);
			}

			mCodeSizeMaxParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[mCodeSizeMaxPathId];
			mContentParameters.Add(mCodeSizeMaxParameter);

			if (mCodeSizeMaxParameter == null)
			{
                this.trackBarCodeSizeMax.Visible = false;
                this.labelCodeSizeMax.Visible = false;
                this.labelCodeSizeMaxMin.Visible = false;
                this.labelCodeSizeMaxMax.Visible = false;
                this.textBoxCodeSizeMaxVal.Visible = false;
				Debug.print(this,2,"Code128 codesizemax parameter not present for Setup");
			}
			else
			{
                this.trackBarCodeSizeMax.Visible = true;
                this.labelCodeSizeMax.Visible = true;
                this.labelCodeSizeMaxMin.Visible = true;
                this.labelCodeSizeMaxMax.Visible = true;
                this.textBoxCodeSizeMaxVal.Visible = true;
                showMainTab = true;

				this.trackBarCodeSizeMax.Minimum = mCodeSizeMaxParameter.Min;
				this.trackBarCodeSizeMax.Maximum = mCodeSizeMaxParameter.Max;
                this.trackBarCodeSizeMax.SmallChange = mCodeSizeMaxParameter.Step;
                this.trackBarCodeSizeMax.LargeChange = 5 * mCodeSizeMaxParameter.Step;

				// Set display of current value
				this.trackBarCodeSizeMax.Value = mCodeSizeMaxParameter.Value;

				this.labelCodeSizeMaxMin.Text = mCodeSizeMaxParameter.Min.ToString();
				this.labelCodeSizeMaxMax.Text = mCodeSizeMaxParameter.Max.ToString();
                this.textBoxCodeSizeMaxVal.Text = mCodeSizeMaxParameter.ValueString;

				// Subscribe to the changed value 
				mCodeSizeMaxParameter.ValueChanged += new ParameterValueChangedHandler(this.codeSizeMaxParameter_ValueChanged);
			}

            // The panel is shown when at least one of the three parameters exists, since each
            // found parameter sets showMainTab.
            this.panelCodeSize.Visible = showMainTab;

            // Runs last because the initial evaluation at the end of the subscription reads the
            // parameter fields assigned above.
            SubscribeDependentParams();
        }

        /// <summary>
        /// Subscribe to params that the SWL show and state depend on
        /// </summary>
        private void SubscribeDependentParams()
        {
            // For each bound parameter, collects into a fresh collection every parameter
            // referenced by its Show and State expressions and hooks the shared re-evaluation
            // handler to each. A parameter referenced by several expressions can end up subscribed
            // more than once.
            ContentParameterCollection paramsState;
            foreach (ContentParameter p in mContentParameters)
            {
                if (p == null) continue;
                paramsState = new ContentParameterCollection();

                // see what params the SWL depends on
                mManager.ExpressionDependsOn(p.Show, p, paramsState);
                mManager.ExpressionDependsOn(p.State, p, paramsState);

                // subscribe to these params
                foreach (ContentParameter cp in paramsState.ToArray())
                {
                    if (cp == null) continue;
                    cp.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                }
            }

            // Call this once after subscription to evaluate all
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

		/// <summary>
		/// Removing a newly created delegate works because delegates compare equal when target and
		/// method match.
		/// </summary>
		public void UnInit()
		{
			if (mAnyParameter != null)
			{
				mAnyParameter.ValueChanged -= new ParameterValueChangedHandler(this.anyParameter_ValueChanged);
			}

			if (mCodeSizeMinParameter != null)
			{
				mCodeSizeMinParameter.ValueChanged -= new ParameterValueChangedHandler(this.codeSizeMinParameter_ValueChanged);
			}

			if (mCodeSizeMaxParameter != null)
			{
				mCodeSizeMaxParameter.ValueChanged -= new ParameterValueChangedHandler(this.codeSizeMaxParameter_ValueChanged);
			}

            UnSubscribeDependentParams();
		}

        /// <summary>
        /// Unsubscribe dependancies
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            // Recomputes the dependency sets exactly as SubscribeDependentParams does, so the
            // removals match the earlier additions as long as mContentParameters and the
            // expressions are unchanged since Init.
            ContentParameterCollection paramsState;
            foreach (ContentParameter p in mContentParameters)
            {
                if (p == null) continue;
                paramsState = new ContentParameterCollection();

                // see what params the SWL depends on
                mManager.ExpressionDependsOn(p.Show, p, paramsState);
                mManager.ExpressionDependsOn(p.State, p, paramsState);

                // unsubscribe from these params
                foreach (ContentParameter cp in paramsState.ToArray())
                {
                    if (cp == null) continue;
                    cp.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                }
            }
        }

        #region Enable/Disable & Show/Hide
        /// <summary>
        /// Applies a size-minimum State result to every control of that row.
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
        /// Applies a size-minimum Show result to the same controls that Init shows or hides for a
        /// missing parameter.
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
        #endregion

        #region Dataman UI Events
		/// <summary>
		/// Initialize the UI when the Manger is set
		/// </summary>
		public override ManagerBase Manager
		{
			get
			{
				return this.mManager;
			}
			set
			{
				// Init runs only when the manager has a SetupContainer; otherwise the manager is
				// stored but nothing is bound.
				if (value != null)
				{
					this.mManager = value;
					if (this.mManager.SetupContainer != null)
					{
                        Init();
                    }
                }
				else if (this.mManager != null)
				{
					// Unbinds without clearing mManager, so the getter still returns the previous
					// manager afterwards.
					UnInit();
				}
			}
		}
        #endregion DataMan UI Events

        #region Parameter Events
        /// <summary>
        /// Changes that arrive while hidden are dropped here; Code128Dialog_VisibleChanged copies
        /// the current value into the checkbox when the pane is shown again.
        /// </summary>
        private void anyParameter_ValueChanged(object sender,ParameterValueChangedEventArgs e)
		{
            // Note: Check dialog visibility to prevent CodeReader from being accessed before comm is up.
            if (this.Visible)
            {
                this.checkBoxAny.Checked = mAnyParameter.Value;
            }
        }
		/// <summary>
		/// Unlike the Any handler this updates regardless of visibility. Setting Value also fires
		/// the track bar's ValueChanged, whose raw number is then replaced by ValueString.
		/// </summary>
		private void codeSizeMinParameter_ValueChanged(object sender,ParameterValueChangedEventArgs e)
		{
			this.trackBarCodeSizeMin.Value = mCodeSizeMinParameter.Value;
			this.textBoxCodeSizeMinVal.Text = mCodeSizeMinParameter.ValueString;
		}
		private void codeSizeMaxParameter_ValueChanged(object sender,ParameterValueChangedEventArgs e)
		{
			this.trackBarCodeSizeMax.Value = mCodeSizeMaxParameter.Value;
			this.textBoxCodeSizeMaxVal.Text = mCodeSizeMaxParameter.ValueString;
		}
        #endregion Parameter Events

        #region UI Events
        /// <summary>
        /// Fires for programmatic changes too (Init, the parameter handler and VisibleChanged), so
        /// those paths echo the value back into the parameter.
        /// </summary>
        private void checkBoxAny_CheckedChanged(object sender, System.EventArgs e)
		{
			// Update parameter with UI change
			mAnyParameter.Value = this.checkBoxAny.Checked;
		}

        /// <summary>
        /// Committing only on key or mouse release means dragging updates just the text box, and
        /// the parameter gets a single write when the user lets go.
        /// </summary>
        private void trackBarCodeSizeMin_KeyUp(object sender, KeyEventArgs e)
        {
            // Update parameter with UI change
			mCodeSizeMinParameter.Value = this.trackBarCodeSizeMin.Value;
        }

        private void trackBarCodeSizeMin_MouseUp(object sender, MouseEventArgs e)
        {
            // Update parameter with UI change
			mCodeSizeMinParameter.Value = this.trackBarCodeSizeMin.Value;    
        }

        /// <summary>
        /// BeginInvoke runs the MouseUp handler later on the UI thread with the same arguments.
        /// </summary>
        private void trackBarCodeSizeMin_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The TrackBar raises MouseWheel before it moves, so the commit is queued until
            // the new value is set.
            this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMin_MouseUp), sender, e);
        }

        private void trackBarCodeSizeMax_KeyUp(object sender, KeyEventArgs e)
        {
            // Update parameter with UI change
			mCodeSizeMaxParameter.Value = this.trackBarCodeSizeMax.Value;
        }

        private void trackBarCodeSizeMax_MouseUp(object sender, MouseEventArgs e)
        {
            // Update parameter with UI change
			mCodeSizeMaxParameter.Value = this.trackBarCodeSizeMax.Value;
        }

        /// <summary>
        /// Queued the same way as for the minimum bar, so the commit reads the value after the
        /// wheel has moved the bar.
        /// </summary>
        private void trackBarCodeSizeMax_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMax_MouseUp), sender, e);
        }


        /// <summary>
        /// Shows the raw integer while the bar moves; parameter-driven updates overwrite it with
        /// the parameter's ValueString.
        /// </summary>
        private void trackBarCodeSizeMin_ValueChanged(object sender, EventArgs e)
        {
            this.textBoxCodeSizeMinVal.Text = this.trackBarCodeSizeMin.Value.ToString();
        }

        private void trackBarCodeSizeMax_ValueChanged(object sender, EventArgs e)
        {
            this.textBoxCodeSizeMaxVal.Text = this.trackBarCodeSizeMax.Value.ToString();
        }
        #endregion

        private void panelBack_Layout(object sender, LayoutEventArgs e)
        {
        }

        /// <summary>
        /// Callback when a referenced parameter changes.
        /// Re-evaluates each control's Show and State SWLs.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Skipped while hidden, including the initial call from SubscribeDependentParams when
            // Init runs before the pane is shown; Code128Dialog_VisibleChanged re-runs it once
            // visible.
            if (!this.Visible)
            {
                return;
            }

            // update the UI for ones that we are using on this dialog
			if (mCodeSizeMinParameter != null)
			{
				// Each row's Show result drives its visibility and its State result drives whether
				// it is enabled. Only the two size rows are updated in this method.
				EnableCodeSizeTrackBarMinVisibility(mManager.EvaluateExpression(mCodeSizeMinParameter.Show, mCodeSizeMinParameter));
				EnableCodeSizeTrackBarMin(mManager.EvaluateExpression(mCodeSizeMinParameter.State, mCodeSizeMinParameter));
			}

			if (mCodeSizeMaxParameter != null)
			{
				EnableCodeSizeTrackBarMaxVisibility(mManager.EvaluateExpression(mCodeSizeMaxParameter.Show, mCodeSizeMaxParameter));
				EnableCodeSizeTrackBarMax(mManager.EvaluateExpression(mCodeSizeMaxParameter.State, mCodeSizeMaxParameter));
			}
        }

        /// <summary>
        /// Resynchronises the checkbox, whose updates are ignored while hidden, and then
        /// re-evaluates the Show and State expressions of both size rows.
        /// </summary>
        private void Code128Dialog_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (mAnyParameter != null)
                {
                    this.checkBoxAny.Checked = mAnyParameter.Value;
                }
                // update the UI for ones that we are using on this dialog
                paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
            }
        }
    }
}
