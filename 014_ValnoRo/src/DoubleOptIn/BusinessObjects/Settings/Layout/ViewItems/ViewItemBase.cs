/*
 * Abstract base of all layout items. XmlInclude registers the seven concrete types so lists of
 * ViewItemBase serialize polymorphically. The base itself persists only Id and Name, so Parent and
 * TableName are null after loading until code assigns them.
 */
using System.Xml.Serialization;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems
{
    [XmlInclude(typeof(FieldItem))]
    [XmlInclude(typeof(TitleItem))]
    [XmlInclude(typeof(GroupItem))]
    [XmlInclude(typeof(ColumnItem))]
    [XmlInclude(typeof(TextblockItem))]
    [XmlInclude(typeof(NewsletterOptionsItem))]
    [XmlInclude(typeof(ButtonItem))]
    
    public abstract class ViewItemBase
    {
        [XmlIgnore]
        public virtual string Caption { get; set; }
        public string Id { get; set; }
        public virtual string Name { get; set; }
        [XmlIgnore]
        public ViewItemBase Parent { get; set; }
        [XmlIgnore]
        public string TableName { get; set; }
    }
}
