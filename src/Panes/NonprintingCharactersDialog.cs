/*
 * Binds one on/off setup parameter, found at a fixed path in the manager's setup, to a checkbox in
 * both directions: ticking the box writes the parameter, and the parameter's change events update
 * the box while the pane is visible. Assigning a non-null Manager whose SetupContainer is set runs
 * Init, which finds the parameter and subscribes to it and to the parameters its Show and State
 * expressions depend on; assigning null runs UnInit to remove those handlers. Whenever a
 * dependency changes or the pane becomes visible, the panel's Visible and Enabled are recomputed
 * by evaluating Show and State through the manager.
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
	public class NonprintingCharactersDialog : PaneDialogBase
	{
		/// <summary>
		/// Set by Init; null when the setup has no entry at the path, and then the panel stays
		/// hidden.
		/// </summary>
		private BooleanParameter unprintableCharsParameter;

		private System.Windows.Forms.Panel panelNoRead;
		private System.Windows.Forms.GroupBox groupBoxNoRead;

		private System.Windows.Forms.CheckBox checkBoxUnprintableChars;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label label1;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelBack;
		private ManagerBase mManager = null;
		private String unprintableCharsPathId = "/Communication/Protocols/raw/Translate unprintable chars";

		public NonprintingCharactersDialog()
		{
			InitializeComponent();

			// Text and TitleText get the localized title, while Name gets the English variant
			// string.
			this.Text = TitleText = UIResources.GetString ("NonprintingCharactersDialogName");
            this.Name = UIResources.GetString("NonprintingCharactersDialogNameEnglish"); 
		}

        /// <summary>
        /// Re-reads the same resource keys as the constructor plus the group box, checkbox and
        /// label texts, so labels follow a language switch.
        /// </summary>
        public override void SetLanguage()
        {
            this.Text = TitleText = UIResources.GetString("NonprintingCharactersDialogName");
            this.Name = UIResources.GetString("NonprintingCharactersDialogNameEnglish");

            this.groupBoxNoRead.Text = UIResources.GetString("gbUnprintableChars");
            checkBoxUnprintableChars.Text = Resources.UIResources.GetString("cbUnprintableChars");
            label1.Text = Resources.UIResources.GetString("lblUnprintableChars");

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NonprintingCharactersDialog));
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelNoRead = new System.Windows.Forms.Panel();
			this.groupBoxNoRead = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBoxUnprintableChars = new System.Windows.Forms.CheckBox();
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
			this.panelBack.Size = new System.Drawing.Size(464, 128);
			this.panelBack.TabIndex = 4;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// panelNoRead
			// 
			this.panelNoRead.Controls.Add(this.groupBoxNoRead);
			this.panelNoRead.Location = new System.Drawing.Point(0, 24);
			this.panelNoRead.Name = "panelNoRead";
			this.panelNoRead.Size = new System.Drawing.Size(464, 88);
			this.panelNoRead.TabIndex = 0;
			// 
			// groupBoxNoRead
			// 
			this.groupBoxNoRead.Controls.Add(this.label1);
			this.groupBoxNoRead.Controls.Add(this.checkBoxUnprintableChars);
			this.groupBoxNoRead.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxNoRead.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxNoRead.Location = new System.Drawing.Point(0, 0);
			this.groupBoxNoRead.Name = "groupBoxNoRead";
			this.groupBoxNoRead.Size = new System.Drawing.Size(464, 88);
			this.groupBoxNoRead.TabIndex = 2;
			this.groupBoxNoRead.TabStop = false;
			this.groupBoxNoRead.Text = "Translate unprintable chars";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "e.g. <0x0D> = Carriage Return";
			// 
			// checkBoxUnprintableChars
			// 
			this.checkBoxUnprintableChars.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.checkBoxUnprintableChars, "This is just a dummy text");
			this.checkBoxUnprintableChars.Location = new System.Drawing.Point(16, 24);
			this.checkBoxUnprintableChars.Name = "checkBoxUnprintableChars";
			this.helpProvider1.SetShowHelp(this.checkBoxUnprintableChars, true);
			this.checkBoxUnprintableChars.Size = new System.Drawing.Size(136, 24);
			this.checkBoxUnprintableChars.TabIndex = 1;
			this.checkBoxUnprintableChars.Text = "Enabled";
			this.checkBoxUnprintableChars.CheckedChanged += new System.EventHandler(this.checkBoxUnprintableChars_CheckedChanged);
			// 
			// NonprintingCharactersDialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "NonprintingCharactersDialog";
			this.Size = new System.Drawing.Size(464, 160);
			this.VisibleChanged += new System.EventHandler(this.NonprintingCharactersDialog_VisibleChanged);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelNoRead.ResumeLayout(false);
			this.groupBoxNoRead.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


		public void Init()
		{
			// Cleared first so a second Init for another manager does not keep parameters from the
			// earlier setup, because both subscribe loops walk this collection.
			mContentParameters.Clear();
			// The null check below handles a missing entry; the cast throws if the stored object
			// is not a BooleanParameter.
			unprintableCharsParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[unprintableCharsPathId];
			// Added even when null; the subscribe and unsubscribe loops skip null entries.
			mContentParameters.Add(unprintableCharsParameter);
			if (unprintableCharsParameter == null)
			{
				panelNoRead.Visible = false;
				Debug.print(this, 2, "unprintable chars parameter not present for Setup");
			}
			else
			{
				panelNoRead.Visible = true;
				// Setting Checked raises CheckedChanged, which writes the same value back into the
				// parameter.
				checkBoxUnprintableChars.Checked = unprintableCharsParameter.Value;
				unprintableCharsParameter.ValueChanged += new ParameterValueChangedHandler(unprintableCharsParameter_ValueChanged);						
			}

			// Runs after the collection is filled, and ends by evaluating Show and State once so
			// the panel matches the current setup at once.
			SubscribeDependentParams();
		}


		public void UnInit()
		{
			if (unprintableCharsParameter != null)
				unprintableCharsParameter.ValueChanged -= new ParameterValueChangedHandler(unprintableCharsParameter_ValueChanged);
			// Dependencies are recomputed from mContentParameters, so this must run before that
			// collection is cleared or refilled.
			UnSubscribeDependentParams();
		}


		/// <summary>
		/// For each parameter, asks the manager which parameters its Show and State expressions
		/// read, and hooks each of them so any change re-evaluates the panel.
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
				if (value != null)
				{
					// The manager is stored without Init when it has no SetupContainer yet; a null
					// value unsubscribes but leaves mManager holding the old manager.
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


		private void unprintableCharsParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{

			// Changes that arrive while hidden are ignored; the VisibleChanged handler pulls the
			// current value when the pane is shown again.
			if (this.Visible)
			{
				checkBoxUnprintableChars.Checked = unprintableCharsParameter.Value;
			}
		}


		private void checkBoxUnprintableChars_CheckedChanged(object sender, System.EventArgs e)
		{
			unprintableCharsParameter.Value = checkBoxUnprintableChars.Checked;
		}


		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Skipped while hidden; NonprintingCharactersDialog_VisibleChanged calls this again on
			// show.
			if (!this.Visible)
				return;

			if (unprintableCharsParameter != null)
			{
				// The Show expression drives visibility and the State expression drives whether
				// the controls can be edited.
				panelNoRead.Visible = mManager.EvaluateExpression(unprintableCharsParameter.Show, unprintableCharsParameter);
				panelNoRead.Enabled = mManager.EvaluateExpression(unprintableCharsParameter.State, unprintableCharsParameter);
			}
		}

		private void NonprintingCharactersDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			// Re-reads the value and re-evaluates Show and State to catch up on updates skipped
			// while hidden.
			if (this.Visible)
			{
				if (unprintableCharsParameter != null)
				{
					checkBoxUnprintableChars.Checked = unprintableCharsParameter.Value;
				}
				paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
			}
		}
	}
}
