/*
 * Action kind of a protocol entry: deleting or overwriting a mask.
 */
namespace ValnoRo.ViewManager
{
    public enum ProtocolActionType
    {
        DeleteMask,
        OverwriteMask
    }
}
