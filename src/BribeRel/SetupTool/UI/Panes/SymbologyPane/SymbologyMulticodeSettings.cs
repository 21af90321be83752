///  File Description:	User Contorl for the Multicode settings
///	

#region namespaces

	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Cognex.GalnoRia.DataMan.UIBase;
	using Cognex.GalnoRia.DataMan.DataObjects;
	using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
    using Cognex.GalnoRia.DataMan.UI.Resources;
    using Cognex.GalnoRia.DataMan.UI.Controls;
using BribeRel.SetupTool.Utils;
#endregion

namespace BribeRel.SetupTool.UI.Panes.SymbologyPane
{
    #region class SymbologyMulticodeSettings

    /// <summary>
    /// this class allows the user to view and edit the multicode settings
    /// </summary>
    public class SymbologyMulticodeSettings : UserControl
    {
        #region Attributes
        //variables used to access the parameter module
        private ManagerBase mManager = null;
        /// <summary>
        /// Parameter objects looked up by path in Init. Each stays null when the tree has no entry
        /// for its path, and every later method checks for null before using it, except the
        /// control-to-parameter handlers.
        /// </summary>
        private IntegerParameter numberOfCodesParameter = null;
        private BooleanParameter allowPartialResultsParameter = null;
        private IntegerParameter maxNumberofDMParameter = null;
        private IntegerParameter maxNumberofQRParameter = null;
        private IntegerParameter maxNumberof1dBarcodeParameter = null;

        private System.ComponentModel.IContainer components = null;

        //pass-through parameter for identifying all fields that are displayed aka "Depending parameter"
        public ArrayList mContentParameters = new ArrayList();

        /// <summary>
        /// Keys into the main setup's ContentDataObjects. The general pair sits under "/Decoder",
        /// while the three per-symbology limits share the suffix "/Decoder/Number of codes" under
        /// their own symbology prefix.
        /// </summary>
        private string numberOfCodesPathId= "/Decoder/Number of codes";
        private string allowPartialResultsPathId = "/Decoder/Allow partial results";

        private string maxNumberofDMPathId = "/Data Matrix/Decoder/Number of codes";
        private string maxNumberofQRPathId = "/QR/Decoder/Number of codes";
        private string maxNumberof1dBarcodePathId = "/1D Barcode/Decoder/Number of codes";

        private NumericUpDown numericUpDownNumberOfCodes;
        private Label labelNumberOfCodes;
        private CheckBox checkBoxAllowPartialResults;
        private GroupBox groupBoxMultiCodeDM;
        private GroupBox groupBoxMultiCodeQR;
        private GroupBox groupBoxMultiCode1dBarcode;
        private NumericUpDown numericUpDownMaxDM;
        private Label labelMultiCodeDM;
        private Label labelMultiCodeQR;
        private Label labelMultiCode1DStackedPostal;
        private NumericUpDown numericUpDownMaxQR;
        private NumericUpDown numericUpDownMax1dBarcode;
        #endregion

        #region Constructor
        /// <summary>
        /// constructor
        /// </summary>
        public SymbologyMulticodeSettings()
            : base()
        {
            //Required to initialize variables
            this.InitializeComponent();
        }


        #endregion
        #region Implementation of interface IPaneLanguageSupport

        /// <summary>
        /// set the language specific texts in the controls
        /// </summary>
        public void SetLanguage()
        {
            // Init does not call this method, so the caller sets the texts. The three
            // per-symbology labels reuse one resource key, "scMaxNumberOfCodes", and the group box
            // titles tell them apart.
            this.labelNumberOfCodes.Text = UIResources.GetString("scNumberOfCodes");
            this.checkBoxAllowPartialResults.Text = UIResources.GetString("cbAllowPartialResults");
            this.groupBoxMultiCodeDM.Text = UIResources.GetString("gbDataMatrix");
            this.groupBoxMultiCodeQR.Text = UIResources.GetString("gbQR");
            this.groupBoxMultiCode1dBarcode.Text = UIResources.GetString("gb1DBarcode");
            this.labelMultiCodeDM.Text = UIResources.GetString("scMaxNumberOfCodes");
            this.labelMultiCodeQR.Text = UIResources.GetString("scMaxNumberOfCodes");
            this.labelMultiCode1DStackedPostal.Text = UIResources.GetString("scMaxNumberOfCodes");
        }
        #endregion

