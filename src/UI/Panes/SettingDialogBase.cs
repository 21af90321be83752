using System;
using System.Collections;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// A property page (a symbology's, the timeouts) whose controls each show one parameter of the main setup: a
    /// check box a Boolean, a numeric box an Integer, a radio button one item of an Enumeration.
    /// Setting Manager binds them: a control whose parameter the reader lacks is hidden, and so is
    /// the group box around it when none of its controls has one; the others follow the value,
    /// Show (Visible) and State (Enabled) of their parameter and write the user's changes to it.
    /// </summary>
    public class SettingDialogBase : PaneDialogBase
    {
        private class Binding
        {
            public string Path;
            public string Item;
            public Label Label;
            public ContentParameter Parameter;
        }

        private ManagerBase mManager;
        private ArrayList mControls = new ArrayList();
        private ContentParameterCollection mSubscribed = new ContentParameterCollection();
        private bool mUpdating;

        /// <summary>
        /// Binds a control to the parameter at path; item names the enumeration item a radio
        /// button stands for, label is a label that shows and hides with the control.
        /// </summary>
        protected void Bind(Control control, string path, string item, Label label)
        {
            control.Tag = new Binding { Path = path, Item = item, Label = label };
            mControls.Add(control);
            if (control is NumericUpDown) ((NumericUpDown)control).ValueChanged += new EventHandler(control_Changed);
            else if (control is RadioButton) ((RadioButton)control).CheckedChanged += new EventHandler(control_Changed);
            else ((CheckBox)control).CheckedChanged += new EventHandler(control_Changed);
        }

        public override ManagerBase Manager
        {
            get { return mManager; }
            set
            {
                if (value != null)
                {
                    mManager = value;
                    if (mManager.SetupContainer != null)
                    {
                        Init();
                    }
                }
                else if (mManager != null)
                {
                    UnInit();
                }
            }
        }

        private void Init()
        {
            UnInit();
            mContentParameters.Clear();
            foreach (Control c in mControls)
            {
                c.Parent.Visible = false;
            }
            foreach (Control c in mControls)
            {
                Binding b = (Binding)c.Tag;
                b.Parameter = mManager.SetupContainer.MainSetup.ContentDataObjects[b.Path];
                mContentParameters.Add(b.Parameter);
                if (b.Parameter == null)
                {
                    Debug.print(this, 2, b.Path + " not present for Setup");
                    continue;
                }
                c.Parent.Visible = true;
                mSubscribed.Add(b.Parameter);
                mManager.ExpressionDependsOn(b.Parameter.Show, b.Parameter, mSubscribed);
                mManager.ExpressionDependsOn(b.Parameter.State, b.Parameter, mSubscribed);
            }
            foreach (ContentParameter p in mSubscribed)
            {
                p.ValueChanged += new ParameterValueChangedHandler(parameter_ValueChanged);
            }
            parameter_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        private void UnInit()
        {
            foreach (ContentParameter p in mSubscribed)
            {
                p.ValueChanged -= new ParameterValueChangedHandler(parameter_ValueChanged);
            }
            mSubscribed.Clear();
        }

        /// <summary>
        /// Shows every bound parameter's value, Show and State; runs on any change of a bound
        /// parameter or of one that their expressions refer to.
        /// </summary>
        private void parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            mUpdating = true;
            foreach (Control c in mControls)
            {
                Binding b = (Binding)c.Tag;
                ContentParameter p = b.Parameter;
                bool show = p != null && mManager.EvaluateExpression(p.Show, p);
                if (p is BooleanParameter)
                {
                    ((CheckBox)c).Checked = ((BooleanParameter)p).Value;
                }
                else if (p is IntegerParameter)
                {
                    NumericUpDown n = (NumericUpDown)c;
                    IntegerParameter ip = (IntegerParameter)p;
                    n.Minimum = ip.Min;
                    n.Maximum = ip.Max;
                    n.Increment = ip.Step;
                    n.Value = ip.Value;
                }
                else if (p is EnumerationParameter)
                {
                    // An item this reader doesn't offer hides its radio button.
                    show = show && ((EnumerationParameter)p).Items2Val.Contains(b.Item);
                    ((RadioButton)c).Checked = ((EnumerationParameter)p).ValueDescription == b.Item;
                }
                c.Visible = show;
                c.Enabled = p != null && mManager.EvaluateExpression(p.State, p);
                if (b.Label != null)
                {
                    b.Label.Visible = show;
                    b.Label.Enabled = c.Enabled;
                }
            }
            mUpdating = false;
        }

        private void control_Changed(object sender, EventArgs e)
        {
            ContentParameter p = ((Binding)((Control)sender).Tag).Parameter;
            if (mUpdating || p == null)
            {
                return;
            }
            if (p is BooleanParameter)
            {
                ((BooleanParameter)p).Value = ((CheckBox)sender).Checked;
            }
            else if (p is IntegerParameter)
            {
                ((IntegerParameter)p).Value = (int)((NumericUpDown)sender).Value;
            }
            else if (((RadioButton)sender).Checked)
            {
                EnumerationParameter ep = (EnumerationParameter)p;
                ep.Value = (int)ep.Items2Val[((Binding)((Control)sender).Tag).Item];
            }
        }
    }
}
