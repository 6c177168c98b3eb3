/*
 * Sealed view item with a random Id and a fixed default caption. Since Caption is not serialized,
 * that default reappears on every load.
 */
using System;
using System.Xml.Serialization;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems
{
    public sealed class NewsletterOptionsItem : ViewItemBase
    {
        [XmlIgnore]
        public byte[] Icon { get; set; }

        public NewsletterOptionsItem()
        {
            Id = Guid.NewGuid().ToString();
            Caption = "Newsletter-Optionen";
        }
    }
}
