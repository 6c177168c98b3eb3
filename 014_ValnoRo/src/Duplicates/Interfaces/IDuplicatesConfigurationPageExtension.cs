/*
 * Internal hook that hands an implementer an IDuplicatesConfigurationPage.
 */
namespace ValnoRo.Duplicates.Interfaces
{
    internal interface IDuplicatesConfigurationPageExtension
    {
        void SetDuplicatesConfigurationPage(IDuplicatesConfigurationPage configurationPage);
    }
}
