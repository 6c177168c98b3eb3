using System.Linq;
using System.Windows.Forms;
using BririZa.Properties;
using ValnoRo;
using ValnoRo.Database.Schema;
using ValnoRo.UserControlLib.Interfaces;
using DevExpress.XtraEditors.DXErrorProvider;

namespace BririZa.RecordCopyRule.Classes;

public class CopyRuleNameEditValidator : ValidationRule
{
    private readonly CopyRule _copyRule;

    public CopyRuleNameEditValidator(CopyRule copyRule)
    {
        _copyRule = copyRule;
    }

    public override bool Validate(Control control, object value)
    {
        // Null, non-string or whitespace-only values are rejected.
        var validated = value is string && (value as string).Trim().Length > 0;
        if (!validated)
        {
            ErrorText = Resources.CopyRuleNameEditValidator_Validate_NoName;
            return false;
        }

        // The edited rule itself is left out, so any other rule with the name is a clash.
        // Comparison is case-sensitive and untrimmed. control.Tag must hold an int key.
        validated = GardatraMain.Container.ResolveType<ICopyRuleController>().GetCopyRules((int)control.Tag).ToList().FindAll(rule => rule.ID != _copyRule.ID && !string.IsNullOrEmpty(rule.Caption) && rule.Caption.Equals(value as string)).Count == 0;

        if (!validated)
        {
            ErrorText = Resources.CopyRuleNameEditValidator_NameExists;
            return false;
        }

        return true;
    }
}
