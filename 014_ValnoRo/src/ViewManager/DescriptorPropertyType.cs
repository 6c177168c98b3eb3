/*
 * Identifies a settable property of a data source descriptor, such as load limits, birthday and
 * contact filters, Gardatra data source criteria, year range, sorting and table name. Values are
 * implicit, so declaration order fixes their numbers.
 */
namespace ValnoRo.ViewManager
{
    public enum DescriptorPropertyType
    {
        AnyDescriptorProperty,

        MaxCountToLoad,

        BirthdaySqlFilter,
        FilterDaysBefore,
        FilterDaysAfter,
        FilterSystemItem,
        FilterGroupItem,
        FilterUserItem,
        FilterIgnoreForeignGroup,
        FilterAddressWithoutAnyContact,
        FilterMinDayCount,

        FilterAddresses,
        FilterContactTypes,
        
        PhoneInfoType,

        GardatraDsFilterCriteria,
        GardatraDsReleationRoute,
        GardatraDsSupplierDs,

        FromYear,
        ToYear,

        SortDescending,
        SortField,

        ShowAllDataItems,
        TableName
    }
}
