using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Filtering;
using Gardatra.CommonUI.CustomFilterEditorControl;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Base;

namespace Gardatra.CommonUI.Grid
{
    /// <summary>
    /// Changes how the auto-filter row builds Like criteria, creates a custom filter builder
    /// dialog, and supplies a custom find panel. In the auto-filter row, a leading underscore gives
    /// a Contains search, and columns whose names start with certain prefixes use the custom
    /// function "ZahlBeginntMit", with commas turned into dots. When the filter builder is created,
    /// handlers on its OK and Apply buttons switch a keyword-parsing flag on the builder's current
    /// editor control. The flag is set while the mouse button or Return is down and cleared on
    /// release. The find panel receives TableLogicalName, and its Cleared event is raised again
    /// from this view. FilterPopupVisible tracks whether a column filter popup is open.
    /// </summary>
    public class GardatraCustomGridView : GridView
    {
        // must have been set before!
        public string TableLogicalName { get; set; }

        /// <summary>
        /// Holds the most recent builder dialog, replaced on each CreateFilterBuilderDialog call;
        /// the button handlers act through it.
        /// </summary>
        private CustomFilterBuilder _cfb;

        /// <summary>
        /// Chains to the owner constructor with no grid, for views created before they are attached
        /// to a control.
        /// </summary>
        public GardatraCustomGridView()
            : this(null)
        { }
        public GardatraCustomGridView(GridControl ownerGrid)
            : base(ownerGrid)
        { }
        /// <summary>
        /// Returned by ViewName; GardatraCustomGridControl's CreateDefaultView and registrator use
        /// it to create this view type.
        /// </summary>
        internal const string CustomName = "GardatraGridView";

        public bool FilterPopupVisible { get; private set; }

        protected override CriteriaOperator CreateAutoFilterCriterion(GridColumn column,
            AutoFilterCondition condition, object value, string strVal)
        {
            // A leading underscore in a Like quick filter means "contains"; the underscore itself
            // is removed from the search value.
            if ((condition == AutoFilterCondition.Like) && (!String.IsNullOrEmpty(strVal)))
            {
                // The underscore test runs before the numeric-column test, so "_12" on a CURRENCY
                // column still becomes Contains with "12". Likewise "_abc" becomes
                // Contains(FieldName, "abc").
                if (strVal.StartsWith("_", StringComparison.InvariantCultureIgnoreCase))
                {
                    var op = new FunctionOperator { OperatorType = FunctionOperatorType.Contains };
                    op.Operands.Add(new OperandProperty(column.FieldName));
                    op.Operands.Add(new OperandValue(strVal.Substring(1)));
                    return op;
                }
            }

            if ((condition == AutoFilterCondition.Like) && ColumnNeedsSpecialLikeSearch(column.FieldName))
            {
                // Null or empty text can reach this point; `?.Replace` then passes the null on. A
                // value such as "12,5" is sent as "12.5".
                var op = new FunctionOperator("ZahlBeginntMit");
                op.Operands.Add(new OperandProperty(column.FieldName));
                strVal = strVal?.Replace(",", ".");
                op.Operands.Add(new OperandValue(strVal));
                return op;
            }
            return base.CreateAutoFilterCriterion(column, condition, value, strVal);
        }

        /// <summary>
        /// Matching is by case-insensitive prefix: "CurrencyTotal" matches, but "PHONECOSTS1" does
        /// not, because the phone prefix includes the trailing "0".
        /// </summary>
        public static bool ColumnNeedsSpecialLikeSearch(string fieldName)
        {
            return fieldName.StartsWith("PHONECOSTS0", StringComparison.InvariantCultureIgnoreCase)
                   || fieldName.StartsWith("WORKCOSTS", StringComparison.InvariantCultureIgnoreCase)
                   || fieldName.StartsWith("FIXCOSTS", StringComparison.InvariantCultureIgnoreCase)
                   || fieldName.StartsWith("CALCULATE", StringComparison.InvariantCultureIgnoreCase)
                   || fieldName.StartsWith("CURRENCY", StringComparison.InvariantCultureIgnoreCase)
                   || fieldName.StartsWith("NUMBER", StringComparison.InvariantCultureIgnoreCase);
        }

