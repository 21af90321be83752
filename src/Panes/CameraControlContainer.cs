/*
 * Shows a camera settings pane that binds four setup parameters (auto regulation, target
 * brightness, exposure and gain) to radio buttons and track bars in an Auto group and a Manual
 * group. Init must run first: it looks up each parameter by path in the setup tree, hides the
 * controls of any parameter that is absent, copies ranges and values into the track bars, and
 * subscribes to each parameter's ValueChanged. Data flows both ways: parameter events move the
 * track bars and radio buttons, and mouse-up, key-up and wheel events write track bar positions
 * back. A shared handler asks the manager to re-evaluate the Show and State expressions whenever a
 * parameter they depend on changes or the pane is shown. UnInit removes the subscriptions Init
 * made.
 */
using System;

using System.Collections;

using System.ComponentModel;

using System.Drawing;

using System.Data;

using System.Windows.Forms;



using Cognex.GalnoRia.DataMan.DataObjects;

using Cognex.GalnoRia.DataMan.UIBase;

using Cognex.GalnoRia.DataMan.UI.Resources;

using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

using Cognex.GalnoRia.DataMan.Utils;



namespace Cognex.GalnoRia.DataMan.UI.Panes

{

    public class CameraControlContainer : System.Windows.Forms.UserControl

    {

        /// <summary>
        /// Manager stored by Init. It evaluates Show/State expressions, finds their dependencies
        /// and supplies the worker started when Manual mode is chosen.
        /// </summary>
        private ManagerBase mManager;



        /// <summary>
        /// Keys into setup.ContentDataObjects. A null lookup result means the setup lacks that
        /// parameter, and its controls are hidden.
        /// </summary>
        private string autoRegulationPathId = "/Camera/Auto regulation";

        private string targetBrightnessPathId = "/Camera/Target brightness";

        private string exposurePathId = "/Camera/IT5k Exposure [s]";

        private string gainPathId = "/Camera/IT5k Gain";

        private BooleanParameter autoRegulationParameter;

        private IntegerParameter targetBrightnessParameter;

        private EnumerationParameter exposureParameter;

        private IntegerParameter gainParameter;



        private Panel panelBack;

        private GroupBox groupBoxAuto;

        private RadioButton radioButtonAuto;

        private Label labelTargetBrightness;

        private TrackBar trackBarBrightness;

        private GroupBox groupBoxManual;

        private RadioButton radioButtonManual;

        private Label labelGain;

        private Label labelExposure;

        private TrackBar trackBarGain;

        private TrackBar trackBarExposure;

        private Label labelTargetBrightnessMin;

        private Label labelTargetBrightnessMax;

        private Label labelGainLowest;

        private Label labelGainHighest;

        private Label labelExposureLongest;

        private Label labelExposureShortest;

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Cached Show results for gain and exposure. They are kept as fields so the Manual group
        /// can be shown when either one is visible, even when only one parameter exists.
        /// </summary>
        private bool gainVisible = false;

        private bool exposureVisible = false;



        public CameraControlContainer()

        {

            // Builds the controls only. No parameter is bound until Init runs.
            InitializeComponent();

        }



        /// <summary>
        /// Fills the fixed captions from the resource table. The brightness min/max labels are not
        /// set here because Init writes them as numbers.
        /// </summary>
        public void SetLanguage()

        {

            groupBoxAuto.Text = UIResources.GetString("rbAuto");

            labelTargetBrightness.Text = UIResources.GetString("lblBrightness");

            groupBoxManual.Text = UIResources.GetString("rbManual");

            labelGain.Text = UIResources.GetString("lblGain");

            labelExposure.Text = UIResources.GetString("lblExposure");

            labelExposureShortest.Text = UIResources.GetString("lblExposureShortest");

            labelExposureLongest.Text = UIResources.GetString("lblExposureLongest");

            labelGainLowest.Text = UIResources.GetString("lblGainLowest");

            labelGainHighest.Text = UIResources.GetString("lblGainHighest");

        }



        #region Component Designer generated code

        /// <summary>

        /// Clean up any resources being used.

        /// </summary>

