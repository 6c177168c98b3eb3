using ValnoRo.Commands.Extern.Interfaces;
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.OldExternalModules
{
    /// <summary>
    /// This enum is internal and not COM-visible. Its implicit values run from PredefNopic = 0 to
    /// Context = 4, presumably matching the int commandType of RegisterCommand.
    /// </summary>
    enum CommandTypes
    {
        PredefNopic,
        PredefNomenu,
        Background,
        Winexec,
        Context
    }
    /// <summary>
    /// Von C++ hier her verschobenes Interface für 
    /// alte externe Module: Für MEF basierende Extern-Module gibt es die in der
    /// Datei IExternalModule.cs definierte MEF-Inerfaces "IExternalModule" und "IExternalMenuModule", so wie 
    /// "Plugin.cs" hinzufügen um ein Console Plugin zu erstellen.
    /// Eine Beispielimplementation findet sich unter Gardatra_4.0.0.0\US_QuickInfoService
    /// </summary>
    [ComVisible(true)]
    [Guid("C6D02290-0F38-48C0-B90F-7525F8365DE5")]
    public interface IUserControlBridge
    {
        /// <summary>
        /// This fills the control list. The index-based getters below assume a valid index from 0
        /// to GetUserControlCount() - 1.
        /// </summary>
        void InitMefControls();
	    int GetUserControlCount();


        void ClearUserControls();
        /// <summary>
        /// searchForClass decides whether controlId is matched against the class name.
        /// </summary>
        int GetUserControlIndex(String controlId, bool searchForClass);
        String GetUserControlId(int index);
        String GetUserControlName(int index);
        String GetUserControlDisplayName(int index);
        /// <summary>
        /// This is returned as a uint code, not a path. GetUserControlAssemblyName carries the
        /// name.
        /// </summary>
        uint GetUserControlAssemblyLocation(int index);
        String GetUserControlAssemblyName(int index);
        String GetUserControlClassName(int index);
        uint GetUserControlFlags(int index);
        /// <summary>
        /// largeBitmap chooses between the two image sizes. The image crosses COM as an object.
        /// </summary>
        Object GetUserControlBitmap(int index, bool largeBitmap);
        void AddControl(String controlId, uint flags, 
	        uint assemblyLocation, String assemblyName, String className,
	        String displayName, String fileName);

        /// <summary>
        /// The same commandID must be used in RegisterMenu and RegisterToolbarButton to attach them
        /// to this command.
        /// </summary>
        bool RegisterCommand(int commandID, string moduleName, string commandName, int commandType, 
            string commandMessage, string executePath, Object commandImage);
        bool RegisterMenu(int commandID, string menuText);
        bool RegisterToolbarButton(int commandID, string toolbarTitle, string itemText, string messageText, 
            string toolTip, string infoText);

        IExternalModule GetOldModulesRibbonPage();
    }
}
