// Stand-in for MailBee.NET (not served): the members 010 calls. The licence check stays in force: no key passes, so every component refuses to start.
using System;

namespace MailBee
{
    public static class Global
    {
        public static string LicenseKey { get; set; }

        /// <summary>Components call this before any work; the stand-in holds no key that passes.</summary>
        internal static void CheckLicense()
        {
            throw new MailBeeLicenseException("The MailBee license key is not valid: " + (LicenseKey ?? "(none)"));
        }
    }

    public class MailBeeLicenseException : Exception
    {
        public MailBeeLicenseException(string message) : base(message) { }
    }
}

namespace MailBee.Outlook
{
    public class MsgConvert
    {
        public MsgConvert()
        {
            Global.CheckLicense();
        }

        public void MsgToEml(string msgFileName, string emlFileName)
        {
            Global.CheckLicense();
        }
    }
}

namespace MailBee.Mime
{
    public class MailMessage : IDisposable
    {
        public MailMessage()
        {
            Global.CheckLicense();
        }

        public string BodyHtmlText { get; private set; }
        public string BodyPlainText { get; private set; }

        public bool LoadMessage(string fileName)
        {
            Global.CheckLicense();
            return false;
        }

        public void Dispose() { }
    }
}
