// Stand-in for a fish-tag reader on a TCP port of 127.0.0.1 (a reader behind a device server, as
// TagTracker reaches it with "TCP/IP" chosen in the reader dialog), so that the program's own
// reader code (src/ReaderClass.cs, src/TCPPortClass.cs, src/RecordClass.cs,
// src/tReaderRecordParsingClass.cs) runs without any reader or network.
//
// It answers the connection check that ReaderClass sends for the chosen model
// (Reader_ConnectionCheckReqMessage), in the form Reader_ProcessReceived and
// DoProcessLowLevelMessage take as a success:
//   0 IS1001, 1 IS1001-MC, 2 FS2020  request A5 05 A4 70 0D; answer the low-level frame
//                                    A4 03 <code> <CRC-16 high> <CRC-16 low> 0D, code 2, 3 or 5,
//                                    CRC-16 (src/tCRC16.cs) over A4 03 <code> from 0
//   3 FS1001M                        "tc" CR;   answer "dd-MM-yyyy HH:mm:ss" CR LF
//   4 FS1001A                        "dp" CR;   answer "MESSAGE: COM2 baud rate: 115200" CR LF
//   6 FS2020 v1.3                    "rdt" CR;  answer a 54-character line, "MM-dd-yyyy HH:mm:ss"
//                                               from character 35, CR LF
//   8 HPR+                           "rut" CR LF; answer "CMD 1:rut" CR LF
//   5 CSI Probe Reader, 7 QuBE       ReaderClass sends no check and takes no answer for these, so
//                                    it never counts them as connected and collects nothing.
// Only the plain link is supported: not the FS2020's BPA protocol (the reader's "BPA Protocol"
// box), not the AES-256 link (its IV and cipher text are only shown here), and no password prompt
// (with "Password" ticked TCPPortClass waits 10 s for the prompt, then goes on without it).
//
// While a client is connected it sends the lines of the given text file, each ended by CR LF, one
// each interval, over and over or once. ReaderClass drops every line that arrives before its first
// check is answered, so for models with a check the lines start after the first answer. It makes
// no tag lines of its own. Everything received (the check requests, what is typed in the
// program's Communications box) is written to the console, one line per CR or LF, other bytes as
// <XX>. After a client leaves it waits for the next one.
//
// Options (all optional):
//   --port <n>          TCP port on 127.0.0.1, default 10001
//   --model <n>         reader model, the index into tReader.ReaderTypeStr (0..8), default 3
//   --file <path>       text file of lines to send, default none (nothing is sent)
//   --interval <ms>     time between two lines, default 1000
//   --once              send the file's lines once per connection, not over and over
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TagTracker;

namespace ReaderStandIn
{
    static class Program
    {
        static readonly string[] ReaderTypeStr =
        {
            "IS1001", "IS1001-MC", "FS2020", "FS1001M", "FS1001A", "CSI Probe Reader", "FS2020 v1.3", "QuBE", "HPR+"
        };

        /// <summary>
        /// One connected client: its stream, the send lock, and what the receive thread has seen.
        /// </summary>
        class tClient
        {
            public NetworkStream Stream;
            public object SendLock = new object();
            public volatile bool F_Closed;
            public volatile bool F_CheckAnswered;
        }

        static int Main(string[] args)
        {
            int    APort     = 10001;
            int    AModel    = 3;
            string AFileName = null;
            int    AInterval = 1000;
            bool   F_Once    = false;

            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--once": F_Once = true; break;
                    case "--port":     if (++i < args.Length) { APort     = int.Parse(args[i]); } break;
                    case "--model":    if (++i < args.Length) { AModel    = int.Parse(args[i]); } break;
                    case "--file":     if (++i < args.Length) { AFileName = args[i]; } break;
                    case "--interval": if (++i < args.Length) { AInterval = int.Parse(args[i]); } break;
                    default:
                        Console.Error.WriteLine("Unknown option " + args[i]);
                        return 1;
                }
            }
            if ((AModel < 0) || (AModel >= ReaderTypeStr.Length))
            {
                Console.Error.WriteLine("--model must be 0.." + (ReaderTypeStr.Length - 1).ToString());
                return 1;
            }

            List<string> ALines = new List<string>();
            if (AFileName != null)
            {
                foreach (string ALine in File.ReadAllLines(AFileName))
                {
                    if (ALine.Length > 0) ALines.Add(ALine);
                }
            }

            TcpListener AListener = new TcpListener(IPAddress.Loopback, APort);
            AListener.Start();
            Console.WriteLine("Reader stand-in: model {0} ({1}), listening on 127.0.0.1:{2}, {3} line(s) every {4} ms{5} (Ctrl+C ends)",
                              AModel, ReaderTypeStr[AModel], APort, ALines.Count, AInterval, F_Once ? ", once" : ", over and over");
            if (CheckRequest(AModel) == null)
            {
                Console.WriteLine("Note: TagTracker sends no connection check for this model and never counts it as connected.");
            }

