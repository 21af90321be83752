/*
 * Runs the main window: the constructor wires the manager's read, snapshot and process-monitor
 * events and starts on the connection pane, and each connect builds the task panes once from
 * mPaneFactories, rebinds them to the manager and picks the first pane to show. Tree nodes, task
 * tool bar buttons and Tasks menu items all reach a pane through the panes table keyed by its menu
 * name. SetCurrentPane is the one place that hides the previous pane or dialog, shows the new one,
 * syncs both trees and the zoom and save buttons, and loads the help page. While mLiveModeOn is
 * set, all three navigation paths refuse to switch to another pane. Trigger and status bar
 * handlers share currentTriggerState, mProcessMonitorOn and lastCodeReadResult with the rest of
 * the class.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TD.SandBar;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI
{
    /// <summary>
    /// Picks which tree panel is visible and is passed to each pane as its Advanced flag;
    /// menuButtonItemViewToggle_Activate flips it.
    /// </summary>
    public enum ViewMode { CURRENT_VIEW_BASIC, CURRENT_VIEW_ADVANCED }

    public enum LastRebootReason { None, FirmwareUpload }

    /// <summary>
    /// The main window's own part: its state, the start-up, the connection, the task navigation
    /// (tree, task tool bar, Tasks menu), the views, the trigger and the tool bars.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// The panes of the task tree after the connection pane, in their order: one line per pane.
        /// </summary>
        private static readonly Func<PaneBase>[] mPaneFactories =
        {
            () => new ResultsPane(),
            () => new SymbologyPane(),
            () => new SetupSettingsPane(),
            () => new CommunicationSettingsPane(),
            () => new SystemSettingsPane(),
            () => new DataFormattingPane(),
            () => new DataValidationPane(),
            () => new ProcessMonitorPane(),
        };

        /// <summary>
        /// Keys into a setup's ContentDataObjects: the first two are looked up in the main setup
        /// only, SetupEnabledPath in every setup.
        /// </summary>
        public const string FreezeImagePath = "/Camera/Freeze image";
        public const string SingleStepPath = "/Camera/Single step";
        public const string SetupEnabledPath = "/Setup control/Enabled";

        /// <summary>
        /// Starts basic, so panes chosen before the first toggle get Advanced = false.
        /// </summary>
        private ViewMode currentViewMode = ViewMode.CURRENT_VIEW_BASIC;
        /// <summary>
        /// Language code to whether a resource set named "Strings_" plus that code exists.
        /// </summary>
        private Hashtable AvailableLanguages = new Hashtable();
        /// <summary>
        /// Menu name to pane, filled by AddPane; tree nodes, tool bar buttons (by tool tip) and
        /// menu items (by text) are all resolved through it, so menu names must be unique.
        /// </summary>
        private Hashtable panes = new Hashtable();
        /// <summary>
        /// Panes in mPaneFactories order; index 0 is the ResultsPane, which InitPanes and the
        /// process monitor handler cast to directly.
        /// </summary>
        private ArrayList panesOrdered = new ArrayList();
        private Hashtable viewModes = new Hashtable();
        /// <summary>
        /// Set at the end of InitPanes and cleared on disconnect only when mAllPanes is false.
        /// </summary>
        private bool panesInitialised;
        /// <summary>
        /// The connection pane from the constructor on; SetCurrentPane and the disconnect handler
        /// change it.
        /// </summary>
        private PaneBase currentPane;
        /// <summary>
        /// Not null only while a pane dialog is shown in the main panel in place of currentPane;
        /// SetCurrentPane clears it.
        /// </summary>
        private PaneDialogBase currentDialog;
        private ManagerBase mManager;
        private DataManReadResult lastCodeReadResult;
        private string mCodeStringOrig = "";
        private string lastInfoTxt;
        /// <summary>
        /// While true, the tree BeforeSelect handlers cancel any node of another pane and the tool
        /// bar and menu handlers ignore activation.
        /// </summary>
        private bool mLiveModeOn;
        /// <summary>
        /// When true, a disconnect keeps the panes initialised and the current pane shown.
        /// </summary>
        private bool mAllPanes;
        /// <summary>
        /// Only a one-character value enables the Ctrl+Alt developer shortcut.
        /// </summary>
        private string mDevModeKey;
        /// <summary>
        /// Last state reported by the manager; Ctrl+T is ignored while it is true.
        /// </summary>
        private bool mProcessMonitorOn;
        /// <summary>
        /// Last trigger state sent through Trigger, so repeated key-down events send only one
        /// change.
        /// </summary>
        private bool currentTriggerState;
        private bool helpCurrentlyOpen;
        private bool openupdatefirmwaredialogonlyoncestartingwithcorrectfirmwarefolder = true;
        private string mCurFirmwareFolder, mCurImageFolder, mCurConfigFoler;
        private bool firmwareUpdateCompleted;
        private LastRebootReason lastRebootReason;
        private ManagerBase.WorkerThreadBase lastFirmwareUpdateWorker, lastImageUploadWorker, lastImagesUploadWorker;
        private ManagerBase.WorkerThreadBase lastFreezeImageParamUpdateWorker, lastSingleStepParamUpdateWorker;
        private ManagerBase.GetAndSaveSnapshotWorker lastGetAndSaveSnapshotWorker;
        private BooleanParameter freezeImageParameter, singleStepParameter;
        private EnumerationParameter mLearnedSymbology;
        private bool codeArrivedForContinuingLoadImages, progressDialogImagesUploadCanceled;
        private bool mErrorArrivedDuringVsBmpDownload;
        private string aboutText = "Setup Tool", versionString = "", aboutCopyrightText = "", aboutLinkText = "";
        private string mKnowledgeBaseFile, mApplicationDataFolder;
        private bool mOnlyEnglish;
        private IDropTarget myDropTarget;

        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);

        public FormMain(ManagerBase manager, string devModeKey, bool allPanes, bool showConnect, int forceSpeed, int forcePacketSize)
        {
            InitializeComponent();
            mManager = manager;
            mDevModeKey = devModeKey;
            mAllPanes = allPanes;
            // Language starts as English; the loop below only records which resource sets exist
            // and does not change it.
            CurLanguage = "en";
            foreach (string language in new string[] { "en", "de", "fr", "es", "ja", "zh" })
            {
                // For example, with only the English and German resource sets present, "de" maps
                // to true and "fr" to false.
                AvailableLanguages[language] = UIResources.Exists("Strings_" + language);
            }
            // The connection pane receives the manager and the forced speed and packet size, and
            // starts as the current pane.
            connectionPane.Init(manager, showConnect, forceSpeed, forcePacketSize);
            currentPane = connectionPane;
            // Each read reaches two handlers in this order; snapshots go only to the enabled-save
            // handler.
            mManager.CodeReadArrived += new CodeHandler(mManager_CodeReadArrived);
            mManager.CodeReadArrived += new CodeHandler(mManagerSaveImage_Disabled);
            mManager.SnapshotArrived += new SnapShotHandler(mManagerSaveImage_Enabled);
            mManager.SaveBurstMenuMsg += mManager_SaveBurstMenuMsg;
            mManager.vsBmpArrived += mManager_vsBmpArrived;
            mManager.ProcessMonitorStateChanged += new BooleanHandler(mManager_ProcessMonitorStateChanged);
            BrandForm();
            SetVersionString();
            // Evaluated after the two calls above, so whatever they leave in mKnowledgeBaseFile
            // decides it; the item stays hidden while it is null.
            menuButtonItemKnowledgebase.Visible = mKnowledgeBaseFile != null;
            SetResourceBase(UIResources.ResourceBase);
            // Shows the connection pane in basic mode and loads its help page.
            SetCurrentPane(connectionPane, false);
            ResetStatusBarFields();
        }

        /// <summary>
        /// Chooses the help page folder in ShowHelpPage, which falls back to "en" when no page
        /// exists.
        /// </summary>
        public string CurLanguage { get; set; }

        /// <summary>
        /// On each connect (the reader's setups are known): creates the panes once and hands them
        /// the manager; the status bar's setup field starts at the enabled setup and follows it.
        /// </summary>
        private void InitPanes()
        {
            // Panes are built only while the list is empty, so a reconnect reuses the same
            // controls and their progress and dialog handlers are not attached twice.
            if (panesOrdered.Count == 0)
            {
                foreach (Func<PaneBase> create in mPaneFactories)
                {
                    PaneBase pane = create();
                    // Each new pane starts hidden and stays hidden until SetCurrentPane picks it.
                    pane.Visible = false;
                    pane.Dock = pane.RecommendedDockStyle;
                    panelMain.Controls.Add(pane);
                    pane.ProgressChanged += new ProgressReportHandler(pane_ProgressChanged);
                    pane.DialogChosen += new EventHandler(pane_DialogChosen);
                    panesOrdered.Add(pane);
                    // Only dialogs the pane does not contain are added to panelMain;
                    // ShowPaneDialog can show only these.
                    foreach (PaneDialogBase dialog in PaneDialogs(pane))
                    {
                        dialog.Visible = false;
                        dialog.Dock = DockStyle.Fill;
                        panelMain.Controls.Add(dialog);
                    }
                }
                // Relies on ResultsPane being first in mPaneFactories; reordering the factories
                // would make this cast throw.
                ResultsPane results = (ResultsPane)panesOrdered[0];
                results.ImageHistoryChanged += new CodeHandler(FormMain_ImageHistoryChanged);
                results.ZoomFacChanged += new EventHandler(FormMain_ZoomFacChanged);
            }
            // Runs on every connect, so each pane and each of its panel-hosted dialogs is bound to
            // the manager again and retranslated.
            foreach (PaneBase pane in panesOrdered)
            {
                pane.Manager = mManager;
                foreach (PaneDialogBase dialog in PaneDialogs(pane))
                {
                    dialog.Manager = mManager;
                }
                pane.SetLanguage();
            }
            advancedPane.Manager = mManager;
            raResultsPane.Manager = mManager;
            SetupTree main = mManager.SetupContainer.MainSetup;
            // The as casts yield null when a path is missing or holds another parameter type, and
            // the matching subscription below is then skipped.
            freezeImageParameter = main.ContentDataObjects[FreezeImagePath] as BooleanParameter;
            singleStepParameter = main.ContentDataObjects[SingleStepPath] as BooleanParameter;
            mLearnedSymbology = main.ContentDataObjects["/Decoder/Learned symbology"] as EnumerationParameter;
            if (freezeImageParameter != null) freezeImageParameter.ValueChanged += new ParameterValueChangedHandler(freezeImageParameter_ValueChanged);
            if (singleStepParameter != null) singleStepParameter.ValueChanged += new ParameterValueChangedHandler(singleStepParameter_ValueChanged);
            if (mLearnedSymbology != null) mLearnedSymbology.ValueChanged += delegate { SetLearnCodeStatus(); };
            // ShowEnabledSetup sets lastInfoTxt for each enabled setup in turn, so the last
            // enabled setup in AllSetups order is the one shown.
            foreach (SetupTree setup in mManager.SetupContainer.AllSetups)
            {
                ShowEnabledSetup(setup);
                ContentParameter enabled = setup.ContentDataObjects[SetupEnabledPath];
                // A later change retranslates the status bar field only when the setup became
                // enabled; switching one off leaves the text as it was.
                if (enabled != null) enabled.ValueChanged += delegate { if (ShowEnabledSetup(setup)) TranslateStatusBarPanelSetup(); };
            }
            panesInitialised = true;
        }

        /// <summary>
        /// While the process monitor runs, the results pane lists what it reports and the
        /// trigger keys are off.
        /// </summary>
        private void mManager_ProcessMonitorStateChanged(object sender, BooleanEventArgs e)
        {
            // Repeated reports of the same state are ignored, so the results pane is told only of
            // real changes.
            if (e.Value != mProcessMonitorOn)
            {
                mProcessMonitorOn = e.Value;
                ((ResultsPane)panesOrdered[0]).SetProcessMonitorState(e.Value);
            }
        }

        private void connectionPane_Connected(object sender, EventArgs e)
        {
            // Panes are created and bound before the language is applied; then the results pane
            // (index 0) is shown unless the connection pane is meant to stay, keeping the current
            // view mode.
            InitPanes();
            SetLanguage();
            SetCurrentPane(connectionPane.ShowConnect ? connectionPane : (PaneBase)panesOrdered[0], currentViewMode == ViewMode.CURRENT_VIEW_ADVANCED);
        }

        /// <summary>
        /// The status bar's setup field follows the enabled setup (the last one switched on), as
        /// the results pane's setup buttons do; a reader without setup control has its main setup.
        /// True when the setup is enabled.
        /// </summary>
        private bool ShowEnabledSetup(SetupTree setup)
        {
            BooleanParameter enabled = setup.ContentDataObjects[SetupEnabledPath] as BooleanParameter;
            // With an enabled parameter its value decides; without one, only the main setup counts
            // as enabled.
            if (enabled != null ? !enabled.Value : !setup.IsMainSetup)
            {
                return false;
            }
            // When the main setup has no "/Info/BaseVersion" entry the setup's numeric Id is shown
            // instead of its translated name.
            lastInfoTxt = mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/BaseVersion"] == null ? setup.Id.ToString() : setup.NameTranslated;
            return true;
        }

        private void connectionPane_Disconnected(object sender, EventArgs e)
        {
            // Cleared locally without telling the reader, so the next Ctrl+T sends a trigger
            // again.
            currentTriggerState = false;
            advancedPane.Manager = null;
            raResultsPane.Manager = null;
            // With mAllPanes the panes stay bound to the chosen pane and only the status bar is
            // reset.
            if (!mAllPanes)
            {
                panesInitialised = false;
                currentPane.Visible = false;
                // Set directly rather than through SetCurrentPane, so no help page or tree
                // selection is updated here.
                currentPane = connectionPane;
                menuButtonItemViewSecret.Checked = false;
                SetLanguage();
            }
            ResetStatusBarFields();
        }

        private void OnConnectionWanted(EventArgs e)
        {
            connectionPane.Connect();
        }

        /// <summary>
        /// Adds one pane to the task navigation (the tree views, the task tool bar and the Tasks
        /// menu); with select it becomes the current pane.
        /// </summary>
        private void AddPane(PaneBase pane, bool select)
        {
            // The index is taken before any image is added, so a pane with an image gets exactly
            // the new slot; e.g. with 3 images the new one lands at index 3 in both lists.
            int index = imageListTreeViewIcons.Images.Count;
            if (pane.MenuItemImage != null)
            {
                imageListTreeViewIcons.Images.Add(pane.MenuItemImage);
                // The grey list gets an entry at the same index (the normal image when there is no
                // grey one), keeping both lists aligned for the live-mode swap.
                imageListTreeViewIconsGr.Images.Add(pane.MenuItemImageGr != null ? pane.MenuItemImageGr : pane.MenuItemImage);
            }
            // A second pane with the same menu name replaces the first in the table.
            panes[pane.MenuItemName] = pane;
            treeViewBasic.Nodes.Add(new TreeNode(pane.MenuItemName, index, index));
            treeViewAdvanced.Nodes.Add(new TreeNode(pane.MenuItemName, index, index));
            ButtonItem bi = new ButtonItem();
            bi.ImageIndex = index;
            // bi_Activate later finds the pane through this tool tip text.
            bi.ToolTipText = pane.MenuItemName;
            bi.Activate += new EventHandler(bi_Activate);
            toolBarTasks.Items.Add(bi);
            // mbi_Activate later finds the pane through this item's text.
            MenuButtonItem mbi = new MenuButtonItem(pane.MenuItemName);
            mbi.Activate += new EventHandler(mbi_Activate);
            menuBarItemTasks.Items.Add(mbi);
            if (select)
            {
                SetCurrentPane(pane, currentViewMode == ViewMode.CURRENT_VIEW_ADVANCED);
            }
        }

        /// <summary>
        /// Shows the pane in the main panel (leaving the developer view), marks it in the trees
        /// and shows its help page; the zoom buttons work only on the results pane.
        /// </summary>
        private void SetCurrentPane(PaneBase pane, bool advanced)
        {
            // A dialog shown in place of a pane is hidden and forgotten first, so the pane always
            // takes over the panel.
            if (currentDialog != null)
            {
                currentDialog.Visible = false;
                currentDialog = null;
            }
            // Showing the same pane again does not hide it first.
            if (currentPane != null && currentPane != pane)
            {
                currentPane.Visible = false;
            }
            currentPane = pane;
            pane.Advanced = advanced;
            pane.TitleText = pane.MenuItemName;
            // A pane not yet inside panelMain is docked and added here.
            if (pane.Parent != panelMain)
            {
                pane.Dock = pane.RecommendedDockStyle;
                panelMain.Controls.Add(pane);
            }
            // Choosing any pane also leaves the developer view.
            advancedPane.Visible = false;
            menuButtonItemViewSecret.Checked = buttonItemViewSecret.Checked = false;
            containerBarBasicView.SelectedClientPanel.Text = UIResources.GetString(advanced ? "MenuButtonItemViewAdvanced" : "MenuButtonItemViewBasic");
            pane.Visible = true;
            pane.BringToFront();
            foreach (TreeView tree in new TreeView[] { treeViewBasic, treeViewAdvanced })
            {
                foreach (TreeNode node in tree.Nodes)
                {
                    // A tree whose selected node is already this pane, or one of its dialog nodes,
                    // is left alone, so a selected dialog node stays selected. When a node is
                    // selected here, the AfterSelect handlers do not call this method again
                    // because currentPane already equals pane and no dialog or developer view is
                    // showing.
                    if (node.Text == pane.MenuItemName && tree.SelectedNode != node && (tree.SelectedNode == null || tree.SelectedNode.Parent != node))
                    {
                        tree.SelectedNode = node;
                    }
                }
            }
            bool results = pane is ResultsPane;
            // Zoom buttons work only on the results pane; for it the zoom display is refreshed
            // right away.
            buttonItemZoomIn.Enabled = buttonItemZoomOut.Enabled = buttonItemFitImage.Enabled = buttonItemZoomNone.Enabled = results;
            if (results)
            {
                FormMain_ZoomFacChanged(this, EventArgs.Empty);
            }
            // Saving is possible only on the results pane and only while it has a picture.
            buttonItemSave.Enabled = menuButtonItemSaveImage.Enabled = results && ((ResultsPane)pane).GetPictureBoxImage != null;
            ShowHelpPage();
        }

        private void ShowHelpPage()
        {
            object o = null;
            object oEmpty = "";
            string folder = AppDomain.CurrentDomain.BaseDirectory + "/HTML-Files/";
            // Built from the pane's control Name, not its menu name; e.g. CurLanguage "de" gives
            // HTML-Files/de/<Name>.html, and when that file is missing HTML-Files/en/<Name>.html
            // is tried.
            string path = folder + CurLanguage + "/" + currentPane.Name + ".html";
            if (!System.IO.File.Exists(path))
            {
                path = folder + "en/" + currentPane.Name + ".html";
            }
            if (System.IO.File.Exists(path))
            {
                // The browser's optional arguments are passed by reference: null flags and empty
                // strings.
                axWebBrowserHelp.Navigate(path, ref o, ref oEmpty, ref oEmpty, ref oEmpty);
            }
            else
            {
                // With no page in either language the browser's text is cleared.
                axWebBrowserHelp.Text = "";
            }
        }

        /// <summary>
        /// The pane's dialogs that the main window hosts, shows and binds: all but those the pane
        /// hosts itself.
        /// </summary>
        private ArrayList PaneDialogs(PaneBase pane)
        {
            ArrayList dialogs = new ArrayList();
            // A pane without dialogs yields an empty list.
            if (pane.Dialogs != null)
            {
                foreach (PaneDialogBase dialog in pane.Dialogs.Values)
                {
                    // Control.Contains is true for any control nested in the pane, and such
                    // dialogs are shown by the pane itself.
                    if (!pane.Contains(dialog))
                    {
                        dialogs.Add(dialog);
                    }
                }
            }
            return dialogs;
        }

        /// <summary>
        /// Shows one of the current pane's dialogs in the main panel in place of the pane; one
        /// that the pane hosts itself is shown by the pane. A tree whose pane node stays selected
        /// loses that selection, so that the node leads back to the pane.
        /// </summary>
        private void ShowPaneDialog(PaneDialogBase dialog)
        {
            // A null dialog, one the pane hosts itself or one from another pane leaves the display
            // unchanged.
            if (dialog != null && PaneDialogs(currentPane).Contains(dialog))
            {
                currentPane.Visible = false;
                currentDialog = dialog;
                dialog.Visible = true;
                dialog.BringToFront();
                foreach (TreeView tree in new TreeView[] { treeViewBasic, treeViewAdvanced })
                {
                    // Only a selected top-level (pane) node is cleared; a selected dialog node
                    // stays selected.
                    if (tree.SelectedNode != null && tree.SelectedNode.Parent == null)
                    {
                        tree.SelectedNode = null;
                    }
                }
            }
        }

        /// <summary>
        /// A pane asks for one of its dialogs (e.g. the symbology chooser): it is shown as its
        /// node in the advanced tree shows it.
        /// </summary>
        private void pane_DialogChosen(object sender, EventArgs e)
        {
            // If the sender is not a PaneDialogBase the cast yields null and nothing is shown.
            ShowPaneDialog(sender as PaneDialogBase);
        }

        private PaneBase PaneOfNode(TreeNode node)
        {
            // Climbs to the top-level node, whose text is the pane's menu name; a null node gives
            // null.
            while (node != null && node.Parent != null)
            {
                node = node.Parent;
            }
            return node == null ? null : panes[node.Text] as PaneBase;
        }

        private void treeViewBasic_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // In live mode selecting a node of another pane is cancelled, while the current pane's
            // own nodes, its dialog nodes included, can still be chosen.
            e.Cancel = mLiveModeOn && PaneOfNode(e.Node) != currentPane;
        }

        private void treeViewAdvanced_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            e.Cancel = mLiveModeOn && PaneOfNode(e.Node) != currentPane;
        }

        private void treeViewBasic_AfterSelect(object sender, TreeViewEventArgs e)
        {
            PaneBase pane = PaneOfNode(e.Node);
            // Reselects only when something else is showing: another pane, the developer view or a
            // dialog.
            if (pane != null && (pane != currentPane || advancedPane.Visible || currentDialog != null))
            {
                SetCurrentPane(pane, false);
            }
        }

        /// <summary>
        /// A pane's node shows the pane, a dialog's node (below it) that pane's dialog.
        /// </summary>
        private void treeViewAdvanced_AfterSelect(object sender, TreeViewEventArgs e)
        {
            PaneBase pane = PaneOfNode(e.Node);
            if (pane != null && (pane != currentPane || advancedPane.Visible || currentDialog != null))
            {
                SetCurrentPane(pane, true);
            }
            // A child node's text names a dialog of its pane; the pane was made current just
            // above, which ShowPaneDialog requires.
            if (pane != null && e.Node.Parent != null)
            {
                ShowPaneDialog(pane.Dialogs[e.Node.Text] as PaneDialogBase);
            }
        }

        private void bi_Activate(object sender, EventArgs e)
        {
            // The key is the tool tip text set in AddPane; a name not in the table gives null and
            // nothing happens.
            PaneBase pane = panes[((ButtonItem)sender).ToolTipText] as PaneBase;
            if (pane != null && !mLiveModeOn)
            {
                SetCurrentPane(pane, currentViewMode == ViewMode.CURRENT_VIEW_ADVANCED);
            }
        }

        private void mbi_Activate(object sender, EventArgs e)
        {
            PaneBase pane = panes[((MenuButtonItem)sender).Text] as PaneBase;
            if (pane != null && !mLiveModeOn)
            {
                SetCurrentPane(pane, currentViewMode == ViewMode.CURRENT_VIEW_ADVANCED);
            }
        }

        private void ChangeTreeNodeColor(Color color)
        {
            // Restores the normal icon list and colours every node, including dialog nodes.
            treeViewBasic.ImageList = treeViewAdvanced.ImageList = imageListTreeViewIcons;
            foreach (TreeView tree in new TreeView[] { treeViewBasic, treeViewAdvanced })
            {
                foreach (TreeNode node in tree.Nodes)
                {
                    node.ForeColor = color;
                    foreach (TreeNode child in node.Nodes)
                    {
                        child.ForeColor = color;
                    }
                }
            }
        }

        /// <summary>
        /// In live mode every pane but the current one is greyed (text and icons).
        /// </summary>
        private void ChangeTreeNodeColorForLiveMode(Color color)
        {
            // Switches both trees to the grey icon list, which has the same indices as the normal
            // one.
            treeViewBasic.ImageList = treeViewAdvanced.ImageList = imageListTreeViewIconsGr;
            foreach (TreeView tree in new TreeView[] { treeViewBasic, treeViewAdvanced })
            {
                foreach (TreeNode node in tree.Nodes)
                {
                    // Only top-level nodes other than the current pane are recoloured; dialog
                    // nodes keep their colour.
                    if (node.Text != currentPane.MenuItemName)
                    {
                        node.ForeColor = color;
                    }
                }
            }
        }

        /// <summary>
        /// Basic or advanced view: the tree of that view and the panes' advanced pages.
        /// </summary>
        private void menuButtonItemViewToggle_Activate(object sender, EventArgs e)
        {
            bool advanced = currentViewMode == ViewMode.CURRENT_VIEW_BASIC;
            currentViewMode = advanced ? ViewMode.CURRENT_VIEW_ADVANCED : ViewMode.CURRENT_VIEW_BASIC;
            panelBasic.Visible = !advanced;
            panelAdvanced.Visible = advanced;
            // Set before SetLanguage so the pane is retranslated in its new mode; SetCurrentPane
            // then sets it again and leaves the developer view.
            currentPane.Advanced = advanced;
            SetLanguage();
            SetCurrentPane(currentPane, advanced);
        }

        /// <summary>
        /// The developer view: every parameter in one grid in place of the current pane.
        /// </summary>
        private void SecretViewMode()
        {
            menuButtonItemViewSecret.Checked = buttonItemViewSecret.Checked = true;
            // The pane is only hidden; it stays currentPane so leaving the developer view returns
            // to it.
            currentPane.Visible = false;
            advancedPane.Visible = true;
            advancedPane.BringToFront();
            containerBarBasicView.SelectedClientPanel.Text = UIResources.GetString("MenuButtonItemViewSecret");
        }

        private void menuButtonItemViewSecret_Activate(object sender, EventArgs e)
        {
            // The check state before this click decides: checked means leave the developer view
            // and show the pane in its own mode.
            if (menuButtonItemViewSecret.Checked)
            {
                SetCurrentPane(currentPane, currentPane.Advanced);
            }
            else
            {
                SecretViewMode();
            }
        }

        /// <summary>
        /// Ctrl+Alt+the developer key: shows or hides the developer view and menu.
        /// </summary>
        private void SwitchPaneAccessMethod()
        {
            // Each press flips the visibility of the developer menu, its button and the vendor
            // menu together.
            bool on = !menuButtonItemViewSecret.Visible;
            menuButtonItemViewSecret.Visible = buttonItemViewSecret.Visible = menuBarItemCognex.Visible = on;
            // Hiding the developer controls while that view is showing returns to the current
            // pane.
            if (!on && menuButtonItemViewSecret.Checked)
            {
                SetCurrentPane(currentPane, currentPane.Advanced);
            }
        }

        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // The key character's code is compared as a Keys value, so "D" (code 68) matches
            // Keys.D.
            if (e.Control && e.Alt && mDevModeKey.Length == 1 && e.KeyCode == (Keys)mDevModeKey[0])
            {
                SwitchPaneAccessMethod();
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.T && !mProcessMonitorOn)
            {
                // Key repeat while Ctrl+T is held calls Trigger(true) again, but Trigger forwards
                // only a change.
                Trigger(true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Trigger held (Ctrl+T down) or released: the reader is told only of a change.
        /// </summary>
        private void Trigger(bool on)
        {
            if (on != currentTriggerState)
            {
                currentTriggerState = on;
                TriggerF(on);
            }
        }

        private void TriggerF(bool on)
        {
            // Sends directly, leaving currentTriggerState as it is.
            mManager.Trigger(on);
        }

        private void buttonItemTrigger_Activate(object sender, EventArgs e)
        {
            // The tool bar button sends a press and an immediate release without touching
            // currentTriggerState.
            TriggerF(true);
            TriggerF(false);
        }

        private void mManager_CodeReadArrived(object sender, CodeReadEventArgs e)
        {
            // Set before the null check, so even a read without a result counts as arrived.
            codeArrivedForContinuingLoadImages = true;
            if (e.Result == null)
            {
                return;
            }
            lastCodeReadResult = e.Result;
            statusBarPanelArrival.Text = UIResources.GetString("StatusBarHeadingTimeStamp") + " " + e.Result.TimeStamp.ToLongTimeString();
            mCodeStringOrig = UIResources.GetString("StatusBarHeadingReadCode") + " " + e.Result.CodeString;
            // The whole text goes into the tool tip; the resize handler then fits the status bar
            // to it.
            toolTip1.SetToolTip(statusBar, mCodeStringOrig);
            statusBar_Resize(this, EventArgs.Empty);
            // All saves after every read; Good read only when the status is success; Bad read only
            // when it is failure.
            if (menuButtonItemAutosaveCodesAll.Checked
                || (menuButtonItemAutosaveCodesGoodRead.Checked && e.Result.GeneralStatus == DataManResultAvailability.success)
                || (menuButtonItemAutosaveCodesBadRead.Checked && e.Result.GeneralStatus == DataManResultAvailability.failure))
            {
                // Each matching read starts a new snapshot save worker.
                mManager.GetGetAndSaveSnapshotWorker().StartWorker();
            }
        }

        /// <summary>
        /// On closing, each pane's dialogs keep their state (e.g. the results logging choices).
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base call raises FormClosing first; the states below are saved whether or not a
            // handler cancelled the close.
            base.OnFormClosing(e);
            foreach (PaneBase pane in panesOrdered)
            {
                if (pane.Dialogs != null)
                {
                    // Covers every dialog of each pane, including those the pane hosts itself.
                    foreach (PaneDialogBase dialog in pane.Dialogs.Values)
                    {
                        dialog.SaveFormState();
                    }
                }
            }
        }

        /// <summary>
        /// A pane's progress (e.g. an image transfer) goes to the status bar with its text.
        /// </summary>
        private void pane_ProgressChanged(object sender, TaskProgressArgs e)
        {
            // Minimum and maximum are set before the value so the value lands in the new range.
            statusBar.Minimum = e.Minimum;
            statusBar.Maximum = e.Maximum;
            statusBar.Value = e.Value;
            // A null message or a disconnected manager leaves the status text unchanged.
            if (e.Message != null && mManager.Connected)
            {
                statusBarPanelStatus.Text = e.Message;
            }
        }

        private void SetLearnCodeStatus()
        {
            // Empty when there is no learned-symbology parameter or no connection.
            if (mLearnedSymbology == null || !mManager.Connected)
            {
                statusBarPanelTrain.Text = "";
            }
            else
            {
                // A value of 0 shows the untrained text, any other the value's description.
                statusBarPanelTrain.Text = mLearnedSymbology.Value == 0 ? UIResources.GetString("sbUntrained") : mLearnedSymbology.ValueDescription;
            }
        }

        private void menuButtonItemTasks_Activate(object sender, EventArgs e)
        {
            // The dock is shown when the item was unchecked and hidden when it was checked; the
            // check then mirrors the dock.
            leftSandBarDock.Visible = !menuButtonItemTasks.Checked;
            menuButtonItemTasks.Checked = leftSandBarDock.Visible;
        }

        private void containerBarBasicView_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // While the form is visible, closing or opening the container bar keeps the menu
                // check in step.
                menuButtonItemTasks.Checked = containerBarBasicView.Visible;
            }
        }

        private void menuButtonItemViewGeneralToolBar_Activate(object sender, EventArgs e)
        {
            // One click flips the check and shows or hides the tool bar to match.
            toolBarFile.Visible = menuButtonItemViewGeneralToolBar.Checked = !menuButtonItemViewGeneralToolBar.Checked;
        }

        private void menuButtonItemViewTaskToolBar_Activate(object sender, EventArgs e)
        {
            toolBarTasks.Visible = menuButtonItemViewTaskToolBar.Checked = !menuButtonItemViewTaskToolBar.Checked;
        }

        private void menuButtonItemVericodeLicense_Activate(object sender, EventArgs e)
        {
            if (mManager.Connected)
            {
                VericodeLicenseDialog dialog = new VericodeLicenseDialog(mManager);
                // The dialog is shown only if it is not already disposed after construction.
                if (!dialog.IsDisposed)
                {
                    dialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Sends a licence file to the reader; a refused one is shown with the reader's reason.
        /// </summary>
        private void menuButtonItemUploadLicenseFile_Activate(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The connection is checked first, so no file dialog opens while disconnected.
            if (mManager.Connected && openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The file is sent with the "SET /license" command; only failure is handled here,
                // through the same handler that opening a configuration uses.
                ManagerBase.WorkerThreadBase worker = new ManagerBase.FileUploadWorker(mManager, "SET /license", openFileDialog.FileName);
                worker.Failed += new TaskMessageHandler(openConfigWorker_Failed);
                worker.StartWorker();
            }
        }
    }
}
