/*
 * Validates the name typed for a new copy rule: it must hold non-whitespace text and must not
 * equal the caption of any rule that the resolved ICopyRuleController returns for the key in
 * control.Tag.
 */
using System.Linq;
using System.Windows.Forms;
using BririZa.Properties;
using ValnoRo;
using ValnoRo.UserControlLib.Interfaces;
using DevExpress.XtraEditors.DXErrorProvider;

namespace BririZa.RecordCopyRule.Classes;

public class CopyRuleNameNewValidator : ValidationRule
{
    public override bool Validate(Control control, object value)
    {
        var validated = value is string && (value as string).Trim().Length > 0;
        if (!validated)
        {
            ErrorText = Resources.CopyRuleNameEditValidator_Validate_NoName;
            return false;
        }

        // No rule is excluded here, and the comparison is case-sensitive and untrimmed, so "Rule "
        // does not clash with "Rule"; control.Tag must hold an int.
        validated = GardatraMain.Container.ResolveType<ICopyRuleController>().GetCopyRules((int)control.Tag).ToList().FindAll(rule => !string.IsNullOrEmpty(rule.Caption) && rule.Caption.Equals(value as string)).Count == 0;

        if (!validated)
        {
            ErrorText = Resources.CopyRuleNameEditValidator_NameExists;
            return false;
        }

        return true;
    }
}
