/*
 * Runs a serial port on background tasks and exposes it only through two thread-safe byte queues.
 * DoStart stores the port name and speed and starts a long-running task that configures and opens
 * the port, then starts a receive loop feeding SerialPortRec and a send loop draining
 * SerialPortTrmt. DoStop cancels the one shared token; both loops end, the port is closed and the
 * status returns to Closed. The task is created once in the constructor, so an instance can be
 * started only once.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Management;

namespace TagTracker
{
    class SerialPortClass
    {
        private Task task;
        private CancellationTokenSource cts;

        /// <summary>
        /// Written by the port task and read by callers on other threads.
        /// </summary>
        private bool F_Opened;
        private string AStatus;
        private string APortName;
        private int APortSpeed;

        /// <summary>
        /// Win32 SetCommMask, applied to the port's native handle right after opening.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool SetCommMask(SafeFileHandle hFile, int dwEvtMask);

        private SerialPort ASerialPort;
        /// <summary>
        /// Created without a capacity, so TryAdd is not refused for being full; the receive loop
        /// fills SerialPortRec and the send loop empties SerialPortTrmt.
        /// </summary>
        private BlockingCollection<byte> SerialPortRec;
        private BlockingCollection<byte> SerialPortTrmt;

        /// <summary>
        /// Printable bytes of a line not yet ended by a carriage return, kept between calls to
        /// GetReceivedASCIIString.
        /// </summary>
        private List<byte> sb;

        public SerialPortClass()
        {
            F_Opened = false;
            AStatus = "Closed";
            APortName = "";
            APortSpeed = 0;

            ASerialPort = new SerialPort();
            SerialPortRec = new BlockingCollection<byte>();
            SerialPortTrmt = new BlockingCollection<byte>();

            sb = new List<byte>();

            cts = new CancellationTokenSource();
            // Created but not started; DoStart starts it after setting the name and speed the task
            // body reads.
            task = new Task(obj => SerialPort_Thread(), typeof(Program).Assembly.GetName().Name + ".SerialPort", cts.Token, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Opens the port as 8 data bits, no parity, one stop bit, no handshake and 1 s timeouts;
        /// any exception, including a failed Open, skips to the close and flag reset at the end.
        /// </summary>
        private void SerialPort_Thread()
        {
            try
            {
                ASerialPort.PortName = APortName;
                ASerialPort.BaudRate = APortSpeed;
                ASerialPort.Parity = System.IO.Ports.Parity.None;
                ASerialPort.DataBits = 8;
                ASerialPort.StopBits = System.IO.Ports.StopBits.One;
                ASerialPort.Handshake = System.IO.Ports.Handshake.None;
                ASerialPort.DtrEnable = false;
                ASerialPort.RtsEnable = false;
                ASerialPort.DiscardNull = false;
                ASerialPort.ReadTimeout = 1000;
                ASerialPort.WriteTimeout = 1000;
                ASerialPort.ReadBufferSize = 1024 * 1024;

                ASerialPort.Open();

                if (ASerialPort.IsOpen)
                {
                    ASerialPort.DiscardOutBuffer();
                    ASerialPort.DiscardInBuffer();
                    // The native handle is read by reflection from the base stream's private
                    // _handle field; if that lookup throws, the catch below closes the port.
                    SetCommMask((SafeFileHandle)(ASerialPort.BaseStream.GetType().GetField("_handle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ASerialPort.BaseStream)), 1 + 8 + 16 + 32 + 64 + 128 + 256);

                    AStatus = "Opened";
                    // Set only after the port is open and configured, so IsOpened stays false
                    // during opening.
                    F_Opened = true;

                    // Receive Thread

                    byte[] ReadBuffer = new byte[1024];

                    // Reads whatever BytesToRead reports, at most 1024 bytes per Read, until none
                    // remain, then sleeps 50 ms; e.g. 2500 waiting bytes are read as 1024, 1024
                    // and 452 if no more arrive meanwhile.
                    Task receive_task = new Task(obj => {
                        try
                        {
                            while (!cts.IsCancellationRequested)
                            {
                                int AReadCount = ASerialPort.BytesToRead;

                                while (AReadCount > 0)
                                {
                                    if (AReadCount > ReadBuffer.Length) { AReadCount = ReadBuffer.Length; }
                                    int ARead = ASerialPort.Read(ReadBuffer, 0, AReadCount);
                                    if (ARead > 0) { for (int i = 0; i < ARead; i++) { SerialPortRec.TryAdd(ReadBuffer[i]); } }
                                    AReadCount = ASerialPort.BytesToRead;
                                }

                                Thread.Sleep(50);
                            }
                        }
                        catch { }
                    }, typeof(Program).Assembly.GetName().Name + ".SerialReceiveThread", cts.Token);
                    receive_task.Start();

                    // Transmit Thread

                    byte[] WriteBuffer = new byte[1024];

                    // Fills WriteBuffer until it holds 1024 bytes or the queue runs dry; a partly
                    // filled buffer is written at once, an empty one waits 50 ms and checks
                    // cancellation. E.g. 1500 queued bytes go out as 1024 then 476.
                    Task send_task = new Task(obj => {
                        try
                        {
                            while (!cts.IsCancellationRequested)
                            {
                                int AIndex = 0;
                                while (AIndex < WriteBuffer.Length)
                                {
                                    if (SerialPortTrmt.TryTake(out WriteBuffer[AIndex])) { AIndex++; }
                                    else
                                    {
                                        if (AIndex > 0) { break; }
                                        Thread.Sleep(50);
                                        if (cts.IsCancellationRequested) { break; }
                                    }
                                }

                                if (AIndex > 0) { ASerialPort.Write(WriteBuffer, 0, AIndex); }
                            }
                        }
                        catch { }
                    }, typeof(Program).Assembly.GetName().Name + ".SerialSendThread", cts.Token);
                    send_task.Start();

                    // The port stays open until both loops end; an exception ends only the loop
                    // that raised it, the other runs on until cancellation.
                    receive_task.Wait();
                    send_task.Wait();
                }
            }
            catch { }

            // Close errors are ignored so the flags below are always reset.
            try { ASerialPort.Close(); } catch { }
            F_Opened = false;
            AStatus = "Closed";
        }

        public void DoStart(string AName, int ASpeed) { APortName = AName; APortSpeed = ASpeed; task.Start(); }
        public void DoStop() { cts.Cancel(); }

        /// <summary>
        /// A created but unstarted task is not completed, so this also returns true before DoStart.
        /// </summary>
        public bool IsAlive() { if (task == null) { return false; } else { return !task.IsCompleted; } }
        /// <summary>
        /// Spins on the calling thread, pumping Windows messages with DoEvents until the port task
        /// ends.
        /// </summary>
        public void DoWait() { while (IsAlive()) { System.Windows.Forms.Application.DoEvents(); } }

        // Port Status

        public bool IsOpened() { return F_Opened; }
        public string GetStatus() { return AStatus; }

        // Receive Methods

        public int Read(byte[] ABuffer, int AIndex, int ALength)
        {
            // Returns the count copied; 0 while the port is not open, even if bytes are still
            // queued.
            int i = 0;
            // Up to ALength bytes, stored from AIndex on.
            if (F_Opened) { while (i < ALength) { if (!SerialPortRec.TryTake(out ABuffer[AIndex + i])) { break; } i++; } }
            return i;
        }

        /// <summary>
        /// Empties the whole receive queue into an array, without checking F_Opened.
        /// </summary>
        public byte[] GetReceived()
        {
            byte AByte;
            List<byte> result = new List<byte>();
            while (SerialPortRec.TryTake(out AByte)) { result.Add(AByte); }
            return result.ToArray();
        }

        public bool GetReceivedByte(out byte AByte) { return (SerialPortRec.TryTake(out AByte)); }

        /// <summary>
        /// Keeps bytes 32 to 126, drops every other byte except carriage return (13), which returns
        /// the collected text and clears it. When the queue empties first it returns false and an
        /// empty string, keeping the partial line. E.g. bytes 'O', 'K', 10, 13 give "OK".
        /// </summary>
        public bool GetReceivedASCIIString(out string AString)
        {
            byte b;

            while (SerialPortRec.TryTake(out b))
            {
                if (b == 13) { AString = Encoding.UTF8.GetString(sb.ToArray()); sb.Clear(); return true; }
                else if ((b >= 32) && (b < 127)) { sb.Add(b); }
            }

            AString = string.Empty;

            return false;
        }

        // Transmit Methods

        public void SendByte(byte AByte) { SerialPortTrmt.TryAdd(AByte); }

        public void Send(byte[] ABuffer, int AIndex, int ALength)
        {
            // Indexes past the end of ABuffer are skipped rather than thrown on.
            if (ALength > 0) { for (int i = 0; i < ALength; i++) { if (AIndex + i < ABuffer.Length) { SerialPortTrmt.TryAdd(ABuffer[AIndex + i]); } } }
        }

        public void SendBuffer(byte[] ABuffer)
        {
            if (ABuffer.Length > 0) { for (int i = 0; i < ABuffer.Length; i++) { SerialPortTrmt.TryAdd(ABuffer[i]); } }
        }

        public void SendString(string AString)
        {
            // Only the UTF-8 bytes are queued; no line terminator is added.
            byte[] ABuf = Encoding.UTF8.GetBytes(AString);
            if (ABuf.Length > 0) { for (int i = 0; i < ABuf.Length; i++) { SerialPortTrmt.TryAdd(ABuf[i]); } }
        }

        // USB Device Notification Handler

        public void DoNotifyUSBDeviceChange()
        {
            // Stops the port task when no ports remain or its port name is not among them; the
            // match is an exact, case-sensitive string compare.
            string[] PortList = System.IO.Ports.SerialPort.GetPortNames();

            if (PortList.Length > 0)
            {
                bool F_Found = false;
                foreach (string PortName in PortList) { if (PortName.Equals(ASerialPort.PortName)) { F_Found = true;  break; } }
                if (!F_Found) { DoStop(); }
            }
            else
            {
                DoStop();
            }
        }
    }
}
