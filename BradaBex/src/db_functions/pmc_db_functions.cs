/*
 * Opens, creates and closes one project at a time: it reads a project configuration file, opens or
 * creates four database files next to it (config, summary, details, events), and registers the
 * inverters from the config database with the driver. InitProject and NewProject each close any
 * current project first and then fill the shared fields; CloseActualProject saves the
 * configuration and resets them. The database properties stay null until a project opens. Version
 * helpers derive a display version from the assembly version and read single dot-separated
 * segments, which CheckDatabases uses to reject databases written by older software. Errors reach
 * callers as a read-once message through getLastError.
 */
using System;
using System.Collections;
using System.IO;
using BradaBex.structures;
using BradaBex.driver_functions;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;

namespace BradaBex.db_functions {
    public class pmc_db_functions {
        /// <summary>
        /// Derives a display version from CVSNAME. When the name contains '_', the text after the
        /// first '_' is kept minus its last two characters, and '-' becomes '.'. A name without '_'
        /// is returned as is. Example: "abc_0-9-1rc2xy" gives "0.9.1rc2", which becomes "0.9.1 (RC
        /// 2)" in long form or "v0.9.1rc2" in short form.
        /// </summary>
        public static string InitVersion(bool i_bShort) {
            string szResult = pmc_db_functions.CVSNAME;

            if (szResult.IndexOf('_')!=-1) {
                szResult = szResult.Substring(szResult.IndexOf('_') + 1);
                szResult = szResult.Substring(0, szResult.Length - 2);
                szResult = szResult.Replace('-', '.');
                // The short form only adds the "v" prefix; Beta and RC rewriting happen only in
                // the long form. A name ending in "b" is handled before one containing "rc".
                if (i_bShort) {
                    szResult = szResult.Insert(0, "v");
                } else if (szResult.EndsWith("b")) {
                    szResult = szResult.Substring(0, szResult.Length-1) + " Beta";
                } else if (szResult.Contains("rc")) {
                    // Drops the last three characters ("rc" plus one character) and keeps only the
                    // final character as the RC number.
                    szResult = szResult.Substring(0, szResult.Length-3) + " (RC " + szResult.Substring(szResult.Length-1, 1) + ")";
                }
            }

            return szResult;
        }

        /// <summary>
        /// Positions of the dot-separated segments: VERSION is the first and BUILD the fourth.
        /// GetSWVersionTag loops up to this value.
        /// </summary>
        public enum VersionTag { VERSION=0, MAJOR, MINOR, BUILD}

        /// <summary>
        /// Returns the integer in one dot-separated segment, or -1 when that segment is missing or
        /// not an integer. An empty string falls back to this program's own long version from
        /// InitVersion.
        /// </summary>
        public static int GetSWVersionTag(VersionTag i_eTag, string i_szVersionString) {
            string szVersionString;
            if (i_szVersionString != "") {
                szVersionString = i_szVersionString;
            } else {
                szVersionString = InitVersion(false);
            }

            int nStart = -1;
            int nEnd = -1;

            // Each pass moves the window to the next dot-separated segment. When no further dot is
            // found, the segment runs to the end of the string; a tag past the last segment is -1.
            for (int a=0; a<=(int)i_eTag; a++) {
                if (nEnd == szVersionString.Length) {
                    return -1;
                }
                nStart = nEnd;
                nEnd = szVersionString.IndexOf('.', nEnd+1);
                if (nEnd==-1) {
                    nEnd = szVersionString.Length;
                }
            }

            string szTag = szVersionString.Substring(nStart+1, nEnd-(nStart+1));

            int nResult;
            // A segment with extra text does not parse. "0.9.1 Beta" gives -1 for MINOR because
            // that segment is "1 Beta".
            if (int.TryParse(szTag, out nResult)) {
                return nResult;
            } else {
                return -1;
            }
        }

