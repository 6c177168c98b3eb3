/*
 * Opens a DevExpress ChartDesigner on an existing ChartControl and limits what it can change
 * according to ChartDesignerSettings. Each ShowDialog builds a new designer, removes blocked view
 * types and hooks three designer events that hide data-binding properties, the data tab and series
 * elements when the settings forbid them. While the dialog is open, repaint refresh is switched
 * off and, if data editing is off, the chart's data source is detached; both are put back after
 * the dialog returns. The constructor must supply chart and settings before ShowDialog is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;

namespace Gardatra.CommonUI.ChartDesignerProvider
{
    public class ChartDesignerBuilder : IDisposable
    {
        #region Member

        private ChartDesigner _chartDesigner;
        private ChartControl _chart;
        private ChartDesignerSettings _settings;

        #endregion

        /// <summary>
        /// Only stores the references; no designer exists until ShowDialog runs.
        /// </summary>
        public ChartDesignerBuilder(ChartControl chart, ChartDesignerSettings settings)
        {
            _chart = chart;
            _settings = settings;
        }

        /// <summary>
        /// Drops the references without unsubscribing designer events or disposing the chart, so
        /// ShowDialog cannot be used afterwards.
        /// </summary>
        public void Dispose()
        {
            _chartDesigner = null;
            _settings = null;
            _chart = null;
        }

        public System.Windows.Forms.DialogResult ShowDialog()
        {
            BuildDesigner();
            // The original values are captured before any change so they can be put back after the
            // designer closes.
            var oldDataSource = _chart.DataSource;
            var oldRefreshOnPaint = _chart.RefreshDataOnRepaint;

            // Repaint refresh is switched off while the designer is open; it is restored once the
            // designer closes.
            _chart.RefreshDataOnRepaint = false;
            // Without data editing the designer works on a chart with no bound data.
            if (!_settings.AllowDataEditing)
                _chart.DataSource = null;

            _chartDesigner.ShowActualData = true;
            var designerDialogResult = _chartDesigner.ShowDialog();
            // The data source is restored whatever result the dialog returns.
            _chart.DataSource = oldDataSource;
            _chart.RefreshDataOnRepaint = oldRefreshOnPaint;
            return designerDialogResult;
        }

        #region Function

        /// <summary>
        /// A new ChartDesigner is created on every call, so the event handlers are attached to that
        /// fresh instance each time.
        /// </summary>
        private void BuildDesigner()
        {
            _chartDesigner = new ChartDesigner(_chart);
            FilterSeriesTypes();

            if (!_settings.AllowSeriesEditing)
                _chartDesigner.AddElementMenuOptions.ShowAddSeriesMenuItem = false;

            _chartDesigner.ChartElementSelecting += OnDesigner_ChartElementSelecting;
            _chartDesigner.PropertyDescriptorsCustomizing += OnDesigner_PropertyDescriptorsCustomizing;
            _chartDesigner.ChartStructureUpdating += OnDesigner_ChartStructureUpdating;
        }

        /// <summary>
        /// Rebuilds the view type groups without blocked types and drops any group left empty: with
        /// the polar types blocked, a group holding only PolarArea and PolarLine disappears, while
        /// a group holding Line and PolarLine keeps just Line.
        /// </summary>
        private void FilterSeriesTypes()
        {
            // With nothing blocked, the designer's default groups stay untouched.
            if (!_settings.BlockedViewTypes.Any())
                return;

            var viewTypeGroups = new List<ViewTypeGroup>();
            foreach (var item in _chartDesigner.AvailableViewTypes)
            {
                var viewTypes =
                    item.ViewTypes.Where(x => !_settings.BlockedViewTypes.Contains(x)).ToList();

                if (viewTypes.Any())
                {
                    viewTypeGroups.Add(new ViewTypeGroup(item.Name, viewTypes));
                }
            }
            _chartDesigner.AvailableViewTypes = viewTypeGroups;
        }

        #endregion
        #region Event

        /// <summary>
        /// The category is read from a known data-binding property, so every property sharing that
        /// category is removed with it.
        /// </summary>
        private void OnDesigner_PropertyDescriptorsCustomizing(object sender, PropertyDescriptorsCustomizingEventArgs e)
        {
            var descriptorsToRemve = new List<System.ComponentModel.PropertyDescriptor>();

            if (!_settings.AllowDataEditing)
            {
                var categoryName = string.Empty;

                if (e.ElementModel is SeriesBaseModel)
                    categoryName = e.Properties["ArgumentDataMember"].Category;
                else if (e.ElementModel is ChartModel)
                    categoryName = e.Properties["SeriesDataMember"].Category;

                foreach (var item in e.Properties)
                {
                    var desc = item as System.ComponentModel.PropertyDescriptor;
                    // SequenceEqual compares the two strings character by character, which is an
                    // exact, case-sensitive match.
                    if (desc.Category.SequenceEqual(categoryName))
                        descriptorsToRemve.Add(desc);
                }
            }

            // Removal happens after the loop so the property collection is not changed while it is
            // being enumerated.
            foreach (var desc in descriptorsToRemve)
                e.Properties.Remove(desc);
        }

        /// <summary>
        /// Hides the series node in the structure tree and stops children being added under it.
        /// </summary>
        private void OnDesigner_ChartStructureUpdating(object sender, ChartStructureChangingEventArgs e)
        {
            if (!_settings.AllowSeriesEditing)
            {
                e.ChartModel.Series.ShowInStructureControl = false;
                e.ChartModel.Series.AllowAddChild = false;
            }
        }

        /// <summary>
        /// The data tab is hidden for every element, while series elements cannot be selected at
        /// all.
        /// </summary>
        private void OnDesigner_ChartElementSelecting(object sender, ChartElementSelectingEventArgs e)
        {   
            if (!_settings.AllowDataEditing)
                e.ShowDataTab = false;

            if (!_settings.AllowSeriesEditing && e.ElementModel is SeriesBaseModel)
                e.Cancel = true;
        }

        #endregion
    }
}
