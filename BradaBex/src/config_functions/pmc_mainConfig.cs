using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Text;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;

using BradaBex.db_functions;
using BradaBex.structures;

namespace BradaBex.config_functions
{
    /// <summary>
    /// Control Configuration class
    /// </summary>
    public class pmc_mainConfig
    {
        private pmc_configuration m_cMainConfig; //!< main configuration
        private String m_szConfigPath; //!< path of the main config
        private String m_szConfigName; //!< name of the main config

        private String m_szProjectPath; //!< actual project path
        private String m_szActualProject; //!< id of the actual selected project
        private CultureInfo m_ciLocalizationSetting; //!< culture info of the GUI

        private SortedList m_slProjectHash; //!< project list (id -> project)
        private Hashtable m_htProjectMap; //!< reverse Hashtable (project name -> id)
        private pmc_db_functions m_dbHandler; //!< database functions
        private bool m_bRegistered; //!< true if registered
        private int m_nToolTipInitialWait; //!< initial wait of the tooltips
        private string m_szRegisteredUser;
        private string m_szRegisteredCompany;
        private DateTime m_dtExpireDate;

        /// <summary>
        /// language init flag for usage in logger
        /// </summary>
        public bool LanguageInitialized
        {
            get;
            set;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="i_szPath">main config path</param>
        /// <param name="i_szName">main config name</param>
        public pmc_mainConfig(String i_szPath, String i_szName, pmc_db_functions i_dbHandler)
        {
            m_szConfigPath = i_szPath;
            m_szConfigName = i_szName;
            m_cMainConfig = new pmc_configuration(i_szPath, i_szName);
            m_slProjectHash = new SortedList();
            m_htProjectMap = new Hashtable();
            m_szActualProject = "";            
            // 1033 is only the value before Init(); Init() replaces it with the configured
            // language.
            m_ciLocalizationSetting = new CultureInfo(1033); // en_US by default, to be updated from config in Init()
            m_dbHandler = i_dbHandler;
            m_szProjectPath = "";
            m_bRegistered = false;
            m_szRegisteredUser = "";
            m_szRegisteredCompany = "";
            m_nToolTipInitialWait = 500;
            LanguageInitialized = false;
        }

        /// <summary>
        /// set expiredate
        /// </summary>
        public DateTime ExpireDate
        {
            set
            {
                m_dtExpireDate = value;
            }
        }

        /// <summary>
        /// Open the configuration
        /// </summary>
        /// <returns>true if success</returns>
        public bool Open()
        {
            bool bSuccess = m_cMainConfig.openConfiguration(false);
            Console.WriteLine("Main Config Open {0}",bSuccess);

            if (bSuccess)
            {
                bSuccess = Init();
            }

            return bSuccess;
        }

        /// <summary>
        /// close the configuration
        /// </summary>
        public void Close()
        {
            m_cMainConfig.saveConfiguration();
        }

        public void SetInitialToolTipWait(TimeSpan i_tsDuration)
        {
            // The longer the software has been in use, the later tooltips appear. For example, 10
            // days gives 1000 ms and 40 days gives 4000 ms.
            if (i_tsDuration.TotalDays < 7)
            {
                m_nToolTipInitialWait = 500;
            }
            else if (i_tsDuration.TotalDays < 21)
            {
                m_nToolTipInitialWait = 1000;
            }
            else if (i_tsDuration.TotalDays < 30)
            {
                m_nToolTipInitialWait = 2000;
            }
            else
            {
                m_nToolTipInitialWait = 4000;
            }
        }

        /// <summary>
        /// Initialize the values and databases
        /// </summary>
        /// <returns>true if success</returns>
        public bool Init()
        {
            String szLanguage = m_cMainConfig.getConfigValue("Language", "1031");
            if (szLanguage == "")
            {
                szLanguage = "1031"; // de_DE
            }
            // A language value that is not numeric, or is not a known LCID, throws here.
            m_ciLocalizationSetting = new CultureInfo(Convert.ToInt32(szLanguage));
            m_dbHandler.LocalizationDB = new pmc_db_localization("localization.sqlite");

            // If the localization database cannot be opened, Init stops before projects, timeout
            // and registration are read.
            if (m_dbHandler.LocalizationDB.OpenDB(false))
            {
                LanguageInitialized = true;

                m_dbHandler.LocalizationDB.LocalizationSettings = m_ciLocalizationSetting;
                m_dbHandler.LocalizationDB.flushGUIIDs();
            }
            else
            {
                return false;
            }           

            String szProjectName;

            bool bLastProjectFound = false;
            String szConfigName;
            string szProjectPath;
            String lastProject = "";

            // get the last project which should be opened on programm start...
            m_szActualProject = m_cMainConfig.getConfigValue("LastProject", "ProjectFile0");

            // get DateTime for first start of Control, needed for sensible displaying of tooltips aka Info Buttons
            DateTime firstStartTime = Convert.ToDateTime(m_cMainConfig.getConfigValue("FirstStart", DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"))));
            // MinValue means no first start has been stored yet, so the current time becomes the
            // first start.
            if (firstStartTime == DateTime.MinValue)
            {
                m_cMainConfig.setConfigValue("FirstStart", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")));
            }
            else
            {
                SetInitialToolTipWait(DateTime.Now - firstStartTime);
            }

            // set the driver timeout to the configfile value...
            int nTimeout = Convert.ToInt32(m_cMainConfig.getConfigValue("Timeout", "0"));

            // A timeout of 0 counts as unset, and the driver's current timeout is written back to
            // the config.
            if (nTimeout == 0)
            {
                m_cMainConfig.setConfigValue("Timeout", m_dbHandler.Driver.Timeout.ToString());
            }
            else
            {
                m_dbHandler.Driver.Timeout = nTimeout;
            }

            // init all projects written in the main configuration
            foreach (KeyValueConfigurationElement key in m_cMainConfig.Settings)
            {
                if (key.Key.StartsWith("ProjectFile"))
                {
                    szConfigName = key.Key;
                    
                    // Project entries whose file no longer exists are skipped, and are left in the
                    // config.
                    if (File.Exists(key.Value) && !m_slProjectHash.Contains(szConfigName))
                    {
                        szProjectPath = m_dbHandler.InitProject(key.Value, false, out szProjectName);
                        // An empty string from InitProject is treated as failure. A non-empty
                        // result is kept with the project.
                        if (szProjectPath != "")
                        {                            
                            if (!m_slProjectHash.Contains(szConfigName))
                            {
                                DateTime dtLastConnect = Convert.ToDateTime(m_dbHandler.ProjectConfig.getConfigValue("LastConnect", DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"))));

                                Project newProject = new Project(m_dbHandler.ProjectConfig.getConfigValue("ProjectName", "Demo"), szProjectPath, key.Value, dtLastConnect);

                                // When two entries share a project name, only the first one loaded
                                // is kept, so both maps stay one-to-one.
                                if (!m_htProjectMap.Contains(newProject.ProjectName))
                                {
                                    m_slProjectHash.Add(szConfigName, newProject);
                                    m_htProjectMap.Add(newProject.ProjectName, szConfigName);
                                    lastProject = szConfigName;

                                    if (m_szActualProject == szConfigName)
                                    {
                                        bLastProjectFound = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // set default project (also used as information to NOT open any project)
            if ((m_szActualProject == "") || (!bLastProjectFound))
            {
                m_szActualProject = lastProject;
            }

            // select the last project on program start
            if (m_slProjectHash.Count > 0)
            {
                // The selected project is opened for real. If that fails, no project stays
                // selected.
                if (m_dbHandler.InitProject(((Project)m_slProjectHash[m_szActualProject]).FileName, true, out szProjectName) == "")
                {
                    m_szActualProject = "";
                }
            }

            // check the registration
            String szSerial = DecodeFrom64(m_cMainConfig.getConfigValue("SerialNumber",""));
            uint uVersion;
            if (szSerial != "")
            {
                if (CheckRegistratioCode(szSerial, out uVersion))
                {
                    m_bRegistered = true;

                    m_szRegisteredUser = DecodeFrom64(m_cMainConfig.getConfigValue("User", ""));
                    m_szRegisteredCompany = DecodeFrom64(m_cMainConfig.getConfigValue("Company", ""));
                }
            }

            return true;
        }

        /// <summary>
        /// change the localization to the given LCID
        /// </summary>
        /// <param name="i_nLCID">LCID of new Localization</param>
        public void SetLanguage(int i_nLCID)
        {
            m_ciLocalizationSetting = new CultureInfo(i_nLCID);

            m_cMainConfig.setConfigValue("Language", i_nLCID.ToString());

            m_dbHandler.LocalizationDB.setLanguage((Int16)i_nLCID);
            m_dbHandler.LocalizationDB.flushGUIIDs();
        }

        /// <summary>
        /// return the project hash list
        /// </summary>
        public SortedList ProjectHash
        {
            get
            {
                return m_slProjectHash;
            }
        }

        /// <summary>
        /// projects reverse map
        /// </summary>
        public Hashtable ProjectMap
        {
            get
            {
                return m_htProjectMap;
            }
        }

        /// <summary>
        /// Get LCID
        /// </summary>
        public int LCID
        {
            get
            {
                return m_ciLocalizationSetting.LCID;
            }
        }

        /// <summary>
        /// Get Language
        /// </summary>
        public string LanguageName
        {
            get
            {
                return m_ciLocalizationSetting.Name;
            }
        }

        /// <summary>
        /// Set the last opened project
        /// </summary>
        public string ActualProject
        {
            set
            {
                m_szActualProject = value;
                m_cMainConfig.setConfigValue("LastProject", m_szActualProject);
            }
        }

        /// <summary>
        /// Return the actual selected project
        /// </summary>
        /// <returns>pointer to the project</returns>
        public Project getActualProject()
        {
            // Returns null while no project is selected or none is loaded.
            if (m_szActualProject != "" && m_slProjectHash != null && m_slProjectHash.Count > 0)
            {
                return (Project)m_slProjectHash[m_szActualProject];
            }

            return null;
        }

        /// <summary>
        /// Get the project name of the actual selected project
        /// </summary>
        public String ProjectName
        {
            get
            {
                if (m_slProjectHash.Count == 0)
                {
                    return "";
                }
                else if (m_szActualProject != "")
                {
                    return ((Project)m_slProjectHash[m_szActualProject]).ProjectName;
                }

                return "";
            }
        }

        public int InitialWait
        {
            get
            {
                return m_nToolTipInitialWait;
            }
        }

        /// <summary>
        /// add a new Project
        /// </summary>
        /// <param name="i_pProject">pointer to new project</param>
        public void AddNewProject(Project i_pProject)
        {
            int nMax = -1;

            // get the maximum project number and use next one for config
            foreach (string szKey in m_slProjectHash.Keys)
            {
                // Keys are expected to start with "ProjectFile", and keys with a non-numeric
                // suffix are ignored. For example, ProjectFile0 and ProjectFile3 lead to
                // ProjectFile4; with no projects, ProjectFile0 is used.
                string szNumber = szKey.Remove(0, "ProjectFile".Length);
                int nNumber;
                if (int.TryParse(szNumber, out nNumber))
                {
                    if (nNumber > nMax)
                    {
                        nMax = nNumber;
                    }
                }
            }

            nMax++;

            m_slProjectHash.Add("ProjectFile" + nMax.ToString(), i_pProject);
            m_htProjectMap.Add(i_pProject.ProjectName, "ProjectFile" + nMax.ToString());
            this.ActualProject = "ProjectFile" + nMax.ToString();

            m_cMainConfig.setConfigValue("ProjectFile" + nMax.ToString(), i_pProject.FileName);
        }

        /// <summary>
        /// Delete a project from main config
        /// </summary>
        /// <param name="i_pProject">pointer to project to delete</param>
        public void DeleteProject(Project i_pProject)
        {
            // The key is looked up through the name map, so the map entry must be removed last.
            // A deleted selected project leaves no project selected.
            if ((string)m_htProjectMap[i_pProject.ProjectName] == m_szActualProject)
            {
                this.ActualProject = "";
            }
            m_slProjectHash.Remove((string)m_htProjectMap[i_pProject.ProjectName]);
            m_cMainConfig.deleteConfigValue((string)m_htProjectMap[i_pProject.ProjectName]);
            m_htProjectMap.Remove(i_pProject.ProjectName);

            m_cMainConfig.saveConfiguration();
        }

        /// <summary>
        /// Return the window title
        /// </summary>
        public String WindowText
        {
            get
            {
                if (m_slProjectHash == null || m_slProjectHash.Count == 0 || m_szActualProject == "")
                {
                    // The translated program name is shown alone when no project is selected.
                    return m_dbHandler.LocalizationDB.translate("Str_ProgramName", "solberex Control V2.0");
                }
                else
                {
                    return m_dbHandler.LocalizationDB.translate("Str_ProgramName", "solberex Control V2.0") + " - " + ((Project)m_slProjectHash[m_szActualProject]).ProjectName;
                }
            }
        }

        /// <summary>
        /// Return the next valid project number
        /// </summary>
        public int NewProjectNumber
        {
            get
            {
                // Every read returns the stored number and stores the next one, so two reads never
                // give the same number.
                int nNumber = Convert.ToInt32(m_cMainConfig.getConfigValue("ProjectNumber", "1"));

                m_cMainConfig.setConfigValue("ProjectNumber", (nNumber + 1).ToString());

                return nNumber;
            }
        }

        /// <summary>
        /// Check a registration code
        /// </summary>
        /// <param name="i_szCode">registration code as a string</param>
        /// <param name="i_nVersion">software version the registration is valid for</param>
        /// <returns>true if code is valid</returns>
        public bool CheckRegistratioCode(String i_szCode, out UInt32 i_nVersion)
        {
            // The version is never set from the code and always stays 0.
            i_nVersion = 0;
            // length test
            if (i_szCode.Length != 16)
            {
                return false;
            }

            UInt32 nRegister1, nRegister2;
            // Upper-casing lets lower-case hex letters pass as well.
            String szCode = i_szCode.ToUpper();
            Regex regex = new Regex("^[A-F0-9]*$");

            // test for a valid hexa string
            if (!regex.IsMatch(szCode))
            {
                return false;
            }

            nRegister1 = 0;
            nRegister2 = 0;

            int i;
            // init them
            for (i = 0; i < 8; i++)
            {
                // The first character fills the lowest nibble. For example, "1" at position 0 adds
                // 0x1 and at position 1 adds 0x10. The last eight characters fill register 2 the
                // same way.
                if (szCode[i] >= '0' && szCode[i] <= '9')
                {
                    nRegister1 |= (UInt32)(((UInt32)szCode[i] - (UInt32)48) << (i * 4));
                }
                else
                {
                    nRegister1 |= (UInt32)((((UInt32)szCode[i] - (UInt32)65) + (UInt32)10) << (i * 4));
                }
            }

            for (i = 8; i < 16; i++)
            {
                if (szCode[i] >= '0' && szCode[i] <= '9')
                {
                    nRegister2 |= (UInt32)(((UInt32)szCode[i] - (UInt32)48) << ((i - 8) * 4));
                }
                else
                {
                    nRegister2 |= (UInt32)((((UInt32)szCode[i] - (UInt32)65) + (UInt32)10) << ((i - 8) * 4));
                }
            }

            UInt16 nCheck = 0;
            UInt16[] imap = new UInt16[6];
            for (i = 0; i < 6; i++)
            {
                imap[i] = 0;
            }

            // assemble the check variable
            for (i = 0; i < 8; i++)
            {
                // Bit 0 of every nibble forms the 16-bit check word: register 1 gives the low byte
                // and register 2 the high byte.
                nCheck |= (UInt16)((nRegister1 & ((UInt16)1 << i * 4)) > 0 ? (0x0001 << i) : 0);
                nCheck |= (UInt16)((nRegister2 & ((UInt16)1 << i * 4)) > 0 ? (0x0100 << i) : 0);
            }

            // setup imap
            int j;
            for (i = 0; i < 8; i++)
            {
                for (j = 0; j < 3; j++)
                {
                    // The remaining three bits of each of the 16 nibbles, 48 bits in all, are
                    // packed in order into the six bytes of imap.
                    imap[((i * 3) + j) / 8] |= (UInt16)((nRegister1 & ((UInt16)1 << i * 4 + j + 1)) > 0 ? (0x0001 << ((i * 3) + j) % 8) : 0);
                    imap[(((i + 8) * 3) + j) / 8] |= (UInt16)((nRegister2 & ((UInt16)1 << i * 4 + j + 1)) > 0 ? (0x0001 << ((i * 3) + j) % 8) : 0);
                }
            }

            // check the check variable
            UInt16 idxA = 0xff;
            UInt16 idxB = 0xff;

            // The six imap bytes are mixed into two bytes. The code is valid only if they equal
            // the check word built above.
            for (i = 0; i < 6; i++)
            {
                UInt16 tmp;

                tmp = imap[i];
                tmp = (UInt16)(tmp ^ idxB);
                idxB = tmp;

                tmp = (UInt16)(tmp >> 4);
                tmp = (UInt16)(tmp ^ idxB);
                idxB = tmp;

                tmp = (UInt16)((tmp << 5) | (tmp >> 3));

                UInt16 tmp2 = tmp;

                tmp &= 0x1f;
                tmp = (UInt16)(tmp ^ idxA);
                idxA = tmp;

                tmp = tmp2;
                tmp = (UInt16)((tmp << 7) | (tmp >> 1));
                tmp &= 0xf0;
                tmp = (UInt16)(tmp ^ idxA);
                idxA = tmp;

                tmp = tmp2;
                tmp &= 0xe0;
                tmp = (UInt16)(tmp ^ idxB);

                idxB = idxA;
                idxA = tmp;
                idxA &= 0x00ff;
                idxB &= 0x00ff;
            }

            // idxB becomes the high byte and idxA the low byte, matching the layout of nCheck.
            UInt16 nCheck2 = idxB;
            nCheck2 = (UInt16)(nCheck2 << 8);
            nCheck2 |= idxA;
            if (nCheck2 != nCheck)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// encode the input string into base64
        /// </summary>
        /// <param name="i_szToEncode">input string</param>
        /// <returns>encoded string</returns>
        public string EncodeTo64(string i_szToEncode)
        {
            // Characters outside ASCII do not survive this encoding.
            byte[] toEncodeAsBytes = System.Text.ASCIIEncoding.ASCII.GetBytes(i_szToEncode);
            string returnValue = System.Convert.ToBase64String(toEncodeAsBytes);

            return returnValue;
        }

        /// <summary>
        /// decode the base64 string
        /// </summary>
        /// <param name="i_szToDecode">input string</param>
        /// <returns>decoded string</returns>
        public string DecodeFrom64(string i_szToDecode)
        {
            byte[] encodedDataAsBytes = System.Convert.FromBase64String(i_szToDecode);
            // Decoding uses the system default code page, not ASCII.
            string returnValue = System.Text.ASCIIEncoding.Default.GetString(encodedDataAsBytes);

            return returnValue;
        }

        /// <summary>
        /// Set or get the project path
        /// </summary>
        public String ProjectPath
        {
            set
            {
                m_szProjectPath = value;
            }
            get
            {
                return m_szProjectPath;
            }
        }

        /// <summary>
        /// Get main configuration pointer
        /// </summary>
        public pmc_configuration MainConfig
        {
            get
            {
                return m_cMainConfig;
            }
        }

        /// <summary>
        /// Get registered user information
        /// </summary>
        public string RegisteredUser
        {
            get
            {
                return m_szRegisteredUser;
            }
        }

        /// <summary>
        /// Get registered user company information
        /// </summary>
        public string RegisteredCompany
        {
            get
            {
                return m_szRegisteredCompany;
            }
        }

        /// <summary>
        /// Return if product is registered
        /// </summary>
        public bool IsRegistered
        {
            get
            {
                return m_bRegistered;
            }
        }
    }
}
