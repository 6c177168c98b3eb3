/*
 * Custom variants returned by ISystemInfoBridge.GetCustomType; eCustomNone is 0, and the remaining
 * members are numbered 1 to 4 in order.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    /// <summary>
    /// Wird zur Anpassung des Beta-Logo benutzt.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
	[Guid("27148901-D722-49AC-9467-9B2C69608771")]
    public enum BridgeAPCustomApplication
    {
        eCustomNone = 0,
        eCustomKundenManager,
        eCustomKundenManagerPro,
        eCustomKundenManager3,
        eCustomKundenManagerPro2
    }
}
