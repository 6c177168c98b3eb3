/*
 * Kinds of change reported for a data source, from opened through closing and closed.
 */
namespace ValnoRo.ViewManager
{
    public enum DataSourceChangeType
    {
        Unknown,
        Opened,
        Closing,
        Closed,
        Changed
    }
}
