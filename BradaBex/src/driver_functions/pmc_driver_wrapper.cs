using System;
using System.Text;
using piko_inverter_driver;
using System.Collections;

namespace BradaBex.driver_functions
{
    /// <summary>
    /// Wrapper class for driver
    /// 
    /// handle nativ error and return friendly errors
    /// </summary>
    public class pmc_driver_wrapper
    {
        #region remotelist
        /// <summary>
        /// Readable error kinds derived from the driver's native error messages in HandleErrors.
        /// </summary>
        public enum DriverErrors
        {
            DriverError_WINSOCK_FAILED,
            DriverError_INVERTER_NOT_FOUND,
            DriverError_NO_INVERTER,
            DriverError_INVERTER_ALREADY_EXISTS,
            DriverError_CONNECTION_FAILED,
            DriverError_UNAUTHORIZED,
            DriverError_TIMEOUT
        };

        /// <summary>
        /// One readable error together with the host it came from; an empty host stands for an
        /// error not bound to one inverter.
        /// </summary>
        public class DriverError
        {
            private DriverErrors m_eErrorCode;
            private string m_szHostName;

            public DriverError(DriverErrors i_eErrorCode, string i_szHostName)
            {
                m_eErrorCode = i_eErrorCode;
                m_szHostName = i_szHostName;
            }

            public DriverErrors ErrorCode
            {
                get { return m_eErrorCode; }
            }

            public string HostName
            {
                get { return m_szHostName; }
            }
        }

        public class InverterData : piko_inverter_driver.InverterData
        {
            /// <summary>
            /// Defaults for a new inverter; address 255 and an empty serial are set before a caller
            /// fills in real values.
            /// </summary>
            public InverterData()
            {
                host = "";
                user = "pvserver";
                passwd = "pvwr";
                http_port = 80;
                online_port = 81;
                addr = 255;
                serialnumber = "";
            }

            public string Host
            {
                set { host = value; }
            }

            public ushort DownloadPort
            {
                set { http_port = value; }
            }

            public ushort OnlinePort
            {
                set { online_port = value; }
            }

            public string User
            {
                set { user = value; }
            }

            public string Password
            {
                set { passwd = value; }
            }

            public byte Address
            {
                set { addr = value; }
            }

            public string SerialNumber
            {
                set { serialnumber = value; }
            }
        }

        /// <summary>
        /// Read-only snapshot of one inverter as returned by the driver; only Name may be changed
        /// afterwards.
        /// </summary>
        public class InverterInformation
        {
            private string m_szHost;
            private ushort m_nDownloadPort;
            private ushort m_nOnlinePort;
            private short m_nAddress;
            private string m_szSerialNumber;
            private string m_szManufactorCode;
            private string m_szName;
            private string m_szGroupID;
            private string m_szHardwareVersion;
            private string m_szSoftwareVersion;

            public InverterInformation(string i_szHost, ushort i_nDownloadPort, ushort i_nOnlinePort,
                short i_nAddress, string i_szSerialNumber, string i_szManufactorCode,
                string i_szName, string i_szGroupID, string i_szHWVersion, string i_szSWVersion)
            {
                m_nDownloadPort = i_nDownloadPort;
                m_nOnlinePort = i_nOnlinePort;
                m_szGroupID = i_szGroupID;
                m_szHardwareVersion = i_szHWVersion;
                m_szHost = i_szHost;
                m_nAddress = i_nAddress;
                m_szManufactorCode = i_szManufactorCode;
                // Trailing blanks are removed from the name as delivered by the driver.
                m_szName = i_szName.TrimEnd(' ');
                m_szSerialNumber = i_szSerialNumber;
                m_szSoftwareVersion = i_szSWVersion;
            }

            public string Host
            {
                get { return m_szHost; }
            }

            public UInt16 DownloadPort
            {
                get { return m_nDownloadPort; }
            }

            public UInt16 OnlinePort
            {
                get { return m_nOnlinePort; }
            }

            public string SerialNumber
            {
                get { return m_szSerialNumber; }
            }

            public string ManufactorNumber
            {
                get { return m_szManufactorCode; }
            }

