/*
 * Serializable named configuration that holds a list of ConfigurationGroup objects; ToString gives
 * the text shown for it.
 */
using System;
using System.Collections.Generic;
using ValnoRo.Properties;
using ValnoRo.Utilities;

namespace ValnoRo.FormatManager.BusinessObjects
{
    [Serializable]
    public class FormatConfiguration : Serializer<FormatConfiguration>
    {
        private readonly List<ConfigurationGroup> _groups;

        public FormatConfiguration()
        {
            _groups = new List<ConfigurationGroup>();
            // Starting at Guid.Empty gives Id a value, so ToString shows Name; only setting Id to
            // null selects the own-configuration text.
            Id = Guid.Empty;
        }

        public Guid? Id { get; set; }

        public string Name { get; set; }

        public bool IsDefaultConfiguration { get; set; }

        public List<ConfigurationGroup> Groups => _groups;

        public override string ToString()
        {
            if (Id.HasValue)
            {
                if (IsDefaultConfiguration)
                {
                    // For example, a default configuration named "Std" gives "Std" followed by a
                    // space and the default suffix resource.
                    return string.Format("{0} {1}",Name, Resources.FormatConfiguration_ToString__Default);    
                }
                else
                {
                    return Name;
                }
            }
            else
            {
                return Resources.FormatConfiguration_OwnConfiguration;
            }
        }
    }
}
