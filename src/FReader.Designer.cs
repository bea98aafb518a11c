namespace TagTracker
{
    partial class FReader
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
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelBPAProtocol = new System.Windows.Forms.Panel();
            this.checkBoxBPAProtocol = new System.Windows.Forms.CheckBox();
            this.panelReaderID = new System.Windows.Forms.Panel();
            this.numericUpDownReaderID = new System.Windows.Forms.NumericUpDown();
            this.labelReaderID = new System.Windows.Forms.Label();
            this.panelAntennaID = new System.Windows.Forms.Panel();
            this.labelReaderAntennaIDUnits = new System.Windows.Forms.Label();
            this.numericUpDownReaderAntennaID = new System.Windows.Forms.NumericUpDown();
            this.labelReaderAntennaID = new System.Windows.Forms.Label();
            this.panelReaderModel = new System.Windows.Forms.Panel();
            this.comboBoxReaderModel = new System.Windows.Forms.ComboBox();
            this.labelReader = new System.Windows.Forms.Label();
            this.textBoxReaderLocation = new System.Windows.Forms.TextBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.groupBoxReaderControlConnection = new System.Windows.Forms.GroupBox();
            this.buttonDownloadControlSecurity = new System.Windows.Forms.Button();
            this.comboBoxReaderControlSerialSpeed = new System.Windows.Forms.ComboBox();
            this.buttonReaderControlChooseSerial = new System.Windows.Forms.Button();
            this.textBoxReaderControlSerial = new System.Windows.Forms.TextBox();
            this.textBoxReaderControlIPPort = new System.Windows.Forms.TextBox();
            this.textBoxReaderControlIPAddress = new System.Windows.Forms.TextBox();
            this.buttonReaderControlSearchLantronix = new System.Windows.Forms.Button();
            this.labelReaderControlPortNumber = new System.Windows.Forms.Label();
            this.labelReaderControlPortSpeed = new System.Windows.Forms.Label();
            this.radioButtonReaderControlUseTCPIP = new System.Windows.Forms.RadioButton();
            this.radioButtonReaderControlUseSerial = new System.Windows.Forms.RadioButton();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            this.panelBPAProtocol.SuspendLayout();
            this.panelReaderID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReaderID)).BeginInit();
            this.panelAntennaID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReaderAntennaID)).BeginInit();
            this.panelReaderModel.SuspendLayout();
            this.groupBoxReaderControlConnection.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.panelBPAProtocol);
            this.panelMain.Controls.Add(this.panelReaderID);
            this.panelMain.Controls.Add(this.panelAntennaID);
            this.panelMain.Controls.Add(this.panelReaderModel);
            this.panelMain.Controls.Add(this.groupBoxReaderControlConnection);
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(691, 290);
            this.panelMain.TabIndex = 0;
            // 
            // panelBPAProtocol
            // 
            this.panelBPAProtocol.Controls.Add(this.checkBoxBPAProtocol);
            this.panelBPAProtocol.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBPAProtocol.Location = new System.Drawing.Point(0, 118);
            this.panelBPAProtocol.Name = "panelBPAProtocol";
            this.panelBPAProtocol.Size = new System.Drawing.Size(691, 25);
            this.panelBPAProtocol.TabIndex = 47;
            // 
            // checkBoxBPAProtocol
            // 
            this.checkBoxBPAProtocol.AutoSize = true;
            this.checkBoxBPAProtocol.Location = new System.Drawing.Point(15, 5);
            this.checkBoxBPAProtocol.Name = "checkBoxBPAProtocol";
            this.checkBoxBPAProtocol.Size = new System.Drawing.Size(134, 17);
            this.checkBoxBPAProtocol.TabIndex = 42;
            this.checkBoxBPAProtocol.Text = "checkBoxBPAProtocol";
            this.checkBoxBPAProtocol.UseVisualStyleBackColor = true;
            this.checkBoxBPAProtocol.CheckedChanged += new System.EventHandler(this.ReaderControlChangeEvent);
            // 
            // panelReaderID
            // 
            this.panelReaderID.Controls.Add(this.numericUpDownReaderID);
            this.panelReaderID.Controls.Add(this.labelReaderID);
            this.panelReaderID.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelReaderID.Location = new System.Drawing.Point(0, 92);
            this.panelReaderID.Name = "panelReaderID";
            this.panelReaderID.Size = new System.Drawing.Size(691, 26);
            this.panelReaderID.TabIndex = 46;
            // 
            // numericUpDownReaderID
            // 
            this.numericUpDownReaderID.Hexadecimal = true;
            this.numericUpDownReaderID.Location = new System.Drawing.Point(107, 4);
            this.numericUpDownReaderID.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownReaderID.Name = "numericUpDownReaderID";
            this.numericUpDownReaderID.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownReaderID.TabIndex = 44;
            this.numericUpDownReaderID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelReaderID
            // 
            this.labelReaderID.AutoSize = true;
            this.labelReaderID.Location = new System.Drawing.Point(12, 7);
            this.labelReaderID.Name = "labelReaderID";
            this.labelReaderID.Size = new System.Drawing.Size(87, 13);
            this.labelReaderID.TabIndex = 45;
            this.labelReaderID.Text = "Reader ID (Hex):";
            // 
            // panelAntennaID
            // 
            this.panelAntennaID.Controls.Add(this.labelReaderAntennaIDUnits);
            this.panelAntennaID.Controls.Add(this.numericUpDownReaderAntennaID);
            this.panelAntennaID.Controls.Add(this.labelReaderAntennaID);
            this.panelAntennaID.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAntennaID.Location = new System.Drawing.Point(0, 66);
            this.panelAntennaID.Name = "panelAntennaID";
            this.panelAntennaID.Size = new System.Drawing.Size(691, 26);
            this.panelAntennaID.TabIndex = 44;
            // 
            // labelReaderAntennaIDUnits
            // 
            this.labelReaderAntennaIDUnits.AutoSize = true;
            this.labelReaderAntennaIDUnits.Location = new System.Drawing.Point(169, 8);
            this.labelReaderAntennaIDUnits.Name = "labelReaderAntennaIDUnits";
            this.labelReaderAntennaIDUnits.Size = new System.Drawing.Size(116, 13);
            this.labelReaderAntennaIDUnits.TabIndex = 42;
            this.labelReaderAntennaIDUnits.Text = "0 - Same As Reader ID";
            // 
            // numericUpDownReaderAntennaID
            // 
            this.numericUpDownReaderAntennaID.Hexadecimal = true;
            this.numericUpDownReaderAntennaID.Location = new System.Drawing.Point(107, 4);
            this.numericUpDownReaderAntennaID.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownReaderAntennaID.Name = "numericUpDownReaderAntennaID";
            this.numericUpDownReaderAntennaID.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownReaderAntennaID.TabIndex = 40;
            this.numericUpDownReaderAntennaID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelReaderAntennaID
            // 
            this.labelReaderAntennaID.AutoSize = true;
            this.labelReaderAntennaID.Location = new System.Drawing.Point(12, 7);
            this.labelReaderAntennaID.Name = "labelReaderAntennaID";
            this.labelReaderAntennaID.Size = new System.Drawing.Size(64, 13);
            this.labelReaderAntennaID.TabIndex = 41;
            this.labelReaderAntennaID.Text = "Antenna ID:";
            // 
            // panelReaderModel
            // 
            this.panelReaderModel.Controls.Add(this.comboBoxReaderModel);
            this.panelReaderModel.Controls.Add(this.labelReader);
            this.panelReaderModel.Controls.Add(this.textBoxReaderLocation);
            this.panelReaderModel.Controls.Add(this.labelLocation);
            this.panelReaderModel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelReaderModel.Location = new System.Drawing.Point(0, 0);
            this.panelReaderModel.Name = "panelReaderModel";
            this.panelReaderModel.Size = new System.Drawing.Size(691, 66);
            this.panelReaderModel.TabIndex = 45;
            // 
            // comboBoxReaderModel
            // 
            this.comboBoxReaderModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReaderModel.FormattingEnabled = true;
            this.comboBoxReaderModel.Location = new System.Drawing.Point(107, 12);
            this.comboBoxReaderModel.Name = "comboBoxReaderModel";
            this.comboBoxReaderModel.Size = new System.Drawing.Size(288, 21);
            this.comboBoxReaderModel.TabIndex = 41;
            this.comboBoxReaderModel.SelectedIndexChanged += new System.EventHandler(this.ReaderControlChangeEvent);
            // 
            // labelReader
            // 
            this.labelReader.AutoSize = true;
            this.labelReader.Location = new System.Drawing.Point(12, 15);
            this.labelReader.Name = "labelReader";
            this.labelReader.Size = new System.Drawing.Size(77, 13);
            this.labelReader.TabIndex = 44;
            this.labelReader.Text = "Reader Model:";
            // 
            // textBoxReaderLocation
            // 
            this.textBoxReaderLocation.Location = new System.Drawing.Point(107, 39);
            this.textBoxReaderLocation.Name = "textBoxReaderLocation";
            this.textBoxReaderLocation.Size = new System.Drawing.Size(288, 20);
            this.textBoxReaderLocation.TabIndex = 42;
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(12, 42);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(89, 13);
            this.labelLocation.TabIndex = 43;
            this.labelLocation.Text = "Reader Location:";
            // 
            // groupBoxReaderControlConnection
            // 
            this.groupBoxReaderControlConnection.Controls.Add(this.buttonDownloadControlSecurity);
            this.groupBoxReaderControlConnection.Controls.Add(this.comboBoxReaderControlSerialSpeed);
            this.groupBoxReaderControlConnection.Controls.Add(this.buttonReaderControlChooseSerial);
            this.groupBoxReaderControlConnection.Controls.Add(this.textBoxReaderControlSerial);
            this.groupBoxReaderControlConnection.Controls.Add(this.textBoxReaderControlIPPort);
            this.groupBoxReaderControlConnection.Controls.Add(this.textBoxReaderControlIPAddress);
            this.groupBoxReaderControlConnection.Controls.Add(this.buttonReaderControlSearchLantronix);
            this.groupBoxReaderControlConnection.Controls.Add(this.labelReaderControlPortNumber);
            this.groupBoxReaderControlConnection.Controls.Add(this.labelReaderControlPortSpeed);
            this.groupBoxReaderControlConnection.Controls.Add(this.radioButtonReaderControlUseTCPIP);
            this.groupBoxReaderControlConnection.Controls.Add(this.radioButtonReaderControlUseSerial);
            this.groupBoxReaderControlConnection.Location = new System.Drawing.Point(12, 149);
            this.groupBoxReaderControlConnection.Name = "groupBoxReaderControlConnection";
            this.groupBoxReaderControlConnection.Padding = new System.Windows.Forms.Padding(6);
            this.groupBoxReaderControlConnection.Size = new System.Drawing.Size(669, 78);
            this.groupBoxReaderControlConnection.TabIndex = 3;
            this.groupBoxReaderControlConnection.TabStop = false;
            this.groupBoxReaderControlConnection.Text = "  Connection:  ";
            // 
            // buttonDownloadControlSecurity
            // 
            this.buttonDownloadControlSecurity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDownloadControlSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDownloadControlSecurity.Location = new System.Drawing.Point(576, 48);
            this.buttonDownloadControlSecurity.Name = "buttonDownloadControlSecurity";
            this.buttonDownloadControlSecurity.Size = new System.Drawing.Size(82, 23);
            this.buttonDownloadControlSecurity.TabIndex = 8;
            this.buttonDownloadControlSecurity.Text = "Security";
            this.buttonDownloadControlSecurity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDownloadControlSecurity.UseVisualStyleBackColor = true;
            // 
            // comboBoxReaderControlSerialSpeed
            // 
            this.comboBoxReaderControlSerialSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReaderControlSerialSpeed.FormattingEnabled = true;
            this.comboBoxReaderControlSerialSpeed.Location = new System.Drawing.Point(550, 21);
            this.comboBoxReaderControlSerialSpeed.Name = "comboBoxReaderControlSerialSpeed";
            this.comboBoxReaderControlSerialSpeed.Size = new System.Drawing.Size(108, 21);
            this.comboBoxReaderControlSerialSpeed.TabIndex = 3;
            // 
            // buttonReaderControlChooseSerial
            // 
            this.buttonReaderControlChooseSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReaderControlChooseSerial.Location = new System.Drawing.Point(389, 19);
            this.buttonReaderControlChooseSerial.Name = "buttonReaderControlChooseSerial";
            this.buttonReaderControlChooseSerial.Size = new System.Drawing.Size(108, 23);
            this.buttonReaderControlChooseSerial.TabIndex = 2;
            this.buttonReaderControlChooseSerial.Text = "Select...";
            this.buttonReaderControlChooseSerial.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonReaderControlChooseSerial.UseVisualStyleBackColor = true;
            this.buttonReaderControlChooseSerial.Click += new System.EventHandler(this.buttonReaderControlChooseSerial_Click);
            // 
            // textBoxReaderControlSerial
            // 
            this.textBoxReaderControlSerial.Location = new System.Drawing.Point(91, 21);
            this.textBoxReaderControlSerial.Name = "textBoxReaderControlSerial";
            this.textBoxReaderControlSerial.ReadOnly = true;
            this.textBoxReaderControlSerial.Size = new System.Drawing.Size(292, 20);
            this.textBoxReaderControlSerial.TabIndex = 1;
            this.textBoxReaderControlSerial.TabStop = false;
            // 
            // textBoxReaderControlIPPort
            // 
            this.textBoxReaderControlIPPort.Location = new System.Drawing.Point(306, 50);
            this.textBoxReaderControlIPPort.Name = "textBoxReaderControlIPPort";
            this.textBoxReaderControlIPPort.Size = new System.Drawing.Size(77, 20);
            this.textBoxReaderControlIPPort.TabIndex = 6;
            // 
            // textBoxReaderControlIPAddress
            // 
            this.textBoxReaderControlIPAddress.Location = new System.Drawing.Point(91, 50);
            this.textBoxReaderControlIPAddress.Name = "textBoxReaderControlIPAddress";
            this.textBoxReaderControlIPAddress.Size = new System.Drawing.Size(164, 20);
            this.textBoxReaderControlIPAddress.TabIndex = 5;
            // 
            // buttonReaderControlSearchLantronix
            // 
            this.buttonReaderControlSearchLantronix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReaderControlSearchLantronix.Location = new System.Drawing.Point(389, 48);
            this.buttonReaderControlSearchLantronix.Name = "buttonReaderControlSearchLantronix";
            this.buttonReaderControlSearchLantronix.Size = new System.Drawing.Size(181, 23);
            this.buttonReaderControlSearchLantronix.TabIndex = 7;
            this.buttonReaderControlSearchLantronix.Text = "Search Lantronix Device...";
            this.buttonReaderControlSearchLantronix.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonReaderControlSearchLantronix.UseVisualStyleBackColor = true;
            this.buttonReaderControlSearchLantronix.Click += new System.EventHandler(this.buttonReaderControlSearchLantronix_Click);
            // 
            // labelReaderControlPortNumber
            // 
            this.labelReaderControlPortNumber.AutoSize = true;
            this.labelReaderControlPortNumber.Location = new System.Drawing.Point(261, 53);
            this.labelReaderControlPortNumber.Name = "labelReaderControlPortNumber";
            this.labelReaderControlPortNumber.Size = new System.Drawing.Size(39, 13);
            this.labelReaderControlPortNumber.TabIndex = 6;
            this.labelReaderControlPortNumber.Text = "Port #:";
            // 
            // labelReaderControlPortSpeed
            // 
            this.labelReaderControlPortSpeed.AutoSize = true;
            this.labelReaderControlPortSpeed.Location = new System.Drawing.Point(503, 24);
            this.labelReaderControlPortSpeed.Name = "labelReaderControlPortSpeed";
            this.labelReaderControlPortSpeed.Size = new System.Drawing.Size(41, 13);
            this.labelReaderControlPortSpeed.TabIndex = 3;
            this.labelReaderControlPortSpeed.Text = "Speed:";
            // 
            // radioButtonReaderControlUseTCPIP
            // 
            this.radioButtonReaderControlUseTCPIP.AutoSize = true;
            this.radioButtonReaderControlUseTCPIP.Location = new System.Drawing.Point(9, 51);
            this.radioButtonReaderControlUseTCPIP.Name = "radioButtonReaderControlUseTCPIP";
            this.radioButtonReaderControlUseTCPIP.Size = new System.Drawing.Size(71, 17);
            this.radioButtonReaderControlUseTCPIP.TabIndex = 4;
            this.radioButtonReaderControlUseTCPIP.Text = "Ethernet::";
            this.radioButtonReaderControlUseTCPIP.UseVisualStyleBackColor = true;
            this.radioButtonReaderControlUseTCPIP.CheckedChanged += new System.EventHandler(this.ReaderControlChangeEvent);
            // 
            // radioButtonReaderControlUseSerial
            // 
            this.radioButtonReaderControlUseSerial.AutoSize = true;
            this.radioButtonReaderControlUseSerial.Checked = true;
            this.radioButtonReaderControlUseSerial.Location = new System.Drawing.Point(9, 22);
            this.radioButtonReaderControlUseSerial.Name = "radioButtonReaderControlUseSerial";
            this.radioButtonReaderControlUseSerial.Size = new System.Drawing.Size(76, 17);
            this.radioButtonReaderControlUseSerial.TabIndex = 0;
            this.radioButtonReaderControlUseSerial.TabStop = true;
            this.radioButtonReaderControlUseSerial.Text = "Serial Port:";
            this.radioButtonReaderControlUseSerial.UseVisualStyleBackColor = true;
            this.radioButtonReaderControlUseSerial.CheckedChanged += new System.EventHandler(this.ReaderControlChangeEvent);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonSave);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 239);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Padding = new System.Windows.Forms.Padding(10);
            this.panelBottom.Size = new System.Drawing.Size(691, 51);
            this.panelBottom.TabIndex = 4;
            // 
            // buttonSave
            // 
            this.buttonSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.Green;
            this.buttonSave.Image = global::TagTracker.Properties.Resources.add_24_24;
            this.buttonSave.Location = new System.Drawing.Point(10, 10);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 31);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = " Save";
            this.buttonSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.Red;
            this.buttonCancel.Image = global::TagTracker.Properties.Resources.cross;
            this.buttonCancel.Location = new System.Drawing.Point(581, 10);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 31);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = " Cancel";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FReader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(691, 290);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FReader";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FReader";
            this.Load += new System.EventHandler(this.FReader_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FReader_KeyDown);
            this.panelMain.ResumeLayout(false);
            this.panelBPAProtocol.ResumeLayout(false);
            this.panelBPAProtocol.PerformLayout();
            this.panelReaderID.ResumeLayout(false);
            this.panelReaderID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReaderID)).EndInit();
            this.panelAntennaID.ResumeLayout(false);
            this.panelAntennaID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReaderAntennaID)).EndInit();
            this.panelReaderModel.ResumeLayout(false);
            this.panelReaderModel.PerformLayout();
            this.groupBoxReaderControlConnection.ResumeLayout(false);
            this.groupBoxReaderControlConnection.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ComboBox comboBoxReaderControlSerialSpeed;
        private System.Windows.Forms.Button buttonReaderControlChooseSerial;
        private System.Windows.Forms.TextBox textBoxReaderControlSerial;
        private System.Windows.Forms.TextBox textBoxReaderControlIPPort;
        private System.Windows.Forms.TextBox textBoxReaderControlIPAddress;
        private System.Windows.Forms.Button buttonReaderControlSearchLantronix;
        private System.Windows.Forms.Label labelReaderControlPortNumber;
        private System.Windows.Forms.Label labelReaderControlPortSpeed;
        private System.Windows.Forms.RadioButton radioButtonReaderControlUseTCPIP;
        private System.Windows.Forms.RadioButton radioButtonReaderControlUseSerial;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.GroupBox groupBoxReaderControlConnection;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonDownloadControlSecurity;
        private System.Windows.Forms.Panel panelBPAProtocol;
        private System.Windows.Forms.CheckBox checkBoxBPAProtocol;
        private System.Windows.Forms.Panel panelReaderID;
        private System.Windows.Forms.NumericUpDown numericUpDownReaderID;
        private System.Windows.Forms.Label labelReaderID;
        private System.Windows.Forms.Panel panelAntennaID;
        private System.Windows.Forms.Label labelReaderAntennaIDUnits;
        private System.Windows.Forms.NumericUpDown numericUpDownReaderAntennaID;
        private System.Windows.Forms.Label labelReaderAntennaID;
        private System.Windows.Forms.Panel panelReaderModel;
        private System.Windows.Forms.ComboBox comboBoxReaderModel;
        private System.Windows.Forms.Label labelReader;
        private System.Windows.Forms.TextBox textBoxReaderLocation;
        private System.Windows.Forms.Label labelLocation;
    }
}
