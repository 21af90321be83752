/*
 * Runs the main form's device commands: firmware update, single-image and multi-image upload,
 * saving and opening configurations, apply, defaults, get-all, grabber toggle, help and about,
 * plus branding and version setup. Each device command checks that mManager is connected, asks
 * mManager for a worker, subscribes to its progress, completion and failure events, and starts it.
 * Firmware and single-image uploads then block in a modal progress dialog until a handler hides
 * it. Both uploads route their progress to the shared statusBar and to their own dialog. Folder
 * fields such as mCurFirmwareFolder, mCurImageFolder and mCurConfigFoler remember the last
 * directory used for each file dialog.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

using TD.SandBar;

namespace Cognex.GalnoRia.DataMan.UI {
	/// <summary>
	/// MainForm for DataMan SetupTool
	/// </summary>
	public partial class FormMain : Form, IOleClientSite, IDocHostUIHandler, IOleDocumentSite, IDocHostShowUI {

		#region FirmwareUpdate, ImageUpload
		/// <summary>
		/// Takes no action unless a connected manager exists. Unapplied changes trigger a
		/// Yes/No/Cancel prompt: Yes applies them and waits for the apply to finish before the
		/// update, No goes on without applying, Cancel aborts.
		/// </summary>
		private void menuButtonItemFirmwareUpdate_Activate(object sender, System.EventArgs e) {
			if(mManager != null && mManager.Connected)
            {
				if(mManager.AnyParameterChanges) {
					DialogResult result=System.Windows.Forms.MessageBox.Show(this, UIResources.GetString("MessageBoxApplySettings"), UIResources.GetString("MessageBoxApplySettingsCaption"), MessageBoxButtons.YesNoCancel);

					if(result==DialogResult.Yes) {
						// The update runs only after this apply has finished, because
						// WaitForFinish blocks here.
						ManagerBase.ApplyWorker applyWorker = mManager.GetApplyWorker();
                        applyWorker.StartWorker();
                        applyWorker.WaitForFinish();
					} else if (result==DialogResult.Cancel) 
                        return;
				}

				OpenFileDialog openFileDialog=new OpenFileDialog();
				// The *.bin.gz entry is the second filter, so FilterIndex 2 (1-based) makes it the
				// default.
				openFileDialog.Filter=UIResources.GetString("FileDialogAllFiles") + "|*.*|" + UIResources.GetString("FileDialogFirmwareBinGz") + "|*.bin.gz";
				openFileDialog.FilterIndex=2;
				// Builds the default firmware folder as CommonProgramFiles, then the branding
				// subfolder (or the resource default when branding returns null), then "Firmware".
				string path = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + Path.DirectorySeparatorChar;

                string subFolder = CompanySpecificResources.ProgramFilesSubFolder;
                path += subFolder != null ? subFolder : UIResources.GetString("ProgramFilesSubFolder");
				path +=  Path.DirectorySeparatorChar + "Firmware";

                // Both lookups may yield null. The type-only branch below covers a missing
                // DeviceID, and nothing is appended when the type is missing.
                DisplayParameter deviceType = (DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Device"];
                DisplayParameter deviceId = (DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"];
                if(deviceId != null && deviceType != null)
                {
                    string type = deviceType.Value;
                    // The device ID must be an integer string, since int.Parse throws on anything
                    // else.
                    int id = int.Parse(deviceId.Value);
                    // Several model names are folded into one shared series name before " Series"
                    // is appended. For example, a type "A" becomes "A Series". The subfolder is
                    // used only if it exists under the firmware path, so a missing folder leaves
                    // the base path.
                    if (type.Equals("DM7550") || type.Equals("DM7500LR") || type.Equals("DM7550LR")){type = "DM7500";}
                    if (type.Equals("6320") || type.Equals("6300ILR") || type.Equals("6320ILR")){type = "6300";}
                    type = type + " Series";
                    // Device ID 14 replaces the whole series name, so this test must stay after
                    // the " Series" suffix is added.
                    if (id == 14){type = "DM100";}
                    if(Directory.Exists(path + Path.DirectorySeparatorChar + type))
                        path = path + Path.DirectorySeparatorChar + type;
                }
                else if (deviceType != null)
                {
                    string type = deviceType.Value;
                    if (type.Equals("DM7550") || type.Equals("DM7500LR") || type.Equals("DM7550LR")) { type = "DM7500"; }
                    if (type.Equals("6320") || type.Equals("6300ILR") || type.Equals("6320ILR")) { type = "6300"; }
                    type = type + " Series";
                    if (Directory.Exists(path + Path.DirectorySeparatorChar + type))
                        path = path + Path.DirectorySeparatorChar + type;
                }
				Debug.print(this,3,path);

			// The computed device folder is offered until the first successful selection. After
			// that the dialog reopens in the folder last used.
			if (openupdatefirmwaredialogonlyoncestartingwithcorrectfirmwarefolder)
				openFileDialog.InitialDirectory = path;
			else 
				openFileDialog.InitialDirectory = mCurFirmwareFolder;

				if(openFileDialog.ShowDialog(this)==DialogResult.OK) {
                    //This flag makes sure that even if you start with a different software during firmware update for the first time.
                    openupdatefirmwaredialogonlyoncestartingwithcorrectfirmwarefolder = false;
					// Remembers the chosen folder so the next update starts there once the flag
					// above is cleared.
					mCurFirmwareFolder=Path.GetDirectoryName(openFileDialog.FileName);

					firmwareUpdateCompleted=false;
					// The worker is kept in a field because the cancel handler needs it to call
					// Cancel.
					lastFirmwareUpdateWorker = mManager.GetFirmwareUpdateWorker(openFileDialog.FileName);
					lastFirmwareUpdateWorker.ProgressChanged += new ProgressReportHandler(firmwareUpdateWorker_ProgressChanged);
					lastFirmwareUpdateWorker.Completed += new EventHandler(firmwareUpdateWorker_Completed);
					lastFirmwareUpdateWorker.Failed += new TaskMessageHandler(firmwareUpdateWorker_Failed);

					// The cancel handler removes itself from Cancelled when it runs. If the dialog
					// is never cancelled, this subscription stays on progressDialog.
					progressDialog.Cancelled += new EventHandler(firmwareUpdateWorker_Canceled);
					((Control)progressDialog).Text = UIResources.GetString("ProgressDialogCaption");
					progressDialog.LabelFilename.Text = UIResources.GetString("ProgressDialogLabelFilenameText") + "\n" + Path.GetFileName(openFileDialog.FileName);

					// Starts the worker before the modal ShowDialog, because ShowDialog blocks
					// this method until the dialog is hidden by a handler.
					lastFirmwareUpdateWorker.StartWorker();

					progressDialog.LabelPercent.Visible=true;
					progressDialog.LabelMessages.Visible=false;
					progressDialog.ButtonCancel.Enabled=true;
					progressDialog.LabelFilename.Visible=true;

					progressDialog.ButtonCancel.Text=UIResources.GetString("ProgressBarCancelButtonCancelText");

					progressDialog.Value=0;
					progressDialog.LabelMessages.Text="";
				
					// Blocks here until firmwareUpdateWorker_Canceled or
					// firmwareUpdateWorker_Failed hides the dialog. The completion handler leaves
					// the dialog open with the cancel button disabled.
					progressDialog.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Restores message boxes on the connection pane, hides the dialog and zeroes both progress
		/// displays. It then cancels the running worker and unsubscribes itself so a later update
		/// does not fire it twice.
		/// </summary>
		private void firmwareUpdateWorker_Canceled(object sender, EventArgs e) {
			connectionPane.ShowMessageBoxes = true;
			((Control)progressDialog).Hide();

			statusBar.Value=progressDialog.Value=0;
			if (lastFirmwareUpdateWorker != null) {
				lastFirmwareUpdateWorker.Cancel();
				progressDialog.Cancelled -= new EventHandler(firmwareUpdateWorker_Canceled);
			}
		}

		/// <summary>
		/// Keeps the dialog visible but switches it to its messages label and disables cancel. It
		/// also records the firmware upload as the reason for the next reboot, for code that reads
		/// lastRebootReason.
		/// </summary>
		private void firmwareUpdateWorker_Completed(object sender, EventArgs e) {
			statusBar.Value=0;
			progressDialog.Value=0;

			progressDialog.LabelPercent.Visible=false;
			progressDialog.LabelFilename.Visible=false;
			progressDialog.LabelMessages.Visible=true;
			progressDialog.ButtonCancel.Enabled=false;

			firmwareUpdateCompleted=true;
			lastRebootReason=LastRebootReason.FirmwareUpload;
		}

		/// <summary>
		/// Hides the dialog first so the error box is not behind the modal progress dialog, then
		/// resets both progress displays.
		/// </summary>
		private void firmwareUpdateWorker_Failed(object sender, TaskMessageArgs e) {
			((Control)progressDialog).Hide();
			System.Windows.Forms.MessageBox.Show(this, e.Message, UIResources.GetString("Error"), MessageBoxButtons.OK);

			statusBar.Value=0;
			progressDialog.Value=0;
		}

		/// <summary>
		/// Copies the worker's range and position to both the status bar and the dialog. Minimum
		/// and Maximum are set before Value so Value falls inside the new range.
		/// </summary>
		private void firmwareUpdateWorker_ProgressChanged(object sender, TaskProgressArgs e) {
			statusBar.Minimum=e.Minimum;
			statusBar.Maximum=e.Maximum;
			statusBar.Value=e.Value;

			progressDialog.Minimum=e.Minimum;
			progressDialog.Maximum=e.Maximum;
			progressDialog.Value=e.Value;
		}

		/// <summary>
		/// Mirrors the same range-then-value update as the firmware handler onto the status bar and
		/// the firmware progress dialog.
		/// </summary>
		private void lbuw_ProgressChanged(object sender, TaskProgressArgs e) {
			statusBar.Minimum=e.Minimum;
			statusBar.Maximum=e.Maximum;
			statusBar.Value=e.Value;

			progressDialog.Minimum=e.Minimum;
			progressDialog.Maximum=e.Maximum;
			progressDialog.Value=e.Value;
		}

		/// <summary>
		/// Uploads one image file to a connected device. If the grabber is not yet disabled, it
		/// first freezes the image and turns on single-step mode on the device, then starts the
		/// upload behind a modal progress dialog.
		/// </summary>
		private void menuButtonItemLoadImage_Activate(object sender, System.EventArgs e) {
			if(mManager != null && mManager.Connected)
            {
				OpenFileDialog openFileDialog=new OpenFileDialog();
				openFileDialog.Filter=UIResources.GetString("FileDialogAllFiles") + "|*.*|" + UIResources.GetString("FileDialogBitmap") + "|*.bmp|" + UIResources.GetString("FileDialogJpg") + "|*.jpg";
				openFileDialog.FilterIndex=1;
				openFileDialog.InitialDirectory=mCurImageFolder;

				if(openFileDialog.ShowDialog(this)==DialogResult.OK) {
					mCurImageFolder=Path.GetDirectoryName(openFileDialog.FileName);

					if(!menuButtonItemDisableGrabber.Checked) {
						menuButtonItemDisableGrabber.Checked=true;
						// Turns off automatic transmission while the two values are set. The
						// updates are then sent only by the explicit workers below, and automatic
						// mode is restored once both have finished.
						mManager.AutoTransmitParameterChanges=false;
						freezeImageParameter.Value=true;
						singleStepParameter.Value=true;
						lastFreezeImageParamUpdateWorker=mManager.GetParameterValueUpdateWorker(freezeImageParameter);
						lastSingleStepParamUpdateWorker=mManager.GetParameterValueUpdateWorker(singleStepParameter);
						// Both parameter workers run together, and the upload is not built until
						// both WaitForFinish calls return.
						lastFreezeImageParamUpdateWorker.StartWorker();
						lastSingleStepParamUpdateWorker.StartWorker();
						lastFreezeImageParamUpdateWorker.WaitForFinish();
						lastSingleStepParamUpdateWorker.WaitForFinish();
						mManager.AutoTransmitParameterChanges=true;
					}

					lastImageUploadWorker = mManager.GetImageUploadWorker(openFileDialog.FileName);
					lastImageUploadWorker.ProgressChanged += new ProgressReportHandler(imageUploadWorker_ProgressChanged);
					lastImageUploadWorker.Completed += new EventHandler(imageUploadWorker_Completed);
					lastImageUploadWorker.Failed += new TaskMessageHandler(imageUploadWorker_Failed);

					progressDialogImgUpload.Cancelled += new EventHandler(progressDialogImgUpload_Cancelled);
					((Control)progressDialogImgUpload).Text = UIResources.GetString("ProgressDialogImgUploadCaption");

					lastImageUploadWorker.StartWorker();

					progressDialogImgUpload.LabelPercent.Visible=true;
					progressDialogImgUpload.LabelMessages.Visible=false;
					progressDialogImgUpload.ButtonCancel.Enabled=true;

					progressDialogImgUpload.ButtonCancel.Text = UIResources.GetString("ProgressBarCancelButtonCancelText");

					progressDialogImgUpload.Value=0;
					progressDialogImgUpload.LabelMessages.Text="";
				
					// Blocks until the completion or failure handler hides
					// progressDialogImgUpload.
					progressDialogImgUpload.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Hides the modal dialog, which lets menuButtonItemLoadImage_Activate return, and zeroes
		/// both progress displays. The worker's handlers stay subscribed.
		/// </summary>
		private void imageUploadWorker_Completed(object sender, EventArgs e) {
			((Control)progressDialogImgUpload).Hide();

			progressDialogImgUpload.Value=0;
			statusBar.Value=0;
		}

		/// <summary>
		/// Same reset as on completion. No error message is shown for a failed image upload.
		/// </summary>
		private void imageUploadWorker_Failed(object sender, TaskMessageArgs e) {
			((Control)progressDialogImgUpload).Hide();

			progressDialogImgUpload.Value=0;
			statusBar.Value=0;
		}

		private void imageUploadWorker_ProgressChanged(object sender, TaskProgressArgs e) {
			statusBar.Minimum=e.Minimum;
			statusBar.Maximum=e.Maximum;
			statusBar.Value=e.Value;

			progressDialogImgUpload.Minimum=e.Minimum;
			progressDialogImgUpload.Maximum=e.Maximum;
			progressDialogImgUpload.Value=e.Value;
		}

		/// <summary>
		/// Unsubscribes all three handlers through the lastImagesUploadWorker field and then clears
		/// it. It therefore relies on the field still holding the worker that raised the event.
		/// </summary>
		private void imagesUploadWorker_Completed(object sender, EventArgs e) {
			progressDialogImagesUpload.Value=0;
			statusBar.Value=0;

			lastImagesUploadWorker.ProgressChanged -= new ProgressReportHandler(imagesUploadWorker_ProgressChanged);
			lastImagesUploadWorker.Completed -= new EventHandler(imagesUploadWorker_Completed);
			lastImagesUploadWorker.Failed -= new TaskMessageHandler(imagesUploadWorker_Failed);

			lastImagesUploadWorker = null;
		}

		/// <summary>
		/// Does the same cleanup as the completion handler and also sets
		/// codeArrivedForContinuingLoadImages, which the completion path leaves unchanged.
		/// </summary>
		private void imagesUploadWorker_Failed(object sender, TaskMessageArgs e) {
			progressDialogImagesUpload.Value=0;
			statusBar.Value=0;

			lastImagesUploadWorker.ProgressChanged -= new ProgressReportHandler(imagesUploadWorker_ProgressChanged);
			lastImagesUploadWorker.Completed -= new EventHandler(imagesUploadWorker_Completed);
			lastImagesUploadWorker.Failed -= new TaskMessageHandler(imagesUploadWorker_Failed);

			lastImagesUploadWorker = null;

			codeArrivedForContinuingLoadImages=true;
		}

		private void imagesUploadWorker_ProgressChanged(object sender, TaskProgressArgs e) {
			statusBar.Minimum=e.Minimum;
			statusBar.Maximum=e.Maximum;
			statusBar.Value=e.Value;

			progressDialogImagesUpload.Minimum=e.Minimum;
			progressDialogImagesUpload.Maximum=e.Maximum;
			progressDialogImagesUpload.Value=e.Value;
		}
		#endregion
		
		#region Visible changed event handling
		/// <summary>
		/// Keeps the Help menu check in step with the help bar. Hiding the bar also hides the right
		/// help dock.
		/// </summary>
		private void containerBarHelp_VisibleChanged(object sender, EventArgs e)
		{
			if(containerBarHelp.Visible)
				menuButtonItemHelp.Checked=true;
			else
			{
				menuButtonItemHelp.Checked=false;
				rightSandBarDockHelp.Hide();
			}
		}
		#endregion

		#region Menu handling
		private void menuButtonItemExit_Activate(object sender, System.EventArgs e) {
			// Sets the static IgnoreExceptions flag before Close, so it is already in effect for
			// the whole close sequence.
			UnhandledExceptionHandler.IgnoreExceptions = true;
			Close();
		}

		private void menuButtonItemHelp_Activate(object sender, EventArgs e) {
			// On the Results pane, help and results share the right dock. If results are showing,
			// they are swapped for help and helpCurrentlyOpen is set. Otherwise, and on every
			// other pane, help is simply toggled.
			if(currentPane.MenuItemName.Equals(UIResources.GetString("ResultsPaneName"))) {
				if(rightSandBarDockResults.Visible) {
					helpCurrentlyOpen=true;
					rightSandBarDockHelp.Show();
					rightSandBarDockResults.Hide();
				} else if(rightSandBarDockHelp.Visible)
					rightSandBarDockHelp.Hide();
				else
					rightSandBarDockHelp.Show();
			} else {
				if(rightSandBarDockHelp.Visible)
					rightSandBarDockHelp.Hide();
				else
					rightSandBarDockHelp.Show();
			}
		}

		private void menuButtonItemAbout_Activate(object sender, EventArgs e) {
			// Uses the about texts and version string that BrandForm and SetVersionString filled
			// in.
			AboutDialog aboutDialog = new AboutDialog(aboutText, versionString, aboutCopyrightText, aboutLinkText);
			aboutDialog.ShowDialog(this);
		}

		private void menuButtonItemSaveConfig_Activate(object sender, System.EventArgs e) {
			if(mManager != null && mManager.Connected) {
			SaveFileDialog saveFileDialog=new SaveFileDialog();

			saveFileDialog.Filter=UIResources.GetString("FileDialogAllFiles") + "|*.*|" + UIResources.GetString("FileDialogConfiguration") + "|*.cfg";
			saveFileDialog.FilterIndex=2;
			saveFileDialog.InitialDirectory=mCurConfigFoler;

			if(saveFileDialog.ShowDialog(this)==DialogResult.OK) {
				mCurConfigFoler=Path.GetDirectoryName(saveFileDialog.FileName);
				// Passes the ViewSecret menu item's visibility to the save worker. The worker is
				// started without waiting and without a failure handler.
				mManager.GetSaveConfigWorker(saveFileDialog.FileName, menuButtonItemViewSecret.Visible).StartWorker();
				}
			}
		}

		private void menuButtonItemOpenConfig_Activate(object sender, System.EventArgs e) {
			if(mManager != null && mManager.Connected)
            {
				OpenFileDialog openFileDialog=new OpenFileDialog();
				openFileDialog.Filter=UIResources.GetString("FileDialogAllFiles") + "|*.*|" + UIResources.GetString("FileDialogConfiguration") + "|*.cfg";
				openFileDialog.FilterIndex=2;
				openFileDialog.InitialDirectory=mCurConfigFoler;

				if(openFileDialog.ShowDialog(this)==DialogResult.OK) {
					mCurConfigFoler=Path.GetDirectoryName(openFileDialog.FileName);
					ManagerBase.OpenConfigWorker openConfigWorker = mManager.GetOpenConfigWorker(openFileDialog.FileName);
					// Only failures are reported. A failed open shows the worker's message in an
					// error box.
					openConfigWorker.Failed += new TaskMessageHandler(openConfigWorker_Failed);
					openConfigWorker.StartWorker();
				}
			}
		}

		private void openConfigWorker_Failed(object sender, TaskMessageArgs e) {
			System.Windows.Forms.MessageBox.Show(this, e.Message, UIResources.GetString("Error"), MessageBoxButtons.OK);
		}

		private void menuButtonItemApply_Activate(object sender, System.EventArgs e) {
			if(mManager != null && mManager.Connected)
            {
				// Clears the change flag when the apply starts, not when it finishes. The
				// firmware-update prompt therefore stops asking as soon as an apply is started
				// here.
				mManager.AnyParameterChanges=false;
				mManager.GetApplyWorker().StartWorker();
			}
		}

		private void menuButtonItemDefaultAll_Activate(object sender, System.EventArgs e) {
			if(mManager != null && mManager.Connected)
            {
				// After starting the default worker, resets pane tabs without waiting for the
				// worker to finish. The data-formatting pane and its PSRE dialog go to tab index
				// 3, and the data-validation pane goes to tab 0. Panes and dialogs are looked up
				// by localized name and skipped when absent.
				mManager.GetDefaultWorker(string.Empty).StartWorker();
				if(panes.Contains(UIResources.GetString("DataFormattingPaneName"))) {
					((DataFormattingPane)panes[UIResources.GetString("DataFormattingPaneName")]).TabPage=3;
					if(((DataFormattingPane)panes[UIResources.GetString("DataFormattingPaneName")]).Dialogs.Contains(UIResources.GetString("PSREDialogName"))) {
						((PSREDialog)((DataFormattingPane)panes[UIResources.GetString("DataFormattingPaneName")]).Dialogs[UIResources.GetString("PSREDialogName")]).TabPage=3;
					}
				}
                if (panes.Contains(UIResources.GetString("DataValidationPaneName"))) {
                    ((DataValidationPane)panes[UIResources.GetString("DataValidationPaneName")]).TabPage = 0;
                }
			}
		}

		private void menuButtonItemGetAll_Activate(object sender, System.EventArgs e) {
			if(mManager != null && mManager.Connected) {
				mManager.GetGetAllWorker().StartWorker();
			}
		}

		/// <summary>
		/// Toggles the check and sets both freeze-image and single-step to the new state. No update
		/// worker is started here, unlike the upload path.
		/// </summary>
		private void menuButtonItemDisableGrabber_Activate(object sender, System.EventArgs e) {
			if(mManager != null && mManager.Connected)
            {
				menuButtonItemDisableGrabber.Checked=!menuButtonItemDisableGrabber.Checked;

				freezeImageParameter.Value=menuButtonItemDisableGrabber.Checked;
				
				singleStepParameter.Value=menuButtonItemDisableGrabber.Checked;
			}
		}
		#endregion

		#region ConnectionPane eventhandling
		private void connectionPane_ConnectClicked(object sender, System.EventArgs e) {
			statusBarPanelStatus.Text=UIResources.GetString("connectingString");
		}

		/// <summary>
		/// While the firmware progress dialog is open, waits about one second (10 × 100 ms) while
		/// pumping UI messages. If the pane is still disconnected after that, it raises
		/// OnConnectionWanted to ask for a reconnect.
		/// </summary>
		private void connectionPane_ConnectFailed(object sender, EventArgs e) {
			statusBarPanelStatus.Text=UIResources.GetString("FormMainDisconnected");

			if(progressDialog.Visible) {
				for(int i=0; i<10; i++) {
					System.Threading.Thread.Sleep(100);
					System.Windows.Forms.Application.DoEvents();
				}
				if(connectionPane.IsDisconnected())
					OnConnectionWanted(EventArgs.Empty);
			}
		}

		#endregion

		#region Various

		/// <summary>
		/// Returns the status bar to its disconnected state and clears the stored code string,
		/// tooltips and lastInfoTxt. Any exception is logged at level 3 and not rethrown.
		/// </summary>
		private void ResetStatusBarFields() 
		{
			try
			{
				statusBarPanelStatus.Text=UIResources.GetString("FormMainDisconnected");
				statusBarPanelArrival.Text="";
				mCodeStringOrig="";
				toolTip1.RemoveAll();
				statusBarPanelCode.Text="";
				statusBarPanelSetup.Text="";
				statusBarPanelTrain.Text="";

				lastInfoTxt=null;
			}
			catch (Exception e1)
			{
				Debug.print(this,3,e1);
			}
		}


		private void BrandForm() 
		{
			string tmp=CompanySpecificResources.ApplicationTitle;
			if(tmp != null)
				Text=tmp;

			Icon icon=CompanySpecificResources.ApplicationIcon;
			if(icon != null) 
				Icon=icon;

			tmp=CompanySpecificResources.AboutText;
			if(tmp != null) 
				aboutText=tmp;

			tmp=CompanySpecificResources.AboutCopyrightText;
			if(tmp != null) 
				aboutCopyrightText=UIResources.GetString("AboutCopyrightFirst") + " " + tmp;

			tmp=CompanySpecificResources.AboutLinkText;
			if(tmp != null)
				aboutLinkText=tmp;

			tmp=CompanySpecificResources.KnowledgebaseLocation;
			if(tmp != null)
				mKnowledgeBaseFile=tmp;

			tmp=CompanySpecificResources.ApplicationDataFolder;
			if(tmp != null) {
				mApplicationDataFolder=tmp;
				Debug.BrandingFolder = tmp + @"\..\..";
			}
		}

		private void SetVersionString()
		{
			// With isDevelopmentBuild fixed at false, the release string below is used. Setting it
			// true would build the string from the executable's last write time instead.
			// mOnlyEnglish is false, so the language menu stays visible.
			bool isDevelopmentBuild = false;
            mOnlyEnglish = false;

			menuBarItemLanguage.Visible=!mOnlyEnglish;

            if (isDevelopmentBuild)
            {
                versionString = "Development: ";
                FileInfo fi = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
                versionString += fi.LastWriteTime.ToString();
            }
            else
            {
                versionString = "Version 3.2.3_rc2";
            }
			Debug.print(this,3,"Executable Path: " + System.Windows.Forms.Application.ExecutablePath);
			
			Debug.print(this,1,"SetupTool Version: " + versionString);
			// Logs the OS platform followed by major, minor, revision and build, in that order,
			// which is not the usual major.minor.build.revision form.
			Debug.print(this,3,"Win Version: " + Environment.OSVersion.Platform.ToString() + " " + Environment.OSVersion.Version.Major.ToString() + " " + Environment.OSVersion.Version.Minor.ToString() + " " + Environment.OSVersion.Version.Revision.ToString() + " " + Environment.OSVersion.Version.Build.ToString());
			
		}

		/// <summary>
		/// The toolbar button and the Save Image menu item both call SaveImage.
		/// </summary>
		private void buttonItemSave_Activate(object sender, System.EventArgs e) {
			SaveImage();
		}

		private void menuButtonItemSaveImage_Activate(object sender, System.EventArgs e) {
			SaveImage();
		}

		private void menuButtonItemSaveBurstImages_Activate(object sender, System.EventArgs e) {
			// A failure shows two message boxes: a fixed notice, then the exception text.
			try {
				SaveBurstImages();
			} catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show("Failed to save all burst images.");
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}
		#endregion
	}
}
