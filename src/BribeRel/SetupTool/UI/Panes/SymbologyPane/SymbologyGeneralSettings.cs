/*
 * Binds a panel of symbology check boxes and an algorithm radio pair to boolean and enumeration
 * parameters in the manager's main setup tree, and keeps controls and parameters in step in both
 * directions. Init must run first. For each path it looks the parameter up, hides the control when
 * the lookup fails, copies the current value into the control and subscribes to the parameter's
 * ValueChanged. Each group panel is shown only if at least one of its parameters was found. Clicks
 * flow back through the CheckedChanged handlers, which write the parameter, force
 * autodiscrimination on and may switch the 1D barcode parameter on; Show and State expressions are
 * re-evaluated whenever a parameter they reference changes, and UnInit detaches these
 * subscriptions by recomputing the same dependency lists.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;
using System.Text.RegularExpressions;

namespace BribeRel.SetupTool.UI.Panes.SymbologyPane
{
	/// <summary>
	/// A designer-built user control with a fixed layout. It holds no parameter bindings until Init
	/// is called with a manager, and its captions stay at designer placeholder text until
	/// SetLanguage runs. Before Init the handlers find null parameter fields and write nothing.
	/// </summary>
	public class SymbologyGeneralSettings : System.Windows.Forms.UserControl
	{


		#region members

		/// <summary>
		/// Source of the setup tree and of expression evaluation. Init sets it and UnInit sets it
		/// again. paramToSubscribe_ValueChanged and both subscribe helpers call through it, so it
		/// must be non-null before any of them runs.
		/// </summary>
		ManagerBase mManager;
		/// <summary>
		/// Each parameter field holds the object found at the matching path below, or null when the
		/// setup has no such entry. Most uses test for null first, so a missing entry leaves its
		/// control hidden and its handlers writing nothing.
		/// </summary>
		private BooleanParameter dataMatrixEnabledParameter;
		private BooleanParameter qrCodeEnabledParameter;
		/// <summary>
		/// An enumeration parameter. Its Items2Val map decides which radio buttons appear, and its
		/// ValueDescription decides which one is checked.
		/// </summary>
		private EnumerationParameter usageTypeParameter;
		private BooleanParameter code128EnabledParameter;
		private BooleanParameter code39EnabledParameter;
		private BooleanParameter interleaved2of5EnabledParameter;
		private BooleanParameter pharmacodeEnabledParameter;
        private BooleanParameter upcCodeEnabledParameter;
        private BooleanParameter code93EnabledParameter;
        private BooleanParameter codabarEnabledParameter;
        private BooleanParameter pdf417EnabledParameter;
        private BooleanParameter microPDF417EnabledParameter;
        private BooleanParameter rssEnabledParameter;
        private BooleanParameter eanUccCompositeEnabledParameter;
        private BooleanParameter postnetEnabledParameter;
        private BooleanParameter planetEnabledParameter;
        private BooleanParameter japanPostEnabledParameter;
        private BooleanParameter australiaPostEnabledParameter;
        private BooleanParameter upuEnabledParameter;
        private BooleanParameter uspsOneCodeEnabledParameter;
        /// <summary>
        /// Written true at the end of Init and by every check box handler when present. Nothing in
        /// this control writes it false, and no ValueChanged handler is attached to it.
        /// </summary>
        private BooleanParameter autoDiscriminationParameter;
        /// <summary>
        /// Display text that decides whether the algorithm group box is enabled. It is not added to
        /// mContentParameters, so its own Show and State expressions are never evaluated here.
        /// </summary>
        private DisplayParameter enabledLicensesParameter;
        /// <summary>
        /// Raised to true when any 1D, stacked or postal box is checked, at the end of Init and
        /// through TurnOn1D. This control only ever raises it, so unchecking every code leaves its
        /// stored value as it was.
        /// </summary>
        private BooleanParameter oneDBarcodeEnabledParameter;
        private BooleanParameter vericodeEnabledParameter;
        /// <summary>
        /// Alone decides whether the Vericode check box is visible, both in Init and in its
        /// ValueChanged handler. The Show-expression pass does not touch that box's visibility.
        /// </summary>
        private BooleanParameter vericodeIsLicenseValidParameter;
        /// <summary>
        /// True only while Init copies parameter values into controls. Each check box
        /// CheckedChanged handler tests it, so the programmatic Checked assignments made during
        /// Init are not written back to the parameters. The radio button handler does not test it.
        /// </summary>
        private bool initializing = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the four group panels at fixed designer positions. Hiding a panel leaves its area
        /// empty rather than moving the others up, and Init sizes the whole control to this panel.
        /// </summary>
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Panel panelPostal;
        private System.Windows.Forms.GroupBox groupBoxPostal;
        private System.Windows.Forms.Panel panel4StateCode;
        private System.Windows.Forms.GroupBox groupBox4StateCode;
        private System.Windows.Forms.CheckBox checkBoxAustraliaPost;
        private System.Windows.Forms.CheckBox checkBoxJapanPost;
        private System.Windows.Forms.CheckBox checkBoxUSPSOneCode;
        private System.Windows.Forms.CheckBox checkBoxUPU;
        private System.Windows.Forms.CheckBox checkBoxPostnet;
        private System.Windows.Forms.CheckBox checkBoxPlanet;
        private System.Windows.Forms.Panel panelStacked;
        private System.Windows.Forms.GroupBox groupBoxStacked;
        private System.Windows.Forms.CheckBox checkBoxEANUCCComposite;
        private System.Windows.Forms.CheckBox checkBoxPDF417;
        private System.Windows.Forms.CheckBox checkBoxMicroPDF417;
        private System.Windows.Forms.CheckBox checkBoxRSS;
        private System.Windows.Forms.Panel panel2D;
        private System.Windows.Forms.GroupBox groupBox2D;
        /// <summary>
        /// Outer panel of the algorithm choice. Its Visible and Enabled come from the usage type
        /// parameter's Show and State expressions. The inner group box gets its own Visible from
        /// the device ID and its own Enabled from the license text, so both levels must be on for
        /// the radio buttons to be usable.
        /// </summary>
        private System.Windows.Forms.Panel panelAlgorithm;
        private System.Windows.Forms.GroupBox groupBoxAlgorithm;
        private System.Windows.Forms.RadioButton radioButtonIDQuick;
        private System.Windows.Forms.RadioButton radioButtonIDMax;
        private System.Windows.Forms.CheckBox checkBoxDataMatrix;
        private System.Windows.Forms.CheckBox checkBoxQRCode;
        private System.Windows.Forms.Panel panel1D;
        private System.Windows.Forms.GroupBox groupBox1D;
        private System.Windows.Forms.CheckBox checkBoxPharmacode;
        private System.Windows.Forms.CheckBox checkBoxCode128;
        private System.Windows.Forms.CheckBox checkBoxCode39;
        private System.Windows.Forms.CheckBox checkBoxInterleaved2of5;
        private System.Windows.Forms.CheckBox checkBoxUPCCode;
        private System.Windows.Forms.CheckBox checkBoxCode93;
        private System.Windows.Forms.CheckBox checkBoxCodabar;
        private System.Windows.Forms.CheckBox checkBoxVericode;

        /// <summary>
        /// Every parameter looked up in Init, in lookup order, including nulls for missing paths.
        /// Both subscribe helpers walk it and skip nulls, so its contents must stay the same
        /// between Init and UnInit for the unsubscribe walk to match the subscribe walk. Init
        /// replaces it with a new list each time.
        /// </summary>
        public System.Collections.ArrayList mContentParameters = new System.Collections.ArrayList();

        /// <summary>
        /// Keys into the main setup's ContentDataObjects. A key absent from that collection yields
        /// null and hides the matching control. The 2D switches, the algorithm, autodiscrimination
        /// and the 1D master switch sit under /Decoder.
        /// </summary>
        private String dataMatrixEnabledPathId = "/Decoder/Data Matrix";
        private String qrCodeEnabledPathId = "/Decoder/QR";
        private String usageTypePathId = "/Decoder/Algorithm";
        /// <summary>
        /// The per-code switches, including the stacked and postal ones, sit under /1D
        /// Barcode/Decoder and end in an Enabled leaf.
        /// </summary>
        private String code128EnabledPathId = "/1D Barcode/Decoder/Code 128/Enabled";
        private String code39EnabledPathId = "/1D Barcode/Decoder/Code 39/Enabled";
        private String interleaved2of5EnabledPathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Enabled";
        private String pharmacodeEnabledPathId = "/1D Barcode/Decoder/Pharmacode/Enabled";
        private String upcCodeEnabledPathId = "/1D Barcode/Decoder/UPC/EAN/Enabled";
        private String code93EnabledPathId = "/1D Barcode/Decoder/Code 93/Enabled";
        private String codabarEnabledPathId = "/1D Barcode/Decoder/Codabar/Enabled";
        private String pdf417EnabledPathId = "/1D Barcode/Decoder/PDF417/Enabled";
        private String microPDF417EnabledPathId = "/1D Barcode/Decoder/Micro PDF417/Enabled";
        private String rssEnabledPathId = "/1D Barcode/Decoder/RSS/Enabled";
        private String eanUccCompositeEnabledPathId = "/1D Barcode/Decoder/EAN.UCC Composite/Enabled";
        private String postnetEnabledPathId = "/1D Barcode/Decoder/POSTNET/Enabled";
        private String planetEnabledPathId = "/1D Barcode/Decoder/PLANET/Enabled";
        /// <summary>
        /// The four-state entries name the code directly under the 4 State node and have no
        /// trailing Enabled segment, unlike the per-code paths above.
        /// </summary>
        private String japanPostEnabledPathId = "/1D Barcode/Decoder/4 State/Japan Post";
        private String australiaPostEnabledPathId = "/1D Barcode/Decoder/4 State/Australia Post";
        private String upuEnabledPathId = "/1D Barcode/Decoder/4 State/UPU";
        private String uspsOneCodeEnabledPathId = "/1D Barcode/Decoder/4 State/USPS OneCode";
        private String autoDiscriminationPathId = "/Decoder/Autodiscrimination";
        /// <summary>
        /// A text entry under /Info whose value is searched for a license token in Init and in
        /// enabledLicensesParameter_ValueChanged.
        /// </summary>
        private String enabledLicensesPathId = "/Info/Software/Enabled licenses";
        private String oneDBarcodeEnabledPathId = "/Decoder/1D Barcode";
        private String vericodeEnablePathId = "/Decoder/Vericode";
        /// <summary>
        /// Boolean that controls only the visibility of the Vericode box. It is looked up
        /// separately from vericodeEnablePathId, which drives the box's checked state.
        /// </summary>
        private String vericodeIsLicenseValidPathId = "/Vericode/Is License Valid";


		#endregion

		/// <summary>
		/// Only builds the controls. No parameter is bound and no handler writes anything until
		/// Init supplies a manager.
		/// </summary>
		public SymbologyGeneralSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Replaces captions with resource strings looked up by key. It touches only Text
		/// properties, so it can run before or after Init. groupBox1D and groupBox2D are not
		/// updated here and keep their designer captions.
		/// </summary>
		public void SetLanguage()
		{
			checkBoxDataMatrix.Text = UIResources.GetString("gbDataMatrix");
			checkBoxQRCode.Text = UIResources.GetString("gbQR");
			// The Vericode caption uses its own resource key, while the neighbouring 2D captions
			// use gb-prefixed keys.
			checkBoxVericode.Text = UIResources.GetString("VericodeTradeMark");

			// The algorithm group and both radio buttons get new text here, replacing the short
			// designer placeholders.
			groupBoxAlgorithm.Text = UIResources.GetString("gbAlgorithm");
			radioButtonIDMax.Text = UIResources.GetString("rbIDMax");
			radioButtonIDQuick.Text = UIResources.GetString("rbIDQuick");

			checkBoxCode128.Text = UIResources.GetString("gb128");
			checkBoxCode39.Text = UIResources.GetString("gb39");
			checkBoxInterleaved2of5.Text = UIResources.GetString("gb2of5");
			checkBoxPharmacode.Text = UIResources.GetString("cbPharmacode");
			checkBoxUPCCode.Text = UIResources.GetString("gbUPC");
			checkBoxCode93.Text = UIResources.GetString("gb93");
			checkBoxCodabar.Text = UIResources.GetString("gbCodabar");

			// Stacked, postal and four-state group captions follow; each group's check boxes are
			// captioned right after it.
			groupBoxStacked.Text = UIResources.GetString("gbStacked");
			checkBoxPDF417.Text = UIResources.GetString("cbPDF417");
			checkBoxMicroPDF417.Text = UIResources.GetString("cbMicroPDF417");
			checkBoxRSS.Text = UIResources.GetString("cbRSS");
			checkBoxEANUCCComposite.Text = UIResources.GetString("cbEANUCCComposite");

			groupBoxPostal.Text = UIResources.GetString("gbPostal");
			checkBoxPostnet.Text = UIResources.GetString("cbPostnet");
			checkBoxPlanet.Text = UIResources.GetString("cbPlanet");

			// Replaces the single-character designer placeholder of the four-state group box.
			groupBox4StateCode.Text = UIResources.GetString("gb4StateCode");
			checkBoxJapanPost.Text = UIResources.GetString("cbJapanPost");
			checkBoxAustraliaPost.Text = UIResources.GetString("cbAustraliaPost");
			checkBoxUPU.Text = UIResources.GetString("cbUPU");
			checkBoxUSPSOneCode.Text = UIResources.GetString("cbUSPSOneCode");
		}

		/// <summary>
		/// Binds the control to parentManager's main setup. Order matters: values are copied into
		/// controls while initializing is true, and the flag is cleared before autodiscrimination
		/// and the 1D switch are forced. The Show and State subscriptions come last, so their first
		/// evaluation has the final say on visibility. Pair each Init with an UnInit, because a
		/// second Init attaches every ValueChanged handler again.
		/// </summary>
		public void Init(ManagerBase parentManager)
		{
			mManager = parentManager;
			// The list is rebuilt from scratch, so parameters bound by an earlier Init drop out of
			// it. An UnInit for that earlier binding has to run before this line to remove its
			// dependent subscriptions.
			mContentParameters = new System.Collections.ArrayList();
			mContentParameters.Clear();
			initializing = true; // initializing ends after it is all done.
			// we always turn on AutoDiscrimination
			autoDiscriminationParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[autoDiscriminationPathId] as BooleanParameter;
			// Looked up here but only written near the end of Init, after initializing is cleared,
			// from the check boxes' final states.
			oneDBarcodeEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[oneDBarcodeEnabledPathId] as BooleanParameter;
			// Records whether any parameter of the current group was found. It is reset after each
			// group, so each panel shows only for its own members. For example, a setup where only
			// the Code 39 path resolves makes panel1D visible with just that box showing.
			bool setVisible = false;

			dataMatrixEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[dataMatrixEnabledPathId] as BooleanParameter;
			// Added even when null, so the list mirrors every lookup; both subscribe helpers skip
			// the null entries.
			mContentParameters.Add(dataMatrixEnabledParameter);
			if (dataMatrixEnabledParameter == null)
			{
				checkBoxDataMatrix.Visible = false;
				Debug.print(this, 2, "DataMatrix enable parameter not present");
			}
			else
			{
				setVisible = true;
				checkBoxDataMatrix.Visible = true;
				// Setting Checked raises CheckedChanged, which returns at once because
				// initializing is true, so the value is not written back to the parameter.
				checkBoxDataMatrix.Checked = dataMatrixEnabledParameter.Value;
				// Subscribed only after the box holds the current value. From here on a change
				// from any source reaches dataMatrixEnabledParameter_ValueChanged and updates the
				// box.
				dataMatrixEnabledParameter.ValueChanged += new ParameterValueChangedHandler(dataMatrixEnabledParameter_ValueChanged);
			}

			// Same pattern as DataMatrix: hide and log when missing, otherwise show, copy the
			// value and subscribe.
			qrCodeEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[qrCodeEnabledPathId] as BooleanParameter;
			mContentParameters.Add(qrCodeEnabledParameter);
			if (qrCodeEnabledParameter == null)
			{
				checkBoxQRCode.Visible = false;
				Debug.print(this, 2, "QR enable parameter not present");
			}
			else
			{
				setVisible = true;
				checkBoxQRCode.Visible = true;
				checkBoxQRCode.Checked = qrCodeEnabledParameter.Value;
				qrCodeEnabledParameter.ValueChanged += new ParameterValueChangedHandler(qrCodeEnabledParameter_ValueChanged);
			}

			// The Vericode enable parameter follows the pattern except that its branch never makes
			// the box visible.
			vericodeEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[vericodeEnablePathId] as BooleanParameter;
			mContentParameters.Add(vericodeEnabledParameter);
			if (vericodeEnabledParameter == null)
			{
				checkBoxVericode.Visible = false;
				Debug.print(this, 2, "Vericode enable parameter not present");
			}
			else
			{
				// Counts toward panel2D even though the box's visibility is decided later by the
				// license parameter. With only this parameter and no valid license, panel2D shows
				// with that box hidden.
				setVisible = true;
				checkBoxVericode.Checked = vericodeEnabledParameter.Value;
				vericodeEnabledParameter.ValueChanged += new ParameterValueChangedHandler(vericodeEnabledParameter_ValueChanged);
			}

			// The algorithm lookup takes part in the 2D group's setVisible, since panelAlgorithm
			// sits inside groupBox2D.
			usageTypeParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[usageTypePathId] as EnumerationParameter;
			mContentParameters.Add(usageTypeParameter);
			if (usageTypeParameter == null)
			{
				// Hiding panelAlgorithm hides both radio buttons and the group box inside it.
				panelAlgorithm.Visible = false;
				Debug.print(this, 3, "UsageTypeParameter not present for setup");
			}
			else
			{
				setVisible = true;
				panelAlgorithm.Visible = true;
				// turn off options notsupported by hardware
				radioButtonIDMax.Visible = usageTypeParameter.Items2Val.Contains("IDMax");
				radioButtonIDQuick.Visible = usageTypeParameter.Items2Val.Contains("IDQuick");
				// ValueDescription picks the button to check. Checking one raises
				// radioButtonAlgorithm_CheckedChanged, which ignores initializing and writes the
				// matching enumeration value back to the parameter.
				switch (usageTypeParameter.ValueDescription)
				{
					case "IDMax":
						radioButtonIDMax.Checked = true;
						break;
					case "IDQuick":
						radioButtonIDQuick.Checked = true;
						break;
					default:
						// A description that matches neither name clears both buttons. With
						// neither checked, the radio handler writes nothing.
						radioButtonIDMax.Checked = radioButtonIDQuick.Checked = false;
						break;
                }

                // The group box is shown only when a /Info/DeviceID entry exists and its
                // ValueString is exactly "14". A missing entry or any other string hides the group
                // box, while panelAlgorithm itself stays visible.
                if (((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects["/Info/DeviceID"] == null)
                {
                    groupBoxAlgorithm.Visible = false;
                }
                else
                {
                    // The comparison uses string Equals, so it is exact and case-sensitive, with
                    // no numeric parsing.
                    if (!((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects["/Info/DeviceID"].ValueString.Equals("14"))
                    {
                        groupBoxAlgorithm.Visible = false;
                    }
                    else
                    {
                        groupBoxAlgorithm.Visible = true;
                    }
                }
				
				// Attached after the switch, so the write-back the radio handler made during the
				// switch does not come back to usageTypeParameter_ValueChanged.
				usageTypeParameter.ValueChanged += new ParameterValueChangedHandler(usageTypeParameter_ValueChanged);
			}

			// Runs whether or not usageTypeParameter was found. If this parameter is missing,
			// groupBoxAlgorithm.Enabled keeps whatever it had before, the designer default on a
			// first Init.
			enabledLicensesParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[enabledLicensesPathId] as DisplayParameter;
			if(enabledLicensesParameter != null)
			{
				// The pattern contains no regex metacharacters, so this is a case-sensitive
				// substring test. A value such as "A DPM_IDMax B" enables the group box;
				// "dpm_idmax" does not.
				if(Regex.Match(enabledLicensesParameter.Value,"DPM_IDMax").Success)
				{
					groupBoxAlgorithm.Enabled = true;
				}
				else
				{
					groupBoxAlgorithm.Enabled = false;
				}				
				// Later license changes rerun the same test through
				// enabledLicensesParameter_ValueChanged.
				enabledLicensesParameter.ValueChanged += new ParameterValueChangedHandler(enabledLicensesParameter_ValueChanged);
			}

			// Panel visibility for the 2D group is decided once here. Later Show-expression passes
			// change individual boxes and panelAlgorithm but never the four group panels.
			panel2D.Visible = setVisible;
			// Reset so the 1D group's panel depends only on 1D lookups.
			setVisible = false;

			// The 1D group repeats the per-parameter pattern; each found parameter makes panel1D
			// visible.
			code128EnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[code128EnabledPathId] as BooleanParameter;
			mContentParameters.Add(code128EnabledParameter);
			if (code128EnabledParameter == null)
			{
				checkBoxCode128.Visible = false;
				Debug.print(this, 2, "Code 128 enable parameter not present");
			}
			else
			{
				// Any single found 1D code is enough to show panel1D.
				setVisible = true;
				checkBoxCode128.Visible = true;
				checkBoxCode128.Checked = code128EnabledParameter.Value;
				code128EnabledParameter.ValueChanged += new ParameterValueChangedHandler(code128EnabledParameter_ValueChanged);
			}

			code39EnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[code39EnabledPathId] as BooleanParameter;
			mContentParameters.Add(code39EnabledParameter);
			if (code39EnabledParameter == null)
			{
				checkBoxCode39.Visible = false;
				Debug.print(this, 2, "Code 39 enable parameter not present");
			}
			else
			{
				setVisible = true;
				checkBoxCode39.Visible = true;
				checkBoxCode39.Checked = code39EnabledParameter.Value;
				code39EnabledParameter.ValueChanged += new ParameterValueChangedHandler(code39EnabledParameter_ValueChanged);
			}

			interleaved2of5EnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[interleaved2of5EnabledPathId] as BooleanParameter;
			mContentParameters.Add(interleaved2of5EnabledParameter);
			if (interleaved2of5EnabledParameter == null)
			{
				checkBoxInterleaved2of5.Visible = false;
				Debug.print(this, 2, "nterleaved 2 of 5 section enable parameter not present");
			}
			else
			{
				setVisible = true;
				checkBoxInterleaved2of5.Visible = true;
				checkBoxInterleaved2of5.Checked = interleaved2of5EnabledParameter.Value;
				interleaved2of5EnabledParameter.ValueChanged += new ParameterValueChangedHandler(interleaved2of5EnabledParameter_ValueChanged);
			}

			pharmacodeEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[pharmacodeEnabledPathId] as BooleanParameter;
			mContentParameters.Add(pharmacodeEnabledParameter);
			if (pharmacodeEnabledParameter == null)
			{
				checkBoxPharmacode.Visible = false;
				Debug.print(this, 2, "Pharmacode enable parameter not present");
			}
			else
			{
				setVisible = true;
				checkBoxPharmacode.Visible = true;
				checkBoxPharmacode.Checked = pharmacodeEnabledParameter.Value;
				pharmacodeEnabledParameter.ValueChanged += new ParameterValueChangedHandler(pharmacodeEnabledParameter_ValueChanged);
			}

            upcCodeEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[upcCodeEnabledPathId] as BooleanParameter;
            mContentParameters.Add(upcCodeEnabledParameter);
            if (upcCodeEnabledParameter == null)
            {
                checkBoxUPCCode.Visible = false;
                Debug.print(this, 2, "UPC enable parameter not present");
            }
            else
            {
                setVisible = true;
                checkBoxUPCCode.Visible = true;
                checkBoxUPCCode.Checked = upcCodeEnabledParameter.Value;
                upcCodeEnabledParameter.ValueChanged += new ParameterValueChangedHandler(upcCodeEnabledParameter_ValueChanged);
            }

            code93EnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[code93EnabledPathId] as BooleanParameter;
            mContentParameters.Add(code93EnabledParameter);
            if (code93EnabledParameter == null)
            {
                checkBoxCode93.Visible = false;
                Debug.print(this, 2, "Code 93 enable parameter not present");
            }
            else
            {
                setVisible = true;
                checkBoxCode93.Visible = true;
                checkBoxCode93.Checked = code93EnabledParameter.Value;
                code93EnabledParameter.ValueChanged += new ParameterValueChangedHandler(code93EnabledParameter_ValueChanged);
            }

            codabarEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[codabarEnabledPathId] as BooleanParameter;
            mContentParameters.Add(codabarEnabledParameter);
            if (codabarEnabledParameter == null)
            {
                checkBoxCodabar.Visible = false;
                Debug.print(this, 2, "Codabar enable parameter not present");
            }
            else
            {
                setVisible = true;
                checkBoxCodabar.Visible = true;
                checkBoxCodabar.Checked = codabarEnabledParameter.Value;
                codabarEnabledParameter.ValueChanged += new ParameterValueChangedHandler(codabarEnabledParameter_ValueChanged);
            }

			// panel1D shows if at least one of the seven 1D parameters was found.
			panel1D.Visible = setVisible;
			setVisible = false;

			// The stacked group uses the same pattern. Its parameters live under the 1D decoder
			// path but appear in their own panel.
			pdf417EnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[pdf417EnabledPathId] as BooleanParameter;
			mContentParameters.Add(pdf417EnabledParameter);
			if (pdf417EnabledParameter == null)
			{
				checkBoxPDF417.Visible = false;
				Debug.print(this, 2, "pdf417EnabledParameter not present");
			}
			else
			{
				setVisible = true;
				checkBoxPDF417.Visible = true;
				checkBoxPDF417.Checked = pdf417EnabledParameter.Value;
				pdf417EnabledParameter.ValueChanged += new ParameterValueChangedHandler(pdf417EnabledParameter_ValueChanged);
			}

			microPDF417EnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[microPDF417EnabledPathId] as BooleanParameter;
			mContentParameters.Add(microPDF417EnabledParameter);
			if (microPDF417EnabledParameter == null)
			{
				checkBoxMicroPDF417.Visible = false;
				Debug.print(this, 2, "microPDF417EnabledParameter not present");
			}
			else
			{
				setVisible = true;
				checkBoxMicroPDF417.Visible = true;
				checkBoxMicroPDF417.Checked = microPDF417EnabledParameter.Value;
				microPDF417EnabledParameter.ValueChanged += new ParameterValueChangedHandler(microPDF417EnabledParameter_ValueChanged);
			}

			rssEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[rssEnabledPathId] as BooleanParameter;
			mContentParameters.Add(rssEnabledParameter);
			if (rssEnabledParameter == null)
			{
				checkBoxRSS.Visible = false;
				Debug.print(this, 2, "rssEnabledParameter not present");
			}
			else
			{
				setVisible = true;
				checkBoxRSS.Visible = true;
				checkBoxRSS.Checked = rssEnabledParameter.Value;
				rssEnabledParameter.ValueChanged += new ParameterValueChangedHandler(rssEnabledParameter_ValueChanged);
			}

			eanUccCompositeEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[eanUccCompositeEnabledPathId] as BooleanParameter;
			mContentParameters.Add(eanUccCompositeEnabledParameter);
			if (eanUccCompositeEnabledParameter == null)
			{
				checkBoxEANUCCComposite.Visible = false;
				Debug.print(this, 2, "eanUccCompositeEnabledParameter not present");
			}
			else
			{
				setVisible = true;
				checkBoxEANUCCComposite.Visible = true;
				checkBoxEANUCCComposite.Checked = eanUccCompositeEnabledParameter.Value;
				eanUccCompositeEnabledParameter.ValueChanged += new ParameterValueChangedHandler(eanUccCompositeEnabledParameter_ValueChanged);
			}

			// panelStacked shows if any of the four stacked parameters was found.
			panelStacked.Visible = setVisible;
			setVisible = false;

			// Postnet and Planet feed only setVisible. The four-state codes below feed both flags,
			// so panelPostal shows if any postal entry exists and panel4StateCode only if a
			// four-state one does.
			postnetEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[postnetEnabledPathId] as BooleanParameter;
			mContentParameters.Add(postnetEnabledParameter);
			if (postnetEnabledParameter == null)
			{
				checkBoxPostnet.Visible = false;
				Debug.print(this, 2, "postnetEnabledParameter not present");
			}
			else
			{
				setVisible = true;
				checkBoxPostnet.Visible = true;
				checkBoxPostnet.Checked = postnetEnabledParameter.Value;
				postnetEnabledParameter.ValueChanged += new ParameterValueChangedHandler(postnetEnabledParameter_ValueChanged);
			}

			planetEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[planetEnabledPathId] as BooleanParameter;
			mContentParameters.Add(planetEnabledParameter);
			if (planetEnabledParameter == null)
			{
				checkBoxPlanet.Visible = false;
				Debug.print(this, 2, "planetEnabledParameter not present");
			}
			else
			{
				setVisible = true;
				checkBoxPlanet.Visible = true;
				checkBoxPlanet.Checked = planetEnabledParameter.Value;
				planetEnabledParameter.ValueChanged += new ParameterValueChangedHandler(planetEnabledParameter_ValueChanged);
			}

			// Separate flag for the nested four-state panel inside the postal group box.
			bool setVisible4StateCode = false;
			japanPostEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[japanPostEnabledPathId] as BooleanParameter;
			mContentParameters.Add(japanPostEnabledParameter);
			if (japanPostEnabledParameter == null)
			{
				checkBoxJapanPost.Visible = false;
				Debug.print(this, 2, "japanPostEnabledParameter not present");
			}
			else
			{
				// One found four-state code makes both the inner four-state panel and the outer
				// postal panel visible.
				setVisible4StateCode = true;
				setVisible = true;
				checkBoxJapanPost.Visible = true;
				checkBoxJapanPost.Checked = japanPostEnabledParameter.Value;
				japanPostEnabledParameter.ValueChanged += new ParameterValueChangedHandler(japanPostEnabledParameter_ValueChanged);
			}

			australiaPostEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[australiaPostEnabledPathId] as BooleanParameter;
			mContentParameters.Add(australiaPostEnabledParameter);
			if (australiaPostEnabledParameter == null)
			{
				checkBoxAustraliaPost.Visible = false;
				Debug.print(this, 2, "australiaPostEnabledParameter not present");
			}
			else
			{
				setVisible4StateCode = true;
				setVisible = true;
				checkBoxAustraliaPost.Visible = true;
				checkBoxAustraliaPost.Checked = australiaPostEnabledParameter.Value;
				australiaPostEnabledParameter.ValueChanged += new ParameterValueChangedHandler(australiaPostEnabledParameter_ValueChanged);
			}

			upuEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[upuEnabledPathId] as BooleanParameter;
			mContentParameters.Add(upuEnabledParameter);
			if (upuEnabledParameter == null)
			{
				checkBoxUPU.Visible = false;
				Debug.print(this, 2, "upuEnabledParameter not present");
			}
			else
			{
				setVisible4StateCode = true;
				setVisible = true;
				checkBoxUPU.Visible = true;
				checkBoxUPU.Checked = upuEnabledParameter.Value;
				upuEnabledParameter.ValueChanged += new ParameterValueChangedHandler(upuEnabledParameter_ValueChanged);
			}

			uspsOneCodeEnabledParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[uspsOneCodeEnabledPathId] as BooleanParameter;
			mContentParameters.Add(uspsOneCodeEnabledParameter);
			if (uspsOneCodeEnabledParameter == null)
			{
				checkBoxUSPSOneCode.Visible = false;
				Debug.print(this, 2, "uspsOneCodeEnabledParameter not present");
			}
			else
			{
				setVisible4StateCode = true;
				setVisible = true;
				checkBoxUSPSOneCode.Visible = true;
				checkBoxUSPSOneCode.Checked = uspsOneCodeEnabledParameter.Value;
				uspsOneCodeEnabledParameter.ValueChanged += new ParameterValueChangedHandler(uspsOneCodeEnabledParameter_ValueChanged);
			}
		
			// Looked up while initializing is still true. It overrides visibility for the Vericode
			// box, and it is not added to mContentParameters, so its own Show and State
			// expressions are not watched.
			vericodeIsLicenseValidParameter = ((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[vericodeIsLicenseValidPathId] as BooleanParameter;

			if (vericodeIsLicenseValidParameter == null)
			{
				// With no license parameter, the Vericode box stays hidden even if its enable
				// parameter exists.
				checkBoxVericode.Visible = false;
			}
			else
			{
				// The box is visible only while the license flag is true. Its ValueChanged handler
				// keeps that in step afterwards.
				checkBoxVericode.Visible = vericodeIsLicenseValidParameter.Value;
				vericodeIsLicenseValidParameter.ValueChanged += new ParameterValueChangedHandler(vericodeIsLicenseValidParameter_ValueChanged);
			}

			// The inner four-state panel and the outer postal panel are set independently. A
			// postal group with only Postnet shows the group box without the four-state section.
			panel4StateCode.Visible = setVisible4StateCode;
			panelPostal.Visible = setVisible;
			// The control takes panelBack's designer size of 451 by 507 and does not shrink when
			// panels are hidden.
			this.Size = panelBack.Size;

			initializing = false; // done...shut off event traps

			// Done after initializing is cleared. Autodiscrimination is forced true on every Init,
			// whatever value it was stored with.
			if (autoDiscriminationParameter != null)
			{
				// on initializing, autodiscrimination will be checked.
				autoDiscriminationParameter.Value = true;
			}
			// determine if 1D Barcode should be on
			if ( oneDBarcodeEnabledParameter != null )
			{
				// Only the 1D, stacked and postal boxes count; DataMatrix, QR and Vericode do not.
				// On a first Init a box whose parameter is missing is still at its unchecked
				// default, so it cannot tip the result.
				if ( checkBoxCode128.Checked || checkBoxCode39.Checked || checkBoxInterleaved2of5.Checked || 
					 checkBoxPharmacode.Checked || checkBoxUPCCode.Checked || checkBoxCode93.Checked || 
					 checkBoxCodabar.Checked || checkBoxPDF417.Checked || checkBoxMicroPDF417.Checked || 
					checkBoxRSS.Checked || checkBoxEANUCCComposite.Checked || checkBoxPostnet.Checked || 
					checkBoxPlanet.Checked || checkBoxJapanPost.Checked || checkBoxAustraliaPost.Checked || 
					checkBoxUPU.Checked || checkBoxUSPSOneCode.Checked)
				{
					// if any Code is checked, we should turn 1D barcode on
					oneDBarcodeEnabledParameter.Value = true;
				}				
			}

			// Must run after mContentParameters is complete. It evaluates every Show and State
			// once, which can hide a found check box whose Show expression is false or disable one
			// whose State is false.
			SubscribeDependentParams();
		}

		/// <summary>
		/// Detaches every ValueChanged handler Init attached to the symbology, Vericode license and
		/// algorithm parameters, then the dependent-parameter handlers. Removing with a new
		/// delegate works because delegates compare equal by target and method. The fields and
		/// mContentParameters are kept, and the dependency lists are recomputed through the manager
		/// passed here, so that manager must resolve the same expressions as the one given to Init.
		/// </summary>
		public void UnInit(ManagerBase parentManager)
		{
			mManager = parentManager;
			// Each removal is guarded by the same null test used when subscribing, so parameters
			// that were never found are skipped.
			if (dataMatrixEnabledParameter != null)
				dataMatrixEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(dataMatrixEnabledParameter_ValueChanged);
			if (qrCodeEnabledParameter != null)
				qrCodeEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(qrCodeEnabledParameter_ValueChanged);
			if (vericodeEnabledParameter != null)
				vericodeEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(vericodeEnabledParameter_ValueChanged);
			if (vericodeIsLicenseValidParameter != null)
				vericodeIsLicenseValidParameter.ValueChanged -= new ParameterValueChangedHandler(vericodeIsLicenseValidParameter_ValueChanged);
			if (usageTypeParameter != null)
				usageTypeParameter.ValueChanged -= new ParameterValueChangedHandler(usageTypeParameter_ValueChanged);
			if (code128EnabledParameter != null)
				code128EnabledParameter.ValueChanged -= new ParameterValueChangedHandler(code128EnabledParameter_ValueChanged);
			if (code39EnabledParameter != null)
				code39EnabledParameter.ValueChanged -= new ParameterValueChangedHandler(code39EnabledParameter_ValueChanged);
			if (interleaved2of5EnabledParameter != null)
				interleaved2of5EnabledParameter.ValueChanged -= new ParameterValueChangedHandler(interleaved2of5EnabledParameter_ValueChanged);
			if (pharmacodeEnabledParameter != null)
				pharmacodeEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(pharmacodeEnabledParameter_ValueChanged);
			if (upcCodeEnabledParameter != null)
				upcCodeEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(upcCodeEnabledParameter_ValueChanged);
			if (code93EnabledParameter != null)
				code93EnabledParameter.ValueChanged -= new ParameterValueChangedHandler(code93EnabledParameter_ValueChanged);
			if (codabarEnabledParameter != null)
				codabarEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(codabarEnabledParameter_ValueChanged);
			if (pdf417EnabledParameter != null)
				pdf417EnabledParameter.ValueChanged -= new ParameterValueChangedHandler(pdf417EnabledParameter_ValueChanged);
			if (microPDF417EnabledParameter != null)
				microPDF417EnabledParameter.ValueChanged -= new ParameterValueChangedHandler(microPDF417EnabledParameter_ValueChanged);
			if (rssEnabledParameter != null)
				rssEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(rssEnabledParameter_ValueChanged);
			if (eanUccCompositeEnabledParameter != null)
				eanUccCompositeEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(eanUccCompositeEnabledParameter_ValueChanged);
			if (postnetEnabledParameter != null)
				postnetEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(postnetEnabledParameter_ValueChanged);
			if (planetEnabledParameter != null)
				planetEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(planetEnabledParameter_ValueChanged);
			if (japanPostEnabledParameter != null)
				japanPostEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(japanPostEnabledParameter_ValueChanged);
			if (australiaPostEnabledParameter != null)
				australiaPostEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(australiaPostEnabledParameter_ValueChanged);
			if (upuEnabledParameter != null)
				upuEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(upuEnabledParameter_ValueChanged);
			if (uspsOneCodeEnabledParameter != null)
				uspsOneCodeEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(uspsOneCodeEnabledParameter_ValueChanged);
			// Runs last and relies on mContentParameters still holding the list built by Init.
			UnSubscribeDependentParams();
		}

		/// <summary>
		/// Evaluates each found parameter's Show expression into its control's Visible and its
		/// State expression into Enabled, through the manager. Sender and arguments are ignored, so
		/// SubscribeDependentParams can call it directly to apply the first result. Parameters that
		/// were not found are skipped, and their controls stay as Init left them.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (dataMatrixEnabledParameter != null)
			{
				checkBoxDataMatrix.Visible = mManager.EvaluateExpression(dataMatrixEnabledParameter.Show, (ContentParameter)dataMatrixEnabledParameter);
				checkBoxDataMatrix.Enabled = mManager.EvaluateExpression(dataMatrixEnabledParameter.State, (ContentParameter)dataMatrixEnabledParameter);
			}

			if (qrCodeEnabledParameter != null)
			{
				checkBoxQRCode.Visible = mManager.EvaluateExpression(qrCodeEnabledParameter.Show, (ContentParameter)qrCodeEnabledParameter);
				checkBoxQRCode.Enabled = mManager.EvaluateExpression(qrCodeEnabledParameter.State, (ContentParameter)qrCodeEnabledParameter);
			}

			// The Vericode box gets only Enabled from its State expression. Its Visible stays
			// under the license parameter.
			if (vericodeEnabledParameter != null)
			{
				checkBoxVericode.Enabled = mManager.EvaluateExpression(vericodeEnabledParameter.State, (ContentParameter)vericodeEnabledParameter);
			}

			// These set the outer panelAlgorithm only. The inner group box's Visible from the
			// device ID and its Enabled from the license text are independent, and either being
			// off hides or disables the radio buttons.
			if (usageTypeParameter != null)
			{
				panelAlgorithm.Visible = mManager.EvaluateExpression(usageTypeParameter.Show, (ContentParameter)usageTypeParameter);
				panelAlgorithm.Enabled = mManager.EvaluateExpression(usageTypeParameter.State, (ContentParameter)usageTypeParameter);
			}

			// The remaining blocks apply the same Show and State pair to each 1D, stacked and
			// postal box in turn.
			if (code128EnabledParameter != null)
			{
				checkBoxCode128.Visible = mManager.EvaluateExpression(code128EnabledParameter.Show, (ContentParameter)code128EnabledParameter);
				checkBoxCode128.Enabled = mManager.EvaluateExpression(code128EnabledParameter.State, (ContentParameter)code128EnabledParameter);
			}

			if (code39EnabledParameter != null)
			{
				checkBoxCode39.Visible = mManager.EvaluateExpression(code39EnabledParameter.Show, (ContentParameter)code39EnabledParameter);
				checkBoxCode39.Enabled = mManager.EvaluateExpression(code39EnabledParameter.State, (ContentParameter)code39EnabledParameter);
			}

			if (interleaved2of5EnabledParameter != null)
			{
				checkBoxInterleaved2of5.Visible = mManager.EvaluateExpression(interleaved2of5EnabledParameter.Show, (ContentParameter)interleaved2of5EnabledParameter);
				checkBoxInterleaved2of5.Enabled = mManager.EvaluateExpression(interleaved2of5EnabledParameter.State, (ContentParameter)interleaved2of5EnabledParameter);
			}

			if (pharmacodeEnabledParameter != null)
			{
				checkBoxPharmacode.Visible = mManager.EvaluateExpression(pharmacodeEnabledParameter.Show, (ContentParameter)pharmacodeEnabledParameter);
				checkBoxPharmacode.Enabled = mManager.EvaluateExpression(pharmacodeEnabledParameter.State, (ContentParameter)pharmacodeEnabledParameter);
			}

			if (upcCodeEnabledParameter != null)
			{
				checkBoxUPCCode.Visible = mManager.EvaluateExpression(upcCodeEnabledParameter.Show, (ContentParameter)upcCodeEnabledParameter);
				checkBoxUPCCode.Enabled = mManager.EvaluateExpression(upcCodeEnabledParameter.State, (ContentParameter)upcCodeEnabledParameter);
			}

			if (code93EnabledParameter != null)
			{
				checkBoxCode93.Visible = mManager.EvaluateExpression(code93EnabledParameter.Show, (ContentParameter)code93EnabledParameter);
				checkBoxCode93.Enabled = mManager.EvaluateExpression(code93EnabledParameter.State, (ContentParameter)code93EnabledParameter);
			}

			if (codabarEnabledParameter != null)
			{
				checkBoxCodabar.Visible = mManager.EvaluateExpression(codabarEnabledParameter.Show, (ContentParameter)codabarEnabledParameter);
				checkBoxCodabar.Enabled = mManager.EvaluateExpression(codabarEnabledParameter.State, (ContentParameter)codabarEnabledParameter);
			}

			if (pdf417EnabledParameter != null)
			{
				checkBoxPDF417.Visible = mManager.EvaluateExpression(pdf417EnabledParameter.Show, (ContentParameter)pdf417EnabledParameter);
				checkBoxPDF417.Enabled = mManager.EvaluateExpression(pdf417EnabledParameter.State, (ContentParameter)pdf417EnabledParameter);
			}

			if (microPDF417EnabledParameter != null)
			{
				checkBoxMicroPDF417.Visible = mManager.EvaluateExpression(microPDF417EnabledParameter.Show, (ContentParameter)microPDF417EnabledParameter);
				checkBoxMicroPDF417.Enabled = mManager.EvaluateExpression(microPDF417EnabledParameter.State, (ContentParameter)microPDF417EnabledParameter);
			}

			if (rssEnabledParameter != null)
			{
				checkBoxRSS.Visible = mManager.EvaluateExpression(rssEnabledParameter.Show, (ContentParameter)rssEnabledParameter);
				checkBoxRSS.Enabled = mManager.EvaluateExpression(rssEnabledParameter.State, (ContentParameter)rssEnabledParameter);
			}

			if (eanUccCompositeEnabledParameter != null)
			{
				checkBoxEANUCCComposite.Visible = mManager.EvaluateExpression(eanUccCompositeEnabledParameter.Show, (ContentParameter)eanUccCompositeEnabledParameter);
				checkBoxEANUCCComposite.Enabled = mManager.EvaluateExpression(eanUccCompositeEnabledParameter.State, (ContentParameter)eanUccCompositeEnabledParameter);
			}

			if (postnetEnabledParameter != null)
			{
				checkBoxPostnet.Visible = mManager.EvaluateExpression(postnetEnabledParameter.Show, (ContentParameter)postnetEnabledParameter);
				checkBoxPostnet.Enabled = mManager.EvaluateExpression(postnetEnabledParameter.State, (ContentParameter)postnetEnabledParameter);
			}

			if (planetEnabledParameter != null)
			{
				checkBoxPlanet.Visible = mManager.EvaluateExpression(planetEnabledParameter.Show, (ContentParameter)planetEnabledParameter);
				checkBoxPlanet.Enabled = mManager.EvaluateExpression(planetEnabledParameter.State, (ContentParameter)planetEnabledParameter);
			}

			if (japanPostEnabledParameter != null)
			{
				checkBoxJapanPost.Visible = mManager.EvaluateExpression(japanPostEnabledParameter.Show, (ContentParameter)japanPostEnabledParameter);
				checkBoxJapanPost.Enabled = mManager.EvaluateExpression(japanPostEnabledParameter.State, (ContentParameter)japanPostEnabledParameter);
			}

			if (australiaPostEnabledParameter != null)
			{
				checkBoxAustraliaPost.Visible = mManager.EvaluateExpression(australiaPostEnabledParameter.Show, (ContentParameter)australiaPostEnabledParameter);
				checkBoxAustraliaPost.Enabled = mManager.EvaluateExpression(australiaPostEnabledParameter.State, (ContentParameter)australiaPostEnabledParameter);
			}

			if (upuEnabledParameter != null)
			{
				checkBoxUPU.Visible = mManager.EvaluateExpression(upuEnabledParameter.Show, (ContentParameter)upuEnabledParameter);
				checkBoxUPU.Enabled = mManager.EvaluateExpression(upuEnabledParameter.State, (ContentParameter)upuEnabledParameter);
			}

			if (uspsOneCodeEnabledParameter != null)
			{
				checkBoxUSPSOneCode.Visible = mManager.EvaluateExpression(uspsOneCodeEnabledParameter.Show, (ContentParameter)uspsOneCodeEnabledParameter);
				checkBoxUSPSOneCode.Enabled = mManager.EvaluateExpression(uspsOneCodeEnabledParameter.State, (ContentParameter)uspsOneCodeEnabledParameter);
			}
		}

		#region Event Handlers

		/// <summary>
		/// Every check box handler below follows this pattern. It ignores the event during Init,
		/// forces autodiscrimination on, writes the box state to its parameter, then lets TurnOn1D
		/// raise the 1D switch if a qualifying box is checked. A change made elsewhere also arrives
		/// here, because the ValueChanged handler sets Checked; the write-back stores the same
		/// value again, and the round trip stops because a CheckBox raises CheckedChanged only when
		/// Checked actually changes.
		/// </summary>
		private void checkBoxDataMatrix_CheckedChanged(object sender, System.EventArgs e)
		{
			if (initializing)
			{
                // this is not a user event...its initialization, skip it.
				return;
            }
			if (autoDiscriminationParameter != null)
			{
				// no matter what, this CB makes force autoDiscrimination to true.
				autoDiscriminationParameter.Value = true;
			}
			// DataMatrix is not in TurnOn1D's list, so checking it raises the 1D switch only if
			// some 1D, stacked or postal box is already checked.
			if(dataMatrixEnabledParameter != null)
				dataMatrixEnabledParameter.Value = checkBoxDataMatrix.Checked;
			// we could have changed the autoDiscriminationParameter or dataMatrixEnabledParameter
			TurnOn1D();
		}

		private void checkBoxQRCode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (initializing)
			{
				// this is not a user event...its initialization, skip it.
				return;
			}
			if (autoDiscriminationParameter != null)
			{
				// no matter what, this CB makes force autoDiscrimination to true.
				autoDiscriminationParameter.Value = true;
			}
			if(qrCodeEnabledParameter != null)
				qrCodeEnabledParameter.Value = checkBoxQRCode.Checked;
			// we could have changed the autoDiscriminationParameter or qrCodeEnabledParameter
			TurnOn1D();
		}

		/// <summary>
		/// Vericode behaves like the other 2D boxes: its own state never decides the 1D switch.
		/// </summary>
		private void checkBoxVericode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (initializing)
			{
				// this is not a user event...its initialization, skip it.
				return;
			}
			if (autoDiscriminationParameter != null)
			{
				// no matter what, this CB makes force autoDiscrimination to true.
				autoDiscriminationParameter.Value = true;
			}
			if(vericodeEnabledParameter != null)
				vericodeEnabledParameter.Value = checkBoxVericode.Checked;
			// we could have changed the autoDiscriminationParameter or vericodeEnabledParameter
			TurnOn1D();
		}

        /// <summary>
        /// Unchecking Code 128 writes false to its parameter but does not clear the 1D switch, even
        /// when it was the last checked code.
        /// </summary>
        private void checkBoxCode128_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (code128EnabledParameter != null)
                code128EnabledParameter.Value = checkBoxCode128.Checked;
            // we could have changed the autoDiscriminationParameter or code128EnabledParameter
            TurnOn1D();
        }

        private void checkBoxUPCCode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (upcCodeEnabledParameter != null)
                upcCodeEnabledParameter.Value = checkBoxUPCCode.Checked;
            // we could have changed the autoDiscriminationParameter or upcCodeEnabledParameter
            TurnOn1D();
        }

        private void checkBoxCode39_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (code39EnabledParameter != null)
                code39EnabledParameter.Value = checkBoxCode39.Checked;
            // we could have changed the autoDiscriminationParameter or code39EnabledParameter
            TurnOn1D();
        }

        private void checkBoxCode93_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (code93EnabledParameter != null)
                code93EnabledParameter.Value = checkBoxCode93.Checked;
            // we could have changed the autoDiscriminationParameter or code93EnabledParameter
            TurnOn1D();
        }

        private void checkBoxInterleaved2of5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (interleaved2of5EnabledParameter != null)
                interleaved2of5EnabledParameter.Value = checkBoxInterleaved2of5.Checked;
            // we could have changed the autoDiscriminationParameter or interleaved2of5EnabledParameter
            TurnOn1D();
        }

        /// <summary>
        /// Wired to both radio buttons, so one selection can run it more than once. Each run reads
        /// both Checked states and writes the value for the checked button, testing IDMax first. It
        /// does not check initializing, so it also writes during Init's switch. It relies on
        /// usageTypeParameter being non-null.
        /// </summary>
        private void radioButtonAlgorithm_CheckedChanged(object sender, System.EventArgs e)
		{
			// doesnt matter if it is initializaing..one of these will get set.
			if (radioButtonIDMax.Checked && usageTypeParameter.Items2Val.Contains("IDMax"))
			{
				// Contains guards the lookup, and the stored value is cast to int for the
				// enumeration's Value.
				usageTypeParameter.Value = (int)usageTypeParameter.Items2Val["IDMax"];
			}
			else if (radioButtonIDQuick.Checked && usageTypeParameter.Items2Val.Contains("IDQuick"))
			{
				// Reached only when IDMax is unchecked or not listed. If neither button is
				// checked, the parameter is left unchanged.
				usageTypeParameter.Value = (int)usageTypeParameter.Items2Val["IDQuick"];
            }
        }

        private void checkBoxCodabar_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (codabarEnabledParameter != null)
                codabarEnabledParameter.Value = checkBoxCodabar.Checked;
            // we could have changed the autoDiscriminationParameter or codabarEnabledParameter
            TurnOn1D();
        }

        /// <summary>
        /// Raises the 1D master switch when any of the seventeen 1D, stacked or postal boxes is
        /// checked. The test reads the boxes' Checked states, not the parameters, so it sees the
        /// value a handler has just written.
        /// </summary>
        private void TurnOn1D()
        {
            if (oneDBarcodeEnabledParameter != null)
            {
                if ( checkBoxCode128.Checked || checkBoxCode39.Checked || checkBoxInterleaved2of5.Checked || 
                     checkBoxPharmacode.Checked || checkBoxUPCCode.Checked || checkBoxCode93.Checked || 
                     checkBoxCodabar.Checked || checkBoxPDF417.Checked || checkBoxMicroPDF417.Checked || 
                     checkBoxRSS.Checked || checkBoxEANUCCComposite.Checked || checkBoxPostnet.Checked || 
                     checkBoxPlanet.Checked || checkBoxJapanPost.Checked || checkBoxAustraliaPost.Checked || 
                     checkBoxUPU.Checked || checkBoxUSPSOneCode.Checked)
                {
                    // There is no else branch, so the switch is never set false here.
                    oneDBarcodeEnabledParameter.Value = true;
                }
            }
        }

        /// <summary>
        /// Pharmacode and every handler that follows use the same five steps as the DataMatrix
        /// handler.
        /// </summary>
        private void checkBoxPharmacode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (pharmacodeEnabledParameter != null)
                pharmacodeEnabledParameter.Value = checkBoxPharmacode.Checked;
            // we could have changed the autoDiscriminationParameter or pharmacodeEnabledParameter
            TurnOn1D();
        }

        private void checkBoxPDF417_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (pdf417EnabledParameter != null)
                pdf417EnabledParameter.Value = checkBoxPDF417.Checked;
            // we could have changed the autoDiscriminationParameter or pdf417EnabledParameter
            TurnOn1D();
        }

        private void checkBoxMicroPDF417_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (microPDF417EnabledParameter != null)
                microPDF417EnabledParameter.Value = checkBoxMicroPDF417.Checked;
            // we could have changed the autoDiscriminationParameter or microPDF417EnabledParameter
            TurnOn1D();
        }

        private void checkBoxRSS_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (rssEnabledParameter != null)
                rssEnabledParameter.Value = checkBoxRSS.Checked;
            // we could have changed the autoDiscriminationParameter or rssEnabledParameter
            TurnOn1D();
        }

        private void checkBoxEANUCCComposite_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (eanUccCompositeEnabledParameter != null)
                eanUccCompositeEnabledParameter.Value = checkBoxEANUCCComposite.Checked;
            // we could have changed the autoDiscriminationParameter or eanUccCompositeEnabledParameter
            TurnOn1D();
        }

        private void checkBoxPostnet_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (postnetEnabledParameter != null)
                postnetEnabledParameter.Value = checkBoxPostnet.Checked;
            // we could have changed the autoDiscriminationParameter or postnetEnabledParameter
            TurnOn1D();
        }

        private void checkBoxPlanet_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (planetEnabledParameter != null)
                planetEnabledParameter.Value = checkBoxPlanet.Checked;
            // we could have changed the autoDiscriminationParameter or planetEnabledParameter
            TurnOn1D();
        }

        private void checkBoxJapanPost_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (japanPostEnabledParameter != null)
                japanPostEnabledParameter.Value = checkBoxJapanPost.Checked;
            // we could have changed the autoDiscriminationParameter or japanPostEnabledParameter
            TurnOn1D();
        }

        private void checkBoxAustraliaPost_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (australiaPostEnabledParameter != null)
                australiaPostEnabledParameter.Value = checkBoxAustraliaPost.Checked;
            // we could have changed the autoDiscriminationParameter or australiaPostEnabledParameter
            TurnOn1D();
        }

        private void checkBoxUPU_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (upuEnabledParameter != null)
                upuEnabledParameter.Value = checkBoxUPU.Checked;
            // we could have changed the autoDiscriminationParameter or upuEnabledParameter
            TurnOn1D();
        }

        private void checkBoxUSPSOneCode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
            {
                // this is not a user event...its initialization, skip it.
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                // no matter what, this CB makes force autoDiscrimination to true.
                autoDiscriminationParameter.Value = true;
            }
            if (uspsOneCodeEnabledParameter != null)
                uspsOneCodeEnabledParameter.Value = checkBoxUSPSOneCode.Checked;
            // we could have changed the autoDiscriminationParameter or uspsOneCodeEnabledParameter
            TurnOn1D();
        }
        #endregion

        #region ParameterValueChanged EventHandlers

        /// <summary>
        /// Every ValueChanged handler below copies the parameter's new value into its control after
        /// this IsDisposed test. Setting Checked raises the box's CheckedChanged when the value
        /// differs; with initializing false, that handler writes the value back and forces
        /// autodiscrimination on.
        /// </summary>
        private void dataMatrixEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// a change in the parameter was triggered from anywhere
			if (this.IsDisposed)
				// this can happen on certain occasions...particularly on a disconnect,
				// when you get a flood of changes going.
				return;
			// A value that matches the box already raises no CheckedChanged, so nothing is written
			// back.
			checkBoxDataMatrix.Checked = dataMatrixEnabledParameter.Value;
		}

		private void qrCodeEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (this.IsDisposed)
				// this can happen on certain occasions...particularly on a disconnect,
				// when you get a flood of changes going.
				return;
			checkBoxQRCode.Checked = qrCodeEnabledParameter.Value;
		}

		private void vericodeEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (this.IsDisposed)
				// this can happen on certain occasions...particularly on a disconnect,
				// when you get a flood of changes going.
				return;
			checkBoxVericode.Checked = vericodeEnabledParameter.Value;
		}
		/// <summary>
		/// Visibility follows the license flag directly. Later State evaluations change only the
		/// box's Enabled, so after Init this is the only place its Visible changes.
		/// </summary>
		private void vericodeIsLicenseValidParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (this.IsDisposed)
				// this can happen on certain occasions...particularly on a disconnect,
				// when you get a flood of changes going.
				return;
			checkBoxVericode.Visible = vericodeIsLicenseValidParameter.Value;
		}

		/// <summary>
		/// Mirrors the switch in Init. Checking a button here raises
		/// radioButtonAlgorithm_CheckedChanged, which writes the matching value back to the
		/// parameter. A description matching neither name clears both buttons and writes nothing.
		/// </summary>
		private void usageTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// a change in the parameter was triggered from anywhere
			switch (usageTypeParameter.ValueDescription)
			{
				case "IDMax":
					radioButtonIDMax.Checked = true;
					break;
				case "IDQuick":
					radioButtonIDQuick.Checked = true;
					break;
				default:
					radioButtonIDMax.Checked = radioButtonIDQuick.Checked = false;
					break;
			}//End switch
		}

		private void code128EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (this.IsDisposed)
				// this can happen on certain occasions...particularly on a disconnect,
				// when you get a flood of changes going.
				return;
			checkBoxCode128.Checked = code128EnabledParameter.Value;
		}

		private void code39EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (this.IsDisposed)
				// this can happen on certain occasions...particularly on a disconnect,
				// when you get a flood of changes going.
				return;
			checkBoxCode39.Checked = code39EnabledParameter.Value;
		}

		private void interleaved2of5EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (this.IsDisposed)
				// this can happen on certain occasions...particularly on a disconnect,
				// when you get a flood of changes going.
				return;
			checkBoxInterleaved2of5.Checked = interleaved2of5EnabledParameter.Value;
		}

		private void pharmacodeEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (this.IsDisposed)
				// this can happen on certain occasions...particularly on a disconnect,
				// when you get a flood of changes going.
				return;
			checkBoxPharmacode.Checked = pharmacodeEnabledParameter.Value;
		}

        private void upcCodeEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxUPCCode.Checked = upcCodeEnabledParameter.Value;
        }

        private void code93EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxCode93.Checked = code93EnabledParameter.Value;
        }

        private void codabarEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxCodabar.Checked = codabarEnabledParameter.Value;
        }

        private void pdf417EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxPDF417.Checked = pdf417EnabledParameter.Value;
        }

        private void microPDF417EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxMicroPDF417.Checked = microPDF417EnabledParameter.Value;
        }

        private void rssEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxRSS.Checked = rssEnabledParameter.Value;
        }

        private void eanUccCompositeEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxEANUCCComposite.Checked = eanUccCompositeEnabledParameter.Value;
        }

        private void postnetEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxPostnet.Checked = postnetEnabledParameter.Value;
        }

        private void planetEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxPlanet.Checked = planetEnabledParameter.Value;
        }

        private void japanPostEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxJapanPost.Checked = japanPostEnabledParameter.Value;
        }

        private void australiaPostEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxAustraliaPost.Checked = australiaPostEnabledParameter.Value;
        }

        private void upuEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxUPU.Checked = upuEnabledParameter.Value;
        }

        private void uspsOneCodeEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.IsDisposed)
                // this can happen on certain occasions...particularly on a disconnect,
                // when you get a flood of changes going.
                return;
            checkBoxUSPSOneCode.Checked = uspsOneCodeEnabledParameter.Value;
        }
        /// <summary>
        /// Reapplies Init's case-sensitive substring test whenever the license text changes, so the
        /// group box can become enabled or disabled without a new Init.
        /// </summary>
        private void enabledLicensesParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            
            if (Regex.Match(enabledLicensesParameter.Value, "DPM_IDMax").Success)
			{
				groupBoxAlgorithm.Enabled = true;
			}
			else
			{
				groupBoxAlgorithm.Enabled = false;
			}
        }
        #endregion

        #region helper methods
        // what this does is run through all the controls....if any of these parameters are used in
		// IF expression...hook up an event handler to fire updates, to trigger an update of this user control.
		private void SubscribeDependentParams()
		{
			// Declared once and replaced for each parameter, so each bound parameter's
			// dependencies are gathered separately. A parameter referenced by several bound
			// parameters is subscribed once per referrer, and a single change then runs
			// paramToSubscribe_ValueChanged that many times, repeating the same evaluation.
			ContentParameterCollection directReferencedParams;
			foreach (ContentParameter p in mContentParameters)
			{
				if (p != null)
				{
					directReferencedParams = new ContentParameterCollection();
					// ExpressionDependsOn fills the collection passed in. Show and State add to
					// the same collection, so one list covers both expressions.
					mManager.ExpressionDependsOn(p.Show, p, directReferencedParams);
					mManager.ExpressionDependsOn(p.State, p, directReferencedParams);
					// ToArray takes a snapshot, so the loop runs over a copy of the collected
					// parameters.
					foreach (ContentParameter paramToSubscribe in directReferencedParams.ToArray())
					{
						if (paramToSubscribe != null)
						{
							// Each collected parameter, including the bound parameter itself if
							// its expressions refer to it, gets the re-evaluation handler.
							paramToSubscribe.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}//End foreach (ContentParameter p in mContentParameters)
			// One direct call applies the current Show and State results before any referenced
			// parameter changes. The false argument only builds the event object, which the
			// handler ignores.
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		private void UnSubscribeDependentParams()
		{
			// Repeats the subscribe walk step for step and removes one subscription per collected
			// entry. It balances SubscribeDependentParams only if the list and the expressions'
			// references are unchanged since Init; a reference added in between is removed without
			// having been added, and one dropped keeps its handler.
			ContentParameterCollection directReferencedParams;
			foreach (ContentParameter p in mContentParameters)
			{
				if (p != null)
				{
					directReferencedParams = new ContentParameterCollection();
					mManager.ExpressionDependsOn(p.Show, p, directReferencedParams);
					mManager.ExpressionDependsOn(p.State, p, directReferencedParams);
					foreach (ContentParameter paramToSubscribe in directReferencedParams.ToArray())
					{
						if (paramToSubscribe != null)
						{
							paramToSubscribe.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}//End foreach (ContentParameter p in mContentParameters)
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer components container is disposed here. Parameter subscriptions are
			// not removed, so ValueChanged handlers can still run after disposal and test
			// IsDisposed first.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Base disposal runs whether or not disposing is true, so the control's own handles
			// are released in both paths.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelPostal = new System.Windows.Forms.Panel();
            this.groupBoxPostal = new System.Windows.Forms.GroupBox();
            this.panel4StateCode = new System.Windows.Forms.Panel();
            this.groupBox4StateCode = new System.Windows.Forms.GroupBox();
            this.checkBoxAustraliaPost = new System.Windows.Forms.CheckBox();
            this.checkBoxJapanPost = new System.Windows.Forms.CheckBox();
            this.checkBoxUSPSOneCode = new System.Windows.Forms.CheckBox();
            this.checkBoxUPU = new System.Windows.Forms.CheckBox();
            this.checkBoxPostnet = new System.Windows.Forms.CheckBox();
            this.checkBoxPlanet = new System.Windows.Forms.CheckBox();
            this.panelStacked = new System.Windows.Forms.Panel();
            this.groupBoxStacked = new System.Windows.Forms.GroupBox();
            this.checkBoxEANUCCComposite = new System.Windows.Forms.CheckBox();
            this.checkBoxPDF417 = new System.Windows.Forms.CheckBox();
            this.checkBoxMicroPDF417 = new System.Windows.Forms.CheckBox();
            this.checkBoxRSS = new System.Windows.Forms.CheckBox();
            this.panel2D = new System.Windows.Forms.Panel();
            this.groupBox2D = new System.Windows.Forms.GroupBox();
            this.checkBoxVericode = new System.Windows.Forms.CheckBox();
            this.panelAlgorithm = new System.Windows.Forms.Panel();
            this.groupBoxAlgorithm = new System.Windows.Forms.GroupBox();
            this.radioButtonIDQuick = new System.Windows.Forms.RadioButton();
            this.radioButtonIDMax = new System.Windows.Forms.RadioButton();
            this.checkBoxDataMatrix = new System.Windows.Forms.CheckBox();
            this.checkBoxQRCode = new System.Windows.Forms.CheckBox();
            this.panel1D = new System.Windows.Forms.Panel();
            this.groupBox1D = new System.Windows.Forms.GroupBox();
            this.checkBoxPharmacode = new System.Windows.Forms.CheckBox();
            this.checkBoxCode128 = new System.Windows.Forms.CheckBox();
            this.checkBoxCode39 = new System.Windows.Forms.CheckBox();
            this.checkBoxInterleaved2of5 = new System.Windows.Forms.CheckBox();
            this.checkBoxUPCCode = new System.Windows.Forms.CheckBox();
            this.checkBoxCode93 = new System.Windows.Forms.CheckBox();
            this.checkBoxCodabar = new System.Windows.Forms.CheckBox();
            this.panelBack.SuspendLayout();
            this.panelPostal.SuspendLayout();
            this.groupBoxPostal.SuspendLayout();
            this.panel4StateCode.SuspendLayout();
            this.groupBox4StateCode.SuspendLayout();
            this.panelStacked.SuspendLayout();
            this.groupBoxStacked.SuspendLayout();
            this.panel2D.SuspendLayout();
            this.groupBox2D.SuspendLayout();
            this.panelAlgorithm.SuspendLayout();
            this.groupBoxAlgorithm.SuspendLayout();
            this.panel1D.SuspendLayout();
            this.groupBox1D.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelPostal);
            this.panelBack.Controls.Add(this.panelStacked);
            this.panelBack.Controls.Add(this.panel2D);
            this.panelBack.Controls.Add(this.panel1D);
            this.panelBack.Location = new System.Drawing.Point(0, 0);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(451, 507);
            this.panelBack.TabIndex = 14;
            // 
            // panelPostal
            // 
            this.panelPostal.Controls.Add(this.groupBoxPostal);
            this.panelPostal.Location = new System.Drawing.Point(4, 355);
            this.panelPostal.Name = "panelPostal";
            this.panelPostal.Size = new System.Drawing.Size(430, 144);
            this.panelPostal.TabIndex = 16;
            // 
            // groupBoxPostal
            // 
            this.groupBoxPostal.Controls.Add(this.panel4StateCode);
            this.groupBoxPostal.Controls.Add(this.checkBoxPostnet);
            this.groupBoxPostal.Controls.Add(this.checkBoxPlanet);
            this.groupBoxPostal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPostal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxPostal.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPostal.Name = "groupBoxPostal";
            this.groupBoxPostal.Size = new System.Drawing.Size(430, 144);
            this.groupBoxPostal.TabIndex = 0;
            this.groupBoxPostal.TabStop = false;
            this.groupBoxPostal.Text = "Postal";
            // 
            // panel4StateCode
            // 
            this.panel4StateCode.Controls.Add(this.groupBox4StateCode);
            this.panel4StateCode.Location = new System.Drawing.Point(230, 16);
            this.panel4StateCode.Name = "panel4StateCode";
            this.panel4StateCode.Size = new System.Drawing.Size(194, 120);
            this.panel4StateCode.TabIndex = 24;
            // 
            // groupBox4StateCode
            // 
            this.groupBox4StateCode.Controls.Add(this.checkBoxAustraliaPost);
            this.groupBox4StateCode.Controls.Add(this.checkBoxJapanPost);
            this.groupBox4StateCode.Controls.Add(this.checkBoxUSPSOneCode);
            this.groupBox4StateCode.Controls.Add(this.checkBoxUPU);
            this.groupBox4StateCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4StateCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox4StateCode.Location = new System.Drawing.Point(0, 0);
            this.groupBox4StateCode.Name = "groupBox4StateCode";
            this.groupBox4StateCode.Size = new System.Drawing.Size(194, 120);
            this.groupBox4StateCode.TabIndex = 12;
            this.groupBox4StateCode.TabStop = false;
            this.groupBox4StateCode.Text = "4";
            // 
            // checkBoxAustraliaPost
            // 
            this.checkBoxAustraliaPost.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxAustraliaPost.Location = new System.Drawing.Point(24, 40);
            this.checkBoxAustraliaPost.Name = "checkBoxAustraliaPost";
            this.checkBoxAustraliaPost.Size = new System.Drawing.Size(128, 24);
            this.checkBoxAustraliaPost.TabIndex = 6;
            this.checkBoxAustraliaPost.CheckedChanged += new System.EventHandler(this.checkBoxAustraliaPost_CheckedChanged);
            // 
            // checkBoxJapanPost
            // 
            this.checkBoxJapanPost.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxJapanPost.Location = new System.Drawing.Point(24, 16);
            this.checkBoxJapanPost.Name = "checkBoxJapanPost";
            this.checkBoxJapanPost.Size = new System.Drawing.Size(128, 24);
            this.checkBoxJapanPost.TabIndex = 4;
            this.checkBoxJapanPost.CheckedChanged += new System.EventHandler(this.checkBoxJapanPost_CheckedChanged);
            // 
            // checkBoxUSPSOneCode
            // 
            this.checkBoxUSPSOneCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxUSPSOneCode.Location = new System.Drawing.Point(24, 88);
            this.checkBoxUSPSOneCode.Name = "checkBoxUSPSOneCode";
            this.checkBoxUSPSOneCode.Size = new System.Drawing.Size(128, 24);
            this.checkBoxUSPSOneCode.TabIndex = 23;
            this.checkBoxUSPSOneCode.CheckedChanged += new System.EventHandler(this.checkBoxUSPSOneCode_CheckedChanged);
            // 
            // checkBoxUPU
            // 
            this.checkBoxUPU.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxUPU.Location = new System.Drawing.Point(24, 64);
            this.checkBoxUPU.Name = "checkBoxUPU";
            this.checkBoxUPU.Size = new System.Drawing.Size(128, 24);
            this.checkBoxUPU.TabIndex = 7;
            this.checkBoxUPU.CheckedChanged += new System.EventHandler(this.checkBoxUPU_CheckedChanged);
            // 
            // checkBoxPostnet
            // 
            this.checkBoxPostnet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxPostnet.Location = new System.Drawing.Point(24, 32);
            this.checkBoxPostnet.Name = "checkBoxPostnet";
            this.checkBoxPostnet.Size = new System.Drawing.Size(128, 24);
            this.checkBoxPostnet.TabIndex = 3;
            this.checkBoxPostnet.CheckedChanged += new System.EventHandler(this.checkBoxPostnet_CheckedChanged);
            // 
            // checkBoxPlanet
            // 
            this.checkBoxPlanet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxPlanet.Location = new System.Drawing.Point(24, 64);
            this.checkBoxPlanet.Name = "checkBoxPlanet";
            this.checkBoxPlanet.Size = new System.Drawing.Size(128, 24);
            this.checkBoxPlanet.TabIndex = 5;
            this.checkBoxPlanet.CheckedChanged += new System.EventHandler(this.checkBoxPlanet_CheckedChanged);
            // 
            // panelStacked
            // 
            this.panelStacked.Controls.Add(this.groupBoxStacked);
            this.panelStacked.Location = new System.Drawing.Point(3, 264);
            this.panelStacked.Name = "panelStacked";
            this.panelStacked.Size = new System.Drawing.Size(431, 85);
            this.panelStacked.TabIndex = 15;
            // 
            // groupBoxStacked
            // 
            this.groupBoxStacked.Controls.Add(this.checkBoxEANUCCComposite);
            this.groupBoxStacked.Controls.Add(this.checkBoxPDF417);
            this.groupBoxStacked.Controls.Add(this.checkBoxMicroPDF417);
            this.groupBoxStacked.Controls.Add(this.checkBoxRSS);
            this.groupBoxStacked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxStacked.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxStacked.Location = new System.Drawing.Point(0, 0);
            this.groupBoxStacked.Name = "groupBoxStacked";
            this.groupBoxStacked.Size = new System.Drawing.Size(431, 85);
            this.groupBoxStacked.TabIndex = 0;
            this.groupBoxStacked.TabStop = false;
            this.groupBoxStacked.Text = "Stacked";
            // 
            // checkBoxEANUCCComposite
            // 
            this.checkBoxEANUCCComposite.AutoSize = true;
            this.checkBoxEANUCCComposite.Location = new System.Drawing.Point(227, 51);
            this.checkBoxEANUCCComposite.Name = "checkBoxEANUCCComposite";
            this.checkBoxEANUCCComposite.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEANUCCComposite.TabIndex = 6;
            this.checkBoxEANUCCComposite.UseVisualStyleBackColor = true;
            this.checkBoxEANUCCComposite.CheckedChanged += new System.EventHandler(this.checkBoxEANUCCComposite_CheckedChanged);
            // 
            // checkBoxPDF417
            // 
            this.checkBoxPDF417.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxPDF417.Location = new System.Drawing.Point(21, 19);
            this.checkBoxPDF417.Name = "checkBoxPDF417";
            this.checkBoxPDF417.Size = new System.Drawing.Size(128, 24);
            this.checkBoxPDF417.TabIndex = 3;
            this.checkBoxPDF417.CheckedChanged += new System.EventHandler(this.checkBoxPDF417_CheckedChanged);
            // 
            // checkBoxMicroPDF417
            // 
            this.checkBoxMicroPDF417.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxMicroPDF417.Location = new System.Drawing.Point(21, 49);
            this.checkBoxMicroPDF417.Name = "checkBoxMicroPDF417";
            this.checkBoxMicroPDF417.Size = new System.Drawing.Size(128, 24);
            this.checkBoxMicroPDF417.TabIndex = 5;
            this.checkBoxMicroPDF417.CheckedChanged += new System.EventHandler(this.checkBoxMicroPDF417_CheckedChanged);
            // 
            // checkBoxRSS
            // 
            this.checkBoxRSS.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxRSS.Location = new System.Drawing.Point(227, 19);
            this.checkBoxRSS.Name = "checkBoxRSS";
            this.checkBoxRSS.Size = new System.Drawing.Size(128, 24);
            this.checkBoxRSS.TabIndex = 4;
            this.checkBoxRSS.CheckedChanged += new System.EventHandler(this.checkBoxRSS_CheckedChanged);
            // 
            // panel2D
            // 
            this.panel2D.Controls.Add(this.groupBox2D);
            this.panel2D.Location = new System.Drawing.Point(3, 8);
            this.panel2D.Name = "panel2D";
            this.panel2D.Size = new System.Drawing.Size(431, 104);
            this.panel2D.TabIndex = 14;
            // 
            // groupBox2D
            // 
            this.groupBox2D.Controls.Add(this.checkBoxVericode);
            this.groupBox2D.Controls.Add(this.panelAlgorithm);
            this.groupBox2D.Controls.Add(this.checkBoxDataMatrix);
            this.groupBox2D.Controls.Add(this.checkBoxQRCode);
            this.groupBox2D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2D.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2D.Location = new System.Drawing.Point(0, 0);
            this.groupBox2D.Name = "groupBox2D";
            this.groupBox2D.Size = new System.Drawing.Size(431, 104);
            this.groupBox2D.TabIndex = 0;
            this.groupBox2D.TabStop = false;
            this.groupBox2D.Text = "2D";
            // 
            // checkBoxVericode
            // 
            this.checkBoxVericode.AutoSize = true;
            this.checkBoxVericode.Location = new System.Drawing.Point(24, 79);
            this.checkBoxVericode.Name = "checkBoxVericode";
            this.checkBoxVericode.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVericode.TabIndex = 14;
            this.checkBoxVericode.UseVisualStyleBackColor = true;
            this.checkBoxVericode.CheckedChanged += new System.EventHandler(this.checkBoxVericode_CheckedChanged);
            // 
            // panelAlgorithm
            // 
            this.panelAlgorithm.Controls.Add(this.groupBoxAlgorithm);
            this.panelAlgorithm.Location = new System.Drawing.Point(230, 16);
            this.panelAlgorithm.Name = "panelAlgorithm";
            this.panelAlgorithm.Size = new System.Drawing.Size(195, 72);
            this.panelAlgorithm.TabIndex = 13;
            // 
            // groupBoxAlgorithm
            // 
            this.groupBoxAlgorithm.Controls.Add(this.radioButtonIDQuick);
            this.groupBoxAlgorithm.Controls.Add(this.radioButtonIDMax);
            this.groupBoxAlgorithm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxAlgorithm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxAlgorithm.Location = new System.Drawing.Point(0, 0);
            this.groupBoxAlgorithm.Name = "groupBoxAlgorithm";
            this.groupBoxAlgorithm.Size = new System.Drawing.Size(195, 72);
            this.groupBoxAlgorithm.TabIndex = 12;
            this.groupBoxAlgorithm.TabStop = false;
            this.groupBoxAlgorithm.Text = "Algo";
            // 
            // radioButtonIDQuick
            // 
            this.radioButtonIDQuick.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonIDQuick.Location = new System.Drawing.Point(24, 40);
            this.radioButtonIDQuick.Name = "radioButtonIDQuick";
            this.radioButtonIDQuick.Size = new System.Drawing.Size(104, 24);
            this.radioButtonIDQuick.TabIndex = 1;
            this.radioButtonIDQuick.Text = "Quick";
            this.radioButtonIDQuick.CheckedChanged += new System.EventHandler(this.radioButtonAlgorithm_CheckedChanged);
            // 
            // radioButtonIDMax
            // 
            this.radioButtonIDMax.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonIDMax.Location = new System.Drawing.Point(24, 16);
            this.radioButtonIDMax.Name = "radioButtonIDMax";
            this.radioButtonIDMax.Size = new System.Drawing.Size(104, 24);
            this.radioButtonIDMax.TabIndex = 0;
            this.radioButtonIDMax.Text = "Max";
            this.radioButtonIDMax.CheckedChanged += new System.EventHandler(this.radioButtonAlgorithm_CheckedChanged);
            // 
            // checkBoxDataMatrix
            // 
            this.checkBoxDataMatrix.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxDataMatrix.Location = new System.Drawing.Point(24, 20);
            this.checkBoxDataMatrix.Name = "checkBoxDataMatrix";
            this.checkBoxDataMatrix.Size = new System.Drawing.Size(128, 24);
            this.checkBoxDataMatrix.TabIndex = 1;
            this.checkBoxDataMatrix.CheckedChanged += new System.EventHandler(this.checkBoxDataMatrix_CheckedChanged);
            // 
            // checkBoxQRCode
            // 
            this.checkBoxQRCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxQRCode.Location = new System.Drawing.Point(24, 47);
            this.checkBoxQRCode.Name = "checkBoxQRCode";
            this.checkBoxQRCode.Size = new System.Drawing.Size(128, 24);
            this.checkBoxQRCode.TabIndex = 2;
            this.checkBoxQRCode.CheckedChanged += new System.EventHandler(this.checkBoxQRCode_CheckedChanged);
            // 
            // panel1D
            // 
            this.panel1D.Controls.Add(this.groupBox1D);
            this.panel1D.Location = new System.Drawing.Point(3, 120);
            this.panel1D.Name = "panel1D";
            this.panel1D.Size = new System.Drawing.Size(431, 138);
            this.panel1D.TabIndex = 14;
            // 
            // groupBox1D
            // 
            this.groupBox1D.Controls.Add(this.checkBoxPharmacode);
            this.groupBox1D.Controls.Add(this.checkBoxCode128);
            this.groupBox1D.Controls.Add(this.checkBoxCode39);
            this.groupBox1D.Controls.Add(this.checkBoxInterleaved2of5);
            this.groupBox1D.Controls.Add(this.checkBoxUPCCode);
            this.groupBox1D.Controls.Add(this.checkBoxCode93);
            this.groupBox1D.Controls.Add(this.checkBoxCodabar);
            this.groupBox1D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1D.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1D.Location = new System.Drawing.Point(0, 0);
            this.groupBox1D.Name = "groupBox1D";
            this.groupBox1D.Size = new System.Drawing.Size(431, 138);
            this.groupBox1D.TabIndex = 0;
            this.groupBox1D.TabStop = false;
            this.groupBox1D.Text = "1D";
            // 
            // checkBoxPharmacode
            // 
            this.checkBoxPharmacode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxPharmacode.Location = new System.Drawing.Point(24, 94);
            this.checkBoxPharmacode.Name = "checkBoxPharmacode";
            this.checkBoxPharmacode.Size = new System.Drawing.Size(128, 29);
            this.checkBoxPharmacode.TabIndex = 23;
            this.checkBoxPharmacode.CheckedChanged += new System.EventHandler(this.checkBoxPharmacode_CheckedChanged);
            // 
            // checkBoxCode128
            // 
            this.checkBoxCode128.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxCode128.Location = new System.Drawing.Point(24, 19);
            this.checkBoxCode128.Name = "checkBoxCode128";
            this.checkBoxCode128.Size = new System.Drawing.Size(128, 24);
            this.checkBoxCode128.TabIndex = 3;
            this.checkBoxCode128.CheckedChanged += new System.EventHandler(this.checkBoxCode128_CheckedChanged);
            // 
            // checkBoxCode39
            // 
            this.checkBoxCode39.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxCode39.Location = new System.Drawing.Point(24, 42);
            this.checkBoxCode39.Name = "checkBoxCode39";
            this.checkBoxCode39.Size = new System.Drawing.Size(128, 29);
            this.checkBoxCode39.TabIndex = 5;
            this.checkBoxCode39.CheckedChanged += new System.EventHandler(this.checkBoxCode39_CheckedChanged);
            // 
            // checkBoxInterleaved2of5
            // 
            this.checkBoxInterleaved2of5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxInterleaved2of5.Location = new System.Drawing.Point(24, 68);
            this.checkBoxInterleaved2of5.Name = "checkBoxInterleaved2of5";
            this.checkBoxInterleaved2of5.Size = new System.Drawing.Size(185, 29);
            this.checkBoxInterleaved2of5.TabIndex = 7;
            this.checkBoxInterleaved2of5.CheckedChanged += new System.EventHandler(this.checkBoxInterleaved2of5_CheckedChanged);
            // 
            // checkBoxUPCCode
            // 
            this.checkBoxUPCCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxUPCCode.Location = new System.Drawing.Point(230, 19);
            this.checkBoxUPCCode.Name = "checkBoxUPCCode";
            this.checkBoxUPCCode.Size = new System.Drawing.Size(128, 24);
            this.checkBoxUPCCode.TabIndex = 4;
            this.checkBoxUPCCode.CheckedChanged += new System.EventHandler(this.checkBoxUPCCode_CheckedChanged);
            // 
            // checkBoxCode93
            // 
            this.checkBoxCode93.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxCode93.Location = new System.Drawing.Point(230, 42);
            this.checkBoxCode93.Name = "checkBoxCode93";
            this.checkBoxCode93.Size = new System.Drawing.Size(128, 29);
            this.checkBoxCode93.TabIndex = 6;
            this.checkBoxCode93.CheckedChanged += new System.EventHandler(this.checkBoxCode93_CheckedChanged);
            // 
            // checkBoxCodabar
            // 
            this.checkBoxCodabar.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxCodabar.Location = new System.Drawing.Point(230, 68);
            this.checkBoxCodabar.Name = "checkBoxCodabar";
            this.checkBoxCodabar.Size = new System.Drawing.Size(128, 29);
            this.checkBoxCodabar.TabIndex = 7;
            this.checkBoxCodabar.CheckedChanged += new System.EventHandler(this.checkBoxCodabar_CheckedChanged);
            // 
            // SymbologyGeneralSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelBack);
            this.Name = "SymbologyGeneralSettings";
            this.Size = new System.Drawing.Size(454, 509);
            this.panelBack.ResumeLayout(false);
            this.panelPostal.ResumeLayout(false);
            this.groupBoxPostal.ResumeLayout(false);
            this.panel4StateCode.ResumeLayout(false);
            this.groupBox4StateCode.ResumeLayout(false);
            this.panelStacked.ResumeLayout(false);
            this.groupBoxStacked.ResumeLayout(false);
            this.groupBoxStacked.PerformLayout();
            this.panel2D.ResumeLayout(false);
            this.groupBox2D.ResumeLayout(false);
            this.groupBox2D.PerformLayout();
            this.panelAlgorithm.ResumeLayout(false);
            this.groupBoxAlgorithm.ResumeLayout(false);
            this.panel1D.ResumeLayout(false);
            this.groupBox1D.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
