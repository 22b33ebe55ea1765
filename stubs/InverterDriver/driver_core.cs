// Replacement for the outside inverter driver (namespace piko_inverter_driver), written from its callers in the library:
// keeps a group of inverters and talks to each over plain HTTP (see stubs/InverterStandIn for the other side).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace piko_inverter_driver
{
    public class InverterData
    {
        public string host, user, passwd, serialnumber, real_serialnumber, name;
        public ushort http_port, online_port;
        public byte addr;
    }

    public class InverterInformation
    {
        public string m_szHost, m_szSerialNumber, m_szManufactureCode, m_szName, m_szGroupID, m_szHardwareVersion, m_szSoftwareVersion;
        public ushort m_nDownloadPort, m_nOnlinePort;
        public short m_nAddress;
    }

    public class DriverError
    {
        public string message, host;
    }

    public class Event
    {
        public string m_szEventType, m_szStoercode, m_szEvent;
    }

    public class DataDescription
    {
        public string m_szUnit;
        public int m_nDataSize, m_nPosition;
        public double m_dDataPrecision;
        public byte m_cDataType;
    }

    public class driver_core
    {
        // col_ref, unit, size, precision, type; the position is the index in the list
        private static readonly string[] s_aDetails = {
            "timestamp,,4,1,T", "serialnumber,,16,1,C", "power,W,2,1,I", "day_yield,kWh,4,0.01,R", "status,,1,1,I",
            "temperature,°C,2,0.1,R", "analog1,,2,1,I", "analog2,,2,1,I", "analog3,,2,1,I", "analog4,,2,1,I",
            "radiation,W/m²,2,1,I", "mod_temp,°C,2,0.1,R", "env_temp,°C,2,0.1,R" };
        private static readonly string[] s_aSummary = {
            "timestamp,,4,1,T", "serialnumber,,16,1,C", "power,W,4,1,I", "day_yield,kWh,4,0.01,R",
            "plus_day_yield,kWh,4,0.01,R", "plus_radiation,W/m²,2,1,I", "plus_mod_temp,°C,2,0.1,R", "plus_env_temp,°C,2,0.1,R" };
        private static readonly CultureInfo s_ciInv = CultureInfo.InvariantCulture;
        private const string s_szTimeFormat = "yyyy-MM-dd HH:mm:ss";

        private class Inverter
        {
            public InverterData m_idData;
            public InverterInformation m_iiInfo;
            public bool m_bConnected;
            public ArrayList m_alDetails;
            public Hashtable m_htOnline;
            public double m_dDayYield;
            public int m_nTotalYield;
            public Event m_eStatus;
        }

        private ArrayList m_alGroup = new ArrayList();
        private ArrayList m_alErrors = new ArrayList();
        private int m_nTimeout = 10;
        private int m_nLoggingInterval = 600;
        private volatile bool m_bBreak;

        public driver_core(bool i_bDemo) { }

        public static bool InitializeWinsock() { return true; }

        #region group
        public InverterInformation AddInverterToActualGroup(InverterData i_idData)
        {
            Inverter iInv = new Inverter();
            iInv.m_idData = Copy(i_idData, null);
            iInv.m_iiInfo = new InverterInformation();
            iInv.m_iiInfo.m_szName = i_idData.name ?? "";
            iInv.m_iiInfo.m_szGroupID = i_idData.real_serialnumber ?? "";
            SetAddress(iInv);
            // a known inverter (from the plant) is taken as it is, a new one is asked who it is
            if (string.IsNullOrEmpty(i_idData.real_serialnumber) && !ReadInfo(iInv))
            {
                lock (m_alGroup) m_alGroup.Add(iInv);
                return iInv.m_iiInfo;
            }
            lock (m_alGroup)
            {
                foreach (Inverter iOther in m_alGroup)
                {
                    if (iOther.m_idData.serialnumber == i_idData.serialnumber || iOther.m_iiInfo.m_szGroupID == iInv.m_iiInfo.m_szGroupID)
                    {
                        AddError("::inverteralreadyexists " + iInv.m_iiInfo.m_szGroupID, iInv, i_idData.http_port);
                        return null;
                    }
                }
                m_alGroup.Add(iInv);
            }
            return iInv.m_iiInfo;
        }

        public bool changeInverterSettings(InverterData i_idData)
        {
            Inverter iInv = Find(i_idData.serialnumber);
            if (iInv == null)
            {
                AddError("::inverterdontexists " + i_idData.serialnumber, null, 0);
                return false;
            }
            lock (m_alGroup) iInv.m_idData = Copy(i_idData, iInv.m_idData);
            SetAddress(iInv);
            return ReadInfo(iInv);
        }

        public bool RemoveInverterFromGroup(string i_szSerial)
        {
            lock (m_alGroup)
            {
                Inverter iInv = Find(i_szSerial);
                m_alGroup.Remove(iInv);
                return iInv != null;
            }
        }

        public void DeleteLastInverter()
        {
            lock (m_alGroup) if (m_alGroup.Count > 0) m_alGroup.RemoveAt(m_alGroup.Count - 1);
        }

        public void ClearActualGroup()
        {
            lock (m_alGroup) m_alGroup.Clear();
        }

        public InverterInformation getInverterInformation(string i_szSerial)
        {
            Inverter iInv = Find(i_szSerial);
            return iInv == null ? null : iInv.m_iiInfo;
        }

        public string getWRName(string i_szSerial)
        {
            Inverter iInv = Find(i_szSerial);
            return iInv != null && ReadInfo(iInv) ? iInv.m_iiInfo.m_szName : null;
        }

        public string getWRSerialnumber(string i_szSerial)
        {
            Inverter iInv = Find(i_szSerial);
            return iInv != null && ReadInfo(iInv) ? iInv.m_iiInfo.m_szGroupID : null;
        }
        #endregion

        #region download
        public bool Connect()
        {
            Inverter[] aInv = Group();
            foreach (Inverter iInv in aInv)
            {
                iInv.m_bConnected = ReadInfo(iInv);
            }
            return aInv.Length > 0;
        }

        public bool Disconnect()
        {
            foreach (Inverter iInv in Group())
            {
                iInv.m_bConnected = false;
                iInv.m_alDetails = null;
            }
            return true;
        }

        public void downloadData()
        {
            downloadData(DateTime.MinValue);
        }

        public void downloadData(DateTime i_dtStart)
        {
            m_bBreak = false;
            string szPath = "/data?from=" + i_dtStart.ToString("yyyy-MM-ddTHH:mm:ss", s_ciInv) + "&interval=" + m_nLoggingInterval;
            foreach (Inverter iInv in Group())
            {
                iInv.m_alDetails = null;
                if (!iInv.m_bConnected || m_bBreak) continue;
                HttpWebResponse wrResponse = Open(iInv, iInv.m_idData.http_port, szPath);
                if (wrResponse == null) continue;
                ArrayList alRows = new ArrayList();
                try
                {
                    using (StreamReader srReader = new StreamReader(wrResponse.GetResponseStream()))
                    {
                        string[] aHeader = srReader.ReadLine().Split(',');
                        string szLine;
                        // a break ends the transfer at once, the rows read so far are kept
                        while (!m_bBreak && (szLine = srReader.ReadLine()) != null)
                        {
                            string[] aValues = szLine.Split(',');
                            Hashtable htRow = new Hashtable();
                            for (int i = 0; i < aHeader.Length && i < aValues.Length; i++)
                            {
                                if (IsColumn(s_aDetails, aHeader[i])) htRow[aHeader[i]] = aValues[i];
                            }
                            htRow["serialnumber"] = iInv.m_idData.serialnumber;
                            alRows.Add(htRow);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleException(ex, iInv, iInv.m_idData.http_port);
                }
                finally
                {
                    wrResponse.Close();
                }
                iInv.m_alDetails = alRows;
            }
        }

        public ArrayList DetailDataDownload(string i_szSerial)
        {
            Inverter iInv = Find(i_szSerial);
            return iInv == null ? null : iInv.m_alDetails;
        }

        public ArrayList SummaryDataDownload()
        {
            SortedList slSum = new SortedList();
            foreach (Inverter iInv in Group())
            {
                if (iInv.m_alDetails == null) continue;
                foreach (Hashtable htRow in iInv.m_alDetails)
                {
                    string szTime = (string)htRow["timestamp"];
                    Hashtable htSum = (Hashtable)slSum[szTime];
                    if (htSum == null)
                    {
                        htSum = new Hashtable();
                        htSum["timestamp"] = szTime;
                        htSum["power"] = "0";
                        htSum["day_yield"] = "0";
                        slSum.Add(szTime, htSum);
                    }
                    htSum["power"] = (ToDouble(htSum["power"]) + ToDouble(htRow["power"])).ToString(s_ciInv);
                    htSum["day_yield"] = (ToDouble(htSum["day_yield"]) + ToDouble(htRow["day_yield"])).ToString("0.###", s_ciInv);
                }
            }
            return new ArrayList(slSum.Values);
        }

        public void BreakDownload()
        {
            m_bBreak = true;
        }

        public void setLoggingInterval(int i_nSeconds)
        {
            m_nLoggingInterval = i_nSeconds;
        }
        #endregion

        #region online
        public bool ConnectOnline()
        {
            return Group().Length > 0;
        }

        public bool DisConnectOnline()
        {
            foreach (Inverter iInv in Group())
            {
                iInv.m_htOnline = null;
                iInv.m_eStatus = null;
            }
            return true;
        }

        public void downloadOnlineData()
        {
            foreach (Inverter iInv in Group())
            {
                Hashtable htValues = ReadValues(iInv, iInv.m_idData.online_port, "/online");
                iInv.m_htOnline = null;
                iInv.m_eStatus = null;
                if (htValues == null) continue;
                Hashtable htOnline = new Hashtable();
                foreach (string szKey in htValues.Keys)
                {
                    // the status has its own line on the current tab, the serial number is the group's key
                    if (szKey != "status" && szKey != "serialnumber" && IsColumn(s_aDetails, szKey)) htOnline[szKey] = htValues[szKey];
                }
                iInv.m_dDayYield = ToDouble(htValues["day_yield"]);
                iInv.m_nTotalYield = (int)ToDouble(htValues["total_yield"]);
                iInv.m_eStatus = new Event();
                iInv.m_eStatus.m_szEventType = (string)htValues["event_type"];
                iInv.m_eStatus.m_szStoercode = (string)htValues["event_code"];
                iInv.m_eStatus.m_szEvent = (string)htValues["event"];
                iInv.m_htOnline = htOnline;
            }
        }

        public Hashtable getOnlineDetailData(string i_szSerial)
        {
            Inverter iInv = Find(i_szSerial);
            return iInv == null ? null : iInv.m_htOnline;
        }

        public Hashtable getOnlineSummaryData()
        {
            Inverter[] aInv = Group();
            int nPower = 0, nCount = 0;
            double dDayYield = 0;
            foreach (Inverter iInv in aInv)
            {
                if (iInv.m_htOnline == null) continue;
                nPower += (int)ToDouble(iInv.m_htOnline["power"]);
                dDayYield += iInv.m_dDayYield;
                nCount++;
            }
            if (nCount == 0) return null;
            Hashtable htSum = new Hashtable();
            htSum["timestamp"] = DateTime.Now.ToString(s_szTimeFormat, s_ciInv);
            htSum["power"] = nPower.ToString();
            htSum["day_yield"] = dDayYield.ToString("0.###", s_ciInv);
            htSum["complete"] = nCount == aInv.Length ? "1" : "0";
            return htSum;
        }

        public double getTagesenergie(string i_szSerial)
        {
            Inverter iInv = Find(i_szSerial);
            return iInv == null || iInv.m_htOnline == null ? -1 : iInv.m_dDayYield;
        }

        public double getOnlineDayYield()
        {
            double dSum = -1;
            foreach (Inverter iInv in Group())
            {
                if (iInv.m_htOnline != null) dSum = Math.Max(dSum, 0) + iInv.m_dDayYield;
            }
            return dSum;
        }

        public int getGesamtenergie(string i_szSerial)
        {
            Inverter iInv = Find(i_szSerial);
            return iInv == null || iInv.m_htOnline == null ? -1 : iInv.m_nTotalYield;
        }

        public int getOnlineTotalYield()
        {
            int nSum = -1;
            foreach (Inverter iInv in Group())
            {
                if (iInv.m_htOnline != null) nSum = Math.Max(nSum, 0) + iInv.m_nTotalYield;
            }
            return nSum;
        }

        public Event getOnlineStatus(string i_szSerial)
        {
            Inverter iInv = Find(i_szSerial);
            return iInv == null ? null : iInv.m_eStatus;
        }
        #endregion

        #region descriptions, errors, settings
        public Hashtable getSummaryDataDescription() { return Describe(s_aSummary); }

        public Hashtable getDetailsDataDescription() { return Describe(s_aDetails); }

        public ArrayList GetErrors()
        {
            lock (m_alErrors) return new ArrayList(m_alErrors);
        }

        public void ClearErrors()
        {
            lock (m_alErrors) m_alErrors.Clear();
        }

        public string getVersion() { return "1.0.0"; }

        public int getTimeout() { return m_nTimeout; }

        public void setTimeout(int i_nSeconds) { m_nTimeout = i_nSeconds; }
        #endregion

        #region helpers
        private static Hashtable Describe(string[] i_aColumns)
        {
            Hashtable htDesc = new Hashtable();
            for (int i = 0; i < i_aColumns.Length; i++)
            {
                string[] aPart = i_aColumns[i].Split(',');
                DataDescription ddDesc = new DataDescription();
                ddDesc.m_szUnit = aPart[1];
                ddDesc.m_nDataSize = int.Parse(aPart[2]);
                ddDesc.m_dDataPrecision = double.Parse(aPart[3], s_ciInv);
                ddDesc.m_cDataType = (byte)aPart[4][0];
                ddDesc.m_nPosition = i;
                htDesc.Add(aPart[0], ddDesc);
            }
            return htDesc;
        }

        private static bool IsColumn(string[] i_aColumns, string i_szColRef)
        {
            foreach (string szColumn in i_aColumns)
            {
                if (szColumn.StartsWith(i_szColRef + ",")) return true;
            }
            return false;
        }

        private static double ToDouble(object i_oValue)
        {
            double dValue;
            double.TryParse(i_oValue as string, NumberStyles.Float, s_ciInv, out dValue);
            return dValue;
        }

        private static InverterData Copy(InverterData i_idFrom, InverterData i_idOld)
        {
            InverterData idData = new InverterData();
            idData.host = i_idFrom.host;
            idData.user = i_idFrom.user;
            idData.passwd = i_idFrom.passwd;
            idData.serialnumber = i_idFrom.serialnumber;
            idData.real_serialnumber = i_idFrom.real_serialnumber ?? (i_idOld == null ? null : i_idOld.real_serialnumber);
            idData.name = i_idFrom.name ?? (i_idOld == null ? null : i_idOld.name);
            idData.http_port = i_idFrom.http_port;
            idData.online_port = i_idFrom.online_port;
            idData.addr = i_idFrom.addr;
            return idData;
        }

        private static void SetAddress(Inverter i_iInv)
        {
            InverterInformation iiInfo = i_iInv.m_iiInfo;
            iiInfo.m_szHost = i_iInv.m_idData.host;
            iiInfo.m_nDownloadPort = i_iInv.m_idData.http_port;
            iiInfo.m_nOnlinePort = i_iInv.m_idData.online_port;
            iiInfo.m_nAddress = i_iInv.m_idData.addr;
            iiInfo.m_szSerialNumber = i_iInv.m_idData.serialnumber;
            iiInfo.m_szManufactureCode = iiInfo.m_szManufactureCode ?? "";
            iiInfo.m_szHardwareVersion = iiInfo.m_szHardwareVersion ?? "";
            iiInfo.m_szSoftwareVersion = iiInfo.m_szSoftwareVersion ?? "";
        }

        private Inverter[] Group()
        {
            lock (m_alGroup) return (Inverter[])m_alGroup.ToArray(typeof(Inverter));
        }

        private Inverter Find(string i_szSerial)
        {
            foreach (Inverter iInv in Group())
            {
                if (iInv.m_idData.serialnumber == i_szSerial) return iInv;
            }
            return null;
        }

        private bool ReadInfo(Inverter i_iInv)
        {
            Hashtable htInfo = ReadValues(i_iInv, i_iInv.m_idData.http_port, "/info");
            if (htInfo == null) return false;
            InverterInformation iiInfo = i_iInv.m_iiInfo;
            iiInfo.m_szGroupID = (string)htInfo["serial"] ?? "";
            iiInfo.m_szName = (string)htInfo["name"] ?? "";
            iiInfo.m_szHardwareVersion = (string)htInfo["hw"] ?? "";
            iiInfo.m_szSoftwareVersion = (string)htInfo["sw"] ?? "";
            return true;
        }

        private Hashtable ReadValues(Inverter i_iInv, ushort i_nPort, string i_szPath)
        {
            HttpWebResponse wrResponse = Open(i_iInv, i_nPort, i_szPath);
            if (wrResponse == null) return null;
            Hashtable htValues = new Hashtable();
            try
            {
                using (StreamReader srReader = new StreamReader(wrResponse.GetResponseStream()))
                {
                    string szLine;
                    while ((szLine = srReader.ReadLine()) != null)
                    {
                        int nPos = szLine.IndexOf('=');
                        if (nPos > 0) htValues[szLine.Substring(0, nPos)] = szLine.Substring(nPos + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, i_iInv, i_nPort);
                return null;
            }
            finally
            {
                wrResponse.Close();
            }
            return htValues;
        }

        private HttpWebResponse Open(Inverter i_iInv, ushort i_nPort, string i_szPath)
        {
            InverterData idData = i_iInv.m_idData;
            try
            {
                HttpWebRequest wrRequest = (HttpWebRequest)WebRequest.Create("http://" + idData.host + ":" + i_nPort + i_szPath);
                wrRequest.Proxy = null;
                wrRequest.KeepAlive = false;
                wrRequest.Timeout = wrRequest.ReadWriteTimeout = m_nTimeout * 1000;
                wrRequest.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(idData.user + ":" + idData.passwd));
                return (HttpWebResponse)wrRequest.GetResponse();
            }
            catch (Exception ex)
            {
                HandleException(ex, i_iInv, i_nPort);
                return null;
            }
        }

        private void HandleException(Exception i_exError, Inverter i_iInv, ushort i_nPort)
        {
            WebException weError = i_exError as WebException;
            string szMessage = "::recv() failed: " + i_exError.Message;
            if (weError != null)
            {
                if (weError.Status == WebExceptionStatus.NameResolutionFailure)
                    szMessage = "::gethostbyname failed: " + weError.Message;
                else if (weError.Status == WebExceptionStatus.ConnectFailure)
                    szMessage = "::connect() failed: " + weError.Message;
                else if (weError.Status == WebExceptionStatus.Timeout)
                    szMessage = "::select timeout: " + weError.Message;
                else if (weError.Response is HttpWebResponse)
                {
                    HttpWebResponse wrResponse = (HttpWebResponse)weError.Response;
                    szMessage = "::http status " + (int)wrResponse.StatusCode + " " + wrResponse.StatusDescription;
                    wrResponse.Close();
                }
            }
            AddError(szMessage, i_iInv, i_nPort);
        }

        private void AddError(string i_szMessage, Inverter i_iInv, ushort i_nPort)
        {
            DriverError deError = new DriverError();
            deError.message = i_szMessage;
            deError.host = i_iInv == null ? "" : i_iInv.m_idData.host + " - " + i_nPort;
            lock (m_alErrors) m_alErrors.Add(deError);
        }
        #endregion
    }
}
