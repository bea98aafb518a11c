using System.Drawing;
using System.Windows.Forms;
using TagTracker.Properties;

namespace TagTracker
{
	partial class MainForm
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.menuStrip = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.licenseAgreementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.timerSystem = new System.Windows.Forms.Timer(this.components);
      this.splitContainerMain = new System.Windows.Forms.SplitContainer();
      this.panelMainTop = new System.Windows.Forms.Panel();
      this.splitContainerReaders = new System.Windows.Forms.SplitContainer();
      this.panelReadersList = new System.Windows.Forms.Panel();
      this.groupBoxReadersList = new System.Windows.Forms.GroupBox();
      this.panelReadersListList = new System.Windows.Forms.Panel();
      this.dataGridViewReaders = new System.Windows.Forms.DataGridView();
      this.indexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.readerModelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.readerLocationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.isSerialDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.serialPortDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.serialSpeedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.isTCPDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.tCPAddressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tCPPortDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.isTCPPasswordDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.tCPPasswordDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.isTCPAES256DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.tCPAES256Key1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tCPAES256Key2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tCPAES256Key3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tCPAES256Key4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.connectionStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.fConnectToReaderDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.fCollectFromReaderDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.readerStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.antennaIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.serialPortFullNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.fBPAProtocolDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.readerIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.fPTAGISCombineIDDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.dataTableReadersBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.dataSetReaders = new TagTracker.DataSetReaders();
      this.panelReadersListControl = new System.Windows.Forms.Panel();
      this.buttonDeleteReader = new System.Windows.Forms.Button();
      this.buttonReadersListAdd = new System.Windows.Forms.Button();
      this.panelReadersControl = new System.Windows.Forms.Panel();
      this.tabControlReadersControl = new System.Windows.Forms.TabControl();
      this.tabPageReadersControlReader = new System.Windows.Forms.TabPage();
      this.groupBoxReadersControlTraffic = new System.Windows.Forms.GroupBox();
      this.panelReadersControlReader = new System.Windows.Forms.Panel();
      this.panelReadersControlReaderLocation = new System.Windows.Forms.Panel();
      this.labelReadersControlLocationValue = new System.Windows.Forms.Label();
      this.labelReadersControlLocation = new System.Windows.Forms.Label();
      this.panelReadersControlReaderModel = new System.Windows.Forms.Panel();
      this.labelReadersControlModelValue = new System.Windows.Forms.Label();
      this.labelReadersControlModel = new System.Windows.Forms.Label();
      this.panelReadersControlReaderSetup = new System.Windows.Forms.Panel();
      this.buttonReadersControlSetupConnection = new System.Windows.Forms.Button();
      this.panelReadersControlStatus = new System.Windows.Forms.Panel();
      this.labelReadersControlStatusValue = new System.Windows.Forms.Label();
      this.labelReadersControlStatus = new System.Windows.Forms.Label();
      this.labelReadersControlSerialPortValue = new System.Windows.Forms.Label();
      this.panelReadersControlTrafficContainer = new System.Windows.Forms.Panel();
      this.panelOperationsControl = new System.Windows.Forms.Panel();
      this.buttonClearAll = new System.Windows.Forms.Button();
      this.buttonStopInterrogation = new System.Windows.Forms.Button();
      this.buttonStartInterrogation = new System.Windows.Forms.Button();
      this.panelBottom = new System.Windows.Forms.Panel();
      this.tabControlLists = new System.Windows.Forms.TabControl();
      this.tabPageAllReadersUnique = new System.Windows.Forms.TabPage();
      this.panelAllReadersUnique = new System.Windows.Forms.Panel();
      this.panelExportAllReadersUnique = new System.Windows.Forms.Panel();
      this.buttonInterrogationExportAllReaders = new System.Windows.Forms.Button();
      this.buttonEfficyAllReadersUnique = new System.Windows.Forms.Button();
      this.buttonExportCSVAllColumnsAllReadersUnique = new System.Windows.Forms.Button();
      this.buttonExportCSVAllReadersUnique = new System.Windows.Forms.Button();
      this.tabPageAllReadersAll = new System.Windows.Forms.TabPage();
      this.panelAllReadersAll = new System.Windows.Forms.Panel();
      this.panelExportAllReadersAll = new System.Windows.Forms.Panel();
      this.buttonInterrogationExportAllReadersAllTags = new System.Windows.Forms.Button();
      this.buttonExportCSVAllColumnsAllReadersAll = new System.Windows.Forms.Button();
      this.buttonExportCSVAllReadersAll = new System.Windows.Forms.Button();
      this.tabPageReaderUnique = new System.Windows.Forms.TabPage();
      this.panelReaderUnique = new System.Windows.Forms.Panel();
      this.panelExportReaderUnique = new System.Windows.Forms.Panel();
      this.buttonInterrogationExportReader = new System.Windows.Forms.Button();
      this.buttonExportCSVAllColumnsReaderUnique = new System.Windows.Forms.Button();
      this.buttonExportCSVReaderUnique = new System.Windows.Forms.Button();
      this.timerLicense = new System.Windows.Forms.Timer(this.components);
      this.menuStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
      this.splitContainerMain.Panel1.SuspendLayout();
      this.splitContainerMain.Panel2.SuspendLayout();
      this.splitContainerMain.SuspendLayout();
      this.panelMainTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerReaders)).BeginInit();
      this.splitContainerReaders.Panel1.SuspendLayout();
      this.splitContainerReaders.Panel2.SuspendLayout();
      this.splitContainerReaders.SuspendLayout();
      this.panelReadersList.SuspendLayout();
      this.groupBoxReadersList.SuspendLayout();
      this.panelReadersListList.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTableReadersBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSetReaders)).BeginInit();
      this.panelReadersListControl.SuspendLayout();
      this.panelReadersControl.SuspendLayout();
      this.tabControlReadersControl.SuspendLayout();
      this.tabPageReadersControlReader.SuspendLayout();
      this.panelReadersControlReader.SuspendLayout();
      this.panelReadersControlReaderLocation.SuspendLayout();
      this.panelReadersControlReaderModel.SuspendLayout();
      this.panelReadersControlReaderSetup.SuspendLayout();
      this.panelReadersControlStatus.SuspendLayout();
      this.panelOperationsControl.SuspendLayout();
      this.panelBottom.SuspendLayout();
      this.tabControlLists.SuspendLayout();
      this.tabPageAllReadersUnique.SuspendLayout();
      this.panelExportAllReadersUnique.SuspendLayout();
      this.tabPageAllReadersAll.SuspendLayout();
      this.panelExportAllReadersAll.SuspendLayout();
      this.tabPageReaderUnique.SuspendLayout();
      this.panelExportReaderUnique.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuStrip
      // 
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
      this.menuStrip.Location = new System.Drawing.Point(0, 0);
      this.menuStrip.Name = "menuStrip";
      this.menuStrip.Size = new System.Drawing.Size(1008, 24);
      this.menuStrip.TabIndex = 1;
      this.menuStrip.Text = "menuStrip1";
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.fileToolStripMenuItem.Text = "File";
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
      this.exitToolStripMenuItem.Text = "Exit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCheckUpdates,
            this.toolStripSeparator1,
            this.licenseAgreementToolStripMenuItem,
            this.aboutToolStripMenuItem});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
      this.helpToolStripMenuItem.Text = "Help";
      // 
      // toolStripMenuItemCheckUpdates
      // 
      this.toolStripMenuItemCheckUpdates.Enabled = false;
      this.toolStripMenuItemCheckUpdates.Name = "toolStripMenuItemCheckUpdates";
      this.toolStripMenuItemCheckUpdates.Size = new System.Drawing.Size(180, 22);
      this.toolStripMenuItemCheckUpdates.Text = "Check Updates";
      this.toolStripMenuItemCheckUpdates.Click += new System.EventHandler(this.checkUpdatesToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
      // 
      // licenseAgreementToolStripMenuItem
      // 
      this.licenseAgreementToolStripMenuItem.Name = "licenseAgreementToolStripMenuItem";
      this.licenseAgreementToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
      this.licenseAgreementToolStripMenuItem.Text = "License Agreement";
      this.licenseAgreementToolStripMenuItem.Click += new System.EventHandler(this.licenseAgreementToolStripMenuItem_Click);
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
      this.aboutToolStripMenuItem.Text = "About";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // timerSystem
      // 
      this.timerSystem.Tick += new System.EventHandler(this.timerSystem_Tick);
      // 
      // splitContainerMain
      // 
      this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerMain.Location = new System.Drawing.Point(0, 24);
      this.splitContainerMain.Name = "splitContainerMain";
      this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerMain.Panel1
      // 
      this.splitContainerMain.Panel1.Controls.Add(this.panelMainTop);
      this.splitContainerMain.Panel1MinSize = 300;
      // 
      // splitContainerMain.Panel2
      // 
      this.splitContainerMain.Panel2.Controls.Add(this.panelBottom);
      this.splitContainerMain.Panel2MinSize = 200;
      this.splitContainerMain.Size = new System.Drawing.Size(1008, 637);
      this.splitContainerMain.SplitterDistance = 410;
      this.splitContainerMain.TabIndex = 2;
      // 
      // panelMainTop
      // 
      this.panelMainTop.Controls.Add(this.splitContainerReaders);
      this.panelMainTop.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelMainTop.Location = new System.Drawing.Point(0, 0);
      this.panelMainTop.Name = "panelMainTop";
      this.panelMainTop.Size = new System.Drawing.Size(1008, 410);
      this.panelMainTop.TabIndex = 0;
      // 
      // splitContainerReaders
      // 
      this.splitContainerReaders.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerReaders.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.splitContainerReaders.Location = new System.Drawing.Point(0, 0);
      this.splitContainerReaders.Name = "splitContainerReaders";
      // 
      // splitContainerReaders.Panel1
      // 
      this.splitContainerReaders.Panel1.Controls.Add(this.panelReadersList);
      this.splitContainerReaders.Panel1MinSize = 350;
      // 
      // splitContainerReaders.Panel2
      // 
      this.splitContainerReaders.Panel2.Controls.Add(this.panelReadersControl);
      this.splitContainerReaders.Panel2.Controls.Add(this.panelOperationsControl);
      this.splitContainerReaders.Panel2MinSize = 400;
      this.splitContainerReaders.Size = new System.Drawing.Size(1008, 410);
      this.splitContainerReaders.SplitterDistance = 380;
      this.splitContainerReaders.TabIndex = 0;
      // 
      // panelReadersList
      // 
      this.panelReadersList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelReadersList.Controls.Add(this.groupBoxReadersList);
      this.panelReadersList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelReadersList.Location = new System.Drawing.Point(0, 0);
      this.panelReadersList.Name = "panelReadersList";
      this.panelReadersList.Padding = new System.Windows.Forms.Padding(6);
      this.panelReadersList.Size = new System.Drawing.Size(380, 410);
      this.panelReadersList.TabIndex = 0;
      // 
      // groupBoxReadersList
      // 
      this.groupBoxReadersList.Controls.Add(this.panelReadersListList);
      this.groupBoxReadersList.Controls.Add(this.panelReadersListControl);
      this.groupBoxReadersList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBoxReadersList.Location = new System.Drawing.Point(6, 6);
      this.groupBoxReadersList.Name = "groupBoxReadersList";
      this.groupBoxReadersList.Size = new System.Drawing.Size(364, 394);
      this.groupBoxReadersList.TabIndex = 0;
      this.groupBoxReadersList.TabStop = false;
      this.groupBoxReadersList.Text = "  Readers:  ";
      // 
      // panelReadersListList
      // 
      this.panelReadersListList.Controls.Add(this.dataGridViewReaders);
      this.panelReadersListList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelReadersListList.Location = new System.Drawing.Point(3, 16);
      this.panelReadersListList.Name = "panelReadersListList";
      this.panelReadersListList.Padding = new System.Windows.Forms.Padding(4);
      this.panelReadersListList.Size = new System.Drawing.Size(358, 338);
      this.panelReadersListList.TabIndex = 1;
      // 
      // dataGridViewReaders
      // 
      this.dataGridViewReaders.AllowUserToAddRows = false;
      this.dataGridViewReaders.AllowUserToDeleteRows = false;
      this.dataGridViewReaders.AllowUserToResizeRows = false;
      this.dataGridViewReaders.AutoGenerateColumns = false;
      this.dataGridViewReaders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dataGridViewReaders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.indexDataGridViewTextBoxColumn,
            this.readerModelDataGridViewTextBoxColumn,
            this.readerLocationDataGridViewTextBoxColumn,
            this.isSerialDataGridViewCheckBoxColumn,
            this.serialPortDataGridViewTextBoxColumn,
            this.serialSpeedDataGridViewTextBoxColumn,
            this.isTCPDataGridViewCheckBoxColumn,
            this.tCPAddressDataGridViewTextBoxColumn,
            this.tCPPortDataGridViewTextBoxColumn,
            this.isTCPPasswordDataGridViewCheckBoxColumn,
            this.tCPPasswordDataGridViewTextBoxColumn,
            this.isTCPAES256DataGridViewCheckBoxColumn,
            this.tCPAES256Key1DataGridViewTextBoxColumn,
            this.tCPAES256Key2DataGridViewTextBoxColumn,
            this.tCPAES256Key3DataGridViewTextBoxColumn,
            this.tCPAES256Key4DataGridViewTextBoxColumn,
            this.connectionStringDataGridViewTextBoxColumn,
            this.fConnectToReaderDataGridViewCheckBoxColumn,
            this.fCollectFromReaderDataGridViewCheckBoxColumn,
            this.readerStatusDataGridViewTextBoxColumn,
            this.antennaIDDataGridViewTextBoxColumn,
            this.serialPortFullNameDataGridViewTextBoxColumn,
            this.fBPAProtocolDataGridViewCheckBoxColumn,
            this.readerIDDataGridViewTextBoxColumn,
            this.fPTAGISCombineIDDataGridViewCheckBoxColumn});
      this.dataGridViewReaders.DataSource = this.dataTableReadersBindingSource;
      this.dataGridViewReaders.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridViewReaders.Location = new System.Drawing.Point(4, 4);
      this.dataGridViewReaders.MultiSelect = false;
      this.dataGridViewReaders.Name = "dataGridViewReaders";
      this.dataGridViewReaders.ReadOnly = true;
      this.dataGridViewReaders.RowHeadersVisible = false;
      this.dataGridViewReaders.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewReaders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridViewReaders.Size = new System.Drawing.Size(350, 330);
      this.dataGridViewReaders.TabIndex = 0;
      this.dataGridViewReaders.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewReaders_DataError);
      this.dataGridViewReaders.SelectionChanged += new System.EventHandler(this.dataGridViewReaders_SelectionChanged);
      this.dataGridViewReaders.Enter += new System.EventHandler(this.dataGridViewReaders_Enter);
      this.dataGridViewReaders.Leave += new System.EventHandler(this.dataGridViewReaders_Leave);
      // 
      // indexDataGridViewTextBoxColumn
      // 
      this.indexDataGridViewTextBoxColumn.DataPropertyName = "Index";
      this.indexDataGridViewTextBoxColumn.HeaderText = "Index";
      this.indexDataGridViewTextBoxColumn.Name = "indexDataGridViewTextBoxColumn";
      this.indexDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // readerModelDataGridViewTextBoxColumn
      // 
      this.readerModelDataGridViewTextBoxColumn.DataPropertyName = "ReaderModel";
      this.readerModelDataGridViewTextBoxColumn.HeaderText = "ReaderModel";
      this.readerModelDataGridViewTextBoxColumn.Name = "readerModelDataGridViewTextBoxColumn";
      this.readerModelDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // readerLocationDataGridViewTextBoxColumn
      // 
      this.readerLocationDataGridViewTextBoxColumn.DataPropertyName = "ReaderLocation";
      this.readerLocationDataGridViewTextBoxColumn.HeaderText = "ReaderLocation";
      this.readerLocationDataGridViewTextBoxColumn.Name = "readerLocationDataGridViewTextBoxColumn";
      this.readerLocationDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // isSerialDataGridViewCheckBoxColumn
      // 
      this.isSerialDataGridViewCheckBoxColumn.DataPropertyName = "IsSerial";
      this.isSerialDataGridViewCheckBoxColumn.HeaderText = "IsSerial";
      this.isSerialDataGridViewCheckBoxColumn.Name = "isSerialDataGridViewCheckBoxColumn";
      this.isSerialDataGridViewCheckBoxColumn.ReadOnly = true;
      // 
      // serialPortDataGridViewTextBoxColumn
      // 
      this.serialPortDataGridViewTextBoxColumn.DataPropertyName = "SerialPort";
      this.serialPortDataGridViewTextBoxColumn.HeaderText = "SerialPort";
      this.serialPortDataGridViewTextBoxColumn.Name = "serialPortDataGridViewTextBoxColumn";
      this.serialPortDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // serialSpeedDataGridViewTextBoxColumn
      // 
      this.serialSpeedDataGridViewTextBoxColumn.DataPropertyName = "SerialSpeed";
      this.serialSpeedDataGridViewTextBoxColumn.HeaderText = "SerialSpeed";
      this.serialSpeedDataGridViewTextBoxColumn.Name = "serialSpeedDataGridViewTextBoxColumn";
      this.serialSpeedDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // isTCPDataGridViewCheckBoxColumn
      // 
      this.isTCPDataGridViewCheckBoxColumn.DataPropertyName = "IsTCP";
      this.isTCPDataGridViewCheckBoxColumn.HeaderText = "IsTCP";
      this.isTCPDataGridViewCheckBoxColumn.Name = "isTCPDataGridViewCheckBoxColumn";
      this.isTCPDataGridViewCheckBoxColumn.ReadOnly = true;
      // 
      // tCPAddressDataGridViewTextBoxColumn
      // 
      this.tCPAddressDataGridViewTextBoxColumn.DataPropertyName = "TCPAddress";
      this.tCPAddressDataGridViewTextBoxColumn.HeaderText = "TCPAddress";
      this.tCPAddressDataGridViewTextBoxColumn.Name = "tCPAddressDataGridViewTextBoxColumn";
      this.tCPAddressDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // tCPPortDataGridViewTextBoxColumn
      // 
      this.tCPPortDataGridViewTextBoxColumn.DataPropertyName = "TCPPort";
      this.tCPPortDataGridViewTextBoxColumn.HeaderText = "TCPPort";
      this.tCPPortDataGridViewTextBoxColumn.Name = "tCPPortDataGridViewTextBoxColumn";
      this.tCPPortDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // isTCPPasswordDataGridViewCheckBoxColumn
      // 
      this.isTCPPasswordDataGridViewCheckBoxColumn.DataPropertyName = "IsTCPPassword";
      this.isTCPPasswordDataGridViewCheckBoxColumn.HeaderText = "IsTCPPassword";
      this.isTCPPasswordDataGridViewCheckBoxColumn.Name = "isTCPPasswordDataGridViewCheckBoxColumn";
      this.isTCPPasswordDataGridViewCheckBoxColumn.ReadOnly = true;
      // 
      // tCPPasswordDataGridViewTextBoxColumn
      // 
      this.tCPPasswordDataGridViewTextBoxColumn.DataPropertyName = "TCPPassword";
      this.tCPPasswordDataGridViewTextBoxColumn.HeaderText = "TCPPassword";
      this.tCPPasswordDataGridViewTextBoxColumn.Name = "tCPPasswordDataGridViewTextBoxColumn";
      this.tCPPasswordDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // isTCPAES256DataGridViewCheckBoxColumn
      // 
      this.isTCPAES256DataGridViewCheckBoxColumn.DataPropertyName = "IsTCPAES256";
      this.isTCPAES256DataGridViewCheckBoxColumn.HeaderText = "IsTCPAES256";
      this.isTCPAES256DataGridViewCheckBoxColumn.Name = "isTCPAES256DataGridViewCheckBoxColumn";
      this.isTCPAES256DataGridViewCheckBoxColumn.ReadOnly = true;
      // 
      // tCPAES256Key1DataGridViewTextBoxColumn
      // 
      this.tCPAES256Key1DataGridViewTextBoxColumn.DataPropertyName = "TCPAES256Key1";
      this.tCPAES256Key1DataGridViewTextBoxColumn.HeaderText = "TCPAES256Key1";
      this.tCPAES256Key1DataGridViewTextBoxColumn.Name = "tCPAES256Key1DataGridViewTextBoxColumn";
      this.tCPAES256Key1DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // tCPAES256Key2DataGridViewTextBoxColumn
      // 
      this.tCPAES256Key2DataGridViewTextBoxColumn.DataPropertyName = "TCPAES256Key2";
      this.tCPAES256Key2DataGridViewTextBoxColumn.HeaderText = "TCPAES256Key2";
      this.tCPAES256Key2DataGridViewTextBoxColumn.Name = "tCPAES256Key2DataGridViewTextBoxColumn";
      this.tCPAES256Key2DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // tCPAES256Key3DataGridViewTextBoxColumn
      // 
      this.tCPAES256Key3DataGridViewTextBoxColumn.DataPropertyName = "TCPAES256Key3";
      this.tCPAES256Key3DataGridViewTextBoxColumn.HeaderText = "TCPAES256Key3";
      this.tCPAES256Key3DataGridViewTextBoxColumn.Name = "tCPAES256Key3DataGridViewTextBoxColumn";
      this.tCPAES256Key3DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // tCPAES256Key4DataGridViewTextBoxColumn
      // 
      this.tCPAES256Key4DataGridViewTextBoxColumn.DataPropertyName = "TCPAES256Key4";
      this.tCPAES256Key4DataGridViewTextBoxColumn.HeaderText = "TCPAES256Key4";
      this.tCPAES256Key4DataGridViewTextBoxColumn.Name = "tCPAES256Key4DataGridViewTextBoxColumn";
      this.tCPAES256Key4DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // connectionStringDataGridViewTextBoxColumn
      // 
      this.connectionStringDataGridViewTextBoxColumn.DataPropertyName = "ConnectionString";
      this.connectionStringDataGridViewTextBoxColumn.HeaderText = "ConnectionString";
      this.connectionStringDataGridViewTextBoxColumn.Name = "connectionStringDataGridViewTextBoxColumn";
      this.connectionStringDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // fConnectToReaderDataGridViewCheckBoxColumn
      // 
      this.fConnectToReaderDataGridViewCheckBoxColumn.DataPropertyName = "F_ConnectToReader";
      this.fConnectToReaderDataGridViewCheckBoxColumn.HeaderText = "F_ConnectToReader";
      this.fConnectToReaderDataGridViewCheckBoxColumn.Name = "fConnectToReaderDataGridViewCheckBoxColumn";
      this.fConnectToReaderDataGridViewCheckBoxColumn.ReadOnly = true;
      // 
      // fCollectFromReaderDataGridViewCheckBoxColumn
      // 
      this.fCollectFromReaderDataGridViewCheckBoxColumn.DataPropertyName = "F_CollectFromReader";
      this.fCollectFromReaderDataGridViewCheckBoxColumn.HeaderText = "F_CollectFromReader";
      this.fCollectFromReaderDataGridViewCheckBoxColumn.Name = "fCollectFromReaderDataGridViewCheckBoxColumn";
      this.fCollectFromReaderDataGridViewCheckBoxColumn.ReadOnly = true;
      // 
      // readerStatusDataGridViewTextBoxColumn
      // 
      this.readerStatusDataGridViewTextBoxColumn.DataPropertyName = "ReaderStatus";
      this.readerStatusDataGridViewTextBoxColumn.HeaderText = "ReaderStatus";
      this.readerStatusDataGridViewTextBoxColumn.Name = "readerStatusDataGridViewTextBoxColumn";
      this.readerStatusDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // antennaIDDataGridViewTextBoxColumn
      // 
      this.antennaIDDataGridViewTextBoxColumn.DataPropertyName = "AntennaID";
      this.antennaIDDataGridViewTextBoxColumn.HeaderText = "AntennaID";
      this.antennaIDDataGridViewTextBoxColumn.Name = "antennaIDDataGridViewTextBoxColumn";
      this.antennaIDDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // serialPortFullNameDataGridViewTextBoxColumn
      // 
      this.serialPortFullNameDataGridViewTextBoxColumn.DataPropertyName = "SerialPortFullName";
      this.serialPortFullNameDataGridViewTextBoxColumn.HeaderText = "SerialPortFullName";
      this.serialPortFullNameDataGridViewTextBoxColumn.Name = "serialPortFullNameDataGridViewTextBoxColumn";
      this.serialPortFullNameDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // fBPAProtocolDataGridViewCheckBoxColumn
      // 
      this.fBPAProtocolDataGridViewCheckBoxColumn.DataPropertyName = "F_BPAProtocol";
      this.fBPAProtocolDataGridViewCheckBoxColumn.HeaderText = "F_BPAProtocol";
      this.fBPAProtocolDataGridViewCheckBoxColumn.Name = "fBPAProtocolDataGridViewCheckBoxColumn";
      this.fBPAProtocolDataGridViewCheckBoxColumn.ReadOnly = true;
      // 
      // readerIDDataGridViewTextBoxColumn
      // 
      this.readerIDDataGridViewTextBoxColumn.DataPropertyName = "ReaderID";
      this.readerIDDataGridViewTextBoxColumn.HeaderText = "ReaderID";
      this.readerIDDataGridViewTextBoxColumn.Name = "readerIDDataGridViewTextBoxColumn";
      this.readerIDDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // fPTAGISCombineIDDataGridViewCheckBoxColumn
      // 
      this.fPTAGISCombineIDDataGridViewCheckBoxColumn.DataPropertyName = "F_PTAGISCombineID";
      this.fPTAGISCombineIDDataGridViewCheckBoxColumn.HeaderText = "F_PTAGISCombineID";
      this.fPTAGISCombineIDDataGridViewCheckBoxColumn.Name = "fPTAGISCombineIDDataGridViewCheckBoxColumn";
      this.fPTAGISCombineIDDataGridViewCheckBoxColumn.ReadOnly = true;
      // 
      // dataTableReadersBindingSource
      // 
      this.dataTableReadersBindingSource.DataMember = "DataTableReaders";
      this.dataTableReadersBindingSource.DataSource = this.dataSetReaders;
      // 
      // dataSetReaders
      // 
      this.dataSetReaders.DataSetName = "DataSetReaders";
      this.dataSetReaders.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // panelReadersListControl
      // 
      this.panelReadersListControl.Controls.Add(this.buttonDeleteReader);
      this.panelReadersListControl.Controls.Add(this.buttonReadersListAdd);
      this.panelReadersListControl.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelReadersListControl.Location = new System.Drawing.Point(3, 354);
      this.panelReadersListControl.Name = "panelReadersListControl";
      this.panelReadersListControl.Padding = new System.Windows.Forms.Padding(3);
      this.panelReadersListControl.Size = new System.Drawing.Size(358, 37);
      this.panelReadersListControl.TabIndex = 0;
      // 
      // buttonDeleteReader
      // 
      this.buttonDeleteReader.Dock = System.Windows.Forms.DockStyle.Right;
      this.buttonDeleteReader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonDeleteReader.Image = global::TagTracker.Properties.Resources.remove_24_24;
      this.buttonDeleteReader.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonDeleteReader.Location = new System.Drawing.Point(242, 3);
      this.buttonDeleteReader.Name = "buttonDeleteReader";
      this.buttonDeleteReader.Size = new System.Drawing.Size(113, 31);
      this.buttonDeleteReader.TabIndex = 1;
      this.buttonDeleteReader.Text = " Delete";
      this.buttonDeleteReader.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonDeleteReader.UseVisualStyleBackColor = true;
      this.buttonDeleteReader.Click += new System.EventHandler(this.buttonDeleteReader_Click);
      // 
      // buttonReadersListAdd
      // 
      this.buttonReadersListAdd.Dock = System.Windows.Forms.DockStyle.Left;
      this.buttonReadersListAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonReadersListAdd.Image = global::TagTracker.Properties.Resources.add_24_24;
      this.buttonReadersListAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonReadersListAdd.Location = new System.Drawing.Point(3, 3);
      this.buttonReadersListAdd.Name = "buttonReadersListAdd";
      this.buttonReadersListAdd.Size = new System.Drawing.Size(100, 31);
      this.buttonReadersListAdd.TabIndex = 0;
      this.buttonReadersListAdd.Text = " Add";
      this.buttonReadersListAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonReadersListAdd.UseVisualStyleBackColor = true;
      this.buttonReadersListAdd.Click += new System.EventHandler(this.buttonReadersListAdd_Click);
      // 
      // panelReadersControl
      // 
      this.panelReadersControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelReadersControl.Controls.Add(this.tabControlReadersControl);
      this.panelReadersControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelReadersControl.Location = new System.Drawing.Point(0, 40);
      this.panelReadersControl.Name = "panelReadersControl";
      this.panelReadersControl.Padding = new System.Windows.Forms.Padding(6);
      this.panelReadersControl.Size = new System.Drawing.Size(624, 370);
      this.panelReadersControl.TabIndex = 1;
      // 
      // tabControlReadersControl
      // 
      this.tabControlReadersControl.Controls.Add(this.tabPageReadersControlReader);
      this.tabControlReadersControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlReadersControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tabControlReadersControl.ItemSize = new System.Drawing.Size(77, 22);
      this.tabControlReadersControl.Location = new System.Drawing.Point(6, 6);
      this.tabControlReadersControl.Name = "tabControlReadersControl";
      this.tabControlReadersControl.SelectedIndex = 0;
      this.tabControlReadersControl.Size = new System.Drawing.Size(608, 354);
      this.tabControlReadersControl.TabIndex = 1;
      this.tabControlReadersControl.Visible = false;
      // 
      // tabPageReadersControlReader
      // 
      this.tabPageReadersControlReader.Controls.Add(this.groupBoxReadersControlTraffic);
      this.tabPageReadersControlReader.Controls.Add(this.panelReadersControlReader);
      this.tabPageReadersControlReader.Controls.Add(this.panelReadersControlTrafficContainer);
      this.tabPageReadersControlReader.Location = new System.Drawing.Point(4, 26);
      this.tabPageReadersControlReader.Name = "tabPageReadersControlReader";
      this.tabPageReadersControlReader.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageReadersControlReader.Size = new System.Drawing.Size(600, 324);
      this.tabPageReadersControlReader.TabIndex = 0;
      this.tabPageReadersControlReader.Text = "   Reader   ";
      this.tabPageReadersControlReader.UseVisualStyleBackColor = true;
      // 
      // groupBoxReadersControlTraffic
      // 
      this.groupBoxReadersControlTraffic.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBoxReadersControlTraffic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBoxReadersControlTraffic.Location = new System.Drawing.Point(3, 67);
      this.groupBoxReadersControlTraffic.Name = "groupBoxReadersControlTraffic";
      this.groupBoxReadersControlTraffic.Padding = new System.Windows.Forms.Padding(4);
      this.groupBoxReadersControlTraffic.Size = new System.Drawing.Size(594, 192);
      this.groupBoxReadersControlTraffic.TabIndex = 5;
      this.groupBoxReadersControlTraffic.TabStop = false;
      this.groupBoxReadersControlTraffic.Text = "  Communications:  ";
      // 
      // panelReadersControlReader
      // 
      this.panelReadersControlReader.Controls.Add(this.panelReadersControlReaderLocation);
      this.panelReadersControlReader.Controls.Add(this.panelReadersControlReaderModel);
      this.panelReadersControlReader.Controls.Add(this.panelReadersControlReaderSetup);
      this.panelReadersControlReader.Controls.Add(this.panelReadersControlStatus);
      this.panelReadersControlReader.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelReadersControlReader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.panelReadersControlReader.Location = new System.Drawing.Point(3, 3);
      this.panelReadersControlReader.Name = "panelReadersControlReader";
      this.panelReadersControlReader.Padding = new System.Windows.Forms.Padding(4);
      this.panelReadersControlReader.Size = new System.Drawing.Size(594, 64);
      this.panelReadersControlReader.TabIndex = 4;
      // 
      // panelReadersControlReaderLocation
      // 
      this.panelReadersControlReaderLocation.Controls.Add(this.labelReadersControlLocationValue);
      this.panelReadersControlReaderLocation.Controls.Add(this.labelReadersControlLocation);
      this.panelReadersControlReaderLocation.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelReadersControlReaderLocation.Location = new System.Drawing.Point(4, 45);
      this.panelReadersControlReaderLocation.Name = "panelReadersControlReaderLocation";
      this.panelReadersControlReaderLocation.Size = new System.Drawing.Size(396, 16);
      this.panelReadersControlReaderLocation.TabIndex = 19;
      // 
      // labelReadersControlLocationValue
      // 
      this.labelReadersControlLocationValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataTableReadersBindingSource, "ReaderLocation", true));
      this.labelReadersControlLocationValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelReadersControlLocationValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelReadersControlLocationValue.Location = new System.Drawing.Point(112, 0);
      this.labelReadersControlLocationValue.Name = "labelReadersControlLocationValue";
      this.labelReadersControlLocationValue.Size = new System.Drawing.Size(284, 16);
      this.labelReadersControlLocationValue.TabIndex = 21;
      this.labelReadersControlLocationValue.Text = "labelReadersControlLocationValue";
      this.labelReadersControlLocationValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelReadersControlLocation
      // 
      this.labelReadersControlLocation.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelReadersControlLocation.Location = new System.Drawing.Point(0, 0);
      this.labelReadersControlLocation.Name = "labelReadersControlLocation";
      this.labelReadersControlLocation.Size = new System.Drawing.Size(112, 16);
      this.labelReadersControlLocation.TabIndex = 19;
      this.labelReadersControlLocation.Text = "Location:";
      this.labelReadersControlLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelReadersControlReaderModel
      // 
      this.panelReadersControlReaderModel.Controls.Add(this.labelReadersControlModelValue);
      this.panelReadersControlReaderModel.Controls.Add(this.labelReadersControlModel);
      this.panelReadersControlReaderModel.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelReadersControlReaderModel.Location = new System.Drawing.Point(4, 25);
      this.panelReadersControlReaderModel.Name = "panelReadersControlReaderModel";
      this.panelReadersControlReaderModel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
      this.panelReadersControlReaderModel.Size = new System.Drawing.Size(396, 20);
      this.panelReadersControlReaderModel.TabIndex = 18;
      // 
      // labelReadersControlModelValue
      // 
      this.labelReadersControlModelValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelReadersControlModelValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelReadersControlModelValue.Location = new System.Drawing.Point(112, 4);
      this.labelReadersControlModelValue.Name = "labelReadersControlModelValue";
      this.labelReadersControlModelValue.Size = new System.Drawing.Size(284, 16);
      this.labelReadersControlModelValue.TabIndex = 18;
      this.labelReadersControlModelValue.Text = "labelReadersControlModelValue";
      this.labelReadersControlModelValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelReadersControlModel
      // 
      this.labelReadersControlModel.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelReadersControlModel.Location = new System.Drawing.Point(0, 4);
      this.labelReadersControlModel.Name = "labelReadersControlModel";
      this.labelReadersControlModel.Size = new System.Drawing.Size(112, 16);
      this.labelReadersControlModel.TabIndex = 17;
      this.labelReadersControlModel.Text = "Reader:";
      this.labelReadersControlModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelReadersControlReaderSetup
      // 
      this.panelReadersControlReaderSetup.Controls.Add(this.buttonReadersControlSetupConnection);
      this.panelReadersControlReaderSetup.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelReadersControlReaderSetup.Location = new System.Drawing.Point(400, 25);
      this.panelReadersControlReaderSetup.Name = "panelReadersControlReaderSetup";
      this.panelReadersControlReaderSetup.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
      this.panelReadersControlReaderSetup.Size = new System.Drawing.Size(190, 35);
      this.panelReadersControlReaderSetup.TabIndex = 17;
      // 
      // buttonReadersControlSetupConnection
      // 
      this.buttonReadersControlSetupConnection.AutoSize = true;
      this.buttonReadersControlSetupConnection.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.buttonReadersControlSetupConnection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonReadersControlSetupConnection.Image = global::TagTracker.Properties.Resources.pencil_small_24_24;
      this.buttonReadersControlSetupConnection.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonReadersControlSetupConnection.Location = new System.Drawing.Point(0, 4);
      this.buttonReadersControlSetupConnection.Name = "buttonReadersControlSetupConnection";
      this.buttonReadersControlSetupConnection.Size = new System.Drawing.Size(190, 31);
      this.buttonReadersControlSetupConnection.TabIndex = 15;
      this.buttonReadersControlSetupConnection.Text = " Edit Reader Settings";
      this.buttonReadersControlSetupConnection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonReadersControlSetupConnection.UseVisualStyleBackColor = true;
      this.buttonReadersControlSetupConnection.Click += new System.EventHandler(this.buttonReadersControlSetupConnection_Click);
      // 
      // panelReadersControlStatus
      // 
      this.panelReadersControlStatus.BackColor = System.Drawing.Color.LightGray;
      this.panelReadersControlStatus.Controls.Add(this.labelReadersControlStatusValue);
      this.panelReadersControlStatus.Controls.Add(this.labelReadersControlStatus);
      this.panelReadersControlStatus.Controls.Add(this.labelReadersControlSerialPortValue);
      this.panelReadersControlStatus.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelReadersControlStatus.Location = new System.Drawing.Point(4, 4);
      this.panelReadersControlStatus.Name = "panelReadersControlStatus";
      this.panelReadersControlStatus.Padding = new System.Windows.Forms.Padding(4);
      this.panelReadersControlStatus.Size = new System.Drawing.Size(586, 21);
      this.panelReadersControlStatus.TabIndex = 5;
      // 
      // labelReadersControlStatusValue
      // 
      this.labelReadersControlStatusValue.AutoSize = true;
      this.labelReadersControlStatusValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataTableReadersBindingSource, "ReaderStatus", true));
      this.labelReadersControlStatusValue.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelReadersControlStatusValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelReadersControlStatusValue.Location = new System.Drawing.Point(82, 4);
      this.labelReadersControlStatusValue.Name = "labelReadersControlStatusValue";
      this.labelReadersControlStatusValue.Size = new System.Drawing.Size(189, 13);
      this.labelReadersControlStatusValue.TabIndex = 5;
      this.labelReadersControlStatusValue.Text = "labelReadersControlStatusValue";
      this.labelReadersControlStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelReadersControlStatus
      // 
      this.labelReadersControlStatus.AutoSize = true;
      this.labelReadersControlStatus.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelReadersControlStatus.Location = new System.Drawing.Point(4, 4);
      this.labelReadersControlStatus.Name = "labelReadersControlStatus";
      this.labelReadersControlStatus.Size = new System.Drawing.Size(78, 13);
      this.labelReadersControlStatus.TabIndex = 4;
      this.labelReadersControlStatus.Text = "Reader Status:";
      this.labelReadersControlStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelReadersControlSerialPortValue
      // 
      this.labelReadersControlSerialPortValue.AutoSize = true;
      this.labelReadersControlSerialPortValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataTableReadersBindingSource, "ConnectionString", true));
      this.labelReadersControlSerialPortValue.Dock = System.Windows.Forms.DockStyle.Right;
      this.labelReadersControlSerialPortValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelReadersControlSerialPortValue.Location = new System.Drawing.Point(374, 4);
      this.labelReadersControlSerialPortValue.Name = "labelReadersControlSerialPortValue";
      this.labelReadersControlSerialPortValue.Size = new System.Drawing.Size(208, 13);
      this.labelReadersControlSerialPortValue.TabIndex = 6;
      this.labelReadersControlSerialPortValue.Text = "labelReadersControlSerialPortValue";
      this.labelReadersControlSerialPortValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelReadersControlTrafficContainer
      // 
      this.panelReadersControlTrafficContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelReadersControlTrafficContainer.Location = new System.Drawing.Point(3, 259);
      this.panelReadersControlTrafficContainer.Name = "panelReadersControlTrafficContainer";
      this.panelReadersControlTrafficContainer.Size = new System.Drawing.Size(594, 62);
      this.panelReadersControlTrafficContainer.TabIndex = 6;
      // 
      // panelOperationsControl
      // 
      this.panelOperationsControl.Controls.Add(this.buttonClearAll);
      this.panelOperationsControl.Controls.Add(this.buttonStopInterrogation);
      this.panelOperationsControl.Controls.Add(this.buttonStartInterrogation);
      this.panelOperationsControl.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelOperationsControl.Location = new System.Drawing.Point(0, 0);
      this.panelOperationsControl.Name = "panelOperationsControl";
      this.panelOperationsControl.Size = new System.Drawing.Size(624, 40);
      this.panelOperationsControl.TabIndex = 0;
      // 
      // buttonClearAll
      // 
      this.buttonClearAll.Dock = System.Windows.Forms.DockStyle.Left;
      this.buttonClearAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonClearAll.Image = global::TagTracker.Properties.Resources.cross;
      this.buttonClearAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonClearAll.Location = new System.Drawing.Point(474, 0);
      this.buttonClearAll.Name = "buttonClearAll";
      this.buttonClearAll.Size = new System.Drawing.Size(138, 40);
      this.buttonClearAll.TabIndex = 3;
      this.buttonClearAll.Text = "  CLEAR  ALL";
      this.buttonClearAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonClearAll.UseVisualStyleBackColor = true;
      this.buttonClearAll.Click += new System.EventHandler(this.buttonClearAll_Click);
      // 
      // buttonStopInterrogation
      // 
      this.buttonStopInterrogation.Dock = System.Windows.Forms.DockStyle.Left;
      this.buttonStopInterrogation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonStopInterrogation.Image = global::TagTracker.Properties.Resources.control_pause_20_20;
      this.buttonStopInterrogation.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonStopInterrogation.Location = new System.Drawing.Point(239, 0);
      this.buttonStopInterrogation.Name = "buttonStopInterrogation";
      this.buttonStopInterrogation.Size = new System.Drawing.Size(235, 40);
      this.buttonStopInterrogation.TabIndex = 2;
      this.buttonStopInterrogation.Text = "  STOP  INTERROGATION";
      this.buttonStopInterrogation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonStopInterrogation.UseVisualStyleBackColor = true;
      this.buttonStopInterrogation.Click += new System.EventHandler(this.buttonStopInterrogation_Click);
      // 
      // buttonStartInterrogation
      // 
      this.buttonStartInterrogation.Dock = System.Windows.Forms.DockStyle.Left;
      this.buttonStartInterrogation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonStartInterrogation.Image = global::TagTracker.Properties.Resources.controk_double_stop_down_20_20;
      this.buttonStartInterrogation.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonStartInterrogation.Location = new System.Drawing.Point(0, 0);
      this.buttonStartInterrogation.Name = "buttonStartInterrogation";
      this.buttonStartInterrogation.Size = new System.Drawing.Size(239, 40);
      this.buttonStartInterrogation.TabIndex = 1;
      this.buttonStartInterrogation.Text = "  START  INTERROGATION";
      this.buttonStartInterrogation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonStartInterrogation.UseVisualStyleBackColor = true;
      this.buttonStartInterrogation.Click += new System.EventHandler(this.buttonStartInterrogation_Click);
      // 
      // panelBottom
      // 
      this.panelBottom.Controls.Add(this.tabControlLists);
      this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelBottom.Location = new System.Drawing.Point(0, 0);
      this.panelBottom.Name = "panelBottom";
      this.panelBottom.Size = new System.Drawing.Size(1008, 223);
      this.panelBottom.TabIndex = 0;
      // 
      // tabControlLists
      // 
      this.tabControlLists.Controls.Add(this.tabPageAllReadersUnique);
      this.tabControlLists.Controls.Add(this.tabPageAllReadersAll);
      this.tabControlLists.Controls.Add(this.tabPageReaderUnique);
      this.tabControlLists.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlLists.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tabControlLists.Location = new System.Drawing.Point(0, 0);
      this.tabControlLists.Name = "tabControlLists";
      this.tabControlLists.SelectedIndex = 0;
      this.tabControlLists.Size = new System.Drawing.Size(1008, 223);
      this.tabControlLists.TabIndex = 0;
      // 
      // tabPageAllReadersUnique
      // 
      this.tabPageAllReadersUnique.Controls.Add(this.panelAllReadersUnique);
      this.tabPageAllReadersUnique.Controls.Add(this.panelExportAllReadersUnique);
      this.tabPageAllReadersUnique.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tabPageAllReadersUnique.Location = new System.Drawing.Point(4, 22);
      this.tabPageAllReadersUnique.Name = "tabPageAllReadersUnique";
      this.tabPageAllReadersUnique.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageAllReadersUnique.Size = new System.Drawing.Size(1000, 197);
      this.tabPageAllReadersUnique.TabIndex = 0;
      this.tabPageAllReadersUnique.Text = "  All Readers - Unique Tags  ";
      this.tabPageAllReadersUnique.UseVisualStyleBackColor = true;
      // 
      // panelAllReadersUnique
      // 
      this.panelAllReadersUnique.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelAllReadersUnique.Location = new System.Drawing.Point(3, 3);
      this.panelAllReadersUnique.Name = "panelAllReadersUnique";
      this.panelAllReadersUnique.Size = new System.Drawing.Size(722, 191);
      this.panelAllReadersUnique.TabIndex = 0;
      // 
      // panelExportAllReadersUnique
      // 
      this.panelExportAllReadersUnique.Controls.Add(this.buttonInterrogationExportAllReaders);
      this.panelExportAllReadersUnique.Controls.Add(this.buttonEfficyAllReadersUnique);
      this.panelExportAllReadersUnique.Controls.Add(this.buttonExportCSVAllColumnsAllReadersUnique);
      this.panelExportAllReadersUnique.Controls.Add(this.buttonExportCSVAllReadersUnique);
      this.panelExportAllReadersUnique.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelExportAllReadersUnique.Location = new System.Drawing.Point(725, 3);
      this.panelExportAllReadersUnique.Name = "panelExportAllReadersUnique";
      this.panelExportAllReadersUnique.Padding = new System.Windows.Forms.Padding(8);
      this.panelExportAllReadersUnique.Size = new System.Drawing.Size(272, 191);
      this.panelExportAllReadersUnique.TabIndex = 1;
      // 
      // buttonInterrogationExportAllReaders
      // 
      this.buttonInterrogationExportAllReaders.Dock = System.Windows.Forms.DockStyle.Top;
      this.buttonInterrogationExportAllReaders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonInterrogationExportAllReaders.Image = global::TagTracker.Properties.Resources.page_P3_24;
      this.buttonInterrogationExportAllReaders.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonInterrogationExportAllReaders.Location = new System.Drawing.Point(8, 128);
      this.buttonInterrogationExportAllReaders.Name = "buttonInterrogationExportAllReaders";
      this.buttonInterrogationExportAllReaders.Size = new System.Drawing.Size(256, 40);
      this.buttonInterrogationExportAllReaders.TabIndex = 3;
      this.buttonInterrogationExportAllReaders.Text = "  Export Tag IDs To P3 File";
      this.buttonInterrogationExportAllReaders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonInterrogationExportAllReaders.UseVisualStyleBackColor = true;
      this.buttonInterrogationExportAllReaders.Click += new System.EventHandler(this.buttonInterrogationExportAllReaders_Click);
      // 
      // buttonEfficyAllReadersUnique
      // 
      this.buttonEfficyAllReadersUnique.Dock = System.Windows.Forms.DockStyle.Top;
      this.buttonEfficyAllReadersUnique.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonEfficyAllReadersUnique.Image = global::TagTracker.Properties.Resources.list_24_24;
      this.buttonEfficyAllReadersUnique.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonEfficyAllReadersUnique.Location = new System.Drawing.Point(8, 88);
      this.buttonEfficyAllReadersUnique.Name = "buttonEfficyAllReadersUnique";
      this.buttonEfficyAllReadersUnique.Size = new System.Drawing.Size(256, 40);
      this.buttonEfficyAllReadersUnique.TabIndex = 2;
      this.buttonEfficyAllReadersUnique.Text = "  Detection Efficiency Analysis";
      this.buttonEfficyAllReadersUnique.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonEfficyAllReadersUnique.UseVisualStyleBackColor = true;
      this.buttonEfficyAllReadersUnique.Click += new System.EventHandler(this.buttonEfficyAllReadersUnique_Click);
      // 
      // buttonExportCSVAllColumnsAllReadersUnique
      // 
      this.buttonExportCSVAllColumnsAllReadersUnique.Dock = System.Windows.Forms.DockStyle.Top;
      this.buttonExportCSVAllColumnsAllReadersUnique.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonExportCSVAllColumnsAllReadersUnique.Image = global::TagTracker.Properties.Resources.excel_document_24_24;
      this.buttonExportCSVAllColumnsAllReadersUnique.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonExportCSVAllColumnsAllReadersUnique.Location = new System.Drawing.Point(8, 48);
      this.buttonExportCSVAllColumnsAllReadersUnique.Name = "buttonExportCSVAllColumnsAllReadersUnique";
      this.buttonExportCSVAllColumnsAllReadersUnique.Size = new System.Drawing.Size(256, 40);
      this.buttonExportCSVAllColumnsAllReadersUnique.TabIndex = 1;
      this.buttonExportCSVAllColumnsAllReadersUnique.Text = "  Export All Columns To .CSV";
      this.buttonExportCSVAllColumnsAllReadersUnique.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonExportCSVAllColumnsAllReadersUnique.UseVisualStyleBackColor = true;
      this.buttonExportCSVAllColumnsAllReadersUnique.Click += new System.EventHandler(this.buttonExportCSVAllColumnsAllReadersUnique_Click);
      // 
      // buttonExportCSVAllReadersUnique
      // 
      this.buttonExportCSVAllReadersUnique.Dock = System.Windows.Forms.DockStyle.Top;
      this.buttonExportCSVAllReadersUnique.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonExportCSVAllReadersUnique.Image = global::TagTracker.Properties.Resources.excel_document_24_24;
      this.buttonExportCSVAllReadersUnique.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonExportCSVAllReadersUnique.Location = new System.Drawing.Point(8, 8);
      this.buttonExportCSVAllReadersUnique.Name = "buttonExportCSVAllReadersUnique";
      this.buttonExportCSVAllReadersUnique.Size = new System.Drawing.Size(256, 40);
      this.buttonExportCSVAllReadersUnique.TabIndex = 0;
      this.buttonExportCSVAllReadersUnique.Text = "  Export Tag IDs and Time To .CSV";
      this.buttonExportCSVAllReadersUnique.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonExportCSVAllReadersUnique.UseVisualStyleBackColor = true;
      this.buttonExportCSVAllReadersUnique.Click += new System.EventHandler(this.buttonExportCSVAllReadersUnique_Click);
      // 
      // tabPageAllReadersAll
      // 
      this.tabPageAllReadersAll.Controls.Add(this.panelAllReadersAll);
      this.tabPageAllReadersAll.Controls.Add(this.panelExportAllReadersAll);
      this.tabPageAllReadersAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tabPageAllReadersAll.Location = new System.Drawing.Point(4, 22);
      this.tabPageAllReadersAll.Name = "tabPageAllReadersAll";
      this.tabPageAllReadersAll.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageAllReadersAll.Size = new System.Drawing.Size(1000, 197);
      this.tabPageAllReadersAll.TabIndex = 2;
      this.tabPageAllReadersAll.Text = "  All Readers - All Tags  ";
      this.tabPageAllReadersAll.UseVisualStyleBackColor = true;
      // 
      // panelAllReadersAll
      // 
      this.panelAllReadersAll.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelAllReadersAll.Location = new System.Drawing.Point(3, 3);
      this.panelAllReadersAll.Name = "panelAllReadersAll";
      this.panelAllReadersAll.Size = new System.Drawing.Size(722, 191);
      this.panelAllReadersAll.TabIndex = 0;
      // 
      // panelExportAllReadersAll
      // 
      this.panelExportAllReadersAll.Controls.Add(this.buttonInterrogationExportAllReadersAllTags);
      this.panelExportAllReadersAll.Controls.Add(this.buttonExportCSVAllColumnsAllReadersAll);
      this.panelExportAllReadersAll.Controls.Add(this.buttonExportCSVAllReadersAll);
      this.panelExportAllReadersAll.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelExportAllReadersAll.Location = new System.Drawing.Point(725, 3);
      this.panelExportAllReadersAll.Name = "panelExportAllReadersAll";
      this.panelExportAllReadersAll.Padding = new System.Windows.Forms.Padding(8);
      this.panelExportAllReadersAll.Size = new System.Drawing.Size(272, 191);
      this.panelExportAllReadersAll.TabIndex = 1;
      // 
      // buttonInterrogationExportAllReadersAllTags
      // 
      this.buttonInterrogationExportAllReadersAllTags.Dock = System.Windows.Forms.DockStyle.Top;
      this.buttonInterrogationExportAllReadersAllTags.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonInterrogationExportAllReadersAllTags.Image = global::TagTracker.Properties.Resources.page_P3_24;
      this.buttonInterrogationExportAllReadersAllTags.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonInterrogationExportAllReadersAllTags.Location = new System.Drawing.Point(8, 88);
      this.buttonInterrogationExportAllReadersAllTags.Name = "buttonInterrogationExportAllReadersAllTags";
      this.buttonInterrogationExportAllReadersAllTags.Size = new System.Drawing.Size(256, 40);
      this.buttonInterrogationExportAllReadersAllTags.TabIndex = 4;
      this.buttonInterrogationExportAllReadersAllTags.Text = "  Export Tag IDs To P3 File";
      this.buttonInterrogationExportAllReadersAllTags.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonInterrogationExportAllReadersAllTags.UseVisualStyleBackColor = true;
      this.buttonInterrogationExportAllReadersAllTags.Click += new System.EventHandler(this.buttonInterrogationExportAllReadersAllTags_Click);
      // 
      // buttonExportCSVAllColumnsAllReadersAll
      // 
      this.buttonExportCSVAllColumnsAllReadersAll.Dock = System.Windows.Forms.DockStyle.Top;
      this.buttonExportCSVAllColumnsAllReadersAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonExportCSVAllColumnsAllReadersAll.Image = global::TagTracker.Properties.Resources.excel_document_24_24;
      this.buttonExportCSVAllColumnsAllReadersAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonExportCSVAllColumnsAllReadersAll.Location = new System.Drawing.Point(8, 48);
      this.buttonExportCSVAllColumnsAllReadersAll.Name = "buttonExportCSVAllColumnsAllReadersAll";
      this.buttonExportCSVAllColumnsAllReadersAll.Size = new System.Drawing.Size(256, 40);
      this.buttonExportCSVAllColumnsAllReadersAll.TabIndex = 1;
      this.buttonExportCSVAllColumnsAllReadersAll.Text = "  Export All Columns To .CSV";
      this.buttonExportCSVAllColumnsAllReadersAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonExportCSVAllColumnsAllReadersAll.UseVisualStyleBackColor = true;
      this.buttonExportCSVAllColumnsAllReadersAll.Click += new System.EventHandler(this.buttonExportCSVAllColumnsAllReadersAll_Click);
      // 
      // buttonExportCSVAllReadersAll
      // 
      this.buttonExportCSVAllReadersAll.Dock = System.Windows.Forms.DockStyle.Top;
      this.buttonExportCSVAllReadersAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonExportCSVAllReadersAll.Image = global::TagTracker.Properties.Resources.excel_document_24_24;
      this.buttonExportCSVAllReadersAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonExportCSVAllReadersAll.Location = new System.Drawing.Point(8, 8);
      this.buttonExportCSVAllReadersAll.Name = "buttonExportCSVAllReadersAll";
      this.buttonExportCSVAllReadersAll.Size = new System.Drawing.Size(256, 40);
      this.buttonExportCSVAllReadersAll.TabIndex = 0;
      this.buttonExportCSVAllReadersAll.Text = "  Export Tag IDs and Time To .CSV";
      this.buttonExportCSVAllReadersAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonExportCSVAllReadersAll.UseVisualStyleBackColor = true;
      this.buttonExportCSVAllReadersAll.Click += new System.EventHandler(this.buttonExportCSVAllReadersAll_Click);
      // 
      // tabPageReaderUnique
      // 
      this.tabPageReaderUnique.Controls.Add(this.panelReaderUnique);
      this.tabPageReaderUnique.Controls.Add(this.panelExportReaderUnique);
      this.tabPageReaderUnique.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tabPageReaderUnique.Location = new System.Drawing.Point(4, 22);
      this.tabPageReaderUnique.Name = "tabPageReaderUnique";
      this.tabPageReaderUnique.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageReaderUnique.Size = new System.Drawing.Size(1000, 197);
      this.tabPageReaderUnique.TabIndex = 1;
      this.tabPageReaderUnique.Text = "  Reader - Unique Tags  ";
      this.tabPageReaderUnique.UseVisualStyleBackColor = true;
      // 
      // panelReaderUnique
      // 
      this.panelReaderUnique.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelReaderUnique.Location = new System.Drawing.Point(3, 3);
      this.panelReaderUnique.Name = "panelReaderUnique";
      this.panelReaderUnique.Size = new System.Drawing.Size(722, 191);
      this.panelReaderUnique.TabIndex = 0;
      // 
      // panelExportReaderUnique
      // 
      this.panelExportReaderUnique.Controls.Add(this.buttonInterrogationExportReader);
      this.panelExportReaderUnique.Controls.Add(this.buttonExportCSVAllColumnsReaderUnique);
      this.panelExportReaderUnique.Controls.Add(this.buttonExportCSVReaderUnique);
      this.panelExportReaderUnique.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelExportReaderUnique.Location = new System.Drawing.Point(725, 3);
      this.panelExportReaderUnique.Name = "panelExportReaderUnique";
      this.panelExportReaderUnique.Padding = new System.Windows.Forms.Padding(8);
      this.panelExportReaderUnique.Size = new System.Drawing.Size(272, 191);
      this.panelExportReaderUnique.TabIndex = 1;
      // 
      // buttonInterrogationExportReader
      // 
      this.buttonInterrogationExportReader.Dock = System.Windows.Forms.DockStyle.Top;
      this.buttonInterrogationExportReader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonInterrogationExportReader.Image = global::TagTracker.Properties.Resources.page_P3_24;
      this.buttonInterrogationExportReader.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonInterrogationExportReader.Location = new System.Drawing.Point(8, 88);
      this.buttonInterrogationExportReader.Name = "buttonInterrogationExportReader";
      this.buttonInterrogationExportReader.Size = new System.Drawing.Size(256, 40);
      this.buttonInterrogationExportReader.TabIndex = 4;
      this.buttonInterrogationExportReader.Text = "  Export Tag IDs To P3 File";
      this.buttonInterrogationExportReader.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonInterrogationExportReader.UseVisualStyleBackColor = true;
      this.buttonInterrogationExportReader.Click += new System.EventHandler(this.buttonInterrogationExportReader_Click);
      // 
      // buttonExportCSVAllColumnsReaderUnique
      // 
      this.buttonExportCSVAllColumnsReaderUnique.Dock = System.Windows.Forms.DockStyle.Top;
      this.buttonExportCSVAllColumnsReaderUnique.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonExportCSVAllColumnsReaderUnique.Image = global::TagTracker.Properties.Resources.excel_document_24_24;
      this.buttonExportCSVAllColumnsReaderUnique.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonExportCSVAllColumnsReaderUnique.Location = new System.Drawing.Point(8, 48);
      this.buttonExportCSVAllColumnsReaderUnique.Name = "buttonExportCSVAllColumnsReaderUnique";
      this.buttonExportCSVAllColumnsReaderUnique.Size = new System.Drawing.Size(256, 40);
      this.buttonExportCSVAllColumnsReaderUnique.TabIndex = 1;
      this.buttonExportCSVAllColumnsReaderUnique.Text = "  Export All Columns To .CSV";
      this.buttonExportCSVAllColumnsReaderUnique.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonExportCSVAllColumnsReaderUnique.UseVisualStyleBackColor = true;
      this.buttonExportCSVAllColumnsReaderUnique.Click += new System.EventHandler(this.buttonExportCSVAllColumnsReaderUnique_Click);
      // 
      // buttonExportCSVReaderUnique
      // 
      this.buttonExportCSVReaderUnique.Dock = System.Windows.Forms.DockStyle.Top;
      this.buttonExportCSVReaderUnique.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonExportCSVReaderUnique.Image = global::TagTracker.Properties.Resources.excel_document_24_24;
      this.buttonExportCSVReaderUnique.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonExportCSVReaderUnique.Location = new System.Drawing.Point(8, 8);
      this.buttonExportCSVReaderUnique.Name = "buttonExportCSVReaderUnique";
      this.buttonExportCSVReaderUnique.Size = new System.Drawing.Size(256, 40);
      this.buttonExportCSVReaderUnique.TabIndex = 0;
      this.buttonExportCSVReaderUnique.Text = "  Export Tag IDs and Time To .CSV";
      this.buttonExportCSVReaderUnique.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonExportCSVReaderUnique.UseVisualStyleBackColor = true;
      this.buttonExportCSVReaderUnique.Click += new System.EventHandler(this.buttonExportCSVReaderUnique_Click);
      // 
      // timerLicense
      // 
      this.timerLicense.Tick += new System.EventHandler(this.timerLicense_Tick);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1008, 661);
      this.Controls.Add(this.splitContainerMain);
      this.Controls.Add(this.menuStrip);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.menuStrip;
      this.MinimumSize = new System.Drawing.Size(1024, 600);
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Form1";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.splitContainerMain.Panel1.ResumeLayout(false);
      this.splitContainerMain.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
      this.splitContainerMain.ResumeLayout(false);
      this.panelMainTop.ResumeLayout(false);
      this.splitContainerReaders.Panel1.ResumeLayout(false);
      this.splitContainerReaders.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerReaders)).EndInit();
      this.splitContainerReaders.ResumeLayout(false);
      this.panelReadersList.ResumeLayout(false);
      this.groupBoxReadersList.ResumeLayout(false);
      this.panelReadersListList.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTableReadersBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSetReaders)).EndInit();
      this.panelReadersListControl.ResumeLayout(false);
      this.panelReadersControl.ResumeLayout(false);
      this.tabControlReadersControl.ResumeLayout(false);
      this.tabPageReadersControlReader.ResumeLayout(false);
      this.panelReadersControlReader.ResumeLayout(false);
      this.panelReadersControlReaderLocation.ResumeLayout(false);
      this.panelReadersControlReaderModel.ResumeLayout(false);
      this.panelReadersControlReaderSetup.ResumeLayout(false);
      this.panelReadersControlReaderSetup.PerformLayout();
      this.panelReadersControlStatus.ResumeLayout(false);
      this.panelReadersControlStatus.PerformLayout();
      this.panelOperationsControl.ResumeLayout(false);
      this.panelBottom.ResumeLayout(false);
      this.tabControlLists.ResumeLayout(false);
      this.tabPageAllReadersUnique.ResumeLayout(false);
      this.panelExportAllReadersUnique.ResumeLayout(false);
      this.tabPageAllReadersAll.ResumeLayout(false);
      this.panelExportAllReadersAll.ResumeLayout(false);
      this.tabPageReaderUnique.ResumeLayout(false);
      this.panelExportReaderUnique.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

		}

		#endregion

		#region Components
		private MenuStrip menuStrip;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItemCheckUpdates;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private Timer timerSystem;
		private SplitContainer splitContainerMain;
		private Panel panelMainTop;
		private SplitContainer splitContainerReaders;
		private Panel panelReadersList;
		private Panel panelReadersControl;
		
		private GroupBox groupBoxReadersList;
		private Panel panelReadersListControl;
		private Panel panelReadersListList;
		private Button buttonReadersListAdd;
		private DataGridView dataGridViewReaders;
		private DataGridViewTextBoxColumn readerModelDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn readerLocationDataGridViewTextBoxColumn;
		private BindingSource dataTableReadersBindingSource;
		private DataSetReaders dataSetReaders;
		private Button buttonDeleteReader;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		private TabControl tabControlReadersControl;
		private TabPage tabPageReadersControlReader;

		
		
		private GroupBox groupBoxReadersControlTraffic;
		private Panel panelReadersControlReader;
		private Panel panelReadersControlReaderLocation;
		private Label labelReadersControlLocationValue;
		private Label labelReadersControlLocation;
		private Panel panelReadersControlReaderModel;
		private Label labelReadersControlModelValue;
		private Label labelReadersControlModel;
		private Panel panelReadersControlStatus;
		private Label labelReadersControlStatusValue;
		private Label labelReadersControlStatus;
		private Label labelReadersControlSerialPortValue;
		private Panel panelReadersControlTrafficContainer;
		private Panel panelOperationsControl;
		private Button buttonStopInterrogation;
		private Button buttonStartInterrogation;
		
		private Panel panelReadersControlReaderSetup;
		private Button buttonReadersControlSetupConnection;

		private Button buttonClearAll;
		
		private DataGridViewTextBoxColumn indexDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn isSerialDataGridViewCheckBoxColumn;
		private DataGridViewTextBoxColumn serialPortDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn serialSpeedDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn isTCPDataGridViewCheckBoxColumn;
		private DataGridViewTextBoxColumn tCPAddressDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tCPPortDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn isTCPPasswordDataGridViewCheckBoxColumn;
		private DataGridViewTextBoxColumn tCPPasswordDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn isTCPAES256DataGridViewCheckBoxColumn;
		private DataGridViewTextBoxColumn tCPAES256Key1DataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tCPAES256Key2DataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tCPAES256Key3DataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tCPAES256Key4DataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn connectionStringDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn fConnectToReaderDataGridViewCheckBoxColumn;
		private DataGridViewCheckBoxColumn fCollectFromReaderDataGridViewCheckBoxColumn;
		private DataGridViewTextBoxColumn readerStatusDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn antennaIDDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn serialPortFullNameDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn fBPAProtocolDataGridViewCheckBoxColumn;
		private DataGridViewTextBoxColumn readerIDDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn fPTAGISCombineIDDataGridViewCheckBoxColumn;
		private Panel panelBottom;
		private TabControl tabControlLists;
		private TabPage tabPageAllReadersUnique;
		private Panel panelAllReadersUnique;
		private Panel panelExportAllReadersUnique;
		private TabPage tabPageReaderUnique;
		private Panel panelReaderUnique;
		private Panel panelExportReaderUnique;
		private Timer timerLicense;
		private ToolStripMenuItem licenseAgreementToolStripMenuItem;
		private Button buttonEfficyAllReadersUnique;
		private Button buttonExportCSVAllReadersUnique;
		private Button buttonExportCSVReaderUnique;
		private Button buttonExportCSVAllColumnsAllReadersUnique;
		private Button buttonExportCSVAllColumnsReaderUnique;
		private TabPage tabPageAllReadersAll;
		private Panel panelAllReadersAll;
		private Panel panelExportAllReadersAll;
		private Button buttonExportCSVAllColumnsAllReadersAll;
		private Button buttonExportCSVAllReadersAll;
		private Button buttonInterrogationExportAllReaders;
		private Button buttonInterrogationExportReader;
		private Button buttonInterrogationExportAllReadersAllTags;
		#endregion
	}
}
