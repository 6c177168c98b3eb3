using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Gardatra.GridControlsUI.UserControls;

namespace Gardatra.CommonUI.Grid
{
    /// <summary>
    /// Grid control whose default view is GardatraCustomGridView, so every view created without an
    /// explicit name gets the custom quick-filter rules.
    /// </summary>
    public class GardatraCustomGridControl : GridControl
    {
        private GridView gridView1;
        /// <summary>
        /// Factory method to be overriden. Creates default grid view. Used internally by all constructors.
        /// </summary>
        protected override BaseView CreateDefaultView()
        {
            // Works only because RegisterAvailableViewsCore has added the registrator for this
            // name first.
            return CreateView(GardatraCustomGridView.CustomName);
        }

        /// <summary>
        /// Registers the custom grid view
        /// </summary>
        /// <param name="collection"></param>
        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            // Base registration comes first so the standard views stay available alongside the
            // custom one.
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new CustomGridViewInfoRegistrator());
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gridView1 = new GridView();
            ((ISupportInitialize)(gridView1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            gridView1.GridControl = this;
            gridView1.Name = "gridView1";
            this.MainView = gridView1;
            this.ViewCollection.AddRange(new BaseView[] { gridView1 });
            ((ISupportInitialize)(gridView1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
