/*
 * Turns raw status-report records (byte arrays) into text for DataGridView cells. The ToDecimal
 * helpers read big-endian unsigned, sign-magnitude or two's-complement fields at a given offset
 * and scale them by powers of ten. The ParseStatRep_ handlers take a CellFormatting event, treat
 * e.Value as the whole record, decode the field at AIndex and replace e.Value with a string. They
 * then set the cell's back color: the window color for a good value, pink or red for a code they
 * can't map. The only shared state is F_DisplayUnits, which decides whether unit suffixes are
 * appended. Once a handler has run, e.Value is a string, so a second byte[]-based handler on the
 * same event would fail its cast.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TagTracker
{
    //*******************************************************************************
    public class tStatRepDisplayClass
    {
        /// <summary>
        /// When true, the handlers append their unit text (AUnits, "%", "V", "A", "C" or feet and
        /// inches) to the formatted value; the constructor leaves it false.
        /// </summary>
        public bool F_DisplayUnits;
        //
        public tStatRepDisplayClass()
        {
            F_DisplayUnits = false;
        }
        // values
        public decimal DWord_ToDecimal(byte[] ARecord, int AIndex)
        {
            // Reads four bytes big-endian, most significant first, in unsigned arithmetic, so 0x01
            // 0x02 0x03 0x04 gives 16909060 and all-0xFF gives 4294967295 rather than a negative
            // value; AIndex+3 must lie inside the array.
            return
            ((((((uint)ARecord[AIndex] << 8) +
            ARecord[AIndex + 1]) << 8) +
            ARecord[AIndex + 2]) << 8) +
            ARecord[AIndex + 3];
        }
        //
        public decimal Byte_ToDecimal(byte[] ARecord, int AIndex)
        {
            return ARecord[AIndex];
        }
        //
        public decimal Word_ToDecimal(byte[] ARecord, int AIndex)
        {
            // Big-endian 16-bit unsigned read, so 0x12 0x34 gives 4660 and the result always falls
            // in 0..65535.
            return (ushort)((ARecord[AIndex] << 8) + ARecord[AIndex + 1]);
        }
        //
        public decimal SignedWord_ToDecimal(byte[] ARecord, int AIndex)
        {
            // Decodes sign-magnitude rather than two's complement: bit 15 is the sign and the low
            // 15 bits are the size, so 0x0005 gives 5 and 0x8005 gives -5.
            ushort W;
            //
            W = ARecord[AIndex];
            W = (ushort)(W << 8);
            W = (ushort)(W + ARecord[AIndex + 1]);
            if ((W & 0x8000) == 0)
            {
                return W; // pos number
            }
            // Dropping the sign bit leaves the magnitude; 0x8000 therefore yields zero and the
            // most negative result is -32767 (0xFFFF).
            W = (ushort)(W & 0x7FFF);
            return decimal.Zero - W; // neg number
        }
        //
        public decimal XSignedWord_ToDecimal(byte[] ARecord, int AIndex)
        {
            // Unlike SignedWord_ToDecimal, this decodes two's complement, so 0xFFFF gives -1 and
            // 0x8000 gives -32768.
            ushort W;
            //
            W = ARecord[AIndex];
            W = (ushort)(W << 8);
            W = (ushort)(W + ARecord[AIndex + 1]);
            if ((W & 0x8000) == 0)
            {
                if (W == 0)
                {
                    return decimal.Zero;
                }
                else
                {
                    return W; // pos number
                }
            }
            // Negating in int and truncating back to ushort yields the magnitude: for 0xFFFE,
            // 0-65534 truncates to 2, and the next line returns -2; for 0x8000 the magnitude stays
            // 32768.
            W = (ushort)(0-W);
            return 0-W; // neg number
        }
        //
        public decimal Point2TSignedWordMax25000_ToDecimal(byte[] ARecord, int AIndex)
        {
            decimal Word;
            Word = Word_ToDecimal(ARecord, AIndex);
            // Raw words of 25000 and above return the value -100 as an out-of-range marker instead
            // of being scaled.
            if (Word >= 25000)
            {
                return -100;
            }
            // Offset of 10000 then hundredths: raw 12345 gives 23.45, raw 10000 gives 0, and raw
            // 24999 gives 149.99, the largest value this can return.
            Word = Word - 10000;
            return Word / 100;
        }
        //
        public decimal Byte3_ToDecimal(byte[] ARecord, int AIndex)
        {
            // Big-endian 24-bit unsigned read done in int, which cannot overflow because the
            // maximum, 0xFFFFFF, is 16777215.
            return (((ARecord[AIndex] << 8) + ARecord[AIndex + 1]) << 8) + ARecord[AIndex + 2];
        }
        //
        public decimal SignedByte3_ToDecimal(byte[] ARecord, int AIndex)
        {
            uint W;
            //
            W = ARecord[AIndex];
            W <<= 8;
            W += ARecord[AIndex + 1];
            W <<= 8;
            W += ARecord[AIndex + 2];
            // Sign-magnitude, as in SignedWord_ToDecimal: bit 23 is the sign and the low 23 bits are
            // the size, so 0x800005 gives -5 and 0x018000 gives 98304.
            if ((W & 0x800000) == 0)
            {
                return W; // pos number
            }
            W &= 0x7FFFFF;
            return decimal.Zero - W; // neg number
        }
        //
        public decimal Point1Byte_ToDecimal(byte[] ARecord, int AIndex)
        {
            // Decimal division keeps the fraction exactly, so a byte of 123 gives 12.3; the Point2
            // and Point3 variants below scale a word by 100 and 1000 the same way (12345 gives
            // 123.45 and 12.345).
            return Byte_ToDecimal(ARecord, AIndex) / 10;
        }
        //
        public decimal Point1Word_ToDecimal(byte[] ARecord, int AIndex)
        {
            return Word_ToDecimal(ARecord, AIndex) / 10;
        }
        //
        public decimal Point2Word_ToDecimal(byte[] ARecord, int AIndex)
        {
            return Word_ToDecimal(ARecord, AIndex) / 100;
        }
        //
        public decimal Point3Word_ToDecimal(byte[] ARecord, int AIndex)
        {
            return Word_ToDecimal(ARecord, AIndex) / 1000;
        }
        //
        public decimal Point3Word_ToAvg2Decimal(byte[] ARecord, int AIndex)
        {
            // Scales by a thousandth but keeps only two decimals: dividing by 10 and rounding with
            // Math.Round's default round-half-to-even before dividing by 100, so 12345 gives
            // 1234.5, rounds to 1234 and shows as 12.34, while 12355 gives 1235.5, rounds to 1236
            // and shows as 12.36.
            return (decimal)(Math.Round((double)Word_ToDecimal(ARecord, AIndex) / 10) / 100);
        }
        //
        public decimal Point1SignedWord_ToDecimal(byte[] ARecord, int AIndex)
        {
            // Same sign-magnitude decoding as SignedWord_ToDecimal, then scaled, so 0x8019 (-25)
            // gives -2.5 here and -0.25 in the hundredths variant below.
            return SignedWord_ToDecimal(ARecord, AIndex) / 10;
        }
        //
        public decimal Point2SignedWord_ToDecimal(byte[] ARecord, int AIndex)
        {
            return SignedWord_ToDecimal(ARecord, AIndex) / 100;
        }
        //
        public decimal Point1SignedWordMax1500_ToDecimal(byte[] ARecord, int AIndex)
        {
            decimal Tword;
            // Only raw values from -1000 to 1500 are scaled to tenths (-100.0 to 150.0); anything
            // outside returns -100, which is also exactly what raw -1000 scales to.
            Tword = SignedWord_ToDecimal(ARecord, AIndex);
            if (Tword < -1000)
            {
                return -100;
            }
            if (Tword > 1500)
            {
                return -100;
            }
            return Tword / 10;
        }
        //
        public decimal Point2SignedByte3_ToDecimal(byte[] ARecord, int AIndex)
        {
            // Sign-magnitude 24-bit value in hundredths: 0x800001 gives -0.01 here and -0.0001 in
            // the ten-thousandths variant below.
            return SignedByte3_ToDecimal(ARecord, AIndex) / 100;
        }
        //
        public decimal Point4SignedByte3_ToDecimal(byte[] ARecord, int AIndex)
        {
            return SignedByte3_ToDecimal(ARecord, AIndex) / 10000;
        }
        // sequence
        public byte[] Sequence_ToByteArray(byte[] ARecord, int AIndex)
        {
            // Copies the 12 bytes starting at AIndex into a new array; the record must hold at
            // least AIndex+12 bytes or the indexing throws.
            byte[] TByteArray;
            int Lp;
            //
            TByteArray = new byte[12];
            for (Lp = 0; Lp < 12; Lp++)
            {
                TByteArray[Lp] = ARecord[AIndex + Lp];
            }
            //
            return TByteArray;
        }
        // parse
        public void ParseStatRep_DWord(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            // Common handler pattern: cast e.Value to the record array, decode at AIndex,
            // overwrite e.Value with the text and append AUnits only when F_DisplayUnits is set;
            // the cast throws if e.Value is not a byte array.
            e.Value = DWord_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_Byte(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Byte_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_ByteHex(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            // Shows the single byte as two uppercase hex digits, so 10 becomes "0A" and 255
            // becomes "FF".
            e.Value = ((byte[])e.Value)[AIndex].ToString("X2");
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_Point1Byte(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point1Byte_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_Word(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Word_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_SignedWord(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = SignedWord_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_XSignedWord(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = XSignedWord_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_Point1Word(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point1Word_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_Point2Word(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point2Word_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_Point3Word(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point3Word_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_Avg2FromPoint3Word(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            // Uses the two-decimal rounding of Point3Word_ToAvg2Decimal, so raw 12345 displays as
            // "12.34" plus units.
            e.Value = Point3Word_ToAvg2Decimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_Point1SignedWordMax1500(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            decimal Tdecimal;
            //
            Tdecimal = Point1SignedWordMax1500_ToDecimal((byte[])e.Value, AIndex);
            // Any result of -100 or below is treated as the out-of-range marker and shown as "N/A"
            // with the normal window color, so raw -1000, which decodes to exactly -100, is shown
            // as "N/A" too.
            if (Tdecimal > -100)
            {
                e.Value = Tdecimal.ToString();
                if (F_DisplayUnits)
                {
                    e.Value = e.Value.ToString() + AUnits;
                }
                e.CellStyle.BackColor = SystemColors.Window; // clear error indication
            }
            else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = SystemColors.Window; 
            }
        }
        //
        public void ParseStatRep_Point2SignedWord(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point2SignedWord_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_Point2SignedByte3(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point2SignedByte3_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_Point4SignedByte3(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point4SignedByte3_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits)
            {
                e.Value = e.Value.ToString() + AUnits;
            }
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public string ParseStatRep_GetFloatStr(string AString)
        {
            string Tresult;
            int Lp;
            //
            Tresult = string.Empty;
            // Keeps only the digits and '.' characters, in order, so "-12.5 V" becomes "12.5": a
            // minus sign is dropped and several dots are all kept; an empty string returns empty
            // and a null argument throws on Length.
            if (AString.Length > 0)
            {
                for (Lp = 0; Lp < AString.Length; Lp++)
                {
                    if ((AString[Lp] == '.') || ((AString[Lp] >= '0') && (AString[Lp] <= '9')))
                    {
                        Tresult += AString[Lp].ToString();
                    }
                }
            }
            return Tresult;
        }
        // modes
        public void ParseStatRep_ReaderMode_2020(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            // Maps the mode byte to a label; only codes 1, 2, 3 and 16 are known, and every other
            // value shows "N/A" on pink.
            switch (((byte[])e.Value)[AIndex])
            {
                case 1:
                    e.Value = "Standby";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 2:
                    e.Value = "Full Tuning";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 3:
                    e.Value = "Fast Tuning";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 16:
                    e.Value = "Scan";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                default:
                    e.Value = "N/A";
                    e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
                    break;
            }
        }
        //
        public void ParseStatRep_TagUsage_2020(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte Tbyte;
            //
            Tbyte = ((byte[])e.Value)[AIndex];
            // The byte is a used percentage from 0 to 100 and is shown as the spare share, so 30
            // becomes "70" or "70%"; bytes above 100 show "Error" on red rather than the pink the
            // other handlers use.
            if (Tbyte <= 100)
            {
                e.Value = (100 - Tbyte).ToString(); // convert to %spare
                if (F_DisplayUnits)
                {
                    e.Value = e.Value.ToString() + "%";
                }
                e.CellStyle.BackColor = SystemColors.Window; // clear error indication
            }
            else
            {
                e.Value = "Error";
                e.CellStyle.BackColor = System.Drawing.Color.Red; // error indication
            }
        }
        //
        public void ParseStatRep_ReaderMode_ACN(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte Tbyte;
            //
            Tbyte = ((byte[])e.Value)[AIndex];
            // Bit 7 set means "VTT" whatever the low bits hold, so 0x80 and 0x91 both show "VTT";
            // only when it is clear is the byte looked up as a mode code.
            if ((Tbyte & 0x80) == 0)
            {
                switch (Tbyte)
                {
                    case 1:
                        e.Value = "Standby";
                        e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                        break;
                    case 2:
                        e.Value = "Full Tuning";
                        e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                        break;
                    case 3:
                        e.Value = "Fast Tuning";
                        e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                        break;
                    // Codes 4 through 7 all show the same "MTS Scan" label.
                    case 4:
                        e.Value = "MTS Scan";
                        e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                        break;
                    case 5:
                        e.Value = "MTS Scan";
                        e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                        break;
                    case 6:
                        e.Value = "MTS Scan";
                        e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                        break;
                    case 7:
                        e.Value = "MTS Scan";
                        e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                        break;
                    case 16:
                        e.Value = "Scan";
                        e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                        break;
                    default:
                        e.Value = "N/A";
                        e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
                        break;
                }
            }
            else
            {
                e.Value = "VTT";
                e.CellStyle.BackColor = SystemColors.Window; // clear error indication
            }
        }
        //
        public void ParseStatRep_ReaderMode_MC(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            // This mode table differs from the 2020 and ACN tables: 0 to 5 map to the six labels,
            // including "VTT" as code 5 rather than a flag bit, and anything else shows "N/A" on
            // pink.
            switch (((byte[])e.Value)[AIndex])
            {
                case 0:
                    e.Value = "Initializing";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 1:
                    e.Value = "Discovering";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 2:
                    e.Value = "Scanning";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 3:
                    e.Value = "Standby";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 4:
                    e.Value = "Tuning";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 5:
                    e.Value = "VTT";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                default:
                    e.Value = "N/A";
                    e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
                    break;
            }
        }
        //
        public void ParseStatRep_TuneState_Node(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            // Codes 0 to 7 each map to a tuning-state label; 8 and above show "N/A" on pink.
            switch (((byte[])e.Value)[AIndex])
            {
                case 0:
                    e.Value = "Standby";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 1:
                    e.Value = "Tuned";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 2:
                    e.Value = "OFF-";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 3:
                    e.Value = "OFF+";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 4:
                    e.Value = "Tuning...";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 5:
                    e.Value = "Tune In Progress";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 6:
                    e.Value = "Out Of Range High";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 7:
                    e.Value = "Out Of Range Low";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                default:
                    e.Value = "N/A";
                    e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
                    break;
            }
        }
        //
        public void ParseStatRep_NetworkMode_ACN(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            // Only 0 and 1 are known network modes.
            switch (((byte[])e.Value)[AIndex])
            {
                case 0:
                    e.Value = "IS1001 Standalone";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 1:
                    e.Value = "MTS Node";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                default:
                    e.Value = "N/A";
                    e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
                    break;
            }
        }
        //
        public void ParseStatRep_SyncMode_ACN(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            // Codes 0 to 2 map to standalone, master and slave; anything else shows "N/A" on pink.
            switch (((byte[])e.Value)[AIndex])
            {
                case 0:
                    e.Value = "Standalone";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 1:
                    e.Value = "Master";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 2:
                    e.Value = "Slave";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                default:
                    e.Value = "N/A";
                    e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
                    break;
            }
        }
        //
        public void ParseStatRep_SyncInput(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            // Besides yes and no, code 2 reports that the input was not checked; 3 and above are
            // unknown.
            switch (((byte[])e.Value)[AIndex])
            {
                case 0:
                    e.Value = "No";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 1:
                    e.Value = "Yes";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 2:
                    e.Value = "Not Checked";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                default:
                    e.Value = "N/A";
                    e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
                    break;
            }
        }
        //
        public void ParseStatRep_YesNo(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            // Strict boolean: only 0 and 1 are accepted, so a nonzero byte such as 2 shows "N/A"
            // on pink instead of "Yes".
            switch (((byte[])e.Value)[AIndex])
            {
                case 0:
                    e.Value = "No";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                case 1:
                    e.Value = "Yes";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                    break;
                default:
                    e.Value = "N/A";
                    e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
                    break;
            }
        }
        // alarms
        public void ParseStatRep_Alarm_2020(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte Tbyte;
            //
            Tbyte = ((byte[])e.Value)[AIndex];
            // The byte indexes the tRecord.AlarmStr_2020 text table directly; the length check
            // keeps codes past the end of the table from throwing and shows them as "N/A".
            if (Tbyte < tRecord.AlarmStr_2020.Length)
            {
                e.Value = tRecord.AlarmStr_2020[Tbyte];
                e.CellStyle.BackColor = SystemColors.Window; // clear error indication
            }
            else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
            }
        }
        //
        public void ParseStatRep_Alarm_ACN(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte Tbyte;
            //
            Tbyte = ((byte[])e.Value)[AIndex];
            // Same lookup as the 2020 alarm handler, against the tRecord.AlarmStr_ACN table.
            if (Tbyte < tRecord.AlarmStr_ACN.Length)
            {
                e.Value = tRecord.AlarmStr_ACN[Tbyte];
                e.CellStyle.BackColor = SystemColors.Window; // clear error indication
            }
            else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
            }
        }
        //
        public void ParseStatRep_Alarm_MTS(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte Tbyte;
            //
            Tbyte = ((byte[])e.Value)[AIndex];
            // Same lookup again, against the tRecord.AlarmStr_MTS_MC table.
            if (Tbyte < tRecord.AlarmStr_MTS_MC.Length)
            {
                e.Value = tRecord.AlarmStr_MTS_MC[Tbyte];
                e.CellStyle.BackColor = SystemColors.Window; // clear error indication
            }
            else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
            }
        }
        // sequence
        public void ParseStatRep_Sequence(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            int Lp;
            byte Tbyte;
            string TresultStr;
            //
            TresultStr = string.Empty;
            // Renders the same 12 bytes that Sequence_ToByteArray copies, each as two hex digits
            // joined by dots, so bytes 0x01, 0xA0 and so on give "01.A0..."; the record must
            // extend to AIndex+11.
            for (Lp = 0; Lp < 12; Lp++)
            {
                Tbyte = ((byte[])e.Value)[AIndex + Lp];
                if (Lp > 0)
                {
                    TresultStr += ".";
                }
                TresultStr += Tbyte.ToString("X2");
            }
            e.Value = TresultStr;
            e.CellStyle.BackColor = SystemColors.Window; // clear error indication
        }
        //
        public void ParseStatRep_DynTun(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            // Only bit 0 is tested, so 0x01 and 0xFF both show "Enabled" and 0x02 shows
            // "Disabled".
            if ((((byte[])e.Value)[AIndex] & 0x01) != 0)
            {
                e.Value = "Enabled";
                e.CellStyle.BackColor = SystemColors.Window; // clear error indication
            }
            else
            {
                e.Value = "Disabled";
                e.CellStyle.BackColor = SystemColors.Window; // clear error indication
            }
        }
        // FS1001M units
        public void ParseStatRep_ExVoltage_FS1001M(DataGridViewCellFormattingEventArgs e, string AValueStr)
        {
            // Takes a digit string, not a record offset, and places one implied decimal digit: "5"
            // gives "0.5", "12" gives "1.2" and "123" gives "12.3"; an empty string or four or
            // more characters shows "Error" on pink.
            if (AValueStr.Length == 1)
            {
                e.Value = "0." + AValueStr;
                if (F_DisplayUnits)
                {
                    e.Value = e.Value.ToString() + "V";
                }
            }
            else if (AValueStr.Length == 2)
            {
                e.Value = AValueStr.Substring(0, 1) + "." + AValueStr.Substring(1, 1);
                if (F_DisplayUnits)
                {
                    e.Value = e.Value.ToString() + "V";
                }
            }
            else
                if (AValueStr.Length == 3)
            {
                e.Value = AValueStr.Substring(0, 2) + "." + AValueStr.Substring(2, 1);
                if (F_DisplayUnits)
                {
                    e.Value = e.Value.ToString() + "V";
                }
            }
            else
            {
                e.Value = "Error";
                e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
            }
        }
        //
        public void ParseStatRep_AntCurrent_FS1001M(DataGridViewCellFormattingEventArgs e, string AValueStr)
        {
            // Places two implied decimal digits: "5" gives "0.05", "12" gives "0.12" and "123"
            // gives "1.23"; any other length shows "Error" on pink.
            if (AValueStr.Length == 1)
            {
                e.Value = "0.0" + AValueStr;
                if (F_DisplayUnits)
                {
                    e.Value = e.Value.ToString() + "A";
                }
            }
            else if (AValueStr.Length == 2)
            {
                e.Value = "0." + AValueStr;
                if (F_DisplayUnits)
                {
                    e.Value = e.Value.ToString() + "A";
                }
            }
            else
                if (AValueStr.Length == 3)
            {
                e.Value = AValueStr.Substring(0, 1) + "." + AValueStr.Substring(1, 2);
                if (F_DisplayUnits)
                {
                    e.Value = e.Value.ToString() + "A";
                }
            }
            else
            {
                e.Value = "Error";
                e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
            }
        }
        // generic units
        public void ParseStatRep_ProbeTemperature(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            ushort TresultWrd;
            //
            TresultWrd = ((byte[])e.Value)[AIndex];
            TresultWrd <<= 8;
            TresultWrd += ((byte[])e.Value)[AIndex + 1];
            // Raw words below 35893 are read as hundredths of a degree offset by 10000, so 12345
            // shows "23.45" and 0 shows "-100.00"; 35893 and above show "N/A" with the normal
            // window color.
            if (TresultWrd < 35893)
            {
                float Tfloat;
                //
                Tfloat = TresultWrd;
                Tfloat = (Tfloat - 10000) / 100; // degC
                e.Value = Tfloat.ToString("f2");
                if (F_DisplayUnits)
                {
                    e.Value = e.Value.ToString() + "C";
                }
                e.CellStyle.BackColor = SystemColors.Window; // clear error indication
            }
            else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = SystemColors.Window;
            }
        }
        // 5M alarm sensors
        public void ParseStatRep_WaterLevelInches(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            ushort TresultWrd;
            //
            TresultWrd = ((byte[])e.Value)[AIndex];
            TresultWrd <<= 8;
            TresultWrd += ((byte[])e.Value)[AIndex + 1];
            // The big-endian word is a depth in inches; only values below 1200 (100 feet) are
            // formatted, and anything larger shows "N/A".
            if (TresultWrd < 1200)
            {
                if (F_DisplayUnits)
                {
                    int Tfeet;
                    //
                    Tfeet = TresultWrd / 12;
                    e.Value = Tfeet.ToString() + "\' " + (TresultWrd - (Tfeet * 12)).ToString() + "\"";
                    e.CellStyle.BackColor = SystemColors.Window; // clear error indication
                }
                else
                {
                    float Tfloat;
                    Tfloat = TresultWrd;
                    // Without units the depth is shown as decimal feet to one place, so 65 inches
                    // becomes "5.4".
                    e.Value = (Tfloat / 12).ToString("f1");
                }
            }
            else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = SystemColors.Window;
            }
        }
        //
        public void ParseStatRep_WaterSensorID(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte Tbyte;
            //
            Tbyte = ((byte[])e.Value)[AIndex];
            // Water sensor IDs occupy bytes 16 to 31; anything else shows the prefix followed by
            // "?" on pink.
            if ((Tbyte >= 16) && (Tbyte <= 31))
            {
                // The right-hand side 16 - 1 is evaluated first, so this subtracts 15: byte 16
                // becomes sensor 1 and byte 31 becomes sensor 16.
                Tbyte -= 16 - 1; // make 1 based
                e.Value = tRecord.WaterSensorPrefix + Tbyte.ToString();
                e.CellStyle.BackColor = SystemColors.Window; // clear error indication
            }
            else
            {
                e.Value = tRecord.WaterSensorPrefix + "?";
                e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
            }
        }
        //
        public void ParseStatRep_TurbiditySensorID(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte Tbyte;
            //
            Tbyte = ((byte[])e.Value)[AIndex];
            // Turbidity sensor IDs occupy bytes 32 to 47; anything else shows the prefix followed
            // by "?" on pink.
            if ((Tbyte >= 32) && (Tbyte <= 47))
            {
                // Subtracts 31 (32 - 1), so byte 32 becomes sensor 1 and byte 47 becomes sensor
                // 16.
                Tbyte -= 32 - 1; // make 1 based
                e.Value = tRecord.TurbiditySensorPrefix + Tbyte.ToString();
                e.CellStyle.BackColor = SystemColors.Window; // clear error indication
            }
            else
            {
                e.Value = tRecord.TurbiditySensorPrefix + "?";
                e.CellStyle.BackColor = System.Drawing.Color.Pink; // error indication
            }
        }
    }
}
