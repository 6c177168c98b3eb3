using System;
using System.ComponentModel;
using ValnoRo.UserControlLib.BusinessObjects;
using ValnoRo.UserControlLib.Classes;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Definiert die generischen taks und verhalten die ein UserControl hat
    /// </summary>
    public interface IUserControlBase :  ISupportInitializeNotification, IDisposable
    {
        /// <summary>
        /// Versendet wen ein Wert validiert wird
        /// </summary>
        event EventHandler OnControlValidated;

        /// <summary>
        /// Versendet wen ein Wert validiert wird
        /// </summary>
        event EventHandler<CancelEventArgs> OnControlValidating;
        
        /// <summary>
        /// Versendet wen ein Wert geändert wird
        /// </summary>
        event EventHandler OnValueChanged;

        /// <summary>
        /// Ereigniss wird ausgeführt wenn der Wert des Controls sich ändert
        /// </summary>
        event EventHandler<CancelEventArgs> OnValueChanging;

        /// <summary>
        /// Wird ausgelöst wenn das Control den Focus erhält
        /// </summary>
        event EventHandler OnControlEnter;

        /// <summary>
        /// Tritt den Focus ab
        /// </summary>
        event EventHandler OnControlLeave;

        /// <summary>
        /// Setzt den Wert des Controls
        /// </summary>
        /// <param name="value">Der Wert der gesetzt werden soll</param>
        void WriteValue(object value);

        /// <summary>
        /// Liest den Wert des Controls
        /// </summary>
        /// <returns>Der Wert des Controls</returns>
        object ReadValue();

        /// <summary>
        /// Prüft ob einen gültigen Wert vorhanden ist
        /// </summary>
        /// <returns>Wert ist gültig</returns>
        bool OnValidate();

        /// <summary>
        /// Wird vom Control Provider gerufen und gibt diesem die
        /// Möglichkeit die Events zu lösen.
        /// </summary>
        void Cleanup();

        /// <summary>
        /// PBD Modus
        /// </summary>
        bool PBDMode { get; set; }

        /// <summary>
        /// Aktuell mit dem Control verbunden Provider
        /// </summary>
        IUserControlProvider Provider { get; set; }

        /// <summary>
        /// Name des Controls
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Datenmember an welche das Feld gebunden ist
        /// </summary>
        string DataMember { get; set; }

        /// <summary>
        /// DatenbankfeldId welche das Control anzeigt
        /// </summary>
        int? FieldInfoId { get; set; }

        /// <summary>
        /// Das Control wird gesperrt
        /// </summary>
        bool WriteProtected { get; set; }

        /// <summary>
        /// Gibt ob die QbeMode aktiv ist
        /// </summary>
        bool IsQbeActive { get; }

        /// <summary>
        /// Fehler Text 
        /// </summary>
        string ErrorText { get; set; }

        /// <summary>
        /// Maximale Länge des Controlwertes
        /// </summary>
        /// <remarks>Wenn dieser Wert 0 ist, dann dynamisch prüfen lassen.</remarks>
        int MaximalLength { get; set; }
        
        /// <summary>
        /// Style Definition
        /// </summary>
        IStyleDefinition Style { get; }

        /// <summary>
        /// Read-only mode
        /// </summary>
        [DefaultValue(ControlReadOnlyMode.Default)]
        ControlReadOnlyMode ReadOnlyMode { get; set; }

        /// <summary>
        /// Gibt den Erforderlichkeitsstatus an
        /// </summary>
        bool InputRequired { get; set; }

        /// <summary>
        /// Gibt an ob die Höhe der Controls automatisch bestimmt wird
        /// </summary>
        bool AutoHeight { get; set; }

        /// <summary>
        /// Ein Name zur Identifizierung des Controls für die Barrierefreiheit.
        /// </summary>
        string AccessibilityName { get; set; }
    }
}
