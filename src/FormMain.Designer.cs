using System.Collections;
using System.Windows.Forms;
using TD.SandBar;
using Cognex.GalnoRia.DataMan.Controls.PropertyGridView;
using Cognex.GalnoRia.DataMan.UI.Dialogs;
using Cognex.GalnoRia.DataMan.UI.Panes;

namespace Cognex.GalnoRia.DataMan.UI
{
    public partial class FormMain
    {
        private System.ComponentModel.IContainer components;
        private MenuBar menuBar1;
        private MenuBarItem menuBarItemFileSaveBurstImages;
        private MenuBarItem menuBarItemEdit;
        private MenuBarItem menuBarItemView;
        private MenuBarItem menuBarItemTasks;
        private MenuBarItem menuBarItemSystem;
        private MenuBarItem menuBarItemLanguage;
        private MenuBarItem menuBarItemHelp;
        private MenuBarItem menuBarItemCognex;
        private MenuButtonItem menuButtonItemOpenConfig;
        private MenuButtonItem menuButtonItemSaveConfig;
        private MenuButtonItem menuButtonItemSaveImage;
        private MenuButtonItem menuButtonItemSaveBurstImages;
        private MenuButtonItem menuButtonItemAutosaveCodes;
        private MenuButtonItem menuButtonItemAutosaveCodesAll;
        private MenuButtonItem menuButtonItemAutosaveCodesGoodRead;
        private MenuButtonItem menuButtonItemAutosaveCodesBadRead;
        private MenuButtonItem menuButtonItemAutosaveCodesNone;
        private MenuButtonItem menuButtonItemPrintConfigurationCode;
        private MenuButtonItem menuButtonItemExit;
        private MenuButtonItem menuButtonItemCut;
        private MenuButtonItem menuButtonItemCopy;
        private MenuButtonItem menuButtonItemPaste;
        private MenuButtonItem menuButtonItemViewToggle;
        private MenuButtonItem menuButtonItemViewSecret;
        private MenuButtonItem menuButtonItemTasks;
        private MenuButtonItem menuButtonItemViewGeneralToolBar;
        private MenuButtonItem menuButtonItemViewTaskToolBar;
        private MenuButtonItem menuButtonItemRAResults;
        private MenuButtonItem menuButtonItemTriggerOn;
        private MenuButtonItem menuButtonItemTriggerOff;
        private MenuButtonItem menuButtonItemApply;
        private MenuButtonItem menuButtonItemDefaultAll;
        private MenuButtonItem menuButtonItemFirmwareUpdate;
        private MenuButtonItem menuButtonItemSystemInfo;
        private MenuButtonItem menuButtonItemVericodeLicense;
        private MenuButtonItem menuButtonItemUploadLicenseFile;
        private MenuButtonItem menuButtonItemConfigureUltraLight;
        private MenuButtonItem menuButtonItemEnglish;
        private MenuButtonItem menuButtonItemGerman;
        private MenuButtonItem menuButtonItemFrench;
        private MenuButtonItem menuButtonItemSpanish;
        private MenuButtonItem menuButtonItemJapanese;
        private MenuButtonItem menuButtonItemChinese;
        private MenuButtonItem menuButtonItemHelp;
        private MenuButtonItem menuButtonItemKnowledgebase;
        private MenuButtonItem menuButtonItemAbout;
        private MenuButtonItem menuButtonItemDisableGrabber;
        private MenuButtonItem menuButtonItemGetAll;
        private MenuButtonItem menuButtonItemLoadImage;
        private MenuButtonItem menuButtonItemGetAndSaveImage;
        private MenuButtonItem menuButtonItemSaveDeviceInfo;
        private MenuButtonItem menuButtonItemDebugInformation;
        private MenuButtonItem menuButtonItemGetDebugLog;
        private MenuButtonItem menuButtonItemLoadImages;
        private FlowLayoutPanel toolBarContainerTop;
        private TD.SandBar.ToolBar toolBarFile;
        private TD.SandBar.ToolBar toolBarTasks;
        private TD.SandBar.ToolBar toolBarCodeQuality;
        private ButtonItem buttonItemSave;
        private ButtonItem buttonItemViewToggle;
        private ButtonItem buttonItemViewSecret;
        private ButtonItem buttonItemZoomIn;
        private ButtonItem buttonItemZoomOut;
        private ButtonItem buttonItemFitImage;
        private ButtonItem buttonItemZoomNone;
        private ButtonItem buttonItemTrigger;
        private ButtonItem buttonItemCodeQuality;
        private DockContainer leftSandBarDock;
        private DockContainer rightSandBarDockHelp;
        private DockContainer rightSandBarDockResults;
        private ContainerBar containerBarBasicView;
        private ContainerBar containerBarHelp;
        private ContainerBar containerBarResults;
        private ContainerBarClientPanel containerBarClientPanelBasicView;
        private ContainerBarClientPanel containerBarClientPanelHelp;
        private ContainerBarClientPanel containerBarClientPanelResults;
        private Panel panelBasic;
        private Panel panelAdvanced;
        private Panel panelMain;
        private TreeView treeViewBasic;
        private TreeView treeViewAdvanced;
        private ImageList imageListTreeViewIcons;
        private ImageList imageListTreeViewIconsGr;
        private ImageList imageListToolBar;
        private AxSHDocVw.AxWebBrowser axWebBrowserHelp;
        private RAResultsPane raResultsPane;
        private AdvancedPane advancedPane;
        private ConnectionPane connectionPane;
        private StatusBarProgress statusBar;
        private StatusBarPanel statusBarPanelStatus;
        private StatusBarPanel statusBarPanelArrival;
        private StatusBarPanel statusBarPanelCode;
        private StatusBarPanel statusBarPanelSetup;
        private StatusBarPanel statusBarPanelTrain;
        private ToolTip toolTip1;
        private ProgressDialog progressDialog;
        private ProgressDialog progressDialogImgUpload;
        private ProgressDialog progressDialogImagesUpload;
        private ProgressDialog getAndSaveSnapshotDialog;
        private SystemInfoDialog systemInfo;
        private PrintConfigurationCodeDialog printConfigurationCodeDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuBar1 = new TD.SandBar.MenuBar();
            this.menuBarItemFileSaveBurstImages = new TD.SandBar.MenuBarItem();
            this.menuBarItemEdit = new TD.SandBar.MenuBarItem();
            this.menuBarItemView = new TD.SandBar.MenuBarItem();
            this.menuBarItemTasks = new TD.SandBar.MenuBarItem();
            this.menuBarItemSystem = new TD.SandBar.MenuBarItem();
            this.menuBarItemLanguage = new TD.SandBar.MenuBarItem();
            this.menuBarItemHelp = new TD.SandBar.MenuBarItem();
            this.menuBarItemCognex = new TD.SandBar.MenuBarItem();
            this.menuButtonItemOpenConfig = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemSaveConfig = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemSaveImage = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemSaveBurstImages = new TD.SandBar.MenuButtonItem("Save Burst Images...");
            this.menuButtonItemAutosaveCodes = new TD.SandBar.MenuButtonItem("Autosave Codes");
            this.menuButtonItemAutosaveCodesAll = new TD.SandBar.MenuButtonItem("All");
            this.menuButtonItemAutosaveCodesGoodRead = new TD.SandBar.MenuButtonItem("Good Read");
            this.menuButtonItemAutosaveCodesBadRead = new TD.SandBar.MenuButtonItem("Bad Read");
            this.menuButtonItemAutosaveCodesNone = new TD.SandBar.MenuButtonItem("None");
            this.menuButtonItemPrintConfigurationCode = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemExit = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemCut = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemCopy = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemPaste = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemViewToggle = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemViewSecret = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemTasks = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemViewGeneralToolBar = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemViewTaskToolBar = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemRAResults = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemTriggerOn = new TD.SandBar.MenuButtonItem("Trigger On");
            this.menuButtonItemTriggerOff = new TD.SandBar.MenuButtonItem("Trigger Off");
            this.menuButtonItemApply = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemDefaultAll = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemFirmwareUpdate = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemSystemInfo = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemVericodeLicense = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemUploadLicenseFile = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemConfigureUltraLight = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemEnglish = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemGerman = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemFrench = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemSpanish = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemJapanese = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemChinese = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemHelp = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemKnowledgebase = new TD.SandBar.MenuButtonItem("Knowledge Base");
            this.menuButtonItemAbout = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemDisableGrabber = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemGetAll = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemLoadImage = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemGetAndSaveImage = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemSaveDeviceInfo = new TD.SandBar.MenuButtonItem();
            this.menuButtonItemDebugInformation = new TD.SandBar.MenuButtonItem("Debug Information...");
            this.menuButtonItemGetDebugLog = new TD.SandBar.MenuButtonItem("Get Debug Log...");
            this.menuButtonItemLoadImages = new TD.SandBar.MenuButtonItem("Load Images...");
            this.toolBarContainerTop = new System.Windows.Forms.FlowLayoutPanel();
            this.toolBarFile = new TD.SandBar.ToolBar();
            this.toolBarTasks = new TD.SandBar.ToolBar();
            this.toolBarCodeQuality = new TD.SandBar.ToolBar();
            this.buttonItemSave = new TD.SandBar.ButtonItem();
            this.buttonItemViewToggle = new TD.SandBar.ButtonItem();
            this.buttonItemViewSecret = new TD.SandBar.ButtonItem();
            this.buttonItemZoomIn = new TD.SandBar.ButtonItem();
            this.buttonItemZoomOut = new TD.SandBar.ButtonItem();
            this.buttonItemFitImage = new TD.SandBar.ButtonItem();
            this.buttonItemZoomNone = new TD.SandBar.ButtonItem();
            this.buttonItemTrigger = new TD.SandBar.ButtonItem();
            this.buttonItemCodeQuality = new TD.SandBar.ButtonItem();
            this.leftSandBarDock = new TD.SandBar.DockContainer();
            this.rightSandBarDockHelp = new TD.SandBar.DockContainer();
            this.rightSandBarDockResults = new TD.SandBar.DockContainer();
            this.containerBarBasicView = new TD.SandBar.ContainerBar();
            this.containerBarHelp = new TD.SandBar.ContainerBar();
            this.containerBarResults = new TD.SandBar.ContainerBar();
            this.containerBarClientPanelBasicView = new TD.SandBar.ContainerBarClientPanel();
            this.containerBarClientPanelHelp = new TD.SandBar.ContainerBarClientPanel();
            this.containerBarClientPanelResults = new TD.SandBar.ContainerBarClientPanel();
            this.panelBasic = new System.Windows.Forms.Panel();
            this.panelAdvanced = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.treeViewBasic = new System.Windows.Forms.TreeView();
            this.treeViewAdvanced = new System.Windows.Forms.TreeView();
            this.imageListTreeViewIcons = new System.Windows.Forms.ImageList(this.components);
            this.imageListTreeViewIconsGr = new System.Windows.Forms.ImageList(this.components);
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.axWebBrowserHelp = new AxSHDocVw.AxWebBrowser();
            this.raResultsPane = new Cognex.GalnoRia.DataMan.UI.Panes.RAResultsPane();
            this.advancedPane = new Cognex.GalnoRia.DataMan.Controls.PropertyGridView.AdvancedPane();
            this.connectionPane = new Cognex.GalnoRia.DataMan.UI.Panes.ConnectionPane();
            this.statusBar = new Cognex.GalnoRia.DataMan.UI.StatusBarProgress();
            this.statusBarPanelStatus = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelArrival = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelCode = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelSetup = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelTrain = new System.Windows.Forms.StatusBarPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.progressDialog = new Cognex.GalnoRia.DataMan.UI.Dialogs.ProgressDialog();
            this.progressDialogImgUpload = new Cognex.GalnoRia.DataMan.UI.Dialogs.ProgressDialog();
            this.progressDialogImagesUpload = new Cognex.GalnoRia.DataMan.UI.Dialogs.ProgressDialog();
            this.getAndSaveSnapshotDialog = new Cognex.GalnoRia.DataMan.UI.Dialogs.ProgressDialog();
            this.systemInfo = new Cognex.GalnoRia.DataMan.UI.Dialogs.SystemInfoDialog();
            this.printConfigurationCodeDialog = new Cognex.GalnoRia.DataMan.UI.Dialogs.PrintConfigurationCodeDialog();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelArrival)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelTrain)).BeginInit();
            this.SuspendLayout();
            // 
            // menuBar1
            // 
            this.menuBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuBarItemFileSaveBurstImages, this.menuBarItemEdit, this.menuBarItemView, this.menuBarItemTasks,
            this.menuBarItemSystem, this.menuBarItemLanguage, this.menuBarItemCognex, this.menuBarItemHelp});
            this.menuBar1.Name = "menuBar1";
            // 
            // menuBarItemFileSaveBurstImages
            // 
            this.menuBarItemFileSaveBurstImages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuButtonItemOpenConfig, this.menuButtonItemSaveConfig, new ToolStripSeparator(), this.menuButtonItemSaveImage,
            this.menuButtonItemSaveBurstImages, this.menuButtonItemAutosaveCodes, this.menuButtonItemPrintConfigurationCode,
            new ToolStripSeparator(), this.menuButtonItemExit});
            this.menuButtonItemOpenConfig.Activate += new System.EventHandler(this.menuButtonItemOpenConfig_Activate);
            this.menuButtonItemSaveConfig.Activate += new System.EventHandler(this.menuButtonItemSaveConfig_Activate);
            this.menuButtonItemSaveImage.Enabled = false;
            this.menuButtonItemSaveImage.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.menuButtonItemSaveImage.Activate += new System.EventHandler(this.menuButtonItemSaveImage_Activate);
            this.menuButtonItemSaveBurstImages.Enabled = false;
            this.menuButtonItemSaveBurstImages.Activate += new System.EventHandler(this.menuButtonItemSaveBurstImages_Activate);
            this.menuButtonItemAutosaveCodes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuButtonItemAutosaveCodesAll, this.menuButtonItemAutosaveCodesGoodRead, this.menuButtonItemAutosaveCodesBadRead, this.menuButtonItemAutosaveCodesNone});
            this.menuButtonItemAutosaveCodesAll.Activate += new System.EventHandler(this.menuButtonItemAutosaveCodesAll_Activate);
            this.menuButtonItemAutosaveCodesGoodRead.Activate += new System.EventHandler(this.menuButtonItemAutosaveCodesGoodRead_Activate);
            this.menuButtonItemAutosaveCodesBadRead.Activate += new System.EventHandler(this.menuButtonItemAutosaveCodesBadRead_Activate);
            this.menuButtonItemAutosaveCodesNone.Checked = true;
            this.menuButtonItemAutosaveCodesNone.Activate += new System.EventHandler(this.menuButtonItemAutosaveCodesNone_Activate);
            this.menuButtonItemPrintConfigurationCode.Activate += new System.EventHandler(this.menuButtonItemPrintConfigurationCode_Activate);
            this.menuButtonItemExit.Activate += new System.EventHandler(this.menuButtonItemExit_Activate);
            // 
            // menuBarItemEdit
            // 
            this.menuBarItemEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuButtonItemCut, this.menuButtonItemCopy, this.menuButtonItemPaste});
            this.menuButtonItemCut.Activate += new System.EventHandler(this.menuButtonItemCut_Activate);
            this.menuButtonItemCopy.Activate += new System.EventHandler(this.menuButtonItemCopy_Activate);
            this.menuButtonItemPaste.Activate += new System.EventHandler(this.menuButtonItemPaste_Activate);
            // 
            // menuBarItemView
            // 
            this.menuBarItemView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuButtonItemViewToggle, this.menuButtonItemViewSecret, new ToolStripSeparator(), this.menuButtonItemTasks,
            this.menuButtonItemViewGeneralToolBar, this.menuButtonItemViewTaskToolBar, this.menuButtonItemRAResults});
            this.menuButtonItemViewToggle.Activate += new System.EventHandler(this.menuButtonItemViewToggle_Activate);
            this.menuButtonItemViewSecret.Visible = false;
            this.menuButtonItemViewSecret.Activate += new System.EventHandler(this.menuButtonItemViewSecret_Activate);
            this.menuButtonItemTasks.Checked = true;
            this.menuButtonItemTasks.Activate += new System.EventHandler(this.menuButtonItemTasks_Activate);
            this.menuButtonItemViewGeneralToolBar.Checked = true;
            this.menuButtonItemViewGeneralToolBar.Activate += new System.EventHandler(this.menuButtonItemViewGeneralToolBar_Activate);
            this.menuButtonItemViewTaskToolBar.Checked = true;
            this.menuButtonItemViewTaskToolBar.Activate += new System.EventHandler(this.menuButtonItemViewTaskToolBar_Activate);
            this.menuButtonItemRAResults.Activate += new System.EventHandler(this.menuButtonItemRAResults_Activate);
            // 
            // menuBarItemSystem
            // 
            this.menuBarItemSystem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuButtonItemTriggerOn, this.menuButtonItemTriggerOff, new ToolStripSeparator(), this.menuButtonItemApply,
            this.menuButtonItemDefaultAll, this.menuButtonItemFirmwareUpdate, this.menuButtonItemSystemInfo, new ToolStripSeparator(),
            this.menuButtonItemVericodeLicense, this.menuButtonItemUploadLicenseFile, this.menuButtonItemConfigureUltraLight});
            this.menuButtonItemTriggerOn.Activate += new System.EventHandler(this.menuButtonItemTriggerOn_Activate);
            this.menuButtonItemTriggerOff.Activate += new System.EventHandler(this.menuButtonItemTriggerOff_Activate);
            this.menuButtonItemApply.Activate += new System.EventHandler(this.menuButtonItemApply_Activate);
            this.menuButtonItemDefaultAll.Activate += new System.EventHandler(this.menuButtonItemDefaultAll_Activate);
            this.menuButtonItemFirmwareUpdate.Activate += new System.EventHandler(this.menuButtonItemFirmwareUpdate_Activate);
            this.menuButtonItemSystemInfo.Activate += new System.EventHandler(this.menuButtonItemSystemInfo_Activate);
            this.menuButtonItemVericodeLicense.Activate += new System.EventHandler(this.menuButtonItemVericodeLicense_Activate);
            this.menuButtonItemUploadLicenseFile.Activate += new System.EventHandler(this.menuButtonItemUploadLicenseFile_Activate);
            this.menuButtonItemConfigureUltraLight.Activate += new System.EventHandler(this.menuButtonItemConfigureUltraLight_Activate);
            // 
            // menuBarItemLanguage
            // 
            this.menuBarItemLanguage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuButtonItemEnglish, this.menuButtonItemGerman, this.menuButtonItemFrench,
            this.menuButtonItemSpanish, this.menuButtonItemJapanese, this.menuButtonItemChinese});
            this.menuButtonItemEnglish.Activate += new System.EventHandler(this.menuButtonItemEnglish_Activate);
            this.menuButtonItemGerman.Activate += new System.EventHandler(this.menuButtonItemGerman_Activate);
            this.menuButtonItemFrench.Activate += new System.EventHandler(this.menuButtonItemFrench_Activate);
            this.menuButtonItemSpanish.Activate += new System.EventHandler(this.menuButtonItemSpanish_Activate);
            this.menuButtonItemJapanese.Activate += new System.EventHandler(this.menuButtonItemJapanese_Activate);
            this.menuButtonItemChinese.Activate += new System.EventHandler(this.menuButtonItemChinese_Activate);
            // 
            // menuBarItemHelp
            // 
            this.menuBarItemHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuButtonItemHelp, this.menuButtonItemKnowledgebase, new ToolStripSeparator(), this.menuButtonItemAbout});
            this.menuButtonItemHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.menuButtonItemHelp.Activate += new System.EventHandler(this.menuButtonItemHelp_Activate);
            this.menuButtonItemKnowledgebase.Activate += new System.EventHandler(this.menuButtonItemKnowledgebase_Activate);
            this.menuButtonItemAbout.Activate += new System.EventHandler(this.menuButtonItemAbout_Activate);
            // 
            // menuBarItemCognex
            // 
            this.menuBarItemCognex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuButtonItemDisableGrabber, this.menuButtonItemGetAll, this.menuButtonItemLoadImage, this.menuButtonItemLoadImages,
            this.menuButtonItemGetAndSaveImage, this.menuButtonItemSaveDeviceInfo, this.menuButtonItemDebugInformation, this.menuButtonItemGetDebugLog});
            this.menuBarItemCognex.Visible = false;
            this.menuBarItemCognex.BeforePopup += new TD.SandBar.MenuPopupEventHandler(this.menuBarItemCognex_BeforePopup);
            this.menuButtonItemDisableGrabber.Activate += new System.EventHandler(this.menuButtonItemDisableGrabber_Activate);
            this.menuButtonItemGetAll.Activate += new System.EventHandler(this.menuButtonItemGetAll_Activate);
            this.menuButtonItemLoadImage.Activate += new System.EventHandler(this.menuButtonItemLoadImage_Activate);
            this.menuButtonItemGetAndSaveImage.Activate += new System.EventHandler(this.menuButtonItemGetAndSaveImage_Activate);
            this.menuButtonItemSaveDeviceInfo.Activate += new System.EventHandler(this.menuButtonItemSaveDeviceInfo_Activate);
            this.menuButtonItemDebugInformation.Activate += new System.EventHandler(this.menuButtonItemDebugInformation_Activate);
            this.menuButtonItemGetDebugLog.Activate += new System.EventHandler(this.menuButtonItemGetDebugLog_Activate);
            this.menuButtonItemLoadImages.Activate += new System.EventHandler(this.menuButtonItemLoadImages_Activate);
            // 
            // toolBarContainerTop
            // 
            this.toolBarContainerTop.AutoSize = true;
            this.toolBarContainerTop.Controls.Add(this.toolBarFile);
            this.toolBarContainerTop.Controls.Add(this.toolBarTasks);
            this.toolBarContainerTop.Controls.Add(this.toolBarCodeQuality);
            this.toolBarContainerTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBarContainerTop.Name = "toolBarContainerTop";
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListToolBar.Images.Add(((System.Drawing.Image)(resources.GetObject("buttonItemSave.Image"))));
            this.imageListToolBar.Images.Add(((System.Drawing.Image)(resources.GetObject("buttonItemViewToggle.Image"))));
            this.imageListToolBar.Images.Add(((System.Drawing.Image)(resources.GetObject("buttonItemViewSecret.Image"))));
            this.imageListToolBar.Images.Add(((System.Drawing.Image)(resources.GetObject("buttonItemZoomIn.Image"))));
            this.imageListToolBar.Images.Add(((System.Drawing.Image)(resources.GetObject("buttonItemZoomOut.Image"))));
            this.imageListToolBar.Images.Add(((System.Drawing.Image)(resources.GetObject("buttonItemFitImage.Image"))));
            this.imageListToolBar.Images.Add(((System.Drawing.Image)(resources.GetObject("buttonItemZoomNone.Image"))));
            this.imageListToolBar.Images.Add(((System.Drawing.Image)(resources.GetObject("buttonItemTrigger.Image"))));
            this.imageListToolBar.Images.Add(((System.Drawing.Image)(resources.GetObject("buttonItemCodeQuality.Image"))));
            // 
            // toolBarFile
            // 
            this.toolBarFile.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBarFile.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarFile.ImageList = this.imageListToolBar;
            this.toolBarFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonItemSave, this.buttonItemViewToggle, this.buttonItemViewSecret, this.buttonItemZoomIn,
            this.buttonItemZoomOut, this.buttonItemFitImage, this.buttonItemZoomNone, this.buttonItemTrigger});
            this.toolBarFile.Name = "toolBarFile";
            this.buttonItemSave.Enabled = false;
            this.buttonItemSave.ImageIndex = 0;
            this.buttonItemSave.Activate += new System.EventHandler(this.buttonItemSave_Activate);
            this.buttonItemViewToggle.ImageIndex = 1;
            this.buttonItemViewToggle.Activate += new System.EventHandler(this.menuButtonItemViewToggle_Activate);
            this.buttonItemViewSecret.ImageIndex = 2;
            this.buttonItemViewSecret.Visible = false;
            this.buttonItemViewSecret.Activate += new System.EventHandler(this.menuButtonItemViewSecret_Activate);
            this.buttonItemZoomIn.ImageIndex = 3;
            this.buttonItemZoomIn.Activate += new System.EventHandler(this.buttonItemZoomIn_Activate);
            this.buttonItemZoomOut.ImageIndex = 4;
            this.buttonItemZoomOut.Activate += new System.EventHandler(this.buttonItemZoomOut_Activate);
            this.buttonItemFitImage.ImageIndex = 5;
            this.buttonItemFitImage.Activate += new System.EventHandler(this.buttonItemFitImage_Activate);
            this.buttonItemZoomNone.Checked = true;
            this.buttonItemZoomNone.ImageIndex = 6;
            this.buttonItemZoomNone.ToolTipText = "1:1";
            this.buttonItemZoomNone.Activate += new System.EventHandler(this.buttonItemZoomNone_Activate);
            this.buttonItemTrigger.ImageIndex = 7;
            this.buttonItemTrigger.Activate += new System.EventHandler(this.buttonItemTrigger_Activate);
            // 
            // toolBarTasks
            // 
            this.toolBarTasks.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBarTasks.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarTasks.ImageList = this.imageListTreeViewIcons;
            this.toolBarTasks.Name = "toolBarTasks";
            // 
            // toolBarCodeQuality
            // 
            this.toolBarCodeQuality.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBarCodeQuality.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarCodeQuality.ImageList = this.imageListToolBar;
            this.toolBarCodeQuality.Items.Add(this.buttonItemCodeQuality);
            this.toolBarCodeQuality.Name = "toolBarCodeQuality";
            this.buttonItemCodeQuality.ImageIndex = 8;
            this.buttonItemCodeQuality.Activate += new System.EventHandler(this.menuButtonItemRAResults_Activate);
            // 
            // imageListTreeViewIcons, imageListTreeViewIconsGr
            // 
            this.imageListTreeViewIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTreeViewIconsGr.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            // 
            // treeViewBasic
            // 
            this.treeViewBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewBasic.HideSelection = false;
            this.treeViewBasic.ImageList = this.imageListTreeViewIcons;
            this.treeViewBasic.Name = "treeViewBasic";
            this.treeViewBasic.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewBasic_BeforeSelect);
            this.treeViewBasic.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewBasic_AfterSelect);
            // 
            // treeViewAdvanced
            // 
            this.treeViewAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewAdvanced.HideSelection = false;
            this.treeViewAdvanced.ImageList = this.imageListTreeViewIcons;
            this.treeViewAdvanced.Name = "treeViewAdvanced";
            this.treeViewAdvanced.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewAdvanced_BeforeSelect);
            this.treeViewAdvanced.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAdvanced_AfterSelect);
            // 
            // panelBasic, panelAdvanced
            // 
            this.panelBasic.Controls.Add(this.treeViewBasic);
            this.panelBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBasic.Name = "panelBasic";
            this.panelAdvanced.Controls.Add(this.treeViewAdvanced);
            this.panelAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAdvanced.Name = "panelAdvanced";
            this.panelAdvanced.Visible = false;
            // 
            // containerBarBasicView in leftSandBarDock
            // 
            this.containerBarClientPanelBasicView.Controls.Add(this.panelBasic);
            this.containerBarClientPanelBasicView.Controls.Add(this.panelAdvanced);
            this.containerBarBasicView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerBarBasicView.Name = "containerBarBasicView";
            this.containerBarBasicView.SelectedClientPanel = this.containerBarClientPanelBasicView;
            this.containerBarBasicView.VisibleChanged += new System.EventHandler(this.containerBarBasicView_VisibleChanged);
            this.leftSandBarDock.Controls.Add(this.containerBarBasicView);
            this.leftSandBarDock.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftSandBarDock.Name = "leftSandBarDock";
            this.leftSandBarDock.Width = 200;
            // 
            // containerBarHelp in rightSandBarDockHelp
            // 
            this.axWebBrowserHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWebBrowserHelp.Name = "axWebBrowserHelp";
            this.containerBarClientPanelHelp.Controls.Add(this.axWebBrowserHelp);
            this.containerBarHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerBarHelp.Name = "containerBarHelp";
            this.containerBarHelp.SelectedClientPanel = this.containerBarClientPanelHelp;
            this.containerBarHelp.VisibleChanged += new System.EventHandler(this.containerBarHelp_VisibleChanged);
            this.rightSandBarDockHelp.Controls.Add(this.containerBarHelp);
            this.rightSandBarDockHelp.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightSandBarDockHelp.Name = "rightSandBarDockHelp";
            this.rightSandBarDockHelp.Visible = false;
            this.rightSandBarDockHelp.Width = 250;
            // 
            // containerBarResults in rightSandBarDockResults
            // 
            this.raResultsPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.raResultsPane.Name = "raResultsPane";
            this.containerBarClientPanelResults.Controls.Add(this.raResultsPane);
            this.containerBarResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerBarResults.Name = "containerBarResults";
            this.containerBarResults.SelectedClientPanel = this.containerBarClientPanelResults;
            this.containerBarResults.VisibleChanged += new System.EventHandler(this.containerBarResults_VisibleChanged);
            this.rightSandBarDockResults.Controls.Add(this.containerBarResults);
            this.rightSandBarDockResults.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightSandBarDockResults.Name = "rightSandBarDockResults";
            this.rightSandBarDockResults.Visible = false;
            this.rightSandBarDockResults.Width = 320;
            // 
            // panelMain
            // 
            this.advancedPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedPane.Name = "advancedPane";
            this.advancedPane.Visible = false;
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.advancedPane);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            this.panelMain.Resize += new System.EventHandler(this.panelMain_Resize);
            // 
            // connectionPane
            // 
            this.connectionPane.Name = "ConnectionPane";
            this.connectionPane.ConnectClicked += new System.EventHandler(this.connectionPane_ConnectClicked);
            this.connectionPane.ConnectFailed += new System.EventHandler(this.connectionPane_ConnectFailed);
            this.connectionPane.Connected += new System.EventHandler(this.connectionPane_Connected);
            this.connectionPane.Disconnected += new System.EventHandler(this.connectionPane_Disconnected);
            this.connectionPane.Connected += new System.EventHandler(this.connectionPane_ConnectedAfterUpdate);
            this.connectionPane.Disconnected += new System.EventHandler(this.connectionPane_DisconnectedAfterUpdate);
            // 
            // progressDialogImagesUpload
            // 
            this.progressDialogImagesUpload.Cancelled += new System.EventHandler(this.progressDialogImagesUpload_Cancelled);
            // 
            // statusBar
            // 
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanelStatus, this.statusBarPanelArrival, this.statusBarPanelCode, this.statusBarPanelSetup, this.statusBarPanelTrain});
            this.statusBar.ShowPanels = true;
            this.statusBar.Resize += new System.EventHandler(this.statusBar_Resize);
            this.statusBarPanelStatus.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusBarPanelStatus.MinWidth = 100;
            this.statusBarPanelArrival.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusBarPanelCode.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanelSetup.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusBarPanelTrain.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusBarPanelTrain.MinWidth = 160;
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(1016, 704);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.rightSandBarDockResults);
            this.Controls.Add(this.rightSandBarDockHelp);
            this.Controls.Add(this.leftSandBarDock);
            this.Controls.Add(this.toolBarContainerTop);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.menuBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuBar1;
            this.Name = "FormMain";
            this.Text = "Setup Tool";
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelArrival)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelTrain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
