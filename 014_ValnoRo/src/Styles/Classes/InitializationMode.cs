/*
 * Three modes for IStyleController.Init: System (0), User (1) and ViewLoaded (2).
 */
namespace ValnoRo.Styles.Classes
{
    public enum InitializationMode
    {
        System,
        User,
        ViewLoaded,
    }
}
