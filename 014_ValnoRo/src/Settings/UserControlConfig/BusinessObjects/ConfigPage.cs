/*
 * Lists the built-in configuration pages that IControlConfig.AddPage and IUserControlSettings
 * accept in place of a page name.
 */
namespace ValnoRo.Settings.UserControlConfig.BusinessObjects
{
    public enum ConfigPage
    {
        Table,
        TableAndField,
        Relation,
        ParentGrid,
        Grid,
        Layout,
        TableQuery
    } 

    

}
