/*
 * Holds shared constants for reading device records: two sensor prefixes, a timestamp format, and
 * byte-offset enums for each record layout. It also holds alarm text tables indexed by alarm code,
 * record type codes with display names, and masks for splitting 64-bit tag IDs. Apart from an
 * empty constructor, every member is static or a nested type, so the class holds no per-record
 * state.
 */
using System;

namespace TagTracker
{
    // ------------------------------------------------------------------------
    public class tRecord
    {
        // ------------------------------------------------------------------------
        public tRecord()
        {
        }
        // ------------------------------------------------------------------------
        public static string WaterSensorPrefix = "WT";
        public static string TurbiditySensorPrefix = "TB";

        /// <summary>
        /// A .NET custom format: month, day and four-digit year separated by dots, then 24-hour
        /// time with milliseconds. MM is month and mm is minute, so changing the letter case
        /// changes the meaning.
        /// </summary>
        public static string DateTimeFormat = "MM.dd.yyyy HH:mm:ss.fff";

        /// <summary>
        /// The values in these enums are byte positions within a record's bytes, not a running
        /// count. Gaps between values mean the field before the gap spans several bytes. For
        /// example, WtD at 2 and WtT at 4 leave byte 3 to WtD.
        /// </summary>
        public enum ParamIndex_QuBEWaterSensor : int
        {
            /// <summary>
            /// Type at 0 and AID at 1 are single bytes. WtT is last, so this enum does not give its
            /// width.
            /// </summary>
            Type = 0,
            AID = 1,
            WtD = 2,
            WtT = 4,
        }
        public enum ParamIndex_QuBETurbiditySensor : int
        {
            /// <summary>
            /// From Me on, fields are three positions apart (2, 5, 8 up to 20), so each one spans
            /// three bytes.
            /// </summary>
            Type = 0,
            AID = 1,
            Me = 2,
            Md = 5,
            Vr = 8,
            Min = 11,
            Max = 14,
            BES = 17,
            T = 20,
        }
        public enum ParamIndex_QuBENode : int
        {
            /// <summary>
            /// NoiAv and NoiPk each span two bytes, and ACur starts at 6.
            /// </summary>
            Type = 0,
            AID = 1,
            NoiAv = 2,
            NoiPk = 4,
            ACur = 6,
        }
        public enum ParamIndex_QuBE : int
        {
            Type = 0,
            AID = 1,
            In = 2,
            AirT = 4,
        }

        public enum ParamIndex_BioProbe : int
        {
            /// <summary>
            /// There is no AID byte here, so AirT starts at 1. AirT and WLev each span two bytes.
            /// </summary>
            Type = 0,
            AirT = 1,
            WLev = 3,
            WT = 5
        }
        public enum ParamIndex_2020 : int
        {
            /// <summary>
            /// Det and Tgs each take four bytes (4 to 7 and 8 to 11). MFr takes one byte, and T
            /// takes two (13 to 14).
            /// </summary>
            Type = 0,
            ID = 1,
            Md = 2,
            SIn = 3,
            Det = 4,
            Tgs = 8,
            MFr = 12,
            T = 13,
            Li = 15,
            In = 16,
            Ex = 17,
            Ia = 18,
            C = 19,
            DPh = 21,
            Sig = 23,
            AL1 = 24,
            AL2 = 25,
            AL3 = 26,
            AL4 = 27,
            AL5 = 28,
        }
        public enum ParamIndex_ACN : int
        {
            /// <summary>
            /// This layout also has no AID. Md through VE are single bytes, and DPh through T each
            /// span two.
            /// </summary>
            Type = 0,
            Md = 1,
            NMd = 2,
            SMd = 3,
            SIn = 4,
            VE = 5,
            DPh = 6,
            C = 8,
            MTg = 10,
            MSr = 11,
            In = 12,
            Ex = 14,
            Ia = 16,
            Sig = 18,
            Ph = 20,
            T = 22,
            AL1 = 24,
            AL2 = 25,
            AL3 = 26,
            AL4 = 27,
            AL5 = 28,
        }
        public enum ParamIndex_MC : int
        {
            /// <summary>
            /// Seq starts at 14 and AL1 at 26, so Seq covers twelve bytes (14 to 25).
            /// </summary>
            Type = 0,
            AID = 1,
            Md = 2,
            Mem = 3,
            In = 4,
            Li = 6,
            Det = 8,
            T = 12,
            Seq = 14,
            AL1 = 26,
            AL2 = 27,
            AL3 = 28,
            AL4 = 29,
            AL5 = 30,
        }

