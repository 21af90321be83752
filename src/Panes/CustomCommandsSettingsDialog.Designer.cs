namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    partial class CustomCommandsSettingsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        //CR 5576: Telecommands
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel panelBack;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBack = new System.Windows.Forms.Panel();
            this.checkBoxEchoCommands = new System.Windows.Forms.CheckBox();
            this.checkBoxSerialTrigger = new System.Windows.Forms.CheckBox();
            //CR 5576: Telecommands
            this.groupBoxEchoCommands = new System.Windows.Forms.GroupBox();
            this.textBoxCommandFooter = new System.Windows.Forms.TextBox();
            this.textBoxCommandHeader = new System.Windows.Forms.TextBox();
            this.labelCommandFooter = new System.Windows.Forms.Label();
            this.labelCommandHeader = new System.Windows.Forms.Label();
            //CR 5577: Programmable Serial Trigger
            this.groupBoxSerialTrigger = new System.Windows.Forms.GroupBox();
            this.labelTriggerOFF = new System.Windows.Forms.Label();
            this.labelTriggerON = new System.Windows.Forms.Label();
            this.textBoxTriggerOFF = new System.Windows.Forms.TextBox();
            this.textBoxTriggerON = new System.Windows.Forms.TextBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panelBack.SuspendLayout();
            this.groupBoxEchoCommands.SuspendLayout();
            this.groupBoxSerialTrigger.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            //CR 5576: Telecommands
            //CR 5577: Programmable Serial Trigger
            this.panelBack.Controls.Add(this.checkBoxEchoCommands);
            this.panelBack.Controls.Add(this.checkBoxSerialTrigger);
            this.panelBack.Controls.Add(this.groupBoxEchoCommands);
            this.panelBack.Controls.Add(this.groupBoxSerialTrigger);
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(464, 253);
            this.panelBack.TabIndex = 2;
            this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(panelBack_Layout);
            //
            // checkBoxEchoCommands
            //
            this.checkBoxEchoCommands.AutoSize = true;
            this.checkBoxEchoCommands.Location = new System.Drawing.Point(16, 132);
            this.checkBoxEchoCommands.Name = "checkBoxEchoCommands";
            this.checkBoxEchoCommands.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEchoCommands.TabIndex = 4;
            this.checkBoxEchoCommands.UseVisualStyleBackColor = true;
            this.checkBoxEchoCommands.CheckedChanged += new System.EventHandler(this.checkBoxEchoCommands_CheckedChanged);
            // 
            // checkBoxSerialTrigger
            // 
            this.checkBoxSerialTrigger.AutoSize = true;
            this.checkBoxSerialTrigger.Location = new System.Drawing.Point(16, 24);
            this.checkBoxSerialTrigger.Name = "checkBoxSerialTrigger";
            this.checkBoxSerialTrigger.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSerialTrigger.TabIndex = 3;
            this.checkBoxSerialTrigger.UseVisualStyleBackColor = true;
            this.checkBoxSerialTrigger.CheckedChanged += new System.EventHandler(this.checkBoxSerialTrigger_CheckedChanged);
            //
            // groupBoxEchoCommands
            //
            this.groupBoxEchoCommands.Controls.Add(this.textBoxCommandFooter);
            this.groupBoxEchoCommands.Controls.Add(this.textBoxCommandHeader);
            this.groupBoxEchoCommands.Controls.Add(this.labelCommandFooter);
            this.groupBoxEchoCommands.Controls.Add(this.labelCommandHeader);
            this.groupBoxEchoCommands.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxEchoCommands.Location = new System.Drawing.Point(55, 128);
            this.groupBoxEchoCommands.Name = "groupBoxEchoCommands";
            this.groupBoxEchoCommands.Size = new System.Drawing.Size(406, 106);
            this.groupBoxEchoCommands.TabIndex = 2;
            this.groupBoxEchoCommands.TabStop = false;
            this.groupBoxEchoCommands.Text = "groupBox1";
            // 
            // textBoxCommandFooter
            // 
            this.textBoxCommandFooter.Location = new System.Drawing.Point(129, 63);
            this.textBoxCommandFooter.Name = "textBoxCommandFooter";
            this.textBoxCommandFooter.Size = new System.Drawing.Size(249, 20);
            this.textBoxCommandFooter.TabIndex = 3;
            this.textBoxCommandFooter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCommandFooter_KeyDown);
            this.textBoxCommandFooter.Leave += new System.EventHandler(this.textBoxCommandFooter_Leave);
            // 
            // textBoxCommandHeader
            // 
            this.textBoxCommandHeader.Location = new System.Drawing.Point(129, 30);
            this.textBoxCommandHeader.Name = "textBoxCommandHeader";
            this.textBoxCommandHeader.Size = new System.Drawing.Size(249, 20);
            this.textBoxCommandHeader.TabIndex = 2;
            this.textBoxCommandHeader.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCommandHeader_KeyDown);
            this.textBoxCommandHeader.Leave += new System.EventHandler(this.textBoxCommandHeader_Leave);
            // 
            // labelCommandFooter
            // 
            this.labelCommandFooter.AutoSize = true;
            this.labelCommandFooter.Location = new System.Drawing.Point(19, 70);
            this.labelCommandFooter.Name = "labelCommandFooter";
            this.labelCommandFooter.Size = new System.Drawing.Size(35, 13);
            this.labelCommandFooter.TabIndex = 1;
            this.labelCommandFooter.Text = "label1";
            // 
            // labelCommandHeader
            // 
            this.labelCommandHeader.AutoSize = true;
            this.labelCommandHeader.Location = new System.Drawing.Point(19, 33);
            this.labelCommandHeader.Name = "labelCommandHeader";
            this.labelCommandHeader.Size = new System.Drawing.Size(35, 13);
            this.labelCommandHeader.TabIndex = 0;
            this.labelCommandHeader.Text = "label1";
            // 
            // groupBoxSerialTrigger
            // 
            this.groupBoxSerialTrigger.Controls.Add(this.labelTriggerOFF);
            this.groupBoxSerialTrigger.Controls.Add(this.labelTriggerON);
            this.groupBoxSerialTrigger.Controls.Add(this.textBoxTriggerOFF);
            this.groupBoxSerialTrigger.Controls.Add(this.textBoxTriggerON);
            this.groupBoxSerialTrigger.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSerialTrigger.Location = new System.Drawing.Point(55, 18);
            this.groupBoxSerialTrigger.Name = "groupBoxSerialTrigger";
            this.groupBoxSerialTrigger.Size = new System.Drawing.Size(406, 96);
            this.groupBoxSerialTrigger.TabIndex = 1;
            this.groupBoxSerialTrigger.TabStop = false;
            this.groupBoxSerialTrigger.Text = "groupBoxSerialTrigger";
            // 
            // labelTriggerOFF
            // 
            this.labelTriggerOFF.AutoSize = true;
            this.labelTriggerOFF.Location = new System.Drawing.Point(19, 57);
            this.labelTriggerOFF.Name = "labelTriggerOFF";
            this.labelTriggerOFF.Size = new System.Drawing.Size(35, 13);
            this.labelTriggerOFF.TabIndex = 3;
            this.labelTriggerOFF.Text = "label1";
            // 
            // labelTriggerON
            // 
            this.labelTriggerON.AutoSize = true;
            this.labelTriggerON.Location = new System.Drawing.Point(19, 22);
            this.labelTriggerON.Name = "labelTriggerON";
            this.labelTriggerON.Size = new System.Drawing.Size(35, 13);
            this.labelTriggerON.TabIndex = 2;
            this.labelTriggerON.Text = "label1";
            // 
            // textBoxTriggerOFF
            // 
            this.textBoxTriggerOFF.Location = new System.Drawing.Point(129, 54);
            this.textBoxTriggerOFF.Name = "textBoxTriggerOFF";
            this.textBoxTriggerOFF.Size = new System.Drawing.Size(249, 20);
            this.textBoxTriggerOFF.TabIndex = 1;
            this.textBoxTriggerOFF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTriggerOFF_KeyDown);
            this.textBoxTriggerOFF.Leave += new System.EventHandler(this.textBoxTriggerOFF_Leave);
            // 
            // textBoxTriggerON
            // 
            this.textBoxTriggerON.Location = new System.Drawing.Point(129, 19);
            this.textBoxTriggerON.Name = "textBoxTriggerON";
            this.textBoxTriggerON.Size = new System.Drawing.Size(249, 20);
            this.textBoxTriggerON.TabIndex = 0;
            this.textBoxTriggerON.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTriggerON_KeyDown);
            this.textBoxTriggerON.Leave += new System.EventHandler(this.textBoxTriggerON_Leave);
            // 
            // CustomCommandsSettingsDialog
            // 
            this.Controls.Add(this.panelBack);
            this.Name = "CustomCommandsSettingsDialog";
            this.Size = new System.Drawing.Size(464, 287);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelBack.PerformLayout();
            this.groupBoxEchoCommands.ResumeLayout(false);
            this.groupBoxEchoCommands.PerformLayout();
            this.groupBoxSerialTrigger.ResumeLayout(false);
            this.groupBoxSerialTrigger.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.TextParameter SerialTriggerOnParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.TextParameter SerialTriggerOffParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.TextParameter protocolHeaderParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.TextParameter protocolTerminatorParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter echoCommandsParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter programmableSerialTriggerParameter;

        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;

        //CR 5576: Telecommands
        //CR 5577: Programmable Serial Trigger
        private System.Windows.Forms.GroupBox groupBoxEchoCommands;
        private System.Windows.Forms.Label labelCommandHeader;
        private System.Windows.Forms.GroupBox groupBoxSerialTrigger;
        private System.Windows.Forms.Label labelTriggerOFF;
        private System.Windows.Forms.Label labelTriggerON;
        private System.Windows.Forms.TextBox textBoxTriggerOFF;
        private System.Windows.Forms.TextBox textBoxTriggerON;
        private System.Windows.Forms.TextBox textBoxCommandFooter;
        private System.Windows.Forms.TextBox textBoxCommandHeader;
        private System.Windows.Forms.Label labelCommandFooter;
        private System.Windows.Forms.CheckBox checkBoxEchoCommands;
        private System.Windows.Forms.CheckBox checkBoxSerialTrigger;
        private string serialTriggerOnPathId = "/Communication/Protocols/raw/Trigger on";
        private string serialTriggerOffPathId = "/Communication/Protocols/raw/Trigger off";
        private string protocolHeaderPathId = "/Communication/Protocols/raw/Protocol header";
        private string protocolTerminatorPathId = "/Communication/Protocols/raw/Protocol terminator";
        private string echoCommandsPathId = "/Communication/Protocols/raw/Echo commands";
        private string programmableSerialTriggerPathId = "/Communication/Protocols/raw/Programmable serial trigger";

    }
}
