/*
 * Reads and edits the appSettings section of one configuration file chosen by path, rather than
 * the running program's own file. A caller sets the file through a constructor or ConfigFile,
 * calls openConfiguration to load it, then reads or changes keys in memory. Only saveConfiguration
 * writes them back. The loaded Configuration is the shared state: key methods return a default or
 * false while it is null, and ClearConfigFile and Settings need it loaded.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace BradaBex
{
    public class pmc_configuration
    {
        private string m_szConfigFile;
        private string m_szName;

        /// <summary>
        /// Holds the file name that OpenMappedExeConfiguration loads; the ConfigFile setter keeps
        /// it in step with m_szConfigFile.
        /// </summary>
        private ExeConfigurationFileMap m_cfFileMap;
        private Configuration m_cConfiguration;

        public pmc_configuration(string i_szName)
        {
            m_szName = i_szName;
            m_szConfigFile = "";
            m_cfFileMap = new ExeConfigurationFileMap();
            m_cConfiguration = null;
        }

        public pmc_configuration(string i_szPath, string i_szName)
        {
            m_szName = i_szName;
            m_cfFileMap = new ExeConfigurationFileMap();
            // Path and name are joined with no separator, so the path needs its trailing one:
            // "conf/" and "app.config" give "conf/app.config". Going through the property also
            // fills the file map.
            this.ConfigFile = i_szPath + i_szName;
            m_cConfiguration = null;
        }

        public string ConfigFile
        {
            get
            {
                return m_szConfigFile;
            }
            set
            {
                m_szConfigFile = value;
                m_cfFileMap.ExeConfigFilename = m_szConfigFile;
            }
        }

        public string Name
        {
            get
            {
                return m_szName;
            }
        }

        ///<summary>
        /// Closes Configuration File
        /// </summary>
        public void Close()
        {
            // With the path emptied, openConfiguration and saveConfiguration return false.
            m_szConfigFile = "";
            m_cfFileMap = null;
            m_cConfiguration = null;
        }

        ///<summary>
        /// Open the configuration file
        /// <param name="i_bIsNew">If true, succeeds even when the file does not exist yet</param>
        /// </summary>
        public bool openConfiguration(bool i_bIsNew)
        {
            Console.WriteLine("Config File: {0}", m_szConfigFile);
            // An empty path returns false without trying to open anything.
            if (m_szConfigFile != "")
            {
                try
                {
                    m_cConfiguration = ConfigurationManager.OpenMappedExeConfiguration(m_cfFileMap, ConfigurationUserLevel.None);
                    // Opening does not fail for a missing file. HasFile says whether the file
                    // exists on disk, and i_bIsNew lets a caller accept a missing file and start
                    // it empty.
                    if (m_cConfiguration.HasFile || i_bIsNew)
                    {
                        return true;
                    }
                }
                catch (System.Configuration.ConfigurationException)
                {
                    return false;
                }
            }
            return false;
        }


        public void ClearConfigFile()
        {
            // Clears only the loaded copy; the file changes when saveConfiguration runs. It needs
            // openConfiguration first.
            m_cConfiguration.AppSettings.Settings.Clear();
        }

        ///<summary>
        /// Modifies the Configuration by Saving the Configuration File
        /// </summary>
        public bool saveConfiguration()
        {

            if (m_szConfigFile != "" && m_cConfiguration != null)
            {
                try
                {
                    
                    // Full mode writes every property, not only the changed ones.
                    m_cConfiguration.Save(ConfigurationSaveMode.Full);
                    return true;
                }
                catch (System.Configuration.ConfigurationException)
                {
                    return false;
                }
            }
            return false;
        }

        ///<summary>
        /// Returns value of key
        /// <param name="i_szKey">Intended Key</param>
        /// <param name="i_szDefaultValue">Returned if the key is not found</param>
        /// </summary>
        public string getConfigValue(string i_szKey, string i_szDefaultValue)
        {
            if (m_cConfiguration == null)
            {
              
                return i_szDefaultValue;
            }

            // If the file does not exist yet, the default is returned even for keys already set in
            // memory by setConfigValue.
            if (m_cConfiguration.HasFile)
            {
                foreach (KeyValueConfigurationElement key in m_cConfiguration.AppSettings.Settings)
                {
                    if (key.Key == i_szKey)
                    {
                        return key.Value;
                    }
                }
            }
            return i_szDefaultValue;
        }

        /// <summary>
        /// Sets the Specified Value to the corresponding Key
        /// -  adds key-value if key doesn't exist
        /// </summary>
        public bool setConfigValue(string i_szKey, string i_szValue)
        {
            if (m_cConfiguration == null)
                return false;
            // Checks if KEY already Exists
            bool isKeyExisting = false;
            // Updates in place every element whose key matches. Editing Value does not change the
            // collection, so the loop stays valid.
            foreach (KeyValueConfigurationElement key in m_cConfiguration.AppSettings.Settings)
            {
                if (key.Key == i_szKey)
                {
                    key.Value = i_szValue;
                    isKeyExisting = true;
                }
            }

            if (!isKeyExisting)
            {
                m_cConfiguration.AppSettings.Settings.Add(i_szKey, i_szValue);
            }
            // True means an existing key was updated; false means the key was added or nothing is
            // loaded.
            return isKeyExisting;
        }

        public bool deleteConfigValue(string i_szKey)
        {
            if (m_cConfiguration == null)
                return false;
            // Checks if KEY already Exists
            bool isKeyExisting = false;
            foreach (KeyValueConfigurationElement key in m_cConfiguration.AppSettings.Settings)
            {
                if (key.Key == i_szKey)
                {
                    isKeyExisting = true;
                }
            }

            if (isKeyExisting)
            {
                // The key is removed only after the scan finds it, and the return value says
                // whether it was there.
                m_cConfiguration.AppSettings.Settings.Remove(i_szKey);
            }
            return isKeyExisting;
        }

        public KeyValueConfigurationCollection Settings
        {
            get
            {
                // Needs openConfiguration first; before that the configuration is null.
                return m_cConfiguration.AppSettings.Settings;
            }
        }

    }
}
