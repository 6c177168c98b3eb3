/*
 * Pairs a field name with a ColumnRight value. The private setters leave both fixed to what the
 * constructor received.
 */
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.Permissions;
using DevExpress.Data.Filtering;
using DevExpress.XtraScheduler;

namespace ValnoRo.Opportunity.Interfaces
{
    public class OpportunityFieldInfo
    {
        public OpportunityFieldInfo(string fieldName, ColumnRight fieldRight)
        {
            this.FieldName = fieldName;
            this.FieldRight = fieldRight;
        }

        public string FieldName { get; private set; }

        public ColumnRight FieldRight { get; private set; }
    }
}
