using System;
using System.Collections;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UIBase;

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

        /// <summary>
        /// Progress of the pane's work, for the main window's status bar.
        /// </summary>
        public event ProgressReportHandler ProgressChanged;

        protected void OnProgressChanged(TaskProgressArgs e)
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(this, e);
            }
        }

        /// <summary>
        /// The pane asks the main window to show one of its dialogs (the sender).
        /// </summary>
        public event EventHandler DialogChosen;

        protected void OnDialogChosen(PaneDialogBase dialog)
        {
            if (DialogChosen != null)
            {
                DialogChosen(dialog, EventArgs.Empty);
            }
        }
    }
}
