/*
 * Application subtypes returned by ISystemInfoBridge.GetAppSubType; the implicit values are 0, 1
 * and 2, each one below the number in its trailing comment.
 */
using System;
using System.Runtime.InteropServices;
namespace Gardatra.APUtil.Interfaces
{
    [Serializable]
    [ComVisible(true)]
	[Guid("E58829AB-AF8E-4018-A965-08DE59444882")]
    public enum BridgeAPAppSubType
    {
        eAPAppSubTypeBasic = 0, //1	(Standard zum Systemstart)
        eAPAppSubTypePRVersion, //2	(Pro 2.0.2-3 ab Release)
        eAPAppSubTypeCloud,     //3
    }
}
