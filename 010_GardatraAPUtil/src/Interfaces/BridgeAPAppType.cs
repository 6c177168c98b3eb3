/*
 * Application types returned by GetAppType and GetRealAppType; the values run from 0 to 4 in
 * declaration order, so inserting a member shifts every later value.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [Serializable]
    [ComVisible(true)]
	[Guid("5EA97DEF-EE71-4132-A9E5-741CA675D78E")]
    public enum BridgeAPAppType
    {
        eAPAppTypeBasic = 0, //1	(Standard zum Systemstart)
        eAPAppTypeStandard, //2	(Standard ab Release)
        eAPAppTypePro,      //3
        eAPAppTypeWeb,      //4
        eAPAppTypeCBI,      //5
    }
}