            public string Name
            {
                set { m_szName = value; }
                get { return m_szName; }
            }

            public string Group
            {
                get { return m_szGroupID; }
            }

            public string HardwareVersion
            {
                get { return m_szHardwareVersion; }
            }

            public string SoftwareVersion
            {
                get { return m_szSoftwareVersion; }
            }

            public short Address
            {
                get { return m_nAddress; }
            }
        }

        public enum OnlineStates
        {
            OnlineState_OK,
            OnlineState_NoPower,
            OnlineState_NoConnection
        };
        #endregion

        #region property
        public bool WinSockOK
        {
            get { return m_bWinSockOk; }
        }
        #endregion

        #region private variables
        private driver_core m_dcDriverCore;
        private ArrayList m_alErrorList;
        private Hashtable m_htHostErrorList;
        private bool m_bWinSockOk = true;
        private bool m_bOnline = false;
        /// <summary>
        /// One Random instance is kept so repeated ident numbers drawn in quick succession do not
        /// share a seed.
        /// </summary>
        private Random m_rSerialGenerator = null;
        #endregion

        #region private methods

        public pmc_driver_wrapper()
        {
            m_rSerialGenerator = new Random();
            m_alErrorList = new ArrayList();
            m_htHostErrorList = new Hashtable();
            // A Winsock failure is only recorded, not thrown; the driver core is still created and
            // WinSockOK reports the failure.
            if (!driver_core.InitializeWinsock())
            {
                DriverError oError = new DriverError(DriverErrors.DriverError_WINSOCK_FAILED, "");
                m_alErrorList.Add(oError);
                m_bWinSockOk = false;
            }
            m_dcDriverCore = new driver_core(Program_Core.Demomode);
        }

        /// <summary>
        /// return ident number if new inverter was added
        /// 
        /// 16 characters from '0'-'9' and 'A'-'F'
        /// </summary>
        /// <returns>new ident nummer</returns>
        public string getInverterIdentNumber()
        {
            StringBuilder oRet = new StringBuilder();

            long nCount = 0;
            while (nCount < 16)
            {
                // Random bytes are drawn until 16 fall in '0'-'9' or 'A'-'F'; all others are
                // discarded, so the loop runs about 16 times longer than the result length.
                char c = Convert.ToChar((byte)m_rSerialGenerator.Next(256));
                if ((c <= '/' || c >= ':') &&
                    (c <= '@' || c >= 'G'))
                {
                    continue;
                }

                oRet.Append(c);
                nCount++;
            }
            return oRet.ToString();
        }

        /// <summary>
        /// Handle driver errors and put it into member arraylist
        /// </summary>
        /// <param name="i_alErrorList">list with errors fromdriver</param>
        /// <returns>count of host errors</returns>
        /// <remarks>
        /// new constructor or istance drop ALL error messages
        /// </remarks>
        private int HandleErrors(ArrayList i_alErrorList)
        {
            // The per-host table holds only the errors of the latest driver call, while
            // m_alErrorList keeps accumulating until ClearErrors or GetLastError removes them.
            m_htHostErrorList.Clear();
            if (i_alErrorList != null && i_alErrorList.Count > 0)
            {
                foreach (piko_inverter_driver.DriverError piko_err in i_alErrorList)
                {
                    DriverError err = null;
                    

                    // Driver messages are matched by their text; messages matching none of these
                    // patterns are dropped without a readable error.
                    if (piko_err.message.StartsWith("::connect() failed:") || piko_err.message.StartsWith("::gethostbyname"))
                    {
                        err = new DriverError(DriverErrors.DriverError_INVERTER_NOT_FOUND, piko_err.host);
                    }
                    else if (piko_err.message.StartsWith("::inverteralreadyexists"))
                    {
                        err = new DriverError(DriverErrors.DriverError_INVERTER_ALREADY_EXISTS, piko_err.host);
                    }
                    else if (piko_err.message.Contains("404") || piko_err.message.StartsWith("::inverterdontexists"))
                    {
                        err = new DriverError(DriverErrors.DriverError_NO_INVERTER, piko_err.host);
                    }
                    else if (piko_err.message.Contains("401"))
                    {
                        err = new DriverError(DriverErrors.DriverError_UNAUTHORIZED, piko_err.host);
                    }
                    else if (piko_err.message.StartsWith("::socket() failed:"))
                    {
                        err = new DriverError(DriverErrors.DriverError_WINSOCK_FAILED, piko_err.host);
                    }
                    else if (piko_err.message.StartsWith("::select timeout:"))
                    {
                        err = new DriverError(DriverErrors.DriverError_TIMEOUT, piko_err.host);
                    }

                    if(err != null)
                    {
                        m_alErrorList.Add(err);
                        // Only the first error per host is kept in the table, so the returned
                        // count is the number of distinct failing hosts.
                        if (!m_htHostErrorList.Contains(err.HostName))
                        {
                            m_htHostErrorList.Add(err.HostName, err);
                        }
                    }
                }
            }
            return m_htHostErrorList.Count;
        }

