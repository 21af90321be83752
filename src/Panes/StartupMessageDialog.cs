/*
 * A settings pane that binds one checkbox to a boolean setup parameter looked up by a fixed path
 * in the main setup's content objects. Assigning a non-null Manager whose setup container exists
 * runs Init, which finds the parameter, copies its value to the checkbox, and subscribes to it and
 * to every parameter its Show and State expressions depend on. Assigning null runs UnInit, which
 * removes those same handlers. Checkbox edits write the parameter, and parameter changes reach the
 * checkbox only while the pane is visible. Dependency changes re-evaluate Show and State to set
 * the panel's visibility and enabled state, and becoming visible resyncs both.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Resources.UI;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public class StartupMessageDialog : PaneDialogBase
    {
        /// <summary>
        /// Null when the setup has no entry at startupPathId; every handler checks for that before
        /// using it.
        /// </summary>
        BooleanParameter startupParameter;
        private Panel panelTimeout;
        private GroupBox groupBoxTimeout;
        private CheckBox checkBoxStartup;
        private HelpProvider helpProvider1;
        private System.ComponentModel.Container components;
        private Panel panelBack;
        private ManagerBase mManager;
        /// <summary>
        /// Key used by Init to index the main setup's ContentDataObjects.
        /// </summary>
        string startupPathId = "/Communication/Send startup message";
        public StartupMessageDialog()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Text and TitleText get the localized name while Name gets the English one;
            // SetLanguage repeats this so a language switch refreshes them.
            Text = TitleText=Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("StartupMessageDialogName");
            Name = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("StartupMessageDialogNameEnglish");
        }

        /// <summary>
        /// Also re-localizes the group box and checkbox captions, replacing the fixed English text
        /// set in InitializeComponent.
        /// </summary>
        public override void SetLanguage()
        {
            Text = TitleText = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("StartupMessageDialogName");
            Name = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("StartupMessageDialogNameEnglish");
            groupBoxTimeout.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("gbStartupMessage");
            checkBoxStartup.Text = Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("cbStartupMessage");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartupMessageDialog));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelTimeout = new System.Windows.Forms.Panel();
            this.groupBoxTimeout = new System.Windows.Forms.GroupBox();
            this.checkBoxStartup = new System.Windows.Forms.CheckBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panelBack.SuspendLayout();
            this.panelTimeout.SuspendLayout();
            this.groupBoxTimeout.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelTimeout);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(464, 149);
            this.panelBack.TabIndex = 2;
            this.panelBack.Layout +=new LayoutEventHandler(panelBack_Layout);
            // 
            // panelTimeout
            // 
            this.panelTimeout.Controls.Add(this.groupBoxTimeout);
            this.panelTimeout.Location = new System.Drawing.Point(0, 24);
            this.panelTimeout.Name = "panelTimeout";
            this.panelTimeout.Size = new System.Drawing.Size(464, 96);
            this.panelTimeout.TabIndex = 0;
            // 
            // groupBoxTimeout
            // 
            this.groupBoxTimeout.Controls.Add(this.checkBoxStartup);
            this.groupBoxTimeout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxTimeout.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTimeout.Name = "groupBoxTimeout";
            this.groupBoxTimeout.Size = new System.Drawing.Size(464, 96);
            this.groupBoxTimeout.TabIndex = 0;
            this.groupBoxTimeout.TabStop = false;
            this.groupBoxTimeout.Text = "Output";
            // 
            // checkBoxStartup
            // 
            this.checkBoxStartup.AutoSize = true;
            this.checkBoxStartup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpProvider1.SetHelpString(this.checkBoxStartup, "This is just a dummy text");
            this.checkBoxStartup.Location = new System.Drawing.Point(16, 40);
            this.checkBoxStartup.Name = "checkBoxStartup";
            this.helpProvider1.SetShowHelp(this.checkBoxStartup, true);
            this.checkBoxStartup.Size = new System.Drawing.Size(251, 22);
            this.checkBoxStartup.TabIndex = 0;
            this.checkBoxStartup.Text = "Output diagnostic string on startup";
            this.checkBoxStartup.CheckedChanged += new System.EventHandler(this.checkBoxStartup_CheckedChanged);
            // 
            // StartupMessageDialog
            // 
            this.Controls.Add(this.panelBack);
            MenuItemImage = ((Icon)(resources.GetObject("$this.MenuItemImage")));
            MenuItemImageGr = ((Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "StartupMessageDialog";
            this.Size = new System.Drawing.Size(464, 181);
            this.VisibleChanged += new EventHandler(StartupMessageDialog_VisibleChanged);
			this.Layout +=new LayoutEventHandler(panelBack_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelTimeout.ResumeLayout(false);
            this.groupBoxTimeout.ResumeLayout(false);
            this.groupBoxTimeout.PerformLayout();
            this.ResumeLayout(false);

        }
        public void Init()
        {
            // store contentDataObjects
            mContentParameters.Clear();
            // A missing entry gives null through the cast; an entry of another parameter type
            // makes the cast throw.
            this.startupParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[startupPathId];
            // The parameter is added even when null; both subscription loops skip null items.
            mContentParameters.Add(startupParameter);


            // Connect screen to selected Setup
            if (startupParameter == null)
            {
                panelTimeout.Visible = false;
                // Hiding the panel leaves nothing to edit when the parameter is absent.
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, TraceLevel.Warning, "idle timeout parameter not present for Setup");
            }
            else
            {
                panelTimeout.Visible = true;
                checkBoxStartup.Checked = startupParameter.Value;
                startupParameter.ValueChanged += new
                    Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(startupParameter_ValueChanged);
            }
            // Runs after the list is filled, so the dependency walk sees the current parameter.
            SubscribeDependentParams();
        }
        /// <summary>
        /// Collects into a fresh collection every parameter that the Show and State expressions of
        /// each stored parameter depend on, and hooks each one so a change re-evaluates the panel.
        /// </summary>
        private void SubscribeDependentParams()
        {
            foreach (ContentParameter item in mContentParameters)
            {
                if (item != null)
                {
                    ContentParameterCollection tempCPC = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(item.Show, item, tempCPC);
                    mManager.ExpressionDependsOn(item.State, item, tempCPC);
                    foreach (ContentParameter param in tempCPC.ToArray())
                    {
                        if (param != null)
                        {
                            param.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
            // One immediate evaluation so panel visibility and enabled state match the expressions
            // without waiting for a change.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }
        public void UnInit()
        {
            // Removing a newly built delegate works because delegates compare equal by target and
            // method.
            if (startupParameter != null)
                startupParameter.ValueChanged -= new
                    Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(startupParameter_ValueChanged);
            UnSubscribeDependentParams();
        }
        /// <summary>
        /// Recomputes the dependencies the same way as subscribing, so handlers come off only from
        /// parameters the expressions still name.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            foreach (ContentParameter item in mContentParameters)
            {
                if (item != null)
                {
                    ContentParameterCollection tempCPC = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(item.Show, item, tempCPC);
                    mManager.ExpressionDependsOn(item.State, item, tempCPC);
                    foreach (ContentParameter param in tempCPC.ToArray())
                    {
                        if (param != null)
                        {
                            param.ValueChanged -= new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

        private void panelBack_Layout(object sender, LayoutEventArgs e)
        {

        }
        public override ManagerBase Manager
        {
            get { return mManager; }
            set
            {
                if (value != null)
                {
                    // Init runs on each non-null assignment with a setup container;
                    // mContentParameters is cleared there first.
                    mManager = (ManagerBase)value;
                    if (mManager.SetupContainer != null)
                        Init();
                }
                else
                {
                    // The old manager reference is kept after UnInit.
                    if (mManager != null)
                        UnInit();
                }
            }
        }
        private void startupParameter_ValueChanged(object sender, Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
        {
            // Changes made while hidden are picked up by StartupMessageDialog_VisibleChanged.
            if (this.Visible)
            {
                checkBoxStartup.Checked = startupParameter.Value;
            }
        }
        private void checkBoxStartup_CheckedChanged(object sender, EventArgs e)
        {
            if (startupParameter != null)
            {
                // Setting the checkbox from the parameter also raises CheckedChanged, which writes
                // the same value back here.
                startupParameter.Value = checkBoxStartup.Checked;
            }

        }
        private void paramToSubscribe_ValueChanged(object sender, Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
        {
            // Hidden panes skip evaluation; StartupMessageDialog_VisibleChanged re-runs it when
            // shown.
            if (!Visible)
                return;
            if (startupParameter != null)
            {
                // Show decides whether the panel appears and State whether it accepts input.
                panelTimeout.Visible = mManager.EvaluateExpression(startupParameter.Show, startupParameter);
                panelTimeout.Enabled = mManager.EvaluateExpression(startupParameter.State, startupParameter);
            }
        }

        private void StartupMessageDialog_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (this.startupParameter != null)
                {
                    // Resyncs both the checkbox value and the panel state, since the handlers
                    // above ignore changes while hidden.
                    checkBoxStartup.Checked = this.startupParameter.Value;
                    paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
                }
            }

        }


    }
}
