/*
 * Button styles start at 1, so an unset value of 0 matches no style.
 */
namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems
{
    public enum ButtonItemStyle
    {
        Standard = 1,
        Warning = 2,
        Link = 3,
    }
}
