using System;
using System.IO;
using System.Reflection;
using ValnoRo.Utilities;
using log4net;

namespace ValnoRo.ExportManager.Classes
{
    /// <summary>
    /// Class that is used to activate external classes by reflection.
    /// </summary>
    public class AssemblyActivator <T, I> : Serializer<T>
    {
        public AssemblyLocation Location { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }


        internal I CreateObject()
        {
            Assembly assembly;
            // Only the module location prefixes the name with the module path. Gac loads by name
            // through Assembly.Load, and every other location uses LoadFrom with the name as a
            // path; only FileNotFoundException is caught.
            string name = Location == AssemblyLocation.GardatraModule ? $"{GardatraMain.ModulePath}\\{AssemblyName}" : AssemblyName;
            try
            {
                assembly = Location == AssemblyLocation.Gac ? Assembly.Load(name) : Assembly.LoadFrom(name);
            }
            catch (FileNotFoundException ex) { GardatraMain.Logger.Error("Error creating Object " + name, ex); return default(I); }

            Type type;
            try
            {
                type = assembly.GetType(ClassName);
            }
            catch (Exception ex) { GardatraMain.Logger.Error("Error creating Class " + ClassName, ex); return default(I); }
            if (type == null)
            {
                GardatraMain.Logger.Error("Error creating ClassType " + ClassName);
                return default(I);
            }
            return (I)Activator.CreateInstance(type);
        }
    }
}
