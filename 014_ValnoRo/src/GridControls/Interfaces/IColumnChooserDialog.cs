/*
 * Dialog wrapper that exposes its IColumnChooser and a modal ShowDialog returning a DialogResult.
 */
using System.Windows.Forms;


namespace ValnoRo.GridControls.Interfaces
{
    public interface IColumnChooserDialog
    {
        IColumnChooser ColumnChooserControl { get; }

        DialogResult ShowDialog();
    }
}
