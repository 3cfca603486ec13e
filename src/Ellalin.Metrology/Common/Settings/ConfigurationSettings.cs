using System;
using System.IO;
using System.Linq;

namespace Ellalin.Metrology.Common.Settings
{
    /// <summary>
    /// A settings file. Section paths nest with a backslash and a leading backslash names the root;
    /// a missing section or key reads as null, and setting a key creates what is missing. The file
    /// is an INI file with one [section path] per section.
    /// </summary>
    public class ConfigurationSettings
    {
        private readonly ConfigurationSection root = new ConfigurationSection("");

        public string FileName { get; set; }

        public ConfigurationSection this[string sectionPath]
        {
            get { return Find(sectionPath, false); }
        }

        public string this[string sectionPath, string key]
        {
            get
            {
                ConfigurationSection section = Find(sectionPath, false);
                return section == null ? null : section.GetValue(key, null);
            }
            set
            {
                Find(sectionPath, true).Values[key] = value;
            }
        }

        public void AddSection(ConfigurationSection section)
        {
            root.AddSection(section);
        }

        /// <summary>Writes every section to FileName; the folder must exist.</summary>
        public void Save()
        {
            var ini = new IniFile { FileName = FileName };
            foreach (ConfigurationSection section in root.Sections)
            {
                AddToIni(ini, section, section.Name);
            }
            ini.Save(true);
        }

        internal static ConfigurationSettings Load(string fileName)
        {
            var settings = new ConfigurationSettings { FileName = fileName };
            if (File.Exists(fileName))
            {
                foreach (IniSection iniSection in new IniFile(fileName).Sections)
                {
                    ConfigurationSection section = settings.Find(iniSection.Name, true);
                    foreach (IniKey key in iniSection.Keys)
                    {
                        section.Values[key.Name] = key.Value;
                    }
                }
            }
            return settings;
        }

        private static void AddToIni(IniFile ini, ConfigurationSection section, string path)
        {
            var iniSection = new IniSection(path);
            foreach (var pair in section.Values)
            {
                iniSection.Keys.Add(new IniKey(pair.Key, pair.Value, ""));
            }
            ini.Sections.Add(iniSection);
            foreach (ConfigurationSection child in section.Sections)
            {
                AddToIni(ini, child, path + "\\" + child.Name);
            }
        }

        private ConfigurationSection Find(string sectionPath, bool create)
        {
            ConfigurationSection section = root;
            foreach (string name in sectionPath.Split('\\').Where(n => n.Length > 0))
            {
                ConfigurationSection child = section.GetSection(name);
                if (child == null)
                {
                    if (!create)
                    {
                        return null;
                    }
                    child = new ConfigurationSection(name);
                    section.AddSection(child);
                }
                section = child;
            }
            return section;
        }
    }
}