        #region Implementation of interface IPaneUserSupport

        /// <summary>
        /// Initializes the view with the values of the given manager
        /// </summary>
        /// <param name="parentManager">reference to the manager </param>
        public void Init(ManagerBase parentManager)
        {
            // save reference to the parent manager
            this.mManager = parentManager;
            // The list is rebuilt on every Init. UnSubscribeDependentParams walks whatever list is
            // current, so UnInit has to run before a second Init; otherwise the dependent
            // subscriptions made from the old list can no longer be found and removed.
            mContentParameters = new ArrayList();

            // get data model containing all parameters and binds them to the view
            // Number of codes settings==========================================================
            numberOfCodesParameter = (IntegerParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[this.numberOfCodesPathId];
            // The entry is added even when the lookup returned null. SubscribeDependentParams and
            // UnSubscribeDependentParams both skip null entries, so a missing parameter adds no
            // subscriptions.
            mContentParameters.Add(numberOfCodesParameter);
            // A missing parameter hides the spinner and its label. The group box stays visible,
            // and the control keeps its designer range of 0 to 128.
            if (this.numberOfCodesParameter == null)
            {
                this.numericUpDownNumberOfCodes.Visible = false;
                this.labelNumberOfCodes.Visible = false;
            }
            else
            {
                // get the general range
                try
                {
                    // The control handler is detached while the range changes. Changing Minimum or
                    // Maximum can clamp the current Value and raise ValueChanged, and that handler
                    // would write the clamped number into the parameter. For example, the designer
                    // value is 0; if the parameter's Min is 1, setting Minimum to 1 moves Value to
                    // 1 and would store 1 before the real value is read.
                    numericUpDownNumberOfCodes.ValueChanged -= new System.EventHandler(numericUpDownNumberOfCodes_ValueChanged);
                    this.numericUpDownNumberOfCodes.Maximum = this.numberOfCodesParameter.Max;
                    this.numericUpDownNumberOfCodes.Minimum = this.numberOfCodesParameter.Min;
                }
                finally 
                {
                    // Reattached in a finally block, so an exception while setting the range still
                    // leaves the control wired. The value copy that follows runs with the handler
                    // attached; if the value differs from the control's current one, the handler
                    // writes it straight back into the parameter. A parameter value outside
                    // Min..Max makes the Value setter throw.
                    numericUpDownNumberOfCodes.ValueChanged += new System.EventHandler(numericUpDownNumberOfCodes_ValueChanged);
                }
                
                // get the current value
                this.numericUpDownNumberOfCodes.Value = this.numberOfCodesParameter.Value;
                this.numericUpDownNumberOfCodes.Visible = true;
                // The parameter's ValueChanged is subscribed only after the control shows the
                // current value. Later edits from elsewhere in the setup then reach the control
                // through numberOfCodesParameter_ValueChanged.
                this.labelNumberOfCodes.Visible = true;
                // set up event handling
                this.numberOfCodesParameter.ValueChanged += new ParameterValueChangedHandler(numberOfCodesParameter_ValueChanged);
            }

            // Allow partial results settings==========================================================
            allowPartialResultsParameter = (BooleanParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[this.allowPartialResultsPathId];
            // The check box's CheckedChanged handler is not detached here. Copying the value into
            // Checked can therefore write the same value back through
            // checkBoxAllowPartialResults_CheckedChanged.
            if (this.allowPartialResultsParameter == null)
            {
                this.checkBoxAllowPartialResults.Visible = false;            
            }
            else
            {
                // Unlike the integer blocks, this parameter enters mContentParameters only when
                // found, and its ValueChanged subscription comes before the value copy.
                mContentParameters.Add(allowPartialResultsParameter);
                // set up event handling
                this.allowPartialResultsParameter.ValueChanged += new ParameterValueChangedHandler(allowPartialResultsParameter_ValueChanged);
                // get the current value
                this.checkBoxAllowPartialResults.Checked = this.allowPartialResultsParameter.Value;
                this.checkBoxAllowPartialResults.Visible = true;
            }


            // !!!!!!!Max Number DM settings ==========================================================
            maxNumberofDMParameter = (IntegerParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[this.maxNumberofDMPathId];
            // The three per-symbology limits repeat the number-of-codes pattern: look up the
            // parameter, hide the spinner and label if it is absent, otherwise detach the handler,
            // copy Max/Min, reattach, copy the value and subscribe.
            mContentParameters.Add(maxNumberofDMParameter);
            if (this.maxNumberofDMParameter == null)
            {
                this.numericUpDownMaxDM.Visible = false;
                this.labelMultiCodeDM.Visible = false;
            }
            else
            {
                // get the general range
                try 
                {
                    // As above, detaching keeps a clamp caused by the new Maximum or Minimum from
                    // reaching maxNumberofDMParameter.
                    numericUpDownMaxDM.ValueChanged -= new System.EventHandler(numericUpDownMaxDM_ValueChanged);
                    this.numericUpDownMaxDM.Maximum = this.maxNumberofDMParameter.Max;
                    this.numericUpDownMaxDM.Minimum = this.maxNumberofDMParameter.Min;
                }
                finally 
                {
                    numericUpDownMaxDM.ValueChanged += new System.EventHandler(numericUpDownMaxDM_ValueChanged);
                }

                // get the current value
                this.numericUpDownMaxDM.Value = this.maxNumberofDMParameter.Value;
               // Visible is set back to true explicitly because an earlier Init with a missing
               // parameter may have hidden the spinner and label.
               this.numericUpDownMaxDM.Visible = true;
               this.labelMultiCodeDM.Visible = true;
                // set up event handling
                this.maxNumberofDMParameter.ValueChanged += new ParameterValueChangedHandler(maxNumberofDMParameter_ValueChanged);
            }

            // !!!!!!!Max Number QR settings ==========================================================
            maxNumberofQRParameter = (IntegerParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[this.maxNumberofQRPathId];
            // Stored unconditionally, like the other integer parameters; a null entry is skipped
            // when dependents are collected.
            mContentParameters.Add(maxNumberofQRParameter);
            if (this.maxNumberofQRParameter == null)
            {
                this.labelMultiCodeQR.Visible = false;
                this.numericUpDownMaxQR.Visible = false;
            }
            else
            {
                // get the general range
                try
                {
                    // Same guard as for the Data Matrix limit: range changes must not push a
                    // clamped value into maxNumberofQRParameter.
                    numericUpDownMaxQR.ValueChanged -= new System.EventHandler(numericUpDownMaxQR_ValueChanged);
                    this.numericUpDownMaxQR.Maximum = this.maxNumberofQRParameter.Max;
                    this.numericUpDownMaxQR.Minimum = this.maxNumberofQRParameter.Min;
                }
                finally
                {
                    numericUpDownMaxQR.ValueChanged += new System.EventHandler(numericUpDownMaxQR_ValueChanged);
                }
                // get the current value
                this.numericUpDownMaxQR.Value = this.maxNumberofQRParameter.Value;
                // Label and spinner are shown again here; paramToSubscribe_ValueChanged may still
                // hide the spinner once Show is evaluated.
                this.labelMultiCodeQR.Visible = true;
                this.numericUpDownMaxQR.Visible = true;
                // set up event handling
                this.maxNumberofQRParameter.ValueChanged += new ParameterValueChangedHandler(maxNumberofQRParameter_ValueChanged);
            }

            // !!!!!!!Max Number 1dBarcode settings ==========================================================
            maxNumberof1dBarcodeParameter = (IntegerParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[this.maxNumberof1dBarcodePathId];
            // The 1D limit follows the same steps as the Data Matrix and QR blocks.
            mContentParameters.Add(maxNumberof1dBarcodeParameter);
            if (this.maxNumberof1dBarcodeParameter == null)
            {
                this.numericUpDownMax1dBarcode.Visible = false;
                this.labelMultiCode1DStackedPostal.Visible = false;
            }
            else
            {
                // get the general range
                try
                {
                    // The handler detached here is numericUpDownMax1DStackedPostal_ValueChanged,
                    // the one InitializeComponent attaches to numericUpDownMax1dBarcode. Removing
                    // any other delegate would leave the real handler active during the range
                    // change.
                    numericUpDownMax1dBarcode.ValueChanged -= new System.EventHandler(numericUpDownMax1DStackedPostal_ValueChanged);
                    this.numericUpDownMax1dBarcode.Maximum = this.maxNumberof1dBarcodeParameter.Max;
                    this.numericUpDownMax1dBarcode.Minimum = this.maxNumberof1dBarcodeParameter.Min;
                }
                finally
                {
                    numericUpDownMax1dBarcode.ValueChanged += new System.EventHandler(numericUpDownMax1DStackedPostal_ValueChanged);
                }
                // get the current value
                this.numericUpDownMax1dBarcode.Value = this.maxNumberof1dBarcodeParameter.Value;
                // This pair of controls is named differently (1dBarcode vs 1DStackedPostal) but is
                // handled together in every method.
                this.numericUpDownMax1dBarcode.Visible = true;
                this.labelMultiCode1DStackedPostal.Visible = true;
                // set up event handling
                this.maxNumberof1dBarcodeParameter.ValueChanged += new ParameterValueChangedHandler(maxNumberof1dBarcodeParameter_ValueChanged);

            }

            // subscribe to all parameters the current parameters visibility depend on
            // Adapt UI according to the parameter set
            SubscribeDependentParams();
        }

        /// <summary>
        /// Uninitializes the view remove event handling
        /// </summary>
        /// <param name="parentManager">reference to the manager </param>
		public void UnInit(ManagerBase parentManager)
		{
            // save reference to the parent manager
            this.mManager = parentManager;
            // remove event handling
            if (this.numberOfCodesParameter != null)
            {
                // Removing a freshly created delegate works because delegate equality compares
                // target and method. Each removal undoes the matching += in Init; the null checks
                // skip parameters that were never found.
                this.numberOfCodesParameter.ValueChanged -= new ParameterValueChangedHandler(numberOfCodesParameter_ValueChanged);
            }
            if (this.allowPartialResultsParameter != null)
            {
                this.allowPartialResultsParameter.ValueChanged -= new ParameterValueChangedHandler(allowPartialResultsParameter_ValueChanged);
            }
            if (this.maxNumberofDMParameter != null)
            {
                this.maxNumberofDMParameter.ValueChanged -= new ParameterValueChangedHandler(maxNumberofDMParameter_ValueChanged);
            }
            if (this.maxNumberofQRParameter != null)
            {
                this.maxNumberofQRParameter.ValueChanged -= new ParameterValueChangedHandler(maxNumberofQRParameter_ValueChanged);
            }
            if (this.maxNumberof1dBarcodeParameter != null)
            {
                this.maxNumberof1dBarcodeParameter.ValueChanged -= new ParameterValueChangedHandler(maxNumberof1dBarcodeParameter_ValueChanged);
            }
            // Dependent subscriptions are removed last. They are found again by re-running the
            // same dependency queries over the current mContentParameters.
            UnSubscribeDependentParams();
            
		}

        /// <summary>
        /// For each shown parameter, the manager collects into one collection every parameter that
        /// its Show and State expressions depend on. Each of those gets
        /// paramToSubscribe_ValueChanged attached, so a change to any of them refreshes visibility
        /// and enablement for the whole pane.
        /// </summary>
        private void SubscribeDependentParams()
        {
            foreach(ContentParameter currParam in mContentParameters)
            {
                if(currParam != null)
                {
                    // A new collection per content parameter. A parameter that several content
                    // parameters depend on is therefore subscribed once per dependency, and the
                    // handler runs that many times per change.
                    ContentParameterCollection depParams = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(currParam.Show, currParam, depParams);
                    mManager.ExpressionDependsOn(currParam.State, currParam, depParams);
                    foreach(ContentParameter currDepParam in depParams.ToArray())
                    {
                        if(currDepParam != null)
                        {
                            // Repeated += calls stack up, and each matching -= in
                            // UnSubscribeDependentParams removes one. The two loops must stay
                            // identical for the counts to balance. After the loop, the handler is
                            // called once directly so the initial state is applied without waiting
                            // for a change.
                            currDepParam.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
            // adapt the display for the first time
            this.paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Mirrors SubscribeDependentParams step for step, recomputing the same dependency sets and
        /// removing one handler per entry found.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            foreach (ContentParameter currParam in mContentParameters)
            {
                if (currParam != null)
                {
                    // The dependencies are not stored from Init. They are queried again here, so
                    // this relies on ExpressionDependsOn returning the same parameters for the
                    // same expressions.
                    ContentParameterCollection depParams = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(currParam.Show, currParam, depParams);
                    mManager.ExpressionDependsOn(currParam.State, currParam, depParams);
                    foreach (ContentParameter currDepParam in depParams.ToArray())
                    {
                        if (currDepParam != null)
                        {
                            currDepParam.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }
        #endregion
        #region Internal methods
        /// <summary>
        /// Ignores sender and arguments and re-evaluates every present parameter. Show sets Visible
        /// and State sets Enabled. Only the input controls are touched: when Show is false the
        /// spinner disappears, but its label and group box keep the visibility Init gave them.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // the number of codes depends on the "multicode enabled" so update them when this param changes
            if (this.numberOfCodesParameter != null)
            {
                // Both expressions are evaluated with the parameter itself as context, the same
                // pairing used when the dependencies were collected.
                this.numericUpDownNumberOfCodes.Visible = this.mManager.EvaluateExpression(this.numberOfCodesParameter.Show, this.numberOfCodesParameter);
                this.numericUpDownNumberOfCodes.Enabled = this.mManager.EvaluateExpression(this.numberOfCodesParameter.State, this.numberOfCodesParameter);

            }
            if (this.allowPartialResultsParameter != null)
            {
                // The check box has no separate label, so its visibility here covers the whole
                // partial-results option.
                this.checkBoxAllowPartialResults.Visible = this.mManager.EvaluateExpression(this.allowPartialResultsParameter.Show, this.allowPartialResultsParameter);
                this.checkBoxAllowPartialResults.Enabled = this.mManager.EvaluateExpression(this.allowPartialResultsParameter.State, this.allowPartialResultsParameter);

            }

            // Runs on every dependency change, even one unrelated to Data Matrix, because the
            // handler does not look at which parameter changed.
            if (this.maxNumberofDMParameter != null)
            {
                this.numericUpDownMaxDM.Visible = this.mManager.EvaluateExpression(this.maxNumberofDMParameter.Show, this.maxNumberofDMParameter);
                this.numericUpDownMaxDM.Enabled = this.mManager.EvaluateExpression(this.maxNumberofDMParameter.State, this.maxNumberofDMParameter);

            }

            // Same evaluation for the QR spinner; Visible and Enabled are recomputed independently
            // of each other.
            if (this.maxNumberofQRParameter != null)
            {
                this.numericUpDownMaxQR.Visible = this.mManager.EvaluateExpression(this.maxNumberofQRParameter.Show, this.maxNumberofQRParameter);
                this.numericUpDownMaxQR.Enabled = this.mManager.EvaluateExpression(this.maxNumberofQRParameter.State, this.maxNumberofQRParameter);

            }
            // Same evaluation for the 1D spinner, which is the last of the five present-parameter
            // checks.
            if (this.maxNumberof1dBarcodeParameter != null)
            {
                this.numericUpDownMax1dBarcode.Visible = this.mManager.EvaluateExpression(this.maxNumberof1dBarcodeParameter.Show, this.maxNumberof1dBarcodeParameter);
                this.numericUpDownMax1dBarcode.Enabled = this.mManager.EvaluateExpression(this.maxNumberof1dBarcodeParameter.State, this.maxNumberof1dBarcodeParameter);

            }

        }

        //Number of codes settings value changed
        private void numberOfCodesParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // update numeric up down element when parameter is changed 
            this.numericUpDownNumberOfCodes.Value = this.numberOfCodesParameter.Value;
        }


        //MaxNumberof1dBarcode param value changed 
        private void maxNumberof1dBarcodeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // update numeric up down element when parameter is changed 
            this.numericUpDownMax1dBarcode.Value = this.maxNumberof1dBarcodeParameter.Value;
        }

        //MaxNumberofQR value changed
        private void maxNumberofQRParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // update numeric up down element when parameter is changed 
            this.numericUpDownMaxQR.Value = this.maxNumberofQRParameter.Value;
        }

        //MaxNumberofDM value changed
        private void maxNumberofDMParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // update numeric up down element when parameter is changed 
            this.numericUpDownMaxDM.Value = this.maxNumberofDMParameter.Value;
        }
        //AllowPartialResults value changed
        private void allowPartialResultsParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // update check box element when parameter is changed 
            this.checkBoxAllowPartialResults.Checked = this.allowPartialResultsParameter.Value;
        }

        #region Windows controls' events
        //Number of Codes settings value changed 
        private void numericUpDownNumberOfCodes_ValueChanged(object sender, System.EventArgs e)
        {
                // Runs both for user edits and when numberOfCodesParameter_ValueChanged pushes a
                // parameter value into the control. NumericUpDown raises ValueChanged only when
                // the value actually changes, which ends the round trip. The decimal-to-int cast
                // drops any fraction; DecimalPlaces keeps its default of 0, so values are whole
                // numbers.
                this.numberOfCodesParameter.Value = (int)this.numericUpDownNumberOfCodes.Value;
        }

        //MaxNumberofDM value changed 
        private void numericUpDownMaxDM_ValueChanged(object sender, System.EventArgs e)
        {
            // Writes the user's Data Matrix limit into the parameter. The control's range was
            // copied from the parameter's Min and Max in Init.
            this.maxNumberofDMParameter.Value = (int)this.numericUpDownMaxDM.Value;
        }
        //MaxNumberofQR value changed 
        private void numericUpDownMaxQR_ValueChanged(object sender, System.EventArgs e)
        {
            // Same write-back for the QR limit, again truncating the decimal to int.
            this.maxNumberofQRParameter.Value = (int)this.numericUpDownMaxQR.Value;
        }

        // MaxNumberof1dBarcode setting value changed
        private void numericUpDownMax1DStackedPostal_ValueChanged(object sender, System.EventArgs e)
        {
            // update parameter when numeric up down is changed
            this.maxNumberof1dBarcodeParameter.Value = (int)this.numericUpDownMax1dBarcode.Value;
        }

        //AllowPartialResults setting value changed
        private void checkBoxAllowPartialResults_CheckedChanged(object sender, System.EventArgs e)
        {
            // update parameter when check box is changed
            this.allowPartialResultsParameter.Value = this.checkBoxAllowPartialResults.Checked;
        }


		#endregion
	

        #endregion


        #region Created code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose, not from a finalizer;
            // components is checked because it may still be null.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // Called in both cases so the base control releases its own handle and child controls.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDownNumberOfCodes = new System.Windows.Forms.NumericUpDown();
            this.labelNumberOfCodes = new System.Windows.Forms.Label();
            this.checkBoxAllowPartialResults = new System.Windows.Forms.CheckBox();
            this.groupBoxMultiCodeDM = new System.Windows.Forms.GroupBox();
            this.numericUpDownMaxDM = new System.Windows.Forms.NumericUpDown();
            this.labelMultiCodeDM = new System.Windows.Forms.Label();
            this.groupBoxMultiCodeQR = new System.Windows.Forms.GroupBox();
            this.numericUpDownMaxQR = new System.Windows.Forms.NumericUpDown();
            this.labelMultiCodeQR = new System.Windows.Forms.Label();
            this.groupBoxMultiCode1dBarcode = new System.Windows.Forms.GroupBox();
            this.numericUpDownMax1dBarcode = new System.Windows.Forms.NumericUpDown();
            this.labelMultiCode1DStackedPostal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfCodes)).BeginInit();
            this.groupBoxMultiCodeDM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxDM)).BeginInit();
            this.groupBoxMultiCodeQR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxQR)).BeginInit();
            this.groupBoxMultiCode1dBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax1dBarcode)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownNumberOfCodes
            // 
            this.numericUpDownNumberOfCodes.Location = new System.Drawing.Point(195, 24);
            this.numericUpDownNumberOfCodes.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDownNumberOfCodes.Name = "numericUpDownNumberOfCodes";
            this.numericUpDownNumberOfCodes.Size = new System.Drawing.Size(57, 20);
            this.numericUpDownNumberOfCodes.TabIndex = 0;
            this.numericUpDownNumberOfCodes.ValueChanged += new System.EventHandler(this.numericUpDownNumberOfCodes_ValueChanged);
            // 
            // labelNumberOfCodes
            // 
            this.labelNumberOfCodes.AutoSize = true;
            this.labelNumberOfCodes.Location = new System.Drawing.Point(61, 26);
            this.labelNumberOfCodes.Name = "labelNumberOfCodes";
            this.labelNumberOfCodes.Size = new System.Drawing.Size(35, 13);
            this.labelNumberOfCodes.TabIndex = 1;
            this.labelNumberOfCodes.Text = "label1";
            // 
            // checkBoxAllowPartialResults
            // 
            this.checkBoxAllowPartialResults.AutoSize = true;
            this.checkBoxAllowPartialResults.Location = new System.Drawing.Point(64, 62);
            this.checkBoxAllowPartialResults.Name = "checkBoxAllowPartialResults";
            this.checkBoxAllowPartialResults.Size = new System.Drawing.Size(80, 17);
            this.checkBoxAllowPartialResults.TabIndex = 2;
            this.checkBoxAllowPartialResults.Text = "checkBox1";
            this.checkBoxAllowPartialResults.UseVisualStyleBackColor = true;
            this.checkBoxAllowPartialResults.CheckedChanged += new System.EventHandler(this.checkBoxAllowPartialResults_CheckedChanged);
            // 
            // groupBoxMultiCodeDM
            // 
            this.groupBoxMultiCodeDM.Controls.Add(this.numericUpDownMaxDM);
            this.groupBoxMultiCodeDM.Controls.Add(this.labelMultiCodeDM);
            this.groupBoxMultiCodeDM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxMultiCodeDM.Location = new System.Drawing.Point(35, 97);
            this.groupBoxMultiCodeDM.Name = "groupBoxMultiCodeDM";
            this.groupBoxMultiCodeDM.Size = new System.Drawing.Size(243, 69);
            this.groupBoxMultiCodeDM.TabIndex = 3;
            this.groupBoxMultiCodeDM.TabStop = false;
            // 
            // numericUpDownMaxDM
            // 
            this.numericUpDownMaxDM.Location = new System.Drawing.Point(160, 28);
            this.numericUpDownMaxDM.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDownMaxDM.Name = "numericUpDownMaxDM";
            this.numericUpDownMaxDM.Size = new System.Drawing.Size(57, 20);
            this.numericUpDownMaxDM.TabIndex = 1;
            this.numericUpDownMaxDM.ValueChanged += new System.EventHandler(this.numericUpDownMaxDM_ValueChanged);
            // 
            // labelMultiCodeDM
            // 
            this.labelMultiCodeDM.AutoSize = true;
            this.labelMultiCodeDM.Location = new System.Drawing.Point(26, 30);
            this.labelMultiCodeDM.Name = "labelMultiCodeDM";
            this.labelMultiCodeDM.Size = new System.Drawing.Size(62, 13);
            this.labelMultiCodeDM.TabIndex = 0;
            this.labelMultiCodeDM.Text = "labelMCDM";
            // 
            // groupBoxMultiCodeQR
            // 
            this.groupBoxMultiCodeQR.Controls.Add(this.numericUpDownMaxQR);
            this.groupBoxMultiCodeQR.Controls.Add(this.labelMultiCodeQR);
            this.groupBoxMultiCodeQR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxMultiCodeQR.Location = new System.Drawing.Point(35, 172);
            this.groupBoxMultiCodeQR.Name = "groupBoxMultiCodeQR";
            this.groupBoxMultiCodeQR.Size = new System.Drawing.Size(243, 66);
            this.groupBoxMultiCodeQR.TabIndex = 4;
            this.groupBoxMultiCodeQR.TabStop = false;
            // 
            // numericUpDownMaxQR
            // 
            this.numericUpDownMaxQR.Location = new System.Drawing.Point(160, 25);
            this.numericUpDownMaxQR.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDownMaxQR.Name = "numericUpDownMaxQR";
            this.numericUpDownMaxQR.Size = new System.Drawing.Size(57, 20);
            this.numericUpDownMaxQR.TabIndex = 1;
            this.numericUpDownMaxQR.ValueChanged += new System.EventHandler(this.numericUpDownMaxQR_ValueChanged);
            // 
            // labelMultiCodeQR
            // 
            this.labelMultiCodeQR.AutoSize = true;
            this.labelMultiCodeQR.Location = new System.Drawing.Point(26, 27);
            this.labelMultiCodeQR.Name = "labelMultiCodeQR";
            this.labelMultiCodeQR.Size = new System.Drawing.Size(61, 13);
            this.labelMultiCodeQR.TabIndex = 0;
            this.labelMultiCodeQR.Text = "labelMCQR";
            // 
            // groupBoxMultiCode1dBarcode
            // 
            this.groupBoxMultiCode1dBarcode.Controls.Add(this.numericUpDownMax1dBarcode);
            this.groupBoxMultiCode1dBarcode.Controls.Add(this.labelMultiCode1DStackedPostal);
            this.groupBoxMultiCode1dBarcode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxMultiCode1dBarcode.Location = new System.Drawing.Point(35, 244);
            this.groupBoxMultiCode1dBarcode.Name = "groupBoxMultiCode1dBarcode";
            this.groupBoxMultiCode1dBarcode.Size = new System.Drawing.Size(243, 68);
            this.groupBoxMultiCode1dBarcode.TabIndex = 5;
            this.groupBoxMultiCode1dBarcode.TabStop = false;
            // 
            // numericUpDownMax1dBarcode
            // 
            this.numericUpDownMax1dBarcode.Location = new System.Drawing.Point(160, 29);
            this.numericUpDownMax1dBarcode.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDownMax1dBarcode.Name = "numericUpDownMax1dBarcode";
            this.numericUpDownMax1dBarcode.Size = new System.Drawing.Size(57, 20);
            this.numericUpDownMax1dBarcode.TabIndex = 1;
            this.numericUpDownMax1dBarcode.ValueChanged += new System.EventHandler(this.numericUpDownMax1DStackedPostal_ValueChanged);
            // 
            // labelMultiCode1DStackedPostal
            // 
            this.labelMultiCode1DStackedPostal.AutoSize = true;
            this.labelMultiCode1DStackedPostal.Location = new System.Drawing.Point(26, 31);
            this.labelMultiCode1DStackedPostal.Name = "labelMultiCode1DStackedPostal";
            this.labelMultiCode1DStackedPostal.Size = new System.Drawing.Size(59, 13);
            this.labelMultiCode1DStackedPostal.TabIndex = 0;
            this.labelMultiCode1DStackedPostal.Text = "labelMC1D";
            // 
            // SymbologyMulticodeSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBoxMultiCode1dBarcode);
            this.Controls.Add(this.groupBoxMultiCodeQR);
            this.Controls.Add(this.groupBoxMultiCodeDM);
            this.Controls.Add(this.checkBoxAllowPartialResults);
            this.Controls.Add(this.labelNumberOfCodes);
            this.Controls.Add(this.numericUpDownNumberOfCodes);
            this.Name = "SymbologyMulticodeSettings";
            this.Size = new System.Drawing.Size(313, 343);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfCodes)).EndInit();
            this.groupBoxMultiCodeDM.ResumeLayout(false);
            this.groupBoxMultiCodeDM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxDM)).EndInit();
            this.groupBoxMultiCodeQR.ResumeLayout(false);
            this.groupBoxMultiCodeQR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxQR)).EndInit();
            this.groupBoxMultiCode1dBarcode.ResumeLayout(false);
            this.groupBoxMultiCode1dBarcode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax1dBarcode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
    #endregion
}
