/*
 * Runs one long-lived background task per configured reader. The task connects over TCP, a serial
 * port or a native USB HID device, keeps the link checked and turns received bytes into text
 * lines. Reader_Thread is a polling state machine stepped every ThreadIdleTime ms: it opens the
 * chosen transport and waits for it, then moves bytes between the port and TrafBox.SendQueue,
 * decodes them in Reader_ProcessReceived and sends a model-specific status request on a timer. A
 * recognized reply resets that timer; no reply before ConnectionCheckTimeOut drops back to
 * reconnecting. Results leave through four concurrent queues, and the form is called through
 * Invoke when data or traffic bytes are waiting. Callers construct the object, call DoStart, and
 * later call DoStop followed by DoWait.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace TagTracker
{

    /// <summary>
    /// Holds one reader's private copy of its settings row, its transports and the parse state that
    /// persists between received chunks. The public flags and queues are how the reader task and
    /// the rest of the program exchange information.
    /// </summary>
    public class ReaderClass
    {

        /// <summary>
        /// Created in the constructor but started only by DoStart; IsAlive reports on it.
        /// </summary>
        private Task task;
        private MainForm MainFormControl;
        /// <summary>
        /// Cancelled by DoStop; the reader loop tests it at the top of each pass, and once it is
        /// set the loop closes every transport before the task ends.
        /// </summary>
        private CancellationTokenSource cts;
        /// <summary>
        /// Non-null only while a native USB HID connection is open; DoStopHPR disposes it and
        /// resets it to null.
        /// </summary>
        public HPRDevice AHPRDevice;
        /// <summary>
        /// Set when the native device reports Connected in state 10 and cleared by DoStopHPR.
        /// USBDevice_AvailableDevices uses it to decide whether a device list change forces a
        /// reconnect.
        /// </summary>
        public bool F_HPRConnected;
        /// <summary>
        /// Replaced with a new instance on each connection attempt in state 10; the constructor
        /// instance lets the stop calls in states 0 and 20 run before any attempt has been made.
        /// </summary>
        private TCPPortClass TCPPort;
        private SerialPortClass SerialPort;

        /// <summary>
        /// Sleep per loop pass in ms. ThreadTimer and ReaderCheckTimer both advance by this amount
        /// per pass, so every time limit below is counted in passes rather than read from a clock.
        /// </summary>
        public int ThreadIdleTime = 20;
        /// <summary>
        /// How long state 21 waits after a failed attempt before trying again, in ms of
        /// ThreadTimer.
        /// </summary>
        public int PortReopenDelay = 21000;
        /// <summary>
        /// How long state 11 waits for the transport to come up before the attempt is declared
        /// failed.
        /// </summary>
        public int PortConnectionTimeOut = 40000;
        /// <summary>
        /// ReaderCheckTimer values at which a status request is sent. They are compared with ==
        /// against a counter that moves in ThreadIdleTime steps, so each must be a multiple of it;
        /// with 20 ms, 300000, 310000 and 320000 are all hit, giving three requests 10 s apart.
        /// </summary>
        public int[] ConnectionCheckTimes = { 300000, 310000, 320000 };
        /// <summary>
        /// Once ReaderCheckTimer passes this with no recognized reply, state 101 goes back to state
        /// 0 and reconnects. With the defaults, that is 10 s after the last of the three requests.
        /// </summary>
        public int ConnectionCheckTimeOut = 330000;
        /// <summary>
        /// Time since the last confirmed reply. It is set 1000 below ConnectionCheckTimes[0] on
        /// each connect, and each success resets it to 0.
        /// </summary>
        private int ReaderCheckTimer;
        /// <summary>
        /// True once a reply from the reader has been recognized on this connection. It gates
        /// DataQueue and the 'collecting data' status, and state 100 clears it on every new
        /// connection.
        /// </summary>
        private bool F_ReaderStatusVerified;

        public tBPAClass BPAClass;
        /// <summary>
        /// Collects printable ASCII up to each carriage return across calls, so a line split over
        /// two received chunks is joined.
        /// </summary>
        private StringBuilder ASCIIRec = new StringBuilder();
        /// <summary>
        /// Holds payload and CRC bytes of the binary frame being parsed. The highest slot written
        /// is length 255 plus 2 CRC bytes minus 3 header bytes, slot 253, so 256 bytes suffice.
        /// </summary>
        private byte[] LowLevelMessage = new byte[256];

        public RecordClass Records;

        /// <summary>
        /// SendQueue holds bytes waiting to go out; TrafQueue holds an echo of traffic for the form
        /// to display.
        /// </summary>
        public TrafficBoxClass TrafBox;

        /// <summary>
        /// Handle returned by RegisterDeviceNotification against the form's window.
        /// </summary>
        private IntPtr devNotifyHandle = IntPtr.Zero;
        /// <summary>
        /// Latest USB device list. USBDevice_AvailableDevices replaces it whole, and state 10
        /// searches it when F_NativeHPR is set.
        /// </summary>
        private List<HPRDeviceInfo> usbs = new List<HPRDeviceInfo> { };

        /// <summary>
        /// Complete text lines from the reader that pass the filter in Reader_ProcessReceived; the
        /// loop calls ProcessDataQueueDelegate on the form whenever this queue is non-empty.
        /// </summary>
        public ConcurrentQueue<string> DataQueue = new ConcurrentQueue<string>();
        /// <summary>
        /// StatusQueue gets short status text, often repeated once per second while connecting or
        /// checking. LogsQueue gets events, and ErrorsQueue gets only failures worth reporting.
        /// </summary>
        public ConcurrentQueue<string> LogsQueue = new ConcurrentQueue<string>();
        public ConcurrentQueue<string> ErrorsQueue = new ConcurrentQueue<string>();
        public ConcurrentQueue<string> StatusQueue = new ConcurrentQueue<string>();

        public int ReaderIndex;
        /// <summary>
        /// A copy owned by this object, not the caller's row; DoUpdateReadersRow refreshes its
        /// values.
        /// </summary>
        public DataSetReaders.DataTableReadersRow ReadersRow;
        /// <summary>
        /// ReadersRow is created from and added to this private table, so it is independent of the
        /// caller's table.
        /// </summary>
        private DataSetReaders.DataTableReadersDataTable ReadersTable;

        /// <summary>
        /// Forces the state machine back to state 0; states 11, 21 and 101 test it, and state 1
        /// clears it.
        /// </summary>
        public bool F_ReconnectReq;
        /// <summary>
        /// Asks state 101 to post the current status on its next pass; it is set by
        /// DoReaderConnectionCheckSuccess and cleared after every pass of state 101.
        /// </summary>
        public bool F_UpdateReaderStatusReq;

        /// <summary>
        /// Taken from the row at construction, with null meaning false, and not refreshed by
        /// DoUpdateReadersRow. ConnectToReader gates leaving state 1; CollectFromReader gates
        /// DataQueue and the lost-connection error.
        /// </summary>
        public bool ReaderF_ConnectToReader;
        public bool ReaderF_CollectFromReader;

        public bool F_DeletingReader;

        /// <summary>
        /// Parser position within a binary frame. 0 means outside a frame, 1 expects the length
        /// byte, 2 the code byte, and 3 and up the payload, CRC and terminator. It persists between
        /// calls, so a frame may span chunks.
        /// </summary>
        private int LowLevelMessageIndex;
        /// <summary>
        /// The frame's length byte, which counts the start, length and code bytes plus the payload.
        /// After a valid frame it is reduced by 3 to the payload length.
        /// </summary>
        private int LowLevelMessageLength;
        private byte LowLevelMessageCode;
        /// <summary>
        /// Running CRC16 over the start, length, code and payload bytes.
        /// </summary>
        private UInt16 LowLevelMessageCRC;
        /// <summary>
        /// The two CRC bytes as received, high byte first. It is not cleared between frames,
        /// because shifting in two bytes replaces all 16 bits.
        /// </summary>
        private UInt16 LowLevelMessageReceivedCRC;

        /// <summary>
        /// Copies settings from AReadersRow, subscribes to USB device list events and builds the
        /// task without starting it. A null connect or collect flag counts as false.
        /// </summary>
        public ReaderClass(MainForm AMainForm, DataSetReaders.DataTableReadersRow AReadersRow)
        {
            this.MainFormControl = AMainForm;

            this.cts = new CancellationTokenSource();

            this.BPAClass = new tBPAClass();

            this.TCPPort = new TCPPortClass { };

            this.SerialPort = new SerialPortClass { };

            this.ReaderCheckTimer = 0;
            this.F_ReaderStatusVerified = false;

            this.ASCIIRec.Clear();

            this.Records = new RecordClass(AMainForm);

            this.TrafBox = new TrafficBoxClass(true, true, 10000);

            this.DataQueue = new ConcurrentQueue<string> { };
            this.LogsQueue = new ConcurrentQueue<string> { };
            this.ErrorsQueue = new ConcurrentQueue<string> { };
            this.StatusQueue = new ConcurrentQueue<string> { };

            // Registers for device change messages on the form's window. The handler is attached
            // before GetDevices, so a list reported during that call is not missed.
            this.devNotifyHandle = USBDevice.RegisterDeviceNotification(AMainForm.Handle);
            USBDevice.AvailableDevices += new HPRAvailableDevices(USBDevice_AvailableDevices);
            USBDevice.GetDevices();

            this.ReadersTable = new DataSetReaders.DataTableReadersDataTable { };
            // ItemArray copies the values, so later edits to the caller's row do not reach this
            // object until DoUpdateReadersRow is called.
            this.ReadersRow = ReadersTable.NewDataTableReadersRow();
            this.ReadersRow.ItemArray = AReadersRow.ItemArray;
            this.ReadersTable.AddDataTableReadersRow(this.ReadersRow);
            this.ReaderIndex = this.ReadersRow.Index;

            this.F_ReconnectReq = false;
            this.F_UpdateReaderStatusReq = false;
            if (AReadersRow.IsF_ConnectToReaderNull())
            {
                this.ReaderF_ConnectToReader = false;
            }
            else
            {
                this.ReaderF_ConnectToReader = AReadersRow.F_ConnectToReader;
            }
            if (AReadersRow.IsF_CollectFromReaderNull())
            {
                this.ReaderF_CollectFromReader = false;
            }
            else
            {
                this.ReaderF_CollectFromReader = AReadersRow.F_CollectFromReader;
            }
            this.F_DeletingReader = false;

            // The task wraps Reader_Thread, and the name string is only the task's state object.
            // LongRunning asks the scheduler for a dedicated thread, which suits a loop that
            // sleeps for the object's whole lifetime.
            this.task = new Task(obj => Reader_Thread(), typeof(Program).Assembly.GetName().Name + ".Reader" + AReadersRow.Index.ToString(), cts.Token, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Loads this reader's stored records, then starts the loop. A Task can be started only
        /// once, so this must be called only once.
        /// </summary>
        public void DoStart()
        {
            Records.Records_Load(this.ReadersRow.Index);
            task.Start();
        }
        /// <summary>
        /// Requests cancellation without waiting; the loop leaves at its next pass and closes the
        /// ports itself. Records are stored here immediately, so call DoWait to wait for the task
        /// to end.
        /// </summary>
        public void DoStop()
        {
            cts.Cancel();
            USBDevice.AvailableDevices -= USBDevice_AvailableDevices;
            Records.Records_Store(this.ReadersRow.Index);
        }
        /// <summary>
        /// True from DoStart until Reader_Thread returns. It is also true for a constructed but
        /// unstarted task, since such a task is not completed.
        /// </summary>
        public bool IsAlive()
        {
            if (task == null)
                return false;
            return !task.IsCompleted;
        }
        /// <summary>
        /// Blocks the caller until the task finishes while pumping window messages. The reader loop
        /// calls Invoke on the form, and Invoke waits for the UI thread, so a plain blocking wait
        /// on the UI thread could stall both.
        /// </summary>
        public void DoWait()
        {
            while (IsAlive())
                System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Passes a device change notice to the current serial port instance, which state 10
        /// replaces on each attempt.
        /// </summary>
        public void DoNotifyUSBDeviceChange()
        {
            this.SerialPort.DoNotifyUSBDeviceChange();
        }
        /// <summary>
        /// Attached in the constructor and detached in DoStop; it receives each new USB device
        /// list.
        /// </summary>
        private void USBDevice_AvailableDevices(HPRDeviceInfo[] devices)
        {
            // A new list, so the reader thread never sees one half filled.
            this.usbs = new List<HPRDeviceInfo>(devices);
            if (this.F_HPRConnected)
            {
                // The reader thread closes the device and connects again.
                this.F_ReconnectReq = true;
            }
        }
        /// <summary>
        /// Copies new values into the private row. The loop reads transport, model and protocol
        /// fields on every pass, so changes apply without a restart; ReaderF_ConnectToReader and
        /// ReaderF_CollectFromReader are not touched.
        /// </summary>
        public void DoUpdateReadersRow(DataSetReaders.DataTableReadersRow AReadersRow)
        {
            this.ReadersRow.ItemArray = AReadersRow.ItemArray;
        }
        /// <summary>
        /// Clears the connected flag before disposing, so loop code that tests F_HPRConnected stops
        /// using the device. When no device exists, only the flag is cleared.
        /// </summary>
        private void DoStopHPR()
        {
            this.F_HPRConnected = false;
            if (this.AHPRDevice != null)
            {
                this.AHPRDevice.Dispose();
                this.AHPRDevice = null;
            }
        }
        /// <summary>
        /// Polling state machine: 0 closes everything, 1 waits for permission to connect, 10 opens
        /// a transport, 11 waits for it, 20 and 21 handle a failed attempt, and 100 and 101 run the
        /// connection. States reset ThreadTimer when entered, so it measures time spent in the
        /// current state.
        /// </summary>
        private void Reader_Thread()
        {
            int ReaderThreadState;
            int ThreadTimer;
            int TrafBoxCheckCounter;
            char[] TimerChar = { '|', '/', '-', '\\' };

            ReaderThreadState = 0;
            ThreadTimer = 0;
            TrafBoxCheckCounter = 0;
            while (!cts.IsCancellationRequested)
            {
                // Spinner character that changes once per second: ThreadTimer 2500 gives
                // (2500/1000)&3 = 2, the '-'.
                char TChar = TimerChar[(ThreadTimer / 1000) & 3];
                switch (ReaderThreadState)
                {
                    case 0:
                        // Stop Communications
                        this.SerialPort.DoStop();
                        this.SerialPort.DoWait();
                        this.TCPPort.DoStop();
                        this.TCPPort.DoWait();
                        DoStopHPR();
                        // Reached at start and after a reconnect request, a lost link or a failed
                        // open; state 0 always moves on to state 1.
                        this.LogsQueue.Enqueue("Not Connected");
                        this.StatusQueue.Enqueue("Not Connected");
                        ThreadTimer = 0;
                        ReaderThreadState = 1;
                        break;
                    case 1:
                        // Check connect req
                        this.F_ReconnectReq = false;
                        // Both transport flags must be non-null before either is read, since typed
                        // row accessors throw on null. If connecting is not wanted or no transport
                        // is chosen, the timer is held at 0, so connecting starts only after 1000
                        // ms of continuous permission.
                        if (this.ReaderF_ConnectToReader && !this.ReadersRow.IsIsSerialNull() && !this.ReadersRow.IsIsTCPNull())
                        {
                            if (this.ReadersRow.IsSerial || this.ReadersRow.IsTCP)
                            {
                                if (ThreadTimer >= 1000)
                                {
                                    ReaderThreadState = 10;
                                }
                            }
                            else
                                ThreadTimer = 0;
                        }
                        else
                            ThreadTimer = 0;
                        break;
                    case 10:
                        // Start Comms
                        SerialPort.DoStop();
                        SerialPort.DoWait();
                        TCPPort.DoStop();
                        TCPPort.DoWait();
                        DoStopHPR();
                        this.LogsQueue.Enqueue("Connecting...");
                        // A null ReaderID becomes 0 for the BPA layer.
                        if (this.ReadersRow.IsReaderIDNull())
                        {
                            this.BPAClass.ReaderID = 0;
                        }
                        else
                        {
                            this.BPAClass.ReaderID = this.ReadersRow.ReaderID;
                        }
                        // TCP takes precedence when both flags are set, and each attempt uses a
                        // new port object.
                        if (this.ReadersRow.IsTCP)
                        {
                            this.TCPPort = new TCPPortClass { };
                            this.TCPPort.DoStart(CreateTCPParameters());
                        }
                        else if (this.ReadersRow.IsSerial && !this.ReadersRow.IsSerialPortNull())
                        {
                            bool F_NativeHPR = false;
                            if( !this.ReadersRow.IsF_NativeHPRNull() )
                            {
                                F_NativeHPR = this.ReadersRow.F_NativeHPR;
                            }

                            if (F_NativeHPR)
                            {
                                try
                                {
                                    // The configured SerialPort text is compared with each
                                    // device's ToString, and exactly one match is required.
                                    List<HPRDeviceInfo> AMatchingDevices = this.usbs.Where(x => x.ToString().Equals(this.ReadersRow.SerialPort)).ToList();

                                    // With zero or several matches, or a non-HID device, nothing
                                    // is opened and the code still moves to state 11, where the
                                    // attempt ends by timeout after PortConnectionTimeOut.
                                    if (AMatchingDevices.Count == 1)
                                    {
                                        HPRDeviceInfo info = AMatchingDevices[0];
                                        if (info.Type == HPRDeviceInfo.HPRConnType.USB_HID)
                                        {
                                            this.AHPRDevice = new USBDevice(info);
                                            if (this.AHPRDevice.Connected)
                                            {
                                                this.F_HPRConnected = true;
                                            }
                                            else
                                            {
                                                DoStopHPR();
                                                this.LogsQueue.Enqueue("Failed to open port: " + this.ReadersRow.SerialPort);
                                                ReaderThreadState = 0;
                                                // This break leaves the switch, skipping the move to
                                                // state 11.
                                                break;
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    // Any exception while matching or opening counts as a failed
                                    // open and returns to state 0. The next try then follows state
                                    // 1's one-second wait rather than PortReopenDelay.
                                    DoStopHPR();
                                    this.LogsQueue.Enqueue("Failed to open port: " + this.ReadersRow.SerialPort);
                                    ReaderThreadState = 0;
                                    break;
                                }

                            }
                            else //Virtual HPR
                            {
                                this.SerialPort = new SerialPortClass { };
                                this.SerialPort.DoStart(this.ReadersRow.SerialPort, this.ReadersRow.SerialSpeed);
                            }
                        }
                        else
                        {
                            // Serial is chosen but no port is named, so the thread returns to
                            // state 0 and state 1 tries again after a second.
                            ReaderThreadState = 0;
                            break;
                        }
                        ThreadTimer = 0;
                        ReaderThreadState = 11;
                        break;
                    case 11:
                        // Wait Comms Established
                        if (this.F_ReconnectReq)
                        {
                            ReaderThreadState = 0;
                        }
                        else
                        {
                            // ThreadTimer moves from 0 in ThreadIdleTime steps, so this status
                            // line is posted once per second.
                            if( (ThreadTimer % 1000) == 0 )
                            {
                                this.StatusQueue.Enqueue("Connecting... " + TChar);
                            }
                            // The serial port check comes before the native device check; either
                            // one counts as established.
                            if (this.ReadersRow.IsSerial && this.SerialPort.IsOpened())
                            {
                                ReaderThreadState = 100;
                            }
                            else if( this.ReadersRow.IsTCP && this.TCPPort.IsConnected() )
                            {
                                ReaderThreadState = 100;
                            }
                            else if( this.ReadersRow.IsSerial && F_HPRConnected )
                            {
                                ReaderThreadState = 100;
                            }
                            else if (ThreadTimer >= this.PortConnectionTimeOut)
                            {
                                ReaderThreadState = 20;
                            }
                        }
                        break;
                    case 20:
                        // Connection Failed
                        this.LogsQueue.Enqueue("Failed to connect");
                        // Closes every transport and starts the reopen wait.
                        this.SerialPort.DoStop();
                        this.SerialPort.DoWait();
                        this.TCPPort.DoStop();
                        this.TCPPort.DoWait();
                        DoStopHPR();
                        ThreadTimer = 0;
                        ReaderThreadState = 21;
                        break;
                    case 21:
                        // Wait Next Attempt
                        if (this.F_ReconnectReq)
                        {
                            ReaderThreadState = 0;
                        }
                        else
                        {
                            if ((ThreadTimer % 1000) == 0)
                            {
                                // Countdown using integer division: at ThreadTimer 0 it shows 21,
                                // at 1000 it shows 20.
                                this.StatusQueue.Enqueue("Connection failed. Waiting " + ((this.PortReopenDelay - ThreadTimer) / 1000).ToString() + " sec.");
                            }

                            if (ThreadTimer >= this.PortReopenDelay)
                            {
                                ReaderThreadState = 10;
                            }
                        }
                        break;
                    case 100:
                        // Starts 1000 ms before the first check time, so a status request goes out
                        // about one second after connecting (50 passes at 20 ms).
                        this.ReaderCheckTimer = this.ConnectionCheckTimes[0] - 1000;
                        this.Records.ResetReceivingRecords();
                        this.F_ReaderStatusVerified = false;
                        ReaderThreadState++;
                        break;
                    case 101:
                        // Normal Connection
                        this.ReaderCheckTimer += this.ThreadIdleTime;
                        if (this.F_ReconnectReq)
                        {
                            ReaderThreadState = 0;
                        }
                        else
                        {
                            // Below the first check time the link counts as quiet, and status is
                            // posted only on request. From then on, 'Checking reader status' with
                            // the spinner is posted every second or on request.
                            if (this.ReaderCheckTimer < this.ConnectionCheckTimes[0])
                            {
                                if( this.F_UpdateReaderStatusReq )
                                {
                                    if (this.ReaderF_CollectFromReader && this.F_ReaderStatusVerified )
                                    {
                                        this.StatusQueue.Enqueue("Connected, collecting data");
                                    }
                                    else
                                    {
                                        this.StatusQueue.Enqueue("Connected");
                                    }
                                }
                            }
                            else if ((this.ReaderCheckTimer % 1000) == 0 || this.F_UpdateReaderStatusReq)
                            {
                                this.StatusQueue.Enqueue("Checking reader status... " + TChar);
                            }
                            // Cleared on every pass, so a status request set elsewhere is acted on
                            // once.
                            this.F_UpdateReaderStatusReq = false;

                            if (this.ReadersRow.IsSerial)
                            {
                                // Native device path: bytes are taken from the static
                                // HPRDevice.RecBuffer and decoded one per call, and outgoing bytes
                                // are also sent one at a time.
                                if (this.F_HPRConnected && AHPRDevice != null )
                                {
                                    byte Value;

                                    while (HPRDevice.RecBuffer.TryDequeue(out Value))
                                    {
                                        Reader_ProcessReceived(new byte[] { Value });
                                    }
                                    while( this.TrafBox.SendQueue.TryDequeue(out Value) )
                                    {
                                        AHPRDevice.Send(new byte[] { Value });
                                    }
                                    // With the defaults, the request is sent at 300000, 310000 and
                                    // 320000 unless a reply resets the timer first.
                                    foreach (int CheckTime in this.ConnectionCheckTimes)
                                    {
                                        if (CheckTime == this.ReaderCheckTimer)
                                        {
                                            this.LogsQueue.Enqueue("Checking reader status...");
                                            AHPRDevice.Send(Reader_ConnectionCheckReqMessage(false));
                                        }
                                    }                    
                                }
                                else if (this.SerialPort.IsOpened())
                                {
                                    // Serial transport: received bytes are decoded first, then
                                    // queued outgoing bytes are sent.
                                    Reader_ProcessReceived(this.SerialPort.GetReceived());

                                    byte Value;

                                    // In BPA mode each outgoing byte goes through BPAClass and is
                                    // echoed to the traffic view, with a 0x0A added after each
                                    // 0x0D so the echo shows line breaks; the encoded result is
                                    // sent as one buffer.
                                    if (!this.ReadersRow.IsF_BPAProtocolNull() && this.ReadersRow.F_BPAProtocol)
                                    {
                                        // BPA Protocol
                                        while (this.TrafBox.SendQueue.TryDequeue(out Value))
                                        {
                                            BPAClass.DoSendByte(Value);
                                            this.TrafBox.TrafQueue.Enqueue(Value);
                                            if (Value == 0x0D)
                                            {
                                                this.TrafBox.TrafQueue.Enqueue(0x0A);
                                            }
                                        }
                                        byte[] OutBuff = BPAClass.DoGetSent();
                                        this.SerialPort.SendBuffer(OutBuff);
                                    }
                                    else
                                    {
                                        // Low level or string protocol
                                        while (this.TrafBox.SendQueue.TryDequeue(out Value))
                                        {
                                            // Other modes send the queued bytes unchanged, one at
                                            // a time, without echo.
                                            this.SerialPort.SendByte(Value);
                                        }
                                    }

                                    foreach (int CheckTime in this.ConnectionCheckTimes)
                                    {
                                        if (CheckTime == this.ReaderCheckTimer)
                                        {
                                            this.LogsQueue.Enqueue("Checking reader status...");
                                            // A null BPA flag is treated as non-BPA, as in the
                                            // send branch above.
                                            if (!this.ReadersRow.IsF_BPAProtocolNull())
                                            {
                                                if (this.ReadersRow.F_BPAProtocol)
                                                {
                                                    // In BPA mode the request passes through BPAClass
                                                    // like any other outgoing data and is sent as its
                                                    // encoded output.
                                                    BPAClass.DoSendBuffer(Reader_ConnectionCheckReqMessage(true));
                                                    this.SerialPort.SendBuffer(BPAClass.DoGetSent());
                                                }
                                                else
                                                {
                                                    this.SerialPort.SendBuffer(Reader_ConnectionCheckReqMessage(false));
                                                }
                                            }
                                            else
                                            {
                                                this.SerialPort.SendBuffer(Reader_ConnectionCheckReqMessage(false));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Serial is selected but neither the native device nor the
                                    // serial port is open, so the thread reconnects; the break
                                    // leaves the switch.
                                    ReaderThreadState = 0;
                                    break;
                                }
                            }
                            // Same flow as the serial block, using TCPPort.
                            if (this.ReadersRow.IsTCP)
                            {
                                if (this.TCPPort.IsConnected())
                                {
                                    Reader_ProcessReceived(this.TCPPort.GetReceived());

                                    byte Value;

                                    if (!this.ReadersRow.IsF_BPAProtocolNull() && this.ReadersRow.F_BPAProtocol)
                                    {
                                        // BPA Protocol
                                        while (this.TrafBox.SendQueue.TryDequeue(out Value))
                                        {
                                            BPAClass.DoSendByte(Value);
                                            this.TrafBox.TrafQueue.Enqueue(Value);
                                            if (Value == 0x0D)
                                            {
                                                this.TrafBox.TrafQueue.Enqueue(0x0A);
                                            }
                                        }
                                        byte[] OutBuff = BPAClass.DoGetSent();
                                        this.TCPPort.SendBuffer(OutBuff);
                                    }
                                    else
                                    {
                                        // Low level or string protocol
                                        while (this.TrafBox.SendQueue.TryDequeue(out Value))
                                        {
                                            this.TCPPort.SendByte(Value);
                                        }
                                    }

                                    foreach (int CheckTime in this.ConnectionCheckTimes)
                                    {
                                        if (CheckTime == this.ReaderCheckTimer)
                                        {
                                            this.LogsQueue.Enqueue("Checking reader status...");
                                            if (!this.ReadersRow.IsF_BPAProtocolNull() )
                                            {
                                                if (this.ReadersRow.F_BPAProtocol)
                                                {
                                                    BPAClass.DoSendBuffer(Reader_ConnectionCheckReqMessage(true));
                                                    this.TCPPort.SendBuffer(BPAClass.DoGetSent());
                                                }
                                                else
                                                {
                                                    this.TCPPort.SendBuffer(Reader_ConnectionCheckReqMessage(false));
                                                }
                                            }
                                            else
                                            {
                                                this.TCPPort.SendBuffer(Reader_ConnectionCheckReqMessage(false));
                                            }
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    ReaderThreadState = 0;
                                    break;
                                }
                            }
                            // No recognized reply within ConnectionCheckTimeOut of the last
                            // success, so the thread reconnects. An error is reported only when
                            // data collection is on.
                            if (this.ReaderCheckTimer > this.ConnectionCheckTimeOut)
                            {
                                ReaderThreadState = 0;
                                if (this.ReaderF_CollectFromReader)
                                {
                                    this.ErrorsQueue.Enqueue("Reader Connection Lost: " + GetReaderDescription());
                                }
                            }
                        }
                        break;

                    default:
                        // Any unknown state is logged and restarted from state 0.
                        this.ErrorsQueue.Enqueue("Error: reader thread unexpected state detected");
                        this.LogsQueue.Enqueue("Error: reader thread unexpected state detected");
                        ReaderThreadState = 0;
                        break;
                }

                try
                {
                    // TrafBox is checked only once the counter reaches 4, so at least four passes
                    // (about 80 ms) separate two traffic updates. After that it is checked on
                    // every pass until there is something to show.
                    if ((TrafBoxCheckCounter >= 4))
                    {
                        if (this.TrafBox.TrafQueue.Count > 0 && !this.cts.IsCancellationRequested )
                        {
                            TrafBoxCheckCounter = 0;
                            // Invoke runs the delegate on the UI thread and blocks this loop until
                            // the form returns. Exceptions, such as those from a form being
                            // closed, are swallowed so the loop keeps running.
                            this.MainFormControl.Invoke(this.MainFormControl.ProcessTrafBoxDelegate, this.ReadersRow.Index);
                        }
                    }
                    else
                    {
                        TrafBoxCheckCounter++;
                    }
                }
                catch { }

                try
                {
                    // Waiting data is handed to the form on every pass, with no throttling.
                    if (this.DataQueue.Count > 0 && !this.cts.IsCancellationRequested)
                    {
                        this.MainFormControl.Invoke(this.MainFormControl.ProcessDataQueueDelegate, this.ReadersRow.Index);
                    }
                }
                catch { }

                // Elapsed time is counted as ThreadIdleTime per pass, ignoring time spent doing
                // work, so all timers run behind the wall clock.
                Thread.Sleep(this.ThreadIdleTime);
                ThreadTimer += this.ThreadIdleTime;
            }

            // Reached only after cancellation; the transports and the native device are closed
            // here, on the reader thread.
            this.LogsQueue.Enqueue("Thread Closed");
            this.StatusQueue.Enqueue("Thread Closed");

            this.SerialPort.DoStop();
            this.SerialPort.DoWait();
            this.TCPPort.DoStop();
            this.TCPPort.DoWait();

            DoStopHPR();
        }

        /// <summary>
        /// Builds text such as '[3] FS2020 at Dock' for index 3, model 2 and location Dock. The
        /// model value indexes tReader.ReaderTypeStr directly, so it must lie between 0 and 8.
        /// </summary>
        internal string GetReaderDescription()
        {
            string Description = "[" + this.ReadersRow.Index.ToString() + "] ";
            if (!this.ReadersRow.IsReaderModelNull())
            {
                Description += tReader.ReaderTypeStr[this.ReadersRow.ReaderModel];
            }

            if(this.ReadersRow.ReaderLocation.Length>0)
            {
                Description += " at " + ReadersRow.ReaderLocation;
            }
            return Description;
        }

        /// <summary>
        /// Decodes one chunk of received bytes. In non-BPA mode it runs a binary frame parser and
        /// an ASCII line collector over the same bytes, both keeping state in fields between calls;
        /// in BPA mode the bytes go to BPAClass. Complete lines are then filtered into DataQueue
        /// and checked for a model-specific status reply.
        /// </summary>
        private void Reader_ProcessReceived(byte[] RecBytes)
        {
            List<string> RecBuff = new List<string>();

            bool F_BPAProtocol = false;
            // Read once per call, so a protocol change takes effect from the next chunk.
            if (!this.ReadersRow.IsF_BPAProtocolNull() && this.ReadersRow.F_BPAProtocol)
            {
                F_BPAProtocol = true;
            }

            foreach (byte Value in RecBytes)
            {
                if (!F_BPAProtocol)
                {
                    // Frame layout as parsed: 0xA4, length, code, payload up to the length, two
                    // CRC bytes high first, then 0x0D. Bytes consumed by the frame skip the ASCII
                    // handling below through continue; bytes that break out are treated as text.
                    switch (this.LowLevelMessageIndex)
                    {
                        case 0:
                            if (Value == 0xA4)
                            {
                                this.LowLevelMessageIndex = 1;
                                continue;
                            }
                            break;
                        case 1:
                            // A length under 3 cannot cover the header, so this byte is not a
                            // frame length; the parser resets and the byte is handled as text.
                            if (Value >= 3)
                            {
                                this.LowLevelMessageCRC = tCRC16.CalcByte(0, 0xA4);
                                this.LowLevelMessageCRC = tCRC16.CalcByte(this.LowLevelMessageCRC, Value);
                                this.LowLevelMessageLength = Value;
                                this.LowLevelMessageIndex = 2;
                                continue;
                            }
                            this.LowLevelMessageIndex = 0;
                            break;
                        case 2:
                            this.LowLevelMessageCRC = tCRC16.CalcByte(this.LowLevelMessageCRC, Value);
                            this.LowLevelMessageCode = Value;
                            this.LowLevelMessageIndex = 3;
                            continue;
                        default:
                            // Example with length 5: the code is at index 2, the payload at
                            // indices 3 and 4, the CRC bytes at 5 and 6 and 0x0D at 7. That is
                            // eight bytes in all, with a payload length of 2 after the
                            // subtraction.
                            if (this.LowLevelMessageIndex < this.LowLevelMessageLength)
                            {
                                this.LowLevelMessageCRC = tCRC16.CalcByte(this.LowLevelMessageCRC, Value);
                                this.LowLevelMessage[this.LowLevelMessageIndex - 3] = Value;
                                this.LowLevelMessageIndex++;
                                continue;
                            }
                            else if (this.LowLevelMessageIndex < this.LowLevelMessageLength + 2)
                            {
                                this.LowLevelMessageReceivedCRC = (UInt16)((this.LowLevelMessageReceivedCRC << 8) + Value);
                                this.LowLevelMessage[this.LowLevelMessageIndex - 3] = Value;
                                this.LowLevelMessageIndex++;
                                continue;
                            }
                            else
                            {
                                // The frame is used only when both the terminator and the CRC
                                // match, and on a CRC mismatch the 0x0D is still consumed. Any
                                // other byte here ends the frame and falls through to text
                                // handling.
                                if (Value == 0x0D )
                                {
                                    if (this.LowLevelMessageReceivedCRC == this.LowLevelMessageCRC)
                                    {
                                        this.LowLevelMessageLength = this.LowLevelMessageLength - 3;
                                        DoProcessLowLevelMessage();
                                    }
                                    this.LowLevelMessageIndex = 0;
                                    continue;
                                }
                                this.LowLevelMessageIndex = 0;
                            }
                            break;
                    }

                    // Reachable for 0xA4 only when a frame was just abandoned at its terminator
                    // position, because index 0 consumes 0xA4 itself.
                    if (Value == 0xA4)
                    {
                        //Start of Low Level
                        this.LowLevelMessageIndex = 1;
                    }
                    else if (Value == 0x0D)
                    {
                        // 0x0D completes a line, even an empty one, and the text is not trimmed.
                        RecBuff.Add(ASCIIRec.ToString());
                        this.TrafBox.TrafQueue.Enqueue(Value);
                        ASCIIRec.Clear();
                    }
                    else if (Value >= 0x20 && Value < 0x7F)
                    {
                        // Only printable ASCII is kept in the line; other bytes, apart from 0x0A,
                        // are dropped without echo.
                        this.TrafBox.TrafQueue.Enqueue(Value);
                        ASCIIRec.Append((char)Value);
                    }
                    else if (Value == 0x0A)
                    {
                        this.TrafBox.TrafQueue.Enqueue(Value);
                    }
                }
                else
                {
                    // BPA
                    this.BPAClass.DoReceiveByte(Value);
                }
            }

            // BPA
            foreach (string RecRow in this.BPAClass.DoGetReceived())
            {
                // BPAClass is drained on every call, whatever the mode, and each decoded line is
                // echoed to the traffic view with CR LF appended.
                RecBuff.Add(RecRow);
                if (RecRow.Length > 0)
                {
                    for (int i = 0; i < RecRow.Length; i++)
                    {
                        this.TrafBox.TrafQueue.Enqueue((byte)RecRow[i]);
                    }
                }
                this.TrafBox.TrafQueue.Enqueue(0x0D);
                this.TrafBox.TrafQueue.Enqueue(0x0A);
            }

            // Process Buffer
            foreach (string RecRow in RecBuff)
            {
                // Lines reach DataQueue only after the reader has been verified on this connection
                // and collection is on; empty lines and lines starting with '*' are held back.
                // Because this test comes before the reply checks below, the line that first
                // verifies the reader is not queued.
                if ( this.F_ReaderStatusVerified && this.ReaderF_CollectFromReader && RecRow.Length > 0 && RecRow[0] != '*' )
                {
                    DataQueue.Enqueue(RecRow);
                }
                if (RecRow.Length > 0)
                {
                    if (!this.ReadersRow.IsReaderModelNull())
                    {
                        // Each model has its own recognizable reply to the request built by
                        // Reader_ConnectionCheckReqMessage. Any matching line counts as success,
                        // whether or not it was requested.
                        switch (this.ReadersRow.ReaderModel)
                        {
                            case (int)tReader.ReaderType.FS2020:
                                // FS2020 is matched here only in BPA mode; in binary mode its
                                // reply arrives as a frame handled by DoProcessLowLevelMessage.
                                if (F_BPAProtocol)
                                {
                                    try
                                    {
                                        // Needs a 48-character line whose last 10 characters, from
                                        // index 38, parse as an MM/dd/yyyy date.
                                        if (RecRow.Length == 48)
                                        {
                                            DateTime RTC = new DateTime();
                                            if (DateTime.TryParseExact(RecRow.Substring(38), "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out RTC))
                                            {
                                                DoReaderConnectionCheckSuccess();
                                            }
                                        }
                                    }
                                    catch { }
                                }
                                break;

                            case (int)tReader.ReaderType.FS1001A:
                                // Matched by fixed text contained in the line.
                                if (RecRow.Contains("MESSAGE: COM2 baud rate: 115200"))
                                {
                                    DoReaderConnectionCheckSuccess();
                                }
                                break;

                            case (int)tReader.ReaderType.FS1001M:
                                try
                                {
                                    // The whole 19-character line must parse as a day-first date
                                    // and time.
                                    if (RecRow.Length == 19)
                                    {
                                        DateTime RTC = new DateTime();
                                        if (DateTime.TryParseExact(RecRow, "dd-MM-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out RTC))
                                        {
                                            DoReaderConnectionCheckSuccess();
                                        }
                                    }
                                }
                                catch { }
                                break;
                            case (int)tReader.ReaderType.FS2020V13:
                                try
                                {
                                    // Needs a 54-character line whose last 19 characters, from
                                    // index 35, parse as a month-first date and time.
                                    if (RecRow.Length == 54)
                                    {
                                        DateTime RTC = new DateTime();
                                        if (DateTime.TryParseExact(RecRow.Substring(35), "MM-dd-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out RTC))
                                        {
                                            DoReaderConnectionCheckSuccess();
                                        }
                                    }
                                }
                                catch { }
                                break;
                            case (int)tReader.ReaderType.HPR:
                                // Matched when the line contains the text of the rut command that
                                // Reader_ConnectionCheckReqMessage sends to this model.
                                if (RecRow.Contains("CMD 1:rut"))
                                {
                                    DoReaderConnectionCheckSuccess();
                                }
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Records a recognized reply and logs it as a first or a repeat confirmation. It asks
        /// state 101 to post status, marks the reader verified and restarts the check timer, so the
        /// next request waits until ReaderCheckTimer again reaches ConnectionCheckTimes[0].
        /// </summary>
        private void DoReaderConnectionCheckSuccess()
        {
            if (!this.F_ReaderStatusVerified)
            {
                if (this.ReaderF_CollectFromReader)
                {
                    this.LogsQueue.Enqueue("Reader connected, collecting data: " + GetReaderDescription());
                }
                else
                {
                    this.LogsQueue.Enqueue("Reader connected: " + GetReaderDescription());
                }
            }
            else
            {
                this.LogsQueue.Enqueue("Reader Connection Check: Connected: " + GetReaderDescription());
            }

            this.F_UpdateReaderStatusReq = true;
            this.F_ReaderStatusVerified = true;
            this.ReaderCheckTimer = 0;
        }
        /// <summary>
        /// Called for each frame with a valid CRC. A frame is used only to confirm the link, when
        /// its code is the one expected for the model; the payload in LowLevelMessage is not read
        /// here.
        /// </summary>
        private void DoProcessLowLevelMessage()
        {
            if (!this.ReadersRow.IsReaderModelNull())
            {
                switch (this.ReadersRow.ReaderModel)
                {
                    case (int)tReader.ReaderType.IS1001:
                        // IS1001
                        if (this.LowLevelMessageCode == 2)
                        {
                            DoReaderConnectionCheckSuccess();
                        }
                        break;
                    case (int)tReader.ReaderType.IS1001MC:
                        // IS1001-MC
                        if (this.LowLevelMessageCode == 3)
                        {
                            DoReaderConnectionCheckSuccess();
                        }
                        break;
                    case (int)tReader.ReaderType.FS2020:
                        // FS2020
                        if (this.LowLevelMessageCode == 5)
                        {
                            DoReaderConnectionCheckSuccess();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Builds the status request for the reader's model. Text commands end in a carriage
        /// return, and HPR's also ends in a line feed. FS2020 in binary mode and both IS1001 models
        /// share one fixed binary frame; a null or unlisted model gives an empty array.
        /// </summary>
        private byte[] Reader_ConnectionCheckReqMessage( bool F_BPAProtocol )
        {
            if (!this.ReadersRow.IsReaderModelNull())
            {
                switch (this.ReadersRow.ReaderModel)
                {
                    case (int)tReader.ReaderType.HPR:
                        return System.Text.Encoding.UTF8.GetBytes("rut\r\n");
                    case (int)tReader.ReaderType.FS1001A:
                        return System.Text.Encoding.UTF8.GetBytes("dp\r");
                    case (int)tReader.ReaderType.FS1001M:
                        return System.Text.Encoding.UTF8.GetBytes("tc\r");
                    case (int)tReader.ReaderType.FS2020:
                        // The flag comes from the caller and is true when BPAClass will wrap the
                        // request.
                        if (F_BPAProtocol)
                        {
                            return System.Text.Encoding.UTF8.GetBytes("rdt\r");
                        }
                        else
                        {
                            return new byte[] { 0xA5, 0x05, 0xA4, 0x70, 0x0D };
                        }
                    case (int)tReader.ReaderType.IS1001:
                    case (int)tReader.ReaderType.IS1001MC:
                        return new byte[] { 0xA5, 0x05, 0xA4, 0x70, 0x0D };
                    case (int)tReader.ReaderType.FS2020V13:
                        return System.Text.Encoding.UTF8.GetBytes("rdt\r");
                }
            }
            return new byte[0];
        }
        /// <summary>
        /// Fills TCP settings from the row; a null IsTCPAES256 or IsTCPPassword means that feature
        /// is off. The AES key is four 64-bit columns laid out high byte first: Key1
        /// 0x0102030405060708 yields key bytes 0x01 to 0x08 in order.
        /// </summary>
        private tTCPPortParameters CreateTCPParameters()
        {
            tTCPPortParameters Res = new tTCPPortParameters { };
            try
            {
                Res.APort = this.ReadersRow.TCPPort;
                Res.AAddress = this.ReadersRow.TCPAddress;
                if (!this.ReadersRow.IsIsTCPAES256Null())
                {
                    if (this.ReadersRow.IsTCPAES256)
                    {
                        Res.F_Encrypted = true;
                        UInt64[] Qwords = { this.ReadersRow.TCPAES256Key1, this.ReadersRow.TCPAES256Key2, this.ReadersRow.TCPAES256Key3, this.ReadersRow.TCPAES256Key4 };
                        Res.AES_Key = new byte[32];
                        for (int i = 0; i < 4; i++)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                // Multiplication binds tighter than >>, so the shift is (7-j)*8
                                // bits; the cast keeps the low 8 bits. Byte j of value i therefore
                                // lands at index i*8+j.
                                Res.AES_Key[(i * 8) + j] = (byte)(Qwords[i] >> (7 - j) * 8);
                            }
                        }
                        Res.F_RandomIV = true;
                    }
                    else
                    {
                        Res.F_Encrypted = false;
                    }
                }
                else
                {
                    Res.F_Encrypted = false;
                }

                if (!this.ReadersRow.IsIsTCPPasswordNull())
                {
                    if (this.ReadersRow.IsTCPPassword)
                    {
                        Res.F_Password = true;
                        // The password text is converted to UTF-8 bytes.
                        Res.Password = System.Text.Encoding.UTF8.GetBytes(this.ReadersRow.TCPPassword);
                    }
                    else
                    {
                        Res.F_Password = false;
                    }
                }
                else
                {
                    Res.F_Password = false;
                }
            }
            catch { }
            // If reading a column throws, as typed row accessors do on null values, the catch
            // keeps whatever was set so far and the remaining fields stay at their defaults.
            return Res;
        }
    }

    /// <summary>
    /// Static lookup data for reader models.
    /// </summary>
    public class tReader
    {
        /// <summary>
        /// Display names indexed by ReaderType values 0 to 8; GetReaderDescription indexes this
        /// array with the stored model.
        /// </summary>
        public static string[] ReaderTypeStr =
        {
            "IS1001",
            "IS1001-MC",
            "FS2020",
            "FS1001M",
            "FS1001A",
            "CSI Probe Reader",
            "FS2020 v1.3",
            "QuBE",
            "HPR+"
        };

        /// <summary>
        /// COUNT equals the number of named models in ReaderTypeStr. The members after it take the
        /// values 10 onward and have no display name.
        /// </summary>
        public enum ReaderType
        {
            IS1001 = 0,
            IS1001MC = 1,
            FS2020 = 2,
            FS1001M = 3,
            FS1001A = 4,
            BIOPROBE = 5,
            FS2020V13 = 6,
            QuBE = 7,
            HPR = 8,
            COUNT = 9,
            IS1002,
            IS1004,
            IS2004,
            MERGED,
            MERGED_INDEXED
        };

        /// <summary>
        /// Baud rates as plain int values.
        /// </summary>
        public static int[] ComSpeeds =
        {
            9600,
            19200,
            38400,
            57600,
            115200,
            230400
        };

        /// <summary>
        /// ReaderType values stored as int.
        /// </summary>
        public static int[] ReadersWithMultipleAntennas =
        {
            (int)ReaderType.FS1001M,
            (int)ReaderType.IS1001MC,
            (int)ReaderType.QuBE
        };
    }
}
