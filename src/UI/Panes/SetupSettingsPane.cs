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
            Name = "SetupSettingsPane";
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
