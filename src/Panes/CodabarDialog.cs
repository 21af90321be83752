/*
 * Binds the Codabar decoder settings of the loaded setup to a WinForms pane: one "Any" check box,
 * minimum and maximum code-size track bars, and two check boxes for check-character handling.
 * Assigning a manager that has a SetupContainer runs Init, which looks each parameter up by path,
 * hides the controls of any that are missing, copies values into the controls and subscribes to
 * each parameter's ValueChanged; assigning null runs UnInit, which detaches the same handlers.
 * Check boxes write back on CheckedChanged, but track bars write back only on key-up, mouse-up or
 * a queued wheel event. A second subscription reapplies every parameter's Show and State
 * expressions whenever a parameter those expressions read changes, and again whenever the pane
 * becomes visible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// user control for the configuration of the Codabar decoder
	/// </summary>
	public class CodabarDialog: PaneDialogBase
	{
        /// <summary>
        /// Each parameter field is null until Init runs, and stays null when the setup has no entry
        /// at its path; UnInit and paramToSubscribe_ValueChanged check for null before using it.
        /// </summary>
        private IntegerParameter codeSizeMinParameter;
        private IntegerParameter codeSizeMaxParameter;
        private BooleanParameter anyParameter;
        private BooleanParameter checkCharParameter;
        private BooleanParameter transmitCheckCharParameter;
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
        private System.Windows.Forms.CheckBox checkBoxCheckChar;
        private System.Windows.Forms.CheckBox checkBoxTransmitCheckChar;
        private System.Windows.Forms.TextBox textBoxCodeSizeMinVal;
        private System.Windows.Forms.TextBox textBoxCodeSizeMaxVal;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Fills the pane and holds the two check-character boxes plus panelCodeSize, which wraps
        /// the code-size group.
        /// </summary>
        System.Windows.Forms.Panel panelBack;

		/// <summary>
		/// Set only through the Manager setter; assigning null there runs UnInit but leaves this
		/// reference in place.
		/// </summary>
		private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager = null;


        #region parametersPathIds
        /// <summary>
        /// Keys into MainSetup.ContentDataObjects; a path that does not match an entry yields null
        /// after the "as" cast, and Init then hides that parameter's controls.
        /// </summary>
        string codeSizeMinPathId = "/1D Barcode/Decoder/Codabar/Code size min";
        string codeSizeMaxPathId = "/1D Barcode/Decoder/Codabar/Code size max";
        string anyPathId = "/1D Barcode/Decoder/Codabar/Any";
        string checkCharPathId = "/1D Barcode/Decoder/Codabar/Check character";
        string transmitCheckCharPathId = "/1D Barcode/Decoder/Codabar/Transmit check character";
        #endregion


		/// <summary>
		/// constructor
		/// </summary>
		public CodabarDialog()
		{
			// Only builds the controls; nothing is bound to setup parameters until Manager is
			// assigned.
			InitializeComponent();
		}
	
		/// <summary>
		/// set the labels according to the selected language
		/// </summary>
        public override void SetLanguage()
        {
            // Only the fixed captions are localized here; the min/max range labels and value boxes
            // get their text from parameter values in Init.
            groupBoxCodeSize.Text = UIResources.GetString("gbCodeSize");
            checkBoxAny.Text = UIResources.GetString("cbAny");
            labelCodeSizeMin.Text = UIResources.GetString("lblCodeSizeMin");
            labelCodeSizeMax.Text = UIResources.GetString("lblCodeSizeMax");
            checkBoxCheckChar.Text = UIResources.GetString("cbCheckChar");
            checkBoxTransmitCheckChar.Text = UIResources.GetString("cbTransmitCheckChar");
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true, while base.Dispose runs
			// on both paths.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}



		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodabarDialog));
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
			this.checkBoxTransmitCheckChar.Size = new System.Drawing.Size(400, 24);
			this.checkBoxTransmitCheckChar.TabIndex = 2;
			this.checkBoxTransmitCheckChar.CheckedChanged += new System.EventHandler(this.checkBoxTransmitCheckChar_CheckedChanged);
			// 
			// checkBoxCheckChar
			// 
			this.checkBoxCheckChar.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxCheckChar.Location = new System.Drawing.Point(24, 24);
			this.checkBoxCheckChar.Name = "checkBoxCheckChar";
			this.checkBoxCheckChar.Size = new System.Drawing.Size(400, 24);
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
			this.labelCodeSizeMax.Size = new System.Drawing.Size(186, 48);
			this.labelCodeSizeMax.TabIndex = 8;
			this.labelCodeSizeMax.Text = "Code size min";
			// 
			// labelCodeSizeMin
			// 
			this.labelCodeSizeMin.Location = new System.Drawing.Point(8, 64);
			this.labelCodeSizeMin.Name = "labelCodeSizeMin";
			this.labelCodeSizeMin.Size = new System.Drawing.Size(186, 48);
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
			// CodabarDialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "CodabarDialog";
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
		#endregion



		/// <summary>
		/// initializes the user control and the parameters
		/// </summary>
        public void Init()
        {
            // Clearing first makes the list hold only this call's lookups, because
            // SubscribeDependentParams and UnSubscribeDependentParams both walk it.
            mContentParameters.Clear();
            // Becomes true if any of Any, code size min or code size max is present, and at the
            // end of those three blocks decides whether the whole code-size panel is shown.
            bool bVal = false;

            // any
            anyParameter = mManager.SetupContainer.MainSetup.ContentDataObjects[anyPathId] as BooleanParameter;
            // The lookup result is added even when it is null, so the subscribe and unsubscribe
            // loops must skip null entries.
            mContentParameters.Add(anyParameter);
            if (anyParameter == null)
            {
                checkBoxAny.Visible = false;
                // The pane stays usable with this parameter absent; the check box is hidden and
                // the handler below is not attached.
                Debug.print(this, 2, "Code128 Any parameter not present for Setup");
            }
            else
            {
                checkBoxAny.Visible = true;
                bVal = true;
                // The check box is set before the handler is attached, so this initial copy does
                // not come back through anyParameter_ValueChanged.
                checkBoxAny.Checked = anyParameter.Value;
                anyParameter.ValueChanged += new ParameterValueChangedHandler(anyParameter_ValueChanged);
            }
            

            // code size min
            codeSizeMinParameter = mManager.SetupContainer.MainSetup.ContentDataObjects[codeSizeMinPathId] as IntegerParameter;
            mContentParameters.Add(codeSizeMinParameter);
            if(codeSizeMinParameter == null)
            {
                trackBarCodeSizeMin.Visible = false;
                labelCodeSizeMin.Visible = false;
                labelCodeSizeMinMin.Visible = false;
                labelCodeSizeMinMax.Visible = false;
                textBoxCodeSizeMinVal.Visible = false;
                
                Debug.print(this, 2, "Code128 codesizemin parameter not present for Setup");
            }
            else
            {
                trackBarCodeSizeMin.Visible = true;
                labelCodeSizeMin.Visible = true;
                labelCodeSizeMinMin.Visible = true;
                labelCodeSizeMinMax.Visible = true;
                textBoxCodeSizeMinVal.Visible = true;
                
                bVal = true;
                // Minimum and Maximum are set before Value because a TrackBar throws
                // ArgumentOutOfRangeException for a Value outside its range. For example, Min 1,
                // Max 80 and Step 1 give SmallChange 1 and LargeChange 5.
                trackBarCodeSizeMin.Minimum = codeSizeMinParameter.Min;
                trackBarCodeSizeMin.Maximum = codeSizeMinParameter.Max;
                trackBarCodeSizeMin.SmallChange = codeSizeMinParameter.Step;
                trackBarCodeSizeMin.LargeChange = 5 * codeSizeMinParameter.Step;
                // Setting Value raises trackBarCodeSizeMin_ValueChanged, which writes the plain
                // number into the text box; the next lines then overwrite that with the
                // parameter's own ValueString.
                trackBarCodeSizeMin.Value = codeSizeMinParameter.Value;
                labelCodeSizeMinMin.Text = codeSizeMinParameter.Min.ToString();
                labelCodeSizeMinMax.Text = codeSizeMinParameter.Max.ToString();
                textBoxCodeSizeMinVal.Text = codeSizeMinParameter.ValueString;
                
                // From here on, changes made to this parameter elsewhere move the track bar and
                // the value box.
                codeSizeMinParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMinParameter_ValueChanged);
            }

            // code size max
            codeSizeMaxParameter = mManager.SetupContainer.MainSetup.ContentDataObjects[codeSizeMaxPathId] as IntegerParameter;
            mContentParameters.Add(codeSizeMaxParameter);
            if (codeSizeMaxParameter == null)
            {
                trackBarCodeSizeMax.Visible = false;
                labelCodeSizeMax.Visible = false;
                labelCodeSizeMaxMin.Visible = false;
                labelCodeSizeMaxMax.Visible = false;
                textBoxCodeSizeMaxVal.Visible = false;
               
                Debug.print(this, 2, "Code128 codesizemax parameter not present for Setup");
            }
            else
            {
                trackBarCodeSizeMax.Visible = true;
                labelCodeSizeMax.Visible = true;
                labelCodeSizeMaxMin.Visible = true;
                labelCodeSizeMaxMax.Visible = true;
                textBoxCodeSizeMaxVal.Visible = true;
                
                bVal = true;
                trackBarCodeSizeMax.Minimum = codeSizeMaxParameter.Min;
                trackBarCodeSizeMax.Maximum = codeSizeMaxParameter.Max;
                trackBarCodeSizeMax.SmallChange = codeSizeMaxParameter.Step;
                trackBarCodeSizeMax.LargeChange = 5 * codeSizeMaxParameter.Step;
                // Same ordering as for the minimum: the range is set first so that this Value
                // assignment is within bounds.
                trackBarCodeSizeMax.Value = codeSizeMaxParameter.Value;
                labelCodeSizeMaxMin.Text = codeSizeMaxParameter.Min.ToString();
                labelCodeSizeMaxMax.Text = codeSizeMaxParameter.Max.ToString();
                textBoxCodeSizeMaxVal.Text = codeSizeMaxParameter.ValueString;
                
                codeSizeMaxParameter.ValueChanged += new ParameterValueChangedHandler(codeSizeMaxParameter_ValueChanged);
            }

            // The panel is hidden only when all three of Any, min and max are missing; otherwise
            // the per-control Visible flags set above decide what shows.
            panelCodeSize.Visible = bVal;


            // check char
            checkCharParameter = mManager.SetupContainer.MainSetup.ContentDataObjects[checkCharPathId] as BooleanParameter;
            mContentParameters.Add(checkCharParameter);
            if (checkCharParameter == null)
            {
                checkBoxCheckChar.Visible = false;
                Debug.print(this, 2, "Code39 checkchar parameter not present for Setup");
            }
            else
            {
                checkBoxCheckChar.Visible = true;
                checkBoxCheckChar.Checked = checkCharParameter.Value;
                checkCharParameter.ValueChanged += new ParameterValueChangedHandler(checkCharParameter_ValueChanged);
            }
            
            
            // transmit check char
            transmitCheckCharParameter = mManager.SetupContainer.MainSetup.ContentDataObjects[transmitCheckCharPathId] as BooleanParameter;
            mContentParameters.Add(transmitCheckCharParameter);
            if (transmitCheckCharParameter == null)
            {
                checkBoxTransmitCheckChar.Visible = false;
                Debug.print(this, 2, "Code39 transmitcheckchar parameter not present for Setup");
            }
            else
            {
                checkBoxTransmitCheckChar.Visible = true;
                checkBoxTransmitCheckChar.Checked = transmitCheckCharParameter.Value;
                transmitCheckCharParameter.ValueChanged += new ParameterValueChangedHandler(transmitCheckCharParameter_ValueChanged);
            }


            // Runs last because it walks mContentParameters, which is complete only after all five
            // lookups.
            SubscribeDependentParams();
		}



        /// <summary>
        /// For each bound parameter, ExpressionDependsOn is given its Show and then its State
        /// expression plus a fresh collection, and every parameter gathered there gets
        /// paramToSubscribe_ValueChanged attached. A final direct call applies the initial
        /// visibility and enabled state without waiting for a change.
        /// </summary>
        private void SubscribeDependentParams()
        {
            foreach (ContentParameter cpr in mContentParameters)
            {
                if (cpr == null)
                    continue;
                ContentParameterCollection dependingOn = new ContentParameterCollection();

                mManager.ExpressionDependsOn(cpr.Show, cpr, dependingOn);
                mManager.ExpressionDependsOn(cpr.State, cpr, dependingOn);

                foreach (ContentParameter dpr in dependingOn.ToArray())
                {
                    if (dpr != null)
                        dpr.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                }
            }
            // The synthetic call passes this pane as sender; the handler does not read sender or
            // the event args.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Detaches with fresh delegate instances, which works because C# delegates to the same
        /// method on the same target compare equal for removal.
        /// </summary>
        public void UnInit()
        {
            if(anyParameter != null)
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

            UnSubscribeDependentParams();
        }

        /// <summary>
        /// Dependencies are recomputed rather than stored, so this removes the same handlers
        /// Subscribe added only while mContentParameters and the Show/State expressions are
        /// unchanged since Init.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            foreach (ContentParameter cpr in mContentParameters)
            {
                if (cpr == null)
                    continue;
                ContentParameterCollection dependingOn = new ContentParameterCollection();

                mManager.ExpressionDependsOn(cpr.Show, cpr, dependingOn);
                mManager.ExpressionDependsOn(cpr.State, cpr, dependingOn);

                foreach (ContentParameter dpr in dependingOn.ToArray())
                {
                    if (dpr != null)
                        dpr.ValueChanged -= new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                }
            }
        }

        /// <summary>
        /// Applies a parameter's State result to the whole min row: caption, track bar, range
        /// labels and value box together.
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
        /// Applies a parameter's Show result to the same five controls as
        /// EnableCodeSizeTrackBarMin, but sets Visible instead of Enabled.
        /// </summary>
        private void EnableCodeSizeTrackBarMinVisibility(bool enable)
        {
            labelCodeSizeMin.Visible = enable;
            trackBarCodeSizeMin.Visible = enable;
            labelCodeSizeMinMin.Visible = enable;
            labelCodeSizeMinMax.Visible = enable;
            textBoxCodeSizeMinVal.Visible = enable;
        }

        /// <summary>
        /// Counterpart of EnableCodeSizeTrackBarMinVisibility for the max row.
        /// </summary>
        private void EnableCodeSizeTrackBarMaxVisibility(bool enable)
        {
            labelCodeSizeMax.Visible = enable;
            trackBarCodeSizeMax.Visible = enable;
            labelCodeSizeMaxMin.Visible = enable;
            labelCodeSizeMaxMax.Visible = enable;
            textBoxCodeSizeMaxVal.Visible = enable;
        }
        private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {

        }

		/// <summary>
		/// returns/sets an UIManager
		/// </summary>
		public override Cognex.GalnoRia.DataMan.UIBase.ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			// A null value tears down only when a manager was bound before; a non-null manager is
			// stored first and Init runs only when its SetupContainer exists, otherwise the
			// controls keep their designer state.
			set
			{
                if (value == null)
                {
                    if (mManager != null)
                        UnInit();
                }
                else
                {
                    mManager = value;

                    if (mManager.SetupContainer != null)
                    {
                        Init();
                    }
                }
                
			}
		}


        /// <summary>
        /// Updates only while the pane is shown; Interleaved2of5Dialog_VisibleChanged copies the
        /// current value in when it becomes visible.
        /// </summary>
        private void anyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (Visible)
                checkBoxAny.Checked = anyParameter.Value;
        }
        
        /// <summary>
        /// Unlike the check-box handlers this one is not gated on Visible, so track bar and value
        /// box follow the parameter even while hidden.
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
        /// Setting the parameter raises anyParameter_ValueChanged, which assigns the same Checked
        /// value; CheckBox raises CheckedChanged only on a real change, so the round trip stops
        /// there.
        /// </summary>
        private void checkBoxAny_CheckedChanged(object sender, System.EventArgs e)
        {
            anyParameter.Value = checkBoxAny.Checked;
        }

        /// <summary>
        /// Commits happen on release rather than in ValueChanged, so programmatic Value assignments
        /// from Init or the parameter handler never write back, and holding an arrow key commits
        /// only the final position.
        /// </summary>
        private void trackBarCodeSizeMin_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            codeSizeMinParameter.Value = trackBarCodeSizeMin.Value;
        }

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
        /// Max counterpart of the key-up commit: only the value at key release reaches
        /// codeSizeMaxParameter.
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
        /// Same deferred commit as the min track bar, with the mouse-up handler as the queued
        /// target.
        /// </summary>
        private void trackBarCodeSizeMax_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarCodeSizeMax_MouseUp), sender, e);
        }

        /// <summary>
        /// Gives live feedback while dragging: moving from 4 to 10 shows 5 through 10 here while
        /// the parameter stays 4 until the mouse is released.
        /// </summary>
        private void trackBarCodeSizeMin_ValueChanged(object sender, System.EventArgs e)
        {
            textBoxCodeSizeMinVal.Text = trackBarCodeSizeMin.Value.ToString();
        }

        private void trackBarCodeSizeMax_ValueChanged(object sender, System.EventArgs e)
        {
            textBoxCodeSizeMaxVal.Text = trackBarCodeSizeMax.Value.ToString();
        }


        /// <summary>
        /// Gated on Visible for the same reason as anyParameter_ValueChanged; the visibility
        /// handler catches up on show.
        /// </summary>
        private void checkCharParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (Visible)
                checkBoxCheckChar.Checked = checkCharParameter.Value;
        }

        private void transmitCheckCharParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (Visible)
                checkBoxTransmitCheckChar.Checked = transmitCheckCharParameter.Value;
        }
        /// <summary>
        /// Same round trip as the Any box: the parameter echo sets an unchanged Checked value and
        /// raises nothing further.
        /// </summary>
        private void checkBoxCheckChar_CheckedChanged(object sender, System.EventArgs e)
        {
            checkCharParameter.Value = checkBoxCheckChar.Checked;
        }

        private void checkBoxTransmitCheckChar_CheckedChanged(object sender, System.EventArgs e)
        {
            transmitCheckCharParameter.Value = checkBoxTransmitCheckChar.Checked;
        }

        /// <summary>
        /// Each parameter's Show expression drives Visible and its State expression drives Enabled,
        /// both evaluated by the manager with that parameter as context. It returns early while
        /// hidden, and the visibility handler re-runs it on show. panelCodeSize visibility is not
        /// revisited here, only the rows inside it.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.Visible)
                return;

            if (anyParameter != null)
            {
                checkBoxAny.Visible = mManager.EvaluateExpression(anyParameter.Show, anyParameter);
                checkBoxAny.Enabled = mManager.EvaluateExpression(anyParameter.State, anyParameter);
            }

            if (checkCharParameter != null)
            {
                checkBoxCheckChar.Visible = mManager.EvaluateExpression(checkCharParameter.Show, checkCharParameter);
                checkBoxCheckChar.Enabled = mManager.EvaluateExpression(checkCharParameter.State, checkCharParameter);
            }

            if (transmitCheckCharParameter != null)
            {
                checkBoxTransmitCheckChar.Visible = mManager.EvaluateExpression(transmitCheckCharParameter.Show, transmitCheckCharParameter);
                checkBoxTransmitCheckChar.Enabled = mManager.EvaluateExpression(transmitCheckCharParameter.State, transmitCheckCharParameter);
            }

            // The code-size rows use the helper methods so that caption, track bar, range labels
            // and value box switch together.
            if (codeSizeMinParameter != null)
            {
                EnableCodeSizeTrackBarMinVisibility(mManager.EvaluateExpression(codeSizeMinParameter.Show, codeSizeMinParameter));
                EnableCodeSizeTrackBarMin(mManager.EvaluateExpression(codeSizeMinParameter.State, codeSizeMinParameter));
            }
            
            if (codeSizeMaxParameter != null)
            {
                EnableCodeSizeTrackBarMaxVisibility(mManager.EvaluateExpression(codeSizeMaxParameter.Show, codeSizeMaxParameter));
                EnableCodeSizeTrackBarMax(mManager.EvaluateExpression(codeSizeMaxParameter.State, codeSizeMaxParameter));
            }
        }

        /// <summary>
        /// Refreshes the three check boxes, whose parameter handlers skip updates while hidden,
        /// then reapplies Show/State rules. Track bars are not refreshed because their handlers
        /// already run while hidden.
        /// </summary>
        private void Interleaved2of5Dialog_VisibleChanged(object sender, System.EventArgs e)
        {
            if (Visible)
            {
                if (anyParameter != null)
                    checkBoxAny.Checked = anyParameter.Value;
                if (checkCharParameter != null)
                    checkBoxCheckChar.Checked = checkCharParameter.Value;
                if (transmitCheckCharParameter != null)
                    checkBoxTransmitCheckChar.Checked = transmitCheckCharParameter.Value;
                paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
            }
        }
    }
}
