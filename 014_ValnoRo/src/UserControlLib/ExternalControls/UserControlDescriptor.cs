using System.Drawing;
using ValnoRo.UserControlLib.BusinessObjects;
using ValnoRo.Utilities;

namespace ValnoRo.UserControlLib.ExternalControls
{
    /// <summary>
    /// One registered view element of the user control manager: where its control comes from
    /// (assembly and class, or the factory of an add-in) and how it is shown.
    /// </summary>
    public class UserControlDescriptor
    {
        public UserControlDescriptor(string controlId, UserControlFlags flags, AssemblyLocation assemblyLocation, string assemblyName,
            string className, string displayName, Image smallImage, Image largeImage, IGardatraViewElementFactory factory)
        {
            ControlId = controlId;
            Flags = flags;
            AssemblyLocation = assemblyLocation;
            AssemblyName = assemblyName;
            ClassName = className;
            DisplayName = displayName;
            SmallImage = smallImage;
            LargeImage = largeImage;
            Factory = factory;
        }

        public string ControlId { get; }

        public UserControlFlags Flags { get; }

        public AssemblyLocation AssemblyLocation { get; }

        public string AssemblyName { get; }

        public string ClassName { get; }

        public string DisplayName { get; }

        public Image SmallImage { get; }

        public Image LargeImage { get; }

        public IGardatraViewElementFactory Factory { get; }
    }
}
