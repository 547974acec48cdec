// Stand-in for Microsoft.Web.Administration, which is not served here: the server's configuration
// (applicationHost) as sections of elements kept in memory for the life of the server manager, so
// that what is added can be read back; nothing is written to an IIS, which is not on this machine.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Web.Administration
{
    public sealed class Configuration
    {
        private readonly Dictionary<string, ConfigurationSection> sections = new Dictionary<string, ConfigurationSection>();

        public ConfigurationSection GetSection(string sectionPath, string locationPath)
        {
            string key = sectionPath + "|" + locationPath;
            ConfigurationSection section;
            if (!sections.TryGetValue(key, out section))
                sections[key] = section = new ConfigurationSection();
            return section;
        }
    }

    public class ConfigurationElement
    {
        public ConfigurationAttributeCollection Attributes { get; } = new ConfigurationAttributeCollection();

        public object this[string attributeName]
        {
            get { return Attributes[attributeName].Value; }
            set { Attributes[attributeName].Value = value; }
        }
    }

    public sealed class ConfigurationSection : ConfigurationElement
    {
        private readonly ConfigurationElementCollection collection = new ConfigurationElementCollection();

        public ConfigurationElementCollection GetCollection()
        {
            return collection;
        }
    }

    public sealed class ConfigurationAttribute
    {
        public ConfigurationAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public object Value { get; set; }
    }

    public sealed class ConfigurationAttributeCollection : IEnumerable<ConfigurationAttribute>
    {
        private readonly Dictionary<string, ConfigurationAttribute> attributes = new Dictionary<string, ConfigurationAttribute>();

        public ConfigurationAttribute this[string name]
        {
            get
            {
                ConfigurationAttribute attribute;
                if (!attributes.TryGetValue(name, out attribute))
                    attributes[name] = attribute = new ConfigurationAttribute(name);
                return attribute;
            }
        }

        public IEnumerator<ConfigurationAttribute> GetEnumerator() => attributes.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class ConfigurationElementCollection : ConfigurationElement, IEnumerable<ConfigurationElement>
    {
        private readonly List<ConfigurationElement> elements = new List<ConfigurationElement>();

        public int Count => elements.Count;

        public ConfigurationElement CreateElement(string elementTagName)
        {
            return new ConfigurationElement();
        }

        public ConfigurationElement Add(ConfigurationElement element)
        {
            elements.Add(element);
            return element;
        }

        public IEnumerator<ConfigurationElement> GetEnumerator() => elements.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
