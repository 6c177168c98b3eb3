/*
 * Plain values 0 to 3; FieldContent, not NotDefined, is the default 0.
 */
namespace ValnoRo.Database.BusinessObjects.Schema
{
    public enum VirtualFieldType
    {
        FieldContent,
        IfThenElse,
        CalculatedField,
        NotDefined,
    }
}
