/*
 * Exposes the format manager to COM clients, turning their integer codes into FormatType,
 * FormatManagerModes and FormatAreaFlags values and forwarding each call. FormatExists and
 * DeleteFormat resolve the format manager on every call. Most other operations go through the
 * controller stored by InitFormatManager, so that method must succeed before them. String lists
 * come back wrapped in BridgeStringColl so COM can read them by count and index.
 */
using System;
using System.Runtime.InteropServices;
using ValnoRo;
using ValnoRo.FormatManager;
using ValnoRo.FormatManager.Interfaces;
using ValnoRo.FormatManager.Types;

namespace Gardatra.APUtil.FormatManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Gardatra.FormatManagerBridge")]
    [Guid("3A0272C8-AF53-4E87-9A08-D23605AB20F9")]
    public class FormatManagerBridge : IFormatManagerBridge
    {
        /// <summary>
        /// Set only by InitFormatManager and null until then, so calling a controller-based method
        /// first throws a NullReferenceException.
        /// </summary>
        private IFormatController _formatController;

        #region IFormatManagerBridge

        public FormatManagerBridge()
        {
        }

        // from Doku, BEGIN
        // *** COMMON FUNCTIONS
        public bool FormatExists(int nType, string bstrArea, string bstrFormatName)
        {
            return GardatraMain.Container.ResolveType<IFormatManager>().FormatExists((FormatType)nType, bstrArea, bstrFormatName);
        }

        public bool DeleteFormat(int nType, string bstrArea, string bstrFormatName)
        {
            return GardatraMain.Container.ResolveType<IFormatManager>().DeleteFormat((FormatType)nType, bstrArea, bstrFormatName);
        }

        // *** OPERATIONS
        public bool InitFormatManager(BridgeFormatManagerModes nMode)
        {
            IFormatManager formatManager = GardatraMain.Container.ResolveType<IFormatManager>();
            // Replaces any controller from an earlier call, so a later call with another mode
            // changes what all following methods use.
            this._formatController = formatManager.GetFormatController((FormatManagerModes)nMode);

            // False tells the COM caller that no controller exists for the requested mode.
            return this._formatController != null;
        }

        public bool IsFormatNameValid(string bstrArea, string bstrFormatName)
        {
            return this._formatController.IsFormatNameValid(bstrArea, bstrFormatName);
        }

        /// <summary>
        /// The area is not consulted; every area reports the same fixed length.
        /// </summary>
        public int GetFormatNameValidLength(string bstrArea)
        {
            return 260;
        }

        public string GetUserArea()
        {
            return this._formatController.GetUserArea();
        }

        public bool GetAreaWritePermission(string bstrArea)
        {
            return this._formatController.GetAreaWritePermission(bstrArea);
        }

        public string GetFormatFileName(int nType, string bstrArea, string bstrFormatName)
        {
            return this._formatController.GetFormatFileName((FormatType) nType, bstrArea, bstrFormatName);
        }

        public object QueryFormatSmNode(int nType, string bstrArea, string bstrFormatName)
        {
            // Same query as QueryFormatSmNodeEx, with encryption off and an empty key.
            return this._formatController.QueryFormatSmNodeOld((FormatType) nType, bstrArea, bstrFormatName, false, "");
        }

        // get values
        public IBridgeStringColl GetFormatNameStringArray(int nType, string bstrArea)
        {
            // The names are copied into the wrapper at once, so the returned object does not
            // reflect later changes in the controller.
            return new BridgeStringColl(this._formatController.GetFormatNames((FormatType)nType, bstrArea));
        }

        public IBridgeStringColl GetAreaStringArray()
        {
            return new BridgeStringColl(this._formatController.GetAreas());
        }

        public string GetFormatType(int nType)
        {
            return this._formatController.GetFormatCaption((FormatType)nType);
        }

        // from Doku, END
        // Open encrypted format; BEGIN
        public object QueryFormatSmNodeEx(int nType, string bstrArea, string bstrFormatName, bool openEncrypted, String encryptionKey)
        {
            return this._formatController.QueryFormatSmNodeOld((FormatType) nType, bstrArea, bstrFormatName, openEncrypted, encryptionKey);
        }

        public string GetMacroAreaName()
        {
            return this._formatController.MacroAreaName();
        }

        public IBridgeStringColl GetAreaStringArrayEx(int nFlags)
        {
            return new BridgeStringColl(this._formatController.GetFormatAreas((FormatAreaFlags) nFlags));
        }

        #endregion

        public void ShowPrintDialog(int flags, bool isPostageOptimization)
        {
            // Resolves its own print service and needs no InitFormatManager call; flags are passed
            // on cast to a FormatType.
            IPrintFormatManager apu = GardatraMain.Container.ResolveType<IPrintFormatManager>();
            apu.PrintDialog((FormatType) flags);
        }
    }
}
