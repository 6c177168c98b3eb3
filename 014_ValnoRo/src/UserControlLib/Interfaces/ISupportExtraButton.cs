using System;
using System.Collections.Generic;
using System.Drawing;
using ValnoRo.Commands.Classes;
using ValnoRo.UserControlLib.BusinessObjects;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für ExtraButton Controls
    /// </summary>
    public interface ISupportExtraButton
    {
        /// <summary>
        /// Wird ausgelöst wenn ein ExtraButton geklickt wird
        /// </summary>
        event EventHandler<APExtraButtonEventArgs> OnButtonClick;

        /// <summary>
        /// Zeigt das Image des Buttons.
        /// </summary>
        Image CustomImage
        {
            // Besides this property, ConfigureButtons and AddHelpButton also take an image as a
            // parameter, so an image can be supplied through either route.
            get;
            // The setter is part of the contract, so callers may replace the image after the
            // buttons have been configured.
            set;
        }

        /// <summary>
        /// Zeigt die Werte der Eigenschaften.
        /// </summary>
        ExtraButtonType ButtonType { get; set; }

        /// <summary>
        /// Zeigt den Applikationsnamen.
        /// </summary>
        string RunApplication { get; set; }
        
        /// <summary>
        /// Zeigt die Applikationsargumente an.
        /// </summary>
        string RunApplicationArguments { get; set; }

        /// <summary>
        /// Zeigt die Menübefehls ID an.
        /// </summary>
        int MenuCommandId { get; set; }

        /// <summary>
        /// Zeigt die Provideraktion an.
        /// </summary>
        ProviderAction SelectedProviderAction { get; set; }

        /// <summary>
        /// Zeigt die Commandsettings an
        /// </summary>
        List<CommandSettings> SelectedCommandSettings { get; set; }

        /// <summary>
        /// Aktiviert und Deaktiviert den Button anhand externem Event
        /// </summary>
        bool EnableExtraButton { get; set; }

        /// <summary>
        /// Zeigt die den Wert des Flags.
        /// </summary>
        bool CloseDialogAfterTasks { get; set; }

        /// <summary>
        /// Zeigt die den Wert des Flags.
        /// </summary>
        bool SaveChangesAfterTasks { get; set; }

        /// <summary>
        /// Bereitet die Buttons auf.
        /// </summary>
        /// <param name="customImage">Large button glyph.</param>
        /// <param name="type">Type of the button in the form.</param>
        void ConfigureButtons(Image customImage, ExtraButtonType type);

        /// <summary>
        /// Hilfebutton hinzufügen.
        /// </summary>
        /// <param name="customImage">Large button glyph.</param>
        void AddHelpButton(Image customImage);

        /// <summary>
        /// Fügt ein externen Abfrage-Button hinzu.
        /// </summary>
        void AddExtraQueryButton();

        /// <summary>
        /// Entfernt den externen Abfrage-Button.
        /// </summary>
        void RemoveExtraQueryButton();
    
       /// <summary>
        /// Add the personal data field image to the field.
        /// </summary>
        void AddPersonalDataFieldImage();

        /// <summary>
        /// Add the WebPro config field image to the field.
        /// </summary>
        void AddWebProFieldImage();
    }
}
