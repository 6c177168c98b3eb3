/*
 * Display-name attribute that takes a resource key and keeps it in ResourceKey; at construction it
 * replaces the shown name with the matching string from the application's resources.
 */
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace ValnoRo.Utilities
{
    public class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        public string ResourceKey { get; }

        private ResourceManager resourceManager = new ResourceManager("ValnoRo.Properties.Resources", Assembly.GetExecutingAssembly());
        public LocalizedDisplayNameAttribute(string resource)
            : base(resource)
        {
            this.ResourceKey = resource;
            if (resourceManager != null)
            {
                this.DisplayNameValue = resourceManager.GetString(resource);
            }
        }
    }
}
