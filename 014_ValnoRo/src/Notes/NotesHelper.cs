/*
 * Loads optional notes components from the application's module path at run time.
 * IsNotesProviderExist only checks that NotesProvider.dll exists. The two factory methods load an
 * assembly by file name, find a type by its full name and create it with its parameterless
 * constructor. A type that cannot be found is logged and returns null.
 */
using System;
using System.IO;
using System.Reflection;
using ValnoRo.ProtocolParser.Interfaces;

namespace ValnoRo.Notes
{
    public static class NotesHelper
    {
        #region Methods

        /// <summary>
        /// Checks for the file only; it does not load the assembly or verify its contents.
        /// </summary>
        public static bool IsNotesProviderExist()
        {
            if (File.Exists(Path.Combine(GardatraMain.ModulePath, "NotesProvider.dll")))
            {
                return true;
            }
            return false;
        }
         
        public static INotesController GetNotesController()
        {
            // The full type name must match exactly what the provider assembly defines, because
            // GetType looks the name up as given.
            const string typeName = "Gardatra.NotesProvider.Classes.NotesController";
            Assembly assembly = null;
            // LoadFrom runs outside the try block, so a missing or unloadable file raises an
            // exception to the caller; IsNotesProviderExist checks the same path first.
            assembly = Assembly.LoadFrom(Path.Combine(GardatraMain.ModulePath, "NotesProvider.dll"));

            Type type;
            try
            {
                type = assembly.GetType(typeName);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error creating Class " + typeName, ex);
                return null;
            }
            // Assembly.GetType returns null rather than throwing when the name is not found, and
            // that case is handled here.
            if (type == null)
            {
                GardatraMain.Logger.Error("Error creating ClassType " + typeName);
                return null;
            }
            
            // Needs a public parameterless constructor; exceptions from construction are not
            // caught in this method.
            object obj = Activator.CreateInstance(type);

            // An object that does not implement INotesController produces null, without a log
            // entry.
            if (obj is INotesController controller)
            {
                return controller;
            }
            return null;
        }

        public static object GetNotesDataSource()
        {
            const string typeName = "Gardatra.Synchronization.NotesSyncProvider.Classes.NotesDataSource";
            Assembly assembly = null;
            assembly = Assembly.LoadFrom(Path.Combine(GardatraMain.ModulePath, "NotesSyncProvider.dll"));

            Type type;
            try
            {
                type = assembly.GetType(typeName);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error creating Class " + typeName, ex);
                return null;
            }
            if (type == null)
            {
                GardatraMain.Logger.Error("Error creating ClassType " + typeName);
                return null;
            }

            // The data source is returned as a plain object, so callers have to cast it to
            // whatever type they expect.
            return Activator.CreateInstance(type);
        }
        #endregion
    }
}
