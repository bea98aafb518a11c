using System;

namespace TagTracker
{
    /// <summary>
    /// One record as the parser reads it from a reader's line.
    /// </summary>
    public class tParsedRecord
    {
        public int RecordType;
        public int RecordFullType;
        public byte ReaderID;
        public byte AntennaID;
        public DateTime DateTime;
        public UInt64 TagID;
        public string RecordStr = string.Empty;
        public byte[] RecordArr = new byte[0];
    }
}
