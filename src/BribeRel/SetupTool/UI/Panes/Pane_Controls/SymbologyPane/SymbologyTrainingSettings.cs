/*
 * Binds a settings pane of check boxes, labels and buttons to training parameters that it looks up
 * by path in the manager's main setup. Init looks up each parameter and hides the controls whose
 * parameter is absent. For the rest it copies the current value in and subscribes to ValueChanged
 * so the controls follow the parameter, while the check box handlers write user changes back.
 * Visibility and enabled state of most controls then come from each parameter's Show and State
 * expressions, re-evaluated whenever a parameter those expressions read changes. The untrain
 * buttons send a delete command for one symbology's training data through one shared background
 * worker, and UnInit, called with the same manager, detaches what Init attached.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Debug = Cognex.GalnoRia.DataMan.Utils.Debug;

namespace BribeRel.SetupTool.UI.Panes.Pane_Controls.SymbologyPane
{
	/// <summary>
	/// Summary description for SymbologyTrainingSettings.
	/// </summary>
	public class SymbologyTrainingSettings : UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Manager whose setup supplies the parameters. Init sets it and UnInit sets it again, and
		/// it is used to evaluate Show/State expressions, to find their dependencies and to build
		/// delete workers.
		/// </summary>
		private ManagerBase mManager;
		/// <summary>
		/// Parameters whose Show and State expressions drive the dependency subscriptions. Init
		/// replaces it with a new list. It can hold null entries, because the orientation and
		/// learned parameters are added before their null test, and both subscription loops skip
		/// those. The license parameter is never added.
		/// </summary>
		public System.Collections.ArrayList mContentParameters = new System.Collections.ArrayList();

		// worker thread to delete a trained model
		ManagerBase.TransmitCommandWorker deleteModelWorker;
		
		#region Parameter Ids
		/// <summary>
		/// Keys into ContentDataObjects. A path the setup lacks yields null in Init, which then
		/// hides the related controls. The untrain click handlers repeat the Learned paths as
		/// literals, so a change here must be matched there.
		/// </summary>
		string incrementalTrainingPathId = "/Decoder/Incremental training";
		string disableUntrainedSymbologiesPathId = "/Decoder/Disable untrained decoders";
		string learnedInfoDMPathId = "/Data Matrix/Learning/Model Information";
		string learnedInfoQRPathId = "/QR/Learning/Model Information";
		string learnedInfo1DPathId = "/1D Barcode/Learning/Model Information";
		string learnedInfoVericodePathId = "/Vericode/Learning/Model Information";
		string orientation1DPathId = "/1D Barcode/Learning/Learn Orientation";
		string isLearnedDMPathId = "/Data Matrix/Learning/Learned";
		string isLearnedQRPathId = "/QR/Learning/Learned";
		string isLearned1DPathId = "/1D Barcode/Learning/Learned";
		string isLearnedVericodePathId = "/Vericode/Learning/Learned";
		string vericodeIsLicenseValidPathId = "/Vericode/Is License Valid";
		#endregion
 
		// parameter objects
		private BooleanParameter incrementalTrainingParameter = null;
		/// <summary>
		/// Each stays null until Init runs, and stays null after it for any path the setup does not
		/// contain. UnInit tests each one before detaching its handler.
		/// </summary>
		private BooleanParameter disableUntrainedSymbologiesParameter = null;
		private TextParameter learnedInfoDMParameter = null;
		private TextParameter learnedInfoQRParameter = null;
		private TextParameter learnedInfo1DParameter = null;
		private TextParameter learnedInfoVericodeParameter = null;
		private BooleanParameter orientation1DParameter = null;
		private BooleanParameter isLearnedDMParameter = null;
		private BooleanParameter isLearnedQRParameter = null;
		private BooleanParameter isLearned1DParameter = null;
		private BooleanParameter isLearnedVericodeParameter = null;
		private BooleanParameter vericodeIsLicenseValidParameter = null;
		
		#region Controls
		/// <summary>
		/// Created in InitializeComponent with placeholder texts that SetLanguage replaces.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxIncrementalTraining;
		private System.Windows.Forms.CheckBox checkBoxDisableUntrainedSymbologies;
		private System.Windows.Forms.GroupBox groupBoxTrainingDM;
		private System.Windows.Forms.GroupBox groupBoxTrainingQR;
		private System.Windows.Forms.GroupBox groupBoxTraining1dBarcode;
		private System.Windows.Forms.GroupBox groupBoxModelInfoDM;
		private System.Windows.Forms.GroupBox groupBoxModelInfoQR;
		private System.Windows.Forms.GroupBox groupBoxModelInfo1D;
		private System.Windows.Forms.Label labelDMInfo;
		private System.Windows.Forms.Label labelQRInfo;
		private System.Windows.Forms.Label label1dInfo;
		private System.Windows.Forms.CheckBox checkBoxOrientation1D;
		private System.Windows.Forms.Button buttonUnTrainDataMatrix;
		private System.Windows.Forms.Button buttonUnTrainQRCode;
		private System.Windows.Forms.Button buttonUnTrainBarcode;
		private System.Windows.Forms.GroupBox groupBoxTrainingVericode;
		private System.Windows.Forms.GroupBox groupBoxModelInfoVericode;
		private System.Windows.Forms.Label labelVericodeInfo;
		private System.Windows.Forms.Button buttonUnTrainVericode;
		#endregion 

		/// <summary>
		/// Builds the controls only. No parameter is bound until Init is called.
		/// </summary>
		public SymbologyTrainingSettings()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Replaces every caption with a localized string. The four model information boxes share
		/// one key, and the four untrain buttons share another. Nothing else in the pane sets these
		/// texts.
		/// </summary>
		public void SetLanguage()
		{
			checkBoxIncrementalTraining.Text = UIResources.GetString("cbIncrementalTraining"); 
			checkBoxDisableUntrainedSymbologies.Text = UIResources.GetString("cbDisableUntrainedSymbologies");
			groupBoxTrainingDM.Text = UIResources.GetString("gbDataMatrix"); 
			groupBoxTrainingQR.Text = UIResources.GetString("gbQR"); 
			groupBoxTraining1dBarcode.Text = UIResources.GetString("gb1DBarcode"); 
			groupBoxTrainingVericode.Text = UIResources.GetString("VericodeTradeMark"); 
			groupBoxModelInfoDM.Text =	UIResources.GetString("lblModelInformation");
			groupBoxModelInfoQR.Text =	UIResources.GetString("lblModelInformation");
			groupBoxModelInfo1D.Text =	UIResources.GetString("lblModelInformation");
			groupBoxModelInfoVericode.Text = UIResources.GetString("lblModelInformation");
			checkBoxOrientation1D.Text = UIResources.GetString("cbTrainOrientation2");
			buttonUnTrainDataMatrix.Text = UIResources.GetString("bxpCodeTypeLearned");
			buttonUnTrainQRCode.Text = UIResources.GetString("bxpCodeTypeLearned");
			buttonUnTrainBarcode.Text =	UIResources.GetString("bxpCodeTypeLearned");
			buttonUnTrainVericode.Text = UIResources.GetString("bxpCodeTypeLearned");
		}

		/// <summary>
		/// Binds the pane to parentManager's setup, one section per path. Each section either hides
		/// its controls when the lookup returns null, or tracks the parameter, shows its current
		/// value and subscribes its ValueChanged handler. The sections run in order, and a later
		/// section can overwrite a Visible value set by an earlier one.
		/// </summary>
		public void Init (ManagerBase parentManager)
		{
			// store the parent manager
			mManager = parentManager;		
		
			// Start from an empty list so that only parameters found in this setup are tracked for
			// dependencies.
			mContentParameters = new ArrayList();

			#region Incremental Training
			incrementalTrainingParameter = (BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[incrementalTrainingPathId];
			if (incrementalTrainingParameter == null)
			{
				checkBoxIncrementalTraining.Visible = false;
			}
			else
			{
				mContentParameters.Add(incrementalTrainingParameter);
				incrementalTrainingParameter.ValueChanged +=new ParameterValueChangedHandler(incrementalTrainingParameter_ValueChanged);
				// Assigning Checked raises CheckedChanged only when the state actually changes,
				// and that handler writes the same value back into the parameter.
				checkBoxIncrementalTraining.Checked = incrementalTrainingParameter.Value;
				checkBoxIncrementalTraining.Visible = true;
			}
			#endregion

			#region Disable Untrained Symbologies
			disableUntrainedSymbologiesParameter = (BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[disableUntrainedSymbologiesPathId];
			if (disableUntrainedSymbologiesParameter == null)
			{
				checkBoxDisableUntrainedSymbologies.Visible = false;
			}
			else
			{
				mContentParameters.Add(disableUntrainedSymbologiesParameter);
				disableUntrainedSymbologiesParameter.ValueChanged +=new ParameterValueChangedHandler(disableUntrainedSymbologiesParameter_ValueChanged);
				checkBoxDisableUntrainedSymbologies.Checked = disableUntrainedSymbologiesParameter.Value;
				checkBoxDisableUntrainedSymbologies.Visible = true;
			}
			#endregion

			#region Learned Info DM
			learnedInfoDMParameter = (TextParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[learnedInfoDMPathId];
			if (learnedInfoDMParameter == null)
			{
				labelDMInfo.Visible = false;
				buttonUnTrainDataMatrix.Visible = false;
			}
			else
			{
				mContentParameters.Add(learnedInfoDMParameter);
				learnedInfoDMParameter.ValueChanged +=new ParameterValueChangedHandler(learnedInfoDMParameter_ValueChanged);
				labelDMInfo.Text = learnedInfoDMParameter.Value;
				labelDMInfo.Visible = true;
				// This is provisional: the Learned DM section below sets this button's Visible
				// again, and the last assignment wins. For example, with the info parameter
				// present but the Learned parameter missing, the button ends up hidden.
				buttonUnTrainDataMatrix.Visible = true;
			}
			#endregion

			#region Learned Info QR
			learnedInfoQRParameter = (TextParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[learnedInfoQRPathId];
			if (learnedInfoQRParameter == null)
			{
				labelQRInfo.Visible = false;
				buttonUnTrainQRCode.Visible = false;
			}
			else
			{
				mContentParameters.Add(learnedInfoQRParameter);
				learnedInfoQRParameter.ValueChanged +=new ParameterValueChangedHandler(learnedInfoQRParameter_ValueChanged);
				labelQRInfo.Text = learnedInfoQRParameter.Value;
				labelQRInfo.Visible = true;
				buttonUnTrainQRCode.Visible = true;
			}
			#endregion
			#region Learned Info Vericode
			learnedInfoVericodeParameter = (TextParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[learnedInfoVericodePathId];
			if (learnedInfoVericodeParameter == null)
			{
				labelVericodeInfo.Visible = false;
				buttonUnTrainVericode.Visible = false;
			}
			else
			{
				mContentParameters.Add(learnedInfoVericodeParameter);
				labelVericodeInfo.Text = learnedInfoVericodeParameter.Value;
				labelVericodeInfo.Visible = true;
				buttonUnTrainVericode.Visible = true;
				learnedInfoVericodeParameter.ValueChanged += new ParameterValueChangedHandler(learnedInfoVericodeParameter_ValueChanged);
			}
			#endregion
			#region Learned Info 1D
			learnedInfo1DParameter = (TextParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[learnedInfo1DPathId];
			if (learnedInfo1DParameter == null)
			{
				label1dInfo.Visible = false;
				buttonUnTrainBarcode.Visible = false;
			}
			else
			{
				mContentParameters.Add(learnedInfo1DParameter);
				learnedInfo1DParameter.ValueChanged +=new ParameterValueChangedHandler(learnedInfo1DParameter_ValueChanged);
				label1dInfo.Text = learnedInfo1DParameter.Value;
				label1dInfo.Visible = true;
				buttonUnTrainBarcode.Visible = true;
			}
			#endregion

			#region 1D orientation
			orientation1DParameter = (BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[orientation1DPathId];
			// Added before the null test, so a missing orientation parameter leaves a null in the
			// list, which SubscribeDependentParams skips.
			mContentParameters.Add(orientation1DParameter);
			if (orientation1DParameter == null)
			{
				checkBoxOrientation1D.Visible = false;
				// Of the missing-parameter cases, only this one is logged; the others are hidden
				// silently.
				Debug.print(this, 3, "orientation1DParameter not present for Setup");
			}
			else
			{
				checkBoxOrientation1D.Visible = true;

				checkBoxOrientation1D.Checked = orientation1DParameter.Value;
				orientation1DParameter.ValueChanged +=new ParameterValueChangedHandler(orientation1DParameter_ValueChanged);
			}
			#endregion
			#region Learned 1D
			isLearned1DParameter = (BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[isLearned1DPathId];
			mContentParameters.Add(isLearned1DParameter);
			if (isLearned1DParameter == null)
			{
				buttonUnTrainBarcode.Visible = false;
			}
			else
			{
				buttonUnTrainBarcode.Visible = true;
				// The button stays visible, but it is enabled only while the Learned flag is true.
				// isLearned1DParameter_ValueChanged keeps it in step afterwards.
				buttonUnTrainBarcode.Enabled = isLearned1DParameter.Value;
				isLearned1DParameter.ValueChanged +=new ParameterValueChangedHandler(isLearned1DParameter_ValueChanged);
			}
			#endregion

			#region Learned QR	
			isLearnedQRParameter = (BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[isLearnedQRPathId];
			mContentParameters.Add(isLearnedQRParameter);
			if (isLearnedQRParameter == null)
			{
				buttonUnTrainQRCode.Visible = false;
			}
			else
			{
				buttonUnTrainQRCode.Visible = true;
				buttonUnTrainQRCode.Enabled = isLearnedQRParameter.Value;
				isLearnedQRParameter.ValueChanged +=new ParameterValueChangedHandler(isLearnedQRParameter_ValueChanged);
			}
			#endregion
			#region Learned DM
			isLearnedDMParameter = (BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[isLearnedDMPathId];
			mContentParameters.Add(isLearnedDMParameter);
			if (isLearnedDMParameter == null)
			{
				buttonUnTrainDataMatrix.Visible = false;
			}
			else
			{
				buttonUnTrainDataMatrix.Visible = true;
				buttonUnTrainDataMatrix.Enabled = isLearnedDMParameter.Value;
				isLearnedDMParameter.ValueChanged +=new ParameterValueChangedHandler(isLearnedDMParameter_ValueChanged);
			}
			#endregion
			#region Learned Vericode
			isLearnedVericodeParameter = (BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[isLearnedVericodePathId];
			mContentParameters.Add(isLearnedVericodeParameter);
			if (isLearnedVericodeParameter == null)
			{
				buttonUnTrainVericode.Visible = false;
			}
			else
			{
				buttonUnTrainVericode.Visible = true;
				buttonUnTrainVericode.Enabled = isLearnedVericodeParameter.Value;
				isLearnedVericodeParameter.ValueChanged += new ParameterValueChangedHandler(isLearnedVericodeParameter_ValueChanged);
			}
			#endregion
			#region Vericode License
			// The Vericode group, with its untrain button and info label, is shown only while the
			// license parameter is true, and a missing parameter hides it. The Show/State refresh
			// never touches this group.
			vericodeIsLicenseValidParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[vericodeIsLicenseValidPathId];
			if (vericodeIsLicenseValidParameter == null)
			{

				groupBoxTrainingVericode.Visible = false;
			}
			else
			{
				groupBoxTrainingVericode.Visible = vericodeIsLicenseValidParameter.Value;
				vericodeIsLicenseValidParameter.ValueChanged += new ParameterValueChangedHandler(vericodeIsLicenseValidParameter_ValueChanged);
			}
			#endregion

			// Runs last because it walks the list that the sections above filled. Its initial
			// refresh then overwrites the Visible values those sections set for every control that
			// has a Show expression.
			SubscribeDependentParams();
		}


		/// <summary>
		/// Reverses Init. It detaches the per-parameter handlers, cancels a running delete worker
		/// and removes the dependency subscriptions. Pass the manager used in Init, because the
		/// dependency lists are worked out again through it and must yield the same parameters for
		/// every handler to be detached.
		/// </summary>
		public void UnInit(ManagerBase parentManager)
		{
			mManager = parentManager;

			#region Remove handlers
			if (incrementalTrainingParameter != null)
			{
				// Removing a newly created delegate works because delegate removal matches on
				// target and method, not on the delegate instance.
				incrementalTrainingParameter.ValueChanged -=new ParameterValueChangedHandler(incrementalTrainingParameter_ValueChanged);
			}

			if (disableUntrainedSymbologiesParameter != null)
			{
				disableUntrainedSymbologiesParameter.ValueChanged -=new ParameterValueChangedHandler(disableUntrainedSymbologiesParameter_ValueChanged);
			}

			if (learnedInfoDMParameter != null)
			{
				learnedInfoDMParameter.ValueChanged -=new ParameterValueChangedHandler(learnedInfoDMParameter_ValueChanged);
			}

			if (learnedInfoQRParameter != null)
			{
				learnedInfoQRParameter.ValueChanged -=new ParameterValueChangedHandler(learnedInfoQRParameter_ValueChanged);
			}

			if (learnedInfo1DParameter != null)
			{
				learnedInfo1DParameter.ValueChanged -=new ParameterValueChangedHandler(learnedInfo1DParameter_ValueChanged);
			}

			if (learnedInfoVericodeParameter != null)
			{
				learnedInfoVericodeParameter.ValueChanged -=new ParameterValueChangedHandler(learnedInfoVericodeParameter_ValueChanged);
			}

			if (orientation1DParameter != null)
			{
				orientation1DParameter.ValueChanged -=new ParameterValueChangedHandler(orientation1DParameter_ValueChanged);
			}
			
			if (isLearned1DParameter != null)
			{
				isLearned1DParameter.ValueChanged -=new ParameterValueChangedHandler(isLearned1DParameter_ValueChanged);
			}

			if (isLearnedQRParameter != null)
			{
				isLearnedQRParameter.ValueChanged -=new ParameterValueChangedHandler(isLearnedQRParameter_ValueChanged);
			}

			if (isLearnedDMParameter != null)
			{
				isLearnedDMParameter.ValueChanged -=new ParameterValueChangedHandler(isLearnedDMParameter_ValueChanged);
			}

			if (isLearnedVericodeParameter != null)
			{
				isLearnedVericodeParameter.ValueChanged -=new ParameterValueChangedHandler(isLearnedVericodeParameter_ValueChanged);
			}
			if (vericodeIsLicenseValidParameter != null)
			{
				vericodeIsLicenseValidParameter.ValueChanged -= new ParameterValueChangedHandler(vericodeIsLicenseValidParameter_ValueChanged);
			}
			#endregion
			// Cancel is requested only while the worker is working. The field is then cleared, so
			// the next click builds a new worker.
			if (deleteModelWorker != null)
			{
				// cancel the worker if it is running
				if (deleteModelWorker.IsWorking)
				{
					deleteModelWorker.Cancel();
				}
				deleteModelWorker = null;
			}
			// Runs after the per-parameter handlers are gone, and relies on mContentParameters
			// still holding the list from Init.
			UnSubscribeDependentParams();
		}


		/// <summary>
		/// For each tracked parameter, asks the manager which parameters its Show and State
		/// expressions read, then attaches paramToSubscribe_ValueChanged to each one. A parameter
		/// that appears in several dependency lists gets the handler once per appearance, so it
		/// runs that many times per change. UnSubscribeDependentParams removes one handler per
		/// appearance in the same way.
		/// </summary>
		private void SubscribeDependentParams()
		{
			foreach (ContentParameter param in mContentParameters)
			{
				if (param != null)
				{
					ContentParameterCollection paramsToSubscribe = new ContentParameterCollection();
					// Both calls fill the same collection, so this parameter's State dependencies
					// are added to its Show dependencies.
					mManager.ExpressionDependsOn(param.Show, param, paramsToSubscribe);
					mManager.ExpressionDependsOn(param.State, param, paramsToSubscribe);
				
					foreach (ContentParameter paramToSubscribe in paramsToSubscribe.ToArray())
					{
						if (paramToSubscribe != null)
						{
							paramToSubscribe.ValueChanged +=new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}

			// One direct call applies the initial visibility and enabled state without waiting for
			// a change. The handler does not read the arguments.
			this.paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}


		/// <summary>
		/// Recomputes Visible from each present parameter's Show expression and Enabled from its
		/// State expression. It covers the two top check boxes, the four info labels and the
		/// orientation check box. Sender and arguments are ignored, so any dependency change
		/// refreshes all of them. The untrain buttons and the Vericode group are not handled here.
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (incrementalTrainingParameter != null)
			{
				checkBoxIncrementalTraining.Visible = mManager.EvaluateExpression(incrementalTrainingParameter.Show, incrementalTrainingParameter);
				checkBoxIncrementalTraining.Enabled = mManager.EvaluateExpression(incrementalTrainingParameter.State, incrementalTrainingParameter);
			}

			if (disableUntrainedSymbologiesParameter != null)
			{
				checkBoxDisableUntrainedSymbologies.Visible = mManager.EvaluateExpression(disableUntrainedSymbologiesParameter.Show, disableUntrainedSymbologiesParameter);
				checkBoxDisableUntrainedSymbologies.Enabled = mManager.EvaluateExpression(disableUntrainedSymbologiesParameter.State, disableUntrainedSymbologiesParameter);
			}

			if (learnedInfoDMParameter != null)
			{
				labelDMInfo.Visible = mManager.EvaluateExpression(learnedInfoDMParameter.Show, learnedInfoDMParameter);
				labelDMInfo.Enabled = mManager.EvaluateExpression(learnedInfoDMParameter.State, learnedInfoDMParameter);
			}

			if (learnedInfoQRParameter != null)
			{
				labelQRInfo.Visible = mManager.EvaluateExpression(learnedInfoQRParameter.Show, learnedInfoQRParameter);
				labelQRInfo.Enabled = mManager.EvaluateExpression(learnedInfoQRParameter.State, learnedInfoQRParameter);
			}

			if (learnedInfo1DParameter != null)
			{
				label1dInfo.Visible = mManager.EvaluateExpression(learnedInfo1DParameter.Show, learnedInfo1DParameter);
				label1dInfo.Enabled = mManager.EvaluateExpression(learnedInfo1DParameter.State, learnedInfo1DParameter);
			}
			if (learnedInfoVericodeParameter != null)
			{
				labelVericodeInfo.Visible = mManager.EvaluateExpression(this.learnedInfoVericodeParameter.Show, this.learnedInfoVericodeParameter);
				labelVericodeInfo.Enabled = mManager.EvaluateExpression(this.learnedInfoVericodeParameter.State, this.learnedInfoVericodeParameter);
			}
			if (orientation1DParameter != null)
			{
				checkBoxOrientation1D.Visible = mManager.EvaluateExpression(orientation1DParameter.Show, orientation1DParameter);
				checkBoxOrientation1D.Enabled = mManager.EvaluateExpression(orientation1DParameter.State, orientation1DParameter);
			}

		}


		/// <summary>
		/// Mirror of SubscribeDependentParams. It works out the dependencies again instead of
		/// storing them, so every handler is removed only if the expressions still name the same
		/// parameters as they did at Init.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			foreach (ContentParameter param in mContentParameters)
			{
				if (param != null)
				{
					ContentParameterCollection paramsToUnSubscribe = new ContentParameterCollection();
					mManager.ExpressionDependsOn(param.Show, param, paramsToUnSubscribe);
					mManager.ExpressionDependsOn(param.State, param, paramsToUnSubscribe);

					foreach (ContentParameter paramToUnSubscribe in paramsToUnSubscribe.ToArray())
					{
						if (paramToUnSubscribe != null)
						{
							paramToUnSubscribe.ValueChanged -=new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
		}

		#region event handlers

	
		/// <summary>
		/// Each learned handler sets its untrain button's Enabled to the current flag, so the
		/// button follows the setup in both directions.
		/// </summary>
		private void isLearnedVericodeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			buttonUnTrainVericode.Enabled = isLearnedVericodeParameter.Value;
		}
		private void isLearnedDMParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			buttonUnTrainDataMatrix.Enabled =  isLearnedDMParameter.Value;
		}
		private void isLearnedQRParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			buttonUnTrainQRCode.Enabled =  isLearnedQRParameter.Value;
		}
		private void isLearned1DParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			buttonUnTrainBarcode.Enabled =  isLearned1DParameter.Value;
		}

		private void learnedInfo1DParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Reads ValueString, whereas the other info handlers assign Value.
			label1dInfo.Text =  learnedInfo1DParameter.ValueString;
		}

		private void learnedInfoQRParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			labelQRInfo.Text =	learnedInfoQRParameter.Value;
		}

		private void learnedInfoDMParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			labelDMInfo.Text =	learnedInfoDMParameter.Value;
		}
		private void learnedInfoVericodeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			this.labelVericodeInfo.Text = this.learnedInfoVericodeParameter.Value;
		}
		private void vericodeIsLicenseValidParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Shows or hides the whole Vericode group whenever the license state changes.
			this.groupBoxTrainingVericode.Visible = this.vericodeIsLicenseValidParameter.Value;
		}
		private void disableUntrainedSymbologiesParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// Carries changes from the parameter to the control, while the CheckedChanged handlers
			// below carry them from the control to the parameter. A round trip stops because
			// CheckBox raises CheckedChanged only when Checked actually changes.
			checkBoxDisableUntrainedSymbologies.Checked =  disableUntrainedSymbologiesParameter.Value;		
		}

		private void incrementalTrainingParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxIncrementalTraining.Checked  =  incrementalTrainingParameter.Value;
		}

		private void orientation1DParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			checkBoxOrientation1D.Checked =  orientation1DParameter.Value;
		}

		private void checkBoxIncrementalTraining_CheckedChanged(object sender, EventArgs e)
		{
			// Pushes the user's choice into the setup parameter; the pane keeps no separate copy
			// of the value.
			incrementalTrainingParameter.Value =  checkBoxIncrementalTraining.Checked;
		}

		private void checkBoxDisableUntrainedSymbologies_CheckedChanged(object sender, EventArgs e)
		{
			disableUntrainedSymbologiesParameter.Value =  checkBoxDisableUntrainedSymbologies.Checked;
		}

		private void checkBoxOrientation1D_CheckedChanged(object sender, EventArgs e)
		{
			orientation1DParameter.Value =  checkBoxOrientation1D.Checked;
		}


		/// <summary>
		/// Deletes the trained Data Matrix model by sending the delete command through a
		/// TransmitCommandWorker, but only when the Learned flag read from the setup is true. All
		/// four untrain buttons share deleteModelWorker. While any delete is still working, a click
		/// on any of them is ignored; otherwise a new worker replaces the finished one.
		/// </summary>
		private void buttonUnTrainDataMatrix_Click(object sender, EventArgs e)
		{	
			if (((BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects["/Data Matrix/Learning/Learned"]).Value == true)
			{
				if (deleteModelWorker == null)
				{				
					// The worker gets the manager, the command text and 200, and does nothing
					// until StartWorker is called.
					deleteModelWorker = new ManagerBase.TransmitCommandWorker(mManager, "DELETE /traindata/Data%20Matrix", 200);
				}
				else
				{
					if (deleteModelWorker.IsWorking)
					{
						return;
					}
					// A finished worker is never reused; each click builds a new one for its own
					// command.
					deleteModelWorker = null;
					deleteModelWorker = new ManagerBase.TransmitCommandWorker(mManager, "DELETE /traindata/Data%20Matrix", 200);
				}
				deleteModelWorker.StartWorker();
			}
		}

		/// <summary>
		/// Same flow as the Data Matrix button, but sends the QR delete command. Because the worker
		/// is shared, a click is ignored while any other delete is still working.
		/// </summary>
		private void buttonUnTrainQRCode_Click(object sender, EventArgs e)
		{
			if (((BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects["/QR/Learning/Learned"]).Value == true)
			{
				if (deleteModelWorker == null)
				{				
					deleteModelWorker = new ManagerBase.TransmitCommandWorker(mManager, "DELETE /traindata/QR", 200);
				}
				else
				{
					if (deleteModelWorker.IsWorking)
					{
						return;
					}
					deleteModelWorker = null;
					deleteModelWorker = new ManagerBase.TransmitCommandWorker(mManager, "DELETE /traindata/QR", 200);
				}
				deleteModelWorker.StartWorker();
			}
		}

		/// <summary>
		/// Same flow as the Data Matrix button, but sends the 1D barcode delete command through the
		/// shared worker.
		/// </summary>
		private void buttonUnTrainBarcode_Click(object sender, EventArgs e)
		{
			if (((BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects["/1D Barcode/Learning/Learned"]).Value == true)
			{
				if (deleteModelWorker == null)
				{				
					deleteModelWorker = new ManagerBase.TransmitCommandWorker(mManager, "DELETE /traindata/1D%20Barcode", 200);
				}
				else
				{
					if (deleteModelWorker.IsWorking)
					{
						return;
					}
					deleteModelWorker = null;
					deleteModelWorker = new ManagerBase.TransmitCommandWorker(mManager, "DELETE /traindata/1D%20Barcode", 200);
				}
				deleteModelWorker.StartWorker();
			}
		}
		/// <summary>
		/// Same flow as the Data Matrix button, but sends the Vericode delete command through the
		/// shared worker.
		/// </summary>
		private void buttonUnTrainVericode_Click(object sender, EventArgs e)
		{
			if (((BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Vericode/Learning/Learned"]).Value == true)
			{
				if (deleteModelWorker == null)
				{
					deleteModelWorker = new ManagerBase.TransmitCommandWorker(mManager, "DELETE /traindata/Vericode", 200);
				}
				else
				{
					if (deleteModelWorker.IsWorking)
					{
						return;
					}
					deleteModelWorker = null;
					deleteModelWorker = new ManagerBase.TransmitCommandWorker(mManager, "DELETE /traindata/Vericode", 200);
				}
				deleteModelWorker.StartWorker();
			}
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases designer components only, and only on an explicit Dispose. Parameter
			// handlers stay attached until UnInit is called.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxIncrementalTraining = new System.Windows.Forms.CheckBox();
			this.checkBoxDisableUntrainedSymbologies = new System.Windows.Forms.CheckBox();
			this.groupBoxTrainingDM = new System.Windows.Forms.GroupBox();
			this.buttonUnTrainDataMatrix = new System.Windows.Forms.Button();
			this.groupBoxModelInfoDM = new System.Windows.Forms.GroupBox();
			this.labelDMInfo = new System.Windows.Forms.Label();
			this.groupBoxTrainingQR = new System.Windows.Forms.GroupBox();
			this.buttonUnTrainQRCode = new System.Windows.Forms.Button();
			this.groupBoxModelInfoQR = new System.Windows.Forms.GroupBox();
			this.labelQRInfo = new System.Windows.Forms.Label();
			this.groupBoxTraining1dBarcode = new System.Windows.Forms.GroupBox();
			this.buttonUnTrainBarcode = new System.Windows.Forms.Button();
			this.checkBoxOrientation1D = new System.Windows.Forms.CheckBox();
			this.groupBoxModelInfo1D = new System.Windows.Forms.GroupBox();
			this.label1dInfo = new System.Windows.Forms.Label();
			this.groupBoxTrainingVericode = new System.Windows.Forms.GroupBox();
			this.buttonUnTrainVericode = new System.Windows.Forms.Button();
			this.groupBoxModelInfoVericode = new System.Windows.Forms.GroupBox();
			this.labelVericodeInfo = new System.Windows.Forms.Label();
			this.groupBoxTrainingDM.SuspendLayout();
			this.groupBoxModelInfoDM.SuspendLayout();
			this.groupBoxTrainingQR.SuspendLayout();
			this.groupBoxModelInfoQR.SuspendLayout();
			this.groupBoxTraining1dBarcode.SuspendLayout();
			this.groupBoxModelInfo1D.SuspendLayout();
			this.groupBoxTrainingVericode.SuspendLayout();
			this.groupBoxModelInfoVericode.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxIncrementalTraining
			// 
			this.checkBoxIncrementalTraining.AutoSize = true;
			this.checkBoxIncrementalTraining.Location = new System.Drawing.Point(36, 31);
			this.checkBoxIncrementalTraining.Name = "checkBoxIncrementalTraining";
			this.checkBoxIncrementalTraining.Size = new System.Drawing.Size(167, 17);
			this.checkBoxIncrementalTraining.TabIndex = 0;
			this.checkBoxIncrementalTraining.Text = "checkBoxIncrementalTraining";
			this.checkBoxIncrementalTraining.UseVisualStyleBackColor = true;
			this.checkBoxIncrementalTraining.CheckedChanged += new System.EventHandler(this.checkBoxIncrementalTraining_CheckedChanged);
			// 
			// checkBoxDisableUntrainedSymbologies
			// 
			this.checkBoxDisableUntrainedSymbologies.AutoSize = true;
			this.checkBoxDisableUntrainedSymbologies.Location = new System.Drawing.Point(36, 54);
			this.checkBoxDisableUntrainedSymbologies.Name = "checkBoxDisableUntrainedSymbologies";
			this.checkBoxDisableUntrainedSymbologies.Size = new System.Drawing.Size(214, 17);
			this.checkBoxDisableUntrainedSymbologies.TabIndex = 1;
			this.checkBoxDisableUntrainedSymbologies.Text = "checkBoxDisableUntrainedSymbologies";
			this.checkBoxDisableUntrainedSymbologies.UseVisualStyleBackColor = true;
			this.checkBoxDisableUntrainedSymbologies.CheckedChanged += new System.EventHandler(this.checkBoxDisableUntrainedSymbologies_CheckedChanged);
			// 
			// groupBoxTrainingDM
			// 
			this.groupBoxTrainingDM.Controls.Add(this.buttonUnTrainDataMatrix);
			this.groupBoxTrainingDM.Controls.Add(this.groupBoxModelInfoDM);
			this.groupBoxTrainingDM.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxTrainingDM.Location = new System.Drawing.Point(21, 92);
			this.groupBoxTrainingDM.Name = "groupBoxTrainingDM";
			this.groupBoxTrainingDM.Size = new System.Drawing.Size(335, 75);
			this.groupBoxTrainingDM.TabIndex = 2;
			this.groupBoxTrainingDM.TabStop = false;
			this.groupBoxTrainingDM.Text = "dm training";
			// 
			// buttonUnTrainDataMatrix
			// 
			this.buttonUnTrainDataMatrix.Location = new System.Drawing.Point(170, 20);
			this.buttonUnTrainDataMatrix.Name = "buttonUnTrainDataMatrix";
			this.buttonUnTrainDataMatrix.Size = new System.Drawing.Size(144, 25);
			this.buttonUnTrainDataMatrix.TabIndex = 1;
			this.buttonUnTrainDataMatrix.Text = "button1";
			this.buttonUnTrainDataMatrix.UseVisualStyleBackColor = true;
			this.buttonUnTrainDataMatrix.Click += new System.EventHandler(this.buttonUnTrainDataMatrix_Click);
			// 
			// groupBoxModelInfoDM
			// 
			this.groupBoxModelInfoDM.Controls.Add(this.labelDMInfo);
			this.groupBoxModelInfoDM.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxModelInfoDM.Location = new System.Drawing.Point(6, 19);
			this.groupBoxModelInfoDM.Name = "groupBoxModelInfoDM";
			this.groupBoxModelInfoDM.Size = new System.Drawing.Size(140, 50);
			this.groupBoxModelInfoDM.TabIndex = 0;
			this.groupBoxModelInfoDM.TabStop = false;
			this.groupBoxModelInfoDM.Text = "model info";
			// 
			// labelDMInfo
			// 
			this.labelDMInfo.AutoSize = true;
			this.labelDMInfo.Location = new System.Drawing.Point(6, 23);
			this.labelDMInfo.Name = "labelDMInfo";
			this.labelDMInfo.Size = new System.Drawing.Size(63, 13);
			this.labelDMInfo.TabIndex = 1;
			this.labelDMInfo.Text = "labelDMinfo";
			// 
			// groupBoxTrainingQR
			// 
			this.groupBoxTrainingQR.Controls.Add(this.buttonUnTrainQRCode);
			this.groupBoxTrainingQR.Controls.Add(this.groupBoxModelInfoQR);
			this.groupBoxTrainingQR.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxTrainingQR.Location = new System.Drawing.Point(21, 173);
			this.groupBoxTrainingQR.Name = "groupBoxTrainingQR";
			this.groupBoxTrainingQR.Size = new System.Drawing.Size(335, 75);
			this.groupBoxTrainingQR.TabIndex = 3;
			this.groupBoxTrainingQR.TabStop = false;
			this.groupBoxTrainingQR.Text = "qr training";
			// 
			// buttonUnTrainQRCode
			// 
			this.buttonUnTrainQRCode.Location = new System.Drawing.Point(170, 20);
			this.buttonUnTrainQRCode.Name = "buttonUnTrainQRCode";
			this.buttonUnTrainQRCode.Size = new System.Drawing.Size(144, 25);
			this.buttonUnTrainQRCode.TabIndex = 1;
			this.buttonUnTrainQRCode.Text = "button2";
			this.buttonUnTrainQRCode.UseVisualStyleBackColor = true;
			this.buttonUnTrainQRCode.Click += new System.EventHandler(this.buttonUnTrainQRCode_Click);
			// 
			// groupBoxModelInfoQR
			// 
			this.groupBoxModelInfoQR.Controls.Add(this.labelQRInfo);
			this.groupBoxModelInfoQR.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxModelInfoQR.Location = new System.Drawing.Point(6, 19);
			this.groupBoxModelInfoQR.Name = "groupBoxModelInfoQR";
			this.groupBoxModelInfoQR.Size = new System.Drawing.Size(140, 50);
			this.groupBoxModelInfoQR.TabIndex = 0;
			this.groupBoxModelInfoQR.TabStop = false;
			this.groupBoxModelInfoQR.Text = "model info";
			// 
			// labelQRInfo
			// 
			this.labelQRInfo.AutoSize = true;
			this.labelQRInfo.Location = new System.Drawing.Point(6, 23);
			this.labelQRInfo.Name = "labelQRInfo";
			this.labelQRInfo.Size = new System.Drawing.Size(62, 13);
			this.labelQRInfo.TabIndex = 1;
			this.labelQRInfo.Text = "labelQRinfo";
			// 
			// groupBoxTraining1dBarcode
			// 
			this.groupBoxTraining1dBarcode.Controls.Add(this.buttonUnTrainBarcode);
			this.groupBoxTraining1dBarcode.Controls.Add(this.checkBoxOrientation1D);
			this.groupBoxTraining1dBarcode.Controls.Add(this.groupBoxModelInfo1D);
			this.groupBoxTraining1dBarcode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxTraining1dBarcode.Location = new System.Drawing.Point(21, 254);
			this.groupBoxTraining1dBarcode.Name = "groupBoxTraining1dBarcode";
			this.groupBoxTraining1dBarcode.Size = new System.Drawing.Size(335, 75);
			this.groupBoxTraining1dBarcode.TabIndex = 4;
			this.groupBoxTraining1dBarcode.TabStop = false;
			this.groupBoxTraining1dBarcode.Text = "1d training";
			// 
			// buttonUnTrainBarcode
			// 
			this.buttonUnTrainBarcode.Location = new System.Drawing.Point(170, 20);
			this.buttonUnTrainBarcode.Name = "buttonUnTrainBarcode";
			this.buttonUnTrainBarcode.Size = new System.Drawing.Size(144, 25);
			this.buttonUnTrainBarcode.TabIndex = 19;
			this.buttonUnTrainBarcode.Text = "button3";
			this.buttonUnTrainBarcode.UseVisualStyleBackColor = true;
			this.buttonUnTrainBarcode.Click += new System.EventHandler(this.buttonUnTrainBarcode_Click);
			// 
			// checkBoxOrientation1D
			// 
			this.checkBoxOrientation1D.AutoSize = true;
			this.checkBoxOrientation1D.Location = new System.Drawing.Point(170, 51);
			this.checkBoxOrientation1D.Name = "checkBoxOrientation1D";
			this.checkBoxOrientation1D.Size = new System.Drawing.Size(80, 17);
			this.checkBoxOrientation1D.TabIndex = 18;
			this.checkBoxOrientation1D.Text = "checkBox1";
			this.checkBoxOrientation1D.UseVisualStyleBackColor = true;
			this.checkBoxOrientation1D.CheckedChanged += new System.EventHandler(this.checkBoxOrientation1D_CheckedChanged);
			// 
			// groupBoxModelInfo1D
			// 
			this.groupBoxModelInfo1D.Controls.Add(this.label1dInfo);
			this.groupBoxModelInfo1D.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxModelInfo1D.Location = new System.Drawing.Point(6, 19);
			this.groupBoxModelInfo1D.Name = "groupBoxModelInfo1D";
			this.groupBoxModelInfo1D.Size = new System.Drawing.Size(140, 50);
			this.groupBoxModelInfo1D.TabIndex = 0;
			this.groupBoxModelInfo1D.TabStop = false;
			this.groupBoxModelInfo1D.Text = "model info";
			// 
			// label1dInfo
			// 
			this.label1dInfo.AutoSize = true;
			this.label1dInfo.Location = new System.Drawing.Point(6, 23);
			this.label1dInfo.Name = "label1dInfo";
			this.label1dInfo.Size = new System.Drawing.Size(59, 13);
			this.label1dInfo.TabIndex = 1;
			this.label1dInfo.Text = "label1dInfo";
			// 
			// groupBoxTrainingVericode
			// 
			this.groupBoxTrainingVericode.Controls.Add(this.buttonUnTrainVericode);
			this.groupBoxTrainingVericode.Controls.Add(this.groupBoxModelInfoVericode);
			this.groupBoxTrainingVericode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxTrainingVericode.Location = new System.Drawing.Point(21, 337);
			this.groupBoxTrainingVericode.Name = "groupBoxTrainingVericode";
			this.groupBoxTrainingVericode.Size = new System.Drawing.Size(335, 75);
			this.groupBoxTrainingVericode.TabIndex = 6;
			this.groupBoxTrainingVericode.TabStop = false;
			this.groupBoxTrainingVericode.Text = "groupBox1";
			// 
			// buttonUnTrainVericode
			// 
			this.buttonUnTrainVericode.Location = new System.Drawing.Point(170, 20);
			this.buttonUnTrainVericode.Name = "buttonUnTrainVericode";
			this.buttonUnTrainVericode.Size = new System.Drawing.Size(144, 23);
			this.buttonUnTrainVericode.TabIndex = 1;
			this.buttonUnTrainVericode.Text = "button4";
			this.buttonUnTrainVericode.UseVisualStyleBackColor = true;
			this.buttonUnTrainVericode.Click += new System.EventHandler(this.buttonUnTrainVericode_Click);
			// 
			// groupBoxModelInfoVericode
			// 
			this.groupBoxModelInfoVericode.Controls.Add(this.labelVericodeInfo);
			this.groupBoxModelInfoVericode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxModelInfoVericode.Location = new System.Drawing.Point(6, 19);
			this.groupBoxModelInfoVericode.Name = "groupBoxModelInfoVericode";
			this.groupBoxModelInfoVericode.Size = new System.Drawing.Size(140, 50);
			this.groupBoxModelInfoVericode.TabIndex = 0;
			this.groupBoxModelInfoVericode.TabStop = false;
			this.groupBoxModelInfoVericode.Text = "model info";
			// 
			// labelVericodeInfo
			// 
			this.labelVericodeInfo.AutoSize = true;
			this.labelVericodeInfo.Location = new System.Drawing.Point(6, 23);
			this.labelVericodeInfo.Name = "labelVericodeInfo";
			this.labelVericodeInfo.Size = new System.Drawing.Size(89, 13);
			this.labelVericodeInfo.TabIndex = 1;
			this.labelVericodeInfo.Text = "labelVericodeInfo";
			// 
			// SymbologyTrainingSettings
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.groupBoxTrainingVericode);
			this.Controls.Add(this.groupBoxTraining1dBarcode);
			this.Controls.Add(this.groupBoxTrainingQR);
			this.Controls.Add(this.groupBoxTrainingDM);
			this.Controls.Add(this.checkBoxDisableUntrainedSymbologies);
			this.Controls.Add(this.checkBoxIncrementalTraining);
			this.Name = "SymbologyTrainingSettings";
			this.Size = new System.Drawing.Size(379, 437);
			this.groupBoxTrainingDM.ResumeLayout(false);
			this.groupBoxModelInfoDM.ResumeLayout(false);
			this.groupBoxModelInfoDM.PerformLayout();
			this.groupBoxTrainingQR.ResumeLayout(false);
			this.groupBoxModelInfoQR.ResumeLayout(false);
			this.groupBoxModelInfoQR.PerformLayout();
			this.groupBoxTraining1dBarcode.ResumeLayout(false);
			this.groupBoxTraining1dBarcode.PerformLayout();
			this.groupBoxModelInfo1D.ResumeLayout(false);
			this.groupBoxModelInfo1D.PerformLayout();
			this.groupBoxTrainingVericode.ResumeLayout(false);
			this.groupBoxModelInfoVericode.ResumeLayout(false);
			this.groupBoxModelInfoVericode.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
