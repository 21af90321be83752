/*
 * Provides a Windows Forms control that edits a rectangular region of interest held in four
 * integer setup parameters, through four text boxes and by dragging a rectangle drawn over the
 * latest snapshot image. Init looks the parameters up by path, fills the text boxes and subscribes
 * to parameter, snapshot and visibility-expression changes; UnInit removes those subscriptions
 * while the same manager is still stored. The text boxes are the working copy: painting, hit
 * testing and dragging all read and write their text. Values reach the parameters only when a box
 * is committed or the mouse is released, and EnsureTransmitParams sends them as one batch. Picture
 * box pixels and parameter units are linked by a 20-pixel margin on every side of the picture box.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;

using Cognex.GalnoRia.DataMan.DataObjects;

using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.UserConfigurationClasses;
using Cognex.GalnoRia.DataMan.UI.Resources;

using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public class ROIContainer : UserControl
    {
        /// <summary>
        /// Set by Init and used for expression evaluation, snapshots, subscription cleanup and
        /// transmission; it is null until Init runs, so EnsureTransmitParams returns early before
        /// then.
        /// </summary>
        private ManagerBase mManager;
        /// <summary>
        /// Each ROI parameter is null when its path is absent from the setup passed to Init; its
        /// Min and Max bound the values the drag code writes into the text boxes.
        /// </summary>
        private IntegerParameter roiLeftParameter;
        private IntegerParameter roiTopParameter;
        private IntegerParameter roiRightParameter;
        private IntegerParameter roiBottomParameter;
        /// <summary>
        /// Read from the manager's main setup rather than from the setup passed to Init; while its
        /// value is true, incoming snapshots are not shown.
        /// </summary>
        private BooleanParameter codeQualityModeParameter;

        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Label labelLeft;
        private System.Windows.Forms.Label labelRight;
        private System.Windows.Forms.Label labelTop;
        private System.Windows.Forms.Label labelBottom;
        private System.Windows.Forms.TextBox textBoxLeft;
        private System.Windows.Forms.TextBox textBoxRight;
        private System.Windows.Forms.TextBox textBoxTop;
        private System.Windows.Forms.TextBox textBoxBottom;
        /// <summary>
        /// Shown stretched, so the padded snapshot bitmap built in mManager_SnapshotArrived is
        /// scaled to the box's fixed size, and the overlay is drawn in the box's own pixel
        /// coordinates.
        /// </summary>
        private PictureBox pictureBox;
        private Button buttonFullImage;
  
        /// <summary>
        ///		Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        //retaining values before mouse down
        private bool mMouseDown;
        /// <summary>
        /// Mouse position in picture box pixels when the button went down; edge drags move the
        /// rectangle by the offset from this point.
        /// </summary>
        private int mMouseDownX;
        private int mMouseDownY;
        /// <summary>
        /// Rectangle sides in picture box pixels, scaled from the text boxes at the press, so a
        /// whole-rectangle drag is always computed from these fixed starting values.
        /// </summary>
        private int mMouseDownTop;
        private int mMouseDownLeft;
        private int mMouseDownRight;
        private int mMouseDownBottom;
        private int mClickedCorner = 5; //0,1,2,3 - corners, 4 - edges, 5 - anywhere else
        
        /// <summary>
        /// Keys into the setup's ContentDataObjects; Init treats a null lookup result as a missing
        /// parameter.
        /// </summary>
        private string roiLeftPathId = "/ROI/Left";
        private string roiTopPathId = "/ROI/Top";
        private string roiRightPathId = "/ROI/Right";
        private string roiBottomPathId = "/ROI/Bottom";
        private string codeQualityModePathId = "/Code Quality Settings/Enabled";

        /// <summary>
        /// Only builds the child controls; no parameter is bound until Init is called.
        /// </summary>
        public ROIContainer()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the placeholder texts of the four labels and the button with strings from
        /// UIResources; the text boxes are left untouched.
        /// </summary>
        public void SetLanguage()
        {
            labelBottom.Text = UIResources.GetString("lblBottom");
            labelLeft.Text = UIResources.GetString("lblLeft");
            labelRight.Text = UIResources.GetString("lblRight");
            labelTop.Text = UIResources.GetString("lblTop");
            buttonFullImage.Text = UIResources.GetString("btnFullImage");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.panelBack = new System.Windows.Forms.Panel();
            this.buttonFullImage = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.textBoxBottom = new System.Windows.Forms.TextBox();
            this.textBoxTop = new System.Windows.Forms.TextBox();
            this.textBoxRight = new System.Windows.Forms.TextBox();
            this.textBoxLeft = new System.Windows.Forms.TextBox();
            this.labelBottom = new System.Windows.Forms.Label();
            this.labelTop = new System.Windows.Forms.Label();
            this.labelRight = new System.Windows.Forms.Label();
            this.labelLeft = new System.Windows.Forms.Label();
            this.panelBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.buttonFullImage);
            this.panelBack.Controls.Add(this.pictureBox);
            this.panelBack.Controls.Add(this.textBoxBottom);
            this.panelBack.Controls.Add(this.textBoxTop);
            this.panelBack.Controls.Add(this.textBoxRight);
            this.panelBack.Controls.Add(this.textBoxLeft);
            this.panelBack.Controls.Add(this.labelBottom);
            this.panelBack.Controls.Add(this.labelTop);
            this.panelBack.Controls.Add(this.labelRight);
            this.panelBack.Controls.Add(this.labelLeft);
            this.panelBack.Location = new System.Drawing.Point(8, 8);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(448, 360);
            this.panelBack.TabIndex = 0;
            // 
            // buttonFullImage
            // 
            this.buttonFullImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonFullImage.Location = new System.Drawing.Point(76, 328);
            this.buttonFullImage.Name = "buttonFullImage";
            this.buttonFullImage.Size = new System.Drawing.Size(296, 23);
            this.buttonFullImage.TabIndex = 10;
            this.buttonFullImage.Text = "button1";
            this.buttonFullImage.Click += new System.EventHandler(this.buttonFullImage_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(76, 8);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(296, 224);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 9;
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
            this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            // 
            // textBoxBottom
            // 
            this.textBoxBottom.Location = new System.Drawing.Point(300, 288);
            this.textBoxBottom.Name = "textBoxBottom";
            this.textBoxBottom.Size = new System.Drawing.Size(64, 22);
            this.textBoxBottom.TabIndex = 8;
            this.textBoxBottom.Leave += new System.EventHandler(this.textBoxBottom_Leave);
            this.textBoxBottom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxBottom_KeyDown);
            // 
            // textBoxTop
            // 
            this.textBoxTop.Location = new System.Drawing.Point(148, 288);
            this.textBoxTop.Name = "textBoxTop";
            this.textBoxTop.Size = new System.Drawing.Size(64, 22);
            this.textBoxTop.TabIndex = 7;
            this.textBoxTop.Leave += new System.EventHandler(this.textBoxTop_Leave);
            this.textBoxTop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTop_KeyDown);
            // 
            // textBoxRight
            // 
            this.textBoxRight.Location = new System.Drawing.Point(300, 248);
            this.textBoxRight.Name = "textBoxRight";
            this.textBoxRight.Size = new System.Drawing.Size(64, 22);
            this.textBoxRight.TabIndex = 6;
            this.textBoxRight.Leave += new System.EventHandler(this.textBoxRight_Leave);
            this.textBoxRight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxRight_KeyDown);
            // 
            // textBoxLeft
            // 
            this.textBoxLeft.Location = new System.Drawing.Point(148, 248);
            this.textBoxLeft.Name = "textBoxLeft";
            this.textBoxLeft.Size = new System.Drawing.Size(64, 22);
            this.textBoxLeft.TabIndex = 5;
            this.textBoxLeft.Leave += new System.EventHandler(this.textBoxLeft_Leave);
            this.textBoxLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxLeft_KeyDown);
            // 
            // labelBottom
            // 
            this.labelBottom.Location = new System.Drawing.Point(236, 288);
            this.labelBottom.Name = "labelBottom";
            this.labelBottom.Size = new System.Drawing.Size(64, 22);
            this.labelBottom.TabIndex = 3;
            this.labelBottom.Text = "Bottom:";
            // 
            // labelTop
            // 
            this.labelTop.Location = new System.Drawing.Point(84, 288);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new System.Drawing.Size(56, 22);
            this.labelTop.TabIndex = 2;
            this.labelTop.Text = "Top:";
            // 
            // labelRight
            // 
            this.labelRight.Location = new System.Drawing.Point(236, 248);
            this.labelRight.Name = "labelRight";
            this.labelRight.Size = new System.Drawing.Size(64, 22);
            this.labelRight.TabIndex = 1;
            this.labelRight.Text = "Right:";
            // 
            // labelLeft
            // 
            this.labelLeft.Location = new System.Drawing.Point(84, 248);
            this.labelLeft.Name = "labelLeft";
            this.labelLeft.Size = new System.Drawing.Size(64, 22);
            this.labelLeft.TabIndex = 0;
            this.labelLeft.Text = "Left:";
            // 
            // ROIContainer
            // 
            this.Controls.Add(this.panelBack);
            this.Name = "ROIContainer";
            this.Size = new System.Drawing.Size(464, 376);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ROIContainer_Layout);
            this.panelBack.ResumeLayout(false);
            this.panelBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Returns the five parameters in a fixed order: bottom, right, top, left, then the code
        /// quality flag. Entries may be null, so callers must check each one, as both subscription
        /// methods do.
        /// </summary>
        public ArrayList GetParameters()
        {
            ArrayList parameterList = new ArrayList();

            parameterList.Add(this.roiBottomParameter);            
            parameterList.Add(this.roiRightParameter);            
            parameterList.Add(this.roiTopParameter);            
            parameterList.Add(this.roiLeftParameter);
            parameterList.Add(this.codeQualityModeParameter);
            return parameterList;
        }

        /// <summary>
        /// Must run before the control is used. It stores the manager and binds each ROI parameter;
        /// for a missing one it hides the text box and label and logs an error instead of failing.
        /// Found parameters get their current value in the text box and a ValueChanged subscription
        /// that UnInit later removes.
        /// </summary>
        public void Init(SetupTree setup, ManagerBase manager)
        {
            mManager = manager;

            roiLeftParameter = (IntegerParameter)(setup.ContentDataObjects[roiLeftPathId]);
            if (roiLeftParameter == null)
            {
                textBoxLeft.Visible = false;
                labelLeft.Visible = false;
                Debug.print(this, Debug.ErrorLevel.Error, "Setup missing Left parameter");
            }
            else
            {
                textBoxLeft.Visible = true;
                labelLeft.Visible = true;
                textBoxLeft.Text = roiLeftParameter.ValueString;
                roiLeftParameter.ValueChanged += new ParameterValueChangedHandler(roiLeftParameter_ValueChanged);
            }
            roiRightParameter  = (IntegerParameter)(setup.ContentDataObjects[roiRightPathId]);
            if (roiRightParameter == null)
            {
                textBoxRight.Visible = false;
                labelRight.Visible = false;
                Debug.print(this, Debug.ErrorLevel.Error, "Setup missing roi Right Parameter");
            }
            else
            {
                textBoxRight.Visible = true;
                labelRight.Visible = true;
                textBoxRight.Text = roiRightParameter.ValueString;
                roiRightParameter.ValueChanged += new ParameterValueChangedHandler(roiRightParameter_ValueChanged);
            }
            roiTopParameter = (IntegerParameter)(setup.ContentDataObjects[roiTopPathId]);
            if (roiTopParameter == null)
            {
                textBoxTop.Visible = false;
                labelTop.Visible = false;
                Debug.print(this, Debug.ErrorLevel.Error, "Setup missing top roi Parameter");
            }
            else
            {
                textBoxTop.Visible = true;
                labelTop.Visible = true;
                textBoxTop.Text = roiTopParameter.ValueString;
                roiTopParameter.ValueChanged += new ParameterValueChangedHandler(roiTopParameter_ValueChanged);
            }
            roiBottomParameter = (IntegerParameter)(setup.ContentDataObjects[roiBottomPathId]);
            if (roiBottomParameter == null)
            {
                textBoxBottom.Visible = false;
                labelBottom.Visible = false;
                Debug.print(this, Debug.ErrorLevel.Error, "Setup missing bottom ROI parameter");
            }
            else
            {
                textBoxBottom.Visible = true;
                labelBottom.Visible = true;
                textBoxBottom.Text = roiBottomParameter.ValueString;
                roiBottomParameter.ValueChanged += new ParameterValueChangedHandler(roiBottomParameter_ValueChanged);
            }

            // No null check follows this lookup; a null result simply means snapshots are always
            // shown.
            codeQualityModeParameter = (BooleanParameter)(mManager.SetupContainer.MainSetup.ContentDataObjects[codeQualityModePathId]);
            // Each snapshot the manager raises replaces the background image.
            mManager.SnapshotArrived += new SnapShotHandler(mManager_SnapshotArrived);
            // Runs last, so the visibility it computes from Show expressions overrides the plain
            // visible flags set above.
            SubscribeDependentParams();
        }

        /// <summary>
        /// For each non-null parameter, collects the parameters its Show and State expressions
        /// depend on and listens to their changes, so the boxes' visibility and enabled state
        /// follow those other settings.
        /// </summary>
        private void SubscribeDependentParams()
        {
            ArrayList parameterList = GetParameters();
            foreach (ContentParameter param in parameterList)
            {
                if (param != null)
                {
                    ContentParameterCollection paramsToSubscribe = new ContentParameterCollection();
                    // Both calls fill the same collection, so one loop subscribes to the
                    // dependencies of both expressions.
                    mManager.ExpressionDependsOn(param.Show, param, paramsToSubscribe);
                    mManager.ExpressionDependsOn(param.State, param, paramsToSubscribe);
                    foreach (ContentParameter paramToSubscribe in paramsToSubscribe.ToArray())
                    {
                        if (paramToSubscribe != null)
                            paramToSubscribe.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                    }
                }
            }
            // The handler ignores its sender and arguments, so it can be called directly here.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));//updating forces EvaluateExpression to be run
        }

        /// <summary>
        /// Reverses Init's subscriptions. Removal uses new delegates, which compare equal to the
        /// added ones because they wrap the same method on the same instance. The setup and manager
        /// arguments are not read; the stored manager is used.
        /// </summary>
        public void UnInit(SetupTree setup, ManagerBase manager)
        {
            if (roiLeftParameter != null)
                roiLeftParameter.ValueChanged -= new ParameterValueChangedHandler(roiLeftParameter_ValueChanged);
            if (roiRightParameter != null)
                roiRightParameter.ValueChanged -= new ParameterValueChangedHandler(roiRightParameter_ValueChanged);
            if (roiTopParameter != null)
                roiTopParameter.ValueChanged -= new ParameterValueChangedHandler(roiTopParameter_ValueChanged);
            if (roiBottomParameter != null)
                roiBottomParameter.ValueChanged -= new ParameterValueChangedHandler(roiBottomParameter_ValueChanged);
            if (mManager != null)
                mManager.SnapshotArrived -= new SnapShotHandler(mManager_SnapshotArrived);
            // Needs mManager still set, since the dependency sets are recomputed through it rather
            // than stored.
            UnSubscribeDependentParams();
        }

        /// <summary>
        /// Rebuilds the same dependency sets as SubscribeDependentParams and detaches the handler;
        /// it only matches the earlier subscriptions if the expressions still depend on the same
        /// parameters.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            ArrayList parameterList = GetParameters();
            foreach (ContentParameter param in parameterList)
            {
                if (param != null)
                {
                    ContentParameterCollection paramsToSubscribe = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(param.Show, param, paramsToSubscribe);
                    mManager.ExpressionDependsOn(param.State, param, paramsToSubscribe);
                    foreach (ContentParameter paramToSubscribe in paramsToSubscribe.ToArray())
                    {
                        if (paramToSubscribe != null)
                            paramToSubscribe.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the text box in step with a change to the parameter from any source and redraws
        /// the overlay, which is painted from the text boxes.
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
        /// Commits one text box to its parameter. A null parameter is ignored; when parsing or
        /// assignment throws, the box is reset to the parameter's current text so it does not keep
        /// a rejected value. The overlay is redrawn either way. This path assigns the value
        /// directly, without the batching that EnsureTransmitParams does.
        /// </summary>
        private void UpdateIntParameter( TextBox intTextBox, IntegerParameter parameter )
        {
            if ( null == parameter ) return;

            try
            {
                parameter.Value = Int32.Parse( intTextBox.Text );
            }
                // We should handle distinct exceptions differently.  Since 2 cases causes exceptions: i.e., 
                // empty textbox and invalid parameter, we always catch all exceptions for now.
            catch ( Exception )
            {
                intTextBox.Text = parameter.ValueString;
            }
            pictureBox.Refresh();
        }

        /// <summary>
        /// Return commits the value at once and is marked handled; other keys are left alone.
        /// </summary>
        private void textBoxLeft_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                UpdateIntParameter( textBoxLeft, roiLeftParameter );
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the box also commits, so a typed value is applied when focus moves elsewhere
        /// without pressing Return.
        /// </summary>
        private void textBoxLeft_Leave(object sender, System.EventArgs e)
        {
            UpdateIntParameter(textBoxLeft, roiLeftParameter);
		}

        /// <summary>
        /// Same commit on Return as the Left box.
        /// </summary>
        private void textBoxRight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                UpdateIntParameter(textBoxRight, roiRightParameter);
                e.Handled = true;
            }
        }

        private void textBoxRight_Leave(object sender, System.EventArgs e)
        {
            UpdateIntParameter(textBoxRight, roiRightParameter);
		}

        /// <summary>
        /// Same commit on Return as the Left box.
        /// </summary>
        private void textBoxTop_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                UpdateIntParameter(textBoxTop, roiTopParameter);
                e.Handled = true;
            }
        }

        private void textBoxTop_Leave(object sender, System.EventArgs e)
        {
            UpdateIntParameter(textBoxTop, roiTopParameter);
		}

        /// <summary>
        /// Same commit on Return as the Left box.
        /// </summary>
        private void textBoxBottom_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                UpdateIntParameter(textBoxBottom, roiBottomParameter);
                e.Handled = true;
            }
        }

        private void textBoxBottom_Leave(object sender, System.EventArgs e)
        {
            UpdateIntParameter(textBoxBottom, roiBottomParameter);
		}

        #region Cut/Copy/Paste

        /// <summary>
        /// Cut, Copy and Paste act only on whichever ROI text box has focus and do nothing while
        /// the control is hidden; Cut and Copy also require a non-empty selection.
        /// </summary>
        public void Cut()
		{
            if (false == Visible) return;

            if (textBoxBottom.SelectionLength > 0 && textBoxBottom.Focused)
				textBoxBottom.Cut();
			if (textBoxLeft.SelectionLength > 0 && textBoxLeft.Focused)
				textBoxLeft.Cut();
			if (textBoxRight.SelectionLength > 0 && textBoxRight.Focused)
				textBoxRight.Cut();
			if (textBoxTop.SelectionLength > 0 && textBoxTop.Focused)
				textBoxTop.Cut();
		}
		
		public void Copy()
		{
            if (false == Visible) return;

            if (textBoxBottom.SelectionLength > 0 && textBoxBottom.Focused)
				textBoxBottom.Copy();
			if (textBoxLeft.SelectionLength > 0 && textBoxLeft.Focused)
				textBoxLeft.Copy();
			if (textBoxRight.SelectionLength > 0 && textBoxRight.Focused)
				textBoxRight.Copy();
			if (textBoxTop.SelectionLength > 0 && textBoxTop.Focused)
				textBoxTop.Copy();
		}
		
		public void Paste()
		{
            if (false == Visible) return;

            // Pasting is skipped unless the clipboard holds text; the pasted value is not
            // committed until Return or leaving the box.
            if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
			{
				if (textBoxBottom.Focused)
					textBoxBottom.Paste();
				if (textBoxLeft.Focused)
					textBoxLeft.Paste();
				if (textBoxRight.Focused)
					textBoxRight.Paste();
				if (textBoxTop.Focused)
					textBoxTop.Paste();
			}
		}

        #endregion

        /// <summary>
        /// Keeps the panel at the origin and sizes the control to the panel, so the control's size
        /// follows the panel's 448 by 360 rather than the 464 by 376 set on the control.
        /// </summary>
        private void ROIContainer_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            panelBack.Location = new Point(0, 0);
            this.Size = panelBack.Size;
        }
        
        /// <summary>
        /// Commits all four text boxes as one batch. Automatic transmission is turned off, each
        /// present parameter takes its parsed text value, and only those that parse and assign go
        /// into the list handed to the manager's update worker. A box whose value fails is reset to
        /// the parameter's text and left out of the list.
        /// </summary>
        public void EnsureTransmitParams()
        {
            if (mManager == null) 
                return;
            ContentParameterCollection changedParameters = new ContentParameterCollection();
            // Stays off until worker_Completed or worker_Failed turns it back on.
            mManager.AutoTransmitParameterChanges = false;
            if (roiLeftParameter != null)
            {
                try
                {
                    roiLeftParameter.Value = Int32.Parse(textBoxLeft.Text);
                    changedParameters.Add(roiLeftParameter);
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
                    roiRightParameter.Value = Int32.Parse(textBoxRight.Text);
                    changedParameters.Add(roiRightParameter);
                }
                catch (Exception)
                {
                    textBoxRight.Text =roiRightParameter.ValueString;
                }
            }
            if (roiBottomParameter != null)
            {
                try
                {
                    roiBottomParameter.Value = Int32.Parse(textBoxBottom.Text);
                    changedParameters.Add(roiBottomParameter);
                }
                catch (Exception)
                {
                    textBoxBottom.Text =roiBottomParameter.ValueString;
                }
            }
            if (roiTopParameter != null)
            {
                try
                {
                    roiTopParameter.Value = Int32.Parse(textBoxTop.Text);
                    changedParameters.Add(roiTopParameter);
                }
                catch (Exception)
                {
                    textBoxTop.Text =roiTopParameter.ValueString;
                }
            }
            // Each call creates its own worker; handlers are attached before StartWorker so that
            // an early completion still reaches them.
            ManagerBase.ParameterValueUpdateWorkerM worker = mManager.GetParameterValueUpdateWorkerM(changedParameters);
            worker.Completed += new EventHandler(worker_Completed);
            worker.Failed += new TaskMessageHandler(worker_Failed);
            worker.StartWorker();
            // Redraws from the text boxes, which now hold either the committed value or the
            // restored one.
            pictureBox.Refresh();
        }

        private void worker_Completed(object sender, EventArgs e)
        {
            mManager.AutoTransmitParameterChanges = true;
        }

        /// <summary>
        /// Failure is logged and automatic transmission is restored, as on success; the text boxes
        /// keep the values that were sent.
        /// </summary>
        private void worker_Failed(object sender, TaskMessageArgs e)
        {
            Debug.print(this, Debug.ErrorLevel.Exception, e.Message);
            mManager.AutoTransmitParameterChanges = true;
        }

        /// <summary>
        /// Sets each ROI box and its label together: visibility from the parameter's Show
        /// expression and enabled state from its State expression, both evaluated through the
        /// manager. A missing parameter's controls stay as Init left them, hidden.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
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
        }

        //update snapshot
        void mManager_SnapshotArrived(object sender, SnapShotEventArgs e)
        {
            // Any exception here, such as from the size arithmetic, is logged instead of being
            // passed back to the manager's event.
            try
            {
                // While the code quality flag is set, the current image stays as it is.
                if ((codeQualityModeParameter != null) && (codeQualityModeParameter.Value == true)) return;
                if (e == null || e.Snapshot == null || e.Snapshot.SnapshotImage == null)
                    return;
                Image old = e.Snapshot.SnapshotImage;
                // Pads the snapshot so that, once stretched into the picture box, it fills the
                // area inside the 20-pixel margin that the overlay uses. With a 640-pixel-wide
                // snapshot and the 296-pixel box (256 inside the margin), the bitmap is 640 +
                // 40*640/256 = 740 wide and the image starts at 20*640/256 = 50. Stretching by
                // 296/740 then places it at 20 with width 256.
                Image image = new Bitmap(old.Width + 40 * old.Width / (pictureBox.Width - 40), old.Height + 40 * old.Height / (pictureBox.Height - 40));
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);
                g.DrawImage(e.Snapshot.SnapshotImage, 20 * old.Width / (pictureBox.Width - 40), 20 * old.Height / (pictureBox.Height - 40), e.Snapshot.SnapshotImage.Width, e.Snapshot.SnapshotImage.Height);
                g.Dispose();
                // The old image is disposed only after the new one is assigned, so the picture box
                // never holds a disposed image.
                Image previous = pictureBox.Image;
                pictureBox.Image = image;
                if (previous != null)
                    previous.Dispose();
            }
            catch (Exception ex) { Debug.print(this, Debug.ErrorLevel.Exception, ex); }
        }
        /// <summary>
        /// Draws the ROI outline and four 6-pixel corner handles from the text boxes rather than
        /// the parameters, so uncommitted drag values show too. Values map to pixels as value *
        /// (size - 40) / Max + 20; horizontal values use the Left parameter's Max and vertical ones
        /// the Top parameter's. With Max 1024 and the 296-pixel width, 512 maps to 512*256/1024 +
        /// 20 = 148. Any exception while parsing or scaling ends painting, leaving only the image.
        /// </summary>
        private void pictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush brush = new SolidBrush(Color.DarkSeaGreen);
            Pen pen = new Pen(brush, 1);
            int leftScaled ;
            int topScaled ;
            int rightScaled;
            int bottomScaled ;
            try
            {
                leftScaled = int.Parse(textBoxLeft.Text);
                topScaled = int.Parse(textBoxTop.Text);
                rightScaled = int.Parse(textBoxRight.Text);
                bottomScaled = int.Parse(textBoxBottom.Text);
                leftScaled = leftScaled * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                topScaled = topScaled * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
                rightScaled = rightScaled * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                bottomScaled = bottomScaled * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
            }
            catch (Exception)
            {return;}
            // Five points with the first repeated close the outline in a single DrawLines call.
            Point[] points = new Point[5];
            points[0] = new Point(leftScaled, topScaled);
            points[1] = new Point(leftScaled, bottomScaled);
            points[2] = new Point(rightScaled, bottomScaled);
            points[3] = new Point(rightScaled, topScaled);
            points[4] = points[0];
            g.DrawLines(pen, points);
            g.FillRectangle(brush, leftScaled - 3, topScaled - 3, 6, 6);
            g.FillRectangle(brush, leftScaled - 3, bottomScaled - 3, 6, 6);
            g.FillRectangle(brush, rightScaled - 3, bottomScaled - 3, 6, 6);
            g.FillRectangle(brush, rightScaled - 3, topScaled - 3, 6, 6);
        }
        #region mouse
        /// <summary>
        /// Records the press and classifies it by testing, in order, the four corners (top-left 0,
        /// bottom-left 1, bottom-right 2, top-right 3), then the left, bottom, right and top edges
        /// (all 4), and otherwise 5. The strict comparisons give a zone of up to 2 pixels either
        /// side of a corner or edge; corners are tested first, so they win where they overlap
        /// edges.
        /// </summary>
        private void pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Set before parsing, so the button counts as down even if the texts fail to parse
            // below.
            mMouseDown = true;
            mMouseDownX = e.X;
            mMouseDownY = e.Y;
            int leftScaled;
            int topScaled;
            int rightScaled;
            int bottomScaled;
            try
            {
                leftScaled = int.Parse(textBoxLeft.Text);
                topScaled = int.Parse(textBoxTop.Text);
                rightScaled = int.Parse(textBoxRight.Text);
                bottomScaled = int.Parse(textBoxBottom.Text);
                leftScaled = leftScaled * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                topScaled = topScaled * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
                rightScaled = rightScaled * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                bottomScaled = bottomScaled * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
            }
            catch (Exception)
            {
                return;
            }
            // Kept in pixels so a whole-rectangle drag in MouseMove can offset them by the mouse
            // movement.
            mMouseDownLeft = leftScaled ;
            mMouseDownTop = topScaled;
            mMouseDownRight = rightScaled;
            mMouseDownBottom = bottomScaled;
            if (leftScaled - 3 < e.X && e.X < leftScaled + 3 && topScaled - 3 < e.Y && e.Y < topScaled + 3)
            {
                mClickedCorner = 0;
                return;
            }
            if (leftScaled - 3 < e.X && e.X < leftScaled + 3 && bottomScaled - 3 < e.Y && e.Y < bottomScaled + 3)
            {
                mClickedCorner = 1;
                return;
            }
            if (rightScaled - 3 < e.X && e.X < rightScaled + 3 && bottomScaled - 3 < e.Y && e.Y < bottomScaled + 3)
            {
                mClickedCorner = 2;
                return;
            }
            if (rightScaled - 3 < e.X && e.X < rightScaled + 3 && topScaled - 3 < e.Y && e.Y < topScaled + 3)
            {
                mClickedCorner = 3;
                return;
            }
            // Edge zones run strictly between the corners, along the rectangle's sides.
            if (leftScaled - 3 < e.X && e.X < leftScaled + 3 && topScaled < e.Y && e.Y < bottomScaled)
            {
                mClickedCorner = 4;
                return;
            }
            if (bottomScaled - 3 < e.Y && e.Y < bottomScaled + 3 && leftScaled < e.X && e.X < rightScaled)
            {
                mClickedCorner = 4;
                return;
            }
            if (rightScaled - 3 < e.X && e.X < rightScaled + 3 && topScaled < e.Y && e.Y < bottomScaled)
            {
                mClickedCorner = 4;
                return;
            }
            if (topScaled - 3 < e.Y && e.Y < topScaled + 3 && leftScaled < e.X && e.X < rightScaled)
            {
                mClickedCorner = 4;
                return;
            }
            // A press away from the border, inside or outside the rectangle, selects no drag mode;
            // MouseMove then changes no value but still clamps and redraws.
            mClickedCorner = 5;            
        }

        /// <summary>
        /// Without the button down, it only sets the cursor, using the same zones as MouseDown:
        /// diagonal arrows on corners and a move cursor on edges. While dragging, it converts the
        /// mouse position back to parameter units with (pixel - 20) * Max / (size - 40), writes the
        /// texts, and then clamps them.
        /// </summary>
        private void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            //updating scaled corners
            int leftScaled;
            int topScaled;
            int rightScaled;
            int bottomScaled;
            try
            {
                leftScaled = int.Parse(textBoxLeft.Text);
                topScaled = int.Parse(textBoxTop.Text);
                rightScaled = int.Parse(textBoxRight.Text);
                bottomScaled = int.Parse(textBoxBottom.Text);
                leftScaled = leftScaled * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                topScaled = topScaled * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
                rightScaled = rightScaled * (pictureBox.Width - 40) / roiLeftParameter.Max + 20;
                bottomScaled = bottomScaled * (pictureBox.Height - 40) / roiTopParameter.Max + 20;
            }
            catch (Exception)
            {
                return;
            }
            if (!mMouseDown)
            {
                if (leftScaled - 3 < e.X && e.X < leftScaled + 3 && topScaled - 3 < e.Y && e.Y < topScaled + 3)
                {
                    pictureBox.Cursor = Cursors.SizeNWSE;
                    return;
                }
                if (leftScaled - 3 < e.X && e.X < leftScaled + 3 && bottomScaled - 3 < e.Y && e.Y < bottomScaled + 3)
                {
                    pictureBox.Cursor = Cursors.SizeNESW;
                    return;
                }
                if (rightScaled - 3 < e.X && e.X < rightScaled + 3 && bottomScaled - 3 < e.Y && e.Y < bottomScaled + 3)
                {
                    pictureBox.Cursor = Cursors.SizeNWSE;
                    return;
                }
                if (rightScaled - 3 < e.X && e.X < rightScaled + 3 && topScaled - 3 < e.Y && e.Y < topScaled + 3)
                {
                    pictureBox.Cursor = Cursors.SizeNESW;
                    return;
                }
                if (leftScaled - 3 < e.X && e.X < leftScaled + 3 && topScaled < e.Y && e.Y < bottomScaled)
                {
                    pictureBox.Cursor = Cursors.SizeAll;
                    return;
                }
                if (bottomScaled - 3 < e.Y && e.Y < bottomScaled + 3 && leftScaled < e.X && e.X < rightScaled)
                {
                    pictureBox.Cursor = Cursors.SizeAll;
                    return;
                }
                if (rightScaled - 3 < e.X && e.X < rightScaled + 3 && topScaled < e.Y && e.Y < bottomScaled)
                {
                    pictureBox.Cursor = Cursors.SizeAll;
                    return;
                }
                if (topScaled - 3 < e.Y && e.Y < topScaled + 3 && leftScaled < e.X && e.X < rightScaled)
                {
                    pictureBox.Cursor = Cursors.SizeAll;
                    return;
                }
                pictureBox.Cursor = Cursors.Default;
                return;
            }
            // A corner drag moves the two sides that meet there to the mouse position; with Max
            // 1024 and the 296-pixel box, X 148 gives (148 - 20) * 1024 / 256 = 512.
            if (mClickedCorner == 0)//corner
            {
                textBoxLeft.Text = ((e.X - 20) * roiLeftParameter.Max / (pictureBox.Width - 40)).ToString();
                textBoxTop.Text = ((e.Y - 20) * roiTopParameter.Max / (pictureBox.Height - 40)).ToString();
            }
            else if (mClickedCorner == 1)//corner
            {
                textBoxLeft.Text = ((e.X - 20) * roiLeftParameter.Max / (pictureBox.Width - 40)).ToString();
                textBoxBottom.Text = ((e.Y - 20) * roiTopParameter.Max / (pictureBox.Height - 40)).ToString();
            }
            else if (mClickedCorner == 2)//corner
            {
                textBoxRight.Text = ((e.X - 20) * roiLeftParameter.Max / (pictureBox.Width - 40)).ToString();
                textBoxBottom.Text = ((e.Y - 20) * roiTopParameter.Max / (pictureBox.Height - 40)).ToString();
            }
            else if (mClickedCorner == 3)//corner
            {
                textBoxRight.Text = ((e.X - 20) * roiLeftParameter.Max / (pictureBox.Width - 40)).ToString();
                textBoxTop.Text = ((e.Y - 20) * roiTopParameter.Max / (pictureBox.Height - 40)).ToString();
            }
            else if (mClickedCorner == 4)//whole rectangle
            {
                // An edge drag moves all four sides by the mouse offset since the press, keeping
                // the rectangle's size apart from rounding.
                textBoxLeft.Text = ((mMouseDownLeft + e.X - mMouseDownX - 20) * roiLeftParameter.Max / (pictureBox.Width - 40)).ToString();
                textBoxTop.Text = ((mMouseDownTop + e.Y - mMouseDownY - 20) * roiTopParameter.Max / (pictureBox.Height - 40)).ToString();
                textBoxRight.Text = ((mMouseDownRight + e.X - mMouseDownX - 20) * roiLeftParameter.Max / (pictureBox.Width - 40)).ToString();
                textBoxBottom.Text = ((mMouseDownBottom + e.Y - mMouseDownY - 20) * roiTopParameter.Max / (pictureBox.Height - 40)).ToString();
            }
            int left;
            int right ;
            int bottom;
            int top;
            // Clamping keeps each side within its parameter's Min and Max and at least 48 units
            // from the opposite limit: left and top stay at or below Max - 48, and right and
            // bottom at or above Min + 48. A parse failure ends clamping silently, and the overlay
            // is still refreshed.
            try
            {
                if (int.Parse(textBoxLeft.Text) < roiLeftParameter.Min)
                    textBoxLeft.Text = roiLeftParameter.Min.ToString();
                if (int.Parse(textBoxTop.Text) < roiTopParameter.Min)
                    textBoxTop.Text = roiTopParameter.Min.ToString();
                if (int.Parse(textBoxRight.Text) < roiRightParameter.Min + 48)
                    textBoxRight.Text = (roiRightParameter.Min + 48).ToString();
                if (int.Parse(textBoxBottom.Text) < roiBottomParameter.Min + 48)
                    textBoxBottom.Text = (roiBottomParameter.Min + 48).ToString();
                if (int.Parse(textBoxLeft.Text) > roiLeftParameter.Max - 48)
                    textBoxLeft.Text = (roiLeftParameter.Max - 48).ToString();
                if (int.Parse(textBoxTop.Text) > roiTopParameter.Max - 48)
                    textBoxTop.Text = (roiTopParameter.Max - 48).ToString();
                if (int.Parse(textBoxRight.Text) > roiRightParameter.Max)
                    textBoxRight.Text = roiRightParameter.Max.ToString();
                if (int.Parse(textBoxBottom.Text) > roiBottomParameter.Max)
                    textBoxBottom.Text = roiBottomParameter.Max.ToString();
                left = int.Parse(textBoxLeft.Text);
                right = int.Parse(textBoxRight.Text);
                bottom = int.Parse(textBoxBottom.Text);
                top = int.Parse(textBoxTop.Text);
                // For corner drags, the side being moved gives way when the rectangle is narrower
                // or shorter than 48. Dragging the top-left corner to 570 with the right side at
                // 600 puts left back at 552. Edge drags are not checked here, so only the outer
                // limits apply to them.
                if (mClickedCorner == 0)//corner
                {
                    if (right - left < 48)
                        textBoxLeft.Text = (right - 48).ToString();
                    if (bottom - top < 48)
                        textBoxTop.Text = (bottom - 48).ToString();
                }
                else if (mClickedCorner == 1)//corner
                {
                    if (right - left < 48)
                        textBoxLeft.Text = (right - 48).ToString();
                    if (bottom - top < 48)
                        textBoxBottom.Text = (top + 48).ToString();
                }
                else if (mClickedCorner == 2)//corner
                {
                    if (right - left < 48)
                        textBoxRight.Text = (left + 48).ToString();
                    if (bottom - top < 48)
                        textBoxBottom.Text = (top + 48).ToString();
                }
                else if (mClickedCorner == 3)//corner
                {
                    if (right - left < 48)
                        textBoxRight.Text = (left + 48).ToString();
                    if (bottom - top < 48)
                        textBoxTop.Text = (bottom - 48).ToString();
                }
            }
            catch (Exception)
            { }
            // Nothing is committed during the drag; MouseUp does that.
            pictureBox.Refresh();
        }

        /// <summary>
        /// Ends the drag and sends whatever the text boxes now hold, even after a plain click with
        /// no movement.
        /// </summary>
        private void pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            mMouseDown = false;
            EnsureTransmitParams();
        }
        #endregion

        /// <summary>
        /// Sets the region to each parameter's full range, Min for left and top and Max for right
        /// and bottom, then sends the change; missing parameters are skipped.
        /// </summary>
        private void buttonFullImage_Click(object sender, EventArgs e)
        {
            if (roiLeftParameter != null) textBoxLeft.Text = roiLeftParameter.Min.ToString();
            if (roiTopParameter != null) textBoxTop.Text = roiTopParameter.Min.ToString();
            if (roiRightParameter != null) textBoxRight.Text = roiRightParameter.Max.ToString();
            if (roiBottomParameter != null) textBoxBottom.Text = roiBottomParameter.Max.ToString();
            EnsureTransmitParams();
        }
    }
}
