/*
 * Binds one text setup parameter, found at a fixed path in the manager's setup, to a text box
 * whose length is capped by the parameter's Length. The parameter's change events overwrite the
 * box at once. Typed text is written back only when the user leaves the box, presses Return or the
 * pane is hidden, not on each keystroke. Assigning a non-null Manager whose SetupContainer is set
 * runs Init to find the parameter and subscribe to it and to the parameters its Show and State
 * expressions depend on; assigning null runs UnInit to remove those handlers. Cut, Copy and Paste
 * overrides act on the same text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class SerialProtocolSettingsDialog : PaneDialogBase
	{
		/// <summary>
		/// Set by Init; null when the setup has no entry at the path, and then the panel stays
		/// hidden.
		/// </summary>
		private TextParameter errorCodeParameter;

		private System.Windows.Forms.Panel panelNoRead;
		private System.Windows.Forms.GroupBox groupBoxNoRead;

		private System.Windows.Forms.Label labelNoRead;
		private System.Windows.Forms.TextBox textBoxNoRead;
		private System.Windows.Forms.HelpProvider helpProvider1;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelBack;
		private ManagerBase mManager = null;
		private String errorCodePathId = "/Communication/Protocols/raw/Error code";

		public SerialProtocolSettingsDialog()
		{
			InitializeComponent();

			this.Text = TitleText = UIResources.GetString ("SerialProtocolSettingsDialogName");
            this.Name = UIResources.GetString("SerialProtocolSettingsDialogNameEnglish"); 
		}
        public override void SetLanguage()
        {
            this.Text = TitleText = UIResources.GetString("SerialProtocolSettingsDialogName");
            this.Name = UIResources.GetString("SerialProtocolSettingsDialogNameEnglish");

            this.groupBoxNoRead.Text = UIResources.GetString("gbNoRead");
            this.labelNoRead.Text = UIResources.GetString("lblNoRead");

        }
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelNoRead = new System.Windows.Forms.Panel();
			this.groupBoxNoRead = new System.Windows.Forms.GroupBox();
			this.textBoxNoRead = new System.Windows.Forms.TextBox();
			this.labelNoRead = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelBack.SuspendLayout();
			this.panelNoRead.SuspendLayout();
			this.groupBoxNoRead.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.panelNoRead);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(464, 125);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// panelNoRead
			// 
			this.panelNoRead.Controls.Add(this.groupBoxNoRead);
			this.panelNoRead.Location = new System.Drawing.Point(0, 24);
			this.panelNoRead.Name = "panelNoRead";
			this.panelNoRead.Size = new System.Drawing.Size(464, 72);
			this.panelNoRead.TabIndex = 0;
			// 
			// groupBoxNoRead
			// 
			this.groupBoxNoRead.Controls.Add(this.textBoxNoRead);
			this.groupBoxNoRead.Controls.Add(this.labelNoRead);
			this.groupBoxNoRead.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxNoRead.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxNoRead.Location = new System.Drawing.Point(0, 0);
			this.groupBoxNoRead.Name = "groupBoxNoRead";
			this.groupBoxNoRead.Size = new System.Drawing.Size(464, 72);
			this.groupBoxNoRead.TabIndex = 0;
			this.groupBoxNoRead.TabStop = false;
			this.groupBoxNoRead.Text = "No read";
			// 
			// textBoxNoRead
			// 
			this.helpProvider1.SetHelpString(this.textBoxNoRead, "This is just a dummy text");
			this.textBoxNoRead.Location = new System.Drawing.Point(160, 32);
			this.textBoxNoRead.Name = "textBoxNoRead";
			this.helpProvider1.SetShowHelp(this.textBoxNoRead, true);
			this.textBoxNoRead.Size = new System.Drawing.Size(286, 22);
			this.textBoxNoRead.TabIndex = 1;
			this.textBoxNoRead.Leave += new System.EventHandler(this.textBoxNoRead_Leave);
			this.textBoxNoRead.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxNoRead_KeyDown);
			// 
			// labelNoRead
			// 
			this.labelNoRead.Location = new System.Drawing.Point(24, 32);
			this.labelNoRead.Name = "labelNoRead";
			this.labelNoRead.Size = new System.Drawing.Size(128, 23);
			this.labelNoRead.TabIndex = 0;
			this.labelNoRead.Text = "Output string";
			// 
			// SerialProtocolSettingsDialog
			// 
			this.Controls.Add(this.panelBack);
			this.Name = "SerialProtocolSettingsDialog";
			this.Size = new System.Drawing.Size(464, 157);
			this.VisibleChanged += new System.EventHandler(this.SerialProtocolSettingsDialog_VisibleChanged);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelNoRead.ResumeLayout(false);
			this.groupBoxNoRead.ResumeLayout(false);
			this.groupBoxNoRead.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		public void Init()
		{
			// Cleared first so a second Init for another manager does not keep parameters from the
			// earlier setup, because both subscribe loops walk this collection.
			mContentParameters.Clear();
			errorCodeParameter = (TextParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[errorCodePathId];
			// Added even when null; the subscribe and unsubscribe loops skip null entries.
			mContentParameters.Add(errorCodeParameter);
			if (errorCodeParameter == null)
			{
				panelNoRead.Visible = false;
				Debug.print(this, 2, "Error Code parameter not present for Setup");
			}
			else
			{
				panelNoRead.Visible = true;
				textBoxNoRead.MaxLength = errorCodeParameter.Length;
				// Setting Text in code raises neither Leave nor KeyDown, so loading the value does
				// not write it back.
				textBoxNoRead.Text = errorCodeParameter.Value;
				errorCodeParameter.ValueChanged += new ParameterValueChangedHandler(errorCodeParameter_ValueChanged);
			}

			SubscribeDependentParams();
		}

		/// <summary>
		/// For each parameter, asks the manager which parameters its Show and State expressions
		/// read and hooks each one, then evaluates once so the panel matches the current setup.
		/// </summary>
		private void SubscribeDependentParams()
		{
            ContentParameterCollection dependentParams;
			foreach (ContentParameter curParam in mContentParameters)
			{
				if (curParam == null)
					continue;

				dependentParams = new ContentParameterCollection();

				mManager.ExpressionDependsOn(curParam.Show, curParam, dependentParams);
				mManager.ExpressionDependsOn(curParam.State, curParam, dependentParams);

				foreach (ContentParameter param in dependentParams.ToArray())
				{
					if (param == null)
						continue;

                    param.ValueChanged += new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
				}
			}

			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		public void UnInit()
		{
			if (errorCodeParameter != null)
				errorCodeParameter.ValueChanged -= new ParameterValueChangedHandler(errorCodeParameter_ValueChanged);
			// Dependencies are recomputed from mContentParameters, so this must run before that
			// collection is cleared or refilled.
			UnSubscribeDependentParams();
		}

		private void UnSubscribeDependentParams()
		{
			ContentParameterCollection dependentParams;
            foreach (ContentParameter curParam in mContentParameters)
            {
                if (curParam == null)
                    continue;

                dependentParams = new ContentParameterCollection();
                
                mManager.ExpressionDependsOn(curParam.Show, curParam, dependentParams);
                mManager.ExpressionDependsOn(curParam.State, curParam, dependentParams);

                foreach (ContentParameter param in dependentParams.ToArray())
                {
                    if (param == null)
                        continue;

                    param.ValueChanged -= new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
                }
            }
		}

		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Cut()
		{
			// Acts only while the pane is shown and text is selected in the box; otherwise nothing
			// happens.
			if (this.Visible)
				if (textBoxNoRead.SelectionLength > 0)
					textBoxNoRead.Cut();
		}

		[ReadOnly(true)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		[Browsable(false)]
		public override void Copy()
		{			
			if (this.Visible)
				if (textBoxNoRead.SelectionLength > 0)
					textBoxNoRead.Copy();
		}

		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Paste()
		{
			// Pastes only when the pane is shown, the clipboard holds text and the text box has
			// focus.
			if (this.Visible)
				if (System.Windows.Forms.Clipboard.GetDataObject().GetDataPresent(System.Windows.Forms.DataFormats.Text))
					if (textBoxNoRead.Focused)
						textBoxNoRead.Paste();
		}

		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		}


		public override ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			set
			{
				// The manager is stored without Init when it has no SetupContainer yet; a null
				// value unsubscribes but leaves mManager holding the old manager.
				if (value != null)
				{
					mManager = value;
					if (mManager.SetupContainer != null)
					{
						Init();
					}
				}
				else
				{
					if (mManager != null)
					{
						UnInit();
					}
				}
			}
		}


		private void errorCodeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{

			// Updates even while hidden and replaces any text typed but not yet committed.
			textBoxNoRead.Text = errorCodeParameter.Value;
		}


		private void textBoxNoRead_Leave(object sender, System.EventArgs e)
		{
			// Commits on focus loss, so tabbing or clicking away saves the typed text.
			errorCodeParameter.Value = textBoxNoRead.Text;
		}


		private void textBoxNoRead_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Return commits without leaving the box; other keys are not handled here.
			if (e.KeyCode == Keys.Return)
				errorCodeParameter.Value = textBoxNoRead.Text;
		}


		/// <summary>
		/// Called when any dependent parameter fires a ContentParameter.ValueChanged event.
		/// This method is useful for updating the Control.Visible and Control.Enabled property
		/// of all UI controls based on already defined evaluation expressions of their 
		/// associated parameters' Show and State properties.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// There is no visibility check here, so Show and State are re-evaluated even while the
			// pane is hidden.
			if (errorCodeParameter != null)
			{
				panelNoRead.Visible = mManager.EvaluateExpression(errorCodeParameter.Show, errorCodeParameter);
				panelNoRead.Enabled = mManager.EvaluateExpression(errorCodeParameter.State, errorCodeParameter);
			}
		}

		private void SerialProtocolSettingsDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			// Commits the typed text when the pane is hidden, so an edit still in progress is kept
			// when the user moves to another pane.
			if ((!this.Visible) && (errorCodeParameter != null))
			{
				errorCodeParameter.Value = textBoxNoRead.Text;
			}
		}
	}
}