        public enum ParamIndex_Node : int
        {
            Type = 0,
            AID = 1,
            Con = 2,
            Tun = 3,
            Bits = 4,
            VE = 5,
            Ia = 6,
            Sig = 8,
            C = 9,
            DPh = 11,
            Ex = 13,
            In = 15,
            T = 17,
            AL1 = 19,
            AL2 = 20,
            AL3 = 21,
            AL4 = 22,
            AL5 = 23,
        }
        public enum ParamIndex_MC_Noise : int
        {
            Type = 0,
            AID = 1,
            Prsnt = 2,
            Max = 3,
            Avg = 4,
            Time = 5,
        }
        public enum ParamIndex_IS1001_Noise : int
        {
            /// <summary>
            /// Matches ParamIndex_MC_Noise without the AID byte, so each field sits one position
            /// earlier: Prsnt is at 1 instead of 2.
            /// </summary>
            Type = 0,
            Prsnt = 1,
            Max = 2,
            Avg = 3,
            Time = 4,
        }

        /// <summary>
        /// Indexed directly by alarm code, from 0 to 22. Entry 0 is the empty text for no alarm. A
        /// larger code used as an index throws IndexOutOfRangeException.
        /// </summary>
        public static string[] AlarmStr_ACN = new string[] {
            "",                                    //  0 - ACN_ARAC_NONE
            "Reader Date/Time Lost",               //  1 - ACN_ARAC_TIME_NOT_SET
            "CAN Bus Initialization Error",        //  2 - ACN_ARAC_INIT_ERR
            "Reader Memory Error",                 //  3 - ACN_ARAC_CHKSUM_ERR
            "Tune Out Of Range. Decrease Capacitance",//  4 - ACN_ARAC_TUNE_LOW
            "Tune Out Of Range. Increase Capacitance",//  5 - ACN_ARAC_TUNE_HIGH
            "VTT Test Failed",                     //  6 - ACN_ARAC_VTT
            "Antenna Current Low",                 //  7 - ACN_ARAC_ADCC_LOW
            "Noise High",                          //  8 - ACN_ARAC_ANTC_HIGH
            "Tuning Capacitance Low",              //  9 - ACN_ARAC_TUNC_LOW
            "Tuning Capacitance High",             // 10 - ACN_ARAC_TUNC_HIGH
            "Input Voltage Low",                   // 11 - ACN_ARAC_EXTV_LOW
            "Exciter Voltage Low",                 // 12 - ACN_ARAC_EXCV_LOW
            "Tags Memory Low",                     // 13 - ACN_ARAC_MEM_LOW
            "Tags Memory Full",                    // 14 - ACN_ARAC_MEM_FULL
            "Temperature Low",                     // 15 - ACN_ARAC_TEMP_LOW
            "Temperature High",                    // 16 - ACN_ARAC_TEMP_HIGH
            "Sync. Input Not Present",             // 17 - ACN_ARAC_SYNC_ERR
            "Antenna Current Exceeded 10.0 A",     // 18 - ACN_ARAC_ADCC_EXT_10
            "Antenna Current Exceeded 11.0 A",     // 19 - ACN_ARAC_ADCC_EXT_11
            "Reports Memory Low",                  // 20 - ACN_ARAC_RM_LOW
            "Reports Memory Full",                 // 21 - ACN_ARAC_RM_FULL
            "Oscillator Detection Error",          // 22 - ACN_ARAC_OSC_ERR
        };
        /// <summary>
        /// Thirty-three entries, codes 0 to 32. Entry 0 is empty, and each text names whether the
        /// controller or a node raised the alarm.
        /// </summary>
        public static string[] AlarmStr_MTS_MC = new string[] {
            "",
            "Controller Internal Data Memory Error",
            "Controller Configuration Memory Error",
            "Controller Gateway Board Not Responding",
            "Controller Date/Time Lost",
            "Controller Input Voltage Low",
            "Controller Lithium Battery Low",
            "Controller Internal Memory Near Life End",
            "Controller Internal Memory At Life End",
            "Node Not Connected",
            "Node Antenna Out Of Tune Or Disconnected",
            "Node Removed From Sequence",
            "Node Antenna Out Of Tune. Decrease Capacitance",
            "Node Antenna Out Of Tune. Increase Capacitance",
            "Node VTT Test Failed",
            "Node Antenna Current Low",
            "Node Noise High",
            "Node Tuning Capacitance Low",
            "Node Tuning Capacitance High",
            "Node Input Voltage Low",
            "Node Exciter Voltage Low",
            "Controller Memory Low",
            "Controller Memory Full",
            "Controller Temperature Low",
            "Controller Temperature High",
            "Controller Sync. Input Not Present",
            "Controller Set To Master",
            "Controller Not Set Up",
            "Node Antenna Current Exceeded 10.0 Amp.",
            "Node Antenna Current Exceeded 11.0 Amp.",
            "Controller Forced To Standby",
            "Node Power Is Incorrect",
            "Node Sync. Input Not Present",
        };

