/*
 * Exposes the kernel32 functions that write and read INI-style private profile strings; a read
 * fills a caller-supplied StringBuilder up to the size passed in.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace ValnoRo.Utilities
{
    public static class DllImportUtility
    {
        [DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
    }
}
