/*
 * Hosts the region-of-interest editors for the main setup and up to three additional setups inside
 * one pane dialog. Setting Manager drives the lifecycle: a non-null manager with a SetupContainer
 * runs Init, and setting null runs UnInit against the previous manager. Init picks one of three
 * layouts on panelBack. With more than one setup, each setup gets its own tab page and
 * ROIContainer. With one setup, the dialog shows either a CameraFoVContainer or the bare main
 * ROIContainer, depending on values in the main setup's content. Init also fills the setup-to-page
 * map that Setup_NameChanged uses to relabel tabs, and it collects every editor's parameters into
 * mContentParameters.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utility; 
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.Data;
using Cognex.GalnoRia.DataMan.UI.Resources;

using System.Collections.Generic;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Pane dialog that owns four fixed ROIContainer/TabPage pairs and one CameraFoVContainer, and
	/// rearranges them on panelBack according to how many setups the manager holds.
	/// </summary>
	public class ROIDialog : PaneDialogBase
	{
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.TabControl tabControlROI;
        private System.Windows.Forms.TabPage tabPageMainSetup;
		private System.Windows.Forms.TabPage tabPageSetup1;
		private System.Windows.Forms.TabPage tabPageSetup2;
        private System.Windows.Forms.TabPage tabPageSetup3;
		private ROIContainer roiContainerMainSetup;
		private ROIContainer roiContainerSetup1;
		private ROIContainer roiContainerSetup2;
		private ROIContainer roiContainerSetup3;
        private System.Windows.Forms.ImageList imageListEnabled;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        private CameraFoVContainer cameraFoVContainer;

        /// <summary>
        /// Backing store for Manager. Clearing Manager does not reset it, so UnInit can still reach
        /// the old setups.
        /// </summary>
        private ManagerBase mManager;

        /// <summary>
        /// Pages in setup order: slot 0 is the main setup and slots 1 to 3 are the additional
        /// setups. Init, SetEnabled and UnInit index this array by setup position.
        /// </summary>
        private System.Windows.Forms.TabPage[] tabpagesList = new System.Windows.Forms.TabPage[4];
        /// <summary>
        /// Maps each SetupTree that Init placed to its TabPage, so a later name-change event can
        /// find the page to relabel. Init clears it before refilling, because Hashtable.Add throws
        /// on a duplicate key.
        /// </summary>
        private Hashtable setupToTabPage = new Hashtable();

		public ROIDialog()
		{
			/// <remarks>
			/// do not modify the code in InitializeComponent, since that code is auto-generated
			/// we are required to call this exact function in code: otherwise, we'll get a runtime cast 
			/// as soon as we start the client class
			/// </remarks>
			InitializeComponent();
            // InitializeComponent must run first, since it creates the pages stored here.
            tabpagesList[0] = tabPageMainSetup;
            tabpagesList[1] = tabPageSetup1;
            tabpagesList[2] = tabPageSetup2;
            tabpagesList[3] = tabPageSetup3;

            this.Text = UIResources.GetString("ROIDialogName");
            TitleText = UIResources.GetString("ROIDialogName");
            this.Name = UIResources.GetString("ROIDialogNameEnglish");

            tabControlROI.SizeMode = TabSizeMode.Fixed; //Tabs will all be same size.
            tabControlROI.SelectedIndexChanged += new EventHandler(tabControlROI_SelectedIndexChanged);
            // With fixed-size tabs, labels are cut to five characters plus "...", and ShowToolTips
            // makes the full name in ToolTipText visible on hover.
            tabControlROI.ShowToolTips = true;
        }

        public override void SetLanguage()
        {
            this.Text = UIResources.GetString("ROIDialogName");
            TitleText = UIResources.GetString("ROIDialogName");
            this.Name = UIResources.GetString("ROIDialogNameEnglish");
            // Reapplies localized text to every child editor, whether or not it is currently
            // placed on the panel.
            roiContainerMainSetup.SetLanguage();
            roiContainerSetup1.SetLanguage();
            roiContainerSetup2.SetLanguage();
            roiContainerSetup3.SetLanguage();
            cameraFoVContainer.SetLanguage();

            // Running the name handler for each known setup rebuilds the tab labels, so the
            // MainSetupName and DefaultSetupName fallbacks pick up the new language.
            if (Manager != null && Manager.SetupContainer != null)
            {
                if (Manager.SetupContainer.MainSetup != null)
                {
                    Setup_NameChanged(Manager.SetupContainer.MainSetup, EventArgs.Empty);
                }
                if (Manager.SetupContainer.AdditionalSetups != null)
                {
                    // Only indices 1 to 3 of AdditionalSetups are relabelled here. The handler
                    // itself ignores setups that have no mapped page.
                    if (Manager.SetupContainer.AdditionalSetups[1] != null)
                    {
                        Setup_NameChanged(Manager.SetupContainer.AdditionalSetups[1], EventArgs.Empty);
                    }
                    if (Manager.SetupContainer.AdditionalSetups[2] != null)
                    {
                        Setup_NameChanged(Manager.SetupContainer.AdditionalSetups[2], EventArgs.Empty);
                    }
                    if (Manager.SetupContainer.AdditionalSetups[3] != null)
                    {
                        Setup_NameChanged(Manager.SetupContainer.AdditionalSetups[3], EventArgs.Empty);
                    }
                }
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Only the designer container is disposed explicitly. The base class handles the rest
            // of the control tree.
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
        // NOTE: The following procedure is required by the Component Designer
		// It can be modified using the Component Designer.  
		// Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROIDialog));
            this.panelBack = new System.Windows.Forms.Panel();
            this.tabControlROI = new System.Windows.Forms.TabControl();
            this.tabPageMainSetup = new System.Windows.Forms.TabPage();
            this.roiContainerMainSetup = new Cognex.GalnoRia.DataMan.UI.Panes.ROIContainer();
            this.tabPageSetup1 = new System.Windows.Forms.TabPage();
            this.roiContainerSetup1 = new Cognex.GalnoRia.DataMan.UI.Panes.ROIContainer();
            this.tabPageSetup2 = new System.Windows.Forms.TabPage();
            this.roiContainerSetup2 = new Cognex.GalnoRia.DataMan.UI.Panes.ROIContainer();
            this.tabPageSetup3 = new System.Windows.Forms.TabPage();
            this.roiContainerSetup3 = new Cognex.GalnoRia.DataMan.UI.Panes.ROIContainer();
            this.imageListEnabled = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cameraFoVContainer = new Cognex.GalnoRia.DataMan.UI.Panes.CameraFoVContainer();
            this.panelBack.SuspendLayout();
            this.tabControlROI.SuspendLayout();
            this.tabPageMainSetup.SuspendLayout();
            this.tabPageSetup1.SuspendLayout();
            this.tabPageSetup2.SuspendLayout();
            this.tabPageSetup3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.tabControlROI);
            this.helpProvider1.SetHelpString(this.panelBack, "This is just a dummy text");
            this.panelBack.Location = new System.Drawing.Point(0, 48);
            this.panelBack.Name = "panelBack";
            this.helpProvider1.SetShowHelp(this.panelBack, true);
            this.panelBack.Size = new System.Drawing.Size(464, 264);
            this.panelBack.TabIndex = 2;
            // 
            // tabControlROI
            // 
            this.tabControlROI.Controls.Add(this.tabPageMainSetup);
            this.tabControlROI.Controls.Add(this.tabPageSetup1);
            this.tabControlROI.Controls.Add(this.tabPageSetup2);
            this.tabControlROI.Controls.Add(this.tabPageSetup3);
            this.tabControlROI.ImageList = this.imageListEnabled;
            this.tabControlROI.ItemSize = new System.Drawing.Size(115, 19);
            this.tabControlROI.Location = new System.Drawing.Point(0, 24);
            this.tabControlROI.Name = "tabControlROI";
            this.tabControlROI.SelectedIndex = 0;
            this.tabControlROI.Size = new System.Drawing.Size(464, 72);
            this.tabControlROI.TabIndex = 0;
            // 
            // tabPageMainSetup
            // 
            this.tabPageMainSetup.Controls.Add(this.roiContainerMainSetup);
            this.tabPageMainSetup.Location = new System.Drawing.Point(4, 23);
            this.tabPageMainSetup.Name = "tabPageMainSetup";
            this.tabPageMainSetup.Size = new System.Drawing.Size(456, 45);
            this.tabPageMainSetup.TabIndex = 0;
            // 
            // roiContainerMainSetup
            // 
            this.roiContainerMainSetup.Location = new System.Drawing.Point(0, 0);
            this.roiContainerMainSetup.Name = "roiContainerMainSetup";
            this.roiContainerMainSetup.Size = new System.Drawing.Size(448, 360);
            this.roiContainerMainSetup.TabIndex = 0;
            // 
            // tabPageSetup1
            // 
            this.tabPageSetup1.Controls.Add(this.roiContainerSetup1);
            this.tabPageSetup1.Location = new System.Drawing.Point(4, 23);
            this.tabPageSetup1.Name = "tabPageSetup1";
            this.tabPageSetup1.Size = new System.Drawing.Size(456, 45);
            this.tabPageSetup1.TabIndex = 1;
            // 
            // roiContainerSetup1
            // 
            this.roiContainerSetup1.Location = new System.Drawing.Point(0, 0);
            this.roiContainerSetup1.Name = "roiContainerSetup1";
            this.roiContainerSetup1.Size = new System.Drawing.Size(448, 360);
            this.roiContainerSetup1.TabIndex = 0;
            // 
            // tabPageSetup2
            // 
            this.tabPageSetup2.Controls.Add(this.roiContainerSetup2);
            this.tabPageSetup2.Location = new System.Drawing.Point(4, 23);
            this.tabPageSetup2.Name = "tabPageSetup2";
            this.tabPageSetup2.Size = new System.Drawing.Size(456, 45);
            this.tabPageSetup2.TabIndex = 2;
            // 
            // roiContainerSetup2
            // 
            this.roiContainerSetup2.Location = new System.Drawing.Point(0, 0);
            this.roiContainerSetup2.Name = "roiContainerSetup2";
            this.roiContainerSetup2.Size = new System.Drawing.Size(448, 360);
            this.roiContainerSetup2.TabIndex = 0;
            // 
            // tabPageSetup3
            // 
            this.tabPageSetup3.Controls.Add(this.roiContainerSetup3);
            this.tabPageSetup3.Location = new System.Drawing.Point(4, 23);
            this.tabPageSetup3.Name = "tabPageSetup3";
            this.tabPageSetup3.Size = new System.Drawing.Size(456, 45);
            this.tabPageSetup3.TabIndex = 3;
            // 
            // roiContainerSetup3
            // 
            this.roiContainerSetup3.Location = new System.Drawing.Point(0, 0);
            this.roiContainerSetup3.Name = "roiContainerSetup3";
            this.roiContainerSetup3.Size = new System.Drawing.Size(448, 360);
            this.roiContainerSetup3.TabIndex = 0;
            // 
            // imageListEnabled
            // 
            this.imageListEnabled.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEnabled.ImageStream")));
            this.imageListEnabled.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListEnabled.Images.SetKeyName(0, "");
            this.imageListEnabled.Images.SetKeyName(1, "");
            // 
            // cameraFoVContainer
            // 
            this.cameraFoVContainer.Location = new System.Drawing.Point(4, 47);
            this.cameraFoVContainer.Name = "cameraFoVContainer";
            this.cameraFoVContainer.Size = new System.Drawing.Size(453, 479);
            this.cameraFoVContainer.TabIndex = 3;
            // 
            // ROIDialog
            // 
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "ROIDialog";
            this.Size = new System.Drawing.Size(464, 341);
            this.VisibleChanged += new System.EventHandler(this.ROIDialog_VisibleChanged);
            this.Layout += new LayoutEventHandler(ROIDialog_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.tabControlROI.ResumeLayout(false);
            this.tabPageMainSetup.ResumeLayout(false);
            this.tabPageSetup1.ResumeLayout(false);
            this.tabPageSetup2.ResumeLayout(false);
            this.tabPageSetup3.ResumeLayout(false);
            this.ResumeLayout(false);

        } 
		#endregion

        /// <summary>
        /// Initializes this ROIDialog
        /// </summary>
        public void Init()
		{
            // Init can run again whenever a new Manager is assigned, so the map is emptied first
            // to avoid duplicate-key exceptions.
            setupToTabPage.Clear();

			// Parallel to tabpagesList: the editor at index i lives on the page at index i.
			ROIContainer[] roiContainerList = {roiContainerMainSetup, 
												  roiContainerSetup1, 
												  roiContainerSetup2, 
												  roiContainerSetup3};

			// Main setup first, then the additional setups, so list position i matches tab slot i.
			ArrayList setups = new ArrayList();
			setups.Add(Manager.SetupContainer.MainSetup);
			setups.AddRange(Manager.SetupContainer.AdditionalSetups.ToArray());

			// Clear old parameters
			mContentParameters.Clear();
            // Removes every tab. The loop below adds back only as many pages as there are setups,
            // up to four.
            tabControlROI.Controls.Clear();

			// The multi-setup tabbed layout applies only when there is more than the main setup.
			if (setups.Count > 1)
			{
				// Add new parameters
				for (int i = 0; (i < setups.Count) && (i < 4); i++)
				{
                    // These placement checks do nothing after the first pass. They keep the tab
                    // control on the panel and the bare main container and the field-of-view
                    // editor off it, whichever layout the previous Init left behind.
                    if (!panelBack.Controls.Contains(tabControlROI))
                    {
                        panelBack.Controls.Add(tabControlROI);
                    }
                    if (panelBack.Controls.Contains(roiContainerMainSetup))
                    {
                        panelBack.Controls.Remove(roiContainerMainSetup);
                        tabPageMainSetup.Controls.Add(roiContainerMainSetup);
                    }
                    if (panelBack.Controls.Contains(this.cameraFoVContainer))
                    {
                        panelBack.Controls.Remove(this.cameraFoVContainer);
                    }

                    // With three setups, only pages 0 to 2 are added. Any setup past the fourth
                    // gets no page, no editor and no name subscription.
                    TabPage tabPage = tabpagesList[i];
                    tabControlROI.Controls.Add(tabPage);
                    ROIContainer roiContainer = roiContainerList[i];

					SetupTree currSetupTree = null;
					if (i < setups.Count)
					{
						currSetupTree = (SetupTree)setups[i];
					}

                    // The key must be non-null and not already present, or Hashtable.Add throws.
                    setupToTabPage.Add(currSetupTree, tabPage);

					// The container is initialised before its parameters are read on the next
					// lines, so GetParameters sees the bound setup.
					roiContainer.Init(currSetupTree, Manager);
                    currSetupTree.NameTranslatedChanged += new EventHandler(Setup_NameChanged);
					mContentParameters.AddRange(roiContainer.GetParameters().ToArray());

                    // Label format is "(Id+1): name", and names longer than five characters are
                    // cut. For example, Id 0 with the name "Main Setup" gives "1: Main ...", while
                    // the tooltip keeps "Main Setup".
                    if (currSetupTree.NameTranslated != null)
                    {
                        tabPage.ToolTipText = currSetupTree.NameTranslated;
                        if (currSetupTree.NameTranslated.Length > 5)
                        {
                            tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + currSetupTree.NameTranslated.Substring(0, 5) + "...";
                        }
                        else
                        {
                            tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + currSetupTree.NameTranslated;
                        }
                    }
                    else if (currSetupTree.IsMainSetup)
                    {
                        string tabName = UIResources.GetString("MainSetupName");
                        tabPage.ToolTipText = tabName;
                        if (tabName.Length > 5)
                        {
                            tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + tabName.Substring(0, 5) + "...";
                        }
                        else
                        {
                            tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + tabName;
                        }
                    }
                    else
                    {
                        // The fallback name uses the loop position i, so the second setup is named
                        // DefaultSetupName + " 1".
                        string postfix = i.ToString();
                        string tabName = UIResources.GetString("DefaultSetupName") + " " + postfix;
                        tabPage.ToolTipText = tabName;
                        if (tabName.Length > 5)
                        {
                            tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + tabName.Substring(0, 5) + "...";
                        }
                        else
                        {
                            tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + tabName;
                        }
                    }
					}
                // Selecting page 0 raises SelectedIndexChanged, which reaches tabControlROIChanged
                // subscribers.
                tabControlROI.SelectedIndex = 0;
			}
			else if(((ParameterTree)Manager.SetupContainer.MainSetup).ContentDataObjects["/Camera/FoV/Enabled"] != null && 
                 ((ParameterTree)Manager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"].ValueString.Equals("14"))
			{
                // Field-of-view layout, used when the single main setup has a
                // "/Camera/FoV/Enabled" object and its DeviceID value string is "14". The main
                // editor is returned to its tab page so it cannot stay on the panel from an
                // earlier layout.
                if (panelBack.Controls.Contains(roiContainerMainSetup))
                {
                    panelBack.Controls.Remove(roiContainerMainSetup);
                    tabPageMainSetup.Controls.Add(roiContainerMainSetup);
                }
                if (panelBack.Controls.Contains(tabControlROI))
                {
                    panelBack.Controls.Remove(tabControlROI);
                }

                if (!panelBack.Controls.Contains(this.cameraFoVContainer))
                {
                    panelBack.Controls.Add(this.cameraFoVContainer);
                }

                // The main setup is mapped to page 0 even though that page is not shown. This lets
                // the name handler still find an entry for it.
                setupToTabPage.Add(Manager.SetupContainer.MainSetup, tabpagesList[0]);

                this.cameraFoVContainer.Init(Manager.SetupContainer.MainSetup, Manager);
                Manager.SetupContainer.MainSetup.NameTranslatedChanged += new EventHandler(Setup_NameChanged);
				// In this layout, the dialog's parameters come only from the field-of-view editor.
				mContentParameters.AddRange(this.cameraFoVContainer.GetParameters().ToArray());
			}
			else
			{
                // Plain single-setup layout: the main ROIContainer is hosted directly on
                // panelBack, without the tab control.
                if (!panelBack.Controls.Contains(roiContainerMainSetup))
                {
                    // Adding the control to panelBack moves it off tabPageMainSetup, because a
                    // WinForms control has only one parent.
                    panelBack.Controls.Add(roiContainerMainSetup);
                }
                if (panelBack.Controls.Contains(tabControlROI))
                {
                    panelBack.Controls.Remove(tabControlROI);
                }
                if (panelBack.Controls.Contains(this.cameraFoVContainer))
                {
                    panelBack.Controls.Remove(this.cameraFoVContainer);
                }
                // Add new parameters
                TabPage tabPage = tabpagesList[0];
				ROIContainer roiContainer = roiContainerList[0];

				SetupTree currSetupTree = null;
				// setups always holds at least the main setup, so this branch is always taken.
				if (0 < setups.Count)
				{
					currSetupTree = (SetupTree)setups[0];
				}
                setupToTabPage.Add(currSetupTree, tabPage);

				roiContainer.Init(currSetupTree, Manager);
                currSetupTree.NameTranslatedChanged += new EventHandler(Setup_NameChanged);
				mContentParameters.AddRange(roiContainer.GetParameters().ToArray());

                // Page 0 is still labelled here although it is not displayed. SetLanguage and
                // Setup_NameChanged keep it current the same way.
                if (currSetupTree.NameTranslated != null)
                {
                    tabPage.ToolTipText = currSetupTree.NameTranslated;
                    if (currSetupTree.NameTranslated.Length > 5)
                    {
                        tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + currSetupTree.NameTranslated.Substring(0, 5) + "...";
                    }
                    else
                    {
                        tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + currSetupTree.NameTranslated;
                    }
                }
                else if (currSetupTree.IsMainSetup)
                {
                    string tabName = UIResources.GetString("MainSetupName");
                    tabPage.ToolTipText = tabName;
                    if (tabName.Length > 5)
                    {
                        tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + tabName.Substring(0, 5) + "...";
                    }
                    else
                    {
                        tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + tabName;
                    }
                }
                else
                {
                    // Unlike the tabbed branch, the fallback suffix here is fixed at "1".
                    string postfix = "1";
                    string tabName = UIResources.GetString("DefaultSetupName") + " " + postfix;
                    tabPage.ToolTipText = tabName;
                    if (tabName.Length > 5)
                    {
                        tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + tabName.Substring(0, 5) + "...";
                    }
                    else
                    {
                        tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + tabName;
                    }
                }
			}
        }

        /// <summary>
        /// Undoes Init for the current Manager: releases all editors, detaches name handlers, then
        /// releases the field-of-view editor when applicable.
        /// </summary>
        public void UnInit()
        {
			ROIContainer[] roiContainerList = {roiContainerMainSetup, 
												  roiContainerSetup1, 
												  roiContainerSetup2, 
												  roiContainerSetup3};

			// Every one of the four containers is released with a null setup, including those that
			// Init never bound.
			for (int i = 0; i < tabpagesList.Length; i++)
			{
                TabPage tabPage = tabpagesList[i];
				ROIContainer roiContainer = roiContainerList[i];

                SetupTree currSetupTree = null;
                roiContainer.UnInit(currSetupTree, Manager);
			}

            ArrayList setups = new ArrayList();
            setups.Add(Manager.SetupContainer.MainSetup);
            setups.AddRange(Manager.SetupContainer.AdditionalSetups.ToArray());

            // Unsubscribes from every setup, including any past the fourth that were never
            // subscribed. Removing a handler that is not attached has no effect.
            for (int i = 0; i < setups.Count; i++)
            {
                SetupTree currSetupTree = (SetupTree)setups[i];
                // A new delegate with the same target and method compares equal, so this removes
                // the handler that Init added.
                currSetupTree.NameTranslatedChanged -= new EventHandler(Setup_NameChanged);
            }

			// The field-of-view editor is released only when the main setup has a
			// "/Camera/ROI/Enabled" object.
			if(((ParameterTree)Manager.SetupContainer.MainSetup).ContentDataObjects["/Camera/ROI/Enabled"] != null)
			{
				cameraFoVContainer.UnInit(Manager.SetupContainer.MainSetup, Manager);
			}
        }

        [Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
                     "It is analgous to the Model from teh MVC pattern.")]
        [Browsable(false),
        ReadOnly(true)]
        public override ManagerBase Manager
        {
            get
            {
                return mManager;
            }
            set
            {
                // A non-null value always replaces the stored manager. Init runs only if that
                // manager already has a SetupContainer, because Init reads its setups immediately.
                if (value != null)
                {
                    this.mManager = value;
                    if (Manager.SetupContainer != null)
                    {
                        Init();
                    }
                }
                else
                {
                    // Setting null runs UnInit only if a manager was stored. mManager is left in
                    // place afterwards.
                    if (this.mManager != null)
                    {
                        UnInit();
                    }
                }
            }
        }

        /// <summary>
        /// Relabels the page mapped to the sending setup with the same truncation rule that Init
        /// uses. SetLanguage also calls it directly to refresh labels.
        /// </summary>
        void Setup_NameChanged(object sender, EventArgs e)
        {
            // Setups can outlive the dialog and keep raising name events. A disposed dialog
            // ignores them instead of touching destroyed tab pages.
            if (!this.IsDisposed)
            {
                SetupTree currSetupTree = sender as SetupTree;
                // A setup that Init did not map, such as a fifth setup, has no page to label.
                if (currSetupTree != null && setupToTabPage[currSetupTree] != null)
                {
                    // The Hashtable indexer returns null for a missing key, which the check above
                    // relies on.
                    TabPage tabPage = (TabPage)setupToTabPage[currSetupTree];

                    if (currSetupTree.NameTranslated != null)
                    {
                        tabPage.ToolTipText = currSetupTree.NameTranslated;
                        if (currSetupTree.NameTranslated.Length > 5)
                        {
                            tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + currSetupTree.NameTranslated.Substring(0, 5) + "...";
                        }
                        else
                        {
                            tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + currSetupTree.NameTranslated;
                        }
                    }
                    else if (currSetupTree.IsMainSetup)
                    {
                        string tabName = UIResources.GetString("MainSetupName");
                        tabPage.ToolTipText = tabName;
                        if (tabName.Length > 5)
                        {
                            tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + tabName.Substring(0, 5) + "...";
                        }
                        else
                        {
                            tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + tabName;
                        }
                    }
                    else
                    {
                        // Here the fallback suffix comes from the setup's Id, not from its list
                        // position as in Init.
                        string tabName = UIResources.GetString("DefaultSetupName") + " " + currSetupTree.Id;
                        tabPage.ToolTipText = tabName;
                        if (tabName.Length > 5)
                        {
                            tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + tabName.Substring(0, 5) + "...";
                        }
                        else
                        {
                            tabPage.Text = (currSetupTree.Id + 1).ToString() + ": " + tabName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resizes from the inside out: tab control, then panel, then dialog. Each step measures
        /// controls sized by the step before, so the order matters.
        /// </summary>
        private void ROIDialog_Layout(object sender, LayoutEventArgs e)
        {
            int largestBottom = 0;
            int largestRight = 0;

            // Finds the lowest edge of any editor on a tab page. With the designer size of 360,
            // the tab control becomes 380 high after the 20-pixel offset.
            foreach (TabPage tp in tabControlROI.TabPages)
            {
                foreach (Control c in tp.Controls)
                {
                    if (c.Bottom > largestBottom)
                        largestBottom = c.Bottom;
                    if (c.Right > largestRight)
                        largestRight = c.Right;
                }
            }

            int offset = 20; // A little extra space in the panels
            largestRight = 342;
            // Width is fixed at 464 in every layout. Only the height follows the content.
            tabControlROI.Size = new Size(464, largestBottom + offset);

            // Measures panelBack's children after the tab control has been resized, so the panel
            // grows to enclose it plus the offset.
            largestBottom = GetLargestBottomValue(panelBack);
            largestRight = GetLargestRightValue(panelBack);
            panelBack.Size = new Size(464, largestBottom + offset);
            tabControlROI.Location = new Point(0, 24);

            // The panel sits directly below the title area reported by the base class.
            int titleHeight = GetTitleBottom();

            panelBack.Location = new Point(0, titleHeight);

            largestBottom = GetLargestBottomValue(this);
            largestRight = GetLargestRightValue(this);
            // The dialog height adds the title bottom plus 30 pixels (offset plus 10) below the
            // lowest child. For example, a child bottom of 400 with a title bottom of 48 gives
            // 478.
            this.Size = new Size(464, largestBottom + GetTitleBottom() + offset + 10);
        }

        [Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
     "It is analgous to the Model from the MVC pattern.")]
        [Browsable(false),
        ReadOnly(true)]
        public override void Cut()
        {
            // Forwards to all four editors, including ones that are not currently shown.
            roiContainerMainSetup.Cut();
            roiContainerSetup1.Cut();
            roiContainerSetup2.Cut();
            roiContainerSetup3.Cut();
        }

        [Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
     "It is analgous to the Model from the MVC pattern.")]
        [Browsable(false),
        ReadOnly(true)]
        public override void Copy()
        {
            // Same fan-out as Cut: every editor receives the request.
            roiContainerMainSetup.Copy();
            roiContainerSetup1.Copy();
            roiContainerSetup2.Copy();
            roiContainerSetup3.Copy();
        }

        [Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
     "It is analgous to the Model from the MVC pattern.")]
        [Browsable(false),
        ReadOnly(true)]
        public override void Paste()
        {
            // Same fan-out as Cut and Copy.
            roiContainerMainSetup.Paste();
            roiContainerSetup1.Paste();
            roiContainerSetup2.Paste();
            roiContainerSetup3.Paste();
        }


        /// <summary>
        /// Raised each time the selected tab changes. The sender is this dialog, and the EventArgs
        /// from the tab control is passed through.
        /// </summary>
        public event EventHandler tabControlROIChanged;
        protected void OnTabPageChanged(EventArgs e)
        {
            if (tabControlROIChanged != null)
                tabControlROIChanged(this, e);
        }

        private void tabControlROI_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OnTabPageChanged(e);
        }

        /// <summary>
        /// Returns -1 when no tab is selected. The setter silently ignores values outside 0 to 3.
        /// </summary>
        public int TabPage
        {
            get
            {
                return tabControlROI.SelectedIndex;
            }
            set
            {
                if (-1 < value && value < 4)
                {
                    tabControlROI.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// Picks the imageListEnabled icon for the page in slot tabPage. There is no range check,
        /// so an index outside 0 to 3 throws IndexOutOfRangeException.
        /// </summary>
        public void SetEnabled(int tabPage, int enabled)
        {
            tabpagesList[tabPage].ImageIndex = enabled;
        }

        private void ROIDialog_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only when the dialog is hidden, and calls every editor whether or not Init
            // placed it.
            if (!this.Visible)
            {
                // make sure that all regions are properly transmitted whe this dialog is closed
                roiContainerMainSetup.EnsureTransmitParams();
                roiContainerSetup1.EnsureTransmitParams();
                roiContainerSetup2.EnsureTransmitParams();
                roiContainerSetup3.EnsureTransmitParams();
            }
        }
	}
}