            while (true)
            {
                TcpClient ATcpClient = AListener.AcceptTcpClient();
                Console.WriteLine("Client connected from {0}", ATcpClient.Client.RemoteEndPoint);
                DoServeClient(ATcpClient, AModel, ALines, AInterval, F_Once);
                Console.WriteLine("Client left; waiting for the next one");
            }
        }

        /// <summary>
        /// Sends the lines while the client stays connected; a receive thread answers the checks.
        /// </summary>
        static void DoServeClient(TcpClient ATcpClient, int AModel, List<string> ALines, int AInterval, bool F_Once)
        {
            tClient AClient = new tClient { Stream = ATcpClient.GetStream() };
            Thread AReceiveThread = new Thread(() => DoReceive(AClient, AModel)) { IsBackground = true };
            AReceiveThread.Start();

            bool F_Waiting = (CheckRequest(AModel) != null) && (ALines.Count > 0);
            if (F_Waiting) Console.WriteLine("Lines start after the first connection check is answered");
            int ALineIndex = 0;
            while (!AClient.F_Closed)
            {
                bool F_Send = (ALines.Count > 0) && ((CheckRequest(AModel) == null) || AClient.F_CheckAnswered) && !(F_Once && (ALineIndex >= ALines.Count));
                if (!F_Send)
                {
                    Thread.Sleep(50);
                    continue;
                }
                string ALine = ALines[ALineIndex % ALines.Count];
                if (!DoSend(AClient, Encoding.ASCII.GetBytes(ALine + "\r\n"))) break;
                Console.WriteLine(">> " + ALine);
                ALineIndex++;
                if (!F_Once && (ALineIndex >= ALines.Count)) ALineIndex = 0;
                if (F_Once && (ALineIndex >= ALines.Count)) Console.WriteLine("All lines sent once");

                Stopwatch AWatch = Stopwatch.StartNew();
                while (!AClient.F_Closed && (AWatch.ElapsedMilliseconds < AInterval)) Thread.Sleep(Math.Min(50, AInterval));
            }

            AClient.F_Closed = true;
            try { ATcpClient.Close(); } catch { }
            AReceiveThread.Join(1000);
        }

        /// <summary>
        /// Writes what arrives to the console and answers a check request that ends with its CR.
        /// </summary>
        static void DoReceive(tClient AClient, int AModel)
        {
            byte[] ARequest = CheckRequest(AModel);
            byte[] ABuffer = new byte[1024];
            List<byte> ALine = new List<byte>();
            try
            {
                while (true)
                {
                    int ACount = AClient.Stream.Read(ABuffer, 0, ABuffer.Length);
                    if (ACount == 0) break;
                    for (int i = 0; i < ACount; i++)
                    {
                        byte AByte = ABuffer[i];
                        if ((AByte != 0x0D) && (AByte != 0x0A))
                        {
                            ALine.Add(AByte);
                            continue;
                        }
                        if (ALine.Count == 0) continue;
                        Console.WriteLine("<< " + ShowBytes(ALine));
                        if ((AByte == 0x0D) && (ARequest != null) && SameBytes(ALine, ARequest))
                        {
                            byte[] AAnswer = CheckAnswer(AModel);
                            if (!DoSend(AClient, AAnswer)) break;
                            Console.WriteLine(">> " + ShowBytes(new List<byte>(AAnswer)) + "   (connection check answer)");
                            AClient.F_CheckAnswered = true;
                        }
                        ALine.Clear();
                    }
                }
            }
            catch { }
            if (ALine.Count > 0) Console.WriteLine("<< " + ShowBytes(ALine));
            AClient.F_Closed = true;
        }

        static bool DoSend(tClient AClient, byte[] ABytes)
        {
            try
            {
                lock (AClient.SendLock) { AClient.Stream.Write(ABytes, 0, ABytes.Length); }
                return true;
            }
            catch
            {
                AClient.F_Closed = true;
                return false;
            }
        }

        /// <summary>
        /// The check request of the model without its closing CR (and LF), or null for none.
        /// </summary>
        static byte[] CheckRequest(int AModel)
        {
            switch (AModel)
            {
                case 0:
                case 1:
                case 2: return new byte[] { 0xA5, 0x05, 0xA4, 0x70 };
                case 3: return Encoding.ASCII.GetBytes("tc");
                case 4: return Encoding.ASCII.GetBytes("dp");
                case 6: return Encoding.ASCII.GetBytes("rdt");
                case 8: return Encoding.ASCII.GetBytes("rut");
            }
            return null;
        }

        static byte[] CheckAnswer(int AModel)
        {
            switch (AModel)
            {
                case 0: return LowLevelFrame(2);
                case 1: return LowLevelFrame(3);
                case 2: return LowLevelFrame(5);
                case 3: return Encoding.ASCII.GetBytes(DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "\r\n");
                case 4: return Encoding.ASCII.GetBytes("MESSAGE: COM2 baud rate: 115200\r\n");
                case 6: return Encoding.ASCII.GetBytes("Reader date and time:".PadRight(35) + DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "\r\n");
                case 8: return Encoding.ASCII.GetBytes("CMD 1:rut\r\n");
            }
            return new byte[0];
        }

        /// <summary>
        /// A4, length 3 (A4, length and code), the code, the CRC-16 of those three from 0 high byte
        /// first, CR.
        /// </summary>
        static byte[] LowLevelFrame(byte ACode)
        {
            byte[] AFrame = { 0xA4, 0x03, ACode, 0, 0, 0x0D };
            ushort ACRC = 0;
            for (int i = 0; i < 3; i++) ACRC = tCRC16.CalcByte(ACRC, AFrame[i]);
            AFrame[3] = (byte)(ACRC >> 8);
            AFrame[4] = (byte)ACRC;
            return AFrame;
        }

        static bool SameBytes(List<byte> ALine, byte[] ABytes)
        {
            if (ALine.Count != ABytes.Length) return false;
            for (int i = 0; i < ABytes.Length; i++)
            {
                if (ALine[i] != ABytes[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// Printable ASCII as it is, other bytes (CR and LF too) as &lt;XX&gt;.
        /// </summary>
        static string ShowBytes(List<byte> ABytes)
        {
            StringBuilder AString = new StringBuilder();
            foreach (byte AByte in ABytes)
            {
                if ((AByte >= 0x20) && (AByte < 0x7F)) AString.Append((char)AByte);
                else AString.Append("<" + AByte.ToString("X2") + ">");
            }
            return AString.ToString();
        }
    }
}
