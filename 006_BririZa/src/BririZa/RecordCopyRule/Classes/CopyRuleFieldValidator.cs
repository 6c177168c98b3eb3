/*
 * Checks that the copy rule given at construction names a logical field, setting ErrorText to the
 * matching resource message on failure.
 */
using System.Windows.Forms;
using BririZa.Properties;
using ValnoRo.Database.Schema;
using DevExpress.XtraEditors.DXErrorProvider;
using ValnoRo.UserControlLib.BusinessObjects;

namespace BririZa.RecordCopyRule.Classes;

public class CopyRuleFieldValidator : ValidationRule
{
    private readonly CopyRule _copyRule;

    public CopyRuleFieldValidator(CopyRule copyRule)
    {
        _copyRule = copyRule;
    }

    public override bool Validate(Control control, object value)
    {
        if (_copyRule == null)
        {
            ErrorText = Resources.Validate_ErrorOccured;
            return false;
        }

        // Filter rules pass without a field name; other types need a non-empty LogicalFieldName,
        // so a FieldContentChanged rule with a null or empty name fails.
        var hasLogicalFieldName = _copyRule.Type == CopyRuleType.Filter || !string.IsNullOrEmpty(_copyRule.LogicalFieldName);
        if (!hasLogicalFieldName)
        {
            ErrorText = Resources.CopyRuleFieldValidator_Validate_ChooseField;
        }

        return hasLogicalFieldName;
    }
}
