using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using PinkieControls;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public partial class ResultsPane
    {
        /// <summary>
        /// The key's state from user32; where that library is missing (Mono), Ctrl's state from
        /// the Windows Forms modifier keys (negative = down).
        /// </summary>
        public static short GetAsyncKeyState(int vKey)
        {
            try
            {
                return GetAsyncKeyStateUser32(vKey);
            }
            catch (TypeLoadException)
            {
                return (short)(vKey == VK_CONTROL && (Control.ModifierKeys & Keys.Control) != 0 ? -1 : 0);
            }
        }

        /// <summary>
        /// Labels each setup button with its setup's name in the current language.
        /// </summary>
        private void MainSetup_NameTranslatedChanged(object sender, EventArgs e)
        {
            if (mManager == null || mManager.SetupContainer == null)
            {
                return;
            }
            ButtonXP[] buttons = { buttonXP1, buttonXP2, buttonXP3, buttonXP4 };
            for (int i = 0; i < buttons.Length; i++)
            {
                SetupTree setup = i == 0 ? mManager.SetupContainer.MainSetup : mManager.SetupContainer.AdditionalSetups[i];
                if (setup != null)
                {
                    buttons[i].Text = setup.NameTranslated;
                }
            }
        }

        /// <summary>
        /// Spreads the buttons of the setups present evenly over the pane's width, in setup order
        /// (with all four this is the quarter layout of ResultsPane_Layout).
        /// </summary>
        private void UpdateSetupSelectionButtons()
        {
            ButtonXP[] buttons = { buttonXP1, buttonXP2, buttonXP3, buttonXP4 };
            object[] parameters = { setup1EnabledParameter, setup2EnabledParameter, setup3EnabledParameter, setup4EnabledParameter };
            ArrayList present = new ArrayList();
            for (int i = 0; i < buttons.Length; i++)
            {
                if (parameters[i] != null)
                {
                    present.Add(buttons[i]);
                }
            }
            if (present.Count < 2)
            {
                return;
            }
            int w0 = Math.Max(30, this.Width / present.Count);
            for (int i = 0; i < present.Count; i++)
            {
                ((ButtonXP)present[i]).Bounds = new Rectangle(i * w0 + 10, 4, w0 - 20, 24);
            }
        }
    }
}
