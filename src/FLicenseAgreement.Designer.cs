namespace TagTracker
{
    partial class FLicenseAgreement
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
            this.textBoxLicenseAgreement = new System.Windows.Forms.TextBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonAgree = new System.Windows.Forms.Button();
            this.buttonDisagree = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxLicenseAgreement
            // 
            this.textBoxLicenseAgreement.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxLicenseAgreement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLicenseAgreement.Location = new System.Drawing.Point(0, 0);
            this.textBoxLicenseAgreement.Multiline = true;
            this.textBoxLicenseAgreement.Name = "textBoxLicenseAgreement";
            this.textBoxLicenseAgreement.ReadOnly = true;
            this.textBoxLicenseAgreement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLicenseAgreement.Size = new System.Drawing.Size(560, 349);
            this.textBoxLicenseAgreement.TabIndex = 1;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonAgree);
            this.panelBottom.Controls.Add(this.buttonDisagree);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 349);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Padding = new System.Windows.Forms.Padding(10);
            this.panelBottom.Size = new System.Drawing.Size(560, 51);
            this.panelBottom.TabIndex = 0;
            // 
            // buttonAgree
            // 
            this.buttonAgree.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAgree.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonAgree.Location = new System.Drawing.Point(10, 10);
            this.buttonAgree.Name = "buttonAgree";
            this.buttonAgree.Size = new System.Drawing.Size(120, 31);
            this.buttonAgree.TabIndex = 0;
            this.buttonAgree.Text = "I Agree";
            this.buttonAgree.UseVisualStyleBackColor = true;
            // 
            // buttonDisagree
            // 
            this.buttonDisagree.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.buttonDisagree.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonDisagree.Location = new System.Drawing.Point(310, 10);
            this.buttonDisagree.Name = "buttonDisagree";
            this.buttonDisagree.Size = new System.Drawing.Size(120, 31);
            this.buttonDisagree.TabIndex = 1;
            this.buttonDisagree.Text = "I Do Not Agree";
            this.buttonDisagree.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.Location = new System.Drawing.Point(430, 10);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 31);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // FLicenseAgreement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.textBoxLicenseAgreement);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FLicenseAgreement";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License Agreement";
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox textBoxLicenseAgreement;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonAgree;
        private System.Windows.Forms.Button buttonDisagree;
        private System.Windows.Forms.Button buttonClose;
    }
}
