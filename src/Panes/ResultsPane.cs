/*
 * Shows decoded read results in a history grid, with the selected read's text, time stamp, image
 * and SVG overlay, and offers buttons to switch reader setups, learn code types and toggle
 * brightness optimization. Setting Manager subscribes to the manager's read, snapshot and progress
 * events and, when a setup container exists, runs Init to bind device parameters to the checkboxes
 * and buttons; setting it to null runs UnInit. Each read appends one entry to four parallel
 * ArrayLists and inserts a grid row at the top, so grid row r always maps to list index Count - 1
 * - r. Snapshots that arrive later fill the newest image slot or are grouped into bursts, and
 * selecting a row runs ExecuteHistoryChange to show that entry.
 */
#pragma warning disable 1591
#region Using Directives
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;

using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using static Cognex.GalnoRia.DataMan.UIBase.ManagerBase;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase.Controls.XPTaskBar;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.Font;
using Cognex.GalnoRia.DataMan.UI.Controls;
using Cognex.GalnoRia.DataMan;
using PinkieControls;
#endregion


namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// Panel to display the results of the read. Handles teach-in of the results
    /// of the read for verify.
    /// </summary>
    public partial class ResultsPane : PaneBase
    {
        #region Member Data

        /// <summary>
        /// Eleven-pixel icons for column 0 of the grid. Cell values are compared with these fields
        /// by reference (for example `Value != blank`), so only these exact instances may be stored
        /// in that column; a new bitmap with the same pixels would not be recognised as plus, minus
        /// or blank.
        /// </summary>
        private Bitmap blank, plus, minus;


        //Params for read settings
        private BooleanParameter presentationModeParameter;
        /// <summary>
        /// Device parameters that Init looks up by the path strings below. Any lookup may return
        /// null when the device does not offer that setting, so each use is guarded or the matching
        /// control is hidden.
        /// </summary>
        private BooleanParameter transferImageParameter;
        /// <summary>
        /// The four setup flags share one path string; setup 1 is read from the main setup and
        /// setups 2 to 4 from AdditionalSetups[1] to [3], so the setup object, not the path, tells
        /// them apart.
        /// </summary>
        private BooleanParameter setup1EnabledParameter;
        private BooleanParameter setup2EnabledParameter;
        private BooleanParameter setup3EnabledParameter;
        private BooleanParameter setup4EnabledParameter;
        private EnumerationParameter learnedSymbologyParameter;
        private TextParameter learnedInfoParameter;
        private BooleanParameter incrementalTrainingParameter;
        /// <summary>
        /// These symbology enable flags are only watched so that the learn-code tooltip is rebuilt
        /// when one of them changes; they all share learnedSymbologyParameter_ValueChanged as their
        /// handler.
        /// </summary>
        private BooleanParameter dmParameter;
        private BooleanParameter qrParameter;
        private BooleanParameter upcParameter;
        private BooleanParameter code39Parameter;
        private BooleanParameter code93Parameter;
        private BooleanParameter code128Parameter;
        private BooleanParameter interleaved2of5Parameter;
        private EnumerationParameter optimizeDecoderParameter;
        private EnumerationParameter optimizeBrightnessParameter;
        private EnumerationParameter exposureParameter;
        private BooleanParameter orientation1DParameter;
        private BooleanParameter liveDisplayEnabledParameter;
        /// <summary>
        /// Created in the constructor and added to the grid before the DataTable is bound, which
        /// makes it column 0 ahead of the bound Data and Time Stamp columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn ColumnExpand;

        //Teachworker
        /// <summary>
        /// Worker Thread to teach-in a symbology type
        /// </summary>
        private TransmitCommandWorker trainModelWorker;

        // work in progress flag
        private bool workInProgress = false;

        // String resource paths
        private string presentationModePathId = "/Communication/Interfaces/Input/Presentation mode";
        /// <summary>
        /// Paths into the setup's ContentDataObjects; a path that the device does not know yields
        /// null in Init.
        /// </summary>
        private string transferImagePathId = "/Communication/Transfer and display images";
        private string setup1EnabledPathId = "/Setup control/Enabled";
        private string setup2EnabledPathId = "/Setup control/Enabled";
        private string setup3EnabledPathId = "/Setup control/Enabled";
        private string setup4EnabledPathId = "/Setup control/Enabled";
        private string learnedSymbologyPathId = "/Decoder/Learned symbology";
        private string learnedInfoPathId = "/Decoder/Learned info";
        private string incrementalTrainingPathId = "/Decoder/Incremental training";
        private string dmPathId = "/Decoder/Data Matrix";
        private string qrPathId = "/Decoder/QR";
        private string upcPathId = "/1D Barcode/Decoder/UPC/EAN/Enabled";
        private string code39PathId = "/1D Barcode/Decoder/Code 39/Enabled";
        private string code93PathId = "/1D Barcode/Decoder/Code 93/Enabled";
        private string code128PathId = "/1D Barcode/Decoder/Code 128/Enabled";
        private string interleaved2of5PathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Enabled";
        private string optimizeDecoderPathId = "/Decoder/Optimize decoder";
        private string optimizeBrightnessPathId = "/Decoder/Optimize brightness";
        private string exposurePathId = "/Camera/Exposure [s]";
        private string orientation1DPathId = "/1D Barcode/Learning/Learn Orientation";
        private string liveDisplayEnabledPathId = "/Communication/Interfaces/Input/Live image display";

        /// <summary>
        /// Share of the width available to the data column (grid width minus border and 100 pixels)
        /// that the data column takes up. ResizeGrid records it from the current column width and
        /// ResizeGrid2 reapplies it after the grid is resized.
        /// </summary>
        private double dgRatio = 1;
        /// <summary>
        /// Number of setup Enabled parameters found by Init, 0 to 4; a value of 1 selects the
        /// single-setup layouts, where the setup toggle buttons are hidden.
        /// </summary>
        private int mNumSetupsPresent;

        private Queue codeReads = new Queue();

        //const Variables
        private const int VK_CONTROL = 0x11;

        // member windows form controls
        private Panel panelBack;
        private Panel panelResultHistory;
        private GroupBox groupBoxResultHistory;
        private Panel panelLastRead;
        private GroupBox groupBoxLastRead;
        private Label labelArrivalTime;
        private Panel panelHistoryGroupBack;
        private Label labelDataTitle;
        private Label labelArrivalTimeTitle;
        private Panel panel1;
        private Panel panelPicBox;
        private Viewer viewer;
        private IContainer components;

        private string mMenuItemName;
        private Panel panelClearHistory;
        private Button buttonClearHistory;
        private Panel panelTransferImage;
        private Panel panel2;
        private Panel panel3;
        private ToolTip toolTipCode;
        // models
        private ManagerBase mManager;

        // image display cached for performance
        private ArrayList readHistory = new ArrayList();  //The short read results for display in the grid
        /// <summary>
        /// readHistory, readHistoryL, readHistoryOrig and imageHistory are parallel: every insert
        /// or removal is done on all four at the same index, and index 0 is the oldest entry, the
        /// opposite order of the grid rows.
        /// </summary>
        private ArrayList readHistoryL = new ArrayList(); // full results for code display
        private ArrayList readHistoryOrig = new ArrayList(); // original received result

        /// <summary>
        /// One snapshot per history entry; null until SnapshotArrived fills the newest slot, and
        /// null for good when no image is transferred.
        /// </summary>
        private ArrayList imageHistory = new ArrayList();
        /// <summary>
        /// List of ArrayLists. Each inner list holds snapshots sharing one ImageID, and its first
        /// element is the snapshot that stayed in imageHistory; ExpandResults and
        /// ExecuteHistoryChange find a burst by comparing that first element's ImageID.
        /// </summary>
        private ArrayList imageBurst = new ArrayList();

        /// <summary>
        /// False while mManager_CodeReadArrived inserts and selects a new row. The selection change
        /// raises CurrentCellChanged, and this value is passed on as updatefilmstrip, so the film
        /// strip is not rebuilt during that insert.
        /// </summary>
        private bool mUpdateCurrentReadResult = true;
        private Panel panelSetups;
        private ButtonXP buttonXP1;
        private ButtonXP buttonXP2;
        private ButtonXP buttonXP3;
        private ButtonXP buttonXP4;
        private ImageList imageListEnabled;
        private ButtonXP buttonXPLearnCode;

        /// <summary>
        /// Shown in the data and time labels when the selected read has no code string or no time
        /// text.
        /// </summary>
        private string emptyFieldText = "";
        private ButtonXP buttonXPOptBrightness;
        private CustomDataGridView dataGridResultHistory;
        private Label labelCode;
        private ContextMenuStrip contextMenuStripCopy;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ContextMenuStrip contextMenuStripPB;
        private ToolStripMenuItem zoomInToolStripMenuItem;
        private ToolStripMenuItem zoomOutToolStripMenuItem;
        private ToolStripMenuItem fitImageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorViewer;
        private CheckBox checkBoxTransferImage;
        private CheckBox checkBoxLiveDisplayEnabled;
        /// <summary>
        /// Current viewer zoom. ZoomIn doubles it, ZoomOut halves it, and FitImage and a
        /// presentation SVG reset it to 1.
        /// </summary>
        private float zoomFac = 1;
        private FilmStripContainer filmStripContainer;
        /// <summary>
        /// Grid row last shown by ExecuteHistoryChange, or by the insert in
        /// mManager_CodeReadArrived; -1 after ClearHistory. BurstID converts it to a list index.
        /// </summary>
        private int lastSelectedRow = -1;
        private SplitContainer splitContainerViewer;
        /// <summary>
        /// Cursor position in screen coordinates, taken when the viewer's context menu opens and
        /// used as the zoom centre.
        /// </summary>
        private System.Drawing.Point lastMousePos = new System.Drawing.Point(0,0);

        //MED13014
        ToolTip toolTipButtons;

        /// <summary>
        /// Stored and returned by the Advanced override; nothing else in this class reads it.
        /// </summary>
        private bool mAdvanced;
        #endregion Member Data

        /// <summary>
        /// Win32 key-state import under a private name. A negative return value (high bit set)
        /// means the key is held down at the moment of the call, which is how the setup buttons
        /// detect Ctrl.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "GetAsyncKeyState")]
        private static extern short GetAsyncKeyStateUser32(int vKey);

        /// <summary>
        /// Plain white 11x11 bitmap for rows without sub-results; combined with GetBlankCellStyle
        /// the cell looks empty even when selected.
        /// </summary>
        private Bitmap CreateBlankBMP()
        {
            Bitmap transIm = new Bitmap(11, 11);
            for (int h = 0; h < transIm.Height; h++)
                for (int w = 0; w < transIm.Width; w++)
                    transIm.SetPixel(w, h, Color.White);
            return transIm;
        }
        
        /// <summary>
        /// Builds the collapse icon: a white 11x11 field, a one-pixel gray frame on all four edges,
        /// and a black horizontal bar at y = 5 from x = 2 to x = 8, which leaves one white pixel
        /// between the bar and the frame on each side.
        /// </summary>
        private Bitmap CreateMinusBMP()
        {
            Bitmap rbmp = new Bitmap(11, 11);
            //paint rbmp
            //first set all pixels to white
            for (int h = 0; h < rbmp.Height; h++)
                for (int w = 0; w < rbmp.Width; w++)
                    rbmp.SetPixel(w, h, Color.White);

            //draw the rectangle
            for (int h = 0; h < rbmp.Height; h++)
            {
                rbmp.SetPixel(0, h, Color.Gray);
                // Height - 1 and Width - 1 are both 10 because the bitmap is square, so these
                // lines draw the right and bottom edges of the frame.
                rbmp.SetPixel(rbmp.Height - 1, h, Color.Gray);
            }
            for (int w = 0; w < rbmp.Width; w++)
            {
                rbmp.SetPixel(w, 0, Color.Gray);
                rbmp.SetPixel(w, rbmp.Width - 1, Color.Gray);
            }

            //horizontal seperator
            rbmp.SetPixel(2, 5, Color.Black);
            rbmp.SetPixel(3, 5, Color.Black);
            rbmp.SetPixel(4, 5, Color.Black);
            rbmp.SetPixel(5, 5, Color.Black);
            rbmp.SetPixel(6, 5, Color.Black);
            rbmp.SetPixel(7, 5, Color.Black);
            rbmp.SetPixel(8, 5, Color.Black);

            return rbmp;
        }

        /// <summary>
        /// Same frame and horizontal bar as the minus icon, plus a vertical bar at x = 5 from y = 2
        /// to y = 8; the two bars cross at (5, 5), forming the expand icon.
        /// </summary>
        private Bitmap CreatePlusBMP()
        {
            Bitmap rbmp = new Bitmap(11, 11);
            //paint rbmp
            //first set all pixels to white
            for (int h = 0; h < rbmp.Height; h++)
                for (int w = 0; w < rbmp.Width; w++)
                    rbmp.SetPixel(w, h, Color.White);

            //draw the rectangle
            for (int h = 0; h < rbmp.Height; h++)
            {
                rbmp.SetPixel(0, h, Color.Gray);
                rbmp.SetPixel(rbmp.Height - 1, h, Color.Gray);
            }
            for (int w = 0; w < rbmp.Width; w++)
            {
                rbmp.SetPixel(w, 0, Color.Gray);
                rbmp.SetPixel(w, rbmp.Width - 1, Color.Gray);
            }

            //horizontal seperator
            rbmp.SetPixel(2, 5, Color.Black);
            rbmp.SetPixel(3, 5, Color.Black);
            rbmp.SetPixel(4, 5, Color.Black);
            rbmp.SetPixel(5, 5, Color.Black);
            rbmp.SetPixel(6, 5, Color.Black);
            rbmp.SetPixel(7, 5, Color.Black);
            rbmp.SetPixel(8, 5, Color.Black);

            //vertical seperator
            rbmp.SetPixel(5, 2, Color.Black);
            rbmp.SetPixel(5, 3, Color.Black);
            rbmp.SetPixel(5, 4, Color.Black);
            rbmp.SetPixel(5, 5, Color.Black);
            rbmp.SetPixel(5, 6, Color.Black);
            rbmp.SetPixel(5, 7, Color.Black);
            rbmp.SetPixel(5, 8, Color.Black);

            return rbmp;
        }

        /// <summary>
        /// Constructor to create a pane to display a single ResultsObject
        /// </summary>
        public ResultsPane()
            : base()
        {
            // Designer setup must come first, because the lines below change the viewer, grid and
            // dialogs that it creates.
            InitializeComponent();
            // Created once per pane. The click, layout and read handlers compare cell values
            // against these exact objects.
            blank = CreateBlankBMP();
            plus = CreatePlusBMP();
            minus = CreateMinusBMP();

            // Replaces the viewer's picture box with the SVG-capable one. Several methods cast
            // viewer.PictureBox to SvgOverlayPicutreBox to set SvgOverlay, and those casts rely on
            // this replacement.
            viewer.PictureBox = new Cognex.GalnoRia.DataMan.UIBase.Controls.SvgOverlayPicutreBox();

            // Unbound image column added before DataSource is set, so it becomes column 0 and
            // receives the plus, minus and blank icons.
            ColumnExpand = new System.Windows.Forms.DataGridViewImageColumn();          
            ColumnExpand.ReadOnly = true;
            ColumnExpand.Width = 20;
            ColumnExpand.Name = "Expand";
            ColumnExpand.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            ColumnExpand.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridResultHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColumnExpand });

            // setting up the grid
            DataTable tm = new DataTable();
            tm.Columns.Clear();
            tm.Rows.Clear();
            // The bound table has two text columns. Rows are filled through dr[0] (code string)
            // and dr[1] (long time string), and they appear in grid columns 1 and 2.
            tm.Columns.Add(new DataColumn("Data"));
            tm.Columns.Add(new DataColumn("Time Stamp"));
            dataGridResultHistory.DataSource = tm;
            dataGridResultHistory.Columns[0].ReadOnly = true;
            dataGridResultHistory.Columns[0].Width = 20;
            dataGridResultHistory.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridResultHistory.Columns[1].ReadOnly = true;
            dataGridResultHistory.Columns[1].Width = 110;
            dataGridResultHistory.Columns[1].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridResultHistory.Columns[2].ReadOnly = true;
            dataGridResultHistory.Columns[2].Width = 75;
            dataGridResultHistory.Columns[2].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Data column width is the grid width less 5, the vertical scroll bar and 100 pixels.
            // For example, the designer width of 735 with a 17-pixel scroll bar gives 735 - 5 - 17
            // - 100 = 613.
            dataGridResultHistory.Columns[1].Width = dataGridResultHistory.Width - 5 - SystemInformation.VerticalScrollBarWidth - 100;

            // prevWidth is still 0 here, so this first call passes its equality check and sets the
            // column widths.
            ResizeGrid();

            string tmp = UIResources.GetString("ResultsPaneName");
            mMenuItemName = tmp;
            this.Text = tmp;
            // Init may later replace this English name with a device-specific resource, chosen by
            // the device ID.
            this.Name = UIResources.GetString("ResultsPaneNameEnglish");

            // init of member attributes
            mManager = null;
            // Dialogs is keyed by the dialog's Text. SetLanguage rebuilds it because Text changes
            // when the language changes.
            this.Dialogs = new Hashtable();

            ImageQualityDialog IQD = new ImageQualityDialog();
            this.Dialogs.Add(IQD.Text, IQD);

            this.dataGridResultHistory.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridResultHistory_CellMouseClick);
        }
        /// <summary>
        /// Every color is white, so a blank bitmap on a white cell stays invisible, including while
        /// its row is selected.
        /// </summary>
        private DataGridViewCellStyle GetBlankCellStyle()
        {
            DataGridViewCellStyle blankCS = new DataGridViewCellStyle();
            blankCS.ForeColor = Color.White;
            blankCS.BackColor = Color.White;
            blankCS.SelectionForeColor = Color.White;
            blankCS.SelectionBackColor = Color.White;
            return blankCS;
        }


        /// <summary>
        /// Clicks on column 0 switch plus to minus and expand the row, switch minus to plus and
        /// collapse it, and turn any other value into blank. workInProgress is set while an SVG
        /// image transfer reports progress and cleared when the snapshot arrives, so rows are not
        /// inserted or removed while that image is still bound to the newest entry.
        /// </summary>
        private void dataGridResultHistory_CellMouseClick (object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (workInProgress)
            { // we do nothing here, because we should be not allowed to change the rows
                // this is only for safety
                return;
            }
            try
            {
                // RowIndex is -1 for header clicks, and blank rows have no sub-results, so both
                // are ignored.
                if (e.ColumnIndex == 0 && e.RowIndex >= 0 && this.dataGridResultHistory.Rows[e.RowIndex].Cells[0].Value != blank) //Checked-condition
                {
                    if ((this.dataGridResultHistory.Rows[e.RowIndex].Cells[0].Value == minus))//Checked-condition
                    {
                        this.dataGridResultHistory.Rows[e.RowIndex].Cells[0].Value = plus;
                        // Collapsing only removes rows below the clicked row, so e.RowIndex still
                        // points at the parent row afterwards.
                        CollapseResults(e.RowIndex);
                    }
                    else if ((this.dataGridResultHistory.Rows[e.RowIndex].Cells[0].Value == plus))//Checked-condition
                    {
                        this.dataGridResultHistory.Rows[e.RowIndex].Cells[0].Value = minus;
                        ExpandResults(e.RowIndex);
                    }
                    else
                    {
                        // Values other than the three icons can appear in freshly bound rows; they
                        // are normalised to blank.
                        this.dataGridResultHistory.Rows[e.RowIndex].Cells[0].Style = GetBlankCellStyle();
                        this.dataGridResultHistory.Rows[e.RowIndex].Cells[0].Value = blank;
                    }
                }
            }
            catch (Exception ee)
            {
                Debug.print(this, Debug.Level.Important, ee.Message);
            }
        }


        /// <summary>
        /// A manual column resize goes through ResizeGrid, which records the new data-column share
        /// in dgRatio.
        /// </summary>
        private void dataGridResultHistory_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            ResizeGrid();
        }

        /// <summary>
        /// Reloads every visible string from the resources for the current language; it can run at
        /// any time after construction.
        /// </summary>
        public override void SetLanguage()
        {
            string tmp = UIResources.GetString("ResultsPaneName");
            mMenuItemName = tmp;
            this.Text = tmp;

            // Finds the image quality dialog in Dialogs, refreshes its language, and then re-adds
            // it under its translated Text, since the old key was the untranslated text.
            ImageQualityDialog dialog = null;
            foreach (PaneDialogBase pdb in this.Dialogs.Values)
            {
                if (pdb is ImageQualityDialog)
                {
                    dialog = pdb as ImageQualityDialog;
                    dialog.SetLanguage();
                }
            }

            this.Dialogs.Clear();
            this.Dialogs.Add(dialog.Text, dialog);

            zoomInToolStripMenuItem.Text = UIResources.GetString("tttButtonItemZoomIn");
            zoomOutToolStripMenuItem.Text = UIResources.GetString("tttButtonItemZoomOut");
            fitImageToolStripMenuItem.Text = UIResources.GetString("tttButtonItemFitImage");
            copyToolStripMenuItem.Text = UIResources.GetString("MenuButtonItemCopy");

            checkBoxTransferImage.Text = UIResources.GetString("cbTransferImage");
            checkBoxLiveDisplayEnabled.Text = UIResources.GetString("cbLiveDisplayEnabled");
            groupBoxLastRead.Text = UIResources.GetString("gbSelectedReadResult");
            labelDataTitle.Text = UIResources.GetString("lblData");
            labelArrivalTimeTitle.Text = UIResources.GetString("lblTimeStamp");
            groupBoxResultHistory.Text = UIResources.GetString("gbReadResultHistory");
            buttonClearHistory.Text = UIResources.GetString("btnClearHistory");

            dataGridResultHistory.Columns[0].HeaderText = UIResources.GetString("dgExpand");
            dataGridResultHistory.Columns[1].HeaderText = UIResources.GetString("dgData");
            dataGridResultHistory.Columns[2].HeaderText = UIResources.GetString("dgTimeStamp");

            // Learn button caption rule: optimize decoder "off" gives the learn caption; otherwise
            // an incremental training value of true gives the learn caption, and false or a
            // missing parameter gives the learned caption. Init and the optimizeDecoder and
            // incrementalTraining handlers repeat this rule, so all four must change together.
            if ((optimizeDecoderParameter != null) && (optimizeDecoderParameter.ValueDescription.Equals("off")))
            {
                buttonXPLearnCode.Text = UIResources.GetString("bxpLearnCodeType");
            }
            else if (incrementalTrainingParameter != null)
            {
                if (incrementalTrainingParameter.Value)
                {
                    buttonXPLearnCode.Text = UIResources.GetString("bxpLearnCodeType");
                }
                else
                {
                    buttonXPLearnCode.Text = UIResources.GetString("bxpCodeTypeLearned");
                }
            }
            else
            {
                buttonXPLearnCode.Text = UIResources.GetString("bxpCodeTypeLearned");
            }

            buttonXPOptBrightness.Text = UIResources.GetString("bxpOptimizeBrightness");
            // Invokes the same handler that Init subscribes to each setup's NameTranslatedChanged,
            // so the setup names follow the new language as well.
            MainSetup_NameTranslatedChanged(this, EventArgs.Empty); //Update setup Names for the multisetup case
        }

        /// <summary>
        /// Releases the designer components and detaches the five manager events that the Manager
        /// setter attached. Without this, the manager would still call handlers on a disposed pane.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                if (mManager != null)
                {
                    this.mManager.CodeReadArrived -= new CodeHandler(mManager_CodeReadArrived);
                    this.mManager.SnapshotArrived -= new SnapShotHandler(mManager_SnapshotArrived);
                    this.mManager.SnapshotCanceled -= new EventHandler(mManager_SnapshotCanceled);
                    this.mManager.PresentationSvgArrived -= new SnapShotHandler(mManager_PresentationSvgArrived);

                    this.mManager.IncomingDataProgressChanged -= new ProgressReportHandler(mManager_IncomingDataProgressChanged);
                }
            }
            catch (Exception e)
            {
                Debug.print(this, Debug.Level.Important, e);
            }
            finally
            {
                // Runs in finally so the base class is disposed even when detaching from the
                // manager throws; that exception is only logged.
                base.Dispose(disposing);
            }
        }
