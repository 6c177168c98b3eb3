/*
 * Two features with explicit values 0 and 1, the type taken by the feature-disabled check of
 * IConfigManager.
 */
namespace ValnoRo.SystemInfo
{
    public enum ConfigFeature
    {
        PrivateAddresses = 0,
        DocumentManagement = 1
    }
}