        /// <summary>
        /// Starts with no project. All database and configuration references are null until
        /// InitProject or NewProject succeeds, and the logging interval starts at 600. The
        /// localization database is not opened here; it is set separately through LocalizationDB.
        /// </summary>
        public pmc_db_functions(pmc_driver_wrapper i_dwDriver) {
            m_dwDriver = i_dwDriver;
            m_dbConfig = null;
            m_dbDetails = null;
            m_dbSummary = null;
            m_dbEvents = null;
            m_dbLocalization = null;
            m_cProjektConfig = null;
            m_rReimbursement = null;
            m_szProjectName = "";
            m_dtLastData = DateTime.MinValue;
            m_nLoggingIntervall = 600;
            m_bDatabasesInited = false;
        }

        #region Properties ============================================================================================
        public pmc_driver_wrapper Driver {
            get {
                return m_dwDriver;
            }
        }

        public pmc_db_config ConfigDB {
            get {
                return m_dbConfig;
            }
        }
        public pmc_db_details DetailsDB {
            get {
                return m_dbDetails;
            }
        }
        public pmc_db_summary SummaryDB {
            get {
                return m_dbSummary;
            }
        }
        public pmc_db_events EventsDB {
            get {
                return m_dbEvents;
            }
        }

        /// <summary>
        /// Stands outside the project lifecycle: CloseActualProject leaves it alone, and translate
        /// and translateControl need it set before use.
        /// </summary>
        public pmc_db_localization LocalizationDB {
            get {
                return m_dbLocalization;
            }
            set {
                m_dbLocalization = value;
            }
        }

        /// <summary>
        /// Write-only. Empty text is ignored, so an earlier message is not overwritten by "". A
        /// non-empty message is marked pending for getLastError.
        /// </summary>
        public string Exception {
            set {
                if (value!="") {
                    m_szException = value;
                    m_bIsException = true;
                }
            }
        }

        /// <summary>
        /// Read-once: returns the pending message and clears the flag, so a second call returns ""
        /// until a new non-empty message is set.
        /// </summary>
        public string getLastError() {
            if (m_bIsException) {                
                m_bIsException = false;
                return m_szException;
            } else {
                return "";
            }
        }

        public pmc_configuration ProjectConfig {
            get {
                return m_cProjektConfig;
            }
        }
        #endregion

        #region Database Functions ============================================================================================
        /// <summary>
        /// Does nothing when no project configuration is open. Otherwise it saves the configuration
        /// before closing it and closes each database that was opened; InitDataBases can stop
        /// partway, so some may be null. It then restores the constructor defaults, so
        /// DataBasesInitialized reads false.
        /// </summary>
        public void CloseActualProject() {
            if (m_cProjektConfig != null) {
                m_cProjektConfig.saveConfiguration();
                m_cProjektConfig.Close();
                m_cProjektConfig = null;
                m_rReimbursement = null;
                if (m_dbConfig!=null) m_dbConfig.closeDB();
                m_dbConfig = null;
                if (m_dbDetails!=null) m_dbDetails.closeDB();
                m_dbDetails = null;
                if (m_dbSummary != null) m_dbSummary.closeDB();
                m_dbSummary = null;
                if (m_dbEvents !=null) m_dbEvents.closeDB();
                m_dbEvents = null;
                m_dtLastData = DateTime.MinValue;
                m_nLoggingIntervall = 600;
                m_bDatabasesInited = false;
                m_szProjectName = "";
            }
        }