#region Component Designer generated code

        /// <summary>
        /// Designer-built layout. The handlers wired here are relied on elsewhere: both Click and
        /// CurrentCellChanged of the grid go to dataGridResultHistory_Click, Layout repairs the
        /// icon column, SizeChanged triggers ResizeGrid2, and the film strip click shows a burst
        /// frame.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsPane));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelSetups = new System.Windows.Forms.Panel();
            this.buttonXPOptBrightness = new PinkieControls.ButtonXP();
            this.buttonXPLearnCode = new PinkieControls.ButtonXP();
            this.buttonXP4 = new PinkieControls.ButtonXP();
            this.buttonXP3 = new PinkieControls.ButtonXP();
            this.buttonXP2 = new PinkieControls.ButtonXP();
            this.buttonXP1 = new PinkieControls.ButtonXP();
            this.panelPicBox = new System.Windows.Forms.Panel();
            this.splitContainerViewer = new System.Windows.Forms.SplitContainer();
            this.viewer = new Cognex.GalnoRia.DataMan.UIBase.Controls.Viewer();
            this.contextMenuStripPB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorViewer = new System.Windows.Forms.ToolStripSeparator();
            this.fitImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filmStripContainer = new Cognex.GalnoRia.DataMan.UI.Panes.FilmStripContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelResultHistory = new System.Windows.Forms.Panel();
            this.groupBoxResultHistory = new System.Windows.Forms.GroupBox();
            this.panelHistoryGroupBack = new System.Windows.Forms.Panel();
            this.dataGridResultHistory = new Cognex.GalnoRia.DataMan.UIBase.Controls.CustomDataGridView();
            this.contextMenuStripCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelClearHistory = new System.Windows.Forms.Panel();
            this.buttonClearHistory = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelTransferImage = new System.Windows.Forms.Panel();
            this.checkBoxTransferImage = new System.Windows.Forms.CheckBox();
            this.checkBoxLiveDisplayEnabled = new System.Windows.Forms.CheckBox();
            this.panelLastRead = new System.Windows.Forms.Panel();
            this.groupBoxLastRead = new System.Windows.Forms.GroupBox();
            this.labelCode = new System.Windows.Forms.Label();
            this.labelArrivalTime = new System.Windows.Forms.Label();
            this.labelArrivalTimeTitle = new System.Windows.Forms.Label();
            this.labelDataTitle = new System.Windows.Forms.Label();
            this.toolTipCode = new System.Windows.Forms.ToolTip(this.components);
            this.imageListEnabled = new System.Windows.Forms.ImageList(this.components);
            this.toolTipButtons = new System.Windows.Forms.ToolTip(this.components);
            this.panelBack.SuspendLayout();
            this.panelSetups.SuspendLayout();
            this.panelPicBox.SuspendLayout();
            this.splitContainerViewer.Panel1.SuspendLayout();
            this.splitContainerViewer.Panel2.SuspendLayout();
            this.splitContainerViewer.SuspendLayout();
            this.contextMenuStripPB.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelResultHistory.SuspendLayout();
            this.groupBoxResultHistory.SuspendLayout();
            this.panelHistoryGroupBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridResultHistory)).BeginInit();
            this.contextMenuStripCopy.SuspendLayout();
            this.panelClearHistory.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelTransferImage.SuspendLayout();
            this.panelLastRead.SuspendLayout();
            this.groupBoxLastRead.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelSetups);
            this.panelBack.Controls.Add(this.panelPicBox);
            this.panelBack.Controls.Add(this.panel1);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(745, 530);
            this.panelBack.TabIndex = 0;
            // 
            // panelSetups
            // 
            this.panelSetups.Controls.Add(this.buttonXPOptBrightness);
            this.panelSetups.Controls.Add(this.buttonXPLearnCode);
            this.panelSetups.Controls.Add(this.buttonXP4);
            this.panelSetups.Controls.Add(this.buttonXP3);
            this.panelSetups.Controls.Add(this.buttonXP2);
            this.panelSetups.Controls.Add(this.buttonXP1);
            this.panelSetups.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSetups.Location = new System.Drawing.Point(0, 0);
            this.panelSetups.Name = "panelSetups";
            this.panelSetups.Size = new System.Drawing.Size(745, 64);
            this.panelSetups.TabIndex = 30;
            // 
            // buttonXPOptBrightness
            // 
            this.buttonXPOptBrightness.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.buttonXPOptBrightness.DefaultScheme = true;
            this.buttonXPOptBrightness.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPOptBrightness.Hint = "";
            this.buttonXPOptBrightness.Location = new System.Drawing.Point(328, 32);
            this.buttonXPOptBrightness.Name = "buttonXPOptBrightness";
            this.buttonXPOptBrightness.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPOptBrightness.Size = new System.Drawing.Size(152, 24);
            this.buttonXPOptBrightness.TabIndex = 5;
            this.buttonXPOptBrightness.Click += new System.EventHandler(this.buttonXPOptBrightness_Click);
            // 
            // buttonXPLearnCode
            // 
            this.buttonXPLearnCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.buttonXPLearnCode.DefaultScheme = true;
            this.buttonXPLearnCode.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPLearnCode.Hint = "";
            this.buttonXPLearnCode.Location = new System.Drawing.Point(80, 32);
            this.buttonXPLearnCode.Name = "buttonXPLearnCode";
            this.buttonXPLearnCode.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPLearnCode.Size = new System.Drawing.Size(152, 24);
            this.buttonXPLearnCode.TabIndex = 4;
            this.buttonXPLearnCode.Click += new System.EventHandler(this.buttonXPLearnCode_Click);
            // 
            // buttonXP4
            // 
            this.buttonXP4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.buttonXP4.DefaultScheme = true;
            this.buttonXP4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXP4.Hint = "";
            this.buttonXP4.Location = new System.Drawing.Point(424, 4);
            this.buttonXP4.Name = "buttonXP4";
            this.buttonXP4.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXP4.Size = new System.Drawing.Size(112, 24);
            this.buttonXP4.TabIndex = 3;
            this.buttonXP4.Click += new System.EventHandler(this.buttonXP4_Click);
            // 
            // buttonXP3
            // 
            this.buttonXP3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.buttonXP3.DefaultScheme = true;
            this.buttonXP3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXP3.Hint = "";
            this.buttonXP3.Location = new System.Drawing.Point(288, 4);
            this.buttonXP3.Name = "buttonXP3";
            this.buttonXP3.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXP3.Size = new System.Drawing.Size(112, 24);
            this.buttonXP3.TabIndex = 2;
            this.buttonXP3.Click += new System.EventHandler(this.buttonXP3_Click);
            // 
            // buttonXP2
            // 
            this.buttonXP2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.buttonXP2.DefaultScheme = true;
            this.buttonXP2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXP2.Hint = "";
            this.buttonXP2.Location = new System.Drawing.Point(152, 4);
            this.buttonXP2.Name = "buttonXP2";
            this.buttonXP2.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXP2.Size = new System.Drawing.Size(112, 24);
            this.buttonXP2.TabIndex = 1;
            this.buttonXP2.Click += new System.EventHandler(this.buttonXP2_Click);
            // 
            // buttonXP1
            // 
            this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.buttonXP1.DefaultScheme = true;
            this.buttonXP1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXP1.Hint = "";
            this.buttonXP1.Location = new System.Drawing.Point(16, 4);
            this.buttonXP1.Name = "buttonXP1";
            this.buttonXP1.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXP1.Size = new System.Drawing.Size(112, 24);
            this.buttonXP1.TabIndex = 0;
            this.buttonXP1.Click += new System.EventHandler(this.buttonXP1_Click);
            // 
            // panelPicBox
            // 
            this.panelPicBox.Controls.Add(this.splitContainerViewer);
            this.panelPicBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPicBox.Location = new System.Drawing.Point(0, 0);
            this.panelPicBox.Name = "panelPicBox";
            this.panelPicBox.Padding = new System.Windows.Forms.Padding(0, 64, 0, 0);
            this.panelPicBox.Size = new System.Drawing.Size(745, 242);
            this.panelPicBox.TabIndex = 6;
            // 
            // splitContainerViewer
            // 
            this.splitContainerViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerViewer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerViewer.IsSplitterFixed = true;
            this.splitContainerViewer.Location = new System.Drawing.Point(0, 64);
            this.splitContainerViewer.Name = "splitContainerViewer";
            // 
            // splitContainerViewer.Panel1
            // 
            this.splitContainerViewer.Panel1.Controls.Add(this.viewer);
            this.splitContainerViewer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainerViewer.Panel2
            // 
            this.splitContainerViewer.Panel2.Controls.Add(this.filmStripContainer);
            this.splitContainerViewer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainerViewer.Panel2Collapsed = true;
            this.splitContainerViewer.Panel2MinSize = 75;
            this.splitContainerViewer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainerViewer.Size = new System.Drawing.Size(745, 178);
            this.splitContainerViewer.SplitterDistance = 660;
            this.splitContainerViewer.SplitterWidth = 2;
            this.splitContainerViewer.TabIndex = 2;
            // 
            // viewer
            // 
            this.viewer.BackColor = System.Drawing.Color.Black;
            this.viewer.ContextMenuStrip = this.contextMenuStripPB;
            this.viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewer.Image = null;
            this.viewer.ImageSizeMode = Cognex.GalnoRia.DataMan.UIBase.Controls.SizeMode.Normal;
            this.viewer.Location = new System.Drawing.Point(0, 0);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(745, 178);
            this.viewer.TabIndex = 0;
            // 
            // contextMenuStripPB
            // 
            this.contextMenuStripPB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.toolStripSeparatorViewer,
            this.fitImageToolStripMenuItem});
            this.contextMenuStripPB.Name = "contextMenuStripPB";
            this.contextMenuStripPB.ShowImageMargin = false;
            this.contextMenuStripPB.Size = new System.Drawing.Size(119, 76);
            this.contextMenuStripPB.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPB_Opening);
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.zoomInToolStripMenuItem.Text = "Zoom in";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.menuItemZI_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.menuItemZO_Click);
            // 
            // toolStripSeparatorViewer
            // 
            this.toolStripSeparatorViewer.Name = "toolStripSeparatorViewer";
            this.toolStripSeparatorViewer.Size = new System.Drawing.Size(115, 6);
            // 
            // fitImageToolStripMenuItem
            // 
            this.fitImageToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fitImageToolStripMenuItem.Name = "fitImageToolStripMenuItem";
            this.fitImageToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.fitImageToolStripMenuItem.Text = "Fit image";
            this.fitImageToolStripMenuItem.Click += new System.EventHandler(this.menuItemFI_Click);
            // 
            // filmStripContainer
            // 
            this.filmStripContainer.BackColor = System.Drawing.Color.LightSteelBlue;
            this.filmStripContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.filmStripContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.filmStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filmStripContainer.Location = new System.Drawing.Point(0, 0);
            this.filmStripContainer.Name = "filmStripContainer";
            this.filmStripContainer.Size = new System.Drawing.Size(96, 100);
            this.filmStripContainer.TabIndex = 1;
            this.filmStripContainer.FilmStripClick += new Cognex.GalnoRia.DataMan.UI.Panes.FilmStripContainer.FilmStripEventHandler(this.filmStripContainer_FilmStripClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 242);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(745, 288);
            this.panel1.TabIndex = 29;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelResultHistory);
            this.panel3.Controls.Add(this.panelClearHistory);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 104);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(745, 184);
            this.panel3.TabIndex = 7;
            // 
            // panelResultHistory
            // 
            this.panelResultHistory.Controls.Add(this.groupBoxResultHistory);
            this.panelResultHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResultHistory.Location = new System.Drawing.Point(0, 0);
            this.panelResultHistory.Name = "panelResultHistory";
            this.panelResultHistory.Size = new System.Drawing.Size(745, 152);
            this.panelResultHistory.TabIndex = 2;
            // 
            // groupBoxResultHistory
            // 
            this.groupBoxResultHistory.Controls.Add(this.panelHistoryGroupBack);
            this.groupBoxResultHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxResultHistory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxResultHistory.Location = new System.Drawing.Point(0, 0);
            this.groupBoxResultHistory.Name = "groupBoxResultHistory";
            this.groupBoxResultHistory.Size = new System.Drawing.Size(745, 152);
            this.groupBoxResultHistory.TabIndex = 0;
            this.groupBoxResultHistory.TabStop = false;
            this.groupBoxResultHistory.Text = "Read Result History";
            // 
            // panelHistoryGroupBack
            // 
            this.panelHistoryGroupBack.Controls.Add(this.dataGridResultHistory);
            this.panelHistoryGroupBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHistoryGroupBack.Location = new System.Drawing.Point(3, 16);
            this.panelHistoryGroupBack.Name = "panelHistoryGroupBack";
            this.panelHistoryGroupBack.Padding = new System.Windows.Forms.Padding(2);
            this.panelHistoryGroupBack.Size = new System.Drawing.Size(739, 133);
            this.panelHistoryGroupBack.TabIndex = 0;
            // 
            // dataGridResultHistory
            // 
            this.dataGridResultHistory.AllowUserToAddRows = false;
            this.dataGridResultHistory.AllowUserToDeleteRows = false;
            this.dataGridResultHistory.AllowUserToResizeRows = false;
            this.dataGridResultHistory.BackgroundColor = System.Drawing.Color.White;
            this.dataGridResultHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridResultHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridResultHistory.Location = new System.Drawing.Point(2, 2);
            this.dataGridResultHistory.MultiSelect = false;
            this.dataGridResultHistory.Name = "dataGridResultHistory";
            this.dataGridResultHistory.ReadOnly = true;
            this.dataGridResultHistory.RowHeadersVisible = false;
            this.dataGridResultHistory.RowTemplate.ContextMenuStrip = this.contextMenuStripCopy;
            this.dataGridResultHistory.RowTemplate.Height = 18;
            this.dataGridResultHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridResultHistory.Size = new System.Drawing.Size(735, 129);
            this.dataGridResultHistory.TabIndex = 0;
            this.dataGridResultHistory.SizeChanged += new System.EventHandler(this.dataGridResultHistory_SizeChanged);
            this.dataGridResultHistory.CurrentCellChanged += new System.EventHandler(this.dataGridResultHistory_Click);
            this.dataGridResultHistory.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridResultHistory_ColumnWidthChanged);
            this.dataGridResultHistory.Click += new System.EventHandler(this.dataGridResultHistory_Click);
            this.dataGridResultHistory.Layout += new System.Windows.Forms.LayoutEventHandler(this.dataGridResultHistory_Layout);
            // 
            // contextMenuStripCopy
            // 
            this.contextMenuStripCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.contextMenuStripCopy.Name = "contextMenuStripCopy";
            this.contextMenuStripCopy.ShowImageMargin = false;
            this.contextMenuStripCopy.Size = new System.Drawing.Size(137, 26);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.menuItemCopy_Click);
            // 
            // panelClearHistory
            // 
            this.panelClearHistory.Controls.Add(this.buttonClearHistory);
            this.panelClearHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelClearHistory.Location = new System.Drawing.Point(0, 152);
            this.panelClearHistory.Name = "panelClearHistory";
            this.panelClearHistory.Size = new System.Drawing.Size(745, 32);
            this.panelClearHistory.TabIndex = 1;
            // 
            // buttonClearHistory
            // 
            this.buttonClearHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonClearHistory.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonClearHistory.Location = new System.Drawing.Point(0, 0);
            this.buttonClearHistory.Name = "buttonClearHistory";
            this.buttonClearHistory.Size = new System.Drawing.Size(745, 32);
            this.buttonClearHistory.TabIndex = 0;
            this.buttonClearHistory.Text = "Clear History";
            this.buttonClearHistory.Click += new System.EventHandler(this.buttonClearHistory_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelTransferImage);
            this.panel2.Controls.Add(this.panelLastRead);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(745, 104);
            this.panel2.TabIndex = 6;
            // 
            // panelTransferImage
            // 
            this.panelTransferImage.Controls.Add(this.checkBoxTransferImage);
            this.panelTransferImage.Controls.Add(this.checkBoxLiveDisplayEnabled);
            this.panelTransferImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTransferImage.Location = new System.Drawing.Point(0, 0);
            this.panelTransferImage.Name = "panelTransferImage";
            this.panelTransferImage.Size = new System.Drawing.Size(745, 32);
            this.panelTransferImage.TabIndex = 5;
            // 
            // checkBoxTransferImage
            // 
            this.checkBoxTransferImage.AutoSize = true;
            this.checkBoxTransferImage.Location = new System.Drawing.Point(54, 7);
            this.checkBoxTransferImage.Name = "checkBoxTransferImage";
            this.checkBoxTransferImage.Size = new System.Drawing.Size(142, 17);
            this.checkBoxTransferImage.TabIndex = 2;
            this.checkBoxTransferImage.Text = "checkBoxTransferImage";
            this.checkBoxTransferImage.UseVisualStyleBackColor = true;
            this.checkBoxTransferImage.Click += new System.EventHandler(this.checkBoxTransferImage_Click);
            this.checkBoxTransferImage.CheckedChanged += new System.EventHandler(this.checkBoxTransferImage_CheckedChanged);
            // 
            // checkBoxLiveDisplayEnabled
            // 
            this.checkBoxLiveDisplayEnabled.AutoSize = true;
            this.checkBoxLiveDisplayEnabled.Location = new System.Drawing.Point(306, 6);
            this.checkBoxLiveDisplayEnabled.Name = "checkBoxLiveDisplayEnabled";
            this.checkBoxLiveDisplayEnabled.Size = new System.Drawing.Size(167, 17);
            this.checkBoxLiveDisplayEnabled.TabIndex = 1;
            this.checkBoxLiveDisplayEnabled.Text = "checkBoxLiveDisplayEnabled";
            this.checkBoxLiveDisplayEnabled.UseVisualStyleBackColor = true;
            this.checkBoxLiveDisplayEnabled.CheckedChanged += new System.EventHandler(this.checkBoxLiveDisplayEnabled_CheckedChanged);
            // 
            // panelLastRead
            // 
            this.panelLastRead.Controls.Add(this.groupBoxLastRead);
            this.panelLastRead.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLastRead.Location = new System.Drawing.Point(0, 32);
            this.panelLastRead.Name = "panelLastRead";
            this.panelLastRead.Size = new System.Drawing.Size(745, 72);
            this.panelLastRead.TabIndex = 4;
            // 
            // groupBoxLastRead
            // 
            this.groupBoxLastRead.Controls.Add(this.labelCode);
            this.groupBoxLastRead.Controls.Add(this.labelArrivalTime);
            this.groupBoxLastRead.Controls.Add(this.labelArrivalTimeTitle);
            this.groupBoxLastRead.Controls.Add(this.labelDataTitle);
            this.groupBoxLastRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLastRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxLastRead.Location = new System.Drawing.Point(0, 0);
            this.groupBoxLastRead.Name = "groupBoxLastRead";
            this.groupBoxLastRead.Size = new System.Drawing.Size(745, 72);
            this.groupBoxLastRead.TabIndex = 0;
            this.groupBoxLastRead.TabStop = false;
            this.groupBoxLastRead.Text = "Selected Read Result";
            // 
            // labelCode
            // 
            this.labelCode.AutoEllipsis = true;
            this.labelCode.Location = new System.Drawing.Point(120, 24);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(100, 23);
            this.labelCode.TabIndex = 21;
            // 
            // labelArrivalTime
            // 
            this.labelArrivalTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelArrivalTime.AutoEllipsis = true;
            this.labelArrivalTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelArrivalTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelArrivalTime.Location = new System.Drawing.Point(120, 48);
            this.labelArrivalTime.Name = "labelArrivalTime";
            this.labelArrivalTime.Size = new System.Drawing.Size(593, 16);
            this.labelArrivalTime.TabIndex = 20;
            // 
            // labelArrivalTimeTitle
            // 
            this.labelArrivalTimeTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelArrivalTimeTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelArrivalTimeTitle.Location = new System.Drawing.Point(16, 48);
            this.labelArrivalTimeTitle.Name = "labelArrivalTimeTitle";
            this.labelArrivalTimeTitle.Size = new System.Drawing.Size(115, 16);
            this.labelArrivalTimeTitle.TabIndex = 19;
            this.labelArrivalTimeTitle.Text = "Time Stamp:";
            // 
            // labelDataTitle
            // 
            this.labelDataTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDataTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDataTitle.Location = new System.Drawing.Point(16, 24);
            this.labelDataTitle.Name = "labelDataTitle";
            this.labelDataTitle.Size = new System.Drawing.Size(115, 16);
            this.labelDataTitle.TabIndex = 13;
            this.labelDataTitle.Text = "Data:";
            // 
            // toolTipCode
            // 
            this.toolTipCode.AutoPopDelay = 2100000000;
            this.toolTipCode.InitialDelay = 500;
            this.toolTipCode.ReshowDelay = 100;
            this.toolTipCode.ShowAlways = true;
            // 
            // imageListEnabled
            // 
            this.imageListEnabled.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEnabled.ImageStream")));
            this.imageListEnabled.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListEnabled.Images.SetKeyName(0, "");
            this.imageListEnabled.Images.SetKeyName(1, "");
            // 
            // toolTipButtons
            // 
            this.toolTipButtons.ShowAlways = true;
            // 
            // ResultsPane
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "ResultsPane";
            this.Size = new System.Drawing.Size(745, 562);
            this.VisibleChanged += new System.EventHandler(this.ResultsPane_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ResultsPane_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelSetups.ResumeLayout(false);
            this.panelPicBox.ResumeLayout(false);
            this.splitContainerViewer.Panel1.ResumeLayout(false);
            this.splitContainerViewer.Panel2.ResumeLayout(false);
            this.splitContainerViewer.ResumeLayout(false);
            this.contextMenuStripPB.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelResultHistory.ResumeLayout(false);
            this.groupBoxResultHistory.ResumeLayout(false);
            this.panelHistoryGroupBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridResultHistory)).EndInit();
            this.contextMenuStripCopy.ResumeLayout(false);
            this.panelClearHistory.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelTransferImage.ResumeLayout(false);
            this.panelTransferImage.PerformLayout();
            this.panelLastRead.ResumeLayout(false);
            this.groupBoxLastRead.ResumeLayout(false);
            this.ResumeLayout(false);

        }


