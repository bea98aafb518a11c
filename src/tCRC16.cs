namespace TagTracker
{
    /// <summary>
    /// CRC-16 (CCITT polynomial 0x1021, most significant bit first), one byte at a time from the
    /// start value the caller gives. The readers' frames carry the result high byte first.
    /// </summary>
    public static class tCRC16
    {
        public static ushort CalcByte(ushort crc, byte b)
        {
            crc ^= (ushort)(b << 8);
            for (int i = 0; i < 8; i++)
            {
                if ((crc & 0x8000) != 0) crc = (ushort)((crc << 1) ^ 0x1021);
                else crc = (ushort)(crc << 1);
            }
            return crc;
        }
    }
}
