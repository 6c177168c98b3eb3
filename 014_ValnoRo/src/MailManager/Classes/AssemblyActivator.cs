using System;
using System.IO;
using System.Reflection;

using ValnoRo.Utilities;

namespace ValnoRo.MailManager.Classes
{
  /// <summary>
  /// Loads an assembly named by configuration and instantiates ClassName from it as I; the settings
  /// themselves are serializable through the base class.
  /// </summary>
  public class AssemblyActivator<T, I> : Serializer<T>
  {
    /// <summary>
    /// Gibt an in welchem Ordner die zu ladende Assembly liegt
    /// </summary>
    public AssemblyLocation Location { get; set; }
    /// <summary>
    /// Assemblyname der zu ladenden Assembly
    /// </summary>
    public string AssemblyName { get; set; }
    /// <summary>
    /// ClassName der zu instanzierenden Klasse
    /// </summary>
    public string ClassName { get; set; }

    /// <summary>
    /// Die instanzier Methode
    /// </summary>
    /// <returns></returns>
    internal I CreateObject()
    {
      Assembly assembly = null;
      // Only GardatraModule locations are resolved against the module folder; every other location
      // uses AssemblyName unchanged.
      string TempAssembly = Location == AssemblyLocation.GardatraModule ? string.Format(@"{0}\{1}", GardatraMain.ModulePath, AssemblyName) : AssemblyName;

      try
      {
        // LoadFrom treats the name as a file path, Load treats it as an assembly display name.
        if (Location != AssemblyLocation.Gac)
          //wenn ByteArray == false und eine normale Datei aus dem Dateisystem geladen werden soll
          assembly = Assembly.LoadFrom(TempAssembly);
        else
          assembly = Assembly.Load(TempAssembly);
      }
      catch (System.IO.FileNotFoundException fex)
      {
        GardatraMain.Logger.Error("Error creating Object " + TempAssembly, fex);
        // A missing file yields default(I) after logging; other load errors are not caught here.
        return default(I);
      }
      //init the on the Fly created Type
      Type type;
      try
      {
        type = assembly.GetType(ClassName);
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error("Error creating Class " + ClassName, ex);
        return default(I);
      }
      if (type == null)
      {
        GardatraMain.Logger.Error("Error creating ClassType " + ClassName);
        return default(I);
      }
      return (I)Activator.CreateInstance(type);
    }
  }
}
