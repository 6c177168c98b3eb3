/*
 * Registers a grid view named GardatraGridView, so the DevExpress grid builds a
 * GardatraCustomGridView whenever that view name is requested.
 */
using Gardatra.CommonUI.Grid;
using DevExpress.XtraGrid.Registrator;

namespace Gardatra.GridControlsUI.UserControls
{
    public class CustomGridViewInfoRegistrator : GridInfoRegistrator
    {
        public override string ViewName { get { return "GardatraGridView"; } }

        public override DevExpress.XtraGrid.Views.Base.BaseView CreateView(DevExpress.XtraGrid.GridControl grid)
        {
            return new GardatraCustomGridView(grid);
        }
    }
}
