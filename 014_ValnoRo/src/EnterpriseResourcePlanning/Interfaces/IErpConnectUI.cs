/*
 * UI side of ERP connect; Transfer2Gardatra takes a sheet number string.
 */
namespace ValnoRo.EnterpriseResourcePlanning.Interfaces
{
    public interface IErpConnectUI
    {
        void Execute(object command);

        void Transfer2Gardatra(string sheetNumber);
    }
}
