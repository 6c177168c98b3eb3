/*
 * Declares the UI contract for template configuration, wizard, layout, record and query dialogs,
 * most of them returning a WinForms DialogResult for the caller to branch on. The record dialog
 * overloads add, step by step, a layout, a template, a validation callback, a snapshot name or a
 * cancel action. The ref overloads let the implementation replace the caller's ICurrentViewData,
 * while the by-value overloads that take showTemplates cannot. CanShowRecordDialog is a boolean
 * precheck that takes a TemplateActiveMode, and GetRecordDialog hands back an IRecordDialog
 * instead of a result.
 */
using ValnoRo.Database.Interfaces;
using ValnoRo.TableTemplates.Interfaces;
using System;
using System.Windows.Forms;

namespace ValnoRo.TableTemplates
{
    /// <summary>
    /// Follows the standard sender-plus-args event pattern and is the handler type of
    /// TemplateSaved.
    /// </summary>
    public delegate void TemplateSavedHandler(object sender, TemplateSavedEventArgs e);

    public interface ITableTemplateControllerUI
    {
        bool ReloadDatabaseNeeded { get; set; }

        event TemplateSavedHandler TemplateSaved;

        DialogResult ShowConfigurationDialog(int tableID, IWin32Window callerWindow);

        DialogResult ShowConfigurationDialog(IWin32Window callerWindow);

        DialogResult ShowWizard(WizardMode mode, int tableID, Guid templateID);

        DialogResult ShowCreateLayoutDialog(AP_INPUTMASK layout, IWin32Window callerWindow);

        /// <summary>
        /// modeFlags is a plain int, so any bit meaning it carries is decided by the
        /// implementation.
        /// </summary>
        DialogResult ShowRecordDialog(ref ICurrentViewData record, bool isAddNew, bool onlyTemplates, int modeFlags);

        DialogResult ShowRecordDialog(ref ICurrentViewData record, bool isAddNew, bool onlyTemplates);

        DialogResult ShowRecordDialog(ref ICurrentViewData record, bool isAddNew, bool onlyTemplates, AP_INPUTMASK inputMask, AP_TEMPLATE template);

        /// <summary>
        /// The validation callback takes the record being edited and returns a bool, and how a
        /// false result is handled is up to the implementation.
        /// </summary>
        DialogResult ShowRecordDialog(ref ICurrentViewData record, bool isAddNew, bool onlyTemplates, AP_INPUTMASK inputMask, AP_TEMPLATE template, Func<ICurrentViewData, bool> dialogValidationAction);

        DialogResult ShowRecordDialog(ref ICurrentViewData record, bool isAddNew, bool onlyTemplates, AP_INPUTMASK inputMask, AP_TEMPLATE template, Func<ICurrentViewData, bool> dialogValidationAction, string snapShotName);

        DialogResult ShowRecordDialog(ICurrentViewData record, bool isAddNew, AP_INPUTMASK inputMask, AP_TEMPLATE templateToSelect, bool showTemplates, Func<ICurrentViewData, bool> dialogValidationAction);

        DialogResult ShowRecordDialog(ICurrentViewData record, bool isAddNew, AP_INPUTMASK inputMask, AP_TEMPLATE templateToSelect, bool showTemplates, Func<ICurrentViewData, bool> dialogValidationAction, Action dialogCancelAction);

        /// <summary>
        /// inputMask is optional and defaults to null, so callers may leave out the layout.
        /// </summary>
        DialogResult ShowQueryDialog(ref ICurrentViewData record, QueryDalogMode mode, AP_INPUTMASK inputMask = null);

        /// <summary>
        /// mode is a Flags enum, so callers may combine values, for example New | Edit gives 0x04 |
        /// 0x08 = 0x0C.
        /// </summary>
        bool CanShowRecordDialog(int tableID, bool hasTarget, TemplateActiveMode mode);

        ICurrentViewData CurrentViewData { get; set; }

        DialogResult ShowConfigurationLayoutDialog(int tableID, bool onlyLayoutConfig, IWin32Window callerWindow);

        /// <summary>
        /// The template comes back through an out parameter, so it is assigned on every normal
        /// return whatever the DialogResult is.
        /// </summary>
        DialogResult ChooseTemplateDialog(int tableID, out AP_TEMPLATE template);

        /// <summary>
        /// Returns an IRecordDialog rather than a DialogResult, which gives the caller the dialog's
        /// events and its ShowDialog and Show methods.
        /// </summary>
        IRecordDialog GetRecordDialog(ref ICurrentViewData record, bool isAddNew, AP_INPUTMASK inputMask, AP_TEMPLATE template);

        bool QuickCustomizeLayout(IWin32Window owner, AP_INPUTMASK layout);
    }
}
