/*
 * Describes one database field used in a mapping: its display and logical names, SQL data type,
 * field type, owning table and an optional value. Each constructor fills it from a different
 * source: schema field info, a copy rule detail, a table template detail looked up by field ID, or
 * a serialized definition looked up by logical name within a table. The last two get the field
 * from the IDatabaseSchema service in the application container.
 */
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.SingleLetter.Classes;
using ValnoRo.TableTemplates;

public class MappingFieldDefinition
{
    public string DisplayName { get; set; }

    public DbType FieldDataType { get; set; }

    public string LogicalName { get; set; }

    public string Value { get; set; }

    public FieldType FieldType { get; set; }

    public string TableLogicalName { get; set; }


    public MappingFieldDefinition() { }

    public MappingFieldDefinition(FieldInfo fieldInfo)
    {
        // This constructor leaves FieldType at its default.
        DisplayName = fieldInfo.DisplayName;
        LogicalName = fieldInfo.LogicalName;
        FieldDataType = fieldInfo.Definition.SqlType;
        TableLogicalName = fieldInfo.Table.LogicalName;
    }

    public MappingFieldDefinition(CopyRuleDetails copyRuleDetail)
    {
        DisplayName = copyRuleDetail.Field.DisplayName;
        LogicalName = copyRuleDetail.Field.LogicalName;
        FieldDataType = copyRuleDetail.Field.Definition.SqlType;
        TableLogicalName = copyRuleDetail.Field.Table.LogicalName;
        Value = copyRuleDetail.Value;
    }

    public MappingFieldDefinition(AP_TEMPLATE_DETAIL tableTemplateDetail)
    {
        var fieldInfo =
            GardatraMain.Container.ResolveType<IDatabaseSchema>().GetFieldById(tableTemplateDetail.FieldID);
        // If the ID matches no field, names and types stay unset and only Value is filled.
        if (fieldInfo != null)
        {
            DisplayName = fieldInfo.DisplayName;
            LogicalName = fieldInfo.LogicalName;
            FieldType = fieldInfo.Type;
            TableLogicalName = fieldInfo.Table.LogicalName;
            FieldDataType = fieldInfo.Definition.SqlType;
        }

        // A null template value stays null instead of becoming a string.
        Value = tableTemplateDetail.Value?.ToString();
    }

    public MappingFieldDefinition(SerializableMappingDefinition serializableMappingDefinition, TableInfo table)
    {
        var field =
            GardatraMain.Container.ResolveType<IDatabaseSchema>()
                .GetFieldByLogicalName(table, serializableMappingDefinition.LogicalName);
        // The serialized definition supplies only the logical name and value; the schema supplies
        // everything else.
        DisplayName = field.DisplayName;
        FieldDataType = field.Definition.SqlType;
        FieldType = field.Type;
        TableLogicalName = table.LogicalName;
        LogicalName = serializableMappingDefinition.LogicalName;
        Value = serializableMappingDefinition.Value;
    }

    public override string ToString()
    {
        return DisplayName;
    }
}