        protected override void Dispose(bool disposing)

        {

            // Standard dispose pattern: the designer container is released only on an explicit
            // dispose, not from a finalizer.
            if (disposing && (components != null))

            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }



        /// <summary>

        /// Required method for Designer support - do not modify

        /// the contents of this method with the code editor.

        /// </summary>

        private void InitializeComponent()

        {

            this.panelBack = new System.Windows.Forms.Panel();

            this.groupBoxManual = new System.Windows.Forms.GroupBox();

            this.labelExposureShortest = new System.Windows.Forms.Label();

            this.labelExposureLongest = new System.Windows.Forms.Label();

            this.labelGainHighest = new System.Windows.Forms.Label();

            this.labelGainLowest = new System.Windows.Forms.Label();

            this.trackBarExposure = new System.Windows.Forms.TrackBar();

            this.trackBarGain = new System.Windows.Forms.TrackBar();

            this.labelExposure = new System.Windows.Forms.Label();

            this.labelGain = new System.Windows.Forms.Label();

            this.groupBoxAuto = new System.Windows.Forms.GroupBox();

            this.labelTargetBrightnessMax = new System.Windows.Forms.Label();

            this.labelTargetBrightnessMin = new System.Windows.Forms.Label();

            this.trackBarBrightness = new System.Windows.Forms.TrackBar();

            this.labelTargetBrightness = new System.Windows.Forms.Label();

            this.radioButtonManual = new System.Windows.Forms.RadioButton();

            this.radioButtonAuto = new System.Windows.Forms.RadioButton();

            this.panelBack.SuspendLayout();

            this.groupBoxManual.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.trackBarExposure)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).BeginInit();

