/*
 * Lets the user choose one relation route between two tables, or picks it without asking when
 * there is no choice. NeedShow must run before the dialog is shown: it stores the tables and
 * record, asks the schema for routes and builds one check control per active route. The check
 * handler keeps at most one control checked and mirrors it into SelectedRoute. Load then checks
 * the default route if one matches. OK follows the chosen route through the current record and
 * keeps the dialog open if a link is missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.Help.Interfaces;
using ValnoRo.Properties;
using ValnoRo.UserControlLib.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Gardatra.CommonUI.RelationRoutes
{
    public partial class DlgRelationRoute : XtraForm
    {
        /// <summary>
        /// One control per active route, in layout order; index 0 is the first active route.
        /// </summary>
        private readonly List<IRelationRouteControl> _relationControls = new List<IRelationRouteControl>();
        /// <summary>
        /// Kept so Load can build the controls if NeedShow has not.
        /// </summary>
        private List<RelationRoute> _routes;
        private TableInfo _tableTo;
        private TableInfo _tableFrom;
        private ReadOnlyDynamicClass _currentRecord;
        private bool _isInitialized;
        private readonly RelationRoute _defaultRoute;

        public RelationRoute SelectedRoute { get; private set; }

        public DlgRelationRoute(RelationRoute defaultRoute = null, string descriptionText = null)
        {
            InitializeComponent();
            _defaultRoute = defaultRoute;
            if (!string.IsNullOrWhiteSpace(descriptionText)) lblDescription.Text = descriptionText;
        }

        /// <summary>
        /// With 0 routes SelectedRoute stays null, with 1 it is set directly, and both return false
        /// so the caller skips the dialog. With 2 or more the controls are built and true is
        /// returned.
        /// </summary>
        public bool NeedShow(TableInfo from, TableInfo to, RelationRouteType relationRouteType, ReadOnlyDynamicClass currentRecord, int maxDeep)
        {
            _tableFrom = from;
            _tableTo = to;
            _currentRecord = currentRecord;

            var routes = GardatraMain.Container.ResolveType<IDatabaseSchema>().
                GetRelationRoutes(_tableFrom, _tableTo, false, maxDeep, relationRouteType).ToList();

            var result = routes.Count;

            switch (result)
            {
                case 0:
                    return false;
                case 1:
                    SelectedRoute = routes.ElementAt(0);
                    return false;
                default:
                    InitRelationTree(routes);
                    return result >= 2;
            }
        }

        private void InitRelationTree(List<RelationRoute> routes)
        {
            _routes = routes;

            layoutControl1.BeginUpdate();

            // Above 98 routes the list is sorted by Count, shortest first, so Take(98) keeps the
            // shortest; e.g. 120 routes leave the 98 shortest. Inactive routes among them get no
            // control.
            if (routes.Count > 98) routes.Sort((RelationRoute a, RelationRoute b) => { return a.Count.CompareTo(b.Count); });

            routes.Take(98).ToList().ForEach(a =>
            {
                if (a.Active)
                {
                    var r = GardatraMain.Container.ResolveType<IRelationRouteControl>();
                    r.CheckChanged += OnRelControl_CheckChanged;
                    _relationControls.Add(r);

                    var control = r as Control;

                    // A fresh GUID gives each generated control, and the layout item that takes
                    // its name, a unique name.
                    control.Name = Guid.NewGuid().ToString();

                    var newGroup = new LayoutControlItem();

                    newGroup.Name = control.Name;
                    newGroup.Text = control.Name;

                    newGroup.Text = string.Empty;
                    newGroup.Control = control;
                    newGroup.TextVisible = false;
                    newGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0,0,0,10);

                    layoutControl1.Root.Add(newGroup); 

                    // The control is made 60 pixels narrower than the panel.
                    r.Init(a, new Size(panelRoutes.Width - 60, 0), false, DialogMode.ForeignKey);

                    // A separator is added after every route but the last; the first control is
                    // checked here, so one active route is always pre-checked.
                    if (routes.IndexOf(a) < routes.Count - 1)
                    {
                        var seperator = new SimpleSeparator();
                        layoutControl1.Root.Add(seperator);
                    }

                    _relationControls[0].Checked = true;
                }
            });

            // Trailing empty space takes the room left below the route items.
            layoutControl1.Root.Add(new EmptySpaceItem());

            layoutControl1.EndUpdate();

            // Stops Load from building the controls a second time.
            _isInitialized = true;
        }

        /// <summary>
        /// Checking a control records its route and unchecks all others. Those unchecks re-enter
        /// this handler while the sender is still checked, so the final test does nothing for them.
        /// When the user unchecks the only checked control, the test finds none checked and checks
        /// the sender again.
        /// </summary>
        private void OnRelControl_CheckChanged(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                if (sender is IRelationRouteControl control) SelectedRoute = control.Route;

                _relationControls.ForEach(a =>
                {
                    if (a != sender) a.Checked = false;
                });
            }

            if (_relationControls.TrueForAll(x => !x.Checked)) _relationControls.First(x => x == sender).Checked = true;
        }

        private void DlgRelationRoute_Load(object sender, EventArgs e)
        {
            if (!_isInitialized) InitRelationTree(_routes);
            SelectRoute();
        }

        private void SelectRoute()
        {
            // Checking the matching control runs the check handler, which sets SelectedRoute and
            // unchecks the rest. The loop stops at the first match.
            if (_isInitialized && _defaultRoute != null) foreach (var control in _relationControls) if (control.Route == _defaultRoute) { control.Checked = true; return; }
        }

        private void DlgRelationRoute_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            CallHelp();
        }

        private void DlgRelationRoute_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling the event stops the standard help cursor, so the help page opens at once.
            e.Cancel = true;
            CallHelp();
        }

        private void CallHelp()
        {
            var helpManager = GardatraMain.Container.ResolveType<IGardatraHelpManager>();
            // The help topic is keyed by this assembly's name and a fixed topic id. Nothing
            // happens if no help manager is resolved.
            if (helpManager != null) helpManager.CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, "DLGCHOOSERELATION");
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Each step except the last is followed by reading its From member. For a 3-step
            // route, i=0 reads from the record and i=1 reads from that result. A null link shows a
            // warning and keeps the dialog open. With no record, OK closes without this check.
            if (_currentRecord != null)
            {
                ReadOnlyDynamicClass refClass = null;

                for (int i = 0; i < SelectedRoute.Count - 1; i++)
                {
                    if (i == 0)
                    {
                        refClass = _currentRecord.GetMemberValue(SelectedRoute[i].From.LogicalName) as ReadOnlyDynamicClass;
                    }
                    else
                    {
                        refClass = refClass?.GetMemberValue(SelectedRoute[i].From.LogicalName) as ReadOnlyDynamicClass;
                    }

                    if (refClass == null)
                    {
                        XtraMessageBox.Show(Resources.Cannot_Find_Route, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            // ShowDialog returns OK, while Cancel gets its result from btCancel.DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
