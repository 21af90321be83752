/*
 * Fills a two-column list with the main setup's parameters whose path starts with "/Info/". Each
 * row shows the name after that prefix beside the value string. Init must run with a manager
 * before the dialog shows anything; SetText only sets the title.
 */
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Dialogs
{
    /// <summary>
    /// Lists the reader's information ("/Info/..." values of the main setup).
    /// </summary>
    public class SystemInfoDialog : Form
    {
        private ListView listViewInfo;

        public SystemInfoDialog()
        {
            this.listViewInfo = new System.Windows.Forms.ListView();
            this.listViewInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewInfo.View = System.Windows.Forms.View.Details;
            this.listViewInfo.Columns.Add("", 200);
            this.listViewInfo.Columns.Add("", 250);
            this.listViewInfo.Name = "listViewInfo";
            this.ClientSize = new System.Drawing.Size(460, 300);
            this.Controls.Add(this.listViewInfo);
            this.Name = "SystemInfoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        public void Init(ManagerBase manager)
        {
            // Clearing first lets Init be called again without duplicating rows.
            listViewInfo.Items.Clear();
            foreach (ContentParameter p in manager.SetupContainer.MainSetup.ContentDataObjects)
            {
                if (p.ParameterPathIdentifier.StartsWith("/Info/"))
                {
                    // Substring(6) drops exactly the six characters of "/Info/", so "/Info/Serial"
                    // is listed as "Serial".
                    listViewInfo.Items.Add(new ListViewItem(new string[] { p.ParameterPathIdentifier.Substring(6), p.ValueString }));
                }
            }
            // Setting Sorting after the rows are added sorts them by the first column, the
            // parameter name.
            listViewInfo.Sorting = SortOrder.Ascending;
        }

        public void SetText()
        {
            Text = UIResources.GetString("MenuButtonItemSystemInfo").Replace("&", "");
        }
    }
}
