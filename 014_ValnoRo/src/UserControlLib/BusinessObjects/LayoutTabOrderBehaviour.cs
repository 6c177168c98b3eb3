/*
 * Sets the tab order of a layout: across a row then down, or down a column then across;
 * AcrossThenDown is 0 and the default.
 */
using System.ComponentModel;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    [DefaultValue(LayoutTabOrderBehaviour.AcrossThenDown)]
    public enum LayoutTabOrderBehaviour
    {
        [Utilities.LocalizedDescription("LayoutTabOrderBehaviour_AcrossThenDown")]
        AcrossThenDown = 0,
        [Utilities.LocalizedDescription("LayoutTabOrderBehaviour_DownThenAcross")]
        DownThenAcross = 1
    }
}
