using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace TagTracker
{
    /// <summary>
    /// Lets the user choose the reader's serial port or one of the native HPR devices. Serial
    /// ports are listed by name; HPR devices by their ToString, which is also the port name handed
    /// back for them.
    /// </summary>
    public partial class FConnection : System.Windows.Forms.Form
    {
        private bool F_HPROnly;

        private HPRDeviceInfo[] HPRDevices;

        private string FPresentSerialName;
        private string FPresentSerialPort;

        public FConnection(bool F_HPROnly)
        {
            InitializeComponent();
            this.F_HPROnly = F_HPROnly;
            HPRDevices = new HPRDeviceInfo[0];
            FPresentSerialName = string.Empty;
            FPresentSerialPort = string.Empty;
            DoFillList();
        }

        /// <summary>
        /// The name shown for the chosen entry. Set before showing, it preselects the entry shown
        /// under that name.
        /// </summary>
        public string PresentSerialName
        {
            get { return FPresentSerialName; }
            set
            {
                FPresentSerialName = value;
                listBoxPorts.SelectedIndex = DoFindItem(value);
            }
        }

        /// <summary>
        /// The chosen port name, valid after OK; for an HPR device its ToString.
        /// </summary>
        public string PresentSerialPort
        {
            get { return FPresentSerialPort; }
        }

        /// <summary>
        /// Takes the current list of HPR devices. It may be called from another thread, so the
        /// list is then rebuilt on the dialog's own thread.
        /// </summary>
        public void HPRConnectionEvent(HPRDeviceInfo[] devices)
        {
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(new HPRAvailableDevices(HPRConnectionEvent), new object[] { devices });
                return;
            }
            HPRDevices = devices;
            DoFillList();
        }

        /// <summary>
        /// Rebuilds the list: serial ports first (unless only HPR devices are wanted), then the HPR
        /// devices. The entry selected before stays selected if it is still there.
        /// </summary>
        private void DoFillList()
        {
            string SelectedName = FPresentSerialName;
            if (listBoxPorts.SelectedItem != null)
            {
                SelectedName = listBoxPorts.SelectedItem.ToString();
            }

            listBoxPorts.BeginUpdate();
            listBoxPorts.Items.Clear();
            if (!F_HPROnly)
            {
                string[] PortNames = SerialPort.GetPortNames();
                Array.Sort(PortNames);
                foreach (string PortName in PortNames)
                {
                    listBoxPorts.Items.Add(PortName);
                }
            }
            foreach (HPRDeviceInfo Device in HPRDevices)
            {
                listBoxPorts.Items.Add(Device);
            }
            listBoxPorts.SelectedIndex = DoFindItem(SelectedName);
            listBoxPorts.EndUpdate();
        }

        private int DoFindItem(string AName)
        {
            for (int i = 0; i < listBoxPorts.Items.Count; i++)
            {
                if (listBoxPorts.Items[i].ToString() == AName)
                {
                    return i;
                }
            }
            return -1;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listBoxPorts.SelectedItem == null)
            {
                MessageBox.Show("Please, select a port.", "Select Port", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FPresentSerialPort = listBoxPorts.SelectedItem.ToString();
            FPresentSerialName = listBoxPorts.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
