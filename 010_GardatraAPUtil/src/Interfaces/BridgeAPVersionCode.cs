/*
 * Version code returned by GetVersionCode, with eVersionDemo = 0, eVersionFull = 1 and
 * eVersionLocal = 2.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [Serializable]
    [ComVisible(true)]
	[Guid("7D1AE24C-D3C6-410F-AC03-A7E9CBC44D83")]
    public enum BridgeAPVersionCode
    {
        eVersionDemo = 0,
        eVersionFull,
        eVersionLocal
    }
}
