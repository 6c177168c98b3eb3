/*
 * Serializable container of format configurations. The constructor fixes Version at 1 with no
 * setter, and the list can be filled but its reference can't be replaced.
 */
using System;
using System.Collections.Generic;
using ValnoRo.Utilities;

namespace ValnoRo.FormatManager.BusinessObjects
{
    [Serializable]
    public class FormatConfigurations : Serializer<FormatConfigurations>
    {
        private readonly List<FormatConfiguration> _configurations;
        private readonly int _version;

        public FormatConfigurations()
        {
            _version = 1;
            _configurations = new List<FormatConfiguration>();
        }

        public int Version
        {
            get { return _version; }
        }

        public List<FormatConfiguration> Configurations => _configurations;
    }
}
