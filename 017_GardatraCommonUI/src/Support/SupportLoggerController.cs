/*
 * Keeps the current user's support-logging settings in an XML file in the profile folder and
 * builds zip packages for support from them. The constructor loads the loggers registered in the
 * container and merges the saved settings against them. It then deactivates every logger once the
 * last activation is a day old. Callers change the settings in memory through the setters and save
 * them with Commit. CreateSupportLoggerPackage gathers the files of each activated logger, plus an
 * optional view and database template, into a scratch subfolder, zips it, opens a mail draft and
 * Explorer, then clears all activations and commits.
 */
using ValnoRo;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.Logging.Classes;
using ValnoRo.Logging.Interfaces;
using Gardatra.CommonUI.Properties;
using ValnoRo.Scripting.Interaces;
using ValnoRo.Types;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.Utilities.Classes;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Gardatra.CommonUI.Support
{
    public class SupportLoggerController : ISupportLoggerController
    {
        /// <summary>
        /// Loggers resolved from the container once, at construction; Reload uses this list to
        /// decide which saved entries survive.
        /// </summary>
        private List<ISupportLogger> _CurrentlyKnownSupportLoggers;

        /// <summary>
        /// Settings are saved under the user profile, so every instance run by one user reads and
        /// writes the same file.
        /// </summary>
        private readonly string _settingsFileName =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "gardatra.xml");
        /// <summary>
        /// Name of the scratch subfolder where package contents are gathered before zipping, both
        /// next to the output file and in the temp folder.
        /// </summary>
        private readonly string _settingsSubDirName = "gardatraFiles";

        /// <summary>
        /// Replaced wholesale by CheckCriticalStop; every other member edits this instance in
        /// place.
        /// </summary>
        private SupportLoggerSettings _settings = new SupportLoggerSettings();


        public SupportLoggerController()
        {
            // Must run before Reload, which rebuilds the logger list from this one.
            _CurrentlyKnownSupportLoggers = GetAllKnownSupportLoggers();
            Reload();

            // The list is empty here only when Reload found no file or failed, so in that case
            // every known logger is added deactivated.
            if (_settings.SupportedLogger.Count == 0 && _CurrentlyKnownSupportLoggers.Count != 0)
            {
                foreach (var l in _CurrentlyKnownSupportLoggers)
                {
                    _settings.SupportedLogger.Add(new SupportLoggerSettingsItem
                                                  {
                                                      IsActivated = false,
                                                      ProcessName = l.ProcessName,
                                                  });
                }
            }

            // Activations expire after one day: if they were set up at 10:00, they are cleared
            // from 10:00 the next day on. The cleared flags stay in memory until the next Commit.
            if (DateTime.Now >= _settings.SetUpDateTime.AddDays(1))
            {
                _settings.SupportedLogger.ForEach(l => l.IsActivated = false);
            }
        }

        public List<ISupportLogger> CurrentlyKnownSupportLoggers => _CurrentlyKnownSupportLoggers;

        public string OutputLogFileName
        {
            get => _settings.OutputLogFileName;
            set => _settings.OutputLogFileName = value;
        }

        public void CheckCriticalStop()
        {
            // A set CriticalStop flag discards all settings, including the output file name and
            // the logger list, in favour of fresh defaults; nothing is saved until Commit.
            if (_settings.CriticalStop)
            {
                _settings = new SupportLoggerSettings();
            }
        }

        /// <summary>
        /// Создает пакет с данными для оставления запроса
        /// </summary>
        public CreateSupportLoggerPackageResult CreateSupportLoggerPackage()
        {
            var result = CreateSupportLoggerPackageResult.NoError;

            var activatedProcesses = GetActivatedProcesses().ToList();

            // The activation check comes first, so with nothing activated NotActivated is returned
            // even when the output file name is also missing.
            if (!activatedProcesses.Any())
            {
                return CreateSupportLoggerPackageResult.NotActivated;
            }

            if (string.IsNullOrEmpty(_settings.OutputLogFileName))
            {
                return CreateSupportLoggerPackageResult
                    .NoOutputFileName;
            }

            var fileName = _settings.OutputLogFileName;
            // For an output of C:\Logs\pkg.zip this is C:\Logs\gardatraFiles.
            var logFileSubDir = GetSubDirName(fileName);

            if (!Directory.Exists(logFileSubDir))
            {
                Directory.CreateDirectory(logFileSubDir);
            }

            //---------------------------------------------Current View speichern-----------------------

            if (_settings.AddCurrentView)
            {
                var vb = GardatraMain.Container.ResolveType<IViewManagerBridge>();
                var fullfileNameFrom = vb.GetCurrentViewName();
                this.CopyFileToDir(fullfileNameFrom, logFileSubDir);
            }

            // Loggers are resolved again from the container and paired with every activated name.
            // A logger is kept when its ProcessName equals one of those names exactly, case
            // included. Each kept logger's folders and files are then copied flat into the
            // subfolder, and a later file with the same name replaces an earlier one.
            GardatraMain.Container
                  .ResolveAll<ISupportLogger>()  //alle bestehenden plugin logger nehmen...
                  .SelectMany(l => activatedProcesses, (l, p) => new { l, p }) // alle Aktivierten Prozesse und Logger bestimmen...
                  .Where(a => string.CompareOrdinal(a.l.ProcessName, a.p) == 0)
                  .Select(a => a.l)
                  .ToList()
                  .ForEach(l => { // akueller Logger
                      foreach (var folderName in l.SupportFolderNames)
                      {
                          // Only the top-level files of each folder are copied.
                          this.CopyDir(folderName, logFileSubDir);
                      }
                      foreach (var supportFileName in l.SupportFileNames)
                      {
                          this.CopyFileToDir(supportFileName, logFileSubDir);
                      }
                  });

            //--------------------------------------------Datenbankvorlage create---------------------
            if (_settings.AddCurrentDatabaseTemplate)
            {
                // The previous cursor is restored once the template has been written.
                var sc = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    var scriptingEngine = GardatraMain.Container.ResolveType<IScriptingEngine>();
                    var reader = new AdlReader();
                    // Connection details come from the current address database, and the template
                    // is written into the subfolder so it ends up in the zip.
                    reader.ReadAdl(GardatraMain.UnitOfWorkProvider.CurrentAddressDataBase);
                    var sqlserverinfo = new SqlServerInfo(reader.ServerName, reader.DatabaseName, reader.Login,
                                                          reader.Password);
                    scriptingEngine.CreateDatabaseTemplate(sqlserverinfo, Path.Combine(logFileSubDir, "database.tdb"));
                }
                finally
                {
                    Cursor.Current = sc;
                }
            }
            // Altes File löschen
            this.DeleteFile(fileName);
            //--------------------------------------------Zip erstellen--------------
            using (var zip = new ZipFile())
            {
                // Everything in the subfolder goes into the zip, including files left there by
                // earlier runs. The subfolder is not removed afterwards; it is only emptied when
                // Commit recreates it.
                zip.AddDirectory(logFileSubDir);
                zip.Save(fileName);
            }

            // mailto: aufmache
            try
            {
                // A failure is logged and reported as NoMail but does not stop the method.
                Process.Start($"mailto:{Resources.SupportMailAddress}");
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in CreateSupportLoggerPackage mial: ", ex);
                result = CreateSupportLoggerPackageResult.NoMail;
            }

            //Explorer aufmachen
            try
            {
                var str = $"/select, \"{fileName}\"";
                // Opens Explorer with the new zip selected. Because this step runs after the mail
                // step, NoExplorer is the result when both fail.
                Process.Start("explorer.exe", str);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in CreateSupportLoggerPackage explorer: ", ex);
                result = CreateSupportLoggerPackageResult.NoExplorer;
            }

            // After a package is built, the options and all activations are reset and saved, so
            // each package needs a fresh activation.
            _settings.AddCurrentDatabaseTemplate = false;
            _settings.AddCurrentView = false;
            _settings.CriticalStop = false;
            foreach (var sli in _settings.SupportedLogger)
            {
                sli.IsActivated = false;
            }
            this.Commit();

            return result;
        }

        /// <summary>
        /// Collects gardatra*.log files from the temp folder into a scratch subfolder, zips them and
        /// then removes the subfolder.
        /// </summary>
        public CreateSupportLoggerPackageResult SendCurrentLogfilesPackage()
        {
            var result = CreateSupportLoggerPackageResult.NoError;

            var tempPath = Path.GetTempPath();

            // Scratch folder directly under the temp path; the zip is written next to it.
            var logFileSubDir = Path.Combine(tempPath, $"{_settingsSubDirName}\\");
            if (!Directory.Exists(logFileSubDir))
            {
                Directory.CreateDirectory(logFileSubDir);
            }

            var fileName = Path.Combine(tempPath, "gardatraLogfilePackage.zip");

            //-----------------Relevante Logdateien-----------------------
            foreach (var p in Directory.EnumerateFiles(tempPath, "gardatra*.log"))
            {
                // Only matching files directly in the temp folder are copied; subfolders are not
                // searched.
                this.CopyFileToDir(p, logFileSubDir);
            }

            // The old zip is deleted before the empty check, so a NoLogfilesAvailable result also
            // leaves no stale package behind.
            DeleteFile(fileName); // Altes File löschen

            //--------------------------------------------Zip erstellen--------------
            if (!Directory.EnumerateFiles(logFileSubDir).Any())
            {
                // The check looks at the scratch folder rather than at what was just copied, so
                // files left there earlier also count; on this return the folder is kept.
                return CreateSupportLoggerPackageResult.NoLogfilesAvailable;
            }
            using (var zip = new ZipFile())
            {
                zip.AddDirectory(logFileSubDir);
                zip.Save(fileName);
            }

            try
            {
                if (Directory.Exists(logFileSubDir))
                {
                    // The scratch folder is removed once zipped; a failure here is ignored and
                    // leaves the folder for the next run.
                    Directory.Delete(logFileSubDir, true);
                }
            }
            catch { }

            //Explorer aufmachen
            try
            {
                var str = $"/select, \"{fileName}\"";
                // Here Explorer opens before the mail draft, so NoMail is the result when both
                // fail.
                Process.Start("explorer.exe", str);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in SendCurrentLogfilesPackage explorer: ", ex);
                result = CreateSupportLoggerPackageResult.NoExplorer;
            }

            // mailto: aufmache
            try
            {
                Process.Start($"mailto:{Resources.SupportMailAddress}");
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in SendCurrentLogfilesPackage mial: ", ex);
                result = CreateSupportLoggerPackageResult.NoMail;
            }

            return result;
        }

        private List<ISupportLogger> GetAllKnownSupportLoggers()
        {
            // Evaluated once per controller, so the constructor and Reload see only the loggers
            // registered at that moment.
            var resolveAll = GardatraMain.Container.ResolveAll<ISupportLogger>().ToList();
            return resolveAll ?? new List<ISupportLogger>();
        }

        private void DeleteFile(string fullFileName)
        {
            // A missing file is not an error.
            if (!File.Exists(fullFileName))
            {
                return;
            }
            else
            {
                try
                {
                    // Attributes are reset first so that a read-only file can be deleted. Any
                    // failure is ignored, and a later copy onto that name then fails silently
                    // inside CopyFileToDir.
                    File.SetAttributes(fullFileName, FileAttributes.Normal);
                    File.Delete(fullFileName);
                }
                catch (Exception)
                { }
            }
        }

        private string GetSubDirName(string fullFileName)
        {
            // Null or empty input is passed back unchanged.
            if (string.IsNullOrEmpty(fullFileName))
            {
                return fullFileName;
            }

            // Replaces the file-name part: C:\Logs\pkg.zip gives C:\Logs\gardatraFiles. Passing
            // C:\Logs\gardatraFiles itself gives the same folder back, which is how Commit uses
            // CreateSubDir.
            return Path.Combine(Path.GetDirectoryName(fullFileName), this._settingsSubDirName);
        }

        private string CreateSubDir(string fullFileName)
        {
            var dirPath = GetSubDirName(fullFileName);

            // Deleting first empties the folder. If the deletion fails, the old contents stay and
            // CreateDirectory simply finds the existing folder.
            if (Directory.Exists(dirPath))
            {
                try
                {
                    Directory.Delete(dirPath, true);
                }
                catch (Exception) { }
            }

            Directory.CreateDirectory(dirPath); // neu erstellen

            return dirPath;
        }

        /// <summary>
        /// Copy all the files from directory ...
        /// </summary>
        /// <param name="directoryFrom"></param>
        /// <param name="directoryTo"></param>
        private void CopyDir(string directoryFrom, string directoryTo)
        {
            DirectoryInfo d = new DirectoryInfo(directoryFrom);

            // Non-recursive: subfolders of directoryFrom are skipped.
            foreach (var file in d.GetFiles())
            {
                CopyFileToDir(file.FullName, directoryTo);
            }
        }

        private void CopyFileToDir(string fullfileNameFrom, string directoryTo)
        {
            // Missing sources are skipped without any report.
            if (!File.Exists(fullfileNameFrom))
            {
                return;
            }

            // The file keeps its name, so two sources with the same name end up in one destination
            // and the last copy wins.
            var fullFileNameTo = Path.Combine(directoryTo, Path.GetFileName(fullfileNameFrom));

            //Altes File löschen
            DeleteFile(fullFileNameTo);

            try
            {
                File.Copy(fullfileNameFrom, fullFileNameTo);
            }
            catch (Exception)
            {
                // Null-Catch wegen Multi-Threading
            }
        }

        public IEnumerable<string> GetActivatedProcesses()
        {
            // Returns a new list, so later changes to the settings do not alter a result already
            // taken.
            return _settings.SupportedLogger.Where(l => l.IsActivated).Select(l => l.ProcessName).ToList();
        }

        private IEnumerable<string> GetAllProcesses()
        {
            return _settings.SupportedLogger.Select(l => l.ProcessName).ToList();
        }

        public void SetActivatedProcesses(IEnumerable<string> processNames)
        {
            if (processNames == null)
            {
                return;
            }

            // Every entry is rewritten: it is activated only if its name appears in processNames
            // by exact ordinal comparison. Names that match no entry are ignored, and an empty
            // sequence deactivates all entries.
            _settings.SupportedLogger.ForEach(logger =>
              {
                  logger.IsActivated = processNames.Where(s => string.CompareOrdinal(logger.ProcessName, s) == 0).Any();
              });

            if (_settings.SupportedLogger.Any(l => l.IsActivated))
            {
                // Activating at least one logger restarts the one-day window the constructor
                // checks; the change is saved only by Commit.
                _settings.SetUpDateTime=DateTime.Now;
            }
        }

        public string GetLogFileName(string processName)
        {
            if (string.IsNullOrEmpty(processName) || string.IsNullOrEmpty(_settings.OutputLogFileName))
            {
                return null;
            }

            // As a side effect, the output directory and its gardatraFiles subfolder are created
            // if missing, so the returned path can be written to at once.
            var directory = Path.GetDirectoryName(_settings.OutputLogFileName);
            if (!Directory.Exists(directory))
            {
                var dirInfo = new DirectoryInfo(directory);
                dirInfo.Create();
            }

            var logFileInfo = new DirectoryInfo(Path.Combine(directory, this._settingsSubDirName));
            if (!logFileInfo.Exists)
            {
                logFileInfo.Create();
            }

            // Any name containing "GARDATRA" in any case maps to the file for the running application
            // type. Other types fall through to the generic name below.
            if (!string.IsNullOrEmpty(processName) && processName.ToUpper().Contains("GARDATRA"))
            {
                switch (GardatraMain.ApplicationType)
                {
                    case GardatraApplicationType.AdressPlus:
                        return Path.Combine(logFileInfo.FullName, "gardatraAdressPLUS.log");
                    case GardatraApplicationType.CrmPlus:
                        return Path.Combine(logFileInfo.FullName, "gardatraCRMPLUS.log");
                    case GardatraApplicationType.CrmPro:
                        return Path.Combine(logFileInfo.FullName, "gardatraCRMPRO.log");
                    case GardatraApplicationType.CrmBi:
                        return Path.Combine(logFileInfo.FullName, "gardatraCRMBI.log");
                }
            }

            // For example, process "Foo" gives "<output dir>\gardatraFiles\Foo.log".
            return Path.Combine(logFileInfo.FullName, string.Format("{0}.log",processName));
        }

        /// <summary>
        /// Unknown names and null settings both give false; only the first entry with an exactly
        /// equal name is considered.
        /// </summary>
        public bool IsProcessActivated(string processName)
        {
            if (_settings != null)
            {
                var settingsItem = _settings.SupportedLogger
                                            .Where(l => string.CompareOrdinal(processName, l.ProcessName) == 0)
                                            .FirstOrDefault();

                return settingsItem != null && settingsItem.IsActivated;
            }

            return false;
        }

        public Extensions GetActivatedExtensions()
        {
            // Example: with both options set, the result is CurrentView | CurrentDatabasTemplate.
            var result = Extensions.None;
            if (_settings.AddCurrentView)
            {
                result |= Extensions.CurrentView;
            }

            if (_settings.AddCurrentDatabaseTemplate)
            {
                result |= Extensions.CurrentDatabasTemplate;
            }

            return result;
        }

        public void SetActivatedExtensions(Extensions extensions)
        {
            // Each option follows its own flag, so a flag left out clears that option, and
            // Extensions.None clears both.
            _settings.AddCurrentView = (extensions & Extensions.CurrentView) == Extensions.CurrentView;
            _settings.AddCurrentDatabaseTemplate = (extensions & Extensions.CurrentDatabasTemplate) == Extensions.CurrentDatabasTemplate;
        }

        public void Commit()
        {
            if (_settings == null)
            {
                return;
            }

            // --------------------------------Ordner für Logfiles erzeugen, falls nötig-------------

            if (!string.IsNullOrEmpty(_settings.OutputLogFileName) &&
                _settings.SupportedLogger.Any(sl => sl.IsActivated))
            {
                // Folders are prepared only when an output name is set and at least one logger is
                // active.
                var directory = Path.GetDirectoryName(_settings.OutputLogFileName);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    var dirInfo = new DirectoryInfo(directory);
                    dirInfo.Create();
                }

                var logFileInfo = new DirectoryInfo(GetSubDirName(_settings.OutputLogFileName));
                // An existing subfolder is recreated empty, which clears the files gathered for
                // the previous package. A missing subfolder is left for GetLogFileName or
                // CreateSupportLoggerPackage to create.
                if (logFileInfo.Exists && GetActivatedProcesses().Any())
                {
                    this.CreateSubDir(logFileInfo.FullName);
                }
            }

            //----------------------------------------------------------------------------------

            // Sichern
            try
            {
                // Serialization failures, such as an unwritable profile file, are ignored, so the
                // caller gets no sign that saving failed.
                var x = new XmlSerializer(typeof(SupportLoggerSettings));
                using (StreamWriter writer = new StreamWriter(this._settingsFileName))
                {
                    x.Serialize(writer, this._settings);
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception)
            { }
        }

        public void Reload()
        {
            try
            {
                // Without a saved file, the in-memory settings are left untouched.
                if (!File.Exists(this._settingsFileName))
                {
                    return;
                }

                SupportLoggerSettings settings;

                XmlSerializer x = new XmlSerializer(typeof(SupportLoggerSettings));
                // DTD processing is prohibited and no resolver is set, so the file cannot pull in
                // external entities or documents.
                using (StreamReader reader = new StreamReader(this._settingsFileName))
                using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings
                                                                       {
                                                                           DtdProcessing = DtdProcessing.Prohibit,
                                                                           XmlResolver = null
                                                                       }))
                {
                    settings = (SupportLoggerSettings)x.Deserialize(xmlReader);
                }

                if (settings == null)
                {
                    return;
                }

                // Settings mergen

                this._settings.SupportedLogger.Clear();

                // The merged list follows the known loggers. Saved entries for unknown names are
                // dropped, and known names missing from the file become deactivated because
                // FirstOrDefault yields false.
                foreach (var logger in this._CurrentlyKnownSupportLoggers)
                {
                    var isActivated = settings.SupportedLogger
                                                .Where(s => string.CompareOrdinal(logger.ProcessName, s.ProcessName) == 0)
                                                .Select(s => s.IsActivated)
                                                .FirstOrDefault();

                    this._settings.SupportedLogger.Add(new SupportLoggerSettingsItem()
                                                       {
                                                           IsActivated = isActivated,
                                                           ProcessName = logger.ProcessName,
                                                       });
                }

                this._settings.OutputLogFileName = settings.OutputLogFileName;
                this._settings.AddCurrentDatabaseTemplate = settings.AddCurrentDatabaseTemplate;
                this._settings.AddCurrentView = settings.AddCurrentView;
                this._settings.CriticalStop = settings.CriticalStop;
                // The date is copied through its text form, so it keeps only minute precision.
                this._settings.XmlSetUpDateTime = settings.XmlSetUpDateTime;
            }
            catch (Exception)
            { }
        }
    }
}
