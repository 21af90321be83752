/*
 * Binds two check boxes in a burst mode settings pane to values in the device's main setup tree,
 * and keeps the check boxes and those values in step in both directions. Assigning a Manager that
 * has a SetupContainer runs Init. Init looks up three parameters by path, hides the check box for
 * any parameter it cannot find, and enables the check boxes only while the operation mode's
 * current item is "Burst (external)". Parameter ValueChanged handlers copy values into the check
 * boxes, and CheckedChanged handlers copy them back. Assigning null afterwards runs UnInit, which
 * detaches the handlers that Init attached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UIBase.StyleGuide;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public class BurstModeDialog : PaneDialogBase
    {

        #region mem vars

        /// <summary>
        /// Integer setting behind the "reserve" check box: Min means checked and Max means
        /// unchecked. Init treats null as the setting being absent.
        /// </summary>
        private IntegerParameter imageStorageParameter;
        /// <summary>
        /// Despite its name, this is read from the "Transfer all burst images" path, and the check
        /// box mirrors its Value directly.
        /// </summary>
        private BooleanParameter oneResultPerBurstParameter;
        private EnumerationParameter triggerTypeParameter;
        private System.Windows.Forms.CheckBox checkBoxReserveProcessMonitorImagesForBurstMode;
        private System.Windows.Forms.CheckBox checkBoxTransferAllBurstImages;
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Panel panelBack;
        /// <summary>
        /// Stored by the Manager setter, and used by Init and the dependency lookups.
        /// </summary>
        private ManagerBase mManager;
        /// <summary>
        /// Path keys used to index ContentDataObjects of the main setup ParameterTree.
        /// </summary>
        private String imageStorageSizePathId = "/Communication/Interfaces/Input/Image storage size";

        private string oneResultPerBurstId = "/Communication/Interfaces/Input/Transfer all burst images";
        private string triggerTypePathId = "/Communication/Interfaces/Input/Operation mode";
        #endregion //mem vars

        #region  Ctor
        
        /// <summary>
        /// Only Text and TitleText use the localized dialog name; Name comes from the English
        /// resource key. The check box labels keep their designer text until SetLanguage runs.
        /// </summary>
        public BurstModeDialog()
        {
            InitializeComponent();
            Text = UIResources.GetString("dnBurstModeSettingsDialogName");
            TitleText = UIResources.GetString("dnBurstModeSettingsDialogName");
            Name = UIResources.GetString("dnBurstModeSettingsDialogNameEnglish");
        }

        /// <summary>
        /// Reapplies the constructor's strings and also localizes the two check box labels, which
        /// the constructor leaves alone.
        /// </summary>
        public override void SetLanguage()
        {
            Text = UIResources.GetString("dnBurstModeSettingsDialogName");
            TitleText = UIResources.GetString("dnBurstModeSettingsDialogName");
            Name = UIResources.GetString("dnBurstModeSettingsDialogNameEnglish");
            checkBoxReserveProcessMonitorImagesForBurstMode.Text = UIResources.GetString("cbReserveprocessmonitorimages");
            checkBoxTransferAllBurstImages.Text = UIResources.GetString("cbTransferallburstimages");
        }
        
        
        #endregion //Ctor
        
        #region Dispose & component designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is released here; the parameter event
            // handlers are removed by UnInit.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BurstModeDialog));
            this.panelBack = new System.Windows.Forms.Panel();
            this.checkBoxReserveProcessMonitorImagesForBurstMode = new System.Windows.Forms.CheckBox();
            this.checkBoxTransferAllBurstImages = new System.Windows.Forms.CheckBox();
            this.panelBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.checkBoxTransferAllBurstImages);
            this.panelBack.Controls.Add(this.checkBoxReserveProcessMonitorImagesForBurstMode);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(464, 248);
            this.panelBack.TabIndex = 2;
            this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            // 
            // checkBoxReserveProcessMonitorImagesForBurstMode
            // 
            this.checkBoxReserveProcessMonitorImagesForBurstMode.AutoSize = true;
            this.checkBoxReserveProcessMonitorImagesForBurstMode.Location = new System.Drawing.Point(54, 33);
            this.checkBoxReserveProcessMonitorImagesForBurstMode.Name = "checkBoxReserveProcessMonitorImagesForBurstMode";
            this.checkBoxReserveProcessMonitorImagesForBurstMode.Size = new System.Drawing.Size(182, 17);
            this.checkBoxReserveProcessMonitorImagesForBurstMode.TabIndex = 0;
            this.checkBoxReserveProcessMonitorImagesForBurstMode.Text = "Reserve Process Monitor Images";
            this.checkBoxReserveProcessMonitorImagesForBurstMode.UseVisualStyleBackColor = true;
            this.checkBoxReserveProcessMonitorImagesForBurstMode.CheckedChanged += new System.EventHandler(this.checkBoxReserveProcessMonitorImagesForBurstMode_CheckedChanged);
            // 
            // checkBoxTransferAllBurstImages
            // 
            this.checkBoxTransferAllBurstImages.AutoSize = true;
            this.checkBoxTransferAllBurstImages.Location = new System.Drawing.Point(54, 77);
            this.checkBoxTransferAllBurstImages.Name = "checkBoxTransferAllBurstImages";
            this.checkBoxTransferAllBurstImages.Size = new System.Drawing.Size(143, 17);
            this.checkBoxTransferAllBurstImages.TabIndex = 1;
            this.checkBoxTransferAllBurstImages.Text = "Transfer All Burst Images";
            this.checkBoxTransferAllBurstImages.UseVisualStyleBackColor = true;
            this.checkBoxTransferAllBurstImages.CheckedChanged += new System.EventHandler(this.checkBoxTransferAllBurstImages_CheckedChanged);
            // 
            // BurstModeDialog
            // 
            this.Controls.Add(this.panelBack);
			this.MenuItemImage  = (System.Drawing.Icon)resources.GetObject("$this.MenuItemImage");
			this.MenuItemImageGr  = (System.Drawing.Icon)resources.GetObject("$this.MenuItemImageGr");
			this.Name = "BurstModeDialog";
			this.Size = new System.Drawing.Size(464, 280);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelBack.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        
        #region public methods

        public void Init()
        {
            // Clearing first means the list holds only the parameters found by this call, so the
            // subscribe and unsubscribe passes later walk the same set.
            mContentParameters.Clear();

            imageStorageParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[imageStorageSizePathId];
            // A null entry may be added here; SubscribeDependentParams skips null entries.
            mContentParameters.Add(imageStorageParameter);
            if (imageStorageParameter == null)
            {
                checkBoxReserveProcessMonitorImagesForBurstMode.Visible = false;
                Utils.Debug.print(this,
                                  2,
                                  "checkBoxReserveProcessMonitorImagesForBurstMode not present for Setup");
            }
            else
            {
                checkBoxReserveProcessMonitorImagesForBurstMode.Visible = true;

                // Values strictly between Min and Max leave the check box untouched. For example,
                // with Min 0 and Max 10, a value of 5 keeps whatever state it already had. Setting
                // Checked raises CheckedChanged only when the state actually changes, and that
                // handler then writes Min or Max back to this parameter.
                if (imageStorageParameter.Value == imageStorageParameter.Min)
                    checkBoxReserveProcessMonitorImagesForBurstMode.Checked = true;
                else if (imageStorageParameter.Value == imageStorageParameter.Max)
                    checkBoxReserveProcessMonitorImagesForBurstMode.Checked = false;
                // Detached again in UnInit.
                imageStorageParameter.ValueChanged += new ParameterValueChangedHandler(imageStorageParameter_ValueChanged);
            }

            oneResultPerBurstParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[oneResultPerBurstId];
            mContentParameters.Add(oneResultPerBurstParameter);
            if (oneResultPerBurstParameter == null)
            {
                checkBoxTransferAllBurstImages.Visible = false;
                Utils.Debug.print(this,
                                  2,
                                  "checkBoxTransferAllBurstImages not present for Setup");
            }
            else
            {
                checkBoxTransferAllBurstImages.Visible = true;

                // Assigning a different state triggers
                // checkBoxTransferAllBurstImages_CheckedChanged, which writes the same value back.
                checkBoxTransferAllBurstImages.Checked = oneResultPerBurstParameter.Value;
                oneResultPerBurstParameter.ValueChanged += new ParameterValueChangedHandler(oneResultPerBurstParameter_ValueChanged);
            }

            triggerTypeParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[triggerTypePathId];
            mContentParameters.Add(triggerTypeParameter);
            // Without an operation mode parameter, the list is emptied so no dependent
            // subscriptions are made. Visibility stays as set above.
            if (triggerTypeParameter == null)
            {
                mContentParameters.Clear();
            }

            else if (!triggerTypeParameter.Items2Val.Contains("Burst (external)"))
            {
                checkBoxTransferAllBurstImages.Visible = false;
                checkBoxReserveProcessMonitorImagesForBurstMode.Visible = false;
                mContentParameters.Clear();
            }

            else
            {
                // Visibility is set again here because each check box still depends on whether its
                // own parameter exists.
                checkBoxTransferAllBurstImages.Visible = oneResultPerBurstParameter != null;
                checkBoxReserveProcessMonitorImagesForBurstMode.Visible = imageStorageParameter != null;

                // Val2Items maps the numeric Value to its item text, so the check boxes are
                // editable only while burst mode is currently selected.
                if (triggerTypeParameter.Val2Items[triggerTypeParameter.Value].ToString().Equals("Burst (external)"))
                {
                    checkBoxReserveProcessMonitorImagesForBurstMode.Enabled = true;
                    checkBoxTransferAllBurstImages.Enabled = true;
                }
                else
                {
                    checkBoxReserveProcessMonitorImagesForBurstMode.Enabled = false;
                    checkBoxTransferAllBurstImages.Enabled = false;
                }


                triggerTypeParameter.ValueChanged += new ParameterValueChangedHandler(triggerTypeParameter_ValueChanged);
            }
            //params: add dependents
            SubscribeDependentParams();
        }


        /// <summary>
        /// Repeats the enable logic from Init whenever the operation mode changes while the pane is
        /// bound.
        /// </summary>
        private void triggerTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (triggerTypeParameter.Val2Items[triggerTypeParameter.Value].ToString().Equals("Burst (external)"))
            {
                checkBoxReserveProcessMonitorImagesForBurstMode.Enabled = true;
                checkBoxTransferAllBurstImages.Enabled = true;
            }
            else
            {
                checkBoxReserveProcessMonitorImagesForBurstMode.Enabled = false;
                checkBoxTransferAllBurstImages.Enabled = false;
            }
            
        }

        void oneResultPerBurstParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxTransferAllBurstImages.Checked = oneResultPerBurstParameter.Value;
        }

        /// <summary>
        /// Uses the same Min and Max mapping as Init; values in between leave the check box as it
        /// is.
        /// </summary>
        void imageStorageParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (imageStorageParameter.Value == imageStorageParameter.Min)
                    checkBoxReserveProcessMonitorImagesForBurstMode.Checked = true;
                else if (imageStorageParameter.Value == imageStorageParameter.Max)
                    checkBoxReserveProcessMonitorImagesForBurstMode.Checked = false;
                
        }
        /// <summary>
        /// For each listed parameter, asks the manager which parameters its Show and State
        /// expressions read, and subscribes paramToSubscribe_ValueChanged to each of them.
        /// </summary>
        private void SubscribeDependentParams()
        {
            ContentParameterCollection originalParameterObjects;

            foreach (ContentParameter cp in mContentParameters)
            {
                if (cp == null)
                {
                    continue;
                }

                // A fresh collection for each parameter, so each lookup collects only that
                // parameter's dependencies.
                originalParameterObjects = new ContentParameterCollection();

                //find show params
                mManager.ExpressionDependsOn(cp.Show, cp, originalParameterObjects);
                //find state params
                mManager.ExpressionDependsOn(cp.State, cp, originalParameterObjects);

                //subscribe to show params AND state params.
                foreach (ContentParameter p in originalParameterObjects.ToArray())
                {
                    if (p != null)
                    {
                        p.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                    }
                }

            }
            // Runs the dependent handler once immediately, with an event argument of false.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }
        
        /// <summary>
        /// The new delegates match the ones added earlier by target and method, so -= detaches the
        /// original subscriptions.
        /// </summary>
        public void UnInit()
        {
            if (imageStorageParameter != null)
            {
                imageStorageParameter.ValueChanged -= new ParameterValueChangedHandler(imageStorageParameter_ValueChanged);
            }
            if (oneResultPerBurstParameter != null)
            {
                oneResultPerBurstParameter.ValueChanged -= new ParameterValueChangedHandler(oneResultPerBurstParameter_ValueChanged);
            }

            if (triggerTypeParameter != null)
            {
                triggerTypeParameter.ValueChanged -= new ParameterValueChangedHandler(triggerTypeParameter_ValueChanged);
            }
            UnSubscribeDependentParams();
        }

        /// <summary>
        /// Recomputes the same dependencies from the current list. This matches
        /// SubscribeDependentParams as long as the list has not changed since Init. If Init cleared
        /// the list, neither pass touches anything.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            ContentParameterCollection originalParameterObjects;

            foreach (ContentParameter cp in mContentParameters)
            {
                if (cp == null)
                {
                    continue;
                }
                originalParameterObjects = new ContentParameterCollection();

                //find show params
                mManager.ExpressionDependsOn(cp.Show, cp, originalParameterObjects);
                //find state params
                mManager.ExpressionDependsOn(cp.State, cp, originalParameterObjects);

                //unsubscribe from show params AND state params.
                foreach (ContentParameter p in originalParameterObjects.ToArray())
                {
                    if (p != null)
                    {
                        p.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                    }
                }

            }
        }

        #endregion //public methods

        /// <summary>
        /// Wired to panelBack.Layout by the designer code, and has no body.
        /// </summary>
        private void panelBack_Layout(object sender, LayoutEventArgs e)
        {

        }
        #region properties

        public override ManagerBase Manager
        {
            get
            {
                return mManager;
            }
            set
            {
                // A non-null manager is stored even when it has no SetupContainer, but Init runs
                // only when one exists.
                if (value != null)
                {
                    mManager = value;
                    if (mManager.SetupContainer != null)
                        Init();
                }
                else if (mManager != null)
                {
                    // Runs only when null is assigned after a manager was set. mManager is kept,
                    // because UnSubscribeDependentParams still needs it for the dependency
                    // lookups.
                    UnInit();
                }
            }
        }
        #endregion //properties


        /// <summary>
        /// Target of the dependent subscriptions and of the initial call; its body is empty.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Checked stores Min, and unchecked stores Max. The resulting ValueChanged event feeds
        /// back into imageStorageParameter_ValueChanged, which sets the same state, so no further
        /// CheckedChanged is raised.
        /// </summary>
        private void checkBoxReserveProcessMonitorImagesForBurstMode_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxReserveProcessMonitorImagesForBurstMode.Checked)
            {
                imageStorageParameter.Value = imageStorageParameter.Min;
            }
            else
            {
                imageStorageParameter.Value = imageStorageParameter.Max;
            }
          
   

        }

        /// <summary>
        /// Writes the check box state straight into the boolean parameter. The echoed ValueChanged
        /// then sets Checked to its current value, which raises no further event.
        /// </summary>
        private void checkBoxTransferAllBurstImages_CheckedChanged(object sender, EventArgs e)
        {
                oneResultPerBurstParameter.Value = checkBoxTransferAllBurstImages.Checked;
        }
    }
}