        public bool CheckDatabases() {
            string szVersion = m_dbConfig.SWVersion;
            if (pmc_db_functions.GetSWVersionTag(VersionTag.VERSION, szVersion) == 0 && pmc_db_functions.GetSWVersionTag(VersionTag.MAJOR, szVersion) == 9 && pmc_db_functions.GetSWVersionTag(VersionTag.MINOR, szVersion) == 1 && pmc_db_functions.GetSWVersionTag(VersionTag.BUILD, szVersion) < 38) return false; 

            szVersion = m_dbDetails.SWVersion;
            if (pmc_db_functions.GetSWVersionTag(VersionTag.VERSION, szVersion) == 0 && pmc_db_functions.GetSWVersionTag(VersionTag.MAJOR, szVersion) == 9 && pmc_db_functions.GetSWVersionTag(VersionTag.MINOR, szVersion) == 1 && pmc_db_functions.GetSWVersionTag(VersionTag.BUILD, szVersion) < 38) return false; 

            szVersion = m_dbSummary.SWVersion;
            if (pmc_db_functions.GetSWVersionTag(VersionTag.VERSION, szVersion) == 0 && pmc_db_functions.GetSWVersionTag(VersionTag.MAJOR, szVersion) == 9 && pmc_db_functions.GetSWVersionTag(VersionTag.MINOR, szVersion) == 1 && pmc_db_functions.GetSWVersionTag(VersionTag.BUILD, szVersion) < 38) return false;

            szVersion = m_dbEvents.SWVersion;
            if (pmc_db_functions.GetSWVersionTag(VersionTag.VERSION, szVersion) == 0 && pmc_db_functions.GetSWVersionTag(VersionTag.MAJOR, szVersion) == 9 && pmc_db_functions.GetSWVersionTag(VersionTag.MINOR, szVersion) == 1 && pmc_db_functions.GetSWVersionTag(VersionTag.BUILD, szVersion) < 38) return false;

            return true;
        }

