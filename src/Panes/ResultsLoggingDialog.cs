/*
 * Gives the user settings for saving decoded images, failed images, buffered images and HTML
 * code-quality reports, stores those settings in a file, and writes those files as results arrive.
 * Setting Manager calls Init, which shows or hides panels and subscribes three handlers to the
 * manager's code-read, snapshot and buffered-image events. CodeReadArrived stores each read in
 * mLastCode and in a six-slot array, and may write a report whose path without extension goes into
 * mLastFileName. SnapshotArrived uses both to save the image by read outcome and to rewrite that
 * report with the overlaid image, holding the same lock as CodeReadArrived. BufferedImageArrived
 * names each image from the read stored in the matching slot. The constructor loads the stored
 * settings and SaveFormState writes them back.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	// The drawing type; ROOT.Font, a namespace, would hide it.
	using Font = System.Drawing.Font;

	/// <summary>
	/// The handlers read the controls' Checked and Text values at the moment each event arrives, so
	/// the controls are the live configuration. A changed checkbox, prefix or folder takes effect
	/// on the next read or image without any apply step.
	/// </summary>
	public class ResultsLoggingDialog : PaneDialogBase
	{
		/// <summary>
		/// Holds every stored setting in one object, which DataContractSerializer writes to the
		/// state file as XML. The field names mirror the controls, with cb for check and combo
		/// boxes and tb for text boxes. The initializers give the defaults used when no file exists
		/// or a read fails: every folder is the user's Personal folder, prefixes are empty and
		/// checkboxes are off.
		/// </summary>
		[Serializable]
		private class ResultsLogFormState
		{
			/// <summary>
			/// There is no field for a buffered-images save checkbox, because that group has only a
			/// label. Buffered images are saved whenever their folder exists.
			/// </summary>
			public bool cbSaveDecodedImages;
			public bool cbSaveFailedImages;
			public bool cbSaveCodeQuality;
			public string tbSaveDecodedImagesPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			public string tbSaveFailedImagesPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			public string tbSaveBufferedImagesPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			public string tbSaveCodeQualityPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			public bool cbSaveDecodedImagesPrefix;
			public bool cbSaveFailedImagesPrefix;
			public bool cbSaveBufferedImagesPrefix;
			public bool cbSaveCodeQualityPrefix;
			public string tbSaveDecodedImagesPrefix = "";
			public string tbSaveFailedImagesPrefix = "";
			public string tbSaveBufferedImagesPrefix = "";
			public string tbSaveCodeQualityPrefix = "";
            /// <summary>
            /// Holds the combo box SelectedIndex. CodeReadArrived reads index 1 as "code string,
            /// overwrite" and index 2 as "code string plus counter". Any other index, including the
            /// default 0, uses a timestamp.
            /// </summary>
            public int cbCQFilenameStructure;
            /// <summary>
            /// When true, the snapshot report keeps the plain copied image and skips drawing the
            /// SVG overlay groups.
            /// </summary>
            public bool cbCQDisableOverlayGraphics;
		}

		/// <summary>
		/// A bare file name with no extension. The constructor joins it to the application-data
		/// folder to build filePath.
		/// </summary>
		private static string formStateFileName = "rlFormState";
		/// <summary>
		/// Looked up in Init by enabledLicensesPathId. It stays null when the setup has nothing at
		/// that path, and then no ValueChanged handler is attached.
		/// </summary>
		private DisplayParameter enabledLicensesParameter;
		/// <summary>
		/// Looked up in Init by deviceIdPathId. Its Value chooses which panels are shown and where
		/// the code-quality panel sits.
		/// </summary>
		private DisplayParameter deviceIdParameter;
		private System.Windows.Forms.Panel panelDecodedImages;
		private System.Windows.Forms.GroupBox groupBoxDecodedImages;
		private System.Windows.Forms.CheckBox checkBoxSaveDecodedImages;
		private System.Windows.Forms.TextBox textBoxSaveDecodedImagesPath;
		private System.Windows.Forms.Button buttonSelect;
		private System.Windows.Forms.CheckBox checkBoxSaveDecodedImagesPrefix;
		private System.Windows.Forms.TextBox textBoxSaveDecodedImagesPrefix;
		private System.Windows.Forms.Panel panelCodeQuality;
		private System.Windows.Forms.GroupBox groupBoxCodeQuality;
		private System.Windows.Forms.TextBox textBoxSaveCodeQualityPrefix;
		private System.Windows.Forms.CheckBox checkBoxSaveCodeQualityPrefix;
		private System.Windows.Forms.Button buttonSelectCodeQualityPath;
		private System.Windows.Forms.TextBox textBoxSaveCodeQualityPath;
		private System.Windows.Forms.Panel panelFailedImages;
		private System.Windows.Forms.TextBox textBoxSaveFailedImagesPrefix;
		private System.Windows.Forms.CheckBox checkBoxSaveFailedImagesPrefix;
		private System.Windows.Forms.Button buttonSelectFailedImagesPath;
		private System.Windows.Forms.TextBox textBoxSaveFailedImagesPath;
		private System.Windows.Forms.CheckBox checkBoxSaveFailedImages;
		private System.Windows.Forms.Panel panelBufferedImages;
		private System.Windows.Forms.TextBox textBoxSaveBufferedImagesPrefix;
		private System.Windows.Forms.CheckBox checkBoxSaveBufferedImagesPrefix;
		private System.Windows.Forms.Button buttonSelectBufferedImagesPath;
		private System.Windows.Forms.TextBox textBoxSaveBufferedImagesPath;
		private System.Windows.Forms.GroupBox groupBoxFailedImages;
		private System.Windows.Forms.GroupBox groupBoxBufferedImages;
		private System.Windows.Forms.Label labelSaveBufferedImages;
		private System.Windows.Forms.CheckBox checkBoxSaveCodeQuality;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ComboBox comboBoxCQFilenameStructure;
		private System.Windows.Forms.Label labelCQFilenameStructure;
		private System.Windows.Forms.CheckBox checkBoxDisableOverlayGraphics;
		/// <summary>
		/// Set at the end of Init. It guards UnInit, so detaching a manager that never ran Init
		/// does not try to remove handlers that were never added.
		/// </summary>
		private bool initialized;
		/// <summary>
		/// The full path of the stored settings file, used for both reading and writing.
		/// </summary>
		private string filePath;
		/// <summary>
		/// The folder that holds the settings file. SaveFormState2 creates it if it is missing,
		/// because FileStream cannot create missing folders.
		/// </summary>
		private string filePathWoName;
		private System.Windows.Forms.Panel panelBack;
		/// <summary>
		/// A key into ContentDataObjects. It must match the path the setup uses for this parameter,
		/// or the lookup yields nothing.
		/// </summary>
		private string enabledLicensesPathId = "/Info/Software/Enabled licenses";
		private string deviceIdPathId = "/Info/DeviceID";

		/// <summary>
		/// Default subfolder name taken from the UI resources. The constructor replaces it when
		/// CompanySpecificResources gives a non-null value.
		/// </summary>
		private string mApplicationDataFolder = UIResources.GetString("ApplicationDataFolder");

		/// <summary>
		/// The order of steps matters here. Controls must exist before captions are set, and the
		/// combo box must hold its items before LoadStoredFormState, whose setter assigns
		/// SelectedIndex.
		/// </summary>
		public ResultsLoggingDialog()
		{
			InitializeComponent();
			this.Text = this.TitleText = UIResources.GetString("ResultsLoggingDialogName");
			this.Name = UIResources.GetString("ResultsLoggingDialogNameEnglish");
            // A null value keeps the resource default. Any other value, including one from a
            // different resource set, becomes the folder name under the application-data folder.
            String str = Cognex.GalnoRia.DataMan.Utils.CompanySpecificResources.ApplicationDataFolder;
            if (str != null)
            {
                mApplicationDataFolder = str;
            }
			// The subfolder is appended with a literal backslash, then the file name is combined
			// onto it. For an application-data folder A and folder name F the result is
			// A\F\rlFormState, and filePathWoName on the next line is A\F.
			filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + mApplicationDataFolder, formStateFileName);
            filePathWoName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + mApplicationDataFolder;
            // Clear removes the items the designer added, so the list holds exactly three
            // localized entries. Their order fixes what indexes 0, 1 and 2 mean to CodeReadArrived
            // and to the stored cbCQFilenameStructure value.
            comboBoxCQFilenameStructure.Items.Clear();
            comboBoxCQFilenameStructure.Items.AddRange(new string[] {UIResources.GetString("cbFS_Timestamp"), UIResources.GetString("cbFS_Code_overwrite"), UIResources.GetString("cbFS_Code_inc")});
			// This runs last because it needs both the controls and the combo items. Without a
			// stored file it applies the default state, which selects the timestamp entry.
			LoadStoredFormState();
		}

		/// <summary>
		/// Reassigns every caption from the resources after a language switch. Only the three
		/// visible combo texts change; the stored selection keeps its meaning because it is kept by
		/// index.
		/// </summary>
		public override void SetLanguage()
		{
			this.Text = this.TitleText =  UIResources.GetString("ResultsLoggingDialogName");
			this.Name = UIResources.GetString("ResultsLoggingDialogNameEnglish");
			groupBoxDecodedImages.Text = UIResources.GetString("gbDecodedImages");
			checkBoxSaveDecodedImages.Text = UIResources.GetString("cbSaveDecodedImages");
			buttonSelect.Text = UIResources.GetString("btnSelect");
			checkBoxSaveDecodedImagesPrefix.Text = UIResources.GetString("cbSaveDecodedImagesPrefix");
			groupBoxCodeQuality.Text = UIResources.GetString("gbCodeQuality");
			checkBoxSaveCodeQuality.Text = UIResources.GetString("cbSaveCodeQuality");
			buttonSelectCodeQualityPath.Text = UIResources.GetString("btnSelectCodeQualityPath");
			checkBoxSaveCodeQualityPrefix.Text = UIResources.GetString("cbSaveCodeQualityPrefix");
			groupBoxFailedImages.Text = UIResources.GetString("gbFailedImages");
			checkBoxSaveFailedImages.Text = UIResources.GetString("cbSaveFailedImages");
			checkBoxSaveFailedImagesPrefix.Text = UIResources.GetString("cbSaveFailedImagesPrefix");
			buttonSelectFailedImagesPath.Text = UIResources.GetString("btnSelectCFailedImagesPath");
			groupBoxBufferedImages.Text = UIResources.GetString("gbBufferedImages");
			labelSaveBufferedImages.Text = UIResources.GetString("cbSaveBufferedImages");
			checkBoxSaveBufferedImagesPrefix.Text = UIResources.GetString("cbSaveBufferedImagesPrefix");
			buttonSelectBufferedImagesPath.Text = UIResources.GetString("btnSelectBufferedImagesPath");
            checkBoxDisableOverlayGraphics.Text = UIResources.GetString("cbDisableOverlayInReport");
            labelCQFilenameStructure.Text = UIResources.GetString("lblFilenameStructure");
            // Items.Clear resets SelectedIndex to -1. The index is saved first and restored after
            // the refill, so the chosen filename structure survives a language change. This works
            // because the new list has the same three entries in the same order.
            int filenameStructureIndex = comboBoxCQFilenameStructure.SelectedIndex;
            comboBoxCQFilenameStructure.Items.Clear();
            comboBoxCQFilenameStructure.Items.AddRange(new string[] {UIResources.GetString("cbFS_Timestamp"), UIResources.GetString("cbFS_Code_overwrite"), UIResources.GetString("cbFS_Code_inc")});
            comboBoxCQFilenameStructure.SelectedIndex = filenameStructureIndex;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard dispose pattern: the designer container is disposed only on an explicit
			// Dispose, not during finalization, and the base class always gets the call.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsLoggingDialog));
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelFailedImages = new System.Windows.Forms.Panel();
			this.groupBoxFailedImages = new System.Windows.Forms.GroupBox();
			this.textBoxSaveFailedImagesPrefix = new System.Windows.Forms.TextBox();
			this.checkBoxSaveFailedImagesPrefix = new System.Windows.Forms.CheckBox();
			this.buttonSelectFailedImagesPath = new System.Windows.Forms.Button();
			this.textBoxSaveFailedImagesPath = new System.Windows.Forms.TextBox();
			this.checkBoxSaveFailedImages = new System.Windows.Forms.CheckBox();
			this.panelDecodedImages = new System.Windows.Forms.Panel();
			this.groupBoxDecodedImages = new System.Windows.Forms.GroupBox();
			this.textBoxSaveDecodedImagesPrefix = new System.Windows.Forms.TextBox();
			this.checkBoxSaveDecodedImagesPrefix = new System.Windows.Forms.CheckBox();
			this.buttonSelect = new System.Windows.Forms.Button();
			this.textBoxSaveDecodedImagesPath = new System.Windows.Forms.TextBox();
			this.checkBoxSaveDecodedImages = new System.Windows.Forms.CheckBox();
			this.panelCodeQuality = new System.Windows.Forms.Panel();
			this.groupBoxCodeQuality = new System.Windows.Forms.GroupBox();
            this.checkBoxDisableOverlayGraphics = new System.Windows.Forms.CheckBox();
            this.labelCQFilenameStructure = new System.Windows.Forms.Label();
            this.comboBoxCQFilenameStructure = new System.Windows.Forms.ComboBox();
			this.textBoxSaveCodeQualityPrefix = new System.Windows.Forms.TextBox();
			this.checkBoxSaveCodeQualityPrefix = new System.Windows.Forms.CheckBox();
			this.buttonSelectCodeQualityPath = new System.Windows.Forms.Button();
			this.textBoxSaveCodeQualityPath = new System.Windows.Forms.TextBox();
			this.checkBoxSaveCodeQuality = new System.Windows.Forms.CheckBox();
			this.panelBufferedImages = new System.Windows.Forms.Panel();
			this.groupBoxBufferedImages = new System.Windows.Forms.GroupBox();
			this.textBoxSaveBufferedImagesPrefix = new System.Windows.Forms.TextBox();
			this.checkBoxSaveBufferedImagesPrefix = new System.Windows.Forms.CheckBox();
			this.buttonSelectBufferedImagesPath = new System.Windows.Forms.Button();
			this.textBoxSaveBufferedImagesPath = new System.Windows.Forms.TextBox();
			this.labelSaveBufferedImages = new System.Windows.Forms.Label();
			this.panelBack.SuspendLayout();
			this.panelFailedImages.SuspendLayout();
			this.groupBoxFailedImages.SuspendLayout();
			this.panelDecodedImages.SuspendLayout();
			this.groupBoxDecodedImages.SuspendLayout();
			this.panelCodeQuality.SuspendLayout();
			this.groupBoxCodeQuality.SuspendLayout();
			this.panelBufferedImages.SuspendLayout();
			this.groupBoxBufferedImages.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.panelFailedImages);
			this.panelBack.Controls.Add(this.panelDecodedImages);
			this.panelBack.Controls.Add(this.panelCodeQuality);
			this.panelBack.Controls.Add(this.panelBufferedImages);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(464, 496);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			// 
			// panelFailedImages
			// 
			this.panelFailedImages.Controls.Add(this.groupBoxFailedImages);
			this.panelFailedImages.Location = new System.Drawing.Point(0, 128);
			this.panelFailedImages.Name = "panelFailedImages";
			this.panelFailedImages.Size = new System.Drawing.Size(464, 104);
			this.panelFailedImages.TabIndex = 2;
			// 
			// groupBoxFailedImages
			// 
			this.groupBoxFailedImages.Controls.Add(this.textBoxSaveFailedImagesPrefix);
			this.groupBoxFailedImages.Controls.Add(this.checkBoxSaveFailedImagesPrefix);
			this.groupBoxFailedImages.Controls.Add(this.buttonSelectFailedImagesPath);
			this.groupBoxFailedImages.Controls.Add(this.textBoxSaveFailedImagesPath);
			this.groupBoxFailedImages.Controls.Add(this.checkBoxSaveFailedImages);
			this.groupBoxFailedImages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFailedImages.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxFailedImages.Location = new System.Drawing.Point(0, 0);
			this.groupBoxFailedImages.Name = "groupBoxFailedImages";
			this.groupBoxFailedImages.Size = new System.Drawing.Size(464, 104);
			this.groupBoxFailedImages.TabIndex = 0;
			this.groupBoxFailedImages.TabStop = false;
			// 
			// textBoxSaveFailedImagesPrefix
			// 
			this.textBoxSaveFailedImagesPrefix.Location = new System.Drawing.Point(290, 64);
			this.textBoxSaveFailedImagesPrefix.MaxLength = 32;
			this.textBoxSaveFailedImagesPrefix.Name = "textBoxSaveFailedImagesPrefix";
			this.textBoxSaveFailedImagesPrefix.Size = new System.Drawing.Size(168, 22);
			this.textBoxSaveFailedImagesPrefix.TabIndex = 4;
			this.textBoxSaveFailedImagesPrefix.TextChanged += new System.EventHandler(this.textBoxSaveFailedImagesPrefix_TextChanged);
			// 
			// checkBoxSaveFailedImagesPrefix
			// 
			this.checkBoxSaveFailedImagesPrefix.AutoSize = true;
			this.checkBoxSaveFailedImagesPrefix.Location = new System.Drawing.Point(48, 64);
			this.checkBoxSaveFailedImagesPrefix.Name = "checkBoxSaveFailedImagesPrefix";
			this.checkBoxSaveFailedImagesPrefix.Size = new System.Drawing.Size(98, 21);
			this.checkBoxSaveFailedImagesPrefix.TabIndex = 3;
			this.checkBoxSaveFailedImagesPrefix.Text = "checkBox1";
			// 
			// buttonSelectFailedImagesPath
			// 
			this.buttonSelectFailedImagesPath.Location = new System.Drawing.Point(383, 24);
			this.buttonSelectFailedImagesPath.Name = "buttonSelectFailedImagesPath";
			this.buttonSelectFailedImagesPath.Size = new System.Drawing.Size(75, 23);
			this.buttonSelectFailedImagesPath.TabIndex = 2;
			this.buttonSelectFailedImagesPath.Text = "button1";
			this.buttonSelectFailedImagesPath.Click += new System.EventHandler(this.buttonSelectFailedImagesPath_Click);
			// 
			// textBoxSaveFailedImagesPath
			// 
			this.textBoxSaveFailedImagesPath.Location = new System.Drawing.Point(209, 24);
			this.textBoxSaveFailedImagesPath.Name = "textBoxSaveFailedImagesPath";
			this.textBoxSaveFailedImagesPath.Size = new System.Drawing.Size(168, 22);
			this.textBoxSaveFailedImagesPath.TabIndex = 1;
			this.textBoxSaveFailedImagesPath.Leave += new System.EventHandler(this.textBoxSaveFailedImagesPath_Leave);
			this.textBoxSaveFailedImagesPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSaveFailedImagesPath_KeyDown);
			// 
			// checkBoxSaveFailedImages
			// 
			this.checkBoxSaveFailedImages.AutoSize = true;
			this.checkBoxSaveFailedImages.Location = new System.Drawing.Point(24, 24);
			this.checkBoxSaveFailedImages.Name = "checkBoxSaveFailedImages";
			this.checkBoxSaveFailedImages.Size = new System.Drawing.Size(81, 21);
			this.checkBoxSaveFailedImages.TabIndex = 0;
			this.checkBoxSaveFailedImages.Text = "Save in:";
			// 
			// panelDecodedImages
			// 
			this.panelDecodedImages.Controls.Add(this.groupBoxDecodedImages);
			this.panelDecodedImages.Location = new System.Drawing.Point(0, 24);
			this.panelDecodedImages.Name = "panelDecodedImages";
			this.panelDecodedImages.Size = new System.Drawing.Size(464, 104);
			this.panelDecodedImages.TabIndex = 0;
			// 
			// groupBoxDecodedImages
			// 
			this.groupBoxDecodedImages.Controls.Add(this.textBoxSaveDecodedImagesPrefix);
			this.groupBoxDecodedImages.Controls.Add(this.checkBoxSaveDecodedImagesPrefix);
			this.groupBoxDecodedImages.Controls.Add(this.buttonSelect);
			this.groupBoxDecodedImages.Controls.Add(this.textBoxSaveDecodedImagesPath);
			this.groupBoxDecodedImages.Controls.Add(this.checkBoxSaveDecodedImages);
			this.groupBoxDecodedImages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDecodedImages.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxDecodedImages.Location = new System.Drawing.Point(0, 0);
			this.groupBoxDecodedImages.Name = "groupBoxDecodedImages";
			this.groupBoxDecodedImages.Size = new System.Drawing.Size(464, 104);
			this.groupBoxDecodedImages.TabIndex = 0;
			this.groupBoxDecodedImages.TabStop = false;
			// 
			// textBoxSaveDecodedImagesPrefix
			// 
			this.textBoxSaveDecodedImagesPrefix.Location = new System.Drawing.Point(290, 64);
			this.textBoxSaveDecodedImagesPrefix.MaxLength = 32;
			this.textBoxSaveDecodedImagesPrefix.Name = "textBoxSaveDecodedImagesPrefix";
			this.textBoxSaveDecodedImagesPrefix.Size = new System.Drawing.Size(168, 22);
			this.textBoxSaveDecodedImagesPrefix.TabIndex = 4;
			this.textBoxSaveDecodedImagesPrefix.TextChanged += new System.EventHandler(this.textBoxSaveDecodedImagesPrefix_TextChanged);
			// 
			// checkBoxSaveDecodedImagesPrefix
			// 
			this.checkBoxSaveDecodedImagesPrefix.AutoSize = true;
			this.checkBoxSaveDecodedImagesPrefix.Location = new System.Drawing.Point(48, 64);
			this.checkBoxSaveDecodedImagesPrefix.Name = "checkBoxSaveDecodedImagesPrefix";
			this.checkBoxSaveDecodedImagesPrefix.Size = new System.Drawing.Size(98, 21);
			this.checkBoxSaveDecodedImagesPrefix.TabIndex = 3;
			this.checkBoxSaveDecodedImagesPrefix.Text = "checkBox1";
			// 
			// buttonSelect
			// 
			this.buttonSelect.Location = new System.Drawing.Point(383, 24);
			this.buttonSelect.Name = "buttonSelect";
			this.buttonSelect.Size = new System.Drawing.Size(75, 23);
			this.buttonSelect.TabIndex = 2;
			this.buttonSelect.Text = "button1";
			this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
			// 
			// textBoxSaveDecodedImagesPath
			// 
			this.textBoxSaveDecodedImagesPath.Location = new System.Drawing.Point(209, 24);
			this.textBoxSaveDecodedImagesPath.Name = "textBoxSaveDecodedImagesPath";
			this.textBoxSaveDecodedImagesPath.Size = new System.Drawing.Size(168, 22);
			this.textBoxSaveDecodedImagesPath.TabIndex = 1;
			this.textBoxSaveDecodedImagesPath.Leave += new System.EventHandler(this.textBoxSaveDecodedImagesPath_Leave);
			this.textBoxSaveDecodedImagesPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSaveDecodedImagesPath_KeyDown);
			// 
			// checkBoxSaveDecodedImages
			// 
			this.checkBoxSaveDecodedImages.AutoSize = true;
			this.checkBoxSaveDecodedImages.Location = new System.Drawing.Point(24, 24);
			this.checkBoxSaveDecodedImages.Name = "checkBoxSaveDecodedImages";
			this.checkBoxSaveDecodedImages.Size = new System.Drawing.Size(81, 21);
			this.checkBoxSaveDecodedImages.TabIndex = 0;
			this.checkBoxSaveDecodedImages.Text = "Save in:";
			// 
			// panelCodeQuality
			// 
			this.panelCodeQuality.Controls.Add(this.groupBoxCodeQuality);
			this.panelCodeQuality.Location = new System.Drawing.Point(0, 336);
			this.panelCodeQuality.Name = "panelCodeQuality";
			this.panelCodeQuality.Size = new System.Drawing.Size(464, 144);
			this.panelCodeQuality.TabIndex = 1;
			// 
			// groupBoxCodeQuality
			// 
			this.groupBoxCodeQuality.Controls.Add(this.checkBoxDisableOverlayGraphics);
            this.groupBoxCodeQuality.Controls.Add(this.labelCQFilenameStructure);
            this.groupBoxCodeQuality.Controls.Add(this.comboBoxCQFilenameStructure);
			this.groupBoxCodeQuality.Controls.Add(this.textBoxSaveCodeQualityPrefix);
			this.groupBoxCodeQuality.Controls.Add(this.checkBoxSaveCodeQualityPrefix);
			this.groupBoxCodeQuality.Controls.Add(this.buttonSelectCodeQualityPath);
			this.groupBoxCodeQuality.Controls.Add(this.textBoxSaveCodeQualityPath);
			this.groupBoxCodeQuality.Controls.Add(this.checkBoxSaveCodeQuality);
			this.groupBoxCodeQuality.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxCodeQuality.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxCodeQuality.Location = new System.Drawing.Point(0, 0);
			this.groupBoxCodeQuality.Name = "groupBoxCodeQuality";
			this.groupBoxCodeQuality.Size = new System.Drawing.Size(464, 144);
			this.groupBoxCodeQuality.TabIndex = 0;
			this.groupBoxCodeQuality.TabStop = false;
			// 
            // checkBoxDisableOverlayGraphics
			// 
            this.checkBoxDisableOverlayGraphics.AutoSize = true;
            this.checkBoxDisableOverlayGraphics.Location = new System.Drawing.Point(48, 112);
            this.checkBoxDisableOverlayGraphics.Name = "checkBoxDisableOverlayGraphics";
            this.checkBoxDisableOverlayGraphics.Size = new System.Drawing.Size(98, 21);
            this.checkBoxDisableOverlayGraphics.TabIndex = 7;
            this.checkBoxDisableOverlayGraphics.Text = "checkBox1";
			// 
            // labelCQFilenameStructure
			// 
            this.labelCQFilenameStructure.Location = new System.Drawing.Point(64, 51);
            this.labelCQFilenameStructure.Name = "labelCQFilenameStructure";
            this.labelCQFilenameStructure.Size = new System.Drawing.Size(136, 34);
            this.labelCQFilenameStructure.TabIndex = 6;
            this.labelCQFilenameStructure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxCQFilenameStructure
			// 
            this.comboBoxCQFilenameStructure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCQFilenameStructure.Location = new System.Drawing.Point(209, 53);
            this.comboBoxCQFilenameStructure.Name = "comboBoxCQFilenameStructure";
            this.comboBoxCQFilenameStructure.Size = new System.Drawing.Size(249, 24);
            this.comboBoxCQFilenameStructure.TabIndex = 5;
			// 
			// textBoxSaveCodeQualityPrefix
			// 
			this.textBoxSaveCodeQualityPrefix.Location = new System.Drawing.Point(282, 88);
			this.textBoxSaveCodeQualityPrefix.MaxLength = 32;
			this.textBoxSaveCodeQualityPrefix.Name = "textBoxSaveCodeQualityPrefix";
			this.textBoxSaveCodeQualityPrefix.Size = new System.Drawing.Size(176, 22);
			this.textBoxSaveCodeQualityPrefix.TabIndex = 4;
			this.textBoxSaveCodeQualityPrefix.TextChanged += new System.EventHandler(this.textBoxSaveCodeQualityPrefix_TextChanged);
			// 
			// checkBoxSaveCodeQualityPrefix
			// 
			this.checkBoxSaveCodeQualityPrefix.AutoSize = true;
			this.checkBoxSaveCodeQualityPrefix.Location = new System.Drawing.Point(48, 88);
			this.checkBoxSaveCodeQualityPrefix.Name = "checkBoxSaveCodeQualityPrefix";
			this.checkBoxSaveCodeQualityPrefix.Size = new System.Drawing.Size(98, 21);
			this.checkBoxSaveCodeQualityPrefix.TabIndex = 3;
			this.checkBoxSaveCodeQualityPrefix.Text = "checkBox1";
			// 
			// buttonSelectCodeQualityPath
			// 
			this.buttonSelectCodeQualityPath.Location = new System.Drawing.Point(383, 24);
			this.buttonSelectCodeQualityPath.Name = "buttonSelectCodeQualityPath";
			this.buttonSelectCodeQualityPath.Size = new System.Drawing.Size(75, 23);
			this.buttonSelectCodeQualityPath.TabIndex = 2;
			this.buttonSelectCodeQualityPath.Text = "button1";
			this.buttonSelectCodeQualityPath.Click += new System.EventHandler(this.buttonSelectCodeQualityPath_Click);
			// 
			// textBoxSaveCodeQualityPath
			// 
			this.textBoxSaveCodeQualityPath.Location = new System.Drawing.Point(209, 24);
			this.textBoxSaveCodeQualityPath.Name = "textBoxSaveCodeQualityPath";
			this.textBoxSaveCodeQualityPath.Size = new System.Drawing.Size(168, 22);
			this.textBoxSaveCodeQualityPath.TabIndex = 1;
			this.textBoxSaveCodeQualityPath.Leave += new System.EventHandler(this.textBoxSaveCodeQualityPath_Leave);
			this.textBoxSaveCodeQualityPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSaveCodeQualityPath_KeyDown);
			// 
			// checkBoxSaveCodeQuality
			// 
			this.checkBoxSaveCodeQuality.AutoSize = true;
			this.checkBoxSaveCodeQuality.Location = new System.Drawing.Point(24, 24);
			this.checkBoxSaveCodeQuality.Name = "checkBoxSaveCodeQuality";
			this.checkBoxSaveCodeQuality.Size = new System.Drawing.Size(81, 21);
			this.checkBoxSaveCodeQuality.TabIndex = 0;
			this.checkBoxSaveCodeQuality.Text = "Save in:";
			// 
			// panelBufferedImages
			// 
			this.panelBufferedImages.Controls.Add(this.groupBoxBufferedImages);
			this.panelBufferedImages.Location = new System.Drawing.Point(0, 232);
			this.panelBufferedImages.Name = "panelBufferedImages";
			this.panelBufferedImages.Size = new System.Drawing.Size(464, 104);
			this.panelBufferedImages.TabIndex = 1;
			// 
			// groupBoxBufferedImages
			// 
			this.groupBoxBufferedImages.Controls.Add(this.textBoxSaveBufferedImagesPrefix);
			this.groupBoxBufferedImages.Controls.Add(this.checkBoxSaveBufferedImagesPrefix);
			this.groupBoxBufferedImages.Controls.Add(this.buttonSelectBufferedImagesPath);
			this.groupBoxBufferedImages.Controls.Add(this.textBoxSaveBufferedImagesPath);
			this.groupBoxBufferedImages.Controls.Add(this.labelSaveBufferedImages);
			this.groupBoxBufferedImages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxBufferedImages.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxBufferedImages.Location = new System.Drawing.Point(0, 0);
			this.groupBoxBufferedImages.Name = "groupBoxBufferedImages";
			this.groupBoxBufferedImages.Size = new System.Drawing.Size(464, 104);
			this.groupBoxBufferedImages.TabIndex = 0;
			this.groupBoxBufferedImages.TabStop = false;
			// 
			// textBoxSaveBufferedImagesPrefix
			// 
			this.textBoxSaveBufferedImagesPrefix.Location = new System.Drawing.Point(290, 64);
			this.textBoxSaveBufferedImagesPrefix.MaxLength = 32;
			this.textBoxSaveBufferedImagesPrefix.Name = "textBoxSaveBufferedImagesPrefix";
			this.textBoxSaveBufferedImagesPrefix.Size = new System.Drawing.Size(168, 22);
			this.textBoxSaveBufferedImagesPrefix.TabIndex = 4;
			this.textBoxSaveBufferedImagesPrefix.TextChanged += new System.EventHandler(this.textBoxSaveBufferedImagesPrefix_TextChanged);
			// 
			// checkBoxSaveBufferedImagesPrefix
			// 
			this.checkBoxSaveBufferedImagesPrefix.AutoSize = true;
			this.checkBoxSaveBufferedImagesPrefix.Location = new System.Drawing.Point(48, 64);
			this.checkBoxSaveBufferedImagesPrefix.Name = "checkBoxSaveBufferedImagesPrefix";
			this.checkBoxSaveBufferedImagesPrefix.Size = new System.Drawing.Size(98, 21);
			this.checkBoxSaveBufferedImagesPrefix.TabIndex = 3;
			this.checkBoxSaveBufferedImagesPrefix.Text = "checkBox1";
			// 
			// buttonSelectBufferedImagesPath
			// 
			this.buttonSelectBufferedImagesPath.Location = new System.Drawing.Point(383, 24);
			this.buttonSelectBufferedImagesPath.Name = "buttonSelectBufferedImagesPath";
			this.buttonSelectBufferedImagesPath.Size = new System.Drawing.Size(75, 23);
			this.buttonSelectBufferedImagesPath.TabIndex = 2;
			this.buttonSelectBufferedImagesPath.Text = "button1";
			this.buttonSelectBufferedImagesPath.Click += new System.EventHandler(this.buttonSelectBufferedImagesPath_Click);
			// 
			// textBoxSaveBufferedImagesPath
			// 
			this.textBoxSaveBufferedImagesPath.Location = new System.Drawing.Point(209, 24);
			this.textBoxSaveBufferedImagesPath.Name = "textBoxSaveBufferedImagesPath";
			this.textBoxSaveBufferedImagesPath.Size = new System.Drawing.Size(168, 22);
			this.textBoxSaveBufferedImagesPath.TabIndex = 1;
			this.textBoxSaveBufferedImagesPath.Leave += new System.EventHandler(this.textBoxSaveBufferedImagesPath_Leave);
			this.textBoxSaveBufferedImagesPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSaveBufferedImagesPath_KeyDown);
			// 
			// labelSaveBufferedImages
			// 
			this.labelSaveBufferedImages.AutoSize = true;
			this.labelSaveBufferedImages.Location = new System.Drawing.Point(40, 24);
			this.labelSaveBufferedImages.Name = "labelSaveBufferedImages";
			this.labelSaveBufferedImages.Size = new System.Drawing.Size(25, 17);
			this.labelSaveBufferedImages.TabIndex = 5;
			this.labelSaveBufferedImages.Text = "Sa";
			this.labelSaveBufferedImages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ResultsLoggingDialog
			// 
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "ResultsLoggingDialog";
			this.Size = new System.Drawing.Size(464, 528);
			this.VisibleChanged += new System.EventHandler(this.StartupMessageDialog_VisibleChanged);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.panelFailedImages.ResumeLayout(false);
			this.groupBoxFailedImages.ResumeLayout(false);
			this.groupBoxFailedImages.PerformLayout();
			this.panelDecodedImages.ResumeLayout(false);
			this.groupBoxDecodedImages.ResumeLayout(false);
			this.groupBoxDecodedImages.PerformLayout();
			this.panelCodeQuality.ResumeLayout(false);
			this.groupBoxCodeQuality.ResumeLayout(false);
			this.groupBoxCodeQuality.PerformLayout();
			this.panelBufferedImages.ResumeLayout(false);
			this.groupBoxBufferedImages.ResumeLayout(false);
			this.groupBoxBufferedImages.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Must run only after mManager and its SetupContainer are set, which the Manager setter
		/// checks. It looks up the two parameters, arranges the panels and subscribes the three
		/// result handlers.
		/// </summary>
		public void Init()
		{
			// The indexer result is cast to DisplayParameter. A missing entry gives null, which
			// the checks below handle.
			enabledLicensesParameter = (DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[enabledLicensesPathId];

			Regex licRegExp = new Regex("HHMQA|HHVerification");
            
			// The code-quality panel is shown whatever the licenses parameter holds, both here and
			// in its ValueChanged handler.
			panelCodeQuality.Visible = true;

			if (enabledLicensesParameter != null)
			{
				enabledLicensesParameter.ValueChanged += new ParameterValueChangedHandler(enabledLicensesParameter_ValueChanged);
			}

			deviceIdParameter = (DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[deviceIdPathId];

			// The designer stacks the panels at tops 24, 128, 232 and 336. With the device ID
			// "14", the failed and buffered panels stay visible and the code-quality panel sits
			// below them at 336. Otherwise both are hidden and the code-quality panel moves up to
			// 128, the failed panel's slot, which closes the gap.
			if ((deviceIdParameter != null) && (deviceIdParameter.Value.Equals("14")))
			{
				this.panelBufferedImages.Visible = true;
				this.panelFailedImages.Visible = true;
				this.panelCodeQuality.Top = 336;
			}
			else
			{
				this.panelBufferedImages.Visible = false;
				this.panelFailedImages.Visible = false;
				this.panelCodeQuality.Top = 128;
			}
			// Each call adds one more subscription to each event. Pair every Init with one UnInit,
			// or a handler would run, and write its files, once per subscription.
			mManager.CodeReadArrived += new CodeHandler(mManager_CodeReadArrived);
			mManager.SnapshotArrived += new SnapShotHandler(mManager_SnapshotArrived);
			mManager.BufferedImageArrived += new BufferedImageHandler(mManager_BufferedImageArrived);
			// Marks that handlers are attached, which UnInit tests.
			initialized = true;
		}

		/// <summary>
		/// Removes the three result handlers from the current manager. New delegate instances still
		/// remove the earlier ones, because delegates compare equal by target and method.
		/// </summary>
		public void UnInit()
		{
			if (initialized)
			{
				mManager.CodeReadArrived -= new CodeHandler(mManager_CodeReadArrived);
				mManager.SnapshotArrived -= new SnapShotHandler(mManager_SnapshotArrived);
				mManager.BufferedImageArrived -= new BufferedImageHandler(mManager_BufferedImageArrived);
			}
		}


		/// <summary>
		/// Lets callers that only know the base pane type persist this pane's settings.
		/// </summary>
		public override void SaveFormState()
		{
			SaveFormState2();
		}

		/// <summary>
		/// Reads the controls into a new ResultsLogFormState, or writes one back. Setting a prefix
		/// Text raises TextChanged, so ValidatePrefixTextbox strips forbidden filename characters
		/// from stored prefixes on load. Folder texts are not checked here; they are only checked
		/// on Leave, on Enter, and when a handler writes.
		/// </summary>
		private ResultsLogFormState FormState
		{
			get
			{
				ResultsLogFormState formState = new ResultsLogFormState();

				formState.cbSaveDecodedImages = this.checkBoxSaveDecodedImages.Checked;
				formState.cbSaveFailedImages = this.checkBoxSaveFailedImages.Checked;
				formState.cbSaveCodeQuality = this.checkBoxSaveCodeQuality.Checked;

				formState.tbSaveDecodedImagesPath = this.textBoxSaveDecodedImagesPath.Text;
				formState.tbSaveFailedImagesPath = this.textBoxSaveFailedImagesPath.Text;
				formState.tbSaveBufferedImagesPath = this.textBoxSaveBufferedImagesPath.Text;
				formState.tbSaveCodeQualityPath = this.textBoxSaveCodeQualityPath.Text;

				formState.cbSaveDecodedImagesPrefix = this.checkBoxSaveDecodedImagesPrefix.Checked;
				formState.cbSaveFailedImagesPrefix = this.checkBoxSaveFailedImagesPrefix.Checked;
				formState.cbSaveBufferedImagesPrefix = this.checkBoxSaveBufferedImagesPrefix.Checked;
				formState.cbSaveCodeQualityPrefix = this.checkBoxSaveCodeQualityPrefix.Checked;
				formState.tbSaveDecodedImagesPrefix = this.textBoxSaveDecodedImagesPrefix.Text;
				formState.tbSaveFailedImagesPrefix = this.textBoxSaveFailedImagesPrefix.Text;
				formState.tbSaveBufferedImagesPrefix = this.textBoxSaveBufferedImagesPrefix.Text;
				formState.tbSaveCodeQualityPrefix = this.textBoxSaveCodeQualityPrefix.Text;

                // This can be -1 if nothing is selected, and it is stored as it is.
                formState.cbCQFilenameStructure = this.comboBoxCQFilenameStructure.SelectedIndex;
                formState.cbCQDisableOverlayGraphics = this.checkBoxDisableOverlayGraphics.Checked;

				return formState;
			}
			
			set
			{
				ResultsLogFormState formState = value;

				this.checkBoxSaveDecodedImages.Checked = formState.cbSaveDecodedImages;
				this.checkBoxSaveFailedImages.Checked = formState.cbSaveFailedImages;
				this.checkBoxSaveCodeQuality.Checked = formState.cbSaveCodeQuality;

				this.textBoxSaveDecodedImagesPath.Text = formState.tbSaveDecodedImagesPath;
				this.textBoxSaveFailedImagesPath.Text = formState.tbSaveFailedImagesPath;
				this.textBoxSaveBufferedImagesPath.Text = formState.tbSaveBufferedImagesPath;
				this.textBoxSaveCodeQualityPath.Text = formState.tbSaveCodeQualityPath;

				this.checkBoxSaveDecodedImagesPrefix.Checked = formState.cbSaveDecodedImagesPrefix;
				this.checkBoxSaveFailedImagesPrefix.Checked = formState.cbSaveFailedImagesPrefix;
				this.checkBoxSaveBufferedImagesPrefix.Checked = formState.cbSaveBufferedImagesPrefix;
				this.checkBoxSaveCodeQualityPrefix.Checked = formState.cbSaveCodeQualityPrefix;
				this.textBoxSaveDecodedImagesPrefix.Text = formState.tbSaveDecodedImagesPrefix;
				this.textBoxSaveFailedImagesPrefix.Text = formState.tbSaveFailedImagesPrefix;
				this.textBoxSaveBufferedImagesPrefix.Text = formState.tbSaveBufferedImagesPrefix;
				this.textBoxSaveCodeQualityPrefix.Text = formState.tbSaveCodeQualityPrefix;

                // SelectedIndex accepts only -1 or an existing item index, here 0 to 2. Other
                // values throw ArgumentOutOfRangeException, so the combo must be filled before any
                // state is applied.
                this.comboBoxCQFilenameStructure.SelectedIndex = formState.cbCQFilenameStructure;
                this.checkBoxDisableOverlayGraphics.Checked = formState.cbCQDisableOverlayGraphics;
			}
		}

		/// <summary>
		/// Writes the current FormState to filePath as XML. Every exception, from folder creation,
		/// from opening the file or from serialization, is logged at InfoLevel2 and swallowed, so a
		/// failed save never reaches the caller. If writing fails after the file is opened, the
		/// file keeps only what was written, and the next load falls back to defaults through its
		/// inner catch.
		/// </summary>
		public void SaveFormState2()
		{
			DataContractSerializer serializer = new DataContractSerializer(typeof(ResultsLogFormState));

			FileStream fileStream = null;
			try
			{
				// The settings folder may not exist on first use, and FileStream does not create
				// missing folders.
				if (!Directory.Exists(filePathWoName))
				{
					Directory.CreateDirectory(filePathWoName);
				}

				// FileMode.Create makes a new file or truncates an existing one, so each save
				// replaces the whole previous state.
				fileStream = new FileStream(filePath, FileMode.Create);
				serializer.WriteObject(fileStream, FormState);
			}

			catch (SerializationException ex)
			{
				// Swallow
				Debug.print(this, DebugLevel.InfoLevel2, ex);
			}

			catch (Exception ex)
			{
				// Swallow
				Debug.print(this, DebugLevel.InfoLevel2, ex);
			}
			finally
			{
				// Runs on success and after a swallowed exception, so the file handle is never
				// left open.
				if (fileStream != null) fileStream.Close();
			}

		}


		/// <summary>
		/// Always ends by applying some state. If no file exists, the defaults are applied at once.
		/// If reading or parsing fails, the inner catch uses fresh defaults. If opening fails, the
		/// outer catch logs it and the defaults created at the start remain.
		/// </summary>
		public void LoadStoredFormState()
		{
			DataContractSerializer serializer = new DataContractSerializer(typeof(ResultsLogFormState));
			FileStream fileStream = null;
			ResultsLogFormState formState = new ResultsLogFormState();

			try
			{

				// The File.Exists check keeps the common first-run case free of exceptions.
				// FileMode.Open would throw if the file were missing.
				if (File.Exists(filePath))
				{
					fileStream = new FileStream(filePath, FileMode.Open);
				}
				else
				{
					// The early return still passes through the finally block. There the stream is
					// null, so nothing is closed.
					this.FormState = formState;
					return;
				}

				try
				{
					// A file that is truncated, from another layout, or not XML makes ReadObject
					// throw. The catch below then uses defaults instead of leaving the old or
					// half-built state.
					formState = (ResultsLogFormState) serializer.ReadObject(fileStream);
				}
				catch (Exception)
				{
					formState = new ResultsLogFormState();
				}
			}

			
			catch (Exception ex)
			{
				// Failures outside the inner try, mainly opening an existing file that is locked
				// or not accessible, are logged here. The default formState is then applied below.
				Debug.print(this, DebugLevel.InfoLevel2, ex);
			}

			finally
			{
				if (fileStream != null) fileStream.Close();
			}

			// This assignment sits outside the try, so any exception from the FormState setter
			// reaches the caller, which during construction is the constructor.
			if (formState != null) this.FormState = formState;
		}


		[ReadOnly(true), Browsable(false), Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Cut()
		{
			// Nothing is done while the pane is hidden, so a shared Cut command only affects the
			// visible pane. Each text box is checked on its own; only one control can hold focus,
			// so at most one box acts. An empty selection is left alone.
			if (!Visible) return;

			// The combo box is not listed, because it is a drop-down list with no editable text.
			if (this.textBoxSaveDecodedImagesPath.Focused)
			{
				if (this.textBoxSaveDecodedImagesPath.SelectionLength > 0)
				{
					this.textBoxSaveDecodedImagesPath.Cut();
				}
			}


			if (this.textBoxSaveDecodedImagesPrefix.Focused)
			{
				if (this.textBoxSaveDecodedImagesPrefix.SelectionLength > 0)
				{
					this.textBoxSaveDecodedImagesPrefix.Cut();
				}
			}

			if (this.textBoxSaveFailedImagesPath.Focused)
			{
				if (this.textBoxSaveFailedImagesPath.SelectionLength > 0)
				{
					this.textBoxSaveFailedImagesPath.Cut();
				}
			}


			if (this.textBoxSaveFailedImagesPrefix.Focused)
			{
				if (this.textBoxSaveFailedImagesPrefix.SelectionLength > 0)
				{
					this.textBoxSaveFailedImagesPrefix.Cut();
				}
			}

			if (this.textBoxSaveBufferedImagesPath.Focused)
			{
				if (this.textBoxSaveBufferedImagesPath.SelectionLength > 0)
				{
					this.textBoxSaveBufferedImagesPath.Cut();
				}
			}


			if (this.textBoxSaveBufferedImagesPrefix.Focused)
			{
				if (this.textBoxSaveBufferedImagesPrefix.SelectionLength > 0)
				{
					this.textBoxSaveBufferedImagesPrefix.Cut();
				}
			}
			if (this.textBoxSaveCodeQualityPath.Focused)
			{
				if (this.textBoxSaveCodeQualityPath.SelectionLength > 0)
				{
					this.textBoxSaveCodeQualityPath.Cut();
				}
			}


			if (this.textBoxSaveCodeQualityPrefix.Focused)
			{
				if (this.textBoxSaveCodeQualityPrefix.SelectionLength > 0)
				{
					this.textBoxSaveCodeQualityPrefix.Cut();
				}
			}
		}

		[ReadOnly(true), Browsable(false), Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Copy()
		{
			// Follows the same rules as Cut: the pane must be visible, the box must have focus,
			// and its selection must not be empty. Nothing is removed from the boxes.
			if (!Visible) return;

			if (this.textBoxSaveDecodedImagesPath.Focused)
			{
				if (this.textBoxSaveDecodedImagesPath.SelectionLength > 0)
				{
					this.textBoxSaveDecodedImagesPath.Copy();
				}
			}

			if (this.textBoxSaveDecodedImagesPrefix.Focused)
			{
				if (this.textBoxSaveDecodedImagesPrefix.SelectionLength > 0)
				{
					this.textBoxSaveDecodedImagesPrefix.Copy();
				}
			}

			if (this.textBoxSaveFailedImagesPath.Focused)
			{
				if (this.textBoxSaveFailedImagesPath.SelectionLength > 0)
				{
					this.textBoxSaveFailedImagesPath.Copy();
				}
			}

			if (this.textBoxSaveFailedImagesPrefix.Focused)
			{
				if (this.textBoxSaveFailedImagesPrefix.SelectionLength > 0)
				{
					this.textBoxSaveFailedImagesPrefix.Copy();
				}
			}

			if (this.textBoxSaveBufferedImagesPath.Focused)
			{
				if (this.textBoxSaveBufferedImagesPath.SelectionLength > 0)
				{
					this.textBoxSaveBufferedImagesPath.Copy();
				}
			}

			if (this.textBoxSaveBufferedImagesPrefix.Focused)
			{
				if (this.textBoxSaveBufferedImagesPrefix.SelectionLength > 0)
				{
					this.textBoxSaveBufferedImagesPrefix.Copy();
				}
			}
			if (this.textBoxSaveCodeQualityPath.Focused)
			{
				if (this.textBoxSaveCodeQualityPath.SelectionLength > 0)
				{
					this.textBoxSaveCodeQualityPath.Copy();
				}
			}

			if (this.textBoxSaveCodeQualityPrefix.Focused)
			{
				if (this.textBoxSaveCodeQualityPrefix.SelectionLength > 0)
				{
					this.textBoxSaveCodeQualityPrefix.Copy();
				}
			}
		}

		[ReadOnly(true), Browsable(false), Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Paste()
		{
			// Pastes only when the clipboard has text, so images or files on the clipboard are
			// ignored. Unlike Cut and Copy, no selection is needed, because Paste inserts at the
			// caret or replaces the selection.
			if (!Visible) return;

			if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
			{
				if (this.textBoxSaveDecodedImagesPath.Focused)
				{
					this.textBoxSaveDecodedImagesPath.Paste();
				}

				// A pasted prefix still goes through TextChanged, so forbidden filename characters
				// are stripped at once. Pasted folder paths are checked only on Leave or Enter.
				if (this.textBoxSaveDecodedImagesPrefix.Focused)
				{
					this.textBoxSaveDecodedImagesPrefix.Paste();
				}

				if (this.textBoxSaveFailedImagesPath.Focused)
				{
					this.textBoxSaveFailedImagesPath.Paste();
				}

				if (this.textBoxSaveFailedImagesPrefix.Focused)
				{
					this.textBoxSaveFailedImagesPrefix.Paste();
				}

				if (this.textBoxSaveBufferedImagesPath.Focused)
				{
					this.textBoxSaveBufferedImagesPath.Paste();
				}

				if (this.textBoxSaveBufferedImagesPrefix.Focused)
				{
					this.textBoxSaveBufferedImagesPrefix.Paste();
				}
				if (this.textBoxSaveCodeQualityPath.Focused)
				{
					this.textBoxSaveCodeQualityPath.Paste();
				}

				if (this.textBoxSaveCodeQualityPrefix.Focused)
				{
					this.textBoxSaveCodeQualityPrefix.Paste();
				}
			}
		}


		private void panelBack_Layout(object sender, LayoutEventArgs e)
		{
		}


		/// <summary>
		/// A non-null value replaces mManager, and Init runs only if that manager already has a
		/// SetupContainer. A null value runs UnInit on the current manager and leaves mManager
		/// referencing it.
		/// </summary>
		public override ManagerBase Manager
		{
			get
			{
				return mManager;
			}

			set
			{
				if (value != null)
				{
					mManager = value;
					// Init reads MainSetup through SetupContainer, so running it without one would
					// fail on the parameter lookups.
					if (mManager.SetupContainer != null)
					{
						Init();
					}
				}
				/*
				 * If manager is set to null, UnInit the dialog.
				 */
				else
				{
					if (mManager != null)
					{
						UnInit();
					}
				}
			}
		}

		private void StartupMessageDialog_VisibleChanged(object sender, EventArgs e)
		{
			bool visible = this.Visible;
		}

		/// <summary>
		/// The manager used by Init and UnInit for parameter lookups and event subscription.
		/// </summary>
		private ManagerBase mManager;

		/// <summary>
		/// Handles a snapshot from the manager and judges it by the last code read. It can save the
		/// image to the decoded or failed folder and rewrite the last code-quality report with this
		/// image. All of this happens under writerSyncObj, so the state CodeReadArrived sets is
		/// read in one consistent piece.
		/// </summary>
		private void mManager_SnapshotArrived(object sender, SnapShotEventArgs e)
		{
			// CodeReadArrived takes the same lock, so mLastCode and mLastFileName cannot change
			// while this snapshot is being sorted and written.
			lock (writerSyncObj)
			{
				// Save the original image.
				if (e.Snapshot != null)
				{
					if (e.Snapshot.SnapshotImage != null)
					{
						// A decoded image is saved only if the last read has a success status and
						// the folder exists. An empty or deleted folder path skips saving without
						// raising an error.
						if (this.checkBoxSaveDecodedImages.Checked)
						{
							// A missing folder skips only this image.
							if ((mLastCode != null) && (mLastCode.GeneralStatus == DataManResultAvailability.success) && Directory.Exists(this.textBoxSaveDecodedImagesPath.Text))
							{
								try
								{
									Image img = e.Snapshot.SnapshotImage;

									// Create the directory part of the file name.
									string path = this.textBoxSaveDecodedImagesPath.Text;
									// Names follow folder, separator, optional prefix, then a
									// local timestamp down to milliseconds. With prefix "lineA_"
									// this gives lineA_ plus the timestamp plus the extension, so
									// two snapshots in the same millisecond would share a name.
									path += Path.DirectorySeparatorChar;
									if (this.checkBoxSaveDecodedImagesPrefix.Checked)
									{
										path += this.textBoxSaveDecodedImagesPrefix.Text;
									}
									path += DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-fff");
									// The extension follows the image's original encoding,
									// compared by format GUID: JPEG gives .jpg, BMP gives .bmp,
									// and any other format gives .img.
									if (img.RawFormat.Guid == ImageFormat.Jpeg.Guid)
									{
										path += ".jpg";
									}
									else if (img.RawFormat.Guid == ImageFormat.Bmp.Guid)
									{
										path += ".bmp";
									}

									else
									{
										path += ".img";
									}

									// Any failure here, such as a full disk or an unwritable
									// folder, is logged as a warning. The failed-image and report
									// steps below still run.
									img.Save(path);
								}

								catch (Exception ex)
								{
									Debug.print(this, DebugLevel.Warning, ex);
								}
							}
						}

						// Same naming and extension rules as the decoded branch, but using the
						// failed folder and prefix and requiring a failure status. One read cannot
						// have both statuses, so a snapshot goes to at most one of the two
						// folders.
						if (this.checkBoxSaveFailedImages.Checked)
						{
							if ((mLastCode != null) && (mLastCode.GeneralStatus == DataManResultAvailability.failure) && Directory.Exists(this.textBoxSaveFailedImagesPath.Text))
							{
								try
								{
									Image img = e.Snapshot.SnapshotImage;

									// Create the directory part of the file name.
									string path = this.textBoxSaveFailedImagesPath.Text;
									path += Path.DirectorySeparatorChar;
									if (this.checkBoxSaveFailedImagesPrefix.Checked)
									{
										path += this.textBoxSaveFailedImagesPrefix.Text;
									}
									path += DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-fff");
									if (img.RawFormat.Guid == ImageFormat.Jpeg.Guid)
									{
										path += ".jpg";
									}
									else if (img.RawFormat.Guid == ImageFormat.Bmp.Guid)
									{
										path += ".bmp";
									}

									else
									{
										path += ".img";
									}

									img.Save(path);
								}

								catch (Exception ex)
								{
									Debug.print(this, DebugLevel.Warning, ex);
								}
							}
						}
					}
					// The report step needs an image and a last read that carries quality or
					// validation data. It works on its own, apart from the decoded and failed
					// saves above.
					if ((e.Snapshot.SnapshotImage != null) && (mLastCode != null))
					{
						if ((mLastCode.CodeQualityStatus != DataManResultAvailability.notPresent) || (mLastCode.ValidationStatus != DataManResultAvailability.notPresent))
						{
							if (this.checkBoxSaveCodeQuality.Checked)
							{


								StreamWriter sw = null;
								// The last read is copied into a local for the whole report. The
								// lock already keeps it stable, and the local keeps the many field
								// reads below short.
								DataManReadResult lastCode = mLastCode;

								try
								{
									// Create the directory part of the file name.
									string path = this.textBoxSaveCodeQualityPath.Text;
									// Returning here leaves the handler early. The lock is
									// released and the finally below closes nothing, because no
									// writer exists yet.
									if (!Directory.Exists(path)) return;
									// This is the path without extension that CodeReadArrived
									// chose for the same read. It relies on the code-read event
									// coming before its snapshot, so this write replaces that
									// read's report and not an older one.
									string fileName = mLastFileName;

									// we can not draw to the given image so need to copy it
									Bitmap imgWithSvg = new Bitmap(e.Snapshot.SnapshotImage);
                                    // When overlays are enabled and the snapshot has SVG data,
                                    // every top-level group, and through recursion every subgroup,
                                    // is drawn onto the copy before saving.
                                    if (!this.checkBoxDisableOverlayGraphics.Checked)
                                    {
                                        // Get the image svg and draw it on the image
                                        Cognex.GalnoRia.DataMan.DataObjects.SvgData svgData = e.Snapshot.SvgData;
                                        if (svgData != null)
                                        {
                                            // We have svg data so draw it
                                            Graphics gSvg = Graphics.FromImage(imgWithSvg);
                                            foreach (Cognex.GalnoRia.DataMan.DataObjects.SvgGroup grp in svgData.Groups)
                                            {
                                                PaintGroups(grp, gSvg, svgData, imgWithSvg);
                                            }
                                            // The Graphics object is disposed before the bitmap is
                                            // saved, so all drawing is finished by then.
                                            gSvg.Dispose();
                                        }
                                    }
                                    const string fileTypeString = ".img";


									// No encoder is passed, so the format comes from the bitmap
									// itself, yet the name always ends in .img, whatever the
									// snapshot's original encoding.
									imgWithSvg.Save(fileName + fileTypeString);
									imgWithSvg.Dispose();

									string imgPath = fileName + fileTypeString;

									// Opening with append set to false replaces the HTML that
									// CodeReadArrived wrote under the same name. This version adds
									// the doctype and the image, and takes its timestamp from the
									// read rather than from the clock.
									sw = new StreamWriter(fileName + ".html", false, Encoding.UTF8);
									sw.WriteLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\"\r\n \"http://www.w3.org/TR/html4/loose.dtd\">");
									sw.WriteLine("<html>");
									sw.WriteLine("  <head>");
									sw.WriteLine("    <title>" + UIResources.GetString("htmlTitle") + "</title>");
									sw.WriteLine("  </head>");
									sw.WriteLine("  <body bgcolor=\"#eeeeff\" text=\"000000\">");
									sw.WriteLine("    <h2 align=\"center\">" + UIResources.GetString("htmlTitle") + "</h2>");
									sw.WriteLine("    <br><br>");
									// This escaping leaves '&' as is, and it turns spaces into
									// &nbsp; so runs of spaces in the decoded data survive in the
									// HTML. The other fields go through HtmlText instead.
									string s = lastCode.CodeString;
									s = s.Replace("<", "&lt;");
									s = s.Replace(">", "&gt;");
									s = s.Replace("\"", "&quot;");
									s = s.Replace(" ", "&nbsp;");
									sw.WriteLine("    <p align=\"center\">" + UIResources.GetString("lblData") + " " + s + "<br>" +
										UIResources.GetString("lblTimeStamp") + " " + lastCode.TimeStamp.ToString() + "<br>" +
										UIResources.GetString("htmlSymbology") + " " +
										HtmlText(lastCode.Symbology) + "</p>");
									// Only the file name is used, so the page finds its image only
									// while both files stay in the same folder.
									sw.WriteLine("    <p align=\"center\"><img src=\"" + Path.GetFileName(imgPath) + "\" alt=\"image\"></p>");
									sw.WriteLine("    <p align=\"center\"><u>" + UIResources.GetString("htmlQualityMetrics") + "</u></p>");

									// The quality block comes from the first non-null source in a
									// fixed order: contract-compliant verification, mark quality
									// assessment, process control metrics, calibrate system, then
									// custom. When all are null, cqData stays null and the metrics
									// table is skipped.
									CodeQualityMainData cqData = lastCode.CodeQualityContractCompliantVerification;
									if (lastCode.CodeQualityContractCompliantVerification != null)
									{
										cqData = lastCode.CodeQualityContractCompliantVerification;
									}
									else if (lastCode.CodeQualityMarkQualityAssessment != null)
									{
										cqData = lastCode.CodeQualityMarkQualityAssessment;
									}
									else if (lastCode.CodeQualityProcessControlMetrics != null)
									{
										cqData = lastCode.CodeQualityProcessControlMetrics;
									}
									else if (lastCode.CodeQualityCalibrateSystem != null)
									{
										cqData = lastCode.CodeQualityCalibrateSystem;
									}
									else if (lastCode.CodeQualityCustom != null)
									{
										cqData = lastCode.CodeQualityCustom;
									}

									sw.WriteLine("    <p align=\"center\">");
									if (cqData != null)
									{
										if (cqData.Mode != null)
										{
											sw.WriteLine(HtmlText(cqData.Mode));
										}
									}
									if (cqData != null)
									{
										if (cqData.Method != null)
											sw.WriteLine("  " + HtmlText(cqData.Method));
									}
									// The quality verdict line appears only for valid or invalid
									// status. Any other status adds no verdict text.
									if (lastCode.CodeQualityStatus == DataManResultAvailability.valid)
									{
										sw.WriteLine("  " + UIResources.GetString("Valid") + "<br><br>");
									}
									else if (lastCode.CodeQualityStatus == DataManResultAvailability.invalid)
									{
										sw.WriteLine("  " + UIResources.GetString("Invalid") + "<br><br></p>");
									}

									// The grade paragraph is written only for a non-null,
									// non-empty grade string.
									if ((cqData != null) && (cqData.AimDpmGrade != null) && (!cqData.AimDpmGrade.Equals("")))
									{
										sw.WriteLine("    <br><p align=\"center\">" + cqData.AimDpmGrade + "<br><br></p>");
									}

									if (cqData != null)
									{
										sw.WriteLine("    <center>");
										sw.WriteLine("      <table border=\"1\">");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlQualityParameter") + "</th>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlGrade") + "</th>");
										sw.WriteLine("        </tr>");

										// The table layout depends on the trimmed Method string. A
										// Method ending in "15415" gets its own row set, the two
										// AS9132 values get theirs, and anything else, including a
										// null Method, gets the general set. Rows with an empty
										// middle cell hold a grade only.
										if ((cqData.Method ?? "").Trim().EndsWith("15415"))
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblSymbolGrade") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.SymbolGrade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lbl15415M") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.Modulation + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblfpd") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.Fpd + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblRd") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.Rd + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lbl15415SC") + "</td>");
											sw.WriteLine("          <td>" + cqData.SymbolContrast.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.SymbolContrast.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblAxialNonUnifomity") + "</td>");
											sw.WriteLine("          <td>" + cqData.AxialNonUniformity.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.AxialNonUniformity.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblUnusedErrorCorrection") + "</td>");
											sw.WriteLine("          <td>" + cqData.UnusedErrorCorrection.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.UnusedErrorCorrection.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblGridNonUniformity") + "</td>");
											sw.WriteLine("          <td>" + cqData.GridNonUniformity.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.GridNonUniformity.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("ve_extrfg") + "</td>");
											sw.WriteLine("          <td>" + cqData.ExtremeReflectance + "</td>");
											sw.WriteLine("        </tr>");
										}
										else if ((cqData.Method ?? "").Trim().Equals("AS9132-LaserEtch"))
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblLEDA") + "</td>");
											sw.WriteLine("          <td>" + cqData.AngleOfDistortion.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.AngleOfDistortion.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblLECC") + "</td>");
											sw.WriteLine("          <td>" + cqData.SymbolContrast.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.SymbolContrast.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblLECFH") + "</td>");
											sw.WriteLine("          <td>" + cqData.CellFillX.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.CellFillX.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblLECFV") + "</td>");
											sw.WriteLine("          <td>" + cqData.CellFillY.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.CellFillY.Grade + "</td>");
											sw.WriteLine("        </tr>");
										}
										else if ((cqData.Method ?? "").Trim().Equals("AS9132-Dotpeen"))
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblDPDA") + "</td>");
											sw.WriteLine("          <td>" + cqData.AngleOfDistortion.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.AngleOfDistortion.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblDPSOF") + "</td>");
											sw.WriteLine("          <td>" + cqData.SizeOvalityFailed.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.SizeOvalityFailed.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblDPPF") + "</td>");
											sw.WriteLine("          <td>" + cqData.PositionFailed.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.PositionFailed.Grade + "</td>");
											sw.WriteLine("        </tr>");
										}
										else
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblSymbolGrade") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.SymbolGrade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblModulation") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.Modulation + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblfpd") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.Fpd + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblRd") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.Rd + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblLMin") + "</td>");
											sw.WriteLine("          <td>" + cqData.LMin.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.LMin.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblSymbolContrast") + "</td>");
											sw.WriteLine("          <td>" + cqData.SymbolContrast.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.SymbolContrast.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblAxialNonUnifomity") + "</td>");
											sw.WriteLine("          <td>" + cqData.AxialNonUniformity.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.AxialNonUniformity.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblUnusedErrorCorrection") + "</td>");
											sw.WriteLine("          <td>" + cqData.UnusedErrorCorrection.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.UnusedErrorCorrection.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblGridNonUniformity") + "</td>");
											sw.WriteLine("          <td>" + cqData.GridNonUniformity.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.GridNonUniformity.Grade + "</td>");
											sw.WriteLine("        </tr>");
										}

										// Both print-growth rows are written only when all four
										// strings are non-null and non-empty. If one is missing,
										// both rows are left out, so they always appear as a pair.
										if ((cqData.PrintGrowthHorizontal.Value != null) &&
											(cqData.PrintGrowthHorizontal.Value != "") &&
											(cqData.PrintGrowthHorizontal.Units != null) &&
											(cqData.PrintGrowthHorizontal.Units != "") &&
											(cqData.PrintGrowthVertical.Value != null) &&
											(cqData.PrintGrowthVertical.Value != "") &&
											(cqData.PrintGrowthVertical.Units != null) &&
											(cqData.PrintGrowthVertical.Units != ""))
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblPrintGrowthHorizontal") + "</td>");
											sw.WriteLine("          <td>" + cqData.PrintGrowthHorizontal.Value + " " + cqData.PrintGrowthHorizontal.Units + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblPrintGrowthVertical") + "</td>");
											sw.WriteLine("          <td>" + cqData.PrintGrowthVertical.Value + " " + cqData.PrintGrowthVertical.Units + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("        </tr>");
										}
										sw.WriteLine("      </table>");
										sw.WriteLine("    </center>");
									}

									// The supplemental table always lists all six measures when
									// the object exists. It is independent of which main quality
									// source was chosen.
									CodeQualitySupplemental supplementalData = lastCode.CodeQualitySupplementals;
									if (supplementalData != null)
									{
										sw.WriteLine("    <p align=\"center\">" + UIResources.GetString("lblSupplementals") + "<br><br></p>");
										sw.WriteLine("    <center>");
										sw.WriteLine("      <table border=\"1\">");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlQualityParameter") + "</th>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlGrade") + "</th>");
										sw.WriteLine("        </tr>");

										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblBackgroundUniformity") + "</td>");
										sw.WriteLine("          <td>" + supplementalData.BackgroundUniformity.Value + "</td>");
										sw.WriteLine("          <td>" + supplementalData.BackgroundUniformity.Grade + "</td>");
										sw.WriteLine("        </tr>");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblSymbolSeparability") + "</td>");
										sw.WriteLine("          <td>" + supplementalData.SymbolSeparability.Value + "</td>");
										sw.WriteLine("          <td>" + supplementalData.SymbolSeparability.Grade + "</td>");
										sw.WriteLine("        </tr>");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblModuleSeparability") + "</td>");
										sw.WriteLine("          <td>" + supplementalData.ModuleSeparability.Value + "</td>");
										sw.WriteLine("          <td>" + supplementalData.ModuleSeparability.Grade + "</td>");
										sw.WriteLine("        </tr>");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblFinderPatternContinuous") + "</td>");
										sw.WriteLine("          <td>" + supplementalData.FinderPatternContinuous.Value + "</td>");
										sw.WriteLine("          <td>" + supplementalData.FinderPatternContinuous.Grade + "</td>");
										sw.WriteLine("        </tr>");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblFinderPatternDotMatrix") + "</td>");
										sw.WriteLine("          <td>" + supplementalData.FinderPatternDotMatrix.Value + "</td>");
										sw.WriteLine("          <td>" + supplementalData.FinderPatternDotMatrix.Grade + "</td>");
										sw.WriteLine("        </tr>");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblImageSharpness") + "</td>");
										sw.WriteLine("          <td>" + supplementalData.ImageSharpness.Value + "</td>");
										sw.WriteLine("          <td>" + supplementalData.ImageSharpness.Grade + "</td>");
										sw.WriteLine("        </tr>");
										sw.WriteLine("      </table>");
										sw.WriteLine("    </center>");
									}


									// A valid result gets a table that starts with one identifying
									// row. That row shows the concatenated UID if it is non-empty,
									// otherwise the ISO validation string, otherwise the match
									// pattern. If all three are empty, no such row is written.
									if (lastCode.ValidationStatus == DataManResultAvailability.valid)
									{
										sw.WriteLine("    <p align=\"center\"><u>" + UIResources.GetString("DataValidationPaneName") + "</u></p>");
										sw.WriteLine("    <p align=\"center\">");
										sw.WriteLine("  " + UIResources.GetString("Valid") + "<br><br></p>");
										sw.WriteLine("    <center>");
										sw.WriteLine("      <table border=\"1\">");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlValidationParameter") + "</th>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
										sw.WriteLine("        </tr>");

										if (!lastCode.ConcatenatedUID.Equals(""))
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblConcatenatedUII") + "</td>");
											sw.WriteLine("          <td>" + HtmlText(lastCode.ConcatenatedUID) + "</td>");
											sw.WriteLine("        </tr>");
										}

										else
										{
											if (!lastCode.ValidationISO.Equals(""))
											{
												sw.WriteLine("        <tr>");
												sw.WriteLine("          <td>" + UIResources.GetString("lblVaISO") + "</td>");
												sw.WriteLine("          <td>" + HtmlText(lastCode.ValidationISO) + "</td>");
												sw.WriteLine("        </tr>");
											}

											else
											{
												if (!lastCode.ValidationMatchPattern.Equals(""))
												{
													sw.WriteLine("        <tr>");
													sw.WriteLine("          <td>" + UIResources.GetString("lblVaMatchPattern") + "</td>");
													sw.WriteLine("          <td>" + HtmlText(lastCode.ValidationMatchPattern) + "</td>");
													sw.WriteLine("        </tr>");
												}
											}
										}

										// When the format header is empty, the row is still
										// written with a blank label, which keeps the table shape
										// the same.
										if (lastCode.FormatHeader.Equals(""))
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + HtmlText(lastCode.FormatHeader) + "</td>");
											sw.WriteLine("        </tr>");
										}

										else
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblFormatHeader") + "</td>");
											sw.WriteLine("          <td>" + HtmlText(lastCode.FormatHeader) + "</td>");
											sw.WriteLine("        </tr>");
										}


										// The row's label cell is blank when there are no data
										// elements. Either way one cell then lists each element,
										// HTML-encoded, on its own line.
										if (lastCode.DataElements.Length == 0)
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td></td>");
										}

										else
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblDataElements") + "</td>");
										}
										sw.WriteLine("          <td>");

										foreach (string dataElement in lastCode.DataElements)
										{
											sw.WriteLine(HtmlText(dataElement) + "<br>");
										}

										sw.WriteLine("</td>");

										sw.WriteLine("        </tr>");

										sw.WriteLine("      </table>");
										sw.WriteLine("    </center>");
									}

									else if (lastCode.ValidationStatus == DataManResultAvailability.invalid)
									{
										// An invalid result gets three rows: error position, error
										// code, and the encoded error string. The code's position
										// and numeric values are written with ToString.
										sw.WriteLine("    <p align=\"center\"><u>" + UIResources.GetString("DataValidationPaneName") + "</u></p>");
										sw.WriteLine("    <p align=\"center\">");
										sw.WriteLine("  " + UIResources.GetString("Invalid") + "<br><br></p>");
										sw.WriteLine("    <center>");
										sw.WriteLine("      <table border=\"1\">");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlValidationParameter") + "</th>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
										sw.WriteLine("        </tr>");

										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblVaErrorPos") + "</td>");
										sw.WriteLine("          <td>" + lastCode.ValidationErrorPosition.ToString() + "</td>");
										sw.WriteLine("        </tr>");

										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblVaErrorCode") + "</td>");
										sw.WriteLine("          <td>" + lastCode.ValidationErrorCode.ToString() + "</td>");
										sw.WriteLine("        </tr>");

										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblVaErrorString") + "</td>");
										sw.WriteLine("          <td>" + HtmlText(lastCode.ValidationErrorString) + "</td>");
										sw.WriteLine("        </tr>");

										sw.WriteLine("      </table>");
										sw.WriteLine("    </center>");
									}

									sw.WriteLine("  </body>");
									sw.WriteLine("</html>");
								}
								catch (Exception ex)
								{
									Debug.print(this, DebugLevel.Warning, ex);
								}
								finally
								{
									// The writer is closed whether the report finished or failed.
									// A failed report may leave a partial HTML file behind.
									if (sw != null) sw.Close();
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Empties all six slots. Buffered images that arrive afterwards are named by slot number
		/// alone until new reads fill the slots.
		/// </summary>
		public void Clear()
		{
			for (int i = 0; i < mLast6ReadResults.Length; i++)
			{
				mLast6ReadResults[i] = null;
			}
		}

        /// <summary>
        /// The report path without extension from the last written report, starting empty. It is
        /// written by CodeReadArrived and read by SnapshotArrived, both under writerSyncObj.
        /// </summary>
        private string mLastFileName = "";
        /// <summary>
        /// The lock shared by the code-read and snapshot handlers. BufferedImageArrived does not
        /// take it.
        /// </summary>
        private object writerSyncObj = new object();
		/// <summary>
		/// Six read results indexed by ImageSlot, filled by CodeReadArrived. BufferedImageArrived
		/// uses them so a buffered image can carry the timestamp of the read stored in the same
		/// slot.
		/// </summary>
		private DataManReadResult[] mLast6ReadResults = new DataManReadResult[6];
		/// <summary>
		/// Starts as a placeholder built with notPresent and empty values, so it is non-null before
		/// the first read arrives.
		/// </summary>
		private DataManReadResult mLastCode = new DataManReadResult(DataManResultAvailability.notPresent, null, "", 0, 0, "", DateTime.Now);
        
		/// <summary>
		/// Handles each code read under the shared lock. It files the read in its image slot,
		/// writes a timestamped or code-named HTML report when quality or validation data exists
		/// and reports are on, and finally stores the read as mLastCode for the snapshot that
		/// follows.
		/// </summary>
		private void mManager_CodeReadArrived(object sender, CodeReadEventArgs e)
		{
			lock (writerSyncObj)
			{

				DataManReadResult result = e.Result;

				if (result != null)
				{
			
					// ImageSlot -1 means there is no buffered slot. Any other value indexes a
					// six-element array and must be 0 to 5; this line is outside the try, so
					// another value throws out of the handler.
					if (result.ImageSlot != -1)
					{
						mLast6ReadResults[result.ImageSlot] = result;
					}

					if (result != null)
					{
						// Reads with neither quality nor validation data produce no report. A
						// missing or cleared folder skips the report as well.
						if ((result.CodeQualityStatus != DataManResultAvailability.notPresent) || (result.ValidationStatus != DataManResultAvailability.notPresent))
						{
							// A missing folder skips only the report; mLastCode is still updated below.
							if (this.checkBoxSaveCodeQuality.Checked && Directory.Exists(this.textBoxSaveCodeQualityPath.Text))
							{
								StreamWriter sw = null;
								try
								{

									// Create the directory part of the file name.
									string path = this.textBoxSaveCodeQualityPath.Text;
									// The path is built as folder, separator, optional prefix,
									// then a name part chosen by the filename-structure combo. The
									// extension is added when the file is opened.
									path += Path.DirectorySeparatorChar;
									if (this.checkBoxSaveCodeQualityPrefix.Checked)
									{
										path += this.textBoxSaveCodeQualityPrefix.Text;
									}
									
                            


									// The time is taken once, so the timestamp file name and the
									// timestamp printed in the report match exactly.
									DateTime now = DateTime.Now;
                                    // Index 1 names the file from the decoded text. Characters not
                                    // allowed in Windows file names are removed, and the rest is
                                    // cut to 64 characters. For example, "AB/C:D" becomes "ABCD".
                                    // A later read of the same code overwrites that file.
                                    if (this.comboBoxCQFilenameStructure.SelectedIndex == 1)
                                    {
                                        // Use code string as filename
                                        String codeString = result.CodeString;
                                        Regex reg = new Regex(@"[\\/:\*\?""<>\|]");
                                        codeString = reg.Replace(codeString, "");
                                        if (codeString.Length > 64)
                                        {
                                            codeString = codeString.Substring(0, 64);
                                        }
                                        path += codeString;
                                    }
                                    else if (this.comboBoxCQFilenameStructure.SelectedIndex == 2)
                                    {
                                        // Use code string as filename, append numeral counter until file does not exist
                                        int counter = 1;
                                        String codeString = result.CodeString;
                                        Regex reg = new Regex(@"[\\/:\*\?""<>\|]");
                                        codeString = reg.Replace(codeString, "");
                                        if (codeString.Length > 64)
                                        {
                                            codeString = codeString.Substring(0, 64);
                                        }
                                        // Index 2 picks the first free counter, starting at 1. If
                                        // "ABCD_1.html" and "ABCD_2.html" already exist, the loop
                                        // stops at 3 and the base becomes "ABCD_3". Only the .html
                                        // file is checked, not the image written later.
                                        while (File.Exists(path + codeString + "_" + counter.ToString() + ".html"))
                                        {
                                            counter++;
                                        }
                                        path += codeString + "_" + counter.ToString();
                                    }
                                    else
                                    {
                                        // Default (use timestamp as filename)
                                        path += now.ToString("yyyy-MM-dd_HH-mm-ss-fff");
                                    }

                                    

									// Recorded before the file is opened, so the following
									// snapshot targets this report even if writing it fails below.
									mLastFileName = path;


									// This first version has no image and no doctype. The snapshot
									// handler later rewrites the same file and adds both.
									sw = new StreamWriter(path + ".html", false, Encoding.UTF8);
									sw.WriteLine("<html>");
									sw.WriteLine("  <head>");
									sw.WriteLine("    <title>" + UIResources.GetString("htmlTitle") + "</title>");
									sw.WriteLine("  </head>");
									sw.WriteLine("  <body bgcolor=\"#eeeeff\" text=\"000000\">");
									sw.WriteLine("    <h2 align=\"center\">" + UIResources.GetString("htmlTitle") + "</h2>");
									sw.WriteLine("    <br><br>");
									// The decoded text gets the same escaping as in the snapshot
									// report, so both versions of a page show the data the same
									// way.
									string s = result.CodeString;
									s = s.Replace("<", "&lt;");
									s = s.Replace(">", "&gt;");
									s = s.Replace("\"", "&quot;");
									s = s.Replace(" ", "&nbsp;");
									sw.WriteLine("    <p align=\"center\">" + UIResources.GetString("lblData") + " " + s + "<br>" +
										UIResources.GetString("lblTimeStamp") + " " + now.ToString() + "<br>" +
										UIResources.GetString("htmlSymbology") + " " + 
										HtmlText(result.Symbology) + "</p>");									
									sw.WriteLine("    <p align=\"center\"><u>" + UIResources.GetString("htmlQualityMetrics") + "</u></p>");

									// Same source priority as the snapshot report. Keep the two
									// copies in step, or the rewritten page would show different
									// metrics from the first one.
									CodeQualityMainData cqData = result.CodeQualityContractCompliantVerification;
									if (result.CodeQualityContractCompliantVerification != null)
									{
										cqData = result.CodeQualityContractCompliantVerification;
									}
									else if (result.CodeQualityMarkQualityAssessment != null)
									{
										cqData = result.CodeQualityMarkQualityAssessment;
									}
									else if (result.CodeQualityProcessControlMetrics != null)
									{
										cqData = result.CodeQualityProcessControlMetrics;
									}
									else if (result.CodeQualityCalibrateSystem != null)
									{
										cqData = result.CodeQualityCalibrateSystem;
									}
									else if (result.CodeQualityCustom != null)
									{
										cqData = result.CodeQualityCustom;
									}
									sw.WriteLine("    <p align=\"center\">");
									if (cqData != null)
									{
										if (cqData.Mode != null)
										{
											sw.WriteLine(HtmlText(cqData.Mode));
										}
									}
									if (cqData != null)
									{
										if (cqData.Method != null)
											sw.WriteLine("  " + HtmlText(cqData.Method));
									}
									if (result.CodeQualityStatus == DataManResultAvailability.valid)
									{
										sw.WriteLine("  " + UIResources.GetString("Valid") + "<br><br>");
									}
									else if (result.CodeQualityStatus == DataManResultAvailability.invalid)
									{
										sw.WriteLine("  " + UIResources.GetString("Invalid") + "<br><br></p>");
									}

									if ((cqData != null) && (cqData.AimDpmGrade != null) && (!cqData.AimDpmGrade.Equals("")))
									{
										sw.WriteLine("    <br><p align=\"center\">" + cqData.AimDpmGrade + "<br><br></p>");
									}

									if (cqData != null)
									{
										sw.WriteLine("    <center>");
										sw.WriteLine("      <table border=\"1\">");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlQualityParameter") + "</th>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlGrade") + "</th>");
										sw.WriteLine("        </tr>");

										// Same Method-based row sets as the snapshot report, in
										// the same order. A change to one set must be made in both
										// places.
										if ((cqData.Method ?? "").Trim().EndsWith("15415"))
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblSymbolGrade") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.SymbolGrade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lbl15415M") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.Modulation + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblfpd") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.Fpd + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblRd") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.Rd + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lbl15415SC") + "</td>");
											sw.WriteLine("          <td>" + cqData.SymbolContrast.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.SymbolContrast.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblAxialNonUnifomity") + "</td>");
											sw.WriteLine("          <td>" + cqData.AxialNonUniformity.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.AxialNonUniformity.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblUnusedErrorCorrection") + "</td>");
											sw.WriteLine("          <td>" + cqData.UnusedErrorCorrection.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.UnusedErrorCorrection.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblGridNonUniformity") + "</td>");
											sw.WriteLine("          <td>" + cqData.GridNonUniformity.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.GridNonUniformity.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("ve_extrfg") + "</td>");
											sw.WriteLine("          <td>" + cqData.ExtremeReflectance + "</td>");
											sw.WriteLine("        </tr>");
										}
										else if ((cqData.Method ?? "").Trim().Equals("AS9132-LaserEtch"))
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblLEDA") + "</td>");
											sw.WriteLine("          <td>" + cqData.AngleOfDistortion.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.AngleOfDistortion.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblLECC") + "</td>");
											sw.WriteLine("          <td>" + cqData.SymbolContrast.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.SymbolContrast.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblLECFH") + "</td>");
											sw.WriteLine("          <td>" + cqData.CellFillX.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.CellFillX.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblLECFV") + "</td>");
											sw.WriteLine("          <td>" + cqData.CellFillY.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.CellFillY.Grade + "</td>");
											sw.WriteLine("        </tr>");
										}
										else if ((cqData.Method ?? "").Trim().Equals("AS9132-Dotpeen"))
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblDPDA") + "</td>");
											sw.WriteLine("          <td>" + cqData.AngleOfDistortion.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.AngleOfDistortion.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblDPSOF") + "</td>");
											sw.WriteLine("          <td>" + cqData.SizeOvalityFailed.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.SizeOvalityFailed.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblDPPF") + "</td>");
											sw.WriteLine("          <td>" + cqData.PositionFailed.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.PositionFailed.Grade + "</td>");
											sw.WriteLine("        </tr>");
										}
										else
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblSymbolGrade") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.SymbolGrade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblModulation") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.Modulation + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblfpd") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.Fpd + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblRd") + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + cqData.Rd + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblLMin") + "</td>");
											sw.WriteLine("          <td>" + cqData.LMin.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.LMin.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblSymbolContrast") + "</td>");
											sw.WriteLine("          <td>" + cqData.SymbolContrast.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.SymbolContrast.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblAxialNonUnifomity") + "</td>");
											sw.WriteLine("          <td>" + cqData.AxialNonUniformity.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.AxialNonUniformity.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblUnusedErrorCorrection") + "</td>");
											sw.WriteLine("          <td>" + cqData.UnusedErrorCorrection.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.UnusedErrorCorrection.Grade + "</td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblGridNonUniformity") + "</td>");
											sw.WriteLine("          <td>" + cqData.GridNonUniformity.Value + "</td>");
											sw.WriteLine("          <td>" + cqData.GridNonUniformity.Grade + "</td>");
											sw.WriteLine("        </tr>");
										}
										// The same rule as the snapshot report applies: both rows
										// or neither, and only when all four values and units are
										// present.
										if ((cqData.PrintGrowthHorizontal.Value != null) &&
											(cqData.PrintGrowthHorizontal.Value != "") &&
											(cqData.PrintGrowthHorizontal.Units != null) &&
											(cqData.PrintGrowthHorizontal.Units != "") &&
											(cqData.PrintGrowthVertical.Value != null) &&
											(cqData.PrintGrowthVertical.Value != "") &&
											(cqData.PrintGrowthVertical.Units != null) &&
											(cqData.PrintGrowthVertical.Units != ""))
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblPrintGrowthHorizontal") + "</td>");
											sw.WriteLine("          <td>" + cqData.PrintGrowthHorizontal.Value + " " + cqData.PrintGrowthHorizontal.Units + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("        </tr>");
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblPrintGrowthVertical") + "</td>");
											sw.WriteLine("          <td>" + cqData.PrintGrowthVertical.Value + " " + cqData.PrintGrowthVertical.Units + "</td>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("        </tr>");
										}
										sw.WriteLine("      </table>");
										sw.WriteLine("    </center>");
									}

									// Written whenever supplemental data exists, even if no main
									// quality block was found above.
									CodeQualitySupplemental supplementalData = result.CodeQualitySupplementals;
									if (supplementalData != null)
									{
										sw.WriteLine("    <p align=\"center\">" + UIResources.GetString("lblSupplementals") + "<br><br></p>");
										sw.WriteLine("    <center>");
										sw.WriteLine("      <table border=\"1\">");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlQualityParameter") + "</th>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlGrade") + "</th>");
										sw.WriteLine("        </tr>");

										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblBackgroundUniformity") + "</td>");
										sw.WriteLine("          <td>" + supplementalData.BackgroundUniformity.Value + "</td>");
										sw.WriteLine("          <td>" + supplementalData.BackgroundUniformity.Grade + "</td>");
										sw.WriteLine("        </tr>");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblSymbolSeparability") + "</td>");
										sw.WriteLine("          <td>" + supplementalData.SymbolSeparability.Value + "</td>");
										sw.WriteLine("          <td>" + supplementalData.SymbolSeparability.Grade + "</td>");
										sw.WriteLine("        </tr>");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblModuleSeparability") + "</td>");
										sw.WriteLine("          <td>" + supplementalData.ModuleSeparability.Value + "</td>");
										sw.WriteLine("          <td>" + supplementalData.ModuleSeparability.Grade + "</td>");
										sw.WriteLine("        </tr>");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblFinderPatternContinuous") + "</td>");
										sw.WriteLine("          <td>" + supplementalData.FinderPatternContinuous.Value + "</td>");
										sw.WriteLine("          <td>" + supplementalData.FinderPatternContinuous.Grade + "</td>");
										sw.WriteLine("        </tr>");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblFinderPatternDotMatrix") + "</td>");
										sw.WriteLine("          <td>" + supplementalData.FinderPatternDotMatrix.Value + "</td>");
										sw.WriteLine("          <td>" + supplementalData.FinderPatternDotMatrix.Grade + "</td>");
										sw.WriteLine("        </tr>");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblImageSharpness") + "</td>");
										sw.WriteLine("          <td>" + supplementalData.ImageSharpness.Value + "</td>");
										sw.WriteLine("          <td>" + supplementalData.ImageSharpness.Grade + "</td>");
										sw.WriteLine("        </tr>");
										sw.WriteLine("      </table>");
										sw.WriteLine("    </center>");
									}										

									

									// Same validation layout as the snapshot report: for a valid
									// result, the first non-empty field among UID, ISO and match
									// pattern, then the format header and data elements.
									if (result.ValidationStatus == DataManResultAvailability.valid)
									{
										sw.WriteLine("    <p align=\"center\"><u>" + UIResources.GetString("DataValidationPaneName") + "</u></p>");
										sw.WriteLine("    <p align=\"center\">");
										sw.WriteLine("  " + UIResources.GetString("Valid") + "<br><br></p>");
										sw.WriteLine("    <center>");
										sw.WriteLine("      <table border=\"1\">");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlValidationParameter") + "</th>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
										sw.WriteLine("        </tr>");

										if (!result.ConcatenatedUID.Equals(""))
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblConcatenatedUII") + "</td>");
											sw.WriteLine("          <td>" + HtmlText(result.ConcatenatedUID) + "</td>");
											sw.WriteLine("        </tr>");
										}

										else
										{
											if (!result.ValidationISO.Equals(""))
											{
												sw.WriteLine("        <tr>");
												sw.WriteLine("          <td>" + UIResources.GetString("lblVaISO") + "</td>");
												sw.WriteLine("          <td>" + HtmlText(result.ValidationISO) + "</td>");
												sw.WriteLine("        </tr>");
											}

											else
											{
												if (!result.ValidationMatchPattern.Equals(""))
												{
													sw.WriteLine("        <tr>");
													sw.WriteLine("          <td>" + UIResources.GetString("lblVaMatchPattern") + "</td>");
													sw.WriteLine("          <td>" + HtmlText(result.ValidationMatchPattern) + "</td>");
													sw.WriteLine("        </tr>");
												}
											}
										}

										if (result.FormatHeader.Equals(""))
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td></td>");
											sw.WriteLine("          <td>" + HtmlText(result.FormatHeader) + "</td>");
											sw.WriteLine("        </tr>");
										}

										else
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblFormatHeader") + "</td>");
											sw.WriteLine("          <td>" + HtmlText(result.FormatHeader) + "</td>");
											sw.WriteLine("        </tr>");
										}


										if (result.DataElements.Length == 0)
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td></td>");
										}

										else
										{
											sw.WriteLine("        <tr>");
											sw.WriteLine("          <td>" + UIResources.GetString("lblDataElements") + "</td>");
										}
										sw.WriteLine("          <td>");

										foreach (string dataElement in result.DataElements)
										{
											sw.WriteLine(HtmlText(dataElement) + "<br>");
										}

										sw.WriteLine("</td>");

										sw.WriteLine("        </tr>");

										sw.WriteLine("      </table>");
										sw.WriteLine("    </center>");
									}

									else if (result.ValidationStatus == DataManResultAvailability.invalid)
									{
										// For an invalid result, the same three error rows as the
										// snapshot report.
										sw.WriteLine("    <p align=\"center\"><u>" + UIResources.GetString("DataValidationPaneName") + "</u></p>");
										sw.WriteLine("    <p align=\"center\">");
										sw.WriteLine("  " + UIResources.GetString("Invalid") + "<br><br></p>");
										sw.WriteLine("    <center>");
										sw.WriteLine("      <table border=\"1\">");
										sw.WriteLine("        <tr>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlValidationParameter") + "</th>");
										sw.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
										sw.WriteLine("        </tr>");

										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblVaErrorPos") + "</td>");
										sw.WriteLine("          <td>" + result.ValidationErrorPosition.ToString() + "</td>");
										sw.WriteLine("        </tr>");

										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblVaErrorCode") + "</td>");
										sw.WriteLine("          <td>" + result.ValidationErrorCode.ToString() + "</td>");
										sw.WriteLine("        </tr>");

										sw.WriteLine("        <tr>");
										sw.WriteLine("          <td>" + UIResources.GetString("lblVaErrorString") + "</td>");
										sw.WriteLine("          <td>" + HtmlText(result.ValidationErrorString) + "</td>");
										sw.WriteLine("        </tr>");

										sw.WriteLine("      </table>");
										sw.WriteLine("    </center>");

									}

									sw.WriteLine("  </body>");
									sw.WriteLine("</html>");
								}

								catch (Exception ex)
								{
									Debug.print(this, DebugLevel.Warning, ex);
								}

								finally
								{
									// Closed in every case, so the file is never held open and the
									// snapshot handler can reopen it for writing.
									if(sw != null) sw.Close();
								}
							}
						}
					}

				}
				// Runs for every event, even when no report is written, so the snapshot always
				// pairs with the latest read. A null result also clears mLastCode, and the
				// snapshot handler then skips all status-based saving.
				mLastCode = e.Result;

			}
		}

		/// <summary>
		/// The browser opens at the current folder. Only OK writes back, so Cancel keeps the
		/// existing text.
		/// </summary>
		private void buttonSelect_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.SelectedPath = this.textBoxSaveDecodedImagesPath.Text;
			DialogResult result = dialog.ShowDialog();

			if (result == DialogResult.OK)
			{
				this.textBoxSaveDecodedImagesPath.Text = dialog.SelectedPath;
			}
		}
		
		/// <summary>
		/// Enter checks the folder at once, without waiting for focus to leave the box.
		/// </summary>
		private void textBoxSaveDecodedImagesPath_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                CheckPath();
            }
		}

        /// <summary>
        /// Clearing the box for a missing folder leaves an empty path. Directory.Exists then
        /// returns false for it, so the snapshot handler skips decoded images instead of writing to
        /// a bad location.
        /// </summary>
        private void CheckPath()
        {
            // Check to see if the directory exists.  If it doesn't then clear the text box.
            if (Directory.Exists(this.textBoxSaveDecodedImagesPath.Text) == false)
            {
                this.textBoxSaveDecodedImagesPath.Clear();
            }
        }

		/// <summary>
		/// Runs the same check when focus moves away, so a typed path is checked whichever way the
		/// user leaves the box.
		/// </summary>
		private void textBoxSaveDecodedImagesPath_Leave(object sender, EventArgs e)
		{
			CheckPath();
		}

		/// <summary>
		/// Same browse behaviour as the decoded-images button, but for the report folder.
		/// </summary>
		private void buttonSelectCodeQualityPath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.SelectedPath = this.textBoxSaveCodeQualityPath.Text;
			DialogResult result = dialog.ShowDialog();

			if (result == DialogResult.OK)
			{
				this.textBoxSaveCodeQualityPath.Text = dialog.SelectedPath;
			}
		}

		/// <summary>
		/// Same browse behaviour, for the failed-images folder.
		/// </summary>
		private void buttonSelectFailedImagesPath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.SelectedPath = this.textBoxSaveFailedImagesPath.Text;
			DialogResult result = dialog.ShowDialog();

			if (result == DialogResult.OK)
			{
				this.textBoxSaveFailedImagesPath.Text = dialog.SelectedPath;
			}
		}
		/// <summary>
		/// Same browse behaviour, for the buffered-images folder.
		/// </summary>
		private void buttonSelectBufferedImagesPath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.SelectedPath = this.textBoxSaveBufferedImagesPath.Text;
			DialogResult result = dialog.ShowDialog();

			if (result == DialogResult.OK)
			{
				this.textBoxSaveBufferedImagesPath.Text = dialog.SelectedPath;
			}
		}


		/// <summary>
		/// Enter clears a report folder that does not exist, which disables reports until a valid
		/// folder is entered.
		/// </summary>
		private void textBoxSaveCodeQualityPath_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Check to see if the directory exists.  If it doesn't then clear the text box.
				if (Directory.Exists(this.textBoxSaveCodeQualityPath.Text) == false)
				{
					this.textBoxSaveCodeQualityPath.Clear();
				}
			}
		}

		/// <summary>
		/// The same report folder check runs on focus loss.
		/// </summary>
		private void textBoxSaveCodeQualityPath_Leave(object sender, EventArgs e)
		{
			// Check to see if the directory exists.  If it doesn't then clear the text box.
			if (Directory.Exists(this.textBoxSaveCodeQualityPath.Text) == false)
			{
				this.textBoxSaveCodeQualityPath.Clear();
			}
		}


		/// <summary>
		/// Enter clears a missing failed-images folder, so failed snapshots are not saved until it
		/// is fixed.
		/// </summary>
		private void textBoxSaveFailedImagesPath_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Check to see if the directory exists.  If it doesn't then clear the text box.
				if (Directory.Exists(this.textBoxSaveFailedImagesPath.Text) == false)
				{
					this.textBoxSaveFailedImagesPath.Clear();
				}
			}
		}

		/// <summary>
		/// The same failed-images check runs on focus loss.
		/// </summary>
		private void textBoxSaveFailedImagesPath_Leave(object sender, EventArgs e)
		{
			// Check to see if the directory exists.  If it doesn't then clear the text box.
			if (Directory.Exists(this.textBoxSaveFailedImagesPath.Text) == false)
			{
				this.textBoxSaveFailedImagesPath.Clear();
			}
		}
		/// <summary>
		/// Enter clears a missing buffered-images folder. There is no checkbox for this group, so
		/// the folder alone turns saving on or off.
		/// </summary>
		private void textBoxSaveBufferedImagesPath_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Check to see if the directory exists.  If it doesn't then clear the text box.
				if (Directory.Exists(this.textBoxSaveBufferedImagesPath.Text) == false)
				{
					this.textBoxSaveBufferedImagesPath.Clear();
				}
			}
		}

		/// <summary>
		/// The same buffered-images check runs on focus loss.
		/// </summary>
		private void textBoxSaveBufferedImagesPath_Leave(object sender, EventArgs e)
		{
			// Check to see if the directory exists.  If it doesn't then clear the text box.
			if (Directory.Exists(this.textBoxSaveBufferedImagesPath.Text) == false)
			{
				this.textBoxSaveBufferedImagesPath.Clear();
			}
		}

		/// <summary>
		/// Always reports itself as active, whatever was set. The setter still passes the value to
		/// the base class.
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

        /// <summary>
        /// Draws one SVG group and, through recursion, all its subgroups onto the graphics, scaling
        /// SVG coordinates to the image's pixel size. Nothing is drawn when data is null.
        /// </summary>
        private void PaintGroups(Cognex.GalnoRia.DataMan.DataObjects.SvgGroup group, Graphics graphics, Cognex.GalnoRia.DataMan.DataObjects.SvgData data, Image image)
        {
            Color color = Color.LawnGreen;
            if (data != null)
            {
                // The scales map SVG units to pixels on each axis. For a 1280-pixel-wide image
                // with SvgWidth 640, horzScale is 2, so X1 = 100 is drawn at 200.
                float vertScale = (float)image.Height / (float)data.SvgHeight;
                float horzScale = (float)image.Width / (float)data.SvgWidth;
                // The stroke is read as 0xRRGGBB and any higher bits are ignored. For example,
                // 0x12AB34 gives r = 18, g = 171 and b = 52, and FromArgb(r, g, b) makes the color
                // fully opaque.
                int r = (group.Stroke & 0xFF0000) >> 16;
                int g = (group.Stroke & 0x00FF00) >> 8;
                int b = group.Stroke & 0x0000FF;
                color = Color.FromArgb(r, g, b);
                Pen pen = new Pen(color);
                foreach (Cognex.GalnoRia.DataMan.DataObjects.SvgLine line in group.Lines)
                {
                    // Scaled coordinates are cut to whole pixels by the int cast, so 10.9 becomes
                    // 10.
                    Point pt1 = new Point((int)(line.X1 * horzScale), (int)(line.Y1 * vertScale));
                    Point pt2 = new Point((int)(line.X2 * horzScale), (int)(line.Y2 * vertScale));
                    graphics.DrawLine(pen, pt1, pt2);
                }

                foreach (Cognex.GalnoRia.DataMan.DataObjects.SvgText txt in group.Texts)
                {
                    float x = txt.X * horzScale;
                    float y = txt.Y * vertScale;
                    // The font size follows the vertical scale only, so text keeps its height
                    // relative to the image even when the two scales differ.
                    float size = txt.Size * vertScale;
                    String fontFamily = txt.Family;
                    String text = txt.Text;
                    Font font = new Font(fontFamily, size);
                    Brush brush = new SolidBrush(color);
                    graphics.DrawString(text, font, brush, x, y);
                }

                // Subgroups use the same graphics, data and image. Each takes its color from its
                // own Stroke, not from its parent's.
                foreach (Cognex.GalnoRia.DataMan.DataObjects.SvgGroup subGroup in group.SubGroups)
                {
                    PaintGroups(subGroup, graphics, data, image);
                }
            }
        }

        /// <summary>
        /// Runs when the licenses parameter changes, and keeps the code-quality panel visible.
        /// </summary>
        private void enabledLicensesParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            new Regex("HHMQA|HHVerification");
            this.panelCodeQuality.Visible = true;
        }

		/// <summary>
		/// Saves every buffered image to its folder whenever that folder exists. It runs without
		/// the shared lock, and any failure, including a slot number outside 0 to 5, is logged and
		/// nothing is saved.
		/// </summary>
		private void mManager_BufferedImageArrived(object sender, BufferedImageEventArgs e)
		{
			if (e.Image != null)
			{
				// Save the original image.
				try
				{
					Image img = e.Image;

					// Create the directory part of the file name.
					string path = this.textBoxSaveBufferedImagesPath.Text;
					// An empty or missing folder silently skips the image. This is the only switch
					// for buffered images.
					if (!Directory.Exists(path)) return;
					path += Path.DirectorySeparatorChar;
					if (this.checkBoxSaveBufferedImagesPrefix.Checked)
					{
						path += this.textBoxSaveBufferedImagesPrefix.Text;
					}

					// If the slot holds a read, the name uses that read's timestamp plus "_slot"
					// and the number; for slot 3 that is the prefix, the timestamp and "_slot3".
					// Without a stored read the name is just the prefix and "3", so it is
					// overwritten on the next image in that slot.
					if (mLast6ReadResults[e.Num] != null)
					{
						path += this.mLast6ReadResults[e.Num].TimeStamp.ToString("yyyy-MM-dd_HH-mm-ss-fff") + "_slot" + e.Num.ToString();
					}
					else
					{
						path += e.Num.ToString();
					}

					// The same extension rule as the snapshot saves: .jpg for JPEG, .bmp for BMP,
					// .img for anything else.
					if (img.RawFormat.Guid == ImageFormat.Jpeg.Guid)
					{
						path += ".jpg";
					}

					else if (img.RawFormat.Guid == ImageFormat.Bmp.Guid)
					{
						path += ".bmp";
					}

					else
					{
						path += ".img";
					}
					img.Save(path);
				}

				catch (Exception ex)
				{
					Debug.print(this, DebugLevel.Warning, ex);
				}
			}
		}

        /// <summary>
        /// Each prefix box shares the same cleanup, so typed, pasted or loaded text cannot keep
        /// characters that would break the file names built from it.
        /// </summary>
        private void textBoxSaveDecodedImagesPrefix_TextChanged(object sender, EventArgs e)
        {
            ValidatePrefixTextbox(this.textBoxSaveDecodedImagesPrefix);
        }

        private void textBoxSaveCodeQualityPrefix_TextChanged(object sender, EventArgs e)
        {
            ValidatePrefixTextbox(this.textBoxSaveCodeQualityPrefix);
        }

        private void textBoxSaveFailedImagesPrefix_TextChanged(object sender, EventArgs e)
        {
            ValidatePrefixTextbox(this.textBoxSaveFailedImagesPrefix);
        }

        private void textBoxSaveBufferedImagesPrefix_TextChanged(object sender, EventArgs e)
        {
            ValidatePrefixTextbox(this.textBoxSaveBufferedImagesPrefix);
        }

        /// <summary>
        /// Turns any value into HTML-safe text: null becomes an empty string, and anything else is
        /// formatted with ToString and then HTML-encoded by WebUtility.
        /// </summary>
        private static string HtmlText(object value)
        {
            return value == null ? "" : WebUtility.HtmlEncode(value.ToString());
        }

        /// <summary>
        /// Removes the characters \ / : * ? " &lt; &gt; | from the box. For example, "a?b" becomes
        /// "ab".
        /// </summary>
        private void ValidatePrefixTextbox(TextBox box)
        {
            // The caret position is saved first, because assigning Text moves the caret and would
            // make typing in the middle of a prefix jump.
            int sel = box.SelectionStart;
            Regex reg = new Regex(@"[\\/:\*\?""<>\|]");
            box.Text = reg.Replace(box.Text, "");
            // The saved position is restored when it is not -1. After a character is removed, the
            // caret may land one place further to the right than the character just typed.
            if (sel != -1)
            {
                box.SelectionStart = sel;
            }
        }
		
	}

}
