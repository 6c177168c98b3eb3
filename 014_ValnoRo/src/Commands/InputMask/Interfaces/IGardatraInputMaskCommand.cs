/*
 * Contract for one configurable input-mask command. It carries a key, caption, description, scope
 * flags and a settings list, and it reports whether it can run and whether it is visible. It
 * executes against an optional context and can serialize, validate, configure and copy itself.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo.Commands.Classes;
using ValnoRo.Commands.InputMask.Classes;

namespace ValnoRo.Commands.InputMask.Interfaces
{
    public interface IGardatraInputMaskCommand
    {
        GardatraCommandScope GardatraCommandScope { get; set; }

        string CommandCaption { get; }

        string CommandKey { get; }

        string CommandDescription { get; set; }

        bool IsConfigurationSupported { get; }

        List<GardatraCommandSetting> Settings { get; set; }

        bool NeedCurrentIdBeforeExecute { get; set; }

        bool NeedValidationBeforeExecute { get; set; } // ist die Validierung notwendig (z.B. beim Ändern eines Datums dieses zuvor prüfen)

        bool CanExecuteInternal(GardatraCommandContext context = null);

        bool CanExecute(GardatraCommandContext context = null);

        ReturnValue Execute(GardatraCommandContext context = null);

        bool IsVisible();

        /// <summary>
        /// The string this returns is read back by ICommandController.LoadCommandFromString.
        /// </summary>
        string SaveToString();

        void ShowConfiguration(IWin32Window callerWindow, GardatraCommandContext context = null);

        bool ValidateConfiguration(GardatraCommandContext context = null, bool showMessageBox = true);

        IGardatraInputMaskCommand Copy();
    }
}
