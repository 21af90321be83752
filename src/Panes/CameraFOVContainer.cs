/*
 * Edits two rectangles in device units, a decoder ROI and an optional camera FoV, through eight
 * integer text boxes and by dragging corners and edges on a preview picture box. Init binds the
 * control to parameters found by path in a setup tree, copies their values into the text boxes,
 * and subscribes so that later parameter changes rewrite the text and repaint; UnInit undoes those
 * subscriptions using the state Init stored. The text boxes are the working copy: typing commits
 * one value on Return or Leave, while a drag only rewrites text, and EnsureTransmitParams later
 * writes every edge and sends the batch through the manager's update worker. Painting, hit testing
 * and snapshot placement share one mapping, pixel = value * (size - 40) / Max + 20 using the ROI
 * Left and Top Max, so units 0 to Max fill the area inside a 20-pixel margin. Show and State
 * expressions of the parameters are evaluated again whenever a parameter they depend on changes,
 * and the results hide or disable the matching controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Interfaces;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.Utils.Commons;
using resource = Cognex.GalnoRia.DataMan.UI.Resources.UIResources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// CameraFoVContainer takes care of controling ROI (region of interest)
    /// and additional Camera FoV (field of view) settings.
    /// CameraFoVContainer controls how much of the camera image
    /// is used for decoding and how much of the camera image
    /// to show to the user. 
    /// </summary>
    public class CameraFoVContainer : UserControl
    {
        /// <summary>
        /// Set by Init and used for expression evaluation, snapshot events and batch transmission;
        /// until Init runs it is null, which EnsureTransmitParams checks before doing anything.
        /// </summary>
        private UIBase.ManagerBase mManager;

        /// <summary>
        /// ROI edge parameters in device units, bound by Init from the setup tree; each is null
        /// when its path is absent. The Max of the Left and Top ones also sets the pixel scale used
        /// for both rectangles.
        /// </summary>
        private IntegerParameter roiLeftParameter;
        private IntegerParameter roiTopParameter;
        private IntegerParameter roiRightParameter;
        private IntegerParameter roiBottomParameter;

        /// <summary>
        /// Camera FoV edge parameters, bound the same way; their own Min and Max only bound the
        /// values during a drag, while the pixel scale comes from the ROI parameters.
        /// </summary>
        private IntegerParameter camFoVLeftParameter;
        private IntegerParameter camFoVRightParameter;
        private IntegerParameter camFoVTopParameter;
        private IntegerParameter camFoVBottomParameter;
        /// <summary>
        /// Decides whether the camera rectangle is drawn and can be grabbed, and its Show and State
        /// expressions govern the check box together with the whole camera group box.
        /// </summary>
        private BooleanParameter camFoVEnabledParameter;

        /// <summary>
        /// Looked up in the manager's main setup rather than the tree passed to Init; while its
        /// value is true, arriving snapshots leave the preview image as it is.
        /// </summary>
        private BooleanParameter codeQualityModeParameter;

        private Panel panelBack;
        private Label labelLeft;
        private Label labelRight;
        private Label labelTop;
        private Label labelBottom;
        private TextBox textBoxLeft;
        private TextBox textBoxRight;
        private TextBox textBoxTop;
        private TextBox textBoxBottom;
        private PictureBox pictureBox;

        /// <summary>
        /// Keys into SetupTree.ContentDataObjects for the ROI edges; Init casts each entry to
        /// IntegerParameter.
        /// </summary>
        private string roiLeftPathId = "/ROI/Left";
        private string roiTopPathId = "/ROI/Top";
        private string roiRightPathId = "/ROI/Right";
        private string roiBottomPathId = "/ROI/Bottom";

        /// <summary>
        /// Keys for the camera FoV edges and its enable flag, the flag being cast to
        /// BooleanParameter.
        /// </summary>
        private string camFoVLeftPathId = "/Camera/FoV/Left";
        private string camFoVRightPathId = "/Camera/FoV/Right";
        private string camFoVTopPathId = "/Camera/FoV/Top";
        private string camFoVBottomPathId = "/Camera/FoV/Bottom";
        private string camFoVEnabledPathId = "/Camera/FoV/Enabled";

        /// <summary>
        /// Key for the code quality switch, looked up in the main setup rather than in the tree
        /// given to Init.
        /// </summary>
        private string codeQualityModePathId = "/Code Quality Settings/Enabled";

        private Button buttonFullImage;

        private GroupBox groupBoxCamFoV;
        private TextBox textBoxCamBottom;
        private TextBox textBoxCamRight;
        private TextBox textBoxCamTop;
        private TextBox textBoxCamLeft;
        private Label labelCamBottom;
        private Label labelCamRight;
        private Label labelCamTop;
        private Label labelCamLeft;
        private GroupBox groupBoxROI;

        private CheckBox checkBoxCamFoVEnabled;

        /// <summary>
        /// Designer container released in Dispose; Dispose skips it while it is null.
        /// </summary>
        private Container components = null;

        // For moving/resizing ROI, save last MouseDown position & ROI's left, top, right, bottom
        //   to calculate distance mouse moved 
        private bool cMouseDown;
        /// <summary>
        /// Filled by pictureBox_MouseDown: cMouseDownX and cMouseDownY hold the press point, and
        /// cMouseDownLeft, Top, Right and Bottom hold the camera FoV edges in picture box pixels at
        /// that moment; cMouseDown is set by a press on a camera handle or edge and cleared only in
        /// pictureBox_MouseUp.
        /// </summary>
        private int cMouseDownX, cMouseDownY, cMouseDownTop, cMouseDownLeft, cMouseDownRight, cMouseDownBottom;
        /// <summary>
        /// Corner codes as set in pictureBox_MouseDown for the camera FoV box: 0 top-left, 1
        /// bottom-left, 2 bottom-right, 3 top-right, 4 any edge, which moves the whole box, and 5
        /// none.
        /// </summary>
        private int cClickedCorner = 5; // which corner of ROI is user clicking 5 -> none
        /// <summary>
        /// Same drag state for the ROI box: dMouseDown is set by a press on an ROI handle or edge
        /// and cleared only on mouse-up, and the d fields below hold that press point and the ROI
        /// pixel edges.
        /// </summary>
        private bool dMouseDown;
        private int dMouseDownX, dMouseDownY, dMouseDownTop, dMouseDownLeft, dMouseDownRight, dMouseDownBottom;
        /// <summary>
        /// Same corner codes, applied to the ROI box; the ROI is tested first, so a press where the
        /// two boxes' zones overlap drags the ROI.
        /// </summary>
        private int dClickedCorner = 5; // which corner of Camera FoV is user clicking 5 -> none
        
        
        public CameraFoVContainer()
        {
            // The ROI text boxes start empty, so until Init fills them the paint and mouse
            // handlers fail to parse and return early without drawing or dragging.
            InitializeComponent();
        }
        /// <summary>
        /// Replaces the designer placeholder captions with localized strings; the ROI and camera
        /// labels share the same four resource keys, and the enable check box has no caption to
        /// set.
        /// </summary>
        public void SetLanguage()
        {
            labelBottom.Text = resource.GetString("lblBottom");
            labelLeft.Text = resource.GetString("lblLeft");
            labelRight.Text = resource.GetString("lblRight");
            labelTop.Text = resource.GetString("lblTop");
            groupBoxROI.Text = resource.GetString("grpDecoderROI");
            labelCamBottom.Text = resource.GetString("lblBottom");
            labelCamLeft.Text = resource.GetString("lblLeft");
            labelCamRight.Text = resource.GetString("lblRight");
            labelCamTop.Text = resource.GetString("lblTop");
            groupBoxCamFoV.Text = resource.GetString("grpCameraFoV");
            buttonFullImage.Text = resource.GetString("btnFullImage");
        }

        // <summary>
        // Clean up any resources being used.
        // </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the managed path releases the designer container; base.Dispose runs in both
            // cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            panelBack = new Panel();
            checkBoxCamFoVEnabled = new CheckBox();
            groupBoxCamFoV = new GroupBox();
            textBoxCamBottom = new TextBox();
            textBoxCamRight = new TextBox();
            textBoxCamTop = new TextBox();
            textBoxCamLeft = new TextBox();
            labelCamBottom = new Label();
            labelCamRight = new Label();
            labelCamTop = new Label();
            labelCamLeft = new Label();
            groupBoxROI = new GroupBox();
            textBoxRight = new TextBox();
            labelLeft = new Label();
            labelRight = new Label();
            textBoxBottom = new TextBox();
            labelTop = new Label();
            textBoxTop = new TextBox();
            labelBottom = new Label();
            textBoxLeft = new TextBox();
            buttonFullImage = new Button();
            pictureBox = new PictureBox();
            panelBack.SuspendLayout();
            groupBoxCamFoV.SuspendLayout();
            groupBoxROI.SuspendLayout();
            ((ISupportInitialize)(pictureBox)).BeginInit();
            SuspendLayout();
            // 
            // panelBack
            // 
            panelBack.Controls.Add(checkBoxCamFoVEnabled);
            panelBack.Controls.Add(groupBoxCamFoV);
            panelBack.Controls.Add(groupBoxROI);
            panelBack.Controls.Add(buttonFullImage);
            panelBack.Controls.Add(pictureBox);
            panelBack.Location = new Point(8, 8);
            panelBack.Name = "panelBack";
            panelBack.Size = new Size(453, 479);
            panelBack.TabIndex = 0;
            // 
            // checkboxCamFoVEnabled
            // 
            checkBoxCamFoVEnabled.AutoSize = true;
            checkBoxCamFoVEnabled.Location = new Point(20, 343);
            checkBoxCamFoVEnabled.Name = "checkBoxCamFoVEnabled";
            checkBoxCamFoVEnabled.Size = new Size(15, 14);
            checkBoxCamFoVEnabled.TabIndex = 13;
            checkBoxCamFoVEnabled.UseVisualStyleBackColor = true;
            checkBoxCamFoVEnabled.CheckedChanged += new EventHandler(checkBoxCamFoVEnabled_CheckedChanged);
            // 
            // groupBoxCamFoV
            // 
            groupBoxCamFoV.Controls.Add(textBoxCamBottom);
            groupBoxCamFoV.Controls.Add(textBoxCamRight);
            groupBoxCamFoV.Controls.Add(textBoxCamTop);
            groupBoxCamFoV.Controls.Add(textBoxCamLeft);
            groupBoxCamFoV.Controls.Add(labelCamBottom);
            groupBoxCamFoV.Controls.Add(labelCamRight);
            groupBoxCamFoV.Controls.Add(labelCamTop);
            groupBoxCamFoV.Controls.Add(labelCamLeft);
            groupBoxCamFoV.ForeColor = SystemColors.ControlText;
            groupBoxCamFoV.Location = new Point(41, 338);
            groupBoxCamFoV.Name = "groupBoxCamFoV";
            groupBoxCamFoV.Size = new Size(375, 85);
            groupBoxCamFoV.TabIndex = 12;
            groupBoxCamFoV.TabStop = false;
            groupBoxCamFoV.Text = "groupBox2";
            // 
            // textBoxCamBottom
            // 
            textBoxCamBottom.Location = new Point(265, 54);
            textBoxCamBottom.Name = "textBoxCamBottom";
            textBoxCamBottom.Size = new Size(64, 20);
            textBoxCamBottom.TabIndex = 7;
            textBoxCamBottom.Text = "480";
            textBoxCamBottom.KeyDown += new KeyEventHandler(textBoxCamBottom_KeyDown);
            textBoxCamBottom.Leave += new EventHandler(textBoxCamBottom_Leave);
            // 
            // textBoxCamRight
            // 
            textBoxCamRight.Location = new Point(265, 16);
            textBoxCamRight.Name = "textBoxCamRight";
            textBoxCamRight.Size = new Size(64, 20);
            textBoxCamRight.TabIndex = 6;
            textBoxCamRight.Text = "752";
            textBoxCamRight.KeyDown += new KeyEventHandler(textBoxCamRight_KeyDown);
            textBoxCamRight.Leave += new EventHandler(textBoxCamRight_Leave);
            // 
            // textBoxCamTop
            // 
            textBoxCamTop.Location = new Point(113, 54);
            textBoxCamTop.Name = "textBoxCamTop";
            textBoxCamTop.Size = new Size(64, 20);
            textBoxCamTop.TabIndex = 5;
            textBoxCamTop.Text = "0";
            textBoxCamTop.KeyDown += new KeyEventHandler(textBoxCamTop_KeyDown);
            textBoxCamTop.Leave += new EventHandler(textBoxCamTop_Leave);
            // 
            // textBoxCamLeft
            // 
            textBoxCamLeft.Location = new Point(113, 16);
            textBoxCamLeft.Name = "textBoxCamLeft";
            textBoxCamLeft.Size = new Size(64, 20);
            textBoxCamLeft.TabIndex = 4;
            textBoxCamLeft.Text = "0";
            textBoxCamLeft.KeyDown += new KeyEventHandler(textBoxCamLeft_KeyDown);
            textBoxCamLeft.Leave += new EventHandler(textBoxCamLeft_Leave);
            // 
            // labelCamBottom
            // 
            labelCamBottom.AutoSize = true;
            labelCamBottom.Location = new Point(201, 57);
            labelCamBottom.Name = "labelCamBottom";
            labelCamBottom.Size = new Size(35, 13);
            labelCamBottom.TabIndex = 3;
            labelCamBottom.Text = "label4";
            // 
            // labelCamRight
            // 
            labelCamRight.AutoSize = true;
            labelCamRight.Location = new Point(201, 16);
            labelCamRight.Name = "labelCamRight";
            labelCamRight.Size = new Size(35, 13);
            labelCamRight.TabIndex = 2;
            labelCamRight.Text = "label3";
            // 
            // labelCamTop
            // 
            labelCamTop.AutoSize = true;
            labelCamTop.Location = new Point(49, 57);
            labelCamTop.Name = "labelCamTop";
            labelCamTop.Size = new Size(35, 13);
            labelCamTop.TabIndex = 1;
            labelCamTop.Text = "label2";
            // 
            // labelCamLeft
            // 
            labelCamLeft.AutoSize = true;
            labelCamLeft.Location = new Point(49, 16);
            labelCamLeft.Name = "labelCamLeft";
            labelCamLeft.Size = new Size(35, 13);
            labelCamLeft.TabIndex = 0;
            labelCamLeft.Text = "label1";
            // 
            // groupBoxROI
            // 
            groupBoxROI.Controls.Add(textBoxRight);
            groupBoxROI.Controls.Add(labelLeft);
            groupBoxROI.Controls.Add(labelRight);
            groupBoxROI.Controls.Add(textBoxBottom);
            groupBoxROI.Controls.Add(labelTop);
            groupBoxROI.Controls.Add(textBoxTop);
            groupBoxROI.Controls.Add(labelBottom);
            groupBoxROI.Controls.Add(textBoxLeft);
            groupBoxROI.ForeColor = SystemColors.ControlText;
            groupBoxROI.Location = new Point(41, 238);
            groupBoxROI.Name = "groupBoxROI";
            groupBoxROI.Size = new Size(375, 85);
            groupBoxROI.TabIndex = 11;
            groupBoxROI.TabStop = false;
            groupBoxROI.Text = "groupBox1";
            // 
            // textBoxRight
            // 
            textBoxRight.Location = new Point(265, 19);
            textBoxRight.Name = "textBoxRight";
            textBoxRight.Size = new Size(64, 20);
            textBoxRight.TabIndex = 6;
            textBoxRight.KeyDown += new KeyEventHandler(textBoxRight_KeyDown);
            textBoxRight.Leave += new EventHandler(textBoxRight_Leave);
            // 
            // labelLeft
            // 
            labelLeft.Location = new Point(49, 19);
            labelLeft.Name = "labelLeft";
            labelLeft.Size = new Size(64, 22);
            labelLeft.TabIndex = 0;
            labelLeft.Text = "Left:";
            // 
            // labelRight
            // 
            labelRight.Location = new Point(201, 19);
            labelRight.Name = "labelRight";
            labelRight.Size = new Size(64, 22);
            labelRight.TabIndex = 1;
            labelRight.Text = "Right:";
            // 
            // textBoxBottom
            // 
            textBoxBottom.Location = new Point(265, 59);
            textBoxBottom.Name = "textBoxBottom";
            textBoxBottom.Size = new Size(64, 20);
            textBoxBottom.TabIndex = 8;
            textBoxBottom.KeyDown += new KeyEventHandler(textBoxBottom_KeyDown);
            textBoxBottom.Leave += new EventHandler(textBoxBottom_Leave);
            // 
            // labelTop
            // 
            labelTop.Location = new Point(49, 59);
            labelTop.Name = "labelTop";
            labelTop.Size = new Size(56, 22);
            labelTop.TabIndex = 2;
            labelTop.Text = "Top:";
            // 
            // textBoxTop
            // 
            textBoxTop.Location = new Point(113, 59);
            textBoxTop.Name = "textBoxTop";
            textBoxTop.Size = new Size(64, 20);
            textBoxTop.TabIndex = 7;
            textBoxTop.KeyDown += new KeyEventHandler(textBoxTop_KeyDown);
            textBoxTop.Leave += new EventHandler(textBoxTop_Leave);
            // 
            // labelBottom
            // 
            labelBottom.Location = new Point(201, 59);
            labelBottom.Name = "labelBottom";
            labelBottom.Size = new Size(64, 22);
            labelBottom.TabIndex = 3;
            labelBottom.Text = "Bottom:";
            // 
            // textBoxLeft
            // 
            textBoxLeft.Location = new Point(113, 19);
            textBoxLeft.Name = "textBoxLeft";
            textBoxLeft.Size = new Size(64, 20);
            textBoxLeft.TabIndex = 5;
            textBoxLeft.KeyDown += new KeyEventHandler(textBoxLeft_KeyDown);
            textBoxLeft.Leave += new EventHandler(textBoxLeft_Leave);
            // 
            // buttonFullImage
            // 
            buttonFullImage.FlatStyle = FlatStyle.System;
            buttonFullImage.Location = new Point(76, 443);
            buttonFullImage.Name = "buttonFullImage";
            buttonFullImage.Size = new Size(296, 23);
            buttonFullImage.TabIndex = 10;
            buttonFullImage.Text = "button1";
            buttonFullImage.Click += new EventHandler(buttonFullImage_Click);
            // 
            // pictureBox
            // 
            pictureBox.BackColor = SystemColors.Control;
            pictureBox.Location = new Point(76, 8);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new Size(296, 224);
            pictureBox.TabIndex = 9;
            pictureBox.TabStop = false;
            pictureBox.MouseMove += new MouseEventHandler(pictureBox_MouseMove);
            pictureBox.MouseDown += new MouseEventHandler(pictureBox_MouseDown);
            pictureBox.Paint += new PaintEventHandler(pictureBox_Paint);
            pictureBox.MouseUp += new MouseEventHandler(pictureBox_MouseUp);
            // 
            // CameraFoVContainer
            // 
            Controls.Add(panelBack);
            Name = "CameraFoVContainer";
            Size = new Size(467, 495);
            Layout += new LayoutEventHandler(ROIContainer_Layout);
            panelBack.ResumeLayout(false);
            panelBack.PerformLayout();
            groupBoxCamFoV.ResumeLayout(false);
            groupBoxCamFoV.PerformLayout();
            groupBoxROI.ResumeLayout(false);
            groupBoxROI.PerformLayout();
            ((ISupportInitialize)(pictureBox)).EndInit();
            ResumeLayout(false);

        }
        #endregion

        #region Public methods
        /// <summary>
        /// Returns all ten parameter slots in a fixed order, including null entries for any the
        /// setup lacks, so every caller skips nulls. The code quality flag is listed so that its
        /// Show and State dependencies are tracked along with the edges.
        /// </summary>
        public ArrayList GetParameters()
        {
            ArrayList parameterList = new ArrayList();
            parameterList.Add(roiBottomParameter);
            parameterList.Add(roiRightParameter);
            parameterList.Add(roiTopParameter);
            parameterList.Add(roiLeftParameter);
            parameterList.Add(camFoVBottomParameter);
            parameterList.Add(camFoVTopParameter);
            parameterList.Add(camFoVEnabledParameter);
            parameterList.Add(camFoVLeftParameter);
            parameterList.Add(camFoVRightParameter);
            parameterList.Add(codeQualityModeParameter);
            return parameterList;
        }

        /// <summary>
        /// Give pointer to the parameter tree and manager so container can initialize and control the screen.
        /// Attach parameter listeners to there and start listening parameter changes.
        /// </summary>
        /// <param name="setup">parameter tree shown on this screen</param>
        public void Init(SetupTree setup, UIBase.ManagerBase manager)
        {
            // Stored first, because the code quality lookup, the snapshot subscription and
            // SubscribeDependentParams all go through it.
            mManager = manager;

            // Each lookup follows one pattern: a null result hides the label and text box and logs
            // the gap, while a found parameter shows them, copies its ValueString into the text
            // box and subscribes to ValueChanged so later changes flow back into the text.
            roiLeftParameter = (IntegerParameter)setup.ContentDataObjects[roiLeftPathId];
            if (roiLeftParameter == null)
            {
                textBoxLeft.Visible = false;
                labelLeft.Visible = false;
                Debug.print(this, 2, "Setup missing Left parameter");
            }
            else
            {
                textBoxLeft.Visible = true;
                labelLeft.Visible = true;
                textBoxLeft.Text = roiLeftParameter.ValueString;
                // Each subscription here is matched by one removal in UnInit; calling Init a
                // second time without UnInit in between attaches the handler twice.
                roiLeftParameter.ValueChanged +=
                    roiLeftParameter_ValueChanged;
            }

            // Right edge, same pattern; its Max bounds the right edge during ROI drags, while the
            // horizontal pixel scale always uses the Left Max.
            roiRightParameter = (IntegerParameter)setup.ContentDataObjects[roiRightPathId];
            if (roiRightParameter == null) 
            {
                textBoxRight.Visible = false;
                labelRight.Visible = false;
                Debug.print(this, 2, "Setup missing roi Right Parameter");
            }
            else
            {
                textBoxRight.Visible = true;
                labelRight.Visible = true;
                textBoxRight.Text = roiRightParameter.ValueString;
                roiRightParameter.ValueChanged +=
                    roiRightParameter_ValueChanged;
            }

            // Top edge; its Max is the vertical pixel scale for both rectangles, so without it
            // painting, hit testing and snapshot placement each fail inside their try blocks and
            // return or log.
            roiTopParameter = (IntegerParameter)setup.ContentDataObjects[roiTopPathId];
            if (roiTopParameter == null) 
            {
                textBoxTop.Visible = false;
                labelTop.Visible = false;
                Debug.print(this, 2, "Setup missing top roi Parameter");
            }
            else
            {
                textBoxTop.Visible = true;
                labelTop.Visible = true;
                textBoxTop.Text = roiTopParameter.ValueString;
                roiTopParameter.ValueChanged +=
                    roiTopParameter_ValueChanged;
            }

            roiBottomParameter = (IntegerParameter)setup.ContentDataObjects[roiBottomPathId];
            if (roiBottomParameter == null) 
            {
                textBoxBottom.Visible = false;
                labelBottom.Visible = false;
                Debug.print(this, 2, "Setup missing bottom ROI parameter");
            } 
            else
            {
                textBoxBottom.Visible = true;
                labelBottom.Visible = true;
                textBoxBottom.Text = roiBottomParameter.ValueString;
                roiBottomParameter.ValueChanged +=
                    roiBottomParameter_ValueChanged;
            }

            // Camera edges are looked up top, right, bottom, left; their controls sit inside the
            // camera group box, which the enable lookup below can hide as a whole.
            camFoVTopParameter = (IntegerParameter)setup.ContentDataObjects[camFoVTopPathId];
            if (camFoVTopParameter == null)
            {
                labelCamTop.Visible = false;
                textBoxCamTop.Visible = false;
                Debug.print(this, 2, "Setup missing top camera FoV parameter");
            }
            else
            {
                labelCamTop.Visible = true;
                textBoxCamTop.Visible = true;
                textBoxCamTop.Text = camFoVTopParameter.ValueString;
                camFoVTopParameter.ValueChanged +=
                    camFoVTopParameter_ValueChanged;
            }
                        
            camFoVRightParameter = (IntegerParameter)setup.ContentDataObjects[camFoVRightPathId];
            if (camFoVRightParameter == null)
            {
                labelCamRight.Visible = false;
                textBoxCamRight.Visible = false;
                Debug.print(this, 2, "Setup missing right camera FoV parameter");
            }
            else
            {
                labelCamRight.Visible = true;
                textBoxCamRight.Visible = true;
                textBoxCamRight.Text = camFoVRightParameter.ValueString;
                camFoVRightParameter.ValueChanged +=
                    camFoVRightParameter_ValueChanged;
            }
            
            camFoVBottomParameter = (IntegerParameter)setup.ContentDataObjects[camFoVBottomPathId];
            if (camFoVBottomParameter == null)
            {
                labelCamBottom.Visible = false;
                textBoxCamBottom.Visible = false;
                Debug.print(this, 2, "Setup missing bottom camera FoV parameter");
            }
            else
            {
                labelCamBottom.Visible = true;
                textBoxCamBottom.Visible = true;
                textBoxCamBottom.Text = camFoVBottomParameter.ValueString;
                camFoVBottomParameter.ValueChanged +=
                    camFoVBottomParameter_ValueChanged;
            }

            camFoVLeftParameter = (IntegerParameter)setup.ContentDataObjects[camFoVLeftPathId];
            if (camFoVLeftParameter == null)
            {
                labelCamLeft.Visible = false;
                textBoxCamLeft.Visible = false;
                Debug.print(this, 2, "Setup missing left camera FoV parameter");
            }
            else
            {
                labelCamLeft.Visible = true;
                textBoxCamLeft.Visible = true;
                textBoxCamLeft.Text = camFoVLeftParameter.ValueString;
                camFoVLeftParameter.ValueChanged +=
                    camFoVLeftParameter_ValueChanged;
            }
                        
            // A missing enable flag hides the check box and the camera group box, and with the
            // group box every camera edge control inside it, whatever the lookups above set.
            camFoVEnabledParameter = (BooleanParameter)setup.ContentDataObjects[camFoVEnabledPathId];
            if (camFoVEnabledParameter == null)
            {
                checkBoxCamFoVEnabled.Visible = false;
                groupBoxCamFoV.Visible = false;
                Debug.print(this, 2, "Setup missingcamera FoV enable parameter");
            }
            else
            {
                checkBoxCamFoVEnabled.Visible = true;
                groupBoxCamFoV.Visible = true;
                // Setting Checked raises CheckedChanged only when the state differs, and that
                // handler writes the same value back to the parameter and repaints.
                checkBoxCamFoVEnabled.Checked = camFoVEnabledParameter.Value;
                camFoVEnabledParameter.ValueChanged +=
                    camFoVEnabledParameter_ValueChanged;
            }
            
            // Taken from the manager's main setup, not from the setup argument, and not checked
            // here; the snapshot handler tests it for null before reading it.
            codeQualityModeParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeQualityModePathId];
            // Snapshots feed the preview image; UnInit unsubscribes.
            mManager.SnapshotArrived += new Business.SetupToolBusinessLayer.SnapShotHandler(mManager_SnapshotArrived);
            
            // Runs after every parameter is bound, so the Show and State results it applies may
            // override the Visible values set above.
            SubscribeDependentParams();
        }

        private void SubscribeDependentParams()
        {
            // Walks the ten slots from GetParameters; null slots are skipped.
            ArrayList parameterList = GetParameters();
            
            ContentParameterCollection dependentParameters;
            foreach (ContentParameter p in parameterList)
            {
                if (p == null) continue;
                // A fresh collection per parameter, so a dependency used by several parameters is
                // subscribed once for each of them; UnSubscribeDependentParams repeats the same
                // walk, so each addition is matched by one removal.
                dependentParameters = new ContentParameterCollection();
                // Both calls fill the same collection, one from the Show expression of p and one
                // from its State expression.
                mManager.ExpressionDependsOn(p.Show, p, dependentParameters);
                mManager.ExpressionDependsOn(p.State, p, dependentParameters);
                foreach (ContentParameter d in dependentParameters.ToArray())
                {
                    if (d != null)
                        d.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                }
            }
            // One direct call applies the current visibility and enabled state at once, without
            // waiting for a dependency to change.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }
        /// <summary>
        /// Remove event listeners, unsubscribe
        /// </summary>
        public void UnInit(SetupTree setup, UIBase.ManagerBase manager)
        {
            // The setup and manager arguments are not read; removal relies on the parameters and
            // manager stored by Init, and a null slot was never subscribed.
            if (roiLeftParameter != null)
            {
                roiLeftParameter.ValueChanged -=
                    roiLeftParameter_ValueChanged;
            }
            if (roiRightParameter != null)
            {
                roiRightParameter.ValueChanged -=
                    roiRightParameter_ValueChanged;
            }
            if (roiTopParameter != null)
            {
                roiTopParameter.ValueChanged -=
                    roiTopParameter_ValueChanged;
            }
            if (roiBottomParameter != null)
            {
                roiBottomParameter.ValueChanged -=
                    roiBottomParameter_ValueChanged;
            }
            if (camFoVEnabledParameter != null)
            {
                camFoVEnabledParameter.ValueChanged -=
                    camFoVEnabledParameter_ValueChanged;
            }
            if (camFoVBottomParameter != null)
            {
                camFoVBottomParameter.ValueChanged -=
                    camFoVBottomParameter_ValueChanged;
            }
            if (camFoVLeftParameter != null)
            {
                camFoVLeftParameter.ValueChanged -=
                    camFoVLeftParameter_ValueChanged;
            }
            if (camFoVRightParameter != null)
            {
                camFoVRightParameter.ValueChanged -=
                    camFoVRightParameter_ValueChanged;
            }
            if (camFoVTopParameter != null)
            {
                camFoVTopParameter.ValueChanged -=
                    camFoVTopParameter_ValueChanged;
            }
            // A new delegate over the same target and method removes the earlier subscription,
            // because delegate equality compares target and method.
            if (mManager != null)
                mManager.SnapshotArrived -= new Business.SetupToolBusinessLayer.SnapShotHandler(mManager_SnapshotArrived);

            // Walks the dependencies again through mManager, so it relies on the manager stored by
            // Init.
            UnSubscribeDependentParams();
        }

        private void UnSubscribeDependentParams()
        {
            ArrayList parameterList = GetParameters();

            ContentParameterCollection dependentParameters;
            foreach (ContentParameter p in parameterList)
            {
                if (p == null) continue;
                // Builds the same collections as SubscribeDependentParams, so each handler added
                // there is removed once here.
                dependentParameters = new ContentParameterCollection();
                mManager.ExpressionDependsOn(p.Show, p, dependentParameters);
                mManager.ExpressionDependsOn(p.State, p, dependentParameters);
                foreach (ContentParameter d in dependentParameters.ToArray())
                {
                    if (d != null)
                        d.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                }
            }
        }
        #endregion
        #region Event Listeners
        /// <summary>
        /// Parameter-to-UI direction: rewrites the text box from the parameter and repaints, so the
        /// ROI box follows changes from elsewhere as well as values committed by this control.
        /// </summary>
        private void roiLeftParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            textBoxLeft.Text = roiLeftParameter.ValueString;
            pictureBox.Refresh();
        }

        private void roiRightParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            textBoxRight.Text = roiRightParameter.ValueString;
            pictureBox.Refresh();
        }
        private void roiTopParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            textBoxTop.Text = roiTopParameter.ValueString;
            pictureBox.Refresh();
        }
        private void roiBottomParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            textBoxBottom.Text = roiBottomParameter.ValueString;
            pictureBox.Refresh();
        }
        /// <summary>
        /// Writing Checked re-enters checkBoxCamFoVEnabled_CheckedChanged only when the state
        /// actually changes, and that handler writes the same value back.
        /// </summary>
        private void camFoVEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxCamFoVEnabled.Checked = camFoVEnabledParameter.Value;
        }
        /// <summary>
        /// Camera edge handlers update the text only; the camera outline follows on the next
        /// repaint.
        /// </summary>
        private void camFoVLeftParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            textBoxCamLeft.Text = camFoVLeftParameter.ValueString;
        }
        private void camFoVBottomParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            textBoxCamBottom.Text = camFoVBottomParameter.ValueString;
        }
        private void camFoVRightParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            textBoxCamRight.Text = camFoVRightParameter.ValueString;
        }
        private void camFoVTopParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            textBoxCamTop.Text = camFoVTopParameter.ValueString;
        }

        /// <summary>
        /// Commits one text box to its parameter. A missing parameter does nothing. Text that
        /// int.Parse rejects, such as empty text, "12a" or a number beyond the Int32 range, or a
        /// value whose assignment throws, is replaced by the parameter's ValueString; the picture
        /// box repaints either way.
        /// </summary>
        private void UpdateIntParameter(TextBox intTextBox, IntegerParameter parameter) 
        {
            if (parameter == null) return;

            try
            {
                parameter.Value = int.Parse(intTextBox.Text);
            }
            catch (Exception)
            {
                intTextBox.Text = parameter.ValueString;
            }
            pictureBox.Refresh();
        }
        
        // Whenever textbox changes,
        //  update corresponding parameter
        private void textBoxLeft_KeyDown(object sender, KeyEventArgs e) 
        {
            // Return commits at once; any other key only edits the text, which is then committed
            // on Leave.
            if (e.KeyCode == Keys.Return) 
            {
                UpdateIntParameter(textBoxLeft, roiLeftParameter);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Leaving the box commits too, so tabbing or clicking elsewhere applies a typed value
        /// without Return.
        /// </summary>
        private void textBoxLeft_Leave(object sender, EventArgs e) 
        {
            UpdateIntParameter(textBoxLeft, roiLeftParameter);
        }

        private void textBoxRight_KeyDown(object sender, KeyEventArgs e) 
        {
            if (e.KeyCode == Keys.Return) 
            {
                UpdateIntParameter(textBoxRight, roiRightParameter);
                e.Handled = true;
            }
        }

        private void textBoxRight_Leave(object sender, EventArgs e) 
        {
            UpdateIntParameter(textBoxRight, roiRightParameter);
        }

        private void textBoxTop_KeyDown(object sender, KeyEventArgs e) 
        {
            if (e.KeyCode == Keys.Return) 
            {
                UpdateIntParameter(textBoxTop, roiTopParameter);
                e.Handled = true;
            }
        }

        private void textBoxTop_Leave(object sender, EventArgs e) 
        {
            UpdateIntParameter(textBoxTop, roiTopParameter);
        }

        private void textBoxBottom_KeyDown(object sender, KeyEventArgs e) 
        {
            if (e.KeyCode == Keys.Return) 
            {
                UpdateIntParameter(textBoxBottom, roiBottomParameter);
                e.Handled = true;
            }
        }

        private void textBoxBottom_Leave(object sender, EventArgs e) 
        {
            UpdateIntParameter(textBoxBottom, roiBottomParameter);
        }

        // Whenever CamFoV textbox changes,
        //  update corresponding parameter
        private void textBoxCamBottom_KeyDown(object sender, KeyEventArgs e) 
        {
            // Camera edge boxes commit the same way, on Return or Leave, into the camera FoV
            // parameters.
            if (e.KeyCode == Keys.Return) 
            {
                UpdateIntParameter(textBoxCamBottom, camFoVBottomParameter);
                e.Handled = true;
            }
        }

        private void textBoxCamBottom_Leave(object sender, EventArgs e) 
        {
            UpdateIntParameter(textBoxCamBottom, camFoVBottomParameter);
        }

        private void textBoxCamRight_KeyDown(object sender, KeyEventArgs e) 
        {
            if (e.KeyCode == Keys.Return) 
            {
                UpdateIntParameter(textBoxCamRight, camFoVRightParameter);
                e.Handled = true;
            }
        }

        private void textBoxCamRight_Leave(object sender, EventArgs e) 
        {
            UpdateIntParameter(textBoxCamRight, camFoVRightParameter);
        }

        private void textBoxCamTop_KeyDown(object sender, KeyEventArgs e) 
        {
            if (e.KeyCode == Keys.Return) 
            {
                UpdateIntParameter(textBoxCamTop, camFoVTopParameter);
                e.Handled = true;
            }
        }

        private void textBoxCamTop_Leave(object sender, EventArgs e) 
        {
            UpdateIntParameter(textBoxCamTop, camFoVTopParameter);
        }

        private void textBoxCamLeft_KeyDown(object sender, KeyEventArgs e) 
        {
            if (e.KeyCode == Keys.Return) 
            {
                UpdateIntParameter(textBoxCamLeft, camFoVLeftParameter);
                e.Handled = true;
            }
        }

        private void textBoxCamLeft_Leave(object sender, EventArgs e) 
        {
            UpdateIntParameter(textBoxCamLeft, camFoVLeftParameter);
        }

        // Update camFoV enable paramter when checkbox changes
        private void checkBoxCamFoVEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The parameter is written before the repaint because pictureBox_Paint reads the
            // enable flag from the parameter, not from the check box.
            camFoVEnabledParameter.Value = checkBoxCamFoVEnabled.Checked;
            pictureBox.Refresh();
        }

        /// <summary>
        /// Cut text from focused textbox to clipboard.
        /// </summary>
        public void Cut() 
        {
            // Does nothing while the control is hidden. Only one text box can hold focus, so at
            // most one of the checks below acts.
            if ( !this.Visible )
            {
                return;
            }

            // Cutting needs both focus and a non-empty selection; the shortened text is committed
            // only on Return or Leave.
            if (textBoxBottom.SelectionLength > 0 && textBoxBottom.Focused) {
                textBoxBottom.Cut();
            }

            if (textBoxLeft.SelectionLength > 0 && textBoxLeft.Focused) {
                textBoxLeft.Cut();
            }
            
            if (textBoxRight.SelectionLength > 0 && textBoxRight.Focused) {
                textBoxRight.Cut();
            }
            
            if (textBoxTop.SelectionLength > 0 && textBoxTop.Focused) {
                textBoxTop.Cut();
            }

            if (textBoxCamTop.SelectionLength > 0 && textBoxCamTop.Focused) {
                textBoxCamTop.Cut();
            }

            if (textBoxCamBottom.SelectionLength > 0 && textBoxCamBottom.Focused) {
                textBoxCamBottom.Cut();
            }
            
            if (textBoxCamRight.SelectionLength > 0 && textBoxCamRight.Focused) {
                textBoxCamRight.Cut();
            }
            
            if (textBoxCamLeft.SelectionLength > 0 && textBoxCamLeft.Focused) {
                textBoxCamLeft.Cut();
            }
        }

        /// <summary>
        /// Copy text from focused textbox to clipboard.
        /// </summary>
        public void Copy() 
        {
            // Same rules as Cut, but the text stays unchanged, so nothing needs committing
            // afterwards.
            if ( !this.Visible )
            {
                return;
            }

            if (textBoxBottom.SelectionLength > 0 && textBoxBottom.Focused) {
                textBoxBottom.Copy();
            }

            if (textBoxLeft.SelectionLength > 0 && textBoxLeft.Focused) {
                textBoxLeft.Copy();
            }
            
            if (textBoxRight.SelectionLength > 0 && textBoxRight.Focused) {
                textBoxRight.Copy();
            }
            
            if (textBoxTop.SelectionLength > 0 && textBoxTop.Focused) {
                textBoxTop.Copy();
            }

            if (textBoxCamTop.SelectionLength > 0 && textBoxCamTop.Focused) {
                textBoxCamTop.Copy();
            }

            if (textBoxCamBottom.SelectionLength > 0 && textBoxCamBottom.Focused) {
                textBoxCamBottom.Copy();
            }
            
            if (textBoxCamRight.SelectionLength > 0 && textBoxCamRight.Focused) {
                textBoxCamRight.Copy();
            }
            
            if (textBoxCamLeft.SelectionLength > 0 && textBoxCamLeft.Focused) {
                textBoxCamLeft.Copy();
            }
        }
          
        /// <summary>
        /// Paste text from clipboard to focused if focused and clipboard contains text.
        /// </summary>
        public void Paste()
        {
            if ( !this.Visible )
            {
                return;
            }

            // Proceeds only when the clipboard offers text, which goes into the focused box; like
            // typed text, it is committed on Return or Leave.
            if ((Clipboard.GetDataObject()).GetDataPresent(DataFormats.Text))
            {
                if (textBoxBottom.Focused)
                {
                    textBoxBottom.Paste();
                }
                
                if (textBoxLeft.Focused)
                {
                    textBoxLeft.Paste();
                }
                
                if (textBoxRight.Focused)
                {
                    textBoxRight.Paste();
                }
                
                if (textBoxTop.Focused)
                {
                    textBoxTop.Paste();
                }

                if ( textBoxCamTop.Focused )
                {
                    textBoxCamTop.Paste();
                }

                if ( textBoxCamBottom.Focused )
                {
                    textBoxCamBottom.Paste();
                }
                
                if ( textBoxCamRight.Focused )
                {
                    textBoxCamRight.Paste();
                }
                
                if ( textBoxCamLeft.Focused )
                {
                    textBoxCamLeft.Paste();
                }
            }
        }
        #endregion
        
        private void ROIContainer_Layout(object sender, LayoutEventArgs e) 
        {
            // Locate ROI panel to container.Left and Top = 0
            //  (no.80 size panel used to have some margin from right and bottom directions, but not now).
            panelBack.Location = new Point(0, 0);
            // Resizes the control to the panel on every layout pass, replacing the larger size set
            // by the designer.
            Size = panelBack.Size;
        }

        /// <summary>
        /// Update parameters according to text in textboxes (if it's not the same with before)
        /// </summary>
        public void EnsureTransmitParams()
        {
            // Without Init there is no manager to send through, so nothing happens.
            if (mManager == null)
                return;
            // Collects only parameters whose text parsed and whose assignment succeeded; each such
            // parameter goes in whether or not its value changed.
            ContentParameterCollection parameterList = new ContentParameterCollection();

            // Automatic transmission is off during the writes below and the batch goes out through
            // the worker instead; worker_Completed or worker_Failed turns it back on.
            mManager.AutoTransmitParameterChanges = false;
            //Try to put the new values into the touched parameters
            if (roiLeftParameter != null)
            {
                try
                {
                    // A parse failure or an assignment that throws leaves this edge out of the
                    // batch and restores its text from ValueString; the other edges are still
                    // sent.
                    roiLeftParameter.Value = int.Parse(textBoxLeft.Text);
                    parameterList.Add(roiLeftParameter);
                }
                catch (Exception)
                {
                    textBoxLeft.Text = roiLeftParameter.ValueString;
                }
            }

            if (roiRightParameter != null)
            {
                try
                {
                    roiRightParameter.Value = int.Parse(textBoxRight.Text);
                    parameterList.Add(roiRightParameter);
                }
                catch (Exception)
                {
                    textBoxRight.Text = roiRightParameter.ValueString;
                }
            }
            if (roiBottomParameter != null)
            {
                try
                {
                    roiBottomParameter.Value = int.Parse(textBoxBottom.Text);
                    parameterList.Add(roiBottomParameter);
                }
                catch (Exception)
                {
                    textBoxBottom.Text = roiBottomParameter.ValueString;
                }
            }

            if (roiTopParameter != null)
            {
                try
                {
                    roiTopParameter.Value = int.Parse(textBoxTop.Text);
                    parameterList.Add(roiTopParameter);
                }
                catch (Exception)
                {
                    textBoxTop.Text = roiTopParameter.ValueString;
                }
            }

            // Camera edges follow the same pattern; the enable flag is not part of this batch,
            // since the check box handler writes it directly.
            if (camFoVBottomParameter != null)
            {
                try
                {
                    camFoVBottomParameter.Value = int.Parse(textBoxCamBottom.Text);
                    parameterList.Add(camFoVBottomParameter);
                }
                catch (Exception)
                {
                    textBoxCamBottom.Text = camFoVBottomParameter.ValueString;
                }
            }
            
            if (camFoVLeftParameter != null)
            {
                try
                {
                    camFoVLeftParameter.Value = int.Parse(textBoxCamLeft.Text);
                    parameterList.Add(camFoVLeftParameter);
                }
                catch (Exception)
                {
                    textBoxCamLeft.Text = camFoVLeftParameter.ValueString;
                }
            }
            
            if (camFoVRightParameter != null)
            {
                try
                {
                    camFoVRightParameter.Value = int.Parse(textBoxCamRight.Text);
                    parameterList.Add(camFoVRightParameter);
                }
                catch (Exception)
                {
                    textBoxCamRight.Text = camFoVRightParameter.ValueString;
                }
            }
            
            if (camFoVTopParameter != null)
            {
                try
                {
                    camFoVTopParameter.Value = int.Parse(textBoxCamTop.Text);
                    parameterList.Add(camFoVTopParameter);
                }
                catch (Exception)
                {
                    textBoxCamTop.Text = camFoVTopParameter.ValueString;
                }
            }

            //Send new values to the sensor
            ManagerBase.ParameterValueUpdateWorkerM worker = mManager.GetParameterValueUpdateWorkerM(parameterList);
            // Handlers are attached before StartWorker, so they are in place even if the worker
            // finishes within that call; every call creates its own worker with its own handlers.
            worker.Completed += new EventHandler(worker_Completed);
            worker.Failed += new TaskMessageHandler(worker_Failed);
            worker.StartWorker();
            // Repaints from the text boxes, which now hold either the accepted values or the
            // restored ones.
            pictureBox.Refresh();
        }
        void worker_Completed(object sender, EventArgs e)
        {
            // Lets single parameter changes be sent automatically again once the batch is done.
            mManager.AutoTransmitParameterChanges = true;
        }

        void worker_Failed(object sender, TaskMessageArgs e)
        {
            // On failure the message is logged and automatic transmission restored; values already
            // written to the parameters stay as written.
            Debug.print(this, 3, e.Message);
            mManager.AutoTransmitParameterChanges = true;
        }

        /// <summary>
        /// For each bound parameter, evaluates its Show expression into Visible and its State
        /// expression into Enabled for its label and text box. The sender and event data are not
        /// read, which lets SubscribeDependentParams call it directly with a dummy argument.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Only the label and text box change; the ROI group box itself stays visible even when
            // all four edges are hidden.
            if (roiLeftParameter != null)
            {
                textBoxLeft.Visible = labelLeft.Visible = mManager.EvaluateExpression(roiLeftParameter.Show, roiLeftParameter);
                textBoxLeft.Enabled = labelLeft.Enabled = mManager.EvaluateExpression(roiLeftParameter.State, roiLeftParameter);
            }
            if (roiRightParameter != null)
            {
                textBoxRight.Visible = labelRight.Visible = mManager.EvaluateExpression(roiRightParameter.Show, roiRightParameter);
                textBoxRight.Enabled = labelRight.Enabled = mManager.EvaluateExpression(roiRightParameter.State, roiRightParameter);
            }
            if (roiTopParameter != null)
            {
                textBoxTop.Visible = labelTop.Visible = mManager.EvaluateExpression(roiTopParameter.Show, roiTopParameter);
                textBoxTop.Enabled = labelTop.Enabled = mManager.EvaluateExpression(roiTopParameter.State, roiTopParameter);
            }
            if (roiBottomParameter != null)
            {
                textBoxBottom.Visible = labelBottom.Visible = mManager.EvaluateExpression(roiBottomParameter.Show, roiBottomParameter);
                textBoxBottom.Enabled = labelBottom.Enabled = mManager.EvaluateExpression(roiBottomParameter.State, roiBottomParameter);
            }
            if (camFoVLeftParameter != null)
            {
                textBoxCamLeft.Visible = labelCamLeft.Visible = mManager.EvaluateExpression(camFoVLeftParameter.Show, camFoVLeftParameter);
                textBoxCamLeft.Enabled = labelCamLeft.Enabled = mManager.EvaluateExpression(camFoVLeftParameter.State, camFoVLeftParameter);
            }
            if (camFoVRightParameter != null)
            {
                textBoxCamRight.Visible = labelCamRight.Visible = mManager.EvaluateExpression(camFoVRightParameter.Show, camFoVRightParameter);
                textBoxCamRight.Enabled = labelCamRight.Enabled = mManager.EvaluateExpression(camFoVRightParameter.State, camFoVRightParameter);
            }
            if (camFoVTopParameter != null)
            {
                textBoxCamTop.Visible = labelCamTop.Visible = mManager.EvaluateExpression(camFoVTopParameter.Show, camFoVTopParameter);
                textBoxCamTop.Enabled = labelCamTop.Enabled = mManager.EvaluateExpression(camFoVTopParameter.State, camFoVTopParameter);
            }
            if (camFoVBottomParameter != null)
            {
                textBoxCamBottom.Visible = labelCamBottom.Visible = mManager.EvaluateExpression(camFoVBottomParameter.Show, camFoVBottomParameter);
                textBoxCamBottom.Enabled = labelCamBottom.Enabled = mManager.EvaluateExpression(camFoVBottomParameter.State, camFoVBottomParameter);
            }
            if (camFoVEnabledParameter != null)
            {
                // The enable flag's expressions govern the check box and the whole camera group
                // box, so hiding the flag hides every camera edge regardless of the edges' own
                // results.
                checkBoxCamFoVEnabled.Visible = groupBoxCamFoV.Visible = mManager.EvaluateExpression(camFoVEnabledParameter.Show, camFoVEnabledParameter);
                checkBoxCamFoVEnabled.Enabled = groupBoxCamFoV.Enabled = mManager.EvaluateExpression(camFoVEnabledParameter.State, camFoVEnabledParameter);
            }
        }

        /// <summary>
        /// When image arrives check that image is not disposed and then fetch it for viewing in pictureBox as background picture.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mManager_SnapshotArrived(object sender, Business.SetupToolBusinessLayer.SnapShotEventArgs e)
        {
            try
            {
                // While code quality mode is on, snapshots are ignored and the last preview image
                // stays.
                if (codeQualityModeParameter != null && codeQualityModeParameter.Value)
                {
                    return;
                }

                // A null event, snapshot or image is ignored, keeping the previous preview.
                if (e == null || e.Snapshot == null || e.Snapshot.SnapshotImage == null)
                {
                    return;
                }

                // Works on a clone, so the snapshot's own image is neither drawn into nor disposed
                // here; the clone is disposed after drawing.
                Image theImage = (Image)e.Snapshot.SnapshotImage.Clone();

                int left, top, right, bottom;
                // The image is placed by the camera FoV text boxes, so a snapshot arriving
                // mid-drag lands at the dragged position; text that fails to parse goes to the
                // catch below.
                left = int.Parse(textBoxCamLeft.Text);
                top = int.Parse(textBoxCamTop.Text);
                right = int.Parse(textBoxCamRight.Text);
                bottom = int.Parse(textBoxCamBottom.Text);

                // Units to pixels as in pictureBox_Paint: with Max 1000 and the 296-pixel-wide
                // box, left 500 gives 500 * 256 / 1000 + 20 = 148.
                left = left * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                top = top * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
                right = right * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                bottom = bottom * (pictureBox.Height - 40) / roiTopParameter.Max + 20;

                // A fresh background for each snapshot, so nothing of the previous frame remains
                // outside the camera rectangle.
                Image theImage2 = CreateBackGround();

                Graphics g2 = Graphics.FromImage(theImage2);
                // DrawImage scales the whole snapshot into the rectangle; left 0 and right equal
                // to Max give x from 20 to width - 20 pixels, exactly the blue area.
                g2.DrawImage(theImage, new Rectangle(left, top, right - left, bottom - top));
                g2.Dispose();
                theImage.Dispose();

                // The new image is installed before the old one is disposed, so the picture box
                // never holds a disposed image.
                Image previous = pictureBox.Image;
                pictureBox.Image = theImage2;
                if (previous != null)
                    previous.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure, such as unparsable text or a missing ROI Left or Top parameter, is
                // logged and the previous image kept.
                Debug.print(this, 3, ex);
            }
        }
        /// <summary>
        /// Builds a bitmap the size of the picture box with a blue rectangle inset 20 pixels on
        /// every side, the area that units 0 to Max map onto. The snapshot handler hands it to the
        /// picture box, which holds it until the next snapshot replaces and disposes it.
        /// </summary>
        private Bitmap CreateBackGround()
        {
            Bitmap backgroundImage = new Bitmap(pictureBox.Width, pictureBox.Height);
            Graphics backgroundGraphics = Graphics.FromImage(backgroundImage);
            Brush blueBrush = new SolidBrush(Color.Blue);
            backgroundGraphics.FillRectangle(blueBrush, new Rectangle(20, 20, pictureBox.Width - 40, pictureBox.Height - 40));
            backgroundGraphics.Dispose();
            return backgroundImage;
        }
        /// <summary>
        /// Draws on top of the picture box image: the ROI outline always, the camera FoV outline
        /// only when its enable parameter is true, each with 6-by-6 handles centred on the four
        /// corners.
        /// </summary>
        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // ROI brushes and pen
            Brush currentBrush = new SolidBrush(Color.DarkSeaGreen);
            Brush DtBrush = new SolidBrush(Color.RoyalBlue);
            Pen currentPen = new Pen(currentBrush, 1);
            Pen DtPen = new Pen(DtBrush, 1);

            int left, top, right, bottom, camLeft, camTop, camRight, camBottom;
            try
            {
                // Positions come from the text boxes, not the parameters, so a drag in progress is
                // drawn before anything is committed; if any of the eight texts fails to parse, or
                // the ROI Left or Top parameter is missing, nothing is drawn.
                left = int.Parse(textBoxLeft.Text);
                top = int.Parse(textBoxTop.Text);
                right = int.Parse(textBoxRight.Text);
                bottom = int.Parse(textBoxBottom.Text);
                left = left * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                top = top * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
                right = right * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                bottom = bottom * (pictureBox.Height - 40) / roiTopParameter.Max + 20;

                camLeft = int.Parse(textBoxCamLeft.Text);
                camTop = int.Parse(textBoxCamTop.Text);

                camRight = int.Parse(textBoxCamRight.Text);
                camBottom = int.Parse(textBoxCamBottom.Text);
            	camLeft = camLeft * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                camTop = camTop * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
                camRight = camRight * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                camBottom = camBottom * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
            }
            catch (Exception)
            {
                return;
            }
            // draw ROI
            Point[] rectanglePoints = new Point[5];
            // The first point is repeated at the end because DrawLines draws an open polyline, and
            // the repeat closes the outline.
            rectanglePoints[0] = new Point(left, top);
            rectanglePoints[1] = new Point(left, bottom);
            rectanglePoints[2] = new Point(right, bottom); ;
            rectanglePoints[3] = new Point(right, top);
            rectanglePoints[4] = rectanglePoints[0];
            g.DrawLines(currentPen, rectanglePoints);

            // Each handle covers x - 3 to x + 2, a little wider than the 5-pixel zone, strictly
            // within 3 pixels, that the mouse handlers accept.
            g.FillRectangle(currentBrush, left - 3, top - 3, 6, 6);
            g.FillRectangle(currentBrush, left - 3, bottom - 3, 6, 6);
            g.FillRectangle(currentBrush, right - 3, bottom - 3, 6, 6);
            g.FillRectangle(currentBrush, right - 3, top - 3, 6, 6);

            // draw camera FoV
            if (camFoVEnabledParameter != null && camFoVEnabledParameter.Value)
            {
                // Drawn after the ROI, so the camera outline lies on top where the two cross; a
                // missing enable parameter hides it like a false one.
                Point[] rectanglePoints2 = new Point[5];
                rectanglePoints2[0] = new Point(camLeft, camTop);
                rectanglePoints2[1] = new Point(camLeft, camBottom);
                rectanglePoints2[2] = new Point(camRight, camBottom);
                rectanglePoints2[3] = new Point(camRight, camTop);
                rectanglePoints2[4] = rectanglePoints2[0];
                g.DrawLines(DtPen, rectanglePoints2);

                g.FillRectangle(DtBrush, camLeft - 3, camTop - 3, 6, 6);
                g.FillRectangle(DtBrush, camLeft - 3, camBottom - 3, 6, 6);
                g.FillRectangle(DtBrush, camRight - 3, camBottom - 3, 6, 6);
                g.FillRectangle(DtBrush, camRight - 3, camTop - 3, 6, 6);
            }
        }
        private void pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // for moving and resizing ROI, save last MoueDown position, left, top, right, bottom
            cMouseDownX = dMouseDownX = e.X;
            // The press point is stored for both boxes, since which one is dragged is decided only
            // below.
            cMouseDownY = dMouseDownY = e.Y;
            int left, top, right, bottom, camLeft, camTop, camRight,camBottom;
            // check where mouse is clicked
            try
            {
                // Same unit-to-pixel mapping as pictureBox_Paint; on a parse failure the press is
                // ignored and no drag starts.
                left = int.Parse(textBoxLeft.Text);
                top = int.Parse(textBoxTop.Text);
                right = int.Parse(textBoxRight.Text);
                bottom = int.Parse(textBoxBottom.Text);
                left = left * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                top = top * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
                right = right * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                bottom = bottom * (pictureBox.Height - 40) / roiTopParameter.Max + 20;

                camLeft = int.Parse(textBoxCamLeft.Text);
                camTop = int.Parse(textBoxCamTop.Text);
                camRight = int.Parse(textBoxCamRight.Text);
                camBottom = int.Parse(textBoxCamBottom.Text);
            	camLeft = camLeft * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                camTop = camTop * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
                camRight = camRight * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                camBottom = camBottom * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
            }
            catch (Exception)
            {
                // parse error
                return;
            }
            // The d fields take the ROI pixel edges and the c fields the camera FoV edges, the
            // starting point for whole-box moves in pictureBox_MouseMove.
            dMouseDownLeft = left;
            dMouseDownTop = top;
            dMouseDownRight = right;
            dMouseDownBottom = bottom;
            cMouseDownLeft = camLeft;
            cMouseDownTop = camTop;
            cMouseDownRight = camRight;
            cMouseDownBottom = camBottom;

            // Check where mouse was down for ROI box
            if (left - 3 < e.X && e.X < left + 3 && top - 3 < e.Y && e.Y < top + 3)
            {
                dClickedCorner = 0;
                dMouseDown = true;
            }
            else if (left - 3 < e.X && e.X < left + 3 && bottom - 3 < e.Y && e.Y < bottom + 3)
            {
                dClickedCorner = 1;
                dMouseDown = true;
            }
            else if (right - 3 < e.X && e.X < right + 3 && bottom - 3 < e.Y && e.Y < bottom + 3)
            {
                dClickedCorner = 2;
                dMouseDown = true;
            }
            else if (right - 3 < e.X && e.X < right + 3 && top - 3 < e.Y && e.Y < top + 3)
            {
                dClickedCorner = 3;
                dMouseDown = true;
            }
            else if (left - 3 < e.X && e.X < left + 3 && top < e.Y && e.Y < bottom)
            {
                dClickedCorner = 4;
                dMouseDown = true;
            }
            else if ((bottom - 3 < e.Y) && (e.Y < bottom + 3) && (left < e.X) && (e.X < right))
            {
                dClickedCorner = 4;
                dMouseDown = true;
            }
            else if (right - 3 < e.X && e.X < right + 3 && top < e.Y && e.Y < bottom)
            {
                dClickedCorner = 4;
                dMouseDown = true;
            }
            else if ((top - 3 < e.Y) && (e.Y < top + 3) && (left < e.X) && (e.X < right))
            {
                dClickedCorner = 4;
                dMouseDown = true;
            }
            // Check where mouse was down for Camera FoV box if mouse is not pressed inside ROI box
            else if (camLeft - 3 < e.X && e.X < camLeft + 3 && camTop - 3 < e.Y && e.Y < camTop + 3)
            {
                cClickedCorner = 0;
                cMouseDown = true;
            }
            else if (camLeft - 3 < e.X && e.X < camLeft + 3 && camBottom - 3 < e.Y && e.Y < camBottom + 3)
            {
                cClickedCorner = 1;
                cMouseDown = true;
            }
            else if (camRight - 3 < e.X && e.X < camRight + 3 && camBottom - 3 < e.Y && e.Y < camBottom + 3)
            {
                cClickedCorner = 2;
                cMouseDown = true;
            }
            else if (camRight - 3 < e.X && e.X < camRight + 3 && camTop - 3 < e.Y && e.Y < camTop + 3)
            {
                cClickedCorner = 3;
                cMouseDown = true;
            }
            else if (camLeft - 3 < e.X && e.X < camLeft + 3 && camTop < e.Y && e.Y < camBottom)
            {
                cClickedCorner = 4;
                cMouseDown = true;
            }
            else if ((camBottom - 3 < e.Y) && (e.Y < camBottom + 3) && (camLeft < e.X) && (e.X < camRight))
            {
                cClickedCorner = 4;
                cMouseDown = true;
            }
            else if (camRight - 3 < e.X && e.X < camRight + 3 && camTop < e.Y && e.Y < camBottom)
            {
                cClickedCorner = 4;
                cMouseDown = true;
            }
            else if ((camTop - 3 < e.Y) && (e.Y < camTop + 3) && (camLeft < e.X) && (e.X < camRight))
            {
                cClickedCorner = 4;
                cMouseDown = true;
            }
            else
            {
                // mouse does not pressed at ROI and Camera FoV earea 
                cClickedCorner = 5;
                // Both codes go to 5; the down flags keep their values until pictureBox_MouseUp
                // clears them.
                dClickedCorner = 5;
            }
            // With the camera FoV disabled its outline is not drawn, so a camera hit is cancelled
            // here: cMouseDown may still be true, but code 5 moves no camera edge.
            if (camFoVEnabledParameter != null && !camFoVEnabledParameter.Value)
                cClickedCorner = 5;
        }
        private void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            int left, top, right, bottom, camLeft, camTop, camRight, camBottom;
            try
            {
                // Recomputed on each move from the current text, which earlier move events of the
                // same drag may already have rewritten.
                left = int.Parse(textBoxLeft.Text);
                top = int.Parse(textBoxTop.Text);
                right = int.Parse(textBoxRight.Text);
                bottom = int.Parse(textBoxBottom.Text);
                left = left * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                top = top * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
                right = right * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                bottom = bottom * (pictureBox.Height - 40) / roiTopParameter.Max + 20;

                camLeft = int.Parse(textBoxCamLeft.Text);
                camTop = int.Parse(textBoxCamTop.Text);
                camRight = int.Parse(textBoxCamRight.Text);
                camBottom = int.Parse(textBoxCamBottom.Text);
            	camLeft = camLeft * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                camTop = camTop * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
                camRight = camRight * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                camBottom = camBottom * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
            }
            catch (Exception)
            {
                return;
            }

            // if mouse is not down, just change cursor type for resizing and moving
            if (!cMouseDown && !dMouseDown)
            {
                // Hover only: the cursor resets and then takes the shape of the zone under the
                // pointer. Top-left and bottom-right corners give SizeNWSE, the other two
                // SizeNESW, and any edge SizeAll, since dragging an edge moves the box.
                pictureBox.Cursor = Cursors.Default;
                // check dt
                if (left - 3 < e.X && e.X < left + 3 && top - 3 < e.Y && e.Y < top + 3)
                {
                    pictureBox.Cursor = Cursors.SizeNWSE;
                }
                else if (left - 3 < e.X && e.X < left + 3 && bottom - 3 < e.Y && e.Y < bottom + 3)
                {
                    pictureBox.Cursor = Cursors.SizeNESW;
                }
                else if (right - 3 < e.X && e.X < right + 3 && bottom - 3 < e.Y && e.Y < bottom + 3)
                {
                    pictureBox.Cursor = Cursors.SizeNWSE;
                }
                else if (right - 3 < e.X && e.X < right + 3 && top - 3 < e.Y && e.Y < top + 3)
                {
                    pictureBox.Cursor = Cursors.SizeNESW;
                }
                else if (left - 3 < e.X && e.X < left + 3 && top < e.Y && e.Y < bottom)
                {
                    pictureBox.Cursor = Cursors.SizeAll;
                }
                else if ((bottom - 3 < e.Y) && (e.Y < bottom + 3) && (left < e.X) && (e.X < right))
                {
                    pictureBox.Cursor = Cursors.SizeAll;
                }
                else if (right - 3 < e.X && e.X < right + 3 && top < e.Y && e.Y < bottom)
                {
                    pictureBox.Cursor = Cursors.SizeAll;
                }
                else if ((top - 3 < e.Y) && (e.Y < top + 3) && (left < e.X) && (e.X < right))
                {
                    pictureBox.Cursor = Cursors.SizeAll;
                }
                // And we check cam
                if (camFoVEnabledParameter != null && camFoVEnabledParameter.Value)
                {
                    if (camLeft - 3 < e.X && e.X < camLeft + 3 && camTop - 3 < e.Y && e.Y < camTop + 3)
                    {
                        pictureBox.Cursor = Cursors.SizeNWSE;
                        return;
                    }
                    else if (camLeft - 3 < e.X && e.X < camLeft + 3 && camBottom - 3 < e.Y && e.Y < camBottom + 3)
                    {
                        pictureBox.Cursor = Cursors.SizeNESW;
                        return;
                    }
                    else if (camRight - 3 < e.X && e.X < camRight + 3 && camBottom - 3 < e.Y && e.Y < camBottom + 3)
                    {
                        pictureBox.Cursor = Cursors.SizeNWSE;
                        return;
                    }
                    else if (camRight - 3 < e.X && e.X < camRight + 3 && camTop - 3 < e.Y && e.Y < camTop + 3)
                    {
                        pictureBox.Cursor = Cursors.SizeNESW;
                        return;
                    }
                    else if (camLeft - 3 < e.X && e.X < camLeft + 3 && camTop < e.Y && e.Y < camBottom)
                    {
                        pictureBox.Cursor = Cursors.SizeAll;
                        return;
                    }
                    else if ((camBottom - 3 < e.Y) && (e.Y < camBottom + 3) && (camLeft < e.X) && (e.X < camRight))
                    {
                        pictureBox.Cursor = Cursors.SizeAll;
                        return;
                    }
                    else if (camRight - 3 < e.X && e.X < camRight + 3 && camTop < e.Y && e.Y < camBottom)
                    {
                        pictureBox.Cursor = Cursors.SizeAll;
                        return;
                    }
                    else if ((camTop - 3 < e.Y) && (e.Y < camTop + 3) && (camLeft < e.X) && (e.X < camRight))
                    {
                        pictureBox.Cursor = Cursors.SizeAll;
                        return;
                    }
                }
            }
            else
            {
                int tempLeft;
                int tempRight;
                int tempBottom;
                int tempTop;
                // mouse is down, trying to move ROI
                if (dMouseDown)
                {
                    // corner == 0 -> user is moving ROI's left top corner
                    if (dClickedCorner == 0)
                    {
                        // Pixels back to units, the inverse of the paint mapping: with Max 1000
                        // and width 296, e.X 148 gives (148 - 20) * 1000 / 256 = 500. Only the two
                        // edges meeting at the dragged corner change.
                        textBoxLeft.Text = (((e.X - 20) * roiLeftParameter.Max) / (pictureBox.Width - 40)).ToString();
                        textBoxTop.Text = (((e.Y - 20) * roiTopParameter.Max) / (pictureBox.Height - 40)).ToString();
                    }
                    // corner == 1 -> user is moving ROI's left bottom corner
                    else if (dClickedCorner == 1)
                    {
                        textBoxLeft.Text = (((e.X - 20) * roiLeftParameter.Max) / (pictureBox.Width - 40)).ToString();
                        textBoxBottom.Text = (((e.Y - 20) * roiTopParameter.Max) / (pictureBox.Height - 40)).ToString();
                    }
                    // corner == 2 -> user is moving ROI's right bottom corner
                    else if (dClickedCorner == 2)
                    {
                        textBoxRight.Text = (((e.X - 20) * roiLeftParameter.Max) / (pictureBox.Width - 40)).ToString();
                        textBoxBottom.Text = (((e.Y - 20) * roiTopParameter.Max) / (pictureBox.Height - 40)).ToString();
                    }
                    // corner == 3 -> user is moving ROI's right top corner
                    else if (dClickedCorner == 3)
                    {
                        textBoxRight.Text = (((e.X - 20) * roiLeftParameter.Max) / (pictureBox.Width - 40)).ToString();
                        textBoxTop.Text = (((e.Y - 20) * roiTopParameter.Max) / (pictureBox.Height - 40)).ToString();
                    }
                    // corner == 4 -> user is moving ROI itself
                    else if (dClickedCorner == 4)
                    {
                        // A move adds the total mouse offset since the press to the edges saved at
                        // press time, so integer rounding does not build up across events: left
                        // pixel 148 dragged 32 pixels right gives (148 + 32 - 20) * 1000 / 256 =
                        // 625.
                        textBoxLeft.Text = (((dMouseDownLeft + (e.X - dMouseDownX) - 20) * roiLeftParameter.Max) / (pictureBox.Width - 40)).ToString();
                        textBoxTop.Text = (((dMouseDownTop + (e.Y - dMouseDownY) - 20) * roiTopParameter.Max) / (pictureBox.Height - 40)).ToString();
                        textBoxRight.Text = (((dMouseDownRight + (e.X - dMouseDownX) - 20) * roiLeftParameter.Max) / (pictureBox.Width - 40)).ToString();
                        textBoxBottom.Text = (((dMouseDownBottom + (e.Y - dMouseDownY) - 20) * roiTopParameter.Max) / (pictureBox.Height - 40)).ToString();
                    }
                    //double checking for invalid ROI values
                    try
                    {
                        // Each edge is clamped against its own parameter: left and top to Min
                        // through Max - 48, right and bottom to Min + 48 through Max.
                        if (int.Parse(textBoxLeft.Text) < roiLeftParameter.Min) textBoxLeft.Text = roiLeftParameter.Min.ToString();
                        if (int.Parse(textBoxTop.Text) < roiTopParameter.Min) textBoxTop.Text = roiTopParameter.Min.ToString();
                        if (int.Parse(textBoxRight.Text) < roiRightParameter.Min + 48) textBoxRight.Text = (roiRightParameter.Min + 48).ToString();
                        if (int.Parse(textBoxBottom.Text) < roiBottomParameter.Min + 48) textBoxBottom.Text = (roiBottomParameter.Min + 48).ToString();
                        if (int.Parse(textBoxLeft.Text) > roiLeftParameter.Max - 48) textBoxLeft.Text = (roiLeftParameter.Max - 48).ToString();
                        if (int.Parse(textBoxTop.Text) > roiTopParameter.Max - 48) textBoxTop.Text = (roiTopParameter.Max - 48).ToString();
                        if (int.Parse(textBoxRight.Text) > roiRightParameter.Max) textBoxRight.Text = roiRightParameter.Max.ToString();
                        if (int.Parse(textBoxBottom.Text) > roiBottomParameter.Max) textBoxBottom.Text = roiBottomParameter.Max.ToString();

                        // Then width and height are kept at 48 units or more by moving the dragged
                        // edge back, never the fixed one: with right at 300 and a top-left drag to
                        // left 280, the difference of 20 is below 48, so left becomes 252.
                        tempLeft = int.Parse(textBoxLeft.Text);
                        tempRight = int.Parse(textBoxRight.Text);
                        tempBottom = int.Parse(textBoxBottom.Text);
                        tempTop = int.Parse(textBoxTop.Text);
                        // A whole-box move (code 4) gets no size fix, so a box pushed against a
                        // limit narrows as its leading edge stops and its trailing edge keeps
                        // going, down to 48 units; moving back restores the width, since each
                        // event starts from the press-time edges.
                        if (dClickedCorner == 0)
                        {
                            if ((tempRight - tempLeft) < 48) textBoxLeft.Text = (tempRight - 48).ToString();
                            if ((tempBottom - tempTop) < 48) textBoxTop.Text = (tempBottom - 48).ToString();
                        }
                        else if (dClickedCorner == 1)
                        {
                            if ((tempRight - tempLeft) < 48) textBoxLeft.Text = (tempRight - 48).ToString();
                            if ((tempBottom - tempTop) < 48) textBoxBottom.Text = (tempTop + 48).ToString();
                        }
                        else if (dClickedCorner == 2)
                        {
                            if ((tempRight - tempLeft) < 48) textBoxRight.Text = (tempLeft + 48).ToString();
                            if ((tempBottom - tempTop) < 48) textBoxBottom.Text = (tempTop + 48).ToString();
                        }
                        else if (dClickedCorner == 3)
                        {
                            if ((tempBottom - tempTop) < 48) textBoxTop.Text = (tempBottom - 48).ToString();
                            if ((tempRight - tempLeft) < 48) textBoxRight.Text = (tempLeft + 48).ToString();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // A parse failure in the clamps leaves the text as written above; the repaint
                    // draws the text as it now stands, and nothing is sent before mouse-up.
                    pictureBox.Refresh();
                }
                // mouse is down, trying to move camera FoV
                else if (cMouseDown)
                {
                    // corner == 0 -> user is moving camera FoV's left top corner
                    if (cClickedCorner == 0)
                    {
                        // Pixels go back to units with the ROI Max values, the inverse of the
                        // mapping that paints and hit-tests the camera FoV.
                        textBoxCamLeft.Text = (((e.X - 20) * roiLeftParameter.Max) / (pictureBox.Width - 40)).ToString();
                        textBoxCamTop.Text = (((e.Y - 20) * roiTopParameter.Max) / (pictureBox.Height - 40)).ToString();
                    }
                    // corner == 1 -> user is moving camera FoV's left bottom corner
                    else if (cClickedCorner == 1)
                    {
                        textBoxCamLeft.Text = (((e.X - 20) * roiLeftParameter.Max) / (pictureBox.Width - 40)).ToString();
                        textBoxCamBottom.Text = (((e.Y - 20) * roiTopParameter.Max) / (pictureBox.Height - 40)).ToString();
                    }
                    // corner == 2 -> user is moving camera FoV's right bottom corner
                    else if (cClickedCorner == 2)
                    {
                        textBoxCamRight.Text = (((e.X - 20) * roiLeftParameter.Max) / (pictureBox.Width - 40)).ToString();
                        textBoxCamBottom.Text = (((e.Y - 20) * roiTopParameter.Max) / (pictureBox.Height - 40)).ToString();
                    }
                    // corner == 3 -> user is moving camera FoV's right top corner
                    else if (cClickedCorner == 3)
                    {
                        textBoxCamRight.Text = (((e.X - 20) * roiLeftParameter.Max) / (pictureBox.Width - 40)).ToString();
                        textBoxCamTop.Text = (((e.Y - 20) * roiTopParameter.Max) / (pictureBox.Height - 40)).ToString();
                    }
                    // corner == 4 -> user is moving camera FoV itself
                    else if (cClickedCorner == 4)
                    {
                        // The whole camera box moves from its press-time pixel edges, as the ROI
                        // does.
                        textBoxCamLeft.Text = (((cMouseDownLeft + (e.X - cMouseDownX) - 20) * roiLeftParameter.Max) / (pictureBox.Width - 40)).ToString();
                        textBoxCamTop.Text = (((cMouseDownTop + (e.Y - cMouseDownY) - 20) * roiTopParameter.Max) / (pictureBox.Height - 40)).ToString();
                        textBoxCamRight.Text = (((cMouseDownRight + (e.X - cMouseDownX) - 20) * roiLeftParameter.Max) / (pictureBox.Width - 40)).ToString();
                        textBoxCamBottom.Text = (((cMouseDownBottom + (e.Y - cMouseDownY) - 20) * roiTopParameter.Max) / (pictureBox.Height - 40)).ToString();
                    }
                    //double checking for invalid camera FoV values
                    try
                    {
                        // Camera clamps use the camera FoV parameters' own Min and Max, with the
                        // same 48-unit margins as the ROI.
                        if ((int.Parse(textBoxCamLeft.Text) < camFoVLeftParameter.Min)) textBoxCamLeft.Text = camFoVLeftParameter.Min.ToString();
                        if ((int.Parse(textBoxCamTop.Text) < camFoVTopParameter.Min)) textBoxCamTop.Text = camFoVTopParameter.Min.ToString();
                        if (int.Parse(textBoxCamRight.Text) < camFoVRightParameter.Min + 48) textBoxCamRight.Text = (camFoVRightParameter.Min + 48).ToString();
                        if (int.Parse(textBoxCamBottom.Text) < camFoVBottomParameter.Min + 48) textBoxCamBottom.Text = (camFoVBottomParameter.Min + 48).ToString();
                        if (int.Parse(textBoxCamLeft.Text) > camFoVLeftParameter.Max - 48) textBoxCamLeft.Text = (camFoVLeftParameter.Max - 48).ToString();
                        if (int.Parse(textBoxCamTop.Text) > camFoVTopParameter.Max - 48) textBoxCamTop.Text = (camFoVTopParameter.Max - 48).ToString();
                        if (int.Parse(textBoxCamRight.Text) > camFoVRightParameter.Max) textBoxCamRight.Text = camFoVRightParameter.Max.ToString();
                        if (int.Parse(textBoxCamBottom.Text) > camFoVBottomParameter.Max) textBoxCamBottom.Text = camFoVBottomParameter.Max.ToString();

                        tempLeft = int.Parse(textBoxCamLeft.Text);
                        tempRight = int.Parse(textBoxCamRight.Text);
                        tempBottom = int.Parse(textBoxCamBottom.Text);
                        tempTop = int.Parse(textBoxCamTop.Text);
                        // Same minimum-size rule as for the ROI, moving only the dragged camera
                        // edge.
                        if (cClickedCorner == 0)
                        {
                            if ((tempRight - tempLeft) < 48) textBoxCamLeft.Text = (tempRight - 48).ToString();
                            if ((tempBottom - tempTop) < 48) textBoxCamTop.Text = (tempBottom - 48).ToString();
                        }
                        else if (cClickedCorner == 1)
                        {
                            if ((tempRight - tempLeft) < 48) textBoxCamLeft.Text = (tempRight - 48).ToString();
                            if ((tempBottom - tempTop) < 48) textBoxCamBottom.Text = (tempTop + 48).ToString();
                        }
                        else if (cClickedCorner == 2)
                        {
                            if ((tempRight - tempLeft) < 48) textBoxCamRight.Text = (tempLeft + 48).ToString();
                            if ((tempBottom - tempTop) < 48) textBoxCamBottom.Text = (tempTop + 48).ToString();
                        }
                        else if (cClickedCorner == 3)
                        {
                            if ((tempRight - tempLeft) < 48) textBoxCamRight.Text = (tempLeft + 48).ToString();
                            if ((tempBottom - tempTop) < 48) textBoxCamTop.Text = (tempBottom - 48).ToString();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // Repaints the camera outline only; the preview image moves to the new
                    // rectangle with the next snapshot.
                    pictureBox.Refresh();
                }
            }
        }
        private void pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // when mouse butoon is up, send new ROI or camFoV values
            cMouseDown = dMouseDown = false;
            // Every mouse-up sends, including after a click that hit no box, and
            // EnsureTransmitParams writes all parseable text boxes as one batch.
            EnsureTransmitParams();
        }

        private void buttonFullImage_Click(object sender, EventArgs e)
        {
            // Full image sets both rectangles to their parameter limits and sends them at once,
            // without waiting for a mouse-up. A parameter the setup lacks is skipped, as its
            // textbox is hidden.
            if (roiLeftParameter != null) textBoxLeft.Text = roiLeftParameter.Min.ToString();
            if (roiTopParameter != null) textBoxTop.Text = roiTopParameter.Min.ToString();
            if (roiRightParameter != null) textBoxRight.Text = roiRightParameter.Max.ToString();
            if (roiBottomParameter != null) textBoxBottom.Text = roiBottomParameter.Max.ToString();

            if (camFoVLeftParameter != null) textBoxCamLeft.Text = camFoVLeftParameter.Min.ToString();
            if (camFoVTopParameter != null) textBoxCamTop.Text = camFoVTopParameter.Min.ToString();
            if (camFoVRightParameter != null) textBoxCamRight.Text = camFoVRightParameter.Max.ToString();
            if (camFoVBottomParameter != null) textBoxCamBottom.Text = camFoVBottomParameter.Max.ToString();
            // The text boxes change first and EnsureTransmitParams then parses them back into the
            // parameters and sends them; the camera enable flag is left as it is.
            EnsureTransmitParams();
        }
    }
}
