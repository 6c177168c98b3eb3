/*
 * Runs a console job that validates its arguments, builds a shared ApplicationContext from an .adl
 * file and a settings file beside it, and then synchronizes call history, uploads the phone book,
 * or does both through the Placetel repositories. Main creates the logger first, so every argument
 * error from CheckCommandParameters is logged before the process exits with -1. The logger,
 * database access and settings travel in the one context object that both repositories and both
 * function classes receive. An optional second argument picks a single mode. Any exception raised
 * during the run is logged and ends the process with -1.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using Renbetec.GardatraBase.Functions.Access.Ado;
using Renbetec.Common.Log4Net;
using Renbetec.Common.Util;
using System.Reflection;
using Renbetec.GardatraPlacetel.BusinessLogic.Functions;
using Renbetec.GardatraPlacetel.BusinessLogic.Repositories;
using Renbetec.GardatraPlacetel.Model;
using Renbetec.GardatraPlacetel.Views.AppSettings;

using System.Text.RegularExpressions;

namespace GardatraPlacetel.Task
{
    class Program
    {
        private static readonly string _settingsFileNameSuffix = "_GardatraPlacetelSettings.json";
        /// <summary>
        /// Compared case-insensitively with the second argument, both here and in Main's mode
        /// selection.
        /// </summary>
        private const string _telefonbuchUploadOnlyArgName = "TelefonbuchUploadOnly";
        private const string _kontakteSyncOnlyArgName = "KontakteSyncOnly";
        static async System.Threading.Tasks.Task<int> Main(string[] args)
        {
            Logger logger = InitializeLogger();
            // Null means the arguments were rejected; the reason has already been logged.
            FileInfo? a_AdlFile = CheckCommandParameters(args, logger);
            if (a_AdlFile == null)
            {
                Thread.Sleep(TimeSpan.FromSeconds(5));
                return -1;
            }

            logger.Info("------------------------------------------------------------");
            logger.Info("Gardatra-Placetel Task gestartet...");
            try
            {
                // AdlDecryptor yields the connection string for the database access below.
                AdlDecryptor adlDecryptor = new AdlDecryptor(a_AdlFile.FullName);
                // "Task" is also set as GardatraUser in the context.
                AdoAccess gardatraDb = new AdoAccess(adlDecryptor.ConnectionString, "Task");

                ApplicationContext context = new ApplicationContext()
                {
                    Logger = logger,
                    AdoAccess = gardatraDb,
                    GardatraUser = "Task"
                };
                // The settings file sits beside the connection file and shares its base name, so
                // "kunde.adl" reads "kunde_GardatraPlacetelSettings.json" from the same folder.
                string a_SettingsFilePath = Path.Combine(a_AdlFile.DirectoryName!, Path.GetFileNameWithoutExtension(a_AdlFile.Name) + _settingsFileNameSuffix);
                context.GardatraPlacetelSettings = AppSettings.GetGardatraPlacetelSettings(context.Logger, a_SettingsFilePath);

                // Both repositories read logger, database and settings from the same context, so
                // the settings must be assigned before this point.
                PlacetelServiceRepository placetelRepository = new PlacetelServiceRepository(context, new HttpClient());
                GardatraDbRepository gardatraPhoneBookDbRepository = new GardatraDbRepository(context);

                // Both flags need exactly two arguments. With two arguments, validation guarantees
                // that at most one flag is true. With three or more arguments whose second is a
                // valid mode name, both flags are false and the full run follows.
                bool onlyUploadPhoneBook = args.Length == 2 && string.Equals(args[1], _telefonbuchUploadOnlyArgName, StringComparison.OrdinalIgnoreCase);
                bool onlySyncContactHistory = (args.Length == 2 && string.Equals(args[1], _kontakteSyncOnlyArgName, StringComparison.OrdinalIgnoreCase));

                if (onlySyncContactHistory)
                {
                    logger.Log("Nur Kontakthistorien-Synchronisation wird gestartet.", MessageTypes.Info);
                    CallHistorySynchronizationFunctions callHistoryUploader = new CallHistorySynchronizationFunctions(context, placetelRepository, gardatraPhoneBookDbRepository);
                    await callHistoryUploader.SynchronizeCallHistoryWithContactHistoryAsync();
                    logger.Log("Gardatra-Placetel Task abgeschlossen.", MessageTypes.Info);
                    // The count is read after synchronization, so it reflects this run's result.
                    await logger.SendPingAsync($"Gardatra-Placetel Task abgeschlossen. Kontakthistorien-Count: {callHistoryUploader.CountTelefonContacts()}", null, null);
                }
                else if (onlyUploadPhoneBook)
                {
                    logger.Log("Nur Telefonbuchsynchronisation wird gestartet.", MessageTypes.Info);
                    PhoneBookFunctions phoneBookFunctions = new PhoneBookFunctions(context, placetelRepository, gardatraPhoneBookDbRepository);
                    await phoneBookFunctions.UploadPhoneBookAsync();
                    logger.Log("Gardatra-Placetel Task abgeschlossen.", MessageTypes.Info);
                    await logger.SendPingAsync($"Gardatra-Placetel Task abgeschlossen.", null, null);
                }
                else
                {
                    // History synchronization runs first. If it throws, the catch below is reached
                    // and the phone book is not uploaded.
                    logger.Log("Kontakthistorien-Synchronisation und Telefonbuchsynchronisation wird gestartet.", MessageTypes.Info);
                    CallHistorySynchronizationFunctions callHistoryUploader = new CallHistorySynchronizationFunctions(context, placetelRepository, gardatraPhoneBookDbRepository);
                    logger.Log("Kontakthistorien-Synchronisation...", MessageTypes.Info);
                    await callHistoryUploader.SynchronizeCallHistoryWithContactHistoryAsync();

                    logger.Log("Telefonbuchsynchronisation...", MessageTypes.Info);
                    PhoneBookFunctions phoneBookFunctions = new PhoneBookFunctions(context, placetelRepository, gardatraPhoneBookDbRepository);
                    await phoneBookFunctions.UploadPhoneBookAsync();

                    logger.Log("Gardatra-Placetel Task abgeschlossen.", MessageTypes.Info);
                    await logger.SendPingAsync($"Gardatra-Placetel Task abgeschlossen. Kontakthistorien-Count: {callHistoryUploader.CountTelefonContacts()}", null, null);
                }

                // Waits two seconds before returning exit code 0 after the ping has been sent.
                Thread.Sleep(2000);
                return 0;
            }
            catch (Exception e)
            {
                // No ping is sent on failure. The exception is only logged, and the process
                // returns -1.
                logger.Log(e, MessageTypes.Error);
                return -1;
            }
        }
        /// <summary>
        /// Checks run in a fixed order: at least one argument, then a valid optional mode, then the
        /// .adl suffix, then file existence. The first failing check logs its message and returns
        /// null.
        /// </summary>
        private static FileInfo? CheckCommandParameters(string[] args, ILogger logger)
        {
            if (args.Length == 0)
            {
                logger.Error($"Es wurden keine Parameter angegeben!");
                return null;
            }

            // Only the second argument is checked. Any further arguments pass unexamined.
            if (args.Length > 1 && !string.Equals(args[1], _telefonbuchUploadOnlyArgName, StringComparison.OrdinalIgnoreCase) && !string.Equals(args[1], _kontakteSyncOnlyArgName, StringComparison.OrdinalIgnoreCase))
            {
                logger.Error($"Es wurden ungültige Parameter angegeben:{Environment.NewLine}{string.Join(" ", args)}");
                return null;
            }

            // The match is case-sensitive and looks only at the end of the text, so "kunde.ADL" is
            // rejected while "x.adl" passes.
            Regex regex = new Regex(@"\.adl$");
            if (!regex.IsMatch(args[0]))
            {
                logger.Error("Die angegebene Datei ist keine ADL-Datei!");
                return null;
            }

            // A relative path resolves against the current working directory, not the program
            // folder.
            FileInfo file = new FileInfo(args[0]);
            if (!file.Exists)
            {
                logger.Error("Die angegebene ADL-Datei existiert nicht!");
                return null;
            }

            return file;
        }

        /// <summary>
        /// Reads LoggerOptions.json from the folder of the executing assembly if it exists.
        /// Otherwise it logs to a "_logs" subfolder there with console output enabled.
        /// </summary>
        private static Logger InitializeLogger()
        {
            Assembly assembly = (typeof(Program)).Assembly;
            string? dirName = Path.GetDirectoryName(assembly.Location);
            FileInfo loggerOptionsFile = new FileInfo(Path.Combine(dirName!, "LoggerOptions.json"));
            Logger logger;
            if (loggerOptionsFile.Exists)
            {
                logger = Logger.CreateFromOptionsFile(assembly, "PLACETELPLUS_Task-Logger", loggerOptionsFile);
            }
            else
            {
                logger = Logger.CreateFromOptions(assembly, "PLACETELPLUS_Task-Logger", new LoggerOptions()
                {
                    LogPath = Path.Combine(dirName!, "_logs"),
                    ConsoleOutput = true
                });
            }
            return logger;
        }
    }
}
