using System;
using System.Text;
using System.Windows.Forms;
using System.IO;


namespace ValnoRo.Utilities
{
    /// <summary>
    /// Reads and writes through the Windows profile-string API; with a relative Path, Windows looks
    /// for the file in the Windows directory.
    /// </summary>
    public class IniFile
    {
        public string Path { get; private set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="iniPath"></param>
        public IniFile(string iniPath)
        {
            Path = iniPath;
        }

        /// <summary>
        /// Schreibt einen String in eine Ini-Datei
        /// </summary>
        /// <param name="section">Section-Name in der der Key geschrieben werden soll</param>
        /// <param name="key">Key-Name unter den der Wert geschrieben werden soll</param>
        /// <param name="value">Wert der in die Ini-Datei geschrieben werden soll</param>
        public void IniWriteValue(string section, string key, string value)
        {
            DllImportUtility.WritePrivateProfileString(section, key, value, Path);
        }

        /// <summary>
        /// Liest einen Wert von einer Ini-Datei aus
        /// </summary>
        /// <param name="section">Section, in der der Key steht</param>
        /// <param name="key">Name des gesuchten Schlüssels</param>
        public string IniReadValue(string section, string key)
        {
            // Values longer than 2047 characters are cut off. A missing key, section or file gives
            // an empty string because of the empty default.
            StringBuilder temp = new StringBuilder(2048);
            DllImportUtility.GetPrivateProfileString(section, key, "", temp, 2048, Path);
            return temp.ToString();
        }
    }
}
