using Microsoft.Win32;

namespace TagTracker
{
    /// <summary>
    /// String values under HKEY_CURRENT_USER\Software\&lt;company&gt;\&lt;product&gt;.
    /// </summary>
    public static class tRegistryClass
    {
        public static string ReadRegistryString(string ACompany, string AProduct, string AValueName, string ADefault)
        {
            try
            {
                // OpenSubKey opens the key read-only and returns null when it does not exist.
                using (RegistryKey AKey = Registry.CurrentUser.OpenSubKey("Software\\" + ACompany + "\\" + AProduct))
                {
                    if (AKey == null) return ADefault;
                    object AValue = AKey.GetValue(AValueName);
                    // An absent value, or one stored as another kind such as a DWORD, gives the
                    // default.
                    return (AValue is string) ? (string)AValue : ADefault;
                }
            }
            catch
            {
                // Any failure, such as denied access, also gives the default.
                return ADefault;
            }
        }

        /// <summary>
        /// Returns false when the key cannot be created or written.
        /// </summary>
        public static bool WriteRegistryString(string ACompany, string AProduct, string AValueName, string AValue)
        {
            try
            {
                // CreateSubKey opens the key for writing, creating it and any missing parent keys
                // first.
                using (RegistryKey AKey = Registry.CurrentUser.CreateSubKey("Software\\" + ACompany + "\\" + AProduct))
                {
                    AKey.SetValue(AValueName, AValue, RegistryValueKind.String);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
