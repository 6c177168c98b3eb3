/*
 * Sealed title item with font size 16 and a default caption and name. ChildControls is neither
 * initialized nor serialized, and FindViewItem does not descend into it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems
{
    public sealed class TitleItem : ViewItemBase
    {
        [XmlIgnore]
        public List<ViewItemBase> ChildControls { get; set; }
        [XmlIgnore]
        public byte[] Icon { get; set; }
        public float FontSize { get; set; }

        public TitleItem()
        {
            Id = Guid.NewGuid().ToString();
            Caption = "Titel";
            Name = "Titel";
            FontSize = 16;
        }
    }
}
