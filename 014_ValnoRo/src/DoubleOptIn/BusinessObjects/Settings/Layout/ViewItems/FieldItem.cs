/*
 * Field-bound view item with caption, error text, label position and a condition id. FieldName is
 * excluded from XML, so it is null after loading until code sets it. LabelPosition defaults to
 * Left, and every instance gets a random Id.
 */
using System;
using System.Xml.Serialization;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems
{
    public class FieldItem : ViewItemBase
    {
        private string _caption;
        private string _fieldName;

        public override string Caption 
        { 
            get => _caption; 
            set
            {
                _caption = value;
            }
        }
        [XmlIgnore]
        public string FieldName 
        { 
            get => _fieldName;
            set
            {
                _fieldName = value; 
            }
        }
        public string ErrorText { get; set; }
        [XmlIgnore]
        public byte[] Icon { get; set; }
        public LabelPosition LabelPosition { get; set; }
        public string ConditionId { get; set; }

        public FieldItem()
        {
            LabelPosition = LabelPosition.Left;
            Id = Guid.NewGuid().ToString();
        }
    }
}
