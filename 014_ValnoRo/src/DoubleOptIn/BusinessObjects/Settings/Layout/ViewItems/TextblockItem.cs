/*
 * Text view item with serialized text, style and font size. New instances start with Standard
 * style, size 10 and the text "Text". Icon bytes are not persisted.
 */
using System;
using System.Xml.Serialization;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems
{
    public class TextblockItem : ViewItemBase
    {
        public float FontSize { get; set; }
        [XmlIgnore]
        public byte[] Icon { get; set; }
        public string Text { get; set; }
        public TextBlockTextStyle TextBlockTextStyle { get; set; }

        public TextblockItem()
        {
            Id = Guid.NewGuid().ToString();
            TextBlockTextStyle = TextBlockTextStyle.Standard;
            FontSize = 10;
            Text = "Text";
        }
    }
}
