/*
 * Application types returned by GetApplicationType and GetRealApplicationType, numbered implicitly
 * from 0 to 4 in declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [Serializable]
    [ComVisible(true)]
	[Guid("552DF416-4A22-4781-87B4-A56EF671FC21")]
    public enum BridgeAPApplicationType
    {
        eApplicationTypeAdressPlus = 0,
        eApplicationTypeCrmPlus,
        eApplicationTypeCrmPro,
        eApplicationTypeWebCrm,
        eApplicationTypeCrmBI
    }
}
