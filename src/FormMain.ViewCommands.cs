/*
 * Hosts an embedded HTML document inside the main form by answering the OLE client-site and
 * document-host callbacks, and handles the form's view, edit, image and trigger commands.
 * Keystrokes from the hosted document arrive through TranslateAccelerator, which maps Ctrl+Alt
 * plus the dev-mode key to a pane-access switch and Ctrl+T press and release to Trigger on and
 * off. The zoom, save and image-history handlers look up the results pane in the shared panes
 * table by its resource name and sync toolbar and menu states with it. Snapshot and
 * configuration-code downloads start a worker from mManager, and the worker's events drive a
 * progress dialog and the status bar.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.ImageUpload;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Dialogs;
using Cognex.GalnoRia.DataMan.SDK;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Cognex.GalnoRia.DataMan.Utils;

using mshtml;

using TD.SandBar;
using Cognex.GalnoRia.DataMan.Utils.WhatsThis;

namespace Cognex.GalnoRia.DataMan.UI
{
	public partial class FormMain : System.Windows.Forms.Form, IOleClientSite, IDocHostUIHandler, IOleDocumentSite, IDocHostShowUI
	{
		#region IOleClientSite Members

		void IOleClientSite.SaveObject()
		{
		}

		void IOleClientSite.GetMoniker(uint dwAssign, uint dwWhichMoniker, ref object ppmk)
		{
		}

		void IOleClientSite.GetContainer(ref object ppContainer)
		{
			// Hands the form itself back as the container of the hosted document.
			ppContainer = (object)this;
		}

		void IOleClientSite.ShowObject()
		{
		}

		void IOleClientSite.OnShowWindow(bool fShow)
		{
		}

		void IOleClientSite.RequestNewObjectLayout()
		{
		}
		#endregion

		#region IDocHostUIHandler Members
		/// <summary>
		/// Every context-menu request from the hosted document ends in a COMException instead of a
		/// return value.
		/// </summary>
		public uint ShowContextMenu(uint dwID, ref tagPOINT ppt, object pcmdtReserved, object pdispReserved)
		{
			throw new COMException("", 0);
		}
		/// <summary>
		/// ORs extra flags into the host info and leaves the flags already set by the caller
		/// unchanged.
		/// </summary>
		public void GetHostInfo(ref DOCHOSTUIINFO theHostUIInfo)
		{
			theHostUIInfo.dwFlags |= 20u;
		}

		public void ShowUI(uint dwID, ref object pActiveObject, ref object pCommandTarget, ref object pFrame, ref object pDoc)
		{
		}
		public void HideUI()
		{
		}
		public void UpdateUI()
		{
		}
		public void EnableModeless(int fEnable)
		{
		}
		public void OnDocWindowActivate(int fActivate)
		{
		}
		public void OnFrameWindowActivate(int fActivate)
		{
		}
		public void ResizeBorder(ref tagRECT prcBorder, int pUIWindow, int fRameWindow)
		{
		}

		const int VK_CONTROL = 0x11; //ControlKey 
		const int VK_MENU = 0x12; //Alt   
		const int VK_T = 0x54; //T   

		/// <summary>
		/// Sees each key message from the hosted document before it does. The dev-mode letter
		/// defaults to 'G' and is replaced only when mDevModeKey holds exactly one character. Every
		/// message yields 0, whether or not a shortcut matched.
		/// </summary>
		public uint TranslateAccelerator(ref tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID)
		{
			uint DevModeCharacter = 'G';
			if (mDevModeKey.Length == 1)
			{
				char[] chArray = mDevModeKey.ToCharArray();
				DevModeCharacter = chArray[0];
			}
			const int WM_KEYDOWN = 0x100;
			const int WM_KEYUP = 0x101;

			if (lpMsg.message == WM_KEYDOWN)
			{
				// Keeps only the low byte of wParam, so the key code compares directly with the
				// character and the VK_T constant.
				lpMsg.wParam = lpMsg.wParam & 0x000000FF;

				// A negative GetAsyncKeyState means the key is down right now, so Ctrl and Alt
				// must both be held while the dev-mode key is pressed.
				if ((lpMsg.wParam == DevModeCharacter) && (GetAsyncKeyState(VK_CONTROL) < 0) && (GetAsyncKeyState(VK_MENU) < 0))
				{
					SwitchPaneAccessMethod();
				}
				// Ctrl+T starts the trigger on key down. It is ignored while the process monitor
				// is on.
				if ((lpMsg.wParam == VK_T) && (GetAsyncKeyState(VK_CONTROL) < 0))
				{
					if (!mProcessMonitorOn)
					{
						Trigger(true);
					}
				}
			}
			else if (lpMsg.message == WM_KEYUP)
			{
				// Releasing T stops the trigger only if Ctrl is still held. Releasing Ctrl first
				// skips this branch, and FormMain_KeyUp covers the release there.
				if ((lpMsg.wParam == VK_T) && (GetAsyncKeyState(VK_CONTROL) < 0))
				{
					if (!mProcessMonitorOn)
					{
						Trigger(false);
					}
				}
			}
			return 0;
		}
		public void GetOptionKeyPath(ref string pchKey, uint dw)
		{
		}

		/// <summary>
		/// Always substitutes myDropTarget for the drop target the document offers.
		/// </summary>
		public int GetDropTarget(IDropTarget pDropTarget, out IDropTarget ppDropTarget)
		{
			ppDropTarget = myDropTarget;
			return 0;
		}
		public object GetExternal()
		{
			return null;
		}
		public uint TranslateUrl(uint dwTranslate, string URLIn, ref string URLOut)
		{
			return 1;
		}
		public IDataObject FilterDataObject(IDataObject pDO)
		{
			return null;
		}

		#endregion

		#region IOleDocumentSite Members
		public void ActivateMe(ref object pViewToActivate)
		{
		}

		#endregion

		#region IDocHostShowUI Members

		/// <summary>
		/// No message box from the hosted document is shown by this method. lpResult is cleared and
		/// the same value goes back for every message.
		/// </summary>
		public uint ShowMessage(
		  IntPtr hwnd,
		  string msgText,
		  string msgCaption,
		  uint dwType,
		  string lpstrHelpFile,
		  uint dwHelpContext,
		  out int lpResult)
		{
			lpResult = 0;

			return 1;
		}

		public uint ShowHelp(
		   IntPtr hwnd,
		   string pszHelpFile,
		   uint uCommand,
		   uint dwData,
		   tagPOINT ptMouse,
		   object pDispatchObjectHit)
		{
			return 1;
		}

		/// <summary>
		/// The point (-1, -1) is passed as given. Afterwards both zoom buttons are re-enabled from
		/// the pane's ZIEnabled and ZOEnabled, so reaching a zoom limit greys out the matching
		/// button.
		/// </summary>
		private void buttonItemZoomIn_Activate(object sender, EventArgs e)
		{
			ResultsPane results = panes[UIResources.GetString("ResultsPaneName")] as ResultsPane;
			results.ZoomIn(new Point(-1, -1));
			buttonItemZoomIn.Enabled = results.ZIEnabled;
			buttonItemZoomOut.Enabled = results.ZOEnabled;
		}

		private void buttonItemZoomOut_Activate(object sender, EventArgs e)
		{
			ResultsPane results = panes[UIResources.GetString("ResultsPaneName")] as ResultsPane;
			results.ZoomOut(new Point(-1, -1));
			buttonItemZoomIn.Enabled = results.ZIEnabled;
			buttonItemZoomOut.Enabled = results.ZOEnabled;
		}

		void buttonItemFitImage_Activate(object sender, EventArgs e)
		{
			ResultsPane results = panes[UIResources.GetString("ResultsPaneName")] as ResultsPane;
			results.FitImage(new Point(-1, -1));
			buttonItemZoomIn.Enabled = results.ZIEnabled;
			buttonItemZoomOut.Enabled = results.ZOEnabled;
		}

		/// <summary>
		/// Toggles between showing the image at its normal size and Autosize, keeping the button's
		/// checked state in step with the mode.
		/// </summary>
		private void buttonItemZoomNone_Activate(object sender, EventArgs e)
		{
			ResultsPane results = panes[UIResources.GetString("ResultsPaneName")] as ResultsPane;
			if (buttonItemZoomNone.Checked == false)
			{
				buttonItemZoomNone.Checked = true;
				results.ImageSizeMode = SizeMode.Normal;
			}
			else
			{
				buttonItemZoomNone.Checked = false;
				results.ImageSizeMode = SizeMode.Autosize;
			}
		}

		/// <summary>
		/// Refreshes the zoom buttons when the zoom factor changes from outside these buttons, for
		/// example by the pane itself.
		/// </summary>
		private void FormMain_ZoomFacChanged(object sender, EventArgs e)
		{
			ResultsPane results = panes[UIResources.GetString("ResultsPaneName")] as ResultsPane;
			buttonItemZoomIn.Enabled = results.ZIEnabled;
			buttonItemZoomOut.Enabled = results.ZOEnabled;
		}

		/// <summary>
		/// Any failure while filling or showing the system info dialog is logged and reported in a
		/// message box instead of propagating.
		/// </summary>
		private void menuButtonItemSystemInfo_Activate(object sender, EventArgs e)
		{
			try
			{
				systemInfo.Init(mManager);
				systemInfo.SetText();
				systemInfo.ShowDialog(this);
			}
			catch (Exception ex)
			{
				Debug.print(this, 3, ex);
				MessageBox.Show(this, UIResources.GetString("SystemInfoError"));
			}
		}
		#endregion

		/// <summary>
		/// Image saving is enabled only while the results pane has an image in its picture box. The
		/// read result is then forwarded to raResultsPane in either case.
		/// </summary>
		private void FormMain_ImageHistoryChanged(object sender, Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer.CodeReadEventArgs e)
		{
			ResultsPane results = panes[UIResources.GetString("ResultsPaneName")] as ResultsPane;
			if (results.GetPictureBoxImage == null)
			{
				menuButtonItemSaveImage.Enabled = false;
				buttonItemSave.Enabled = false;
			}
			else
			{
				menuButtonItemSaveImage.Enabled = true;
				buttonItemSave.Enabled = true;
			}
			raResultsPane.DoCurrentCode(e.Result);
		}

		private void menuButtonItemKnowledgebase_Activate(object sender, EventArgs e)
		{
			Help.ShowHelp(this, mKnowledgeBaseFile);
		}

		/// <summary>
		/// Does nothing when there is no manager or it is not connected. Otherwise the save runs in
		/// a worker started here.
		/// </summary>
		private void menuButtonItemSaveDeviceInfo_Activate(object sender, EventArgs e)
		{
			if (mManager != null && mManager.Connected)
			{
				ManagerBase.SaveDeviceInfoWorker deviceInfoWorker =
					mManager.GetSaveDeviceInfoWorker();
				deviceInfoWorker.StartWorker();
			}
		}

		/// <summary>
		/// Fits the stored code text into the status panel. An empty text leaves the panel
		/// unchanged.
		/// </summary>
		private void statusBar_Resize(object sender, EventArgs e)
		{
			if (mCodeStringOrig.Equals(""))
				return;
			int okWidth = statusBarPanelCode.Width;
			Graphics g = statusBar.CreateGraphics();
			System.Drawing.Font fnt = statusBar.Font;
			// The leading "W" reserves extra width beyond the text itself, so the fit test is
			// stricter than the text alone would need.
			SizeF s = g.MeasureString("W" + mCodeStringOrig + "...", fnt);
			if ((s.Width) < okWidth)
			{				
				statusBarPanelCode.Text = mCodeStringOrig;
				return;
			}
			string newSt = mCodeStringOrig;
			// Drops one trailing character at a time until "W" + text + "..." fits. For example,
			// "ABCDEFG" in a panel that can hold only "W" + "ABCD" + "..." becomes "ABCD...". If
			// nothing fits, the loop stops at the empty string and the panel shows just "...".
			while (g.MeasureString("W" + newSt + "...", fnt).Width >= okWidth)
			{
				if (newSt.Length == 0)
					break;
				newSt = newSt.Substring(0, newSt.Length - 1);
			}
			newSt += "...";
			statusBarPanelCode.Text = newSt;
			return;
		}

		/// <summary>
		/// Broadcasts Cut to every pane, to every dialog of each pane that has any, and to
		/// raResultsPane. Copy and Paste below follow the same pattern.
		/// </summary>
		private void menuButtonItemCut_Activate(object sender, EventArgs e)
		{
			foreach (PaneBase pane in panes.Values)
			{
				pane.Cut();
				if (pane.Dialogs != null)
				{
					foreach (PaneDialogBase dialog in pane.Dialogs.Values)
					{
						dialog.Cut();
					}
				}
			}
			raResultsPane.Cut();
		}

		private void menuButtonItemCopy_Activate(object sender, EventArgs e)
		{
			foreach (PaneBase pane in panes.Values)
			{
				pane.Copy();
				if (pane.Dialogs != null)
				{
					foreach (PaneDialogBase dialog in pane.Dialogs.Values)
					{
						dialog.Copy();
					}
				}
			}
			raResultsPane.Copy();
		}

		private void menuButtonItemPaste_Activate(object sender, EventArgs e)
		{
			foreach (PaneBase pane in panes.Values)
			{
				pane.Paste();
				if (pane.Dialogs != null)
				{
					foreach (PaneDialogBase dialog in pane.Dialogs.Values)
					{
						dialog.Paste();
					}
				}
			}
			raResultsPane.Paste();
		}

		private void panelMain_Resize(object sender, EventArgs e)
		{
			//If the setup pane is created, resize its contents.
			if (panes.Contains(UIResources.GetString("SetupPaneName")))
			{
				// The width is 95% of the main panel minus 10 pixels, truncated. A panel of 810
				// pixels gives (800 * 0.95) = 760.
				SetupSettingsPane setupPane =
					(SetupSettingsPane)panes[UIResources.GetString("SetupPaneName")];
				setupPane.Width = (int)((panelMain.Width - 10) * .95);
			}
		}

		private void FormMain_Activated(object sender, EventArgs e)
		{
			this.PerformLayout();
		}

		/// <summary>
		/// Hides the upload progress, resets both bars and cancels the last upload worker. The
		/// handler is detached only when such a worker exists.
		/// </summary>
		private void progressDialogImgUpload_Cancelled(object sender, EventArgs e)
		{
			progressDialogImgUpload.Hide();
			statusBar.Value = progressDialogImgUpload.Value = 0;
			if (lastImageUploadWorker != null)
			{
				lastImageUploadWorker.Cancel();
				progressDialogImgUpload.Cancelled -= 
					new EventHandler(this.progressDialogImgUpload_Cancelled);
			}
		}

		/// <summary>
		/// Only sets the cancel flag here. Stopping the multi-image upload is left to whatever code
		/// reads progressDialogImagesUploadCanceled.
		/// </summary>
		private void progressDialogImagesUpload_Cancelled(object sender, EventArgs e)
		{
			this.progressDialogImagesUploadCanceled = true;
		}

		/// <summary>
		/// Keeps the worker in lastGetAndSaveSnapshotWorker so the dialog's cancel handler can
		/// reach it. A new worker is subscribed and the Cancelled handler is added again on each
		/// call, and getAndSaveSnapshotDialog_Cancelled detaches it.
		/// </summary>
		private void menuButtonItemGetAndSaveImage_Activate(object sender, EventArgs e)
		{
			ManagerBase.GetAndSaveSnapshotWorker snapWorker =
				mManager.GetGetAndSaveSnapshotWorker();
			lastGetAndSaveSnapshotWorker = snapWorker;
			snapWorker.ProgressChanged += 
				new ProgressReportHandler(this.getAndSaveSnapshotWorker_ProgressChanged);
			snapWorker.Completed +=
				new EventHandler(this.getAndSaveSnapshotWorker_Completed);
			snapWorker.Failed +=
				new TaskMessageHandler(this.getAndSaveSnapshotWorker_Failed);
			this.getAndSaveSnapshotDialog.Cancelled +=
				new EventHandler(this.getAndSaveSnapshotDialog_Cancelled);

			getAndSaveSnapshotDialog.Text =
				UIResources.GetString("GetAndSaveSnapshotDialogCaption");
			// The worker starts before the dialog is reset and shown. ShowDialog is modal, and the
			// dialog stays up until the Completed, Failed or Cancelled handler hides it.
			snapWorker.StartWorker();

			//Initialize the dialog.
			this.getAndSaveSnapshotDialog.LabelPercent.Visible = true;
			this.getAndSaveSnapshotDialog.LabelMessages.Visible = false;
			this.getAndSaveSnapshotDialog.ButtonCancel.Enabled = true;
			this.getAndSaveSnapshotDialog.ButtonCancel.Text = 
				UIResources.GetString("ProgressBarCancelButtonCancelText");
			this.getAndSaveSnapshotDialog.Value = 0;
			this.getAndSaveSnapshotDialog.LabelMessages.Text = "";

			getAndSaveSnapshotDialog.ShowDialog();
		}

		/// <summary>
		/// Copies the worker's range and position to both the status bar and the dialog. Minimum
		/// and Maximum are set before Value so that the value falls inside the new range.
		/// </summary>
		private void getAndSaveSnapshotWorker_ProgressChanged(object sender, TaskProgressArgs e)
		{
			this.statusBar.Minimum = e.Minimum;
			this.statusBar.Maximum = e.Maximum;
			this.statusBar.Value = e.Value;

			//Update the dialog.
			this.getAndSaveSnapshotDialog.Minimum = e.Minimum;
			this.getAndSaveSnapshotDialog.Maximum = e.Maximum;
			this.getAndSaveSnapshotDialog.Value = e.Value;
		}

		private void getAndSaveSnapshotWorker_Completed(object sender, EventArgs e)
		{
			this.getAndSaveSnapshotDialog.Hide();
			this.getAndSaveSnapshotDialog.Value = 0;
			this.statusBar.Value = 0;
		}

		/// <summary>
		/// On failure the progress is reset the same way as on completion, and then the worker's
		/// message is shown as an error.
		/// </summary>
		private void getAndSaveSnapshotWorker_Failed(object sender, TaskMessageArgs e)
		{
			this.getAndSaveSnapshotDialog.Hide();
			this.getAndSaveSnapshotDialog.Value = 0;
			this.statusBar.Value = 0;
			MessageBox.Show(this, e.Message, UIResources.GetString("Error"));
		}

		private void getAndSaveSnapshotDialog_Cancelled(object sender, EventArgs e)
		{
			getAndSaveSnapshotDialog.Hide();
			statusBar.Value = getAndSaveSnapshotDialog.Value = 0;
			if (lastGetAndSaveSnapshotWorker != null)
			{
				lastGetAndSaveSnapshotWorker.Cancel();
				this.getAndSaveSnapshotDialog.Cancelled -=
					new EventHandler(this.getAndSaveSnapshotDialog_Cancelled);
			}
		}

		/// <summary>
		/// The four autosave items act as one choice: each handler checks its own item and clears
		/// the other three. The parent item is checked for every choice except None.
		/// </summary>
		private void menuButtonItemAutosaveCodesAll_Activate(object sender, EventArgs e)
		{
			menuButtonItemAutosaveCodesAll.Checked = true;
			menuButtonItemAutosaveCodesGoodRead.Checked = false;
			menuButtonItemAutosaveCodesBadRead.Checked = false;
			menuButtonItemAutosaveCodesNone.Checked = false;
			menuButtonItemAutosaveCodes.Checked = true;
		}

		private void menuButtonItemAutosaveCodesGoodRead_Activate(object sender, EventArgs e)
		{
			menuButtonItemAutosaveCodesAll.Checked = false;
			menuButtonItemAutosaveCodesGoodRead.Checked = true;
			menuButtonItemAutosaveCodesBadRead.Checked = false;
			menuButtonItemAutosaveCodesNone.Checked = false;
			menuButtonItemAutosaveCodes.Checked = true;
		}

		private void menuButtonItemAutosaveCodesBadRead_Activate(object sender, EventArgs e)
		{
			menuButtonItemAutosaveCodesAll.Checked = false;
			menuButtonItemAutosaveCodesGoodRead.Checked = false;
			menuButtonItemAutosaveCodesBadRead.Checked = true;
			menuButtonItemAutosaveCodesNone.Checked = false;
			menuButtonItemAutosaveCodes.Checked = true;
		}

		private void menuButtonItemAutosaveCodesNone_Activate(object sender, EventArgs e)
		{
			menuButtonItemAutosaveCodesAll.Checked = false;
			menuButtonItemAutosaveCodesGoodRead.Checked = false;
			menuButtonItemAutosaveCodesBadRead.Checked = false;
			menuButtonItemAutosaveCodesNone.Checked = true;
			menuButtonItemAutosaveCodes.Checked = false;
		}

		/// <summary>
		/// The burst-save menu item follows the manager's message only while the results pane is
		/// current.
		/// </summary>
		private void mManager_SaveBurstMenuMsg(object sender, ManagerBase.SaveBurstMenuEventArgs args)
		{
			if (currentPane.MenuItemName.Equals(UIResources.GetString("ResultsPaneName")))
				menuButtonItemSaveBurstImages.Enabled = args.enabled;
		}

		void mManagerSaveImage_Enabled(object sender, Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer.SnapShotEventArgs e)
		{
			if (currentPane.MenuItemName.Equals(UIResources.GetString("ResultsPaneName")))
			{
				buttonItemSave.Enabled = menuButtonItemSaveImage.Enabled = true;
			}
		}

		/// <summary>
		/// Disabling clears all three save controls regardless of which pane is current, while
		/// enabling above applies only on the results pane.
		/// </summary>
		void mManagerSaveImage_Disabled(object sender, Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer.CodeReadEventArgs e)
		{
			buttonItemSave.Enabled = menuButtonItemSaveImage.Enabled = menuButtonItemSaveBurstImages.Enabled = false;
		}

		/// <summary>
		/// Shows the configuration-code dialog with the received image unless an error was flagged
		/// during this download. The flag is reset each time a new download starts.
		/// </summary>
		private void mManager_vsBmpArrived(object sender, ManagerBase.vsBmpEventArgs e)
		{
			this.printConfigurationCodeDialog.Image = e.vsBmp;
			if (!mErrorArrivedDuringVsBmpDownload)
				this.printConfigurationCodeDialog.ShowDialog(); ;
		}

		/// <summary>
		/// Both freeze-image and single-step drive the same menu check, so whichever parameter
		/// changed last decides it.
		/// </summary>
		private void freezeImageParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.menuButtonItemDisableGrabber.Checked = freezeImageParameter.Value;
		}

		private void singleStepParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.menuButtonItemDisableGrabber.Checked = singleStepParameter.Value;
		}

		/// <summary>
		/// Clears the error flag before starting the worker so that a failure from an earlier
		/// request cannot suppress the new dialog. The dialog itself opens later in
		/// mManager_vsBmpArrived.
		/// </summary>
		private void menuButtonItemPrintConfigurationCode_Activate(object sender, EventArgs e)
		{
			mErrorArrivedDuringVsBmpDownload = false;
			ManagerBase.VsBmpWorker vsBmpWorker = mManager.GetVsBmpWorker();
			vsBmpWorker.Failed += new TaskMessageHandler(vsBmpWorker_Failed);
			vsBmpWorker.StartWorker();
			printConfigurationCodeDialog.SetText();
			printConfigurationCodeDialog.Manager = this.mManager;
		}

		private void menuButtonItemConfigureUltraLight_Activate(object sender, EventArgs e)
		{
			// Builds Media\Help\Dataman.exe under the executable's folder (with the platform
			// separator) and launches it only if the file exists.
			string sMediaPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Media" + Path.DirectorySeparatorChar + "Help" + Path.DirectorySeparatorChar + "Dataman.exe");
			if (File.Exists(sMediaPath))
				System.Diagnostics.Process.Start(sMediaPath);
		}

		/// <summary>
		/// Releasing T while the trigger is on turns it off, even without Ctrl held.
		/// </summary>
		private void FormMain_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.T && currentTriggerState == true)
			{
				Trigger(false);
			}
		}

		private void menuBarItemCognex_BeforePopup(object sender, MenuPopupEventArgs e)
		{
		}

		/// <summary>
		/// Hiding the results container also hides its dock, and the menu check follows the dock.
		/// While the results pane is current and the secret view is off, the help dock is restored
		/// to the state stored in helpCurrentlyOpen.
		/// </summary>
		private void containerBarResults_VisibleChanged(object sender, EventArgs e)
		{
			if (containerBarResults.Visible == false)
				rightSandBarDockResults.Hide();
			menuButtonItemRAResults.Checked = rightSandBarDockResults.Visible;

			if (!rightSandBarDockResults.Visible && currentPane.MenuItemName.Equals(UIResources.GetString("ResultsPaneName")) && !buttonItemViewSecret.Checked)
			{
				if (helpCurrentlyOpen == true)
				{
					rightSandBarDockHelp.Show();
				}
				else
				{
					rightSandBarDockHelp.Hide();
				}
			}
		}

		/// <summary>
		/// Results and help share the right dock area. Showing results records whether help was
		/// visible and then hides it, and hiding results restores help from that record.
		/// </summary>
		private void menuButtonItemRAResults_Activate(object sender, EventArgs e)
		{
			if (rightSandBarDockResults.Visible)
			{
				if (helpCurrentlyOpen == true)
				{
					rightSandBarDockHelp.Show();
				}
				else
				{
					rightSandBarDockHelp.Hide();
				}
				rightSandBarDockResults.Hide();
				return;
			}
			else
			{
				helpCurrentlyOpen = containerBarHelp.Visible;
				rightSandBarDockResults.Show();
				rightSandBarDockHelp.Hide();
			}
		}

		private void menuButtonItemTriggerOn_Activate(object sender, EventArgs e)
		{
			TriggerF(true);
		}

		private void menuButtonItemTriggerOff_Activate(object sender, EventArgs e)
		{
			TriggerF(false);
		}

		/// <summary>
		/// Requires a results pane with an image and a connected manager. The file filter follows
		/// the displayed image's format, and it stays unset when the image is neither JPEG nor BMP.
		/// </summary>
		private void SaveBurstImages()
		{
			if ((panes[UIResources.GetString("ResultsPaneName")]!=null) && ((ResultsPane)panes[UIResources.GetString("ResultsPaneName")]).GetPictureBoxImage != null && mManager.Connected)
			{
				SaveFileDialog saveFileDialog1 = new SaveFileDialog();
				Image image = ((ResultsPane)panes[UIResources.GetString("ResultsPaneName")]).GetPictureBoxImage;
				if (image.RawFormat.Guid == ImageFormat.Jpeg.Guid)
				{
					saveFileDialog1.Filter = UIResources.GetString("FileDialogJpg") + "|*.jpg";
				}
				else if (image.RawFormat.Guid == ImageFormat.Bmp.Guid)
				{
					saveFileDialog1.Filter = UIResources.GetString("FileDialogBitmap") + "|*.bmp";
				}
				saveFileDialog1.FilterIndex = 1;
				saveFileDialog1.InitialDirectory = mCurImageFolder;
				if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
				{
					int i = 0, j = 0;
					ArrayList lstImages = ((ResultsPane)panes[UIResources.GetString("ResultsPaneName")]).ImageBurst;
					j = ((ResultsPane)panes[UIResources.GetString("ResultsPaneName")]).BurstID;
					mCurImageFolder = Path.GetDirectoryName(saveFileDialog1.FileName);
					// Only groups whose first snapshot's ImageID equals BurstID are saved. Each
					// image gets a running number before the extension, so choosing shot.jpg
					// writes shot1.jpg, shot2.jpg and so on, and the count continues across
					// matched groups.
					foreach (ArrayList arl in lstImages)
					{
						if (((Snapshot)arl[0]).ImageID.Equals(j))
						{
							foreach (Snapshot snap in arl)
							{
								int ld = saveFileDialog1.FileName.Length - Path.GetExtension(saveFileDialog1.FileName).Length;
								snap.SnapshotImage.Save(saveFileDialog1.FileName.Insert(ld,Convert.ToString(i+1)));
								i++;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the same guards and format-based filter as SaveBurstImages, but writes only the
		/// displayed image to the chosen name. The chosen folder is remembered for the next dialog.
		/// </summary>
		private void SaveImage()
		{
			if (panes[UIResources.GetString("ResultsPaneName")] != null && (((ResultsPane)panes[UIResources.GetString("ResultsPaneName")]).GetPictureBoxImage != null) && mManager.Connected)
			{
				SaveFileDialog saveFileDialog1 = new SaveFileDialog();
				Image image = ((ResultsPane)panes[UIResources.GetString("ResultsPaneName")]).GetPictureBoxImage;
				if (image.RawFormat.Guid == ImageFormat.Jpeg.Guid)
				{
					saveFileDialog1.Filter = UIResources.GetString("FileDialogJpg") + "|*.jpg";
				}
				else if (image.RawFormat.Guid == ImageFormat.Bmp.Guid)
				{
					saveFileDialog1.Filter = UIResources.GetString("FileDialogBitmap") + "|*.bmp";
				}
				saveFileDialog1.FilterIndex = 1;
				saveFileDialog1.InitialDirectory = mCurImageFolder;
				if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
				{
					mCurImageFolder = Path.GetDirectoryName(saveFileDialog1.FileName);
					image.Save(saveFileDialog1.FileName);
				}
			}
		}
	}
}
