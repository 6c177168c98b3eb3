/*
 * Hosts a two-level configuration dialog. AddTabs turns each ITabControl into an outer tab page
 * holding an inner tab control, and each of its pages into an inner tab whose input controls are
 * stacked in a scrolling top-down panel. Inner pages are activated lazily by ShowPage, which
 * records them in _visiblePages and prepares their inputs once; OK and Save validate the current
 * page and then save only the pages activated so far. A DataChanged from any input refreshes all
 * inputs, and the help button or F1 opens help for the selected outer tab.
 */
using ValnoRo;
using ValnoRo.ConfigurationDialog.Interfaces;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace Gardatra.CommonUI.ConfigurationDialog
{
    public partial class DlgTemplate : XtraForm
    {
        public DlgTemplate()
        {
            InitializeComponent();
        }

        IEnumerable<ITabControl> _tabControls;

        /// <summary>
        /// Pages in the order ShowPage activated them; SaveData walks only these, so inputs on
        /// pages never opened are not saved.
        /// </summary>
        readonly List<IPageControl> _visiblePages = new List<IPageControl>();

        /// <summary>
        /// An exception anywhere in the build is logged and ends the method, leaving the dialog
        /// partly built; a failing Init of a single input is logged and skipped so the rest still
        /// initialise.
        /// </summary>
        internal void AddTabs(List<ITabControl> tabs)
        {
            try
            {
                _tabControls = tabs;
                TabWizardControl.SelectedPageChanging += TabWizardControlSelectedPageChanging;

                foreach (var tabControl in tabs)
                {
                    var xtraTab = new XtraTabPage
                    {
                        Text = tabControl.Caption,
                        Image = tabControl.Image,
                        Name = tabControl.TabLogicalName
                    };
                    xtraTab.Dock = DockStyle.Fill;
                    tabControl.Control = xtraTab;
                    TabWizardControl.Controls.Add(xtraTab);
                    TabWizardControl.TabPages.Add(xtraTab);
                    // The inner control is the first child of the outer page; GetCurrentPage and
                    // the outer page-changing handler find it at Controls[0].
                    var innerTabControl = new XtraTabControl();

                    innerTabControl.Dock = DockStyle.Fill;
                    xtraTab.Controls.Add(innerTabControl);
                    innerTabControl.SelectedPageChanging += InnerControlSelectedPageChanging;

                    foreach (var page in tabControl.Pages)
                    {
                        var innerTab = new XtraTabPage { Text = page.Caption, Image = page.Image };
                        page.Control = innerTab;
                        innerTab.Dock = DockStyle.Fill;
                        innerTabControl.Controls.Add(innerTab);
                        innerTabControl.TabPages.Add(innerTab);
                        // Tag links the inner tab back to its page model; every page lookup in
                        // this class reads it from here.
                        innerTab.Tag = page;

                        foreach (var input in page.InputControls)
                        {
                            input.UserControl.Dock = DockStyle.Fill;
                            input.UserControl.AutoSize = true;
                            input.UserControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                            input.DataChanged += OnInputDataChanged;
                        }
                        var flowLayoutPanel = new FlowLayoutPanel { AutoScroll = true, BorderStyle = BorderStyle.None, Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };

                        innerTab.Controls.Add(flowLayoutPanel);

                        // One counter numbers labels and inputs together so tab order follows the
                        // stacking order; a captioned input then an uncaptioned one get 0 for the
                        // label, 1 and 2.
                        var counter = 0;
                        foreach (var inputControl in page.InputControls)
                        {
                            var caption = inputControl.Caption;
                            if (!string.IsNullOrEmpty(caption))
                            {
                                var lbl = new LabelControl
                                {
                                    Text = caption,
                                    LineVisible = true,
                                    AutoSizeMode = LabelAutoSizeMode.Default,
                                    Anchor = AnchorStyles.Left | AnchorStyles.Right,
                                    TabIndex = counter++

                                };

                                // The width is read from the panel when the label is made;
                                // DoResize later sets it to the panel's client width minus 10.
                                lbl.Size = new Size(flowLayoutPanel.Size.Width, lbl.Height);
                                lbl.Font = new Font(TabWizardControl.Font, FontStyle.Bold);
                                flowLayoutPanel.Controls.Add(lbl);

                            }
                            flowLayoutPanel.Controls.Add(inputControl.UserControl);
                            inputControl.UserControl.TabIndex = counter++;
                        }
                    }
                    if (innerTabControl.TabPages.Count < 2)
                    {
                        innerTabControl.ShowTabHeader = DefaultBoolean.False;
                    }
                }

                // Inputs are initialised only after the whole control tree exists, tab by tab and
                // page by page, each receiving this dialog.
                foreach (var inputControlBase in tabs.SelectMany(tabItem => tabItem.Pages, (tabItem, page) => new { tabItem, page })
                                                     .SelectMany(tabAndPage => tabAndPage.page.InputControls, (tabAndPage, input) => input))
                {
                    try
                    {
                        inputControlBase.Init(this);
                    }
                    catch (Exception ex)
                    {
                        GardatraMain.Logger.Error("Error on init " + inputControlBase.Name, ex);
                    }

                }
                ShowPage(GetCurrentPage());
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in AddTabs", ex);
            }
        }

        /// <summary>
        /// A validation failure keeps the dialog open silently, a save failure shows an error and
        /// keeps it open; only full success sets DialogResult.OK, which closes a modal dialog.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            if (!ValidatePage(GetCurrentPage(), false))
            {
                return;
            }

            if (!SaveData())
            {
                XtraMessageBox.Show(Properties.Resources.ErrorOnSave, Properties.Resources.Error_Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            if (!ValidatePage(GetCurrentPage(), false))
            {
                return;
            }

            if (!SaveData())
            {
                XtraMessageBox.Show(Properties.Resources.ErrorOnSave, Properties.Resources.Error_Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// An exception from one Refresh ends the loop and is logged, so the inputs after it are
        /// not refreshed.
        /// </summary>
        private void ChangesDone()
        {
            try
            {
                foreach (var inputControlBase in
                    _tabControls.SelectMany(
                        tabItem => tabItem.Pages.SelectMany(page => page.InputControls)))
                {
                    inputControlBase.Refresh();
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in ChangesDone", ex);
            }
        }

        /// <summary>
        /// Recurses first, so nested panels are handled before their parents; each child of a
        /// FlowLayoutPanel gets the panel's client width minus 10, e.g. 400 becomes 390.
        /// </summary>
        private void DoResize(Control c)
        {
            foreach (Control cControl in c.Controls)
                DoResize(cControl);

            if (c is FlowLayoutPanel)
            {
                var panel = c as FlowLayoutPanel;

                foreach (Control cControl in panel.Controls)
                {
                    cControl.Width = panel.ClientSize.Width-10;
                }
            }
        }


        /// <summary>
        /// Returns null if there is no outer selection, the outer page is empty or its first child
        /// is no XtraTabControl; otherwise the inner selected page's Tag.
        /// </summary>
        private IPageControl GetCurrentPage()
        {
            var currentTab = TabWizardControl.SelectedTabPage;
            if (currentTab == null || currentTab.Controls.Count == 0)
            {
                return null;
            }
            var innerTab = currentTab.Controls[0] as XtraTabControl;
            if (innerTab != null)
            {
                return innerTab.SelectedTabPage.Tag as IPageControl;
            }
            return null;
        }

        /// <summary>
        /// Help is looked up by this class's assembly name and the selected outer tab's Name, which
        /// AddTabs set from TabLogicalName; if no help manager is resolved nothing happens.
        /// </summary>
        private void HelpManager()
        {
            var helpManager = GardatraMain.Container.ResolveType<ValnoRo.Help.Interfaces.IGardatraHelpManager>();
            if (helpManager != null)
            {
                helpManager.CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, TabWizardControl.SelectedTabPage.Name);
            }
        }

        /// <summary>
        /// The page being left is checked first and, if that fails, the switch is cancelled before
        /// the new page is activated.
        /// </summary>
        private void InnerControlSelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.PrevPage != null)
            {
                if (!ValidatePage(e.PrevPage.Tag as IPageControl, true))
                {
                    e.Cancel = true;
                    return;
                }
            }

            if (e.Page == null)
            {
                return;
            }

            ShowPage(e.Page.Tag as IPageControl);
        }

        /// <summary>
        /// Saving goes on after a failure so every input gets its Save call; the result is false if
        /// any Save returns false or throws.
        /// </summary>
        private bool SaveData()
        {
            var ret = true;
            _visiblePages.ForEach(page =>
            {
                foreach (var input in page.InputControls)
                {
                    try
                    {
                        if (!input.Save())
                        {
                            ret = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        GardatraMain.Logger.Error("Error saving Data: " + input.Name, ex);
                        ret = false;
                    }
                }
            });

            return ret;
        }

        /// <summary>
        /// Null and already activated pages are ignored, so OnBeforeShow runs at most once per
        /// page; the page is recorded before that, so it counts as shown even if an OnBeforeShow
        /// throws.
        /// </summary>
        private void ShowPage(IPageControl page)
        {

            if (page == null)
            {
                return;
            }

            if (_visiblePages.Contains(page))
            {
                return;
            }
            _visiblePages.Add(page);

            foreach (var input in page.InputControls)
            {
                try
                {
                    input.OnBeforeShow();
                }
                catch (Exception ex)
                {
                    GardatraMain.Logger.Error("Error ObBefroeShow", ex);
                }
            }
        }

        /// <summary>
        /// Checks the inner page selected under the outer tab being left, then activates the inner
        /// page already selected under the tab being entered; a missing link at any step just skips
        /// that step.
        /// </summary>
        private void TabWizardControlSelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.PrevPage != null)
            {
                if (e.PrevPage.Controls.Count > 0)
                {
                    var innerTab = e.PrevPage.Controls[0] as XtraTabControl;
                    if (innerTab != null)
                    {
                        if (innerTab.SelectedTabPage != null)
                        {
                            if (!ValidatePage(innerTab.SelectedTabPage.Tag as IPageControl, true))
                            {
                                e.Cancel = true;
                                return;
                            }
                        }

                    }
                }
            }

            if (e.Page == null)
            {
                return;
            }

            if (e.Page.Controls.Count == 0)
            {
                return;
            }

            var innerSelectedTab = e.Page.Controls[0] as XtraTabControl;
            if (innerSelectedTab == null)
            {
                return;
            }

            if (innerSelectedTab.SelectedTabPage != null)
            {
                ShowPage(innerSelectedTab.SelectedTabPage.Tag as IPageControl);
            }
        }

        /// <summary>
        /// A null page counts as valid. Input data is checked only when tabChanging is false, as
        /// from OK and Save; the first input that fails or throws ends the check with false.
        /// </summary>
        private static bool ValidatePage(IPageControl page, bool tabChanging = true)
        {
            if (page == null)
            {
                return true;
            }
            foreach (var inputControl in page.InputControls)
            {
                try
                {
                    if (!tabChanging)
                    {
                        if (!inputControl.ValidateData())
                        {
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    GardatraMain.Logger.Error("Error Validate", ex);
                    return false;
                }


            }
            return true;
        }

        private void OnDlgTemplate_Load(object sender, EventArgs e)
        {
            // Attached once the controls exist; PerformLayout forces an immediate pass so DoResize
            // sizes the flow panels before any user resize.
            TabWizardControl.Layout += OnTabWizardControl_Layout;
            TabWizardControl.PerformLayout();
        }

        private void OnInputDataChanged(object sender, EventArgs e)
        {
            ChangesDone();
        }

        private void OnTabWizardControl_Layout(object sender, LayoutEventArgs e)
        {
            DoResize(sender as Control);
        }

        /// <summary>
        /// Cancelling stops the form's built-in context-help mode; help is opened directly instead.
        /// </summary>
        private void OnTabWizardHelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            HelpManager();
        }

        private void OnTabWizardHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpManager();
        }
    }
}
