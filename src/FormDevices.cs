/*
 * Finds devices through the Lantronix field, lists them in a tree grouped by network string, and
 * shows the selected node's details in the right-hand panel. Load starts a search, unless a search
 * already finished in an earlier form (the static flag); in that case it only rebuilds the tree. A
 * started search is polled by timerSearch until F_Done, then DoFinishSearch fills the tree and
 * shows the selection. Choosing a device and clicking Select Device fills ConnectToAddress,
 * ConnectToPort and ConnectPort and closes the dialog with OK, so the caller reads them after
 * ShowDialog returns.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace TagTracker
{
   public partial class FormDevices : Form
   {
    public TLantronix Lantronix;
    /// <summary>
    /// Static, so it is shared by every FormDevices; set once a search completes in
    /// timerSearch_Tick.
    /// </summary>
    private static bool F_SearchOnceDone;
    /// <summary>
    /// Records which panel is docked on the right: -1 none, 0 blank, 1 search, 2 network, 3 device.
    /// The Show methods skip the Clear/Add when the wanted panel is already in place; Load resets
    /// it to -1 so the first Show call always rebuilds.
    /// </summary>
    private static int AActivePanel;
    /// <summary>
    /// Results for the caller, set only when a device is chosen and the dialog returns OK.
    /// </summary>
    public string ConnectToAddress;
    public string ConnectToPort;
    public int ConnectPort;

    public FormDevices()
    {
      InitializeComponent();
      Lantronix = new TLantronix();
    }

    private void FormDevices_Load(object sender, EventArgs e)
    {
      this.Text = String.Format("{0} - Lantronix Device Utilities", tAssemblyAttributes.AssemblyTitle);

      AActivePanel = -1;

      if(F_SearchOnceDone)
      {
        DoFinishSearch();
      }
      else
      {
        DoStartSearch();
      }
    }

    /// <summary>
    /// Disables the search button and the tree so nothing stale can be picked, then returns with
    /// the search still running; the timer finishes the work.
    /// </summary>
    private void DoStartSearch()
    {
      System.Threading.Thread.Sleep(200);

      buttonSearch.Enabled = false;

      treeViewDevices.Nodes.Clear();
      treeViewDevices.Enabled = false;

      labelLantronixUtils.Text = "Lantronix Device Utilities v." + this.Lantronix.Version;

      progressBarProgress.Visible = true;
      progressBarProgress.Value = 0;

      // Sets DeviceSelected to -1, so the next DoPopulateList selects no node.
      DoShowSearch();

      this.Lantronix.Search();

      timerSearch.Enabled = true;
    }

    /// <summary>
    /// DoShowSelected must run after DoPopulateList, because populating clears the right panel and
    /// may set a new SelectedNode.
    /// </summary>
    private void DoFinishSearch()
    {
      progressBarProgress.Visible = false;

      treeViewDevices.Enabled = true;
      buttonSearch.Enabled = true;

      DoPopulateList();
      DoShowSelected();
    }

    private void DoShowEmpty()
    {
      Lantronix.DeviceSelected = -1;

      if(AActivePanel != 0)
      {
        AActivePanel = 0;

        panelControlDevices.Controls.Clear();
      }

      if(buttonCancel.CanFocus) buttonCancel.Focus();
    }

    private void DoShowSearch()
    {
      Lantronix.DeviceSelected = -1;

      if(AActivePanel != 1)
      {
        AActivePanel = 1;

        panelControlDevices.Controls.Clear();
        panelControlDevices.Controls.Add(panelControlSearch);
      }

      if(buttonCancel.CanFocus) buttonCancel.Focus();
    }

    private void DoShowNetwork(string ANetwork)
    {
      this.SuspendLayout();

      Lantronix.DeviceSelected = -1;

      labelNetworkTitle.Text = "Network: " + ANetwork;

      if(AActivePanel != 2)
      {
        AActivePanel = 2;

        panelControlDevices.Controls.Clear();
        panelControlDevices.Controls.Add(panelNetwork);
      }

      this.ResumeLayout();

      if(treeViewDevices.CanFocus) treeViewDevices.Focus();
    }

    /// <summary>
    /// ANum must be a valid index into LantronixDevice; DoShowSelected checks the range first.
    /// Storing it in DeviceSelected lets DoPopulateList reselect the same node after a later
    /// search.
    /// </summary>
    private void DoShowDevice(int ANum)
    {
      this.SuspendLayout();

      Lantronix.DeviceSelected = ANum;

      labelDeviceTitle       .Text = "Device: " + Lantronix.GetDeviceName(Lantronix.LantronixDevice[ANum]);

      labelDeviceNameValue   .Text =              Lantronix.GetDeviceName   (Lantronix.LantronixDevice[ANum]);
      labelDeviceTypeValue   .Text =              Lantronix.GetDeviceType   (Lantronix.LantronixDevice[ANum]);
      labelDeviceFamilyValue .Text =              Lantronix.GetDeviceFamily (Lantronix.LantronixDevice[ANum]);
      labelDeviceClassValue  .Text =              Lantronix.GetDeviceClass  (Lantronix.LantronixDevice[ANum]);

      int DevicePorts            = Lantronix.GetDevicePorts(Lantronix.LantronixDevice[ANum]);

      labelDevicePortsValue  .Text =          DevicePorts.ToString();

      labelDeviceNetworkValue.Text =              Lantronix.GetDeviceNetwork(Lantronix.LantronixDevice[ANum]);
      labelDeviceMACValue    .Text =              Lantronix.GetDeviceMAC    (Lantronix.LantronixDevice[ANum]);
      labelDeviceIPAddressValue.Text =            Lantronix.GetDeviceAddress(Lantronix.LantronixDevice[ANum]);
      labelDeviceSerialValue .Text =              Lantronix.GetDeviceSerial (Lantronix.LantronixDevice[ANum]);

      // A device that reports 0 ports cannot be chosen, so the connect controls are disabled.
      buttonDeviceConnect.Enabled = (DevicePorts > 0);

      textBoxSerialPort  .Enabled = (DevicePorts > 0);
      labelConnectPort   .Enabled = (DevicePorts > 0);

      if(AActivePanel != 3)
      {
        AActivePanel = 3;

        panelControlDevices.Controls.Clear();
        panelControlDevices.Controls.Add(panelDevice);
      }

      if(treeViewDevices.CanFocus) treeViewDevices.Focus();

      this.ResumeLayout();
    }

    /// <summary>
    /// Node tags choose the view: a string means a network node, an int is a device index, and
    /// anything else (the bool false on "No Devices Found") shows the blank panel. For example,
    /// with DeviceListCount 3, a tag of 3 is out of range and shows the blank panel.
    /// </summary>
    private void DoShowSelected()
    {
      if(treeViewDevices.SelectedNode != null)
      {
        if(treeViewDevices.SelectedNode.Tag is String)
        {
          try
          {
            string ANetwork = ((String)treeViewDevices.SelectedNode.Tag);

            DoShowNetwork(ANetwork);
          }
          catch
          {
            DoShowEmpty();
          }
        }
        else
        if(treeViewDevices.SelectedNode.Tag is int)
        {
          try
          {
            int ATag = (int)treeViewDevices.SelectedNode.Tag;

            if((ATag >= 0) && (ATag < Lantronix.DeviceListCount))
            {
              DoShowDevice(ATag);
            }
            else
            {
              DoShowEmpty();
            }
          }
          catch
          {
            DoShowEmpty();
          }
        }
        else
        {
          DoShowEmpty();
        }
      }
      else
      {
        DoShowEmpty();
      }
    }

    /// <summary>
    /// Groups devices under one top node per network string. For example, devices 0 and 2 on
    /// network A and device 1 on B give A(0, 2) and B(1). A network's first device creates and
    /// expands its node, and later devices are appended under it.
    /// </summary>
    private void DoPopulateList()
    {
      treeViewDevices.Nodes.Clear();
      panelControlDevices.Controls.Clear();

      if(Lantronix.DeviceListCount > 0)
      {
        for(int i = 0; i < Lantronix.DeviceListCount; i++)
        {
          bool found = false;

          string ADevName = Lantronix.GetDeviceName   (Lantronix.LantronixDevice[i]);
          string ADevMAC  = Lantronix.GetDeviceMAC    (Lantronix.LantronixDevice[i]);
          string ADevNet  = Lantronix.GetDeviceNetwork(Lantronix.LantronixDevice[i]);

          foreach (TreeNode AItem in treeViewDevices.Nodes)
          {
            if(AItem.Tag is String)
            {
              try
              {
                if(((String)AItem.Tag) == ADevNet)
                {
                  TreeNode ANode = AItem.Nodes.Add(ADevName + "  " + ADevMAC);

                  ANode.Tag = i;

                  // Setting SelectedNode raises AfterSelect, so the detail panel can update while
                  // the tree is still being built.
                  if(Lantronix.DeviceSelected == i) treeViewDevices.SelectedNode = ANode;

                  found = true;
                  break;
                }
              }
              catch
              {
                return;
              }
            }
          }

          if(!found)
          {
            TreeNode ANode = treeViewDevices.Nodes.Add(ADevNet);

            ANode.Tag = ADevNet;

            TreeNode DNode = ANode.Nodes.Add(ADevName + "  " + ADevMAC);

            DNode.Tag = i;

            if(Lantronix.DeviceSelected == i) treeViewDevices.SelectedNode = DNode;

            ANode.Expand();
          }
        }
      }
      else
      {
        TreeNode ANode = treeViewDevices.Nodes.Add("No Devices Found");

        ANode.Tag = false;
      }
    }

    private void treeViewDevices_AfterSelect(object sender, TreeViewEventArgs e)
    {
      DoShowSelected();
    }

    private void treeViewDevices_DoubleClick(object sender, EventArgs e)
    {
    }

    private void treeViewDevices_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void buttonSearch_Click(object sender, EventArgs e)
    {
      DoStartSearch();
    }

    private void buttonDeviceConnect_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Progress is only a visual estimate. With the default Maximum of 100, the bar steps by 10
    /// from 0 to 60 (50 is not past half), then by 1 for 40 more ticks, and stays at 100 until
    /// F_Done.
    /// </summary>
    private void timerSearch_Tick(object sender, EventArgs e)
    {
      if(Lantronix.F_Done)
      {
        // Stopped before the message boxes, whose modal loop would otherwise let further ticks run
        // DoFinishSearch again.
        timerSearch.Enabled = false;

        DoFinishSearch();

        F_SearchOnceDone = true;

        // An empty string means there is nothing to report.
        if(Lantronix.ErrorMessage != "") MessageBox.Show(Lantronix.ErrorMessage, "Lantronix - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        if(Lantronix.InfoMessage  != "") MessageBox.Show(Lantronix.InfoMessage , "Lantronix", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
      {
        if(progressBarProgress.Value < progressBarProgress.Maximum)
        {
          if(progressBarProgress.Value > (progressBarProgress.Maximum / 2))
          {
            progressBarProgress.Increment(1);
          }
          else
          {
            progressBarProgress.Increment(10);
          }
        }
      }
    }

    private void buttonReadPIB_Click(object sender, EventArgs e)
    {
      MessageBox.Show( Lantronix.ReadLantronixPIB("Lantronix.pibx", (Application.StartupPath + "\\LantronixPIBX.txt")).ToString() + " Devices found.", "Lantronix PIB reader", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Stops polling so no tick touches the form after it closes.
    /// </summary>
    private void FormDevices_FormClosing(object sender, FormClosingEventArgs e)
    {
      timerSearch.Enabled = false;
    }

    /// <summary>
    /// KeyPreview is on, so Escape reaches the form before any child control; setting DialogResult
    /// closes the modal dialog.
    /// </summary>
    private void FormDevices_KeyDown(object sender, KeyEventArgs e)
    {
      if(e.KeyCode == Keys.Escape) DialogResult = DialogResult.Cancel;
    }      
    
    /// <summary>
    /// Acts only when the selected node is a device (int tag). ConnectToPort is the text box
    /// contents as typed, and ConnectPort is fixed at 1.
    /// </summary>
    private void buttonDeviceConnect1_Click(object sender, EventArgs e)
    {
      if(treeViewDevices.SelectedNode != null)
      {
        if(treeViewDevices.SelectedNode.Tag is int)
        {
          try
          {
            int ATag = (int)treeViewDevices.SelectedNode.Tag;

            if(ATag < Lantronix.DeviceListCount)
            {
              ConnectToAddress = Lantronix.GetDeviceAddress(Lantronix.LantronixDevice[ATag]);
              ConnectToPort    = textBoxSerialPort.Text;
              ConnectPort      = 1;

              DialogResult = DialogResult.OK;
            }
          }
          catch
          {
          }
        }
      }
    }      
    
    /// <summary>
    /// Same as buttonDeviceConnect1_Click, except that ConnectPort is set to 2.
    /// </summary>
    private void buttonDeviceConnect2_Click(object sender, EventArgs e)
    {
      if(treeViewDevices.SelectedNode != null)
      {
        if(treeViewDevices.SelectedNode.Tag is int)
        {
          try
          {
            int ATag = (int)treeViewDevices.SelectedNode.Tag;

            if(ATag < Lantronix.DeviceListCount)
            {
              ConnectToAddress = Lantronix.GetDeviceAddress(Lantronix.LantronixDevice[ATag]);
              ConnectToPort    = textBoxSerialPort.Text;
              ConnectPort      = 2;

              DialogResult = DialogResult.OK;
            }
          }
          catch
          {
          }
        }
      }
    }
   }
}
