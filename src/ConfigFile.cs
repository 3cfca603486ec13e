using System.IO;
using Ellalin.Metrology.Common;
using Ellalin.Metrology.Common.Settings;

namespace BridgeTest
{
    internal class ConfigFile
    {

        #region Properties

        /// <summary>
        /// Every read runs GetSettings again, including the existence check and the settings
        /// manager lookup.
        /// </summary>
        internal static ConfigurationSettings AppSettings
        {
            get
            {
                return GetSettings();
            }
        }
        #endregion

        private static ConfigurationSettings GetSettings()
        {
            var settingsManager = SettingsManager.Instance;
            var info = new FileInfo(
                KnownFolders.UserAppDataPath
                );
            var configFilePath = info.FullName + Path.DirectorySeparatorChar + "bridgetest.settings";
            // Lowercasing makes every call use the same path string for the existence check, the
            // saved file name and the manager lookup.
            configFilePath = configFilePath.ToLowerInvariant();

            if (!File.Exists(configFilePath))
            {
                // The folder may not exist on first run, and Save needs it. CreateDirectory does
                // nothing if the folder is already there. It is the lowercased path's own folder.
                Directory.CreateDirectory(Path.GetDirectoryName(configFilePath));
                var settings = new ConfigurationSettings { FileName = configFilePath };
                settings.Save();
            }

            return settingsManager[configFilePath];
        }

    }
}
