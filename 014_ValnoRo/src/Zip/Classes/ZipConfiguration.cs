using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ValnoRo.Utilities;

namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// Zip configuration to save and restore all configurations to use this provider
    /// </summary>
    [Serializable]
    public class ZipConfiguration : Serializer<ZipConfiguration>
    {
        /// <summary>
        /// Version
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// is user in moble mode ?
        /// </summary>
        public bool MobileMode { get; set; }

        /// <summary>
        /// Used when deciding whether a restored configuration may be reloaded; see the default set
        /// in the constructor.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Get all registered providers
        /// </summary>
        public List<ZipProviderInfo> ProviderInfos { get; }

        /// <summary>
        /// Configurations for all providers
        /// </summary>
        [XmlIgnore]
        public IZipProviderConfigurations ProviderConfigurations { get; set; }

        /// <summary>
        /// General client settings
        /// </summary>
        [XmlIgnore]
        public ZipClientSettings ClientSettings { get; set; }

        /// <summary>
        /// Version starts at 1 and the provider list is never null on a new instance.
        /// </summary>
        public ZipConfiguration()
        {
            Version = 1;
            // ProviderInfos has no setter, so XML deserialization fills this list instead of
            // replacing it.
            ProviderInfos = new List<ZipProviderInfo>();
            //In case of restore if no timestamp is set any reload attempt would be declined
            TimeStamp = new DateTime(2018, 1, 1);
        }
    }

    /// <summary>
    /// Describes one provider as an assembly and type name that can be loaded again after
    /// deserialization.
    /// </summary>
    [Serializable]
    public class ZipProviderInfo
    {
        /// <summary>
        /// after deserialization 
        /// use this property to reload the providers 
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Supported country code
        /// </summary>
        public string CountryCode { get; set; }

        /// <summary>
        /// Provider location
        /// </summary>
        public AssemblyLocation ProviderLocation { get; set; }

        /// <summary>
        /// Assembly name
        /// </summary>
        public string AssemblyName { get; set; }

        /// <summary>
        /// Type Name
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Provider name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Parameterless constructor for XML serialization; Active stays false here.
        /// </summary>
        public ZipProviderInfo()
        {
        }

        public ZipProviderInfo(string name, string countryCode, AssemblyLocation providerLocation,
            string assemblyName, string typeName)
        {
            // Providers created in code start active; deserialized ones take Active from the
            // stored data.
            Active = true;
            Name = name;
            CountryCode = countryCode;
            ProviderLocation = providerLocation;
            AssemblyName = assemblyName;
            TypeName = typeName;
        }
    }
}
