/*
 * Edits three Code 93 decoder settings in the main setup: a boolean "any" flag, a minimum code
 * size and a maximum code size. Assigning a non-null Manager that has a setup container runs Init.
 * Init looks each setting up by its path, hides the controls of any setting the setup lacks, loads
 * the present ones into a check box and two track bars, and subscribes to their changes; assigning
 * null runs UnInit to drop those subscriptions. Edits made in the controls are written back to the
 * parameters, and parameter changes flow back to the controls. The size settings' Show and State
 * expressions decide whether each size group is visible and enabled, and are re-evaluated when a
 * parameter they depend on changes or the pane becomes visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary description for Code93Dialog.
	/// </summary>
	public class Code93Dialog : PaneDialogBase
	{
		#region Data members
  	    /// <summary>
  	    /// Each of these stays null when Init finds nothing for its path. The null checks in Init,
  	    /// UnInit and paramToSubscribe_ValueChanged skip the missing ones, and the controls of a
  	    /// missing parameter are hidden.
  	    /// </summary>
  	    IntegerParameter codeSizeMinParameter = null;
  	    IntegerParameter codeSizeMaxParameter = null;
  	    BooleanParameter anyParameter = null;

        /// <summary>
        /// Keys into the main setup's ContentDataObjects. Init looks them up again on every run, so
        /// a new setup is picked up when the manager is reassigned.
        /// </summary>
        private string codeSizeMinPathId = "/1D Barcode/Decoder/Code 93/Code size min";
        private string codeSizeMaxPathId = "/1D Barcode/Decoder/Code 93/Code size max";
        private string anyPathId = "/1D Barcode/Decoder/Code 93/Any";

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
        /// <summary>
        /// Disposed in Dispose when set. InitializeComponent never assigns it, so here it stays
        /// null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Panel panelBack;
        /// <summary>
        /// Backing field of Manager. Init, the expression helpers and the visibility handler reach
        /// the setup and the expression evaluator through it.
        /// </summary>
        private ManagerBase mManager;
        #endregion
		
		#region Contructor and destructor
		#region Constructor
		/// <summary>
		/// Only builds the controls. No parameter is bound until a Manager with a setup container
		/// is assigned.
		/// </summary>
		public Code93Dialog()
		{            
            // This call is required by the Windows.Forms Designer.
			InitializeComponent();	
            
		}
		#endregion
	
		#region SetLanguage
		/// <summary>
		/// Replaces the designer's display texts with localized strings; both size labels start out
		/// with the same "Code size min" designer text until this runs. The range labels and value
		/// boxes are filled from parameter data in Init, not here.
		/// </summary>
		public override void SetLanguage()
        {
            this.groupBoxCodeSize.Text			= UIResources.GetString("gbCodeSize");
		    this.checkBoxAny.Text			    = UIResources.GetString("cbAny");
            this.labelCodeSizeMin.Text			= UIResources.GetString("lblCodeSizeMin");
            this.labelCodeSizeMax.Text			= UIResources.GetString("lblCodeSizeMax");
        }
		#endregion
		#region Destructor
		///<summary>
		/// Overloaded Dispose for sealing main container.
		///</summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit Dispose and only if one was
			// created; the base call then releases the controls.
			if( disposing && this.components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Builds the control tree. panelBack fills the pane and holds panelCodeSize, whose docked
		/// group box holds the check box and, for each size, a track bar with range labels and a
		/// read-only value box. Each track bar wires ValueChanged for the value box, and KeyUp,
		/// MouseUp and MouseWheel for writing the value into its parameter.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Code93Dialog));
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
            // Code93Dialog
            // 
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "Code93Dialog";
            this.Size = new System.Drawing.Size(464, 295);
            this.VisibleChanged += new System.EventHandler(this.Code93Dialog_VisibleChanged);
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
		#endregion
		#region Init and Uninit panes
		/// <summary>
        /// Creates subscribers, that will update editor controls on change
        /// and other stuff
		/// </summary>
		public void Init()
		{
            //depending parameter will be subscribed inside the method, so first of all 
            //we must clear Dependent parameters collection
            mContentParameters.Clear();

            //below bool value shows one or more parameters is avaliable for confifuration
            bool anyAvailable = false;

            //********Code size any
            anyParameter = (BooleanParameter)Manager.SetupContainer.MainSetup.ContentDataObjects[anyPathId];

            //add parameter to depending parameters collection
            mContentParameters.Add(anyParameter);

            // mContentParameters was given the null as well, so later walks over that list must
            // skip null entries.
            if (anyParameter == null)
            {
                //the current setup doesn't contain this parameter
                checkBoxAny.Visible = false;

                Debug.print(this, 2, "Code128 Any parameter not present for Setup");
            }
            else
            {
                //the current setup contains this parameter
                checkBoxAny.Visible = true;

                //set anyAvailable as true
                anyAvailable = true;

                // Setting Checked here, before the parameter handler is attached, can raise
                // checkBoxAny_CheckedChanged, which writes the same value back into anyParameter.
                checkBoxAny.Checked = anyParameter.Value;
                anyParameter.ValueChanged += new ParameterValueChangedHandler(anyParameter_ValueChanged);
            }
            //********Code size min
            codeSizeMinParameter = (IntegerParameter)Manager.SetupContainer.MainSetup.ContentDataObjects[codeSizeMinPathId];

            //add parameter to depending parameters collection
            mContentParameters.Add(codeSizeMinParameter);

            if (codeSizeMinParameter == null)
            {
                //the current setup doesn't contain this parameter
                trackBarCodeSizeMin.Visible = false;
                labelCodeSizeMin.Visible = false;
                labelCodeSizeMinMin.Visible = false;
                labelCodeSizeMinMax.Visible = false;
                textBoxCodeSizeMinVal.Visible = false;

                Debug.print(this, 2, "Code128 codesizemin parameter not present for Setup");
            }
            else
            {
                //the current setup contains this parameter
                trackBarCodeSizeMin.Visible = true;
                labelCodeSizeMin.Visible = true;
                labelCodeSizeMinMin.Visible = true;
                labelCodeSizeMinMax.Visible = true;
                textBoxCodeSizeMinVal.Visible = true;

                //set anyAvailable as true
                anyAvailable = true;

                // The track bar takes its range and step from the parameter. For example, Min 1,
                // Max 48, Step 2 shows "1" and "48" at the ends, moves by 2 per arrow key and by
                // 10 for LargeChange.
                trackBarCodeSizeMin.Minimum = codeSizeMinParameter.Min;
                trackBarCodeSizeMin.Maximum = codeSizeMinParameter.Max;
                trackBarCodeSizeMin.SmallChange = codeSizeMinParameter.Step;
                trackBarCodeSizeMin.LargeChange = codeSizeMinParameter.Step * 5;
                // Value is set after the range because TrackBar rejects values outside
                // Minimum..Maximum. This raises trackBarCodeSizeMin_ValueChanged, whose plain
                // number is then replaced by the parameter's ValueString just below.
                trackBarCodeSizeMin.Value = codeSizeMinParameter.Value;

                labelCodeSizeMinMin.Text = codeSizeMinParameter.Min.ToString();
                labelCodeSizeMinMax.Text = codeSizeMinParameter.Max.ToString();
                textBoxCodeSizeMinVal.Text = codeSizeMinParameter.ValueString;

                codeSizeMinParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMinParameter_ValueChanged);
            }
            //********Code size max
            codeSizeMaxParameter = (IntegerParameter)Manager.SetupContainer.MainSetup.ContentDataObjects[codeSizeMaxPathId];

            //add parameter to depending parameters collection
            mContentParameters.Add(codeSizeMaxParameter);

            if (codeSizeMaxParameter == null)
            {
                //the current setup doesn't contain this parameter
                trackBarCodeSizeMax.Visible = false;
                labelCodeSizeMax.Visible = false;
                labelCodeSizeMaxMin.Visible = false;
                labelCodeSizeMaxMax.Visible = false;
                textBoxCodeSizeMaxVal.Visible = false;

                Debug.print(this, 2, "Code128 codesizemax parameter not present for Setup");
            }
            else
            {
                //the current setup contains this parameter
                trackBarCodeSizeMax.Visible = true;
                labelCodeSizeMax.Visible = true;
                labelCodeSizeMaxMin.Visible = true;
                labelCodeSizeMaxMax.Visible = true;
                textBoxCodeSizeMaxVal.Visible = true;

                //set anyAvailable as true
                anyAvailable = true;

                // Same setup as the minimum bar: range and steps first, then the value, then the
                // labels and the formatted value.
                trackBarCodeSizeMax.Minimum = codeSizeMaxParameter.Min;
                trackBarCodeSizeMax.Maximum = codeSizeMaxParameter.Max;
                trackBarCodeSizeMax.SmallChange = codeSizeMaxParameter.Step;
                trackBarCodeSizeMax.LargeChange = codeSizeMaxParameter.Step * 5;
                trackBarCodeSizeMax.Value = codeSizeMaxParameter.Value;

                labelCodeSizeMaxMin.Text = codeSizeMaxParameter.Min.ToString();
                labelCodeSizeMaxMax.Text = codeSizeMaxParameter.Max.ToString();
                textBoxCodeSizeMaxVal.Text = codeSizeMaxParameter.ValueString;

                codeSizeMaxParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMaxParameter_ValueChanged);
            }
            // The whole group disappears only when the setup has none of the three settings; any
            // one present keeps it shown.
            panelCodeSize.Visible = anyAvailable;


            //subscribe parameters that can be used in expressions to beautify our dialog
            SubscribeDependentParams();

        }
        /// <summary>
        /// Subscribers, that update editor controls on change are removed
        /// </summary>
        public void UnInit()
        {
            // Removing a freshly built delegate works because delegates compare equal by target
            // and method, so this detaches the handler Init attached.
            if(anyParameter != null)
                anyParameter.ValueChanged -= new ParameterValueChangedHandler(anyParameter_ValueChanged);

            if (codeSizeMinParameter != null)
                codeSizeMinParameter.ValueChanged -= new ParameterValueChangedHandler(codeSizeMinParameter_ValueChanged);

            if (codeSizeMaxParameter != null)
                codeSizeMaxParameter.ValueChanged -= new ParameterValueChangedHandler(codeSizeMaxParameter_ValueChanged);


            //unsubscribe parameters that are used in expressions
            UnSubscribeDependentParams();
        }

        /// <summary>
        /// For every non-null parameter Init collected, finds the parameters its Show and State
        /// expressions reference and attaches paramToSubscribe_ValueChanged to each. Then it
        /// applies the current expression results once.
        /// </summary>
        private void SubscribeDependentParams()
        {
            //we need to update Show and State properties of controls when
            //parameters contained within expressions are changed
            ContentParameter param = null;
            ContentParameterCollection cpc;

            foreach (ContentParameter contentParam in mContentParameters)
            {
                //for each parameter created in this dialog
                param = contentParam;

                if (param != null)
                {
                    //for each parameter refected by editor controls

                    //collect all parameters contained within Show and State expressions
                    cpc = new ContentParameterCollection();
                    // Show and State dependencies of one parameter go into one fresh collection,
                    // so each bound parameter is handled on its own.
                    Manager.ExpressionDependsOn(param.Show, param, cpc);
                    Manager.ExpressionDependsOn(param.State, param, cpc);

                    // A parameter referenced by more than one bound parameter is found in each of
                    // their collections and subscribed once per occurrence. The handler then runs
                    // several times per change, but it only re-evaluates the expressions, so the
                    // repeats give the same result.
                    foreach (ContentParameter contentParameterToSubscribe in cpc.ToArray())
                    {
                        //for each parameter contained within Show and State expressions
                        if (contentParameterToSubscribe != null)
                        {
                            //subscribe this parameter to update editor controls Show and State properties
                            contentParameterToSubscribe.ValueChanged +=
                                new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }

            // Applies the current Show and State results right after subscribing. If the pane is
            // still hidden this does nothing, and Code93Dialog_VisibleChanged applies them later.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }
        /// <summary>
        /// Walks the same list and expressions as SubscribeDependentParams so that each
        /// subscription gets a matching removal. It must run before Init clears mContentParameters
        /// and while the expressions are unchanged, or some handlers stay attached.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            //we need to update Show and State properties of controls when
            //parameters contained within expressions are changed
            ContentParameter param = null;
            ContentParameterCollection cpc;

            foreach (ContentParameter contentParam in mContentParameters)
            {
                //for each parameter refected by editor controls
                param = contentParam;

                if (param != null)
                {
                    //for each parameter refected by editor controls

                    //collect all parameters contained within Show and State expressions
                    cpc = new ContentParameterCollection();
                    Manager.ExpressionDependsOn(param.Show, param, cpc);
                    Manager.ExpressionDependsOn(param.State, param, cpc);

                    foreach (ContentParameter contentParameterToSubscribe in cpc.ToArray())
                    {
                        //for each parameter contained within Show and State expressions
                        if (contentParameterToSubscribe != null)
                        {
                            //unsubscribe this parameter to update editor controls Show and State properties
                            contentParameterToSubscribe.ValueChanged -=
                                new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }
        #endregion
		#region Painting to enable/disable controls

		#region EnableCodeSizeTrackBarMin
		/// <summary>
		/// Driven by the minimum parameter's State expression: disables the whole minimum group as
		/// one unit without hiding it.
		/// </summary>
		private void EnableCodeSizeTrackBarMin(bool enable)
		{
            //enabling and disabling controls
            labelCodeSizeMin.Enabled     = enable;
            trackBarCodeSizeMin.Enabled  = enable;
            labelCodeSizeMinMin.Enabled  = enable;
            labelCodeSizeMinMax.Enabled  = enable;
            textBoxCodeSizeMinVal.Enabled = enable;
		}
        #endregion
        #region EnableCodeSizeTrackBarMax
        /// <summary>
        /// Counterpart for the maximum group, driven by the maximum parameter's State expression.
        /// </summary>
        private void EnableCodeSizeTrackBarMax(bool enable)
		{
            //enabling and disabling controls
            labelCodeSizeMax.Enabled     = enable;
            trackBarCodeSizeMax.Enabled  = enable;
            labelCodeSizeMaxMin.Enabled  = enable;
            labelCodeSizeMaxMax.Enabled  = enable;
            textBoxCodeSizeMaxVal.Enabled = enable;

        }
        #endregion
        #region EnableCodeSizeTrackBarMinVisibility
        /// <summary>
        /// Driven by the Show expression. It overrides the visibility Init set from whether the
        /// parameter exists, but is only called for parameters that exist.
        /// </summary>
        private void EnableCodeSizeTrackBarMinVisibility(bool enable)
		{
            //showing and hiding controls
            labelCodeSizeMin.Visible     = enable;
            trackBarCodeSizeMin.Visible  = enable;
            labelCodeSizeMinMin.Visible  = enable;
            labelCodeSizeMinMax.Visible  = enable;
            textBoxCodeSizeMinVal.Visible = enable;
        }
        #endregion
        #region EnableCodeSizeTrackBarMaxVisibility
        private void EnableCodeSizeTrackBarMaxVisibility(bool enable)
		{
            //showing and hiding controls
            labelCodeSizeMax.Visible     = enable;
            trackBarCodeSizeMax.Visible  = enable;
            labelCodeSizeMaxMin.Visible  = enable;
            labelCodeSizeMaxMax.Visible  = enable;
            textBoxCodeSizeMaxVal.Visible = enable;
		}
        #endregion
		#endregion
        private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {

        }
        #region Manager
        /// <summary>
        /// The only entry point for binding: the setter starts and stops parameter tracking.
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
					// Init reads SetupContainer.MainSetup, so a manager without a container is
					// stored but binds nothing.
					if (mManager.SetupContainer != null)
					{
						Init();
					}
				}
				else if (mManager != null)
				{
					// Unsubscribes only if a manager had been set before. The stored reference is
					// left as it was, and the parameters stay assigned.
					UnInit();
				}
			}
		}
		#endregion
		#region Event handlers
	    #region anyParameter_ValueChanged
		/// <summary>
		/// anyParameter_ValueChanged method to delegate event to form
		/// </summary>
		private void anyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
            // Visible is false while this pane or any parent is hidden. Changes that arrive then
            // are picked up by Code93Dialog_VisibleChanged when the pane is shown.
            if (Visible)
            {
                //update editor control
                checkBoxAny.Checked = anyParameter.Value;
            }
		}
		#endregion
        #region codeSizeMinParameter_ValueChanged
        /// <summary>
		/// codeSizeMinParameter_ValueChanged method to delegate event to form
		/// </summary>
		private void codeSizeMinParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
            //update editor control
            trackBarCodeSizeMin.Value = codeSizeMinParameter.Value;
            // Runs whether or not the pane is visible. Setting Value raises the track bar's
            // ValueChanged, and the plain number it writes is overwritten by ValueString. The
            // parameter value must lie within the range loaded in Init.
            textBoxCodeSizeMinVal.Text = codeSizeMinParameter.ValueString;
		}
        #endregion
        #region codeSizeMaxParameter_ValueChanged
        /// <summary>
		/// codeSizeMaxParameter_ValueChanged method to delegate event to form
		/// </summary>
		private void codeSizeMaxParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
            //update editor control
            trackBarCodeSizeMax.Value = codeSizeMaxParameter.Value;
            // Same update for the maximum group; the value must lie within the range loaded from
            // codeSizeMaxParameter in Init.
            textBoxCodeSizeMaxVal.Text = codeSizeMaxParameter.ValueString;
        }
        #endregion
        #region checkBoxAny_CheckedChanged
        /// <summary>
        /// Also raised when Init or a parameter handler sets Checked, in which case it writes back
        /// the value just read.
        /// </summary>
        private void checkBoxAny_CheckedChanged(object sender, System.EventArgs e)
        {
            //update dataman parameter
            anyParameter.Value = checkBoxAny.Checked;
        }
        #endregion
        #region trackBarCodeSizeMin_KeyUp
        /// <summary>
        /// The parameter is written only when a key is released, not on every step. Writing it
        /// raises codeSizeMinParameter_ValueChanged, which sets the same value back and refreshes
        /// the value box.
        /// </summary>
        private void trackBarCodeSizeMin_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //update dataman parameter
            codeSizeMinParameter.Value = trackBarCodeSizeMin.Value;
        }
        #endregion
        #region trackBarCodeSizeMin_MouseUp
        /// <summary>
        /// Commits the value the thumb has reached when a drag or click ends. The wheel handler
        /// also calls it, after the value has changed.
        /// </summary>
        private void trackBarCodeSizeMin_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //update dataman parameter
            codeSizeMinParameter.Value = trackBarCodeSizeMin.Value;
        }

        private void trackBarCodeSizeMin_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The TrackBar raises MouseWheel before it moves, so the commit is queued until
            // the new value is set.
            this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMin_MouseUp), sender, e);
        }
        #endregion
        #region trackBarCodeSizeMax_KeyUp
        /// <summary>
        /// Same commit as for the minimum bar; the parameter's change handler then echoes the value
        /// back into the maximum controls.
        /// </summary>
        private void trackBarCodeSizeMax_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //update dataman parameter
            codeSizeMaxParameter.Value = trackBarCodeSizeMax.Value;
        }
        #endregion
        #region trackBarCodeSizeMax_MouseUp
        private void trackBarCodeSizeMax_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //update dataman parameter
            codeSizeMaxParameter.Value = trackBarCodeSizeMax.Value;
        }

        private void trackBarCodeSizeMax_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Like the minimum bar's wheel handler, this defers the commit through BeginInvoke so
            // that MouseUp reads the value after the wheel step has moved the thumb.
            this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMax_MouseUp), sender, e);
        }
        #endregion

        #region trackBarCodeSizeMin_ValueChanged
        private void trackBarCodeSizeMin_ValueChanged(object sender, System.EventArgs e)
        {
            // Keeps the readout in step while the thumb moves, before the parameter itself is
            // written on key or mouse release, or after a wheel step.
            textBoxCodeSizeMinVal.Text = trackBarCodeSizeMin.Value.ToString();
        }
        #endregion
        #region trackBarCodeSizeMax_ValueChanged
        private void trackBarCodeSizeMax_ValueChanged(object sender, System.EventArgs e)
        {
            // Updates only the value box. codeSizeMaxParameter is written later by the key, mouse
            // or wheel handlers.
            textBoxCodeSizeMaxVal.Text = trackBarCodeSizeMax.Value.ToString();
        }
        #endregion

        #region paramToSubscribe_ValueChanged
        /// <summary>
        /// We subscribe parameters to update editor controls Show and State properties
        /// when any parameter that can be used in expressions changes
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs args)
        {
            // While hidden, the expressions are not evaluated at all; becoming visible runs this
            // handler again.
            if (!Visible)
            {
                return;
            }
            
            //update Show and State properties of controls
            if (codeSizeMinParameter != null)
            {
                // Show is applied before State for each group. Either parameter can be missing on
                // its own, so each group is evaluated only when its parameter exists.
                EnableCodeSizeTrackBarMinVisibility(Manager.EvaluateExpression(codeSizeMinParameter.Show,codeSizeMinParameter));
                EnableCodeSizeTrackBarMin(Manager.EvaluateExpression(codeSizeMinParameter.State, codeSizeMinParameter));

            }
            if (codeSizeMaxParameter != null)
            {
                EnableCodeSizeTrackBarMaxVisibility(Manager.EvaluateExpression(codeSizeMaxParameter.Show, codeSizeMaxParameter));
                EnableCodeSizeTrackBarMax(Manager.EvaluateExpression(codeSizeMaxParameter.State, codeSizeMaxParameter));
            }
        }
        #endregion

        #region Code93Dialog_VisibleChanged
        private void Code93Dialog_VisibleChanged(object sender, System.EventArgs e)
		{
            // Brings the pane up to date on showing: the check box is resynced because its handler
            // ignores changes while hidden, then Show and State are re-evaluated. The size
            // controls need no resync, since their handlers run even while hidden.
            if (Visible)
            {
                //update editor controls that assosiated with DataMan parameters only if the pane is visible

                if (anyParameter != null)
                {
                    checkBoxAny.Checked = anyParameter.Value;
                }

                //update Show and State properties of controls
                paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
            }
        }
		#endregion
        #endregion //Event handlers
	}
}
