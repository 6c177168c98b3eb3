// Stand-in for the maker's library (Renbetec.Common.Log4Net): a Logger on real log4net writing a
// rolling log file in LoggerOptions.LogPath and, where asked, to the console.
namespace Renbetec.Common.Log4Net
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading.Tasks;
    using log4net;
    using log4net.Appender;
    using log4net.Layout;
    using log4net.Repository.Hierarchy;
    using Newtonsoft.Json;
    using Renbetec.Common.Util;

    public class Logger : ILogger
    {
        private const string Pattern = "%date [%thread] %-5level %logger - %message%newline%exception";

        private Logger(ILog log)
        {
            Log4NetLogger = log;
        }

        /// <summary>The log4net logger; its Logger is the hierarchy logger holding the file appender first.</summary>
        public ILog Log4NetLogger { get; }

        public static Logger CreateFromOptionsFile(Assembly assembly, string name, FileInfo optionsFile)
        {
            LoggerOptions options = JsonConvert.DeserializeObject<LoggerOptions>(File.ReadAllText(optionsFile.FullName));
            return CreateFromOptions(assembly, name, options ?? new LoggerOptions());
        }

        public static Logger CreateFromOptions(Assembly assembly, string name, LoggerOptions options)
        {
            ILog log = LogManager.GetLogger(assembly, name);
            var logger = (log4net.Repository.Hierarchy.Logger)log.Logger;
            logger.RemoveAllAppenders();
            logger.Additivity = false;
            logger.Level = log4net.Core.Level.All;

            string logPath = string.IsNullOrEmpty(options.LogPath)
                ? Path.Combine(Path.GetDirectoryName(assembly.Location) ?? ".", "_logs")
                : options.LogPath;
            Directory.CreateDirectory(logPath);

            var fileAppender = new RollingFileAppender
            {
                Name = name + "-File",
                File = Path.Combine(logPath, name + ".log"),
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = 5,
                MaximumFileSize = "10MB",
                StaticLogFileName = true,
                Encoding = new System.Text.UTF8Encoding(false),
                Layout = CreateLayout()
            };
            fileAppender.ActivateOptions();
            logger.AddAppender(fileAppender);

            if (options.ConsoleOutput)
            {
                var consoleAppender = new ConsoleAppender { Name = name + "-Console", Layout = CreateLayout() };
                consoleAppender.ActivateOptions();
                logger.AddAppender(consoleAppender);
            }

            logger.Repository.Configured = true;
            return new Logger(log);
        }

        private static PatternLayout CreateLayout()
        {
            var layout = new PatternLayout(Pattern);
            layout.ActivateOptions();
            return layout;
        }

        public void Debug(string message) => Log4NetLogger.Debug(message);

        public void Info(string message) => Log4NetLogger.Info(message);

        public void Warn(string message) => Log4NetLogger.Warn(message);

        public void Error(string message) => Log4NetLogger.Error(message);

        public void Error(Exception exception, string message) => Log4NetLogger.Error(message, exception);

        public void Log(string message, MessageTypes messageType)
        {
            if (messageType == MessageTypes.Error)
            {
                Error(message);
            }
            else
            {
                Info(message);
            }
        }

        public void Log(Exception exception, MessageTypes messageType)
        {
            if (messageType == MessageTypes.Error)
            {
                Error(exception, exception.Message);
            }
            else
            {
                Log4NetLogger.Info(exception.Message, exception);
            }
        }

        /// <summary>
        /// The maker's monitoring service the ping goes to is not here: the ping is only logged.
        /// </summary>
        public Task SendPingAsync(string message, string product, string version)
        {
            Info("Ping: " + message);
            return Task.CompletedTask;
        }
    }
}
