/*
 * Anything that implements this interface carries one settable data supply name.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraDataSupply {
      string DataSupplyName { get; set; }
   }
}
