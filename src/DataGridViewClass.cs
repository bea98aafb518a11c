using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TagTracker
{
    // ------------------------------------------------------------------------
    /// <summary>
    /// A read-only grid of T records with a status strip under it. The owner gives the columns
    /// once, then binds a new list on every refresh.
    /// </summary>
    public class DataGridViewClass<T>
    {
        /// <summary>
        /// Host this panel in a form. The control tree is built in the constructor and the panel
        /// fills its parent.
        /// </summary>
        readonly public Panel panelMain;

        /// <summary>
        /// Passes on the grid's own CellFormatting; the sender is the grid.
        /// </summary>
        public event EventHandler<DataGridViewCellFormattingEventArgs> CellFormatting;

        internal DataGridView dataGridView;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        /// <summary>
        /// The labels by index, kept apart from the strip's items, which are emptied when the
        /// panel is disposed.
        /// </summary>
        private ToolStripStatusLabel[] statusLabels;

        // ------------------------------------------------------------------------
        public DataGridViewClass()
        {
            panelMain = new Panel();
            panelMain.SuspendLayout();

            // panelMain
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Size = new System.Drawing.Size(100, 100);
            panelMain.TabIndex = 0;

            // dataGridView
            dataGridView = new DataGridView();
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.AutoGenerateColumns = false;
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.Location = new System.Drawing.Point(0, 0);
            // Several rows can be selected, so the P3 export can take the selected records only.
            dataGridView.MultiSelect = true;
            dataGridView.Name = "dataGridView";
            dataGridView.ReadOnly = true;
            dataGridView.RowHeadersVisible = false;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.Size = new System.Drawing.Size(100, 78);
            dataGridView.TabIndex = 0;
            dataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView_CellFormatting);

            // toolStripStatusLabel
            toolStripStatusLabel = new ToolStripStatusLabel();
            toolStripStatusLabel.Name = "toolStripStatusLabel";
            toolStripStatusLabel.Text = string.Empty;

            // statusStrip
            statusStrip = new StatusStrip();
            statusStrip.Dock = DockStyle.Bottom;
            statusLabels = new ToolStripStatusLabel[] { toolStripStatusLabel };
            statusStrip.Items.AddRange(statusLabels);
            statusStrip.Name = "statusStrip";
            statusStrip.SizingGrip = false;
            statusStrip.TabIndex = 1;

            panelMain.Controls.Add(dataGridView);
            panelMain.Controls.Add(statusStrip);
            panelMain.ResumeLayout();
        }

        // ------------------------------------------------------------------------
        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (CellFormatting != null)
            {
                CellFormatting(sender, e);
            }
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// The grid shows exactly these columns, in this order.
        /// </summary>
        public void SetColumns(DataGridViewColumn[] AColumns)
        {
            dataGridView.Columns.Clear();
            dataGridView.Columns.AddRange(AColumns);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// The grid shows the list as it is now; records added to it later appear only after the
        /// next call. Null empties the grid.
        /// </summary>
        public void SetDataSource(List<T> AList)
        {
            dataGridView.DataSource = AList;
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Sets the text of status label AIndex. There is one label, index 0.
        /// </summary>
        public void SetStatus(int AIndex, string AText)
        {
            statusLabels[AIndex].Text = AText;
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// All bound records in the grid's display order.
        /// </summary>
        public List<T> GetRecords()
        {
            List<T> AList = new List<T>();
            foreach (DataGridViewRow ARow in dataGridView.Rows)
            {
                AList.Add((T)ARow.DataBoundItem);
            }
            return AList;
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// The selected records in the grid's display order, not in the order they were selected.
        /// </summary>
        public List<T> GetSelectedRecords()
        {
            List<T> AList = new List<T>();
            foreach (DataGridViewRow ARow in dataGridView.Rows)
            {
                if (ARow.Selected)
                {
                    AList.Add((T)ARow.DataBoundItem);
                }
            }
            return AList;
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Frees the panel with the grid and status strip in it.
        /// </summary>
        public void Dispose()
        {
            panelMain.Dispose();
        }
    }
}
