using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Ellalin.Metrology.Common
{
    /// <summary>
    /// An INI file: named sections of name=value keys, with ';' comments. Section and key names
    /// are looked up without regard to case; a missing one reads as null.
    /// </summary>
    public class IniFile
    {
        private readonly IniSectionCollection sections = new IniSectionCollection();

        public IniFile()
        {
        }

        /// <summary>Reads the file; throws IniFileException when it can't be read.</summary>
        public IniFile(string fileName)
        {
            FileName = fileName;
            string[] lines;
            try
            {
                lines = File.ReadAllLines(fileName);
            }
            catch (Exception ex)
            {
                throw new IniFileException(String.Format("Unable to read {0}: {1}", fileName, ex.Message), ex);
            }
            IniSection section = null;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                {
                    continue;
                }
                if (line[0] == '[')
                {
                    int end = line.IndexOf(']');
                    if (end < 0)
                    {
                        throw new IniFileException(String.Format("{0}({1}): section name not closed", fileName, i + 1));
                    }
                    section = sections[line.Substring(1, end - 1).Trim()];
                    if (section == null)
                    {
                        section = new IniSection(line.Substring(1, end - 1).Trim());
                        sections.Add(section);
                    }
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq < 0 || section == null)
                {
                    throw new IniFileException(String.Format("{0}({1}): not a key or a section: {2}", fileName, i + 1, line));
                }
                string value = line.Substring(eq + 1);
                string comment = "";
                int semi = value.IndexOf(';');
                if (semi >= 0)
                {
                    comment = value.Substring(semi + 1).Trim();
                    value = value.Substring(0, semi);
                }
                section.Keys.Add(new IniKey(line.Substring(0, eq).Trim(), value.Trim(), comment));
            }
        }

        public string FileName { get; set; }

        public IniSectionCollection Sections
        {
            get { return sections; }
        }

        /// <summary>Writes the file to FileName; with overwrite false an existing file is kept.</summary>
        public void Save(bool overwrite)
        {
            if (!overwrite && File.Exists(FileName))
            {
                throw new IniFileException(FileName + " already exists");
            }
            var text = new StringBuilder();
            foreach (IniSection section in sections)
            {
                text.AppendFormat("[{0}]", section.Name).AppendLine();
                foreach (IniKey key in section.Keys)
                {
                    text.AppendFormat("{0}={1}", key.Name, key.Value);
                    if (!String.IsNullOrEmpty(key.Comment))
                    {
                        text.Append(" ;").Append(key.Comment);
                    }
                    text.AppendLine();
                }
                text.AppendLine();
            }
            File.WriteAllText(FileName, text.ToString());
        }
    }

    public class IniSectionCollection : IEnumerable<IniSection>
    {
        private readonly List<IniSection> list = new List<IniSection>();
        private readonly Dictionary<string, IniSection> byName = new Dictionary<string, IniSection>(StringComparer.OrdinalIgnoreCase);

        public IniSection this[string name]
        {
            get
            {
                IniSection section;
                return byName.TryGetValue(name, out section) ? section : null;
            }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public void Add(IniSection section)
        {
            byName[section.Name] = section;
            list.Add(section);
        }

        public IEnumerator<IniSection> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class IniSection
    {
        public IniSection(string name)
        {
            Name = name;
            Keys = new IniKeyCollection();
        }

        public string Name { get; private set; }

        public IniKeyCollection Keys { get; private set; }
    }

    public class IniKeyCollection : IEnumerable<IniKey>
    {
        private readonly List<IniKey> list = new List<IniKey>();
        private readonly Dictionary<string, IniKey> byName = new Dictionary<string, IniKey>(StringComparer.OrdinalIgnoreCase);

        public IniKey this[string name]
        {
            get
            {
                IniKey key;
                return byName.TryGetValue(name, out key) ? key : null;
            }
        }

        public void Add(IniKey key)
        {
            if (byName.ContainsKey(key.Name))
            {
                list.Remove(byName[key.Name]);
            }
            byName[key.Name] = key;
            list.Add(key);
        }

        public IEnumerator<IniKey> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class IniKey
    {
        public IniKey(string name, string value, string comment)
        {
            Name = name;
            Value = value;
            Comment = comment;
        }

        public string Name { get; private set; }

        public string Value { get; set; }

        public string Comment { get; set; }
    }

    public class IniFileException : Exception
    {
        public IniFileException(string message) : base(message)
        {
        }

        public IniFileException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
