/*
 * Keeps an in-memory list of UserControlDescriptor entries and creates WinForms controls from them
 * by control id. Entries come from two sources: AddUserControl adds described controls, and
 * InitMefControls scans an addins folder with MEF and adds one entry per
 * IGardatraViewElementFactory it finds. The Get methods look entries up by ordinal control id.
 * When no entry matches, they return an empty string, null, zero flags or GardatraModule.
 * CreateControl builds a control either by loading a type from an assembly, for entries flagged
 * ControlLoadByXml, or through the entry's factory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.UserControlLib.BusinessObjects;
using ValnoRo.UserControlLib.ExternalControls;
using ValnoRo.UserControlLib.Interfaces;
using ValnoRo.Utilities;
using Gardatra.CommonUI.Properties;
using DevExpress.XtraEditors;

namespace Gardatra.CommonUI.Manager.Classes
{
    public class UserControlManager : IUserControlManager
    {
        /// <summary>
        /// Entries stay in insertion order, and GetUserControlIndex and GetUserControlId rely on
        /// that order. Ids are not checked for duplicates, so every lookup takes the first matching
        /// entry.
        /// </summary>
        private readonly List<UserControlDescriptor> _userControlsDescriptors;

        /// <summary>
        /// Filled by MEF in ScanForUserControls and null until then. Once it is non-null, no
        /// further scan runs.
        /// </summary>
        [ImportMany(typeof(IGardatraViewElementFactory))]
        private List<IGardatraViewElementFactory> ExternalUcFactories { get; set; }

        public UserControlManager()
        {
            _userControlsDescriptors = new List<UserControlDescriptor>();
        }

        public void InitMefControls()
        {
            ScanForUserControls();
        }

        public void AddUserControl(string controlId, UserControlFlags flags, AssemblyLocation assemblyLocation, string assemblyName, string className, string displayName, Image smallIcon = null, Image largeIcon = null)
        {
            // A hand-added descriptor keeps its assembly location and has no factory.
            UserControlDescriptor descriptor = new UserControlDescriptor(controlId, flags, assemblyLocation,
                assemblyName, className, displayName, smallIcon, largeIcon, null);
            _userControlsDescriptors.Add(descriptor);
        }

        public void ClearUserControls()
        {
            _userControlsDescriptors.Clear();
        }

        public int GetUserControlCount()
        {
            return _userControlsDescriptors.Count;
        }

        /// <summary>
        /// Returns the zero-based position of the first entry whose ClassName (when searchForClass
        /// is true) or ControlId equals controlId ordinally. Example: with entries A, B, C and
        /// controlId B, result is 0 at A and 1 at B, then the loop breaks and 1 is returned. A miss
        /// leaves result at the count minus one, so it is reset to -1.
        /// </summary>
        public int GetUserControlIndex(string controlId, bool searchForClass)
        {
            int result = -1;
            bool foundIt = false;
            foreach (UserControlDescriptor descriptor in _userControlsDescriptors)
            {
                result++;
                if (string.CompareOrdinal(searchForClass ? descriptor.ClassName : descriptor.ControlId, controlId) == 0)
                {
                    foundIt = true;
                    break;
                }
            }
            if (!foundIt)
            {
                result = -1;
            }
            return result;
        }

        public string GetUserControlId(int index)
        {
            var result = string.Empty;
            // An index outside the list gives an empty string instead of throwing.
            if (index >= 0 && index < _userControlsDescriptors.Count)
            {
                result = _userControlsDescriptors[index].ControlId;
            }
            return result;
        }

        public string GetUserControlName(string controlId)
        {
            string result = string.Empty;
            UserControlDescriptor descriptor = GetGardatraViewElementDescriptor(controlId);
            if (descriptor != null)
            {
                result = descriptor.AssemblyName;
            }
            return result;
        }

        public string GetUserControlDisplayName(string controlId)
        {
            string result = string.Empty;
            UserControlDescriptor descriptor = GetGardatraViewElementDescriptor(controlId);
            if (descriptor != null)
            {
                result = descriptor.DisplayName;
            }
            return result;
        }

        public AssemblyLocation GetUserControlAssemblyLocation(string controlId)
        {
            // An unknown control id reports GardatraModule.
            var result = AssemblyLocation.GardatraModule;
            UserControlDescriptor descriptor = GetGardatraViewElementDescriptor(controlId);
            if (descriptor != null)
            {
                result = descriptor.AssemblyLocation;
            }
            return result;
        }

        public string GetUserControlAssemblyName(string controlId)
        {
            string result = string.Empty;
            UserControlDescriptor descriptor = GetGardatraViewElementDescriptor(controlId);
            if (descriptor != null)
            {
                result = descriptor.AssemblyName;
            }
            return result;
        }

        public string GetUserControlClassName(string controlId)
        {
            string result = string.Empty;
            UserControlDescriptor descriptor = GetGardatraViewElementDescriptor(controlId);
            if (descriptor != null)
            {
                result = descriptor.ClassName;
            }
            return result;
        }

        public UserControlFlags GetUserControlFlags(string controlId)
        {
            // An unknown id gives 0, i.e. no flags set.
            UserControlFlags flags = 0;
            UserControlDescriptor descriptor = GetGardatraViewElementDescriptor(controlId);
            if (descriptor != null)
            {
                flags = descriptor.Flags;
            }
            return flags;
        }

        public Image GetUserControlImage(string controlId, bool largeImage)
        {
            Image controlImage = null;
            UserControlDescriptor descriptor = GetGardatraViewElementDescriptor(controlId);
            if (descriptor != null)
            {
                controlImage = largeImage ? descriptor.LargeImage : descriptor.SmallImage;
            }
            return controlImage;
        }

        /// <summary>
        /// private internal functions
        /// </summary>

        #region Private Functions

        internal UserControlDescriptor GetGardatraViewElementDescriptor(string controlId)
        {
            // Ordinal and case-sensitive; returns null for an unknown id, which callers map to a
            // default.
            UserControlDescriptor descriptor = null;
            foreach (UserControlDescriptor desc in _userControlsDescriptors)
            {
                if (string.CompareOrdinal(desc.ControlId, controlId) == 0)
                {
                    descriptor = desc;
                    break;
                }
            }
            return descriptor;
        }

        /// <summary>
        /// Only used by CreateControl for ControlLoadByXml entries. It returns null when the
        /// assembly or file is not found, the type name is not in the assembly, or the instance is
        /// not a Control. Exceptions from loading or construction are logged, not rethrown.
        /// </summary>
        private Control LoadControlFromAssembly(AssemblyLocation assemblyLocation, string assemblyPath, string className)
        {
            Control ucControl = null;

            Assembly assembly = null;
            try
            {
                if (assemblyLocation == AssemblyLocation.Gac)
                {
                    // Gac means the path is taken as an assembly name and resolved by the
                    // normal loader, not as a file path.
                    assembly = Assembly.Load(assemblyPath);
                }
                else if (assemblyLocation == AssemblyLocation.AbsolutePath)
                {
                    // A missing file leaves assembly null, and the method returns null without
                    // logging anything.
                    if (File.Exists(assemblyPath))
                    {
                        assembly = Assembly.LoadFrom(assemblyPath);
                    }
                }
                else
                {
                    // Relative paths are resolved against the folder of the assembly that holds
                    // GardatraMain.
                    string appAssemblyPath = Assembly.GetAssembly(typeof(GardatraMain)).CodeBase;

                    // CodeBase is a URI string. LocalPath turns it into a file path that
                    // Path.GetDirectoryName can split.
                    if (appAssemblyPath.ToLower().StartsWith("file:///"))
                    {
                        // The file URI as a local path (C:\App\x.dll, /app/x.dll)
                        appAssemblyPath = new Uri(appAssemblyPath).LocalPath;
                    }

                    string appFolder = Path.GetDirectoryName(appAssemblyPath);
                    if (!string.IsNullOrEmpty(appFolder))
                    {
                        appFolder = new Uri(appFolder).LocalPath;

                        // assemblyPath is joined onto the application folder, e.g. folder C:\App
                        // and path Addins\x.dll give C:\App\Addins\x.dll.
                        appFolder = Path.Combine(appFolder, assemblyPath);
                        if (File.Exists(appFolder))
                        {
                            assembly = Assembly.LoadFrom(appFolder);
                        }
                    }
                }

                if (assembly != null)
                {
                    // GetType needs the namespace-qualified type name and returns null when the
                    // type is missing. CreateInstance needs a public parameterless constructor,
                    // and the as cast gives null for a type that is not a Control.
                    Type type = assembly.GetType(className);
                    if (type != null)
                    {
                        ucControl = Activator.CreateInstance(type) as Control;
                    }
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(this, ex);
            }

            return ucControl;
        }

        /// <summary>
        /// Once ExternalUcFactories is non-null, the early return skips every later call. When the
        /// folder is missing or CheckMalusActiveState returns true, an empty list is set and no
        /// addin entries are added.
        /// </summary>
        private void ScanForUserControls()
        {
            if (ExternalUcFactories != null) return;
            try
            {
                //Scan Extension folder for Addins
                string extAddinsPath = Path.Combine(GardatraMain.ModulePath, "Extension\\Addins\\");
                if (Directory.Exists(extAddinsPath))
                {
                    if (!GardatraMain.GardatraSystemInfo.CheckMalusActiveState(false, false))
                    {
                        // ComposeParts fills ExternalUcFactories, through its ImportMany
                        // attribute, with the factories that assemblies in the folder export. The
                        // catalog and container are disposed right after composition.
                        using (var cat = new DirectoryCatalog(extAddinsPath))
                        {
                            using (var container = new CompositionContainer(cat))
                            {
                                container.ComposeParts(this);
                            }
                        }
                    }
                    else
                    {
                        ExternalUcFactories = new List<IGardatraViewElementFactory>();
                    }
                }
                else
                {
                    ExternalUcFactories = new List<IGardatraViewElementFactory>();
                }
                if (ExternalUcFactories != null)
                {
                    foreach (IGardatraViewElementFactory factory in ExternalUcFactories)
                    {
                        string controlId = factory.ControlId;
                        string displayName = factory.DisplayName;
                        Image smallIcon = factory.SmallIcon;
                        Image largeIcon = factory.LargeIcon;
                        ControlFlags ctlFlags = factory.Flags;
                        // Every addin view is ControlLoadByMef and HasTitle; only the three scope flags
                        // below are copied from the factory flags.
                        UserControlFlags flags = UserControlFlags.ControlLoadByMef | UserControlFlags.HasTitle;
                        if (ctlFlags.HasFlag(ControlFlags.DocumentScope))
                            flags |= UserControlFlags.DocumentScope;
                        if (ctlFlags.HasFlag(ControlFlags.GlobalScope))
                            flags |= UserControlFlags.GlobalScope;
                        if (ctlFlags.HasFlag(ControlFlags.MultiInstance))
                            flags |= UserControlFlags.MultiInstance;

                        // Addin entries have empty assembly and class names and carry their
                        // factory, so CreateControl builds them through the factory.
                        UserControlDescriptor descriptor = new UserControlDescriptor(controlId, flags, AssemblyLocation.GardatraModule,
                                                                                    "", "", displayName, smallIcon, largeIcon, factory);

                        _userControlsDescriptors.Add(descriptor);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged at debug level only. If it happened before
                // ExternalUcFactories was set, a later InitMefControls call scans again.
                GardatraMain.Logger.Debug(
                   "Error in Gardatra.CommonUI.Manager.Classes.UserControlManager.ScanForUserControls()", ex);
            }
        }
        #endregion

        /// <summary>
        /// Returns null for an unknown id, for an entry whose assembly load fails, and for an entry
        /// without ControlLoadByXml that has no factory.
        /// </summary>
        public Control CreateControl(string controlId)
        {
            Control ucControl;
            UserControlDescriptor controlDesc = GetGardatraViewElementDescriptor(controlId);
            // An unknown control id gives no control.
            if (controlDesc == null)
            {
                return null;
            }
            // ControlLoadByXml takes precedence: such an entry is loaded from its assembly even if
            // it also has a factory.
            if (controlDesc.Flags.HasFlag(UserControlFlags.ControlLoadByXml))
            {
                ucControl = LoadControlFromAssembly(controlDesc.AssemblyLocation, controlDesc.AssemblyName, controlDesc.ClassName);
            }
            else
            {
                // A descriptor without ControlLoadByXml and without a factory, such as one from
                // AddUserControl, gives a null control.
                ucControl = controlDesc.Factory?.CreateControlInstance();
            }
            return ucControl;
        }
    }
}
