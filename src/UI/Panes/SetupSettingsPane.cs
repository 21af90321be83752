using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// The "SetupPaneName" pane of the task tree: the host of the setup dialogs.
    /// </summary>
    public class SetupSettingsPane : PaneBase
    {
        public SetupSettingsPane()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupSettingsPane));
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "SetupSettingsPane";
        }

        public override string MenuItemName
        {
            get { return UIResources.GetString("SetupPaneName"); }
        }

        public override void SetLanguage()
        {
            TitleText = MenuItemName;
        }
    }
}
