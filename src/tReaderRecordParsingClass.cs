/*
 * Turns single text lines from several tag-reader models into tParsedRecord values. DoParseRecord
 * picks a parser by reader type, and each parser checks fixed character positions and field counts
 * before it fills in the reader ID, antenna ID, timestamp, tag ID and a display string. Hex or
 * decimal tag IDs are packed by DoTagIDFromStrAtPos into one ulong, with the three-digit code
 * shifted left 40 bits. Status and noise report lines are first packed into big-endian byte
 * records, then turned back into comma-joined text through tStatRepDisplayClass, using one shared
 * cell-formatting args object to carry values. The FS1001A and FS2020V13 status reports span many
 * lines, so their parsers keep state in instance fields between calls: lines must reach the same
 * instance in arrival order, and ResetParsingRecords drops a report in progress.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace TagTracker
{
    /// <summary>
    /// The static helpers (date, hex and tag-ID parsing, GetDRSParameter) use no fields and can be
    /// called without an instance. The instance parsers and the Verbose methods read and write the
    /// private fields declared further down, so their results depend on which lines the same
    /// instance has already seen.
    /// </summary>
    public class tReaderRecordParsingClass
    {
        /// <summary>
        /// Eleven names for the multi-line FS1001A text report. Each report line is searched for a
        /// name followed by ':' and the value goes into the slot with the same index, so this order
        /// sets the column order of the comma-joined RecordStr. Reordering or inserting names
        /// changes the meaning of every later column.
        /// </summary>
        public static string[] TextReportParams_FS1001A =
        {
            "Active",      
            "Reader ID#",
            "Tag Count",
            "Temperature",   
            "Exciter power",
            "Exciter current",
            "Signal level",
            "Exciter phase",
            "Sync input",
            "Battery",
            "Status"
        };

        /// <summary>
        /// Fourteen names for the FS2020V13 text report. A line is matched on the bare name, but
        /// the value is taken after the name plus ':'. Index i here is slot i of the joined
        /// RecordStr, so the order is the output column order.
        /// </summary>
        public static string[] TextReportParams_FS2020V13 =
        {
    	    "Reader Mode",
            "Sync Mode",
            "Sync Signal",            
            "Detection Count",
            "Memory Count",
            "Memory Free",
            "Reader Temperature",
            "Backup Battery",
            "Input Voltage",
            "Exciter Voltage",
            "Antenna Current",
            "Tuning Capacitance",
            "Tuning Relative Phase",
            "Signal Level"
        };

        /// <summary>
        /// Twenty column names in the same count and order as the 20 strings VerboseSRPLine_IS1001
        /// returns. These are also the 20 value fields (split indexes 4 to 23) of a 24-field IS1001
        /// SRP line, so header N belongs to split field N+4.
        /// </summary>
        public static string[] SRPHeaders_IS1001 = 
        {
            "Operation Mode",                       //0
            "Reader Network Mode",                  //1
            "Reader Sync. Mode",                    //2
            "Sync. Input Present",                  //3
            "Exciter Level",                        //4
            "Relative Phase",                       //5
            "Capacitors",                           //6
            "Tag Memory Usage (%)",                 //7
            "Status Report Memory Usage (%)",       //8
            "Input Voltage (V)",                    //9
            "Exciter Voltage (V)",                  //10 
            "Antenna Current (A)",                  //11
            "Signal Level (%)",                     //12
            "Phase",                                //13
            "Temperature (C)",                      //14
            "Alarm 1",                              //15
            "Alarm 2",                              //16
            "Alarm 3",                              //17
            "Alarm 4",                              //18
            "Alarm 5"                               //19
        };

        /// <summary>
        /// Twenty-one column names shared by two row kinds. VerboseSRPLine_IS1001Node and
        /// VerboseSRPLine_IS1001MC each return exactly 21 strings in this order, and each puts
        /// blanks in the columns that only the other kind of row fills.
        /// </summary>
        public static string[] SRPHeaders_IS1001MTS =
        {
            "Connected",                            //0
            "Tuning State",                         //1
            "Dynamic Tuning",                       //2
            "Operation Mode",                       //3
            "Detection Counter",                    //4
            "Memory Used (%)",                      //5
            "Battery Voltage",                      //6
            "Temperature (C)",                      //7
            "Input Voltage (V)",                    //8
            "Exciter Voltage (V)",                  //9
            "Antenna Current (A)",                  //10
            "VE Level",                             //11
            "Capacitors",                           //12
            "Relative Phase",                       //13
            "Signal Level (%)",                     //14
            "Active Sequence",                      //15 
            "Alarm 1",                              //16
            "Alarm 2",                              //17
            "Alarm 3",                              //18
            "Alarm 4",                              //19
            "Alarm 5",                              //20
        };

        /// <summary>
        /// The second entry is not one name but a single string holding 18 comma-separated names.
        /// That is the same count and order as the 18 values VerboseSRPLine_FS2020 joins with
        /// commas, so the reader ID column plus this string line up with a reader ID plus that
        /// joined value string.
        /// </summary>
        public static string[] SRPHeaders_FS2020 =
        {
            "Reader ID",                            //0
            "Operation Mode,Sync. Input Present,Detection Counter,Memory Tag Count,Free Memory (%),Temperature (C),Battery Voltage (V),Input Voltage (V),Exciter Voltage (V),Antenna Current (A),Capacitors,Relative Phase,Signal Level (%),Alarm 1,Alarm 2,Alarm 3,Alarm 4,Alarm 5"
        };

        /// <summary>
        /// Eighty-three names, indexed 0 to 82 by their trailing comments: configuration settings,
        /// a block of target phase, capacitor setting and VTT level for each of six antennas,
        /// twelve sequence positions, then readings per antenna (presence, current, phase, noise,
        /// relay counter).
        /// </summary>
        public static string[] SRPHeaders_FS1001M_17 =
        {
            "Firmware Name",             //0
            "Firmware Version",          //1
            "Firmware Revision",         //2
            "Reader ID",                //3
            "Unique Mode",              //4
            "Enable Beep",              //5
            "Send To Comm",             //6
            "Store Tag Mode",           //7
            "Store Test Tag",           //8
            "Test Tag Fire Delay",      //9
            "Status Report Delay",      //10
            "Noise Report Delay",       //11
            "Current Gain",             //12
            "Current Alarm Threshold",  //13
            "Noise Gain",               //14
            "Noise Alarm Threshold",    //15
            "Scan Time",                //16
            "Sleep Time",               //17
            "Ant1 Target Phase",        //18
            "Ant1 Capacitor Setting",   //19
            "Ant1 VTT Level",           //20
            "Ant2 Target Phase",        //21
            "Ant2 Capacitor Setting",   //22
            "Ant2 VTT Level",           //23
            "Ant3 Target Phase",        //24
            "Ant3 Capacitor Setting",   //25
            "Ant3 VTT  Level",                      //26
            "Ant4 Target Phase",        //27
            "Ant4 Capacitor Setting",   //28
            "Ant4 VTT Level",           //29
            "Ant5 Target Phase",        //30
            "Ant5 Capacitor Setting",   //31
            "Ant5 VTT Level",           //32
            "Ant6 Target Phase",        //33
            "Ant6 Capacitor Setting",   //34
            "Ant6 VTT Level",           //35
            "Antenna sequence 1st position", //36
            "Antenna sequence 2nd position", //37
            "Antenna sequence 3rd position", //38
            "Antenna sequence 4th position", //39
            "Antenna sequence 5th position", //40
            "Antenna sequence 6th position", //41
            "Antenna sequence 7th position", //42
            "Antenna sequence 8th position", //43
            "Antenna sequence 9th position", //44
            "Antenna sequence 10th position", //45
            "Antenna sequence 11th position", //46
            "Antenna sequence 12th position", //47
            "Temperature",                      //48 
            "Exciter power",                    //49 
            "Lithium battery",                  //50 
            "Memory used",                      //51
            "Tag stored Count",                 //52 
            "Antenna 1 present",                //53 
            "Antenna 2 present",                //54 
            "Antenna 3 present",                //55
            "Antenna 4 present",                //56
            "Antenna 5 present",                //57
            "Antenna 6 present",                //58
            "Antenna 1 Current",                //59
            "Antenna 2 Current",                //60
            "Antenna 3 Current",                //61
            "Antenna 4 Current",                //62
            "Antenna 5 Current",                //63
            "Antenna 6 Current",                //64
            "Antenna 1 Phase",                  //65
            "Antenna 2 Phase",                  //66
            "Antenna 3 Phase",                  //67
            "Antenna 4 Phase",                  //68
            "Antenna 5 Phase",                  //69
            "Antenna 6 Phase",                  //70
            "Antenna 1 Noise",                  //71
            "Antenna 2 Noise",                  //72
            "Antenna 3 Noise",                  //73
            "Antenna 4 Noise",                  //74
            "Antenna 5 Noise",                  //75
            "Antenna 6 Noise",                  //76
            "Antenna 1 Relay Counter",          //77
            "Antenna 2 Relay Counter",          //78
            "Antenna 3 Relay Counter",          //79
            "Antenna 4 Relay Counter",          //80
            "Antenna 5 Relay Counter",          //81
            "Antenna 6 Relay Counter"           //82
        };

        /// <summary>
        /// The same layout as SRPHeaders_FS1001M_17, but with "Unique Mode Delay" inserted at index
        /// 5, so there are 84 names and every later index is one higher. For example, "Ant1 Target
        /// Phase" is at 18 in the 17 table and at 19 here. Some names are also reworded (Presence,
        /// Relative Phase, Relays Counter).
        /// </summary>
        public static string[] SRPHeaders_FS1001M_21 =
        {
            "Firmware Name",             //0
            "Firmware Version",          //1
            "Firmware Revision",         //2
            "Reader ID",                //3
            "Unique Mode",              //4
            "Unique Mode Delay",        //5
            "Enable Beep",              //6
            "Send To Comm",             //7
            "Store Tag Mode",           //8
            "Store Test Tag",           //9
            "Test Tag Fire Delay",      //10
            "Status Report Delay",      //11
            "Noise Report Delay",       //12
            "Current Gain",             //13
            "Current Alarm Threshold",  //14
            "Noise Gain",               //15
            "Noise Alarm Threshold",    //16
            "Scan Time",                //17
            "Sleep Time",               //18
            "Ant1 Target Phase",        //19
            "Ant1 Present Capacitors Setting",   //20
            "Ant1 VTT Level",           //21
            "Ant2 Target Phase",        //22
            "Ant2 Present Capacitors Setting",   //23
            "Ant2 VTT Level",           //24
            "Ant3 Target Phase",        //25
            "Ant3 Present Capacitors Setting",   //26
            "Ant3 VTT  Level",                      //27
            "Ant4 Target Phase",        //28
            "Ant4 Present Capacitors Setting",   //29
            "Ant4 VTT Level",           //30
            "Ant5 Target Phase",        //31
            "Ant5 Present Capacitors Setting",   //32
            "Ant5 VTT Level",           //33
            "Ant6 Target Phase",        //34
            "Ant6 Present Capacitors Setting",   //35
            "Ant6 VTT Level",           //36
            "Antenna Sequence 1st Position", //37
            "Antenna Sequence 2nd Position", //38
            "Antenna Sequence 3rd Position", //39
            "Antenna Sequence 4th Position", //40
            "Antenna Sequence 5th Position", //41
            "Antenna Sequence 6th Position", //42
            "Antenna Sequence 7th Position", //43
            "Antenna Sequence 8th Position", //44
            "Antenna Sequence 9th Position", //45
            "Antenna Sequence 10th Position", //46
            "Antenna Sequence 11th Position", //47
            "Antenna Sequence 12th Position", //48
            "System Temperature",             //49 
            "Exciter Voltage",                //50 
            "Lithium Battery",                //51 
            "Memory Used",                    //52
            "Stored Tags Count",              //53 
            "Antenna 1 Presence",             //54 
            "Antenna 2 Presence",             //55 
            "Antenna 3 Presence",             //56 
            "Antenna 4 Presence",             //57 
            "Antenna 5 Presence",             //58 
            "Antenna 6 Presence",             //59 
            "Antenna 1 Current",              //60 
            "Antenna 2 Current",              //61 
            "Antenna 3 Current",              //62 
            "Antenna 4 Current",              //63 
            "Antenna 5 Current",              //64 
            "Antenna 6 Current",              //65 
            "Antenna 1 Relative Phase",       //66 
            "Antenna 2 Relative Phase",       //67 
            "Antenna 3 Relative Phase",       //68 
            "Antenna 4 Relative Phase",       //69 
            "Antenna 5 Relative Phase",       //70 
            "Antenna 6 Relative Phase",       //71 
            "Antenna 1 Noise",                //72 
            "Antenna 2 Noise",                //73 
            "Antenna 3 Noise",                //74 
            "Antenna 4 Noise",                //75 
            "Antenna 5 Noise",                //76 
            "Antenna 6 Noise",                //77 
            "Antenna 1 Relays Counter",       //78 
            "Antenna 2 Relays Counter",       //79 
            "Antenna 3 Relays Counter",       //80 
            "Antenna 4 Relays Counter",       //81 
            "Antenna 5 Relays Counter",       //82 
            "Antenna 6 Relays Counter"        //83 
        };

        /// <summary>
        /// Formatter whose ParseStatRep_* methods each take the shared args object and a parameter
        /// index. Every Verbose method goes through it to turn one field of a byte record into
        /// display text.
        /// </summary>
        private tStatRepDisplayClass StatRepDisplayClass;
        /// <summary>
        /// One args object reused as an in/out carrier. Each Verbose step puts the raw byte record
        /// in Value, the formatter is called, and Value is read back and cast to string. Because
        /// the previous step left a string in Value, the record has to be assigned again before
        /// every call. If a formatter leaves something that is not a string, the cast throws and
        /// the method returns an empty array.
        /// </summary>
        private DataGridViewCellFormattingEventArgs e;
        /// <summary>
        /// True from the start line of a multi-line text report until its end line. The FS1001A and
        /// FS2020V13 parsers share this one flag, so lines from both models fed to the same
        /// instance would land in the same report state.
        /// </summary>
        private bool F_TextReportStarted;
        /// <summary>
        /// Raw date text collected from a "Reader Date:" line of an FS2020V13 report. It is cleared
        /// at each "Reader Info:" line and is parsed together with TextReportTime only when "End of
        /// Report" arrives.
        /// </summary>
        private string TextReportDate;
        /// <summary>
        /// Raw time text from a "Reader Time:" line. It is joined to TextReportDate with one space
        /// and parsed as "MM-dd-yyyy HH:mm:ss".
        /// </summary>
        private string TextReportTime;
        /// <summary>
        /// Raw reader ID text from a "Reader ID:" line. It is parsed as a decimal byte at the end
        /// of the report, unlike the two-hex-character reader IDs used elsewhere in this class.
        /// </summary>
        private string TextReportReaderID;
        /// <summary>
        /// Collected report values, reallocated at each report start to the current model's
        /// parameter count. Slots never matched stay null, and String.Join writes null elements as
        /// empty fields, so missing values show up as ",," in RecordStr.
        /// </summary>
        private string[] TextReportParamsArray;

        /// <summary>
        /// Starts with no report in progress and a zero-length values array, so nothing is
        /// collected until a report start line is seen.
        /// </summary>
        public tReaderRecordParsingClass()
        {
            StatRepDisplayClass = new tStatRepDisplayClass();
            // Column and row 0, null value, null formatted type and a fresh style. Only the Value
            // property is used by this class.
            e = new DataGridViewCellFormattingEventArgs(0, 0, null, null, new DataGridViewCellStyle());
            F_TextReportStarted = false;
            TextReportDate = string.Empty;
            TextReportTime = string.Empty;
            TextReportReaderID = string.Empty;
            TextReportParamsArray = new string[0];
        }

        /// <summary>
        /// Reads exactly 23 characters from AIndex in the "MM/dd/yyyy HH:mm:ss.fff" form under the
        /// invariant culture, whose date separator is '/'. For the new-reader lines, AIndex 8
        /// covers the date at 8-17, the space at 18 and the time with milliseconds at 19-30. A
        /// short string, a mismatch or any exception (such as a null string) gives
        /// DateTime.MinValue, which DoCheckDateTime later rejects.
        /// </summary>
        public static DateTime DoNewReaderDateTimeFromStr(string AString, int AIndex)
        {
            try
            {
                string DateTimeFormatString = "MM/dd/yyyy HH:mm:ss.fff";
                // The length check keeps Substring from throwing when the string ends before the
                // full 23-character stamp.
                if (AString.Length >= (AIndex + DateTimeFormatString.Length))
                {
                    string DateTimeString = AString.Substring(AIndex, DateTimeFormatString.Length);
                    System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
                    DateTime DT;
                    if (DateTime.TryParseExact(DateTimeString, DateTimeFormatString, provider, System.Globalization.DateTimeStyles.None, out DT))
                    {
                        return DT;
                    }
                }
                return DateTime.MinValue;
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Same scheme for the 19-character MUX stamp "dd-MM-yyyy HH:mm:ss": day before month,
        /// dashes taken literally. Callers rebuild the stamp from two split fields joined with one
        /// space and pass index 0. Failure gives DateTime.MinValue.
        /// </summary>
        public static DateTime DoMUXDateTimeFromStr(string AString, int AIndex)
        {
            try
            {
                string DateTimeFormatString = "dd-MM-yyyy HH:mm:ss";
                if (AString.Length >= (AIndex + DateTimeFormatString.Length))
                {
                    string DateTimeString = AString.Substring(AIndex, DateTimeFormatString.Length);
                    System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
                    DateTime DT;
                    if (DateTime.TryParseExact(DateTimeString, DateTimeFormatString, provider, System.Globalization.DateTimeStyles.None, out DT))
                    {
                        return DT;
                    }
                }
                return DateTime.MinValue;
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Same scheme for the 19-character FS2020V13 stamp "MM-dd-yyyy HH:mm:ss": month before
        /// day, unlike the MUX form. Failure gives DateTime.MinValue.
        /// </summary>
        public static DateTime DoFS2020V13DateTimeFromStr(string AString, int AIndex)
        {
            try
            {
                string DateTimeFormatString = "MM-dd-yyyy HH:mm:ss";
                if (AString.Length >= (AIndex + DateTimeFormatString.Length))
                {
                    string DateTimeString = AString.Substring(AIndex, DateTimeFormatString.Length);
                    System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
                    DateTime DT;
                    if (DateTime.TryParseExact(DateTimeString, DateTimeFormatString, provider, System.Globalization.DateTimeStyles.None, out DT))
                    {
                        return DT;
                    }
                }
                return DateTime.MinValue;
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Accepts only years 1997 through 2100. DateTime.MinValue, which every date helper here
        /// returns on failure, has year 1, so a failed parse always ends as a rejected record. The
        /// remaining limits are checked as written.
        /// </summary>
        public static bool DoCheckDateTime(DateTime ADateTime)
        {
            if (ADateTime.Year < 1997) return false;
            if (ADateTime.Year > 2100) return false;
            if (ADateTime.Month == 0) return false;
            if (ADateTime.Month > 12) return false;
            if (ADateTime.Day == 0) return false;
            if (ADateTime.Day > 31) return false;
            if (ADateTime.Hour > 24) return false;
            if (ADateTime.Minute > 59) return false;
            if (ADateTime.Second > 59) return false;
            return true;
        }

        /// <summary>
        /// Maps '0'-'9' to 0-9 and 'A'-'F' or 'a'-'f' to 10-15. Any other character gives 0 instead
        /// of an error, so a malformed pair still yields a byte. A decimal digit maps to its own
        /// value, which the decimal tag-ID loops rely on.
        /// </summary>
        public static byte CharToHex(char AChar)
        {
            if ((AChar >= '0') && (AChar <= '9')) return (byte)(AChar - '0');
            if ((AChar >= 'A') && (AChar <= 'F')) return (byte)(AChar - 'A' + 10);
            if ((AChar >= 'a') && (AChar <= 'f')) return (byte)(AChar - 'a' + 10);
            return 0;
        }

        /// <summary>
        /// Takes a byte, so callers cast the character to byte before testing it.
        /// </summary>
        public static bool IsDecChar(byte AByte)
        {
            if ((AByte >= '0') && (AByte <= '9')) return true;
            return false;
        }

        /// <summary>
        /// Accepts both upper and lower case hex letters, matching CharToHex.
        /// </summary>
        public static bool IsHexChar(byte AByte)
        {
            if ((AByte >= '0') && (AByte <= '9')) return true;
            if ((AByte >= 'A') && (AByte <= 'F')) return true;
            if ((AByte >= 'a') && (AByte <= 'f')) return true;
            return false;
        }

        /// <summary>
        /// Combines two characters at AIndex and AIndex+1, high nibble first. For example, "1A"
        /// gives 1*16+10 = 26. The string must hold both characters, otherwise indexing throws;
        /// every caller runs inside a try block that absorbs this.
        /// </summary>
        public static byte Do2HexFromStr(string AString, int AIndex)
        {
            return (byte)(((byte)(CharToHex(AString[AIndex]) << 4)) + CharToHex(AString[AIndex + 1]));
        }

        /// <summary>
        /// Tries three layouts at AIndex in a fixed order and returns the first that parses with a
        /// non-zero ID: "HHH.HHHHHHHHHH" (hex), "DDDDDDDDDDDDDDD" (15 decimal digits) and
        /// "DDD.DDDDDDDDDDDD" (decimal with a dot). The result is the code shifted left 40 bits
        /// plus the ID. It returns 0 when none fits, so callers treat 0 as failure.
        /// </summary>
        public static ulong DoTagIDFromStrAtPos(string AString, int AIndex)
        {
            // Let's do it "HHH.HHHHHHHHHH" first
            bool Result = false;
            // The character right after the 14-character ID must be a space or '.', or the ID must
            // end exactly at the string's end. Otherwise the hex layout is skipped and the decimal
            // layouts are tried.
            if ((AIndex + 14) < AString.Length)
            {
                if (AString[AIndex + 14] == ' ') Result = true;
                if (AString[AIndex + 14] == '.') Result = true;
            }
            else if ((AIndex + 14) == AString.Length)
            {
                Result = true;
            }
            if (Result)
            {
                // The dot at offset 3 separates the three-digit code from the ten-digit ID.
                // Without it this layout is not tried.
                if (AString[AIndex + 3] == '.')
                {
                    ushort CID = 0;
                    ulong UID = 0;
                    for (int i = 0; i < 3; i++)
                    {
                        byte B = (byte)AString[AIndex + i];
                        if (!IsHexChar(B)) { Result = false; break; };
                        CID <<= 4;
                        CID += CharToHex((char)B);
                    }
                    // Hex codes above 999 are rejected: "3E7" (999) passes, "3E8" (1000) falls
                    // through to the decimal layouts.
                    if (CID > 999) Result = false;
                    if (Result)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            byte B = (byte)AString[AIndex + 4 + i];
                            if (!IsHexChar(B)) { Result = false; break; };
                            UID <<= 4;
                            UID += CharToHex((char)B);
                        }
                        if (Result)
                        {
                            // A zero ID is rejected even with a valid code, because 0 is the
                            // failure value. The method then goes on to the decimal layouts.
                            if (UID != 0)
                            {
                                // Ten hex digits fill at most 40 bits, so shifting the code left
                                // by 40 keeps the two parts apart. For example, "3E7.0000001D05"
                                // gives (0x3E7 << 40) + 0x1D05.
                                return ((ulong)CID << 40) + UID;
                            }
                        }
                    }
                }
            }
            // Let's do it "DDDDDDDDDDDDDDD" second
            Result = false;
            // The 15-digit decimal layout has no separator: the first 3 digits are the code and
            // the next 12 are the ID. The same terminator rule applies, one position further on.
            if ((AIndex + 15) < AString.Length)
            {
                if (AString[AIndex + 15] == ' ') Result = true;
                if (AString[AIndex + 15] == '.') Result = true;
            }
            else if ((AIndex + 15) == AString.Length)
            {
                Result = true;
            }
            if (Result)
            {
                {
                    ushort CID = 0;
                    ulong UID = 0;
                    for (int i = 0; i < 3; i++)
                    {
                        byte B = (byte)AString[AIndex + i];
                        if (!IsDecChar(B)) { Result = false; break; };
                        // Decimal accumulation. CharToHex of a digit is its value, so "999" gives
                        // 9*100+9*10+9 = 999. Three digits cannot exceed 999, so no range check is
                        // needed here.
                        CID *= 10;
                        CID += CharToHex((char)B);
                    }
                    if (Result)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            byte B = (byte)AString[AIndex + 3 + i];
                            if (!IsDecChar(B)) { Result = false; break; };
                            UID *= 10;
                            UID += CharToHex((char)B);
                        }
                        if (Result)
                        {
                            if (UID != 0)
                            {
                                // Twelve decimal digits are at most 999,999,999,999, below 2^40 =
                                // 1,099,511,627,776, so the ID stays within the low 40 bits. For
                                // example, "999000000007429" gives code 999 and ID 7429 (0x1D05),
                                // the same value as the hex example.
                                return ((ulong)CID << 40) + UID;
                            }
                        }
                    }
                }
            }
            // Let's do it "DDD.DDDDDDDDDDDD" third
            Result = false;
            // The last layout is 16 characters with a dot at offset 3 and 12 decimal ID digits
            // from offset 4. It is only reached when both earlier layouts fail.
            if ((AIndex + 16) < AString.Length)
            {
                if (AString[AIndex + 16] == ' ') Result = true;
                if (AString[AIndex + 16] == '.') Result = true;
            }
            else if ((AIndex + 16) == AString.Length)
            {
                Result = true;
            }
            if (Result)
            {
                if (AString[AIndex + 3] == '.')
                {
                    ushort CID = 0;
                    ulong UID = 0;
                    for (int i = 0; i < 3; i++)
                    {
                        byte B = (byte)AString[AIndex + i];
                        if (!IsDecChar(B)) { Result = false; break; };
                        CID *= 10;
                        CID += CharToHex((char)B);
                    }
                    if (Result)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            byte B = (byte)AString[AIndex + 4 + i];
                            if (!IsDecChar(B)) { Result = false; break; };
                            UID *= 10;
                            UID += CharToHex((char)B);
                        }
                        if (Result)
                        {
                            if (UID != 0)
                            {
                                return ((ulong)CID << 40) + UID;
                            }
                        }
                    }
                }
            }
            // No layout matched, or each one that did had a zero ID.
            return 0;
        }

        /// <summary>
        /// Returns the value after the first occurrence of AParameter. Leading spaces are skipped,
        /// commas are dropped, a single space between words is skipped without being copied, and
        /// two spaces in a row end the value. For example, "Battery: 3.6 V  OK" gives "3.6V", and
        /// "Tag Count: 1,234" gives "1234". If the name is missing or anything throws, the result
        /// is empty.
        /// </summary>
        public static string GetDRSParameter(string AReportLine, string AParameter)
        {
            string Result = string.Empty;
            try
            {
                // Only the first occurrence counts, so a name that also appears inside a longer
                // earlier label on the same line would pick up that label's value.
                int P = AReportLine.IndexOf(AParameter);
                if (P < 0) return string.Empty;
                P += AParameter.Length;
                int Count = 0;
                while (P < AReportLine.Length)
                {
                    // Count 0 means no value character has been seen yet, so spaces are skipped.
                    // Count 1 means the last character read was part of the value. Count 2 means
                    // one space has just been passed.
                    if (Count == 0)
                    {
                        if (AReportLine[P] == ' ') { ++P; continue; }
                        else Count = 1;
                    }
                    // Non-space characters reset Count to 1. A comma moves P forward but is not
                    // copied, which removes thousands separators.
                    if (AReportLine[P] != ' ')
                    {
                        char C = AReportLine[P++];
                        if (C != ',')
                        {
                            Result += C.ToString();
                        }
                        Count = 1;
                    }
                    else
                    {
                        // A second space in a row (Count already 2) ends the value. A single space
                        // only raises Count and is not added to the result.
                        if (Count >= 2) break;
                        ++Count;
                        ++P;
                    }
                }
            }
            catch
            {
                // Any exception, such as a null line, gives an empty value instead of a partial
                // one.
                Result = string.Empty;
            }
            return Result;
        }

        /// <summary>
        /// Builds the 20 display strings of an IS1001 status record, one formatter call per
        /// parameter index, in the order of SRPHeaders_IS1001. Any exception, including a formatter
        /// leaving a non-string value, turns the whole result into an empty array, so the caller's
        /// joined RecordStr becomes an empty string.
        /// </summary>
        public string[] VerboseSRPLine_IS1001(byte[] ARecord)
        {
            try
            {
                System.Collections.Generic.List<string> L = new System.Collections.Generic.List<string>();
                // The record must be placed in Value again before each call, because the previous
                // call replaced it with the formatted string.
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_ReaderMode_ACN(e, (int)tRecord.ParamIndex_ACN.Md);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_NetworkMode_ACN(e, (int)tRecord.ParamIndex_ACN.NMd);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_SyncMode_ACN(e, (int)tRecord.ParamIndex_ACN.SMd);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_SyncInput(e, (int)tRecord.ParamIndex_ACN.SIn);
                L.Add((string)e.Value);

                e.Value = ARecord;
                // An empty unit string adds no suffix. The '%', "V", "A" and "C" passed further
                // down are appended by the formatter.
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_ACN.VE, "");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_SignedWord(e, (int)tRecord.ParamIndex_ACN.DPh, "");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Word(e, (int)tRecord.ParamIndex_ACN.C, "");
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_ACN.MTg, "%");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_ACN.MSr, "%");
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1Word(e, (int)tRecord.ParamIndex_ACN.In, "V");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1Word(e, (int)tRecord.ParamIndex_ACN.Ex, "V");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1Word(e, (int)tRecord.ParamIndex_ACN.Ia, "A");
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_ACN.Sig, "%");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Word(e, (int)tRecord.ParamIndex_ACN.Ph, "");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500(e, (int)tRecord.ParamIndex_ACN.T, "C");
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_ACN(e, (int)tRecord.ParamIndex_ACN.AL1);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_ACN(e, (int)tRecord.ParamIndex_ACN.AL2);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_ACN(e, (int)tRecord.ParamIndex_ACN.AL3);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_ACN(e, (int)tRecord.ParamIndex_ACN.AL4);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_ACN(e, (int)tRecord.ParamIndex_ACN.AL5);
                L.Add((string)e.Value);

                return L.ToArray();
            }
            catch { return new string[] { }; }
        }

        /// <summary>
        /// Builds the 18 FS2020 display strings, in the order named inside SRPHeaders_FS2020's
        /// second entry. The two counters use the DWord formatter and the voltages and current use
        /// the one-byte tenths formatter. Any exception gives an empty array.
        /// </summary>
        public string[] VerboseSRPLine_FS2020(byte[] ARecord)
        {
            try
            {
                System.Collections.Generic.List<string> L = new System.Collections.Generic.List<string>();
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_ReaderMode_2020(e, (int)tRecord.ParamIndex_2020.Md);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_SyncInput(e, (int)tRecord.ParamIndex_2020.SIn);
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_DWord(e, (int)tRecord.ParamIndex_2020.Det, "");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_DWord(e, (int)tRecord.ParamIndex_2020.Tgs, "");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_2020.MFr, "%");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500(e, (int)tRecord.ParamIndex_2020.T, "C");
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1Byte(e, (int)tRecord.ParamIndex_2020.Li, "V");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1Byte(e, (int)tRecord.ParamIndex_2020.In, "V");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1Byte(e, (int)tRecord.ParamIndex_2020.Ex, "V");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1Byte(e, (int)tRecord.ParamIndex_2020.Ia, "A");
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Word(e, (int)tRecord.ParamIndex_2020.C, "");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_SignedWord(e, (int)tRecord.ParamIndex_2020.DPh, "");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_2020.Sig, "%");
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_2020(e, (int)tRecord.ParamIndex_2020.AL1);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_2020(e, (int)tRecord.ParamIndex_2020.AL2);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_2020(e, (int)tRecord.ParamIndex_2020.AL3);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_2020(e, (int)tRecord.ParamIndex_2020.AL4);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_2020(e, (int)tRecord.ParamIndex_2020.AL5);
                L.Add((string)e.Value);

                return L.ToArray();
            }
            catch { return new string[] { }; }
        }

        /// <summary>
        /// Builds 21 strings for one antenna node row in SRPHeaders_IS1001MTS order. Columns 3-6
        /// and 15 are blanks because only controller rows carry them, and most readings become
        /// "N/A" when the node is not connected. The alarms are always formatted.
        /// </summary>
        public string[] VerboseSRPLine_IS1001Node(byte[] ARecord)
        {
            try
            {
                System.Collections.Generic.List<string> L = new System.Collections.Generic.List<string>();

                // Byte 2 is filled by ParseSRPLine_IS1001Node from the first value field of the
                // line. Only the exact value 1 counts as connected.
                bool Connected = ARecord[2] == 1 ? true : false;

                //1
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_YesNo(e, (int)tRecord.ParamIndex_Node.Con);
                L.Add((string)e.Value);

                //2
                if (!Connected)
                    L.Add("N/A");
                else
                {
                    // Tuning state is only formatted for a connected node. Otherwise the column
                    // holds "N/A" so that the row still has 21 entries.
                    e.Value = ARecord;
                    StatRepDisplayClass.ParseStatRep_TuneState_Node(e, (int)tRecord.ParamIndex_Node.Tun);
                    L.Add((string)e.Value);
                }

                //3
                if (!Connected)
                    L.Add("N/A");
                else
                {
                    e.Value = ARecord;
                    StatRepDisplayClass.ParseStatRep_DynTun(e, (int)tRecord.ParamIndex_Node.Bits);
                    L.Add((string)e.Value);
                }

                //4     5       6       7
                L.Add(" ");
                // These four blanks fill columns 3-6 (Operation Mode through Battery Voltage),
                // which node rows leave empty. Removing one would shift every later column.
                L.Add(" ");
                L.Add(" ");
                L.Add(" ");

                //8
                if (!Connected)
                    L.Add("N/A");
                else
                {
                    e.Value = ARecord;
                    // Temperature uses the signed tenths formatter, the same one used for
                    // temperature by the other Verbose methods.
                    StatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500(e, (int)tRecord.ParamIndex_Node.T, "C");
                    L.Add((string)e.Value);
                }

                //9
                if (!Connected)
                    L.Add("N/A");
                else
                {
                    e.Value = ARecord;
                    StatRepDisplayClass.ParseStatRep_Point1Word(e, (int)tRecord.ParamIndex_Node.In, "V");
                    L.Add((string)e.Value);
                }

                //10
                if (!Connected)
                    L.Add("N/A");
                else
                {
                    e.Value = ARecord;
                    StatRepDisplayClass.ParseStatRep_Point1Word(e, (int)tRecord.ParamIndex_Node.Ex, "V");
                    L.Add((string)e.Value);
                }

                //11
                if (!Connected)
                    L.Add("N/A");
                else
                {
                    e.Value = ARecord;
                    StatRepDisplayClass.ParseStatRep_Point1Word(e, (int)tRecord.ParamIndex_Node.Ia, "A");
                    L.Add((string)e.Value);
                }

                //12
                if (!Connected)
                    L.Add("N/A");
                else
                {
                    e.Value = ARecord;
                    StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_Node.VE, "");
                    L.Add((string)e.Value);
                }

                //13
                if (!Connected)
                    L.Add("N/A");
                else
                {
                    e.Value = ARecord;
                    StatRepDisplayClass.ParseStatRep_Word(e, (int)tRecord.ParamIndex_Node.C, "");
                    L.Add((string)e.Value);
                }

                //14
                if (!Connected)
                    L.Add("N/A");
                else
                {
                    e.Value = ARecord;
                    // The phase here uses the XSignedWord formatter, not the SignedWord one that
                    // VerboseSRPLine_IS1001 and VerboseSRPLine_FS2020 use.
                    StatRepDisplayClass.ParseStatRep_XSignedWord(e, (int)tRecord.ParamIndex_Node.DPh, "");
                    L.Add((string)e.Value);
                }

                //15
                if (!Connected)
                    L.Add("N/A");
                else
                {
                    e.Value = ARecord;
                    StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_Node.Sig, "%");
                    L.Add((string)e.Value);
                }

                //16
                L.Add(" ");

                //17
                e.Value = ARecord;
                // The alarm columns are filled whether or not the node is connected.
                StatRepDisplayClass.ParseStatRep_Alarm_MTS(e, (int)tRecord.ParamIndex_Node.AL1);
                L.Add((string)e.Value);

                //18
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_MTS(e, (int)tRecord.ParamIndex_Node.AL2);
                L.Add((string)e.Value);

                //19
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_MTS(e, (int)tRecord.ParamIndex_Node.AL3);
                L.Add((string)e.Value);

                //20
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_MTS(e, (int)tRecord.ParamIndex_Node.AL4);
                L.Add((string)e.Value);

                //21
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_MTS(e, (int)tRecord.ParamIndex_Node.AL5);
                L.Add((string)e.Value);

                return L.ToArray();
            }
            catch { return new string[] { }; }
        }

        /// <summary>
        /// Builds 21 strings for a controller row in SRPHeaders_IS1001MTS order. It starts with
        /// three blanks for the node-only columns Connected, Tuning State and Dynamic Tuning. Any
        /// exception gives an empty array.
        /// </summary>
        public string[] VerboseSRPLine_IS1001MC(byte[] ARecord)
        {
            try
            {
                System.Collections.Generic.List<string> L = new System.Collections.Generic.List<string>() { " ", " ", " " };

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_ReaderMode_MC(e, (int)tRecord.ParamIndex_MC.Md);
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_DWord(e, (int)tRecord.ParamIndex_MC.Det, "");
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_MC.Mem, "%");
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1Word(e, (int)tRecord.ParamIndex_MC.Li, "V");
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500(e, (int)tRecord.ParamIndex_MC.T, "C");
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1Word(e, (int)tRecord.ParamIndex_MC.In, "V");
                L.Add((string)e.Value);

                // Six blanks cover columns 9-14 (Exciter Voltage through Signal Level), which only
                // node rows fill. Without them the Active Sequence and alarm values would fall
                // under the wrong headers.
                L.Add(" ");
                L.Add(" ");
                L.Add(" ");
                L.Add(" ");
                L.Add(" ");
                L.Add(" ");

                // Column 15, Active Sequence, is the one column that only controller rows fill.
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Sequence(e, (int)tRecord.ParamIndex_MC.Seq);
                L.Add((string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_MTS(e, (int)tRecord.ParamIndex_MC.AL1);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_MTS(e, (int)tRecord.ParamIndex_MC.AL2);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_MTS(e, (int)tRecord.ParamIndex_MC.AL3);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_MTS(e, (int)tRecord.ParamIndex_MC.AL4);
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Alarm_MTS(e, (int)tRecord.ParamIndex_MC.AL5);
                L.Add((string)e.Value);

                return L.ToArray();
            }
            catch { return new string[] { }; }
        }

        /// <summary>
        /// Unlike the positional status rows, each QuBE value is labelled "name=value", so these
        /// strings do not depend on a header array's order.
        /// </summary>
        public string[] VerboseSRPLine_QuBE(byte[] ARecord)
        {
            try
            {
                System.Collections.Generic.List<string> L = new System.Collections.Generic.List<string>();

                e.Value = ARecord;
                // The input voltage goes through the Avg2FromPoint3Word formatter with "V" as the
                // unit and is then prefixed "Vin=".
                StatRepDisplayClass.ParseStatRep_Avg2FromPoint3Word(e, (int)tRecord.ParamIndex_QuBE.In, "V");
                L.Add("Vin=" + (string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500(e, (int)tRecord.ParamIndex_QuBE.AirT, "C");
                L.Add("AirT=" + (string)e.Value);
                
                return L.ToArray();
            }
            catch { return new string[] { }; }
        }

        /// <summary>
        /// Node noise average, noise peak and current, each labelled and formatted with the same
        /// Avg2FromPoint3Word formatter.
        /// </summary>
        public string[] VerboseSRPLine_QuBENode(byte[] ARecord)
        {
            try
            {
                System.Collections.Generic.List<string> L = new System.Collections.Generic.List<string>();

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Avg2FromPoint3Word(e, (int)tRecord.ParamIndex_QuBENode.NoiAv, "V");
                L.Add("Noi=" + (string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Avg2FromPoint3Word(e, (int)tRecord.ParamIndex_QuBENode.NoiPk, "V");
                L.Add("NoiPk=" + (string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Avg2FromPoint3Word(e, (int)tRecord.ParamIndex_QuBENode.ACur, "A");
                L.Add("Curr=" + (string)e.Value);

                return L.ToArray();
            }
            catch { return new string[] { }; }
        }

        /// <summary>
        /// Water depth uses the signed hundredths formatter with unit "m", and temperature uses the
        /// signed tenths formatter with unit "C".
        /// </summary>
        public string[] VerboseSRPLine_QuBEWaterSensor(byte[] ARecord)
        {
            try
            {
                System.Collections.Generic.List<string> L = new System.Collections.Generic.List<string>();

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point2SignedWord(e, (int)tRecord.ParamIndex_QuBEWaterSensor.WtD, "m");
                L.Add("Depth=" + (string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500(e, (int)tRecord.ParamIndex_QuBEWaterSensor.WtT, "C");
                L.Add("Temp=" + (string)e.Value);

                return L.ToArray();
            }
            catch { return new string[] { }; }
        }

        /// <summary>
        /// Six turbidity statistics share the Byte3 formatters; only the variance uses the
        /// four-decimal form. Temperature is added last.
        /// </summary>
        public string[] VerboseSRPLine_QuBETurbiditySensor(byte[] ARecord)
        {
            try
            {
                System.Collections.Generic.List<string> L = new System.Collections.Generic.List<string>();

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point2SignedByte3(e, (int)tRecord.ParamIndex_QuBETurbiditySensor.Me, "");
                L.Add("Mean=" + (string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point4SignedByte3(e, (int)tRecord.ParamIndex_QuBETurbiditySensor.Vr, "");
                L.Add("Variance=" + (string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point2SignedByte3(e, (int)tRecord.ParamIndex_QuBETurbiditySensor.Md, "");
                L.Add("Median=" + (string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point2SignedByte3(e, (int)tRecord.ParamIndex_QuBETurbiditySensor.Min, "");
                L.Add("Min=" + (string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point2SignedByte3(e, (int)tRecord.ParamIndex_QuBETurbiditySensor.Max, "");
                L.Add("Max=" + (string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point2SignedByte3(e, (int)tRecord.ParamIndex_QuBETurbiditySensor.BES, "");
                L.Add("BES=" + (string)e.Value);

                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500(e, (int)tRecord.ParamIndex_QuBETurbiditySensor.T, "C");
                L.Add("Temp=" + (string)e.Value);

                return L.ToArray();
            }
            catch { return new string[] { }; }
        }

        /// <summary>
        /// Four strings for a node noise report: three percentage bytes and one DWord shown with
        /// "sec". The indexes come from tRecord.ParamIndex_MC_Noise, the MC noise layout.
        /// </summary>
        public string[] VerboseNRPLine_IS1001Node(byte[] ARecord)
        {
            try
            {
                System.Collections.Generic.List<string> L = new System.Collections.Generic.List<string>();
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_MC_Noise.Prsnt, "%");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_MC_Noise.Max, "%");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_MC_Noise.Avg, "%");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_DWord(e, (int)tRecord.ParamIndex_MC_Noise.Time, "sec");
                L.Add((string)e.Value);
                return L.ToArray();
            }
            catch { return new string[] { }; }
        }

        /// <summary>
        /// The same four values as the node noise report, read through the IS1001 noise index set.
        /// </summary>
        public string[] VerboseNRPLine_IS1001(byte[] ARecord)
        {
            try
            {
                System.Collections.Generic.List<string> L = new System.Collections.Generic.List<string>();
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_IS1001_Noise.Prsnt, "%");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_IS1001_Noise.Max, "%");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_Byte(e, (int)tRecord.ParamIndex_IS1001_Noise.Avg, "%");
                L.Add((string)e.Value);
                e.Value = ARecord;
                StatRepDisplayClass.ParseStatRep_DWord(e, (int)tRecord.ParamIndex_IS1001_Noise.Time, "sec");
                L.Add((string)e.Value);
                return L.ToArray();
            }
            catch { return new string[] { }; }
        }

        /// <summary>
        /// Packs a 24-field IS1001 SRP line into a 53-byte record: byte 0 is the record type, then
        /// the 20 value fields in line order as bytes or big-endian words. A wrong field count, a
        /// value that does not parse, or a value out of range for byte or ushort gives null.
        /// </summary>
        private byte[] ParseSRPLine_IS1001(string ALine)
        {
            try
            {
                string[] LA = ALine.Split(new char[] { ' ', ',' });
                // Fields 0-3 are the prefix, reader ID, date and time, and fields 4-23 are the 20
                // values. Split keeps empty entries, so a comma followed by a space adds an empty
                // field and changes the count.
                if (LA.Length != 24) return null;
                // The array starts zeroed. Bytes after the last one written stay 0, and the
                // formatter indexes decide which bytes are read.
                byte[] Record = new byte[53];
                Record[0] = (byte)tRecord.RecordFullType.IS1001StatRep;
                Record[1] = byte.Parse(LA[4]);
                Record[2] = byte.Parse(LA[5]);
                Record[3] = byte.Parse(LA[6]);
                Record[4] = byte.Parse(LA[7]);
                Record[5] = byte.Parse(LA[8]);
                // Signed fields are stored as sign and magnitude: bit 15 is the sign and the low
                // 15 bits hold the magnitude. For example, -123 becomes 0x807B, written high byte
                // first as 0x80, 0x7B. A magnitude above 32767 loses its upper bits to the 0x7FFF
                // mask.
                ushort W = 0;
                int I = int.Parse(LA[9]);
                if (I < 0)
                {
                    I = 0 - I;
                    W |= 0x8000;
                }
                W += (ushort)(I & 0x7FFF);
                Record[6] = (byte)(W >> 8);
                Record[7] = (byte)W;
                // Unsigned 16-bit fields are written big-endian, high byte first. ushort.Parse
                // throws on negative or over-65535 input, and the catch turns that into null.
                W = ushort.Parse(LA[10]);
                Record[8] = (byte)(W >> 8);
                Record[9] = (byte)W;
                Record[10] = byte.Parse(LA[11]);
                Record[11] = byte.Parse(LA[12]);
                W = ushort.Parse(LA[13]);
                Record[12] = (byte)(W >> 8);
                Record[13] = (byte)W;
                W = ushort.Parse(LA[14]);
                Record[14] = (byte)(W >> 8);
                Record[15] = (byte)W;
                W = ushort.Parse(LA[15]);
                Record[16] = (byte)(W >> 8);
                Record[17] = (byte)W;
                Record[18] = byte.Parse(LA[16]);
                // Byte 19 is set to 0 between the single byte from field 16 and the word from
                // field 17.
                Record[19] = 0;
                W = ushort.Parse(LA[17]);
                Record[20] = (byte)(W >> 8);
                Record[21] = (byte)W;
                W = 0;
                I = int.Parse(LA[18]);
                if (I < 0)
                {
                    I = 0 - I;
                    W |= 0x8000;
                }
                W += (ushort)(I & 0x7FFF);
                Record[22] = (byte)(W >> 8);
                Record[23] = (byte)W;
                // The five alarm fields land in bytes 24-28.
                for (int i = 0; i < 5; i++)
                    Record[24 + i] = byte.Parse(LA[19 + i]);
                return Record;
            }
            catch { return null; }
        }

        /// <summary>
        /// Packs a 28-field controller SRP line (prefix, reader, antenna, date, time, then 23
        /// values) into a 53-byte record. Byte 1 is 0 for the controller itself, and the 32-bit
        /// value from field 9 is stored big-endian in bytes 8-11.
        /// </summary>
        private byte[] ParseSRPLine_IS1001MC(string ALine)
        {
            try
            {
                string[] LA = ALine.Split(new char[] { ' ', ',' });
                if (LA.Length != 28) return null;
                byte[] Record = new byte[53];
                Record[0] = (byte)tRecord.RecordFullType.IS1001MCStatRep;
                Record[1] = 0;
                Record[2] = byte.Parse(LA[5]);
                Record[3] = byte.Parse(LA[6]);
                ushort W = ushort.Parse(LA[7]);
                Record[4] = (byte)(W >> 8);
                Record[5] = (byte)W;
                W = ushort.Parse(LA[8]);
                Record[6] = (byte)(W >> 8);
                Record[7] = (byte)W;
                // For example, 70000 (0x00011170) is written as 0x00, 0x01, 0x11, 0x70.
                UInt32 Y = UInt32.Parse(LA[9]);
                Record[8] = (byte)(Y >> 24);
                Record[9] = (byte)(Y >> 16);
                Record[10] = (byte)(Y >> 8);
                Record[11] = (byte)Y;
                W = 0;
                int I = int.Parse(LA[10]);
                if (I < 0)
                {
                    I = 0 - I;
                    W |= 0x8000;
                }
                W += (ushort)(I & 0x7FFF);
                Record[12] = (byte)(W >> 8);
                Record[13] = (byte)W;
                // Fields 11-22 become single bytes 14-25 and the five alarms become bytes 26-30.
                for (int i = 0; i < 12; i++)
                    Record[14 + i] = byte.Parse(LA[11 + i]);
                for (int i = 0; i < 5; i++)
                    Record[26 + i] = byte.Parse(LA[23 + i]);
                return Record;
            }
            catch { return null; }
        }

        /// <summary>
        /// Packs a 21-field node SRP line (prefix, reader, antenna, date, time, then 16 values)
        /// into a 53-byte record with the antenna ID in byte 1. Byte 2, the first value field, is
        /// the one VerboseSRPLine_IS1001Node reads as the connected flag.
        /// </summary>
        private byte[] ParseSRPLine_IS1001Node(string ALine, byte AAntennaID)
        {
            try
            {
                string[] LA = ALine.Split(new char[] { ' ', ',' });
                if (LA.Length != 21) return null;
                byte[] Record = new byte[53];
                Record[0] = (byte)tRecord.RecordFullType.IS1001MCStatRep;
                Record[1] = AAntennaID;
                Record[2] = byte.Parse(LA[5]);
                Record[3] = byte.Parse(LA[6]);
                Record[4] = byte.Parse(LA[7]);
                Record[5] = byte.Parse(LA[8]);
                ushort W = ushort.Parse(LA[9]);
                Record[6] = (byte)(W >> 8);
                Record[7] = (byte)W;
                Record[8] = byte.Parse(LA[10]);
                W = ushort.Parse(LA[11]);
                Record[9] = (byte)(W >> 8);
                Record[10] = (byte)W;
                W = 0;
                int I = int.Parse(LA[12]);
                if (I < 0)
                {
                    W |= 0x8000;
                }
                W += (ushort)(I & 0x7FFF);
                Record[11] = (byte)(W >> 8);
                Record[12] = (byte)W;
                W = ushort.Parse(LA[13]);
                Record[13] = (byte)(W >> 8);
                Record[14] = (byte)W;
                W = ushort.Parse(LA[14]);
                Record[15] = (byte)(W >> 8);
                Record[16] = (byte)W;
                // This second signed field is stored as sign and magnitude in bytes 17-18, the
                // same way as in ParseSRPLine_IS1001.
                W = 0;
                I = int.Parse(LA[15]);
                if (I < 0)
                {
                    I = 0 - I;
                    W |= 0x8000;
                }
                W += (ushort)(I & 0x7FFF);
                Record[17] = (byte)(W >> 8);
                Record[18] = (byte)W;
                // The five alarm fields become bytes 19-23.
                for (int i = 0; i < 5; i++)
                    Record[19 + i] = byte.Parse(LA[16 + i]);
                return Record;
            }
            catch { return null; }
        }

        /// <summary>
        /// Packs a 23-field FS2020 SRP line into a 53-byte record. Field 4 is read as hex, two
        /// 32-bit counters go big-endian into bytes 4-7 and 8-11, the signed fields use sign and
        /// magnitude, and the five alarms end in bytes 24-28.
        /// </summary>
        private byte[] ParseSRPLine_FS2020(string ALine)
        {
            try
            {
                string[] LA = ALine.Split(new char[] { ' ', ',' });
                if (LA.Length != 23)
                    return null;
                byte[] Record = new byte[53];
                Record[0] = (byte)tRecord.RecordFullType.FS2020StatRep;
                // Convert.ToByte with base 16 reads this field as hex, for example "1F" is 31,
                // while every other field here is parsed as decimal.
                Record[1] = Convert.ToByte(LA[4], 16);
                Record[2] = byte.Parse(LA[5]);
                Record[3] = byte.Parse(LA[6]);
                UInt32 U = UInt32.Parse(LA[7]);
                Record[4] = (byte)(U >> 24);
                Record[5] = (byte)(U >> 16);
                Record[6] = (byte)(U >> 8);
                Record[7] = (byte)U;

                U = UInt32.Parse(LA[8]);
                Record[8] = (byte)(U >> 24);
                Record[9] = (byte)(U >> 16);
                Record[10] = (byte)(U >> 8);
                Record[11] = (byte)U;

                Record[12] = byte.Parse(LA[9]);
                ushort W = 0;
                int I = int.Parse(LA[10]);
                if (I < 0)
                {
                    I = 0 - I;
                    W |= 0x8000;
                }
                W += (ushort)(I & 0x7FFF);
                Record[13] = (byte)(W >> 8);
                Record[14] = (byte)W;

                Record[15] = byte.Parse(LA[11]);
                Record[16] = byte.Parse(LA[12]);
                Record[17] = byte.Parse(LA[13]);
                Record[18] = byte.Parse(LA[14]);

                W = ushort.Parse(LA[15]);
                Record[19] = (byte)(W >> 8);
                Record[20] = (byte)W;
                W = 0;
                I = int.Parse(LA[16]);
                if (I < 0)
                {
                    I = 0 - I;
                    W |= 0x8000;
                }
                W += (ushort)(I & 0x7FFF);
                Record[21] = (byte)(W >> 8);
                Record[22] = (byte)W;

                Record[23] = byte.Parse(LA[17]);

                for (int i = 0; i < 5; i++)
                    Record[24 + i] = byte.Parse(LA[18 + i]);

                return Record;
            }
            catch (Exception E)
            {
                // Unlike the other packing methods, a parse failure here shows a modal error box
                // and waits for it to be closed before null is returned. The caller then also
                // reports the line as erroneous.
                MessageBox.Show("Error parsing .log file:\r\n" + E.Message,
                    "Log File Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        private byte[] ParseNRPLine_IS1001(string ALine)
        {
            try
            {
                string[] LA = ALine.Split(new char[] { ' ', ',' });
                if (LA.Length != 8) return null;
                // The noise record is only 8 bytes: the type, three value bytes from fields 4-6,
                // and then the 32-bit value from field 7 written big-endian into bytes 4-7.
                byte[] Record = new byte[] { (byte)tRecord.RecordFullType.IS1001NoiseRep, byte.Parse(LA[4]), byte.Parse(LA[5]), byte.Parse(LA[6]), 0, 0, 0, 0 };
                UInt32 U = UInt32.Parse(LA[7]);
                Record[4] = (byte)(U >> 24);
                Record[5] = (byte)(U >> 16);
                Record[6] = (byte)(U >> 8);
                Record[7] = (byte)U;

                return Record;
            }
            catch { return null; }
        }

        private byte[] ParseNRPLine_IS1001Node(string ALine, byte AAntennaID)
        {
            try
            {
                string[] LA = ALine.Split(new char[] { ' ', ',' });
                if (LA.Length != 9) return null;
                // The node variant is 9 bytes. The antenna ID goes into byte 1, which pushes the
                // three value bytes to 2-4 and the 32-bit value to bytes 5-8.
                byte[] Record = new byte[] { (byte)tRecord.RecordFullType.IS1001MCNoiseRep, AAntennaID, byte.Parse(LA[5]), byte.Parse(LA[6]), byte.Parse(LA[7]), 0, 0, 0, 0 };
                UInt32 U = UInt32.Parse(LA[8]);
                Record[5] = (byte)(U >> 24);
                Record[6] = (byte)(U >> 16);
                Record[7] = (byte)(U >> 8);
                Record[8] = (byte)U;

                return Record;
            }
            catch { return null; }
        }

        /// <summary>
        /// Reads 19 characters in "MM-dd-yyyy HH:mm:ss" form. This one uses ParseExact, so a
        /// mismatch throws and the catch returns DateTime.MinValue, the same result the
        /// TryParseExact helpers give.
        /// </summary>
        public static DateTime DoHPRDateTimeFromStr(string AString, int AIndex)
        {
            try
            {
                if (AString.Length >= (AIndex + 19))
                {
                    string DateTimeString = AString.Substring(AIndex, 19);
                    System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
                    return DateTime.ParseExact(DateTimeString, "MM-dd-yyyy HH:mm:ss", provider);
                }
                return DateTime.MinValue;
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Handles IS1001, IS1001MC and FS2020 lines, which start with a five-character prefix
        /// (TAG, SRP, ALM, MSG, NRP). Each prefix and model pair checks fixed positions, then fills
        /// the record. Every failed check jumps to the Error label, which sets the error text. A
        /// line that is too short or has an unknown prefix returns false with an empty ErrorString.
        /// </summary>
        private bool DoParseRecordNewReader(tReader.ReaderType ReaderType, string AString, out tParsedRecord ParsedRecord, out string ErrorString)
        {
            ErrorString = string.Empty;
            ParsedRecord = new tParsedRecord();

            try
            {
                // A line shorter than 5 characters is neither a record nor an error. The check
                // also keeps the Substring(0, 5) calls below from throwing.
                if (AString.Length < 5) return false;

                // Tag Reader Record
                if (AString.Substring(0, 5).Equals("TAG: "))
                {
                    // A single-reader line looks like "TAG: RR MM/dd/yyyy HH:mm:ss.fff ID": reader
                    // hex at 5-6, date at 8-17, time at 19-30, spaces at 7, 18 and 31, and the tag
                    // at 32. MC lines insert a two-hex-character antenna field at 8-9, so every
                    // later position moves by 3.
                    switch (ReaderType)
                    {
                        case tReader.ReaderType.IS1001:
                        case tReader.ReaderType.FS2020:
                            {
                                if (AString.Length < 33) goto Error; // Must be at least this long
                                if (AString[7] != ' ') goto Error;
                                if (AString[18] != ' ') goto Error;
                                if (AString[31] != ' ') goto Error;
                                if ((AString[10] != '/') && (AString[10] != '-')) goto Error;
                                // At least five comma/space fields are required, so a tag line may
                                // carry extra trailing fields.
                                if (AString.Split(new[] { ',', ' ' }).Length < 5) goto Error;
                                ParsedRecord.RecordFullType = (int)tRecordFullType.TagReaderRecord;
                                ParsedRecord.RecordType = (int)tRecord.RecordType.TAG;
                                ParsedRecord.AntennaID = 0;
                                ParsedRecord.ReaderID = Do2HexFromStr(AString, 5);
                                ParsedRecord.DateTime = DoNewReaderDateTimeFromStr(AString, 8);
                                // This check is what rejects a failed date parse, since
                                // DoNewReaderDateTimeFromStr returns DateTime.MinValue instead of
                                // throwing.
                                if (!DoCheckDateTime(ParsedRecord.DateTime)) goto Error;
                                // Now let's do the Tag ID
                                ulong TID = DoTagIDFromStrAtPos(AString, 32);
                                // A zero tag ID means none of the three ID layouts matched at
                                // position 32.
                                if (TID == 0) goto Error;
                                ParsedRecord.TagID = TID;
                                ulong CID = TID >> 40;
                                TID &= tRecord.ID_ID_MASK;
                                // The code is the part above bit 40. The line is marked as a test
                                // tag when the code is 0x3E7 and the masked ID, ignoring its low
                                // byte, equals 0x1D00, that is, masked IDs 0x1D00 through 0x1DFF.
                                // "3E7.0000001D05" is therefore a test tag.
                                if ((CID == 0x3E7) && ((TID & 0xFFFFFFFF00ul) == 0x1D00ul))
                                {
                                    ParsedRecord.RecordType = (int)tRecord.RecordType.TESTTAG;
                                }
                                // The display form is always hex, even for a decimal input:
                                // "999000000007429" is shown as "3E7.0000001D05".
                                ParsedRecord.RecordStr = CID.ToString("X3") + "." + TID.ToString("X10");
                                return true;
                            }
                        case tReader.ReaderType.IS1001MC:
                            {
                                // MC layout: reader at 5-6, antenna at 8-9, date at 11-20 with its
                                // separator at 13, time at 22-33, and the tag at 35. The spaces at
                                // 7, 10, 21 and 34 are required.
                                if (AString.Length < 36) goto Error; // Must be at least this long
                                if (AString[7] != ' ') goto Error;
                                if (AString[10] != ' ') goto Error;
                                if (AString[21] != ' ') goto Error;
                                if (AString[34] != ' ') goto Error;
                                if ((AString[13] != '/') && (AString[13] != '-')) goto Error;
                                if (AString.Split(new[] { ',', ' ' }).Length < 6) goto Error;
                                ParsedRecord.RecordFullType = (int)tRecordFullType.TagReaderRecord;
                                ParsedRecord.RecordType = (int)tRecord.RecordType.TAG;
                                ParsedRecord.AntennaID = Do2HexFromStr(AString, 8);
                                ParsedRecord.ReaderID = Do2HexFromStr(AString, 5);
                                ParsedRecord.DateTime = DoNewReaderDateTimeFromStr(AString, 11);
                                if (!DoCheckDateTime(ParsedRecord.DateTime)) goto Error;
                                // Now let's do the Tag ID
                                ulong TID = DoTagIDFromStrAtPos(AString, 35);
                                if (TID == 0) goto Error;
                                ParsedRecord.TagID = TID;
                                ulong CID = TID >> 40;
                                TID &= tRecord.ID_ID_MASK;
                                if ((CID == 0x3E7) && ((TID & 0xFFFFFFFF00ul) == 0x1D00ul))
                                {
                                    ParsedRecord.RecordType = (int)tRecord.RecordType.TESTTAG;
                                }
                                ParsedRecord.RecordStr = CID.ToString("X3") + "." + TID.ToString("X10");
                                return true;
                            }
                        default:
                            // TAG lines from any other reader type passed in here are rejected as
                            // erroneous.
                            goto Error; // Not supported
                    }
                }
                // FS1001 SRP Record
                if (AString.Substring(0, 5).Equals("SRP: "))
                {
                    // SA holds the split fields of status lines, and its length picks the layout.
                    // The packing method splits the same line again itself.
                    string[] SA;
                    switch (ReaderType)
                    {
                        case tReader.ReaderType.IS1001:
                            if (AString.Length < 33) goto Error;
                            if (AString[7] != ' ') goto Error;
                            if (AString[18] != ' ') goto Error;
                            if (AString[31] != ' ') goto Error;
                            if ((AString[10] != '/') && (AString[10] != '-')) goto Error;
                            SA = AString.Split(new[] { ',', ' ' });
                            // Exactly 24 fields: prefix, reader, date, time and 20 values,
                            // matching ParseSRPLine_IS1001 and SRPHeaders_IS1001.
                            if (SA.Length != 24) goto Error;
                            ParsedRecord.RecordFullType = (int)tRecordFullType.StatusConfigurationReport;
                            ParsedRecord.RecordType = (int)tRecord.RecordType.STATREPORT;
                            ParsedRecord.AntennaID = 0;
                            ParsedRecord.ReaderID = Do2HexFromStr(AString, 5);
                            ParsedRecord.DateTime = DoNewReaderDateTimeFromStr(AString, 8);
                            if (!DoCheckDateTime(ParsedRecord.DateTime)) goto Error;
                            // The packing method returns null for any field that does not parse,
                            // and that is reported here as an erroneous record.
                            ParsedRecord.RecordArr = ParseSRPLine_IS1001(AString);
                            if (ParsedRecord.RecordArr == null) goto Error;
                            // The 20 display strings are joined with commas. If formatting threw,
                            // the verbose array is empty and RecordStr is an empty string.
                            ParsedRecord.RecordStr = String.Join(",", VerboseSRPLine_IS1001(ParsedRecord.RecordArr));
                            return true;
                        case tReader.ReaderType.FS2020:
                            if (AString.Length < 33) goto Error;
                            if (AString[7] != ' ') goto Error;
                            if (AString[18] != ' ') goto Error;
                            if (AString[31] != ' ') goto Error;
                            if ((AString[10] != '/') && (AString[10] != '-')) goto Error;
                            SA = AString.Split(new[] { ',', ' ' });
                            // FS2020 status lines have exactly 23 fields, one fewer than IS1001.
                            if (SA.Length != 23) goto Error;
                            ParsedRecord.RecordFullType = (int)tRecordFullType.ReaderStatusReportFS2020;
                            ParsedRecord.RecordType = (int)tRecord.RecordType.STATREPORT;
                            ParsedRecord.AntennaID = 0;
                            ParsedRecord.ReaderID = Do2HexFromStr(AString, 5);
                            ParsedRecord.DateTime = DoNewReaderDateTimeFromStr(AString, 8);
                            if (!DoCheckDateTime(ParsedRecord.DateTime)) goto Error;
                            ParsedRecord.RecordArr = ParseSRPLine_FS2020(AString);
                            if (ParsedRecord.RecordArr == null) goto Error;
                            ParsedRecord.RecordStr = String.Join(",", VerboseSRPLine_FS2020(ParsedRecord.RecordArr));
                            return true;
                        case tReader.ReaderType.IS1001MC:
                            if (AString.Length < 36) goto Error;
                            if (AString[7] != ' ') goto Error;
                            if (AString[10] != ' ') goto Error;
                            if (AString[21] != ' ') goto Error;
                            if (AString[34] != ' ') goto Error;
                            if ((AString[13] != '/') && (AString[13] != '-')) goto Error;
                            SA = AString.Split(new[] { ',', ' ' });
                            // The field count picks the row kind: 21 fields is a per-antenna node
                            // report and 28 is the controller's own report.
                            if (SA.Length != 21 && SA.Length != 28) goto Error;
                            ParsedRecord.RecordFullType = (int)tRecordFullType.StatusConfigurationReportMC;
                            ParsedRecord.RecordType = (int)tRecord.RecordType.STATREPORT;
                            ParsedRecord.AntennaID = Do2HexFromStr(AString, 8);
                            ParsedRecord.ReaderID = Do2HexFromStr(AString, 5);
                            ParsedRecord.DateTime = DoNewReaderDateTimeFromStr(AString, 11);
                            if (!DoCheckDateTime(ParsedRecord.DateTime)) goto Error;
                            if (SA.Length == 21)
                            {
                                // A node report must name antenna 1 through 12. An antenna field
                                // that is not hex is read as 0 by CharToHex and is rejected here.
                                if (ParsedRecord.AntennaID == 0) goto Error;
                                if (ParsedRecord.AntennaID > 12) goto Error;
                                ParsedRecord.RecordArr = ParseSRPLine_IS1001Node(AString, ParsedRecord.AntennaID);
                                if (ParsedRecord.RecordArr == null) goto Error;
                                ParsedRecord.RecordStr = String.Join(",", VerboseSRPLine_IS1001Node(ParsedRecord.RecordArr));
                                return true;
                            }
                            else if (SA.Length == 28)
                            {
                                // A controller report must carry antenna 00.
                                if (ParsedRecord.AntennaID != 0) goto Error;
                                ParsedRecord.RecordArr = ParseSRPLine_IS1001MC(AString);
                                if (ParsedRecord.RecordArr == null) goto Error;
                                ParsedRecord.RecordStr = String.Join(",", VerboseSRPLine_IS1001MC(ParsedRecord.RecordArr));
                                return true;
                            };
                            goto Error;
                        default:
                            goto Error; // unrecognized
                    }
                }
                // FS1001 ALM Record
                if (AString.Substring(0, 5).Equals("ALM: "))
                {
                    switch (ReaderType)
                    {
                        case tReader.ReaderType.IS1001:
                        case tReader.ReaderType.FS2020:
                            {
                                if (AString.Length < 33) goto Error; // Must be at least this long
                                if (AString[7] != ' ') goto Error;
                                if (AString[18] != ' ') goto Error;
                                if (AString[31] != ' ') goto Error;
                                if ((AString[10] != '/') && (AString[10] != '-')) goto Error;
                                ParsedRecord.RecordFullType = (int)tRecordFullType.AlarmMessage;
                                ParsedRecord.RecordType = (int)tRecord.RecordType.ALARM;
                                ParsedRecord.AntennaID = 0;
                                ParsedRecord.ReaderID = Do2HexFromStr(AString, 5);
                                ParsedRecord.DateTime = DoNewReaderDateTimeFromStr(AString, 8);
                                if (!DoCheckDateTime(ParsedRecord.DateTime)) goto Error;
                                // The message text is everything after the space that follows the
                                // timestamp.
                                ParsedRecord.RecordStr = AString.Substring(32);
                                return true;
                            }
                        case tReader.ReaderType.IS1001MC:
                            {
                                if (AString.Length < 36) goto Error; // Must be at least this long
                                if (AString[7] != ' ') goto Error;
                                if (AString[10] != ' ') goto Error;
                                if (AString[21] != ' ') goto Error;
                                if (AString[34] != ' ') goto Error;
                                if ((AString[13] != '/') && (AString[13] != '-')) goto Error;
                                {
                                    ParsedRecord.RecordFullType = (int)tRecordFullType.AlarmMessage;
                                    ParsedRecord.RecordType = (int)tRecord.RecordType.ALARM;
                                    ParsedRecord.AntennaID = Do2HexFromStr(AString, 8);
                                    ParsedRecord.ReaderID = Do2HexFromStr(AString, 5);
                                    ParsedRecord.DateTime = DoNewReaderDateTimeFromStr(AString, 11);
                                    if (!DoCheckDateTime(ParsedRecord.DateTime)) goto Error;
                                    // MC lines are three characters longer before the text, so the
                                    // message starts at 35.
                                    ParsedRecord.RecordStr = AString.Substring(35);
                                    return true;
                                }
                            }

                        default:
                            goto Error; // Not supported
                    }
                }
                // FS1001 MSG Record
                if (AString.Substring(0, 5).Equals("MSG: "))
                {
                    switch (ReaderType)
                    {
                        case tReader.ReaderType.IS1001:
                        case tReader.ReaderType.FS2020:
                            {
                                if (AString.Length < 33) goto Error; // Must be at least this long
                                if (AString[7] != ' ') goto Error;
                                if (AString[18] != ' ') goto Error;
                                if (AString[31] != ' ') goto Error;
                                if ((AString[10] != '/') && (AString[10] != '-')) goto Error;
                                ParsedRecord.RecordFullType = (int)tRecordFullType.MessageInformation;
                                ParsedRecord.RecordType = (int)tRecord.RecordType.MESSAGE;
                                ParsedRecord.AntennaID = 0;
                                ParsedRecord.ReaderID = Do2HexFromStr(AString, 5);
                                ParsedRecord.DateTime = DoNewReaderDateTimeFromStr(AString, 8);
                                if (!DoCheckDateTime(ParsedRecord.DateTime)) goto Error;
                                // Same layout as ALM lines; only the record type differs.
                                ParsedRecord.RecordStr = AString.Substring(32);
                                return true;
                            }
                        case tReader.ReaderType.IS1001MC:
                            {
                                if (AString.Length < 36) goto Error; // Must be at least this long
                                if (AString[7] != ' ') goto Error;
                                if (AString[10] != ' ') goto Error;
                                if (AString[21] != ' ') goto Error;
                                if (AString[34] != ' ') goto Error;
                                if ((AString[13] != '/') && (AString[13] != '-')) goto Error;
                                ParsedRecord.RecordFullType = (int)tRecordFullType.MessageInformation;
                                ParsedRecord.RecordType = (int)tRecord.RecordType.MESSAGE;
                                ParsedRecord.AntennaID = Do2HexFromStr(AString, 8);
                                ParsedRecord.ReaderID = Do2HexFromStr(AString, 5);
                                ParsedRecord.DateTime = DoNewReaderDateTimeFromStr(AString, 11);
                                if (!DoCheckDateTime(ParsedRecord.DateTime)) goto Error;
                                ParsedRecord.RecordStr = AString.Substring(35);
                                return true;
                            }
                        default:
                            goto Error; // Not supported
                    }
                }
                // FS1001 NRP Record
                if (AString.Substring(0, 5).Equals("NRP: "))
                {
                    switch (ReaderType)
                    {
                        case tReader.ReaderType.IS1001:
                        case tReader.ReaderType.FS2020:
                            {
                                if (AString.Length < 33) goto Error;
                                if (AString[7] != ' ') goto Error;
                                if (AString[18] != ' ') goto Error;
                                if (AString[31] != ' ') goto Error;
                                if ((AString[10] != '/') && (AString[10] != '-')) goto Error;
                                // A noise line must have exactly 8 fields: prefix, reader, date,
                                // time, three bytes and one 32-bit value.
                                if (AString.Split(new[] { ',', ' ' }).Length != 8) goto Error;
                                ParsedRecord.RecordFullType = (int)tRecordFullType.NetworkStatusConfigurationReport;
                                ParsedRecord.RecordType = (int)tRecord.RecordType.NOISEREPORT;
                                ParsedRecord.AntennaID = 0;
                                ParsedRecord.ReaderID = Do2HexFromStr(AString, 5);
                                ParsedRecord.DateTime = DoNewReaderDateTimeFromStr(AString, 8);
                                if (!DoCheckDateTime(ParsedRecord.DateTime)) goto Error;
                                ParsedRecord.RecordArr = ParseNRPLine_IS1001(AString);
                                if (ParsedRecord.RecordArr == null) goto Error;
                                ParsedRecord.RecordStr = String.Join(",", VerboseNRPLine_IS1001(ParsedRecord.RecordArr));
                                return true;
                            }
                        case tReader.ReaderType.IS1001MC:
                            {
                                if (AString.Length < 36) goto Error;
                                if (AString[7] != ' ') goto Error;
                                if (AString[10] != ' ') goto Error;
                                if (AString[21] != ' ') goto Error;
                                if (AString[34] != ' ') goto Error;
                                if ((AString[13] != '/') && (AString[13] != '-')) goto Error;
                                // The MC noise line adds the antenna field, giving 9.
                                if (AString.Split(new[] { ',', ' ' }).Length != 9) goto Error;
                                ParsedRecord.RecordFullType = (int)tRecordFullType.NetworkStatusConfigurationReportMC;
                                ParsedRecord.RecordType = (int)tRecord.RecordType.NOISEREPORT;
                                ParsedRecord.AntennaID = Do2HexFromStr(AString, 8);
                                ParsedRecord.ReaderID = Do2HexFromStr(AString, 5);
                                ParsedRecord.DateTime = DoNewReaderDateTimeFromStr(AString, 11);
                                // The date and the antenna range (1 to 12) are checked together,
                                // and any failure goes to Error.
                                if (!DoCheckDateTime(ParsedRecord.DateTime) || (ParsedRecord.AntennaID == 0) || (ParsedRecord.AntennaID > 12)) goto Error;
                                ParsedRecord.RecordArr = ParseNRPLine_IS1001Node(AString, ParsedRecord.AntennaID);
                                if (ParsedRecord.RecordArr == null) goto Error;
                                ParsedRecord.RecordStr = String.Join(",", VerboseNRPLine_IS1001Node(ParsedRecord.RecordArr));
                                return true;
                            }
                        default:
                            goto Error; // unrecognized
                    }
                }

                // A line with an unrecognized five-character prefix is not treated as an error, so
                // ErrorString stays empty.
                return false;

            // All validation failures jump here and leave the try block. Exceptions reach the same
            // point through the empty catch, so both end with the same error text.
            Error:
                ;
            }
            catch
            {
            }
            ErrorString = "Erroneous record received.";
            return false;
        }

        /// <summary>
        /// FS1001A lines carry no timestamp, so every record gets DateTime.Now. Tag lines are
        /// picked out by exact length and separator positions, and PROBLEM and MESSAGE lines by
        /// their prefix. Any other line may belong to a multi-line text report, collected across
        /// calls until an "Alarms for " line completes it.
        /// </summary>
        private bool DoParseRecordFS1001AReader(string AString, out tParsedRecord ParsedRecord, out string ErrorString)
        {
            ErrorString = string.Empty;
            ParsedRecord = new tParsedRecord();

            try
            {
                if (AString.Length < 5) return false;

                // A 17-character line "RR CCC.UUUUUUUUUU": reader hex at 0-1, a space at 2, and
                // the hex tag at 3-16 with its dot at 6.
                if ((AString.Length == 17) && (AString[2] == ' ') && (AString[6] == '.'))
                {
                    ParsedRecord.RecordFullType = (int)tRecordFullType.TagReaderRecordFS1001A;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.TAG;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = Do2HexFromStr(AString, 0);
                    // The timestamp is the parse time, not the time the reader saw the tag.
                    ParsedRecord.DateTime = DateTime.Now;
                    ulong TID = DoTagIDFromStrAtPos(AString, 3);
                    // Only a bad tag ID sets the error text. A line that matches no pattern just
                    // returns false.
                    if (TID == 0)
                    {
                        ErrorString = "Erroneous record received.";
                        return false;
                    }
                    ParsedRecord.TagID = TID;
                    ulong CID = TID >> 40;
                    TID &= tRecord.ID_ID_MASK;
                    if ((CID == 0x3E7) && ((TID & 0xFFFFFFFF00ul) == 0x1D00ul))
                    {
                        ParsedRecord.RecordType = (int)tRecord.RecordType.TESTTAG;
                    }
                    ParsedRecord.RecordStr = CID.ToString("X3") + "." + TID.ToString("X10");
                    return true;
                }
                else if ((AString.Length == 21) && (AString[2] == '>') && (AString[3] == ' ') && (AString[6] == ' ') && (AString[10] == '.'))
                {
                    // The 21-character form adds a two-character prefix and '>' before the reader:
                    // reader hex at 4-5 and the tag at 7-20 with its dot at 10.
                    ParsedRecord.RecordFullType = (int)tRecordFullType.TagReaderRecordFS1001A;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.TAG;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = Do2HexFromStr(AString, 4);
                    ParsedRecord.DateTime = DateTime.Now;
                    ulong TID = DoTagIDFromStrAtPos(AString, 7);
                    if (TID == 0)
                    {
                        ErrorString = "Erroneous record received.";
                        return false;
                    }
                    ParsedRecord.TagID = TID;
                    ulong CID = TID >> 40;
                    TID &= tRecord.ID_ID_MASK;
                    if ((CID == 0x3E7) && ((TID & 0xFFFFFFFF00ul) == 0x1D00ul))
                    {
                        ParsedRecord.RecordType = (int)tRecord.RecordType.TESTTAG;
                    }
                    ParsedRecord.RecordStr = CID.ToString("X3") + "." + TID.ToString("X10");
                    return true;
                }
                else if ((AString.Length > 13) && AString.Substring(2, 11).Equals("> PROBLEM: "))
                {
                    // "> PROBLEM: " after a two-character prefix. The text starts at 13, and the
                    // line carries no reader ID, so ReaderID is 0.
                    ParsedRecord.RecordFullType = (int)tRecordFullType.AlarmMessage;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.ALARM;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = 0;
                    ParsedRecord.DateTime = DateTime.Now;
                    ParsedRecord.RecordStr = AString.Substring(13);
                    return true;
                }
                else if ((AString.Length > 13) && AString.Substring(2, 11).Equals("> MESSAGE: "))
                {
                    ParsedRecord.RecordFullType = (int)tRecordFullType.MessageInformation;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.MESSAGE;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = 0;
                    ParsedRecord.DateTime = DateTime.Now;
                    ParsedRecord.RecordStr = AString.Substring(13);
                    return true;
                }
                else if ((AString.Length > 9) && AString.Substring(0, 9).Equals("PROBLEM: "))
                {
                    // The same alarm without the prefix, so the text starts at 9.
                    ParsedRecord.RecordFullType = (int)tRecordFullType.AlarmMessage;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.ALARM;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = 0;
                    ParsedRecord.DateTime = DateTime.Now;
                    ParsedRecord.RecordStr = AString.Substring(9);
                    return true;
                }
                else if ((AString.Length > 9) && AString.Substring(0, 9).Equals("MESSAGE: ") && !AString.Contains("MESSAGE: COM1 baud rate:") && !AString.Contains("MESSAGE: COM2 baud rate:"))
                {
                    // MESSAGE lines about COM1 or COM2 baud rates are not turned into records.
                    // They fall through to the text-report handling and return false unless they
                    // hold a report parameter.
                    ParsedRecord.RecordFullType = (int)tRecordFullType.MessageInformation;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.MESSAGE;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = 0;
                    ParsedRecord.DateTime = DateTime.Now;
                    ParsedRecord.RecordStr = AString.Substring(9);
                    return true;
                }

                // * * * * * * * Begin parsing text report
                if ((AString.Length > 44) && AString.Substring(0, 44).Equals("Reader info:             Version:    FS1001A"))
                {
                    // The report header line starts a new report. The fresh array drops any values
                    // left from an earlier, unfinished report.
                    TextReportParamsArray = new string[TextReportParams_FS1001A.Length];
                    F_TextReportStarted = true;
                }
                // Every line seen while a report is open, including the header line itself, is
                // searched for all parameter names. One line can fill several slots, and a later
                // line with the same name overwrites the earlier value.
                if (F_TextReportStarted)
                    if (TextReportParams_FS1001A.Length != 0)
                    {
                        for (int i = 0; i < TextReportParams_FS1001A.Length; ++i)
                            if (AString.Contains(TextReportParams_FS1001A[i] + ":"))
                            {
                                TextReportParamsArray[i] = GetDRSParameter(AString, TextReportParams_FS1001A[i] + ":");
                            }
                    }
                // The report ends on a 14-character line starting "Alarms for " while a report is
                // open. An "Alarms for " line with no open report is ignored.
                if ((AString.Length == 14) && AString.Substring(0, 11).Equals("Alarms for ") && F_TextReportStarted)
                {
                    F_TextReportStarted = false;
                    ParsedRecord.RecordFullType = (int)tRecordFullType.ReaderStatusReportFS1001A;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.STATREPORT;
                    ParsedRecord.AntennaID = 0;
                    // The reader ID is the two hex characters at 11-12 of the end line.
                    ParsedRecord.ReaderID = Do2HexFromStr(AString, 11);
                    ParsedRecord.DateTime = DateTime.Now;
                    // The 11 values are joined in TextReportParams_FS1001A order, and slots never
                    // seen become empty fields.
                    ParsedRecord.RecordStr = string.Join(",", TextReportParamsArray);
                    return true;
                }
            }
            catch { }
            // Lines inside a report, unmatched lines and exceptions all return false with an empty
            // ErrorString.
            return false;
        }

        /// <summary>
        /// Handles FS1001M (MUX) lines. Tag lines come in two fixed-length forms with a dd-MM-yyyy
        /// timestamp, PROBLEM and MESSAGE lines are handled as in FS1001A, and a full status report
        /// arrives as one long comma-separated "$MUX" line that is passed on almost unchanged.
        /// </summary>
        private bool DoParseRecordMUXReader(string AString, out tParsedRecord ParsedRecord, out string ErrorString)
        {
            ErrorString = string.Empty;
            ParsedRecord = new tParsedRecord();

            try
            {
                if (AString.Length < 5) return false;

                string[] SA;
                // The line is split once on commas and spaces, and the field count helps pick the
                // layout below.
                SA = AString.Split(new[] { ',', ' ' });

                if ((SA.Length == 5) && (AString.Length == 40) && (AString[2] == ' ') && (AString[5] == ' ') && (AString[9] == '.') && (AString[20] == ' ') && (AString[31] == ' '))
                {
                    // Standard record
                    ParsedRecord.RecordFullType = (int)tRecordFullType.TagReaderRecordMUX;
                    // A 40-character line "RR AA CCC.UUUUUUUUUU dd-MM-yyyy HH:mm:ss" splits into
                    // reader, antenna, tag, date and time.
                    ParsedRecord.RecordType = (int)tRecord.RecordType.TAG;
                    ParsedRecord.AntennaID = Do2HexFromStr(SA[1], 0);
                    ParsedRecord.ReaderID = Do2HexFromStr(SA[0], 0);
                    ParsedRecord.DateTime = DoMUXDateTimeFromStr(SA[3] + " " + SA[4], 0);
                    // A bad date returns false without error text, while a bad tag ID sets one.
                    if (!DoCheckDateTime(ParsedRecord.DateTime)) return false;
                    ulong TID = DoTagIDFromStrAtPos(SA[2], 0);
                    if (TID == 0)
                    {
                        ErrorString = "Erroneous record received.";
                        return false;
                    }
                    ParsedRecord.TagID = TID;
                    ulong CID = TID >> 40;
                    TID &= tRecord.ID_ID_MASK;
                    if ((CID == 0x3E7) && ((TID & 0xFFFFFFFF00ul) == 0x1D00ul))
                    {
                        ParsedRecord.RecordType = (int)tRecord.RecordType.TESTTAG;
                    }
                    ParsedRecord.RecordStr = CID.ToString("X3") + "." + TID.ToString("X10");
                    return true;
                }
                else if ((SA.Length == 6) && (AString.Length == 44) && (AString[2] == '>') && (AString[3] == ' ') && (AString[6] == ' ') && (AString[9] == ' ') && (AString[13] == '.') && (AString[24] == ' ') && (AString[35] == ' '))
                {
                    // New format
                    ParsedRecord.RecordFullType = (int)tRecordFullType.TagReaderRecordMUX;
                    // A 44-character line with a two-character prefix and '>' splits into six
                    // fields, so every field index is one higher than in the 40-character form.
                    ParsedRecord.RecordType = (int)tRecord.RecordType.TAG;
                    ParsedRecord.AntennaID = Do2HexFromStr(SA[2], 0);
                    ParsedRecord.ReaderID = Do2HexFromStr(SA[1], 0);
                    ParsedRecord.DateTime = DoMUXDateTimeFromStr(SA[4] + " " + SA[5], 0);
                    if (!DoCheckDateTime(ParsedRecord.DateTime)) return false;
                    ulong TID = DoTagIDFromStrAtPos(SA[3], 0);
                    if (TID == 0)
                    {
                        ErrorString = "Erroneous record received.";
                        return false;
                    }
                    ParsedRecord.TagID = TID;
                    ulong CID = TID >> 40;
                    TID &= tRecord.ID_ID_MASK;
                    if ((CID == 0x3E7) && ((TID & 0xFFFFFFFF00ul) == 0x1D00ul))
                    {
                        ParsedRecord.RecordType = (int)tRecord.RecordType.TESTTAG;
                    }
                    ParsedRecord.RecordStr = CID.ToString("X3") + "." + TID.ToString("X10");
                    return true;
                }
                else if ((AString.Length > 13) && AString.Substring(2, 11).Equals("> PROBLEM: "))
                {
                    ParsedRecord.RecordFullType = (int)tRecordFullType.AlarmMessage;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.ALARM;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = 0;
                    ParsedRecord.DateTime = DateTime.Now;
                    ParsedRecord.RecordStr = AString.Substring(13);
                    return true;
                }
                else if ((AString.Length > 13) && AString.Substring(2, 11).Equals("> MESSAGE: "))
                {
                    ParsedRecord.RecordFullType = (int)tRecordFullType.MessageInformation;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.MESSAGE;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = 0;
                    ParsedRecord.DateTime = DateTime.Now;
                    ParsedRecord.RecordStr = AString.Substring(13);
                    return true;
                }
                else if ((AString.Length > 9) && AString.Substring(0, 9).Equals("PROBLEM: "))
                {
                    ParsedRecord.RecordFullType = (int)tRecordFullType.AlarmMessage;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.ALARM;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = 0;
                    ParsedRecord.DateTime = DateTime.Now;
                    ParsedRecord.RecordStr = AString.Substring(9);
                    return true;
                }
                else if ((AString.Length > 9) && AString.Substring(0, 9).Equals("MESSAGE: "))
                {
                    ParsedRecord.RecordFullType = (int)tRecordFullType.MessageInformation;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.MESSAGE;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = 0;
                    ParsedRecord.DateTime = DateTime.Now;
                    ParsedRecord.RecordStr = AString.Substring(9);
                    return true;
                }
                else if ((SA.Length > 50) && (SA[0].Length == 8) && SA[0].Substring(0, 4).Equals("$MUX"))
                {
                    // A status report line has more than 50 fields, and its first field is 8
                    // characters starting "$MUX". The reader ID is read as hex from the fourth
                    // field, and the date and time are the last two fields.
                    ParsedRecord.RecordFullType = (int)tRecordFullType.StatusConfigurationReportMUX;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.FULLSTATREPORT;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = Do2HexFromStr(SA[3], 0);
                    ParsedRecord.DateTime = DoMUXDateTimeFromStr(SA[SA.Length - 2] + " " + SA[SA.Length - 1], 0);
                    if (!DoCheckDateTime(ParsedRecord.DateTime)) return false;

                    // Removing '$' makes RecordStr start with the bare "MUX" field. The fields are
                    // joined with commas, so a space separator inside the line also becomes a
                    // comma.
                    SA[0] = SA[0].Replace("$", "");

                    ParsedRecord.RecordStr = String.Join(",", SA);
                    return true;
                }

                else if ((SA.Length > 50) && (SA[1].Length == 8) && SA[1].Substring(0, 4).Equals("$MUX"))
                {
                    // The same report with one extra field in front. Every index moves up by one,
                    // and Skip(1) drops that extra field from RecordStr.
                    ParsedRecord.RecordFullType = (int)tRecordFullType.StatusConfigurationReportMUX;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.FULLSTATREPORT;
                    ParsedRecord.AntennaID = 0;

                    ParsedRecord.ReaderID = Do2HexFromStr(SA[4], 0);
                    ParsedRecord.DateTime = DoMUXDateTimeFromStr(SA[SA.Length - 2] + " " + SA[SA.Length - 1], 0);
                    if (!DoCheckDateTime(ParsedRecord.DateTime)) return false;

                    SA[1] = SA[1].Replace("$", "");

                    ParsedRecord.RecordStr = String.Join(",", SA.Skip(1));

                    return true;
                }
            }
            catch { }

            // Unmatched lines and exceptions return false with an empty ErrorString.
            return false;
        }

        /// <summary>
        /// Handles FS2020V13 lines. Fixed-layout TAG lines carry a month-first dashed timestamp,
        /// ALM and MSG lines keep their text after the prefix, and a multi-line report runs from
        /// "Reader Info:" to "End of Report". The date, time, reader ID and parameter values are
        /// collected in fields between those two lines.
        /// </summary>
        private bool DoParseRecordFS2020V13(string AString, out tParsedRecord ParsedRecord, out string ErrorString)
        {
            ErrorString = string.Empty;
            ParsedRecord = new tParsedRecord();

            try
            {
                if (AString.Length < 5) return false;

                if (AString.Substring(0, 5).Equals("TAG: "))
                {
                    // A tag line is exactly 39 characters: "TAG: " then the 14-character tag at
                    // 5-18, a space at 19, the date at 20-29, a space at 30 and the time at 31-38.
                    if (AString.Length != 39) return false;
                    if (AString[4] != ' ') return false;
                    if (AString[19] != ' ') return false;
                    if (AString[30] != ' ') return false;
                    // Exactly four fields (prefix, tag, date, time) are required. Any other count
                    // leaves this branch and ends in the final return false.
                    if (AString.Split(new[] { ',', ' ' }).Length == 4)
                    {
                        ParsedRecord.RecordFullType = (int)tRecordFullType.TagReaderRecord;
                        ParsedRecord.RecordType = (int)tRecord.RecordType.TAG;
                        ParsedRecord.AntennaID = 0;
                        // These tag lines carry no reader ID.
                        ParsedRecord.ReaderID = 0;
                        ParsedRecord.DateTime = DoFS2020V13DateTimeFromStr(AString, 20);
                        if (!DoCheckDateTime(ParsedRecord.DateTime)) return false;
                        // Now let's do the Tag ID
                        ulong TID = DoTagIDFromStrAtPos(AString, 5);
                        if (TID == 0) return false;
                        ParsedRecord.TagID = TID;
                        ulong CID = TID >> 40;
                        TID &= tRecord.ID_ID_MASK;
                        if ((CID == 0x3E7) && ((TID & 0xFFFFFFFF00ul) == 0x1D00ul))
                        {
                            ParsedRecord.RecordType = (int)tRecord.RecordType.TESTTAG;
                        }
                        ParsedRecord.RecordStr = CID.ToString("X3") + "." + TID.ToString("X10");
                        return true;
                    }
                }
                else if (AString.Substring(0, 5).Equals("ALM: "))
                {
                    // A line that is just the prefix has no text and is not turned into a record.
                    if (AString.Length < 6) return false;
                    ParsedRecord.RecordFullType = (int)tRecordFullType.AlarmMessage;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.ALARM;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = 0;
                    ParsedRecord.DateTime = DateTime.Now;
                    ParsedRecord.RecordStr = AString.Substring(5);
                    return true;
                }
                else if (AString.Substring(0, 5).Equals("MSG: "))
                {
                    if (AString.Length < 6) return false;
                    ParsedRecord.RecordFullType = (int)tRecordFullType.MessageInformation;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.MESSAGE;
                    ParsedRecord.AntennaID = 0;
                    ParsedRecord.ReaderID = 0;
                    ParsedRecord.DateTime = DateTime.Now;
                    ParsedRecord.RecordStr = AString.Substring(5);
                    return true;
                }
                else if (AString.Equals("Reader Info:"))
                {
                    // The start line clears the previous report's date, time and reader ID and
                    // allocates an empty value array, so nothing leaks from an unfinished report.
                    TextReportDate = string.Empty;
                    TextReportTime = string.Empty;
                    TextReportReaderID = string.Empty;
                    TextReportParamsArray = new string[TextReportParams_FS2020V13.Length];
                    F_TextReportStarted = true;
                }
                else if (F_TextReportStarted)
                {
                    // On the end line, the report becomes a record only if both the reader ID and
                    // the date/time parse. Otherwise an error text names the part that failed, and
                    // the collected values are dropped because the flag is already cleared.
                    if (AString.Equals("End of Report"))
                    {
                        F_TextReportStarted = false;
                        ParsedRecord.RecordFullType = (int)tRecordFullType.ReaderStatusReportFS2020V13;
                        ParsedRecord.RecordType = (int)tRecord.RecordType.STATREPORT;
                        ParsedRecord.AntennaID = 0;
                        // The reader ID text is read as a decimal byte, so values above 255 or hex
                        // letters fail here.
                        if (byte.TryParse(TextReportReaderID, out ParsedRecord.ReaderID))
                        {
                            System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
                            if (DateTime.TryParseExact(TextReportDate + " " + TextReportTime, "MM-dd-yyyy HH:mm:ss", provider, System.Globalization.DateTimeStyles.None, out ParsedRecord.DateTime))
                            {
                                ParsedRecord.RecordStr = String.Join(",", TextReportParamsArray);
                                return true;
                            }
                            else
                            {
                                ErrorString = "Unable to decode Date/Time from FS2020 Status Report.";
                                return false;
                            }
                        }
                        else
                        {
                            ErrorString = "Unable to decode Reader ID from FS2020 Status Report.";
                            return false;
                        }
                    }
                    else if (AString.Contains("Reader Date:"))
                    {
                        // The date, time and reader ID lines are checked before the parameter
                        // names, so these three lines never fill value slots.
                        TextReportDate = GetDRSParameter(AString, "Reader Date:");
                    }
                    else if (AString.Contains("Reader Time:"))
                    {
                        TextReportTime = GetDRSParameter(AString, "Reader Time:");
                    }
                    else if (AString.Contains("Reader ID:"))
                    {
                        TextReportReaderID = GetDRSParameter(AString, "Reader ID:");
                    }
                    else if (TextReportParams_FS2020V13.Length != 0)
                    {
                        // The bare name is matched, but the value is read after name plus ':'. A
                        // line holding the name without a colon leaves that slot empty.
                        for (int i = 0; i < TextReportParams_FS2020V13.Length; ++i)
                            if (AString.Contains(TextReportParams_FS2020V13[i]))
                            {
                                TextReportParamsArray[i] = GetDRSParameter(AString, TextReportParams_FS2020V13[i] + ":");
                            }
                    }
                }
            }
            catch { }

            // Report lines, including the start line, return false with an empty ErrorString until
            // the end line produces the record.
            return false;
        }

        /// <summary>
        /// HPR lines have no fixed layout. The line is split on spaces, and each token is
        /// classified by its length and by the token that follows it. Later tokens overwrite
        /// earlier ones. A record is produced whenever some token gives a non-zero tag ID.
        /// </summary>
        private bool DoParseRecordHPRReader(string AString, out tParsedRecord ParsedRecord, out string ErrorString)
        {
            ErrorString = string.Empty;
            ParsedRecord = new tParsedRecord();

            try
            {
                // Lines under 11 characters are skipped without an error.
                if (AString.Length < 11) return false;

                // Only spaces separate tokens here, so commas stay inside the tokens.
                string[] SA = AString.Split(new[] { ' ' });

                if (SA.Length != 0)
                {
                    for (int i = 0; i < SA.Length; ++i)
                    {
                        string S = SA[i];
                        // Tag ID
                        if ((S.Length == 14) && (S[3] == '.'))
                        {
                            // A 14-character token with a dot at 3 is handed to the tag parser,
                            // which tries the hex layout first.
                            ParsedRecord.TagID = DoTagIDFromStrAtPos(S, 0);
                        }
                        // Tag ID
                        if (S.Length == 15)
                        {
                            // A 15-character token is handed to the tag parser, whose 15-digit
                            // decimal layout can match it. A failed parse sets TagID to 0 and can
                            // erase an ID found in an earlier token.
                            ParsedRecord.TagID = DoTagIDFromStrAtPos(S, 0);
                        }
                        // Date / Time
                        if ((i + 1 < SA.Length) && (S.Length == 10) && (SA[i + 1].Length == 8))
                        {
                            // A 10-character token followed by an 8-character token is read as
                            // date and time. A mismatch leaves DateTime.MinValue, and the date is
                            // not checked afterwards.
                            ParsedRecord.DateTime = DoHPRDateTimeFromStr(S + " " + SA[i + 1], 0);
                        }
                        // Reader ID
                        if ((i + 1 < SA.Length) && (S.Length == 2) && ((SA[i + 1].Length == 3) && (SA[i + 1].Equals("TAG"))))
                        {
                            // The reader ID is the two hex characters directly before a "TAG"
                            // token.
                            ParsedRecord.ReaderID = Do2HexFromStr(S, 0);
                        }
                    }
                }

                // Only the tag ID decides success. The reader ID and date are optional, and unlike
                // the other parsers there is no test-tag check here, so RecordType is always TAG.
                if (ParsedRecord.TagID != 0)
                {
                    ParsedRecord.RecordFullType = (int)tRecordFullType.TagReaderRecord;
                    ParsedRecord.RecordType = (int)tRecord.RecordType.TAG;
                    ParsedRecord.AntennaID = 0;
                    ulong TID = ParsedRecord.TagID;
                    ulong CID = TID >> 40;
                    TID &= tRecord.ID_ID_MASK;
                    ParsedRecord.RecordStr = CID.ToString("X3") + "." + TID.ToString("X10");
                    return true;
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Ends any text report in progress, so lines that arrive before the next report start line
        /// are no longer collected. The values array keeps its old content until a start line
        /// replaces it.
        /// </summary>
        public void ResetParsingRecords()
        {
            F_TextReportStarted = false; // Let's not parse the text report, yet
        }

        /// <summary>
        /// Entry point: sends the line to the parser for its reader type. IS1001, IS1001MC and
        /// FS2020 share one parser, which is told the type because their layouts differ. Every path
        /// assigns both out parameters.
        /// </summary>
        public bool DoParseRecord(tReader.ReaderType ReaderType, string AString, out tParsedRecord ParsedRecord, out string ErrorString)
        {
            switch (ReaderType)
            {
                case tReader.ReaderType.HPR:
                    return DoParseRecordHPRReader(AString, out ParsedRecord, out ErrorString);
                case tReader.ReaderType.IS1001:
                case tReader.ReaderType.IS1001MC:
                case tReader.ReaderType.FS2020:
                    return DoParseRecordNewReader(ReaderType,AString, out ParsedRecord, out ErrorString);
                case tReader.ReaderType.FS1001A:
                    return DoParseRecordFS1001AReader(AString, out ParsedRecord, out ErrorString);
                case tReader.ReaderType.FS1001M:
                    return DoParseRecordMUXReader(AString, out ParsedRecord, out ErrorString);

                case tReader.ReaderType.FS2020V13:
                    return DoParseRecordFS2020V13(AString, out ParsedRecord, out ErrorString);

                default:
                    // An unknown reader type still gets an empty record and an explanatory error
                    // text, so the caller can read both out values.
                    ParsedRecord = new tParsedRecord();
                    ErrorString = "Reader model not supported by record parsing class.";
                    return false;
            }
        }
    }
}
