/*
 * Text block styles; Warning and Information follow implicitly as 2 and 3.
 */
namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems
{
    public enum TextBlockTextStyle
    {
        Standard = 1,
        Warning,
        Information
    }
}
