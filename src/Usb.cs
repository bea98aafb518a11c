/*
 * Describes a reader device by connection string, display name and connection kind, and defines
 * the abstract device base that concrete connections implement for sending data and reporting
 * state. A static concurrent byte queue is shared by all device instances.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;

namespace TagTracker
{
    /// <summary>
    /// Identity is the connection kind plus the connection string compared case-insensitively; the
    /// name is used only for display through ToString.
    /// </summary>
    public struct HPRDeviceInfo
    {
        private string n;
        private string c;
        private HPRConnType t;
        public enum HPRConnType { USB_HID, COM_PORT }
        public HPRDeviceInfo(string connection, string name, HPRConnType type)
        { n = name; c = connection; t = type; }
        public string Connection
        {
            get { return c; }
        }
        public HPRConnType Type
        {
            get { return t; }
        }
        public override string ToString()
        {
            return n;
        }
        public override bool Equals(object obj)
        {
            if (obj != null && obj.GetType() == typeof(HPRDeviceInfo))
            {
                HPRDeviceInfo val = (HPRDeviceInfo)obj;
                return val.t == t && val.c.Equals(c, StringComparison.OrdinalIgnoreCase);
            }
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            // Uses the same case-insensitive comparer as Equals, so equal values hash alike; the
            // kind adds 1 for COM ports.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(c) + ((t == HPRConnType.COM_PORT) ? 1 : 0);
        }
    }

    public abstract class HPRDevice : IDisposable
    {
        private HPRDeviceInfo dev;
        /// <summary>
        /// Static, so every device instance and thread shares this one queue.
        /// </summary>
        public static ConcurrentQueue<byte> RecBuffer = new ConcurrentQueue<byte>();

        public abstract bool Connected { get; }
        public abstract void Dispose();
        public abstract void Send(string txt);
        public abstract void Send(byte[] binary);
        public HPRDevice(HPRDeviceInfo device)
        {
            dev = device;
        }
        public HPRDeviceInfo Connection
        {
            get { return dev; }
        }
        /// <summary>
        /// On connect, sends a fixed four-byte identify command through the subclass's Send;
        /// nothing is sent on disconnect.
        /// </summary>
        protected void connection_change(bool connected)
        {
            if (connected)
            { // identify
                Send(new byte[] { 0x00, 0x69, 0x00, 0x76 });
            }
        }
    }
}
