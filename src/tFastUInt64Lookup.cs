using System;
using System.Collections.Generic;

namespace TagTracker
{
    /// <summary>
    /// A set of UInt64 values, such as tag IDs already seen.
    /// </summary>
    public class tFastUInt64Lookup
    {
        private HashSet<UInt64> Values = new HashSet<UInt64>();

        /// <summary>
        /// Returns true when the value was already there. With F_Add true an unseen value is added.
        /// </summary>
        public bool LookupValue(UInt64 AValue, bool F_Add)
        {
            if (Values.Contains(AValue)) return true;
            if (F_Add) Values.Add(AValue);
            return false;
        }

        public void ResetLookup()
        {
            Values.Clear();
        }
    }
}
