using System.Collections.Generic;

namespace Ellalin.Metrology.Common.Settings
{
    /// <summary>
    /// Holds one ConfigurationSettings per file path, loaded from the file at its first lookup.
    /// </summary>
    public class SettingsManager
    {
        private static readonly SettingsManager instance = new SettingsManager();
        private readonly Dictionary<string, ConfigurationSettings> files = new Dictionary<string, ConfigurationSettings>();

        public static SettingsManager Instance
        {
            get { return instance; }
        }

        public ConfigurationSettings this[string filePath]
        {
            get
            {
                lock (files)
                {
                    ConfigurationSettings settings;
                    if (!files.TryGetValue(filePath, out settings))
                    {
                        settings = ConfigurationSettings.Load(filePath);
                        files.Add(filePath, settings);
                    }
                    return settings;
                }
            }
        }
    }
}
