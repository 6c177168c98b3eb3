// Stand-in for the maker's library (Renbetec.Common.Util): the logging interface the parts call.
namespace Renbetec.Common.Util
{
    using System;

    public interface ILogger
    {
        void Debug(string message);

        void Info(string message);

        void Warn(string message);

        void Error(string message);

        void Error(Exception exception, string message);
    }
}
