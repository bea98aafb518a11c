namespace TagTracker
{
 partial class FormDevices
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
    System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Network");
    this.timerSearch = new System.Windows.Forms.Timer(this.components);
    this.buttonSearch = new System.Windows.Forms.Button();
    this.buttonReadPIB = new System.Windows.Forms.Button();
    this.panelButtons = new System.Windows.Forms.Panel();
    this.buttonCancel = new System.Windows.Forms.Button();
    this.panelControl = new System.Windows.Forms.Panel();
    this.groupBoxDevices = new System.Windows.Forms.GroupBox();
    this.panelControlList = new System.Windows.Forms.Panel();
    this.treeViewDevices = new System.Windows.Forms.TreeView();
    this.panelControlDevices = new System.Windows.Forms.Panel();
    this.tabControlDevices = new System.Windows.Forms.TabControl();
    this.tabPageNetwork = new System.Windows.Forms.TabPage();
    this.panelNetwork = new System.Windows.Forms.Panel();
    this.labelNetworkTitle = new System.Windows.Forms.Label();
    this.tabPageDevice = new System.Windows.Forms.TabPage();
    this.panelDevice = new System.Windows.Forms.Panel();
    this.textBoxSerialPort = new System.Windows.Forms.TextBox();
    this.labelConnectPort = new System.Windows.Forms.Label();
    this.labelDevicePortsValue = new System.Windows.Forms.Label();
    this.labelDevicePorts = new System.Windows.Forms.Label();
    this.labelDeviceClassValue = new System.Windows.Forms.Label();
    this.labelDeviceClass = new System.Windows.Forms.Label();
    this.labelDeviceFamilyValue = new System.Windows.Forms.Label();
    this.labelDeviceFamily = new System.Windows.Forms.Label();
    this.labelDeviceTypeValue = new System.Windows.Forms.Label();
    this.labelDeviceType = new System.Windows.Forms.Label();
    this.buttonDeviceConnect = new System.Windows.Forms.Button();
    this.labelDeviceSerialValue = new System.Windows.Forms.Label();
    this.labelDeviceSerial = new System.Windows.Forms.Label();
    this.labelDeviceIPAddressValue = new System.Windows.Forms.Label();
    this.labelDeviceIPAddress = new System.Windows.Forms.Label();
    this.labelDeviceMACValue = new System.Windows.Forms.Label();
    this.labelDeviceMAC = new System.Windows.Forms.Label();
    this.labelDeviceNetworkValue = new System.Windows.Forms.Label();
    this.labelDeviceNetwork = new System.Windows.Forms.Label();
    this.labelDeviceNameValue = new System.Windows.Forms.Label();
    this.labelDeviceName = new System.Windows.Forms.Label();
    this.labelDeviceTitle = new System.Windows.Forms.Label();
    this.tabPageSearch = new System.Windows.Forms.TabPage();
    this.panelControlSearch = new System.Windows.Forms.Panel();
    this.labelLantronixUtils = new System.Windows.Forms.Label();
    this.labelSearch = new System.Windows.Forms.Label();
    this.progressBarProgress = new System.Windows.Forms.ProgressBar();
    this.panelButtons.SuspendLayout();
    this.panelControl.SuspendLayout();
    this.groupBoxDevices.SuspendLayout();
    this.panelControlList.SuspendLayout();
    this.panelControlDevices.SuspendLayout();
    this.tabControlDevices.SuspendLayout();
    this.tabPageNetwork.SuspendLayout();
    this.panelNetwork.SuspendLayout();
    this.tabPageDevice.SuspendLayout();
    this.panelDevice.SuspendLayout();
    this.tabPageSearch.SuspendLayout();
    this.panelControlSearch.SuspendLayout();
    this.SuspendLayout();
    // 
    // timerSearch
    // 
    this.timerSearch.Tick += new System.EventHandler(this.timerSearch_Tick);
    // 
    // buttonSearch
    // 
    this.buttonSearch.Dock = System.Windows.Forms.DockStyle.Left;
    this.buttonSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.buttonSearch.ForeColor = System.Drawing.Color.MidnightBlue;
    this.buttonSearch.Image = global::TagTracker.Properties.Resources.spanner_link;
    this.buttonSearch.Location = new System.Drawing.Point(10, 10);
    this.buttonSearch.Name = "buttonSearch";
    this.buttonSearch.Size = new System.Drawing.Size(100, 31);
    this.buttonSearch.TabIndex = 0;
    this.buttonSearch.Text = "Search";
    this.buttonSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    this.buttonSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
    this.buttonSearch.UseVisualStyleBackColor = true;
    this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
    // 
    // buttonReadPIB
    // 
    this.buttonReadPIB.Location = new System.Drawing.Point(114, 6);
    this.buttonReadPIB.Name = "buttonReadPIB";
    this.buttonReadPIB.Size = new System.Drawing.Size(75, 23);
    this.buttonReadPIB.TabIndex = 1;
    this.buttonReadPIB.Text = "Read PIB";
    this.buttonReadPIB.UseVisualStyleBackColor = true;
    this.buttonReadPIB.Visible = false;
    this.buttonReadPIB.Click += new System.EventHandler(this.buttonReadPIB_Click);
    // 
    // panelButtons
    // 
    this.panelButtons.Controls.Add(this.buttonCancel);
    this.panelButtons.Controls.Add(this.buttonSearch);
    this.panelButtons.Controls.Add(this.buttonReadPIB);
    this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.panelButtons.Location = new System.Drawing.Point(6, 342);
    this.panelButtons.Name = "panelButtons";
    this.panelButtons.Padding = new System.Windows.Forms.Padding(10);
    this.panelButtons.Size = new System.Drawing.Size(615, 51);
    this.panelButtons.TabIndex = 1;
    // 
    // buttonCancel
    // 
    this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
    this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.buttonCancel.ForeColor = System.Drawing.Color.Red;
    this.buttonCancel.Image = global::TagTracker.Properties.Resources.cross;
    this.buttonCancel.Location = new System.Drawing.Point(505, 10);
    this.buttonCancel.Name = "buttonCancel";
    this.buttonCancel.Size = new System.Drawing.Size(100, 31);
    this.buttonCancel.TabIndex = 2;
    this.buttonCancel.Text = " Cancel";
    this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
    this.buttonCancel.UseVisualStyleBackColor = true;
    // 
    // panelControl
    // 
    this.panelControl.Controls.Add(this.groupBoxDevices);
    this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
    this.panelControl.Location = new System.Drawing.Point(6, 3);
    this.panelControl.Name = "panelControl";
    this.panelControl.Size = new System.Drawing.Size(615, 339);
    this.panelControl.TabIndex = 0;
    // 
    // groupBoxDevices
    // 
    this.groupBoxDevices.Controls.Add(this.panelControlList);
    this.groupBoxDevices.Controls.Add(this.panelControlDevices);
    this.groupBoxDevices.Dock = System.Windows.Forms.DockStyle.Fill;
    this.groupBoxDevices.Location = new System.Drawing.Point(0, 0);
    this.groupBoxDevices.Name = "groupBoxDevices";
    this.groupBoxDevices.Padding = new System.Windows.Forms.Padding(6, 3, 3, 6);
    this.groupBoxDevices.Size = new System.Drawing.Size(615, 339);
    this.groupBoxDevices.TabIndex = 0;
    this.groupBoxDevices.TabStop = false;
    this.groupBoxDevices.Text = "  Lantronix Devices:  ";
    // 
    // panelControlList
    // 
    this.panelControlList.Controls.Add(this.treeViewDevices);
    this.panelControlList.Dock = System.Windows.Forms.DockStyle.Fill;
    this.panelControlList.Location = new System.Drawing.Point(6, 16);
    this.panelControlList.Name = "panelControlList";
    this.panelControlList.Size = new System.Drawing.Size(262, 317);
    this.panelControlList.TabIndex = 0;
    // 
    // treeViewDevices
    // 
    this.treeViewDevices.Dock = System.Windows.Forms.DockStyle.Fill;
    this.treeViewDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.treeViewDevices.HideSelection = false;
    this.treeViewDevices.HotTracking = true;
    this.treeViewDevices.Location = new System.Drawing.Point(0, 0);
    this.treeViewDevices.Name = "treeViewDevices";
    treeNode1.Name = "NodeNetwork";
    treeNode1.Tag = "Settings";
    treeNode1.Text = "Network";
    this.treeViewDevices.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
    this.treeViewDevices.Size = new System.Drawing.Size(262, 317);
    this.treeViewDevices.TabIndex = 0;
    this.treeViewDevices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDevices_AfterSelect);
    this.treeViewDevices.DoubleClick += new System.EventHandler(this.treeViewDevices_DoubleClick);
    this.treeViewDevices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewDevices_KeyDown);
    // 
    // panelControlDevices
    // 
    this.panelControlDevices.Controls.Add(this.tabControlDevices);
    this.panelControlDevices.Dock = System.Windows.Forms.DockStyle.Right;
    this.panelControlDevices.Location = new System.Drawing.Point(268, 16);
    this.panelControlDevices.Name = "panelControlDevices";
    this.panelControlDevices.Size = new System.Drawing.Size(344, 317);
    this.panelControlDevices.TabIndex = 1;
    // 
    // tabControlDevices
    // 
    this.tabControlDevices.Controls.Add(this.tabPageNetwork);
    this.tabControlDevices.Controls.Add(this.tabPageDevice);
    this.tabControlDevices.Controls.Add(this.tabPageSearch);
    this.tabControlDevices.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tabControlDevices.Location = new System.Drawing.Point(0, 0);
    this.tabControlDevices.Name = "tabControlDevices";
    this.tabControlDevices.SelectedIndex = 0;
    this.tabControlDevices.Size = new System.Drawing.Size(344, 317);
    this.tabControlDevices.TabIndex = 1;
    // 
    // tabPageNetwork
    // 
    this.tabPageNetwork.Controls.Add(this.panelNetwork);
    this.tabPageNetwork.Location = new System.Drawing.Point(4, 22);
    this.tabPageNetwork.Name = "tabPageNetwork";
    this.tabPageNetwork.Padding = new System.Windows.Forms.Padding(3);
    this.tabPageNetwork.Size = new System.Drawing.Size(336, 291);
    this.tabPageNetwork.TabIndex = 0;
    this.tabPageNetwork.Text = "Network";
    this.tabPageNetwork.UseVisualStyleBackColor = true;
    // 
    // panelNetwork
    // 
    this.panelNetwork.Controls.Add(this.labelNetworkTitle);
    this.panelNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
    this.panelNetwork.Location = new System.Drawing.Point(3, 3);
    this.panelNetwork.Name = "panelNetwork";
    this.panelNetwork.Size = new System.Drawing.Size(330, 285);
    this.panelNetwork.TabIndex = 0;
    // 
    // labelNetworkTitle
    // 
    this.labelNetworkTitle.AutoSize = true;
    this.labelNetworkTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelNetworkTitle.Location = new System.Drawing.Point(3, 0);
    this.labelNetworkTitle.Name = "labelNetworkTitle";
    this.labelNetworkTitle.Size = new System.Drawing.Size(66, 17);
    this.labelNetworkTitle.TabIndex = 0;
    this.labelNetworkTitle.Text = "Network";
    // 
    // tabPageDevice
    // 
    this.tabPageDevice.Controls.Add(this.panelDevice);
    this.tabPageDevice.Location = new System.Drawing.Point(4, 22);
    this.tabPageDevice.Name = "tabPageDevice";
    this.tabPageDevice.Padding = new System.Windows.Forms.Padding(3);
    this.tabPageDevice.Size = new System.Drawing.Size(336, 291);
    this.tabPageDevice.TabIndex = 1;
    this.tabPageDevice.Text = "Device";
    this.tabPageDevice.UseVisualStyleBackColor = true;
    // 
    // panelDevice
    // 
    this.panelDevice.Controls.Add(this.textBoxSerialPort);
    this.panelDevice.Controls.Add(this.labelConnectPort);
    this.panelDevice.Controls.Add(this.labelDevicePortsValue);
    this.panelDevice.Controls.Add(this.labelDevicePorts);
    this.panelDevice.Controls.Add(this.labelDeviceClassValue);
    this.panelDevice.Controls.Add(this.labelDeviceClass);
    this.panelDevice.Controls.Add(this.labelDeviceFamilyValue);
    this.panelDevice.Controls.Add(this.labelDeviceFamily);
    this.panelDevice.Controls.Add(this.labelDeviceTypeValue);
    this.panelDevice.Controls.Add(this.labelDeviceType);
    this.panelDevice.Controls.Add(this.buttonDeviceConnect);
    this.panelDevice.Controls.Add(this.labelDeviceSerialValue);
    this.panelDevice.Controls.Add(this.labelDeviceSerial);
    this.panelDevice.Controls.Add(this.labelDeviceIPAddressValue);
    this.panelDevice.Controls.Add(this.labelDeviceIPAddress);
    this.panelDevice.Controls.Add(this.labelDeviceMACValue);
    this.panelDevice.Controls.Add(this.labelDeviceMAC);
    this.panelDevice.Controls.Add(this.labelDeviceNetworkValue);
    this.panelDevice.Controls.Add(this.labelDeviceNetwork);
    this.panelDevice.Controls.Add(this.labelDeviceNameValue);
    this.panelDevice.Controls.Add(this.labelDeviceName);
    this.panelDevice.Controls.Add(this.labelDeviceTitle);
    this.panelDevice.Dock = System.Windows.Forms.DockStyle.Fill;
    this.panelDevice.Location = new System.Drawing.Point(3, 3);
    this.panelDevice.Name = "panelDevice";
    this.panelDevice.Size = new System.Drawing.Size(330, 285);
    this.panelDevice.TabIndex = 0;
    // 
    // textBoxSerialPort
    // 
    this.textBoxSerialPort.Location = new System.Drawing.Point(144, 237);
    this.textBoxSerialPort.Name = "textBoxSerialPort";
    this.textBoxSerialPort.Size = new System.Drawing.Size(61, 20);
    this.textBoxSerialPort.TabIndex = 2;
    this.textBoxSerialPort.Text = "10001";
    // 
    // labelConnectPort
    // 
    this.labelConnectPort.AutoSize = true;
    this.labelConnectPort.Location = new System.Drawing.Point(15, 240);
    this.labelConnectPort.Name = "labelConnectPort";
    this.labelConnectPort.Size = new System.Drawing.Size(128, 13);
    this.labelConnectPort.TabIndex = 22;
    this.labelConnectPort.Text = "Device Port To RS-232C:";
    // 
    // labelDevicePortsValue
    // 
    this.labelDevicePortsValue.AutoSize = true;
    this.labelDevicePortsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelDevicePortsValue.Location = new System.Drawing.Point(107, 110);
    this.labelDevicePortsValue.Name = "labelDevicePortsValue";
    this.labelDevicePortsValue.Size = new System.Drawing.Size(98, 13);
    this.labelDevicePortsValue.TabIndex = 21;
    this.labelDevicePortsValue.Text = "Number of Ports";
    // 
    // labelDevicePorts
    // 
    this.labelDevicePorts.AutoSize = true;
    this.labelDevicePorts.Location = new System.Drawing.Point(15, 110);
    this.labelDevicePorts.Name = "labelDevicePorts";
    this.labelDevicePorts.Size = new System.Drawing.Size(88, 13);
    this.labelDevicePorts.TabIndex = 20;
    this.labelDevicePorts.Text = "Number Of Ports:";
    // 
    // labelDeviceClassValue
    // 
    this.labelDeviceClassValue.AutoSize = true;
    this.labelDeviceClassValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelDeviceClassValue.Location = new System.Drawing.Point(107, 90);
    this.labelDeviceClassValue.Name = "labelDeviceClassValue";
    this.labelDeviceClassValue.Size = new System.Drawing.Size(81, 13);
    this.labelDeviceClassValue.TabIndex = 19;
    this.labelDeviceClassValue.Text = "Device Class";
    // 
    // labelDeviceClass
    // 
    this.labelDeviceClass.AutoSize = true;
    this.labelDeviceClass.Location = new System.Drawing.Point(15, 90);
    this.labelDeviceClass.Name = "labelDeviceClass";
    this.labelDeviceClass.Size = new System.Drawing.Size(72, 13);
    this.labelDeviceClass.TabIndex = 18;
    this.labelDeviceClass.Text = "Device Class:";
    // 
    // labelDeviceFamilyValue
    // 
    this.labelDeviceFamilyValue.AutoSize = true;
    this.labelDeviceFamilyValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelDeviceFamilyValue.Location = new System.Drawing.Point(107, 50);
    this.labelDeviceFamilyValue.Name = "labelDeviceFamilyValue";
    this.labelDeviceFamilyValue.Size = new System.Drawing.Size(86, 13);
    this.labelDeviceFamilyValue.TabIndex = 17;
    this.labelDeviceFamilyValue.Text = "Device Family";
    // 
    // labelDeviceFamily
    // 
    this.labelDeviceFamily.AutoSize = true;
    this.labelDeviceFamily.Location = new System.Drawing.Point(15, 50);
    this.labelDeviceFamily.Name = "labelDeviceFamily";
    this.labelDeviceFamily.Size = new System.Drawing.Size(76, 13);
    this.labelDeviceFamily.TabIndex = 16;
    this.labelDeviceFamily.Text = "Device Family:";
    // 
    // labelDeviceTypeValue
    // 
    this.labelDeviceTypeValue.AutoSize = true;
    this.labelDeviceTypeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelDeviceTypeValue.Location = new System.Drawing.Point(107, 70);
    this.labelDeviceTypeValue.Name = "labelDeviceTypeValue";
    this.labelDeviceTypeValue.Size = new System.Drawing.Size(79, 13);
    this.labelDeviceTypeValue.TabIndex = 15;
    this.labelDeviceTypeValue.Text = "Device Type";
    // 
    // labelDeviceType
    // 
    this.labelDeviceType.AutoSize = true;
    this.labelDeviceType.Location = new System.Drawing.Point(15, 70);
    this.labelDeviceType.Name = "labelDeviceType";
    this.labelDeviceType.Size = new System.Drawing.Size(71, 13);
    this.labelDeviceType.TabIndex = 14;
    this.labelDeviceType.Text = "Device Type:";
    // 
    // buttonDeviceConnect
    // 
    this.buttonDeviceConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.buttonDeviceConnect.Location = new System.Drawing.Point(211, 235);
    this.buttonDeviceConnect.Name = "buttonDeviceConnect";
    this.buttonDeviceConnect.Size = new System.Drawing.Size(104, 23);
    this.buttonDeviceConnect.TabIndex = 3;
    this.buttonDeviceConnect.Text = "Select Device";
    this.buttonDeviceConnect.UseVisualStyleBackColor = true;
    this.buttonDeviceConnect.Click += new System.EventHandler(this.buttonDeviceConnect1_Click);
    // 
    // labelDeviceSerialValue
    // 
    this.labelDeviceSerialValue.AutoSize = true;
    this.labelDeviceSerialValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelDeviceSerialValue.Location = new System.Drawing.Point(107, 205);
    this.labelDeviceSerialValue.Name = "labelDeviceSerialValue";
    this.labelDeviceSerialValue.Size = new System.Drawing.Size(86, 13);
    this.labelDeviceSerialValue.TabIndex = 10;
    this.labelDeviceSerialValue.Text = "Serial Number";
    // 
    // labelDeviceSerial
    // 
    this.labelDeviceSerial.AutoSize = true;
    this.labelDeviceSerial.Location = new System.Drawing.Point(15, 205);
    this.labelDeviceSerial.Name = "labelDeviceSerial";
    this.labelDeviceSerial.Size = new System.Drawing.Size(76, 13);
    this.labelDeviceSerial.TabIndex = 9;
    this.labelDeviceSerial.Text = "Serial Number:";
    // 
    // labelDeviceIPAddressValue
    // 
    this.labelDeviceIPAddressValue.AutoSize = true;
    this.labelDeviceIPAddressValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelDeviceIPAddressValue.Location = new System.Drawing.Point(107, 185);
    this.labelDeviceIPAddressValue.Name = "labelDeviceIPAddressValue";
    this.labelDeviceIPAddressValue.Size = new System.Drawing.Size(68, 13);
    this.labelDeviceIPAddressValue.TabIndex = 8;
    this.labelDeviceIPAddressValue.Text = "IP Address";
    // 
    // labelDeviceIPAddress
    // 
    this.labelDeviceIPAddress.AutoSize = true;
    this.labelDeviceIPAddress.Location = new System.Drawing.Point(15, 185);
    this.labelDeviceIPAddress.Name = "labelDeviceIPAddress";
    this.labelDeviceIPAddress.Size = new System.Drawing.Size(61, 13);
    this.labelDeviceIPAddress.TabIndex = 7;
    this.labelDeviceIPAddress.Text = "IP Address:";
    // 
    // labelDeviceMACValue
    // 
    this.labelDeviceMACValue.AutoSize = true;
    this.labelDeviceMACValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelDeviceMACValue.Location = new System.Drawing.Point(107, 165);
    this.labelDeviceMACValue.Name = "labelDeviceMACValue";
    this.labelDeviceMACValue.Size = new System.Drawing.Size(82, 13);
    this.labelDeviceMACValue.TabIndex = 6;
    this.labelDeviceMACValue.Text = "MAC Address";
    // 
    // labelDeviceMAC
    // 
    this.labelDeviceMAC.AutoSize = true;
    this.labelDeviceMAC.Location = new System.Drawing.Point(15, 165);
    this.labelDeviceMAC.Name = "labelDeviceMAC";
    this.labelDeviceMAC.Size = new System.Drawing.Size(74, 13);
    this.labelDeviceMAC.TabIndex = 5;
    this.labelDeviceMAC.Text = "MAC Address:";
    // 
    // labelDeviceNetworkValue
    // 
    this.labelDeviceNetworkValue.AutoSize = true;
    this.labelDeviceNetworkValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelDeviceNetworkValue.Location = new System.Drawing.Point(107, 145);
    this.labelDeviceNetworkValue.Name = "labelDeviceNetworkValue";
    this.labelDeviceNetworkValue.Size = new System.Drawing.Size(98, 13);
    this.labelDeviceNetworkValue.TabIndex = 4;
    this.labelDeviceNetworkValue.Text = "Device Network";
    // 
    // labelDeviceNetwork
    // 
    this.labelDeviceNetwork.AutoSize = true;
    this.labelDeviceNetwork.Location = new System.Drawing.Point(15, 145);
    this.labelDeviceNetwork.Name = "labelDeviceNetwork";
    this.labelDeviceNetwork.Size = new System.Drawing.Size(50, 13);
    this.labelDeviceNetwork.TabIndex = 3;
    this.labelDeviceNetwork.Text = "Network:";
    // 
    // labelDeviceNameValue
    // 
    this.labelDeviceNameValue.AutoSize = true;
    this.labelDeviceNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelDeviceNameValue.Location = new System.Drawing.Point(107, 30);
    this.labelDeviceNameValue.Name = "labelDeviceNameValue";
    this.labelDeviceNameValue.Size = new System.Drawing.Size(83, 13);
    this.labelDeviceNameValue.TabIndex = 2;
    this.labelDeviceNameValue.Text = "Device Name";
    // 
    // labelDeviceName
    // 
    this.labelDeviceName.AutoSize = true;
    this.labelDeviceName.Location = new System.Drawing.Point(15, 30);
    this.labelDeviceName.Name = "labelDeviceName";
    this.labelDeviceName.Size = new System.Drawing.Size(44, 13);
    this.labelDeviceName.TabIndex = 1;
    this.labelDeviceName.Text = "Device:";
    // 
    // labelDeviceTitle
    // 
    this.labelDeviceTitle.AutoSize = true;
    this.labelDeviceTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelDeviceTitle.Location = new System.Drawing.Point(3, 0);
    this.labelDeviceTitle.Name = "labelDeviceTitle";
    this.labelDeviceTitle.Size = new System.Drawing.Size(57, 17);
    this.labelDeviceTitle.TabIndex = 0;
    this.labelDeviceTitle.Text = "Device";
    // 
    // tabPageSearch
    // 
    this.tabPageSearch.Controls.Add(this.panelControlSearch);
    this.tabPageSearch.Location = new System.Drawing.Point(4, 22);
    this.tabPageSearch.Name = "tabPageSearch";
    this.tabPageSearch.Padding = new System.Windows.Forms.Padding(3);
    this.tabPageSearch.Size = new System.Drawing.Size(336, 291);
    this.tabPageSearch.TabIndex = 2;
    this.tabPageSearch.Text = "Search";
    this.tabPageSearch.UseVisualStyleBackColor = true;
    // 
    // panelControlSearch
    // 
    this.panelControlSearch.Controls.Add(this.labelLantronixUtils);
    this.panelControlSearch.Controls.Add(this.labelSearch);
    this.panelControlSearch.Controls.Add(this.progressBarProgress);
    this.panelControlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
    this.panelControlSearch.Location = new System.Drawing.Point(3, 3);
    this.panelControlSearch.Name = "panelControlSearch";
    this.panelControlSearch.Size = new System.Drawing.Size(330, 285);
    this.panelControlSearch.TabIndex = 0;
    // 
    // labelLantronixUtils
    // 
    this.labelLantronixUtils.AutoSize = true;
    this.labelLantronixUtils.Location = new System.Drawing.Point(14, 278);
    this.labelLantronixUtils.Name = "labelLantronixUtils";
    this.labelLantronixUtils.Size = new System.Drawing.Size(123, 13);
    this.labelLantronixUtils.TabIndex = 9;
    this.labelLantronixUtils.Text = "Lantronix Device Utilities";
    // 
    // labelSearch
    // 
    this.labelSearch.AutoSize = true;
    this.labelSearch.Location = new System.Drawing.Point(14, 14);
    this.labelSearch.Name = "labelSearch";
    this.labelSearch.Size = new System.Drawing.Size(164, 13);
    this.labelSearch.TabIndex = 8;
    this.labelSearch.Text = "Searching For Lantronix Devices:";
    // 
    // progressBarProgress
    // 
    this.progressBarProgress.Location = new System.Drawing.Point(17, 30);
    this.progressBarProgress.Name = "progressBarProgress";
    this.progressBarProgress.Size = new System.Drawing.Size(300, 14);
    this.progressBarProgress.TabIndex = 7;
    // 
    // FormDevices
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.CancelButton = this.buttonCancel;
    this.ClientSize = new System.Drawing.Size(624, 396);
    this.Controls.Add(this.panelControl);
    this.Controls.Add(this.panelButtons);
    this.KeyPreview = true;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.MinimumSize = new System.Drawing.Size(640, 430);
    this.Name = "FormDevices";
    this.Padding = new System.Windows.Forms.Padding(6, 3, 3, 3);
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = "BioTerm";
    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDevices_FormClosing);
    this.Load += new System.EventHandler(this.FormDevices_Load);
    this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDevices_KeyDown);
    this.panelButtons.ResumeLayout(false);
    this.panelControl.ResumeLayout(false);
    this.groupBoxDevices.ResumeLayout(false);
    this.panelControlList.ResumeLayout(false);
    this.panelControlDevices.ResumeLayout(false);
    this.tabControlDevices.ResumeLayout(false);
    this.tabPageNetwork.ResumeLayout(false);
    this.panelNetwork.ResumeLayout(false);
    this.panelNetwork.PerformLayout();
    this.tabPageDevice.ResumeLayout(false);
    this.panelDevice.ResumeLayout(false);
    this.panelDevice.PerformLayout();
    this.tabPageSearch.ResumeLayout(false);
    this.panelControlSearch.ResumeLayout(false);
    this.panelControlSearch.PerformLayout();
    this.ResumeLayout(false);

  }

  #endregion

  private System.Windows.Forms.Timer timerSearch;
  private System.Windows.Forms.Button buttonSearch;
  private System.Windows.Forms.Button buttonReadPIB;
  private System.Windows.Forms.Panel panelButtons;
  private System.Windows.Forms.Panel panelControl;
  private System.Windows.Forms.GroupBox groupBoxDevices;
  private System.Windows.Forms.Panel panelControlList;
  private System.Windows.Forms.TreeView treeViewDevices;
  private System.Windows.Forms.Panel panelControlDevices;
  private System.Windows.Forms.TabControl tabControlDevices;
  private System.Windows.Forms.TabPage tabPageNetwork;
  private System.Windows.Forms.Panel panelNetwork;
  private System.Windows.Forms.Label labelNetworkTitle;
  private System.Windows.Forms.TabPage tabPageDevice;
  private System.Windows.Forms.Panel panelDevice;
  private System.Windows.Forms.TextBox textBoxSerialPort;
  private System.Windows.Forms.Label labelConnectPort;
  private System.Windows.Forms.Label labelDevicePortsValue;
  private System.Windows.Forms.Label labelDevicePorts;
  private System.Windows.Forms.Label labelDeviceClassValue;
  private System.Windows.Forms.Label labelDeviceClass;
  private System.Windows.Forms.Label labelDeviceFamilyValue;
  private System.Windows.Forms.Label labelDeviceFamily;
  private System.Windows.Forms.Label labelDeviceTypeValue;
  private System.Windows.Forms.Label labelDeviceType;
  private System.Windows.Forms.Button buttonDeviceConnect;
  private System.Windows.Forms.Label labelDeviceSerialValue;
  private System.Windows.Forms.Label labelDeviceSerial;
  private System.Windows.Forms.Label labelDeviceIPAddressValue;
  private System.Windows.Forms.Label labelDeviceIPAddress;
  private System.Windows.Forms.Label labelDeviceMACValue;
  private System.Windows.Forms.Label labelDeviceMAC;
  private System.Windows.Forms.Label labelDeviceNetworkValue;
  private System.Windows.Forms.Label labelDeviceNetwork;
  private System.Windows.Forms.Label labelDeviceNameValue;
  private System.Windows.Forms.Label labelDeviceName;
  private System.Windows.Forms.Label labelDeviceTitle;
  private System.Windows.Forms.TabPage tabPageSearch;
  private System.Windows.Forms.Panel panelControlSearch;
  private System.Windows.Forms.Label labelLantronixUtils;
  private System.Windows.Forms.Label labelSearch;
  private System.Windows.Forms.ProgressBar progressBarProgress;
  private System.Windows.Forms.Button buttonCancel;
 }
}
