/*
 * Builds and shows a modal settings dialog whose tabs, pages and input controls come from two
 * sources: named registrations in the application container, and plugin parts loaded from an
 * extension folder when the manager is constructed. For a dialog type, the tabs are those
 * registered under the type's name plus plugin tabs whose Name starts with it. Each tab's pages
 * are gathered the same way by the tab's name, and each page's inputs by the page's name. Every
 * level is sorted by Position and linked to its parent before the tabs go to a template form. The
 * null checks on the import properties let ShowDialog fall back to container registrations alone
 * when no plugins were composed.
 */
using ValnoRo;
using ValnoRo.ConfigurationDialog.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Gardatra.CommonUI.ConfigurationDialog
{
    public class DialogManager : IDialogManager
    {
        /// <summary>
        /// Filled by ComposeParts in ReadPlugins, and left null when the plugin folder does not
        /// exist.
        /// </summary>
        [ImportMany(typeof(ITabControl))]
        public IEnumerable<ITabControl> _PluginTabs { get; set; }

        [ImportMany(typeof(IPageControl))]
        public IEnumerable<IPageControl> _PluginPages { get; set; }

        [ImportMany(typeof(IInputControl))]
        public IEnumerable<IInputControl> _PluginInputs { get; set; }

        public DialogManager()
        {
            ReadPlugins();
        }

        public bool ShowDialog(DialogType type, IWin32Window owner)
        {
            // A null owner falls back to the application's main form, so the dialog is always
            // parented.
            if (owner == null)
            {
                owner = GardatraMain.MainForm;
            }

            // The keyed registrations come back as name/instance pairs, and SetControlNames writes
            // each key into Name so the page lookup below can use it. Plugin tabs join by prefix,
            // so a plugin tab named "SystemSettingsExtra" appears in the SystemSettings dialog.
            var _regTabControls = GardatraMain.Container.ResolveAll<ITabControl>(type.ToString());
            var regTabControls = SetControlNames(_regTabControls);
            if (_PluginTabs != null)
            {
                regTabControls.AddRange(_PluginTabs.Where(p => p.Name.StartsWith(type.ToString())));
            }
            // List.Sort is not stable, so controls with equal Position have no guaranteed order.
            regTabControls.Sort((p1, p2) => p1.Position.CompareTo(p2.Position));

            foreach (var Tab in regTabControls)
            {
                var _regPageControls = GardatraMain.Container.ResolveAll<IPageControl>(Tab.Name);
                var regPageControls = SetControlNames(_regPageControls);
                if (_PluginPages != null)
                {
                    regPageControls.AddRange(_PluginPages.Where(p => p.Name.StartsWith(Tab.Name)));
                }
                regPageControls.Sort((p1, p2) => p1.Position.CompareTo(p2.Position));

                Tab.Pages = regPageControls;

                foreach (var Page in regPageControls)
                {
                    // Pages get a back-reference to their tab; inputs get one to their page below.
                    Page.TabControl = Tab;

                    var _regInputControls = GardatraMain.Container.ResolveAll<IInputControl>(Page.Name);
                    var regInputControls = SetControlNames(_regInputControls);
                    if (_PluginInputs != null)
                    {
                        regInputControls.AddRange(_PluginInputs.Where(p => p.Name.StartsWith(Page.Name)));
                    }
                    regInputControls.Sort((p1, p2) => p1.Position.CompareTo(p2.Position));

                    Page.InputControls = regInputControls;

                    regInputControls.ForEach(Input => Input.PageControl = Page);
                }

            }
            // The using block disposes the form once the modal call returns.
            using (DlgTemplate Dialog = new DlgTemplate { Name = type.ToString() })
            {
                // Any other dialog type keeps the template's default caption.
                switch (type)
                {
                    case DialogType.DatabaseSettings: Dialog.Text = Properties.Resources.DatabaseConfig; break;
                    case DialogType.SystemSettings: Dialog.Text = Properties.Resources.SystemConfig; break;
                    case DialogType.UserSettings: Dialog.Text = Properties.Resources.UserConfig; break;
                }
                Dialog.AddTabs(regTabControls);
                Dialog.ShowDialog(owner);
            }

            // Returns true however the dialog was closed.
            return true;
        }

        /// <summary>
        /// Overwrites each resolved control's Name with its registration key and returns the
        /// instances in enumeration order.
        /// </summary>
        private List<T> SetControlNames<T>(IEnumerable<KeyValuePair<string, T>> controls) where T : IControl
        {
            var values = new List<T>();
            foreach (var control in controls)
            {
                var item = control.Value;
                item.Name = control.Key;
                values.Add(control.Value);
            }

            return values;
        }

        internal void ReadPlugins()
        {
            // Plugins are looked up in the Extension\Settings subfolder of the module path; with
            // no folder, nothing is composed.
            string dir = Path.Combine(GardatraMain.ModulePath, @"Extension\Settings\");

            if (Directory.Exists(dir))
            {
                try
                {
                    var dc = new DirectoryCatalog(dir);
                    var catalog = new AggregateCatalog(new ComposablePartCatalog[]
                    {
                        dc
                    });

                    // Composing this instance against the directory catalog fills all three
                    // ImportMany properties.
                    CompositionContainer container = new CompositionContainer(dc);
                    container.ComposeParts(this);
                }
                catch (Exception ex)
                {
                    // Load failures are logged and swallowed, so the dialog still opens with
                    // container-registered controls.
                    GardatraMain.Logger.Error("Error loading Settings-Plugins", ex);
                }
            }
        }
    }
}
