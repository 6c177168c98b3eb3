/*
 * Named group of formats. The list is created once in the constructor and has no setter, so
 * callers change its contents rather than replace it.
 */
using System;
using System.Collections.Generic;

namespace ValnoRo.FormatManager.BusinessObjects
{
    [Serializable]
    public class ConfigurationGroup
    {
        private readonly List<ConfigurationFormat> _formats;

        public ConfigurationGroup()
        {
            _formats = new List<ConfigurationFormat>();
        }

        public string DisplayName { get; set; }

        public List<ConfigurationFormat> Formats
        {
            get
            {
                return _formats;
            }
        }
    }
}
