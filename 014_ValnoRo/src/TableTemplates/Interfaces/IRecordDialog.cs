/*
 * Describes a record dialog that can be shown modally or modelessly. It exposes its field
 * container and the action taken on leaving, and it raises cancelable events for the OK and Cancel
 * buttons.
 */
using ValnoRo.Opportunity.BusinessObjects;
using ValnoRo.UserControlLib.Interfaces;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValnoRo.TableTemplates.Interfaces
{
    public interface IRecordDialog
    {
        IFieldContainer FieldContainer { get; }

        DialogResult DialogResult { get; set; }

        ActionType LeavingAction { get; set; }

        event CancelEventHandler ButtonOkClicked;

        /// <summary>
        /// This is a separate event from ButtonOkClicked, and its handlers get CancelEventArgs and
        /// can set Cancel.
        /// </summary>
        event CancelEventHandler ButtonOkClickedBeforeValidationAction;

        event CancelEventHandler ButtonCancelClicked;

        event EventHandler Closed;

        DialogResult ShowDialog(IWin32Window owner = null);

        void Show(IWin32Window owner = null);

        void Close();

        void OkClick();

        void CancelClick();

        void BringDialogToFront();

        Form Owner { get; set; }
    }
}
