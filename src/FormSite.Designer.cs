namespace TagTracker
{
    partial class FormSite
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
            this.labelSiteID = new System.Windows.Forms.Label();
            this.textBoxSiteID = new System.Windows.Forms.TextBox();
            this.checkBoxSelected = new System.Windows.Forms.CheckBox();
            this.checkBoxZipFile = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSiteID
            // 
            this.labelSiteID.AutoSize = true;
            this.labelSiteID.Location = new System.Drawing.Point(12, 15);
            this.labelSiteID.Name = "labelSiteID";
            this.labelSiteID.Size = new System.Drawing.Size(45, 13);
            this.labelSiteID.TabIndex = 5;
            this.labelSiteID.Text = "Site ID:";
            // 
            // textBoxSiteID
            // 
            this.textBoxSiteID.Location = new System.Drawing.Point(70, 12);
            this.textBoxSiteID.Name = "textBoxSiteID";
            this.textBoxSiteID.Size = new System.Drawing.Size(218, 20);
            this.textBoxSiteID.TabIndex = 0;
            // 
            // checkBoxSelected
            // 
            this.checkBoxSelected.AutoSize = true;
            this.checkBoxSelected.Location = new System.Drawing.Point(15, 42);
            this.checkBoxSelected.Name = "checkBoxSelected";
            this.checkBoxSelected.Size = new System.Drawing.Size(163, 17);
            this.checkBoxSelected.TabIndex = 1;
            this.checkBoxSelected.Text = "Export selected records only";
            this.checkBoxSelected.UseVisualStyleBackColor = true;
            // 
            // checkBoxZipFile
            // 
            this.checkBoxZipFile.AutoSize = true;
            this.checkBoxZipFile.Location = new System.Drawing.Point(15, 65);
            this.checkBoxZipFile.Name = "checkBoxZipFile";
            this.checkBoxZipFile.Size = new System.Drawing.Size(96, 17);
            this.checkBoxZipFile.TabIndex = 2;
            this.checkBoxZipFile.Text = "Zip the P3 file";
            this.checkBoxZipFile.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(132, 95);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(213, 95);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormSite
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(300, 130);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxZipFile);
            this.Controls.Add(this.checkBoxSelected);
            this.Controls.Add(this.textBoxSiteID);
            this.Controls.Add(this.labelSiteID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSite";
            this.Load += new System.EventHandler(this.FormSite_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelSiteID;
        internal System.Windows.Forms.TextBox textBoxSiteID;
        internal System.Windows.Forms.CheckBox checkBoxSelected;
        internal System.Windows.Forms.CheckBox checkBoxZipFile;
        internal System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
