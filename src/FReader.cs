/*
 * Dialog that edits one reader row in place: on Load it copies the row's values into the controls,
 * and on Save it writes them back and builds a readable ConnectionString. DoUpdateControls
 * recomputes which controls are enabled or visible from the chosen model, the serial/Ethernet
 * choice and F_HPRPortSelected, and runs after every change and at the end of Load. The serial
 * port comes from an FConnection dialog that is seeded with the cached HPR device list and
 * receives later lists through the static HPRConnectionEvent while it is open. The Ethernet
 * address comes from a FormDevices dialog that shares the static Lantronix instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TagTracker
{
    public partial class FReader : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set at construction; Load uses it for the title and allows the model to be changed only
        /// for a new reader.
        /// </summary>
        private bool F_NewReader;

        /// <summary>
        /// Static, so it is shared by every FReader; each constructor replaces it, and the search
        /// dialog can hand back an instance that is kept for later searches.
        /// </summary>
        private static TLantronix Lantronix;

        /// <summary>
        /// True when the chosen serial port is a native HPR device; this hides the speed controls
        /// and makes Save store "HPR Native" without a speed.
        /// </summary>
        private bool F_HPRPortSelected;

        /// <summary>
        /// Holds the latest device list from HPRConnection; it seeds the connection dialog and
        /// decides whether a picked port counts as HPR.
        /// </summary>
        private List<HPRDeviceInfo> LocalHPRDevicesList;

        /// <summary>
        /// Edited in place; SerialPort and SerialPortFullName are written when a port is picked,
        /// and the other fields only on Save.
        /// </summary>
        public DataSetReaders.DataTableReadersRow ReadersRow;

        public static event HPRAvailableDevices HPRConnectionEvent;

        public FReader(DataSetReaders.DataTableReadersRow ARow, bool F_New)
        {
            InitializeComponent();
            Lantronix = new TLantronix();
            F_HPRPortSelected = false;
            LocalHPRDevicesList = new List<HPRDeviceInfo>();
            F_NewReader = F_New;
            ReadersRow = ARow;
        }

        /// <summary>
        /// Replaces the cached list and forwards it to any subscribed connection dialog; the empty
        /// catch swallows failures, so null devices leaves the list cleared and nothing forwarded.
        /// </summary>
        public void HPRConnection(HPRDeviceInfo[] devices)
        {
            try
            {
                LocalHPRDevicesList.Clear();
                LocalHPRDevicesList.AddRange(devices);
                if (HPRConnectionEvent != null)
                {
                    HPRConnectionEvent(devices);
                }
            }
            catch { }
        }

        private void FReader_Load(object sender, EventArgs e)
        {
            Lantronix.DoInitializePIB();
            // A stored native HPR port stays native unless another port is chosen.
            F_HPRPortSelected = !ReadersRow.IsF_NativeHPRNull() && ReadersRow.F_NativeHPR;

            if (F_NewReader)
            {
                Text = "Add New Reader";
            }
            else
            {
                Text = "Edit Reader";
            }

            comboBoxReaderModel.Items.Clear();
            // The model can only be chosen when adding a reader; an existing reader keeps its
            // model.
            comboBoxReaderModel.Enabled = F_NewReader;
            foreach (string ReaderModel in tReader.ReaderTypeStr)
            {
                comboBoxReaderModel.Items.Add(ReaderModel);
            }

            comboBoxReaderControlSerialSpeed.Items.Clear();
            foreach (int ComSpeed in tReader.ComSpeeds)
            {
                comboBoxReaderControlSerialSpeed.Items.Add(ComSpeed);
            }

            if (ReadersRow.IsReaderModelNull())
            {
                comboBoxReaderModel.SelectedIndex = 0;
            }
            else
            {
                // The stored model is used directly as a list index, so ReaderTypeStr order must
                // match the ReaderType values compared in DoUpdateControls.
                comboBoxReaderModel.SelectedIndex = ReadersRow.ReaderModel;
            }

            if (ReadersRow.IsReaderLocationNull())
            {
                textBoxReaderLocation.Text = string.Empty;
            }
            else
            {
                textBoxReaderLocation.Text = ReadersRow.ReaderLocation;
            }

            // Setting Checked fires ReaderControlChangeEvent during Load; when both IsSerial and
            // IsTCP are null, neither radio button ends up checked, so both connection rows are
            // disabled.
            if (ReadersRow.IsIsSerialNull())
            {
                radioButtonReaderControlUseSerial.Checked = false;
            }
            else
            {
                radioButtonReaderControlUseSerial.Checked = ReadersRow.IsSerial;
            }

            textBoxReaderControlSerial.Text = ReadersRow.SerialPortFullName;
            comboBoxReaderControlSerialSpeed.Text = ReadersRow.SerialSpeed.ToString();

            // Applied after the serial button, so if both flags were stored true, checking
            // Ethernet unchecks serial in the same group box and Ethernet wins.
            if (ReadersRow.IsIsTCPNull())
            {
                radioButtonReaderControlUseTCPIP.Checked = false;
            }
            else
            {
                radioButtonReaderControlUseTCPIP.Checked = ReadersRow.IsTCP;
            }

            textBoxReaderControlIPAddress.Text = ReadersRow.TCPAddress;
            if (ReadersRow.IsTCPPortNull())
            {
                textBoxReaderControlIPPort.Text = "0";
            }
            else
            {
                textBoxReaderControlIPPort.Text = ReadersRow.TCPPort.ToString();
            }


            if (ReadersRow.IsAntennaIDNull())
            {
                numericUpDownReaderAntennaID.Value = 1;
            }
            else
            {
                numericUpDownReaderAntennaID.Value = ReadersRow.AntennaID;
            }

            if (ReadersRow.IsReaderIDNull())
            {
                numericUpDownReaderID.Value = 1;
            }
            else
            {
                numericUpDownReaderID.Value = ReadersRow.ReaderID;
            }

            if (ReadersRow.IsF_BPAProtocolNull())
            {
                checkBoxBPAProtocol.Checked = false;
            }
            else
            {
                checkBoxBPAProtocol.Checked = ReadersRow.F_BPAProtocol;
            }
            
            // Runs last because visibility depends on the model index and radio states set above.
            DoUpdateControls();
            textBoxReaderLocation.Focus();
        }

        /// <summary>
        /// Example: with MERGED the antenna, reader ID and protocol panels all show and the
        /// checkbox reads "Remote Port  (F/O) Connection"; IS2004 shows antenna and "BPA Protocol";
        /// IS1002 and IS1004 show only the antenna panel.
        /// </summary>
        private void DoUpdateControls()
        {
            // Connection Group
            textBoxReaderControlSerial.Enabled = radioButtonReaderControlUseSerial.Checked;
            buttonReaderControlChooseSerial.Enabled = radioButtonReaderControlUseSerial.Checked;
            labelReaderControlPortSpeed.Enabled = radioButtonReaderControlUseSerial.Checked;
            comboBoxReaderControlSerialSpeed.Enabled = radioButtonReaderControlUseSerial.Checked;

            labelReaderControlPortSpeed.Visible = !F_HPRPortSelected;
            comboBoxReaderControlSerialSpeed.Visible = !F_HPRPortSelected;

            textBoxReaderControlIPAddress.Enabled = radioButtonReaderControlUseTCPIP.Checked;
            labelReaderControlPortNumber.Enabled = radioButtonReaderControlUseTCPIP.Checked;
            textBoxReaderControlIPPort.Enabled = radioButtonReaderControlUseTCPIP.Checked;
            buttonReaderControlSearchLantronix.Enabled = radioButtonReaderControlUseTCPIP.Checked;
            // The security button is always disabled here.
            buttonDownloadControlSecurity.Enabled = false;

            bool F_Antenna = (comboBoxReaderModel.SelectedIndex == (int)tReader.ReaderType.IS1002) ||
                             (comboBoxReaderModel.SelectedIndex == (int)tReader.ReaderType.IS1004) ||
                             (comboBoxReaderModel.SelectedIndex == (int)tReader.ReaderType.IS2004) ||
                             (comboBoxReaderModel.SelectedIndex == (int)tReader.ReaderType.MERGED) ||
                             (comboBoxReaderModel.SelectedIndex == (int)tReader.ReaderType.MERGED_INDEXED);
            panelAntennaID.Visible = F_Antenna;

            bool F_ReaderID = (comboBoxReaderModel.SelectedIndex == (int)tReader.ReaderType.MERGED) ||
                              (comboBoxReaderModel.SelectedIndex == (int)tReader.ReaderType.MERGED_INDEXED);
            panelReaderID.Visible = F_ReaderID;

            bool F_BPAProtocol = (comboBoxReaderModel.SelectedIndex == (int)tReader.ReaderType.MERGED) ||
                                (comboBoxReaderModel.SelectedIndex == (int)tReader.ReaderType.IS2004) ||
                                (comboBoxReaderModel.SelectedIndex == (int)tReader.ReaderType.MERGED_INDEXED);
            panelBPAProtocol.Visible = F_BPAProtocol;
            string BPAProtocolText = "BPA Protocol";
            if (comboBoxReaderModel.SelectedIndex == (int)tReader.ReaderType.MERGED)
            {
                BPAProtocolText = "Remote Port  (F/O) Connection";
            }
            checkBoxBPAProtocol.Text = BPAProtocolText;
        }

        private void buttonReaderControlChooseSerial_Click(object sender, EventArgs e)
        {
            // The dialog's constructor flag is true only when the selected model is IS1002.
            FConnection AConnectionForm = new FConnection(comboBoxReaderModel.SelectedIndex == (int)tReader.ReaderType.IS1002);

            AConnectionForm.PresentSerialName = textBoxReaderControlSerial.Text;
            // Subscribing forwards device lists that arrive while the dialog is open; the finally
            // removes it so a closed dialog gets no more calls (delegate removal matches on target
            // and method).
            HPRConnectionEvent += new HPRAvailableDevices(AConnectionForm.HPRConnectionEvent);
            try
            {
                // Seeds the dialog with the devices already known before it is shown.
                AConnectionForm.HPRConnectionEvent(LocalHPRDevicesList.ToArray());
                AConnectionForm.ShowDialog();
            }
            finally
            {
                HPRConnectionEvent -= new HPRAvailableDevices(AConnectionForm.HPRConnectionEvent);
            }

            if (AConnectionForm.DialogResult == DialogResult.OK)
            {
                // A port counts as native HPR when it equals the ToString of any cached device.
                F_HPRPortSelected = LocalHPRDevicesList.Select(x => x.ToString()).Contains(AConnectionForm.PresentSerialPort);
                ReadersRow.SerialPort = AConnectionForm.PresentSerialPort;
                ReadersRow.SerialPortFullName = AConnectionForm.PresentSerialName;
                textBoxReaderControlSerial.Text = AConnectionForm.PresentSerialName;
                DoUpdateControls();
            }
            AConnectionForm.Dispose();
        }

        private void ReaderControlChangeEvent(object sender, EventArgs e)
        {
            DoUpdateControls();
        }

        private void buttonReaderControlSearchLantronix_Click(object sender, EventArgs e)
        {
            FormDevices ADevicesForm = new FormDevices();
            ADevicesForm.Lantronix = Lantronix;
            // Reopens the device dialog until it returns OK with a usable address and port, or
            // returns anything other than OK.
            while (true)
            {
              DialogResult Res = ADevicesForm.ShowDialog(this);
              // Copied back after every close, including cancel, so the next search reuses the
              // dialog's Lantronix state.
              Lantronix = ADevicesForm.Lantronix;
              if (Res != DialogResult.OK) break;

              try
              {
                  // NOTE! The IP address and port number must be valid at this point,
                  // else exception.
                  string ipAddress = ADevicesForm.ConnectToAddress;
                  int ipPort = Convert.ToInt32(ADevicesForm.ConnectToPort);

                    textBoxReaderControlIPAddress.Text = ipAddress;
                    textBoxReaderControlIPPort.Text = ipPort.ToString();
                    break;
                }
                catch
                {
                    MessageBox.Show("Cannot accept IP address or port number.\r\nPlease, verify IP Address and Port Number are correct.", 
                                    "Error IP Address",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

        private void FReader_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Return saves from any focused control.
            if (e.KeyCode == Keys.Return)
            {
                buttonSave_Click(sender, e);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first because the branches below assign it and the protocol suffix is
                // appended; an Ethernet reader overwrites any serial text. Example: serial COM3,
                // speed 9600, protocol checked gives "Serial Port COM3, 9600 Bod (BPA Protocol)".
                ReadersRow.ConnectionString = string.Empty;

                ReadersRow.ReaderModel = comboBoxReaderModel.SelectedIndex;
                ReadersRow.ReaderLocation = textBoxReaderLocation.Text;
                // Both controls are limited to 0..255, so the byte cast cannot overflow.
                ReadersRow.AntennaID = (byte)numericUpDownReaderAntennaID.Value;
                ReadersRow.ReaderID = (byte)numericUpDownReaderID.Value;
                ReadersRow.F_BPAProtocol = checkBoxBPAProtocol.Checked;
                ReadersRow.IsSerial = radioButtonReaderControlUseSerial.Checked;
                ReadersRow.F_NativeHPR = F_HPRPortSelected;
                if (ReadersRow.IsSerial)
                {
                    if (ReadersRow.F_NativeHPR)
                    {
                        ReadersRow.ConnectionString = "HPR Native: " + ReadersRow.SerialPort;
                    }
                    else
                    {
                        try
                        {
                            // An unparsable speed falls back to 115200.
                            ReadersRow.SerialSpeed = Int32.Parse(comboBoxReaderControlSerialSpeed.Text);
                        }
                        catch
                        {
                            ReadersRow.SerialSpeed = 115200;
                        }
                        ReadersRow.ConnectionString = "Serial Port " + ReadersRow.SerialPort + ", " + ReadersRow.SerialSpeed.ToString() + " Bod";
                    }
                }

                // Ethernet fields are stored even when serial is chosen; a port that does not
                // parse is stored as 0.
                ReadersRow.IsTCP = radioButtonReaderControlUseTCPIP.Checked;
                ReadersRow.TCPAddress = textBoxReaderControlIPAddress.Text;
                try
                {
                    ReadersRow.TCPPort = Int32.Parse(textBoxReaderControlIPPort.Text);
                }
                catch
                {
                    ReadersRow.TCPPort = 0;
                }
                if (ReadersRow.IsTCP)
                {
                    ReadersRow.ConnectionString = "IP " + ReadersRow.TCPAddress + ":" + ReadersRow.TCPPort.ToString();
                }

                // Both flags are cleared on every save.
                ReadersRow.F_ConnectToReader = false;
                ReadersRow.F_CollectFromReader = false;
                if (checkBoxBPAProtocol.Checked)
                {
                    ReadersRow.ConnectionString += " (BPA Protocol)";
                }

                // Setting DialogResult closes the modal dialog with OK; if any assignment above
                // throws, the message is shown and the dialog stays open.
                DialogResult = DialogResult.OK;

            }
            catch
            {
                MessageBox.Show("Incorret parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
