/*
 * A WinForms user control that shows the analysis of one code read: an overall status picture, one
 * of four grade panels, optional print-growth and supplemental panels, and a validation panel.
 * Assigning a non-null Manager subscribes to its CodeReadArrived event, and the handler passes
 * each result to DoCurrentCode; assigning null unsubscribes. DoCurrentCode chooses which of
 * several overlapping picture boxes is seen by bringing one to the front, fills read-only text
 * boxes through CheckFail, and stacks the panels by setting each Top to the Bottom of the one
 * above. SetLanguage fills the fixed captions, Clear collapses every panel, and Copy copies from
 * the focused box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;



namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	// this pane contains all the controls for displaying the new layout of Read Analytics Pane

	public class RAResultsPane : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Source of read results, set through the Manager property. A null assignment does not
		/// clear it, so UnInitControlValues can detach from the same instance it attached to.
		/// </summary>
		private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;
		private System.Windows.Forms.Panel panelBack;
		private System.Windows.Forms.PictureBox pictureBoxUnavailable;
		private System.Windows.Forms.Panel panelOverallStatus;
		private System.Windows.Forms.PictureBox pictureBoxValid;
		private System.Windows.Forms.PictureBox pictureBoxInvalid;
		private System.Windows.Forms.PictureBox pictureBoxWarning;
		private System.Windows.Forms.Panel panelResults;
		private System.Windows.Forms.Panel panelValidation;
		private System.Windows.Forms.Label labelDataValidation;
		private System.Windows.Forms.PictureBox pictureBoxGreenOn;
		private System.Windows.Forms.PictureBox pictureBoxRedOff;
		private System.Windows.Forms.PictureBox pictureBoxRedOn;
		private System.Windows.Forms.PictureBox pictureBoxGreenOff;
		private System.Windows.Forms.Label labelConcatenatedUID;
		private System.Windows.Forms.TextBox textBoxConcatenatedUID;
		private System.Windows.Forms.Label labelFormatHeader;
		private System.Windows.Forms.Label labelDataElements;
		private System.Windows.Forms.TextBox textBoxFormatHeader;
		private ListBox listBoxDataElements;

		/// <summary>
		/// True only while the CodeReadArrived handler is attached. It guards the detach in
		/// UnInitControlValues, so a null assignment made before any manager never dereferences a
		/// null mManager.
		/// </summary>
		private bool mInitialised = false;
		private Panel panelValidationValid;
		private Panel panelValidationInvalid;
		private TextBox textBoxVaErrorCode;
		private Label labelVaErrorCode;
		private Label labelVaErrorString;
		private Label labelVaErrorPos;
		private ListBox listBoxVaErrorString;
		private TextBox textBoxVaErrorPos;
		private Panel panelVerification;
		private PictureBox pictureBoxVerificationRedOff;
		private PictureBox pictureBoxVerificationGreenOff;
		private PictureBox pictureBoxVerificationRedOn;
		private PictureBox pictureBoxVerificationGreenOn;
		private Label labelReadAnalytics;
		private Label labelMode;
		private Label labelMethod;
		private Label labelModulation;
		private Label labelLMin;
		private Label labelFpd;
		private Label labelSymbolContrast;
		private Label labelAxialNonUniformity;
		private Label labelUnusedErrorCorrection;
		private Label labelGridNonUniformity;
		private Label labelRd;
		private TextBox textBoxSymbolGrade;
		private TextBox textBoxModulationGrade;
		private TextBox textBoxLMinVal;
		private TextBox textBoxLMinGrade;
		private TextBox textBoxFpdGrade;
		private TextBox textBoxSymbolContrastGrade;
		private TextBox textBoxSymbolContrastVal;
		private TextBox textBoxAxialNonUniformityVal;
		private TextBox textBoxAxialNonUniformityGrade;
		private TextBox textBoxUnusedErrorCorrectionVal;
		private TextBox textBoxUnusedErrorCorrectionGrade;
		private TextBox textBoxGridNonUniformityVal;
		private TextBox textBoxGridNonUniformityGrade;
		private TextBox textBoxRdGrade;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private PictureBox pictureBox3;
		private TextBox textBoxImageSharpnessVal;
		private TextBox textBoxImageSharpnessGrade;
		private TextBox textBoxFinderPatternDotMatrixGrade;
		private TextBox textBoxFinderPatternDotMatrixVal;
		private TextBox textBoxFinderPatternContinuousGrade;
		private TextBox textBoxFinderPatternContinuousVal;
		private TextBox textBoxModuleSeparabilityGrade;
		private TextBox textBoxModuleSeparabilityVal;
		private TextBox textBoxSymbolSeparabilityVal;
		private TextBox textBoxSymbolSeparabilityGrade;
		private TextBox textBoxBackgroundUniformityGrade;
		private TextBox textBoxBackgroundUniformityVal;
		private Label labelImageSharpness;
		private Label labelFinderPatternDotMatrix;
		private Label labelFinderPatternContinuous;
		private Label labelModuleSeparability;
		private Label labelSymbolSeparability;
		private Label labelBackgroundUniformity;
		private Label labelSupplemental;
		private Panel panelCodeQualitySupplemental;
		private Label labelPrintGrowth;
		private Label labelPrintGrowthHor;
		private Label labelPrintGrowthVert;
		private TextBox textBoxPrintGrowthHorVal;
		private TextBox textBoxPrintGrowthVertVal;
		private Panel panelPrintGrowth;
		private Label labelResult;
		private Label labelGrade;
		private PictureBox pictureBoxValidEn;
		private PictureBox pictureBoxInvalidEn;
		private PictureBox pictureBoxUncalibratedEn;
		private Label labelSymbolGrade;
		private Panel panelCQ15415;
		private Label label15415Grade;
		private Label label15415Result;
		private Label label15415RD;
		private Label label15415GNU;
		private Label label15415UEC;
		private Label label15415ANU;
		private Label label15415FPD;
		private Label label15415SC;
		private Label label15415M;
		private Label label15415SG;
		private Label label15415Method;
		private Label label15415Mode;
		private Label label15415CodeQuality;
		private TextBox textBox15415RD_G;
		private TextBox textBox15415GNU_G;
		private TextBox textBox15415UEC_G;
		private TextBox textBox15415UEC_V;
		private TextBox textBox15415ANU_V;
		private TextBox textBox15415ANU_G;
		private TextBox textBox15415FPD_G;
		private TextBox textBox15415SC_G;
		private TextBox textBox15415SC_V;
		private TextBox textBox15415M_G;
		private TextBox textBox15415SG_G;
		private PictureBox pictureBox15415RedOff;
		private PictureBox pictureBox15415GreenOff;
		private PictureBox pictureBox15415RedOn;
		private PictureBox pictureBox15415GreenOn;
		private TextBox textBox15415GNU_V;
		private PictureBox pictureBox4;
		private Panel panelCQLE;
		private PictureBox pictureBoxLERedOff;
		private PictureBox pictureBoxLEGreenOff;
		private PictureBox pictureBoxLERedOn;
		private PictureBox pictureBoxLEGreenOn;
		private Label labelLECodeQuality;
		private Label labelLEGrade;
		private Label labelLEResult;
		private TextBox textBoxLECFV_G;
		private TextBox textBoxLECFV_V;
		private TextBox textBoxLECFH_G;
		private TextBox textBoxLECFH_V;
		private TextBox textBoxLECC_V;
		private TextBox textBoxLECC_G;
		private TextBox textBoxLEDA_G;
		private TextBox textBoxLEDA_V;
		private Label labelLECFV;
		private Label labelLECFH;
		private Label labelLECC;
		private Label labelLEDA;
		private Label labelLEMethod;
		private Label labelLEMode;
		private Panel panelDPCQ;
		private Label labelDPGrade;
		private Label labelDPResult;
		private TextBox textBoxDPPF_G;
		private TextBox textBoxDPPF_V;
		private TextBox textBoxDPSOF_V;
		private TextBox textBoxDPSOF_G;
		private TextBox textBoxDPDA_G;
		private TextBox textBoxDPDA_V;
		private Label labelDPPF;
		private Label labelDPSOF;
		private Label labelDPDA;
		private Label labelDPMethod;
		private Label labelDPMode;
		private PictureBox pictureBoxDPRedOff;
        private PictureBox pictureBoxDPGreenOff;
		private PictureBox pictureBoxDPRedOn;
        private PictureBox pictureBoxDPGreenOn;
		private Label labelCodeQualityDP;
		private Label labelInfo;
		/// <summary>
		/// Looked up once in InitControlValues. DoCurrentCode matches its Value text to choose
		/// which message labelInfo shows when every result section is hidden.
		/// </summary>
		private DisplayParameter enabledLicensesParameter;
		/// <summary>
		/// Key into the main setup's ContentDataObjects for the parameter above.
		/// </summary>
		private string enabledLicensesPathId = "/Info/Software/Enabled licenses";
		private TextBox textBoxDPSG_G;
		private Label labelDPSG;
		private TextBox textBoxLESG_G;
		private Label labelLESG;
		/// <summary>
		/// Designer container. Dispose releases it only when it is non-null, and
		/// InitializeComponent never assigns it.
		/// </summary>
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Builds the control tree only. Captions keep their designer text until SetLanguage runs,
		/// and no results show until a manager is assigned or DoCurrentCode is called.
		/// </summary>
		public RAResultsPane()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Sets the localized texts of the labels
		/// </summary>
		public void SetLanguage()
		{
			// read analytics label
			labelReadAnalytics.Text = UIResources.GetString("lblCodeQuality");
			// Row captions for the default grade panel. The grade and value boxes beside them are
			// filled by DoCurrentCode, not here.
			labelSymbolGrade.Text = UIResources.GetString("lblSymbolGrade");
			labelModulation.Text = UIResources.GetString("lblModulation");
			labelLMin.Text = UIResources.GetString("lblLMin");
			labelFpd.Text = UIResources.GetString("lblfpd");
			labelSymbolContrast.Text = UIResources.GetString("lblSymbolContrast");
			labelAxialNonUniformity.Text = UIResources.GetString("lblAxialNonUnifomity");
			labelUnusedErrorCorrection.Text = UIResources.GetString("lblUnusedErrorCorrection");
			labelGridNonUniformity.Text = UIResources.GetString("lblGridNonUniformity");
			labelRd.Text = UIResources.GetString("lblRd");

			// supplemental code quality label
			labelSupplemental.Text = UIResources.GetString("lblSupplemental");
			labelBackgroundUniformity.Text = UIResources.GetString("lblBackgroundUniformity");
			labelSymbolSeparability.Text = UIResources.GetString("lblSymbolSeparability");
			labelModuleSeparability.Text = UIResources.GetString("lblModuleSeparability");
			labelFinderPatternContinuous.Text = UIResources.GetString("lblFinderPatternContinuous");
			labelFinderPatternDotMatrix.Text = UIResources.GetString("lblFinderPatternDotMatrix");
			labelImageSharpness.Text = UIResources.GetString("lblImageSharpness");
            // The print-growth captions have their own keys. The value boxes beside them get a
            // separately translated unit appended in DoCurrentCode.
            labelPrintGrowthHor.Text = UIResources.GetString("lblPrintGrowthHorizontal");
            labelPrintGrowthVert.Text = UIResources.GetString("lblPrintGrowthVertical");
            labelPrintGrowth.Text = UIResources.GetString("lblPrintGrowth");

			// common label
			labelResult.Text = UIResources.GetString("lblResult");
			labelGrade.Text = UIResources.GetString("lblGrade");

			// data validation label
			labelDataValidation.Text = UIResources.GetString("lblDataValidation");
			// Only the starting caption. DoCurrentCode rewrites it on each valid read, choosing
			// this key or one of two others depending on which identifier the result carries.
			labelConcatenatedUID.Text = UIResources.GetString("lblConcatenatedUII");
			labelFormatHeader.Text = UIResources.GetString("lblFormatHeader");
			labelDataElements.Text = UIResources.GetString("lblDataElements");
			labelVaErrorCode.Text = UIResources.GetString("lblVaErrorCode");
			labelVaErrorPos.Text = UIResources.GetString("lblVaErrorPos");
            labelVaErrorString.Text = UIResources.GetString("lblVaErrorString");

			// 15415 code quality
			label15415CodeQuality.Text = UIResources.GetString("lblCodeQuality");
			// The Result and Grade column headings reuse the same two keys in each of the four
			// grade panels.
			label15415Result.Text = UIResources.GetString("lblResult");
			label15415Grade.Text = UIResources.GetString("lblGrade");
            label15415SG.Text = UIResources.GetString("lblSymbolGrade");
            // Two rows of this panel use their own keys (lbl15415M, lbl15415SC) where the default
            // panel uses lblModulation and lblSymbolContrast; its other rows share keys with the
            // default panel.
            label15415M.Text = UIResources.GetString("lbl15415M");
            label15415FPD.Text = UIResources.GetString("lblfpd");
            label15415RD.Text = UIResources.GetString("lblRd");
			label15415SC.Text = UIResources.GetString("lbl15415SC");
            label15415ANU.Text = UIResources.GetString("lblAxialNonUnifomity");
			label15415UEC.Text = UIResources.GetString("lblUnusedErrorCorrection");
			label15415GNU.Text = UIResources.GetString("lblGridNonUniformity");

			// LE code quality
			labelLECodeQuality.Text = UIResources.GetString("lblCodeQuality");
			labelLEResult.Text = UIResources.GetString("lblResult");
			labelLEGrade.Text = UIResources.GetString("lblGrade");
			labelLESG.Text = UIResources.GetString("lblSymbolGrade");
            // The LE and DP panels have their own keys for their specific rows but share
            // lblSymbolGrade for the top row.
            labelLEDA.Text = UIResources.GetString("lblLEDA");
            labelLECC.Text = UIResources.GetString("lblLECC");
			labelLECFH.Text = UIResources.GetString("lblLECFH");
			labelLECFV.Text = UIResources.GetString("lblLECFV");

			// DP code quality
			labelCodeQualityDP.Text = UIResources.GetString("lblCodeQuality");
			labelDPResult.Text = UIResources.GetString("lblResult");
			labelDPGrade.Text = UIResources.GetString("lblGrade");
			labelDPSG.Text = UIResources.GetString("lblSymbolGrade");
            labelDPDA.Text = UIResources.GetString("lblDPDA");
            labelDPSOF.Text = UIResources.GetString("lblDPSOF");
			labelDPPF.Text = UIResources.GetString("lblDPPF");
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// disposing is true only for an explicit Dispose call. The null check is needed
			// because components is never created here; base.Dispose then releases the child
			// controls.
			if (disposing && (components != null)) 
			{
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RAResultsPane));
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelResults = new System.Windows.Forms.Panel();
			this.panelCQLE = new System.Windows.Forms.Panel();
			this.textBoxLESG_G = new System.Windows.Forms.TextBox();
			this.labelLESG = new System.Windows.Forms.Label();
			this.labelLEGrade = new System.Windows.Forms.Label();
			this.labelLEResult = new System.Windows.Forms.Label();
			this.textBoxLECFV_G = new System.Windows.Forms.TextBox();
			this.textBoxLECFV_V = new System.Windows.Forms.TextBox();
			this.textBoxLECFH_G = new System.Windows.Forms.TextBox();
			this.textBoxLECFH_V = new System.Windows.Forms.TextBox();
			this.textBoxLECC_V = new System.Windows.Forms.TextBox();
			this.textBoxLECC_G = new System.Windows.Forms.TextBox();
			this.textBoxLEDA_G = new System.Windows.Forms.TextBox();
			this.textBoxLEDA_V = new System.Windows.Forms.TextBox();
			this.labelLECFV = new System.Windows.Forms.Label();
			this.labelLECFH = new System.Windows.Forms.Label();
			this.labelLECC = new System.Windows.Forms.Label();
			this.labelLEDA = new System.Windows.Forms.Label();
			this.labelLEMethod = new System.Windows.Forms.Label();
			this.labelLEMode = new System.Windows.Forms.Label();
			this.pictureBoxLERedOff = new System.Windows.Forms.PictureBox();
			this.pictureBoxLEGreenOff = new System.Windows.Forms.PictureBox();
			this.pictureBoxLERedOn = new System.Windows.Forms.PictureBox();
			this.pictureBoxLEGreenOn = new System.Windows.Forms.PictureBox();
			this.labelLECodeQuality = new System.Windows.Forms.Label();
			this.panelVerification = new System.Windows.Forms.Panel();
			this.labelGrade = new System.Windows.Forms.Label();
			this.labelResult = new System.Windows.Forms.Label();
			this.textBoxRdGrade = new System.Windows.Forms.TextBox();
			this.textBoxGridNonUniformityGrade = new System.Windows.Forms.TextBox();
			this.textBoxGridNonUniformityVal = new System.Windows.Forms.TextBox();
			this.textBoxUnusedErrorCorrectionGrade = new System.Windows.Forms.TextBox();
			this.textBoxUnusedErrorCorrectionVal = new System.Windows.Forms.TextBox();
			this.textBoxAxialNonUniformityGrade = new System.Windows.Forms.TextBox();
			this.textBoxAxialNonUniformityVal = new System.Windows.Forms.TextBox();
			this.textBoxSymbolContrastVal = new System.Windows.Forms.TextBox();
			this.textBoxSymbolContrastGrade = new System.Windows.Forms.TextBox();
			this.textBoxFpdGrade = new System.Windows.Forms.TextBox();
			this.textBoxLMinGrade = new System.Windows.Forms.TextBox();
			this.textBoxLMinVal = new System.Windows.Forms.TextBox();
			this.textBoxModulationGrade = new System.Windows.Forms.TextBox();
			this.textBoxSymbolGrade = new System.Windows.Forms.TextBox();
			this.labelRd = new System.Windows.Forms.Label();
			this.labelGridNonUniformity = new System.Windows.Forms.Label();
			this.labelUnusedErrorCorrection = new System.Windows.Forms.Label();
			this.labelAxialNonUniformity = new System.Windows.Forms.Label();
			this.labelSymbolContrast = new System.Windows.Forms.Label();
			this.labelFpd = new System.Windows.Forms.Label();
			this.labelLMin = new System.Windows.Forms.Label();
			this.labelModulation = new System.Windows.Forms.Label();
			this.labelSymbolGrade = new System.Windows.Forms.Label();
			this.labelMethod = new System.Windows.Forms.Label();
			this.labelMode = new System.Windows.Forms.Label();
			this.pictureBoxVerificationRedOff = new System.Windows.Forms.PictureBox();
			this.pictureBoxVerificationGreenOff = new System.Windows.Forms.PictureBox();
			this.pictureBoxVerificationRedOn = new System.Windows.Forms.PictureBox();
			this.pictureBoxVerificationGreenOn = new System.Windows.Forms.PictureBox();
			this.labelReadAnalytics = new System.Windows.Forms.Label();
			this.panelCQ15415 = new System.Windows.Forms.Panel();
			this.label15415Grade = new System.Windows.Forms.Label();
			this.label15415Result = new System.Windows.Forms.Label();
			this.textBox15415RD_G = new System.Windows.Forms.TextBox();
			this.textBox15415GNU_G = new System.Windows.Forms.TextBox();
			this.textBox15415GNU_V = new System.Windows.Forms.TextBox();
			this.textBox15415UEC_G = new System.Windows.Forms.TextBox();
			this.textBox15415UEC_V = new System.Windows.Forms.TextBox();
			this.textBox15415ANU_V = new System.Windows.Forms.TextBox();
			this.textBox15415ANU_G = new System.Windows.Forms.TextBox();
			this.textBox15415FPD_G = new System.Windows.Forms.TextBox();
			this.textBox15415SC_G = new System.Windows.Forms.TextBox();
			this.textBox15415SC_V = new System.Windows.Forms.TextBox();
			this.textBox15415M_G = new System.Windows.Forms.TextBox();
			this.textBox15415SG_G = new System.Windows.Forms.TextBox();
			this.label15415RD = new System.Windows.Forms.Label();
			this.label15415GNU = new System.Windows.Forms.Label();
			this.label15415UEC = new System.Windows.Forms.Label();
			this.label15415ANU = new System.Windows.Forms.Label();
			this.label15415FPD = new System.Windows.Forms.Label();
			this.label15415SC = new System.Windows.Forms.Label();
			this.label15415M = new System.Windows.Forms.Label();
			this.label15415SG = new System.Windows.Forms.Label();
			this.label15415Method = new System.Windows.Forms.Label();
			this.label15415Mode = new System.Windows.Forms.Label();
			this.pictureBox15415RedOff = new System.Windows.Forms.PictureBox();
			this.pictureBox15415GreenOff = new System.Windows.Forms.PictureBox();
			this.pictureBox15415RedOn = new System.Windows.Forms.PictureBox();
			this.pictureBox15415GreenOn = new System.Windows.Forms.PictureBox();
			this.label15415CodeQuality = new System.Windows.Forms.Label();
			this.panelPrintGrowth = new System.Windows.Forms.Panel();
			this.textBoxPrintGrowthHorVal = new System.Windows.Forms.TextBox();
			this.textBoxPrintGrowthVertVal = new System.Windows.Forms.TextBox();
			this.labelPrintGrowthHor = new System.Windows.Forms.Label();
			this.labelPrintGrowthVert = new System.Windows.Forms.Label();
			this.labelPrintGrowth = new System.Windows.Forms.Label();
			this.panelDPCQ = new System.Windows.Forms.Panel();
			this.textBoxDPSG_G = new System.Windows.Forms.TextBox();
			this.labelDPSG = new System.Windows.Forms.Label();
			this.labelDPGrade = new System.Windows.Forms.Label();
			this.labelDPResult = new System.Windows.Forms.Label();
			this.textBoxDPPF_G = new System.Windows.Forms.TextBox();
			this.textBoxDPPF_V = new System.Windows.Forms.TextBox();
			this.textBoxDPSOF_V = new System.Windows.Forms.TextBox();
			this.textBoxDPSOF_G = new System.Windows.Forms.TextBox();
			this.textBoxDPDA_G = new System.Windows.Forms.TextBox();
			this.textBoxDPDA_V = new System.Windows.Forms.TextBox();
			this.labelDPPF = new System.Windows.Forms.Label();
			this.labelDPSOF = new System.Windows.Forms.Label();
			this.labelDPDA = new System.Windows.Forms.Label();
			this.labelDPMethod = new System.Windows.Forms.Label();
			this.labelDPMode = new System.Windows.Forms.Label();
			this.pictureBoxDPRedOff = new System.Windows.Forms.PictureBox();
			this.pictureBoxDPGreenOff = new System.Windows.Forms.PictureBox();
			this.pictureBoxDPRedOn = new System.Windows.Forms.PictureBox();
			this.pictureBoxDPGreenOn = new System.Windows.Forms.PictureBox();
			this.labelCodeQualityDP = new System.Windows.Forms.Label();
			this.panelValidation = new System.Windows.Forms.Panel();
			this.panelValidationValid = new System.Windows.Forms.Panel();
			this.textBoxFormatHeader = new System.Windows.Forms.TextBox();
			this.labelFormatHeader = new System.Windows.Forms.Label();
			this.labelDataElements = new System.Windows.Forms.Label();
			this.labelConcatenatedUID = new System.Windows.Forms.Label();
			this.listBoxDataElements = new System.Windows.Forms.ListBox();
			this.textBoxConcatenatedUID = new System.Windows.Forms.TextBox();
			this.pictureBoxRedOff = new System.Windows.Forms.PictureBox();
			this.pictureBoxGreenOff = new System.Windows.Forms.PictureBox();
			this.pictureBoxRedOn = new System.Windows.Forms.PictureBox();
			this.pictureBoxGreenOn = new System.Windows.Forms.PictureBox();
			this.labelDataValidation = new System.Windows.Forms.Label();
			this.panelValidationInvalid = new System.Windows.Forms.Panel();
			this.textBoxVaErrorCode = new System.Windows.Forms.TextBox();
			this.labelVaErrorCode = new System.Windows.Forms.Label();
			this.labelVaErrorString = new System.Windows.Forms.Label();
			this.labelVaErrorPos = new System.Windows.Forms.Label();
			this.listBoxVaErrorString = new System.Windows.Forms.ListBox();
			this.textBoxVaErrorPos = new System.Windows.Forms.TextBox();
			this.panelCodeQualitySupplemental = new System.Windows.Forms.Panel();
			this.textBoxImageSharpnessVal = new System.Windows.Forms.TextBox();
			this.textBoxImageSharpnessGrade = new System.Windows.Forms.TextBox();
			this.textBoxFinderPatternDotMatrixGrade = new System.Windows.Forms.TextBox();
			this.textBoxFinderPatternDotMatrixVal = new System.Windows.Forms.TextBox();
			this.textBoxFinderPatternContinuousGrade = new System.Windows.Forms.TextBox();
			this.textBoxFinderPatternContinuousVal = new System.Windows.Forms.TextBox();
			this.textBoxModuleSeparabilityGrade = new System.Windows.Forms.TextBox();
			this.textBoxModuleSeparabilityVal = new System.Windows.Forms.TextBox();
			this.textBoxSymbolSeparabilityVal = new System.Windows.Forms.TextBox();
			this.textBoxSymbolSeparabilityGrade = new System.Windows.Forms.TextBox();
			this.textBoxBackgroundUniformityGrade = new System.Windows.Forms.TextBox();
			this.textBoxBackgroundUniformityVal = new System.Windows.Forms.TextBox();
			this.labelImageSharpness = new System.Windows.Forms.Label();
			this.labelFinderPatternDotMatrix = new System.Windows.Forms.Label();
			this.labelFinderPatternContinuous = new System.Windows.Forms.Label();
			this.labelModuleSeparability = new System.Windows.Forms.Label();
			this.labelSymbolSeparability = new System.Windows.Forms.Label();
			this.labelBackgroundUniformity = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.labelSupplemental = new System.Windows.Forms.Label();
			this.labelInfo = new System.Windows.Forms.Label();
			this.panelOverallStatus = new System.Windows.Forms.Panel();
			this.pictureBoxUnavailable = new System.Windows.Forms.PictureBox();
			this.pictureBoxUncalibratedEn = new System.Windows.Forms.PictureBox();
			this.pictureBoxInvalidEn = new System.Windows.Forms.PictureBox();
			this.pictureBoxValidEn = new System.Windows.Forms.PictureBox();
			this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
			this.pictureBoxInvalid = new System.Windows.Forms.PictureBox();
			this.pictureBoxValid = new System.Windows.Forms.PictureBox();
			this.panelBack.SuspendLayout();
			this.panelResults.SuspendLayout();
			this.panelCQLE.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLERedOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLEGreenOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLERedOn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLEGreenOn)).BeginInit();
			this.panelVerification.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationRedOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationGreenOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationRedOn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationGreenOn)).BeginInit();
			this.panelCQ15415.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15415RedOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15415GreenOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15415RedOn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15415GreenOn)).BeginInit();
			this.panelPrintGrowth.SuspendLayout();
			this.panelDPCQ.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPRedOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPGreenOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPRedOn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPGreenOn)).BeginInit();
			this.panelValidation.SuspendLayout();
			this.panelValidationValid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRedOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreenOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRedOn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreenOn)).BeginInit();
			this.panelValidationInvalid.SuspendLayout();
			this.panelCodeQualitySupplemental.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.panelOverallStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnavailable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUncalibratedEn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidEn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxValidEn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxValid)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.BackColor = System.Drawing.SystemColors.Window;
			this.panelBack.Controls.Add(this.panelResults);
			this.panelBack.Controls.Add(this.panelOverallStatus);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 0);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(280, 768);
			this.panelBack.TabIndex = 13;
			// 
			// panelResults
			// 
			this.panelResults.AutoScroll = true;
			this.panelResults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelResults.Controls.Add(this.panelCQLE);
			this.panelResults.Controls.Add(this.panelVerification);
			this.panelResults.Controls.Add(this.panelCQ15415);
			this.panelResults.Controls.Add(this.panelPrintGrowth);
			this.panelResults.Controls.Add(this.panelDPCQ);
			this.panelResults.Controls.Add(this.panelValidation);
			this.panelResults.Controls.Add(this.panelCodeQualitySupplemental);
			this.panelResults.Controls.Add(this.labelInfo);
			this.panelResults.Location = new System.Drawing.Point(8, 104);
			this.panelResults.Name = "panelResults";
			this.panelResults.Size = new System.Drawing.Size(264, 656);
			this.panelResults.TabIndex = 1;
			// 
			// panelCQLE
			// 
			this.panelCQLE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelCQLE.Controls.Add(this.textBoxLESG_G);
			this.panelCQLE.Controls.Add(this.labelLESG);
			this.panelCQLE.Controls.Add(this.labelLEGrade);
			this.panelCQLE.Controls.Add(this.labelLEResult);
			this.panelCQLE.Controls.Add(this.textBoxLECFV_G);
			this.panelCQLE.Controls.Add(this.textBoxLECFV_V);
			this.panelCQLE.Controls.Add(this.textBoxLECFH_G);
			this.panelCQLE.Controls.Add(this.textBoxLECFH_V);
			this.panelCQLE.Controls.Add(this.textBoxLECC_V);
			this.panelCQLE.Controls.Add(this.textBoxLECC_G);
			this.panelCQLE.Controls.Add(this.textBoxLEDA_G);
			this.panelCQLE.Controls.Add(this.textBoxLEDA_V);
			this.panelCQLE.Controls.Add(this.labelLECFV);
			this.panelCQLE.Controls.Add(this.labelLECFH);
			this.panelCQLE.Controls.Add(this.labelLECC);
			this.panelCQLE.Controls.Add(this.labelLEDA);
			this.panelCQLE.Controls.Add(this.labelLEMethod);
			this.panelCQLE.Controls.Add(this.labelLEMode);
			this.panelCQLE.Controls.Add(this.pictureBoxLERedOff);
			this.panelCQLE.Controls.Add(this.pictureBoxLEGreenOff);
			this.panelCQLE.Controls.Add(this.pictureBoxLERedOn);
			this.panelCQLE.Controls.Add(this.pictureBoxLEGreenOn);
			this.panelCQLE.Controls.Add(this.labelLECodeQuality);
			this.panelCQLE.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCQLE.Location = new System.Drawing.Point(0, 974);
			this.panelCQLE.Name = "panelCQLE";
			this.panelCQLE.Size = new System.Drawing.Size(260, 261);
			this.panelCQLE.TabIndex = 39;
			this.panelCQLE.Visible = false;
            // 
            // textBoxLESG_G
            // 
            this.textBoxLESG_G.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxLESG_G.Location = new System.Drawing.Point(208, 88);
            this.textBoxLESG_G.Name = "textBoxLESG_G";
            this.textBoxLESG_G.ReadOnly = true;
            this.textBoxLESG_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxLESG_G.TabIndex = 39;
            // 
            // labelLESG
            // 
            this.labelLESG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLESG.Location = new System.Drawing.Point(8, 88);
            this.labelLESG.Name = "labelLESG";
            this.labelLESG.Size = new System.Drawing.Size(128, 32);
            this.labelLESG.TabIndex = 38;
            //
            // labelLEGrade
            // 
            this.labelLEGrade.Location = new System.Drawing.Point(208, 64);
            this.labelLEGrade.Name = "labelLEGrade";
            this.labelLEGrade.Size = new System.Drawing.Size(52, 23);
            this.labelLEGrade.TabIndex = 37;
            // 
            // labelLEResult
            // 
            this.labelLEResult.Location = new System.Drawing.Point(139, 64);
            this.labelLEResult.Name = "labelLEResult";
            this.labelLEResult.Size = new System.Drawing.Size(69, 23);
            this.labelLEResult.TabIndex = 36;
            // 
            // textBoxLECFV_G
            // 
            this.textBoxLECFV_G.Location = new System.Drawing.Point(208, 220);
            this.textBoxLECFV_G.Name = "textBoxLECFV_G";
            this.textBoxLECFV_G.ReadOnly = true;
            this.textBoxLECFV_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxLECFV_G.TabIndex = 32;
            // 
            // textBoxLECFV_V
            // 
            this.textBoxLECFV_V.Location = new System.Drawing.Point(144, 220);
            this.textBoxLECFV_V.Name = "textBoxLECFV_V";
            this.textBoxLECFV_V.ReadOnly = true;
            this.textBoxLECFV_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxLECFV_V.TabIndex = 31;
            // 
            // textBoxLECFH_G
            // 
            this.textBoxLECFH_G.Location = new System.Drawing.Point(208, 187);
            this.textBoxLECFH_G.Name = "textBoxLECFH_G";
            this.textBoxLECFH_G.ReadOnly = true;
            this.textBoxLECFH_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxLECFH_G.TabIndex = 30;
            // 
            // textBoxLECFH_V
            // 
            this.textBoxLECFH_V.Location = new System.Drawing.Point(144, 187);
            this.textBoxLECFH_V.Name = "textBoxLECFH_V";
            this.textBoxLECFH_V.ReadOnly = true;
            this.textBoxLECFH_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxLECFH_V.TabIndex = 29;
            // 
            // textBoxLECC_V
            // 
            this.textBoxLECC_V.Location = new System.Drawing.Point(144, 154);
            this.textBoxLECC_V.Name = "textBoxLECC_V";
            this.textBoxLECC_V.ReadOnly = true;
            this.textBoxLECC_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxLECC_V.TabIndex = 28;
            // 
            // textBoxLECC_G
            // 
            this.textBoxLECC_G.Location = new System.Drawing.Point(208, 154);
            this.textBoxLECC_G.Name = "textBoxLECC_G";
            this.textBoxLECC_G.ReadOnly = true;
            this.textBoxLECC_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxLECC_G.TabIndex = 27;
            // 
            // textBoxLEDA_G
            // 
            this.textBoxLEDA_G.Location = new System.Drawing.Point(208, 121);
            this.textBoxLEDA_G.Name = "textBoxLEDA_G";
            this.textBoxLEDA_G.ReadOnly = true;
            this.textBoxLEDA_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxLEDA_G.TabIndex = 25;
            // 
            // textBoxLEDA_V
            // 
            this.textBoxLEDA_V.Location = new System.Drawing.Point(144, 121);
            this.textBoxLEDA_V.Name = "textBoxLEDA_V";
            this.textBoxLEDA_V.ReadOnly = true;
            this.textBoxLEDA_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxLEDA_V.TabIndex = 24;
            // 
            // labelLECFV
            // 
            this.labelLECFV.Location = new System.Drawing.Point(16, 220);
            this.labelLECFV.Name = "labelLECFV";
            this.labelLECFV.Size = new System.Drawing.Size(128, 32);
            this.labelLECFV.TabIndex = 18;
            // 
            // labelLECFH
            // 
            this.labelLECFH.Location = new System.Drawing.Point(16, 187);
            this.labelLECFH.Name = "labelLECFH";
            this.labelLECFH.Size = new System.Drawing.Size(128, 32);
            this.labelLECFH.TabIndex = 17;
            // 
            // labelLECC
            // 
            this.labelLECC.Location = new System.Drawing.Point(16, 154);
            this.labelLECC.Name = "labelLECC";
            this.labelLECC.Size = new System.Drawing.Size(128, 32);
            this.labelLECC.TabIndex = 16;
            // 
            // labelLEDA
            // 
            this.labelLEDA.Location = new System.Drawing.Point(16, 121);
            this.labelLEDA.Name = "labelLEDA";
            this.labelLEDA.Size = new System.Drawing.Size(128, 32);
            this.labelLEDA.TabIndex = 14;
            // 
            // labelLEMethod
            // 
            this.labelLEMethod.Location = new System.Drawing.Point(176, 32);
            this.labelLEMethod.Name = "labelLEMethod";
            this.labelLEMethod.Size = new System.Drawing.Size(80, 32);
            this.labelLEMethod.TabIndex = 11;
            // 
            // labelLEMode
            // 
            this.labelLEMode.Location = new System.Drawing.Point(8, 32);
            this.labelLEMode.Name = "labelLEMode";
            this.labelLEMode.Size = new System.Drawing.Size(168, 23);
            this.labelLEMode.TabIndex = 10;
            // 
            // pictureBoxLERedOff
            // 
			this.pictureBoxLERedOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLERedOff.Image")));
			this.pictureBoxLERedOff.Location = new System.Drawing.Point(208, 8);
            this.pictureBoxLERedOff.Name = "pictureBoxLERedOff";
            this.pictureBoxLERedOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLERedOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLERedOff.TabIndex = 7;
            this.pictureBoxLERedOff.TabStop = false;
            // 
            // pictureBoxLEGreenOff
            // 
			this.pictureBoxLEGreenOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLEGreenOff.Image")));
			this.pictureBoxLEGreenOff.Location = new System.Drawing.Point(184, 8);
            this.pictureBoxLEGreenOff.Name = "pictureBoxLEGreenOff";
            this.pictureBoxLEGreenOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLEGreenOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLEGreenOff.TabIndex = 9;
            this.pictureBoxLEGreenOff.TabStop = false;
            // 
            // pictureBoxLERedOn
            // 
			this.pictureBoxLERedOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLERedOn.Image")));
			this.pictureBoxLERedOn.Location = new System.Drawing.Point(208, 8);
            this.pictureBoxLERedOn.Name = "pictureBoxLERedOn";
            this.pictureBoxLERedOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLERedOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLERedOn.TabIndex = 8;
            this.pictureBoxLERedOn.TabStop = false;
            // 
            // pictureBoxLEGreenOn
            // 
			this.pictureBoxLEGreenOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLEGreenOn.Image")));
			this.pictureBoxLEGreenOn.Location = new System.Drawing.Point(184, 8);
            this.pictureBoxLEGreenOn.Name = "pictureBoxLEGreenOn";
            this.pictureBoxLEGreenOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLEGreenOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLEGreenOn.TabIndex = 6;
            this.pictureBoxLEGreenOn.TabStop = false;
            // 
            // labelLECodeQuality
            // 
            this.labelLECodeQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLECodeQuality.Location = new System.Drawing.Point(8, 8);
            this.labelLECodeQuality.Name = "labelLECodeQuality";
            this.labelLECodeQuality.Size = new System.Drawing.Size(176, 23);
            this.labelLECodeQuality.TabIndex = 5;
            this.labelLECodeQuality.Text = "Code Quality";
            // 
            // panelVerification
            // 
            this.panelVerification.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelVerification.Controls.Add(this.labelGrade);
            this.panelVerification.Controls.Add(this.labelResult);
            this.panelVerification.Controls.Add(this.textBoxRdGrade);
            this.panelVerification.Controls.Add(this.textBoxGridNonUniformityGrade);
            this.panelVerification.Controls.Add(this.textBoxGridNonUniformityVal);
            this.panelVerification.Controls.Add(this.textBoxUnusedErrorCorrectionGrade);
            this.panelVerification.Controls.Add(this.textBoxUnusedErrorCorrectionVal);
            this.panelVerification.Controls.Add(this.textBoxAxialNonUniformityGrade);
            this.panelVerification.Controls.Add(this.textBoxAxialNonUniformityVal);
            this.panelVerification.Controls.Add(this.textBoxSymbolContrastVal);
            this.panelVerification.Controls.Add(this.textBoxSymbolContrastGrade);
            this.panelVerification.Controls.Add(this.textBoxFpdGrade);
            this.panelVerification.Controls.Add(this.textBoxLMinGrade);
            this.panelVerification.Controls.Add(this.textBoxLMinVal);
            this.panelVerification.Controls.Add(this.textBoxModulationGrade);
            this.panelVerification.Controls.Add(this.textBoxSymbolGrade);
            this.panelVerification.Controls.Add(this.labelRd);
            this.panelVerification.Controls.Add(this.labelGridNonUniformity);
            this.panelVerification.Controls.Add(this.labelUnusedErrorCorrection);
            this.panelVerification.Controls.Add(this.labelAxialNonUniformity);
            this.panelVerification.Controls.Add(this.labelSymbolContrast);
            this.panelVerification.Controls.Add(this.labelFpd);
            this.panelVerification.Controls.Add(this.labelLMin);
            this.panelVerification.Controls.Add(this.labelModulation);
            this.panelVerification.Controls.Add(this.labelSymbolGrade);
            this.panelVerification.Controls.Add(this.labelMethod);
            this.panelVerification.Controls.Add(this.labelMode);
            this.panelVerification.Controls.Add(this.pictureBoxVerificationRedOff);
            this.panelVerification.Controls.Add(this.pictureBoxVerificationGreenOff);
            this.panelVerification.Controls.Add(this.pictureBoxVerificationRedOn);
            this.panelVerification.Controls.Add(this.pictureBoxVerificationGreenOn);
            this.panelVerification.Controls.Add(this.labelReadAnalytics);
            this.panelVerification.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVerification.Location = new System.Drawing.Point(0, 589);
            this.panelVerification.Name = "panelVerification";
            this.panelVerification.Size = new System.Drawing.Size(260, 385);
            this.panelVerification.TabIndex = 1;
            this.panelVerification.Visible = false;
            // 
            // labelGrade
            // 
            this.labelGrade.Location = new System.Drawing.Point(208, 56);
            this.labelGrade.Name = "labelGrade";
            this.labelGrade.Size = new System.Drawing.Size(52, 23);
            this.labelGrade.TabIndex = 37;
            // 
            // labelResult
            // 
            this.labelResult.Location = new System.Drawing.Point(139, 56);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(69, 23);
            this.labelResult.TabIndex = 36;
            // 
            // textBoxRdGrade
            // 
            this.textBoxRdGrade.Location = new System.Drawing.Point(208, 179);
            this.textBoxRdGrade.Name = "textBoxRdGrade";
            this.textBoxRdGrade.ReadOnly = true;
            this.textBoxRdGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxRdGrade.TabIndex = 35;
            // 
            // textBoxGridNonUniformityGrade
            // 
            this.textBoxGridNonUniformityGrade.Location = new System.Drawing.Point(208, 344);
            this.textBoxGridNonUniformityGrade.Name = "textBoxGridNonUniformityGrade";
            this.textBoxGridNonUniformityGrade.ReadOnly = true;
            this.textBoxGridNonUniformityGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxGridNonUniformityGrade.TabIndex = 34;
            // 
            // textBoxGridNonUniformityVal
            // 
            this.textBoxGridNonUniformityVal.Location = new System.Drawing.Point(144, 344);
            this.textBoxGridNonUniformityVal.Name = "textBoxGridNonUniformityVal";
            this.textBoxGridNonUniformityVal.ReadOnly = true;
            this.textBoxGridNonUniformityVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxGridNonUniformityVal.TabIndex = 33;
            // 
            // textBoxUnusedErrorCorrectionGrade
            // 
            this.textBoxUnusedErrorCorrectionGrade.Location = new System.Drawing.Point(208, 311);
            this.textBoxUnusedErrorCorrectionGrade.Name = "textBoxUnusedErrorCorrectionGrade";
            this.textBoxUnusedErrorCorrectionGrade.ReadOnly = true;
            this.textBoxUnusedErrorCorrectionGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxUnusedErrorCorrectionGrade.TabIndex = 32;
            // 
            // textBoxUnusedErrorCorrectionVal
            // 
            this.textBoxUnusedErrorCorrectionVal.Location = new System.Drawing.Point(144, 311);
            this.textBoxUnusedErrorCorrectionVal.Name = "textBoxUnusedErrorCorrectionVal";
            this.textBoxUnusedErrorCorrectionVal.ReadOnly = true;
            this.textBoxUnusedErrorCorrectionVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxUnusedErrorCorrectionVal.TabIndex = 31;
            // 
            // textBoxAxialNonUniformityGrade
            // 
            this.textBoxAxialNonUniformityGrade.Location = new System.Drawing.Point(208, 278);
            this.textBoxAxialNonUniformityGrade.Name = "textBoxAxialNonUniformityGrade";
            this.textBoxAxialNonUniformityGrade.ReadOnly = true;
            this.textBoxAxialNonUniformityGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxAxialNonUniformityGrade.TabIndex = 30;
            // 
            // textBoxAxialNonUniformityVal
            // 
            this.textBoxAxialNonUniformityVal.Location = new System.Drawing.Point(144, 278);
            this.textBoxAxialNonUniformityVal.Name = "textBoxAxialNonUniformityVal";
            this.textBoxAxialNonUniformityVal.ReadOnly = true;
            this.textBoxAxialNonUniformityVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxAxialNonUniformityVal.TabIndex = 29;
            // 
            // textBoxSymbolContrastVal
            // 
            this.textBoxSymbolContrastVal.Location = new System.Drawing.Point(144, 245);
            this.textBoxSymbolContrastVal.Name = "textBoxSymbolContrastVal";
            this.textBoxSymbolContrastVal.ReadOnly = true;
            this.textBoxSymbolContrastVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxSymbolContrastVal.TabIndex = 28;
            // 
            // textBoxSymbolContrastGrade
            // 
            this.textBoxSymbolContrastGrade.Location = new System.Drawing.Point(208, 245);
            this.textBoxSymbolContrastGrade.Name = "textBoxSymbolContrastGrade";
            this.textBoxSymbolContrastGrade.ReadOnly = true;
            this.textBoxSymbolContrastGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxSymbolContrastGrade.TabIndex = 27;
            // 
            // textBoxFpdGrade
            // 
            this.textBoxFpdGrade.Location = new System.Drawing.Point(208, 146);
            this.textBoxFpdGrade.Name = "textBoxFpdGrade";
            this.textBoxFpdGrade.ReadOnly = true;
            this.textBoxFpdGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxFpdGrade.TabIndex = 26;
            // 
            // textBoxLMinGrade
            // 
            this.textBoxLMinGrade.Location = new System.Drawing.Point(208, 212);
            this.textBoxLMinGrade.Name = "textBoxLMinGrade";
            this.textBoxLMinGrade.ReadOnly = true;
            this.textBoxLMinGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxLMinGrade.TabIndex = 25;
            // 
            // textBoxLMinVal
            // 
            this.textBoxLMinVal.Location = new System.Drawing.Point(144, 212);
            this.textBoxLMinVal.Name = "textBoxLMinVal";
            this.textBoxLMinVal.ReadOnly = true;
            this.textBoxLMinVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxLMinVal.TabIndex = 24;
            // 
            // textBoxModulationGrade
            // 
            this.textBoxModulationGrade.Location = new System.Drawing.Point(208, 113);
            this.textBoxModulationGrade.Name = "textBoxModulationGrade";
            this.textBoxModulationGrade.ReadOnly = true;
            this.textBoxModulationGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxModulationGrade.TabIndex = 23;
            // 
            // textBoxSymbolGrade
            // 
            this.textBoxSymbolGrade.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSymbolGrade.Location = new System.Drawing.Point(208, 80);
            this.textBoxSymbolGrade.Name = "textBoxSymbolGrade";
            this.textBoxSymbolGrade.ReadOnly = true;
            this.textBoxSymbolGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxSymbolGrade.TabIndex = 22;
            // 
            // labelRd
            // 
            this.labelRd.Location = new System.Drawing.Point(14, 179);
            this.labelRd.Name = "labelRd";
            this.labelRd.Size = new System.Drawing.Size(130, 32);
            this.labelRd.TabIndex = 21;
            // 
            // labelGridNonUniformity
            // 
            this.labelGridNonUniformity.Location = new System.Drawing.Point(14, 344);
            this.labelGridNonUniformity.Name = "labelGridNonUniformity";
            this.labelGridNonUniformity.Size = new System.Drawing.Size(130, 32);
            this.labelGridNonUniformity.TabIndex = 19;
            // 
            // labelUnusedErrorCorrection
            // 
            this.labelUnusedErrorCorrection.Location = new System.Drawing.Point(14, 311);
            this.labelUnusedErrorCorrection.Name = "labelUnusedErrorCorrection";
            this.labelUnusedErrorCorrection.Size = new System.Drawing.Size(130, 32);
            this.labelUnusedErrorCorrection.TabIndex = 18;
            // 
            // labelAxialNonUniformity
            // 
            this.labelAxialNonUniformity.Location = new System.Drawing.Point(14, 278);
            this.labelAxialNonUniformity.Name = "labelAxialNonUniformity";
            this.labelAxialNonUniformity.Size = new System.Drawing.Size(130, 32);
            this.labelAxialNonUniformity.TabIndex = 17;
            // 
            // labelSymbolContrast
            // 
            this.labelSymbolContrast.Location = new System.Drawing.Point(14, 245);
            this.labelSymbolContrast.Name = "labelSymbolContrast";
            this.labelSymbolContrast.Size = new System.Drawing.Size(130, 32);
            this.labelSymbolContrast.TabIndex = 16;
            // 
            // labelFpd
            // 
            this.labelFpd.Location = new System.Drawing.Point(14, 146);
            this.labelFpd.Name = "labelFpd";
            this.labelFpd.Size = new System.Drawing.Size(130, 32);
            this.labelFpd.TabIndex = 15;
            // 
            // labelLMin
            // 
            this.labelLMin.Location = new System.Drawing.Point(14, 212);
            this.labelLMin.Name = "labelLMin";
            this.labelLMin.Size = new System.Drawing.Size(130, 32);
            this.labelLMin.TabIndex = 14;
            // 
            // labelModulation
            // 
            this.labelModulation.Location = new System.Drawing.Point(14, 113);
            this.labelModulation.Name = "labelModulation";
            this.labelModulation.Size = new System.Drawing.Size(130, 32);
            this.labelModulation.TabIndex = 13;
            // 
            // labelSymbolGrade
            // 
            this.labelSymbolGrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSymbolGrade.Location = new System.Drawing.Point(8, 80);
            this.labelSymbolGrade.Name = "labelSymbolGrade";
            this.labelSymbolGrade.Size = new System.Drawing.Size(128, 32);
            this.labelSymbolGrade.TabIndex = 12;
            // 
            // labelMethod
            // 
            this.labelMethod.Location = new System.Drawing.Point(176, 32);
            this.labelMethod.Name = "labelMethod";
            this.labelMethod.Size = new System.Drawing.Size(80, 23);
            this.labelMethod.TabIndex = 11;
            // 
            // labelMode
            // 
            this.labelMode.Location = new System.Drawing.Point(8, 32);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(168, 23);
            this.labelMode.TabIndex = 10;
            // 
            // pictureBoxVerificationRedOff
            // 
            this.pictureBoxVerificationRedOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVerificationRedOff.Image")));
            this.pictureBoxVerificationRedOff.Location = new System.Drawing.Point(208, 8);
            this.pictureBoxVerificationRedOff.Name = "pictureBoxVerificationRedOff";
            this.pictureBoxVerificationRedOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxVerificationRedOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxVerificationRedOff.TabIndex = 7;
            this.pictureBoxVerificationRedOff.TabStop = false;
            // 
            // pictureBoxVerificationGreenOff
            // 
            this.pictureBoxVerificationGreenOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVerificationGreenOff.Image")));
            this.pictureBoxVerificationGreenOff.Location = new System.Drawing.Point(184, 8);
            this.pictureBoxVerificationGreenOff.Name = "pictureBoxVerificationGreenOff";
            this.pictureBoxVerificationGreenOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxVerificationGreenOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxVerificationGreenOff.TabIndex = 9;
            this.pictureBoxVerificationGreenOff.TabStop = false;
            // 
            // pictureBoxVerificationRedOn
            // 
            this.pictureBoxVerificationRedOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVerificationRedOn.Image")));
            this.pictureBoxVerificationRedOn.Location = new System.Drawing.Point(208, 8);
            this.pictureBoxVerificationRedOn.Name = "pictureBoxVerificationRedOn";
            this.pictureBoxVerificationRedOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxVerificationRedOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxVerificationRedOn.TabIndex = 8;
            this.pictureBoxVerificationRedOn.TabStop = false;
            // 
            // pictureBoxVerificationGreenOn
            // 
            this.pictureBoxVerificationGreenOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVerificationGreenOn.Image")));
            this.pictureBoxVerificationGreenOn.Location = new System.Drawing.Point(184, 8);
            this.pictureBoxVerificationGreenOn.Name = "pictureBoxVerificationGreenOn";
            this.pictureBoxVerificationGreenOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxVerificationGreenOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxVerificationGreenOn.TabIndex = 6;
            this.pictureBoxVerificationGreenOn.TabStop = false;
            // 
            // labelReadAnalytics
            // 
            this.labelReadAnalytics.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReadAnalytics.Location = new System.Drawing.Point(8, 8);
            this.labelReadAnalytics.Name = "labelReadAnalytics";
            this.labelReadAnalytics.Size = new System.Drawing.Size(176, 23);
            this.labelReadAnalytics.TabIndex = 5;
            this.labelReadAnalytics.Text = "Code Quality";
            // 
            // panelCQ15415
            // 
            this.panelCQ15415.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCQ15415.Controls.Add(this.label15415Grade);
            this.panelCQ15415.Controls.Add(this.label15415Result);
            this.panelCQ15415.Controls.Add(this.textBox15415RD_G);
            this.panelCQ15415.Controls.Add(this.textBox15415GNU_G);
            this.panelCQ15415.Controls.Add(this.textBox15415GNU_V);
            this.panelCQ15415.Controls.Add(this.textBox15415UEC_G);
            this.panelCQ15415.Controls.Add(this.textBox15415UEC_V);
            this.panelCQ15415.Controls.Add(this.textBox15415ANU_V);
            this.panelCQ15415.Controls.Add(this.textBox15415ANU_G);
            this.panelCQ15415.Controls.Add(this.textBox15415FPD_G);
            this.panelCQ15415.Controls.Add(this.textBox15415SC_G);
            this.panelCQ15415.Controls.Add(this.textBox15415SC_V);
            this.panelCQ15415.Controls.Add(this.textBox15415M_G);
            this.panelCQ15415.Controls.Add(this.textBox15415SG_G);
            this.panelCQ15415.Controls.Add(this.label15415RD);
            this.panelCQ15415.Controls.Add(this.label15415GNU);
            this.panelCQ15415.Controls.Add(this.label15415UEC);
            this.panelCQ15415.Controls.Add(this.label15415ANU);
            this.panelCQ15415.Controls.Add(this.label15415FPD);
            this.panelCQ15415.Controls.Add(this.label15415SC);
            this.panelCQ15415.Controls.Add(this.label15415M);
            this.panelCQ15415.Controls.Add(this.label15415SG);
            this.panelCQ15415.Controls.Add(this.label15415Method);
            this.panelCQ15415.Controls.Add(this.label15415Mode);
            this.panelCQ15415.Controls.Add(this.pictureBox15415RedOff);
            this.panelCQ15415.Controls.Add(this.pictureBox15415GreenOff);
            this.panelCQ15415.Controls.Add(this.pictureBox15415RedOn);
            this.panelCQ15415.Controls.Add(this.pictureBox15415GreenOn);
            this.panelCQ15415.Controls.Add(this.label15415CodeQuality);
            this.panelCQ15415.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCQ15415.Location = new System.Drawing.Point(0, 228);
            this.panelCQ15415.Name = "panelCQ15415";
            this.panelCQ15415.Size = new System.Drawing.Size(260, 361);
            this.panelCQ15415.TabIndex = 38;
            this.panelCQ15415.Visible = false;
            // 
            // label15415Grade
            // 
            this.label15415Grade.Location = new System.Drawing.Point(208, 65);
            this.label15415Grade.Name = "label15415Grade";
            this.label15415Grade.Size = new System.Drawing.Size(52, 23);
            this.label15415Grade.TabIndex = 37;
            // 
            // label15415Result
            // 
            this.label15415Result.Location = new System.Drawing.Point(139, 65);
            this.label15415Result.Name = "label15415Result";
            this.label15415Result.Size = new System.Drawing.Size(69, 23);
            this.label15415Result.TabIndex = 36;
            // 
            // textBox15415RD_G
            // 
            this.textBox15415RD_G.Location = new System.Drawing.Point(208, 188);
            this.textBox15415RD_G.Name = "textBox15415RD_G";
            this.textBox15415RD_G.ReadOnly = true;
            this.textBox15415RD_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415RD_G.TabIndex = 35;
            // 
            // textBox15415GNU_G
            // 
            this.textBox15415GNU_G.Location = new System.Drawing.Point(208, 320);
            this.textBox15415GNU_G.Name = "textBox15415GNU_G";
            this.textBox15415GNU_G.ReadOnly = true;
            this.textBox15415GNU_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415GNU_G.TabIndex = 32;
            // 
            // textBox15415GNU_V
            // 
            this.textBox15415GNU_V.Location = new System.Drawing.Point(144, 320);
            this.textBox15415GNU_V.Name = "textBox15415GNU_V";
            this.textBox15415GNU_V.ReadOnly = true;
            this.textBox15415GNU_V.Size = new System.Drawing.Size(56, 20);
            this.textBox15415GNU_V.TabIndex = 31;
            // 
            // textBox15415UEC_G
            // 
            this.textBox15415UEC_G.Location = new System.Drawing.Point(208, 287);
            this.textBox15415UEC_G.Name = "textBox15415UEC_G";
            this.textBox15415UEC_G.ReadOnly = true;
            this.textBox15415UEC_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415UEC_G.TabIndex = 30;
            // 
            // textBox15415UEC_V
            // 
            this.textBox15415UEC_V.Location = new System.Drawing.Point(144, 287);
            this.textBox15415UEC_V.Name = "textBox15415UEC_V";
            this.textBox15415UEC_V.ReadOnly = true;
            this.textBox15415UEC_V.Size = new System.Drawing.Size(56, 20);
            this.textBox15415UEC_V.TabIndex = 29;
            // 
            // textBox15415ANU_V
            // 
            this.textBox15415ANU_V.Location = new System.Drawing.Point(144, 254);
            this.textBox15415ANU_V.Name = "textBox15415ANU_V";
            this.textBox15415ANU_V.ReadOnly = true;
            this.textBox15415ANU_V.Size = new System.Drawing.Size(56, 20);
            this.textBox15415ANU_V.TabIndex = 28;
            // 
            // textBox15415ANU_G
            // 
            this.textBox15415ANU_G.Location = new System.Drawing.Point(208, 254);
            this.textBox15415ANU_G.Name = "textBox15415ANU_G";
            this.textBox15415ANU_G.ReadOnly = true;
            this.textBox15415ANU_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415ANU_G.TabIndex = 27;
            // 
            // textBox15415FPD_G
            // 
            this.textBox15415FPD_G.Location = new System.Drawing.Point(208, 155);
            this.textBox15415FPD_G.Name = "textBox15415FPD_G";
            this.textBox15415FPD_G.ReadOnly = true;
            this.textBox15415FPD_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415FPD_G.TabIndex = 26;
            // 
            // textBox15415SC_G
            // 
            this.textBox15415SC_G.Location = new System.Drawing.Point(208, 221);
            this.textBox15415SC_G.Name = "textBox15415SC_G";
            this.textBox15415SC_G.ReadOnly = true;
            this.textBox15415SC_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415SC_G.TabIndex = 25;
            // 
            // textBox15415SC_V
            // 
            this.textBox15415SC_V.Location = new System.Drawing.Point(144, 221);
            this.textBox15415SC_V.Name = "textBox15415SC_V";
            this.textBox15415SC_V.ReadOnly = true;
            this.textBox15415SC_V.Size = new System.Drawing.Size(56, 20);
            this.textBox15415SC_V.TabIndex = 24;
            // 
            // textBox15415M_G
            // 
            this.textBox15415M_G.Location = new System.Drawing.Point(208, 122);
            this.textBox15415M_G.Name = "textBox15415M_G";
            this.textBox15415M_G.ReadOnly = true;
            this.textBox15415M_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415M_G.TabIndex = 23;
            // 
            // textBox15415SG_G
            // 
            this.textBox15415SG_G.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox15415SG_G.Location = new System.Drawing.Point(208, 89);
            this.textBox15415SG_G.Name = "textBox15415SG_G";
            this.textBox15415SG_G.ReadOnly = true;
            this.textBox15415SG_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415SG_G.TabIndex = 22;
            // 
            // label15415RD
            // 
            this.label15415RD.Location = new System.Drawing.Point(16, 188);
            this.label15415RD.Name = "label15415RD";
            this.label15415RD.Size = new System.Drawing.Size(128, 32);
            this.label15415RD.TabIndex = 21;
            // 
            // label15415GNU
            // 
            this.label15415GNU.Location = new System.Drawing.Point(16, 320);
            this.label15415GNU.Name = "label15415GNU";
            this.label15415GNU.Size = new System.Drawing.Size(128, 32);
            this.label15415GNU.TabIndex = 18;
            // 
            // label15415UEC
            // 
            this.label15415UEC.Location = new System.Drawing.Point(16, 287);
            this.label15415UEC.Name = "label15415UEC";
            this.label15415UEC.Size = new System.Drawing.Size(128, 32);
            this.label15415UEC.TabIndex = 17;
            // 
            // label15415ANU
            // 
            this.label15415ANU.Location = new System.Drawing.Point(16, 254);
            this.label15415ANU.Name = "label15415ANU";
            this.label15415ANU.Size = new System.Drawing.Size(128, 32);
            this.label15415ANU.TabIndex = 16;
            // 
            // label15415FPD
            // 
            this.label15415FPD.Location = new System.Drawing.Point(16, 155);
            this.label15415FPD.Name = "label15415FPD";
            this.label15415FPD.Size = new System.Drawing.Size(128, 32);
            this.label15415FPD.TabIndex = 15;
            // 
            // label15415SC
            // 
            this.label15415SC.Location = new System.Drawing.Point(16, 221);
            this.label15415SC.Name = "label15415SC";
            this.label15415SC.Size = new System.Drawing.Size(128, 32);
            this.label15415SC.TabIndex = 14;
            // 
            // label15415M
            // 
            this.label15415M.Location = new System.Drawing.Point(16, 122);
            this.label15415M.Name = "label15415M";
            this.label15415M.Size = new System.Drawing.Size(128, 32);
            this.label15415M.TabIndex = 13;
            // 
            // label15415SG
            // 
            this.label15415SG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15415SG.Location = new System.Drawing.Point(8, 89);
            this.label15415SG.Name = "label15415SG";
            this.label15415SG.Size = new System.Drawing.Size(128, 32);
            this.label15415SG.TabIndex = 12;
            // 
            // label15415Method
            // 
            this.label15415Method.Location = new System.Drawing.Point(176, 32);
            this.label15415Method.Name = "label15415Method";
            this.label15415Method.Size = new System.Drawing.Size(80, 32);
            this.label15415Method.TabIndex = 11;
            // 
            // label15415Mode
            // 
            this.label15415Mode.Location = new System.Drawing.Point(8, 32);
            this.label15415Mode.Name = "label15415Mode";
            this.label15415Mode.Size = new System.Drawing.Size(168, 23);
            this.label15415Mode.TabIndex = 10;
            // 
            // pictureBox15415RedOff
            // 
            this.pictureBox15415RedOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15415RedOff.Image")));
            this.pictureBox15415RedOff.Location = new System.Drawing.Point(208, 8);
            this.pictureBox15415RedOff.Name = "pictureBox15415RedOff";
            this.pictureBox15415RedOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBox15415RedOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox15415RedOff.TabIndex = 7;
            this.pictureBox15415RedOff.TabStop = false;
            // 
            // pictureBox15415GreenOff
            // 
            this.pictureBox15415GreenOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15415GreenOff.Image")));
            this.pictureBox15415GreenOff.Location = new System.Drawing.Point(184, 8);
            this.pictureBox15415GreenOff.Name = "pictureBox15415GreenOff";
            this.pictureBox15415GreenOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBox15415GreenOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox15415GreenOff.TabIndex = 9;
            this.pictureBox15415GreenOff.TabStop = false;
            // 
            // pictureBox15415RedOn
            // 
            this.pictureBox15415RedOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15415RedOn.Image")));
            this.pictureBox15415RedOn.Location = new System.Drawing.Point(208, 8);
            this.pictureBox15415RedOn.Name = "pictureBox15415RedOn";
            this.pictureBox15415RedOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBox15415RedOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox15415RedOn.TabIndex = 8;
            this.pictureBox15415RedOn.TabStop = false;
            // 
            // pictureBox15415GreenOn
            // 
            this.pictureBox15415GreenOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15415GreenOn.Image")));
            this.pictureBox15415GreenOn.Location = new System.Drawing.Point(184, 8);
            this.pictureBox15415GreenOn.Name = "pictureBox15415GreenOn";
            this.pictureBox15415GreenOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBox15415GreenOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox15415GreenOn.TabIndex = 6;
            this.pictureBox15415GreenOn.TabStop = false;
            // 
            // label15415CodeQuality
            // 
            this.label15415CodeQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15415CodeQuality.Location = new System.Drawing.Point(8, 8);
            this.label15415CodeQuality.Name = "label15415CodeQuality";
            this.label15415CodeQuality.Size = new System.Drawing.Size(176, 23);
            this.label15415CodeQuality.TabIndex = 5;
            this.label15415CodeQuality.Text = "Code Quality";
            // 
            // panelPrintGrowth
            // 
            this.panelPrintGrowth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPrintGrowth.Controls.Add(this.textBoxPrintGrowthHorVal);
            this.panelPrintGrowth.Controls.Add(this.textBoxPrintGrowthVertVal);
            this.panelPrintGrowth.Controls.Add(this.labelPrintGrowthHor);
            this.panelPrintGrowth.Controls.Add(this.labelPrintGrowthVert);
            this.panelPrintGrowth.Controls.Add(this.labelPrintGrowth);
            this.panelPrintGrowth.Location = new System.Drawing.Point(0, 312);
            this.panelPrintGrowth.Name = "panelPrintGrowth";
            this.panelPrintGrowth.Size = new System.Drawing.Size(260, 114);
            this.panelPrintGrowth.TabIndex = 42;
            this.panelPrintGrowth.Visible = false;
            // 
            // textBoxPrintGrowthHorVal
            // 
            this.textBoxPrintGrowthHorVal.Location = new System.Drawing.Point(144, 40);
            this.textBoxPrintGrowthHorVal.Name = "textBoxPrintGrowthHorVal";
            this.textBoxPrintGrowthHorVal.ReadOnly = true;
            this.textBoxPrintGrowthHorVal.Size = new System.Drawing.Size(96, 20);
            this.textBoxPrintGrowthHorVal.TabIndex = 41;
            // 
            // textBoxPrintGrowthVertVal
            // 
            this.textBoxPrintGrowthVertVal.Location = new System.Drawing.Point(144, 73);
            this.textBoxPrintGrowthVertVal.Name = "textBoxPrintGrowthVertVal";
            this.textBoxPrintGrowthVertVal.ReadOnly = true;
            this.textBoxPrintGrowthVertVal.Size = new System.Drawing.Size(96, 20);
            this.textBoxPrintGrowthVertVal.TabIndex = 40;
            // 
            // labelPrintGrowthHor
            // 
            this.labelPrintGrowthHor.Location = new System.Drawing.Point(8, 40);
            this.labelPrintGrowthHor.Name = "labelPrintGrowthHor";
            this.labelPrintGrowthHor.Size = new System.Drawing.Size(128, 32);
            this.labelPrintGrowthHor.TabIndex = 39;
            // 
            // labelPrintGrowthVert
            // 
            this.labelPrintGrowthVert.Location = new System.Drawing.Point(8, 73);
            this.labelPrintGrowthVert.Name = "labelPrintGrowthVert";
            this.labelPrintGrowthVert.Size = new System.Drawing.Size(128, 32);
            this.labelPrintGrowthVert.TabIndex = 38;
            // 
            // labelPrintGrowth
            // 
            this.labelPrintGrowth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrintGrowth.Location = new System.Drawing.Point(8, 8);
            this.labelPrintGrowth.Name = "labelPrintGrowth";
            this.labelPrintGrowth.Size = new System.Drawing.Size(240, 23);
            this.labelPrintGrowth.TabIndex = 5;
            this.labelPrintGrowth.Text = "Print Growth";
            // 
            // panelDPCQ
            // 
            this.panelDPCQ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDPCQ.Controls.Add(this.textBoxDPSG_G);
            this.panelDPCQ.Controls.Add(this.labelDPSG);
            this.panelDPCQ.Controls.Add(this.labelDPGrade);
            this.panelDPCQ.Controls.Add(this.labelDPResult);
            this.panelDPCQ.Controls.Add(this.textBoxDPPF_G);
            this.panelDPCQ.Controls.Add(this.textBoxDPPF_V);
            this.panelDPCQ.Controls.Add(this.textBoxDPSOF_V);
            this.panelDPCQ.Controls.Add(this.textBoxDPSOF_G);
            this.panelDPCQ.Controls.Add(this.textBoxDPDA_G);
            this.panelDPCQ.Controls.Add(this.textBoxDPDA_V);
            this.panelDPCQ.Controls.Add(this.labelDPPF);
            this.panelDPCQ.Controls.Add(this.labelDPSOF);
            this.panelDPCQ.Controls.Add(this.labelDPDA);
            this.panelDPCQ.Controls.Add(this.labelDPMethod);
            this.panelDPCQ.Controls.Add(this.labelDPMode);
            this.panelDPCQ.Controls.Add(this.pictureBoxDPRedOff);
            this.panelDPCQ.Controls.Add(this.pictureBoxDPGreenOff);
            this.panelDPCQ.Controls.Add(this.pictureBoxDPRedOn);
            this.panelDPCQ.Controls.Add(this.pictureBoxDPGreenOn);
            this.panelDPCQ.Controls.Add(this.labelCodeQualityDP);
            this.panelDPCQ.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDPCQ.Location = new System.Drawing.Point(0, 0);
            this.panelDPCQ.Name = "panelDPCQ";
            this.panelDPCQ.Size = new System.Drawing.Size(260, 228);
            this.panelDPCQ.TabIndex = 40;
            this.panelDPCQ.Visible = false;
            // 
            // textBoxDPSG_G
            // 
            this.textBoxDPSG_G.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxDPSG_G.Location = new System.Drawing.Point(208, 88);
            this.textBoxDPSG_G.Name = "textBoxDPSG_G";
            this.textBoxDPSG_G.ReadOnly = true;
            this.textBoxDPSG_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxDPSG_G.TabIndex = 39;
            // 
            // labelDPSG
            // 
            this.labelDPSG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDPSG.Location = new System.Drawing.Point(8, 88);
            this.labelDPSG.Name = "labelDPSG";
            this.labelDPSG.Size = new System.Drawing.Size(128, 32);
            this.labelDPSG.TabIndex = 38;
            //
            // labelDPGrade
            // 
            this.labelDPGrade.Location = new System.Drawing.Point(208, 64);
            this.labelDPGrade.Name = "labelDPGrade";
            this.labelDPGrade.Size = new System.Drawing.Size(52, 23);
            this.labelDPGrade.TabIndex = 37;
            // 
            // labelDPResult
            // 
            this.labelDPResult.Location = new System.Drawing.Point(139, 64);
            this.labelDPResult.Name = "labelDPResult";
            this.labelDPResult.Size = new System.Drawing.Size(69, 23);
            this.labelDPResult.TabIndex = 36;
            // 
            // textBoxDPPF_G
            // 
            this.textBoxDPPF_G.Location = new System.Drawing.Point(208, 187);
            this.textBoxDPPF_G.Name = "textBoxDPPF_G";
            this.textBoxDPPF_G.ReadOnly = true;
            this.textBoxDPPF_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxDPPF_G.TabIndex = 30;
            // 
            // textBoxDPPF_V
            // 
            this.textBoxDPPF_V.Location = new System.Drawing.Point(144, 187);
            this.textBoxDPPF_V.Name = "textBoxDPPF_V";
            this.textBoxDPPF_V.ReadOnly = true;
            this.textBoxDPPF_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxDPPF_V.TabIndex = 29;
            // 
            // textBoxDPSOF_V
            // 
            this.textBoxDPSOF_V.Location = new System.Drawing.Point(144, 154);
            this.textBoxDPSOF_V.Name = "textBoxDPSOF_V";
            this.textBoxDPSOF_V.ReadOnly = true;
            this.textBoxDPSOF_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxDPSOF_V.TabIndex = 28;
            // 
            // textBoxDPSOF_G
            // 
            this.textBoxDPSOF_G.Location = new System.Drawing.Point(208, 154);
            this.textBoxDPSOF_G.Name = "textBoxDPSOF_G";
            this.textBoxDPSOF_G.ReadOnly = true;
            this.textBoxDPSOF_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxDPSOF_G.TabIndex = 27;
            // 
            // textBoxDPDA_G
            // 
            this.textBoxDPDA_G.Location = new System.Drawing.Point(208, 121);
            this.textBoxDPDA_G.Name = "textBoxDPDA_G";
            this.textBoxDPDA_G.ReadOnly = true;
            this.textBoxDPDA_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxDPDA_G.TabIndex = 25;
            // 
            // textBoxDPDA_V
            // 
            this.textBoxDPDA_V.Location = new System.Drawing.Point(144, 121);
            this.textBoxDPDA_V.Name = "textBoxDPDA_V";
            this.textBoxDPDA_V.ReadOnly = true;
            this.textBoxDPDA_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxDPDA_V.TabIndex = 24;
            // 
            // labelDPPF
            // 
            this.labelDPPF.Location = new System.Drawing.Point(16, 187);
            this.labelDPPF.Name = "labelDPPF";
            this.labelDPPF.Size = new System.Drawing.Size(128, 32);
            this.labelDPPF.TabIndex = 17;
            // 
            // labelDPSOF
            // 
            this.labelDPSOF.Location = new System.Drawing.Point(16, 154);
            this.labelDPSOF.Name = "labelDPSOF";
            this.labelDPSOF.Size = new System.Drawing.Size(128, 32);
            this.labelDPSOF.TabIndex = 16;
            // 
            // labelDPDA
            // 
            this.labelDPDA.Location = new System.Drawing.Point(16, 121);
            this.labelDPDA.Name = "labelDPDA";
            this.labelDPDA.Size = new System.Drawing.Size(128, 32);
            this.labelDPDA.TabIndex = 14;
            // 
            // labelDPMethod
            // 
            this.labelDPMethod.Location = new System.Drawing.Point(176, 32);
            this.labelDPMethod.Name = "labelDPMethod";
            this.labelDPMethod.Size = new System.Drawing.Size(80, 32);
            this.labelDPMethod.TabIndex = 11;
            // 
            // labelDPMode
            // 
            this.labelDPMode.Location = new System.Drawing.Point(8, 32);
            this.labelDPMode.Name = "labelDPMode";
            this.labelDPMode.Size = new System.Drawing.Size(168, 23);
            this.labelDPMode.TabIndex = 10;
            // 
            // pictureBoxDPRedOff
            // 
			this.pictureBoxDPRedOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDPRedOff.Image")));
			this.pictureBoxDPRedOff.Location = new System.Drawing.Point(208, 8);
            this.pictureBoxDPRedOff.Name = "pictureBoxDPRedOff";
            this.pictureBoxDPRedOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxDPRedOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxDPRedOff.TabIndex = 7;
            this.pictureBoxDPRedOff.TabStop = false;
            // 
            // pictureBoxDPGreenOff
            // 
			this.pictureBoxDPGreenOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDPGreenOff.Image")));
			this.pictureBoxDPGreenOff.Location = new System.Drawing.Point(184, 8);
            this.pictureBoxDPGreenOff.Name = "pictureBoxDPGreenOff";
            this.pictureBoxDPGreenOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxDPGreenOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxDPGreenOff.TabIndex = 9;
            this.pictureBoxDPGreenOff.TabStop = false;
            // 
            // pictureBoxDPRedOn
            // 
			this.pictureBoxDPRedOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDPRedOn.Image")));
			this.pictureBoxDPRedOn.Location = new System.Drawing.Point(208, 8);
            this.pictureBoxDPRedOn.Name = "pictureBoxDPRedOn";
            this.pictureBoxDPRedOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxDPRedOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxDPRedOn.TabIndex = 8;
            this.pictureBoxDPRedOn.TabStop = false;
            // 
            // pictureBoxDPGreenOn
            // 
			this.pictureBoxDPGreenOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDPGreenOn.Image")));
			this.pictureBoxDPGreenOn.Location = new System.Drawing.Point(184, 8);
            this.pictureBoxDPGreenOn.Name = "pictureBoxDPGreenOn";
            this.pictureBoxDPGreenOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxDPGreenOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxDPGreenOn.TabIndex = 6;
            this.pictureBoxDPGreenOn.TabStop = false;
            // 
            // labelCodeQualityDP
            // 
            this.labelCodeQualityDP.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCodeQualityDP.Location = new System.Drawing.Point(8, 8);
            this.labelCodeQualityDP.Name = "labelCodeQualityDP";
            this.labelCodeQualityDP.Size = new System.Drawing.Size(176, 23);
            this.labelCodeQualityDP.TabIndex = 5;
            this.labelCodeQualityDP.Text = "Code Quality";
            // 
            // panelValidation
            // 
            this.panelValidation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelValidation.Controls.Add(this.panelValidationValid);
            this.panelValidation.Controls.Add(this.pictureBoxRedOff);
            this.panelValidation.Controls.Add(this.pictureBoxGreenOff);
            this.panelValidation.Controls.Add(this.pictureBoxRedOn);
            this.panelValidation.Controls.Add(this.pictureBoxGreenOn);
            this.panelValidation.Controls.Add(this.labelDataValidation);
            this.panelValidation.Controls.Add(this.panelValidationInvalid);
            this.panelValidation.Location = new System.Drawing.Point(0, 416);
            this.panelValidation.Name = "panelValidation";
            this.panelValidation.Size = new System.Drawing.Size(260, 232);
            this.panelValidation.TabIndex = 0;
            this.panelValidation.Visible = false;
            // 
            // panelValidationValid
            // 
            this.panelValidationValid.Controls.Add(this.textBoxFormatHeader);
            this.panelValidationValid.Controls.Add(this.labelFormatHeader);
            this.panelValidationValid.Controls.Add(this.labelDataElements);
            this.panelValidationValid.Controls.Add(this.labelConcatenatedUID);
            this.panelValidationValid.Controls.Add(this.listBoxDataElements);
            this.panelValidationValid.Controls.Add(this.textBoxConcatenatedUID);
            this.panelValidationValid.Location = new System.Drawing.Point(0, 40);
            this.panelValidationValid.Name = "panelValidationValid";
            this.panelValidationValid.Size = new System.Drawing.Size(256, 224);
            this.panelValidationValid.TabIndex = 11;
            this.panelValidationValid.Visible = false;
            // 
            // textBoxFormatHeader
            // 
            this.textBoxFormatHeader.Location = new System.Drawing.Point(32, 88);
            this.textBoxFormatHeader.Name = "textBoxFormatHeader";
            this.textBoxFormatHeader.ReadOnly = true;
            this.textBoxFormatHeader.Size = new System.Drawing.Size(100, 20);
            this.textBoxFormatHeader.TabIndex = 9;
            // 
            // labelFormatHeader
            // 
            this.labelFormatHeader.Location = new System.Drawing.Point(8, 64);
            this.labelFormatHeader.Name = "labelFormatHeader";
            this.labelFormatHeader.Size = new System.Drawing.Size(224, 23);
            this.labelFormatHeader.TabIndex = 6;
            this.labelFormatHeader.Text = "Format Header";
            // 
            // labelDataElements
            // 
            this.labelDataElements.Location = new System.Drawing.Point(8, 120);
            this.labelDataElements.Name = "labelDataElements";
            this.labelDataElements.Size = new System.Drawing.Size(224, 23);
            this.labelDataElements.TabIndex = 7;
            this.labelDataElements.Text = "DataElements";
            // 
            // labelConcatenatedUID
            // 
            this.labelConcatenatedUID.Location = new System.Drawing.Point(8, 8);
            this.labelConcatenatedUID.Name = "labelConcatenatedUID";
            this.labelConcatenatedUID.Size = new System.Drawing.Size(224, 23);
            this.labelConcatenatedUID.TabIndex = 5;
            this.labelConcatenatedUID.Text = "Concatenated UID";
            // 
            // listBoxDataElements
            // 
            this.listBoxDataElements.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.listBoxDataElements.Location = new System.Drawing.Point(32, 144);
            this.listBoxDataElements.Name = "listBoxDataElements";
            this.listBoxDataElements.Size = new System.Drawing.Size(200, 56);
            this.listBoxDataElements.TabIndex = 10;
            // 
            // textBoxConcatenatedUID
            // 
            this.textBoxConcatenatedUID.Location = new System.Drawing.Point(32, 32);
            this.textBoxConcatenatedUID.Name = "textBoxConcatenatedUID";
            this.textBoxConcatenatedUID.ReadOnly = true;
            this.textBoxConcatenatedUID.Size = new System.Drawing.Size(200, 20);
            this.textBoxConcatenatedUID.TabIndex = 8;
            // 
            // pictureBoxRedOff
            // 
			this.pictureBoxRedOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRedOff.Image")));
			this.pictureBoxRedOff.Location = new System.Drawing.Point(216, 8);
            this.pictureBoxRedOff.Name = "pictureBoxRedOff";
            this.pictureBoxRedOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRedOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxRedOff.TabIndex = 2;
            this.pictureBoxRedOff.TabStop = false;
            // 
            // pictureBoxGreenOff
            // 
			this.pictureBoxGreenOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGreenOff.Image")));
			this.pictureBoxGreenOff.Location = new System.Drawing.Point(192, 8);
            this.pictureBoxGreenOff.Name = "pictureBoxGreenOff";
            this.pictureBoxGreenOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxGreenOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxGreenOff.TabIndex = 4;
            this.pictureBoxGreenOff.TabStop = false;
            // 
            // pictureBoxRedOn
            // 
			this.pictureBoxRedOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRedOn.Image")));
			this.pictureBoxRedOn.Location = new System.Drawing.Point(216, 8);
            this.pictureBoxRedOn.Name = "pictureBoxRedOn";
            this.pictureBoxRedOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRedOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxRedOn.TabIndex = 3;
            this.pictureBoxRedOn.TabStop = false;
            // 
            // pictureBoxGreenOn
            // 
			this.pictureBoxGreenOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGreenOn.Image")));
			this.pictureBoxGreenOn.Location = new System.Drawing.Point(192, 8);
            this.pictureBoxGreenOn.Name = "pictureBoxGreenOn";
            this.pictureBoxGreenOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxGreenOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxGreenOn.TabIndex = 1;
            this.pictureBoxGreenOn.TabStop = false;
            // 
            // labelDataValidation
            // 
            this.labelDataValidation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataValidation.Location = new System.Drawing.Point(8, 8);
            this.labelDataValidation.Name = "labelDataValidation";
            this.labelDataValidation.Size = new System.Drawing.Size(184, 23);
            this.labelDataValidation.TabIndex = 0;
            this.labelDataValidation.Text = "Data Validation";
            // 
            // panelValidationInvalid
            // 
            this.panelValidationInvalid.Controls.Add(this.textBoxVaErrorCode);
            this.panelValidationInvalid.Controls.Add(this.labelVaErrorCode);
            this.panelValidationInvalid.Controls.Add(this.labelVaErrorString);
            this.panelValidationInvalid.Controls.Add(this.labelVaErrorPos);
			this.panelValidationInvalid.Controls.Add(this.listBoxVaErrorString);
			this.panelValidationInvalid.Controls.Add(this.textBoxVaErrorPos);
			this.panelValidationInvalid.Location = new System.Drawing.Point(0, 40);
            this.panelValidationInvalid.Name = "panelValidationInvalid";
            this.panelValidationInvalid.Size = new System.Drawing.Size(256, 224);
            this.panelValidationInvalid.TabIndex = 12;
            this.panelValidationInvalid.Visible = false;
            // 
            // textBoxVaErrorCode
            // 
            this.textBoxVaErrorCode.Location = new System.Drawing.Point(32, 88);
            this.textBoxVaErrorCode.Name = "textBoxVaErrorCode";
            this.textBoxVaErrorCode.ReadOnly = true;
            this.textBoxVaErrorCode.Size = new System.Drawing.Size(100, 20);
            this.textBoxVaErrorCode.TabIndex = 9;
            // 
            // labelVaErrorCode
            // 
            this.labelVaErrorCode.Location = new System.Drawing.Point(8, 64);
            this.labelVaErrorCode.Name = "labelVaErrorCode";
            this.labelVaErrorCode.Size = new System.Drawing.Size(224, 23);
            this.labelVaErrorCode.TabIndex = 6;
            this.labelVaErrorCode.Text = "Error Code";
            // 
            // labelVaErrorString
            // 
            this.labelVaErrorString.Location = new System.Drawing.Point(8, 120);
            this.labelVaErrorString.Name = "labelVaErrorString";
            this.labelVaErrorString.Size = new System.Drawing.Size(224, 23);
            this.labelVaErrorString.TabIndex = 7;
            this.labelVaErrorString.Text = "Error";
            // 
            // labelVaErrorPos
            // 
            this.labelVaErrorPos.Location = new System.Drawing.Point(8, 8);
            this.labelVaErrorPos.Name = "labelVaErrorPos";
            this.labelVaErrorPos.Size = new System.Drawing.Size(224, 23);
            this.labelVaErrorPos.TabIndex = 5;
            this.labelVaErrorPos.Text = "Error Position";
            // 
            // listBoxVaErrorString
            // 
            this.listBoxVaErrorString.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.listBoxVaErrorString.Location = new System.Drawing.Point(32, 144);
            this.listBoxVaErrorString.Name = "listBoxVaErrorString";
            this.listBoxVaErrorString.Size = new System.Drawing.Size(200, 56);
            this.listBoxVaErrorString.TabIndex = 10;
            // 
            // textBoxVaErrorPos
            // 
            this.textBoxVaErrorPos.Location = new System.Drawing.Point(32, 32);
            this.textBoxVaErrorPos.Name = "textBoxVaErrorPos";
            this.textBoxVaErrorPos.ReadOnly = true;
            this.textBoxVaErrorPos.Size = new System.Drawing.Size(200, 20);
            this.textBoxVaErrorPos.TabIndex = 8;
            // 
            // panelCodeQualitySupplemental
            // 
            this.panelCodeQualitySupplemental.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxImageSharpnessVal);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxImageSharpnessGrade);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxFinderPatternDotMatrixGrade);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxFinderPatternDotMatrixVal);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxFinderPatternContinuousGrade);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxFinderPatternContinuousVal);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxModuleSeparabilityGrade);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxModuleSeparabilityVal);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxSymbolSeparabilityVal);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxSymbolSeparabilityGrade);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxBackgroundUniformityGrade);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxBackgroundUniformityVal);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelImageSharpness);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelFinderPatternDotMatrix);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelFinderPatternContinuous);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelModuleSeparability);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelSymbolSeparability);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelBackgroundUniformity);
            this.panelCodeQualitySupplemental.Controls.Add(this.pictureBox1);
            this.panelCodeQualitySupplemental.Controls.Add(this.pictureBox2);
            this.panelCodeQualitySupplemental.Controls.Add(this.pictureBox3);
            this.panelCodeQualitySupplemental.Controls.Add(this.pictureBox4);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelSupplemental);
            this.panelCodeQualitySupplemental.Location = new System.Drawing.Point(0, 0);
            this.panelCodeQualitySupplemental.Name = "panelCodeQualitySupplemental";
            this.panelCodeQualitySupplemental.Size = new System.Drawing.Size(260, 0);
            this.panelCodeQualitySupplemental.TabIndex = 38;
            this.panelCodeQualitySupplemental.Visible = false;
            // 
            // textBoxImageSharpnessVal
            // 
            this.textBoxImageSharpnessVal.Location = new System.Drawing.Point(136, 160);
            this.textBoxImageSharpnessVal.Name = "textBoxImageSharpnessVal";
            this.textBoxImageSharpnessVal.ReadOnly = true;
            this.textBoxImageSharpnessVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxImageSharpnessVal.TabIndex = 37;
            // 
            // textBoxImageSharpnessGrade
            // 
            this.textBoxImageSharpnessGrade.Location = new System.Drawing.Point(200, 160);
            this.textBoxImageSharpnessGrade.Name = "textBoxImageSharpnessGrade";
            this.textBoxImageSharpnessGrade.ReadOnly = true;
            this.textBoxImageSharpnessGrade.Size = new System.Drawing.Size(40, 20);
            this.textBoxImageSharpnessGrade.TabIndex = 36;
            // 
            // textBoxFinderPatternDotMatrixGrade
            // 
            this.textBoxFinderPatternDotMatrixGrade.Location = new System.Drawing.Point(200, 136);
            this.textBoxFinderPatternDotMatrixGrade.Name = "textBoxFinderPatternDotMatrixGrade";
            this.textBoxFinderPatternDotMatrixGrade.ReadOnly = true;
            this.textBoxFinderPatternDotMatrixGrade.Size = new System.Drawing.Size(40, 20);
            this.textBoxFinderPatternDotMatrixGrade.TabIndex = 34;
            // 
            // textBoxFinderPatternDotMatrixVal
            // 
            this.textBoxFinderPatternDotMatrixVal.Location = new System.Drawing.Point(136, 136);
            this.textBoxFinderPatternDotMatrixVal.Name = "textBoxFinderPatternDotMatrixVal";
            this.textBoxFinderPatternDotMatrixVal.ReadOnly = true;
            this.textBoxFinderPatternDotMatrixVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxFinderPatternDotMatrixVal.TabIndex = 33;
            // 
            // textBoxFinderPatternContinuousGrade
            // 
            this.textBoxFinderPatternContinuousGrade.Location = new System.Drawing.Point(200, 112);
            this.textBoxFinderPatternContinuousGrade.Name = "textBoxFinderPatternContinuousGrade";
            this.textBoxFinderPatternContinuousGrade.ReadOnly = true;
            this.textBoxFinderPatternContinuousGrade.Size = new System.Drawing.Size(40, 20);
            this.textBoxFinderPatternContinuousGrade.TabIndex = 32;
            // 
            // textBoxFinderPatternContinuousVal
            // 
            this.textBoxFinderPatternContinuousVal.Location = new System.Drawing.Point(136, 112);
            this.textBoxFinderPatternContinuousVal.Name = "textBoxFinderPatternContinuousVal";
            this.textBoxFinderPatternContinuousVal.ReadOnly = true;
            this.textBoxFinderPatternContinuousVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxFinderPatternContinuousVal.TabIndex = 31;
            // 
            // textBoxModuleSeparabilityGrade
            // 
            this.textBoxModuleSeparabilityGrade.Location = new System.Drawing.Point(200, 88);
            this.textBoxModuleSeparabilityGrade.Name = "textBoxModuleSeparabilityGrade";
            this.textBoxModuleSeparabilityGrade.ReadOnly = true;
            this.textBoxModuleSeparabilityGrade.Size = new System.Drawing.Size(40, 20);
            this.textBoxModuleSeparabilityGrade.TabIndex = 30;
            // 
            // textBoxModuleSeparabilityVal
            // 
            this.textBoxModuleSeparabilityVal.Location = new System.Drawing.Point(136, 88);
            this.textBoxModuleSeparabilityVal.Name = "textBoxModuleSeparabilityVal";
            this.textBoxModuleSeparabilityVal.ReadOnly = true;
            this.textBoxModuleSeparabilityVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxModuleSeparabilityVal.TabIndex = 29;
            // 
            // textBoxSymbolSeparabilityVal
            // 
            this.textBoxSymbolSeparabilityVal.Location = new System.Drawing.Point(136, 64);
            this.textBoxSymbolSeparabilityVal.Name = "textBoxSymbolSeparabilityVal";
            this.textBoxSymbolSeparabilityVal.ReadOnly = true;
            this.textBoxSymbolSeparabilityVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxSymbolSeparabilityVal.TabIndex = 28;
            // 
            // textBoxSymbolSeparabilityGrade
            // 
            this.textBoxSymbolSeparabilityGrade.Location = new System.Drawing.Point(200, 64);
            this.textBoxSymbolSeparabilityGrade.Name = "textBoxSymbolSeparabilityGrade";
            this.textBoxSymbolSeparabilityGrade.ReadOnly = true;
            this.textBoxSymbolSeparabilityGrade.Size = new System.Drawing.Size(40, 20);
            this.textBoxSymbolSeparabilityGrade.TabIndex = 27;
            // 
            // textBoxBackgroundUniformityGrade
            // 
            this.textBoxBackgroundUniformityGrade.Location = new System.Drawing.Point(200, 40);
            this.textBoxBackgroundUniformityGrade.Name = "textBoxBackgroundUniformityGrade";
            this.textBoxBackgroundUniformityGrade.ReadOnly = true;
            this.textBoxBackgroundUniformityGrade.Size = new System.Drawing.Size(40, 20);
            this.textBoxBackgroundUniformityGrade.TabIndex = 25;
            // 
            // textBoxBackgroundUniformityVal
            // 
            this.textBoxBackgroundUniformityVal.Location = new System.Drawing.Point(136, 40);
            this.textBoxBackgroundUniformityVal.Name = "textBoxBackgroundUniformityVal";
            this.textBoxBackgroundUniformityVal.ReadOnly = true;
            this.textBoxBackgroundUniformityVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxBackgroundUniformityVal.TabIndex = 24;
            // 
            // labelImageSharpness
            // 
            this.labelImageSharpness.Location = new System.Drawing.Point(8, 160);
            this.labelImageSharpness.Name = "labelImageSharpness";
            this.labelImageSharpness.Size = new System.Drawing.Size(128, 23);
            this.labelImageSharpness.TabIndex = 20;
            // 
            // labelFinderPatternDotMatrix
            // 
            this.labelFinderPatternDotMatrix.Location = new System.Drawing.Point(8, 136);
            this.labelFinderPatternDotMatrix.Name = "labelFinderPatternDotMatrix";
            this.labelFinderPatternDotMatrix.Size = new System.Drawing.Size(128, 23);
            this.labelFinderPatternDotMatrix.TabIndex = 19;
            // 
            // labelFinderPatternContinuous
            // 
            this.labelFinderPatternContinuous.Location = new System.Drawing.Point(8, 112);
            this.labelFinderPatternContinuous.Name = "labelFinderPatternContinuous";
            this.labelFinderPatternContinuous.Size = new System.Drawing.Size(128, 23);
            this.labelFinderPatternContinuous.TabIndex = 18;
            // 
            // labelModuleSeparability
            // 
            this.labelModuleSeparability.Location = new System.Drawing.Point(8, 88);
            this.labelModuleSeparability.Name = "labelModuleSeparability";
            this.labelModuleSeparability.Size = new System.Drawing.Size(128, 23);
            this.labelModuleSeparability.TabIndex = 17;
            // 
            // labelSymbolSeparability
            // 
            this.labelSymbolSeparability.Location = new System.Drawing.Point(8, 64);
            this.labelSymbolSeparability.Name = "labelSymbolSeparability";
            this.labelSymbolSeparability.Size = new System.Drawing.Size(128, 23);
            this.labelSymbolSeparability.TabIndex = 16;
            // 
            // labelBackgroundUniformity
            // 
            this.labelBackgroundUniformity.Location = new System.Drawing.Point(8, 40);
            this.labelBackgroundUniformity.Name = "labelBackgroundUniformity";
            this.labelBackgroundUniformity.Size = new System.Drawing.Size(128, 23);
            this.labelBackgroundUniformity.TabIndex = 14;
            // 
            // pictureBox1
            // 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(208, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(176, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(208, 8);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 8;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(176, 8);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(24, 24);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 6;
            this.pictureBox4.TabStop = false;
            // 
            // labelSupplemental
            // 
            this.labelSupplemental.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSupplemental.Location = new System.Drawing.Point(8, 8);
            this.labelSupplemental.Name = "labelSupplemental";
            this.labelSupplemental.Size = new System.Drawing.Size(168, 23);
            this.labelSupplemental.TabIndex = 5;
            this.labelSupplemental.Text = "Supp";
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(20, 20);
            this.labelInfo.MaximumSize = new System.Drawing.Size(224, 224);
            this.labelInfo.MinimumSize = new System.Drawing.Size(224, 0);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(224, 13);
            this.labelInfo.TabIndex = 38;
            this.labelInfo.Text = "label1";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelInfo.Visible = false;
            // 
            // panelOverallStatus
            // 
            this.panelOverallStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOverallStatus.Controls.Add(this.pictureBoxUnavailable);
            this.panelOverallStatus.Controls.Add(this.pictureBoxUncalibratedEn);
            this.panelOverallStatus.Controls.Add(this.pictureBoxInvalidEn);
            this.panelOverallStatus.Controls.Add(this.pictureBoxValidEn);
            this.panelOverallStatus.Controls.Add(this.pictureBoxWarning);
            this.panelOverallStatus.Controls.Add(this.pictureBoxInvalid);
            this.panelOverallStatus.Controls.Add(this.pictureBoxValid);
            this.panelOverallStatus.Location = new System.Drawing.Point(8, 8);
            this.panelOverallStatus.Name = "panelOverallStatus";
            this.panelOverallStatus.Size = new System.Drawing.Size(264, 88);
			this.panelOverallStatus.TabIndex = 0;
            // 
            // pictureBoxUnavailable
            // 
			this.pictureBoxUnavailable.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUnavailable.Image")));
			this.pictureBoxUnavailable.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxUnavailable.Name = "pictureBoxUnavailable";
            this.pictureBoxUnavailable.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxUnavailable.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxUnavailable.TabIndex = 0;
            this.pictureBoxUnavailable.TabStop = false;
            this.pictureBoxUnavailable.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxUnavailable_Paint);
            // 
            // pictureBoxUncalibratedEn
            // 
			this.pictureBoxUncalibratedEn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUncalibratedEn.Image")));
			this.pictureBoxUncalibratedEn.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxUncalibratedEn.Name = "pictureBoxUncalibratedEn";
            this.pictureBoxUncalibratedEn.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxUncalibratedEn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxUncalibratedEn.TabIndex = 6;
            this.pictureBoxUncalibratedEn.TabStop = false;
            this.pictureBoxUncalibratedEn.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxUncalibratedEn_Paint);
            // 
            // pictureBoxInvalidEn
            // 
			this.pictureBoxInvalidEn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInvalidEn.Image")));
			this.pictureBoxInvalidEn.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxInvalidEn.Name = "pictureBoxInvalidEn";
            this.pictureBoxInvalidEn.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxInvalidEn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxInvalidEn.TabIndex = 5;
            this.pictureBoxInvalidEn.TabStop = false;
            this.pictureBoxInvalidEn.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxInvalidEn_Paint);
            // 
            // pictureBoxValidEn
            // 
			this.pictureBoxValidEn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxValidEn.Image")));
			this.pictureBoxValidEn.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxValidEn.Name = "pictureBoxValidEn";
            this.pictureBoxValidEn.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxValidEn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxValidEn.TabIndex = 4;
            this.pictureBoxValidEn.TabStop = false;
            this.pictureBoxValidEn.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxValidEn_Paint);
            // 
            // pictureBoxWarning    
            // 
			this.pictureBoxWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarning.Image")));
			this.pictureBoxWarning.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxWarning.TabIndex = 3;
            this.pictureBoxWarning.TabStop = false;
            // 
            // pictureBoxInvalid
            // 
			this.pictureBoxInvalid.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInvalid.Image")));
			this.pictureBoxInvalid.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxInvalid.Name = "pictureBoxInvalid";
            this.pictureBoxInvalid.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxInvalid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxInvalid.TabIndex = 2;
            this.pictureBoxInvalid.TabStop = false;
            this.pictureBoxInvalid.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxInvalid_Paint);
            // 
            // pictureBoxValid
            // 
			this.pictureBoxValid.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxValid.Image")));
			this.pictureBoxValid.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxValid.Name = "pictureBoxValid";
            this.pictureBoxValid.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxValid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxValid.TabIndex = 1;
            this.pictureBoxValid.TabStop = false;
            this.pictureBoxValid.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxValid_Paint);
            // 
            // RAResultsPane
            // 
            this.Controls.Add(this.panelBack);
			this.Name = "RAResultsPane";
			this.Size = new System.Drawing.Size(280, 768);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SymbologyPane_Layout);
			this.panelBack.ResumeLayout(false);
			this.panelResults.ResumeLayout(false);
			this.panelResults.PerformLayout();
			this.panelCQLE.ResumeLayout(false);
			this.panelCQLE.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLERedOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLEGreenOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLERedOn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLEGreenOn)).EndInit();
			this.panelVerification.ResumeLayout(false);
			this.panelVerification.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationRedOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationGreenOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationRedOn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationGreenOn)).EndInit();
			this.panelCQ15415.ResumeLayout(false);
			this.panelCQ15415.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15415RedOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15415GreenOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15415RedOn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15415GreenOn)).EndInit();
			this.panelPrintGrowth.ResumeLayout(false);
			this.panelPrintGrowth.PerformLayout();
			this.panelDPCQ.ResumeLayout(false);
			this.panelDPCQ.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPRedOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPGreenOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPRedOn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPGreenOn)).EndInit();
			this.panelValidation.ResumeLayout(false);
			this.panelValidationValid.ResumeLayout(false);
			this.panelValidationValid.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRedOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreenOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRedOn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreenOn)).EndInit();
			this.panelValidationInvalid.ResumeLayout(false);
			this.panelValidationInvalid.PerformLayout();
			this.panelCodeQualitySupplemental.ResumeLayout(false);
			this.panelCodeQualitySupplemental.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.panelOverallStatus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnavailable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUncalibratedEn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidEn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxValidEn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxValid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Initialize control values
		/// </summary>
		private void InitControlValues() 
		{
			// Casts the setup root to ParameterTree and the entry to DisplayParameter, and either
			// cast throws if the object has another type. Because this runs first, a failed lookup
			// leaves the event unattached and mInitialised false.
			this.enabledLicensesParameter = ((DisplayParameter)((ParameterTree)this.mManager.SetupContainer.MainSetup).ContentDataObjects[this.enabledLicensesPathId]);

			// Each call adds one subscription. One handler call per read therefore needs the
			// Manager setter to alternate between non-null and null values; two non-null
			// assignments in a row attach the handler twice.
			this.mManager.CodeReadArrived += new Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer.CodeHandler(this.mManager_CodeReadArrived);

			// Set last, so it is true only when the handler really was attached.
			this.mInitialised = true;
		}


		/// <summary>
		/// UnInitialize control values
		/// </summary>
		private void UnInitControlValues()
		{
			// Removal works with a newly created delegate because delegates compare equal when
			// they wrap the same method on the same target. mManager still holds the last non-null
			// manager assigned.
			if(this.mInitialised)
				this.mManager.CodeReadArrived -= new Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer.CodeHandler(this.mManager_CodeReadArrived);

			this.mInitialised = false;
		}

		
		/// <summary>
		/// This gets accessed by the view container with the correct 
		/// manager when a pane's dockable instance is active in the view
		/// </summary>
		public Cognex.GalnoRia.DataMan.UIBase.ManagerBase Manager
		{
			set 
			{
				// A null value detaches from the stored manager but leaves mManager unchanged.
				if(value != null) 
				{
					this.mManager = value;
					// InitControlValues reads this.mManager, so the field must be stored first.
					InitControlValues();
				}
				else
					UnInitControlValues(); 
			}
		}

		/// ///////////////////////// event handlers

		private void SymbologyPane_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// panelResults starts at y 104, below the 88 px status panel placed at y 8, and keeps
			// an 8 px bottom margin, hence 112. At the designer height of 768 this gives 656, the
			// designer height of panelResults.
			panelResults.Height = this.Height - 112;
		}

		/// <summary>
		/// Raised by the manager for each read. The whole display is rebuilt from e.Result.
		/// </summary>
		private void mManager_CodeReadArrived(object sender, CodeReadEventArgs e)
		{
			DoCurrentCode(e.Result);
		}

		/// <summary>
		/// Rebuilds the pane from one read result in stages: the status picture, the grade panels
		/// with print growth, the supplemental panel, the validation panel, and finally labelInfo
		/// when none of those sections is shown. Each later stage positions itself from the Height
		/// and Bottom values set by earlier stages, so the stages must stay in this order. Panels a
		/// read does not use are collapsed to zero height, and the Height &gt; 10 tests below rely
		/// on that to tell shown panels from collapsed ones.
		/// </summary>
		public void DoCurrentCode(DataManReadResult result) 
		{
            // A null result returns before anything changes, so the previous read stays on screen.
            if (result == null)
                return;

            // assume all sections are shown
            bool allvalid = true;
            // Each flag starts true and is cleared when its section ends up hidden: invalid for
            // validation, cqvalid for the grade panels, allvalid for the supplemental panel.
            bool invalid = true;
            bool cqvalid = true;

            // Hidden at the start; it is shown again only at the end, when all three flags are
            // false.
            labelInfo.Visible = false;
            // All seven status pictures sit at the same spot (72,16, 128×48) in
            // panelOverallStatus, so the one brought to front last is the one seen. Starting with
            // the dash picture keeps it on top when no branch below matches, for example when
            // neither status is Ok or NotAvailable.
            pictureBoxUnavailable.BringToFront();

			// check overall validation status
			if (result.ValidationStatus == DataManResultAvailability.Ok &&
                result.CodeQualityStatus == DataManResultAvailability.Ok)
			{
				// green1
				pictureBoxValidEn.BringToFront();
				// The first four branches cover every pairing of Ok and NotAvailable: both Ok
				// shows pictureBoxValidEn, and any NotAvailable shows pictureBoxInvalidEn. The
				// single-status branches further down apply only when the other status has a third
				// value; for example, validation Ok with code quality in another state shows
				// pictureBoxValid.
				Debug.print(this, 3, "Valid!");
			}
			else if (result.ValidationStatus == DataManResultAvailability.NotAvailable &&
                     result.CodeQualityStatus == DataManResultAvailability.Ok)
			{
				// red1
				pictureBoxInvalidEn.BringToFront();
				Debug.print(this, 3, "Invalid!");
			}
			else if (result.ValidationStatus == DataManResultAvailability.Ok &&
                     result.CodeQualityStatus == DataManResultAvailability.NotAvailable)
			{
				// red2
				pictureBoxInvalidEn.BringToFront();
				Debug.print(this, 3, "Valid!");
			}
            else if (result.ValidationStatus == DataManResultAvailability.NotAvailable &&
                     result.CodeQualityStatus == DataManResultAvailability.NotAvailable)
            {
                // red3
                pictureBoxInvalidEn.BringToFront();
                Debug.print(this, 3, "Invalid!");
            }
            else if (result.ValidationStatus == DataManResultAvailability.Ok)
			{
				// green2
				pictureBoxValid.BringToFront();
				Debug.print(this, 3, "Valid!");
			}
            else if (result.ValidationStatus == DataManResultAvailability.NotAvailable)
			{
				// red4
				pictureBoxInvalid.BringToFront();
				Debug.print(this, 3, "Invalid!");
			}
            else if (result.CodeQualityStatus == DataManResultAvailability.Ok)
			{
				// green3
				pictureBoxValidEn.BringToFront();
				Debug.print(this, 3, "Invalid!");
			}
			else if (result.CodeQualityStatus == DataManResultAvailability.NotAvailable)
			{
				// red5
				pictureBoxInvalidEn.BringToFront();
				Debug.print(this, 3, "Invalid!");
			}
			// Checked after the chain above, so an uncalibrated result covers whichever picture
			// was chosen there.
			if (result.CalibrationStatus == DataManResultAvailability.NotAvailable)
			{
				pictureBoxUncalibratedEn.BringToFront();
				Debug.print(this, 3, "Invalid!");
			}

			// check code quality status
			// Verification Result
			CodeQualityMainData cqmVerification;
			// Ok and NotAvailable fill the grade panels the same way and differ only in which
			// indicator lamps are lit.
			if (result.CodeQualityStatus == DataManResultAvailability.Ok)
			{
				// Each panel has a green lamp pair at x 184 and a red pair at x 208, with the on
				// and off images overlapping. Bringing GreenOn and RedOff forward shows a lit
				// green lamp and an unlit red one.
				pictureBoxVerificationGreenOn.BringToFront();
				pictureBoxVerificationRedOff.BringToFront();
				pictureBox15415GreenOn.BringToFront();
				pictureBox15415RedOff.BringToFront();
				pictureBoxLEGreenOn.BringToFront();
				pictureBoxLERedOff.BringToFront();
				pictureBoxDPGreenOn.BringToFront();
				pictureBoxDPRedOff.BringToFront();
				// if one verification not available, will use the next available 
				cqmVerification = result.CodeQualityContractCompliantVerification;
				// The first non-null set wins, in the order ContractCompliant,
				// MarkQualityAssessment, ProcessControlMetrics, CalibrateSystem, Custom. If none
				// exists, the object built from empty strings and default pairs below is used
				// instead, so later property reads have an object to work on.
				if (result.CodeQualityContractCompliantVerification != null)
					cqmVerification = result.CodeQualityContractCompliantVerification;
				else if (result.CodeQualityMarkQualityAssessment != null)
					cqmVerification = result.CodeQualityMarkQualityAssessment;
				else if (result.CodeQualityProcessControlMetrics != null)
					cqmVerification = result.CodeQualityProcessControlMetrics;
				else if (result.CodeQualityCalibrateSystem != null)
					cqmVerification = result.CodeQualityCalibrateSystem;
				else if (result.CodeQualityCustom != null)
					cqmVerification = result.CodeQualityCustom;

				// if no verification available, make verification empty (not null)
				if (cqmVerification == null)
					cqmVerification = new CodeQualityMainData("", "", "", "", 
						new ValueGradePair(), "", new ValueGradePair(), 
						new ValueGradePair(), new ValueGradePair(), new ValueGradePair(), 
						"", new ValueGradePair(), new ValueGradePair(), "", "", "",
                        new ValueGradePair(), new ValueGradePair(), new ValueGradePair(), new ValueGradePair(), new ValueGradePair());

				// Grade-only layout. The five value boxes and the Result heading are hidden, and
				// each grade box grows from 32 to 40 px while moving from x 208 to 200, so its
				// right edge stays at 240. The test asks whether the result carries mark-quality
				// data at all, not which set was chosen above.
				if (result.CodeQualityMarkQualityAssessment!=null)
				{
					textBoxLMinVal.Visible = false;
					textBoxSymbolContrastVal.Visible = false;
					textBoxAxialNonUniformityVal.Visible = false;
					textBoxUnusedErrorCorrectionVal.Visible = false;
					textBoxGridNonUniformityVal.Visible = false;
					labelResult.Visible = false;
					textBoxSymbolGrade.Width = 40;
					textBoxSymbolGrade.Location = new Point(200, textBoxSymbolGrade.Location.Y);
					textBoxModulationGrade.Width = 40;
					textBoxModulationGrade.Location = new Point(200, textBoxModulationGrade.Location.Y);
					textBoxLMinGrade.Width = 40;
					textBoxLMinGrade.Location = new Point(200, textBoxLMinGrade.Location.Y);
					textBoxFpdGrade.Width = 40;
					textBoxFpdGrade.Location = new Point(200, textBoxFpdGrade.Location.Y);
					textBoxSymbolContrastGrade.Width = 40;
					textBoxSymbolContrastGrade.Location = new Point(200, textBoxSymbolContrastGrade.Location.Y);
					textBoxAxialNonUniformityGrade.Width = 40;
					textBoxAxialNonUniformityGrade.Location = new Point(200, textBoxAxialNonUniformityGrade.Location.Y);
					textBoxUnusedErrorCorrectionGrade.Width = 40;
					textBoxUnusedErrorCorrectionGrade.Location = new Point(200, textBoxUnusedErrorCorrectionGrade.Location.Y);
					textBoxGridNonUniformityGrade.Width = 40;
					textBoxGridNonUniformityGrade.Location = new Point(200, textBoxGridNonUniformityGrade.Location.Y);
					textBoxRdGrade.Width = 40;
					textBoxRdGrade.Location = new Point(200, textBoxRdGrade.Location.Y);
				}
				else
				{
					// Restores the designer layout. This is needed because the same controls are
					// reused for every read, and the previous read may have switched to the
					// grade-only layout.
					textBoxLMinVal.Visible = true;
					textBoxSymbolContrastVal.Visible = true;
					textBoxAxialNonUniformityVal.Visible = true;
					textBoxUnusedErrorCorrectionVal.Visible = true;
					textBoxGridNonUniformityVal.Visible = true;
					labelResult.Visible = true;
					textBoxSymbolGrade.Width = 32;
					textBoxSymbolGrade.Location = new Point(208, textBoxSymbolGrade.Location.Y);
					textBoxModulationGrade.Width = 32;
					textBoxModulationGrade.Location = new Point(208, textBoxModulationGrade.Location.Y);
					textBoxLMinGrade.Width = 32;
					textBoxLMinGrade.Location = new Point(208, textBoxLMinGrade.Location.Y);
					textBoxFpdGrade.Width = 32;
					textBoxFpdGrade.Location = new Point(208, textBoxFpdGrade.Location.Y);
					textBoxSymbolContrastGrade.Width = 32;
					textBoxSymbolContrastGrade.Location = new Point(208, textBoxSymbolContrastGrade.Location.Y);
					textBoxAxialNonUniformityGrade.Width = 32;
					textBoxAxialNonUniformityGrade.Location = new Point(208, textBoxAxialNonUniformityGrade.Location.Y);
					textBoxUnusedErrorCorrectionGrade.Width = 32;
					textBoxUnusedErrorCorrectionGrade.Location = new Point(208, textBoxUnusedErrorCorrectionGrade.Location.Y);
					textBoxGridNonUniformityGrade.Width = 32;
					textBoxGridNonUniformityGrade.Location = new Point(208, textBoxGridNonUniformityGrade.Location.Y);
					textBoxRdGrade.Width = 32;
					textBoxRdGrade.Location = new Point(208, textBoxRdGrade.Location.Y);
				}
				// The pattern matches runs of letters and digits, plus empty matches between them.
				// Joining all the matches strips every other character, so a method text of
				// "AS9132-LaserEtch" becomes the resource key "AS9132LaserEtch".
				Regex r = new Regex("[A-Za-z0-9]*");
				MatchCollection mc = r.Matches(cqmVerification.Mode);
				String originalString = "";
				String translatedString = "";


				// Any exception from matching or lookup is swallowed. Because labelMode and
				// labelMethod are blanked first, they then show nothing rather than the previous
				// read's text.
				try
				{
					labelMode.Text = "";
					labelMethod.Text = "";
					r = new Regex("[A-Za-z0-9]*");
					mc = r.Matches(cqmVerification.Mode);
					originalString = "";
					for (int index = 0; index < mc.Count; index++)
						originalString = originalString + mc[index].Value;
					// The null check covers a key that has no resource entry.
					translatedString = UIResources.GetString(originalString);
					if (translatedString == null)
						translatedString = cqmVerification.Mode;
					labelDPMode.Text = labelLEMode.Text = label15415Mode.Text = labelMode.Text = "";

					// The method text is looked up by its stripped key. When the lookup yields
					// null, the method is shown unchanged in the method labels of all four panels.
					mc = r.Matches(cqmVerification.Method);
					originalString = "";
					for (int index = 0; index < mc.Count; index++)
						originalString = originalString + mc[index].Value;
					translatedString = UIResources.GetString(originalString);
					if (translatedString == null)
						translatedString = cqmVerification.Method;
					labelDPMethod.Text = labelLEMethod.Text = label15415Method.Text = labelMethod.Text = translatedString;
				}
				catch (Exception )
				{}

                // A chained assignment writes one source value into every panel that has that row.
                // Each box then goes through CheckFail separately, because CheckFail sets that
                // box's colour and replaces its text with the translation.
                textBoxLESG_G.Text = textBoxDPSG_G.Text = textBox15415SG_G.Text = textBoxSymbolGrade.Text = cqmVerification.SymbolGrade;
                CheckFail(textBoxSymbolGrade);
                CheckFail(textBox15415SG_G);
                CheckFail(textBoxLESG_G);
                CheckFail(textBoxDPSG_G);
                
                textBox15415M_G.Text = textBoxModulationGrade.Text = cqmVerification.Modulation;
                CheckFail(textBoxModulationGrade);
                CheckFail(textBox15415M_G);

                // LMin exists only on panelVerification, so it has no counterpart in the other
                // panels.
                textBoxLMinVal.Text = cqmVerification.LMin.Value;
                textBoxLMinGrade.Text = cqmVerification.LMin.Grade;
                CheckFail(textBoxLMinGrade);

                // Fpd, Rd, Modulation and SymbolGrade are single strings rather than value/grade
                // pairs, so only the grade column is filled for them.
                textBox15415FPD_G.Text = textBoxFpdGrade.Text = cqmVerification.Fpd;
                CheckFail(textBoxFpdGrade);
                CheckFail(textBox15415FPD_G);

                textBox15415SC_V.Text = textBoxSymbolContrastVal.Text = cqmVerification.SymbolContrast.Value;
                textBox15415SC_G.Text = textBoxSymbolContrastGrade.Text = cqmVerification.SymbolContrast.Grade;
                CheckFail(textBoxSymbolContrastGrade);
                CheckFail(textBox15415SC_G);

                textBox15415ANU_V.Text = textBoxAxialNonUniformityVal.Text = cqmVerification.AxialNonUniformity.Value;
                textBox15415ANU_G.Text = textBoxAxialNonUniformityGrade.Text = cqmVerification.AxialNonUniformity.Grade;
                CheckFail(textBoxAxialNonUniformityGrade);
                CheckFail(textBox15415ANU_G);

                textBox15415UEC_V.Text = textBoxUnusedErrorCorrectionVal.Text = cqmVerification.UnusedErrorCorrection.Value;
                textBox15415UEC_G.Text = textBoxUnusedErrorCorrectionGrade.Text = cqmVerification.UnusedErrorCorrection.Grade;
                CheckFail(textBoxUnusedErrorCorrectionGrade);
                CheckFail(textBox15415UEC_G);

                textBox15415GNU_V.Text = textBoxGridNonUniformityVal.Text = cqmVerification.GridNonUniformity.Value;
                textBox15415GNU_G.Text = textBoxGridNonUniformityGrade.Text = cqmVerification.GridNonUniformity.Grade;
                CheckFail(textBoxGridNonUniformityGrade);
                CheckFail(textBox15415GNU_G);

                textBox15415RD_G.Text = textBoxRdGrade.Text = cqmVerification.Rd;
                CheckFail(textBoxRdGrade);
                CheckFail(textBox15415RD_G);

                // AngleOfDistortion fills the DA rows of both the LE and DP panels.
                textBoxLEDA_V.Text = textBoxDPDA_V.Text = cqmVerification.AngleOfDistortion.Value;
                textBoxLEDA_G.Text = textBoxDPDA_G.Text = cqmVerification.AngleOfDistortion.Grade;
                CheckFail(textBoxLEDA_G);
                CheckFail(textBoxDPDA_G);

                // The CC row of the LE panel takes SymbolContrast, the same pair the default and
                // 15415 panels show.
                textBoxLECC_V.Text = cqmVerification.SymbolContrast.Value;
                textBoxLECC_G.Text = cqmVerification.SymbolContrast.Grade;
                CheckFail(textBoxLECC_G);

                // The H and V rows of the LE panel come from CellFillX and CellFillY respectively.
                textBoxLECFH_V.Text = cqmVerification.CellFillX.Value;
                textBoxLECFH_G.Text = cqmVerification.CellFillX.Grade;
                CheckFail(textBoxLECFH_G);

                textBoxLECFV_V.Text = cqmVerification.CellFillY.Value;
                textBoxLECFV_G.Text = cqmVerification.CellFillY.Grade;
                CheckFail(textBoxLECFV_G);

                // The SOF and PF rows of the DP panel come from SizeOvalityFailed and
                // PositionFailed.
                textBoxDPSOF_V.Text = cqmVerification.SizeOvalityFailed.Value;
                textBoxDPSOF_G.Text = cqmVerification.SizeOvalityFailed.Grade;
                CheckFail(textBoxDPSOF_G);

                textBoxDPPF_V.Text = cqmVerification.PositionFailed.Value;
                textBoxDPPF_G.Text = cqmVerification.PositionFailed.Grade;
				CheckFail(textBoxDPPF_G);


                // Units use the same key stripping, and null Units count as empty. A unit that
                // strips to an empty key skips the lookup and is shown raw: Value "12" with Units
                // "%" gives the text "12 %".
                r = new Regex("[A-Za-z0-9]*");
                String tempValue = "";
                if (cqmVerification.PrintGrowthHorizontal.Units != null) {
					tempValue = cqmVerification.PrintGrowthHorizontal.Units;
				}
				mc = r.Matches(tempValue);
				originalString = "";
				for (int index = 0; index < mc.Count; index++)
					originalString = originalString + mc[index].Value;
				if (!originalString.Equals(""))
				{
					translatedString = UIResources.GetString(originalString);
				}
				else
					translatedString = null;
				if (translatedString == null)
					translatedString = tempValue;
                // The space is added even when the unit is empty, so such a box ends with a
                // trailing space.
                textBoxPrintGrowthHorVal.Text = cqmVerification.PrintGrowthHorizontal.Value + " " + translatedString;

                tempValue = "";
                if (cqmVerification.PrintGrowthVertical.Units != null) {
					tempValue = cqmVerification.PrintGrowthVertical.Units;
				}
				mc = r.Matches(tempValue);
				originalString = "";
				for (int index = 0; index < mc.Count; index++)
					originalString = originalString + mc[index].Value;
				if (!originalString.Equals(""))
				{
					translatedString = UIResources.GetString(originalString);
				}
				else
					translatedString = null;
				if (translatedString == null)
					translatedString = tempValue;
                textBoxPrintGrowthVertVal.Text = cqmVerification.PrintGrowthVertical.Value + " " + translatedString;
                // decide to use what mode
				System.Windows.Forms.Panel panelToDisplay = null;
				// The panel is chosen from the trimmed Method. Text ending in 15415 selects
				// panelCQ15415, the two exact AS9132 strings select panelCQLE or panelDPCQ, and
				// any other text selects panelVerification. The chosen panel gets its designer
				// height; the other three get zero height and are hidden.
				if (cqmVerification.Method.Trim().EndsWith("15415"))
				{
					// AIM-AIAG 15415 via NON code quality
					panelCQ15415.Height = 361;
					panelCQ15415.Visible = true;
		            // All four grade panels are docked to the top of panelResults. With the other
		            // three at zero height, the chosen one is the only docked panel that takes up
		            // space.
		            panelCQLE.Height = panelDPCQ.Height = panelVerification.Height = 0;
					panelCQLE.Visible = panelDPCQ.Visible = panelVerification.Visible = false;
					panelToDisplay = panelCQ15415;
				}
                else if (cqmVerification.Method.Trim().Equals("AS9132-LaserEtch"))
				{
					// Aerospace AS9132 Rev. A for Laser Etching
					panelCQLE.Height = 261;
					panelCQLE.Visible = true;
		            panelCQ15415.Height = panelDPCQ.Height = panelVerification.Height = 0;
                    panelCQ15415.Visible = panelDPCQ.Visible = panelVerification.Visible = false;
					panelToDisplay = panelCQLE;
				}
                else if (cqmVerification.Method.Trim().Equals("AS9132-Dotpeen"))
				{
					// Aerospace AS9132 Rev. A for DotPeen
					panelDPCQ.Height = 228;
					panelDPCQ.Visible = true;
				    panelCQ15415.Height = panelCQLE.Height = panelVerification.Height = 0;
                    panelCQ15415.Visible = panelCQLE.Visible = panelVerification.Visible = false;
					panelToDisplay = panelDPCQ;
                }
                else
				{
                    // ISO/IEC 15415 code quality
                    panelVerification.Height = 385;
                    panelVerification.Visible = true;
                    panelCQLE.Height = panelDPCQ.Height = panelCQ15415.Height = 0;
                    panelCQLE.Visible = panelDPCQ.Visible = panelCQ15415.Visible = false;
					panelToDisplay = panelVerification;
                }
                // Print growth is shown only when both axis values are non-empty, and it is placed
                // directly under the chosen panel. For example, a 385 px panelVerification
                // starting at 0 puts it at 385, ending at 499.
                if (cqmVerification.PrintGrowthHorizontal.Value != null && cqmVerification.PrintGrowthHorizontal.Value != "" && cqmVerification.PrintGrowthVertical.Value != null && cqmVerification.PrintGrowthVertical.Value != "")
                {
                    // enable print growth
                    panelPrintGrowth.Height = 114;
					panelPrintGrowth.Top = panelToDisplay.Bottom;
                    panelPrintGrowth.Visible = true;
                }
                else
                {
                    // disable print growth
                    panelPrintGrowth.Height = 0;
                    panelPrintGrowth.Top = 0;
                    panelPrintGrowth.Visible = false;
                }
			}
			else if (result.CodeQualityStatus == DataManResultAvailability.NotAvailable)
			{
				// Same lamp pairs as in the Ok branch, now showing an unlit green lamp and a lit
				// red one.
				pictureBoxVerificationGreenOff.BringToFront();
				pictureBoxVerificationRedOn.BringToFront();
				pictureBox15415GreenOff.BringToFront();
				pictureBox15415RedOn.BringToFront();
				pictureBoxLEGreenOff.BringToFront();
				pictureBoxLERedOn.BringToFront();
				pictureBoxDPGreenOff.BringToFront();
				pictureBoxDPRedOn.BringToFront();
				// if one verification not available, will use the next available 
				cqmVerification = result.CodeQualityContractCompliantVerification;
				// Same selection order and empty fallback as in the Ok branch.
				if (result.CodeQualityContractCompliantVerification != null)
					cqmVerification = result.CodeQualityContractCompliantVerification;
				else if (result.CodeQualityMarkQualityAssessment != null)
					cqmVerification = result.CodeQualityMarkQualityAssessment;
                else if (result.CodeQualityProcessControlMetrics != null)
					cqmVerification = result.CodeQualityProcessControlMetrics;
				else if (result.CodeQualityCalibrateSystem != null)
					cqmVerification = result.CodeQualityCalibrateSystem;
				else if (result.CodeQualityCustom != null)
					cqmVerification = result.CodeQualityCustom;

				// if no verification available, make verification empty (not null)
				if (cqmVerification == null)
					cqmVerification = new CodeQualityMainData("", "", "", "", 
						new ValueGradePair(), "", new ValueGradePair(), 
						new ValueGradePair(), new ValueGradePair(), new ValueGradePair(),
						"", new ValueGradePair(), new ValueGradePair(), "", "", "",
                        new ValueGradePair(), new ValueGradePair(), new ValueGradePair(),new ValueGradePair(), new ValueGradePair());


				// Same switch between the grade-only and full layouts as in the Ok branch.
				if (result.CodeQualityMarkQualityAssessment!=null)
				{
					textBoxLMinVal.Visible = false;
					textBoxSymbolContrastVal.Visible = false;
					textBoxAxialNonUniformityVal.Visible = false;
					textBoxUnusedErrorCorrectionVal.Visible = false;
					textBoxGridNonUniformityVal.Visible = false;
					labelResult.Visible = false;
					textBoxSymbolGrade.Width = 40;
					textBoxSymbolGrade.Location = new Point(200, textBoxSymbolGrade.Location.Y);
					textBoxModulationGrade.Width = 40;
					textBoxModulationGrade.Location = new Point(200, textBoxModulationGrade.Location.Y);
					textBoxLMinGrade.Width = 40;
					textBoxLMinGrade.Location = new Point(200, textBoxLMinGrade.Location.Y);
					textBoxFpdGrade.Width = 40;
					textBoxFpdGrade.Location = new Point(200, textBoxFpdGrade.Location.Y);
					textBoxSymbolContrastGrade.Width = 40;
					textBoxSymbolContrastGrade.Location = new Point(200, textBoxSymbolContrastGrade.Location.Y);
					textBoxAxialNonUniformityGrade.Width = 40;
					textBoxAxialNonUniformityGrade.Location = new Point(200, textBoxAxialNonUniformityGrade.Location.Y);
					textBoxUnusedErrorCorrectionGrade.Width = 40;
					textBoxUnusedErrorCorrectionGrade.Location = new Point(200, textBoxUnusedErrorCorrectionGrade.Location.Y);
					textBoxGridNonUniformityGrade.Width = 40;
					textBoxGridNonUniformityGrade.Location = new Point(200, textBoxGridNonUniformityGrade.Location.Y);
					textBoxRdGrade.Width = 40;
					textBoxRdGrade.Location = new Point(200, textBoxRdGrade.Location.Y);
				}
				else
				{
					textBoxLMinVal.Visible = true;
					textBoxSymbolContrastVal.Visible = true;
					textBoxAxialNonUniformityVal.Visible = true;
					textBoxUnusedErrorCorrectionVal.Visible = true;
					textBoxGridNonUniformityVal.Visible = true;
					labelResult.Visible = true;
					textBoxSymbolGrade.Width = 32;
					textBoxSymbolGrade.Location = new Point(208, textBoxSymbolGrade.Location.Y);
					textBoxModulationGrade.Width = 32;
					textBoxModulationGrade.Location = new Point(208, textBoxModulationGrade.Location.Y);
					textBoxLMinGrade.Width = 32;
					textBoxLMinGrade.Location = new Point(208, textBoxLMinGrade.Location.Y);
					textBoxFpdGrade.Width = 32;
					textBoxFpdGrade.Location = new Point(208, textBoxFpdGrade.Location.Y);
					textBoxSymbolContrastGrade.Width = 32;
					textBoxSymbolContrastGrade.Location = new Point(208, textBoxSymbolContrastGrade.Location.Y);
					textBoxAxialNonUniformityGrade.Width = 32;
					textBoxAxialNonUniformityGrade.Location = new Point(208, textBoxAxialNonUniformityGrade.Location.Y);
					textBoxUnusedErrorCorrectionGrade.Width = 32;
					textBoxUnusedErrorCorrectionGrade.Location = new Point(208, textBoxUnusedErrorCorrectionGrade.Location.Y);
					textBoxGridNonUniformityGrade.Width = 32;
					textBoxGridNonUniformityGrade.Location = new Point(208, textBoxGridNonUniformityGrade.Location.Y);
					textBoxRdGrade.Width = 32;
					textBoxRdGrade.Location = new Point(208, textBoxRdGrade.Location.Y);
				}

				if (cqmVerification != null)
				{
					// Mode and method text are handled as in the Ok branch, with the same
					// swallowing of exceptions.
					Regex r = new Regex("[A-Za-z0-9]*");
					MatchCollection mc = r.Matches(cqmVerification.Mode);
					String originalString = "";
					String translatedString = "";

					try
					{
						labelMode.Text = "";
						labelMethod.Text = "";
						r = new Regex("[A-Za-z0-9]*");
						mc = r.Matches(cqmVerification.Mode);
						originalString = "";
						for (int index = 0; index < mc.Count; index++)
							originalString = originalString + mc[index].Value;
						translatedString = UIResources.GetString(originalString);
						if (translatedString == null)
							translatedString = cqmVerification.Mode;
						labelMode.Text = labelLEMode.Text = label15415Mode.Text = labelDPMode.Text = "";

						mc = r.Matches(cqmVerification.Method);
						originalString = "";
						for (int index = 0; index < mc.Count; index++)
							originalString = originalString + mc[index].Value;
						translatedString = UIResources.GetString(originalString);
						if (translatedString == null)
							translatedString = cqmVerification.Method;
						labelMethod.Text = label15415Method.Text = labelLEMethod.Text = labelDPMethod.Text = translatedString;
					}
					catch (Exception )
					{}

                    // From here to the units, the fields are filled as in the Ok branch; only the
                    // order of the targets within each chain differs.
                    textBoxSymbolGrade.Text = textBox15415SG_G.Text = textBoxDPSG_G.Text = textBoxLESG_G.Text = cqmVerification.SymbolGrade;
                    CheckFail(textBoxSymbolGrade);
                    CheckFail(textBox15415SG_G);
                    CheckFail(textBoxDPSG_G);
                    CheckFail(textBoxLESG_G);

					textBoxModulationGrade.Text = textBox15415M_G.Text  = cqmVerification.Modulation;
                    CheckFail(textBoxModulationGrade);
                    CheckFail(textBox15415M_G);

                    textBoxLMinVal.Text = cqmVerification.LMin.Value;
                    textBoxLMinGrade.Text = cqmVerification.LMin.Grade;
                    CheckFail(textBoxLMinGrade);

					textBox15415FPD_G.Text = textBoxFpdGrade.Text = cqmVerification.Fpd;
                    CheckFail(textBoxFpdGrade);
                    CheckFail(textBox15415FPD_G);

                    textBox15415SC_V.Text = textBoxSymbolContrastVal.Text = cqmVerification.SymbolContrast.Value;
					textBox15415SC_G.Text = textBoxSymbolContrastGrade.Text = cqmVerification.SymbolContrast.Grade;
                    CheckFail(textBoxSymbolContrastGrade);
                    CheckFail(textBox15415SC_G);

                    textBox15415ANU_V.Text = textBoxAxialNonUniformityVal.Text = cqmVerification.AxialNonUniformity.Value;
					textBox15415ANU_G.Text = textBoxAxialNonUniformityGrade.Text = cqmVerification.AxialNonUniformity.Grade;
                    CheckFail(textBoxAxialNonUniformityGrade);
                    CheckFail(textBox15415ANU_G);

                    textBox15415UEC_V.Text = textBoxUnusedErrorCorrectionVal.Text = cqmVerification.UnusedErrorCorrection.Value;
					textBox15415UEC_G.Text = textBoxUnusedErrorCorrectionGrade.Text = cqmVerification.UnusedErrorCorrection.Grade;
                    CheckFail(textBoxUnusedErrorCorrectionGrade);
                    CheckFail(textBox15415UEC_G);

                    textBox15415GNU_V.Text = textBoxGridNonUniformityVal.Text = cqmVerification.GridNonUniformity.Value;
					textBox15415GNU_G.Text = textBoxGridNonUniformityGrade.Text = cqmVerification.GridNonUniformity.Grade;
                    CheckFail(textBoxGridNonUniformityGrade);
                    CheckFail(textBox15415GNU_G);

                    textBox15415RD_G.Text = textBoxRdGrade.Text = cqmVerification.Rd;
                    CheckFail(textBoxRdGrade);
                    CheckFail(textBox15415RD_G);

                    textBoxLEDA_V.Text = textBoxDPDA_V.Text = cqmVerification.AngleOfDistortion.Value;
                    textBoxLEDA_G.Text = textBoxDPDA_G.Text = cqmVerification.AngleOfDistortion.Grade;
                    CheckFail(textBoxLEDA_G);
                    CheckFail(textBoxDPDA_G);

	                textBoxLECC_V.Text = cqmVerification.SymbolContrast.Value;
	                textBoxLECC_G.Text = cqmVerification.SymbolContrast.Grade;
	                CheckFail(textBoxLECC_G);

	                textBoxLECFH_V.Text = cqmVerification.CellFillX.Value;
	                textBoxLECFH_G.Text = cqmVerification.CellFillX.Grade;
	                CheckFail(textBoxLECFH_G);

	                textBoxLECFV_V.Text = cqmVerification.CellFillY.Value;
	                textBoxLECFV_G.Text = cqmVerification.CellFillY.Grade;
	                CheckFail(textBoxLECFV_G);

	                textBoxDPSOF_V.Text = cqmVerification.SizeOvalityFailed.Value;
	                textBoxDPSOF_G.Text = cqmVerification.SizeOvalityFailed.Grade;
	                CheckFail(textBoxDPSOF_G);

	                textBoxDPPF_V.Text = cqmVerification.PositionFailed.Value;
	                textBoxDPPF_G.Text = cqmVerification.PositionFailed.Grade;
					CheckFail(textBoxDPPF_G);

	                // Unit translation follows the same rules as in the Ok branch, including the
	                // trailing space for an empty unit.
	                r = new Regex("[A-Za-z0-9]*");
	                String tempValue = "";
	                if (cqmVerification.PrintGrowthHorizontal.Units != null) {
						tempValue = cqmVerification.PrintGrowthHorizontal.Units;
					}
	                mc = r.Matches(tempValue);
	                originalString = "";
	                for (int index = 0; index < mc.Count; index++)
						originalString = originalString + mc[index].Value;
					if (!originalString.Equals(""))
					{
						translatedString = UIResources.GetString(originalString);
					}
					else
						translatedString = null;
					if (translatedString == null)
						translatedString = tempValue;
					textBoxPrintGrowthHorVal.Text = cqmVerification.PrintGrowthHorizontal.Value + " " + translatedString;

					tempValue = "";
					if (cqmVerification.PrintGrowthVertical.Units != null) {
						tempValue = cqmVerification.PrintGrowthVertical.Units;
					}
					mc = r.Matches(tempValue);
					originalString = "";
					for (int index = 0; index < mc.Count; index++)
						originalString = originalString + mc[index].Value;
					if (!originalString.Equals(""))
					{
						translatedString = UIResources.GetString(originalString);
					}
					else
						translatedString = null;
					if (translatedString == null)
						translatedString = tempValue;
					textBoxPrintGrowthVertVal.Text = cqmVerification.PrintGrowthVertical.Value + " " + translatedString;
				}
				else
				{
					labelDPMode.Text = labelLEMode.Text = label15415Mode.Text = labelMode.Text = "";

					labelDPMethod.Text = labelLEMethod.Text = label15415Method.Text = labelMethod.Text = "";

					textBoxDPSG_G.Text = textBoxLESG_G.Text = textBox15415SG_G.Text = textBoxSymbolGrade.Text = "";

					textBox15415M_G.Text = textBoxModulationGrade.Text = "";

					textBoxLMinVal.Text = "";
					textBoxLMinGrade.Text = "";

				    textBox15415FPD_G.Text = textBoxFpdGrade.Text = "";

					textBox15415SC_V.Text = textBoxSymbolContrastVal.Text = "";
					textBox15415SC_G.Text = textBoxSymbolContrastGrade.Text = "";

					textBox15415ANU_V.Text = textBoxAxialNonUniformityVal.Text = "";
					textBox15415ANU_G.Text = textBoxAxialNonUniformityGrade.Text = "";

					textBox15415UEC_V.Text = textBoxUnusedErrorCorrectionVal.Text = "";
					textBox15415UEC_G.Text = textBoxUnusedErrorCorrectionGrade.Text = "";

					textBox15415GNU_V.Text = textBoxGridNonUniformityVal.Text = "";
					textBox15415GNU_G.Text = textBoxGridNonUniformityGrade.Text = "";

					textBox15415RD_G.Text = textBoxRdGrade.Text = "";

					textBoxLEDA_V.Text = textBoxDPDA_V.Text = "";
					textBoxLEDA_G.Text = textBoxDPDA_G.Text = "";

					textBoxLECC_V.Text = "";
					textBoxLECC_G.Text = "";

					textBoxLECFH_V.Text = "";
					textBoxLECFH_G.Text = "";

					textBoxLECFV_V.Text = "";
					textBoxLECFV_G.Text = "";

					textBoxDPSOF_V.Text = "";
					textBoxDPSOF_G.Text = "";

					textBoxDPPF_V.Text = "";
					textBoxDPPF_G.Text = "";

					textBoxPrintGrowthHorVal.Text = "";

					textBoxPrintGrowthVertVal.Text = "";
				}

				// decide to use what mode
				System.Windows.Forms.Panel panelToDisplay = null;
				// Same panel choice and heights as in the Ok branch.
				if (cqmVerification.Method.Trim().EndsWith("15415"))
				{
					// AIM-AIAG 15415 via NON code quality
					panelCQ15415.Height = 361;
					panelCQ15415.Visible = true;
					panelCQLE.Height = panelDPCQ.Height = panelVerification.Height = 0;
					panelCQLE.Visible = panelDPCQ.Visible = panelVerification.Visible = false;
					panelToDisplay = panelCQ15415;
				}
				else if (cqmVerification.Method.Trim().Equals("AS9132-LaserEtch")) 
				{
					// Aerospace AS9132 Rev. A for Laser Etching
					panelCQLE.Height = 261;
					panelCQLE.Visible = true;
					panelCQ15415.Height = panelDPCQ.Height = panelVerification.Height = 0;
					panelCQ15415.Visible = panelDPCQ.Visible = panelVerification.Visible = false;
					panelToDisplay = panelCQLE;
				}
				else if (cqmVerification.Method.Trim().Equals("AS9132-Dotpeen"))
				{
					// Aerospace AS9132 Rev. A for DotPeen
					panelDPCQ.Height = 228;
					panelDPCQ.Visible = true;
					panelCQ15415.Height = panelCQLE.Height = panelVerification.Height = 0;
					panelCQ15415.Visible = panelCQLE.Visible = panelVerification.Visible = false;
					panelToDisplay = panelDPCQ;
				}
				else
				{
					// ISO/IEC 15415 code quality
					panelVerification.Height = 385;
					panelVerification.Visible = true;
					panelCQLE.Height = panelDPCQ.Height = panelCQ15415.Height = 0;
					panelCQLE.Visible = panelDPCQ.Visible = panelCQ15415.Visible = false;
					panelToDisplay = panelVerification;
				}
				// Same print-growth rule and placement as in the Ok branch.
				if (cqmVerification.PrintGrowthHorizontal.Value != null && cqmVerification.PrintGrowthHorizontal.Value != "" && cqmVerification.PrintGrowthVertical.Value != null && cqmVerification.PrintGrowthVertical.Value != "")
				{
					// enable print growth
					panelPrintGrowth.Height = 114;
					panelPrintGrowth.Top = panelToDisplay.Bottom;
					panelPrintGrowth.Visible = true;
				}
				else
				{
					// disable print growth
					panelPrintGrowth.Height = 0;
					panelPrintGrowth.Top = 0;
					panelPrintGrowth.Visible = false;
				}
			}
			else
			{
				// Any other code-quality status collapses all four grade panels and print growth,
				// and clears cqvalid, one of the three conditions for labelInfo.
				panelVerification.Height = 0;
				panelVerification.Visible = false;
				panelCQ15415.Height = 0;
				panelCQ15415.Visible = false;
				panelCQLE.Height = 0;
				panelCQLE.Visible = false;
				panelDPCQ.Height = 0;
				panelDPCQ.Visible = false;
				panelPrintGrowth.Height = 0;
				panelPrintGrowth.Top = 0;
				panelPrintGrowth.Visible = false;
				cqvalid = false;
			}

			// check supplemental cq result
			if (result.CodeQualityStatus == DataManResultAvailability.Ok ||
                result.CodeQualityStatus == DataManResultAvailability.NotAvailable) {
                // Supplemental values are shown only when the status is Ok or NotAvailable and
                // CodeQualitySupplementals is non-null. Every other case collapses the panel and
                // clears allvalid.
                if (result.CodeQualitySupplementals != null)
                {
                    CodeQualitySupplemental cqs = result.CodeQualitySupplementals;
                    // Each row is a grade/value pair copied straight in, without CheckFail, so no
                    // FAIL colouring or translation is applied to these boxes.
                    textBoxBackgroundUniformityGrade.Text = cqs.BackgroundUniformity.Grade;
                    textBoxBackgroundUniformityVal.Text = cqs.BackgroundUniformity.Value;
                    textBoxSymbolSeparabilityGrade.Text = cqs.SymbolSeparability.Grade;
                    textBoxSymbolSeparabilityVal.Text = cqs.SymbolSeparability.Value;
                    textBoxModuleSeparabilityGrade.Text = cqs.ModuleSeparability.Grade;
                    textBoxModuleSeparabilityVal.Text = cqs.ModuleSeparability.Value;
                    textBoxFinderPatternContinuousGrade.Text = cqs.FinderPatternContinuous.Grade;
                    textBoxFinderPatternContinuousVal.Text = cqs.FinderPatternContinuous.Value;
                    textBoxFinderPatternDotMatrixGrade.Text = cqs.FinderPatternDotMatrix.Grade;
                    textBoxFinderPatternDotMatrixVal.Text = cqs.FinderPatternDotMatrix.Value;
                    textBoxImageSharpnessGrade.Text = cqs.ImageSharpness.Grade;
                    textBoxImageSharpnessVal.Text = cqs.ImageSharpness.Value;

                    // 200 px replaces the designer height of 0, which keeps the panel collapsed
                    // until a read has supplementals.
                    panelCodeQualitySupplemental.Height = 200;

                    // Depending on what mode is visible, we need to see if Supplemental is visible. 
                    panelCodeQualitySupplemental.Top = 0;
                    // Placed under whichever grade panel is taller than 10 px; the branches above
                    // leave at most one of them that tall. Shown print growth takes precedence,
                    // because it already sits under the grade panel. Example: panelVerification at
                    // 0–385 plus print growth at 385–499 puts this panel at 499, ending at 699.
                    if (panelVerification.Height > 10)
                    {
                        panelCodeQualitySupplemental.Top = panelVerification.Bottom;
                    }
					else if (panelCQ15415.Height > 10)
					{
						panelCodeQualitySupplemental.Top = panelCQ15415.Bottom;
					}
					else if (panelCQLE.Height > 10)
					{
						panelCodeQualitySupplemental.Top = panelCQLE.Bottom;
					}
					else if (panelDPCQ.Height > 10)
					{
						panelCodeQualitySupplemental.Top = panelDPCQ.Bottom;
					}
					if (panelPrintGrowth.Height > 10)
					{
						panelCodeQualitySupplemental.Top = panelPrintGrowth.Bottom;
					}
                    panelCodeQualitySupplemental.Visible = true;
				}
				else
				{
					panelCodeQualitySupplemental.Height = 0;
					panelCodeQualitySupplemental.Top = 0;
					panelCodeQualitySupplemental.Visible = false;
					allvalid = false;
				}
			}
			else
			{
				panelCodeQualitySupplemental.Height = 0;
				panelCodeQualitySupplemental.Top = 0;
				panelCodeQualitySupplemental.Visible = false;
				allvalid = false;
			}

			// check validation result
            if (result.ValidationStatus == DataManResultAvailability.Ok)
            {
				// Valid case: the green lamp is lit, and the valid sub-panel replaces the error
				// sub-panel at the same position (0,40).
				pictureBoxGreenOn.BringToFront();
				pictureBoxRedOff.BringToFront();
				panelValidationInvalid.Visible = false;
				panelValidationValid.Visible = true;
				// The identifier row shows the first non-empty value of ConcatenatedUID,
				// ValidationISO and ValidationMatchPattern, with the caption changed to match.
				// When all three are empty, both caption and text are blanked. Equals is called on
				// these strings, so they must not be null.
				if (!result.ConcatenatedUID.Equals(""))
				{
					labelConcatenatedUID.Text = UIResources.GetString("lblConcatenatedUII");
					textBoxConcatenatedUID.Text = result.ConcatenatedUID;
				}
				else if (!result.ValidationISO.Equals(""))
				{
					labelConcatenatedUID.Text = UIResources.GetString("lblVaISO");
					textBoxConcatenatedUID.Text = result.ValidationISO;
				}
				else if (!result.ValidationMatchPattern.Equals(""))
				{
					labelConcatenatedUID.Text = UIResources.GetString("lblVaMatchPattern");
					textBoxConcatenatedUID.Text = result.ValidationMatchPattern;
				}
				else 
				{
					labelConcatenatedUID.Text = "";
					textBoxConcatenatedUID.Text = "";
				}
				
				// Captions are blanked for an empty header or element list, so no heading stands
				// over an empty box. FormatHeader and DataElements must be non-null for these
				// calls.
				if (result.FormatHeader.Equals(""))
					labelFormatHeader.Text = "";
				else
					labelFormatHeader.Text = UIResources.GetString("lblFormatHeader");

				if (result.DataElements.Length == 0)
					labelDataElements.Text = "";
				else
					labelDataElements.Text = UIResources.GetString("lblDataElements");

				textBoxFormatHeader.Text = result.FormatHeader;
				// Cleared before AddRange so elements from the previous read do not accumulate.
				listBoxDataElements.Items.Clear();
				listBoxDataElements.Items.AddRange(result.DataElements);

				// 264 is the sub-panels' y offset of 40 plus their height of 224. The designer
				// height of 232 would cut off their lower part.
				panelValidation.Height = 264;

				// Placed under the lowest shown section: supplemental first, then print growth,
				// then whichever grade panel is shown, otherwise at the top. Continuing the
				// example above, a supplemental panel ending at 699 puts validation at 699.
				if (panelCodeQualitySupplemental.Height > 10)
				{
					panelValidation.Top = panelCodeQualitySupplemental.Bottom;
				}
				else if (panelPrintGrowth.Height > 10)
				{
					panelValidation.Top = panelPrintGrowth.Bottom;
				}
				else if (panelVerification.Height > 10)
				{
					panelValidation.Top = panelVerification.Bottom;
				}
				else if (panelCQ15415.Height > 10)
				{
					panelValidation.Top = panelCQ15415.Bottom;
				}
				else if (panelCQLE.Height > 10)
				{
					panelValidation.Top = panelCQLE.Bottom;
				}
				else if (panelDPCQ.Height > 10)
				{
					panelValidation.Top = panelDPCQ.Bottom;
				}
				else
				{
					panelValidation.Top = 0;
				}

				panelValidation.Visible = true;
			}
            else if (result.ValidationStatus == DataManResultAvailability.NotAvailable)
			{
				// Invalid case: the red lamp is lit and the error sub-panel is shown. Position and
				// code are shown through ToString, and the error text as a single list item.
				pictureBoxGreenOff.BringToFront();
				pictureBoxRedOn.BringToFront();
				panelValidationInvalid.Visible = true;
				panelValidationValid.Visible = false;

				textBoxVaErrorPos.Text = result.ValidationErrorPosition.ToString();
				textBoxVaErrorCode.Text = result.ValidationErrorCode.ToString();
				// Cleared first so the list holds only the current read's error.
				listBoxVaErrorString.Items.Clear();
				listBoxVaErrorString.Items.Add(result.ValidationErrorString);

				// Same height and stacking rule as in the valid case.
				panelValidation.Height = 264;

				if (panelCodeQualitySupplemental.Height > 10)
				{
					panelValidation.Top = panelCodeQualitySupplemental.Bottom;
				}
				else if (panelPrintGrowth.Height > 10)
				{
					panelValidation.Top = panelPrintGrowth.Bottom;
				}
				else if (panelVerification.Height > 10)
				{
					panelValidation.Top = panelVerification.Bottom;
				}
				else if (panelCQ15415.Height > 10)
				{
					panelValidation.Top = panelCQ15415.Bottom;
				}
				else if (panelCQLE.Height > 10)
				{
					panelValidation.Top = panelCQLE.Bottom;
				}
				else if (panelDPCQ.Height > 10)
				{
					panelValidation.Top = panelDPCQ.Bottom;
				}
				else
				{
					panelValidation.Top = 0;
				}

				panelValidation.Visible = true;
			}
			else
			{
				// A status that is neither Ok nor NotAvailable hides both sub-panels and the
				// panel, and clears invalid, which together with the other two flags decides
				// whether labelInfo appears.
				panelValidationInvalid.Visible = false;
				panelValidationValid.Visible = false;

				panelValidation.Top = 0;
				panelValidation.Height = 0;
				panelValidation.Visible = false;
				invalid = false;
			}

			// check info result
			if (!invalid && !cqvalid && !allvalid) 
			{
				// if validation and results are invalid
				Regex r = new Regex("HHMQA|HHVerification");
				// Reached only when all three sections are hidden. A NotFound general status gives
				// the no-code message. Otherwise the message depends on whether the
				// enabled-licenses value matches either token in the pattern; a missing licenses
				// parameter falls through to the last message.
				if (result.GeneralStatus == DataManResultAvailability.NotFound)
				{
					labelInfo.Text = UIResources.GetString("raResultsNoCodeFound");
				}
				else if (this.enabledLicensesParameter != null && r.IsMatch(this.enabledLicensesParameter.Value))
				{
					labelInfo.Text = UIResources.GetString("raResultsDVCQNotEnabled");
				}
				else
				{
					labelInfo.Text = UIResources.GetString("raResultsDVNotEnabled");
				}
				// labelInfo is AutoSize with a 224 px minimum and maximum width, so long messages
				// wrap, up to a height of 224 px.
				labelInfo.Visible = true;
			}
		}

		/// <summary>
		/// Collapses and hides every result panel and puts the dash picture on top. Text box
		/// contents, lamps and labelInfo are left as they are until the next DoCurrentCode
		/// overwrites them.
		/// </summary>
		public void Clear() 
		{
			panelCodeQualitySupplemental.Height = 0;
			panelCodeQualitySupplemental.Top = 0;
			panelCodeQualitySupplemental.Visible = false;
			panelVerification.Height = 0;
			panelVerification.Visible = false;
			panelCQ15415.Height = 0;
			panelCQ15415.Visible = false;
			panelCQLE.Height = 0;
			panelCQLE.Visible = false;
			panelDPCQ.Height = 0;
			panelDPCQ.Visible = false;
			panelValidation.Height = 0;
			panelValidation.Visible = false;
			panelPrintGrowth.Height = 0;
			panelPrintGrowth.Top = 0;
			panelPrintGrowth.Visible = false;

			pictureBoxUnavailable.BringToFront();
		}

		/// <summary>
		/// translate and change background color for invalid fields
		/// </summary>
		/// <param name="box">box</param>
		private void CheckFail(TextBox box)
		{
			// changes background color if text equals fail
			if (box.Text.Equals("FAIL"))
				box.BackColor = Color.Red;
			else
				box.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);

			// translate text
			try
			{
				// The colour is decided on the raw text before translation, so a box whose text
				// was exactly "FAIL" (case-sensitive) stays red after its text is replaced. The
				// text is then reduced to letters and digits as a key, so "2.5" becomes "25", and
				// is replaced by the lookup result, or kept when that result is null. Exceptions
				// are swallowed, leaving the colour set and the text unchanged.
				Regex r = new Regex("[A-Za-z0-9]*");
				MatchCollection mc = r.Matches(box.Text);
				String originalString = "";
				for (int index = 0; index < mc.Count; index++)
					originalString = originalString + mc[index].Value;
				String translatedString = UIResources.GetString(originalString);
				if (translatedString == null)
					translatedString = box.Text;
				box.Text = translatedString;
			}
			catch(Exception )
			{}
		}

		/// <summary>
		/// Draws a dash over the picture's image. The 128×48 rectangle matches the picture box
		/// size, so centred alignment on both axes puts the text in the middle.
		/// </summary>
		private void pictureBoxUnavailable_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;

			System.Drawing.SolidBrush drawBrush = new SolidBrush(SystemColors.ControlText);
			System.Drawing.Font drawFont = new System.Drawing.Font("Tahoma", 17);
			System.Drawing.RectangleF drawRect = new System.Drawing.RectangleF(new PointF(0, 0), new SizeF(128, 48));
			System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Center;

			g.DrawString("-", drawFont, drawBrush, drawRect, drawFormat);
		}

		/// <summary>
		/// Draws the translated "Valid" text at size 19, centred the same way. Paint runs on every
		/// repaint, so the text follows the current resources without being stored anywhere.
		/// </summary>
		private void pictureBoxValid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;

			System.Drawing.SolidBrush drawBrush = new SolidBrush(SystemColors.ControlText);
			System.Drawing.Font drawFont = new System.Drawing.Font("Tahoma", 19);
			System.Drawing.RectangleF drawRect = new System.Drawing.RectangleF(new PointF(0, 0), new SizeF(128, 48));
			System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Center;

			g.DrawString(UIResources.GetString("Valid"), drawFont, drawBrush, drawRect, drawFormat);
		}

		/// <summary>
		/// Same drawing as above, with the "Invalid" resource text.
		/// </summary>
		private void pictureBoxInvalid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;

			System.Drawing.SolidBrush drawBrush = new SolidBrush(SystemColors.ControlText);
			System.Drawing.Font drawFont = new System.Drawing.Font("Tahoma", 19);
			System.Drawing.RectangleF drawRect = new System.Drawing.RectangleF(new PointF(0, 0), new SizeF(128, 48));
			System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Center;

			g.DrawString(UIResources.GetString("Invalid"), drawFont, drawBrush, drawRect, drawFormat);
		}

		/// <summary>
		/// Same drawing, with the "InvalidEn" resource text.
		/// </summary>
		private void pictureBoxInvalidEn_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;

			System.Drawing.SolidBrush drawBrush = new SolidBrush(SystemColors.ControlText);
			System.Drawing.Font drawFont = new System.Drawing.Font("Tahoma", 19);
			System.Drawing.RectangleF drawRect = new System.Drawing.RectangleF(new PointF(0, 0), new SizeF(128, 48));
			System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Center;

			g.DrawString(UIResources.GetString("InvalidEn"), drawFont, drawBrush, drawRect, drawFormat);
		}

		/// <summary>
		/// Same drawing, with the "ValidEn" resource text.
		/// </summary>
		private void pictureBoxValidEn_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;

			System.Drawing.SolidBrush drawBrush = new SolidBrush(SystemColors.ControlText);
			System.Drawing.Font drawFont = new System.Drawing.Font("Tahoma", 19);
			System.Drawing.RectangleF drawRect = new System.Drawing.RectangleF(new PointF(0, 0), new SizeF(128, 48));
			System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Center;

			g.DrawString(UIResources.GetString("ValidEn"), drawFont, drawBrush, drawRect, drawFormat);
		}

		/// <summary>
		/// Uses size 15, smaller than the 19 of the other status texts.
		/// </summary>
		private void pictureBoxUncalibratedEn_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;

			System.Drawing.SolidBrush drawBrush = new SolidBrush(SystemColors.ControlText);
			System.Drawing.Font drawFont = new System.Drawing.Font("Tahoma", 15);
			System.Drawing.RectangleF drawRect = new System.Drawing.RectangleF(new PointF(0, 0), new SizeF(128, 48));
			System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Center;

			g.DrawString(UIResources.GetString("UncalibratedEn"), drawFont, drawBrush, drawRect, drawFormat);
		}

		public void Cut()
		{
			if (!Visible) return;
		}

		/// <summary>
		/// Copies the selection of the focused read-only text box to the clipboard, searching only
		/// panels that are currently visible; an empty selection copies nothing. Only one control
		/// has focus, so at most one Copy call takes effect. The print-growth boxes are checked
		/// under each grade panel because panelPrintGrowth is shown only together with one of them.
		/// List boxes are not handled.
		/// </summary>
		public void Copy()
		{
			if (!Visible) return;

			// After DoCurrentCode these two sub-panels are never both visible, so using else-if
			// skips nothing.
			if (panelValidationValid.Visible)
			{
				if (textBoxConcatenatedUID.Focused)
				{
					textBoxConcatenatedUID.Copy();
				}
				if (textBoxFormatHeader.Focused)
				{
					textBoxFormatHeader.Copy();
				}
			}
			else if (panelValidationInvalid.Visible)
			{
				if (textBoxVaErrorPos.Focused)
				{
					textBoxVaErrorPos.Copy();
				}
				if (textBoxVaErrorCode.Focused)
				{
					textBoxVaErrorCode.Copy();
				}
			}

			if (panelVerification.Visible)
			{
				if (textBoxSymbolGrade.Focused)
				{
					textBoxSymbolGrade.Copy();
				}
				if (textBoxModulationGrade.Focused)
				{
					textBoxModulationGrade.Copy();
				}
				if (textBoxLMinVal.Focused)
				{
					textBoxLMinVal.Copy();
				}
				if (textBoxLMinGrade.Focused)
				{
					textBoxLMinGrade.Copy();
				}
				if (textBoxFpdGrade.Focused)
				{
					textBoxFpdGrade.Copy();
				}
				if (textBoxSymbolContrastVal.Focused)
				{
					textBoxSymbolContrastVal.Copy();
				}
				if (textBoxSymbolContrastGrade.Focused)
				{
					textBoxSymbolContrastGrade.Copy();
				}
				if (textBoxAxialNonUniformityVal.Focused)
				{
					textBoxAxialNonUniformityVal.Copy();
				}
				if (textBoxAxialNonUniformityGrade.Focused)
				{
					textBoxAxialNonUniformityGrade.Copy();
				}
				if (textBoxUnusedErrorCorrectionVal.Focused)
				{
					textBoxUnusedErrorCorrectionVal.Copy();
				}
				if (textBoxUnusedErrorCorrectionGrade.Focused)
				{
					textBoxUnusedErrorCorrectionGrade.Copy();
				}
				if (textBoxGridNonUniformityVal.Focused)
				{
					textBoxGridNonUniformityVal.Copy();
				}
				if (textBoxGridNonUniformityGrade.Focused)
				{
					textBoxGridNonUniformityGrade.Copy();
				}
				if (textBoxRdGrade.Focused)
				{
					textBoxRdGrade.Copy();
				}
				if (textBoxPrintGrowthHorVal.Focused)
				{
					textBoxPrintGrowthHorVal.Copy();
				}
				if (textBoxPrintGrowthVertVal.Focused)
				{
					textBoxPrintGrowthVertVal.Copy();
				}
			}
			if (panelCQ15415.Visible)
			{
				if (textBox15415SG_G.Focused)
				{
					textBox15415SG_G.Copy();
				}
				if (textBox15415M_G.Focused)
				{
					textBox15415M_G.Copy();
				}
				if (textBox15415FPD_G.Focused)
				{
					textBox15415FPD_G.Copy();
				}
				if (textBox15415SC_V.Focused)
				{
					textBox15415SC_V.Copy();
				}
				if (textBox15415SC_G.Focused)
				{
					textBox15415SC_G.Copy();
				}
				if (textBox15415ANU_V.Focused)
				{
					textBox15415ANU_V.Copy();
				}
				if (textBox15415ANU_G.Focused)
				{
					textBox15415ANU_G.Copy();
				}
				if (textBox15415UEC_V.Focused)
				{
					textBox15415UEC_V.Copy();
				}
				if (textBox15415UEC_G.Focused)
				{
					textBox15415UEC_G.Copy();
				}
				if (textBox15415GNU_V.Focused)
				{
					textBox15415GNU_V.Copy();
				}
				if (textBox15415GNU_G.Focused)
				{
					textBox15415GNU_G.Copy();
				}
				if (textBox15415RD_G.Focused)
				{
					textBox15415RD_G.Copy();
				}
				if (textBoxPrintGrowthHorVal.Focused)
				{
					textBoxPrintGrowthHorVal.Copy();
				}
				if (textBoxPrintGrowthVertVal.Focused)
				{
					textBoxPrintGrowthVertVal.Copy();
				}
			}
			if (panelCQLE.Visible)
			{
				if (textBoxLESG_G.Focused)
				{
					textBoxLESG_G.Copy();
				}
				if (textBoxLEDA_V.Focused)
				{
					textBoxLEDA_V.Copy();
				}
				if (textBoxLEDA_G.Focused)
				{
					textBoxLEDA_G.Copy();
				}
				if (textBoxLECC_V.Focused)
				{
					textBoxLECC_V.Copy();
				}
				if (textBoxLECC_G.Focused)
				{
					textBoxLECC_G.Copy();
				}
				if (textBoxLECFH_V.Focused)
				{
					textBoxLECFH_V.Copy();
				}
				if (textBoxLECFH_G.Focused)
				{
					textBoxLECFH_G.Copy();
				}
				if (textBoxLECFV_V.Focused)
				{
					textBoxLECFV_V.Copy();
				}
				if (textBoxLECFV_G.Focused)
				{
					textBoxLECFV_G.Copy();
				}
				if (textBoxPrintGrowthHorVal.Focused)
				{
					textBoxPrintGrowthHorVal.Copy();
				}
				if (textBoxPrintGrowthVertVal.Focused)
				{
					textBoxPrintGrowthVertVal.Copy();
				}
			}
			if (panelDPCQ.Visible)
			{
				if (textBoxDPSG_G.Focused)
				{
					textBoxDPSG_G.Copy();
				}
				if (textBoxDPDA_V.Focused)
				{
					textBoxDPDA_V.Copy();
				}
				if (textBoxDPDA_G.Focused)
				{
					textBoxDPDA_G.Copy();
				}
				if (textBoxDPSOF_V.Focused)
				{
					textBoxDPSOF_V.Copy();
				}
				if (textBoxDPSOF_G.Focused)
				{
					textBoxDPSOF_G.Copy();
				}
				if (textBoxDPPF_V.Focused)
				{
					textBoxDPPF_V.Copy();
				}
				if (textBoxDPPF_G.Focused)
				{
					textBoxDPPF_G.Copy();
				}
				if (textBoxPrintGrowthHorVal.Focused)
				{
					textBoxPrintGrowthHorVal.Copy();
				}
				if (textBoxPrintGrowthVertVal.Focused)
				{
					textBoxPrintGrowthVertVal.Copy();
				}
			}
			// Checked separately from the grade panels, since the supplemental panel can be
			// visible at the same time as one of them.
			if (panelCodeQualitySupplemental.Visible)
			{
				if (textBoxBackgroundUniformityGrade.Focused)
				{
					textBoxBackgroundUniformityGrade.Copy();
				}
				if (textBoxBackgroundUniformityVal.Focused)
				{
					textBoxBackgroundUniformityVal.Copy();
				}
				if (textBoxSymbolSeparabilityGrade.Focused)
				{
					textBoxSymbolSeparabilityGrade.Copy();
				}
				if (textBoxSymbolSeparabilityVal.Focused)
				{
					textBoxSymbolSeparabilityVal.Copy();
				}
				if (textBoxModuleSeparabilityGrade.Focused)
				{
					textBoxModuleSeparabilityGrade.Copy();
				}
				if (textBoxModuleSeparabilityVal.Focused)
				{
					textBoxModuleSeparabilityVal.Copy();
				}
				if (textBoxFinderPatternContinuousGrade.Focused)
				{
					textBoxFinderPatternContinuousGrade.Copy();
				}
				if (textBoxFinderPatternContinuousVal.Focused)
				{
					textBoxFinderPatternContinuousVal.Copy();
				}
				if (textBoxFinderPatternDotMatrixGrade.Focused)
				{
					textBoxFinderPatternDotMatrixGrade.Copy();
				}
				if (textBoxFinderPatternDotMatrixVal.Focused)
				{
					textBoxFinderPatternDotMatrixVal.Copy();
				}
				if (textBoxImageSharpnessGrade.Focused)
				{
					textBoxImageSharpnessGrade.Copy();
				}
				if (textBoxImageSharpnessVal.Focused)
				{
					textBoxImageSharpnessVal.Copy();
				}
			}
		}
		
		public void Paste()
		{
			if (!Visible) return;
			IDataObject dataObject = Clipboard.GetDataObject();
			if (dataObject.GetDataPresent(DataFormats.Text))
			{

			}
		}
	}
}
