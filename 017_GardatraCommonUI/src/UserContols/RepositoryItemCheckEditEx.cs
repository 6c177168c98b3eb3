/*
 * A check box editor item that stores its state as the strings "TRUE" and "FALSE". To read a value
 * it interprets only a TemplateDetailValue of string type, where "true" in any letter case means
 * checked. Other values are not marked handled. Writing a state always yields "TRUE" or "FALSE".
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using ValnoRo.TableTemplates;
using ValnoRo.TableTemplates.Interfaces;

namespace Gardatra.CommonUI.UserContols
{
    public class RepositoryItemCheckEditEx : RepositoryItemCheckEdit
    {
        public RepositoryItemCheckEditEx()
        {
            base.QueryCheckStateByValue += OnRepositoryItemCheckEditEx_QueryCheckStateByValue;
            base.QueryValueByCheckState += OnRepositoryItemCheckEditEx_QueryValueByCheckState;
            base.ValueChecked = "TRUE";
            base.ValueUnchecked = "FALSE";
        }

        private void OnRepositoryItemCheckEditEx_QueryCheckStateByValue(object sender, QueryCheckStateByValueEventArgs e)
        {
            // Unchecked stays for a non-string data type or any other text; "True" and "tRuE"
            // check the box, "1" does not.
            e.CheckState = System.Windows.Forms.CheckState.Unchecked;
            if (e.Value is TemplateDetailValue)
            {
                TemplateDetailValue detailValue = e.Value as TemplateDetailValue;
                if (detailValue.DataType == typeof(string))
                {
                    string value = detailValue.Value as string;
                    if (!string.IsNullOrEmpty(value) && value.ToUpper() == "TRUE")
                    {
                        e.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                }
                // Only TemplateDetailValue input is marked handled.
                e.Handled = true;
            }
        }

        private void OnRepositoryItemCheckEditEx_QueryValueByCheckState(object sender, QueryValueByCheckStateEventArgs e)
        {
            e.Value = "FALSE";
            if (e.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                e.Value = "TRUE";
            }
            // Both unchecked and indeterminate states store "FALSE".
            e.Handled = true;
        }
    }
}
