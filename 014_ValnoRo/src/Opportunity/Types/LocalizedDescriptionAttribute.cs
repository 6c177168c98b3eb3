/*
 * Supplies a description looked up from a resource class by key at read time, so the text follows
 * the current UI culture.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace ValnoRo.Opportunity.Types
{
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private readonly ResourceManager _resourceManager;
        private readonly string _resourceKey;

        public LocalizedDescriptionAttribute( string resourceKey, Type resourceType ) 
        {
            _resourceManager = new ResourceManager( resourceType );
            _resourceKey = resourceKey;
        }

        public override string Description
        {
            get
            {
                // GetString returns null for an absent key. A null or blank result falls back to
                // the key in double brackets, so key Foo shows [[Foo]].
                string displayName = _resourceManager.GetString( _resourceKey );

                return string.IsNullOrWhiteSpace(displayName)
                    ? "[[" + _resourceKey + "]]" 
                    : displayName;
            }
        }
    }
}
