/*
 * A modal dialog for the Vericode licence that shows the device serial number and the stored key,
 * and lets the user submit a new key. Init looks up the licence-valid boolean parameter by path,
 * sets the status label from it and subscribes to its changes. The Set License button starts a
 * worker from the manager. Its completion or failure reloads the key, re-enables the controls and,
 * when connected, starts the manager's get-all worker. Dispose calls Uninit to detach every
 * handler the dialog attached.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    using Cognex.GalnoRia.DataMan.DataObjects;
    using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
    using Cognex.GalnoRia.DataMan.Utils;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    internal class VericodeLicenseDialog : Form
    {
        private UIBase.ManagerBase mManager;
        private BooleanParameter vericodeIsLicenseValidParameter;
        /// <summary>
        /// Path key used to look up the licence flag in the main setup's ContentDataObjects.
        /// </summary>
        private string vericodeIsLicenseValidPathId = "/Vericode/Is License Valid";
        private Button buttonTryLicense;
        /// <summary>
        /// At most one worker is held at a time; each click replaces the previous one.
        /// </summary>
        private UIBase.ManagerBase.VericodeSetLicenseWorker setLicenseWorker;
        private IContainer components;
        private Button okButton;
        private Label labelSysId;
        private Label labelLicense;
        private Label labelLicenseIsValid;
        private TextBox textBoxSysId;
        private TextBox textBoxLicenseKey;

        /// <summary>
        /// Uninit runs before the components are disposed, so the parameter's event no longer keeps
        /// a reference to this dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Uninit();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK is the AcceptButton and has DialogResult Cancel, so pressing Enter or clicking OK
        /// closes the dialog with Cancel; Set License is the only click handler wired here.
        /// </summary>
        private void InitializeComponent()
        {
            okButton = new System.Windows.Forms.Button();
            textBoxLicenseKey = new System.Windows.Forms.TextBox();
            labelSysId = new System.Windows.Forms.Label();
            labelLicense = new System.Windows.Forms.Label();
            labelLicenseIsValid = new System.Windows.Forms.Label();
            textBoxSysId = new System.Windows.Forms.TextBox();
            buttonTryLicense = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // okButton
            // 
            okButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            okButton.Location = new System.Drawing.Point(265, 125);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 24;
            okButton.Text = "&OK";
            // 
            // textBoxLicenseKey
            // 
            textBoxLicenseKey.Location = new System.Drawing.Point(124, 57);
            textBoxLicenseKey.Name = "textBoxLicenseKey";
            textBoxLicenseKey.Size = new System.Drawing.Size(216, 20);
            textBoxLicenseKey.TabIndex = 25;
            // 
            // labelSysId
            // 
            labelSysId.AutoSize = true;
            labelSysId.Location = new System.Drawing.Point(22, 23);
            labelSysId.Name = "labelSysId";
            labelSysId.Size = new System.Drawing.Size(55, 13);
            labelSysId.TabIndex = 26;
            labelSysId.Text = "System ID";
            // 
            // labelLicense
            // 
            labelLicense.AutoSize = true;
            labelLicense.Location = new System.Drawing.Point(22, 60);
            labelLicense.Name = "labelLicense";
            labelLicense.Size = new System.Drawing.Size(44, 13);
            labelLicense.TabIndex = 27;
            labelLicense.Text = "License";
            // 
            // labelLicenseIsValid
            // 
            labelLicenseIsValid.AutoSize = true;
            labelLicenseIsValid.Location = new System.Drawing.Point(22, 97);
            labelLicenseIsValid.Name = "labelLicenseIsValid";
            labelLicenseIsValid.Size = new System.Drawing.Size(0, 13);
            labelLicenseIsValid.TabIndex = 28;
            // 
            // textBoxSysId
            // 
            textBoxSysId.Enabled = false;
            textBoxSysId.Location = new System.Drawing.Point(124, 20);
            textBoxSysId.Name = "textBoxSysId";
            textBoxSysId.Size = new System.Drawing.Size(216, 20);
            textBoxSysId.TabIndex = 29;
            // 
            // buttonTryLicense
            // 
            buttonTryLicense.Location = new System.Drawing.Point(124, 125);
            buttonTryLicense.Name = "buttonTryLicense";
            buttonTryLicense.Size = new System.Drawing.Size(135, 23);
            buttonTryLicense.TabIndex = 30;
            buttonTryLicense.Text = "Set License";
            buttonTryLicense.UseVisualStyleBackColor = true;
            buttonTryLicense.Click += new System.EventHandler(buttonTryLicense_Click);
            // 
            // VericodeLicenseDialog
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(359, 160);
            Controls.Add(buttonTryLicense);
            Controls.Add(textBoxSysId);
            Controls.Add(labelLicenseIsValid);
            Controls.Add(labelLicense);
            Controls.Add(labelSysId);
            Controls.Add(textBoxLicenseKey);
            Controls.Add(okButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "VericodeLicenseDialog";
            Padding = new System.Windows.Forms.Padding(9);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "VericodeLicenseDialog";
            ResumeLayout(false);
            PerformLayout();

        }

        public VericodeLicenseDialog(UIBase.ManagerBase manager)
        {
            // Controls must exist before Init writes their text.
            InitializeComponent();
            Init(manager);
        }

        private void Init(UIBase.ManagerBase manager)
        {
            mManager = manager;
            // A null result means the device has no such parameter: the dialog reports Vericode as
            // not enabled and disposes itself, skipping the subscription and key load.
            vericodeIsLicenseValidParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[vericodeIsLicenseValidPathId];
            if (vericodeIsLicenseValidParameter == null)
            {
                MessageBox.Show(UI.Resources.UIResources.GetString("lblVericodeNotEnabled"));
                // Disposing here runs Uninit, which finds nothing to detach because the
                // subscription and the worker do not exist yet.
                this.Dispose();
                return;
            }
            if (vericodeIsLicenseValidParameter.Value)
            {
                labelLicenseIsValid.Text = UI.Resources.UIResources.GetString("lblVericodeEnabled");
            }
            else
            {
                labelLicenseIsValid.Text = UI.Resources.UIResources.GetString("lblVericodeNotEnabled");
            }

            // Keeps the status label in step when the device later reports a change.
            vericodeIsLicenseValidParameter.ValueChanged += vericodeIsLicenseValidParameter_ValueChanged;
            // If the key cannot be read, the dialog still opens, with an empty key box.
            try
            {
                textBoxLicenseKey.Text = mManager.GetVeriCodeKey();
            }
            catch (Exception)
            {
                textBoxLicenseKey.Text = "";
            }
            SetLanguage();
        }
        
        private void SetLanguage()
        {
            this.Text = UI.Resources.UIResources.GetString("lblVericodeLicense");
            labelLicense.Text = UI.Resources.UIResources.GetString("lblLicense");
            labelSysId.Text = UI.Resources.UIResources.GetString("lblSystemID");
            buttonTryLicense.Text = UI.Resources.UIResources.GetString("btnSetVericodeLicense");
            // The serial number is shown in a disabled box, so it is visible but cannot be edited.
            textBoxSysId.Text = mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Serial number"].ValueString;
        }

        private void Uninit()
        {
            // Both checks are needed because Init can return before subscribing, and no worker
            // exists until the first click.
            if (vericodeIsLicenseValidParameter != null)
            {
                vericodeIsLicenseValidParameter.ValueChanged -= vericodeIsLicenseValidParameter_ValueChanged;
            }
            if (setLicenseWorker != null)
            {
                setLicenseWorker.Completed -= setLicenseWorker_Completed;
                setLicenseWorker.Failed -= setLicenseWorker_Failed;
            }
        }

        private void vericodeIsLicenseValidParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (vericodeIsLicenseValidParameter.Value)
            {
                labelLicenseIsValid.Text = UI.Resources.UIResources.GetString("lblVericodeEnabled");
            }
            else
            {
                labelLicenseIsValid.Text = UI.Resources.UIResources.GetString("lblVericodeNotEnabled");
            }
        }

        /// <summary>
        /// An empty key is ignored with no feedback; otherwise both controls stay disabled until
        /// the worker completes or fails.
        /// </summary>
        private void buttonTryLicense_Click(object sender, EventArgs e)
        {
            if (textBoxLicenseKey.Text == "")
            {
                return;
            }
            buttonTryLicense.Enabled = false;
            textBoxLicenseKey.Enabled = false;
            try
            {
                if (textBoxLicenseKey.Text.Length > 0)
                {
                    // A still-running worker is cancelled and detached, so its late events cannot
                    // reach this dialog.
                    if (setLicenseWorker != null)
                    {
                        if (setLicenseWorker.IsWorking)
                        {
                            setLicenseWorker.Cancel();
                        }
                        setLicenseWorker.Completed -= setLicenseWorker_Completed;
                        setLicenseWorker.Failed -= setLicenseWorker_Failed;
                        setLicenseWorker = null;
                    }
                    setLicenseWorker = mManager.SetVericodeLicenseWorker(textBoxLicenseKey.Text);
                    // Handlers are attached before StartWorker so a fast completion is not missed.
                    setLicenseWorker.Completed += setLicenseWorker_Completed;
                    setLicenseWorker.Failed += setLicenseWorker_Failed;
                    setLicenseWorker.StartWorker();
                }
                else
                {
                    buttonTryLicense.Enabled = true;
                }
            }
            catch (Exception err)
            {
                buttonTryLicense.Enabled = true;
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Replaces whatever the user typed with the key the manager now reports, then starts a
        /// get-all pass when the manager is connected.
        /// </summary>
        private void setLicenseWorker_Completed(object sender, EventArgs e)
        {
            try
            {
                textBoxLicenseKey.Text = mManager.GetVeriCodeKey();
                if (mManager != null && mManager.Connected)
                {
                    mManager.GetGetAllWorker().StartWorker();
                }
            }
            catch
            {
                // A failed reload blanks the key box, but the controls are still re-enabled below.
                textBoxLicenseKey.Text = "";
            }
            buttonTryLicense.Enabled = true;
            textBoxLicenseKey.Enabled = true;
        }

        /// <summary>
        /// A refused key leaves the licence as it was; the controls are re-enabled as on completion.
        /// </summary>
        private void setLicenseWorker_Failed(object sender, UIBase.TaskMessageArgs e)
        {
            // The failure message in e is not shown; the user only sees the reloaded key and the
            // unchanged status label.
            setLicenseWorker_Completed(sender, EventArgs.Empty);
        }
    }
}
