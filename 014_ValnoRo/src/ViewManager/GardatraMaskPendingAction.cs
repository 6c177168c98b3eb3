/*
 * Action still pending on a mask; None (0) means nothing is pending.
 */
namespace ValnoRo.ViewManager
{
    public enum GardatraMaskPendingAction
    {
        None = 0,
        Delete = 1,
        UpdateRequest = 2,
        Update = 3
    }
}
