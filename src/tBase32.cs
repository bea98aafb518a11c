using System.Text;

namespace TagTracker
{
    /// <summary>
    /// Base32 text of bytes in the RFC 4648 alphabet, five bits a character, without padding.
    /// </summary>
    public static class tBase32
    {
        private const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        public static string ToBase32String(byte[] ABytes)
        {
            StringBuilder AString = new StringBuilder();
            int ABuffer = 0;
            int ABits = 0;
            foreach (byte b in ABytes)
            {
                ABuffer = (ABuffer << 8) | b;
                ABits += 8;
                while (ABits >= 5)
                {
                    ABits -= 5;
                    AString.Append(Alphabet[(ABuffer >> ABits) & 31]);
                }
            }
            // Leftover bits are zero-padded on the right: the byte 0xFF gives 11111 = '7', then
            // 111 becomes 11100 = '4', so "74".
            if (ABits > 0) AString.Append(Alphabet[(ABuffer << (5 - ABits)) & 31]);
            return AString.ToString();
        }
    }
}
