/*
 * Lists every parameter of the manager's setups in an editable three-column grid and keeps the
 * grid and the parameters in step both ways. Setting Manager rebuilds the rows. It tags each row
 * with its parameter and subscribes to that parameter's ValueChanged, so any later change rewrites
 * the value cell. Editing a value cell hands the text to the parameter, shows a refused value as
 * the row's error, and rewrites the cell from the parameter afterwards.
 */
using System;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.Controls.PropertyGridView
{
    /// <summary>
    /// The developer view: every parameter of every setup in one grid, one row each, sorted by
    /// setup and path. A value typed into the grid is set like any other change (and so sent to
    /// the reader); a value the parameter refuses shows as the row's error and is put back.
    /// </summary>
    public class AdvancedPane : UserControl
    {
        private DataGridView dataGridViewParameters;
        private ManagerBase mManager;

        public AdvancedPane()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dataGridViewParameters = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParameters)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewParameters
            // 
            this.dataGridViewParameters.AllowUserToAddRows = false;
            this.dataGridViewParameters.AllowUserToDeleteRows = false;
            this.dataGridViewParameters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewParameters.ColumnCount = 3;
            this.dataGridViewParameters.Columns[0].FillWeight = 10;
            this.dataGridViewParameters.Columns[0].ReadOnly = true;
            this.dataGridViewParameters.Columns[1].FillWeight = 60;
            this.dataGridViewParameters.Columns[1].ReadOnly = true;
            this.dataGridViewParameters.Columns[2].FillWeight = 30;
            this.dataGridViewParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewParameters.Name = "dataGridViewParameters";
            this.dataGridViewParameters.RowHeadersVisible = false;
            this.dataGridViewParameters.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParameters_CellEndEdit);
            // 
            // AdvancedPane
            // 
            this.Controls.Add(this.dataGridViewParameters);
            this.Name = "AdvancedPane";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParameters)).EndInit();
            this.ResumeLayout(false);
        }

        public ManagerBase Manager
        {
            get { return mManager; }
            set
            {
                mManager = value;
                // The handlers on the previous manager's parameters are removed before their rows
                // go; otherwise those parameters would keep calling into this pane.
                foreach (DataGridViewRow row in dataGridViewParameters.Rows)
                {
                    ((ContentParameter)row.Tag).ValueChanged -= parameter_ValueChanged;
                }
                dataGridViewParameters.Rows.Clear();
                // A null manager, or one without a parsed description, leaves the grid empty.
                if (value == null || value.SetupContainer == null)
                {
                    return;
                }
                foreach (SetupTree setup in value.SetupContainer.AllSetups)
                {
                    foreach (ContentParameter p in setup.ContentDataObjects)
                    {
                        int i = dataGridViewParameters.Rows.Add(setup.Id, p.ParameterPathIdentifier, p.ValueString);
                        dataGridViewParameters.Rows[i].Tag = p;
                        // Display parameters get a read-only value cell, so they cannot be edited
                        // here.
                        dataGridViewParameters.Rows[i].Cells[2].ReadOnly = p is DisplayParameter;
                        p.ValueChanged += parameter_ValueChanged;
                    }
                }
                // The sort uses the path column alone, so rows with the same path from different
                // setups end up next to each other.
                dataGridViewParameters.Sort(dataGridViewParameters.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
            }
        }

        public void SetLanguage()
        {
            dataGridViewParameters.Columns[0].HeaderText = UIResources.GetString("AdvancedPaneSetup");
            dataGridViewParameters.Columns[1].HeaderText = UIResources.GetString("AdvancedPaneParameter");
            dataGridViewParameters.Columns[2].HeaderText = UIResources.GetString("AdvancedPaneValue");
        }

        private void dataGridViewParameters_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dataGridViewParameters.Rows[e.RowIndex];
            ContentParameter p = (ContentParameter)row.Tag;
            row.ErrorText = "";
            try
            {
                // With fromDevice false, an accepted value raises both ValueChanged and the tree's
                // ParameterChanged. An empty cell arrives here as "".
                p.SetValueString(Convert.ToString(row.Cells[2].Value), false);
            }
            catch (Exception ex)
            {
                row.ErrorText = ex.Message;
            }
            // The cell is rewritten either way. A refused entry goes back to the stored value, and
            // an accepted one shows in the parameter's own form: "1" typed into a Boolean row
            // reads "true".
            row.Cells[2].Value = p.ValueString;
        }

        private void parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewParameters.Rows)
            {
                // Rows are matched to the sender by reference to the tagged parameter.
                if (row.Tag == sender)
                {
                    row.Cells[2].Value = ((ContentParameter)sender).ValueString;
                }
            }
        }
    }
}
