/*
 * File-system helpers for the application. They create the profile folder and temp folder on
 * demand, map image extensions to MIME types, format byte counts, and read whole files into
 * memory. They also check file locks, copy files, strip invalid name characters, and create or
 * delete directories. Several helpers log errors through GardatraMain.Logger and return null or do
 * nothing. GetMimeType, CopyFile and parts of IsFileLocked let exceptions reach the caller.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ValnoRo.Utilities
{
    public static class FileUtility
    {
        #region fields

        public const string STARTUP_PROFILE_FILE = "Startup.Profile";

        /// <summary>
        /// Paths are computed on first access and cached for the process.
        /// </summary>
        private static string appDataFolder;
        private static string tempDirectory;

        #endregion

        #region Properties

        /// <summary>
        /// The path is cached, but existence is checked on every access, so a deleted folder is
        /// recreated the next time it is read.
        /// </summary>
        public static string AppDataFolder
        {
            get
            {
                if (string.IsNullOrEmpty(appDataFolder))
                    appDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"gardatra\Profile");

                if (!Directory.Exists(appDataFolder))
                    Directory.CreateDirectory(appDataFolder);

                return appDataFolder;
            }
        }

        /// <summary>
        /// Temp directory for this software
        /// </summary>
        public static string TempDirectory
        {
            // Same pattern as AppDataFolder, under the user's temp path.
            get
            {
                if (string.IsNullOrEmpty(tempDirectory))
                    tempDirectory = Path.Combine(Path.GetTempPath(), @"gardatra");

                if (!Directory.Exists(tempDirectory))
                    Directory.CreateDirectory(tempDirectory);

                return tempDirectory;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Throws FileNotFoundException for a missing file. Only .gif, .tiff, .jpg, .jpeg and .png
        /// are recognized, case-insensitively; any other extension, including .tif, gives an empty
        /// string.
        /// </summary>
        public static string GetMimeType(FileInfo file)
        {
            if (!file.Exists)
                throw new FileNotFoundException(file.FullName);

            string extension = file.Extension;

            if (!string.IsNullOrEmpty(extension))
            {
                if (string.Compare(extension, ".GIF", StringComparison.OrdinalIgnoreCase) == 0)
                    return "image/gif";
                if (string.Compare(extension, ".TIFF", StringComparison.OrdinalIgnoreCase) == 0)
                    return "image/tiff";
                if ((string.Compare(extension, ".JPG", StringComparison.OrdinalIgnoreCase) == 0) || (string.Compare(extension, ".JPEG", StringComparison.OrdinalIgnoreCase) == 0))
                    return "image/jpeg";
                if (string.Compare(extension, ".PNG", StringComparison.OrdinalIgnoreCase) == 0)
                    return "image/png";
            }

            return string.Empty;
        }

        /// <summary>
        /// Uses 1024-based units: 1000 gives "1000 Byte", 1536 gives "1.50 KB", and 5242880 gives
        /// "5.00 MB". The F format uses the current culture's decimal separator.
        /// </summary>
        public static string GetFileSize(long length)
        {
            if (length < 1024)
                return string.Format("{0} Byte", length);

            if (length < 1048576)
            {
                double kb = length / 1024.0;
                return string.Format("{0:F} KB", kb);
            }
            double mb = length / 1048576.0;
            return string.Format("{0:F} MB", mb);
        }

        public static string GetFileName(string filePath)
        {
            return GetFileName(new FileInfo(filePath));
        }

        /// <summary>
        /// Returns the whole file, or null when the file is missing or reading fails. The first
        /// OutOfMemoryException sets retry to true, forces a garbage collection and tries again. A
        /// second one flips retry back to false, so there are at most two attempts. Any other
        /// exception ends the loop at once.
        /// </summary>
        public static byte[] GetFileStream(string filePath)
        {
            var retry = false;

            do
            {
                try
                {
                    if (File.Exists(filePath))
                    {
                        byte[] buffer;

                        using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                        {
                            buffer = new byte[fileStream.Length];
                            fileStream.Read(buffer, 0, buffer.Length);
                        }

                        return buffer;
                    }

                    // Reached only when the file does not exist, which ends the loop with a null
                    // result.
                    retry = false;
                }
                catch (OutOfMemoryException ex)
                {
                    retry = !retry;
                    GardatraMain.Logger.Error(ex);
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.WaitForFullGCComplete(2000);
                }
                catch (Exception ex)
                {
                    retry = false;
                    GardatraMain.Logger.Error(ex);
                }

            } while (retry);

            return null;
        }

        /// <summary>
        /// Returns the name without its extension, or null when the file is missing or an error is
        /// logged. For "report.final.pdf" the last ".pdf" is cut, giving "report.final".
        /// </summary>
        public static string GetFileName(FileInfo file)
        {
            string fileName = null;

            try
            {
                if (file.Exists)
                {
                    fileName = file.Name;

                    if (!string.IsNullOrEmpty(file.Extension))
                        fileName = fileName.Substring(0, fileName.LastIndexOf(file.Extension, StringComparison.Ordinal));
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(ex);
            }

            return fileName;
        }

        /// <summary>
        /// Missing and read-only files count as locked. Otherwise the file counts as locked only if
        /// an exclusive read-write open throws IOException; other exception types are not caught
        /// here.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            if (!file.Exists)
                return true;

            if (file.IsReadOnly)
                return true;

            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                // Closes the probe stream so the check itself leaves no lock behind.
                if (stream != null)
                    stream.Close();
            }

            return false;
        }

        /// <summary>
        /// Creates the target folder if needed. File.Copy is called without overwrite, so an
        /// existing target throws IOException.
        /// </summary>
        public static void CopyFile(string filePath, string targetPath)
        {
            string directoryName = Path.GetDirectoryName(targetPath);

            if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                Directory.CreateDirectory(directoryName);

            File.Copy(filePath, targetPath);
        }

        /// <summary>
        /// Invalid characters are removed, not replaced: "a:b?.txt" becomes "ab.txt", and a name
        /// made only of invalid characters becomes empty.
        /// </summary>
        public static string GetValidFilename(string fileName)
        {
            var invalidChars = Path.GetInvalidFileNameChars();
            var invalidRegStr = @"[" + Regex.Escape(new string(invalidChars)) + @"]";
            fileName = Regex.Replace(fileName, invalidRegStr, "");

            return fileName;
        }

        /// <summary>
        /// An existing directory is left as is. Failures are logged, not thrown.
        /// </summary>
        public static void CreateDirectory(string path)
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(path);
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Deletes contents too by default; a missing directory is ignored and failures are only
        /// logged.
        /// </summary>
        public static void DeleteDirectory(string path, bool recursive = true)
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(path);
                if (directoryInfo.Exists)
                {
                    directoryInfo.Delete(recursive);
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(ex);
            }
        }

        #endregion
    }
}
