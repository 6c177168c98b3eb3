using System.Runtime.InteropServices;
using APModuleManagerModuleLib;
using DevExpress.LookAndFeel;
using ValnoRo;
using ValnoRo.Styles.Interfaces;

namespace Gardatra.APUtil
{
    /// <summary>
    /// Managed access to the native module manager. COM activation does not exist here, so the host
    /// sets ModuleManager to its module manager, and GetModule asks it for the loaded modules.
    /// </summary>
    public static class APModules
    {
        public enum ModTYPE
        {
            DatabaseManager,
            MOD_SMGR,
            APServices
        }

        /// <summary>
        /// The module manager of the running host; null until the host sets it.
        /// </summary>
        public static IAPModuleManager ModuleManager { get; set; }

        /// <summary>
        /// The ProgId under which the module manager knows the module.
        /// </summary>
        public static string ModTypeString(ModTYPE type)
        {
            switch (type)
            {
                case ModTYPE.DatabaseManager:
                    return "APDatabaseManagerModule.APDatabaseManager";
                default:
                    return "Gardatra.APServiceManager12.APServiceManager";
            }
        }

        public static object GetModule(object moduleManager, ModTYPE type)
        {
            return GetModule(moduleManager, ModTypeString(type));
        }

        /// <summary>
        /// Asks the given module manager, or the host's one when none is given, for the module of
        /// that ProgId; null when there is no module manager or no such module.
        /// </summary>
        public static object GetModule(object moduleManager, string progId)
        {
            var manager = moduleManager as IAPModuleManager ?? ModuleManager;
            return manager?.GetModule(progId);
        }

        /// <summary>
        /// Releases a COM object; managed objects and null are left alone.
        /// </summary>
        public static void SafeRelease(object module)
        {
            if (module != null && Marshal.IsComObject(module))
                Marshal.ReleaseComObject(module);
        }

        /// <summary>
        /// Gives the DevExpress forms the skin the style controller holds, for forms the native
        /// host opens outside the managed main form.
        /// </summary>
        public static void SetDevExpressDefaultSkin()
        {
            var styleController = GardatraMain.Container.ResolveType<IStyleController>();
            UserLookAndFeel.Default.SkinName = styleController.SkinName;
        }
    }
}
