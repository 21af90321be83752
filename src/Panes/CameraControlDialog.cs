/*
 * A tabbed panel that shows up to four setups from the manager's SetupContainer, the main setup
 * first and then the additional setups, each on its own tab hosting a CameraControlContainer.
 * Assigning Manager unhooks the previous manager through UnInit, then calls Init for the new one.
 * Init rebuilds the visible tabs, maps each SetupTree to its TabPage in setupToTabPage, gathers
 * each container's parameters into mContentParameters and subscribes to name changes.
 * Setup_NameChanged and SetLanguage use that map to relabel tabs. The Layout handler sizes the
 * panels, and tab selection changes are re-raised as tabControlCameraControlChanged.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.Data;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.Business.Profiles;
using Cognex.GalnoRia.DataMan.Data.Dal;
using AxSHDocVw;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary description for CameraControlDialog.
	/// </summary>
	public class CameraControlDialog : PaneDialogBase
	{
		private System.Windows.Forms.TabControl tabControlCameraControl;
		private System.Windows.Forms.TabPage tabPageMainSetup;
		private System.Windows.Forms.TabPage tabPageSetup1;
		private System.Windows.Forms.TabPage tabPageSetup2;
        private System.Windows.Forms.TabPage tabPageSetup3;
        private CameraControlContainer cameraControlContainerMainSetup;
		private CameraControlContainer cameraControlContainerSetup1;
		private CameraControlContainer cameraControlContainerSetup2;
        private CameraControlContainer cameraControlContainerSetup3;

        /// <summary>
        /// Fixed slot order: index 0 is the main setup tab and 1 to 3 are the additional setups.
        /// Init, SetEnabled and the TabPage property all index tabs through this array.
        /// </summary>
        private TabPage[] tabpagesList = new TabPage[4];
		private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.ImageList imageListEnabled;
        private System.Windows.Forms.HelpProvider helpProvider1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Keys are SetupTree objects and values are the TabPage showing them. Init clears and
        /// refills it. Hashtable.Add throws if the same SetupTree appears twice in one Init.
        /// </summary>
        private Hashtable setupToTabPage = new Hashtable();

		public CameraControlDialog()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // The array can only be filled after InitializeComponent, because the tab page fields
            // are null until the designer code creates them.
            tabpagesList[0]=tabPageMainSetup;
            tabpagesList[1] = tabPageSetup1;
            tabpagesList[2] = tabPageSetup2;
            tabpagesList[3] = tabPageSetup3;

			this.Text = UIResources.GetString("CameraControlDialogName");
			this.TitleText = UIResources.GetString("CameraControlDialogName");
			this.Name = UIResources.GetString("CameraControlDialogNameEnglish");
			// Selection changes are forwarded to subscribers of tabControlCameraControlChanged
			// through OnTabPageChanged.
			tabControlCameraControl.SelectedIndexChanged += new EventHandler(tabControlCameraControl_SelectedIndexChanged);			
			
			// With fixed size mode, every tab uses the designer's ItemSize of 115 x 19, whatever
			// its text length.
			tabControlCameraControl.SizeMode=TabSizeMode.Fixed;            
            this.tabControlCameraControl.ShowToolTips = true;

        }

		/// <summary>
		/// Fetches new string according to language setting.
		/// Does not pick up language in constructor, because in designer mode
		/// we want to have controls in english.
		/// </summary>
		public override void SetLanguage()
		{
			// set control's strings
			this.Text = UIResources.GetString("CameraControlDialogName");
			TitleText = UIResources.GetString("CameraControlDialogName");
            this.Name = UIResources.GetString("CameraControlDialogNameEnglish");

            // Each container refreshes its own strings first. The tab captions are then rebuilt
            // below, so that fallback names pick up the new language.
            this.cameraControlContainerMainSetup.SetLanguage();
            this.cameraControlContainerSetup1.SetLanguage();
            this.cameraControlContainerSetup2.SetLanguage();
            this.cameraControlContainerSetup3.SetLanguage();

            // The captions are only rebuilt when a manager and setup container exist. Before
            // Manager is assigned, only the containers' strings change.
            if (this.mManager != null && this.mManager.SetupContainer != null)
            {
                if (this.mManager.SetupContainer.MainSetup != null)
                {
                    this.Setup_NameChanged(this.mManager.SetupContainer.MainSetup, EventArgs.Empty);
                }
                if (this.mManager.SetupContainer.AdditionalSetups != null)
                {
                    if (this.mManager.SetupContainer.AdditionalSetups[1] != null)
                    {
                        this.Setup_NameChanged(this.mManager.SetupContainer.AdditionalSetups[1], EventArgs.Empty);
                    }
                    if (this.mManager.SetupContainer.AdditionalSetups[2] != null)
                    {
                        this.Setup_NameChanged(this.mManager.SetupContainer.AdditionalSetups[2], EventArgs.Empty);
                    }
                    if (this.mManager.SetupContainer.AdditionalSetups[3] != null)
                    {
                        this.Setup_NameChanged(this.mManager.SetupContainer.AdditionalSetups[3], EventArgs.Empty);
                    }
                }
            }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components (the image list and tooltip) are disposed here. Child
			// controls are released by the base class.
			if( disposing )
			{
				if (components != null) 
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraControlDialog));
            this.tabControlCameraControl = new System.Windows.Forms.TabControl();
            this.tabPageMainSetup = new System.Windows.Forms.TabPage();
            this.cameraControlContainerMainSetup = new CameraControlContainer();
            this.tabPageSetup1 = new System.Windows.Forms.TabPage();
            this.cameraControlContainerSetup1 = new CameraControlContainer();
            this.tabPageSetup2 = new System.Windows.Forms.TabPage();
            this.cameraControlContainerSetup2 = new CameraControlContainer();
            this.tabPageSetup3 = new System.Windows.Forms.TabPage();
            this.cameraControlContainerSetup3 = new CameraControlContainer();
            this.imageListEnabled = new System.Windows.Forms.ImageList(this.components);
            this.panelBack = new System.Windows.Forms.Panel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlCameraControl.SuspendLayout();
            this.tabPageMainSetup.SuspendLayout();
            this.tabPageSetup1.SuspendLayout();
            this.tabPageSetup2.SuspendLayout();
            this.tabPageSetup3.SuspendLayout();
            this.panelBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlCameraControl
            // 
            this.tabControlCameraControl.Controls.Add(this.tabPageMainSetup);
            this.tabControlCameraControl.Controls.Add(this.tabPageSetup1);
            this.tabControlCameraControl.Controls.Add(this.tabPageSetup2);
            this.tabControlCameraControl.Controls.Add(this.tabPageSetup3);
            this.tabControlCameraControl.ImageList = this.imageListEnabled;
            this.tabControlCameraControl.ItemSize = new System.Drawing.Size(115, 19);
            this.tabControlCameraControl.Location = new System.Drawing.Point(0, 16);
            this.tabControlCameraControl.Name = "tabControlCameraControl";
            this.tabControlCameraControl.SelectedIndex = 0;
            this.tabControlCameraControl.Size = new System.Drawing.Size(461, 317);
            this.tabControlCameraControl.TabIndex = 0;
            // 
            // tabPageMainSetup
            // 
            this.tabPageMainSetup.Controls.Add(this.cameraControlContainerMainSetup);
            this.tabPageMainSetup.Location = new System.Drawing.Point(4, 23);
            this.tabPageMainSetup.Name = "tabPageMainSetup";
            this.tabPageMainSetup.Size = new System.Drawing.Size(453, 290);
            this.tabPageMainSetup.TabIndex = 0;
            // 
            // cameraControlContainerMainSetup
            // 
            this.cameraControlContainerMainSetup.Location = new System.Drawing.Point(-8, 0);
            this.cameraControlContainerMainSetup.Name = "cameraControlContainerMainSetup";
            this.cameraControlContainerMainSetup.Size = new System.Drawing.Size(444, 294);
            this.cameraControlContainerMainSetup.TabIndex = 0;
            // 
            // tabPageSetup1
            // 
            this.tabPageSetup1.Controls.Add(this.cameraControlContainerSetup1);
            this.tabPageSetup1.Location = new System.Drawing.Point(4, 23);
            this.tabPageSetup1.Name = "tabPageSetup1";
            this.tabPageSetup1.Size = new System.Drawing.Size(453, 290);
            this.tabPageSetup1.TabIndex = 1;
            // 
            // cameraControlContainerSetup1
            // 
            this.cameraControlContainerSetup1.Location = new System.Drawing.Point(-8, 0);
            this.cameraControlContainerSetup1.Name = "cameraControlContainerSetup1";
            this.cameraControlContainerSetup1.Size = new System.Drawing.Size(458, 288);
            this.cameraControlContainerSetup1.TabIndex = 0;
            // 
            // tabPageSetup2
            // 
            this.tabPageSetup2.Controls.Add(this.cameraControlContainerSetup2);
            this.tabPageSetup2.Location = new System.Drawing.Point(4, 23);
            this.tabPageSetup2.Name = "tabPageSetup2";
            this.tabPageSetup2.Size = new System.Drawing.Size(453, 290);
            this.tabPageSetup2.TabIndex = 2;
            // 
            // cameraControlContainerSetup2
            // 
            this.cameraControlContainerSetup2.Location = new System.Drawing.Point(-8, 0);
            this.cameraControlContainerSetup2.Name = "cameraControlContainerSetup2";
            this.cameraControlContainerSetup2.Size = new System.Drawing.Size(458, 288);
            this.cameraControlContainerSetup2.TabIndex = 0;
            // 
            // tabPageSetup3
            // 
            this.tabPageSetup3.Controls.Add(this.cameraControlContainerSetup3);
            this.tabPageSetup3.Location = new System.Drawing.Point(4, 23);
            this.tabPageSetup3.Name = "tabPageSetup3";
            this.tabPageSetup3.Size = new System.Drawing.Size(453, 290);
            this.tabPageSetup3.TabIndex = 3;
            // 
            // cameraControlContainerSetup3
            // 
            this.cameraControlContainerSetup3.Location = new System.Drawing.Point(-8, 0);
            this.cameraControlContainerSetup3.Name = "cameraControlContainerSetup3";
            this.cameraControlContainerSetup3.Size = new System.Drawing.Size(458, 288);
            this.cameraControlContainerSetup3.TabIndex = 0;
            // 
            // imageListEnabled
            // 
            this.imageListEnabled.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEnabled.ImageStream")));
            this.imageListEnabled.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListEnabled.Images.SetKeyName(0, "");
            this.imageListEnabled.Images.SetKeyName(1, "");
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.tabControlCameraControl);
            this.helpProvider1.SetHelpString(this.panelBack, "This is just a dummy text");
            this.panelBack.Location = new System.Drawing.Point(0, 16);
            this.panelBack.Name = "panelBack";
            this.helpProvider1.SetShowHelp(this.panelBack, true);
            this.panelBack.Size = new System.Drawing.Size(464, 336);
            this.panelBack.TabIndex = 1;
            // 
            // CameraControlDialog
            // 
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "CameraControlDialog";
            this.Size = new System.Drawing.Size(464, 381);
            this.TitleText = "";
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.CameraControlDialog_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.tabControlCameraControl.ResumeLayout(false);
            this.tabPageMainSetup.ResumeLayout(false);
            this.tabPageSetup1.ResumeLayout(false);
            this.tabPageSetup2.ResumeLayout(false);
            this.tabPageSetup3.ResumeLayout(false);
            this.panelBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// Requires mManager, its SetupContainer and AdditionalSetups to be non-null. The Manager
        /// setter checks only the first two before calling this. Only as many tabs as there are
        /// setups are re-added, capped at four. For example, a main setup plus two additional
        /// setups shows three tabs, and tabPageSetup3 stays out of the tab control.
        /// </summary>
        public void Init()
        {
            this.setupToTabPage.Clear();

            CameraControlContainer[] cameraControlContainersList = 
                new CameraControlContainer[4] { cameraControlContainerMainSetup, cameraControlContainerSetup1, cameraControlContainerSetup2, cameraControlContainerSetup3 };
            ArrayList setups = new ArrayList();
            setups.Add(this.mManager.SetupContainer.MainSetup);
            setups.AddRange(this.mManager.SetupContainer.AdditionalSetups.ToArray());
            // The parameter list is rebuilt from scratch, so it holds only the parameters of the
            // containers initialized in this pass.
            this.mContentParameters.Clear();        
             this.tabControlCameraControl.Controls.Clear();
            for (int i = 0; i < setups.Count && i < 4; ++i)
            {
                TabPage tabPage = tabpagesList[i];
                this.tabControlCameraControl.Controls.Add(tabPage);
                CameraControlContainer cameraControlContainer = cameraControlContainersList[i];
                SetupTree setupTree = null;
                if (i < setups.Count)
                {
                    setupTree = (SetupTree)setups[i];
                }
                this.setupToTabPage.Add(setupTree, tabPage);

                // Each container is bound to its setup before its parameters are read, because
                // GetParameters is called on the initialized container.
                cameraControlContainer.Init(setupTree, mManager);
                this.mContentParameters.AddRange(cameraControlContainer.GetParameters().ToArray());
                // This subscription is removed again in UnInit. Without that, a replaced manager's
                // setups would keep calling into this dialog.
                setupTree.NameTranslatedChanged += new EventHandler(this.Setup_NameChanged);

                // Caption rule: the tooltip holds the full name, and the tab text is Id+1, a
                // colon, then the name, cut to five characters plus "..." when longer. For
                // example, Id 0 and name "Barcode" give "1: Barco...", while "Line" gives "1:
                // Line".
                if (setupTree.NameTranslated != null)
                {
                    tabPage.ToolTipText = setupTree.NameTranslated;
                    if (setupTree.NameTranslated.Length > 5)
                    {
                        tabPage.Text = (setupTree.Id+1).ToString() + ": " + setupTree.NameTranslated.Substring(0, 5) + "...";
                    }
                    else
                    {
                        tabPage.Text = (setupTree.Id + 1).ToString() + ": " + setupTree.NameTranslated;
                    }
                }
                else if (setupTree.IsMainSetup)
                {
                    string name = UIResources.GetString("MainSetupName");
                    tabPage.ToolTipText = name;
                    if (name.Length > 5)
                    {
                        tabPage.Text = (setupTree.Id + 1).ToString() + ": " + name.Substring(0, 5) + "...";
                    }
                    else
                    {
                        tabPage.Text = (setupTree.Id + 1).ToString() + ": " + name;
                    }
                }
                else
                {
                    // The fallback name has the loop position appended, so i = 2 gives the
                    // DefaultSetupName string followed by " 2". Setup_NameChanged builds this
                    // fallback without the number.
                    string name = UIResources.GetString("DefaultSetupName") + " " + i;
                    tabPage.ToolTipText = name;
                    if (name.Length > 5)
                    {
                        tabPage.Text = (setupTree.Id + 1).ToString() + ": " + name.Substring(0, 5) + "...";
                    }
                    else
                    {
                        tabPage.Text = (setupTree.Id + 1).ToString() + ": " + name;
                    }
                }
            }

            // Index 0, the main setup, is always selected after a rebuild.
            tabControlCameraControl.SelectedIndex = 0;
        }

        /// <summary>
        /// All four containers are uninitialized with a null setup, regardless of how many tabs
        /// Init showed. Handlers are then detached from every setup the manager currently holds. If
        /// any link in the manager chain is null, it returns before detaching.
        /// </summary>
        public void UnInit()
        {
            CameraControlContainer[] cameraControlContainersList = 
                new CameraControlContainer[4] { cameraControlContainerMainSetup, cameraControlContainerSetup1, cameraControlContainerSetup2, cameraControlContainerSetup3 };
            for (int i = 0; i < tabpagesList.Length; ++i)
            {
                CameraControlContainer cameraControlContainer = cameraControlContainersList[i];
                cameraControlContainer.UnInit(null, mManager);
            }

            ArrayList setups = new ArrayList();
            if (null == mManager || null == mManager.SetupContainer || null == mManager.SetupContainer.MainSetup || null == mManager.SetupContainer.AdditionalSetups)
            {
                return;
            }
            setups.Add(this.mManager.SetupContainer.MainSetup);
            setups.AddRange(this.mManager.SetupContainer.AdditionalSetups.ToArray());
            for (int i = 0; i < setups.Count; ++i)
            {
                SetupTree setupTree = null;
                if (i < setups.Count)
                {
                    setupTree = (SetupTree)setups[i];
                }

                // Removing a newly created delegate works because delegates compare equal by
                // target and method, so it matches the one added in Init.
                setupTree.NameTranslatedChanged -= new EventHandler(this.Setup_NameChanged);

            }
        }

		/// <summary>
		/// This object provides all the actual background funtionality of the 
		/// Setup Tool. It is analgous to the Model from teh MVC pattern.
		/// </summary>
		[
		Browsable(false),
		ReadOnly(true),
		Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from teh MVC pattern."),
		]
		public override UIBase.ManagerBase Manager
		{
			get
			{
				return this.mManager;
			}

			// UnInit must run while mManager still points at the old manager, since it reads that
			// manager's setups to detach the handlers. Init runs only when the new manager already
			// has a SetupContainer.
			set
			{
				// If the passed in value is not null
				if(value != null)
				{
					// Grab a reference to the incomming ManagerBase
					if (null != this.mManager)
					{
						this.UnInit();
					}
					this.mManager = value;

					if(this.mManager.SetupContainer != null)
					{
					    this.Init();	
					}
				}
                else if (null != this.mManager)
                {
                    // Assigning null detaches from the current manager but keeps the reference, so
                    // the getter still returns the old manager afterwards.
                    this.UnInit();
                }
			}
		}

        /// <summary>
        /// Raised by a setup's NameTranslatedChanged, and called directly from SetLanguage. It does
        /// nothing after disposal, or for a setup missing from setupToTabPage, where the Hashtable
        /// indexer returns null. It applies the same caption rule as Init.
        /// </summary>
        private void Setup_NameChanged(object sender, EventArgs e)
        {
            if (!this.IsDisposed)
            {
                SetupTree setup = sender as SetupTree;
                if (setup != null && this.setupToTabPage[setup] != null)
                {
                    TabPage tabPage = (TabPage)this.setupToTabPage[setup];

                    if (setup.NameTranslated != null)
                    {
                        tabPage.ToolTipText = setup.NameTranslated;
                        if (setup.NameTranslated.Length > 5)
                        {
                            tabPage.Text = (setup.Id + 1).ToString() + ": " + setup.NameTranslated.Substring(0, 5) + "...";
                        }
                        else
                        {
                            tabPage.Text = (setup.Id + 1).ToString() + ": " + setup.NameTranslated;
                        }
                    }
                    else if (setup.IsMainSetup)
                    {
                        string name = UIResources.GetString("MainSetupName");
                        tabPage.ToolTipText = name;
                        if (name.Length > 5)
                        {
                            tabPage.Text = (setup.Id + 1).ToString() + ": " + name.Substring(0, 5) + "...";
                        }
                        else
                        {
                            tabPage.Text = (setup.Id + 1).ToString() + ": " + name;
                        }
                    }
                    else
                    {
                        string name = UIResources.GetString("DefaultSetupName");
                        tabPage.ToolTipText = name;
                        if (name.Length > 5)
                        {
                            tabPage.Text = (setup.Id + 1).ToString() + ": " + name.Substring(0, 5) + "...";
                        }
                        else
                        {
                            tabPage.Text = (setup.Id + 1).ToString() + ": " + name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The tab control is reset to 464 x 327 at (0, 24). The back panel is then sized from the
        /// largest right and bottom of its children: width is right + 2 + 28, height is bottom + 20
        /// + 40. For example, if the helpers return 464 and 351, the panel becomes 494 x 411.
        /// </summary>
        private void CameraControlDialog_Layout(object sender, LayoutEventArgs e)
        {
            int bottom = 0;
            int right = 0;

            foreach (TabPage tabPage in tabControlCameraControl.TabPages)
            {
                foreach (Control control in tabPage.Controls)
                {
                    if (bottom < control.Bottom)
                    {
                        bottom = control.Bottom;
                    }

                    if (right < control.Right)
                    {
                        right = control.Right;
                    }
                }
            }

            int preferredBottomMargin = 2;
            int preferredRightMargin = 20;

            this.tabControlCameraControl.Size = new Size(464, 327);
            this.tabControlCameraControl.Location = new Point(0, 24);

            bottom = GetLargestBottomValue(panelBack);
            right = GetLargestRightValue(panelBack);

            int rightShift = 28;
            this.panelBack.Size = new Size(right + preferredBottomMargin + rightShift, bottom + preferredRightMargin + 40);

            // The panel is placed directly under the title area. The dialog's own height is then
            // taken from its lowest child plus 20, while its width stays fixed at 464.
            int titleBottom = GetTitleBottom();

            this.panelBack.Location = new Point(0, titleBottom);

            bottom = GetLargestBottomValue(this);

            this.Size = new Size(464, bottom + 20);

            // For a Chinese UI culture, every computed size is overwritten with fixed values,
            // ending with a 464 x 499 dialog. The sizes calculated above therefore apply only to
            // other languages.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals("zh"))
            {
                this.panelBack.Size = new Size(464, 447);
                this.tabControlCameraControl.Size = new Size(444, 377);
                this.cameraControlContainerMainSetup.Size = new Size(442, 377);
                this.cameraControlContainerSetup1.Size = new Size(442, 377);
                this.cameraControlContainerSetup2.Size = new Size(442, 377);
                this.cameraControlContainerSetup3.Size = new Size(442, 377);
                this.tabPageMainSetup.Size = new Size(442, 377);
                this.tabPageSetup1.Size = new Size(442, 377);
                this.tabPageSetup2.Size = new Size(442, 377);
                this.tabPageSetup3.Size = new Size(442, 377);
                this.Size = new Size(464, 499);
            }
        }
        #region TabControlCamaraControl selection changed
        /// <summary>
        /// Raised with this dialog as sender whenever the selected tab changes, including the reset
        /// to index 0 at the end of Init.
        /// </summary>
        public event EventHandler tabControlCameraControlChanged;
        protected void OnTabPageChanged(EventArgs e)
        {
            // if there are no subscribers then just return immdiately
            if (this.tabControlCameraControlChanged == null) return;

            // invoke the delegate
            this.tabControlCameraControlChanged(this, e);
        }
        private void tabControlCameraControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnTabPageChanged(e);
        }
        /// <summary>
        /// The getter returns the tab control's SelectedIndex. The setter ignores any value outside
        /// 0 to 3 instead of throwing.
        /// </summary>
        public int TabPage
        {
            get
            {
                return this.tabControlCameraControl.SelectedIndex;
            }
            set
            {
                if (-1 < value && value < 4)
                {
                    this.tabControlCameraControl.SelectedIndex = value;
                }
            }
        }
        #endregion
        #region TabPage enabled icon update
        /// <summary>
        /// tabPage indexes tabpagesList directly, so a value outside 0 to 3 throws
        /// IndexOutOfRangeException. enabled is an image index into imageListEnabled, whose
        /// designer code names images 0 and 1. The icon is set even on a tab that Init left out of
        /// the tab control.
        /// </summary>
        public void SetEnabled(int tabPage, int enabled)
        {
            tabpagesList[tabPage].ImageIndex = enabled;
        }

        #endregion
    }
}
