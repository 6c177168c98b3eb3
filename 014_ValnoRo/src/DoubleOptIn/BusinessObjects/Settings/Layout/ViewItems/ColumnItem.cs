/*
 * GroupItem variant whose Name is excluded from XML. Its constructor runs after GroupItem's and
 * replaces the child list and Id with new ones.
 */
using System;
using System.Xml.Serialization;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems
{
    public class ColumnItem : GroupItem
    {
        [XmlIgnore]
        public override string Name { get; set; }

        public ColumnItem()
        {
            ChildViewItems = new System.Collections.Generic.List<ViewItemBase>();
            Id = Guid.NewGuid().ToString();
        }
    }
}
