using System;

namespace TagTracker
{
    public static class tRecordUtils
    {
        /// <summary>
        /// The parser's display form "XXX.XXXXXXXXXX": the code (tag &gt;&gt; 40) in three hex
        /// digits, a dot, and the low 40 bits in ten.
        /// </summary>
        public static string TagIDToHexString(UInt64 ATagID)
        {
            return (ATagID >> 40).ToString("X3") + "." + (ATagID & tRecord.ID_ID_MASK).ToString("X10");
        }

        /// <summary>
        /// Copies every column, nulls included, into the new row of another table.
        /// </summary>
        public static void PopulateNewRecordsRow(DataSetRecords.DataTableRecordsRow ASource, ref DataSetRecords.DataTableRecordsRow ADestination)
        {
            ADestination.ItemArray = ASource.ItemArray;
        }
    }
}
