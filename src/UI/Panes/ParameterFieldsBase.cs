using System;
using System.Collections;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Base of the data formatting and PSRE controls: check boxes and text boxes, each bound to the
	/// reader's parameter "&lt;prefix&gt;/&lt;suffix&gt;". A field whose parameter is absent stays hidden;
	/// the others follow their parameter's Show (Visible) and State (Enabled), and advanced fields
	/// show only in the advanced view. Check boxes commit at once, text boxes on Return and Leave;
	/// a value the parameter refuses is replaced by the stored one.
	/// </summary>
	public class ParameterFieldsBase : System.Windows.Forms.UserControl
	{
		private class Field
		{
			public Control Control;
			public Label Label;
			public string Suffix;
			public bool Advanced;
			public ContentParameter Parameter;
		}

		private ArrayList mFields = new ArrayList();
		private ContentParameterCollection mSubscribed = new ContentParameterCollection();
		private ManagerBase mManager;
		private bool mAdvanced;

		/// <summary>
		/// Binds a CheckBox or TextBox (and its label, may be null) to the parameter named suffix.
		/// </summary>
		protected void AddField(Control control, Label label, string suffix, bool advanced)
		{
			Field f = new Field();
			f.Control = control;
			f.Label = label;
			f.Suffix = suffix;
			f.Advanced = advanced;
			mFields.Add(f);
			if (control is CheckBox)
			{
				((CheckBox)control).CheckedChanged += delegate { Commit(f); };
			}
			else
			{
				control.Leave += delegate { Commit(f); };
				control.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) Commit(f); };
			}
			UpdateStates();
		}

		public bool Advanced
		{
			get { return mAdvanced; }
			set
			{
				mAdvanced = value;
				UpdateStates();
			}
		}

		public bool Init(SetupTree setup, string prefix, ManagerBase manager)
		{
			UnInit(null, prefix, manager);
			mManager = manager;
			foreach (Field f in mFields)
			{
				f.Parameter = setup.ContentDataObjects[prefix + "/" + f.Suffix];
				if (f.Parameter == null)
				{
					Debug.print(this, 2, prefix + "/" + f.Suffix + " not present for Setup");
					continue;
				}
				if (f.Parameter is TextParameter)
				{
					((TextBox)f.Control).MaxLength = ((TextParameter)f.Parameter).Length;
				}
				ShowValue(f);
				mSubscribed.Add(f.Parameter);
				mManager.ExpressionDependsOn(f.Parameter.Show, f.Parameter, mSubscribed);
				mManager.ExpressionDependsOn(f.Parameter.State, f.Parameter, mSubscribed);
			}
			foreach (ContentParameter p in mSubscribed)
			{
				p.ValueChanged += new ParameterValueChangedHandler(parameter_ValueChanged);
			}
			UpdateStates();
			return true;
		}

		public bool UnInit(SetupTree setup, string prefix, ManagerBase manager)
		{
			foreach (ContentParameter p in mSubscribed)
			{
				p.ValueChanged -= new ParameterValueChangedHandler(parameter_ValueChanged);
			}
			mSubscribed.Clear();
			return true;
		}

		/// <summary>
		/// The parameters of the fields that the reader has.
		/// </summary>
		public ContentParameterCollection GetParameter()
		{
			ContentParameterCollection parameters = new ContentParameterCollection();
			foreach (Field f in mFields)
			{
				if (f.Parameter != null) parameters.Add(f.Parameter);
			}
			return parameters;
		}

		/// <summary>
		/// Sends the text still pending in the boxes (typed but neither entered nor left).
		/// </summary>
		public void EnsureTransmitParams()
		{
			foreach (Field f in mFields)
			{
				if (f.Parameter != null && f.Control is TextBox && f.Control.Text != f.Parameter.ValueString) Commit(f);
			}
		}

		/// <summary>
		/// Empties every text setting.
		/// </summary>
		public void Clear()
		{
			foreach (Field f in mFields)
			{
				if (f.Parameter is TextParameter)
				{
					f.Control.Text = "";
					Commit(f);
				}
			}
		}

		public void Cut()
		{
			TextBox box = FocusedBox();
			if (box != null) box.Cut();
		}

		public void Copy()
		{
			TextBox box = FocusedBox();
			if (box != null) box.Copy();
		}

		public void Paste()
		{
			TextBox box = FocusedBox();
			if (box != null) box.Paste();
		}

		private TextBox FocusedBox()
		{
			if (!Visible) return null;
			foreach (Field f in mFields)
			{
				if (f.Control is TextBox && f.Control.Focused) return (TextBox)f.Control;
			}
			return null;
		}

		private void Commit(Field f)
		{
			if (f.Parameter == null) return;
			try
			{
				CheckBox box = f.Control as CheckBox;
				f.Parameter.SetValueString(box == null ? f.Control.Text : (box.Checked ? "true" : "false"), false);
			}
			catch (Exception ex)
			{
				Debug.print(this, 2, ex.Message);
				ShowValue(f);
			}
		}

		private static void ShowValue(Field f)
		{
			if (f.Control is CheckBox)
			{
				((CheckBox)f.Control).Checked = f.Parameter.ValueString == "true";
			}
			else
			{
				f.Control.Text = f.Parameter.ValueString;
			}
		}

		private void parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			foreach (Field f in mFields)
			{
				if (f.Parameter == sender) ShowValue(f);
			}
			UpdateStates();
		}

		private void UpdateStates()
		{
			foreach (Field f in mFields)
			{
				bool show = f.Parameter != null && (mAdvanced || !f.Advanced) && mManager.EvaluateExpression(f.Parameter.Show, f.Parameter);
				bool state = f.Parameter != null && mManager.EvaluateExpression(f.Parameter.State, f.Parameter);
				f.Control.Visible = show;
				f.Control.Enabled = state;
				if (f.Label != null)
				{
					f.Label.Visible = show;
					f.Label.Enabled = state;
				}
			}
		}
	}
}
