/*
 * Shows the relation routes between two tables as a vertical stack of route views and lets the
 * user check exactly one of them. Init loads the routes from the database schema resolved from the
 * container, stores the preselected route and raises RouteChanged, but builds no views. The views
 * are built by InitRelationTree, which ReInit calls right after Init and the Load handler calls
 * when not in design mode. The check handler keeps a single view checked, and _selectedRoute
 * always follows the checked view, raising RouteChanged on each change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.UserControlLib.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Gardatra.CommonUI.RelationRoutes
{
    public class UcRelationRoutesControl : XtraUserControl
    {
        /// <summary>
        /// Views currently on screen, in display order, each subscribed to
        /// OnRelControl_CheckChanged; index 0 is the fallback selection.
        /// </summary>
        private readonly List<IRelationRouteControl> _relationControls = new List<IRelationRouteControl>();

        /// <summary>
        /// Maximum number of routes to be shown
        /// </summary>
        private const int MAX_NUMBER_OF_ROUTES = 98;

        /// <summary>
        /// Routes from the last Init; InitRelationTree may re-sort this list in place.
        /// </summary>
        private List<RelationRoute> _routes = new List<RelationRoute>();
        private RelationRoute       _selectedRoute;

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private PanelControl panelRoutes;

        public UcRelationRoutesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passed to each route view's Init; changing it only takes effect on the next
        /// InitRelationTree.
        /// </summary>
        public bool ShowAllInfo { get; set; }
        /// <summary>
        /// When set, routes with more than one step (Count &gt; 1) get no view.
        /// </summary>
        public bool ShowOnlyDirectRoutes { get; set; }
        
        /// <summary>
        /// Counts every loaded route, including routes hidden by the cap, the filters or the
        /// inactive check.
        /// </summary>
        public int RouteCount
        {
            get { return _routes.Count; }
        }

        public RelationRoute SelectedRoute
        {
            get { return _selectedRoute; }
        }
        /// <summary>
        /// When set, only routes whose first step starts from logical name SUPERID get a view; the
        /// match is exact and case-sensitive.
        /// </summary>
        public bool ShowOnlySuperIdRoutes { get; set; }

        public void Init(TableInfo tableFrom, TableInfo tableTo, RelationRoute selectedRoute, RelationRouteType routeType)
        {
            // The route-type overload below differs only in passing routeType to
            // GetRelationRoutes.
            var dbSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            _selectedRoute = selectedRoute;
            // ToList gives the control its own list, so the later in-place Sort does not reorder
            // the schema's result.
            _routes        = dbSchema.GetRelationRoutes(tableFrom, tableTo, routeType).ToList();

            RouteChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Init(TableInfo tableFrom, TableInfo tableTo, RelationRoute selectedRoute)
        {
            var dbSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            _selectedRoute = selectedRoute;
            _routes        = dbSchema.GetRelationRoutes(tableFrom, tableTo).ToList();

            RouteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Init plus an immediate rebuild; failures are logged and rethrown to the caller.
        /// </summary>
        public void ReInit(TableInfo tableFrom, TableInfo tableTo, RelationRoute selectedRoute, RelationRouteType routeType)
        {
            try
            {
                Init(tableFrom, tableTo, selectedRoute, routeType);
                InitRelationTree(_routes, _selectedRoute);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(@"Error in ReInit", ex);
                throw;
            }
        }
        public void ReInit(TableInfo tableFrom, TableInfo tableTo, RelationRoute selectedRoute)
        {
            try
            {
                Init(tableFrom, tableTo, selectedRoute);
                InitRelationTree(_routes, _selectedRoute);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(@"Error in ReInit", ex);
                throw;
            }
        }

        /// <summary>
        /// Empties both lists and the layout, so RouteCount becomes 0.
        /// </summary>
        public void ClearRoutes()
        {
            _relationControls.Clear();
            _routes.Clear();
            layoutControl1.Clear(true, true);
        }

        public void InitRelationTree(List<RelationRoute> routes, RelationRoute selectedRoute)
        {
            if (routes == null) return;

            // Batches all layout changes until EndUpdate at the end of the method.
            layoutControl1.BeginUpdate();

            // Recreate all route views
            if (layoutControl1.Root.Items.Any() && _relationControls.Any())
            {
                foreach (var relationRouteControl in _relationControls)
                {
                    // Detaching before disposing keeps disposed views from calling back into this
                    // control.
                    relationRouteControl.CheckChanged -= OnRelControl_CheckChanged;
                    (relationRouteControl as Control).Dispose();
                }

                _relationControls.Clear();
                layoutControl1.Clear();
            }

            if (routes.Count > MAX_NUMBER_OF_ROUTES)
            {
                // Sorts ascending by step count so the cap keeps the shortest routes; with 120
                // routes the 22 longest are dropped. Filters run after the cap, so fewer than 98
                // views can appear.
                routes.Sort((a, b) => a.Count.CompareTo(b.Count));
            }

            var routesToShow = routes.Take(MAX_NUMBER_OF_ROUTES).ToList();
            routesToShow.ForEach(route =>
                                 {
                                     // Inactive routes are skipped entirely.
                                     if (route.Active)
                                     {
                                         if (ShowOnlyDirectRoutes && route.Count > 1)
                                             return;
                                         if (ShowOnlySuperIdRoutes && !route[0].From.LogicalName.Equals(@"SUPERID"))
                                             return;

                                         var relationRouteControl = GardatraMain.Container.ResolveType<IRelationRouteControl>();
                                         relationRouteControl.CheckChanged += OnRelControl_CheckChanged;
                                         _relationControls.Add(relationRouteControl);
                                         var userControl = relationRouteControl as Control;
                                         // A unique name for each view and its layout item, since
                                         // many views of the same type are added.
                                         userControl.Name = Guid.NewGuid().ToString();
                                         var layoutControlItem = new LayoutControlItem
                                                                 {
                                                                     Name        = userControl.Name,
                                                                     Control     = userControl,
                                                                     TextVisible = false,
                                                                     Text        = string.Empty,
                                                                     Padding     = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10)
                                                                 };
                                         layoutControl1.Root.Add(layoutControlItem);

                                         // The view is 80 pixels narrower than the panel; a
                                         // 500-pixel panel gives 420.
                                         relationRouteControl.Init(route, new Size(panelRoutes.Width - 80, 0), ShowAllInfo, DialogMode.AdHoc);
                                         // A separator follows every shown route except the last
                                         // one in the full list; routes dropped later by the cap
                                         // or filters can leave a trailing separator.
                                         if (routes.IndexOf(route) < routes.Count - 1)
                                         {
                                             var simpleSeparator = new SimpleSeparator();
                                             layoutControl1.Root.Add(simpleSeparator);
                                             _relationControls[0].Checked = true;
                                         }
                                     }
                                 });

            // Remove last separator
            if (layoutControl1.Items.Count > 1)
            {
                var lastItem = layoutControl1.Items.Last();
                if (lastItem is SimpleSeparator)
                {
                    layoutControl1.Root.Remove(lastItem);
                }
            }

            if (_relationControls.Count > 0)
            {
                if (selectedRoute != null)
                {
                    // Routes are matched by their text form, ignoring case, not by reference.
                    var selUcRel = _relationControls.FirstOrDefault(r => string.Compare(r.Route.ToString(), selectedRoute.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0);
                    if (selUcRel != null)
                    {
                        selUcRel.Checked = true;
                    }
                    else
                    {
                        // When the preselected route is not shown, the first view is checked
                        // instead.
                        _relationControls[0].Checked = true;
                    }
                }
                else
                {
                    _relationControls[0].Checked = true;
                }
            }

            // Raised even when no view was built.
            OnRouteChanged();

            if (layoutControl1.Root.Items.Any() && _relationControls.Any())
                layoutControl1.Root.Add(new EmptySpaceItem());

            layoutControl1.EndUpdate();
        }

        public event EventHandler RouteChanged;

        private void OnRelControl_CheckChanged(object sender, ItemCheckEventArgs e)
        {
            // A newly checked view becomes the selection and every other view is unchecked,
            // keeping at most one checked.
            if (e.NewValue == CheckState.Checked)
            {
                if (sender is IRelationRouteControl senderControl)
                {
                    _selectedRoute = senderControl.Route;
                    RouteChanged?.Invoke(this, EventArgs.Empty);
                }

                _relationControls.ForEach(relationRouteControl =>
                                          {
                                              if (relationRouteControl != sender)
                                                  relationRouteControl.Checked = false;
                                          });
            }
            // If the user unchecks the only checked view, it is checked again, so a selection
            // always remains.
            if (_relationControls.TrueForAll(x => !x.Checked))
            {
                _relationControls.First(x => x == sender).Checked = true;
            }
        }

        /// <summary>
        /// Builds the views from the routes stored by an earlier Init once the control is loaded at
        /// run time.
        /// </summary>
        private void OnUcRelationRoutesControl_Load(object    sender, EventArgs e)
        {
            if (!DesignMode)
            {
                InitRelationTree(_routes, _selectedRoute);
            }
        }

        protected virtual void OnRouteChanged()
        {
            RouteChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Places the layout control inside panelRoutes, hides the root group's borders and text,
        /// and wires Load to OnUcRelationRoutesControl_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcRelationRoutesControl));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.panelRoutes = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRoutes)).BeginInit();
            this.panelRoutes.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(511, 146);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // panelRoutes
            // 
            this.panelRoutes.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.panelRoutes, "panelRoutes");
            this.panelRoutes.Name = "panelRoutes";
            // 
            // UcRelationRoutesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRoutes);
            this.Name = "UcRelationRoutesControl";
            this.Load += new System.EventHandler(this.OnUcRelationRoutesControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRoutes)).EndInit();
            this.panelRoutes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
