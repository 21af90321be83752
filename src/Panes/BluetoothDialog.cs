/*
 * Binds two settings from the manager's main setup tree to this pane: a boolean offline-buffering
 * flag to a check box, and an integer inter-message delay to a slider and a text box. Assigning a
 * manager that has a setup container runs Init. Init looks both parameters up by path, hides the
 * panel of any that is missing, fills the controls, and subscribes to ValueChanged so that changes
 * to the parameters reach the controls. Edits flow back as well: the check box writes on every
 * change, while the slider and text box write only on release, a wheel step, Enter or leaving the
 * box. While the pane is visible, the Show and State expressions are re-evaluated whenever a
 * parameter they depend on changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary description for BluetoothDialog.
	/// </summary>
	public class BluetoothDialog : Cognex.GalnoRia.DataMan.UI.Panes.PaneDialogBase
	{
        /// <summary>
        /// Holds null when the setup tree yields no entry at its path; the panel is then hidden and
        /// no ValueChanged handler is attached.
        /// </summary>
        private BooleanParameter offlineBufferingParameter;
        /// <summary>
        /// Holds null when the setup tree yields no entry at its path; the message delay panel is
        /// then hidden.
        /// </summary>
        private IntegerParameter interMessageDelayParameter;

        /// <summary>
        /// These keys index ContentDataObjects of the main setup tree and are looked up exactly as
        /// written.
        /// </summary>
        const string offlineBufferingPathId = "/Communication/Interfaces/Bluetooth/Offline buffering";
        const string interMessageDelayPathID = "/Communication/Interfaces/Bluetooth/Inter-message delay";

        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Panel panelOfflineBuffering;
        private System.Windows.Forms.GroupBox groupBoxOfflineBuffering;
        private System.Windows.Forms.CheckBox checkBoxOfflineBuffering;
        private System.Windows.Forms.Label labelMessageDelay;
        private System.Windows.Forms.TextBox textBoxMessageDelay;
        private System.Windows.Forms.TrackBar trackBarMessageDelay;
        private System.Windows.Forms.Panel panelMessageDelay;
        private System.Windows.Forms.Label labelMessageDelayMax;
        private System.Windows.Forms.Label labelMessageDelayMin;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Panel panelBack;
        /// <summary>
        /// Assigned only through the Manager property; it supplies the setup tree and evaluates the
        /// Show and State expressions.
        /// </summary>
        private ManagerBase mManager;
       
        public BluetoothDialog()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // The title label and the control Text share one localized string, while Name takes a
            // separate resource key.
            this.Text = this.TitleText = UIResources.GetString("BluetoothDialogName");
            this.Name = UIResources.GetString("BluetoothDialogNameEnglish");
        }

        /// <summary>
        /// Re-applies the localized strings; the slider's min and max labels are left alone because
        /// Init fills them from the parameter.
        /// </summary>
        public override void SetLanguage()
        {
            this.Text = this.TitleText = UIResources.GetString("BluetoothDialogName");
            this.Name = UIResources.GetString("BluetoothDialogNameEnglish");
            this.groupBoxOfflineBuffering.Text = UIResources.GetString("gbOfflineBuffering");
            this.checkBoxOfflineBuffering.Text = UIResources.GetString("cbOfflineBuffering");
            this.labelMessageDelay.Text = UIResources.GetString("lblMessageDelay");
        }

		/// <summary> 
		/// Clean up any resources being used.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BluetoothDialog));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelMessageDelay = new System.Windows.Forms.Panel();
            this.trackBarMessageDelay = new System.Windows.Forms.TrackBar();
            this.labelMessageDelay = new System.Windows.Forms.Label();
            this.textBoxMessageDelay = new System.Windows.Forms.TextBox();
            this.panelOfflineBuffering = new System.Windows.Forms.Panel();
            this.groupBoxOfflineBuffering = new System.Windows.Forms.GroupBox();
            this.checkBoxOfflineBuffering = new System.Windows.Forms.CheckBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.labelMessageDelayMin = new System.Windows.Forms.Label();
            this.labelMessageDelayMax = new System.Windows.Forms.Label();
            this.panelBack.SuspendLayout();
            this.panelMessageDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMessageDelay)).BeginInit();
            this.panelOfflineBuffering.SuspendLayout();
            this.groupBoxOfflineBuffering.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelMessageDelay);
            this.panelBack.Controls.Add(this.panelOfflineBuffering);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(458, 207);
            this.panelBack.TabIndex = 4;
            this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            // 
            // panelMessageDelay
            // 
            this.panelMessageDelay.Controls.Add(this.labelMessageDelayMax);
            this.panelMessageDelay.Controls.Add(this.labelMessageDelayMin);
            this.panelMessageDelay.Controls.Add(this.trackBarMessageDelay);
            this.panelMessageDelay.Controls.Add(this.labelMessageDelay);
            this.panelMessageDelay.Controls.Add(this.textBoxMessageDelay);
            this.panelMessageDelay.Location = new System.Drawing.Point(4, 94);
            this.panelMessageDelay.Name = "panelMessageDelay";
            this.panelMessageDelay.Size = new System.Drawing.Size(451, 110);
            this.panelMessageDelay.TabIndex = 4;
            // 
            // trackBarMessageDelay
            // 
            this.trackBarMessageDelay.LargeChange = 100;
            this.trackBarMessageDelay.Location = new System.Drawing.Point(12, 48);
            this.trackBarMessageDelay.Maximum = 1000;
            this.trackBarMessageDelay.Minimum = 1;
            this.trackBarMessageDelay.Name = "trackBarMessageDelay";
            this.trackBarMessageDelay.Size = new System.Drawing.Size(356, 50);
            this.trackBarMessageDelay.TabIndex = 2;
            this.trackBarMessageDelay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarMessageDelay.Value = 1;
            this.trackBarMessageDelay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarMessageDelay_KeyUp);
            this.trackBarMessageDelay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarMessageDelay_MouseUp);
            this.trackBarMessageDelay.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBarMessageDelay_MouseWheel);
            // 
            // labelMessageDelay
            // 
            this.labelMessageDelay.AutoSize = true;
            this.labelMessageDelay.Location = new System.Drawing.Point(9, 22);
            this.labelMessageDelay.Name = "labelMessageDelay";
            this.labelMessageDelay.Size = new System.Drawing.Size(35, 13);
            this.labelMessageDelay.TabIndex = 1;
            this.labelMessageDelay.Text = "label1";
            // 
            // textBoxMessageDelay
            // 
            this.textBoxMessageDelay.Location = new System.Drawing.Point(374, 48);
            this.textBoxMessageDelay.Name = "textBoxMessageDelay";
            this.textBoxMessageDelay.Size = new System.Drawing.Size(59, 20);
            this.textBoxMessageDelay.TabIndex = 3;
            this.textBoxMessageDelay.Leave += new System.EventHandler(this.textBoxMessageDelay_Leave);
            this.textBoxMessageDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxMessageDelay_KeyDown);
            // 
            // panelOfflineBuffering
            // 
            this.panelOfflineBuffering.Controls.Add(this.groupBoxOfflineBuffering);
            this.panelOfflineBuffering.Location = new System.Drawing.Point(0, 24);
            this.panelOfflineBuffering.Name = "panelOfflineBuffering";
            this.panelOfflineBuffering.Size = new System.Drawing.Size(464, 64);
            this.panelOfflineBuffering.TabIndex = 0;
            // 
            // groupBoxOfflineBuffering
            // 
            this.groupBoxOfflineBuffering.Controls.Add(this.checkBoxOfflineBuffering);
            this.groupBoxOfflineBuffering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxOfflineBuffering.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxOfflineBuffering.Location = new System.Drawing.Point(0, 0);
            this.groupBoxOfflineBuffering.Name = "groupBoxOfflineBuffering";
            this.groupBoxOfflineBuffering.Size = new System.Drawing.Size(464, 64);
            this.groupBoxOfflineBuffering.TabIndex = 2;
            this.groupBoxOfflineBuffering.TabStop = false;
            this.groupBoxOfflineBuffering.Text = "Offline Buffering";
            // 
            // checkBoxOfflineBuffering
            // 
            this.checkBoxOfflineBuffering.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpProvider1.SetHelpString(this.checkBoxOfflineBuffering, "This is just a dummy text");
            this.checkBoxOfflineBuffering.Location = new System.Drawing.Point(16, 24);
            this.checkBoxOfflineBuffering.Name = "checkBoxOfflineBuffering";
            this.helpProvider1.SetShowHelp(this.checkBoxOfflineBuffering, true);
            this.checkBoxOfflineBuffering.Size = new System.Drawing.Size(136, 24);
            this.checkBoxOfflineBuffering.TabIndex = 1;
            this.checkBoxOfflineBuffering.Text = "Enabled";
            this.checkBoxOfflineBuffering.CheckedChanged += new System.EventHandler(this.checkBoxOfflineBuffering_CheckedChanged);
            // 
            // labelMessageDelayMin
            // 
            this.labelMessageDelayMin.AutoSize = true;
            this.labelMessageDelayMin.Location = new System.Drawing.Point(9, 85);
            this.labelMessageDelayMin.Name = "labelMessageDelayMin";
            this.labelMessageDelayMin.Size = new System.Drawing.Size(13, 13);
            this.labelMessageDelayMin.TabIndex = 4;
            this.labelMessageDelayMin.Text = "1";
            // 
            // labelMessageDelayMax
            // 
            this.labelMessageDelayMax.AutoSize = true;
            this.labelMessageDelayMax.Location = new System.Drawing.Point(333, 85);
            this.labelMessageDelayMax.Name = "labelMessageDelayMax";
            this.labelMessageDelayMax.Size = new System.Drawing.Size(31, 13);
            this.labelMessageDelayMax.TabIndex = 5;
            this.labelMessageDelayMax.Text = "1000";
            // 
            // BluetoothDialog
            // 
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "BluetoothDialog";
            this.Size = new System.Drawing.Size(458, 239);
            this.VisibleChanged += new System.EventHandler(this.BluetoothDialog_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelMessageDelay.ResumeLayout(false);
            this.panelMessageDelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMessageDelay)).EndInit();
            this.panelOfflineBuffering.ResumeLayout(false);
            this.groupBoxOfflineBuffering.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion

        /// <summary>
        /// Requires mManager and its SetupContainer to be non-null, which the Manager setter checks
        /// before calling this; the list is cleared first so that a repeated call does not add
        /// duplicate entries.
        /// </summary>
        public void Init()
        {
            this.mContentParameters.Clear();
            // A direct cast, so a non-null entry of another type throws InvalidCastException; a
            // null result is treated as not present.
            this.offlineBufferingParameter = (BooleanParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[offlineBufferingPathId];
            // Added even when null, so the list holds two entries after Init; every consumer skips
            // nulls, and Active reports true only if at least one entry is non-null.
            this.mContentParameters.Add(this.offlineBufferingParameter);
            if (this.offlineBufferingParameter == null)
            {
                this.panelOfflineBuffering.Visible = false;
                Debug.print(this, 2, "offlineBufferingParameter not present for Setup");
            }
            else
            {
                this.panelOfflineBuffering.Visible = true;
                // If this changes Checked, CheckedChanged fires and writes the same value back to
                // the parameter before the ValueChanged handler is attached.
                this.checkBoxOfflineBuffering.Checked = this.offlineBufferingParameter.Value;
                this.offlineBufferingParameter.ValueChanged += new ParameterValueChangedHandler(offlineBufferingParameter_ValueChanged);
            }

            //interMessageDelayParameter
            this.interMessageDelayParameter = (IntegerParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[interMessageDelayPathID];
            this.mContentParameters.Add(this.interMessageDelayParameter);
            if (this.interMessageDelayParameter == null)
            {
                this.panelMessageDelay.Visible = false;
                Debug.print(this, 2, "Inter-message delay is not present for Setup");
            }
            else
            {
                this.panelMessageDelay.Visible = true;
                // The slider accepts only values from 1 to 1000. A parameter value outside that
                // range is clamped to the slider's limits.
                this.trackBarMessageDelay.Value = Math.Max(this.trackBarMessageDelay.Minimum, Math.Min(this.trackBarMessageDelay.Maximum, interMessageDelayParameter.Value));
                // The box shows the unclamped value, so a parameter value of 1500 reads 1500 here
                // while the slider sits at 1000.
                this.textBoxMessageDelay.Text = interMessageDelayParameter.Value.ToString();
                // The min and max labels show the parameter's own limits, which can differ from
                // the slider's fixed range of 1 to 1000.
                this.labelMessageDelayMin.Text = interMessageDelayParameter.Min.ToString();
                this.labelMessageDelayMax.Text = interMessageDelayParameter.Max.ToString();

                this.interMessageDelayParameter.ValueChanged += new ParameterValueChangedHandler(messageDelayParameter_ValueChanged);
            }

            // Must run after both parameters are in mContentParameters, because it walks that list
            // to find their dependencies.
            this.SubscribeDependentParams();
        }

        /// <summary>
        /// Removing a new delegate instance works because delegates compare equal by target and
        /// method.
        /// </summary>
        public void UnInit()
        {
            if (this.offlineBufferingParameter != null)
            {
                this.offlineBufferingParameter.ValueChanged -= new ParameterValueChangedHandler(offlineBufferingParameter_ValueChanged);
            }
            if (this.interMessageDelayParameter != null)
            {
                this.interMessageDelayParameter.ValueChanged -= new ParameterValueChangedHandler(messageDelayParameter_ValueChanged);
            }
            this.UnSubscribeDependentParams();
        }

        /// <summary>
        /// For each non-null content parameter, collects the parameters named in its Show and State
        /// expressions into one collection and hooks paramToSubscribe_ValueChanged to each of them.
        /// </summary>
        private void SubscribeDependentParams()
        {
            foreach (ContentParameter param in this.mContentParameters)
            {
                if (param != null)
                {
                    ContentParameterCollection paramCollToSubscribe = new ContentParameterCollection();
                    this.mManager.ExpressionDependsOn(param.Show, param, paramCollToSubscribe);
                    this.mManager.ExpressionDependsOn(param.State, param, paramCollToSubscribe);
                    foreach (ContentParameter paramToSubscribe in paramCollToSubscribe.ToArray())
                    {
                        if (paramToSubscribe != null)
                        {
                            paramToSubscribe.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
            // Applies the current visibility and enabled state once, so the pane is correct before
            // any dependency changes.
            this.paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Builds the dependency collections the same way SubscribeDependentParams does, so each
        /// handler added there is removed here; nothing is re-evaluated.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            foreach (ContentParameter param in this.mContentParameters)
            {
                if (param != null)
                {
                    ContentParameterCollection paramCollToSubscribe = new ContentParameterCollection();
                    this.mManager.ExpressionDependsOn(param.Show, param, paramCollToSubscribe);
                    this.mManager.ExpressionDependsOn(param.State, param, paramCollToSubscribe);
                    foreach (ContentParameter paramToSubscribe in paramCollToSubscribe.ToArray())
                    {
                        if (paramToSubscribe != null)
                        {
                            paramToSubscribe.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

        private void panelBack_Layout(object sender, LayoutEventArgs e)
        {
           
        }



        /// <summary>
        /// A non-null value is stored, and Init runs only if it has a SetupContainer; null runs
        /// UnInit when a manager was set, and mManager keeps its old reference.
        /// </summary>
        public override ManagerBase Manager
        {
            get
            {
                return this.mManager;
            }
            set
            {
                if (value != null)
                {
                    this.mManager = value;
                    if (this.mManager.SetupContainer != null)
                    {
                        this.Init();
                    }
                }
                else if (this.mManager != null)
                {
                    this.UnInit();
                }
            }
        }


		/// <summary>
		/// Returns without work while hidden; BluetoothDialog_VisibleChanged calls this again when
		/// the pane is shown, so the state catches up then.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (!this.Visible)
            {
				return;
            }

            if (offlineBufferingParameter != null)
            {
                // Only the offline-buffering panel is driven here: its Show expression sets
                // Visible and its State expression sets Enabled, while the message delay panel
                // keeps the visibility Init gave it.
                this.panelOfflineBuffering.Visible = this.mManager.EvaluateExpression(offlineBufferingParameter.Show, offlineBufferingParameter);
                this.panelOfflineBuffering.Enabled = this.mManager.EvaluateExpression(offlineBufferingParameter.State, offlineBufferingParameter);
            }
            
        }

        /// <summary>
        /// On becoming visible, reloads the check box from the parameter and re-evaluates the
        /// expressions that this method skipped while hidden.
        /// </summary>
        private void BluetoothDialog_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (offlineBufferingParameter != null)
                {
                    this.checkBoxOfflineBuffering.Checked = offlineBufferingParameter.Value;
                }
                this.paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
            }
        }

        #region event handlers
        private void offlineBufferingParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
           // Updating Checked raises CheckedChanged, which writes the value back to the parameter.
           this.checkBoxOfflineBuffering.Checked = offlineBufferingParameter.Value;
        }
        private void messageDelayParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Clamped the same way as in Init; the text uses ValueString, so the box shows the
            // parameter's own formatting.
            this.trackBarMessageDelay.Value = Math.Max(this.trackBarMessageDelay.Minimum, Math.Min(this.trackBarMessageDelay.Maximum, this.interMessageDelayParameter.Value));
            this.textBoxMessageDelay.Text = this.interMessageDelayParameter.ValueString;
        }
        private void checkBoxOfflineBuffering_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs on every change, including those made from code in Init and
            // offlineBufferingParameter_ValueChanged.
            this.offlineBufferingParameter.Value = this.checkBoxOfflineBuffering.Checked;
        }
        /// <summary>
        /// The value is written on key or mouse release, or after a wheel step, so dragging the
        /// slider does not send every intermediate value.
        /// </summary>
        private void trackBarMessageDelay_KeyUp(object sender, KeyEventArgs e)
        {
            this.interMessageDelayParameter.Value = this.trackBarMessageDelay.Value;
        }
        private void trackBarMessageDelay_MouseUp(object sender, MouseEventArgs e)
        {
            this.interMessageDelayParameter.Value = this.trackBarMessageDelay.Value;
        }

        private void trackBarMessageDelay_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The TrackBar raises MouseWheel before it moves, so the commit is queued until
            // the new value is set.
            this.BeginInvoke(new System.Windows.Forms.MouseEventHandler(this.trackBarMessageDelay_MouseUp), sender, e);
        }
        /// <summary>
        /// Convert.ToInt32 throws FormatException for text such as "abc" or an empty box, and
        /// OverflowException for "3000000000"; either is swallowed, so the parameter keeps its
        /// value and the box keeps the rejected text.
        /// </summary>
        private void textBoxMessageDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                this.interMessageDelayParameter.Value = Convert.ToInt32(this.textBoxMessageDelay.Text);
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// Enter commits just as leaving the box does; any other key changes nothing here.
        /// </summary>
        private void textBoxMessageDelay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    this.interMessageDelayParameter.Value = Convert.ToInt32(this.textBoxMessageDelay.Text);
                }
                catch
                {
                    return;
                }
            }
        }
        #endregion


    }
}
