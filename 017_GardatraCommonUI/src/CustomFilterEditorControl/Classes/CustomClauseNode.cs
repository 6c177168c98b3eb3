/*
 * Lets a filter-editor clause take operation values outside the built-in ClauseType enum. These
 * are stored by number in Operation so that custom keyword operations can travel through the
 * normal node model to the criteria processor.
 */
using DevExpress.Data.Filtering.Helpers;
using System;

namespace Gardatra.CommonUI.CustomFilterEditorControl.Classes
{
    public class CustomClauseNode : DevExpress.XtraEditors.Filtering.ClauseNode
    {
        public CustomClauseNode(DevExpress.XtraEditors.Filtering.FilterTreeNodeModel model)
            : base(model)
        {
        }
        protected override void ChangeElement(DevExpress.XtraEditors.Filtering.NodeEditableElement element, object value)
        {
            // Values that are already ClauseType, and edits to anything other than the operation,
            // take the normal path.
            if (value != null && element.ElementType == DevExpress.XtraEditors.Filtering.ElementType.Operation && value.GetType() != typeof(ClauseType))
            {
                // Enum.ToObject keeps the number even when ClauseType has no member for it.
                // CustomNodeToCriteriaProcessor later spots such values with Enum.IsDefined.
                Operation = (ClauseType)Enum.ToObject(typeof(ClauseType), value);
                switch ((CustomClauseType)value)
                {
                    case CustomClauseType.KeywordIsDirect:
                        // Each keyword operation takes exactly one value operand, which the
                        // processor reads as the keyword selection.
                        FilterControlHelpers.ForceAdditionalParamsCount(AdditionalOperands, 1); break;
                    case CustomClauseType.KeywordIsNotDirect:
                        FilterControlHelpers.ForceAdditionalParamsCount(AdditionalOperands, 1); break;
                    case CustomClauseType.KeywordIsDirectOrNotDirect:
                        FilterControlHelpers.ForceAdditionalParamsCount(AdditionalOperands, 1); break;
                    default:
                        break;
                }
            }
            else base.ChangeElement(element, value);
        }

    }
}
