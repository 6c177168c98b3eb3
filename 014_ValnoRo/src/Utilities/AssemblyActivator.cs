using System;
using System.IO;
using System.Reflection;
using DevExpress.Xpo;

namespace ValnoRo.Utilities
{
    [Serializable]
    public class AssemblyActivator<I> : Serializer<AssemblyActivator<I>>
    {
        public AssemblyActivator()
        {
        }
        /// <summary>
        /// With a type given, CreateObject goes straight to Activator.CreateInstance and ignores
        /// Location, AssemblyName and ClassName.
        /// </summary>
        public AssemblyActivator(Type typeOfClass)
        {
            TypeOfClass = typeOfClass;
        }
        public AssemblyActivator(AssemblyLocation location, string assemblyName, string className)
        {
            Location = location;
            AssemblyName = assemblyName;
            ClassName = className;
            TypeOfClass = null;
        }

        /// <summary>
        /// Once set, whether directly or after the first successful lookup, this short-circuits
        /// every later CreateObject call.
        /// </summary>
        public Type TypeOfClass { get; set; }
        public AssemblyLocation Location { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }

        public I CreateObject()
        {
            if (TypeOfClass != null)
                return (I)Activator.CreateInstance(TypeOfClass);

            Assembly assembly = null;
            string assemblyPath;
            Type typeOfObject;

            // GardatraModule assemblies are looked up in the folder of the assembly holding
            // GardatraMain; CodeBase is a URI, so the file prefix is stripped first.
            if (Location == AssemblyLocation.GardatraModule)
            {
                // Files pfad auslesen
                string baseDir = Assembly.GetAssembly(typeof(GardatraMain)).CodeBase;
                // Falls im Basepfad file:// mit erhalten ist dieses entfernen
                if(baseDir.ToLower().StartsWith("file:///"))
                    baseDir = baseDir.Substring("file:///".Length);

                assemblyPath = Path.GetDirectoryName(baseDir);
                assemblyPath = new Uri(assemblyPath).LocalPath;
                assemblyPath = Path.Combine(assemblyPath, AssemblyName);
            }
            else
                assemblyPath = AssemblyName;

            try
            {
                // Gac treats AssemblyName as an assembly name resolved by the runtime; every
                // other location treats it as a file path.
                if (Location == AssemblyLocation.Gac)
                    assembly = System.Reflection.Assembly.Load(assemblyPath);
                else
                    assembly = System.Reflection.Assembly.LoadFrom(assemblyPath);
            }
            catch (FileNotFoundException e)
            {
                // Only a missing file is caught at this point; other load exceptions leave
                // CreateObject uncaught.
                GardatraMain.Logger.Error(string.Format("Assembly {0} nicht gefunden", assemblyPath), e);
                return default(I);
            }

            try
            {
                typeOfObject = assembly.GetType(ClassName);
            }
            catch(Exception fileLoadExc)
            {
                GardatraMain.Logger.Error(string.Format("Class {0} not found in Assembly {1} at {2}", ClassName, AssemblyName, assemblyPath), fileLoadExc);
                return default(I);
            }
            // Assembly.GetType returns null rather than throwing when the name is absent, so this
            // check handles the usual not-found case.
            if (typeOfObject == null)
            {
                GardatraMain.Logger.Error(string.Format("Class {0} not found in Assembly {1} at {2}", ClassName, AssemblyName, assemblyPath));
                return default(I);
            }
            else
            {
                // Casten auf Klasse
                TypeOfClass = typeOfObject;
                Object obj = Activator.CreateInstance(typeOfObject);

                return (I) obj;
            }
        }
    }
}
