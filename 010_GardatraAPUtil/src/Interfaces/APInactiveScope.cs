/*
 * Lists the scopes taken by IXpoBridge's inactive-record calls; the members have no explicit
 * values, so they count up from None = 0 to Export = 9.
 */
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [ComVisible(true)]
	[Guid("FF226DFC-4299-4FB8-952C-A5FEA45E31B6")]
    public enum APInactiveScope
    {
        None,
        SendMail,
        SendSerialMail,
        SingleLetter,
        SerialLetter,
        OutgoingCall,
        CallerList,
        Query,
        WelcomeScreenBirthdays,
        Export
    }
}
