/*
 * Category attribute whose text is a resource key. The base class receives the key, and
 * GetLocalizedString later looks it up in the application's resources; ResourceKey keeps the key
 * itself.
 */
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace ValnoRo.Utilities
{
    public class LocalizedCategoryAttribute : CategoryAttribute
    {
        public string ResourceKey { get; }

        private ResourceManager resourceManager = new ResourceManager("ValnoRo.Properties.Resources", Assembly.GetExecutingAssembly());
        public LocalizedCategoryAttribute(string resource)
            : base(resource)
        {
            this.ResourceKey = resource;
        }

        protected override string GetLocalizedString(string value)
        {
            if (resourceManager == null)
            {
                return value;
            }
            else
            {
                return resourceManager.GetString(value);
            }
        }
    }
}
