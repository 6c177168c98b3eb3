using System;

namespace ValnoRo.Logging
{
    /// <summary>
    /// The GARDATRA logger (GardatraMain.Logger): messages by level, each optionally with the
    /// exception that caused it.
    /// </summary>
    public interface IGardatraLogger
    {
        bool IsDebugEnabled { get; }
        bool IsInfoEnabled { get; }

        void Debug(object message);
        void Debug(object message, Exception exception);
        void Info(object message);
        void Info(object message, Exception exception);
        void Warn(object message);
        void Warn(object message, Exception exception);
        void Error(object message);
        void Error(object message, Exception exception);
    }
}
