/*
 * Holds filter settings: whether to ignore foreign groups, a contact type, a minimum day count,
 * whether to show addresses without any contact, and an address filter.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface ILongTimeNoContactsDataSourceDescriptor {

      bool IgnoreForeignGroups { get; set; }
      string ContactTypeFilter { get; set; }
      int MinDayCount { get; set; }
      bool ShowAddressWithoutAnyContact { get; set; }
      string AddressFilter { get; set; }
   }
}
