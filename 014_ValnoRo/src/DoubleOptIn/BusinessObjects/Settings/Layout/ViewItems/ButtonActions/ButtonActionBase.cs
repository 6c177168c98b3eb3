/*
 * Base for button actions. The XmlInclude list lets XmlSerializer write and read the six derived
 * types inside a List<ButtonActionBase>. Caption and Id are not persisted: the constructor creates
 * a new Id and derived constructors set the caption, so both are regenerated on load.
 */
using System;
using System.Xml.Serialization;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems.ButtonActions
{
    [XmlInclude(typeof(CancelAction))]
    [XmlInclude(typeof(NavigateExternAction))]
    [XmlInclude(typeof(NavigateInternAction))]
    [XmlInclude(typeof(SendMailAction))]
    [XmlInclude(typeof(SubmitAction))]
    [XmlInclude(typeof(DeleteAccountAction))]
    public class ButtonActionBase
    {
        [XmlIgnore]
        public string Caption { get; set; }
        [XmlIgnore]
        public Guid Id { get; set; }
        public int Order { get; set; }
        public bool RecordNeeded { get; set; }
        public bool ServerAction { get; set; }

        public ButtonActionBase()
        {
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// Makes a shallow copy of the same runtime type and gives it a new Id, so the copy never
        /// shares its source's Id.
        /// </summary>
        public ButtonActionBase Clone()
        {
            var clone = MemberwiseClone() as ButtonActionBase;
            if (clone != null) clone.Id = Guid.NewGuid();
            return clone;
        }

        public override string ToString()
        {
            return Caption;
        }
    }
}
