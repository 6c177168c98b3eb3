/*
 * Three property-metadata attributes. LocalizedDescriptionAttribute replaces its resource key with
 * the resource string once, at construction, while the two sort-position attributes only carry an
 * integer order, one for properties and one for categories.
 */
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace ValnoRo.Utilities
{
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private ResourceManager resourceManager = new ResourceManager("ValnoRo.Properties.Resources", Assembly.GetExecutingAssembly());
        /// <summary>
        /// The lookup runs when the attribute is instantiated, so the UI culture current at that
        /// moment decides the text.
        /// </summary>
        public LocalizedDescriptionAttribute(string resource)
        { 
            if (resourceManager != null)
                DescriptionValue = resourceManager.GetString(resource);
        }
    }
    public class PropertysSortPositionAttribute : System.Attribute
    {
        public int SortPosition { get; }
        public PropertysSortPositionAttribute(int value)
        {
            this.SortPosition = value;
        }
    }
    public class CategorySortPositionAttribute : System.Attribute
    {
        public int SortPosition { get; }
        public CategorySortPositionAttribute(int value)
        {
            this.SortPosition = value;
        }
    }
}
