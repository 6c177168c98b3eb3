/*
 * Describes a filter: its ID, caption, scope, description, owning table ID, image and DevExpress
 * CriteriaOperator, plus a default-filter flag. FilterType is read-only and tells database filters
 * apart from the last-query filter.
 */
using System.Drawing;
using ValnoRo.Database;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.GridControls.Classes;
using DevExpress.Data.Filtering;


namespace ValnoRo.Filters.Interfaces
{
    public enum FilterType
    {
        DatabaseFilter = 0,
        LastQueryFilter = 1,
    }
    public interface IFilter
    {
        int ID { get; set; }
        string Caption { get; set; }
        string Scope { get; set; }
        string Description { get; set; }
        int TableID { get; set; }
        Image Image { get; set; }
        CriteriaOperator FilterCriteria { get; set; }
        FilterType FilterType { get; }

        bool IsDefaultFilter { get; set; }

    }
}
