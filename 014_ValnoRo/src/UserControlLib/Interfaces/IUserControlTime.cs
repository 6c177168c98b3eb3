/*
 * Declares a time user control that adds a selectable serialization type to initialization,
 * extra-button, OLE and format support.
 */
using System.ComponentModel;
using ValnoRo.UserControlLib.BusinessObjects;
using System.Windows.Forms;

namespace ValnoRo.UserControlLib.Interfaces
{
    public interface IUserControlTime : IUserControlBase, ISupportInitializeNotification, ISupportExtraButton, ISupportOleInteraction, ISupportFormat
    {
        SerializingType SerializeType { get; set; }
    }
}
