/*
 * Base form for the tool's dialogs. A title strip docked at the top and an OK strip docked at the
 * bottom frame the area that subclasses fill. The OK button serves as both the accept and the
 * cancel button and only hides the form. Subclasses set TitleText, override SetLanguage to
 * translate their captions, and can size themselves with the edge-measuring helpers, which skip
 * the two strips. Cut, Copy and Paste are empty virtual hooks.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class DialogBase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Subclasses add content parameters here; the Active getter reports true only when this
		/// list holds at least one non-null entry.
		/// </summary>
		protected System.Collections.ArrayList mContentParameters = new ArrayList();
		protected bool mActive = true;
        private System.Windows.Forms.Panel panelBaseTitle;
        private System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Panel panelOK;
        protected System.Windows.Forms.Button buttonOK;
        private System.ComponentModel.Container components;

		public DialogBase()
		{
			InitializeComponent();
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelBaseTitle = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelOK = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelBaseTitle.SuspendLayout();
            this.panelOK.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBaseTitle
            // 
            this.panelBaseTitle.Controls.Add(this.labelTitle);
            this.panelBaseTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBaseTitle.Location = new System.Drawing.Point(0, 0);
            this.panelBaseTitle.Name = "panelBaseTitle";
            this.panelBaseTitle.Size = new System.Drawing.Size(292, 32);
            this.panelBaseTitle.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(292, 32);
            this.labelTitle.TabIndex = 100;
            this.labelTitle.Text = "label1";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panelOK
            // 
            this.panelOK.Controls.Add(this.buttonOK);
            this.panelOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOK.Location = new System.Drawing.Point(0, 241);
            this.panelOK.Name = "panelOK";
            this.panelOK.Size = new System.Drawing.Size(292, 32);
            this.panelOK.TabIndex = 100;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(0, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // DialogBase
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.panelOK);
            this.Controls.Add(this.panelBaseTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelBaseTitle.ResumeLayout(false);
            this.panelOK.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        [Category("Appearance"),
        Browsable(true),
        Description("Thats the Title Text")
        ]

        public string TitleText
        {
            get
            {
                return labelTitle.Text;
            }
            set
            {
                labelTitle.Text = value;
            }
        }

        /// <summary>
        /// The getter is computed from mContentParameters alone; the setter stores into mActive,
        /// which this getter does not read.
        /// </summary>
        public virtual bool Active
        {
            get
            {
                bool result = false;
                // The foreach casts each element, so every entry must be a ContentParameter or
                // null, or enumeration throws InvalidCastException.
                foreach (Cognex.GalnoRia.DataMan.DataObjects.Parameters.ContentParameter cp in this.mContentParameters)
                {
                    if (cp != null)
                    {
                        result = true;
                        break;
                    }
                }
                return result;
            }
            set
            {
                this.mActive = value;
            }
        }


        [ReadOnly(true),
        Description("Set the language for a pane."),
        Browsable(false) 
        ]
        public virtual void SetLanguage()
        {
            buttonOK.Text = UIResources.GetString("OK");
        }

        /// <summary>
        /// Returns the largest Bottom among the container's direct children, excluding the title
        /// and OK strips; an empty container gives 0, and children ending at 120 and 180 give 180.
        /// </summary>
        protected virtual int GetLargestBottomValue(Control container)
        {
            int height = 0;
            foreach (Control control in container.Controls)
            {
                if (control != this.panelBaseTitle
                    && control != this.panelOK)
                {
                    if (control.Bottom > height)
                    {
                        height = control.Bottom;
                    }
                }
            }
            return height;
        }

        /// <summary>
        /// Same scan for the right edge; positions are relative to the container, so the result is
        /// a client-area width, not a screen coordinate.
        /// </summary>
        protected virtual int GetLargestRightValue(Control container)
        {
            int width = 0;
            foreach (Control control in container.Controls)
            {
                if (control != this.panelBaseTitle
                    && control != this.panelOK)
                {
                    if (control.Right > width)
                    {
                        width = control.Right;
                    }
                }
            }
            return width;
        }

        protected int GetTitleBottom()
        {
            return panelBaseTitle.Bottom;
        }

        /// <summary>
        /// Hiding instead of closing leaves the form undisposed, so the same instance can be shown
        /// again; the button's DialogResult of Cancel is what ShowDialog returns.
        /// </summary>
        protected virtual void buttonOK_Click(object sender, System.EventArgs e)
        {
            Hide();
        }

        [ReadOnly(true),
        Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."),
        Browsable(false)
        ]
        public virtual void Cut()
        {
            //the cut action is not acceptable in most document windows
        }

        [ReadOnly(true),
        Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."),
        Browsable(false)
        ]
        public virtual void Copy()
        {
            //the copy action is not acceptable in most document windows
        }

        [ReadOnly(true),
        Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."),
        Browsable(false)
        ]
        public virtual void Paste()
        {
            //the paste action is not acceptable in most document windows
        }
	}
}
