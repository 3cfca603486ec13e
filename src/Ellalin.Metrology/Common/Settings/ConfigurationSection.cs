using System;
using System.Collections.Generic;

namespace Ellalin.Metrology.Common.Settings
{
    /// <summary>
    /// A named group of settings: string values by key, and sections nested inside it.
    /// </summary>
    public class ConfigurationSection
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<ConfigurationSection> sections = new List<ConfigurationSection>();

        public ConfigurationSection(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        internal IDictionary<string, string> Values
        {
            get { return values; }
        }

        internal IList<ConfigurationSection> Sections
        {
            get { return sections; }
        }

        /// <summary>The nested section of that name, or null.</summary>
        public ConfigurationSection GetSection(string name)
        {
            return sections.Find(s => String.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public void AddSection(ConfigurationSection section)
        {
            sections.Add(section);
        }

        /// <summary>Sets the key to value, adding the key when it is missing.</summary>
        public void AddKey(string key, string value)
        {
            values[key] = value;
        }

        /// <summary>The value of the key, or defaultValue when the key is missing.</summary>
        public string GetValue(string key, string defaultValue)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }
    }
}
