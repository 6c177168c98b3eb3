using System.ComponentModel;

namespace ValnoRo.Opportunity.Types
{
    /// <summary>
    ///     Defines the type of a field in the <see cref="T:ValnoRo.Database.Data.OpportunityFieldInfo">field info</see>
    ///     table.
    /// </summary>
    public enum FieldType
    {
        /// <summary>
        /// Members without a Description attribute are named after the enum member itself.
        /// </summary>
        LeadState,
        Possibility,
        Phase,
        VolumnePlanned,
        Priority,

        [Description("DateCreate")]
        OpenDate,

        ClosingDate,

        [Description("ProjectStart")]
        DateStart,
        [Description("DateFinished")]
        DateEnd,

        Editor,
        AdditionalField
    }
}
