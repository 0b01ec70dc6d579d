/*
 * Stores a GroupLauncherConfig as JSON in a file under the user's application data folder. The
 * constructor creates the folder and fixes the file path, so LoadConfig and SaveConfig both use
 * the one path held in a field. LoadConfig returns null when no file exists, and SaveConfig
 * rewrites the whole file and either returns true or throws.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;

namespace GroupLauncher.Config
{
    /// <summary>
    /// ConfigManager class to manage saving and loading config
    /// </summary>
    public class ConfigManager
    {
        #region Variables

        /// <summary>
        /// Full path of the config file, set once by Initialize and read by both load and save.
        /// </summary>
        private string _fileLocation;

        #endregion Variables

        #region Constructors

        public ConfigManager()
        {
            Initialize();
        }

        #endregion Constructors

        private void Initialize()
        {
            _fileLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\GroupLauncher";
            if (!Directory.Exists(_fileLocation))
            {
                Directory.CreateDirectory(_fileLocation);
            }
            // The folder path and the returned resource string are joined by plain concatenation,
            // so any separator must come from that string.
            _fileLocation = Path.Combine(_fileLocation + GetResourceString(1080));
        }

        private static string GetResourceString(int id)
        {
            return (string)d.ResourceLookup.no(id);
        }

        /// <summary>
        /// Loads the config from disk and instantiates a GroupLauncherConfig object with it's values.
        /// </summary>
        /// <returns>Instantiated GroupLauncherConfig if an existing config is found, or a null if one isn't found.</returns>
        public GroupLauncherConfig LoadConfig()
        {
            try
            {
                if (!File.Exists(_fileLocation))
                {
                    return null;
                }

                var _configString = "";

                using (var sr = new StreamReader(_fileLocation, Encoding.UTF8))
                {
                    String line;
                    // Lines are joined without their breaks, which JSON does not need between
                    // tokens.
                    while ((line = sr.ReadLine()) != null)
                    {
                        _configString += line;
                    }
                }
                return JsonConvert.DeserializeObject<GroupLauncherConfig>(_configString);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Writes the current config to disk.
        /// </summary>
        public bool SaveConfig(GroupLauncherConfig config)
        {
            try
            {
                var _configString = JsonConvert.SerializeObject(config);
                // Any old file is removed first, so CreateText starts from an empty file and no
                // earlier content remains.
                if (File.Exists(_fileLocation))
                    File.Delete(_fileLocation);
                using (TextWriter tw = File.CreateText(_fileLocation))
                {
                    tw.Write(_configString);
                }
                return true;
            }
            catch (Exception e)
            {
                // Any failure is rethrown with the resource string put before the message and the
                // original exception kept as the inner exception.
                throw new Exception(GetResourceString(1112) + e.Message, e);
            }
        }
    }
}
