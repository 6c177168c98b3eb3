/*
 * Declares a COM contract for the current user's long and short names and, as IBridgeStringColl
 * lists, the user's group short names and attributes.
 */
using System;
using System.Runtime.InteropServices;
using Gardatra.APUtil.FormatManager;

namespace Gardatra.APUtil.Interfaces
{
    [ComVisible(true)]
	[Guid("EA886EEA-5EF7-4FC3-A577-07ADCDC670BC")]
    public interface IUserManagementBridge
    {
        String GetCurrentUserLongname();
        String GetCurrentUserShortname();
        IBridgeStringColl GetCurentUserGroupShortNames();
        IBridgeStringColl GetCurentUserAttributes();
    }
}
