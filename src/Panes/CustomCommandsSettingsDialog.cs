/*
 * Binds a settings pane to six raw-protocol parameters: two switches (echo commands and
 * programmable serial trigger) and four texts (trigger on, trigger off, command header and command
 * terminator). Setting Manager to a manager that has a setup container runs Init. Init looks up
 * each parameter by path, shows or hides its controls depending on whether it exists, copies its
 * value into the controls and subscribes to ValueChanged so later parameter changes reach the
 * controls. User edits flow the other way: check boxes write their state at once, and text boxes
 * write on Enter or when focus leaves. Setting Manager to null runs UnInit, which removes those
 * subscriptions; Init and UnInit both rely on mContentParameters and mManager.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public partial class CustomCommandsSettingsDialog : PaneDialogBase
    {
        /// <summary>
        /// Designer setup runs first so every control exists before the title and name are
        /// assigned; the labels and group boxes get their texts only in SetLanguage.
        /// </summary>
        public CustomCommandsSettingsDialog()
        {
            //CR 5576: Telecommands
            //CR 5577: Programmable Serial Trigger
            InitializeComponent();
            // Text and TitleText receive the same localized title through one chained assignment.
            this.Text = TitleText = UIResources.GetString("dlgCustomCommands");
            this.Name = UIResources.GetString("CustomCommandsPaneNameEnglish");
        }

        /// <summary>
        /// Reapplies the localized title and name, then the texts of both group boxes and all four
        /// labels; the check boxes carry no text, so they are not touched.
        /// </summary>
        public override void SetLanguage()
        {
            //CR 5576: Telecommands
            //CR 5577: Programmable Serial Trigger
            this.Text = TitleText = UIResources.GetString("dlgCustomCommands");
            this.Name = UIResources.GetString("CustomCommandsPaneNameEnglish");
            labelCommandFooter.Text = UIResources.GetString("lblCmdFooter");
            labelCommandHeader.Text = UIResources.GetString("lblCmdHeader");
            groupBoxEchoCommands.Text = UIResources.GetString("grpEchoCommands");
            groupBoxSerialTrigger.Text = UIResources.GetString("grpSerialTrigger");
            labelTriggerON.Text = UIResources.GetString("lblTriggerOn");
            labelTriggerOFF.Text = UIResources.GetString("lblTriggerOff");
        }

        /// <summary>
        /// The chained assignment runs right to left: the check state is written to the parameter
        /// first, then both header and terminator boxes are enabled or disabled to match. This also
        /// runs when Init or echoCommandsParameter_ValueChanged change Checked, and then it writes
        /// the same value back to the parameter.
        /// </summary>
        private void checkBoxEchoCommands_CheckedChanged(object sender, EventArgs e)
        {
            //CR 5576: Telecommands
            textBoxCommandHeader.Enabled = 
                textBoxCommandFooter.Enabled =
                echoCommandsParameter.Value =
                checkBoxEchoCommands.Checked;
        }

        /// <summary>
        /// Commits the header text when Enter is pressed; Leave commits it again when focus moves,
        /// so the same value can be written twice.
        /// </summary>
        private void textBoxCommandHeader_KeyDown(object sender, KeyEventArgs e)
        {
            //CR 5576: Telecommands
            if (e.KeyCode == Keys.Return)
            {
                // Any exception from the setter is swallowed, so a rejected value leaves the box
                // showing the typed text while the parameter keeps its earlier value; nothing here
                // resets the box.
                try
                {
                    protocolHeaderParameter.Value = textBoxCommandHeader.Text;
                }
                catch {}
            }
        }

        /// <summary>
        /// Commits the header when focus moves away, so tabbing or clicking elsewhere saves the
        /// text without pressing Enter.
        /// </summary>
        private void textBoxCommandHeader_Leave(object sender, EventArgs e)
        {
            //CR 5576: Telecommands
            try
            {
                protocolHeaderParameter.Value = textBoxCommandHeader.Text;
            }
            catch { }
        }

        /// <summary>
        /// Same Enter-and-Leave pairing as the header, writing to the terminator parameter instead.
        /// </summary>
        private void textBoxCommandFooter_KeyDown(object sender, KeyEventArgs e)
        {
            //CR 5576: Telecommands
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    protocolTerminatorParameter.Value = textBoxCommandFooter.Text;
                }
                catch { }
            }
        }

        /// <summary>
        /// Focus-loss counterpart of textBoxCommandFooter_KeyDown; exceptions are swallowed in the
        /// same way.
        /// </summary>
        private void textBoxCommandFooter_Leave(object sender, EventArgs e)
        {
            //CR 5576: Telecommands
            try
            {
                protocolTerminatorParameter.Value = textBoxCommandFooter.Text;
            }
            catch { }
        }

        /// <summary>
        /// Commits the trigger off text on Enter; textBoxTriggerOFF_Leave covers focus loss.
        /// </summary>
        private void textBoxTriggerOFF_KeyDown(object sender, KeyEventArgs e)
        {
            //CR 5577: Programmable Serial Trigger
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    SerialTriggerOffParameter.Value = textBoxTriggerOFF.Text;
                }
                catch {}
            }
        }

        private void textBoxTriggerOFF_Leave(object sender, EventArgs e)
        {
            //CR 5577: Programmable Serial Trigger
            try
            {
                SerialTriggerOffParameter.Value = textBoxTriggerOFF.Text;
            }
            catch { }
        }

        /// <summary>
        /// Same right-to-left chain as the echo check box: the parameter takes the check state,
        /// then both trigger text boxes are enabled or disabled to match.
        /// </summary>
        private void checkBoxSerialTrigger_CheckedChanged(object sender, EventArgs e)
        {
            textBoxTriggerOFF.Enabled =
                textBoxTriggerON.Enabled =
                programmableSerialTriggerParameter.Value =
                checkBoxSerialTrigger.Checked;
        }

        /// <summary>
        /// Commits the trigger on text on focus loss, paired with textBoxTriggerON_KeyDown for
        /// Enter.
        /// </summary>
        private void textBoxTriggerON_Leave(object sender, EventArgs e)
        {
            //CR 5577: Programmable Serial Trigger
            try
            {
                SerialTriggerOnParameter.Value = textBoxTriggerON.Text;
            }
            catch { }
        }

        private void textBoxTriggerON_KeyDown(object sender, KeyEventArgs e)
        {
            //CR 5577: Programmable Serial Trigger
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    SerialTriggerOnParameter.Value = textBoxTriggerON.Text;
                }
                catch { }
            }
        }

        /// <summary>
        /// Rebuilds the content parameter list and wires every control for the current setup; the
        /// Manager setter calls it only when the manager has a SetupContainer.
        /// </summary>
        public void Init()
        {
            //CR 5576: Telecommands
            //CR 5577: Programmable Serial Trigger
            mContentParameters.Clear();
            // The lookup result is added to mContentParameters even when it is null;
            // SubscribeDependentParams and UnSubscribeDependentParams skip null entries.
            echoCommandsParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[echoCommandsPathId];
            mContentParameters.Add(echoCommandsParameter);
            // When the echo parameter is missing, the whole echo group is hidden, including its
            // check box and both text rows, and a low-level debug message is logged.
            if (echoCommandsParameter == null)
            {
                labelCommandFooter.Visible = false;
                textBoxCommandFooter.Visible = false;
                labelCommandHeader.Visible = false;
                textBoxCommandHeader.Visible = false;
                checkBoxEchoCommands.Visible = false;
                groupBoxEchoCommands.Visible = false;
                Debug.print(this, Debug.ErrorLevel.Low,
                    "echo commands parameters are not present for Setup");
            }
            else
            {
                labelCommandFooter.Visible = true;
                textBoxCommandFooter.Visible = true;
                labelCommandHeader.Visible = true;
                textBoxCommandHeader.Visible = true;
                checkBoxEchoCommands.Visible = true;
                groupBoxEchoCommands.Visible = true;

                // Both boxes' Enabled and the check box follow the parameter value. Setting
                // Checked raises CheckedChanged only if the state actually changes, and that
                // handler then writes the same value back to the parameter.
                textBoxCommandHeader.Enabled = textBoxCommandFooter.Enabled =
                    checkBoxEchoCommands.Checked = echoCommandsParameter.Value;

                // The subscription is made after the initial copy, so that copy does not pass
                // through echoCommandsParameter_ValueChanged.
                echoCommandsParameter.ValueChanged += echoCommandsParameter_ValueChanged;
            }
            // The serial trigger switch follows the same pattern as the echo switch: a missing
            // parameter hides the whole trigger group.
            programmableSerialTriggerParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.
                ContentDataObjects[programmableSerialTriggerPathId];
            mContentParameters.Add(programmableSerialTriggerParameter);
            if (programmableSerialTriggerParameter == null)
            {
                labelTriggerOFF.Visible = false;
                labelTriggerON.Visible = false;
                textBoxTriggerON.Visible = false;
                textBoxTriggerOFF.Visible = false;
                checkBoxSerialTrigger.Visible = false;
                groupBoxSerialTrigger.Visible = false;
                Debug.print(this, Debug.ErrorLevel.Low,
                    "programmable serial trigger parameters are not present for Setup");
            }
            else
            {
                labelTriggerOFF.Visible = true;
                labelTriggerON.Visible = true;
                textBoxTriggerON.Visible = true;
                textBoxTriggerOFF.Visible = true;
                checkBoxSerialTrigger.Visible = true;
                groupBoxSerialTrigger.Visible = true;
                // Same chain as in the echo branch; a change to Checked here also runs
                // checkBoxSerialTrigger_CheckedChanged, which writes the value back.
                textBoxTriggerOFF.Enabled =
                    textBoxTriggerON.Enabled =
                    checkBoxSerialTrigger.Checked = programmableSerialTriggerParameter.Value;
                programmableSerialTriggerParameter.ValueChanged += programmableSerialTriggerParameter_ValueChanged;
            }
            // The per-field blocks run after the group blocks and override the visibility those
            // set for labels and boxes. For example, a missing trigger on parameter hides only
            // that row while the group stays shown. A control made visible here inside a group box
            // hidden above is still not displayed, because WinForms shows a child only while its
            // parent is visible.
            SerialTriggerOnParameter = (TextParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[serialTriggerOnPathId];
            mContentParameters.Add(SerialTriggerOnParameter);
            if (SerialTriggerOnParameter == null)
            {
                textBoxTriggerON.Visible = false;
                labelTriggerON.Visible = false;
                Debug.print(this, Debug.ErrorLevel.Low,
                    "programmable serial trigger ON parameters are not present for Setup");
            }
            else
            {
                labelTriggerON.Visible = true;
                textBoxTriggerON.Visible = true;
                // The initial text comes from the parameter; later changes arrive through
                // SerialTriggerOnParameter_ValueChanged.
                textBoxTriggerON.Text = SerialTriggerOnParameter.Value;
                SerialTriggerOnParameter.ValueChanged += SerialTriggerOnParameter_ValueChanged;
            }
            // Trigger off is handled like trigger on, with its own row and handler.
            SerialTriggerOffParameter = (TextParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[serialTriggerOffPathId];
            mContentParameters.Add(SerialTriggerOffParameter);
            if (SerialTriggerOffParameter == null)
            {
                labelTriggerOFF.Visible = false;
                textBoxTriggerOFF.Visible = false;
                Debug.print(this, Debug.ErrorLevel.Low,
                    "programmable serial trigger OFF parameters are not present for Setup");
            }
            else
            {
                labelTriggerOFF.Visible = true;
                textBoxTriggerOFF.Visible = true;
                textBoxTriggerOFF.Text = SerialTriggerOffParameter.Value;
                SerialTriggerOffParameter.ValueChanged += SerialTriggerOffParameter_ValueChanged;
            }
            // Header and terminator follow the trigger text pattern and override the visibility of
            // the rows inside the echo group.
            protocolHeaderParameter = (TextParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[protocolHeaderPathId];
            mContentParameters.Add(protocolHeaderParameter);
            if (protocolHeaderParameter == null)
            {
                labelCommandHeader.Visible = false;
                textBoxCommandHeader.Visible = false;
                Debug.print(this, Debug.ErrorLevel.Low,
                    "programmable header parameters are not present for Setup");
            }
            else
            {
                labelCommandHeader.Visible = true;
                textBoxCommandHeader.Visible = true;
                textBoxCommandHeader.Text = protocolHeaderParameter.Value;
                protocolHeaderParameter.ValueChanged += protocolHeaderParameter_ValueChanged;
            }
            protocolTerminatorParameter = (TextParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[protocolTerminatorPathId];
            mContentParameters.Add(protocolTerminatorParameter);
            if (protocolTerminatorParameter == null)
            {
                labelCommandFooter.Visible = false;
                textBoxCommandFooter.Visible = false;
                Debug.print(this, Debug.ErrorLevel.Low,
                    "programmable terminator parameters are not present for Setup");
            }
            else
            {
                labelCommandFooter.Visible = true;
                textBoxCommandFooter.Visible = true;
                textBoxCommandFooter.Text = protocolTerminatorParameter.Value;
                protocolTerminatorParameter.ValueChanged += protocolTerminatorParameter_ValueChanged;
            }
            
            // Runs last so it sees every parameter added above, including the null entries that it
            // skips.
            SubscribeDependentParams();
        }
        /// <summary>
        /// Only Checked is set here. Enabling the text boxes and writing the parameter happen in
        /// checkBoxEchoCommands_CheckedChanged, and only if the state changes.
        /// </summary>
        private void echoCommandsParameter_ValueChanged(
                            object sender,
                            ParameterValueChangedEventArgs e)
        {
            checkBoxEchoCommands.Checked = echoCommandsParameter.Value;
        }
        /// <summary>
        /// Setting Text does not write back to the parameter, because the text boxes commit only on
        /// Enter or Leave.
        /// </summary>
        private void protocolTerminatorParameter_ValueChanged(
                            object sender,
                            ParameterValueChangedEventArgs e)
        {
            textBoxCommandFooter.Text = protocolTerminatorParameter.Value;
        }
        private void protocolHeaderParameter_ValueChanged(
                    object sender,
                    ParameterValueChangedEventArgs e)
        {
            textBoxCommandHeader.Text = protocolHeaderParameter.Value;
        }

        private void SerialTriggerOffParameter_ValueChanged(
                    object sender,
                    ParameterValueChangedEventArgs e)
        {
            textBoxTriggerOFF.Text = SerialTriggerOffParameter.Value;
        }
        /// <summary>
        /// Unlike the echo handler, this sets both boxes' Enabled directly as well as Checked.
        /// </summary>
        private void programmableSerialTriggerParameter_ValueChanged(
                            object sender,
                            ParameterValueChangedEventArgs e)
        {
            textBoxTriggerOFF.Enabled =
                    textBoxTriggerON.Enabled =
                    checkBoxSerialTrigger.Checked = programmableSerialTriggerParameter.Value;
        }
        private void SerialTriggerOnParameter_ValueChanged(
                            object sender,
                            ParameterValueChangedEventArgs e)
        {
            textBoxTriggerON.Text = SerialTriggerOnParameter.Value;
        }

        /// <summary>
        /// For each non-null content parameter, asks the manager which parameters its Show and
        /// State expressions depend on, collects both into one fresh collection and subscribes
        /// paramToSubscribe_ValueChanged to each of them.
        /// </summary>
        private void SubscribeDependentParams()
        {
            ContentParameterCollection expressionParams;

            foreach (ContentParameter cp in mContentParameters)
            {
                if (cp != null)
                {
                    expressionParams = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(cp.Show, cp, expressionParams);
                    mManager.ExpressionDependsOn(cp.State, cp, expressionParams);

                    // Iterates a ToArray snapshot of the collected dependencies; null entries are
                    // skipped.
                    foreach (ContentParameter paramToSubscribe in expressionParams.ToArray())
                    {
                        if (paramToSubscribe != null)
                            paramToSubscribe.ValueChanged +=
                                new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                    }
                }
            }
            // Calls the handler once with a new ParameterValueChangedEventArgs(false), so it runs
            // for the initial state before any dependency changes.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Removes the ValueChanged subscriptions made by Init, skipping fields left null by a
        /// failed lookup, and then removes the dependency subscriptions.
        /// </summary>
        public void UnInit()
        {
            //CR 5577: Programmable Serial Trigger
            if (programmableSerialTriggerParameter != null)
            {
                programmableSerialTriggerParameter.ValueChanged -= programmableSerialTriggerParameter_ValueChanged;
            }
            if (SerialTriggerOnParameter != null)
            {
                SerialTriggerOnParameter.ValueChanged -= SerialTriggerOnParameter_ValueChanged;
            }
            if (SerialTriggerOffParameter != null)
            {
                SerialTriggerOffParameter.ValueChanged -= SerialTriggerOffParameter_ValueChanged;
            }
            if (programmableSerialTriggerParameter != null)
            {
                programmableSerialTriggerParameter.ValueChanged -= programmableSerialTriggerParameter_ValueChanged;
            }
            if (echoCommandsParameter != null)
            {
                echoCommandsParameter.ValueChanged -= echoCommandsParameter_ValueChanged;
            }
            if (protocolHeaderParameter != null)
            {
                protocolHeaderParameter.ValueChanged -= protocolHeaderParameter_ValueChanged;
            }
            if (protocolTerminatorParameter != null)
            {
                protocolTerminatorParameter.ValueChanged -= protocolTerminatorParameter_ValueChanged;
            }
            // Uses mManager, which the Manager setter leaves in place when it is given null.
            UnSubscribeDependentParams();
        }
        /// <summary>
        /// Rebuilds the dependency collections the same way SubscribeDependentParams does. Removing
        /// a newly created delegate works because delegates compare equal by target and method.
        /// Because the dependencies are recomputed, a removal reaches an earlier subscription only
        /// if the expressions still yield the same parameters.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            ContentParameterCollection expressionParams;

            foreach (ContentParameter cp in mContentParameters)
            {
                if (cp != null)
                {
                    expressionParams = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(cp.Show, cp, expressionParams);
                    mManager.ExpressionDependsOn(cp.State, cp, expressionParams);

                    foreach (ContentParameter paramToSubscribe in expressionParams.ToArray())
                    {
                        if (paramToSubscribe != null)
                            paramToSubscribe.ValueChanged -=
                                new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                    }
                }
            }
        }

        private void panelBack_Layout(object sender, LayoutEventArgs e)
        {

        }
        

        //**************************************************************************
        //**************************************************************************
        //****PROPERTIES


        public override ManagerBase Manager
        {
            get
            {
                return this.mManager;
            }
            // A non-null manager is stored, and Init runs only if it has a SetupContainer. A null
            // value runs UnInit against the stored manager without clearing mManager. Null with no
            // stored manager does nothing.
            set
            {
                if (value != null)
                {
                    this.mManager = value;
                    if (this.mManager.SetupContainer != null)
                        this.Init();
                }
                else if (this.mManager != null)
                    UnInit();
            }
        }

        /// <summary>
        /// Shared target of every dependency subscription made in SubscribeDependentParams and of
        /// the single direct call at the end of that method.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            
        }
    }
}