        /// <summary>
        /// Get next error from member array list and remove element from list
        /// </summary>
        /// <returns>error</returns>
        public DriverError GetLastError()
        {
            DriverError oError = null;
            if (m_alErrorList.Count > 0)
            {
                // Errors come out in the order they were added, oldest first, despite the method
                // name.
                oError = (DriverError)m_alErrorList[0];
                m_alErrorList.RemoveAt(0);
            }
            return oError;
        }
        #endregion

        #region public methods
        // Publish Driver Functions

        public bool IsInverterError(string i_szHost, string i_szPort)
        {
            // Hosts are looked up as "host - port", so this only matches if the driver reports its
            // host field in that form.
            string szHostname = i_szHost + " - " + i_szPort;
            if (m_htHostErrorList.Contains(szHostname))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// delete member array list
        /// </summary>
        public void ClearErrors()
        {
            m_alErrorList.Clear();
        }

        /// <summary>
        /// delete last added inverter from actual group
        /// </summary>
        public void DeleteLastInverter()
        {
            m_dcDriverCore.DeleteLastInverter();
        }

        /// <summary>
        /// change inverter
        /// </summary>
        /// <param name="i_idInverterData">strukture with new inverter information</param>
        /// <returns>
        /// true - ok
        /// false - fail
        /// </returns>
        public bool ChangeInverter(InverterData i_idInverterData)
        {
            // Both the wrapper's and the driver's error lists are emptied first so only errors of
            // this change are reported.
            ClearErrors();
            m_dcDriverCore.ClearErrors();
            bool bRet = m_dcDriverCore.changeInverterSettings(i_idInverterData);
            HandleErrors(m_dcDriverCore.GetErrors());
            m_dcDriverCore.ClearErrors();
            return bRet;
        }

        /// <summary>
        /// Get inverter information from member group with serial number
        /// </summary>
        /// <param name="i_szSerialNumber">serial number</param>
        /// <returns>inverter information</returns>
        public InverterInformation GetInverterInformation(string i_szSerialNumber)
        {
            InverterInformation oInvInst = null;
            piko_inverter_driver.InverterInformation oInv = m_dcDriverCore.getInverterInformation(i_szSerialNumber);
            if(oInv != null)
            {
                oInvInst = new InverterInformation(oInv.m_szHost, oInv.m_nDownloadPort, oInv.m_nOnlinePort,
                    oInv.m_nAddress, oInv.m_szSerialNumber, oInv.m_szManufactureCode, oInv.m_szName,
                    oInv.m_szGroupID, oInv.m_szHardwareVersion, oInv.m_szSoftwareVersion);
            }
            return oInvInst;
        }

        /// <summary>
        /// Wrapper for get name of inverter with serial number
        /// </summary>
        /// <param name="i_szSerialNumber">the searched serialnumber of an inverter</param>
        /// <returns></returns>
        public string GetInverterName(string i_szSerialNumber)
        {
            return m_dcDriverCore.getWRName(i_szSerialNumber);
        }

        /// <summary>
        /// Wrapper for get serialnumber of inverter with serial number
        /// </summary>
        /// <param name="i_szSerialNumber">i_szSerialNumber the searched serialnumber of an inverter</param>
        /// <returns></returns>
        public string GetInverterSerialnumber(string i_szSerialNumber)
        {
            return m_dcDriverCore.getWRSerialnumber(i_szSerialNumber);
        }

        /// <summary>
        /// remove inverter with serialnumber from member group
        /// </summary>
        /// <param name="i_szSerialNumber">serialnumber</param>
        /// <returns>
        /// true - inverter removed 
        /// false - error
        /// </returns>
        public bool RemoveInverter(string i_szSerialNumber)
        {
            return m_dcDriverCore.RemoveInverterFromGroup(i_szSerialNumber);
        }

        /// <summary>
        /// Add new inverter to member group
        /// </summary>
        /// <param name="i_idInverterData">instance of inverterdata strukture with information about new inverter</param>
        /// <returns>inverter information structure for new inverter</returns>
        public InverterInformation AddNewInverter(InverterData i_idInverterData)
        {
            ClearErrors();
            m_dcDriverCore.ClearErrors();
            // A new inverter gets a freshly generated 16-character hex ident as its serial; the
            // real serial and name start empty.
            i_idInverterData.serialnumber = getInverterIdentNumber();
            i_idInverterData.real_serialnumber = "";
            i_idInverterData.name = "";
            
            piko_inverter_driver.InverterInformation oInvInfo = m_dcDriverCore.AddInverterToActualGroup(i_idInverterData);
            InverterInformation oRet = null;
            if (oInvInfo != null)
            {
                // An inverter counts as added only when the driver returned it and reported no
                // errors for any host.
                if (HandleErrors(m_dcDriverCore.GetErrors()) == 0)
                {
                    oRet = new InverterInformation(oInvInfo.m_szHost, oInvInfo.m_nDownloadPort, oInvInfo.m_nOnlinePort,
                        oInvInfo.m_nAddress, oInvInfo.m_szSerialNumber, oInvInfo.m_szManufactureCode, oInvInfo.m_szName,
                        oInvInfo.m_szGroupID, oInvInfo.m_szHardwareVersion, oInvInfo.m_szSoftwareVersion);
                    oRet.Name = oRet.Host + ":" + oRet.DownloadPort;
                }
            }
            else
            {
                HandleErrors(m_dcDriverCore.GetErrors());
            }
            m_dcDriverCore.ClearErrors();
            return oRet;
        }

        /// <summary>
        /// Add inverter to member group
        /// </summary>
        /// <param name="i_idInverterData">instance of inverterdata strukture</param>
        /// <returns>inverter information structure for the added inverter</returns>
        public InverterInformation AddInverter(InverterData i_idInverterData)
        {
            // Unlike AddNewInverter, the caller's data is passed on as given and no errors are
            // cleared beforehand, so older errors may still be counted.
            piko_inverter_driver.InverterInformation oInvInfo = m_dcDriverCore.AddInverterToActualGroup(i_idInverterData);
            InverterInformation oRet = null;
            if (oInvInfo != null)
            {
                if (HandleErrors(m_dcDriverCore.GetErrors()) == 0)
                {
                    oRet = new InverterInformation(oInvInfo.m_szHost, oInvInfo.m_nDownloadPort, oInvInfo.m_nOnlinePort,
                        oInvInfo.m_nAddress, oInvInfo.m_szSerialNumber, oInvInfo.m_szManufactureCode, oInvInfo.m_szName,
                        oInvInfo.m_szGroupID, oInvInfo.m_szHardwareVersion, oInvInfo.m_szSoftwareVersion);
                }
            }
            else
            {
                HandleErrors(m_dcDriverCore.GetErrors());
            }
            m_dcDriverCore.ClearErrors();
            return oRet;
        }

        /// <summary>
        /// get wrapper instance for arbitrary summary datadescriptons
        /// </summary>
        /// <returns></returns>
        public Hashtable getSummaryDDHash()
        {
            return m_dcDriverCore.getSummaryDataDescription();
        }

        /// <summary>
        /// get wrapper instance for arbitrary detail datadescriptons
        /// </summary>
        /// <returns></returns>
        public Hashtable getDetailsDDHash()
        {
            return m_dcDriverCore.getDetailsDataDescription();
        }

        /// <summary>
        /// open online connection to all inveter
        /// </summary>
        /// <returns></returns>
        public bool Connect(int i_nInverterCount)
        {
            try
            {
                if (m_dcDriverCore.Connect())
                {
                    int nCountErrors = HandleErrors(m_dcDriverCore.GetErrors());
                    // The wrapper's error list is emptied after counting, so per-inverter connect
                    // errors are not left for GetLastError.
                    ClearErrors();
                    // Online as long as at least one inverter connected: e.g. 3 inverters with 2
                    // failing hosts still count as connected.
                    if (nCountErrors < i_nInverterCount)
                    {
                        m_bOnline = true;
                    }
                    else
                    {
                        m_bOnline = false;
                        DriverError oError = new DriverError(DriverErrors.DriverError_CONNECTION_FAILED, "");
                        m_alErrorList.Add(oError);
                    }
                    m_dcDriverCore.ClearErrors();
                }
                else
                {
                    m_bOnline = false;
                    DriverError oError = new DriverError(DriverErrors.DriverError_CONNECTION_FAILED, "");
                    m_alErrorList.Add(oError);
                }
            }
            catch (Exception ex)
            {
                // An exception from the driver counts as a failed connect.
                Console.WriteLine(ex.Message);
                m_bOnline = false;
                DriverError oError = new DriverError(DriverErrors.DriverError_CONNECTION_FAILED, "");
                m_alErrorList.Add(oError);
            }
            return m_bOnline;
        }

        /// <summary>
        /// delete actual group
        /// </summary>
        public void ClearActualGroup()
        {
            m_dcDriverCore.ClearActualGroup();
        }

        /// <summary>
        /// close online connection to all inverter
        /// </summary>
        /// <returns></returns>
        public bool Disconnect()
        {
            // The wrapper is marked offline before disconnecting, so download calls are refused
            // even if disconnecting fails.
            m_bOnline = false;
            m_dcDriverCore.DisConnectOnline();
            return m_dcDriverCore.Disconnect();
        }

        /// <summary>
        /// start download from all or some inverters
        /// </summary>
        /// <param name="i_dtStartTime">
        /// filter download starttime
        /// 
        /// min date download all
        /// </param>
        /// <returns>
        /// false - error or offline
        /// </returns>
        public bool StartDownload(DateTime i_dtStartTime, int i_nInverterCount)
        {
            if (!m_bOnline)
            {
                return false;
            }
            bool bRet = true;
            // A start time on the minimum date means download everything; only the date part is
            // compared.
            if (i_dtStartTime.Date == DateTime.MinValue.Date)
            {
                m_dcDriverCore.downloadData();
            }
            else
            {
                // Thirty seconds are added to the start time, so data stamped exactly at the given
                // time is not downloaded again.
                i_dtStartTime += new TimeSpan(0, 0, 30);
                m_dcDriverCore.downloadData(i_dtStartTime);
            }

            int nCountErrors = HandleErrors(m_dcDriverCore.GetErrors());
            // Counts as success while fewer hosts failed than there are inverters.
            if (nCountErrors < i_nInverterCount)
            {
                bRet = true;
            }
            else
            {
                bRet = false;
            }

            m_dcDriverCore.ClearErrors();
            return bRet;
        }

        /// <summary>
        /// break download
        /// </summary>
        public void InterruptDownload()
        {
            m_dcDriverCore.BreakDownload();
        }

        /// <summary>
        /// set the logging interval for download
        /// </summary>
        /// <param name="i_nLoggingInterval">count seconds</param>
        public void SetLoggingInterval(int i_nLoggingInterval)
        {
            m_dcDriverCore.setLoggingInterval(i_nLoggingInterval);
        }

        /// <summary>
        /// return day cumulated data
        /// </summary>
        /// <returns>ArratList or null on error</returns>
        public ArrayList SummaryDataDownload()
        {
            if (!m_bOnline)
            {
                return null;
            }
            return m_dcDriverCore.SummaryDataDownload();
        }

        /// <summary>
        /// Return day details for inverter
        /// </summary>
        /// <param name="i_szSerialNumber">serial number</param>
        /// <returns>datalist ArrayList of DownloadData class</returns>
        public ArrayList DetailsDownload(string i_szSerialNumber)
        {
            if (!m_bOnline)
            {
                return null;
            }
            return m_dcDriverCore.DetailDataDownload(i_szSerialNumber);
        }

        /// <summary>
        /// open online connection to all inverters
        /// </summary>
        /// <returns>
        /// true - success
        /// false - failed
        /// </returns>
        public bool ConnectOnline()
        {
            return m_dcDriverCore.ConnectOnline();
        }

        /// <summary>
        /// close online connection to all inverters
        /// </summary>
        /// <returns>
        /// true - success
        /// false - failed
        /// </returns>
        public bool DisconnectOnline()
        {
            return m_dcDriverCore.DisConnectOnline();
        }

        /// <summary>
        /// download online data
        /// </summary>
        /// <param name="i_nInverterCount">count inverter</param>
        /// <returns>
        /// status code
        /// </returns>
        public OnlineStates GetOnlineData(int i_nInverterCount)
        {
            if (!m_bOnline)
            {
                return OnlineStates.OnlineState_NoConnection;
            }
            OnlineStates eRetState = OnlineStates.OnlineState_OK;
            m_dcDriverCore.downloadOnlineData();
            int nCountErrors = HandleErrors(m_dcDriverCore.GetErrors());
            // Some inverters failing is reported as no power, all failing as no connection.
            if (nCountErrors > 0)
            {
                if (nCountErrors < i_nInverterCount)
                {
                    eRetState = OnlineStates.OnlineState_NoPower;
                }
                else
                {
                    eRetState = OnlineStates.OnlineState_NoConnection;
                }
            }
            m_dcDriverCore.ClearErrors();
            return eRetState;
        }

        /// <summary>
        /// gets all online data for intance of serialnumber and summarydata
        /// </summary>
        /// <param name="i_szSerialNumber">serialnumber of intance: 0 summary data, n inverter data</param>
        /// <returns>hash with data</returns>
        public Hashtable GetOnlineDataHash(string i_szSerialNumber)
        {
            // Serial "0" selects the plant summary instead of a single inverter.
            if (i_szSerialNumber != "0")
            {
                return m_dcDriverCore.getOnlineDetailData(i_szSerialNumber);
            }
            else
            {
                return m_dcDriverCore.getOnlineSummaryData();
            }
        }

        /// <summary>
        /// Get Power from hash with online data
        /// </summary>
        /// <param name="i_szSerialNumber">serial number of intance: 0 summary data, n inverter data</param>
        /// <returns>actual power</returns>
        public int GetOnlinePower(string i_szSerialNumber, bool i_bIsInformation)
        {
            // -1 is returned when no power value is available or it does not parse.
            int nRet = -1;
            if (i_szSerialNumber != "0")
            {
                Hashtable hData = m_dcDriverCore.getOnlineDetailData(i_szSerialNumber);
                if (hData != null && hData.Contains("power"))
                {
                    if (!int.TryParse((string)hData["power"], out nRet))
                        nRet = -1;
                }
            }
            else
            {
                Hashtable hData = m_dcDriverCore.getOnlineSummaryData();
                if (hData != null)
                {
                    if (hData.Contains("power"))
                    {
                        if (!int.TryParse((string)hData["power"], out nRet))
                            nRet = -1;
                    }
                    //  check complete - value is only availabel in summary data -> no other inverter has an
                    //  own complete value
                    if (hData.Contains("complete"))
                    {
                        // For information requests an incomplete summary reports power as
                        // unavailable (-1).
                        if (i_bIsInformation && (string)hData["complete"] == "0")
                        {
                            //  new state is false, but result is not availabel alert
                            nRet = -1;
                        }
                    }
                }
            }
            return nRet;
        }

        /// <summary>
        /// Get today yield from hash with online data
        /// </summary>
        /// <param name="i_szSerialNumber">serial number 0 for summary data or serial number of arbitrary inverter</param>
        /// <returns>arbitrary yield</returns>
        public double GetOnlineDayYield(string i_szSerialNumber)
        {
            if (i_szSerialNumber != "0")
            {
                return m_dcDriverCore.getTagesenergie(i_szSerialNumber);
            }
            else
            {
                return m_dcDriverCore.getOnlineDayYield();
            }
        }

        /// <summary>
        /// Get total yields for online data
        /// </summary>
        /// <param name="i_szSerialNumber">serial number 0 for summary data or serial number of arbitrary inverter</param>
        /// <returns>arbitrary yield</returns>
        public int GetOnlineYield(string i_szSerialNumber)
        {
            if (i_szSerialNumber != "0")
            {
                return m_dcDriverCore.getGesamtenergie(i_szSerialNumber);
            }
            else
            {
                return m_dcDriverCore.getOnlineTotalYield();
            }
        }

        /// <summary>
        /// getter for driver version
        /// </summary>
        public string DriverVersion
        {
            get { return "piko"; }
        }

        /// <summary>
        /// get error or status code for online mode of driver
        /// </summary>
        /// <param name="i_szSerialNumber">serial number from inverter</param>
        /// <param name="i_szStatusCode">out status code translations</param>
        /// <param name="i_szErrorCode">out error code translations</param>
        /// <param name="i_nErrorNum">out error number</param>
        /// <returns>
        /// true - event is error
        /// false - event is state information
        /// </returns>
        public bool GetOnlineStatus(string i_szSerialNumber, out string i_szStatusCode, out string i_szErrorCode, out short i_nErrorNum)
        {
            bool bRet = false;
            piko_inverter_driver.Event oEvent = m_dcDriverCore.getOnlineStatus(i_szSerialNumber);
            i_szErrorCode = "";
            i_nErrorNum = 0;
            i_szStatusCode = "";
            if (oEvent != null)
            {
                short nFail = 0;
                // Only FAIL events with a numeric fault code are errors; other events give a
                // status code only.
                if(oEvent.m_szEventType == "FAIL" && Int16.TryParse(oEvent.m_szStoercode, out nFail))
                {
                    i_szErrorCode = DriverVersion;
                    i_nErrorNum = nFail;
                    bRet = true;
                    // The fault number selects a range suffix for the error key, for example 312
                    // gives "piko_EC_300_399".
                    if (nFail < 100) //   000 - 099
                    {
                        i_szErrorCode += "_EC_000_099";
                    }
                    else if (nFail > 99 && nFail < 200) //   100 - 199
                    {
                        i_szErrorCode += "_EC_100_199";
                    }
                    else if (nFail > 199 && nFail < 300) //   200 - 299
                    {
                        i_szErrorCode += "_EC_200_299";
                    }
                    else if (nFail > 299 && nFail < 400) //   300 - 399
                    {
                        i_szErrorCode += "_EC_300_399";
                    }
                    else if (nFail > 399 && nFail < 500) //   400 - 499
                    {
                        i_szErrorCode += "_EC_400_499";
                    }
                    else if (nFail > 599 && nFail < 700) //   600 - 699
                    {
                        i_szErrorCode += "_EC_600_699";
                    }
                    else if (nFail > 799 && nFail < 900) //   800 - 899
                    {
                        i_szErrorCode += "_EC_800_899";
                    }
                    else if (nFail > 899 && nFail < 1000) //   900 - 999
                    {
                        i_szErrorCode += "_EC_900_999";
                    }
                    else
                    {
                        i_szErrorCode = "";
                        bRet = false;
                        i_nErrorNum = 0;
                    }
                }
                
                // The status key is always filled when an event exists, even for errors, e.g.
                // "piko_SC_" plus the event text.
                i_szStatusCode = DriverVersion + "_SC_" + oEvent.m_szEvent;
            }
            return bRet;
        }

        /// <summary>
        /// getter for driver version
        /// </summary>
        public string Version
        {
            get { return m_dcDriverCore.getVersion(); }
        }

        /// <summary>
        /// getter and setter for driver timeout
        /// </summary>
        public int Timeout
        {
            get { return m_dcDriverCore.getTimeout(); }
            set 
            {
                // Values outside 3 to 60 are ignored and the previous timeout stays in effect.
                if (value > 2 && value < 61)
                {
                    m_dcDriverCore.setTimeout(value);
                }
            }
        }
        #endregion
    }
}
