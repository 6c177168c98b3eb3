/*
 * Lets a consumer report whether it uses a given global data source, named by its controller
 * logical name.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IDataSourceConsumer {

      bool IsGlobalDataSourceUsed(string dataSourceLogicalNameForController);
   }
}
