// Stand-in for Microsoft.Practices.Unity.Configuration (not served): reads the <unity> section (aliases, namespaces,
// assemblies, container registrations with lifetimes) and registers it in a real Unity 5 container.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Unity;
using Unity.Lifetime;

namespace Microsoft.Practices.Unity.Configuration
{
    /// <summary>
    /// The configuration section holding a unity XML block. Configure registers the types of its
    /// default (unnamed, else first) container element.
    /// </summary>
    public class UnityConfigurationSection : ConfigurationSection
    {
        private XElement _xml;

        protected override void DeserializeSection(XmlReader reader)
        {
            _xml = XElement.Load(reader);
        }

        /// <summary>
        /// Applies the registrations to the container (a Unity container).
        /// </summary>
        public UnityConfigurationSection Configure(object container)
        {
            var unity = (IUnityContainer)container;
            if (_xml == null)
                return this;
            var aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var alias in Elements(_xml, "alias").Concat(Elements(_xml, "typeAliases").SelectMany(e => Elements(e, "typeAlias"))))
                aliases[(string)alias.Attribute("alias")] = (string)alias.Attribute("type");
            var namespaces = Elements(_xml, "namespace").Select(e => (string)e.Attribute("name")).ToList();
            var assemblies = Elements(_xml, "assembly").Select(e => (string)e.Attribute("name")).ToList();

            var containers = Elements(_xml, "container").Concat(Elements(_xml, "containers").SelectMany(e => Elements(e, "container"))).ToList();
            // When no container is unnamed, this stub takes the first one. The real section's
            // Configure without a container name applies only the unnamed container.
            var target = containers.FirstOrDefault(c => string.IsNullOrEmpty((string)c.Attribute("name"))) ?? containers.FirstOrDefault();
            if (target == null)
                return this;

            foreach (var register in target.Descendants().Where(e => e.Name.LocalName == "register" || e.Name.LocalName == "type"))
            {
                Type from = ResolveType((string)register.Attribute("type"), aliases, namespaces, assemblies);
                string mapTo = (string)register.Attribute("mapTo");
                Type to = string.IsNullOrEmpty(mapTo) ? from : ResolveType(mapTo, aliases, namespaces, assemblies);
                string name = (string)register.Attribute("name");
                var lifetime = Elements(register, "lifetime").FirstOrDefault();
                var manager = CreateLifetime(lifetime == null ? null : (string)lifetime.Attribute("type"), aliases);
                // Only the mapping, name and lifetime are registered here. Constructor, property
                // and method injection elements under a registration are ignored, unlike the real
                // section, which applies them.
                unity.RegisterType(from, to, string.IsNullOrEmpty(name) ? null : name, manager);
            }
            return this;
        }

        private static IEnumerable<XElement> Elements(XElement parent, string localName)
            => parent.Elements().Where(e => e.Name.LocalName == localName);

        private static ITypeLifetimeManager CreateLifetime(string typeName, Dictionary<string, string> aliases)
        {
            if (string.IsNullOrEmpty(typeName))
                return new global::Unity.Lifetime.TransientLifetimeManager();
            if (aliases.TryGetValue(typeName, out string aliased))
                typeName = aliased;
            string shortName = typeName.Split(',')[0].Trim();
            shortName = shortName.Substring(shortName.LastIndexOf('.') + 1);
            switch (shortName.ToLowerInvariant())
            {
                case "singleton":
                case "containercontrolledlifetimemanager":
                    return new global::Unity.Lifetime.ContainerControlledLifetimeManager();
                case "perthread":
                case "perthreadlifetimemanager":
                    return new PerThreadLifetimeManager();
                case "external":
                case "externallycontrolledlifetimemanager":
                    return new ExternallyControlledLifetimeManager();
                case "hierarchical":
                case "hierarchicallifetimemanager":
                    return new HierarchicalLifetimeManager();
                case "perresolve":
                case "perresolvelifetimemanager":
                    return new PerResolveLifetimeManager();
                case "transient":
                case "transientlifetimemanager":
                    return new global::Unity.Lifetime.TransientLifetimeManager();
                default:
                    throw new ConfigurationErrorsException("Unknown lifetime type " + typeName);
            }
        }

        private static Type ResolveType(string typeName, Dictionary<string, string> aliases, List<string> namespaces, List<string> assemblies)
        {
            if (aliases.TryGetValue(typeName, out string aliased))
                typeName = aliased;
            Type type = Type.GetType(typeName, false);
            if (type != null)
                return type;
            string[] parts = typeName.Split(new[] { ',' }, 2);
            var candidates = new List<string> { parts[0].Trim() };
            candidates.AddRange(namespaces.Select(ns => ns + "." + parts[0].Trim()));
            var assemblyNames = parts.Length > 1 ? new List<string> { parts[1].Trim() } : assemblies;
            foreach (string assemblyName in assemblyNames)
            {
                Assembly assembly = Assembly.Load(assemblyName);
                foreach (string candidate in candidates)
                {
                    type = assembly.GetType(candidate, false);
                    if (type != null)
                        return type;
                }
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                foreach (string candidate in candidates)
                {
                    type = assembly.GetType(candidate, false);
                    if (type != null)
                        return type;
                }
            throw new ConfigurationErrorsException("Type not found: " + typeName);
        }
    }
}
