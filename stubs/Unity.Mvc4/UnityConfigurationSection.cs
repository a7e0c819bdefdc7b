// Stand-in for Unity.Configuration's UnityConfigurationSection (not served): reads the web.config <unity> section
// (alias, namespace, assembly, container/register with mapTo, name, lifetime and method) and registers it in a container.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Unity;
using Unity.Injection;
using Unity.Lifetime;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        private XElement _xml;

        protected override void DeserializeSection(XmlReader reader)
        {
            _xml = XElement.Load(reader);
        }

        public void Configure(IUnityContainer container)
        {
            Configure(container, null);
        }

        public void Configure(IUnityContainer container, string containerName)
        {
            var aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "singleton", typeof(ContainerControlledLifetimeManager).AssemblyQualifiedName },
                { "perresolve", typeof(PerResolveLifetimeManager).AssemblyQualifiedName },
                { "hierarchical", typeof(HierarchicalLifetimeManager).AssemblyQualifiedName },
                { "transient", typeof(TransientLifetimeManager).AssemblyQualifiedName },
                { "external", typeof(ExternallyControlledLifetimeManager).AssemblyQualifiedName },
                { "perthread", typeof(PerThreadLifetimeManager).AssemblyQualifiedName },
            };
            foreach (var a in Elements(_xml, "alias"))
                aliases[(string)a.Attribute("alias")] = (string)a.Attribute("type");
            var namespaces = Elements(_xml, "namespace").Select(n => (string)n.Attribute("name")).ToList();
            var assemblies = Elements(_xml, "assembly").Select(n => (string)n.Attribute("name")).ToList();

            Func<string, Type> resolve = name =>
            {
                string typeName;
                if (aliases.TryGetValue(name, out typeName)) name = typeName;
                var type = Type.GetType(name);
                if (type != null) return type;
                foreach (var ns in new[] { "" }.Concat(namespaces))
                    foreach (var asm in assemblies)
                    {
                        type = Type.GetType((ns.Length > 0 ? ns + "." : "") + name + ", " + asm);
                        if (type != null) return type;
                    }
                throw new ConfigurationErrorsException("The type name or alias " + name + " could not be resolved.");
            };

            var section = Elements(_xml, "container")
                .FirstOrDefault(c => (string)c.Attribute("name") == containerName);
            if (section == null) return;

            foreach (var register in Elements(section, "register"))
            {
                var from = resolve((string)register.Attribute("type"));
                var mapTo = (string)register.Attribute("mapTo");
                var to = mapTo == null ? from : resolve(mapTo);
                var lifetime = Elements(register, "lifetime").FirstOrDefault();
                var manager = lifetime == null
                    ? new TransientLifetimeManager()
                    : (LifetimeManager)Activator.CreateInstance(resolve((string)lifetime.Attribute("type")));
                var methods = Elements(register, "method").Select(m => (InjectionMember)new InjectionMethod((string)m.Attribute("name"))).ToArray();
                container.RegisterType(from, to, (string)register.Attribute("name"), (ITypeLifetimeManager)manager, methods);
            }
        }

        private static IEnumerable<XElement> Elements(XElement parent, string name)
        {
            return parent.Elements().Where(e => e.Name.LocalName == name);
        }
    }
}
