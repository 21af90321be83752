using System.Collections;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// The "SetupPaneName" pane of the task tree: the host of the setup dialogs (camera control,
    /// regions of interest, burst mode), shown one under the other and bound to its manager.
    /// </summary>
    public class SetupSettingsPane : PaneBase
    {
        private FlowLayoutPanel panelDialogs;
        private CameraControlDialog cameraControlDialog;
        private ROIDialog roiDialog;
        private BurstModeDialog burstModeDialog;
        private ManagerBase mManager;

        public SetupSettingsPane()
        {
            InitializeComponent();
            Dialogs = new Hashtable();
            DialogNamesOrdered = new ArrayList();
            SetLanguage();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupSettingsPane));
            this.panelDialogs = new System.Windows.Forms.FlowLayoutPanel();
            this.cameraControlDialog = new CameraControlDialog();
            this.roiDialog = new ROIDialog();
            this.burstModeDialog = new BurstModeDialog();
            this.panelDialogs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDialogs
            // 
            this.panelDialogs.AutoScroll = true;
            this.panelDialogs.Controls.Add(this.cameraControlDialog);
            this.panelDialogs.Controls.Add(this.roiDialog);
            this.panelDialogs.Controls.Add(this.burstModeDialog);
            this.panelDialogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDialogs.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelDialogs.Name = "panelDialogs";
            this.panelDialogs.WrapContents = false;
            // 
            // SetupSettingsPane
            // 
            this.Controls.Add(this.panelDialogs);
            this.Controls.SetChildIndex(this.panelDialogs, 0);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "SetupSettingsPane";
            this.panelDialogs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public override string MenuItemName
        {
            get { return UIResources.GetString("SetupPaneName"); }
        }

        /// <summary>
        /// Passed on to every dialog: a manager binds them, null releases them.
        /// </summary>
        public override ManagerBase Manager
        {
            get { return mManager; }
            set
            {
                mManager = value ?? mManager;
                foreach (PaneDialogBase dialog in panelDialogs.Controls)
                {
                    dialog.Manager = value;
                }
            }
        }

        /// <summary>
        /// Dialogs is keyed by each dialog's Text, which changes with the language, so both lists
        /// are rebuilt in the dialogs' order.
        /// </summary>
        public override void SetLanguage()
        {
            TitleText = Text = MenuItemName;
            Dialogs.Clear();
            DialogNamesOrdered.Clear();
            foreach (PaneDialogBase dialog in panelDialogs.Controls)
            {
                dialog.SetLanguage();
                Dialogs.Add(dialog.Text, dialog);
                DialogNamesOrdered.Add(dialog.Text);
            }
        }
    }
}