            this.groupBoxAuto.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrightness)).BeginInit();

            this.SuspendLayout();

            // 

            // panelBack

            // 

            this.panelBack.Controls.Add(this.groupBoxManual);

            this.panelBack.Controls.Add(this.groupBoxAuto);

            this.panelBack.Controls.Add(this.radioButtonManual);

            this.panelBack.Controls.Add(this.radioButtonAuto);

            this.panelBack.Location = new System.Drawing.Point(8, 0);

            this.panelBack.Name = "panelBack";

            this.panelBack.Size = new System.Drawing.Size(430, 292);

            this.panelBack.TabIndex = 0;

            // 

            // groupBoxManual

            // 

            this.groupBoxManual.Controls.Add(this.labelExposureShortest);

            this.groupBoxManual.Controls.Add(this.labelExposureLongest);

            this.groupBoxManual.Controls.Add(this.labelGainHighest);

            this.groupBoxManual.Controls.Add(this.labelGainLowest);

            this.groupBoxManual.Controls.Add(this.trackBarExposure);

            this.groupBoxManual.Controls.Add(this.trackBarGain);

            this.groupBoxManual.Controls.Add(this.labelExposure);

            this.groupBoxManual.Controls.Add(this.labelGain);

            this.groupBoxManual.ForeColor = System.Drawing.SystemColors.ControlText;

            this.groupBoxManual.Location = new System.Drawing.Point(24, 136);

            this.groupBoxManual.Name = "groupBoxManual";

            this.groupBoxManual.Size = new System.Drawing.Size(405, 151);

            this.groupBoxManual.TabIndex = 1;

            this.groupBoxManual.TabStop = false;

            // 

            // labelExposureShortest

            // 

            this.labelExposureShortest.Location = new System.Drawing.Point(98, 124);

            this.labelExposureShortest.Name = "labelExposureShortest";

            this.labelExposureShortest.Size = new System.Drawing.Size(120, 20);

            this.labelExposureShortest.TabIndex = 8;

            this.labelExposureShortest.Text = "label4";

            // 

            // labelExposureLongest

            // 

            this.labelExposureLongest.Location = new System.Drawing.Point(284, 124);

            this.labelExposureLongest.Name = "labelExposureLongest";

            this.labelExposureLongest.Size = new System.Drawing.Size(115, 20);

            this.labelExposureLongest.TabIndex = 7;

            this.labelExposureLongest.Text = "label1";

            this.labelExposureLongest.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 

            // labelGainHighest

            // 

            this.labelGainHighest.Location = new System.Drawing.Point(298, 52);

            this.labelGainHighest.Name = "labelGainHighest";

            this.labelGainHighest.Size = new System.Drawing.Size(101, 20);

            this.labelGainHighest.TabIndex = 6;

            this.labelGainHighest.Text = "label1";

            this.labelGainHighest.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 

            // labelGainLowest

            // 

            this.labelGainLowest.Location = new System.Drawing.Point(99, 52);

            this.labelGainLowest.Name = "labelGainLowest";

            this.labelGainLowest.Size = new System.Drawing.Size(104, 20);

            this.labelGainLowest.TabIndex = 5;

            this.labelGainLowest.Text = "label1";

            // 

            // trackBarExposure

            // 

            this.trackBarExposure.Location = new System.Drawing.Point(90, 88);

            this.trackBarExposure.Name = "trackBarExposure";

            this.trackBarExposure.Size = new System.Drawing.Size(309, 56);

            this.trackBarExposure.TabIndex = 4;

            this.trackBarExposure.TickStyle = System.Windows.Forms.TickStyle.None;

            this.trackBarExposure.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarExposure_KeyUp);

            this.trackBarExposure.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarExposure_MouseUp);

            this.trackBarExposure.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBarExposure_MouseWheel);

            // 

            // trackBarGain

            // 

            this.trackBarGain.Location = new System.Drawing.Point(90, 16);

            this.trackBarGain.Maximum = 19;

            this.trackBarGain.Minimum = 1;

            this.trackBarGain.Name = "trackBarGain";

            this.trackBarGain.Size = new System.Drawing.Size(309, 56);

            this.trackBarGain.TabIndex = 3;

            this.trackBarGain.TickStyle = System.Windows.Forms.TickStyle.None;

            this.trackBarGain.Value = 1;

            this.trackBarGain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarGain_KeyUp);

            this.trackBarGain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarGain_MouseUp);

            this.trackBarGain.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBarGain_MouseWheel);

            // 

            // labelExposure

            // 

            this.labelExposure.Location = new System.Drawing.Point(8, 88);

            this.labelExposure.Name = "labelExposure";

            this.labelExposure.Size = new System.Drawing.Size(100, 23);

            this.labelExposure.TabIndex = 2;

            this.labelExposure.Text = "Exposure:";

            // 

            // labelGain

            // 

            this.labelGain.Location = new System.Drawing.Point(8, 24);

            this.labelGain.Name = "labelGain";

            this.labelGain.Size = new System.Drawing.Size(100, 23);

            this.labelGain.TabIndex = 1;

            this.labelGain.Text = "Gain:";

            // 

            // groupBoxAuto

            // 

            this.groupBoxAuto.Controls.Add(this.labelTargetBrightnessMax);

            this.groupBoxAuto.Controls.Add(this.labelTargetBrightnessMin);

            this.groupBoxAuto.Controls.Add(this.trackBarBrightness);

            this.groupBoxAuto.Controls.Add(this.labelTargetBrightness);

            this.groupBoxAuto.ForeColor = System.Drawing.SystemColors.ControlText;

            this.groupBoxAuto.Location = new System.Drawing.Point(24, 8);

            this.groupBoxAuto.Name = "groupBoxAuto";

            this.groupBoxAuto.Size = new System.Drawing.Size(405, 122);

            this.groupBoxAuto.TabIndex = 0;

            this.groupBoxAuto.TabStop = false;

            // 

            // labelTargetBrightnessMax

            // 

            this.labelTargetBrightnessMax.Location = new System.Drawing.Point(312, 93);

            this.labelTargetBrightnessMax.Name = "labelTargetBrightnessMax";

            this.labelTargetBrightnessMax.Size = new System.Drawing.Size(87, 19);

            this.labelTargetBrightnessMax.TabIndex = 4;

            this.labelTargetBrightnessMax.Text = "label1";

            this.labelTargetBrightnessMax.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 

            // labelTargetBrightnessMin

            // 

            this.labelTargetBrightnessMin.Location = new System.Drawing.Point(30, 93);

            this.labelTargetBrightnessMin.Name = "labelTargetBrightnessMin";

            this.labelTargetBrightnessMin.Size = new System.Drawing.Size(98, 19);

            this.labelTargetBrightnessMin.TabIndex = 3;

            this.labelTargetBrightnessMin.Text = "label1";

            // 

            // trackBarBrightness

            // 

            this.trackBarBrightness.LargeChange = 20;

            this.trackBarBrightness.Location = new System.Drawing.Point(24, 56);

            this.trackBarBrightness.Maximum = 255;

            this.trackBarBrightness.Name = "trackBarBrightness";

            this.trackBarBrightness.Size = new System.Drawing.Size(375, 56);

            this.trackBarBrightness.TabIndex = 2;

            this.trackBarBrightness.TickFrequency = 50;

            this.trackBarBrightness.TickStyle = System.Windows.Forms.TickStyle.None;

            this.trackBarBrightness.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarBrightness_KeyUp);

            this.trackBarBrightness.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarBrightness_MouseUp);

            this.trackBarBrightness.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBarBrightness_MouseWheel);

            // 

            // labelTargetBrightness

            // 

            this.labelTargetBrightness.Location = new System.Drawing.Point(27, 28);

            this.labelTargetBrightness.Name = "labelTargetBrightness";

            this.labelTargetBrightness.Size = new System.Drawing.Size(372, 25);

            this.labelTargetBrightness.TabIndex = 1;

            this.labelTargetBrightness.Text = "Target Brightness";

            // 

            // radioButtonManual

            // 

            this.radioButtonManual.FlatStyle = System.Windows.Forms.FlatStyle.System;

            this.radioButtonManual.Location = new System.Drawing.Point(8, 136);

            this.radioButtonManual.Name = "radioButtonManual";

            this.radioButtonManual.Size = new System.Drawing.Size(16, 24);

            this.radioButtonManual.TabIndex = 0;

            this.radioButtonManual.CheckedChanged += new System.EventHandler(this.radioButtonManual_CheckedChanged_1);

            // 

            // radioButtonAuto

            // 

            this.radioButtonAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;

            this.radioButtonAuto.Location = new System.Drawing.Point(8, 8);

            this.radioButtonAuto.Name = "radioButtonAuto";

            this.radioButtonAuto.Size = new System.Drawing.Size(15, 24);

            this.radioButtonAuto.TabIndex = 0;

            this.radioButtonAuto.CheckedChanged += new System.EventHandler(this.radioButtonAuto_CheckedChanged_1);

            // 

            // CameraControlContainer

            // 

            this.Controls.Add(this.panelBack);

            this.Name = "CameraControlContainer";

            this.Size = new System.Drawing.Size(440, 293);

            this.VisibleChanged += new System.EventHandler(this.CameraControlContainer_VisibleChanged);

            this.panelBack.ResumeLayout(false);

            this.groupBoxManual.ResumeLayout(false);

            this.groupBoxManual.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.trackBarExposure)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).EndInit();

            this.groupBoxAuto.ResumeLayout(false);

            this.groupBoxAuto.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrightness)).EndInit();

            this.ResumeLayout(false);



        }



        #endregion



        #region Helper Functions

        /// <summary>
        /// Returns the four bound parameters in a fixed order: gain, exposure, brightness, auto
        /// regulation. An entry is null when the setup lacked that parameter, so callers must skip
        /// nulls.
        /// </summary>
        public ArrayList GetParameters()

        {

            ArrayList paramList = new ArrayList();

            paramList.Add(gainParameter);

            paramList.Add(exposureParameter);

            paramList.Add(targetBrightnessParameter);

            paramList.Add(autoRegulationParameter);



            return paramList;

        }



        /// <summary>

        /// Initializes this control container

        /// </summary>

        /// <param name="setup">SetupTree object</param>

        public void Init(SetupTree setup, ManagerBase manager)

        {

            // The manager is stored first because SubscribeDependentParams, called at the end of
            // Init, uses it.
            mManager = manager;



            // parameters in "Camera" folder

            bool visibleParamFound = false;



            // get auto regulation

            autoRegulationParameter = (BooleanParameter)setup.ContentDataObjects[autoRegulationPathId];

            // The explicit cast means a parameter of a different type at this path would throw.
            // Only a null result counts as missing.
            if (autoRegulationParameter == null)

            {

                this.radioButtonAuto.Visible = false;

                this.radioButtonManual.Visible = false;



                Debug.print(this, DebugLevel.Important_Msg,

                    "Auto Regulation parameter not present for Setup");

            }

            else

            {

                this.radioButtonAuto.Visible = true;

                this.radioButtonManual.Visible = true;



                // auto regulation true = "Auto", false = "Manual"

                bool autoRegulationState = autoRegulationParameter.Value;

                // Checking one radio button unchecks the other because both share panelBack. The
                // Auto handler writes back only when the value differs, so this sync does not
                // loop.
                if (autoRegulationState)

                    this.radioButtonAuto.Checked = true;

                else

                    this.radioButtonManual.Checked = true;



                // Only auto regulation decides whether the Auto group is shown here. With
                // brightness present but auto regulation missing, the group stays hidden until the
                // shared handler runs.
                visibleParamFound = true;



                // Add an event listener

                this.autoRegulationParameter.ValueChanged += autoRegulationParameter_ValueChanged;

            }



            // get target brightness

            targetBrightnessParameter = (IntegerParameter)setup.ContentDataObjects[targetBrightnessPathId];

            if (targetBrightnessParameter == null)

            {

                this.trackBarBrightness.Visible = false;



                Debug.print(this, DebugLevel.Important_Msg,

                    "Target Brightness parameter not present for Setup");

            }

            else

            {

                this.trackBarBrightness.Visible = true;

                trackBarBrightness.Text = targetBrightnessParameter.ValueString;

                // Maximum and Minimum are copied before Value because a TrackBar rejects a Value
                // outside its current range. The designer range of 0 to 255 is only a default.
                this.trackBarBrightness.Maximum = targetBrightnessParameter.Max;

                this.trackBarBrightness.Minimum = targetBrightnessParameter.Min;

                this.trackBarBrightness.Value = targetBrightnessParameter.Value;



                // These labels show the parameter's numeric limits. For example, Min 0 and Max 255
                // show "0" and "255" under the slider ends.
                labelTargetBrightnessMin.Text = targetBrightnessParameter.Min.ToString();

                labelTargetBrightnessMax.Text = targetBrightnessParameter.Max.ToString();



                // Add an event listener

                this.targetBrightnessParameter.ValueChanged += targetBrightnessParameter_ValueChanged;

            }



            // set auto setting pane visibility

            if (visibleParamFound)

                this.groupBoxAuto.Visible = true;

            else

                this.groupBoxAuto.Visible = false;



            // manual settings pane

            visibleParamFound = false;



            // Exposure is an enumeration, so the track bar moves over item indexes rather than
            // physical values.
            exposureParameter = (EnumerationParameter)setup.ContentDataObjects[exposurePathId];

            if (exposureParameter == null)

            {

                exposureVisible = false;

                this.trackBarExposure.Visible = false;

                this.labelExposure.Visible = false;



                Debug.print(this, DebugLevel.Important_Msg,

                    "Exposure parameter not present for Setup");

            }

            else

            {

                exposureVisible = true;

                this.trackBarExposure.Visible = true;

                this.labelExposure.Visible = true;



                this.trackBarExposure.Minimum = 0;

                // With, for example, 5 items the range becomes 0 to 4. With no items the previous
                // Maximum is kept.
                if (exposureParameter.Items2Val.Count > 0)

                    this.trackBarExposure.Maximum = exposureParameter.Items2Val.Count - 1;

                // The parameter's Value is used directly as a track bar position, so it must lie
                // between 0 and the item count minus one.
                this.trackBarExposure.Value = exposureParameter.Value;



                visibleParamFound = true;



                // Add an event listener

                this.exposureParameter.ValueChanged += exposureParameter_ValueChanged;

            }



            // Gain replaces the designer's 1 to 19 range with the parameter's own Min and Max
            // before the value is set.
            gainParameter = (IntegerParameter)setup.ContentDataObjects[gainPathId];

            if (gainParameter == null)

            {

                gainVisible = false;

                this.trackBarGain.Visible = false;

                this.labelGain.Visible = false;



                Debug.print(this, DebugLevel.Important_Msg,

                    "Setup missing gain parameter");

            }

            else

            {

                gainVisible = true;

                this.trackBarGain.Visible = true;

                this.labelGain.Visible = true;



                // Either exposure or gain alone is enough to show the Manual group.
                visibleParamFound = true;

                trackBarGain.Minimum = gainParameter.Min;

                trackBarGain.Maximum = gainParameter.Max;

                trackBarGain.Value = gainParameter.Value;



                // Add an event listener

                this.gainParameter.ValueChanged += gainParameter_ValueChanged;

            }



            // set manual setting pane visibility

            if (visibleParamFound)

                this.groupBoxManual.Visible = true;

            else

                this.groupBoxManual.Visible = false;



            // Runs after all four fields are assigned, because it builds its work list from
            // GetParameters.
            SubscribeDependentParams();

        }



        /// <summary>
        /// For each bound parameter, asks the manager which parameters its Show and State
        /// expressions depend on, then subscribes the shared visibility handler to each of them.
        /// The final direct call applies the current visibility once, but that call does nothing
        /// while the control is hidden.
        /// </summary>
        private void SubscribeDependentParams()

        {

            ArrayList paramList = GetParameters();



            foreach (ContentParameter param in paramList)

            {

                if (param != null)

                {

                    ContentParameterCollection dependencies = new ContentParameterCollection();



                    // Both calls add into the same collection, so dependencies of visibility and
                    // of enabled state are gathered together.
                    mManager.ExpressionDependsOn(param.Show, param, dependencies);

                    mManager.ExpressionDependsOn(param.State, param, dependencies);



                    ContentParameter[] dependencyArray = dependencies.ToArray();

                    foreach (ContentParameter paramToSubscribe in dependencyArray)

                    {

                        if (paramToSubscribe != null)

                        {

                            paramToSubscribe.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);                            

                        }

                    }

                }

            }

            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));

        }



        /// <summary>

        /// Uninitializes the control.

        /// </summary>

        public void UnInit(SetupTree setup, ManagerBase manager)

        {

            // Each unsubscribe is guarded because a parameter missing from the setup was never
            // subscribed.
            if (autoRegulationParameter != null)

                this.autoRegulationParameter.ValueChanged -=

                    new ParameterValueChangedHandler(this.autoRegulationParameter_ValueChanged);

            

            if (targetBrightnessParameter != null)

                this.targetBrightnessParameter.ValueChanged -=

                    new ParameterValueChangedHandler(this.targetBrightnessParameter_ValueChanged);

            

            if (exposureParameter != null)

                this.exposureParameter.ValueChanged -=

                    new ParameterValueChangedHandler(this.exposureParameter_ValueChanged);



            if (gainParameter != null) 

                this.gainParameter.ValueChanged -=

                    new ParameterValueChangedHandler(this.gainParameter_ValueChanged);



            // Dependency handlers are removed last, using the same manager and parameter fields
            // that Init set.
            UnSubscribeDependentParams();

        }



        /// <summary>
        /// Mirrors SubscribeDependentParams. It rebuilds the dependency list in the same way and
        /// removes the shared handler from each dependency, so the expressions must resolve to the
        /// same parameters as at Init time.
        /// </summary>
        private void UnSubscribeDependentParams()

        {

            ArrayList paramList = GetParameters();



            foreach (ContentParameter param in paramList)

            {

                if (param != null)

                {



                    ContentParameterCollection dependencies = new ContentParameterCollection();

    

                    mManager.ExpressionDependsOn(param.Show, param, dependencies);

                    mManager.ExpressionDependsOn(param.State, param, dependencies);



                    ContentParameter[] dependencyArray = dependencies.ToArray();

                    foreach (ContentParameter paramToSubscribe in dependencyArray)

                    {

                        if (paramToSubscribe != null)

                        {

                            paramToSubscribe.ValueChanged -=

                                    new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);

                        }

                    }

                }

            }

        }

        #endregion



        #region Parameter Event Handlers

        /// <summary>

        /// Reflects autoRegulationParameter changes in UI

        /// </summary>

        private void autoRegulationParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)

        {

            // Updates are skipped while hidden. CameraControlContainer_VisibleChanged resyncs the
            // radio buttons when the pane is shown again.
            if (!this.Visible)

                return;



            // auto regulation true = "Auto", false = "Manual"

            bool autoRegulationState = autoRegulationParameter.Value;



            if (autoRegulationState)

                this.radioButtonAuto.Checked = true;

            else

                this.radioButtonManual.Checked = true;

        }



        /// <summary>
        /// Moves the exposure track bar to the new item index. The index must be within the range
        /// set in Init.
        /// </summary>
        private void exposureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)

        {

            this.trackBarExposure.Value = exposureParameter.Value;

        }



        private void gainParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)

        {

            // The value string is stored in the track bar's Text before Value is moved to the
            // parameter's new number.
            trackBarGain.Text = gainParameter.ValueString;

            trackBarGain.Value = gainParameter.Value;

        }



        private void targetBrightnessParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)

        {

            trackBarBrightness.Text = targetBrightnessParameter.ValueString;

            trackBarBrightness.Value = targetBrightnessParameter.Value;

        }

        #endregion



        #region UI Event Handlers

        /// <summary>

        /// Changes this.autoRegulationParameter according to changes in UI

        /// (Note: UI Event Handler)

        /// </summary>        

        private void radioButtonAuto_CheckedChanged_1(object sender, System.EventArgs e)

        {

            // Subscriptions managed internally

            if (this.autoRegulationParameter.Value != this.radioButtonAuto.Checked)

                this.autoRegulationParameter.Value = this.radioButtonAuto.Checked;

        }



        /// <summary>

        /// Returns the manual exposure value to the camera when manual mode is selected

        /// (Note: UI Event Handler)

        /// </summary>        

        private void radioButtonManual_CheckedChanged_1(object sender, System.EventArgs e)

        {

            // Subscriptions managed internally

            if (radioButtonManual.Checked)

            {

                // explicitly returns the manual exposure value to the camera.

                // Same as pressing 'next' for an exposure parameter.

                if (exposureParameter != null)

                {

                    // Entering Manual mode asks the manager for a worker tied to the exposure path
                    // and starts it. Nothing is sent when the setup has no exposure parameter.
                    this.mManager.GetGetOneWorker(

                        exposureParameter.ParameterPathIdentifier).StartWorker();

                }

            }

        }



        /// <summary>
        /// Commits the slider position to the parameter only when the mouse is released, not on
        /// every intermediate move while dragging.
        /// </summary>
        private void trackBarBrightness_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)

        {

            targetBrightnessParameter.Value = trackBarBrightness.Value;

        }

        private void trackBarBrightness_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)

        {

            // Queued with BeginInvoke like the exposure wheel handler, so the value is read after
            // the wheel has moved the slider.
            this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarBrightness_MouseUp), sender, e);

        }



        /// <summary>
        /// Handles arrow and page keys. The value is written when the key is released.
        /// </summary>
        private void trackBarBrightness_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)

        {

            targetBrightnessParameter.Value = trackBarBrightness.Value;

        }



        /// <summary>
        /// Writes the gain track bar position straight into gainParameter.Value. Its range was
        /// copied from the parameter in Init.
        /// </summary>
        private void trackBarGain_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)

        {

            gainParameter.Value = trackBarGain.Value;

        }

        private void trackBarGain_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)

        {

            // The commit is deferred through the message queue so it reads the slider after the
            // wheel step.
            this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarGain_MouseUp), sender, e);

        }



        private void trackBarGain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)

        {

            gainParameter.Value = trackBarGain.Value;

        }



        /// <summary>
        /// Writes the selected item index, not a physical exposure value, back to the enumeration
        /// parameter.
        /// </summary>
        private void trackBarExposure_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)

        {

            exposureParameter.Value = this.trackBarExposure.Value;

        }

        private void trackBarExposure_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)

        {

            // The TrackBar raises MouseWheel before it moves, so the commit is queued until
            // the new value is set.

            this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarExposure_MouseUp), sender, e);

        }



        /// <summary>
        /// A keyboard step commits the index on key release, in the same way as a mouse release.
        /// </summary>
        private void trackBarExposure_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)

        {

            exposureParameter.Value = this.trackBarExposure.Value;

        }



        /// <summary>
        /// Shared handler for every dependency change. It re-evaluates each present parameter's
        /// Show expression into visibility and its State expression into enabled state through the
        /// manager.
        /// </summary>
        private void paramToSubscribe_ValueChanged(System.Object sender,

            ParameterValueChangedEventArgs e)

        {

            // Nothing is evaluated while hidden. CameraControlContainer_VisibleChanged calls this
            // handler again when the pane is shown.
            if (!this.Visible)

                return;



            if (autoRegulationParameter != null)

            {

                // Both radio buttons always share the same visibility and enabled state, taken
                // from the auto regulation parameter's expressions.
                radioButtonManual.Visible = radioButtonAuto.Visible =

                    this.mManager.EvaluateExpression(autoRegulationParameter.Show,

                    autoRegulationParameter);



                radioButtonManual.Enabled = radioButtonAuto.Enabled =

                    this.mManager.EvaluateExpression(autoRegulationParameter.State,

                    autoRegulationParameter);

            }

            if (targetBrightnessParameter != null)

            {

                // Here the brightness parameter's expressions, not auto regulation's, decide
                // whether the whole Auto group is shown and enabled.
                groupBoxAuto.Visible =

                    this.mManager.EvaluateExpression(targetBrightnessParameter.Show,

                    targetBrightnessParameter);



                groupBoxAuto.Enabled =

                    this.mManager.EvaluateExpression(targetBrightnessParameter.State,

                    targetBrightnessParameter);



            }



            //revaluate gain and exposure params

            //group Manual is visible if either of them evaluate to true

            bool gainState = false;

            bool exposureState = false;

            // For a parameter missing from the setup, its cached visibility keeps the false value
            // set in Init and its state stays false.
            if (gainParameter != null)

            {

                gainVisible = this.mManager.EvaluateExpression(gainParameter.Show, gainParameter);

                gainState = this.mManager.EvaluateExpression(gainParameter.State, gainParameter);

            }



            if (exposureParameter != null)

            {

                exposureVisible = this.mManager.EvaluateExpression(exposureParameter.Show,

                    exposureParameter);

                exposureState = this.mManager.EvaluateExpression(exposureParameter.State,

                    exposureParameter);

            }



            // The group is shown if either parameter is visible. For example, a hidden gain and a
            // visible exposure still show the group.
            groupBoxManual.Visible = (gainVisible || exposureVisible);

            // Equivalent to gainState OR exposureState: the group is enabled when either
            // parameter's State expression is true.
            groupBoxManual.Enabled = gainState ? true : exposureState;

        }



        #endregion



        /// <summary>
        /// Runs on both show and hide. Only showing does work, catching up on the parameter and
        /// dependency events skipped while hidden.
        /// </summary>
        private void CameraControlContainer_VisibleChanged(object sender, EventArgs e)

        {

            // set correct state

            if (Visible && autoRegulationParameter != null)

            {

                // Reapplies the current auto regulation value to the radio buttons. This also
                // triggers their CheckedChanged handlers, and for Manual that starts the exposure
                // worker.
                bool autoRegulationState = autoRegulationParameter.Value;

                if (autoRegulationState)

                    this.radioButtonAuto.Checked = true;

                else

                    this.radioButtonManual.Checked = true;



            }

            if (Visible)
            {
                // Visibility rules are refreshed whenever the control is shown.
                paramToSubscribe_ValueChanged(this,

                    new ParameterValueChangedEventArgs(false));

            }

        }

    }

}
