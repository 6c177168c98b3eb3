/*
 * Validates a campaign look-up editor against the copy rule given at construction, failing with a
 * general error when the rule is null or the control is not a LookUpEdit.
 */
using System.Windows.Forms;
using BririZa.Properties;
using ValnoRo.Database.Schema;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace BririZa.RecordCopyRule.Classes;

public class CopyRuleCampaignValidator : ValidationRule
{
    private readonly CopyRule _copyRule;

    public CopyRuleCampaignValidator(CopyRule copyRule)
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

        if (control is not LookUpEdit lookUpEdit)
        {
            ErrorText = Resources.Validate_ErrorOccured;
            return false;
        }

        // The value argument goes unused; a null EditValue is only an error when CopyIntoCampaign
        // is set.
        var hasError = _copyRule.CopyIntoCampaign && lookUpEdit.EditValue == null;
        if (hasError)
        {
            ErrorText = Resources.CopyRuleCampaignValidator_Validate_ChooseActivity;
        }

        return !hasError;
    }
}
