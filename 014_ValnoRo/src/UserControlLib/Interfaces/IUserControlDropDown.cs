using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für das UserControlDropDown
    /// </summary>
    public interface IUserControlDropDown : IUserControlTextBox
    {
        /// <summary>
        /// Füllt das Dropdown mit den gegebenen Werten
        /// </summary>
        /// <param name="items">Werte die Angezeigt werden sollen</param>
        void FillDropDown(IEnumerable<object> items);

        /// <summary>
        /// Zeigt das DropDownFenster an
        /// </summary>
        void ShowPopup();
        
        /// <summary>
        /// Versteckt das DropDownFenster
        /// </summary>
        void ClosePopup();

        /// <summary>
        /// DropDownFenster geöffnet True/False
        /// </summary>
        bool IsPopupOpen { get; }

        /// <summary>
        /// Hintergrundfarbe des Textes in Abhängigkeit der Selektion in der Listbox ändern
        /// </summary>
        /// <param name="groupColor">Farbe der Auswahl in der Listbox</param>
        void SetGroupColor(Color groupColor);

        /// <summary>
        /// Setzt die Gruppenfarbe des Combocontrols zurück
        /// </summary>
        void RestGroupColor();

        /// <summary>
        /// Bereitet den Wert der Statuskontrolle vor
        /// </summary>
        void UpdateStateStartValue();

        /// <summary>
        /// Selected the element that should be selected
        /// </summary>
        /// <param name="selectedElement">THe element that should be selected</param>
        void SetSelectedElement(string selectedElement);

        /// <summary>
        /// Ereigniss wird ausgelöst wenn die Liste geöffnet wird
        /// </summary>
        event EventHandler<CancelEventArgs> OnQueryPopUp;

        /// <summary>
        /// Ereigniss wird ausgelöst wenn ein Wert im Combobox geändert wurde
        /// </summary>
        event EventHandler OnEditValueChanged;

        /// <summary>
        /// Ereigniss wird ausgelöst wenn ein Wert im Combobox geändert wird
        /// </summary>
        event EventHandler<CancelEventArgs> OnEditValueChanging;

        /// <summary>
        /// OnKeyDown-Event eines Controls
        /// </summary>
        event KeyEventHandler OnControlKeyDown;

        /// <summary>
        /// Rückwärtskompabilität zum ListControl
        /// </summary>
        bool WriteProtectedList { get; set; }

        /// <summary>
        /// Schalten der AutoComplete Vorschläge oder eine Position auswählen
        /// </summary>
        bool AutoComplete { get; set; }

        /// <summary>
        /// Versteckt das Inhaltscontrol
        /// </summary>
        bool SupressProviderContent { get; set; }

        /// <summary>
        /// ist diese der Fall dann wird gemäß den vorhandenen Tabellenwerten das ZipCollectionForm angezeigt
        /// </summary>
        bool ZipMode { get; set; }

        /// <summary>
        /// Gibt den Anfang der zu selektierenden Position an
        /// </summary>
        int ComboSelectionStart { get; set; }

        /// <summary>
        /// Gibt die Länge der zu selektierenden Position an
        /// </summary>
        int ComboSelectionLength { get; set; }
    }
}
