/*
 * Discovers devices on the local network over UDP and describes each one by matching a
 * two-character code from its reply against a built-in table of models. Search resets the shared
 * state and starts a background task that sends one four-byte query to port 30718, collects
 * matching 30-byte replies into LantronixDevice, and sets F_Done once the list, DeviceListCount
 * and the message fields are final. A caller can poll F_Done, because Search clears it before the
 * task starts. The GetDevice* helpers turn a stored device into display strings, and the ones that
 * use the table return defaults until DoInitializePIB has filled it. ReadLantronixPIB is a
 * separate routine that reads an XML device description file and writes C# statements that build a
 * table of the same shape.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Xml;
using System.IO;

namespace TagTracker
{
    /// <summary>
    /// Holds the model table, the results of the latest search and its status flags. The search
    /// task and the calling thread share these fields.
    /// </summary>
    public class TLantronix
    {
        public string Version = "1.1";

        /// <summary>
        /// One row of the model table: the two-character ID that a device reports, its descriptive
        /// strings and a port count. Rows are matched by ID with ordinal comparison, so "3e" and
        /// "3E" would be different IDs.
        /// </summary>
        public struct TLantronixPIB
        {
            public string ID;
            public string Name;
            public string Type;
            public string Family;
            public string Class;
            public int Ports;

            public TLantronixPIB(string DeviceID, string DeviceName, string DeviceType, string DeviceFamily, string DeviceClass, int DevicePorts)
            {
                ID        = DeviceID;
                Name      = DeviceName;
                Type      = DeviceType;
                Family    = DeviceFamily;
                Class     = DeviceClass;
                Ports     = DevicePorts;
            }
        }
        /// <summary>
        /// One discovered device. Its byte arrays are sized to the slices of the 30-byte reply that
        /// are copied into them: 16 firmware bytes, 4 serial bytes and 6 MAC bytes.
        /// </summary>
        public class TLantronixDevice
        {
            public byte[]         Serial;
            public byte[]         FirmWare;
            public byte[]         MackAddress;
            public IPAddress      ipAddress;
            public string         Network;
            public bool           Selected;

            /// <summary>
            /// The arrays start zeroed and are filled by the search loop after construction.
            /// Selected starts false, and nothing in this class changes it.
            /// </summary>
            public TLantronixDevice (IPAddress AAddress)
            {
              Serial      = new byte[4];
              FirmWare    = new byte[16];
              MackAddress = new byte[6];
              ipAddress   = AAddress;
              Network     = "";
              Selected    = false;
            }
        }

        /// <summary>
        /// False while a search is running. The search task sets it at each of its three return
        /// points, so a poller also stops waiting after a setup or send error.
        /// </summary>
        public bool               F_Done;
        /// <summary>
        /// Number of valid rows in LantronixPIB. Every lookup scans only this many rows, so while
        /// it is 0 (before DoInitializePIB runs) each lookup falls through to its default result.
        /// </summary>
        public int                LantronixPIBCount;
        public TLantronixPIB[]    LantronixPIB;

        /// <summary>
        /// Number of filled slots at the front of LantronixDevice. Slots past it can still hold
        /// device objects from an earlier, larger search, so readers must stop at this count.
        /// </summary>
        public int                DeviceListCount;
        /// <summary>
        /// Caps both the size of the device array and the number of replies the receive loop
        /// accepts, so the array index can never run past its end.
        /// </summary>
        private const int         DeviceListMaxCount           = 256;
        /// <summary>
        /// InfoMessage and ErrorMessage are cleared when a search begins. ErrorMessage is set when
        /// socket setup or the send fails, and InfoMessage is set when no device replied.
        /// </summary>
        public string             InfoMessage                  = string.Empty;
        public string             ErrorMessage                 = string.Empty;
        /// <summary>
        /// Query payload sent once per search. An accepted reply must start with the same three
        /// zero bytes followed by 0xF7 instead of 0xF6.
        /// </summary>
        private byte[]            MessageF6                    = new byte[4] {0x00, 0x00, 0x00, 0xF6};
        /// <summary>
        /// Receive buffer reused for every datagram. Only its first 30 bytes are examined or
        /// copied.
        /// </summary>
        private byte[]            RecBuffer                    = new byte[256];
        /// <summary>
        /// Index of the first device found, assigned only while it is still negative. Nothing here
        /// resets it, so an index chosen in an earlier search survives later searches.
        /// </summary>
        public int                DeviceSelected               = -1;
        public TLantronixDevice[] LantronixDevice              = new TLantronixDevice [DeviceListMaxCount];

        /// <summary>
        /// Fills the model table. It must run before the GetDevice* lookups return anything but
        /// their defaults.
        /// </summary>
        public void DoInitializePIB()
        {
            // Giving the size 125 together with an initializer makes the compiler demand exactly
            // 125 rows. Adding or removing a row therefore means changing this number and
            // LantronixPIBCount together.
            LantronixPIB = new TLantronixPIB[125] {
            new TLantronixPIB("3Q", "UDS-10/Cobox 4.x", "Device Server", "UDS", "CobOS.Device", 1),
	        new TLantronixPIB("X1", "xPort-01", "Embedded Device Server", "xPort", "CobOS.XPort.XPortDevice", 1),
	        new TLantronixPIB("A1", "xPort AR", "Embedded Device Server", "xPort", "Evolution.XPort.XPortARDevice", 2),
	        new TLantronixPIB("3L", "UDS-10/Cobox 5.x", "Device Server", "UDS", "CobOS.Device", 1),
	        new TLantronixPIB("AD", "UDS-10/Cobox-FL IAP DF1 Multi-Master", "Device Server", "UDS", "CobOS.Device", 2),
	        new TLantronixPIB("AM", "UDS-10/Cobox-FL IAP Modbus Bridge", "Device Server", "UDS", "CobOS.Device", 1),
	        new TLantronixPIB("AQ", "UDS-10/Cobox-FL IAP Standard Tunnel", "Device Server", "UDS", "CobOS.Device", 2),
	        new TLantronixPIB("2M", "Micro", "Device Server", "Micro", "CobOS.Device", 2),
	        new TLantronixPIB("3M", "Micro-100", "Device Server", "Micro", "CobOS.Device", 1),
	        new TLantronixPIB("IA", "xPress DR+ Wireless", "Device Server", "xPress", "CobOS.Device", 2),
	        new TLantronixPIB("rA", "xPress DR+", "Device Server", "xPress", "CobOS.Device", 2),
	        new TLantronixPIB("DA", "UDS100/xPress DR IAP", "Device Server", "UDS", "CobOS.Device", 1),
	        new TLantronixPIB("3D", "UDS100/xPress DR", "Device Server", "UDS", "CobOS.Device", 1),
	        new TLantronixPIB("U2", "UDS200", "Device Server", "UDS", "CobOS.Device", 2),
	        new TLantronixPIB("U3", "UDS1100", "Device Server", "UDS", "CobOS.Device", 1),
	        new TLantronixPIB("U4", "UDS2100", "Device Server", "UDS", "CobOS.Device", 2),
	        new TLantronixPIB("U5", "xDirect", "Device Server", "xDirect", "CobOS.XPort.XPortExDevice", 1),
	        new TLantronixPIB("U6", "NetPort", "Device Server", "NetPort", "CobOS.XPort.XPortExDevice", 1),
	        new TLantronixPIB("TA", "xDirect-IAP", "Device Server", "xDirect", "CobOS.XPort.XPortExDevice", 1),
	        new TLantronixPIB("UA", "UDS1100-IAP", "Device Server", "UDS", "CobOS.Device", 1),
	        new TLantronixPIB("4M", "Micro-100", "Device Server", "Micro", "CobOS.Device", 1),
	        new TLantronixPIB("X2", "xPort-03/04", "Embedded Device Server", "xPort", "CobOS.XPort.XPortExDevice", 1),
	        new TLantronixPIB("X3", "xPort485", "Embedded Device Server", "xPort", "CobOS.XPort.XPort485Device", 1),
	        new TLantronixPIB("X4", "xPort-01", "Embedded Device Server", "xPort", "CobOS.XPort.XPortDevice", 1),
	        new TLantronixPIB("X5", "xPort-03/04", "Embedded Device Server", "xPort", "CobOS.XPort.XPortExDevice", 1),
	        new TLantronixPIB("X6", "xPico", "Embedded Device Server", "xPico", "CobOS.XPort.XPortExDevice", 1),
	        new TLantronixPIB("PA", "xPico-IAP", "Embedded Device Server", "xPico", "CobOS.XPort.XPortExDevice", 1),
	        new TLantronixPIB("XA", "xPort-IAP", "Embedded Device Server", "xPort", "CobOS.XPort.XPortExIAPDevice", 1),
	        new TLantronixPIB("YM", "xPort-IAP-05", "Embedded Device Server", "xPort", "CobOS.XPort.XPortExIAPDevice", 1),
	        new TLantronixPIB("V2", "LTX110", "Device Server", "LTX", "CobOS.XPort.XPortDevice", 1),
     	    new TLantronixPIB("SC", "SecureLinx Console Manager", "Console Manager", "SecureLinx", "SecureLinx.SecureLinxDevice", 0),
	        new TLantronixPIB("S1", "SLC01", "Console Server", "SecureLinx", "SecureLinx.SecureLinxDevice", 1),
	        new TLantronixPIB("S2", "SLC02", "Console Server", "SecureLinx", "SecureLinx.SecureLinxDevice", 2),
	        new TLantronixPIB("S3", "SLC04", "Console Server", "SecureLinx", "SecureLinx.SecureLinxDevice", 4),
	        new TLantronixPIB("S4", "SLC08", "Console Server", "SecureLinx", "SecureLinx.SecureLinxDevice", 8),
	        new TLantronixPIB("S5", "SLC16", "Console Server", "SecureLinx", "SecureLinx.SecureLinxDevice", 16),
	        new TLantronixPIB("S6", "SLC32", "Console Server", "SecureLinx", "SecureLinx.SecureLinxDevice", 32),
	        new TLantronixPIB("S7", "SLC48", "Console Server", "SecureLinx", "SecureLinx.SecureLinxDevice", 48),
	        new TLantronixPIB("M1", "SLM", "Console Manager", "SecureLinx", "SecureLinx.SecureLinxDevice", 0),
	        new TLantronixPIB("W1", "WiPort", "Embedded Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 2),
	        new TLantronixPIB("W2", "WiBox", "Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 2),
	        new TLantronixPIB("W3", "WiPort 485", "Embedded Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 2),
	        new TLantronixPIB("W4", "WiPort", "Embedded Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 2),
	        new TLantronixPIB("W6", "WiPort b/g", "Embedded Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 2),
	        new TLantronixPIB("W5", "WiBox", "Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 2),
	        new TLantronixPIB("W7", "WiBox b/g", "Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 2),
	        new TLantronixPIB("WA", "WiPort-IAP", "Embedded Device Server", "Wireless", "CobOS.XPort.WiPortIAPDevice", 2),
	        new TLantronixPIB("FX", "WiPort NR", "Embedded Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 2),
	        new TLantronixPIB("D1", "SDS1100", "Device Server", "SDS", "CobOS.Device", 1),
	        new TLantronixPIB("D2", "SDS2100", "Device Server", "SDS", "CobOS.Device", 2),
	        new TLantronixPIB("D3", "SDS1101", "Device Server", "SDS", "CobOS.Device", 1),
	        new TLantronixPIB("D4", "SDS2101", "Device Server", "SDS", "CobOS.Device", 2),
	        new TLantronixPIB("V1", "VDS100", "Device Server", "VDS", "CobOS.Device", 1),
	        new TLantronixPIB("A2", "EDS4100", "Device Server", "EDS", "Evolution.XPort.XPortARDevice", 4),
	        new TLantronixPIB("A3", "EDS32PR", "Device Server", "EDS", "Evolution.XPort.XPortARDevice", 32),
	        new TLantronixPIB("A4", "EDS16PR", "Device Server", "EDS", "Evolution.XPort.XPortARDevice", 16),
	        new TLantronixPIB("A5", "xPress I/O", "Device Server", "xPress", "Evolution.XPort.XPortARDevice", 2),
	        new TLantronixPIB("A6", "WiPort NR+ SDK", "Embedded Device Server", "WiPort-NR+", "Evolution.XPort.XPortARDevice", 2),
	        new TLantronixPIB("A7", "EDS8PR", "Device Server", "EDS", "Evolution.XPort.XPortARDevice", 8),
	        new TLantronixPIB("L1", "OneTouch", "Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 1),
	        new TLantronixPIB("L2", "OneTouch b/g", "Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 1),
	        new TLantronixPIB("W8", "MatchPort b/g", "Embedded Device Server", "MatchPort", "CobOS.XPort.WiPortDevice", 2),
	        new TLantronixPIB("FY", "MatchPort NR", "Embedded Device Server", "MatchPort", "CobOS.XPort.WiPortDevice", 2),
	        new TLantronixPIB("X7", "xPort Direct", "Embedded Device Server", "xPort", "CobOS.XPort.XPortExDevice", 1),
	        new TLantronixPIB("A8", "MatchPort AR", "Embedded Device Server", "MatchPort", "Evolution.XPort.XPortARDevice", 2),
	        new TLantronixPIB("A9", "MatchPort b/g Pro", "Embedded Device Server", "MatchPort", "Evolution.XPort.XPortARDevice", 2),
	        new TLantronixPIB("W9", "WiSpan", "Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 1),
	        new TLantronixPIB("K1", "Spider", "KVM", "SecureLinx", "SecureLinx.SecureLinxDevice", 0),
	        new TLantronixPIB("K2", "Spider Duo", "KVM", "SecureLinx", "SecureLinx.SecureLinxDevice", 0),
	        new TLantronixPIB("I1", "IntelliBox I/O 2100", "Device Server", "IntelliBox", "Evolution.XPort.XPortARDevice", 2),
	        new TLantronixPIB("X8", "xPort Direct+", "Embedded Device Server", "xPort", "CobOS.XPort.XPortExDevice", 1),
	        new TLantronixPIB("X9", "xPort-05", "Embedded Device Server", "xPort", "CobOS.XPort.XPortExDevice", 1),
	        new TLantronixPIB("XC", "xChip", "Embedded Device Server", "xPort", "CobOS.XPort.XPortExDevice", 1),
	        new TLantronixPIB("XD", "xChip Direct", "Embedded Device Server", "xPort", "CobOS.XPort.XPortExDevice", 1),
	        new TLantronixPIB("B1", "SLB0884 (Branch Office Manager)", "Console Manager", "SecureLinx", "SecureLinx.SecureLinxDevice", 8),
	        new TLantronixPIB("B3", "SLB0888 (Branch Office Manager)", "Console Manager", "SecureLinx", "SecureLinx.SecureLinxDevice", 8),
	        new TLantronixPIB("E1", "EDS8PS", "Device Server", "EDS", "Evolution.XPort.XPortARDevice", 8),
	        new TLantronixPIB("E2", "EDS16PS", "Device Server", "EDS", "Evolution.XPort.XPortARDevice", 16),
	        new TLantronixPIB("E3", "EDS2100", "Device Server", "EDS", "Evolution.XPort.XPortARDevice", 2),
	        new TLantronixPIB("E4", "EDS1100", "Device Server", "EDS", "Evolution.XPort.XPortARDevice", 1),
	        new TLantronixPIB("E5", "xPort Pro", "Embedded Device Server", "xPort", "Evolution.XPort.XPortARDevice", 1),
	        new TLantronixPIB("R1", "DRIG", "Device Server", "xPress", "CobOS.Device", 2),
	        new TLantronixPIB("GA", "WiPort b/g IAP", "Embedded Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 2),
	        new TLantronixPIB("L3", "WiBatt", "Device Server", "Wireless", "CobOS.XPort.WiPortDevice", 1),
	        new TLantronixPIB("M2", "SLM", "Console Manager", "SecureLinx", "SecureLinx.SecureLinxDevice", 0),
	        new TLantronixPIB("B2", "SLB1684 (Branch Office Manager)", "Console Manager", "SecureLinx", "SecureLinx.SecureLinxDevice", 16),
	        new TLantronixPIB("3e", "EPS2-100", "Print Server", "EPS", "Gordian.Device", 2),
	        new TLantronixPIB("3f", "EPS4-100", "Print Server", "EPS", "Gordian.Device", 4),
	        new TLantronixPIB("5c", "LPS1-T", "Print Server", "LPS", "Gordian.Device", 1),
	        new TLantronixPIB("2c", "ETS4PS", "Terminal Server", "ETS", "Gordian.Device", 4),
	        new TLantronixPIB("1c", "ETS8PS", "Terminal Server", "ETS", "Gordian.Device", 8),
	        new TLantronixPIB("1d", "ETS16PS", "Terminal Server", "ETS", "Gordian.Device", 16),
	        new TLantronixPIB("9d", "ETS16PR", "Terminal Server", "ETS", "Gordian.Device", 16),
	        new TLantronixPIB("9c", "ETS32PR", "Terminal Server", "ETS", "Gordian.Device", 32),
	        new TLantronixPIB("9e", "ETS422PR", "Device Server", "ETS", "Gordian.Device", 16),
	        new TLantronixPIB("8a", "LRS1", "Remote Access Server", "LRS", "Gordian.Device", 1),
	        new TLantronixPIB("6a", "LRS2", "Remote Access Server", "LRS", "Gordian.Device", 2),
	        new TLantronixPIB("7a", "LRS16", "Remote Access Server", "LRS", "Gordian.Device", 16),
	        new TLantronixPIB("9b", "LRS16F", "Remote Access Server", "LRS", "Gordian.Device", 16),
	        new TLantronixPIB("9a", "LRS32F", "Remote Access Server", "LRS", "Gordian.Device", 32),
	        new TLantronixPIB("5e", "MPS100", "Print Server", "MPS", "Gordian.Device", 1),
	        new TLantronixPIB("5b", "MSS1", "Device Server", "MSS", "Gordian.Device", 1),
	        new TLantronixPIB("5f", "MSS100", "Device Server", "MSS", "Gordian.Device", 1),
	        new TLantronixPIB("10d", "MSS4", "Device Server", "MSS", "Gordian.Device", 4),
	        new TLantronixPIB("5d", "MSS485-T", "Device Server", "MSS", "Gordian.Device", 2),
	        new TLantronixPIB("5g", "MSSlite", "Device Server", "MSS", "Gordian.Device", 1),
	        new TLantronixPIB("5i", "MSSlitex", "Device Server", "MSS", "Gordian.Device", 1),
	        new TLantronixPIB("5h", "MSS-VIA", "Device Server", "MSS", "Gordian.Device", 2),
	        new TLantronixPIB("11e", "SCS100", "Console Server", "SCS", "Gordian.Device", 1),
	        new TLantronixPIB("11a", "SCS200", "Console Server", "SCS", "Gordian.Device", 2),
	        new TLantronixPIB("11b", "SCS400", "Console Server", "SCS", "Gordian.Device", 4),
	        new TLantronixPIB("11c", "SCS1600", "Console Server", "SCS", "Gordian.Device", 16),
	        new TLantronixPIB("11d", "SCS3200", "Console Server", "SCS", "Gordian.Device", 32),
	        new TLantronixPIB("P0", "PremierWave NR", "Device Server", "PremierWave", "Linux.PremierWave", 2),
            new TLantronixPIB("P1", "PremierWave EN", "Device Server", "PremierWave", "Linux.PremierWave", 2),
            new TLantronixPIB("P2", "PremierWave XN", "Device Server", "PremierWave", "Linux.PremierWave", 2),
            new TLantronixPIB("P3", "PremierWave XC", "Device Server", "PremierWave", "Linux.PremierWave", 2),
            new TLantronixPIB("P5", "xPrintServer", "Device Server", "xPrintServer", "Linux.PremierWave", 2),
            new TLantronixPIB("P6", "PremierWave XC HSPA+", "Device Server", "PremierWave", "Linux.PremierWave", 2),
            new TLantronixPIB("E6", "EDS-MD", "Device Server", "EDS-MD", "Linux.PremierWave", 4),
            new TLantronixPIB("E7", "xSenso 21xx Series", "Device Server", "xSenso", "Linux.PremierWave", 0),
            new TLantronixPIB("E8", "xPort Pro Lx6", "Device Server", "xPort", "Linux.PremierWave", 1),
            new TLantronixPIB("E9", "EDS2100-02", "Device Server", "EDS", "Linux.PremierWave", 0),
            new TLantronixPIB("5M", "Micro125", "Embedded Device Server", "Micro", "CobOS.XPort.XPortExDevice", 2),
            new TLantronixPIB("CA", "Micro125-IAP", "Embedded Device Server", "Micro", "CobOS.XPort.XPortExDevice", 2) };

            // The lookups loop up to this count rather than the array length, so it has to match
            // the row count above.
            LantronixPIBCount = 125;
        }

        /// <summary>
        /// Runs on the task thread started by Search. It resets the result fields, opens a UDP
        /// socket, sends the query and gathers replies until a receive times out or the list is
        /// full.
        /// </summary>
        private void DoSearchLantronixDevices()
        {
            // Read once per search. Its DomainName is stamped on every device found in this
            // search.
            IPGlobalProperties IpProp = IPGlobalProperties.GetIPGlobalProperties();

            DeviceListCount           = 0;
            InfoMessage               = string.Empty;
            ErrorMessage              = string.Empty;

            EndPoint destination;
            Socket   UDPsRead;
            try
            {
              // The query goes to the LantronixSearchAddress app setting, or to broadcast without it.
              string ASearchAddress          = System.Configuration.ConfigurationManager.AppSettings["LantronixSearchAddress"];
              // IPAddress.Parse throws a FormatException when the setting is not a valid address.
              // That exception lands in the catch below and is reported as the general network
              // error.
              destination                    = new IPEndPoint(ASearchAddress == null ? IPAddress.Broadcast : IPAddress.Parse(ASearchAddress), 30718);
              UDPsRead                       = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
              UDPsRead.EnableBroadcast       = true;
              // After 2000 ms without a datagram, ReceiveFrom throws a SocketException. That
              // exception is how the collection loop normally ends, so the search lasts about two
              // seconds past the last datagram received.
              UDPsRead.ReceiveTimeout        = 2000;
            }
            catch
            {
                // The search ends here with no devices listed. F_Done is still set so that a
                // poller does not wait forever.
                ErrorMessage = "Error accessing local network.\r\n" +
                        "Verify your computer network settings."; 
                F_Done = true;
                return;
            };

            try
            {

              // The query is sent once, with no retry. Devices that miss it simply do not appear
              // in the list.
              UDPsRead.SendTo(MessageF6, destination);
            }
            catch
            {
                ErrorMessage = "Error accessing local network.\r\n" +
                        "Verify computer/current user has been granted a network access.";
                // This path returns before the Close at the end of the method, so it closes the
                // socket itself.
                UDPsRead.Close();
                F_Done = true;
                return;
            };

            // Stops at DeviceListMaxCount, or earlier when the catch below breaks out on a timeout
            // or any other exception.
            while (DeviceListCount < DeviceListMaxCount)
            {
              try
              {
                // ReceiveFrom replaces this placeholder with the sender's address and port.
                EndPoint ReadPoint = new IPEndPoint(IPAddress.Any, 0);
                for (int i = 0; i < 30; i++) RecBuffer[i] = 0x00;
                // A datagram is accepted only if it is exactly 30 bytes long, came from source
                // port 30718 and starts with 00 00 00 F7. Any other datagram is ignored, and the
                // loop waits again with a new timeout. The four-byte query itself fails the length
                // test, so an echo of it is never listed.
                if ((UDPsRead.ReceiveFrom(RecBuffer, ref ReadPoint) == 30) && 
                      (((IPEndPoint)ReadPoint).Port == 30718) && 
                      RecBuffer[3] == 0xF7 && RecBuffer[2] == 0x00 && RecBuffer[1] == 0x00 && RecBuffer[0] == 0x00)
                  {
                    // The device address comes from the sender of the datagram, not from the
                    // payload.
                    LantronixDevice[DeviceListCount] = new TLantronixDevice(((IPEndPoint)ReadPoint).Address); 
                    // Reply layout: bytes 0–3 are the header, bytes 4–19 are copied to FirmWare,
                    // bytes 20–23 to Serial and bytes 24–29 to MackAddress.
                    for (int i = 0; i < 4; i++) LantronixDevice[DeviceListCount].Serial[i] = RecBuffer[i + 20];
                    for (int i = 0; i < 16; i++) LantronixDevice[DeviceListCount].FirmWare[i] = RecBuffer[i + 4];
                    for (int i = 0; i < 6; i++) LantronixDevice[DeviceListCount].MackAddress[i] = RecBuffer[i + 24];
					// This is the local host's domain name, not anything the device reported, so
					// every device from one search gets the same value.
					LantronixDevice[DeviceListCount].Network = IpProp.DomainName.ToString();
                    if (DeviceSelected < 0) DeviceSelected = DeviceListCount;
                    DeviceListCount++;
                  }
              }
              catch
              {
                  // A timeout or any other exception ends collection. Devices accepted before it
                  // stay in the list.
                  break;
              };
            };

            if (DeviceListCount == 0)
            {
                InfoMessage = "No Lantronix devices found.";
            }

            // The socket is closed and the messages are final before F_Done becomes true, so a
            // poller that sees true reads complete results.
            UDPsRead.Close();
            F_Done = true;
        }


        /// <summary>
        /// Returns immediately without waiting for the search. DeviceListCount and F_Done are reset
        /// before Start, so a caller that polls right away sees an empty, unfinished search even if
        /// the task has not begun.
        /// </summary>
        public void Search()
        {
            // The second argument only becomes the task's AsyncState; the lambda ignores it.
            var lantronixSearch = new Task((obj) =>
            {
                DoSearchLantronixDevices();
            }, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ".Lantronix");
            DeviceListCount       = 0;
            F_Done                = false;
            lantronixSearch.Start();
        }


        /// <summary>
        /// Builds the ID by casting FirmWare[4] and FirmWare[5] (reply bytes 8 and 9) to
        /// characters. For example, bytes 0x58 and 0x31 give "X1". The ID is returned only if some
        /// table row has it; otherwise the result is "none", which also happens before
        /// DoInitializePIB has run.
        /// </summary>
        public string GetDeviceID(TLantronixDevice ADevice)
        {
          string DeviceID = string.Empty;

          DeviceID = DeviceID + ((char)ADevice.FirmWare[4]).ToString();
          DeviceID = DeviceID + ((char)ADevice.FirmWare[5]).ToString();

          if (LantronixPIBCount > 0)
          {
            for (int i = 0; i < LantronixPIBCount; i++)
            {
                if (LantronixPIB[i].ID == DeviceID)
                {
                    return DeviceID;
                }
            }
          }

          return ("none");

        }

        /// <summary>
        /// Returns the Name of the first row whose ID matches the two firmware characters. If no
        /// row matches, including when the table is empty, it returns the default set on the next
        /// lines.
        /// </summary>
        public string GetDeviceName(TLantronixDevice ADevice)
        {
            string DeviceID        = string.Empty;
            string DeviceName      = "Lantronix Device";

            DeviceID               = DeviceID + ((char)ADevice.FirmWare[4]).ToString();
            DeviceID               = DeviceID + ((char)ADevice.FirmWare[5]).ToString();

            if (LantronixPIBCount > 0)
            {
                for (int i = 0; i < LantronixPIBCount; i++)
                {
                    if (LantronixPIB[i].ID == DeviceID)
                    {
                        DeviceName = LantronixPIB[i].Name;
                        break;
                    }
                }
            }

            return DeviceName;
        }

        /// <summary>
        /// Same ID lookup as GetDeviceName. It returns the row's Type, or an empty string when no
        /// row matches.
        /// </summary>
        public string GetDeviceType(TLantronixDevice ADevice)
        {
            string DeviceID = string.Empty;
            string DeviceType = string.Empty;

            DeviceID = DeviceID + ((char)ADevice.FirmWare[4]).ToString();
            DeviceID = DeviceID + ((char)ADevice.FirmWare[5]).ToString();

            if (LantronixPIBCount > 0)
            {
                for (int i = 0; i < LantronixPIBCount; i++)
                {
                    if (LantronixPIB[i].ID == DeviceID)
                    {
                        DeviceType = LantronixPIB[i].Type;
                        break;
                    }
                }
            }

            return DeviceType;
        }

        /// <summary>
        /// Same ID lookup. It returns the row's Family, or an empty string when no row matches.
        /// </summary>
        public string GetDeviceFamily(TLantronixDevice ADevice)
        {
            string DeviceID = string.Empty;
            string DeviceFamily = string.Empty;

            DeviceID = DeviceID + ((char)ADevice.FirmWare[4]).ToString();
            DeviceID = DeviceID + ((char)ADevice.FirmWare[5]).ToString();

            if (LantronixPIBCount > 0)
            {
                for (int i = 0; i < LantronixPIBCount; i++)
                {
                    if (LantronixPIB[i].ID == DeviceID)
                    {
                        DeviceFamily = LantronixPIB[i].Family;
                        break;
                    }
                }
            }

            return DeviceFamily;
        }

        /// <summary>
        /// Same ID lookup. It returns the row's Class, or an empty string when no row matches.
        /// </summary>
        public string GetDeviceClass(TLantronixDevice ADevice)
        {
            string DeviceID = string.Empty;
            string DeviceClass = string.Empty;

            DeviceID = DeviceID + ((char)ADevice.FirmWare[4]).ToString();
            DeviceID = DeviceID + ((char)ADevice.FirmWare[5]).ToString();

            if (LantronixPIBCount > 0)
            {
                for (int i = 0; i < LantronixPIBCount; i++)
                {
                    if (LantronixPIB[i].ID == DeviceID)
                    {
                        DeviceClass = LantronixPIB[i].Class;
                        break;
                    }
                }
            }

            return DeviceClass;
        }

        /// <summary>
        /// Same ID lookup. An unmatched ID gives 0, but several table rows also list 0 ports, so 0
        /// alone cannot tell an unknown device from a known zero-port model.
        /// </summary>
        public int GetDevicePorts(TLantronixDevice ADevice)
        {
            int DevicePorts = 0;
            string DeviceID = string.Empty;

            DeviceID = DeviceID + ((char)ADevice.FirmWare[4]).ToString();
            DeviceID = DeviceID + ((char)ADevice.FirmWare[5]).ToString();

            if (LantronixPIBCount > 0)
            {
                for (int i = 0; i < LantronixPIBCount; i++)
                {
                    if (LantronixPIB[i].ID == DeviceID)
                    {
                        DevicePorts = LantronixPIB[i].Ports;
                        break;
                    }
                }
            }

            return DevicePorts;
        }

        /// <summary>
        /// The search socket is IPv4 only, so this is a dotted-quad address taken from the reply's
        /// sender.
        /// </summary>
        public string GetDeviceAddress(TLantronixDevice ADevice)
        {
            return ADevice.ipAddress.ToString();
        }

        /// <summary>
        /// Formats the six MAC bytes as uppercase hex pairs joined by hyphens. For example,
        /// {0x0A,0x1B,0x2C,0x3D,0x4E,0x5F} gives "0A-1B-2C-3D-4E-5F".
        /// </summary>
        public string GetDeviceMAC(TLantronixDevice ADevice)
        {
            string MacAddress = string.Empty;

            for (int i = 0; i < 6; i++)
            {
              MacAddress = MacAddress + ADevice.MackAddress[i].ToString("X2");
              if (i < 5) MacAddress = MacAddress + "-";
            }

            return MacAddress;
        }

        /// <summary>
        /// Returns the local domain name stored at discovery, which is the same for every device
        /// from one search.
        /// </summary>
        public string GetDeviceNetwork(TLantronixDevice ADevice)
        {
            return ADevice.Network;
        }

        /// <summary>
        /// Formats the four serial bytes as uppercase hex pairs joined by dots. For example,
        /// {0x01,0x02,0xAB,0xFF} gives "01.02.AB.FF".
        /// </summary>
        public string GetDeviceSerial(TLantronixDevice ADevice)
        {
            string Serial = string.Empty;

            for (int i = 0; i < 4; i++)
            {
              Serial = Serial + ADevice.Serial[i].ToString("X2");
              if (i < 3) Serial = Serial + ".";
            }

            return Serial;
        }

        /// <summary>
        /// Reads an XML device description file with a small state machine and writes C# assignment
        /// statements for each device to AOutputFileName. It returns the number of devices written.
        /// </summary>
        public int ReadLantronixPIB(string AInputFileName, string AOutputFileName)
        {
            // Nesting state: 0 outside any device, 1 inside configdevice, 2 inside its "Base PIB"
            // configgroup, and 3 inside a configitem of that group.
            int            FXmlGroupLevel    = 0;
            int            FDevices          = 0;
            string         FItemName         = String.Empty;
            string         FDeviceID         = String.Empty;
            string         FDeviceName       = String.Empty;
            string         FDeviceType       = String.Empty;
            string         FDeviceFamily     = String.Empty;
            string         FDeviceClass      = String.Empty;
            string         FDevicePorts      = String.Empty;
            StringBuilder  LineInfo          = new StringBuilder();
            using XmlTextReader XmlInfo      = new XmlTextReader(AInputFileName);
            // With no resolver, the reader does not fetch external DTDs or entities referenced by
            // the input file.
            XmlInfo.XmlResolver              = null;


            LineInfo.Clear();
            while (XmlInfo.Read())
            {
                if (XmlInfo.NodeType == XmlNodeType.EndElement)
                {
                    // Closing a device emits one output line if it had an ID. All per-device state
                    // is then reset whether or not a line was written, so fields never leak into
                    // the next device.
                    if (FXmlGroupLevel > 0 && XmlInfo.Name == "configdevice")
                    {
                        if (FDeviceID != "")
                        {
                            LineInfo.Append("            ");
                            // Each device becomes one line of six assignments indexed by FDevices,
                            // such as LantronixPIB[0].ID = "..."; and so on through Ports.
                            LineInfo.Append("LantronixPIB[" + FDevices.ToString() + "].ID = \"" + FDeviceID);
                            LineInfo.Append("\"; LantronixPIB[" + FDevices.ToString() + "].Name = \"" + FDeviceName);
                            LineInfo.Append("\"; LantronixPIB[" + FDevices.ToString() + "].Type = \"" + FDeviceType);
                            LineInfo.Append("\"; LantronixPIB[" + FDevices.ToString() + "].Family = \"" + FDeviceFamily);
                            LineInfo.Append("\"; LantronixPIB[" + FDevices.ToString() + "].Class = \"" + FDeviceClass);
                            // Ports is written without quotes, so the XML text for "Number of
                            // Ports" must be an integer literal for the generated code to compile.
                            LineInfo.Append("\"; LantronixPIB[" + FDevices.ToString() + "].Ports = " + FDevicePorts + ";\r\n");
                            FDevices++;
                        }

                        FXmlGroupLevel = 0;
                        FItemName = String.Empty;
                        FDeviceID = String.Empty;
                        FDeviceName = String.Empty;
                        FDeviceType = String.Empty;
                        FDeviceFamily = String.Empty;
                        FDeviceClass = String.Empty;
                        FDevicePorts = String.Empty;
                        continue;
                    }

                    // Groups other than "Base PIB" never raise the level above 1, so their closing
                    // tags fall past this test and change nothing.
                    if (FXmlGroupLevel > 1 && XmlInfo.Name == "configgroup")
                    {
                        FXmlGroupLevel = 1;
                        continue;
                    }

                    // Leaving an item drops back to level 2 and forgets the item name, so text
                    // that follows is not assigned to the wrong field.
                    if (FXmlGroupLevel > 2 && XmlInfo.Name == "configitem")
                    {
                        FXmlGroupLevel = 2;
                        FItemName = String.Empty;
                        continue;
                    }
                }
                

                if (XmlInfo.NodeType == XmlNodeType.Element)
                {
                    // A configdevice element with exactly one attribute starts a device, and that
                    // attribute's value becomes the ID whatever the attribute is called. A device
                    // without an ID produces no line at its end tag.
                    if (XmlInfo.Name == "configdevice" && XmlInfo.AttributeCount == 1)
                    {
                        FXmlGroupLevel = 1;
                        FDeviceID = XmlInfo.GetAttribute(0);
                        continue;
                    }

                    // Only the group whose single attribute is "Base PIB" is read. Items in any
                    // other group are skipped because they need level 2.
                    if (FXmlGroupLevel == 1 &&  XmlInfo.Name == "configgroup" && XmlInfo.AttributeCount == 1 
                         && XmlInfo.GetAttribute(0) == "Base PIB")
                    {
                        FXmlGroupLevel = 2;
                        continue;
                    }

                    // The item's single attribute names the field that its text fills.
                    if (FXmlGroupLevel == 2 && XmlInfo.Name == "configitem" && XmlInfo.AttributeCount == 1)
                    {
                        FXmlGroupLevel = 3;
                        FItemName = XmlInfo.GetAttribute(0);
                        continue;
                    }
                }

                if (XmlInfo.NodeType == XmlNodeType.Text)
                {
                    if (FXmlGroupLevel == 3)
                    {
                        // Text under item names not listed here is ignored. If an item has several
                        // text nodes, the last one wins.
                        switch (FItemName)
                        {
                            case "Device Name":
                                FDeviceName = XmlInfo.Value;
                                continue;
                            case "Device Type":
                                FDeviceType = XmlInfo.Value;
                                continue;
                            case "Device Family":
                                FDeviceFamily = XmlInfo.Value;
                                continue;
                            case "Device Class":
                                FDeviceClass = XmlInfo.Value;
                                continue;
                            case "Number of Ports":
                                FDevicePorts = XmlInfo.Value;
                                continue;
                            default:
                                continue;
                        }
                    }
                }

                // Reached only by nodes that no branch above handled with continue. Sleep(0) gives
                // up the rest of the thread's time slice.
                System.Threading.Thread.Sleep(0);
            }
            // The output file is written only after the whole input has been read, so an
            // XmlException thrown by Read leaves it untouched. The file holds the array creation
            // line, then the device lines, then the count assignment.
            using (StreamWriter StreamWriter = new StreamWriter(AOutputFileName))
            {
                StreamWriter.Write("            LantronixPIB = new TLantronixPIB[" + FDevices.ToString() + "];\r\n" +
                                       LineInfo.ToString() +
                                       "            LantronixPIBCount = " + FDevices.ToString() + ";");
            }

            // Equals both the array size and the count written into the generated code.
            return FDevices;
        }

    }
}
