/*
 * Executes an untyped command object for ERP connect and returns an untyped result.
 */
namespace ValnoRo.EnterpriseResourcePlanning.Interfaces
{
    public interface IErpConnectBL
    {
        object Execute(object command);
    }
}
