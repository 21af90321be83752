/*
 * Binds two number boxes to their input-interface settings: the trigger timeout in milliseconds
 * and the idle timeout in seconds. The constructor then captions the page right away.
 */
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// System settings page for the reader's timeouts: how long one trigger keeps reading before
    /// it gives a no-read, and how long the reader stays on while idle. A timeout the reader lacks
    /// is hidden, the group when it lacks both; Show and State decide the rest.
    /// </summary>
    public class TimeoutsDialog : SettingDialogBase
    {
        private Panel panelBack;
        private GroupBox groupBoxTimeouts;
        private Label labelTriggerTimeout;
        private NumericUpDown numericUpDownTriggerTimeout;
        private Label labelIdleTimeout;
        private NumericUpDown numericUpDownIdleTimeout;

        public TimeoutsDialog()
        {
            InitializeComponent();
            Bind(numericUpDownTriggerTimeout, "/Communication/Interfaces/Input/Trigger timeout [ms]", null, labelTriggerTimeout);
            Bind(numericUpDownIdleTimeout, "/Communication/Interfaces/Input/Idle timeout [s]", null, labelIdleTimeout);
            // SetLanguage is called here as well, so the title, group caption and Name are set as
            // soon as the page is built. Name then holds the English resource string rather than
            // the designer's TimeoutsDialog.
            SetLanguage();
        }

        public override void SetLanguage()
        {
            // The window text, TitleText and the group box caption all share one translated
            // string.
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
    }
}
