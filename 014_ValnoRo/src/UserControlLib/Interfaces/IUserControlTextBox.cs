/*
 * Declares a text-box user control that can show its value as a check box or token edit, with
 * mapped display texts for true, false and TreeState values.
 */
using System;
using System.Windows.Forms;
using ValnoRo.UserControlLib.BusinessObjects;
using ValnoRo.Database.Schema;

namespace ValnoRo.UserControlLib.Interfaces
{
    public interface IUserControlTextBox : IUserControlBase, ISupportExtraButton, ISupportDoF3F8Action, ISupportOleInteraction, ISupportFormat
    {
        #region Configuration

        string TextMappingTrue { get; set; }
        string TextMappingFalse { get; set; }
        string TextMappingTreeState { get; set; }
        Boolean DisplayAsCheckBox { get; set; }
        Boolean EnableTreeState { get; set; }
        Boolean DisplayAsTokenEdit { get; set; }
        #endregion 
    }
}