        /// <summary>
        /// Opens or creates the databases in the fixed order config, summary, details, events. Each
        /// file is the project path joined by '\\' with a name from the project configuration, such
        /// as the default "config.sqlite". Stops at the first failure and returns false, leaving
        /// the databases made so far in their fields for CloseActualProject to close. Needs an open
        /// project configuration, and sets m_bDatabasesInited only when all four succeed.
        /// </summary>
        public bool InitDataBases(string i_szProjectPath, bool i_bNew) {
            if (m_cProjektConfig!=null) {
                if (i_bNew) {
                    m_dbConfig = new pmc_db_config(i_szProjectPath + "\\" + m_cProjektConfig.getConfigValue("ConfigDatabase", "config.sqlite"));
                    if (m_dbConfig.InitDB(m_cProjektConfig.Name, "", pmc_db_functions.InitVersion(false), m_dwDriver.Version)) {
                        m_dbSummary = new pmc_db_summary(i_szProjectPath + "\\" + m_cProjektConfig.getConfigValue("SummaryDatabase", "summary.sqlite"));
                        // The summary and details databases are created from the descriptions
                        // collected by getDataDescriptionFromDriver. The stored descriptions are
                        // then read back, so DDHash matches what the file holds.
                        if (m_dbSummary.InitDB(m_cProjektConfig.Name, "", pmc_db_functions.InitVersion(false), m_dwDriver.Version, m_htTempSummaryHash)) {
                            m_dbSummary.DDHash = m_dbSummary.readbackDataDescription();
                            m_dbDetails = new pmc_db_details(i_szProjectPath + "\\" + m_cProjektConfig.getConfigValue("DetailsDatabase", "details.sqlite"));
                            if (m_dbDetails.InitDB(m_cProjektConfig.Name, "", pmc_db_functions.InitVersion(false), m_dwDriver.Version, m_htTempDetailsHash)) {
                                m_dbDetails.DDHash = m_dbDetails.readbackDataDescription();
                                m_dbEvents = new pmc_db_events(i_szProjectPath + "\\" + m_cProjektConfig.getConfigValue("EventsDatabase", "events.sqlite"));
                                if (m_dbEvents.InitDB(m_cProjektConfig.Name, "", pmc_db_functions.InitVersion(false), m_dwDriver.Version)) {
                                    m_bDatabasesInited = true;
                                    return true;
                                }
                            }
                        }
                    }
                } else {
                    m_dbConfig = new pmc_db_config(i_szProjectPath + "\\" + m_cProjektConfig.getConfigValue("ConfigDatabase", "config.sqlite"));
                    if (m_dbConfig.OpenDB(false)) {
                        m_dbSummary = new pmc_db_summary(i_szProjectPath + "\\" + m_cProjektConfig.getConfigValue("SummaryDatabase", "summary.sqlite"));
                        if (m_dbSummary.OpenDB(false)) {
                            m_dbDetails = new pmc_db_details(i_szProjectPath + "\\" + m_cProjektConfig.getConfigValue("DetailsDatabase", "details.sqlite"));
                            if (m_dbDetails.OpenDB(false)) {
                                m_dbEvents = new pmc_db_events(i_szProjectPath + "\\" + m_cProjektConfig.getConfigValue("EventsDatabase", "events.sqlite"));
                                if (m_dbEvents.OpenDB(false)) {
                                    m_bDatabasesInited = true;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Splits a full file name at the last '\\' or '/' and the last '.'. Example: "C:\\p\\solar.pmc"
        /// gives the path "C:\\p", the name "solar" and the suffix ".pmc". Returns false when
        /// either character is missing.
        /// </summary>
        private bool getProjectPath(string i_szFullName, out string i_szProjectPath, out string i_szProjectName, out string i_szSuffix) {
            i_szProjectName = "";
            i_szProjectPath = "";
            i_szSuffix = "";

            // Both separator kinds are accepted, but callers rebuild the configuration path with
            // '\\'.
            int nLastSep = i_szFullName.LastIndexOfAny(new char[] { '\\', '/' });
            int nLastPoint = i_szFullName.LastIndexOf('.');
            if (nLastSep != -1 && nLastPoint != -1) {
                i_szProjectPath = i_szFullName.Substring(0, nLastSep);
                i_szProjectName = i_szFullName.Substring(nLastSep + 1, nLastPoint - (nLastSep + 1));
                i_szSuffix = i_szFullName.Substring(nLastPoint);
                return true;
            } else {
                return false;
            }
        }


        /// <summary>
        /// Registers each inverter from the config database with the driver. Empty user names and
        /// passwords are not copied, so those InverterData fields keep the values they had after
        /// construction. Group goes into real_serialnumber and Address is cast to a byte. Driver
        /// errors are cleared once, after all inverters are added; a null or empty table does
        /// nothing.
        /// </summary>
        private void CheckInverters() {
            if (m_dbConfig.InverterTable != null && m_dbConfig.InverterTable.Count > 0) {
                foreach (Inverter cInverter in m_dbConfig.InverterTable.Values) {
                    pmc_driver_wrapper.InverterData cDriverData = new pmc_driver_wrapper.InverterData();
                    cDriverData.Host = cInverter.HostAddress;
                    cDriverData.DownloadPort = cInverter.DownloadPort;
                    cDriverData.OnlinePort = cInverter.OnlinePort;
                    if (cInverter.Username != "") cDriverData.User = cInverter.Username;
                    if (cInverter.Password != "") cDriverData.Password = cInverter.Password;
                    cDriverData.name = cInverter.Name;
                    cDriverData.serialnumber = cInverter.SerialNumber;
                    cDriverData.real_serialnumber = cInverter.Group;
                    cDriverData.addr = (byte)cInverter.Address;
                    m_dwDriver.AddInverter(cDriverData);
                }
                m_dwDriver.ClearErrors();
            }
        }

        /// <summary>
        /// Opens an existing project from the full path of its configuration file. Returns the
        /// project directory, with the stored project name as the out value, or "" with everything
        /// closed on any failure. Any current project is closed first. With i_bCheckInverters set,
        /// databases from older software are rejected and the inverters are registered with the
        /// driver.
        /// </summary>
        public string InitProject(string i_szConfigName, bool i_bCheckInverters, out string i_szProjectName) {
            i_szProjectName = "";
            string szSuffix;
            string szProjPath;
            string szProjName;

            if (getProjectPath(i_szConfigName, out szProjPath, out szProjName, out szSuffix)) {
                CloseActualProject();
                m_cProjektConfig = new pmc_configuration(szProjName);
                // The file name is rebuilt from its parts, so "C:/data/plant.pmc" is opened as
                // "C:/data\\plant.pmc".
                m_cProjektConfig.ConfigFile = szProjPath + "\\" + szProjName + szSuffix;
                if (m_cProjektConfig.openConfiguration(false)) {
                    m_szProjectName  = m_cProjektConfig.getConfigValue("ProjectName", "Demo");
                    // LastData is parsed with en-US culture, so the stored text reads the same on
                    // any system locale. Convert throws on text it cannot parse; unlike CO2Factor
                    // and StartYield, LastData and LoggingInterval have no fallback.
                    m_dtLastData     = Convert.ToDateTime(m_cProjektConfig.getConfigValue("LastData", "0001-01-01 00:00:00"), new CultureInfo("en-US"));
                    m_nLoggingIntervall = Convert.ToInt32(m_cProjektConfig.getConfigValue("LoggingInterval", "10"));
                    if (InitDataBases(szProjPath, false)) {
                        if (i_bCheckInverters) {
                            if (!CheckDatabases()) {
                                CloseActualProject();
                                return "";
                            }
                        }

                        // Reads the details column descriptions from the database. Every column
                        // whose header starts with "analog" then gets the custom descriptions kept
                        // in the config database; a null result from getCustomDataDescription
                        // leaves that column unchanged.
                        m_dbDetails.DDHash = m_dbDetails.readbackDataDescription();

                        foreach (string szHeader in m_dbDetails.DDHash.Keys) {
                            if (szHeader.StartsWith("analog")) {
                                Hashtable htCustomDesc = m_dbConfig.getCustomDataDescription(szHeader);
                                if (htCustomDesc!=null) {
                                    DataDescription ddDataDesc = (DataDescription)m_dbDetails.DDHash[szHeader];
                                    foreach (string szKey in htCustomDesc.Keys) {
                                        CustomDataDescription cDesc = (CustomDataDescription)htCustomDesc[szKey];
                                        ddDataDesc.addCustomDescription(cDesc, szKey);
                                    }
                                }
                            }

                        }

                        m_dbSummary.DDHash = m_dbSummary.readbackDataDescription();
                        // CheckInverters reads the inverter table only after InitSensorMapping and
                        // buildInverterHash have run and the driver's actual group has been
                        // cleared.
                        m_dbConfig.InitSensorMapping();
                        m_dbConfig.buildInverterHash();
                        m_dwDriver.ClearActualGroup();

                        if (i_bCheckInverters) {
                            CheckInverters();
                        }

                        // PPeak defaults to 0.1 and is parsed with en-US culture, so a decimal
                        // point is expected whatever the system locale.
                        m_dbSummary.PPeak           = System.Convert.ToDouble(m_cProjektConfig.getConfigValue("PPeak", "0.1"), new CultureInfo("en-US"));
                        m_rReimbursement            = new Reimbursement();

                        // "EEG", which is also the default, selects EEG reimbursement with an
                        // installation type: "roof", "facade", or open field for any other text.
                        // The startup year defaults to the current year and is stored as 1 January
                        // of that year. Any other reference selects manual reimbursement with the
                        // fixed AllowanceSet value.
                        if (m_cProjektConfig.getConfigValue("AllowanceReference", "EEG")=="EEG") {
                            m_rReimbursement.ReimbursementType = Reimbursement.ReimbursementTypes.REIMBURSEMENT_EEG;
                            string szInstType = m_cProjektConfig.getConfigValue("InstallationType", "roof");

                            if (szInstType == "roof") {
                                m_rReimbursement.InstallationType = Reimbursement.InstallationTypes.INSTALLATION_ROOF;
                            } else if (szInstType == "facade") {
                                m_rReimbursement.InstallationType = Reimbursement.InstallationTypes.INSTALLATION_FACADE;
                            } else {
                                m_rReimbursement.InstallationType = Reimbursement.InstallationTypes.INSTALLATION_OPEN_FIELD;
                            }
                            m_rReimbursement.StartUpYear        = new DateTime(Convert.ToInt32(m_cProjektConfig.getConfigValue("StartupYear", DateTime.Now.Year.ToString())),1,1);
                            m_rReimbursement.PlantSize          = Convert.ToDouble(m_cProjektConfig.getConfigValue("PlantSize", "0"), new CultureInfo("en-US"));
                        } else {
                            m_rReimbursement.ReimbursementType  = Reimbursement.ReimbursementTypes.REIMBURSEMENT_MANUAL;
                            m_rReimbursement.SetAllowance       = Convert.ToDouble(m_cProjektConfig.getConfigValue("AllowanceSet", "0.0"), new CultureInfo("en-US"));
                        }

                        double dValue;
                        // CO2Factor and StartYield fall back to 0.92 and 0.0 when getDoubleValue
                        // cannot parse the stored text.
                        if (getDoubleValue(m_cProjektConfig.getConfigValue("CO2Factor", "0.92"), out dValue)) {
                            m_rReimbursement.CO2Factor      = dValue;
                        } else {
                            m_rReimbursement.CO2Factor      = 0.920;
                        }
                        if (getDoubleValue(m_cProjektConfig.getConfigValue("StartYield", "0.0"), out dValue)) {
                            m_rReimbursement.StartYield      = dValue;
                        } else {
                            m_rReimbursement.StartYield      = 0.0;
                        }

                        i_szProjectName = m_szProjectName;
                        return szProjPath;
                    }
                }
            }
            CloseActualProject();
            return "";
        }

        /// <summary>
        /// Descriptions taken from the driver by getDataDescriptionFromDriver, which InitDataBases
        /// hands on when it creates new summary and details databases. They are not cleared
        /// afterwards.
        /// </summary>
        private Hashtable m_htTempDetailsHash;
        private Hashtable m_htTempSummaryHash;

        /// <summary>
        /// Converts the driver's summary and details column descriptions into DataDescription
        /// entries keyed by column name, with ColRef and DictRef both set to that name. Details are
        /// read only when the summary hash is non-null. When the driver returns null, the temporary
        /// hashes keep their earlier values.
        /// </summary>
        private void getDataDescriptionFromDriver(pmc_driver_wrapper i_dwDriver) {
            Hashtable htDD = i_dwDriver.getSummaryDDHash();
            if (htDD != null) {
                m_htTempSummaryHash = new Hashtable();

                piko_inverter_driver.DataDescription cDataDesc;
                DataDescription cDesc;

                foreach (string szKey in htDD.Keys) {
                    cDataDesc = (piko_inverter_driver.DataDescription)htDD[szKey];
                    cDesc = new DataDescription();
                    cDesc.ColRef        = szKey;
                    cDesc.DictRef       = szKey;
                    cDesc.Unit          = cDataDesc.m_szUnit;
                    cDesc.DataSize      = (short)cDataDesc.m_nDataSize;
                    cDesc.DataPrecision = pmc_db_database.getPrecisionValue(cDataDesc.m_dDataPrecision);
                    cDesc.setDataType((char)cDataDesc.m_cDataType);
                    cDesc.Position      = (short)cDataDesc.m_nPosition;
                    // Both timestamp and serialnumber are marked, so the primary key spans the two
                    // columns.
                    if (cDesc.ColRef == "timestamp" || cDesc.ColRef == "serialnumber") cDesc.PrimaryKey = true;
                    m_htTempSummaryHash.Add(szKey, cDesc);
                }

                htDD = i_dwDriver.getDetailsDDHash();
                if (htDD != null) {
                    m_htTempDetailsHash = new Hashtable();
                    foreach (string szKey in htDD.Keys) {
                        cDataDesc = (piko_inverter_driver.DataDescription)htDD[szKey];
                        cDesc = new DataDescription();
                        cDesc.ColRef        = szKey;
                        cDesc.DictRef       = szKey;
                        cDesc.Unit          = cDataDesc.m_szUnit;
                        cDesc.DataSize      = (short)cDataDesc.m_nDataSize;
                        cDesc.DataPrecision = pmc_db_database.getPrecisionValue(cDataDesc.m_dDataPrecision);
                        cDesc.setDataType((char)cDataDesc.m_cDataType);
                        cDesc.Position      = (short)cDataDesc.m_nPosition;
                        if (cDesc.ColRef == "timestamp" || cDesc.ColRef == "serialnumber") cDesc.PrimaryKey = true;
                        m_htTempDetailsHash.Add(szKey, cDesc);
                    }
                } 
            }
        }

        /// <summary>
        /// Creates a new project from a configuration file path and returns its directory, or "" on
        /// failure. An existing file is refused with the message "::ConfigFileAlreadyExists::", and
        /// a missing directory is created. The new configuration holds only ProjectName, set to the
        /// file name without its suffix, before the databases are created from i_dwDriver's column
        /// descriptions. m_szProjectName is not set here and stays "" until the ProjectName setter
        /// is used.
        /// </summary>
        public string NewProject(string i_szProjectName, pmc_driver_wrapper i_dwDriver) {
            string szSuffix;
            string szProjPath;
            string szProjName;

            if (getProjectPath(i_szProjectName, out szProjPath, out szProjName, out szSuffix)) {
                string szFullName = szProjPath + "\\" + szProjName + szSuffix;
                if (!File.Exists(szFullName)) {
                    try {
                        if (!Directory.Exists(szProjPath)) Directory.CreateDirectory(szProjPath);
                        if (!File.Exists(szFullName)) {
                            CloseActualProject();
                            m_cProjektConfig         = new pmc_configuration(szProjName);
                            m_cProjektConfig.ConfigFile = szFullName;
                            if (m_cProjektConfig.openConfiguration(true)) {
                                m_cProjektConfig.ClearConfigFile();
                                m_cProjektConfig.setConfigValue("ProjectName", szProjName);
                                m_cProjektConfig.saveConfiguration();

                                getDataDescriptionFromDriver(i_dwDriver);
                                if (InitDataBases(szProjPath, true)) {
                                    m_rReimbursement = new Reimbursement();
                                    return szProjPath;
                                }
                            }
                        } else Exception = "::ConfigFileAlreadyExists::";
                    } catch (Exception e) {
                        // Exceptions from directory or file handling become the pending message
                        // for getLastError instead of propagating. The other failure paths, such
                        // as a bad path or failed configuration or database setup, return ""
                        // without setting a message.
                        Exception = e.Message;
                        return "";
                    }
                } else Exception = "::ConfigFileAlreadyExists::";
            }
            return "";
        }

        #endregion

        #region Config Extraction Functions ============================================================================
        /// <summary>
        /// Looks up an inverter by serial number in the config database's table and returns null
        /// when it is absent. Needs an open project.
        /// </summary>
        public Inverter getInverter(string i_szSerialNo) {
            if (m_dbConfig.InverterTable.Contains(i_szSerialNo)) {
                return (Inverter)m_dbConfig.InverterTable[i_szSerialNo];
            } else {
                return null;
            }
        }

        /// <summary>
        /// Replaces the "#serialkey#" placeholder with the inverter's name when the event's serial
        /// number is in the table. Otherwise the message is returned unchanged, placeholder
        /// included.
        /// </summary>
        public string getMessage(Event i_eEvent) {
            string szMessage;
            if (i_eEvent.SerialNumber != "" && m_dbConfig.InverterTable.ContainsKey(i_eEvent.SerialNumber)) {
                Inverter iInverter = (Inverter)m_dbConfig.InverterTable[i_eEvent.SerialNumber];
                szMessage = i_eEvent.Message.Replace("#serialkey#", iInverter.Name);
            } else {
                szMessage = i_eEvent.Message;
            }
            return szMessage;
        }

        #endregion

        #region Config Values =========================================================================================
        /// <summary>
        /// The setter writes non-empty names through to the project configuration, so a project
        /// must be open. An empty name only clears the field.
        /// </summary>
        public string ProjectName {
            get {
                return m_szProjectName;
            }
            set {
                m_szProjectName = value;
                if (m_szProjectName!="") m_cProjektConfig.setConfigValue("ProjectName", m_szProjectName);
            }
        }

        public Reimbursement ActualReimbursement {
            get {
                return m_rReimbursement;
            }
        }

        public int LoggingIntervall {
            get {
                return 600;
            }
            // The new value is written to the configuration only while a project name is set.
            set {
                m_nLoggingIntervall = value;
                if (m_szProjectName!="") m_cProjektConfig.setConfigValue("LoggingInterval", m_nLoggingIntervall.ToString());
            }
        }

        public bool DataBasesInitialized {
            get {
                return m_bDatabasesInited;
            }
        }

        public DateTime LastData {
            get {
                return m_dtLastData;
            }
            // Changes only the in-memory value; nothing here writes it back to the configuration.
            set {
                m_dtLastData = value;
            }
        }
        #endregion

        #region Localization Functions ==================================================================================

        public string translate(string i_szDictID, string i_szDefault) {
            return m_dbLocalization.translate(i_szDictID, i_szDefault);
        }

        public void translateControl(ToolTip i_ttGlobalToolTip, Control i_cControl, int i_nInitialWait) {
            m_dbLocalization.translateControl(i_ttGlobalToolTip, i_cControl, i_nInitialWait);
        }
        #endregion

        #region DD Hashes =============================================================================================


        /// <summary>
        /// Null when no project databases are open. Otherwise it is the details database's
        /// description table, which InitProject extends with custom analog descriptions.
        /// </summary>
        public Hashtable DetailsDDHash {
            get {
                if (m_dbDetails!=null) {
                    return m_dbDetails.DDHash;
                } else {
                    return null;
                }
            }
        }

        public Hashtable SummaryDDHash {
            get {
                if (m_dbSummary != null) {
                    return m_dbSummary.DDHash;
                } else {
                    return null;
                }
            }
        }
        #endregion

        #region Helper ================================================================================================

        /// <summary>
        /// Delegates to pmc_db_database.getDoubleValue. InitProject uses a false result to fall
        /// back to defaults.
        /// </summary>
        public bool getDoubleValue(string i_szText, out double i_dValue) {
            return pmc_db_database.getDoubleValue(i_szText, out i_dValue);
        }

        #endregion

        #region Variables =============================================================================================
        /// <summary>
        /// The executing assembly's version in dot-separated form. It is the input of InitVersion,
        /// and so of GetSWVersionTag when that is given an empty version string.
        /// </summary>
        public static String    CVSNAME = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        
        /// <summary>
        /// Null while no project is open. InitDataBases fills them in the order config, summary,
        /// details, events.
        /// </summary>
        private pmc_db_config           m_dbConfig;
        private pmc_db_details          m_dbDetails;
        private pmc_db_summary          m_dbSummary;
        private pmc_db_events           m_dbEvents;
        private pmc_db_localization     m_dbLocalization;

        private string                  m_szProjectName;
        private pmc_configuration       m_cProjektConfig;
        private bool                    m_bDatabasesInited;

        private pmc_driver_wrapper      m_dwDriver;
        private DateTime                m_dtLastData;
        private int                     m_nLoggingIntervall;
        private Reimbursement           m_rReimbursement;

        /// <summary>
        /// Pending error text and its flag, set by the Exception property and cleared by
        /// getLastError.
        /// </summary>
        protected string                m_szException;
        protected bool                  m_bIsException;
        #endregion
    }
}