        protected override Form CreateFilterBuilderDialog(FilterColumnCollection filterColumns, FilterColumn defaultFilterColumn)
        {
            // this needs to be set before the custom filter editor window will be constructed, 
            // so we cannot use the CustomShowFilterEditor, which occurs later, to set this value 
            var container = GridControl as EditorContainer;

            // The view passes itself and the grid's menu manager and look-and-feel, so the dialog
            // matches the grid's styling.
            _cfb = new CustomFilterBuilder(
                filterColumns, container.MenuManager, container.LookAndFeel, this, 
                defaultFilterColumn);

            // Copies the view's own filter options onto the builder's filter control, because this
            // override replaces the default builder setup.
            _cfb.FilterControl.ShowOperandTypeIcon = OptionsFilter.UseNewCustomFilterDialog;
            _cfb.FilterControl.SetViewMode(OptionsFilter.DefaultFilterEditorView);

            // Press Return to accept the whole filter description expression
            if ((_cfb.Controls.Count == 2) && 
                (_cfb.Controls[1] is SidePanel) && 
                (_cfb.Controls[1].Controls.Count==1) && 
                (_cfb.Controls[1].Controls[0] is LayoutControl) && 
                (_cfb.Controls[1].Controls[0].Controls is LayoutControlCollection))
            {
                // Receive Key Down Events that will not be sent to the form otherwise
                _cfb.KeyPreview = true;               

                // look for the OK and Apply buttons to add our event handlers
                LayoutControlCollection col = _cfb.Controls[1].Controls[0].Controls as LayoutControlCollection;
                // The buttons are found by name inside the builder's side-panel layout, which the
                // structure test above requires before any lookup.
                var okButtonCtrl = col.Find("sbOK", true).First() as SimpleButton;
                if (okButtonCtrl!=null)
                {
                    // usually pressing Return will call OnFilterEditorOkClick which applies the filter if
                    // the Shift key is pressed - we cannot access that directly
                    okButtonCtrl.MouseDown -= OnMouseDown;
                    // Each handler is removed before it is added, so every handler stays attached
                    // to a button at most once.
                    okButtonCtrl.MouseDown += OnMouseDown;

                    okButtonCtrl.MouseUp -= OnMouseUp;
                    okButtonCtrl.MouseUp += OnMouseUp;

                    okButtonCtrl.PreviewKeyDown -= CfbOnPreviewKeyDown;
                    okButtonCtrl.PreviewKeyDown += CfbOnPreviewKeyDown;

                    okButtonCtrl.KeyUp -= OnKeyUp;
                    okButtonCtrl.KeyUp += OnKeyUp;
                }
                // The Apply button gets the same four handlers as OK, so both buttons set and
                // clear the flag the same way.
                if (col.Find("sbApply", true).First() is SimpleButton btnApply)
                {
                    btnApply.MouseDown -= OnMouseDown;
                    btnApply.MouseDown += OnMouseDown;

                    btnApply.MouseUp -= OnMouseUp;
                    btnApply.MouseUp += OnMouseUp;

                    btnApply.PreviewKeyDown -= CfbOnPreviewKeyDown;
                    btnApply.PreviewKeyDown += CfbOnPreviewKeyDown;

                    btnApply.KeyUp -= OnKeyUp;
                    btnApply.KeyUp += OnKeyUp;
                }                
            }

            return _cfb;
        }

        private void CfbOnPreviewKeyDown(
            object sender,
            PreviewKeyDownEventArgs e)
        {
            // Only Return on a button named sbOK or sbApply sets the flag; OnKeyUp clears it for
            // the same key.
            if (sender is SimpleButton okButton)
            {
                if (okButton.Name.Equals("sbOK") || okButton.Name.Equals("sbApply"))
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // temporarily set it to true
                        SetKeywordParseOption(true);
                    }
                }
            }
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (sender is SimpleButton okButton)
            {
                if (okButton.Name.Equals("sbOK") || okButton.Name.Equals("sbApply"))
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // Clears the flag again when Return is released, so it is set only for the
                        // duration of that key press.
                        SetKeywordParseOption(false);
                    }
                }
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Paired with OnMouseDown: the flag is set while the button is pressed and cleared
            // when it is released.
            SetKeywordParseOption(false);
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            SetKeywordParseOption(true);
        }

        /// <summary>
        /// Does nothing when no builder has been created or it has no current editor control.
        /// </summary>
        private void SetKeywordParseOption(bool parse)
        {
            if (_cfb?.CurrentCustomFilterEditorControl != null)
            {
                _cfb.CurrentCustomFilterEditorControl.GetFilterCriteriaWithParsedKeywordsPart = parse;
            }
        }

        protected override FindControl CreateFindPanel(object findPanelProperties)
        {
            // TableLogicalName is read here when the panel is created, so a later change does not
            // reach an existing panel.
            var fc = new GardatraCustomFindPanel(this, findPanelProperties, TableLogicalName);
            fc.FindPanelCleared += OnFindPanel_FindPanelCleared;
            return fc;
        }

        public event EventHandler FindPanelCleared;
        private void OnFindPanel_FindPanelCleared(object sender, EventArgs e)
        {
            // Raised with the view as sender, not the panel, so subscribers need only know the
            // view.
            FindPanelCleared?.Invoke(this, new EventArgs());
        }

        protected override void ShowFilterPopup(GridColumn column, Rectangle bounds, Control ownerControl, object creator)
        {
            // Set before the base call, so the flag is already true while the popup is being built
            // and shown.
            FilterPopupVisible = true;
            base.ShowFilterPopup(column, bounds, ownerControl, creator);
        }

        protected override void OnFilterPopupCloseUp(GridColumn column)
        {
            // Reset before the base close-up logic, so code running during close-up already sees
            // no open popup.
            FilterPopupVisible = false;
            base.OnFilterPopupCloseUp(column);
        }

        /// <summary>
        /// The registered name that ties this view to the registrator used by
        /// GardatraCustomGridControl.
        /// </summary>
        protected override string ViewName => CustomName;
    }
}
