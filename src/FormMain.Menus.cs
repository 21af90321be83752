/*
 * Handles the main window's menus for the reader's debug information, its debug log and the
 * loading of image files, and reconnects to the reader after a firmware update. The two connection
 * handlers record connect and disconnect times in mLastConnect and mLastDisconnect, which the
 * debug information dialog reads. After a firmware update, the disconnect handler asks for a new
 * connection and the connect handler closes progressDialog. Loading images runs on the UI thread.
 * It starts one upload worker per file, waits for that worker to finish, and then pumps messages
 * until codeArrivedForContinuingLoadImages is set, Cancel is pressed or the reader disconnects.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.Backend;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI
{
    /// <summary>
    /// The main window's menu parts that the handler files lack: the restart after a firmware
    /// update, loading several images, the reader's debug log, the connection times.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// Both fields stay DateTime.MinValue until the first connect or disconnect, and Time shows
        /// that value as "-".
        /// </summary>
        private DateTime mLastConnect, mLastDisconnect;

        /// <summary>
        /// The reader restarts after a firmware update: the dialog stays open while the tool
        /// connects again (connectionPane_ConnectFailed retries while it is open).
        /// </summary>
        private void connectionPane_DisconnectedAfterUpdate(object sender, EventArgs e)
        {
            mLastDisconnect = DateTime.Now;
            // The disconnect time is always recorded, but a reconnect is started only for the
            // disconnect that follows a completed firmware update while its dialog is still open.
            if (firmwareUpdateCompleted && progressDialog.Visible)
            {
                // The flag is cleared first, so a later disconnect does not start a second
                // reconnect.
                firmwareUpdateCompleted = false;
                // Message boxes stay off while the reader restarts and are turned back on in
                // connectionPane_ConnectedAfterUpdate.
                connectionPane.ShowMessageBoxes = false;
                progressDialog.LabelMessages.Text = UIResources.GetString("connectingString");
                OnConnectionWanted(EventArgs.Empty);
            }
        }

        private void connectionPane_ConnectedAfterUpdate(object sender, EventArgs e)
        {
            mLastConnect = DateTime.Now;
            if (progressDialog.Visible)
            {
                connectionPane.ShowMessageBoxes = true;
                progressDialog.Hide();
            }
        }

        private static string Time(DateTime time)
        {
            // A value that was never set shows "-", and any other value shows its default ToString
            // text.
            return time == DateTime.MinValue ? "-" : time.ToString();
        }

        private void menuButtonItemDebugInformation_Activate(object sender, EventArgs e)
        {
            DebugInformationDialog dialog = new DebugInformationDialog();
            // The connection age is a TimeSpan: with a connect at 10:00:00 and a click at 10:05:30
            // it reads 00:05:30 plus fractional seconds.
            dialog.timeConnActive.Text = mManager.Connected ? (DateTime.Now - mLastConnect).ToString() : "-";
            dialog.timeLastConnect.Text = Time(mLastConnect);
            dialog.timeLastDisconnect.Text = Time(mLastDisconnect);
            dialog.ShowDialog(this);
        }

        private void menuButtonItemGetDebugLog_Activate(object sender, EventArgs e)
        {
            string log = null;
            // The request runs on the worker thread and stores its text in the captured local,
            // which the Completed handler reads.
            ManagerBase.WorkerThreadBase worker = new ManagerBase.ActionWorker(mManager, delegate { log = ReaderConnection.Text(mManager.Request("FILE /debug.log", null, ManagerBase.RequestTimeout)); });
            worker.Completed += delegate
            {
                GetDebugLogDialog dialog = new GetDebugLogDialog();
                dialog.richTextBox1.Text = log;
                dialog.Show(this);
            };
            // A failure reuses the handler of the configuration-opening worker.
            worker.Failed += new TaskMessageHandler(openConfigWorker_Failed);
            worker.StartWorker();
        }

        private void vsBmpWorker_Failed(object sender, TaskMessageArgs e)
        {
            mErrorArrivedDuringVsBmpDownload = true;
            MessageBox.Show(this, e.Message, UIResources.GetString("Error"));
        }

        private void menuButtonItemLoadImages_Activate(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            // The filter holds description|pattern pairs, which gives three choices: all files,
            // .bmp and .jpg.
            openFileDialog.Filter = UIResources.GetString("FileDialogAllFiles") + "|*.*|" + UIResources.GetString("FileDialogBitmap") + "|*.bmp|" + UIResources.GetString("FileDialogJpg") + "|*.jpg";
            openFileDialog.InitialDirectory = mCurImageFolder;
            // When the reader is not connected, no dialog is shown and nothing is loaded.
            if (mManager.Connected && openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // FileName is the first selected file, and its folder becomes the starting folder
                // next time.
                mCurImageFolder = Path.GetDirectoryName(openFileDialog.FileName);
                LoadImages(openFileDialog.FileNames);
            }
        }

        /// <summary>
        /// Loads the images one after another with the grabber disabled, each followed by a
        /// trigger and its read result; Cancel stops after the current image.
        /// </summary>
        private void LoadImages(string[] files)
        {
            // The menu handler is called only when the item is unchecked, so an already disabled
            // grabber is left as it is.
            if (!menuButtonItemDisableGrabber.Checked)
            {
                menuButtonItemDisableGrabber_Activate(this, EventArgs.Empty);
            }
            progressDialogImagesUploadCanceled = false;
            progressDialogImagesUpload.Text = UIResources.GetString("ProgressDialogImgUploadCaption");
            progressDialogImagesUpload.ButtonCancel.Text = UIResources.GetString("ProgressBarCancelButtonCancelText");
            progressDialogImagesUpload.Show(this);
            for (int i = 0; i < files.Length && !progressDialogImagesUploadCanceled && mManager.Connected; i++)
            {
                progressDialogImagesUpload.LabelFilename.Text = (i + 1) + "/" + files.Length + ": " + Path.GetFileName(files[i]);
                // The flag is cleared before each upload, so the wait below ends only on a code
                // that arrives for this image.
                codeArrivedForContinuingLoadImages = false;
                ManagerBase.WorkerThreadBase worker = lastImagesUploadWorker = mManager.GetImageUploadWorker(files[i]);
                worker.ProgressChanged += new ProgressReportHandler(imagesUploadWorker_ProgressChanged);
                worker.Completed += new EventHandler(imagesUploadWorker_Completed);
                worker.Failed += new TaskMessageHandler(imagesUploadWorker_Failed);
                worker.StartWorker();
                // This call blocks the UI thread until the upload worker has finished or failed.
                worker.WaitForFinish();
                // If a code already arrived during the upload, the trigger pulse is skipped, and
                // otherwise it is raised and then released.
                if (!codeArrivedForContinuingLoadImages)
                {
                    TriggerF(true);
                    TriggerF(false);
                }
                // Application.DoEvents lets the Cancel button and other events run while the loop
                // polls every 10 ms.
                while (!codeArrivedForContinuingLoadImages && !progressDialogImagesUploadCanceled && mManager.Connected)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            // The dialog is hidden whether the loop ended, was cancelled or lost the connection.
            progressDialogImagesUpload.Hide();
        }
    }
}
