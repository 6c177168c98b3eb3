/*
 * Feature bits, each a distinct power of two from 0x1 to 0x200000, so that several features fit in
 * one int by bitwise OR. For example, eFeatureWaWi | eFeatureFaktura gives 0x09, and testing value
 * & 0x08 picks out eFeatureFaktura. A new member needs an unused bit; the highest bit in use is
 * bit 21, well inside the range of an int.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [Serializable]
    [ComVisible(true)]
	[Guid("1E48A382-553C-4C7D-BF21-5FEB243B759E")]
    public enum BridgeAPFeatures
    {
        eFeatureWaWi = 0x00000001,
        eFeatureWinWare = 0x00000002,
        eFeatureSelectLine = 0x00000004,
        eFeatureFaktura = 0x00000008,
        eFeatureFakturaPro = 0x00000010,
        eFeatureIClient = 0x00000020,
        eFeaturePalm = 0x00000040,
        eFeatureAdditionalDataset = 0x00000080,
        eFeatureEditView = 0x00000100,
        eFeatureAddOrEditFields = 0x00000200,
        eFeatureProject = 0x00000400,
        eFeatureDBSync = 0x00000800,
        eFeatureDocManager = 0x00001000,
        eFeatureGroupAddresses = 0x00002000,
        eFeaturePrivateAddresses = 0x00004000,
        eFeaturePortoD = 0x00008000,
        eFeatureSyncAPAP = 0x00010000,
        eFeatureCampaign = 0x00020000,
        eFeatureActiveDirectory = 0x00040000,
        eFeatureFilters = 0x00080000,
        eFeatureTelefonCD = 0x00100000,
        eFeatureDocumentsTable = 0x00200000
    }
}
