/*
 * Settings for a birthdays data source: day window before and after, foreign-group handling, and
 * SQL and address filters.
 */
using System;

namespace ValnoRo.ViewManager.Interfaces
{
    public interface IBirthdaysDataSourceDescriptor: IDataSourceDescriptorItem
    {
        Int32 DaysBefore { get; set; }
        Int32 DaysAfter { get; set; }
        Boolean IgnoreForeignGroups { get; set; }
        String SqlFilter { get; set; }
        String AddressFilter { get; set; }
    }
}
