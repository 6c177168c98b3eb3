/*
 * Declares a two-method COM contract that shows the support logger and sends the log files.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil
{
    [ComVisible(true)]
    [Guid("5E4C1E00-1C44-4C9A-BFDA-EBA43717FD1E")]
    public interface ISupportLoggerBridge
    {
        void ShowSupportLogger();
        void SendLogfiles();
    }
}
