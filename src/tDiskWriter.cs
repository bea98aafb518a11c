using System.Collections.Generic;
using System.IO;

namespace TagTracker
{
    public static class tDiskWriter
    {
        /// <summary>
        /// Appends the lines to the file, creating it when missing. A failure throws to the
        /// caller.
        /// </summary>
        public static void DoAppendListStrings(List<string> AStrings, string APath)
        {
            File.AppendAllLines(APath, AStrings);
        }
    }
}
