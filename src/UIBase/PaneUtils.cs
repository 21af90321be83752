using System.Collections;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UIBase
{
    public static class PaneUtils
    {
        /// <summary>
        /// Fills the combo box with the parameter's items in the current language, in the order of
        /// their values, and selects the current one.
        /// </summary>
        public static void InitEnumerationCombo(ComboBox combo, EnumerationParameter p)
        {
            ArrayList values = new ArrayList(p.Val2ItemLocalized.Keys);
            values.Sort();
            combo.Items.Clear();
            foreach (int value in values)
            {
                combo.Items.Add(p.Val2ItemLocalized[value]);
            }
            combo.SelectedItem = p.Val2ItemLocalized[p.Value];
        }
    }
}
