/*
 * Hands serial-letter creation to SerialMailerTray.exe in the program directory: the serialized
 * configuration is written to a temporary file, and its path and the target file name are passed
 * as command-line switches. Any exception is logged rather than thrown.
 */
using System.Diagnostics;
using System.IO;
using Gardatra.APUtil;
using ValnoRo;
using ValnoRo.SerialLetter.Interfaces;
using ValnoRo.UserManagement;

namespace Gardatra.BririZa.Serialletter
{
    /// <summary>
    /// SerialLetterCreatorBridge
    /// </summary>
    public class SerialLetterCreatorBridge : ISerialLetterCreatorBridge
    {
        /// <summary>
        /// Executes
        /// </summary>
        /// <param name="serialaizedConfig"></param>
        /// <param name="fileName"></param>
        public void Execute(string serialaizedConfig, string fileName)
        {
            try
            {
                var user = GardatraMain.Container.ResolveType<IUserManagement>();

                string processPath = string.Format("{0}\\{1}", APModules.ModuleManager.ProgramDirectory, "SerialMailerTray.exe");

                string configTempPath = Path.GetTempFileName();
                // GetTempFileName creates an empty file; deleting it lets Save's AppendText start
                // a new file that holds only the config text.
                if (File.Exists(configTempPath)) File.Delete(configTempPath);

                this.Save(serialaizedConfig, configTempPath);

                // Both paths are quoted so that spaces in them survive argument parsing.
                string arg = string.Format("/STARTFROMCOBRA /SERIALLETTER /Config=\"{0}\" /Path=\"{1}\"", configTempPath, fileName);

                // The process is not awaited, and the temporary config file is left in place for
                // it to read.
                Process.Start(processPath, arg);
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error(this, ex);
            }
        }

        /// <summary>
        /// Errors are swallowed here, so Execute still starts the process even if the config file
        /// was not written.
        /// </summary>
        private void Save(string serialaizedConfig, string configTempPath)
        {
            try
            {
                using (StreamWriter ws = File.AppendText(configTempPath))
                {
                    ws.Write(serialaizedConfig);
                    ws.Flush();
                    ws.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
