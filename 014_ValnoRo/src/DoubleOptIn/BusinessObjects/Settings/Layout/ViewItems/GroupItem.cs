/*
 * Container item whose ChildViewItems list is serialized with it and searched recursively by
 * FormularLayoutSettings.FindViewItem. The list starts empty, and Name is not persisted.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems
{
    public class GroupItem : ViewItemBase
    {
        public List<ViewItemBase> ChildViewItems { get; set; }
        [XmlIgnore]
        public override string Name { get; set; }

        public GroupItem()
        {
            ChildViewItems = new List<ViewItemBase>();
            Id = Guid.NewGuid().ToString();
        }
    }
}
