/*
 * Print range options, numbered from 0 (Single) upward in the order listed.
 */
namespace ValnoRo.FormatManager.Types;

public enum PrintArea
{
    Single,
    All,
    AllRech,
    Filter,
    Testprint,
    TestCurrentOnly
}
