using Microsoft.Win32;

namespace ValnoRo.Utilities
{
    public static class OfficeVersionUtility
    {
        private const string AceOleDbProgId = "Microsoft.ACE.OLEDB.12.0";

        /// <summary>
        /// True when the Office database provider (ACE OLE DB) is registered for the platform this
        /// process runs on; a 32-bit Office does not serve a 64-bit process, and the other way round.
        /// </summary>
        public static bool CheckOfficePlatform()
        {
            using (var key = Registry.ClassesRoot.OpenSubKey(AceOleDbProgId))
            {
                return key != null;
            }
        }
    }
}