#endregion Component Designer generated code
#region Checking pane

        /// <summary>
        /// Shows the clicked burst frame in the viewer without changing the grid selection or the
        /// history lists.
        /// </summary>
        private void filmStripContainer_FilmStripClick(object sender, FilmStripContainer.FilmStripEventArgs args)
        {
            DisplaySnapshot(args.Image);
        }

        /// <summary>
        /// Binds the pane to the current setup container. It is called from the Manager setter only
        /// when SetupContainer is non-null. mContentParameters is cleared and refilled with
        /// transfer image, optimize decoder, optimize brightness and live display (each possibly
        /// null); SubscribeDependentParams then watches the Show and State expressions of these
        /// parameters.
        /// </summary>
        private void Init()
        {
            this.mContentParameters.Clear();

            // With no device ID parameter, or any ID other than "14" and "19", the English pane
            // name is used; those two IDs select their own name resource keys.
            if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] == null)
                this.Name = UIResources.GetString("ResultsPaneNameEnglish");
            else if (((ContentParameter)(DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("14"))
                this.Name = UIResources.GetString("ResultsPaneNameEnglishForDM100");
            else if (((ContentParameter)(DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("19"))
                this.Name = UIResources.GetString("ResultsPaneNameEnglishForDM700");
            else
                this.Name = UIResources.GetString("ResultsPaneNameEnglish");

            // The current value is stored in lastPresentationModeState so that
            // presentationModeParameter_ValueChanged reacts only to real transitions.
            presentationModeParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[presentationModePathId];
            if (presentationModeParameter != null)
            {
            	lastPresentationModeState = presentationModeParameter.Value;
                presentationModeParameter.ValueChanged += new ParameterValueChangedHandler(presentationModeParameter_ValueChanged);
            }

            transferImageParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[transferImagePathId];
            // Added even when null; SubscribeDependentParams and UnSubscribeDependentParams skip
            // null entries.
            this.mContentParameters.Add(transferImageParameter);
            if (transferImageParameter == null)
            {
                checkBoxTransferImage.Visible = false;
                Debug.print(this, Debug.Level.Important, "transferImageParameter not present for setup");
            }
            else
            {
                checkBoxTransferImage.Visible = true;
                checkBoxTransferImage.Checked = transferImageParameter.Value;
                transferImageParameter.ValueChanged += new ParameterValueChangedHandler(transferImageParameter_ValueChanged);
            }




                // Multi-Setup 
                mNumSetupsPresent = 0;
                // Each setup whose Enabled parameter exists counts toward mNumSetupsPresent and
                // gets a visible button. Image 0 of imageListEnabled marks an enabled setup and
                // image 1 a disabled one, matching the setupN_ValueChanged handlers.
                setup1EnabledParameter = null;
                if (mManager.SetupContainer.MainSetup != null)
                    setup1EnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[setup1EnabledPathId];
                if (setup1EnabledParameter == null)
                {
                    buttonXP1.Visible = false;
                    Debug.print(this, Debug.Level.Important, "setup1Enabled parameter not present for setup");
                }
                else
                {
                    mNumSetupsPresent++;
                    buttonXP1.Visible = true;
                    buttonXP1.Image = this.imageListEnabled.Images[1];
                    if (setup1EnabledParameter.Value == true)
                        buttonXP1.Image = this.imageListEnabled.Images[0];
                    setup1EnabledParameter.ValueChanged += new ParameterValueChangedHandler(setup1EnabledParameter_ValueChanged);
                    //Adaptive setup naming for the multisetup case
                    mManager.SetupContainer.MainSetup.NameTranslatedChanged += new EventHandler(MainSetup_NameTranslatedChanged);
                }

                // Setup KDM - default
                try
                {
                    // Indexing AdditionalSetups throws when the container holds fewer setups. The
                    // catch below treats any exception from the lookup or the cast as "setup
                    // absent" and hides the button without counting it.
                    setup2EnabledParameter = (BooleanParameter)mManager.SetupContainer.AdditionalSetups[1].ContentDataObjects[setup2EnabledPathId];
                    if (setup2EnabledParameter == null)
                    {
                        buttonXP2.Visible = false;
                        Debug.print(this, Debug.Level.Important, "setup2Enabled parameter not present for setup");
                    }
                    else
                    {
                        mNumSetupsPresent++;
                        buttonXP2.Visible = true;
                        buttonXP2.Image = this.imageListEnabled.Images[1];
                        if (setup2EnabledParameter.Value == true)
                            buttonXP2.Image = this.imageListEnabled.Images[0];
                        setup2EnabledParameter.ValueChanged += new ParameterValueChangedHandler(setup2EnabledParameter_ValueChanged);
                        //Adaptive setup naming for the multisetup case
                        mManager.SetupContainer.AdditionalSetups[1].NameTranslatedChanged += new EventHandler(MainSetup_NameTranslatedChanged);
                    }
                }
                catch (Exception)
                {
                    buttonXP2.Visible = false;
                }

                // Setup KDM - IdOptimal
                try
                {
                    setup3EnabledParameter = (BooleanParameter)mManager.SetupContainer.AdditionalSetups[2].ContentDataObjects[setup3EnabledPathId];
                    if (setup3EnabledParameter == null)
                    {
                        buttonXP3.Visible = false;
                        Debug.print(this, Debug.Level.Important, "setup3Enabled parameter not present for setup");
                    }
                    else
                    {
                        mNumSetupsPresent++;
                        buttonXP3.Visible = true;
                        buttonXP3.Image = this.imageListEnabled.Images[1];
                        if (setup3EnabledParameter.Value == true)
                            buttonXP3.Image = this.imageListEnabled.Images[0];
                        setup3EnabledParameter.ValueChanged += new ParameterValueChangedHandler(setup3EnabledParameter_ValueChanged);
                        //Adaptive setup naming for the multisetup case
                        mManager.SetupContainer.AdditionalSetups[2].NameTranslatedChanged += new EventHandler(MainSetup_NameTranslatedChanged);
                    }
                }
                catch (Exception)
                {
                    buttonXP3.Visible = false;
                }

                // Setup Small
                try
                {
                    setup4EnabledParameter = (BooleanParameter)mManager.SetupContainer.AdditionalSetups[3].ContentDataObjects[setup4EnabledPathId];
                    if (setup4EnabledParameter == null)
                    {
                        buttonXP4.Visible = false;
                        Debug.print(this, Debug.Level.Important, "setup4Enabled parameter not present for setup");
                    }
                    else
                    {
                        mNumSetupsPresent++;
                        buttonXP4.Visible = true;
                        buttonXP4.Image = this.imageListEnabled.Images[1];
                        if (setup4EnabledParameter.Value == true)
                            buttonXP4.Image = this.imageListEnabled.Images[0];
                        setup4EnabledParameter.ValueChanged += new ParameterValueChangedHandler(setup4EnabledParameter_ValueChanged);
                        //Adaptive setup naming for the multisetup case
                        mManager.SetupContainer.AdditionalSetups[3].NameTranslatedChanged += new EventHandler(MainSetup_NameTranslatedChanged);
                    }
                }
                catch (Exception)
                {
                    buttonXP4.Visible = false;
                }


            // Incremental training, learned info and learned symbology only drive the learn
            // button's caption and tooltip; each is subscribed only when present.
            incrementalTrainingParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[incrementalTrainingPathId];
                if (incrementalTrainingParameter != null)
                {
                    incrementalTrainingParameter.ValueChanged += new ParameterValueChangedHandler(incrementalTrainingParameter_ValueChanged);
                }

                learnedInfoParameter = (TextParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[learnedInfoPathId];
                if (learnedInfoParameter != null)
                {
                    learnedInfoParameter.ValueChanged += new ParameterValueChangedHandler(learnedInfoParameter_ValueChanged);
                }
                
                learnedSymbologyParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[learnedSymbologyPathId];
                if (learnedSymbologyParameter != null)
                {
                    learnedSymbologyParameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
                }

            // determine if the settings buttons etc. have to be visible
            if (mNumSetupsPresent == 1)
            {
                // First layout pass. The second pass further down sets the panel height and
                // picture padding again in every case, and paramToSubscribe_ValueChanged can set
                // the learn and brightness buttons' visibility again after both passes.
                buttonXP1.Visible = false;
                buttonXPOptBrightness.Top = 4;
                buttonXPLearnCode.Top = 4;

                this.SetLearnCodeToolTip();

                panelSetups.Height = 64 - 32;
                panelPicBox.DockPadding.Top = 64 - 32;
            }
            else
            {
                panelSetups.Height = 64 - 32 ;
                panelPicBox.DockPadding.Top = 64 - 32;
                buttonXPLearnCode.Visible = false;
                buttonXPOptBrightness.Visible = false;
            }


            // All seven symbology flags share learnedSymbologyParameter_ValueChanged, so enabling
            // or disabling any code type refreshes the learn-code tooltip.
            dmParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[dmPathId];
            if (dmParameter != null)
            {
                dmParameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            qrParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[qrPathId];
            if (qrParameter != null)
            {
                qrParameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            upcParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[upcPathId];
            if (upcParameter != null)
            {
                upcParameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            code39Parameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[code39PathId];
            if (code39Parameter != null)
            {
                code39Parameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            code93Parameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[code93PathId];
            if (code93Parameter != null)
            {
                code93Parameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            code128Parameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[code128PathId];
            if (code128Parameter != null)
            {
                code128Parameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            interleaved2of5Parameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[interleaved2of5PathId];
            if (interleaved2of5Parameter != null)
            {
                interleaved2of5Parameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            // The brightness button's tooltip reads "<localized exposure label>: <exposure value
            // description>" and is refreshed by exposureParameter_ValueChanged.
            exposureParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[exposurePathId];
            if (exposureParameter != null)
            {
                toolTipButtons.SetToolTip(buttonXPOptBrightness, UIResources.GetString("lblExposure") + ": " + exposureParameter.ValueDescription);
                exposureParameter.ValueChanged += new ParameterValueChangedHandler(exposureParameter_ValueChanged);
            }
            orientation1DParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[orientation1DPathId];
            optimizeDecoderParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[optimizeDecoderPathId];
            this.mContentParameters.Add(optimizeDecoderParameter);
            // Without the optimize decoder parameter, the learn button stays hidden, and its
            // caption is left as set by SetLanguage or the designer.
            if (optimizeDecoderParameter == null)
            {
                buttonXPLearnCode.Visible = false;
                Debug.print(this, Debug.Level.Important, "optimizeDecoder parameter not present for setup");
            }
            else
            {
                // Same caption rule as in SetLanguage, applied to the initial values.
                if (optimizeDecoderParameter.ValueDescription == "off")
                {
                    buttonXPLearnCode.Text = UIResources.GetString("bxpLearnCodeType");
                }
                else if (incrementalTrainingParameter != null)
                {
                    if (incrementalTrainingParameter.Value)
                    {
                        buttonXPLearnCode.Text = UIResources.GetString("bxpLearnCodeType");
                    }
                    else
                    {
                        buttonXPLearnCode.Text = UIResources.GetString("bxpCodeTypeLearned");
                    }
                }
                else
                {
                    buttonXPLearnCode.Text = UIResources.GetString("bxpCodeTypeLearned");
                }

                optimizeDecoderParameter.ValueChanged += new ParameterValueChangedHandler(optimizeDecoderParameter_ValueChanged);
            }

            optimizeBrightnessParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[optimizeBrightnessPathId];
            this.mContentParameters.Add(optimizeBrightnessParameter);
            if (optimizeBrightnessParameter == null)
            {
                buttonXPOptBrightness.Visible = false;
                Debug.print(this, Debug.Level.Important, "optimizeBrightnessParameter not present for setup");
            }
            else
            {
                optimizeBrightnessParameter.ValueChanged += new ParameterValueChangedHandler(optimizeBrightnessParameter_ValueChanged);
            }

            // determine if the settings buttons etc. have to be visible
            if (mNumSetupsPresent == 1 && (optimizeDecoderParameter != null || optimizeBrightnessParameter != null)) // Single Setup
            {
                //if presentation mode is not supported and teahcing not supported
                buttonXP1.Visible = false;
                // Single setup with at least one optimize parameter: the setup toggle is hidden,
                // and the learn and brightness buttons move into one 32-pixel row at top 4.
                buttonXPOptBrightness.Top = 4;
                buttonXPLearnCode.Top = 4;

                this.SetLearnCodeToolTip();

                panelSetups.Height = 64 - 32;
                panelPicBox.DockPadding.Top = 64 - 32;
            }
            else if (mNumSetupsPresent == 1) // Singe Setup, without options and learn buttons
            {
                // if presentation mode is not supported and teaching not supported and no selection of setups possible
                buttonXP1.Visible = false;
                // Single setup without optimize parameters: the whole button panel collapses to
                // height 0 and the image starts at the top.
                panelSetups.Height = 0;
                panelPicBox.DockPadding.Top = 0;
            }
            else if (optimizeDecoderParameter == null && optimizeBrightnessParameter == null)
            {                                                
                // Several setups and no optimize parameters: one 32-pixel row for the setup toggle
                // buttons only.
                panelSetups.Height = 64 - 32;
                panelPicBox.DockPadding.Top = 64 - 32;
            }
            else
            {
                // Several setups with an optimize parameter: setup buttons in the first 32-pixel
                // row at top 4, and learn and brightness buttons in a second row at top 32, for a
                // 64-pixel panel.
                buttonXPOptBrightness.Top = 64 - 32;
                buttonXPLearnCode.Top = 64 - 32;

                this.SetLearnCodeToolTip();

                panelSetups.Height = 64;
                panelPicBox.DockPadding.Top = 64;
            }

            // While live display is on, the grid is disabled, because live frames replace whatever
            // history entry the viewer would show.
            liveDisplayEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[liveDisplayEnabledPathId];
            this.mContentParameters.Add(liveDisplayEnabledParameter);
            dataGridResultHistory.Enabled = true;
            if (liveDisplayEnabledParameter == null)
            {
                checkBoxLiveDisplayEnabled.Visible = false;
                Debug.print(this, Debug.Level.Verbose, "liveDisplayEnabledParameter not present for Setup");
            }
            else
            {
                checkBoxLiveDisplayEnabled.Visible = true;
                checkBoxLiveDisplayEnabled.Checked = liveDisplayEnabledParameter.Value;
                dataGridResultHistory.Enabled = !liveDisplayEnabledParameter.Value;
                liveDisplayEnabledParameter.ValueChanged += new ParameterValueChangedHandler(liveDisplayEnabledParameter_ValueChanged);
            }

            // Subscribed here rather than in the Manager setter, so live frames reach the pane
            // only between Init and UnInit.
            mManager.LiveStreamFrameArrived += new LiveStreamFrameHandler(mManager_LiveStreamFrameArrived);


            // Order matters: setup names first, then Show and State evaluation (which may hide
            // buttons the layout passes showed), then the grid columns sized for the final layout.
            MainSetup_NameTranslatedChanged(this, EventArgs.Empty);
            SubscribeDependentParams();
            ResizeGrid2();

        }

        /// <summary>
        /// Subscribe all params that have expression depending on other params, so that the show/state properties
        /// of the gui elements can be re-evaluated on param value changed.
        /// </summary>
        private void SubscribeDependentParams()
        {
            // For each tracked parameter, a new collection is handed to ExpressionDependsOn for
            // both the Show and State expressions and then enumerated. Every parameter found in it
            // gets paramToSubscribe_ValueChanged, so a change to any referenced parameter
            // re-evaluates visibility and enabled state. A parameter referenced by two tracked
            // parameters is subscribed once per parent.
            foreach (ContentParameter cpParent in this.mContentParameters)
            {
                if (cpParent != null)
                {
                    ContentParameterCollection cpc = new ContentParameterCollection();

                    mManager.ExpressionDependsOn(cpParent.Show, cpParent, cpc);
                    mManager.ExpressionDependsOn(cpParent.State, cpParent, cpc);

                    foreach (ContentParameter cpChild in cpc.ToArray())
                    {
                        if (cpChild != null)
                        {
                            cpChild.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
            // Runs the evaluation once immediately, so the controls reflect the current Show and
            // State values before any parameter changes.
            this.paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Reverses Init's parameter subscriptions, cancels a running training worker, and detaches
        /// the live stream handler. It is called from the Manager setter when the manager is set to
        /// null.
        /// </summary>
        private void UnInit()
        {
            if (learnedSymbologyParameter != null)
            {
                learnedSymbologyParameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            if (learnedInfoParameter != null)
            {
                learnedInfoParameter.ValueChanged -= new ParameterValueChangedHandler(learnedInfoParameter_ValueChanged);
            }

            if (dmParameter != null)
            {
                dmParameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            if (qrParameter != null)
            {
                qrParameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            if (upcParameter != null)
            {
                upcParameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            if (code39Parameter != null)
            {
                code39Parameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            if (code93Parameter != null)
            {
                code93Parameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            if (code128Parameter != null)
            {
                code128Parameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            if (interleaved2of5Parameter != null)
            {
                interleaved2of5Parameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            if (exposureParameter != null)
            {
                exposureParameter.ValueChanged -= new ParameterValueChangedHandler(exposureParameter_ValueChanged);
            }

            if (optimizeDecoderParameter != null)
            {
                optimizeDecoderParameter.ValueChanged -= new ParameterValueChangedHandler(optimizeDecoderParameter_ValueChanged);
            }

            if (optimizeBrightnessParameter != null)
            {
                optimizeBrightnessParameter.ValueChanged -= new ParameterValueChangedHandler(optimizeBrightnessParameter_ValueChanged);
            }

            if (liveDisplayEnabledParameter != null)
            {
                liveDisplayEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(liveDisplayEnabledParameter_ValueChanged);
            }

            if (transferImageParameter != null)
            {
                transferImageParameter.ValueChanged -= new ParameterValueChangedHandler(transferImageParameter_ValueChanged);
            }

            if (presentationModeParameter != null)
            {
                presentationModeParameter.ValueChanged -= new ParameterValueChangedHandler(presentationModeParameter_ValueChanged);
            }

            if (this.incrementalTrainingParameter != null)
            {
                this.incrementalTrainingParameter.ValueChanged -= new ParameterValueChangedHandler(incrementalTrainingParameter_ValueChanged);
            }

            // A running TRAIN or DELETE command is cancelled and the worker dropped, so a later
            // learn click starts a fresh worker against the current manager.
            if (this.trainModelWorker != null)
            {
                if (this.trainModelWorker.IsWorking)
                {
                    this.trainModelWorker.Cancel();
                }
                this.trainModelWorker = null;
            }
            mManager.LiveStreamFrameArrived -= new LiveStreamFrameHandler(mManager_LiveStreamFrameArrived);
            // Recomputes the dependency sets from mContentParameters, so it must run while that
            // list still holds the parameters Init subscribed; Init clears it.
            this.UnSubscribeDependentParams();
        }

        /// <summary>
        /// Unsubscribe params above again.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            // Collects the same dependencies as SubscribeDependentParams so that the same handler
            // is removed from each of them.
            foreach (ContentParameter cpParent in this.mContentParameters)
            {
                if (cpParent != null)
                {
                    ContentParameterCollection cpc = new ContentParameterCollection();

                    mManager.ExpressionDependsOn(cpParent.Show, cpParent, cpc);
                    mManager.ExpressionDependsOn(cpParent.State, cpParent, cpc);

                    foreach (ContentParameter cpChild in cpc.ToArray())
                    {
                        if (cpChild != null)
                        {
                            cpChild.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Live frames are shown only when the live display parameter exists and is on. The grid
        /// selection is cleared because the viewer no longer shows a history entry, and the
        /// snapshot is built with null SVG data so DisplaySnapshot removes any overlay.
        /// </summary>
        private void mManager_LiveStreamFrameArrived(LiveStreamFrameArgs e)
        {
            if (liveDisplayEnabledParameter != null)
                if (liveDisplayEnabledParameter.Value)
                {
                    if (e.LiveStreamFrame != null)
                    {
                        dataGridResultHistory.ClearSelection();
                        DisplaySnapshot(new Snapshot(e.LiveStreamFrame, null));
                    }
                }
        }

        /// <summary>
        /// Returns the pane's own burst list, not a copy, so callers see later additions and
        /// ClearHistory empties the inner lists.
        /// </summary>
        public ArrayList ImageBurst
        {
            get
            {
                return imageBurst;
            }
        }

        /// <summary>
        /// Raised with the selected read after a grid click or selection change, and with null
        /// after Clear History.
        /// </summary>
        public event CodeHandler ImageHistoryChanged;

        private void OnImageHistoryChanged(CodeReadEventArgs e)
        {
            if (ImageHistoryChanged != null)
            {
                ImageHistoryChanged(this, e);
            }
        }

        /// <summary>
        /// Raised at the end of ClearHistory once all lists and the grid are empty.
        /// </summary>
        public event EventHandler ImageHistoryCleared;

        private void OnImageHistoryCleared(EventArgs e)
        {
            if (ImageHistoryCleared != null)
            {
                ImageHistoryCleared(this, e);
            }
        }



        /// <summary>
        /// Handles a new read. It performs a pending clear first, appends the result to all four
        /// lists with a null image, inserts a top grid row, selects it and shows it, and then may
        /// start a snapshot transfer. The mUpdateCurrentReadResult flag is false throughout, so the
        /// selection change made here does not rebuild the film strip.
        /// </summary>
        private void mManager_CodeReadArrived(object sender, CodeReadEventArgs e)
        {
            if (this.IsDisposed == false)
            {
                if (this.clearHistoryPending)
                {
                    // A clear requested while the pane was hidden happens now, so the new read
                    // lands in an empty history.
                    this.ClearHistory(true);
                }

                mUpdateCurrentReadResult = false;

                ShortReadResult shortResult = new ShortReadResult(e.Result.CodeString, e.Result.TimeStampShort);
                readHistory.Add(shortResult);
                readHistoryOrig.Add(e.Result);
                readHistoryL.Add(e.Result);
                imageHistory.Add(null);
                // History is capped at 100 list entries; the 101st drops list index 0 and the last
                // grid row, both the oldest entry. Expanded sub-results are list entries too and
                // count toward this cap.
                if (readHistory.Count > 100)
                {
                    readHistory.RemoveAt(0);
                    readHistoryOrig.RemoveAt(0);
                    readHistoryL.RemoveAt(0);
                    imageHistory.RemoveAt(0);
                    ((DataTable)dataGridResultHistory.DataSource).Rows.RemoveAt(((DataTable)dataGridResultHistory.DataSource).Rows.Count - 1);
                }

                // New rows go in at position 0, which keeps the newest read on top and preserves
                // the row-to-index mapping (row 0 is index Count - 1).
                DataRow dr = ((DataTable)dataGridResultHistory.DataSource).NewRow();
                string timeString = "";
                timeString = e.Result.TimeStamp.ToLongTimeString();
                dr[0] = e.Result.CodeString;
                dr[1] = timeString;
                ((DataTable)dataGridResultHistory.DataSource).Rows.InsertAt(dr, 0);

                // paint the last row white-bluie
                dataGridResultHistory.Rows[0].DefaultCellStyle.BackColor = Color.White;
                dataGridResultHistory.Rows[0].DefaultCellStyle.ForeColor = Color.Black;
                dataGridResultHistory.Rows[0].DefaultCellStyle.SelectionBackColor = Color.Blue;
                dataGridResultHistory.Rows[0].DefaultCellStyle.SelectionForeColor = Color.WhiteSmoke;

                // Only reads carrying MulticodeResults get the expand icon; other reads get the
                // blank icon with the all-white style.
                if (e.Result.MulticodeResults != null)
                {
                    dataGridResultHistory.Rows[0].Cells[0].Value = plus;
                }
                else
                {
                    dataGridResultHistory.Rows[0].Cells[0].Style = GetBlankCellStyle();
                    dataGridResultHistory.Rows[0].Cells[0].Value = blank;
                }

                ClearCurrentCodeRead();

                // The previous image is cleared. The SVG overlay is kept only when a presentation
                // SVG arrived since the last read, and the flag is reset so the next read clears
                // it.
                viewer.PictureBox.Image = null;
                if(!this.mPresentationSvgPresent)
                {
                    ((SvgOverlayPicutreBox) viewer.PictureBox).SvgOverlay = null;
                }
                this.mPresentationSvgPresent = false;

                // select the first in the results table, by starting an Event
                dataGridResultHistory.ClearSelection();
                // Setting CurrentCell raises CurrentCellChanged, which runs
                // dataGridResultHistory_Click and ExecuteHistoryChange(false), since
                // mUpdateCurrentReadResult is false here.
                dataGridResultHistory.SetSelectedRow(0, true);
                dataGridResultHistory.CurrentCell = dataGridResultHistory.Rows[0].Cells[1];
                lastSelectedRow = 0;

                // The last list element is the read just added.
                DisplayCurrentCodeRead((DataManReadResult)readHistoryOrig[readHistoryOrig.Count - 1], (DataManReadResult)readHistoryL[readHistoryL.Count - 1]);

                // fixed a cursor flickering, if the frame does not change but the code read result, change color according to this
                viewer.BackColor = Color.Black;

                // Try to get a snapshot image
                if (mManager != null)
                    if (mManager.SetupContainer != null)
                        if (mManager.SetupContainer.MainSetup != null)
                            if (mManager.SetupContainer.MainSetup.ContentDataObjects != null)
                                if ((mManager.SetupContainer.MainSetup.ContentDataObjects["/Communication/Active image transfer"] == null) || (((BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Communication/Active image transfer"]).Value == false))
                                    if (this.checkBoxTransferImage.Checked == true)
                                    {
                            // A snapshot is requested only when the active image transfer
                            // parameter is absent or false and the transfer checkbox is checked.
                            // The previous worker's progress handler is removed first, so only the
                            // newest worker updates the status.
                            if (this.lastSnapshotWorker != null)
                            {
                                this.lastSnapshotWorker.ProgressChanged -= new ProgressReportHandler(snapshotWorker_ProgressChanged);
                            }
                                        SnapshotWorker snapshotWorker = mManager.GetSnapshotWorker();
                            this.lastSnapshotWorker = snapshotWorker;
                                        snapshotWorker.ProgressChanged += new ProgressReportHandler(snapshotWorker_ProgressChanged);
                                        snapshotWorker.StartWorker();
                                    }

                // A blue background marks that no image will arrive for this read.
                if (this.checkBoxTransferImage.Checked == false)
                {
                    viewer.BackColor = Color.Blue;
                    ((SvgOverlayPicutreBox)viewer.PictureBox).SvgOverlay = null;
                }

                // Restores normal selection handling, so later user clicks rebuild the film strip.
                mUpdateCurrentReadResult = true;
            }
        }
        /// <summary>
        /// Removes the sub-result rows directly below the parent row, and their list entries, which
        /// sit directly below the parent's index. For example, with 5 rows and the parent on row 1
        /// (index 5 - 1 - 1 = 3) holding two sub-results, the loop removes list indices 2 and then
        /// 1, and removes grid row 2 twice. It relies on the row having been expanded with the same
        /// MulticodeResults count.
        /// </summary>
        private void CollapseResults(int selectedRow)
        {
            // Converts the grid row to a list index: row 0 is the newest entry at Count - 1.
            int indexInHistoryArray = this.dataGridResultHistory.Rows.Count - selectedRow-1;

            DataManReadResult drr = (DataManReadResult)readHistoryOrig[indexInHistoryArray]; // full result
            if (drr != null)
                if (drr.MulticodeResults != null)
                {
                    int i2 = indexInHistoryArray;
                    for (int i = 0; i < drr.MulticodeResults.Count; i++)
                    {
                        i2--;
                        readHistory.RemoveAt(i2);
                        readHistoryOrig.RemoveAt(i2);
                        readHistoryL.RemoveAt(i2);
                        imageHistory.RemoveAt(i2);
                        ((DataTable)dataGridResultHistory.DataSource).Rows.RemoveAt(selectedRow + 1);
                    }
                }
        }

        /// <summary>
        /// Inserts one row per sub-result below the parent. Each sub-result is inserted at the
        /// parent's list index, which pushes the parent up one slot, while grid rows go in at
        /// selectedRow + 1, + 2 and so on. Every new row therefore still maps to index Rows.Count -
        /// 1 - row. Sub-rows get the parent's image with only their own SVG group, indented text,
        /// and a blank icon.
        /// </summary>
        private void ExpandResults(int selectedRow)
        {
            int indexInHistoryArray = this.dataGridResultHistory.Rows.Count - selectedRow - 1;

            DataManReadResult listResults = (DataManReadResult)readHistoryOrig[indexInHistoryArray];
            
            if (listResults != null)
            if (listResults.MulticodeResults != null)
            {
                int rowCounter = selectedRow;
                // The parent's snapshot is null when no image arrived for the read; the
                // sub-results then get null images too.
                Snapshot imgHist = (Snapshot)imageHistory[indexInHistoryArray];
                SvgData svgData = null;
                int ImageID = imgHist != null ? imgHist.ImageID : 0;

                foreach (DataManReadResult drr in listResults.MulticodeResults)
                {
                    // First we have to find the snapshot for this result: snapshot.ImageID = imagehistory.imageID
                    rowCounter++;
                    ShortReadResult shortResult = new ShortReadResult(drr.CodeString, drr.TimeStampShort);
                    readHistory.Insert(indexInHistoryArray, shortResult);
                    readHistoryOrig.Insert(indexInHistoryArray, drr);
                    readHistoryL.Insert(indexInHistoryArray, drr);
                    bool svgFoundInBurst = false;
                    // First searches the burst whose first snapshot has the parent's ImageID,
                    // looking in each frame's SVG groups for one with this sub-result's ResultID.
                    // A match switches imgHist to that frame and keeps only the matching group as
                    // the overlay.
                    if (imageBurst != null && imgHist != null)
                    {
                        foreach (ArrayList burst in imageBurst)
                        {
                            if (burst.Count > 0 && ImageID == ((Snapshot)burst[0]).ImageID)
                            {
                                foreach (Snapshot snap in burst)
                                {
                                    foreach (SvgGroup svgGrp in snap.SvgData.Groups)
                                    {
                                        if (svgGrp.ResultID == drr.ResultID)
                                        {
                                            imgHist = snap;
                                            svgData = new SvgData(imgHist.SvgData.SvgHeight, imgHist.SvgData.SvgWidth, svgGrp); 
                                            svgFoundInBurst = true;
                                            break;
                                        }
                                    }
                                    if (svgFoundInBurst)
                                        break;
                                }
                            }
                            if (svgFoundInBurst)
                                break;
                        }
                    }
                    // Did not find within burst, svg could still be somewhere in the 100 snapshots as the last svg per imageID get's there
                    if (!svgFoundInBurst && imgHist != null)
                    {
                        foreach (SvgGroup svgGrp in imgHist.SvgData.Groups)
                        {
                            if (svgGrp.ResultID == drr.ResultID)
                            {
                                svgData = new SvgData(imgHist.SvgData.SvgHeight, imgHist.SvgData.SvgWidth, svgGrp);
                            }
                        }
                    }

                    // Each sub-result gets its own Snapshot that shares the image with only its
                    // own group as the overlay, so selecting the sub-row shows just that code's
                    // outline.
                    imageHistory.Insert(indexInHistoryArray, imgHist != null ? new Snapshot(imgHist.SnapshotImage, svgData) : null);

                    DataRow dr = ((DataTable)dataGridResultHistory.DataSource).NewRow();
                    string timeString = "";
                    timeString = drr.TimeStamp.ToLongTimeString();
                    // Three leading spaces indent sub-results under their parent in the Data
                    // column; Copy copies this text including the spaces.
                    dr[0] = "   " + drr.CodeString;
                    dr[1] = timeString;
                    ((DataTable)dataGridResultHistory.DataSource).Rows.InsertAt(dr, rowCounter);

                    // paint the last rows white
                    dataGridResultHistory.Rows[rowCounter].DefaultCellStyle.BackColor = Color.White;
                    dataGridResultHistory.Rows[rowCounter].DefaultCellStyle.ForeColor = Color.Blue;
                    dataGridResultHistory.Rows[rowCounter].DefaultCellStyle.SelectionBackColor = Color.Blue;
                    dataGridResultHistory.Rows[rowCounter].DefaultCellStyle.SelectionForeColor = Color.White;
                    dataGridResultHistory.Rows[rowCounter].Cells[0].Value = blank;
                    dataGridResultHistory.Rows[rowCounter].Cells[0].Style = GetBlankCellStyle();
                }
            }
        }

        public System.Drawing.Image GetPictureBoxImage
        {
            get
            {
                return viewer.PictureBox.Image;
            }
        }

        /// <summary>
        /// Shows an arriving snapshot and files it. A snapshot whose ImageID equals that of the
        /// newest imageHistory entry is part of a burst: imageHistory keeps the first frame, and
        /// the others are appended to the burst list. Otherwise it replaces the newest slot
        /// (normally its null placeholder). Example: three snapshots with ImageID 7 after one read
        /// leave imageHistory holding the first and a burst [first, second, third].
        /// </summary>
        private void mManager_SnapshotArrived(object sender, SnapShotEventArgs e)
        {
            if (this.IsDisposed == false)
            {
                // With no current row, for example right after a clear, the snapshot has no entry
                // to attach to and is dropped; workInProgress is then left unchanged.
                if (dataGridResultHistory.CurrentRow == null)
                    return;

                DisplaySnapshot(e.Snapshot);
                if (e.Snapshot != null)
                    if (e.Snapshot.SnapshotImage != null)
                    {

                        // paint the last row blue white
                        dataGridResultHistory.Rows[0].DefaultCellStyle.BackColor = Color.White;
                        dataGridResultHistory.Rows[0].DefaultCellStyle.ForeColor = Color.Blue;
                        dataGridResultHistory.Rows[0].DefaultCellStyle.SelectionBackColor = Color.Blue;
                        dataGridResultHistory.Rows[0].DefaultCellStyle.SelectionForeColor = Color.White;
                    }


                if (imageHistory.Count != 0)
                {
                    bool replace = true;
                    Snapshot snap = e.Snapshot;
                    Snapshot snapCompare = (Snapshot)imageHistory[imageHistory.Count - 1];
                    if ((snapCompare != null) && (snap.ImageID == snapCompare.ImageID))
                    {
                        replace = false;
                        // The last burst is extended only when its first frame has this ImageID;
                        // otherwise a new burst starts with the frame already in imageHistory
                        // followed by this one.
                        if (imageBurst.Count > 0)
                        {
                            ArrayList burst = (ArrayList)imageBurst[imageBurst.Count - 1];
                            if (burst.Count > 0)
                            {
                                Snapshot snapIB = (Snapshot)burst[0];
                                if (snapIB.ImageID == snap.ImageID)
                                {
                                    ((ArrayList)imageBurst[imageBurst.Count - 1]).Add(snap);
                                }
                                else
                                {
                                    ArrayList justBurst = new ArrayList();
                                    justBurst.Add(snapCompare);
                                    justBurst.Add(snap);
                                    imageBurst.Add(justBurst);
                                }
                            }
                            else
                            {
                                ArrayList justBurst = new ArrayList();
                                justBurst.Add(snapCompare);
                                justBurst.Add(snap);
                                imageBurst.Add(justBurst);
                            }
                        }
                        else
                        {
                            ArrayList justBurst = new ArrayList();
                            justBurst.Add(snapCompare);
                            justBurst.Add(snap);
                            imageBurst.Add(justBurst);
                        }
                    }
                    if (replace == true)
                    {
                        imageHistory[imageHistory.Count - 1] = e.Snapshot;
                    }
                }

                dataGridResultHistory.Refresh();
                // Redisplays the selected row with film strip rebuilding off, so the newly filed
                // snapshot becomes visible.
                ExecuteHistoryChange(false);

                OnProgressChanged(new TaskProgressArgs(0, 0, 0, UIResources.GetString("FormMainConnected")));
            }
            // Cleared on every call that gets past the early return, which re-enables expand and
            // collapse clicks after an image transfer.
            workInProgress = false;
        }



        private void ClearCurrentCodeRead()
        {
            labelCode.Text = "";
            labelArrivalTime.Text = "";
        }

        /// <summary>
        /// Fills the Data and Time Stamp labels. The label shows codeReadShort's string and the
        /// tooltip shows codeRead's full string; both callers pass entries from readHistoryL and
        /// readHistoryOrig at the same index. A null codeRead throws ArgumentNullException.
        /// </summary>
        private void DisplayCurrentCodeRead(DataManReadResult codeRead, DataManReadResult codeReadShort)
        {
            if (codeRead == null)
                throw new ArgumentNullException("codeRead");

            string codeString = codeRead.CodeString;
            if (codeString == null)
            {
                labelCode.Text = emptyFieldText;
            }
            else
            {
                // The label is stretched to the group box width minus its left offset and a
                // 16-pixel right margin, so AutoEllipsis cuts long codes at the visible edge.
                labelCode.Width = groupBoxLastRead.Width - labelCode.Location.X - 16;
                labelCode.Text = codeReadShort.CodeString;
                toolTipCode.SetToolTip(labelCode, codeRead.CodeString);
            }

            TimeSpan decodeTimer = codeRead.DecodeTime;
            string timeString = decodeTimer.ToString();
            DateTime arrivalTime = codeRead.TimeStamp;
            // Long time format of the current culture, the same format used for the grid's Time
            // Stamp column.
            string localArrivalTimeString = arrivalTime.ToLongTimeString();
            if (localArrivalTimeString == null)
            {
                labelArrivalTime.Text = emptyFieldText;
            }
            else
            {
                labelArrivalTime.Text = localArrivalTimeString;
            }
            toolTipCode.SetToolTip(labelArrivalTime, labelArrivalTime.Text);

            string symbology = codeRead.Symbology;
        }

        /// <summary>
        /// It was found during testing that modifying text in a label while painting caused
        /// a memory leak and exceptions.  By overriding the paint event, we were able to solve
        /// the problem, since we can directly control how text appears.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelCode_Paint(object sender, PaintEventArgs e)
        {
            Debug.print(this, Debug.Level.Important, " painting painting painting");
            string labelText = labelCode.Text;
            Size ourSize = labelCode.Size;

            Size measureSize = e.Graphics.MeasureString(labelText, labelCode.Font).ToSize();

            if (ourSize.Width < measureSize.Width)
            {

                using (Brush bgBrush = new SolidBrush(labelCode.BackColor))
                {
                    e.Graphics.FillRectangle(bgBrush, e.ClipRectangle);
                }

                StringBuilder sb = new StringBuilder();

                int i = 0;
                Size sz = new Size();
                sb.Length = 0;
                while (sz.Width < e.ClipRectangle.Width && i < labelText.Length)
                {
                    i++; sb.Append(labelText[i - 1]);
                    sz = e.Graphics.MeasureString(sb.ToString(), labelCode.Font).ToSize();
                }

                if (i < labelText.Length)
                {
                    try
                    {
                        sb.Remove(sb.Length - 1, 1);
                        sb.Append("...");
                    }
                    catch (Exception ee)
                    {
                        Debug.print(this, Debug.Level.Important, ee);
                    }
                }

                if (sb.ToString() != "")
                {
                    using (Brush fgBrush = new SolidBrush(labelCode.ForeColor))
                    {
                        e.Graphics.DrawString(sb.ToString(), labelCode.Font, fgBrush, new PointF(e.ClipRectangle.X, e.ClipRectangle.Y));
                    }
                }
            }
        }

        private void UpdateDataGridContents()
        {
        }

        /// <summary>
        /// Puts a snapshot in the viewer. A null snapshot throws. The background is blue when there
        /// is no image, but black when there is no image and SVG data exists. The overlay is always
        /// replaced by the snapshot's SvgData, so null SVG data removes any previous outline.
        /// </summary>
        private void DisplaySnapshot(Snapshot snapshot)
        {
            if (snapshot == null)
                throw new ArgumentNullException("snapshot");

            // Forces a viewer layout before assigning the new image.
            viewer.ForceLayout();
            viewer.Image = snapshot.SnapshotImage;

            if (viewer.Image == null)
            {
                viewer.BackColor = Color.Blue;
            }
            else
            {
                viewer.BackColor = Color.Black;
            }

            if (viewer.Image == null && snapshot.SvgData != null)
            {
                viewer.BackColor = Color.Black;
            }

            ((SvgOverlayPicutreBox)viewer.PictureBox).SvgOverlay = snapshot.SvgData;
        }

        /// <summary>
        /// Forwards the transfer progress to the status bar with the "transferring image" text,
        /// keeping the worker's minimum, maximum and value.
        /// </summary>
        private void snapshotWorker_ProgressChanged(object sender, TaskProgressArgs e)
        {
            if (this.IsDisposed == false)
            {
                TaskProgressArgs tpa = new TaskProgressArgs(e.Minimum, e.Maximum, e.Value, UIResources.GetString("StatusBarStatusTransferringImage"));
                OnProgressChanged(tpa);
            }
        }

        /// <summary>
        /// Resets the status to zero progress with the connected text when the manager cancels a
        /// snapshot.
        /// </summary>
        private void mManager_SnapshotCanceled(object sender, EventArgs e)
        {
            if (this.IsDisposed == false)
            {
                TaskProgressArgs tpa = new TaskProgressArgs(0, 0, 0, UIResources.GetString("connectedString"));
                OnProgressChanged(tpa);
            }
        }

        /// <summary>
        /// Repairs column 0 on every grid layout. Any row whose cell holds none of the three icons,
        /// such as a newly bound row, gets plus when its result has MulticodeResults and blank
        /// otherwise. Rows already showing minus keep it, so expanded rows survive a relayout.
        /// </summary>
        private void dataGridResultHistory_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            try
            {
                for (int i = 0; i < dataGridResultHistory.Rows.Count; i++)
                {
                    if ((dataGridResultHistory.Rows[i].Cells[0].Value != blank) &&
                        (dataGridResultHistory.Rows[i].Cells[0].Value != plus) &&
                        (dataGridResultHistory.Rows[i].Cells[0].Value != minus))
                    {
                        // Same row-to-index conversion as elsewhere; it relies on the grid and
                        // readHistoryOrig having the same count.
                        int indexInHistoryArray = this.dataGridResultHistory.Rows.Count - i - 1;

                        DataManReadResult drr = (DataManReadResult)readHistoryOrig[indexInHistoryArray];
                        if (drr != null)
                        {
                            if (drr.MulticodeResults != null)
                            {
                                dataGridResultHistory.Rows[i].Cells[0].Value = plus;
                            }
                            else
                            {
                                dataGridResultHistory.Rows[i].Cells[0].Style = GetBlankCellStyle();
                                dataGridResultHistory.Rows[i].Cells[0].Value = blank;
                            }
                        }
                        else
                        {
                            dataGridResultHistory.Rows[i].Cells[0].Style = GetBlankCellStyle();
                            dataGridResultHistory.Rows[i].Cells[0].Value = blank;
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                Debug.print(this, Debug.Level.Important, ee.Message);
            }
        }

        private void MakeColumnsEffectDirectNeighbour()
        {
        }

        public event EventHandler ZoomFacChanged;

        private void OnZoomFacChanged(EventArgs e)
        {
            if (ZoomFacChanged != null)
            {
                ZoomFacChanged(this, e);
            }
        }

        /// <summary>
        /// Doubles the zoom while it is below 5, so the steps are 1, 2, 4, 8. At 8 the value
        /// exceeds 7 and Zoom in is disabled; for example 4 gives 8, which disables it. Zoom out is
        /// re-enabled, and nothing happens when no image is shown.
        /// </summary>
        public void ZoomIn(System.Drawing.Point centerPos)
        {
            if (viewer.PictureBox.Image == null)
            { // if no image, return
                return;
            }
            if (zoomFac < 5)
            {
                zoomFac = zoomFac * 2;
            }
            if (zoomFac > 7)
            {
                zoomInToolStripMenuItem.Enabled = false;
            }
            if (zoomOutToolStripMenuItem.Enabled == false)
            {
                zoomOutToolStripMenuItem.Enabled = true;
            }
            viewer.Zoom(centerPos, zoomFac);
            OnZoomFacChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Halves the zoom while it is above 0.2, so the steps are 1, 0.5, 0.25, 0.125. At 0.125
        /// the value is below 0.15 and Zoom out is disabled; for example 0.25 gives 0.125, which
        /// disables it. Zoom in is re-enabled, and nothing happens when no image is shown.
        /// </summary>
        public void ZoomOut(System.Drawing.Point centerPos)
        {
            if (viewer.PictureBox.Image == null)//if no image, return
            {
                return;
            }
            if (zoomFac > 0.2f)
            {
                zoomFac = zoomFac / 2;
            }
            if (zoomFac < 0.15f)
            {
                zoomOutToolStripMenuItem.Enabled = false;
            }
            if (zoomInToolStripMenuItem.Enabled == false)
            {
                zoomInToolStripMenuItem.Enabled = true;
            }
            viewer.Zoom(centerPos, zoomFac);
            OnZoomFacChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Resets the zoom to 1 and re-enables both menu items; unlike ZoomIn and ZoomOut, it also
        /// runs when no image is shown.
        /// </summary>
        public void FitImage(System.Drawing.Point centerPos)
        {
            zoomFac = 1;
            if (zoomInToolStripMenuItem.Enabled == false)
            {
                zoomInToolStripMenuItem.Enabled = true;
            }
            if (zoomOutToolStripMenuItem.Enabled == false)
            {
                zoomOutToolStripMenuItem.Enabled = true;
            }
            viewer.Zoom(centerPos, zoomFac);
            OnZoomFacChanged(EventArgs.Empty);
        }

        public SizeMode ImageSizeMode
        {
            get
            {
                return this.viewer.ImageSizeMode;
            }
            set
            {
                this.viewer.ImageSizeMode = value;
            }
        }

        /// <summary>
        /// Lets other controls mirror the zoom menu items' enabled state after an OnZoomFacChanged
        /// notification.
        /// </summary>
        public bool ZOEnabled
        {
            get { return zoomOutToolStripMenuItem.Enabled; }
        }

        public bool ZIEnabled
        {
            get { return zoomInToolStripMenuItem.Enabled; }
        }

        /// <summary>
        /// Converts the cursor position saved when the menu opened to viewer coordinates by
        /// subtracting the viewer's screen origin; the viewer is docked to fill with Location (0,
        /// 0), so the origin is its top-left corner.
        /// </summary>
        private void menuItemZI_Click(object sender, EventArgs e)
        {
            System.Drawing.Point centerPos = new System.Drawing.Point(lastMousePos.X - viewer.RectangleToScreen(new Rectangle(viewer.Location, viewer.Size)).X,
                lastMousePos.Y - viewer.RectangleToScreen(new Rectangle(viewer.Location, viewer.Size)).Y);
            this.ZoomIn(centerPos);
        }

        private void menuItemZO_Click(object sender, EventArgs e)
        {
            System.Drawing.Point centerPos = new System.Drawing.Point(lastMousePos.X - viewer.RectangleToScreen(new Rectangle(viewer.Location, viewer.Size)).X,
                lastMousePos.Y - viewer.RectangleToScreen(new Rectangle(viewer.Location, viewer.Size)).Y);
            this.ZoomOut(centerPos);
        }

        private void menuItemFI_Click(object sender, EventArgs e)
        {
            System.Drawing.Point centerPos = new System.Drawing.Point(lastMousePos.X - viewer.RectangleToScreen(new Rectangle(viewer.Location, viewer.Size)).X,
                lastMousePos.Y - viewer.RectangleToScreen(new Rectangle(viewer.Location, viewer.Size)).Y);
            this.FitImage(centerPos);
        }

#endregion  Checking pane
#region Pane Override

        [Description("This is the name of the pane as it shold appear in the applications menu")]
        [Browsable(true)]
        [Category("Appearance")]
        public override string MenuItemName
        {
            get
            {
                return mMenuItemName;
            }
        }

        /// <summary>
        /// Wired to both Click and CurrentCellChanged. It shows the selected entry, rebuilding the
        /// film strip unless a read is being inserted, and reports the selected read, or null when
        /// nothing valid is selected, through ImageHistoryChanged.
        /// </summary>
        private void dataGridResultHistory_Click(object sender, EventArgs e)
        {
            DataManReadResult result = ExecuteHistoryChange(mUpdateCurrentReadResult);
            OnImageHistoryChanged(new CodeReadEventArgs(result));
        }

        public override bool Advanced
        {
            get
            {
                return mAdvanced;
            }
            set
            {
                mAdvanced = value;
            }
        }

        [Browsable(false)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        [ReadOnly(true)]
        public override ManagerBase Manager
        {
            get { return mManager; }
            // Detaches the five manager events from the current manager before attaching them to
            // the new one, so setting the same manager twice does not double the handlers. Init
            // runs only when the new manager already has a setup container; null runs UnInit
            // against the current manager.
            set
            {
                if (mManager != null)
                {
                    this.mManager.CodeReadArrived -= new CodeHandler(mManager_CodeReadArrived);
                    this.mManager.SnapshotArrived -= new SnapShotHandler(mManager_SnapshotArrived);
                    this.mManager.SnapshotCanceled -= new EventHandler(mManager_SnapshotCanceled);
                    this.mManager.PresentationSvgArrived -= new SnapShotHandler(mManager_PresentationSvgArrived);
                    this.mManager.IncomingDataProgressChanged -= new ProgressReportHandler(mManager_IncomingDataProgressChanged);
                }

                if (value != null)
                {
                    mManager = value;
                    this.mManager.CodeReadArrived += new CodeHandler(mManager_CodeReadArrived);
                    this.mManager.SnapshotArrived += new SnapShotHandler(mManager_SnapshotArrived);
                    this.mManager.SnapshotCanceled += new EventHandler(mManager_SnapshotCanceled);
                    this.mManager.PresentationSvgArrived += new SnapShotHandler(mManager_PresentationSvgArrived);
                    this.mManager.IncomingDataProgressChanged += new ProgressReportHandler(mManager_IncomingDataProgressChanged);
                    if (this.mManager.SetupContainer != null)
                    {
                        this.Init();
                    }
                }
                else if (mManager != null)
                {
                    this.UnInit();
                }
            }
        }

        [Browsable(true)]
        [Category("Layout")]
        [Description("This is the dockstyle that the pane was designed to have")]
        public override DockStyle RecommendedDockStyle
        {
            get { return DockStyle.Fill; }
        }

        /// <summary>
        /// ImageID of the snapshot for the last shown row, using the same row-to-index conversion.
        /// Example: with 10 rows and lastSelectedRow 2, index 7 is read. It needs a selected row
        /// whose entry has a snapshot.
        /// </summary>
        public int BurstID
        {
            get
            {
                return ((Snapshot)(imageHistory[this.dataGridResultHistory.Rows.Count - lastSelectedRow - 1])).ImageID;
            }
        }

        /// <summary>
        /// Shows the current grid row: selects it, looks up its list entry, shows its snapshot or a
        /// blue empty viewer, optionally loads the matching burst into the film strip, and updates
        /// the labels. It returns the read result, or null when the grid is empty or the row is out
        /// of range. A missing current row is treated as row 0.
        /// </summary>
        private DataManReadResult ExecuteHistoryChange(bool updatefilmstrip)
        {
            if (dataGridResultHistory.Rows.Count == 0)
                return null;

            int rowId = 0;
            try
            {
                rowId = dataGridResultHistory.CurrentRow.Index;
            }
            catch (Exception)
            {
                rowId = 0;
            }
            if ((rowId < 0) || (rowId >= readHistory.Count))
                return null;

            lastSelectedRow = rowId;

            dataGridResultHistory.ClearSelection();
            dataGridResultHistory.SetSelectedRow(rowId, true);

            // Grid row converted to list index; row 0 is the newest entry at Count - 1.
            rowId = imageHistory.Count - 1 - rowId;

            bool burstPresent = false;
            if (imageHistory[rowId] == null)
            {
                viewer.Image = null;
                ((SvgOverlayPicutreBox)viewer.PictureBox).SvgOverlay = null;
                viewer.BackColor = Color.Blue;
            }
            else
            {
                viewer.BackColor = Color.Black;
                DisplaySnapshot((Snapshot)imageHistory[rowId]);
                if (updatefilmstrip == true)
                {
                    // A burst is matched by comparing its first frame's ImageID with the entry's
                    // snapshot; only then is the film strip filled and burstPresent set.
                    foreach (ArrayList burst in imageBurst)
                    {
                        if (burst.Count > 0 && ((Snapshot)imageHistory[rowId]).ImageID == ((Snapshot)burst[0]).ImageID)
                        {
                            filmStripContainer.InitLists(burst);
                            burstPresent = true;
                            break;
                        }
                    }
                }
            }

            // Bursts are shown only for device ID "14"; for any other ID the film strip stays
            // hidden even when a matching burst exists.
            if (((ContentParameter)(DisplayParameter)this.mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("14") == false)
                burstPresent = false;

            if (burstPresent == true)
            {
                if (filmStripContainer.Visible == false)
                {
                    filmStripContainer.Visible = true;
                }
                if (splitContainerViewer.Panel2Collapsed == true)
                {
                    splitContainerViewer.Panel2Collapsed = false;
                }
            }
            else
            {
                filmStripContainer.Visible = false;
                splitContainerViewer.Panel2Collapsed = true;
            }

            // eventually show / hide the context menu items
            this.mManager.OnSaveBurstMenuMsg(new SaveBurstMenuEventArgs(burstPresent));

            DisplayCurrentCodeRead((DataManReadResult)readHistoryOrig[rowId], (DataManReadResult)readHistoryL[rowId]);

            return (DataManReadResult)readHistoryOrig[rowId];
        }

        #endregion Pane Override

        /// <summary>
        /// Carries out a clear that was deferred while the pane was hidden, as soon as it becomes
        /// visible.
        /// </summary>
        private void ResultsPane_VisibleChanged(object sender, EventArgs e)
        {
            if ((this.Visible == true) && (this.clearHistoryPending == true))
            {
                this.ClearHistory(true);
            }
        }

        /// <summary>
        /// The pane is visible when its button is clicked, so the clear happens immediately.
        /// Listeners then get ImageHistoryChanged with null, meaning that no read is selected.
        /// </summary>
        private void buttonClearHistory_Click(object sender, EventArgs e)
        {
            ClearHistory(false);
            viewer.BackColor = Color.Black;
            viewer.PictureBox.Image = null;
            OnImageHistoryChanged(new CodeReadEventArgs(null));
        }

        /// <summary>
        /// Empties all history state when the pane is visible or force is set; otherwise it only
        /// marks the clear as pending, and the clear happens on the next VisibleChanged or the next
        /// read. Each burst list is emptied before the outer list is cleared, so lists handed out
        /// through ImageBurst or to the film strip end up empty too.
        /// </summary>
        public void ClearHistory(bool force)
        {
            if ((this.Visible == true) || (force == true))
            {
                this.clearHistoryPending = false;

                lastSelectedRow = -1;

                imageHistory.Clear();
                readHistory.Clear();
                readHistoryOrig.Clear();
                readHistoryL.Clear();
                ClearCurrentCodeRead();

                filmStripContainer.InitLists(null);
                foreach (ArrayList al in imageBurst)
                {
                    al.Clear();
                }
                imageBurst.Clear();

                (dataGridResultHistory.DataSource as DataTable).Clear();

                splitContainerViewer.Panel2Collapsed = true;
                viewer.BackColor = Color.Black;
                viewer.PictureBox.Image = null;
                ((SvgOverlayPicutreBox)viewer.PictureBox).SvgOverlay = null;
                this.OnImageHistoryCleared(EventArgs.Empty);
            }
            else
            {
                this.clearHistoryPending = true;
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override void Copy()
        {
            // Copies only when the pane is visible, has history and the grid has focus. A string
            // cell is copied as shown; for other cells, such as the icon column, the Data column
            // of the same row is copied. Empty text is skipped, and exceptions such as a missing
            // current cell are only logged.
            if (this.Visible == false || readHistoryOrig.Count == 0)
                return;

            try
            {
                if (dataGridResultHistory.CurrentCell.ValueType == Type.GetType("System.String"))
                {
                    if (dataGridResultHistory.Focused && ((string)dataGridResultHistory.CurrentCell.Value) != "")
                        System.Windows.Forms.Clipboard.SetText((string)dataGridResultHistory.CurrentCell.Value);
                }
                else
                {
                    int row = dataGridResultHistory.CurrentCell.RowIndex;
                    int col = 1;
                    if (dataGridResultHistory.Focused && ((string)dataGridResultHistory[col, row].Value) != "")
                    {
                        System.Windows.Forms.Clipboard.SetText((string)dataGridResultHistory[col, row].Value);
                    }
                }
            }
            catch (Exception e)
            {
                Debug.print(this, Debug.Level.Important, e);
            }
        }

        [Browsable(false)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        [ReadOnly(true)]
        public override void Cut()
        {
            // Behaves exactly like Copy: the history rows are read-only, so nothing is removed.
            if (this.Visible == false || readHistoryOrig.Count == 0)
                return;

            try
            {
                if (dataGridResultHistory.CurrentCell.ValueType == Type.GetType("System.String"))
                {
                    if (dataGridResultHistory.Focused && ((string)dataGridResultHistory.CurrentCell.Value) != "")
                        System.Windows.Forms.Clipboard.SetText((string)dataGridResultHistory.CurrentCell.Value);
                }
                else
                {
                    int row = dataGridResultHistory.CurrentCell.RowIndex;
                    int col = 1;
                    if (dataGridResultHistory.Focused && (string)dataGridResultHistory[col, row].Value != "")
                    {
                        System.Windows.Forms.Clipboard.SetText((string)dataGridResultHistory[col, row].Value);
                    }
                }
            }
            catch (Exception e)
            {
                Debug.print(this, Debug.Level.Important, e);
            }
        }

        /// <summary>
        /// Spreads the controls evenly across the pane width. Example at width 745 with checkboxes
        /// 142 and 167 wide: gap (745 - 167 - 142) / 3 = 145, transfer at x 145, live display at 2
        /// * 145 + 142 = 432. Setup buttons get w0 = 186 (at least 30), at x 10, 196, 382 and 568,
        /// each 166 wide. The 152-pixel learn and brightness buttons get gap 147, at x 147 and 446.
        /// Both gaps are at least 10.
        /// </summary>
        private void ResultsPane_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            int tmp;
            if (liveDisplayEnabledParameter == null)
            {
                checkBoxTransferImage.Location = new Point((int)((this.Width - checkBoxTransferImage.Width) / 2.0f), 8);
            }
            else
            {
                tmp = (int)((this.Width - checkBoxLiveDisplayEnabled.Width - checkBoxTransferImage.Width) / 3.0f);
                if (tmp < 10)
                    tmp = 10;
                checkBoxTransferImage.Location = new Point(tmp, 8);
                checkBoxLiveDisplayEnabled.Location = new Point(2 * tmp + checkBoxTransferImage.Width, 8);
            }

            int w0 = this.Width / 4;
            if (w0 < 30)
                w0 = 30;

            buttonXP1.Location = new Point((0 * w0) + 10, 4);
            buttonXP1.Size = new System.Drawing.Size(w0 - 20, 24);

            buttonXP2.Location = new Point((1 * w0) + 10, 4);
            buttonXP2.Size = new System.Drawing.Size(w0 - 20, 24);

            buttonXP3.Size = new System.Drawing.Size(w0 - 20, 24);
            buttonXP3.Location = new Point((2 * w0) + 10, 4);

            buttonXP4.Location = new Point((3 * w0) + 10, 4);
            buttonXP4.Size = new System.Drawing.Size(w0 - 20, 24);

            tmp = (this.Width - buttonXPLearnCode.Width - buttonXPOptBrightness.Width) / 3;
            if (tmp < 10)
                tmp = 10;
            // The buttons keep the Top that Init chose for the current layout; only their X
            // position is recalculated here.
            buttonXPLearnCode.Location = new Point(tmp, buttonXPLearnCode.Top);
            buttonXPOptBrightness.Location = new Point(2 * tmp + buttonXPLearnCode.Width, buttonXPOptBrightness.Top);

            UpdateSetupSelectionButtons();
        }

        private void menuItemCopy_Click(object sender, EventArgs e)
        {
            this.Copy();
        }

        private void contextMenuPB_Popup(object sender, EventArgs e)
        {
            lastMousePos.X = Cursor.Position.X;
            lastMousePos.Y = Cursor.Position.Y;
        }

        /// <summary>
        /// Same caption rule as in SetLanguage, re-applied when incremental training changes.
        /// </summary>
        private void incrementalTrainingParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (optimizeDecoderParameter.ValueDescription == "off")
                buttonXPLearnCode.Text = UIResources.GetString("bxpLearnCodeType");
            else if (incrementalTrainingParameter != null)
                if (incrementalTrainingParameter.Value)
                {
                    buttonXPLearnCode.Text = UIResources.GetString("bxpLearnCodeType");
                }
                else
                {
                    buttonXPLearnCode.Text = UIResources.GetString("bxpCodeTypeLearned");
                }
            else
            {
                buttonXPLearnCode.Text = UIResources.GetString("bxpCodeTypeLearned");
            }
        }

        /// <summary>
        /// Mirrors the parameter in the checkbox and disables the grid while live display is on. A
        /// change to Checked raises checkBoxLiveDisplayEnabled_CheckedChanged, which writes the
        /// same value back to the parameter.
        /// </summary>
        private void liveDisplayEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxLiveDisplayEnabled.Checked = liveDisplayEnabledParameter.Value;
            dataGridResultHistory.Enabled = !liveDisplayEnabledParameter.Value;
        }

        /// <summary>
        /// Fires for both user clicks and programmatic Checked changes, so the parameter always
        /// follows the checkbox.
        /// </summary>
        private void checkBoxTransferImage_CheckedChanged(object sender, EventArgs e)
        {
            if (transferImageParameter != null)
            {
                transferImageParameter.Value = checkBoxTransferImage.Checked;
            }
        }

        /// <summary>
        /// Only progress for the "/svg_image.img" transfer is reported. It sets workInProgress,
        /// which blocks expand and collapse clicks until SnapshotArrived clears it. A progress
        /// value of 0 shows the connected text instead of "transferring image".
        /// </summary>
        private void mManager_IncomingDataProgressChanged(object sender, TaskProgressArgs e)
        {
            if (this.IsDisposed == false)
            {
                if (e.Message == "/svg_image.img")
                {
                    this.workInProgress = true;
                    TaskProgressArgs tpa = new TaskProgressArgs(e.Minimum, e.Maximum, e.Value, UIResources.GetString("StatusBarStatusTransferringImage"));
                    if (e.Value == 0)
                        tpa.Message = UIResources.GetString("FormMainConnected");
                    OnProgressChanged(tpa);
                }
            }

        }

        /// <summary>
        /// Image 0 marks the setup as enabled and image 1 as disabled, the same convention used in
        /// Init.
        /// </summary>
        private void setup1EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (setup1EnabledParameter.Value)
            {
                buttonXP1.Image = this.imageListEnabled.Images[0];
            }
            else
            {
                buttonXP1.Image = this.imageListEnabled.Images[1];
            }
        }

        private void setup2EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (setup2EnabledParameter.Value)
            {
                buttonXP2.Image = this.imageListEnabled.Images[0];
            }
            else
            {
                buttonXP2.Image = this.imageListEnabled.Images[1];
            }
        }

        private void setup3EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (setup3EnabledParameter.Value)
            {
                buttonXP3.Image = this.imageListEnabled.Images[0];
            }
            else
            {
                buttonXP3.Image = this.imageListEnabled.Images[1];
            }
        }

        private void setup4EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (setup4EnabledParameter.Value)
            {
                buttonXP4.Image = this.imageListEnabled.Images[0];
            }
            else
            {
                buttonXP4.Image = this.imageListEnabled.Images[1];
            }
        }

        private void buttonXP1_Click(object sender, EventArgs e)
        {
            // With Ctrl held, only this setup is toggled. Otherwise this setup is enabled, about
            // 200 ms (10 x 20 ms) of UI messages are processed, and then the other present setups
            // are disabled. Because of this order, this setup is on before any other is switched
            // off.
            if (GetAsyncKeyState(VK_CONTROL) < 0)
            {
                setup1EnabledParameter.Value = !setup1EnabledParameter.Value;
            }
            else
            {
                // first enable 
                setup1EnabledParameter.Value = true;

                for (int i = 0; i < 10; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }

                // then disable others
                if (setup2EnabledParameter != null)
                    setup2EnabledParameter.Value = false;
                if (setup3EnabledParameter != null)
                    setup3EnabledParameter.Value = false;
                if (setup4EnabledParameter != null)
                    setup4EnabledParameter.Value = false;
            }
        }

        private void buttonXP2_Click(object sender, EventArgs e)
        {
            // Same behaviour as buttonXP1_Click, with setup 2 as the one that is kept or toggled.
            if (GetAsyncKeyState(VK_CONTROL) < 0)
            {
                setup2EnabledParameter.Value = !setup2EnabledParameter.Value;
            }
            else
            {
                // first enable 
                setup2EnabledParameter.Value = true;

                for (int i = 0; i < 10; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }

                // then disable others
                if (setup1EnabledParameter != null)
                    setup1EnabledParameter.Value = false;
                if (setup3EnabledParameter != null)
                    setup3EnabledParameter.Value = false;
                if (setup4EnabledParameter != null)
                    setup4EnabledParameter.Value = false;
            }
        }

        private void buttonXP3_Click(object sender, EventArgs e)
        {
            // Same behaviour as buttonXP1_Click, with setup 3 as the one that is kept or toggled.
            if (GetAsyncKeyState(VK_CONTROL) < 0)
            {
                setup3EnabledParameter.Value = !setup3EnabledParameter.Value;
            }
            else
            {

                // first enable 
                setup3EnabledParameter.Value = true;

                for (int i = 0; i < 10; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }

                // then disable others
                if (setup1EnabledParameter != null)
                    setup1EnabledParameter.Value = false;
                if (setup2EnabledParameter != null)
                    setup2EnabledParameter.Value = false;
                if (setup4EnabledParameter != null)
                    setup4EnabledParameter.Value = false;

            }
        }

        private void buttonXP4_Click(object sender, EventArgs e)
        {
            // Same behaviour as buttonXP1_Click, with setup 4 as the one that is kept or toggled.
            if (GetAsyncKeyState(VK_CONTROL) < 0)
            {
                setup4EnabledParameter.Value = !setup4EnabledParameter.Value;
            }
            else
            {

                // first enable 
                setup4EnabledParameter.Value = true;

                for (int i = 0; i < 10; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }

                // then disable others
                if (setup1EnabledParameter != null)
                    setup1EnabledParameter.Value = false;
                if (setup2EnabledParameter != null)
                    setup2EnabledParameter.Value = false;
                if (setup3EnabledParameter != null)
                    setup3EnabledParameter.Value = false;

            }
        }

        /// <summary>
        /// Shows a presentation-mode SVG snapshot, deselects the history rows, and resets the zoom
        /// to 1 with both zoom items enabled. mPresentationSvgPresent is set so that the next read
        /// keeps this overlay.
        /// </summary>
        private void mManager_PresentationSvgArrived(object sender, SnapShotEventArgs e)
        {
            if (this.IsDisposed == false)
            {
                DisplaySnapshot(e.Snapshot);

                // Deselect selected Images
                dataGridResultHistory.ClearSelection();   

                // Set the zoom-factor to 100%
                zoomFac = 1;
                zoomInToolStripMenuItem.Enabled = true;
                zoomOutToolStripMenuItem.Enabled = true;
                viewer.Zoom2(new System.Drawing.Point(-1, -1), zoomFac);
                OnZoomFacChanged(EventArgs.Empty);

                this.mPresentationSvgPresent = true;
                dataGridResultHistory.Refresh();
            }
        }

        /// <summary>
        /// Refits the columns to the new width and stretches both value labels to the group box,
        /// leaving a 16-pixel right margin.
        /// </summary>
        private void dataGridResultHistory_SizeChanged(object sender, EventArgs e)
        {
            ResizeGrid2();
            labelCode.Width = groupBoxLastRead.Width - labelCode.Location.X - 16;
            labelArrivalTime.Width = groupBoxLastRead.Width - labelArrivalTime.Location.X - 16;
        }

        /// <summary>
        /// Grid width at the last column fit. ResizeGrid and ResizeGrid2 return early while it
        /// equals the current width, which also stops ColumnWidthChanged from re-entering them.
        /// </summary>
        private int prevWidth = 0;   // for updating the grid on resize of results pane
        /// <summary>
        /// Recalculates the columns when the grid width has changed and records in dgRatio the data
        /// column's share of the width beyond border and 100 pixels, measured before the column is
        /// resized. prevWidth is updated before any column width is set, because each assignment
        /// raises ColumnWidthChanged, which calls ResizeGrid again and returns at the equality
        /// check.
        /// </summary>
        private void ResizeGrid()
        {
            if (prevWidth == dataGridResultHistory.Width)
            {
                return;
            }
            prevWidth = dataGridResultHistory.Width;

            // form a ratio of the current size of the 2nd column number/string col
            int border = SystemInformation.VerticalScrollBarWidth + 5;
            int validDgWidth = dataGridResultHistory.Width - border;
            int ratio = 100 * validDgWidth / (prevWidth - border);

            int ColWidth = 0;
            int TotalWidth = 0;
            DataGridViewColumn ColRemaining = null;

            int widthCol3 = validDgWidth - 100;
            if (dataGridResultHistory.Columns[1].Width > validDgWidth)
            {
                dataGridResultHistory.Columns[1].Width = validDgWidth;
            }

            // form the new width of the last
            int col1 = dataGridResultHistory.Columns[1].Width;
            dataGridResultHistory.Columns[1].Width = widthCol3 - col1 + 100;

            dgRatio = (double)col1 / (double)widthCol3;
            TotalWidth = dataGridResultHistory.Columns[0].Width +
                dataGridResultHistory.Columns[1].Width;
            ColRemaining = dataGridResultHistory.Columns[2];
            ColWidth = dataGridResultHistory.Width - TotalWidth + ColRemaining.Width - border;
            ColRemaining.Width = ColWidth;

            prevWidth = dataGridResultHistory.Width;
        }
        /// <summary>
        /// Refits the columns after a size change: the icon column is 20, the data column gets
        /// dgRatio of the width beyond border and 100 pixels, and the time column takes the rest.
        /// Example: grid 735 with a 17-pixel scroll bar gives border 22, and with dgRatio 0.5 the
        /// data column is (713 - 100) * 0.5 = 306. A width of 0 (no layout yet) is skipped.
        /// </summary>
        private void ResizeGrid2()
        {
            if (dataGridResultHistory.Width == 0)
            {
                return;
            }

            if (prevWidth == dataGridResultHistory.Width)
            {
                return;
            }

            // form a ratio of the current size of the 2nd column number/string col
            int border = SystemInformation.VerticalScrollBarWidth + 5;
            int validDgWidth = dataGridResultHistory.Width - border;
            int ratio = 100 * validDgWidth / (prevWidth - border);

            int ColWidth = 0;
            int TotalWidth = 0;
            DataGridViewColumn ColRemaining = null;

            dataGridResultHistory.Columns[0].Width = 20;
            dataGridResultHistory.Columns[1].Width = (int)((validDgWidth - 100) * dgRatio);
            dataGridResultHistory.Columns[2].Width = 75;

            TotalWidth = dataGridResultHistory.Columns[0].Width +
                dataGridResultHistory.Columns[1].Width;
            ColRemaining = dataGridResultHistory.Columns[2];
            ColWidth = dataGridResultHistory.Width - TotalWidth + ColRemaining.Width - border;
            ColRemaining.Width = ColWidth;

            prevWidth = dataGridResultHistory.Width;
        }

        /// <summary>
        /// Toggles brightness optimization through Items2Val, which maps value descriptions to
        /// their integer values: "off" switches to "on" when that item exists, and any other value
        /// switches to "off" when that item exists. If the needed item is absent, nothing changes.
        /// </summary>
        private void buttonXPOptBrightness_Click(object sender, EventArgs e)
        {
            if (optimizeBrightnessParameter.ValueDescription == "off" && optimizeBrightnessParameter.Items2Val.Contains("on"))
                optimizeBrightnessParameter.Value = (int)optimizeBrightnessParameter.Items2Val["on"];
            else if (optimizeBrightnessParameter.Items2Val.Contains("off"))
                optimizeBrightnessParameter.Value = (int)optimizeBrightnessParameter.Items2Val["off"];
        }

        /// <summary>
        /// Acts only for device ID "14". From version 1.4 on, for example "2.0" or "1.4", it
        /// disables the button and sends either "DELETE /traindata/" (when any symbology is learned
        /// and incremental training is off) or "TRAIN" through a worker; Completed re-enables the
        /// button. Below 1.4, including the "1.1" default and "1.3", it toggles the optimize
        /// decoder parameter between "off" and "on" like the brightness button.
        /// </summary>
        private void buttonXPLearnCode_Click(object sender, EventArgs e)
        {   
            Boolean dmxmode = false;
            if (((ContentParameter)(DisplayParameter)this.mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("14"))
                dmxmode = true;
            if (dmxmode == true)
            {
                // "1.1" is used when the version parameter is absent. The first two digit groups
                // are read as major and minor; with fewer than two, the version counts as 0.0.
                string majorMinor = "1.1";
                if (this.mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/BaseVersion"] != null)
                {
                    majorMinor = this.mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/BaseVersion"].ValueString;
                }
              
                System.Text.RegularExpressions.Regex exp = new System.Text.RegularExpressions.Regex(@"\d+");
                System.Text.RegularExpressions.MatchCollection matches = exp.Matches(majorMinor);
                // Both numbers need at least two digit groups. "2.0.5" gives 2 and 0, while a
                // single group such as "2" gives 0.0, which takes the optimize decoder branch.
                int major = matches.Count > 1 ? Int32.Parse(matches[0].Value) : 0;
                int minor = matches.Count > 1 ? Int32.Parse(matches[1].Value) : 0;
                
                bool vLearned = false;
                if ((BooleanParameter)(mManager.SetupContainer.MainSetup.ContentDataObjects["/Vericode/Learning/Learned"]) != null)
                {
                    vLearned = ((BooleanParameter)(mManager.SetupContainer.MainSetup.ContentDataObjects["/Vericode/Learning/Learned"])).Value;
                }
                
            
                if (major > 1 || (major == 1 && minor > 3))
                {
                    buttonXPLearnCode.Enabled = false;

                    if((((BooleanParameter)(mManager.SetupContainer.MainSetup.ContentDataObjects["/Data Matrix/Learning/Learned"])).Value ||
                       ((BooleanParameter)(mManager.SetupContainer.MainSetup.ContentDataObjects["/QR/Learning/Learned"])).Value ||
                       ((BooleanParameter)(mManager.SetupContainer.MainSetup.ContentDataObjects["/1D Barcode/Learning/Learned"])).Value ||
                        vLearned) && incrementalTrainingParameter.Value != true)
                    {
                        try
                        {
                            // Only one worker runs at a time: a new worker is created only when
                            // none exists or the previous one has finished. Exceptions from
                            // creating or starting it are swallowed, which leaves the button
                            // disabled.
                            if (this.trainModelWorker == null)
                            {
                                trainModelWorker = new TransmitCommandWorker(this.mManager, "DELETE /traindata/", 500);
                                trainModelWorker.Completed += new EventHandler(trainModelWorker_Completed);
                                trainModelWorker.StartWorker();
                            }
                            else
                            {
                                if (!trainModelWorker.IsWorking)
                                {
                                    trainModelWorker = null;
                                    trainModelWorker = new TransmitCommandWorker(this.mManager, "DELETE /traindata/", 500);
                                    trainModelWorker.Completed += new EventHandler(trainModelWorker_Completed);
                                    trainModelWorker.StartWorker();
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            if (this.trainModelWorker == null)
                            {
                                this.trainModelWorker = new TransmitCommandWorker(this.mManager, "TRAIN", 2000);
                                this.trainModelWorker.Completed += new EventHandler(trainModelWorker_Completed);
                                this.trainModelWorker.StartWorker();
                            }
                            else
                            {
                                if (!this.trainModelWorker.IsWorking)
                                {
                                    this.trainModelWorker = null;
                                    this.trainModelWorker = new TransmitCommandWorker(this.mManager, "TRAIN", 2000);
                                    this.trainModelWorker.Completed += new EventHandler(trainModelWorker_Completed);
                                    this.trainModelWorker.StartWorker();
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    if (optimizeDecoderParameter.ValueDescription == "off" && optimizeDecoderParameter.Items2Val.Contains("on"))
                        optimizeDecoderParameter.Value = (int)optimizeDecoderParameter.Items2Val["on"];
                    else if (optimizeDecoderParameter.Items2Val.Contains("off"))
                        optimizeDecoderParameter.Value = (int)optimizeDecoderParameter.Items2Val["off"];
                }
            }
        }

        /// <summary>
        /// Removes its own handler so a finished worker no longer holds this pane, and re-enables
        /// the learn button that the click disabled.
        /// </summary>
        private void trainModelWorker_Completed(object sender, EventArgs e)
        {
            // detach
            this.trainModelWorker.Completed -= this.trainModelWorker_Completed;
            buttonXPLearnCode.Enabled = true;
        }

        /// <summary>
        /// Sets the learn code tool tip text based on the currently
        /// learned symbology.
        /// </summary>
        private void SetLearnCodeToolTip()
        {
            // Builds the learn button tooltip from the learned symbology's description followed by
            // a space and the learned info, for example "Code 128" and "abc" giving "Code 128
            // abc". The tooltip is empty when the symbology parameter is absent or its description
            // is "None".
            if (this.learnedSymbologyParameter == null)
            {
                toolTipButtons.SetToolTip(buttonXPLearnCode, "");
            }
            else if (this.learnedSymbologyParameter.ValueDescription != "None")
            {
                String tip = learnedSymbologyParameter.ValueDescription;
                if (this.learnedInfoParameter != null)
                {
                    tip += " " + this.learnedInfoParameter.Value;
                }
                toolTipButtons.SetToolTip(buttonXPLearnCode, tip);
            }
            else
            {
                toolTipButtons.SetToolTip(buttonXPLearnCode, "");
            }
        }

        private void learnedInfoParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.SetLearnCodeToolTip();
        }

        private void learnedSymbologyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.SetLearnCodeToolTip();
        }

        /// <summary>
        /// Same caption rule as in SetLanguage, re-applied when the optimize decoder value changes.
        /// </summary>
        private void optimizeDecoderParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (optimizeDecoderParameter.ValueDescription == "off")
            {
                buttonXPLearnCode.Text = UIResources.GetString("bxpLearnCodeType");
            }
            else if (incrementalTrainingParameter != null)
                if (incrementalTrainingParameter.Value)
                {
                    buttonXPLearnCode.Text = UIResources.GetString("bxpLearnCodeType");
                }
                else
                {
                    buttonXPLearnCode.Text = UIResources.GetString("bxpCodeTypeLearned");
                }
            else
            {
                buttonXPLearnCode.Text = UIResources.GetString("bxpCodeTypeLearned");
            }
        }

        private void optimizeBrightnessParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the exposure value shown in the brightness button's tooltip current.
        /// </summary>
        private void exposureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
                toolTipButtons.SetToolTip(buttonXPOptBrightness, UIResources.GetString("lblExposure") + ": " + exposureParameter.ValueDescription);
        }

        /// <summary>
        /// Re-evaluates the Show expression into Visible and the State expression into Enabled for
        /// the controls of the four tracked parameters. This can override visibility that Init's
        /// layout passes set for the learn and brightness buttons.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.optimizeDecoderParameter != null)
            {
                this.buttonXPLearnCode.Visible = mManager.EvaluateExpression(this.optimizeDecoderParameter.Show, this.optimizeDecoderParameter);
                this.buttonXPLearnCode.Enabled = mManager.EvaluateExpression(this.optimizeDecoderParameter.State, this.optimizeDecoderParameter);
            }

            if (this.optimizeBrightnessParameter != null)
            {
                this.buttonXPOptBrightness.Visible = mManager.EvaluateExpression(this.optimizeBrightnessParameter.Show, this.optimizeBrightnessParameter);
                this.buttonXPOptBrightness.Enabled = mManager.EvaluateExpression(this.optimizeBrightnessParameter.State, this.optimizeBrightnessParameter);
            }

            if (this.liveDisplayEnabledParameter != null)
            {
                this.checkBoxLiveDisplayEnabled.Visible = mManager.EvaluateExpression(this.liveDisplayEnabledParameter.Show, this.liveDisplayEnabledParameter);
                this.checkBoxLiveDisplayEnabled.Enabled = mManager.EvaluateExpression(this.liveDisplayEnabledParameter.State, this.liveDisplayEnabledParameter);
            }

            if (this.transferImageParameter != null)
            {
                this.checkBoxTransferImage.Visible = mManager.EvaluateExpression(this.transferImageParameter.Show, this.transferImageParameter);
                this.checkBoxTransferImage.Enabled = mManager.EvaluateExpression(this.transferImageParameter.State, this.transferImageParameter);
            }

        }

        /// <summary>
        /// Set the connection between the process monitor and the results pane. If turned off
        /// read results from all setups are displayed.
        /// </summary>
        /// <param name="on">setup monitoring on/off</param>
        public void SetProcessMonitorState(bool on)
        {
            // Turning process monitoring off attaches the read handler, so reads reach this pane;
            // turning it on detaches it, so no new reads are added.
            if (!on && this.mManager != null)
            {
                this.mManager.CodeReadArrived += new CodeHandler(mManager_CodeReadArrived);
            }
            else if (on && this.mManager != null)
            {
                this.mManager.CodeReadArrived -= new CodeHandler(mManager_CodeReadArrived);
            }
        }

        /// <summary>
        /// Records the cursor in screen coordinates when the viewer's context menu opens; the zoom
        /// items use it as the zoom centre.
        /// </summary>
        private void contextMenuStripPB_Opening(object sender, CancelEventArgs e)
        {
            lastMousePos.X = Cursor.Position.X;
            lastMousePos.Y = Cursor.Position.Y;
        }

        /// <summary>
        /// Pushes the checkbox into the live display parameter and disables the grid while live
        /// frames are shown.
        /// </summary>
        private void checkBoxLiveDisplayEnabled_CheckedChanged(object sender, EventArgs e)
        {
            liveDisplayEnabledParameter.Value = checkBoxLiveDisplayEnabled.Checked;

            dataGridResultHistory.Enabled = !checkBoxLiveDisplayEnabled.Checked;
        }

        /// <summary>
        /// Pairs a code string with its short time stamp for readHistory. Both values are fixed at
        /// construction.
        /// </summary>
        internal class ShortReadResult
        {
            private string mCodeString;
            private string mTimeStampShort;
            public ShortReadResult(string codeString, string timeStampShort)
            {
                mCodeString = codeString;
                mTimeStampShort = timeStampShort;
            }
            public string CodeString
            {
				get
				{
					return mCodeString;
				}
            }
            public string TimeStampShort
            {
                get
                {
                    return mTimeStampShort;
                }
            }
        }

        /// <summary>
        /// Mirrors the parameter in the checkbox. Setting Checked does not raise Click, so
        /// presModeOverridden stays unchanged when the device changes the value.
        /// </summary>
        private void transferImageParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxTransferImage.Checked = transferImageParameter.Value;
        }

        /// <summary>
        /// True when a presentation SVG has arrived since the last read; the next read keeps the
        /// overlay once and then clears this flag.
        /// </summary>
        private bool mPresentationSvgPresent = false;
        /// <summary>
        /// Worker of the most recent snapshot request, kept so that its progress handler can be
        /// detached when a newer request starts.
        /// </summary>
        private SnapshotWorker lastSnapshotWorker = null;

		/// <summary>
		/// Turning presentation mode on saves the transfer setting, switches transfer off and
		/// clears the override flag. Turning it off restores the saved setting, unless the user
		/// clicked the transfer checkbox in the meantime. Example: transfer on, presentation on
		/// gives transfer off; presentation off gives transfer on again. Repeated notifications
		/// with an unchanged value are ignored.
		/// </summary>
		private void presentationModeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (transferImageParameter == null)
			{
				return;
			}
            if (lastPresentationModeState == presentationModeParameter.Value)
            {
                return;
            }
            lastPresentationModeState = presentationModeParameter.Value;
			if (presentationModeParameter.Value)
			{
				formerTransferStatus = transferImageParameter.Value;
				transferImageParameter.Value = false;
                presModeOverridden = false;
			}
			else
			{
                if (presModeOverridden)
                {
                    return;
                }
				transferImageParameter.Value = formerTransferStatus;
			}
		}

        /// <summary>
        /// Set by ClearHistory while the pane is hidden; checked on VisibleChanged and on the next
        /// read.
        /// </summary>
        private bool clearHistoryPending = false;

        /// <summary>
        /// Last seen presentation mode value; Init initialises it from the parameter.
        /// </summary>
        private bool lastPresentationModeState = false;
        /// <summary>
        /// Set by a user click on the transfer checkbox; it stops the transfer setting from being
        /// restored when presentation mode ends.
        /// </summary>
        private bool presModeOverridden = false;
        /// <summary>
        /// Transfer setting saved when presentation mode turns on; true until the first save.
        /// </summary>
        private bool formerTransferStatus = true;

        /// <summary>
        /// Click fires only for user interaction, not when code sets Checked, so only the user's
        /// own choice blocks the restore.
        /// </summary>
        private void checkBoxTransferImage_Click(object sender, EventArgs e)
        {
            this.presModeOverridden = true;
        }

    }
}
