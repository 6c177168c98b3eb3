using System;
using System.Collections.Generic;
using System.ComponentModel;
using ValnoRo.UserControlLib.BusinessObjects;
using ValnoRo.UserControlLib.Classes;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für UserControlSymbol
    /// </summary>
    public interface IUserControlSymbol : IUserControlBase, ISupportExtraButton
    {
        /// <summary>
        /// Füllt alle Einträge im Symbolcontrol
        /// </summary>
        /// <param name="items">Die Symbolliste</param>
        void FillDropDown(IEnumerable<SymbolDefinition> items);

        /// <summary>
        /// Ereigniss wird ausgelöst wenn die Liste geöffnet wird
        /// </summary>
        event EventHandler<CancelEventArgs> OnQueryPopUp;

        /// <summary>
        /// Ermittelt den internen Typen des Symbols
        /// </summary>
        SerializingType SerializeType { get; set; }

        /// <summary>
        /// Ermittelt die Controlwerte oder die internen Symbolwerte wie &gt;, &gt;= 
        /// </summary>
        IEnumerable<object> ItemValues { get; }
    }
}
