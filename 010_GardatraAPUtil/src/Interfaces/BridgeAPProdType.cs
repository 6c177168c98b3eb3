/*
 * Product type returned by ISystemInfoBridge.GetProdType; its two members take the implicit values
 * 0 and 1.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [Serializable]
    [ComVisible(true)]
	[Guid("9F1E80D1-AAE5-4135-ABD6-5BC27B093FF3")]
    public enum BridgeAPProdType
    {
        eAPProductTypeGardatra = 0,
        eAPProductTypeKundenManager
    }
}
