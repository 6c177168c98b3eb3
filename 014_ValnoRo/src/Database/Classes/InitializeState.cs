/*
 * Five plain states, valued 0 to 4 in declaration order.
 */
namespace ValnoRo.Database.Classes
{
    public enum InitializeState
    {
        BeforeConnectionOpen,
        ConnectionOpened,
        BeforeDatalayerCreated,
        DatalayerCreated,
        Finished,
    }
}
