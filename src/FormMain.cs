/*
 * Re-applies localized text to the main window whenever the UI language changes. The language menu
 * handlers check AvailableLanguages and set CurLanguage. They then call SetResourceBase, which
 * points UIResources, the manager, Debug and SetupContainer at the new string table, updates the
 * language menu and calls SetLanguage. SetLanguage relabels menus, toolbars and tooltips. It
 * rebuilds the panes dictionary, both tree views, the task toolbar and the task menu from
 * panesOrdered, restores the selection and refreshes the status bar and help page. It finishes
 * with TranslateStatusBarPanelSetup, which turns lastInfoTxt into a localized setup name in the
 * status bar.
 */
using System;
using TD.SandBar;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using AxSHDocVw;


using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.Utils.Parser;
using Cognex.GalnoRia.DataMan.Business.Data;
using Cognex.GalnoRia.DataMan.Backend.Protocols;
using Cognex.GalnoRia.DataMan.Controls.PropertyGridView;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.Backend;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.FileFormats;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.DataObjects.ConfigFileFormats;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UI.Panes;

namespace Cognex.GalnoRia.DataMan.UI
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads every string from UIResources, so the resource base must already be switched. It
        /// uses currentViewMode, currentPane, panesInitialised, mLiveModeOn and lastCodeReadResult,
        /// and rebuilds every structure keyed by a translated pane name.
        /// </summary>
        private void SetLanguage()
        {
            // Set all string globally
            this.menuBar1.Text = UIResources.GetString("MenuBarM");
            this.menuButtonItemTasks.Text = UIResources.GetString("MenuButtonItemTasks");
            this.menuButtonItemViewTaskToolBar.Text = UIResources.GetString("MenuButtonItemTaskToolBar");
            this.toolBarFile.Text = UIResources.GetString("ToolBarFileText");
            this.toolBarTasks.Text = UIResources.GetString("ToolBarTaskText");
            this.toolBarCodeQuality.Text = UIResources.GetString("ToolBarCodeQualityText");
            this.menuButtonItemRAResults.Text = UIResources.GetString("menuButtonItemRAResults");
            // The chained assignment gives the container bar and its selected client panel the
            // same caption.
            this.containerBarResults.Text = this.containerBarResults.SelectedClientPanel.Text = UIResources.GetString("containerBarResultsName");

            // These developer-only items keep fixed English text whatever language is chosen.
            this.menuBarItemCognex.Text = "&Developer-only";
            this.menuBarItemEdit.Text = UIResources.GetString("MenuButtonItemEdit");
            this.menuBarItemFileSaveBurstImages.Text = UIResources.GetString("MenuButtonItemFile");
            this.menuBarItemHelp.Text = UIResources.GetString("MenuButtonItemHelp");
            this.menuBarItemSystem.Text = UIResources.GetString("MenuButtonItemSystem");
            this.menuBarItemView.Text = UIResources.GetString("MenuButtonItemView");
            this.menuButtonItemAbout.Text = UIResources.GetString("MenuButtonItemAbout");
            this.menuButtonItemApply.Text = UIResources.GetString("MenuButtonItemSaveSettings");
            this.menuButtonItemCopy.Text = UIResources.GetString("MenuButtonItemCopy");
            this.menuButtonItemCut.Text = UIResources.GetString("MenuButtonItemCut");
            this.menuButtonItemDefaultAll.Text = UIResources.GetString("MenuButtonItemResetDevice");
            this.menuButtonItemDisableGrabber.Text = "Disable Grabber";
            this.menuButtonItemExit.Text = UIResources.GetString("MenuButtonItemExit");
            this.menuButtonItemFirmwareUpdate.Text = UIResources.GetString("MenuButtonItemUpdateFirmware");
            this.menuButtonItemGetAll.Text = "Get All Parameters";
            this.menuButtonItemHelp.Text = UIResources.GetString("MenuButtonItemQAHelp");
            this.menuButtonItemLoadImage.Text = "Load Image...";
            this.menuButtonItemOpenConfig.Text = UIResources.GetString("MenuButtonItemOpenConfig") + "...";
            this.menuButtonItemPaste.Text = UIResources.GetString("MenuButtonItemPaste");
            this.menuButtonItemSaveConfig.Text = UIResources.GetString("MenuButtonItemSaveConfig") + "...";
            this.menuButtonItemPrintConfigurationCode.Text = UIResources.GetString("MenuButtonItemPrintConfigurationCode") + "...";
            this.menuButtonItemSaveDeviceInfo.Text = "Save Device Info";
            this.menuButtonItemSaveImage.Text = UIResources.GetString("MenuButtonItemSaveImage") + "...";
            this.menuButtonItemSystemInfo.Text = UIResources.GetString("MenuButtonItemSystemInfo");
            this.menuButtonItemViewSecret.Text = UIResources.GetString("MenuButtonItemViewSecret");
            this.menuBarItemTasks.Text = UIResources.GetString("MenuBarItemTasks");
            this.menuButtonItemViewGeneralToolBar.Text = UIResources.GetString("MenuButtonItemGeneralToolBar");
            this.menuButtonItemVericodeLicense.Text = UIResources.GetString("lblVericodeLicense");

            // Setting specific to the current application view mode
            switch(this.currentViewMode)
            {
                // The basic-view panel caption depends on the view mode. Any mode other than basic
                // or advanced is logged and throws, which aborts SetLanguage before panes, trees
                // and status bar are updated.
                case(ViewMode.CURRENT_VIEW_BASIC): 
                    this.containerBarBasicView.SelectedClientPanel.Text = UIResources.GetString("MenuButtonItemViewBasic");
                    break; 
                case(ViewMode.CURRENT_VIEW_ADVANCED):
                    this.containerBarBasicView.SelectedClientPanel.Text = UIResources.GetString("MenuButtonItemViewAdvanced");
                    break; 
                default:
                    Debug.print(this,5,"Unknown view mode in SetLanguage()");
                    throw new System.Data.InvalidExpressionException("Unknown view mode in SetLanguage()");
            }
            this.containerBarBasicView.Text = UIResources.GetString("MenuButtonItemTasks");
            this.containerBarHelp.Text = this.containerBarHelp.SelectedClientPanel.Text = UIResources.GetString("MenuButtonItemQAHelp");
            this.menuButtonItemGetAndSaveImage.Text = "Get and Save Image...";
            this.buttonItemSave.ToolTipText = UIResources.GetString("tttButtonItemSaveImage");
            this.buttonItemViewToggle.ToolTipText = UIResources.GetString("tttButtonItemViewToggle");
            this.buttonItemViewSecret.ToolTipText = "Developer View Mode";
            this.buttonItemZoomIn.ToolTipText = UIResources.GetString("tttButtonItemZoomIn");
            this.buttonItemZoomOut.ToolTipText = UIResources.GetString("tttButtonItemZoomOut");
            this.buttonItemFitImage.ToolTipText = UIResources.GetString("tttButtonItemFitImage");

            this.menuBarItemLanguage.Text = UIResources.GetString("MenuButtonItemLanguage");
            this.menuButtonItemEnglish.Text = UIResources.GetString("MenuButtonItemEnglish");
            this.menuButtonItemGerman.Text = UIResources.GetString("MenuButtonItemGerman");
            this.menuButtonItemFrench.Text = UIResources.GetString("MenuButtonItemFrench");
            this.menuButtonItemSpanish.Text = UIResources.GetString("MenuButtonItemSpanish");

            this.menuButtonItemConfigureUltraLight.Text = UIResources.GetString("MenuButtonItemConfigureUltraLight");
            this.buttonItemCodeQuality.ToolTipText = UIResources.GetString("btnToolBarCodeQualityOn");
            this.menuButtonItemUploadLicenseFile.Text = UIResources.GetString("mbiUploadLicense");
            this.buttonItemTrigger.ToolTipText = UIResources.GetString("tbTrigger");


            // Contains is checked before the indexer so a missing key is never cast to bool. If
            // Japanese is not enabled, the item gets its label from the "InEn" resource key
            // instead.
            if ( (AvailableLanguages.Contains("ja")) && ((bool)AvailableLanguages["ja"]))
            {
                this.menuButtonItemJapanese.Text = UIResources.GetString("MenuButtonItemJapanese");
            }
            else
            {
                this.menuButtonItemJapanese.Text = UIResources.GetString("MenuButtonItemJapaneseInEn");
            }

            // Same rule as Japanese: the native label only when "zh" is present and flagged true,
            // otherwise the "InEn" label.
            if ( (AvailableLanguages.Contains("zh")) && ((bool)AvailableLanguages["zh"]))
            {
                this.menuButtonItemChinese.Text = UIResources.GetString("MenuButtonItemSimplifiedChinese");
            }
            else
            {
                this.menuButtonItemChinese.Text = UIResources.GetString("MenuButtonItemSimplifiedChineseInEn");
            }

            // The toggle item is labelled with the mode the user would switch to, not the current
            // one.
            if(this.currentViewMode == ViewMode.CURRENT_VIEW_BASIC)
            {
                menuButtonItemViewToggle.Text = UIResources.GetString("MenuButtonItemViewAdvanced");
            }
            else
            {
                menuButtonItemViewToggle.Text = UIResources.GetString("MenuButtonItemViewBasic");
            }

            // Panes
            //
            // Setting language for all panes
            foreach (PaneBase pane in panes.Values)
            {
                // Panes are translated first, because the rebuild below keys everything by their
                // now-translated MenuItemName.
                pane.SetLanguage();
            }

            // result pane
            raResultsPane.SetLanguage();
            // Selection handlers are detached while the trees are cleared and refilled, so setting
            // SelectedNode during the rebuild does not trigger navigation. They are attached again
            // once the rebuild is done.
            this.treeViewBasic.BeforeSelect -= new TreeViewCancelEventHandler(this.treeViewBasic_BeforeSelect);
            this.treeViewAdvanced.BeforeSelect -= new TreeViewCancelEventHandler(this.treeViewAdvanced_BeforeSelect);
            this.treeViewBasic.AfterSelect -= new TreeViewEventHandler(this.treeViewBasic_AfterSelect);
            this.treeViewAdvanced.AfterSelect -= new TreeViewEventHandler(this.treeViewAdvanced_AfterSelect);
            // The panes dictionary is keyed by the localized menu name, so keys from the old
            // language would no longer match and it is rebuilt from scratch.
            this.panes.Clear();
            this.treeViewBasic.Nodes.Clear();
            this.treeViewAdvanced.Nodes.Clear();
            // Both image lists are emptied because the loop below re-adds the icons in pane order
            // and uses the position as the image index.
            this.imageListTreeViewIcons.Images.Clear();
            this.imageListTreeViewIconsGr.Images.Clear();

            // Each old toolbar button is unhooked from bi_Activate before the items are cleared.
            // Every item is cast to ButtonItem, so any other item type would throw here.
            foreach(ButtonItem bi in this.toolBarTasks.Items)
	        {
		        bi.Activate -= new EventHandler(this.bi_Activate);
	        }
            
            this.toolBarTasks.Items.Clear();

            // Same unhooking for the task menu items and mbi_Activate before that menu is cleared.
            foreach(MenuButtonItem mbi in this.menuBarItemTasks.Items)
	        {
		        mbi.Activate -= new EventHandler(this.mbi_Activate);
	        }
            
            this.menuBarItemTasks.Items.Clear();
            
            // Full rebuild only once the panes exist. Before that, only the connection pane is
            // registered.
            if(panesInitialised)
            {
                // Resetting pane specific information 
                // At position -1 is the connection panel, all panes wil be set from there for basis sequence of appearance
                for(int index = -1; index < panesOrdered.Count; index++)
                {
                    // Index -1 stands for the connection pane, so it always comes first. Example:
                    // with three ordered panes the loop runs -1..2 and adds four entries; the
                    // connection pane gets image index 0, panesOrdered[0] gets 1, and so on.
                    PaneBase pane;
                    if(index == -1)                     { pane = (PaneBase)connectionPane; }
                    else                                { pane = (panesOrdered[index] as PaneBase); }
                    
                    // The normal and grey icons are added at the same position, so index+1 is
                    // valid in both lists.
                    this.imageListTreeViewIcons.Images.Add(pane.MenuItemImage);
                    this.imageListTreeViewIconsGr.Images.Add(pane.MenuItemImageGr);

                    this.panes.Add(pane.MenuItemName, pane);

                    // Creating tree view views
                    TreeNode treeNode = new TreeNode(pane.MenuItemName, index+1, index+1);
                    this.treeViewBasic.Nodes.Add(treeNode);
                    // The current pane is found again by name. Both sides are read from the same
                    // translated properties, so the match still holds after the switch, and no
                    // handler fires because they are detached.
                    if(pane.MenuItemName.Equals(this.currentPane.MenuItemName))
                        this.treeViewBasic.SelectedNode = treeNode;

                    TreeNode treeNodeAdvanced = new TreeNode(pane.MenuItemName, index+1, index+1);
                    this.treeViewAdvanced.Nodes.Add(treeNodeAdvanced);
                    if(pane.MenuItemName.Equals(this.currentPane.MenuItemName))
                        this.treeViewAdvanced.SelectedNode = treeNodeAdvanced;

                    // Setting up the buttons
                    ButtonItem bi = new ButtonItem();
                    // Toolbar buttons show only the icon at the same index, with the pane name as
                    // tooltip.
                    bi.ImageIndex = index+1;
                    bi.ToolTipText = pane.MenuItemName;
                    this.toolBarTasks.Items.Add(bi);
                    bi.Activate += new EventHandler(this.bi_Activate);

                    // Task menu entries carry the pane name as text. mbi_Activate gets the clicked
                    // item as sender.
                    MenuButtonItem mbi = new MenuButtonItem();
                    mbi.Text = pane.MenuItemName;
                    this.menuBarItemTasks.Items.Add(mbi);
                    mbi.Activate += new EventHandler(this.mbi_Activate);

                    // Setting the menu items for the advanced pane
                    if (pane.DialogNamesOrdered != null)
                    {
                        // Child nodes come from DialogNamesOrdered when it exists, otherwise from
                        // the dialog titles in Dialogs, in the order that collection yields them.
                        foreach (Object dialog in pane.DialogNamesOrdered)
                        {
                            string dialogName = dialog as string;
                            TreeNode treeNodeAdvancedItems = new TreeNode(dialogName, 255, 255);
                            // Nodes.Count-1 is the top-level node added for this pane just above,
                            // so the dialogs are nested under their own pane.
                            this.treeViewAdvanced.Nodes[this.treeViewAdvanced.Nodes.Count-1].Nodes.Add(treeNodeAdvancedItems);
                        }
                    }
                    else if (pane.Dialogs != null)
                    {
                        foreach (Object dialog in pane.Dialogs.Values)
                        {
                            PaneDialogBase paneDialog = dialog as PaneDialogBase;
                            TreeNode treeNodeAdvancedItems = new TreeNode(paneDialog.TitleText, 255, 255);
                            this.treeViewAdvanced.Nodes[this.treeViewAdvanced.Nodes.Count-1].Nodes.Add(treeNodeAdvancedItems);
                        }
                    }
                }
            }
            else
            {
                // Before initialisation only the connection pane is translated and added through
                // AddPane.
                PaneBase pane = (PaneBase)connectionPane;
                pane.SetLanguage();
                AddPane(connectionPane, true);
            }


            // Color setup
            ChangeTreeNodeColor(Color.Black);
            // Every node is first reset to black. In live mode ChangeTreeNodeColorForLiveMode then
            // greys nodes.
            if(mLiveModeOn)
            {
                ChangeTreeNodeColorForLiveMode(Color.Gray);
            }

            // View modes are keyed by translated names, so the table is refilled with the current
            // language's keys.
            this.viewModes.Clear();
            this.viewModes.Add(UIResources.GetString("MenuButtonItemViewBasic"), panelBasic);
            this.viewModes.Add(UIResources.GetString("MenuButtonItemViewAdvanced"), panelAdvanced);
            
            // Set language for advanced pane and add it back          
            this.advancedPane.SetLanguage();
            // The developer pane is registered under the translated "secret" view name after it
            // has been relabelled.
            this.viewModes.Add(UIResources.GetString("MenuButtonItemViewSecret"), this.advancedPane);


            // The current pane is reapplied with its Advanced flag unless developer view is
            // checked. That case is handled near the end by SecretViewMode.
            if ( (!menuButtonItemViewSecret.Checked) && (panesInitialised) )
            {
                this.SetCurrentPane(this.currentPane,this.currentPane.Advanced);
            }

            // The rebuild is complete, so tree selection events are handled normally again.
            this.treeViewBasic.BeforeSelect += new TreeViewCancelEventHandler(this.treeViewBasic_BeforeSelect);
            this.treeViewAdvanced.BeforeSelect += new TreeViewCancelEventHandler(this.treeViewAdvanced_BeforeSelect);
            this.treeViewBasic.AfterSelect += new TreeViewEventHandler(this.treeViewBasic_AfterSelect);
            this.treeViewAdvanced.AfterSelect += new TreeViewEventHandler(this.treeViewAdvanced_AfterSelect);


            // Status bar failures are logged at level 3 and swallowed, so the connection status,
            // help page and setup name below are still updated.
            try
            {
                if(this.lastCodeReadResult != null)
                {
                    this.statusBarPanelArrival.Text = UIResources.GetString("StatusBarHeadingTimeStamp")+" "+this.lastCodeReadResult.TimeStamp.ToLongTimeString();
                    // The full read-code text is kept in mCodeStringOrig and shown as the status
                    // bar tooltip. statusBar_Resize is then called directly, as if the bar had
                    // been resized, after the texts changed.
                    this.mCodeStringOrig = UIResources.GetString("StatusBarHeadingReadCode")+" "+this.lastCodeReadResult.CodeString;
                    this.toolTip1.SetToolTip(this.statusBar, this.mCodeStringOrig);
                }
                else
                {
                    this.statusBarPanelArrival.Text = "";
                    this.toolTip1.SetToolTip(this.statusBar, "");
                }

                SetLearnCodeStatus();

                statusBar_Resize(this,System.EventArgs.Empty);
            }
            catch(System.Exception e)
            {
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this,3,e);
            }

            // Disconnected is tested first, then connecting. Anything else is reported as
            // connected.
            if (this.connectionPane.IsDisconnected())
            {
                this.statusBarPanelStatus.Text = UIResources.GetString("FormMainDisconnected");
            }
            else if (this.connectionPane.IsConnecting())
            {
                this.statusBarPanelStatus.Text = UIResources.GetString("connectingString");
            }
            else 
            {
                this.statusBarPanelStatus.Text = UIResources.GetString("FormMainConnected");
            }

            // reset help page
            {
                // Navigate takes its optional arguments by ref as objects: null for the flags, and
                // empty values for target frame, post data and headers.
                object o = null;
                object oEmpty = "";
                try
                {
                    // Example: language "de" and pane Name "Scan" give
                    // StartupPath/HTML-Files/de/Scan.html. If that file is missing, the "en"
                    // folder is used without checking that it exists. Any navigation error is
                    // ignored and the old page stays.
                    string path = System.Windows.Forms.Application.StartupPath + "/HTML-Files/" + this.CurLanguage + "/" + this.currentPane.Name + ".html";
                    if (!System.IO.File.Exists(path))
                    {
                        path = System.Windows.Forms.Application.StartupPath + "/HTML-Files/en/" + this.currentPane.Name + ".html";
                    }
                    axWebBrowserHelp.Navigate(path, ref o, ref oEmpty, ref oEmpty, ref oEmpty);
                }
                catch (Exception)
                {
                }
            }

            // Developer view is reapplied after the pane layout has been rebuilt.
            if (panesInitialised && this.menuButtonItemViewSecret.Checked)
            {
                this.SecretViewMode();
            }

            TranslateStatusBarPanelSetup();
        }
        
        /// <summary>
        /// Returns early, leaving the setup panel unchanged, while the setup container, its main
        /// setup, its additional setups or lastInfoTxt is still null.
        /// </summary>
        private void TranslateStatusBarPanelSetup()
        {
            // If device information is not available we cannot do the translation correctly
            if ( (mManager.SetupContainer == null) 
                || (mManager.SetupContainer.MainSetup == null)
                || (mManager.SetupContainer.AdditionalSetups == null)
                || (this.lastInfoTxt == null))
            {
                return;
            }

            // if first contentdata is not Info/BaseVersion, then that should indicate that we're dealing
            // with setups and not with additional info barcodes. The lastInfoTxt value should contain a
            // either 0 (main setup or some number greater than 0)
            ContentParameter dataObject = mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/BaseVersion"];
            // With no "/Info/BaseVersion" entry in the main setup, lastInfoTxt is read as a setup
            // number. Otherwise it is read as a predefined English setup name.
            if (dataObject == null)
            {
                // Definition of TriggerEx:
                //
                //       A user command is specified as a number between 0 and 9999 indicating 
                //       the selected input mode, setup name, or user command to be performed.
                //          TriggerEx               Input
                //          -------------------------------------
                //          0                       Untrained
                //              0                   Main Setup
                //              1 - 99              SetupName 1 - 99
                // 	        200                     Bright Field Setup with 90mm Ring Light
                // 	        300                     Dark Field Setup with 30mm Ring Light on Dark Black Surface with Quiet Codes
                // 	        400                     Dark Field Setup with 30mm Ring Light on Dark Black Surface with Too Much Noise
                // 	        500                     Dark Field Setup with 30mm Ring Light on Dark White Surface


                // If lastInfoTxt was 0 then we are setting the main setup (name is Main Setup and default translation is "1")
                if (this.lastInfoTxt == "0")
                {
                    // The main setup's own translated name is preferred. The generic
                    // "MainSetupName" resource is the fallback.
                    if (mManager.SetupContainer.MainSetup.NameTranslated != null)
                    {
                        this.statusBarPanelSetup.Text = mManager.SetupContainer.MainSetup.NameTranslated;
                    }
                    else
                    {
                        this.statusBarPanelSetup.Text = UIResources.GetString("MainSetupName");
                    }
                }
                else
                {
                    // in the other case we are working with additional setups. The mathing of the translation 
                    // happens through the index data of the setup
                    try
                    {
                        // lastInfoTxt is parsed with Convert.ToInt32 and used as an index, so "3"
                        // selects AdditionalSetups[3]. A null entry only logs the raw value. Any
                        // parse or lookup exception is caught below and leaves the panel text
                        // unchanged.
                        if (mManager.SetupContainer.AdditionalSetups[Convert.ToInt32(this.lastInfoTxt)] == null)
                        {
                            Debug.print(this, 3, this.lastInfoTxt);
                        }
                        else
                        {
                            if (mManager.SetupContainer.AdditionalSetups[Convert.ToInt32(this.lastInfoTxt)].NameTranslated != null)
                            {
                                this.statusBarPanelSetup.Text = mManager.SetupContainer.AdditionalSetups[Convert.ToInt32(this.lastInfoTxt)].NameTranslated;
                            }
                            else
                            {
                                // if it's all else fails then use "setup 'x'" where x is the number of the setup
                                this.statusBarPanelSetup.Text = UIResources.GetString("DefaultSetupName") + this.lastInfoTxt;
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        Debug.print(this, 3, "mManager_infoarrived info wasn't good");
                    }
                }
            }
            else
            {
                // could be an additional setup though, so check predefined names now
                string setupName = this.lastInfoTxt;
                // Starts out as the raw name, so a name not found in the table below is shown as
                // received.
                string setupTranslated = setupName; 
                try
                {
                    // The two arrays are matched by position: testStrings[i] is the English name
                    // and translations[i] its localized form, so they must stay in the same order.
                    string[] testStrings =  {UIResources.GetString("sbUntrainedEnglish"),
                                             UIResources.GetString("sbBrightField90English"),
                                             UIResources.GetString("sbDarkField30QEnglish"),
                                             UIResources.GetString("sbDarkField30TNSEnglish"),
                                             UIResources.GetString("sbDarkField30TEWEnglish")};
                    string[] translations = { UIResources.GetString("sbUntrained"),
                                              UIResources.GetString("sbBrightField90"),
                                              UIResources.GetString("sbDarkField30Q"),
                                              UIResources.GetString("sbDarkField30TNS"),
                                              UIResources.GetString("sbDarkField30TEW")};


                    // A linear search for an exact match. If nothing matches, index ends at 5, the
                    // array length, and the check below keeps the raw name. A match on the third
                    // entry gives index 2 and translations[2].
                    int index = 0;
                    for(index = 0; index < testStrings.Length; index++)
                    {
                        if(setupName == testStrings[index])
                            break;
                    }

                    if(index < translations.Length)
                    {
                        setupTranslated = translations[index];
                    }
                }
                finally
                {
                    // The finally block writes the text even if a resource lookup throws. With no
                    // catch, that exception still reaches the caller.
                    this.statusBarPanelSetup.Text = setupTranslated;
                }


            }
        }

        /// <summary>
        /// The new base is pushed to UIResources, the manager, Debug and SetupContainer before
        /// SetLanguage runs, because SetLanguage and the setup name translation read strings
        /// through them.
        /// </summary>
        private void SetResourceBase(string newResourceBase)
        {
            UIResources.ResourceBase = newResourceBase;
            this.mManager.SetResourceBase(newResourceBase);
            Debug.SetResourceBase(newResourceBase);
            SetupContainer.SetResourceBase(newResourceBase);

            // enable all except of current selected language
            this.menuButtonItemEnglish.Enabled = true;
            this.menuButtonItemGerman.Enabled = true;
            this.menuButtonItemFrench.Enabled = true;
            this.menuButtonItemSpanish.Enabled = true;
            this.menuButtonItemJapanese.Enabled = true;
            this.menuButtonItemChinese.Enabled = true;

            // show only those languages that are available
            this.menuButtonItemEnglish.Visible = AvailableLanguages.Contains("en");
            this.menuButtonItemGerman.Visible = AvailableLanguages.Contains("de");
            this.menuButtonItemFrench.Visible = AvailableLanguages.Contains("fr");
            this.menuButtonItemSpanish.Visible = AvailableLanguages.Contains("es");
            this.menuButtonItemJapanese.Visible = AvailableLanguages.Contains("ja");
            this.menuButtonItemChinese.Visible = AvailableLanguages.Contains("zh");

            // A resource base not listed here leaves all language items enabled.
            switch (newResourceBase)
            {
                case "Strings_en":
                    this.menuButtonItemEnglish.Enabled = false;
                    break;
                case "Strings_de":
                    this.menuButtonItemGerman.Enabled = false;
                    break;
                case "Strings_fr":
                    this.menuButtonItemFrench.Enabled = false;
                    break;
                case "Strings_es":
                    this.menuButtonItemSpanish.Enabled = false;
                    break;
                case "Strings_ja":
                    this.menuButtonItemJapanese.Enabled = false;
                    break;
                case "Strings_zh":
                    this.menuButtonItemChinese.Enabled = false;
                    break;
            }

            // Set menu string
            SetLanguage();
        }

        /// <summary>
        /// CurLanguage is set before SetResourceBase because SetLanguage uses it to build the help
        /// page path. If the flag is false, only a message is shown and nothing changes.
        /// </summary>
        private void menuButtonItemEnglish_Activate(object sender, System.EventArgs e)
        {
            if ((bool)AvailableLanguages["en"])
            {
                this.CurLanguage = "en";
                SetResourceBase("Strings_en");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, UIResources.GetString("ErrorOnLanguageNotAllowed"));
            }
        }

        /// <summary>
        /// Same sequence as the English handler, for "de" and the "Strings_de" base.
        /// </summary>
        private void menuButtonItemGerman_Activate(object sender, System.EventArgs e)
        {
            if ((bool)AvailableLanguages["de"])
            {
                this.CurLanguage = "de";
                SetResourceBase("Strings_de");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, UIResources.GetString("ErrorOnLanguageNotAllowed"));
            }
        }

        /// <summary>
        /// Same sequence, for "fr" and the "Strings_fr" base.
        /// </summary>
        private void menuButtonItemFrench_Activate(object sender, System.EventArgs e)
        {
            if ((bool)AvailableLanguages["fr"])
            {
                this.CurLanguage = "fr";
                SetResourceBase("Strings_fr");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, UIResources.GetString("ErrorOnLanguageNotAllowed"));
            }
        }

        /// <summary>
        /// Same sequence, for "es" and the "Strings_es" base.
        /// </summary>
        private void menuButtonItemSpanish_Activate(object sender, System.EventArgs e)
        {
            if ((bool)AvailableLanguages["es"])
            {
                this.CurLanguage = "es";
                SetResourceBase("Strings_es");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, UIResources.GetString("ErrorOnLanguageNotAllowed"));
            }
        }

        /// <summary>
        /// Same sequence, for "ja" and "Strings_ja". If the flag is true, SetLanguage then uses the
        /// native Japanese label.
        /// </summary>
        private void menuButtonItemJapanese_Activate(object sender, System.EventArgs e)
        {
            if ((bool)AvailableLanguages["ja"])
            {
                this.CurLanguage = "ja";
                SetResourceBase("Strings_ja");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, UIResources.GetString("ErrorOnLanguageNotAllowed"));
            }
        }

        /// <summary>
        /// Same sequence, for "zh" and "Strings_zh". If the flag is true, the native Simplified
        /// Chinese label is used.
        /// </summary>
        private void menuButtonItemChinese_Activate(object sender, System.EventArgs e)
        {
            if ((bool)AvailableLanguages["zh"])
            {
                this.CurLanguage = "zh";
                SetResourceBase("Strings_zh");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, UIResources.GetString("ErrorOnLanguageNotAllowed"));
            }
        }
    }
}
