/*
 * A serializable, orderable condition with caption, criteria text and validation text. Each new
 * instance gets a random string Id, a localized default caption and Order 1.
 */
using ValnoRo.Properties;
using System;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems.ButtonConditions
{
    public class ButtonCondition
    {
        public string Caption { get; set; }
        public string Criteria { get; set; }
        public string Id { get; set; }
        public int Order { get; set; }
        public string ValidationText { get; set; }

        public ButtonCondition()
        {
            Id = Guid.NewGuid().ToString();
            Caption = Resources.NEW_CONDITION;
            Order = 1;
        }

        /// <summary>
        /// Unlike ButtonActionBase.Clone, this copy keeps the source's Id.
        /// </summary>
        public ButtonCondition Clone()
        {
            return MemberwiseClone() as ButtonCondition;
        }

        public override string ToString()
        {
            return Caption;
        }
    }
}
