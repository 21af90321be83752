/*
 * Edits a reader setup's presentation-mode output settings: a "never read same code twice" flag
 * and two millisecond delays, each bound to a parameter looked up by path in the manager's main
 * setup. Assigning Manager with a setup container runs Init, which binds each parameter it finds
 * to its controls, hides the controls of any parameter that is absent, and subscribes to the
 * parameter's own changes and to the parameters its Show and State expressions depend on.
 * Assigning null runs UnInit, which removes those subscriptions. Slider moves are written to the
 * parameter only on key release, mouse release or wheel, while parameter changes flow back into
 * the controls. Visibility and enabled state follow the Show and State expressions, re-evaluated
 * when a dependency changes or the dialog becomes visible.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.ContentCtrls;
using Cognex.GalnoRia.DataMan.UI.Dialogs;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using System.ComponentModel;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public class PresentationModeDialog : PaneDialogBase
    {
        #region declarations
        private BooleanParameter presentationModeParameter;
        /// <summary>
        /// Each bound parameter is null when the setup has no object at its path. Every handler
        /// that reads one either checks for null first or belongs to a control that Init hid.
        /// </summary>
        private BooleanParameter codeTwiceParameter;
        private IntegerParameter codeRereadingDelayParameter;
        private IntegerParameter rescanDelayParameter;
        
        private Panel panelSettings;
        private System.Windows.Forms.GroupBox groupBoxPresentation;
        private System.Windows.Forms.TrackBar trackBarRereadDelay;
        private System.Windows.Forms.CheckBox checkBoxCodeTwice;
        private System.Windows.Forms.Label labelRereadDelay;
        private System.Windows.Forms.Label labelRescanDelay;
        private System.Windows.Forms.TrackBar trackBarRescanDelay;
        private HelpProvider helpProvider1;
        private System.Windows.Forms.Label labelRescanDelayMin;
        private System.Windows.Forms.Label labelRereadDelayMin;
        private TextBox textBoxRereadDelayVal;
        private TextBox textBoxRescandelayVal;
        private Label labelRescanDelayMax;
        private Label labelRereadDelayMax;        
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel panelBack;
        /// <summary>
        /// Backing field for Manager. It stays set after Manager is assigned null, so UnInit can
        /// still reach the manager to work out which dependencies to unsubscribe.
        /// </summary>
        private ManagerBase mManager;
        #endregion
        
        #region Paraneters path ids
        /// <summary>
        /// These paths are keys into the main setup's ContentDataObjects and must match the setup's
        /// parameter paths exactly, including units and spaces.
        /// </summary>
        string presentationModePathId = "/Communication/Interfaces/Input/Presentation mode";
        string codeTwicePathId = "/Communication/Interfaces/Output/Never read same code twice in a row";
        string codeRereadingDelayPathId = "/Communication/Interfaces/Output/Code rereading delay [ms]";
        string rescanDelayPathId = "/Communication/Interfaces/Output/Rescan delay [ms]";
        #endregion
                
        public PresentationModeDialog()
        {
            InitializeComponent();
            // The localized name goes to both Text and TitleText, while Name gets the English
            // form, which stays fixed whatever the UI language.
            this.Text = TitleText = UIResources.GetString("PresentationModeDialogName");
            this.Name = UIResources.GetString("PresentationModeDialogNameEnglish");
        }

        /// <summary>
        /// Setting the Language for different objects
        /// </summary>
        public override void SetLanguage()
        {
            // Repeats the constructor's assignments so that a language switch also retitles the
            // dialog, not only its child controls.
            this.Text = TitleText = UIResources.GetString("PresentationModeDialogName");
            this.Name = UIResources.GetString("PresentationModeDialogNameEnglish");
            groupBoxPresentation.Text = UIResources.GetString("gbPresentationModeDialog");
            checkBoxCodeTwice.Text = UIResources.GetString("cbCodeTwice");
            labelRereadDelay.Text = UIResources.GetString("lblRereadDelay");
            labelRescanDelay.Text = UIResources.GetString("lblRescanDelay");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit Dispose call, not from the
            // finalizer path.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region InitializeComponent

        /// <summary>
        /// Builds the layout and wires the events. The sliders get no range here, because Init
        /// copies Min, Max and Step from each parameter. Each slider has four handlers:
        /// ValueChanged only shows the live number, while KeyUp, MouseUp and MouseWheel commit the
        /// value to the parameter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresentationModeDialog));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.groupBoxPresentation = new System.Windows.Forms.GroupBox();
            this.labelRereadDelayMax = new System.Windows.Forms.Label();
            this.labelRescanDelayMax = new System.Windows.Forms.Label();
            this.textBoxRescandelayVal = new System.Windows.Forms.TextBox();
            this.textBoxRereadDelayVal = new System.Windows.Forms.TextBox();
            this.labelRescanDelay = new System.Windows.Forms.Label();
            this.labelRescanDelayMin = new System.Windows.Forms.Label();
            this.trackBarRescanDelay = new System.Windows.Forms.TrackBar();
            this.labelRereadDelay = new System.Windows.Forms.Label();
            this.checkBoxCodeTwice = new System.Windows.Forms.CheckBox();
            this.labelRereadDelayMin = new System.Windows.Forms.Label();
            this.trackBarRereadDelay = new System.Windows.Forms.TrackBar();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panelBack.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.groupBoxPresentation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRescanDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRereadDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelSettings);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(464, 285);
            this.panelBack.TabIndex = 2;
            this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.groupBoxPresentation);
            this.panelSettings.Location = new System.Drawing.Point(0, 24);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(464, 256);
            this.panelSettings.TabIndex = 0;
            // 
            // groupBoxPresentation
            // 
            this.groupBoxPresentation.Controls.Add(this.labelRereadDelayMax);
            this.groupBoxPresentation.Controls.Add(this.labelRescanDelayMax);
            this.groupBoxPresentation.Controls.Add(this.textBoxRescandelayVal);
            this.groupBoxPresentation.Controls.Add(this.textBoxRereadDelayVal);
            this.groupBoxPresentation.Controls.Add(this.labelRescanDelay);
            this.groupBoxPresentation.Controls.Add(this.labelRescanDelayMin);
            this.groupBoxPresentation.Controls.Add(this.trackBarRescanDelay);
            this.groupBoxPresentation.Controls.Add(this.labelRereadDelay);
            this.groupBoxPresentation.Controls.Add(this.checkBoxCodeTwice);
            this.groupBoxPresentation.Controls.Add(this.labelRereadDelayMin);
            this.groupBoxPresentation.Controls.Add(this.trackBarRereadDelay);
            this.groupBoxPresentation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPresentation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxPresentation.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPresentation.Name = "groupBoxPresentation";
            this.groupBoxPresentation.Size = new System.Drawing.Size(464, 256);
            this.groupBoxPresentation.TabIndex = 0;
            this.groupBoxPresentation.TabStop = false;
            this.groupBoxPresentation.Text = "Settings";
            // 
            // labelRereadDelayMax
            // 
            this.labelRereadDelayMax.Location = new System.Drawing.Point(308, 136);
            this.labelRereadDelayMax.Name = "labelRereadDelayMax";
            this.labelRereadDelayMax.Size = new System.Drawing.Size(96, 23);
            this.labelRereadDelayMax.TabIndex = 10;
            this.labelRereadDelayMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelRescanDelayMax
            // 
            this.labelRescanDelayMax.Location = new System.Drawing.Point(308, 224);
            this.labelRescanDelayMax.Name = "labelRescanDelayMax";
            this.labelRescanDelayMax.Size = new System.Drawing.Size(96, 23);
            this.labelRescanDelayMax.TabIndex = 9;
            this.labelRescanDelayMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxRescandelayVal
            // 
            this.textBoxRescandelayVal.Location = new System.Drawing.Point(410, 184);
            this.textBoxRescandelayVal.Name = "textBoxRescandelayVal";
            this.textBoxRescandelayVal.ReadOnly = true;
            this.textBoxRescandelayVal.Size = new System.Drawing.Size(48, 22);
            this.textBoxRescandelayVal.TabIndex = 8;
            this.textBoxRescandelayVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxRereadDelayVal
            // 
            this.textBoxRereadDelayVal.Location = new System.Drawing.Point(410, 96);
            this.textBoxRereadDelayVal.Name = "textBoxRereadDelayVal";
            this.textBoxRereadDelayVal.ReadOnly = true;
            this.textBoxRereadDelayVal.Size = new System.Drawing.Size(48, 22);
            this.textBoxRereadDelayVal.TabIndex = 7;
            this.textBoxRereadDelayVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelRescanDelay
            // 
            this.labelRescanDelay.Location = new System.Drawing.Point(16, 160);
            this.labelRescanDelay.Name = "labelRescanDelay";
            this.labelRescanDelay.Size = new System.Drawing.Size(388, 23);
            this.labelRescanDelay.TabIndex = 6;
            this.labelRescanDelay.Text = "Rescan delay:";
            // 
            // labelRescanDelayMin
            // 
            this.labelRescanDelayMin.Location = new System.Drawing.Point(16, 224);
            this.labelRescanDelayMin.Name = "labelRescanDelayMin";
            this.labelRescanDelayMin.Size = new System.Drawing.Size(104, 23);
            this.labelRescanDelayMin.TabIndex = 5;
            // 
            // trackBarRescanDelay
            // 
            this.helpProvider1.SetHelpString(this.trackBarRescanDelay, "This is just a dummy text");
            this.trackBarRescanDelay.Location = new System.Drawing.Point(16, 184);
            this.trackBarRescanDelay.Name = "trackBarRescanDelay";
            this.helpProvider1.SetShowHelp(this.trackBarRescanDelay, true);
            this.trackBarRescanDelay.Size = new System.Drawing.Size(388, 56);
            this.trackBarRescanDelay.TabIndex = 4;
            this.trackBarRescanDelay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarRescanDelay.ValueChanged += new System.EventHandler(this.trackBarRescanDelay_ValueChanged);
            this.trackBarRescanDelay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarRescanDelay_KeyUp);
            this.trackBarRescanDelay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarRescanDelay_MouseUp);
            this.trackBarRescanDelay.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBarRescanDelay_MouseWheel);
            // 
            // labelRereadDelay
            // 
            this.labelRereadDelay.Location = new System.Drawing.Point(16, 72);
            this.labelRereadDelay.Name = "labelRereadDelay";
            this.labelRereadDelay.Size = new System.Drawing.Size(388, 23);
            this.labelRereadDelay.TabIndex = 3;
            this.labelRereadDelay.Text = "Code re-read delay:";
            // 
            // checkBoxCodeTwice
            // 
            this.helpProvider1.SetHelpString(this.checkBoxCodeTwice, "This is just a dummy text");
            this.checkBoxCodeTwice.Location = new System.Drawing.Point(24, 16);
            this.checkBoxCodeTwice.Name = "checkBoxCodeTwice";
            this.helpProvider1.SetShowHelp(this.checkBoxCodeTwice, true);
            this.checkBoxCodeTwice.Size = new System.Drawing.Size(434, 24);
            this.checkBoxCodeTwice.TabIndex = 2;
            this.checkBoxCodeTwice.Text = "Never read same code twice";
            this.checkBoxCodeTwice.CheckedChanged += new System.EventHandler(this.checkBoxCodeTwice_CheckedChanged);
            // 
            // labelRereadDelayMin
            // 
            this.labelRereadDelayMin.Location = new System.Drawing.Point(16, 136);
            this.labelRereadDelayMin.Name = "labelRereadDelayMin";
            this.labelRereadDelayMin.Size = new System.Drawing.Size(96, 23);
            this.labelRereadDelayMin.TabIndex = 1;
            // 
            // trackBarRereadDelay
            // 
            this.helpProvider1.SetHelpString(this.trackBarRereadDelay, "This is just a dummy text");
            this.trackBarRereadDelay.Location = new System.Drawing.Point(16, 96);
            this.trackBarRereadDelay.Name = "trackBarRereadDelay";
            this.helpProvider1.SetShowHelp(this.trackBarRereadDelay, true);
            this.trackBarRereadDelay.Size = new System.Drawing.Size(388, 56);
            this.trackBarRereadDelay.TabIndex = 0;
            this.trackBarRereadDelay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarRereadDelay.ValueChanged += new System.EventHandler(this.trackBarRereadDelay_ValueChanged);
            this.trackBarRereadDelay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarRereadDelay_KeyUp);
            this.trackBarRereadDelay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarRereadDelay_MouseUp);
            this.trackBarRereadDelay.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBarRereadDelay_MouseWheel);
            // 
            // PresentationModeDialog
            // 
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "PresentationModeDialog";
            this.Size = new System.Drawing.Size(464, 317);
            this.VisibleChanged += new System.EventHandler(this.PresentationModeDialog_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelSettings.ResumeLayout(false);
            this.groupBoxPresentation.ResumeLayout(false);
            this.groupBoxPresentation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRescanDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRereadDelay)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
                              
        #region Init & Uninit

        public void Init()
        {
            // Rebuilds the shared parameter list from scratch. UnInit recomputes its
            // unsubscriptions from this list, so UnInit should run before Init runs again.
            mContentParameters.Clear();
            presentationModeParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[presentationModePathId];
            
            codeTwiceParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeTwicePathId];
            // The parameter is added even when the lookup returned null. SubscribeDependentParams
            // skips null entries.
            mContentParameters.Add((ContentParameter)codeTwiceParameter);

            if (codeTwiceParameter == null)
            {
                this.checkBoxCodeTwice.Visible = false;
                Debug.print(this, DebugLevel.Debug, "Never read same code twice parameter not present for setup");
            }
            else
            {
                this.checkBoxCodeTwice.Visible = true;
                // Setting Checked raises CheckedChanged only if the box state actually changes. In
                // that case the handler writes the same value back to the parameter.
                this.checkBoxCodeTwice.Checked = this.codeTwiceParameter.Value;
                ((ContentParameter)this.codeTwiceParameter).ValueChanged += new ParameterValueChangedHandler(codeTwiceParameter_ValueChanged);
            }

            codeRereadingDelayParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeRereadingDelayPathId];
            mContentParameters.Add((ContentParameter)codeRereadingDelayParameter);

            if (codeRereadingDelayParameter == null)
            {
                this.trackBarRereadDelay.Visible = false;
                this.labelRereadDelay.Visible = false;
                this.textBoxRereadDelayVal.Visible = false;
                this.labelRereadDelayMin.Visible = false;
                this.labelRereadDelayMax.Visible = false;
                Debug.print(this, DebugLevel.Warning, "code rereading delay parameter not present for Setup");
            }
            else
            {
                this.trackBarRereadDelay.Visible = true;
                this.labelRereadDelay.Visible = true;
                this.textBoxRereadDelayVal.Visible = true;
                this.labelRereadDelayMin.Visible = true;
                this.labelRereadDelayMax.Visible = true;
                // Order matters. Minimum and Maximum are set before Value because a TrackBar
                // throws when Value lies outside its current range. Setting Value also raises
                // ValueChanged, which briefly shows the bare number until the formatted text below
                // replaces it.
                this.trackBarRereadDelay.Minimum = codeRereadingDelayParameter.Min;
                this.trackBarRereadDelay.Maximum = codeRereadingDelayParameter.Max;
                this.trackBarRereadDelay.Value = codeRereadingDelayParameter.Value;
                this.trackBarRereadDelay.SmallChange = codeRereadingDelayParameter.Step;
                // Page Up/Down move five steps, for example 50 for a Step of 10, while arrow keys
                // move one Step.
                this.trackBarRereadDelay.LargeChange = 5 * codeRereadingDelayParameter.Step;
                // Combines the parameter's own formatting with its unit. A ValueString of "500"
                // and a Unit of "ms" give "500 ms".
                this.textBoxRereadDelayVal.Text = codeRereadingDelayParameter.ValueString + " " + codeRereadingDelayParameter.Unit;
                this.labelRereadDelayMin.Text = codeRereadingDelayParameter.Min.ToString();
                this.labelRereadDelayMax.Text = codeRereadingDelayParameter.Max.ToString();
                codeRereadingDelayParameter.ValueChanged += new ParameterValueChangedHandler(codeRereadingDelayParameter_ValueChanged);
            }

            rescanDelayParameter = (IntegerParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[rescanDelayPathId];
            mContentParameters.Add((ContentParameter)rescanDelayParameter);

            if (rescanDelayParameter == null)
            {
                this.trackBarRescanDelay.Visible = false;
                this.labelRescanDelay.Visible = false;
                this.textBoxRescandelayVal.Visible = false;
                this.labelRescanDelayMin.Visible = false;
                this.labelRescanDelayMax.Visible = false;
                Debug.print(this, DebugLevel.Warning, "code rereading delay parameter not present for Setup");
            }
            else
            {
                this.trackBarRescanDelay.Visible = true;
                this.labelRescanDelay.Visible = true;
                this.textBoxRescandelayVal.Visible = true;
                this.labelRescanDelayMin.Visible = true;
                this.labelRescanDelayMax.Visible = true;
                this.trackBarRescanDelay.Minimum = rescanDelayParameter.Min;
                this.trackBarRescanDelay.Maximum = rescanDelayParameter.Max;
                this.trackBarRescanDelay.Value = rescanDelayParameter.Value;
                this.trackBarRescanDelay.SmallChange = rescanDelayParameter.Step;
                this.trackBarRescanDelay.LargeChange = 5 * rescanDelayParameter.Step;
                this.textBoxRescandelayVal.Text = rescanDelayParameter.ValueString + " " + rescanDelayParameter.Unit;
                this.labelRescanDelayMin.Text = rescanDelayParameter.Min.ToString();
                this.labelRescanDelayMax.Text = rescanDelayParameter.Max.ToString();
                rescanDelayParameter.ValueChanged += new ParameterValueChangedHandler(rescanDelayParameter_ValueChanged);
            }

            // Runs after all three lookups, because it walks the whole list built above.
            SubscribeDependentParams();
        }

        /// <summary>
        /// Subscribes the dependent params.
        /// </summary>
        private void SubscribeDependentParams()
        {
            ContentParameterCollection objExpressionDependsOnload = null;
            // For each bound parameter, asks the manager which parameters its Show and State
            // expressions read, and collects both sets in a fresh collection per parameter.
            foreach (ContentParameter paraToSubscribe in mContentParameters)
            {
                if (null != paraToSubscribe)
                {
                    objExpressionDependsOnload = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(paraToSubscribe.Show, paraToSubscribe,
                        objExpressionDependsOnload);
                    mManager.ExpressionDependsOn(paraToSubscribe.State, paraToSubscribe,
                        objExpressionDependsOnload);
                    

                    // Iterates a ToArray snapshot of the collection. A dependency listed by
                    // several bound parameters is subscribed once per listing, so the handler can
                    // run more than once for one change.
                    foreach (ContentParameter pr in objExpressionDependsOnload.ToArray())
                    {
                        if (null != pr)
                        {
                            pr.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    } 
                }
            }
            // Performs the first evaluation of Show and State. It returns early while the dialog
            // is hidden, and VisibleChanged evaluates again when the dialog is shown.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        public void UnInit()
        {
            // Each guard mirrors the matching branch in Init, which subscribed only when the
            // lookup succeeded.
            if (codeTwiceParameter != null)
            {
                ((ContentParameter)codeTwiceParameter).ValueChanged -= new ParameterValueChangedHandler(codeTwiceParameter_ValueChanged);
            }

            if (codeRereadingDelayParameter != null)
            {
                ((ContentParameter)codeRereadingDelayParameter).ValueChanged -= new ParameterValueChangedHandler(codeRereadingDelayParameter_ValueChanged);
            }

            if (rescanDelayParameter != null)
            {
                ((ContentParameter)rescanDelayParameter).ValueChanged -= new ParameterValueChangedHandler(rescanDelayParameter_ValueChanged);
            }

            // Recomputes the same dependency lists as SubscribeDependentParams. Each -= removes
            // one matching delegate, so the two methods stay balanced only if the list and the
            // expressions are unchanged between Init and UnInit.
            UnSubscribeDependentParams();
         }

         /// <summary>
        /// UnSubscribes the dependent params.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            ContentParameterCollection objExpressionDependsOnload = null;
            foreach (ContentParameter paraToSubscribe in mContentParameters)
            {
                if (null != paraToSubscribe)
                {
                    objExpressionDependsOnload = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(paraToSubscribe.Show, paraToSubscribe,
                        objExpressionDependsOnload);
                    mManager.ExpressionDependsOn(paraToSubscribe.State, paraToSubscribe,
                        objExpressionDependsOnload);
                    
                   
                    foreach (ContentParameter pr in objExpressionDependsOnload.ToArray())
                    {
                        if (null != pr)
                        {
                            pr.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Attached to the Layout events of both panelBack and the dialog itself. It has no effect.
        /// </summary>
        private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
        }

        /// <summary>
        /// Gets or sets the manager.
        /// </summary>
        /// <value>The manager.</value>
        public override ManagerBase Manager
        {
            get
            {
                return this.mManager;
            }
            set
            {
                // if property being set
                if (value != null)
                {
                    // Stored before Init, because Init reads the setup through mManager.
                    mManager = value;
                    // manager is being initilalized and setup container is available
                    if (mManager.SetupContainer != null)
                    {
                        // Without a setup container nothing is bound, and the controls keep their
                        // designer state.
                        Init();
                    }
                }
                else
                // manager is being disposed
                {
                    if (mManager != null)
                    {
                        // Runs only if a manager was set before. Assigning null to a
                        // never-initialized dialog does nothing.
                        UnInit();
                    }
                }
            }
        }

        #region paramaters event handlers

        /// <summary>
        /// Handles the ValueChanged event of the codeRereadingDelayParameter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs"/> instance containing the event data.</param>
        private void codeRereadingDelayParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Reflects parameter changes made elsewhere. Setting the slider's Value
            // programmatically raises ValueChanged but not KeyUp or MouseUp, so this does not
            // write back to the parameter. The next line then replaces the bare number with the
            // formatted text.
            this.trackBarRereadDelay.Value = this.codeRereadingDelayParameter.Value;
            this.textBoxRereadDelayVal.Text = codeRereadingDelayParameter.ValueString + " " + codeRereadingDelayParameter.Unit;
        }

        /// <summary>
        /// Handles the ValueChanged event of the codeTwiceParameter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs"/> instance containing the event data.</param>
        private void codeTwiceParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Skipped while hidden. VisibleChanged copies the current value into the box when the
            // dialog is shown again.
            if (this.Visible)
                this.checkBoxCodeTwice.Checked = codeTwiceParameter.Value;
        }

        private void rescanDelayParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Same pattern as the re-read delay: sync the slider, then overwrite the bare number
            // with the value and unit.
            this.trackBarRescanDelay.Value = this.rescanDelayParameter.Value;
            this.textBoxRescandelayVal.Text = rescanDelayParameter.ValueString + " " + rescanDelayParameter.Unit;
        }

        #endregion paramaters methods

        #region trackBarReread event handlers

        private void trackBarRereadDelay_ValueChanged(object sender, System.EventArgs e)
        {
            // While the slider moves, this shows the bare slider number without the unit. The
            // parameter is written only on KeyUp, MouseUp or MouseWheel, so the setup is not
            // changed at every tick. Those handlers then replace this text with the parameter's
            // formatted value and unit.
            this.textBoxRereadDelayVal.Text = trackBarRereadDelay.Value.ToString();
        }

        private void trackBarRereadDelay_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // A commit writes the slider value to the parameter, which can raise the parameter's
            // ValueChanged and feed back into codeRereadingDelayParameter_ValueChanged. The text
            // line then shows the parameter's formatted value.
            this.codeRereadingDelayParameter.Value = trackBarRereadDelay.Value;
            this.textBoxRereadDelayVal.Text = codeRereadingDelayParameter.ValueString + " " + codeRereadingDelayParameter.Unit;
        }

        private void trackBarRereadDelay_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Shares its logic with KeyUp. It is also the target the MouseWheel handler queues.
            this.codeRereadingDelayParameter.Value = trackBarRereadDelay.Value;
            this.textBoxRereadDelayVal.Text = codeRereadingDelayParameter.ValueString + " " + codeRereadingDelayParameter.Unit;
        }

        private void trackBarRereadDelay_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The TrackBar raises MouseWheel before it moves, so the commit is queued until after
            // the new value is set.
            this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarRereadDelay_MouseUp), sender, e);
        }

        #endregion

        #region trackBarRescanDelay event handlers

        private void trackBarRescanDelay_ValueChanged(object sender, System.EventArgs e)
        {
            // Mirrors the re-read slider: a live unformatted number while moving, with the commit
            // deferred to the handlers below.
            this.textBoxRescandelayVal.Text = trackBarRescanDelay.Value.ToString();
        }

        private void trackBarRescanDelay_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Commits the rescan delay on key release, then shows the parameter's own formatted
            // value and unit.
            this.rescanDelayParameter.Value = trackBarRescanDelay.Value;
            this.textBoxRescandelayVal.Text = rescanDelayParameter.ValueString + " " + rescanDelayParameter.Unit;
        }

        private void trackBarRescanDelay_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.rescanDelayParameter.Value = trackBarRescanDelay.Value;
            this.textBoxRescandelayVal.Text = rescanDelayParameter.ValueString + " " + rescanDelayParameter.Unit;
        }

        private void trackBarRescanDelay_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Queues the MouseUp handler, so a wheel change is committed exactly as a mouse
            // release is, after the slider has taken its new value.
            this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarRescanDelay_MouseUp), sender, e);
        }

        #endregion

        #region misc

        /// <summary>
        /// Never read same code twice
        /// </summary>
        private void checkBoxCodeTwice_CheckedChanged(object sender, System.EventArgs e)
        {
            // Fires both for user clicks and for programmatic changes to Checked, such as those
            // made by Init, VisibleChanged and the parameter handler.
            codeTwiceParameter.Value = checkBoxCodeTwice.Checked;
        }

        #endregion

        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Control state is not updated while hidden. VisibleChanged calls this method again
            // when the dialog appears.
            if (!this.Visible)
                return;
               
            if (codeTwiceParameter != null)
            {
                // Show decides visibility and State decides enabled, both evaluated by the manager
                // in the context of the owning parameter.
                checkBoxCodeTwice.Visible = mManager.EvaluateExpression(codeTwiceParameter.Show, codeTwiceParameter);
                checkBoxCodeTwice.Enabled = mManager.EvaluateExpression(codeTwiceParameter.State, codeTwiceParameter);
            }
            if (rescanDelayParameter != null)
            {
                // A chained assignment gives all five controls of the rescan group the same
                // result, so the slider, caption, limits and value box appear or disappear
                // together.
                trackBarRescanDelay.Visible = labelRescanDelay.Visible = labelRescanDelayMin.Visible = labelRescanDelayMax.Visible = textBoxRescandelayVal.Visible = mManager.EvaluateExpression(rescanDelayParameter.Show, rescanDelayParameter);
                trackBarRescanDelay.Enabled = labelRescanDelay.Enabled = labelRescanDelayMin.Enabled = labelRescanDelayMax.Enabled = textBoxRescandelayVal.Enabled = mManager.EvaluateExpression(rescanDelayParameter.State, rescanDelayParameter);
            }
            if (codeRereadingDelayParameter != null)
            {
                trackBarRereadDelay.Visible = labelRereadDelay.Visible = labelRereadDelayMin.Visible = labelRereadDelayMax.Visible = textBoxRereadDelayVal.Visible = mManager.EvaluateExpression(codeRereadingDelayParameter.Show, codeRereadingDelayParameter);
                // The re-read group follows its own parameter's expressions, independently of the
                // rescan group.
                trackBarRereadDelay.Enabled = labelRereadDelay.Enabled = labelRereadDelayMin.Enabled = labelRereadDelayMax.Enabled = textBoxRereadDelayVal.Enabled = mManager.EvaluateExpression(codeRereadingDelayParameter.State, codeRereadingDelayParameter);
            }
        }

        /// <summary>
        /// Only becoming visible matters here. It resyncs the checkbox, whose handler skips updates
        /// while hidden, and re-evaluates Show and State for every group.
        /// </summary>
        private void PresentationModeDialog_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible)
            {
                if (null != this.codeTwiceParameter)
                {
                    this.checkBoxCodeTwice.Checked = this.codeTwiceParameter.Value;
                }
                paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
            }
        }
    }
}
