// Stand-in for the outside inverter driver (namespace piko_inverter_driver): SKELETON, to be filled in.
using System;
using System.Collections;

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
        public driver_core(bool i_bDemo) { }
        public static bool InitializeWinsock() { return true; }
        public InverterInformation AddInverterToActualGroup(InverterData i_idData) { throw new NotImplementedException(); }
        public bool changeInverterSettings(InverterData i_idData) { throw new NotImplementedException(); }
        public bool RemoveInverterFromGroup(string i_szSerial) { throw new NotImplementedException(); }
        public void DeleteLastInverter() { throw new NotImplementedException(); }
        public void ClearActualGroup() { throw new NotImplementedException(); }
        public InverterInformation getInverterInformation(string i_szSerial) { throw new NotImplementedException(); }
        public string getWRName(string i_szSerial) { throw new NotImplementedException(); }
        public string getWRSerialnumber(string i_szSerial) { throw new NotImplementedException(); }
        public bool Connect() { throw new NotImplementedException(); }
        public bool Disconnect() { throw new NotImplementedException(); }
        public void downloadData() { throw new NotImplementedException(); }
        public void downloadData(DateTime i_dtStart) { throw new NotImplementedException(); }
        public ArrayList DetailDataDownload(string i_szSerial) { throw new NotImplementedException(); }
        public ArrayList SummaryDataDownload() { throw new NotImplementedException(); }
        public void BreakDownload() { throw new NotImplementedException(); }
        public void setLoggingInterval(int i_nSeconds) { throw new NotImplementedException(); }
        public bool ConnectOnline() { throw new NotImplementedException(); }
        public bool DisConnectOnline() { throw new NotImplementedException(); }
        public void downloadOnlineData() { throw new NotImplementedException(); }
        public Hashtable getOnlineDetailData(string i_szSerial) { throw new NotImplementedException(); }
        public Hashtable getOnlineSummaryData() { throw new NotImplementedException(); }
        public double getTagesenergie(string i_szSerial) { throw new NotImplementedException(); }
        public double getOnlineDayYield() { throw new NotImplementedException(); }
        public int getGesamtenergie(string i_szSerial) { throw new NotImplementedException(); }
        public int getOnlineTotalYield() { throw new NotImplementedException(); }
        public Event getOnlineStatus(string i_szSerial) { throw new NotImplementedException(); }
        public Hashtable getSummaryDataDescription() { throw new NotImplementedException(); }
        public Hashtable getDetailsDataDescription() { throw new NotImplementedException(); }
        public ArrayList GetErrors() { throw new NotImplementedException(); }
        public void ClearErrors() { throw new NotImplementedException(); }
        public string getVersion() { throw new NotImplementedException(); }
        public int getTimeout() { throw new NotImplementedException(); }
        public void setTimeout(int i_nSeconds) { throw new NotImplementedException(); }
    }
}
