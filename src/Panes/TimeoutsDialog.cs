using System;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// System settings page for the reader's timeouts: how long one trigger keeps reading before
    /// it gives a no-read, and how long the reader stays on while idle. A timeout the reader lacks
    /// is hidden, the group when it lacks both; Show and State decide the rest.
    /// </summary>
    public class TimeoutsDialog : PaneDialogBase
    {
        private Panel panelBack;
        private GroupBox groupBoxTimeouts;
        private Label labelTriggerTimeout;
        private NumericUpDown numericUpDownTriggerTimeout;
        private Label labelIdleTimeout;
        private NumericUpDown numericUpDownIdleTimeout;
        private ManagerBase mManager;
        private string[] mPathIds = { "/Communication/Interfaces/Input/Trigger timeout [ms]", "/Communication/Interfaces/Input/Idle timeout [s]" };
        private IntegerParameter[] mParameters = new IntegerParameter[2];
        private Label[] mLabels;
        private NumericUpDown[] mValues;

        public TimeoutsDialog()
        {
            InitializeComponent();
            mLabels = new Label[] { labelTriggerTimeout, labelIdleTimeout };
            mValues = new NumericUpDown[] { numericUpDownTriggerTimeout, numericUpDownIdleTimeout };
            SetLanguage();
        }

        public override void SetLanguage()
        {
            Text = TitleText = groupBoxTimeouts.Text = UIResources.GetString("TimeoutsDialogName");
            Name = UIResources.GetString("TimeoutsDialogNameEnglish");
            labelTriggerTimeout.Text = UIResources.GetString("lblTriggerTimeout");
            labelIdleTimeout.Text = UIResources.GetString("lblIdleTimeout");
        }

        private void InitializeComponent()
        {
            this.panelBack = new System.Windows.Forms.Panel();
            this.groupBoxTimeouts = new System.Windows.Forms.GroupBox();
            this.labelTriggerTimeout = new System.Windows.Forms.Label();
            this.numericUpDownTriggerTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelIdleTimeout = new System.Windows.Forms.Label();
            this.numericUpDownIdleTimeout = new System.Windows.Forms.NumericUpDown();
            this.panelBack.SuspendLayout();
            this.groupBoxTimeouts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggerTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIdleTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.groupBoxTimeouts);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(464, 149);
            this.panelBack.TabIndex = 2;
            // 
            // groupBoxTimeouts
            // 
            this.groupBoxTimeouts.Controls.Add(this.labelTriggerTimeout);
            this.groupBoxTimeouts.Controls.Add(this.numericUpDownTriggerTimeout);
            this.groupBoxTimeouts.Controls.Add(this.labelIdleTimeout);
            this.groupBoxTimeouts.Controls.Add(this.numericUpDownIdleTimeout);
            this.groupBoxTimeouts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxTimeouts.Location = new System.Drawing.Point(0, 24);
            this.groupBoxTimeouts.Name = "groupBoxTimeouts";
            this.groupBoxTimeouts.Size = new System.Drawing.Size(464, 96);
            this.groupBoxTimeouts.TabIndex = 0;
            this.groupBoxTimeouts.TabStop = false;
            // 
            // labelTriggerTimeout
            // 
            this.labelTriggerTimeout.Location = new System.Drawing.Point(16, 32);
            this.labelTriggerTimeout.Name = "labelTriggerTimeout";
            this.labelTriggerTimeout.Size = new System.Drawing.Size(208, 23);
            this.labelTriggerTimeout.TabIndex = 0;
            // 
            // numericUpDownTriggerTimeout
            // 
            this.numericUpDownTriggerTimeout.Location = new System.Drawing.Point(232, 30);
            this.numericUpDownTriggerTimeout.Name = "numericUpDownTriggerTimeout";
            this.numericUpDownTriggerTimeout.Size = new System.Drawing.Size(96, 22);
            this.numericUpDownTriggerTimeout.TabIndex = 1;
            this.numericUpDownTriggerTimeout.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // labelIdleTimeout
            // 
            this.labelIdleTimeout.Location = new System.Drawing.Point(16, 64);
            this.labelIdleTimeout.Name = "labelIdleTimeout";
            this.labelIdleTimeout.Size = new System.Drawing.Size(208, 23);
            this.labelIdleTimeout.TabIndex = 2;
            // 
            // numericUpDownIdleTimeout
            // 
            this.numericUpDownIdleTimeout.Location = new System.Drawing.Point(232, 62);
            this.numericUpDownIdleTimeout.Name = "numericUpDownIdleTimeout";
            this.numericUpDownIdleTimeout.Size = new System.Drawing.Size(96, 22);
            this.numericUpDownIdleTimeout.TabIndex = 3;
            this.numericUpDownIdleTimeout.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // TimeoutsDialog
            // 
            this.Controls.Add(this.panelBack);
            this.Name = "TimeoutsDialog";
            this.Size = new System.Drawing.Size(464, 181);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.groupBoxTimeouts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggerTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIdleTimeout)).EndInit();
            this.ResumeLayout(false);
        }

        public void Init()
        {
            mContentParameters.Clear();
            for (int i = 0; i < mParameters.Length; i++)
            {
                // The parameter is stored only after its control holds its range and value, so
                // the control's ValueChanged writes nothing back while it is being set.
                mParameters[i] = null;
                IntegerParameter p = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[mPathIds[i]];
                mContentParameters.Add(p);
                mLabels[i].Visible = mValues[i].Visible = p != null;
                if (p == null)
                    continue;
                mValues[i].Minimum = p.Min;
                mValues[i].Maximum = p.Max;
                mValues[i].Increment = p.Step;
                mValues[i].Value = p.Value;
                mParameters[i] = p;
                p.ValueChanged += new ParameterValueChangedHandler(parameter_ValueChanged);
            }
            groupBoxTimeouts.Visible = Active;
            SubscribeDependentParams(true);
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        public void UnInit()
        {
            foreach (IntegerParameter p in mParameters)
            {
                if (p != null)
                    p.ValueChanged -= new ParameterValueChangedHandler(parameter_ValueChanged);
            }
            SubscribeDependentParams(false);
        }

        /// <summary>
        /// Listens (or stops listening) to the parameters that the Show and State expressions of
        /// the timeouts name.
        /// </summary>
        private void SubscribeDependentParams(bool subscribe)
        {
            foreach (ContentParameter p in mContentParameters)
            {
                if (p == null)
                    continue;
                ContentParameterCollection dependentParams = new ContentParameterCollection();
                mManager.ExpressionDependsOn(p.Show, p, dependentParams);
                mManager.ExpressionDependsOn(p.State, p, dependentParams);
                foreach (ContentParameter param in dependentParams.ToArray())
                {
                    if (subscribe)
                        param.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                    else
                        param.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                }
            }
        }

        public override ManagerBase Manager
        {
            get { return mManager; }
            set
            {
                if (value != null)
                {
                    mManager = value;
                    if (mManager.SetupContainer != null)
                        Init();
                }
                else if (mManager != null)
                {
                    UnInit();
                }
            }
        }

        private void parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            int i = Array.IndexOf(mParameters, sender);
            mValues[i].Value = mParameters[i].Value;
        }

        /// <summary>
        /// The box keeps a typed value within the parameter's range, so the reader gets no value
        /// it would refuse.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int i = Array.IndexOf(mValues, sender);
            if (mParameters[i] != null)
                mParameters[i].Value = (int)mValues[i].Value;
        }

        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            for (int i = 0; i < mParameters.Length; i++)
            {
                if (mParameters[i] == null)
                    continue;
                mLabels[i].Visible = mValues[i].Visible = mManager.EvaluateExpression(mParameters[i].Show, mParameters[i]);
                mLabels[i].Enabled = mValues[i].Enabled = mManager.EvaluateExpression(mParameters[i].State, mParameters[i]);
            }
        }
    }
}
