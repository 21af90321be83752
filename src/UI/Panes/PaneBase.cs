using System.Collections;
using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// A pane of the task tree: a page with a title that may hold dialogs of its own, listed by
    /// their captions.
    /// </summary>
    public class PaneBase : PaneDialogBase
    {
        private bool mAdvanced;

        public Hashtable Dialogs { get; set; }

        public ArrayList DialogNamesOrdered { get; set; }

        public virtual DockStyle RecommendedDockStyle
        {
            get { return DockStyle.Fill; }
        }

        public virtual bool Advanced
        {
            get { return mAdvanced; }
            set { mAdvanced = value; }
        }

        public virtual string MenuItemName
        {
            get { return Name; }
        }
    }
}
