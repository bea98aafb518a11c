
namespace TagTracker
{
    partial class FAnalysis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dataGridViewAnalysis = new System.Windows.Forms.DataGridView();
            this.columnReader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUniqueTags = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnEfficiency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.labelTotal = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAnalysis)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewAnalysis
            // 
            this.dataGridViewAnalysis.AllowUserToAddRows = false;
            this.dataGridViewAnalysis.AllowUserToDeleteRows = false;
            this.dataGridViewAnalysis.AllowUserToResizeRows = false;
            this.dataGridViewAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnReader,
            this.columnUniqueTags,
            this.columnEfficiency});
            this.dataGridViewAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAnalysis.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewAnalysis.MultiSelect = false;
            this.dataGridViewAnalysis.Name = "dataGridViewAnalysis";
            this.dataGridViewAnalysis.ReadOnly = true;
            this.dataGridViewAnalysis.RowHeadersVisible = false;
            this.dataGridViewAnalysis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAnalysis.Size = new System.Drawing.Size(584, 260);
            this.dataGridViewAnalysis.TabIndex = 0;
            // 
            // columnReader
            // 
            this.columnReader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnReader.HeaderText = "Reader";
            this.columnReader.Name = "columnReader";
            this.columnReader.ReadOnly = true;
            // 
            // columnUniqueTags
            // 
            this.columnUniqueTags.HeaderText = "Unique Tags";
            this.columnUniqueTags.Name = "columnUniqueTags";
            this.columnUniqueTags.ReadOnly = true;
            this.columnUniqueTags.Width = 100;
            // 
            // columnEfficiency
            // 
            this.columnEfficiency.HeaderText = "Efficiency";
            this.columnEfficiency.Name = "columnEfficiency";
            this.columnEfficiency.ReadOnly = true;
            this.columnEfficiency.Width = 100;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelTotal);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 260);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Padding = new System.Windows.Forms.Padding(10);
            this.panelBottom.Size = new System.Drawing.Size(584, 51);
            this.panelBottom.TabIndex = 1;
            // 
            // labelTotal
            // 
            this.labelTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTotal.Location = new System.Drawing.Point(10, 10);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(464, 31);
            this.labelTotal.TabIndex = 0;
            this.labelTotal.Text = "Total Unique Tag IDs: 0";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.Location = new System.Drawing.Point(474, 10);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 31);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // FAnalysis
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(584, 311);
            this.Controls.Add(this.dataGridViewAnalysis);
            this.Controls.Add(this.panelBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAnalysis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Detection Efficiency Analysis";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAnalysis)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        internal System.Windows.Forms.DataGridView dataGridViewAnalysis;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnReader;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnUniqueTags;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnEfficiency;
        private System.Windows.Forms.Panel panelBottom;
        internal System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Button buttonClose;
    }
}
