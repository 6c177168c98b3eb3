using System;

namespace ValnoRo.UserManagement
{
    /// <summary>
    /// One user attribute value. ToString gives the form "Name (Caption) - Value [DescriptorID]"
    /// for display.
    /// </summary>
    public interface IUserAttribute
    {
        /// <summary>
        /// Gets the name of the attribute.
        /// </summary>
        /// <value>The name of the attribute.</value>
        String Name { get; }

        /// <summary>
        /// Gets the caption of the attribute.
        /// </summary>
        /// <value>The caption.</value>
        String Caption { get; }

        /// <summary>
        /// Gets the value of the user attribute.
        /// </summary>
        /// <value>The value.</value>
        String Value { get; }

        /// <summary>
        /// Gets the name and caption of the attribute as this format 
        /// Name (Caption) - Value [DescriptorID]
        /// </summary>
        /// <returns>"Name (Caption) - Value [DescriptorID]"</returns>
        String ToString();
    }
}
