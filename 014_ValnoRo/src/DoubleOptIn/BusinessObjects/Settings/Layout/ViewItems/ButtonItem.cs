/*
 * Button view item holding actions, conditions, display text and a style. The constructor leaves
 * Actions and Conditions null, so code reading them must handle null. Icon bytes are not
 * persisted.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems.ButtonActions;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems.ButtonConditions;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems
{
    public class ButtonItem : ViewItemBase
    {
        public List<ButtonActionBase> Actions { get; set; }
        public List<ButtonCondition> Conditions { get; set; }
        [XmlIgnore]
        public byte[] Icon { get; set; }
        public string Text { get; set; }
        public ButtonItemStyle ButtonItemStyle { get; set; }

        public ButtonItem()
        {
            Id = Guid.NewGuid().ToString();
            Text = "Schaltfläche";
            ButtonItemStyle = ButtonItemStyle.Standard;
        }
    }
}
