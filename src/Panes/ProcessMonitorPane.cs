/*
 * Shows a live monitor of read results: decoded strings scroll in a history box, read counters and
 * percentages are kept, and up to six buffered image thumbnails are tracked by slot. Assigning
 * Manager runs Init, which subscribes to manager events, binds two setup parameters, seeds the
 * view from stored statistics and starts a polling thread. Assigning null runs UnInit, which
 * reverses this and stops that thread by clearing the manager. CodeReadArrived queues each result,
 * MainLoop drains the queue, and DoCode applies each result on the UI thread under generalLock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using static Cognex.GalnoRia.DataMan.UIBase.ManagerBase;
using Cognex.GalnoRia.DataMan.Utils;




namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// This is the description for the Process monitor pane
    /// </summary>
    public  class ProcessMonitorPane : PaneBase
    {
        #region member data

        /// <summary>
        /// Localized pane name returned by MenuItemName; set in the constructor and refreshed by
        /// SetLanguage.
        /// </summary>
        private string mMenuItemName;
        bool mAdvanced = false;
        /// <summary>
        /// True while this pane records results; DoCode adds to the history and statistics only
        /// when it is set. It is toggled by the Start/Stop button and forced to false by ResetPane
        /// or when the manager reports that monitoring stopped.
        /// </summary>
        bool on = false;
        /// <summary>
        /// Worker from the last Start/Stop click. Its Completed, Cancelled and Failed handlers are
        /// detached before it is replaced, so an older worker no longer re-enables the button.
        /// </summary>
        private ManagerBase.ProcessMonitorWorker processMonitorWorker;

        /// <summary>
        /// Picture boxes in slot order, so index n is the thumbnail for image slot n; filled in the
        /// constructor and indexed in step with usedImageSlots.
        /// </summary>
        private ArrayList pictureBoxes = new ArrayList(6);
        /// <summary>
        /// Count of lines appended by DoCode, used to trim the history; reset only by
        /// ClearReadHistory.
        /// </summary>
        private int lines = 0;
        /// <summary>
        /// Running counters shown in the statistics group. Missed triggers, reads and no-reads are
        /// summed per result, while buffer overflows and trigger overruns are replaced by each
        /// reported value.
        /// </summary>
        private int mMissedTriggers = 0;
        private int mTotalReads = 0;
        private int mTotalNoReads = 0;
        private int mTotalBufferOverflows = 0;
        private int mTotalTriggerOverruns = 0;

        /// <summary>
        /// Handoff between the thread raising CodeReadArrived and MainLoop; the synchronized
        /// wrapper makes each single Enqueue, Dequeue, Count and Clear call atomic.
        /// </summary>
        private Queue mResultsQueue = Queue.Synchronized(new Queue());
        /// <summary>
        /// Guards only swaps of the mResultsQueue reference through the ResultsQueue property.
        /// </summary>
        private object mResultsQueueLock = new object();

        /// <summary>
        /// Serializes work on the history text, builder, counters and image slot state between
        /// DoCode, the clipboard commands and the clear and save actions.
        /// </summary>
        private object generalLock = new object();

        /// <summary>
        /// One flag per image slot, set once a result or the stored statistics reported an image
        /// there; the save button fetches only flagged slots.
        /// </summary>
        private bool[] usedImageSlots = new bool[6];

        /// <summary>
        /// Setup tree paths looked up in MainSetup.ContentDataObjects by Init; a null result hides
        /// the image type controls or skips the storage size check.
        /// </summary>
        string imageTypePathId = @"/Image storage/Image type";
        string imageStorageSizePathId = @"/Communication/Interfaces/Input/Image storage size";

        /// <summary>
        /// Bound to comboBoxImagesToBuffer in both directions; null when the setup has no image
        /// type entry.
        /// </summary>
        private EnumerationParameter imageTypeParameter;
        /// <summary>
        /// When its value equals its minimum, the thumbnail group is disabled.
        /// </summary>
        private IntegerParameter imageStorageParameter;

        private Regex regex = new Regex(".*?\\n(.*)", RegexOptions.Singleline);
        /// <summary>
        /// Text of the read history. The rich text box is rewritten from it on each result, so old
        /// lines can be trimmed from the front; initial capacity is 40800 characters.
        /// </summary>
        private StringBuilder builder = new StringBuilder(40800);

        /// <summary>
        /// Set by the Manager property. MainLoop runs while it is non-null, so UnInit setting it to
        /// null ends that thread.
        /// </summary>
        ManagerBase mManager;
        #endregion

        #region ctor
        /// <summary>
        /// Builds the controls, applies the localized pane name, zeroes the counters and labels,
        /// and maps the six picture boxes to slots 0 to 5. Saving stays disabled until some slot
        /// holds an image. No manager is attached yet; that happens through the Manager setter.
        /// </summary>
        public ProcessMonitorPane()
        {

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            string ProcessMonitorPaneName = UIResources.GetString("ProcessMonitorPaneName");
            mMenuItemName = ProcessMonitorPaneName;
            this.Text = ProcessMonitorPaneName;
            this.Name = UIResources.GetString("ProcessMonitorPaneNameEnglish");

            // Must follow InitializeComponent because it writes to the statistics labels.
            ResetStatistics();

            pictureBoxes.Add(pictureBox0);
            pictureBoxes.Add(pictureBox1);
            pictureBoxes.Add(pictureBox2);
            pictureBoxes.Add(pictureBox3);
            pictureBoxes.Add(pictureBox4);
            pictureBoxes.Add(pictureBox5);

            for (int i = 0; i < usedImageSlots.Length; i++)
            {
                usedImageSlots[i] = false;
            }

            panelSaveImagesToDisk.Enabled = false;

        }

        #endregion

        #region SetLanguage
        /// <summary>
        /// Reapplies all localized texts after a language change. The Start/Stop caption is chosen
        /// from the on flag, and the image type combo is refilled so its items use the new
        /// language.
        /// </summary>
        public override void SetLanguage()
        {
            string ProcessMonitorPaneName = UIResources.GetString("ProcessMonitorPaneName");
            mMenuItemName = ProcessMonitorPaneName;
            this.Text = ProcessMonitorPaneName;

            if (on)
                buttonStartStopProcessMonitor.Text = UIResources.GetString("btnStopLogging");
            else
                buttonStartStopProcessMonitor.Text = UIResources.GetString("btnStartLogging");
            this.groupBoxReadResultHistory.Text = UIResources.GetString("gbReadResultHistory");
            this.buttonClearReadHistory.Text = UIResources.GetString("btnClearReadHistory");
            this.groupBoxProcessStatistics.Text = UIResources.GetString("gbProcessStatistics");
            this.labelTotalTriggers.Text = UIResources.GetString("lblTotalTriggers");
            this.labelMissedTriggers.Text = UIResources.GetString("lblMissedTriggers");
            this.labelTotalReads.Text = UIResources.GetString("lblTotalReads");
            this.labelTotalNoReads.Text = UIResources.GetString("lblTotalNoReads");
            this.labelPercentageRead.Text = UIResources.GetString("lblPercentageRead");
            this.labelPercentageNoRead.Text = UIResources.GetString("lblPercentageNoRead");
            this.labelBufferOverflows.Text = UIResources.GetString("lblSysBufferOverflow");
            this.labelTriggerOverruns.Text = UIResources.GetString("lblSysTriggerOverrun");
            this.buttonClearStatistics.Text = UIResources.GetString("btnClearStatistics");
            this.groupBoxPicBoxes.Text = UIResources.GetString("gbPicBoxes");
            this.buttonClearImageBuffer.Text = UIResources.GetString("btnClearImageBuffer");
            this.buttonSaveImagesToDisk.Text = UIResources.GetString("btnSaveImagesToDisk");
            this.labelImagesToBuffer.Text = UIResources.GetString("lblImagesToBuffer");

            // The combo is bound only when Init found the image type parameter.
            if (imageTypeParameter != null)
                PaneUtils.InitEnumerationCombo(comboBoxImagesToBuffer, imageTypeParameter);
        }
        #endregion

        #region  Dispose

        /// <summary>
        /// Releases the designer components and then the base pane; event subscriptions are removed
        /// by UnInit, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        private System.Windows.Forms.Button buttonStartStopProcessMonitor;
		private System.Windows.Forms.Panel panelReadResultHistory;
		private System.Windows.Forms.GroupBox groupBoxReadResultHistory;
		private System.Windows.Forms.RichTextBox richTextBoxReadResultHistory;
        private System.Windows.Forms.Button buttonClearReadHistory;
		private System.Windows.Forms.Panel panelProcessStatistics;
		private System.Windows.Forms.GroupBox groupBoxProcessStatistics;
		private System.Windows.Forms.Label labelTotalTriggers;
		private System.Windows.Forms.Label labelTotalReads;
		private System.Windows.Forms.Label labelPercentageRead;
        private System.Windows.Forms.Label labelTotalTriggersNo;
        private System.Windows.Forms.Label labelTotalReadsNo;
        private System.Windows.Forms.Label labelPercentageReadNo;
		private System.Windows.Forms.Label labelMissedTriggers;
		private System.Windows.Forms.Label labelTotalNoReads;
		private System.Windows.Forms.Label labelPercentageNoRead;
        private System.Windows.Forms.Label labelMissedTriggersNo;
        private System.Windows.Forms.Label labelTotalNoReadsNo;
        private System.Windows.Forms.Label labelPercentageNoReadNo;
        private System.Windows.Forms.Button buttonClearStatistics;
        private System.Windows.Forms.Button buttonClearImageBuffer;
        private System.Windows.Forms.Button buttonSaveImagesToDisk;
        private System.Windows.Forms.ComboBox comboBoxImagesToBuffer;
        private System.Windows.Forms.Label labelImagesToBuffer;
        private System.Windows.Forms.Panel panelPicBoxes;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox0;
        private System.Windows.Forms.GroupBox groupBoxPicBoxes;
        private System.Windows.Forms.Panel panelSaveImagesToDisk;
        private System.Windows.Forms.Label labelBufferOverflows;
        private System.Windows.Forms.Label labelBufferOverflowsNo;
        private System.Windows.Forms.Label labelTriggerOverruns;
        private System.Windows.Forms.Label labelTriggerOverrunsNo;
        private System.Windows.Forms.Panel panelBack;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Designer layout: the start/stop button sits at the top, with the read history,
        /// statistics and thumbnail groups stacked below it in panelBack. Click and selection
        /// handlers are wired to the methods below. The six thumbnails are small stretched boxes
        /// that show ControlDark when empty.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cognex.GalnoRia.DataMan.UI.Panes.ProcessMonitorPane));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelPicBoxes = new System.Windows.Forms.Panel();
            this.groupBoxPicBoxes = new System.Windows.Forms.GroupBox();
            this.panelSaveImagesToDisk = new System.Windows.Forms.Panel();
            this.buttonSaveImagesToDisk = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox0 = new System.Windows.Forms.PictureBox();
            this.buttonClearImageBuffer = new System.Windows.Forms.Button();
            this.comboBoxImagesToBuffer = new System.Windows.Forms.ComboBox();
            this.labelImagesToBuffer = new System.Windows.Forms.Label();
            this.panelProcessStatistics = new System.Windows.Forms.Panel();
            this.groupBoxProcessStatistics = new System.Windows.Forms.GroupBox();
            this.labelTriggerOverrunsNo = new System.Windows.Forms.Label();
            this.labelTriggerOverruns = new System.Windows.Forms.Label();
            this.labelBufferOverflowsNo = new System.Windows.Forms.Label();
            this.labelBufferOverflows = new System.Windows.Forms.Label();
            this.labelPercentageNoReadNo = new System.Windows.Forms.Label();
            this.labelTotalNoReadsNo = new System.Windows.Forms.Label();
            this.labelMissedTriggersNo = new System.Windows.Forms.Label();
            this.labelPercentageNoRead = new System.Windows.Forms.Label();
            this.labelTotalNoReads = new System.Windows.Forms.Label();
            this.labelMissedTriggers = new System.Windows.Forms.Label();
            this.labelPercentageReadNo = new System.Windows.Forms.Label();
            this.labelTotalReadsNo = new System.Windows.Forms.Label();
            this.labelTotalTriggersNo = new System.Windows.Forms.Label();
            this.labelPercentageRead = new System.Windows.Forms.Label();
            this.labelTotalReads = new System.Windows.Forms.Label();
            this.labelTotalTriggers = new System.Windows.Forms.Label();
            this.buttonClearStatistics = new System.Windows.Forms.Button();
            this.panelReadResultHistory = new System.Windows.Forms.Panel();
            this.groupBoxReadResultHistory = new System.Windows.Forms.GroupBox();
            this.richTextBoxReadResultHistory = new System.Windows.Forms.RichTextBox();
            this.buttonClearReadHistory = new System.Windows.Forms.Button();
            this.buttonStartStopProcessMonitor = new System.Windows.Forms.Button();
            panelBack.SuspendLayout();
            panelPicBoxes.SuspendLayout();
            groupBoxPicBoxes.SuspendLayout();
            panelSaveImagesToDisk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).BeginInit();
            panelProcessStatistics.SuspendLayout();
            groupBoxProcessStatistics.SuspendLayout();
            panelReadResultHistory.SuspendLayout();
            groupBoxReadResultHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            panelBack.Controls.Add(this.panelPicBoxes);
            panelBack.Controls.Add(this.labelImagesToBuffer);
            panelBack.Controls.Add(this.panelProcessStatistics);
            panelBack.Controls.Add(this.panelReadResultHistory);
            panelBack.Controls.Add(this.buttonStartStopProcessMonitor);
            panelBack.Location = new System.Drawing.Point(0, 32);
            panelBack.Name = "panelBack";
            panelBack.Size = new System.Drawing.Size(464, 544);
            panelBack.TabIndex = 0;
            // 
            // panelPicBoxes
            // 
            this.panelPicBoxes.Controls.Add(this.groupBoxPicBoxes);
            this.panelPicBoxes.Location = new System.Drawing.Point(0, 432);
            this.panelPicBoxes.Name = "panelPicBoxes";
            this.panelPicBoxes.Size = new System.Drawing.Size(464, 104);
            this.panelPicBoxes.TabIndex = 9;
            // 
            // groupBoxPicBoxes
            // 
            this.groupBoxPicBoxes.Controls.Add(this.panelSaveImagesToDisk);
            this.groupBoxPicBoxes.Controls.Add(this.pictureBox5);
            this.groupBoxPicBoxes.Controls.Add(this.pictureBox4);
            this.groupBoxPicBoxes.Controls.Add(this.pictureBox3);
            this.groupBoxPicBoxes.Controls.Add(this.pictureBox2);
            this.groupBoxPicBoxes.Controls.Add(this.pictureBox1);
            this.groupBoxPicBoxes.Controls.Add(this.pictureBox0);
            this.groupBoxPicBoxes.Controls.Add(this.buttonClearImageBuffer);
            this.groupBoxPicBoxes.Controls.Add(this.comboBoxImagesToBuffer);
            this.groupBoxPicBoxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPicBoxes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxPicBoxes.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPicBoxes.Name = "groupBoxPicBoxes";
            this.groupBoxPicBoxes.Size = new System.Drawing.Size(464, 104);
            this.groupBoxPicBoxes.TabIndex = 0;
            this.groupBoxPicBoxes.TabStop = false;
            this.groupBoxPicBoxes.Text = "groupBox2";
            // 
            // panelSaveImagesToDisk
            // 
            this.panelSaveImagesToDisk.Controls.Add(this.buttonSaveImagesToDisk);
            this.panelSaveImagesToDisk.Location = new System.Drawing.Point(168, 72);
            this.panelSaveImagesToDisk.Name = "panelSaveImagesToDisk";
            this.panelSaveImagesToDisk.Size = new System.Drawing.Size(120, 23);
            this.panelSaveImagesToDisk.TabIndex = 12;
            // 
            // buttonSaveImagesToDisk
            // 
            this.buttonSaveImagesToDisk.Location = new System.Drawing.Point(0, 0);
            this.buttonSaveImagesToDisk.Name = "buttonSaveImagesToDisk";
            this.buttonSaveImagesToDisk.Size = new System.Drawing.Size(120, 23);
            this.buttonSaveImagesToDisk.TabIndex = 6;
            this.buttonSaveImagesToDisk.Text = "button";
            this.buttonSaveImagesToDisk.Click += new System.EventHandler(this.buttonSaveImagesToDisk_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox5.Location = new System.Drawing.Point(385, 24);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(40, 32);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 11;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox4.Location = new System.Drawing.Point(311, 24);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(40, 32);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 10;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox3.Location = new System.Drawing.Point(237, 24);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(40, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 9;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox2.Location = new System.Drawing.Point(163, 24);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox1.Location = new System.Drawing.Point(89, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox0
            // 
            this.pictureBox0.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox0.Location = new System.Drawing.Point(15, 24);
            this.pictureBox0.Name = "pictureBox0";
            this.pictureBox0.Size = new System.Drawing.Size(40, 32);
            this.pictureBox0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox0.TabIndex = 6;
            this.pictureBox0.TabStop = false;
            // 
            // buttonClearImageBuffer
            // 
            this.buttonClearImageBuffer.Location = new System.Drawing.Point(8, 72);
            this.buttonClearImageBuffer.Name = "buttonClearImageBuffer";
            this.buttonClearImageBuffer.Size = new System.Drawing.Size(120, 23);
            this.buttonClearImageBuffer.TabIndex = 5;
            this.buttonClearImageBuffer.Text = "button";
            this.buttonClearImageBuffer.Click += new System.EventHandler(this.buttonClearImageBuffer_Click);
            // 
            // comboBoxImagesToBuffer
            // 
            this.comboBoxImagesToBuffer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImagesToBuffer.Location = new System.Drawing.Point(328, 72);
            this.comboBoxImagesToBuffer.Name = "comboBoxImagesToBuffer";
            this.comboBoxImagesToBuffer.Size = new System.Drawing.Size(104, 21);
            this.comboBoxImagesToBuffer.TabIndex = 7;
            this.comboBoxImagesToBuffer.SelectedIndexChanged += new System.EventHandler(this.comboBoxImagesToBuffer_SelectedIndexChanged);
            // 
            // labelImagesToBuffer
            // 
            this.labelImagesToBuffer.Location = new System.Drawing.Point(336, 456);
            this.labelImagesToBuffer.Name = "labelImagesToBuffer";
            this.labelImagesToBuffer.Size = new System.Drawing.Size(100, 23);
            this.labelImagesToBuffer.TabIndex = 8;
            this.labelImagesToBuffer.Text = "label1";
            this.labelImagesToBuffer.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panelProcessStatistics
            // 
            this.panelProcessStatistics.Controls.Add(this.groupBoxProcessStatistics);
            this.panelProcessStatistics.Location = new System.Drawing.Point(0, 279);
            this.panelProcessStatistics.Name = "panelProcessStatistics";
            this.panelProcessStatistics.Size = new System.Drawing.Size(464, 153);
            this.panelProcessStatistics.TabIndex = 3;
            // 
            // groupBoxProcessStatistics
            // 
            this.groupBoxProcessStatistics.Controls.Add(this.labelTriggerOverrunsNo);
            this.groupBoxProcessStatistics.Controls.Add(this.labelTriggerOverruns);
            this.groupBoxProcessStatistics.Controls.Add(this.labelBufferOverflowsNo);
            this.groupBoxProcessStatistics.Controls.Add(this.labelBufferOverflows);
            this.groupBoxProcessStatistics.Controls.Add(this.labelPercentageNoReadNo);
            this.groupBoxProcessStatistics.Controls.Add(this.labelTotalNoReadsNo);
            this.groupBoxProcessStatistics.Controls.Add(this.labelMissedTriggersNo);
            this.groupBoxProcessStatistics.Controls.Add(this.labelPercentageNoRead);
            this.groupBoxProcessStatistics.Controls.Add(this.labelTotalNoReads);
            this.groupBoxProcessStatistics.Controls.Add(this.labelMissedTriggers);
            this.groupBoxProcessStatistics.Controls.Add(this.labelPercentageReadNo);
            this.groupBoxProcessStatistics.Controls.Add(this.labelTotalReadsNo);
            this.groupBoxProcessStatistics.Controls.Add(this.labelTotalTriggersNo);
            this.groupBoxProcessStatistics.Controls.Add(this.labelPercentageRead);
            this.groupBoxProcessStatistics.Controls.Add(this.labelTotalReads);
            this.groupBoxProcessStatistics.Controls.Add(this.labelTotalTriggers);
            this.groupBoxProcessStatistics.Controls.Add(this.buttonClearStatistics);
            this.groupBoxProcessStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProcessStatistics.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxProcessStatistics.Location = new System.Drawing.Point(0, 0);
            this.groupBoxProcessStatistics.Name = "groupBoxProcessStatistics";
            this.groupBoxProcessStatistics.Size = new System.Drawing.Size(464, 153);
            this.groupBoxProcessStatistics.TabIndex = 0;
            this.groupBoxProcessStatistics.TabStop = false;
            this.groupBoxProcessStatistics.Text = "groupBox1";
            // 
            // labelTriggerOverrunsNo
            // 
            this.labelTriggerOverrunsNo.Location = new System.Drawing.Point(378, 95);
            this.labelTriggerOverrunsNo.Name = "labelTriggerOverrunsNo";
            this.labelTriggerOverrunsNo.Size = new System.Drawing.Size(80, 23);
            this.labelTriggerOverrunsNo.TabIndex = 15;
            // 
            // labelTriggerOverruns
            // 
            this.labelTriggerOverruns.Location = new System.Drawing.Point(224, 95);
            this.labelTriggerOverruns.Name = "labelTriggerOverruns";
            this.labelTriggerOverruns.Size = new System.Drawing.Size(146, 23);
            this.labelTriggerOverruns.TabIndex = 14;
            // 
            // labelBufferOverflowsNo
            // 
            this.labelBufferOverflowsNo.Location = new System.Drawing.Point(152, 95);
            this.labelBufferOverflowsNo.Name = "labelBufferOverflowsNo";
            this.labelBufferOverflowsNo.Size = new System.Drawing.Size(62, 23);
            this.labelBufferOverflowsNo.TabIndex = 13;
            // 
            // labelBufferOverflows
            // 
            this.labelBufferOverflows.Location = new System.Drawing.Point(8, 95);
            this.labelBufferOverflows.Name = "labelBufferOverflows";
            this.labelBufferOverflows.Size = new System.Drawing.Size(144, 23);
            this.labelBufferOverflows.TabIndex = 12;
            // 
            // labelPercentageNoReadNo
            // 
            this.labelPercentageNoReadNo.Location = new System.Drawing.Point(378, 72);
            this.labelPercentageNoReadNo.Name = "labelPercentageNoReadNo";
            this.labelPercentageNoReadNo.Size = new System.Drawing.Size(80, 23);
            this.labelPercentageNoReadNo.TabIndex = 11;
            // 
            // labelTotalNoReadsNo
            // 
            this.labelTotalNoReadsNo.Location = new System.Drawing.Point(378, 48);
            this.labelTotalNoReadsNo.Name = "labelTotalNoReadsNo";
            this.labelTotalNoReadsNo.Size = new System.Drawing.Size(80, 23);
            this.labelTotalNoReadsNo.TabIndex = 10;
            // 
            // labelMissedTriggersNo
            // 
            this.labelMissedTriggersNo.Location = new System.Drawing.Point(378, 24);
            this.labelMissedTriggersNo.Name = "labelMissedTriggersNo";
            this.labelMissedTriggersNo.Size = new System.Drawing.Size(80, 23);
            this.labelMissedTriggersNo.TabIndex = 9;
            // 
            // labelPercentageNoRead
            // 
            this.labelPercentageNoRead.Location = new System.Drawing.Point(224, 72);
            this.labelPercentageNoRead.Name = "labelPercentageNoRead";
            this.labelPercentageNoRead.Size = new System.Drawing.Size(146, 23);
            this.labelPercentageNoRead.TabIndex = 8;
            // 
            // labelTotalNoReads
            // 
            this.labelTotalNoReads.Location = new System.Drawing.Point(224, 48);
            this.labelTotalNoReads.Name = "labelTotalNoReads";
            this.labelTotalNoReads.Size = new System.Drawing.Size(146, 23);
            this.labelTotalNoReads.TabIndex = 7;
            // 
            // labelMissedTriggers
            // 
            this.labelMissedTriggers.Location = new System.Drawing.Point(224, 24);
            this.labelMissedTriggers.Name = "labelMissedTriggers";
            this.labelMissedTriggers.Size = new System.Drawing.Size(146, 23);
            this.labelMissedTriggers.TabIndex = 6;
            // 
            // labelPercentageReadNo
            // 
            this.labelPercentageReadNo.Location = new System.Drawing.Point(152, 72);
            this.labelPercentageReadNo.Name = "labelPercentageReadNo";
            this.labelPercentageReadNo.Size = new System.Drawing.Size(62, 23);
            this.labelPercentageReadNo.TabIndex = 5;
            // 
            // labelTotalReadsNo
            // 
            this.labelTotalReadsNo.Location = new System.Drawing.Point(152, 48);
            this.labelTotalReadsNo.Name = "labelTotalReadsNo";
            this.labelTotalReadsNo.Size = new System.Drawing.Size(56, 23);
            this.labelTotalReadsNo.TabIndex = 4;
            // 
            // labelTotalTriggersNo
            // 
            this.labelTotalTriggersNo.Location = new System.Drawing.Point(152, 24);
            this.labelTotalTriggersNo.Name = "labelTotalTriggersNo";
            this.labelTotalTriggersNo.Size = new System.Drawing.Size(56, 23);
            this.labelTotalTriggersNo.TabIndex = 3;
            // 
            // labelPercentageRead
            // 
            this.labelPercentageRead.Location = new System.Drawing.Point(8, 72);
            this.labelPercentageRead.Name = "labelPercentageRead";
            this.labelPercentageRead.Size = new System.Drawing.Size(144, 23);
            this.labelPercentageRead.TabIndex = 2;
            // 
            // labelTotalReads
            // 
            this.labelTotalReads.Location = new System.Drawing.Point(8, 48);
            this.labelTotalReads.Name = "labelTotalReads";
            this.labelTotalReads.Size = new System.Drawing.Size(144, 23);
            this.labelTotalReads.TabIndex = 1;
            // 
            // labelTotalTriggers
            // 
            this.labelTotalTriggers.Location = new System.Drawing.Point(8, 24);
            this.labelTotalTriggers.Name = "labelTotalTriggers";
            this.labelTotalTriggers.Size = new System.Drawing.Size(144, 23);
            this.labelTotalTriggers.TabIndex = 0;
            // 
            // buttonClearStatistics
            // 
            this.buttonClearStatistics.Location = new System.Drawing.Point(9, 122);
            this.buttonClearStatistics.Name = "buttonClearStatistics";
            this.buttonClearStatistics.Size = new System.Drawing.Size(120, 23);
            this.buttonClearStatistics.TabIndex = 4;
            this.buttonClearStatistics.Text = "button";
            this.buttonClearStatistics.Click += new System.EventHandler(this.buttonClearStatistics_Click);
            // 
            // panelReadResultHistory
            // 
            this.panelReadResultHistory.Controls.Add(this.groupBoxReadResultHistory);
            this.panelReadResultHistory.Location = new System.Drawing.Point(0, 56);
            this.panelReadResultHistory.Name = "panelReadResultHistory";
            this.panelReadResultHistory.Size = new System.Drawing.Size(464, 217);
            this.panelReadResultHistory.TabIndex = 1;
            // 
            // groupBoxReadResultHistory
            // 
            this.groupBoxReadResultHistory.Controls.Add(this.richTextBoxReadResultHistory);
            this.groupBoxReadResultHistory.Controls.Add(this.buttonClearReadHistory);
            this.groupBoxReadResultHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxReadResultHistory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxReadResultHistory.Location = new System.Drawing.Point(0, 0);
            this.groupBoxReadResultHistory.Name = "groupBoxReadResultHistory";
            this.groupBoxReadResultHistory.Size = new System.Drawing.Size(464, 217);
            this.groupBoxReadResultHistory.TabIndex = 0;
            this.groupBoxReadResultHistory.TabStop = false;
            this.groupBoxReadResultHistory.Text = "groupBox1";
            // 
            // richTextBoxReadResultHistory
            // 
            this.richTextBoxReadResultHistory.BackColor = System.Drawing.Color.Black;
            this.richTextBoxReadResultHistory.ForeColor = System.Drawing.Color.White;
            this.richTextBoxReadResultHistory.Location = new System.Drawing.Point(8, 24);
            this.richTextBoxReadResultHistory.Name = "richTextBoxReadResultHistory";
            this.richTextBoxReadResultHistory.ReadOnly = true;
            this.richTextBoxReadResultHistory.Size = new System.Drawing.Size(450, 157);
            this.richTextBoxReadResultHistory.TabIndex = 0;
            this.richTextBoxReadResultHistory.Text = "";
            // 
            // buttonClearReadHistory
            // 
            this.buttonClearReadHistory.Location = new System.Drawing.Point(9, 187);
            this.buttonClearReadHistory.Name = "buttonClearReadHistory";
            this.buttonClearReadHistory.Size = new System.Drawing.Size(120, 24);
            this.buttonClearReadHistory.TabIndex = 2;
            this.buttonClearReadHistory.Text = "button1";
            this.buttonClearReadHistory.Click += new System.EventHandler(this.buttonClearReadHistory_Click);
            // 
            // buttonStartStopProcessMonitor
            // 
            this.buttonStartStopProcessMonitor.Location = new System.Drawing.Point(144, 24);
            this.buttonStartStopProcessMonitor.Name = "buttonStartStopProcessMonitor";
            this.buttonStartStopProcessMonitor.Size = new System.Drawing.Size(168, 24);
            this.buttonStartStopProcessMonitor.TabIndex = 0;
            this.buttonStartStopProcessMonitor.Text = "Start/Stop";
            this.buttonStartStopProcessMonitor.Click += new System.EventHandler(this.buttonStartStopProcessMonitor_Click);
            // 
            // ProcessMonitorPane
            // 
            this.AutoScroll = true;
            this.Controls.Add(panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "ProcessMonitorPane";
            this.Size = new System.Drawing.Size(464, 584);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SystemSettingsPane_Layout);
            this.Controls.SetChildIndex(panelBack, 0);
            panelBack.ResumeLayout(false);
            panelPicBoxes.ResumeLayout(false);
            groupBoxPicBoxes.ResumeLayout(false);
            panelSaveImagesToDisk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).EndInit();
            panelProcessStatistics.ResumeLayout(false);
            groupBoxProcessStatistics.ResumeLayout(false);
            panelReadResultHistory.ResumeLayout(false);
            groupBoxReadResultHistory.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Attaches the pane to mManager. Parameters are bound before their dependencies are
        /// subscribed, and the view is seeded from StatusContainer. Only then is MainLoop started,
        /// so results queued by the event handler during this call are applied on top of the seeded
        /// counters. It runs each time a non-null manager is assigned.
        /// </summary>
        private void Init()
        {
            mManager.ProcessMonitorStateChanged += new BooleanHandler(mManager_ProcessMonitorStateChanged);
            mManager.CodeReadArrived += new CodeHandler(mManager_CodeReadArrived);

            // mContentParameters belongs to the base pane; it is rebuilt here and holds only the
            // image type parameter, which may be null.
            mContentParameters.Clear();

            imageTypeParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[imageTypePathId];
            mContentParameters.Add(imageTypeParameter);                         
            // Without an image type setting there is nothing to choose, so the label and combo are
            // hidden.
            if (imageTypeParameter == null)
            {
                labelImagesToBuffer.Visible = false;
                comboBoxImagesToBuffer.Visible = false;
            }
            else
            {
                labelImagesToBuffer.Visible = true;
                comboBoxImagesToBuffer.Visible = true;
                
                PaneUtils.InitEnumerationCombo(comboBoxImagesToBuffer, imageTypeParameter);
                imageTypeParameter.ValueChanged += new ParameterValueChangedHandler(imageTypeParameter_ValueChanged);        
            }

            imageStorageParameter = (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[imageStorageSizePathId];

            if (imageStorageParameter != null)
            {
                // At the minimum storage size the thumbnail group is disabled; otherwise it keeps
                // its current state, and the ValueChanged handler toggles it later.
                if (imageStorageParameter.Value == imageStorageParameter.Min)
                {
                    groupBoxPicBoxes.Enabled = false;
                }

                imageStorageParameter.ValueChanged += new ParameterValueChangedHandler(imageStorageParameter_ValueChanged);
            }

            this.SubscribeDependentParams();

            // Seeds the thumbnails and counters from statistics already held in the status
            // container, so the pane shows earlier state when it is attached.
            if (mManager.SetupContainer.StatusContainer != null && mManager.SetupContainer.StatusContainer.Statistics != null)
            { 

                StatusContainer sc = mManager.SetupContainer.StatusContainer;
                // All six thumbnails and slot flags are cleared first, so slots absent from the
                // stored statistics end up empty.
                lock (generalLock)
                {
                    for (int i = 0; i < pictureBoxes.Count; i++)
                    {
                        ((PictureBox)pictureBoxes[i]).Image = null;
                        ((PictureBox)pictureBoxes[i]).BackColor = Color.FromKnownColor(KnownColor.ControlDark);
                    }

                    for (int i = 0; i < usedImageSlots.Length; i++)
                    {
                        usedImageSlots[i] = false;
                    }

                    panelSaveImagesToDisk.Enabled = false;
                    richTextBoxReadResultHistory.Focus();
                    Monitor.Pulse(generalLock);
                }
                // The counters are zeroed before the += below, so the stored values become the
                // starting totals instead of being added to old ones.
                ClearStatistics();

                for (int i = 0; i < usedImageSlots.Length; i++)
                {
                    // Slot i counts as used when the statistics hold an entry for it; a missing
                    // thumbnail is marked with a green box so the slot still shows as filled.
                    if (sc.Statistics.Contains(i))
                    {
                        try
                        {
                            usedImageSlots[i] = true;
                            panelSaveImagesToDisk.Enabled = true;
                            ((PictureBox)pictureBoxes[i]).Image = sc.Statistics[i].ThumbnailImage;
                            if (sc.Statistics[i].ThumbnailImage == null)
                            {
                                ((PictureBox)pictureBoxes[i]).BackColor = Color.Green;
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.print(this, DebugLevel.Error, ex);
                        }
                    }
                }


                if (sc.Statistics.ReadStats != null)
                {

                    ReadStats readStatistics = sc.Statistics.ReadStats;
                    // Reads, no-reads and missed triggers start from the stored values (cast to
                    // int), while overflows and overruns take them directly.
                    mTotalReads += (int)readStatistics.GoodReads;
                    mTotalNoReads += (int)readStatistics.BadReads;
                    mMissedTriggers += (int)readStatistics.TriggersMissed;
                    mTotalBufferOverflows = (int)readStatistics.BufferOverflows;
                    mTotalTriggerOverruns = (int)readStatistics.TriggerOverruns;

                    // Non-legacy statistics show buffer overflows and trigger overruns and hide
                    // missed triggers; legacy statistics show only missed triggers.
                    if (!readStatistics.LegacyFormat)
                    {
                        labelMissedTriggersNo.Visible = false;
                        labelMissedTriggers.Visible = false;
                        labelBufferOverflows.Visible = true;
                        labelTriggerOverruns.Visible = true;
                        labelBufferOverflowsNo.Visible = true;
                        labelTriggerOverrunsNo.Visible = true;
                        labelTriggerOverrunsNo.Text = mTotalTriggerOverruns.ToString();
                        labelBufferOverflowsNo.Text = mTotalBufferOverflows.ToString();
                    }
                    else
                    {
                        labelBufferOverflows.Visible = false;
                        labelTriggerOverruns.Visible = false;
                        labelBufferOverflowsNo.Visible = false;
                        labelTriggerOverrunsNo.Visible = false;
                        labelMissedTriggersNo.Visible = true;
                        labelMissedTriggers.Visible = true;
                        labelMissedTriggersNo.Text = mMissedTriggers.ToString();
                    }

                    // Total triggers is missed + reads + no-reads; for example, 2 missed, 90 reads
                    // and 8 no-reads give 100.
                    labelTotalTriggersNo.Text = ((int)(mMissedTriggers + mTotalReads + mTotalNoReads)).ToString();
                    labelTotalReadsNo.Text = mTotalReads.ToString();
                    labelTotalNoReadsNo.Text = mTotalNoReads.ToString();

                    // Percentages divide by reads + no-reads only, so missed triggers do not lower
                    // them. With 90 and 8, the read share is 90/98*100 = 91.836..., rounded to
                    // 91.84 and printed with format F. Zero attempts show 0 for both, which avoids
                    // dividing by zero.
                    if ((mTotalReads + mTotalNoReads) != 0)
                    {
                        labelPercentageReadNo.Text = ((Math.Round((double)mTotalReads / ((double)mTotalReads + (double)mTotalNoReads) * 100, 2)).ToString("F")) + "%";
                        labelPercentageNoReadNo.Text = ((Math.Round((double)mTotalNoReads / ((double)mTotalReads + (double)mTotalNoReads) * 100, 2)).ToString("F")) + "%";
                    }
                    else
                    {
                        labelPercentageReadNo.Text = (0.0.ToString("F")) + "%";
                        labelPercentageNoReadNo.Text = (0.0.ToString("F")) + "%";
                    }
                }
            }
            // Runs as a background thread, so it does not keep the process alive, and polls until
            // mManager is cleared. Each Init starts a new one.
            Thread mainLoop = new Thread(new ThreadStart(MainLoop));
            mainLoop.IsBackground = true;
            mainLoop.Name = "GUI-ProcessMonitor-MainLoop";
            mainLoop.Start();

        }

        /// <summary>
        /// Subscribes to every parameter that the Show or State expressions of the bound parameters
        /// depend on, skipping null entries. It then runs the handler once so the current state
        /// applies immediately.
        /// </summary>
        private void SubscribeDependentParams()
        {

            foreach (ContentParameter param in mContentParameters)
            {
                if (param != null)
                {
                    ContentParameterCollection dependencies = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(param.Show, param, dependencies);
                    mManager.ExpressionDependsOn(param.State, param, dependencies);

                    foreach (ContentParameter d in dependencies.ToArray())
                    {
                        if (d != null)
                            d.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                    }
                }
            }
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Detaches from mManager. ResetPane and UnSubscribeDependentParams both use mManager, so
        /// they must run before it is set to null; clearing it last also makes MainLoop exit.
        /// </summary>
        private void UnInit()
        {
            if (mManager != null)
            {
                // Removing with a new delegate instance works because delegates compare equal by
                // target and method.
                mManager.CodeReadArrived -= new CodeHandler(mManager_CodeReadArrived);
                mManager.ProcessMonitorStateChanged -= new BooleanHandler(mManager_ProcessMonitorStateChanged);
            }

            if (imageTypeParameter != null)
            {
                imageTypeParameter.ValueChanged -= new ParameterValueChangedHandler(imageTypeParameter_ValueChanged);
            }

            this.ResetPane();

            this.UnSubscribeDependentParams();

            mManager = null;
        }

        /// <summary>
        /// Recomputes the same dependency set as SubscribeDependentParams and detaches the handler
        /// from each entry. It relies on mManager and mContentParameters still matching what was
        /// subscribed.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            foreach (ContentParameter param in mContentParameters)
            {
                if (param != null)
                {
                    ContentParameterCollection dependencies = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(param.Show, param, dependencies);
                    mManager.ExpressionDependsOn(param.State, param, dependencies);

                    foreach (ContentParameter d in dependencies.ToArray())
                    {
                        if (d != null)
                            d.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the pane to idle: recording off, controls enabled and the Start caption shown.
        /// Worker handlers are removed only if monitoring was on. It then clears the image buffer,
        /// which also starts a delete worker through the manager, and empties the history and
        /// statistics.
        /// </summary>
        private void ResetPane()
        {
            bool processMonitorWasOn = on;
            on = false;

            // These controls are re-enabled here because ProcessMonitorStateChanged disables them
            // while monitoring runs.
            this.buttonSaveImagesToDisk.Enabled = true;
            this.comboBoxImagesToBuffer.Enabled = true;
            this.buttonClearImageBuffer.Enabled = true;
            this.buttonClearStatistics.Enabled = true;
            this.buttonClearReadHistory.Enabled = true;
            this.labelImagesToBuffer.Enabled = true;

            buttonStartStopProcessMonitor.Text = UIResources.GetString("btnStartLogging");

            if (processMonitorWasOn && processMonitorWorker != null)
            {
                processMonitorWorker.Completed -= new EventHandler(ProcessMonitorPane_Completed);
                processMonitorWorker.Cancelled -= new EventHandler(ProcessMonitorPane_Completed);
                processMonitorWorker.Failed -= new TaskMessageHandler(ProcessMonitorPane_Failed);
            }
            ClearImageBuffer();
            ClearReadHistory();
            ClearStatistics();
        }

        #region Overided Handler methods

        /// <summary>
        /// This method is called whenever one of the edit commands is called - cut, copy or paste.
        /// </summary>
        [ReadOnly(true), Browsable(false)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override void Cut()
        {
            // Clipboard commands act only while the pane is shown.
            if (!this.Visible)
                return;

            lock (generalLock)
            {
                if (this.richTextBoxReadResultHistory.SelectionLength > 0)
                {
                    Clipboard.SetDataObject(this.richTextBoxReadResultHistory.SelectedText, true);
                    this.richTextBoxReadResultHistory.SelectedText = "";
                    // Resyncs the builder with the remaining text; otherwise the next DoCode would
                    // write the builder back and restore the cut text.
                    builder.Remove(0, builder.Length).Append(this.richTextBoxReadResultHistory.Text);
                }
                Monitor.Pulse(generalLock);
            }
        }

        [ReadOnly(true), Browsable(false)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override void Copy()
        {
            if (!this.Visible)
                return;
            lock (generalLock)
            {
                if (this.richTextBoxReadResultHistory.SelectionLength > 0)
                {
                    Clipboard.SetDataObject(this.richTextBoxReadResultHistory.SelectedText, true);
                }
                Monitor.Pulse(generalLock);
            }
        }

        [ReadOnly(true), Browsable(false)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override void Paste()
        {
            if (!this.Visible)
                return;

            lock (generalLock)
            {
                // Pastes only when the clipboard holds text and the history box has focus.
                if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text) && this.richTextBoxReadResultHistory.Focused)
                {
                    this.richTextBoxReadResultHistory.Paste();
                }
                Monitor.Pulse(generalLock);
            }
        }

        #endregion

        #region Event Handlers

        private void SystemSettingsPane_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
        }

        #endregion

        #region Overided Properties

        [Category("Layout"), Browsable(true)]
        [Description("This is the dockstyle that the pane was designed to have")]
        public override DockStyle RecommendedDockStyle
        {
            // The pane asks not to be docked.
            get { return DockStyle.None; }
        }

        public override bool Advanced
        {
            get { return mAdvanced; }
            set { mAdvanced = value; }
        }

        /// <summary>
        /// Gets the Name of this pane as will appear in the overall UI menus.
        /// 
        /// </summary>
        [Category("Appearance"), Browsable(true)]
        [Description("This is the name of the pane as it shold appear in the applications menu")]
        public override string MenuItemName
        {
            get
            {
                return mMenuItemName;
            }
        }


        [ReadOnly(true), Browsable(false)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override ManagerBase Manager
        {
            // Each non-null assignment stores the manager and runs Init; null runs UnInit only
            // when a manager is attached.
            set
            {
                if (value != null)
                {
                    mManager = value;
                    Init();
                }
                else
                {
                    if (mManager != null)
                        UnInit();
                }
            }
            get
            {
                return mManager;
            }
        }

        /// <summary>
        /// The getter returns true whatever was set; the setter only forwards to the base pane.
        /// </summary>
        public override bool Active
        {
            get
            {
                return true;
            }
            set
            {
                base.Active = value;
            }
        }

        #endregion

        #region Methods

        #region Event handling for Dependant parameters

        /// <summary>
        /// Keeps the thumbnail group disabled exactly while the storage size sits at its minimum,
        /// and enabled otherwise.
        /// </summary>
        private void imageStorageParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (imageStorageParameter.Value == imageStorageParameter.Min)
            {
                groupBoxPicBoxes.Enabled = false;
            }
            else
            {
                groupBoxPicBoxes.Enabled = true;
            }
        }

        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
        }

        #endregion

        #region built in events

        /// <summary>
        /// Flips on and asks the manager for a worker that switches monitoring to that state. When
        /// starting, the caption changes at once and the button stays disabled until the worker
        /// completes, is cancelled or fails. When stopping, ProcessMonitorStateChanged updates the
        /// caption. Handlers on the previous worker are removed before the new one is subscribed.
        /// </summary>
        private void buttonStartStopProcessMonitor_Click(object sender, System.EventArgs e)
        {

            on = !on;

            if (on)
            {
                buttonStartStopProcessMonitor.Text = UIResources.GetString("btnStopLogging");
                buttonStartStopProcessMonitor.Enabled = false;
            }

            if (processMonitorWorker != null)
            {
                processMonitorWorker.Completed -= new EventHandler(ProcessMonitorPane_Completed);
                processMonitorWorker.Cancelled -= new EventHandler(ProcessMonitorPane_Completed);
                processMonitorWorker.Failed -= new TaskMessageHandler(ProcessMonitorPane_Failed);
            }

            processMonitorWorker = mManager.GetProcessMonitorWorker(on);

            processMonitorWorker.Completed += new EventHandler(ProcessMonitorPane_Completed);
            processMonitorWorker.Cancelled += new EventHandler(ProcessMonitorPane_Completed);
            processMonitorWorker.Failed += new TaskMessageHandler(ProcessMonitorPane_Failed);
            processMonitorWorker.StartWorker();
        }

        #endregion

        #region Main Loop

        /// <summary>
        /// Polls the results queue until mManager becomes null. Each result is dequeued before the
        /// backlog check, so the check sees only what is still waiting. Above 100 waiting, the user
        /// is told and the rest are dropped, but the dequeued result is still shown.
        /// </summary>
        private void MainLoop()
        {
            while (mManager != null)
            {
                // This getter only locks the reference swap. The Queue itself is a synchronized
                // wrapper, so Count, Dequeue and Clear are safe against the event thread.
                if (ResultsQueue.Count > 0)
                {
                    DataManReadResult result = (DataManReadResult)ResultsQueue.Dequeue();
                    if (ResultsQueue.Count > 100)
                    {
                        // Invoke blocks this thread until the message box closes, so results that
                        // arrive in the meantime are also discarded by the Clear.
                        DisplayMessageBox(this, UIResources.GetString("mbResultsQueueOverflow"));
                        ResultsQueue.Clear();
                    }
                    DoCode(result);
                }
                else
                {
                    // The short sleep keeps the idle loop from spinning while holding the delay
                    // before a new result is seen to about 5 ms.
                    Thread.Sleep(5);
                }
            }
        }

        delegate void DisplayMessageBoxDelegate(Control ctrl, string text);

        /// <summary>
        /// Shows the box on the control's UI thread, re-invoking itself synchronously when called
        /// from another thread.
        /// </summary>
        private void DisplayMessageBox(Control ctrl, string text)
        {
            if (ctrl.InvokeRequired)
            {
                object[] args = { ctrl, text };
                ctrl.Invoke(new DisplayMessageBoxDelegate(DisplayMessageBox), args);
                return;
            }
            MessageBox.Show(ctrl, text);
        }

        #endregion

        #region Process Monitor methods

        private void mManager_CodeReadArrived(object sender, CodeReadEventArgs e)
        {
            // This runs on whatever thread raises CodeReadArrived. MainLoop takes each result
            // from its own background thread and hands it to the UI thread for display.
            ResultsQueue.Enqueue(e.Result);
        }

        /// <summary>
        /// Every access to the results queue goes through this property.
        /// </summary>
        Queue ResultsQueue
        {
            get
            {
                Queue q;

                lock (mResultsQueueLock)
                {
                    q = mResultsQueue;
                }

                return q;
            }

            set
            {
                lock (mResultsQueueLock)
                {
                    mResultsQueue = value;
                }
            }
        }

        private delegate void DoCodeDelegate(DataManReadResult result);

        /// <summary>
        /// Called from the MainLoop thread, this re-invokes itself on the UI thread, so the lock
        /// and all control updates below, including the image slots, run there.
        /// </summary>
        private void DoCode(DataManReadResult result)
        {
            // Invoke waits for the UI thread, so MainLoop handles one result at a time and cannot
            // run ahead of the display.
            if (this.InvokeRequired)
            {
                this.Invoke(new DoCodeDelegate(DoCode), new object[] { result });
                return;
            }

            lock (generalLock)
            {
                if (on)
                {
                    builder.Append(result.CodeString + '\n');

                    // lines is compared before it is incremented, so trimming starts with the
                    // 102nd result and then drops the oldest line each time, holding the history
                    // at 101 lines. IndexOf finds the end of the first line, and the +1 removes
                    // its newline too.
                    if (lines++ > 100)
                    {
                        builder.Remove(0, builder.ToString().IndexOf('\n') + 1);
                    }

                    richTextBoxReadResultHistory.SuspendLayout();
                    // On the UI thread these calls run directly. Writing the whole text and
                    // selecting at its end leaves the caret after the newest line and scrolls it
                    // into view.
                    SetText(richTextBoxReadResultHistory, builder.ToString());
                    SelectText(richTextBoxReadResultHistory, builder.Length);
                    richTextBoxReadResultHistory.ResumeLayout();

                    UpdateStatistics(result);
                }

                // Slot handling runs even when on is false, so thumbnails update while history and
                // statistics are paused. The value -1 means the result carries no image; a slot
                // outside 0 to 5 throws, and the exception is caught and logged.
                if (result.ImageSlot != -1)
                {
                    try
                    {
                        usedImageSlots[result.ImageSlot] = true;
                        panelSaveImagesToDisk.Enabled = true;
                        ((PictureBox)pictureBoxes[result.ImageSlot]).Image = result.ImageThumbnail;
                        if (result.ImageThumbnail == null)
                        {
                            ((PictureBox)pictureBoxes[result.ImageSlot]).BackColor = Color.Green;
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.print(this, DebugLevel.Error, ex);
                    }
                }
                Monitor.Pulse(generalLock);
            }
        }

        public delegate void SetTextDelegate(Control ctrl, string text);

        /// <summary>
        /// This is a static helper that re-invokes itself on the control's UI thread when called
        /// from another thread. BeginInvoke does not wait for the UI thread, so DoCode never waits
        /// for it while holding generalLock, which the UI thread takes too.
        /// </summary>
        public static void SetText(Control ctrl, string text)
        {
            if (ctrl.InvokeRequired)
            {
                object[] args = { ctrl, text };
                ctrl.BeginInvoke(new SetTextDelegate(SetText), args);
                return;
            }
            ctrl.Text = text;
        }

        public delegate void SelectTextDelegate(RichTextBox ctrl, int pos);

        /// <summary>
        /// Places an empty selection at pos and scrolls to it. From another thread it queues itself
        /// with BeginInvoke and returns at once.
        /// </summary>
        public static void SelectText(RichTextBox ctrl, int pos)
        {
            if (ctrl.InvokeRequired)
            {
                object[] args = { ctrl, pos };
                ctrl.BeginInvoke(new SelectTextDelegate(SelectText), args);
                return;
            }
            ctrl.Select(pos, 0);
            ctrl.ScrollToCaret();
        }

        /// <summary>
        /// Counts RcGood as a read and any other status as a no-read, adds the result's missed
        /// triggers and takes the overflow and overrun values as given. It then refreshes all eight
        /// number labels. For example, 3 reads and 1 no-read with 1 missed trigger show 5 triggers,
        /// 75.00% read and 25.00% no-read.
        /// </summary>
        private void UpdateStatistics(DataManReadResult result)
        {
            if (result.GeneralStatus == DataManResultAvailability.RcGood)
            {
                ++mTotalReads;
            }
            else
            {
                ++mTotalNoReads;
            }

            mMissedTriggers += result.MissedTriggers;
            mTotalBufferOverflows = result.BufferOverflows;
            mTotalTriggerOverruns = result.TriggerOverruns;

            int intTotalTriggers = mMissedTriggers + mTotalReads + mTotalNoReads;
            SetText(labelTotalTriggersNo, intTotalTriggers.ToString());
            SetText(labelMissedTriggersNo, mMissedTriggers.ToString());
            SetText(labelTotalReadsNo, mTotalReads.ToString());
            SetText(labelTotalNoReadsNo, mTotalNoReads.ToString());
            SetText(labelBufferOverflowsNo, mTotalBufferOverflows.ToString());
            SetText(labelTriggerOverrunsNo, mTotalTriggerOverruns.ToString());

            if ((mTotalReads + mTotalNoReads) != 0)
            {
                SetText(labelPercentageReadNo, ((Math.Round((double)mTotalReads / ((double)mTotalReads + (double)mTotalNoReads) * 100, 2)).ToString("F")) + "%");
                SetText(labelPercentageNoReadNo, ((Math.Round((double)mTotalNoReads / ((double)mTotalReads + (double)mTotalNoReads) * 100, 2)).ToString("F")) + "%");
            }
            else
            {
                SetText(labelPercentageReadNo, (0.0.ToString("F")) + "%");
                SetText(labelPercentageNoReadNo, (0.0.ToString("F")) + "%");
            }
        }

        /// <summary>
        /// Zeroes the five counters and writes matching zeros to the labels; it sets the controls
        /// directly, so it must run on the UI thread.
        /// </summary>
        private void ResetStatistics()
        {
            mMissedTriggers = 0;
            mTotalReads = 0;
            mTotalNoReads = 0;
            mTotalBufferOverflows = 0;
            mTotalTriggerOverruns = 0;
            labelTotalTriggersNo.Text = "0";
            labelMissedTriggersNo.Text = "0";
            labelTotalReadsNo.Text = "0";
            labelTotalNoReadsNo.Text = "0";
            labelPercentageReadNo.Text = (0.0.ToString("F")) + "%";
            labelPercentageNoReadNo.Text = (0.0.ToString("F")) + "%";
            labelBufferOverflowsNo.Text = "0";
            labelTriggerOverrunsNo.Text = "0";
        }

        private void buttonClearReadHistory_Click(object sender, System.EventArgs e)
        {
            ClearReadHistory();
        }

        /// <summary>
        /// Empties both the text box and the builder and restarts the line count, so trimming in
        /// DoCode starts over.
        /// </summary>
        private void ClearReadHistory()
        {
            lock (generalLock)
            {
                this.richTextBoxReadResultHistory.Clear();
                builder.Remove(0, builder.Length);
                lines = 0;
                richTextBoxReadResultHistory.Focus();
                Monitor.Pulse(generalLock);
            }
        }

        /// <summary>
        /// Starts a worker that deletes the stored statistics through the manager, then zeroes the
        /// local view without waiting for the worker.
        /// </summary>
        private void buttonClearStatistics_Click(object sender, System.EventArgs e)
        {
            WorkerThreadBase deleteStatisticsWorker = mManager.GetDeleteStatisticsWorker();
            deleteStatisticsWorker.StartWorker();
            ClearStatistics();
        }

        private void ClearStatistics()
        {
            this.ResetStatistics();
            richTextBoxReadResultHistory.Focus();
        }

        private void imageTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Mirrors a parameter change into the combo by mapping the value to its localized
            // item.
            this.comboBoxImagesToBuffer.SelectedItem = this.imageTypeParameter.Val2ItemLocalized[imageTypeParameter.Value];
        }

        private void comboBoxImagesToBuffer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Maps the chosen localized item back to its value and writes it to the parameter.
            this.imageTypeParameter.Value = (int)this.imageTypeParameter.ItemLocalizedToVal[this.comboBoxImagesToBuffer.SelectedItem];
        }

        private void buttonClearImageBuffer_Click(object sender, System.EventArgs e)
        {
            ClearImageBuffer();
        }

        /// <summary>
        /// Starts a manager worker that deletes the buffered images. Without waiting for it, it
        /// empties all thumbnails, clears the slot flags and disables saving.
        /// </summary>
        private void ClearImageBuffer()
        {
            WorkerThreadBase deleteImageSlotsWorker = mManager.GetDeleteImageSlotsWorker();
            deleteImageSlotsWorker.StartWorker();

            lock (generalLock)
            {
                for (int i = 0; i < pictureBoxes.Count; i++)
                {
                    ((PictureBox)pictureBoxes[i]).Image = null;
                    ((PictureBox)pictureBoxes[i]).BackColor = Color.FromKnownColor(KnownColor.ControlDark);
                }

                for (int i = 0; i < usedImageSlots.Length; i++)
                {
                    usedImageSlots[i] = false;
                }
                panelSaveImagesToDisk.Enabled = false;
                richTextBoxReadResultHistory.Focus();
                Monitor.Pulse(generalLock);
            }
        }

        /// <summary>
        /// Starts one buffered-image worker per used slot, each fetching that slot's image through
        /// the manager.
        /// </summary>
        private void buttonSaveImagesToDisk_Click(object sender, System.EventArgs e)
        {
            lock (generalLock)
            {
                for (int i = 0; i < usedImageSlots.Length; i++)
                {
                    if (usedImageSlots[i])
                    {
                        WorkerThreadBase getBufferedImageWorker = mManager.GetBufferedImageWorker(i);
                        getBufferedImageWorker.StartWorker();
                    }
                }
                Monitor.Pulse(generalLock);
            }
        }
        #endregion

        #region subprocess events

        /// <summary>
        /// Shared by Completed and Cancelled; re-enables Start/Stop once the worker ends.
        /// </summary>
        private void ProcessMonitorPane_Completed(object sender, EventArgs e)
        {
            buttonStartStopProcessMonitor.Enabled = true;
        }

        private void ProcessMonitorPane_Failed(object sender, TaskMessageArgs e)
        {
            buttonStartStopProcessMonitor.Enabled = true;
        }

        /// <summary>
        /// While monitoring runs, the buffer, statistics and history controls are disabled. A stop
        /// report also resets on, so the next Start/Stop click starts monitoring again.
        /// </summary>
        private void mManager_ProcessMonitorStateChanged(object sender, BooleanEventArgs e)
        {
            this.buttonSaveImagesToDisk.Enabled = !e.Value;
            this.comboBoxImagesToBuffer.Enabled = !e.Value;
            this.buttonClearImageBuffer.Enabled = !e.Value;
            this.buttonClearStatistics.Enabled = !e.Value;
            this.buttonClearReadHistory.Enabled = !e.Value;
            this.labelImagesToBuffer.Enabled = !e.Value;

            if (e.Value)
            {
                buttonStartStopProcessMonitor.Text = UIResources.GetString("btnStopLogging");
            }
            else
            {
                buttonStartStopProcessMonitor.Text = UIResources.GetString("btnStartLogging");
                on = false;
            }
        }
        #endregion
        #endregion
    }

}
