/*
 * Base user control for setup panes. It provides a title bar docked at the top whose label text is
 * TitleText, and a list of content parameters that subclasses fill. It also declares virtual hooks
 * (Manager, SetLanguage, SaveFormState, Cut, Copy, Paste) that do nothing here and are overridden
 * by panes such as BluetoothDialog. Active reports whether any listed parameter is non-null. The
 * layout helpers measure the farthest bottom and right edges of a container's children, leaving
 * out the title panel.
 */
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.Utils;

using System.ComponentModel;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary description for PaneDialogBase.
	/// </summary>
	public class PaneDialogBase : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Subclasses fill this with their ContentParameter entries, with null for those missing
        /// from the setup; Active reads it, as does dependency subscription in subclasses.
        /// </summary>
        protected ArrayList mContentParameters = new ArrayList();
        /// <summary>
        /// Stores what is assigned to Active; the Active getter derives its result from
        /// mContentParameters, not from this field.
        /// </summary>
        protected bool mActive = true;

        private System.Windows.Forms.Panel panelBaseTitle;
        private System.Windows.Forms.Label labelTitle;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private Icon mImage;
        private Icon mImageGr;

		public PaneDialogBase()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelBaseTitle = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelBaseTitle.SuspendLayout();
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
            // PaneDialogBase
            // 
            this.Controls.Add(this.panelBaseTitle);
            this.Name = "PaneDialogBase";
            this.panelBaseTitle.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        [Category("Appearance")]
        [Browsable(true)]
        [Description("Thats the Title Text")]
        public string TitleText
        {
            // TitleText is the title label's text, so setting it changes the text shown in the
            // docked title bar.
            get { return this.labelTitle.Text; }
            set { this.labelTitle.Text = value; }
        }

        /// <summary>
        /// A list holding [null, IntegerParameter] gives true, while an empty list or [null, null]
        /// gives false; the loop stops at the first non-null entry.
        /// </summary>
        public virtual bool Active
        {
            get
            {
                bool active = false;
                foreach (ContentParameter foo in this.mContentParameters)
                {
                    if (foo != null)
                    {
                        active = true;
                        break;
                    }
                }
                return active;
            }
            set
            {
                mActive = value;
            }
        }
       

        /// <summary>
        /// Does nothing in the base; overrides re-apply localized strings to their controls.
        /// </summary>
        [ReadOnly(true)]
        [Description("Set the language for a pane.")]
        [Browsable(false)]
        public virtual void SetLanguage()
        {
            
        }

        [Browsable(false)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public virtual ManagerBase Manager
        {
            // The base returns null and discards assignments, so a pane that needs a manager must
            // override both accessors.
            get { return null; }
            set { }
        }
  
        [Browsable(false)]
        [ReadOnly(true)]
        [Description("Saves the FormState")]
        public virtual void SaveFormState()
        {
        }

        [Browsable(true)]
        [Description("This is the Image of the pane as it shold appear in the applications menu")]
        [Category("Appearance")]
        public virtual Icon MenuItemImage
        {
            get { return mImage; }
            set { mImage = value; }
        }

        [Description("This is the Grey Image of the pane as it shold appear in the applications menu")]
        [Browsable(true)]
        [Category("Appearance")]
        public virtual Icon MenuItemImageGr
        {
            get { return mImageGr; }
            set { mImageGr = value; }
        }

        /// <summary>
        /// Returns the largest Bottom among the container's direct children, leaving out this
        /// pane's title panel; nested controls are not visited, and 0 results when there are no
        /// other children, for example 204 for children with bottoms 88 and 204.
        /// </summary>
        protected virtual int GetLargestBottomValue(Control container)
        {
            int largestBottomValue = 0;

            foreach (Control ctrl in container.Controls)
            {
                // The title panel is left out by reference, so for a container that does not hold
                // it every child counts.
                if (ctrl != this.panelBaseTitle)
                {
                    if (ctrl.Bottom > largestBottomValue)
                    {
                        largestBottomValue = ctrl.Bottom;
                    }
                }
            }
            return largestBottomValue;
        }

        /// <summary>
        /// Same scan as GetLargestBottomValue but over Right edges, with 0 when no child other than
        /// the title panel exists.
        /// </summary>
        protected virtual int GetLargestRightValue(Control container)
        {
            int largestRightValue = 0;

            foreach (Control ctrl in container.Controls)
            {
                if (ctrl != this.panelBaseTitle)
                {
                    if (ctrl.Right > largestRightValue)
                    {
                        largestRightValue = ctrl.Right;
                    }
                }
            }
            return largestRightValue;
        }

        /// <summary>
        /// With the title panel docked at the top and 32 pixels high, this is 32 unless its height
        /// is changed.
        /// </summary>
        protected int GetTitleBottom()
        {
            return this.panelBaseTitle.Bottom;
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public virtual void Cut()
        {
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public virtual void Copy()
        {
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public virtual void Paste()
        {
        }
    }
}
