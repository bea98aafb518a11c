// Stand-in for a Lantronix device server on this machine: it answers the discovery query that
// TagTracker's device search (src/TLantronix.cs, the Search button of the reader dialog with
// TCP/IP chosen) sends to UDP port 30718, so the search finds one device without any hardware
// or network broadcast. Point the program's LantronixSearchAddress setting (TagTracker.exe.config)
// at the address used here.
//
// Query:  00 00 00 F6 (4 bytes).
// Reply:  00 00 00 F7, a 16-byte firmware block whose bytes 4 and 5 are the two-character product
//         ID, 4 serial number bytes and 6 hardware address bytes: 30 bytes in all, sent from the
//         port the query went to.
//
// Options (all optional):
//   --address <ip>      address to listen on, default 127.0.0.1
//   --port <n>          UDP port to listen on, default 30718
//   --product <id>      product ID, two characters (X1) or their four hex digits (5831), default U3
//   --serial <8 hex>    serial number bytes, default 01020304
//   --mac <12 hex>      hardware address, default 00204A123456 (':' and '-' are allowed)
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;

namespace LantronixStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            string AAddress = "127.0.0.1";
            int    APort    = 30718;
            string AProduct = "U3";
            string ASerial  = "01020304";
            string AMac     = "00204A123456";

            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--address": AAddress = args[i + 1]; break;
                    case "--port":    APort    = int.Parse(args[i + 1]); break;
                    case "--product": AProduct = args[i + 1]; break;
                    case "--serial":  ASerial  = args[i + 1]; break;
                    case "--mac":     AMac     = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("Unknown option " + args[i]);
                        return 1;
                }
            }

            byte[] AReply = new byte[30];
            AReply[3] = 0xF7;
            byte[] AProductBytes = AProduct.Length == 2 ? new byte[] { (byte)AProduct[0], (byte)AProduct[1] } : HexToBytes(AProduct, 2);
            // Firmware block is bytes 4..19; its bytes 4 and 5 (reply bytes 8 and 9) hold the product ID.
            AReply[8] = AProductBytes[0];
            AReply[9] = AProductBytes[1];
            Array.Copy(HexToBytes(ASerial, 4), 0, AReply, 20, 4);
            Array.Copy(HexToBytes(AMac.Replace(":", "").Replace("-", ""), 6), 0, AReply, 24, 6);

            using (UdpClient AUdp = new UdpClient(new IPEndPoint(IPAddress.Parse(AAddress), APort)))
            {
                Console.WriteLine("Lantronix stand-in: product {0}{1}, listening on {2}:{3} (Ctrl+C ends)",
                                  (char)AProductBytes[0], (char)AProductBytes[1], AAddress, APort);
                while (true)
                {
                    IPEndPoint AFrom = new IPEndPoint(IPAddress.Any, 0);
                    byte[] AQuery = AUdp.Receive(ref AFrom);
                    Console.WriteLine("Query from {0}: {1}", AFrom, BitConverter.ToString(AQuery));
                    if (AQuery.Length == 4 && AQuery[0] == 0x00 && AQuery[1] == 0x00 && AQuery[2] == 0x00 && AQuery[3] == 0xF6)
                    {
                        AUdp.Send(AReply, AReply.Length, AFrom);
                        Console.WriteLine("Reply to {0}: {1}", AFrom, BitConverter.ToString(AReply));
                    }
                    else
                    {
                        Console.WriteLine("Not a discovery query, no reply.");
                    }
                }
            }
        }

        static byte[] HexToBytes(string AHex, int ACount)
        {
            if (AHex.Length != ACount * 2) throw new ArgumentException("Expected " + (ACount * 2) + " hex digits: " + AHex);
            byte[] ABytes = new byte[ACount];
            for (int i = 0; i < ACount; i++) ABytes[i] = byte.Parse(AHex.Substring(i * 2, 2), NumberStyles.HexNumber);
            return ABytes;
        }
    }
}
