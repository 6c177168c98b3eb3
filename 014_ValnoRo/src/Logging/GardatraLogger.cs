using System;
using log4net;

namespace ValnoRo.Logging
{
    /// <summary>
    /// IGardatraLogger on log4net; the log4net logger is named after this class
    /// ("ValnoRo.Logging.GardatraLogger"), so its level and appenders come from the log4net configuration.
    /// </summary>
    public class GardatraLogger : IGardatraLogger
    {
        private readonly ILog _log = LogManager.GetLogger(typeof(GardatraLogger));

        public bool IsDebugEnabled { get { return _log.IsDebugEnabled; } }
        public bool IsInfoEnabled { get { return _log.IsInfoEnabled; } }

        public void Debug(object message) { _log.Debug(message); }
        public void Debug(object message, Exception exception) { _log.Debug(message, exception); }
        public void Info(object message) { _log.Info(message); }
        public void Info(object message, Exception exception) { _log.Info(message, exception); }
        public void Warn(object message) { _log.Warn(message); }
        public void Warn(object message, Exception exception) { _log.Warn(message, exception); }
        public void Error(object message) { _log.Error(message); }
        public void Error(object message, Exception exception) { _log.Error(message, exception); }
    }
}