        /// <summary>
        /// Twenty entries, codes 0 to 19, with an empty entry 0 as in the other tables.
        /// </summary>
        public static string[] AlarmStr_2020 = new string[] {
            "",
            "Internal Data Memory Error",
            "Configuration Memory Error",
            "Reader Date/Time Lost",
            "Reader Input Voltage Low",
            "Reader Lithium Battery Low",
            "Tune Out Of Range. Decrease Capacitance",
            "Tune Out Of Range. Increase Capacitance",
            "VTT Test Failed",
            "Antenna Current Low",
            "Noise High",
            "Tuning Capacitance Low",
            "Tuning Capacitance High",
            "Exciter Voltage Low",
            "Memory Low",
            "Memory Full",
            "Temperature Low",
            "Temperature High",
            "Sync. Input Not Present",
            "Reader Set To Master",
        };

        /// <summary>
        /// Values run from TAG at 0 to OTHER at 7, so COUNT equals 8, the number of real types.
        /// </summary>
        public enum RecordType : int
        {
            TAG = 0,              // Normal tag record
            TESTTAG,              // Test tag record
            ALARM,                // Alarm record
            MESSAGE,              // Message record         
            STATREPORT,           // Status report record   
            NOISEREPORT,          // Noise report record    
            FULLSTATREPORT,       // Full Status report record
            OTHER,
            COUNT,
        }

        /// <summary>
        /// Indexed by RecordType and holds eight entries, one per value from TAG to OTHER. A new
        /// type needs its string at the matching position.
        /// </summary>
        public static string[] RecordTypeStr = {
            "Tag",
            "Test Tag",
            "Alarm",
            "Message",
            "Status Report",
            "Noise Report",
            "Full Status Report",
            "Other"
        };

        /// <summary>
        /// The codes are explicit and have gaps (0x6, then 0x10 to 0x1f, and so on), so they cannot
        /// index an array. Casting an unlisted byte to this enum still succeeds but matches no
        /// named member.
        /// </summary>
        public enum RecordFullType : int
        {
            BioProbeValues = 0x6,
            FS2020Tag = 0x10,
            FS2020StatRep = 0x11,
            IS1001Tag = 0x12,
            IS1001StatRep = 0x13,
            IS1001MCTag = 0x14,
            IS1001MCAlarmCode = 0x15,
            IS1001MCNewMessage = 0x16,
            IS1001MCRepeatedMessage = 0x17,
            IS1001MCStatRep = 0x18,
            IS1001MCNoiseRep = 0x19,
            NewProtocolDownloadComplete = 0x1e,
            DownloadComplete = 0x1f,
            FS1001MTag = 0x20,
            FS1001MFullStatRep = 0x21,
            FS1001MShortStatRep = 0x22,
            FS1001ATag = 0x23,
            FS1001AShortStatRep = 0x24,
            FS1001AFullStatRep = 0x25,
            GeneralAlarm = 0x26,
            GeneralMessage = 0x27,
            FS2020V13StatRep = 0x29,
            IS1001NoiseRep = 0x2a,
            IS1001CollectionEncryptedTag = 0x38,      // Record that holds data for collection.
            QuBETag = 0x40,
            QuBEStatRep = 0x41,
            QuBENodeStatRep = 0x42,
            QuBETagWithCoilNumber = 0x43,
            QuBENodeStatRepWithCoilNumber = 0x44
        };


        /// <summary>
        /// ID_ID_MASK keeps bits 0 to 39. The country code takes bits 40 to 51 and needs a right
        /// shift by 40 after masking to become a plain number. The tag type takes the top four
        /// bits, 60 to 63.
        /// </summary>
        public const UInt64 ID_ID_MASK = 0x000000FFFFFFFFFF;
        public const UInt64 ID_COUNTRYCODE_MASK = 0x000FFF0000000000;
        public const UInt64 ID_TAGTYPE_MASK = 0xF000000000000000;
        /// <summary>
        /// This is the union of the three masks above: 0xF000000000000000, 0x000FFF0000000000 and
        /// 0x000000FFFFFFFFFF OR'd together. It clears bits 52 to 59, which include
        /// LOOKUP_FPRESENT, so two IDs differing only in that flag mask to the same value.
        /// </summary>
        public const UInt64 ID_FULLTAGID_MASK = 0xF00FFFFFFFFFFFFF;

        /// <summary>
        /// Bit 56, which lies in the gap between the country code and the tag type.
        /// </summary>
        public const UInt64 LOOKUP_FPRESENT = 0x0100000000000000; // set for format 'A'

        /// <summary>
        /// These values occupy only the ID_TAGTYPE_MASK nibble, so id &amp; ID_TAGTYPE_MASK can be
        /// compared with them directly. For example, 0x1000000000000005 masked gives TYPE_A.
        /// </summary>
        public const UInt64 TYPE_B = 0x0000000000000000;
        public const UInt64 TYPE_A = 0x1000000000000000;
        public const UInt64 TYPE_AVID = 0x2000000000000000;
    }
}
