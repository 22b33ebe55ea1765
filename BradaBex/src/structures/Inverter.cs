/*
 * Holds one inverter's connection settings, identity and runtime values as fields behind
 * properties. The default constructor sets placeholder values, the full constructor sets every
 * field, and SetValues copies another instance. Only a few members add logic: Name appends the
 * serial number when NameDouble has been set, the State setter refuses to downgrade a known state,
 * SetPPeak only ever raises the peak, and StateText maps the state to a text key through a
 * parallel array.
 */
using System;
using System.Data.SQLite;

namespace BradaBex.structures
{
    //*****************************************************************
    /// <summary>
    /// This class holds all data of an existing Piko Inverter in the project
    /// </summary>
    public class Inverter
    {
        #region private members
        private short m_nID;
        private String m_szName;
        /// <summary>
        /// Written only through NameDouble and read only by Name, which then appends the serial
        /// number.
        /// </summary>
        private bool m_bNameDouble;
        private String m_szHostAddress;
        private Int16 m_nAddress;
        private String m_szUsername;
        private String m_szPassword;
        private UInt16 m_nDownloadPort;
        private UInt16 m_nOnlinePort;
        private String m_szSerialNumber;
        private String m_szGroup;
        private String m_szType;
        private Int32 m_nLoggingInterval;
        private InverterStates m_eState;
        /// <summary>
        /// Starts at 100 in the default constructor, so readings at or below 100 passed to SetPPeak
        /// leave it unchanged.
        /// </summary>
        private Int32 m_nPPeak;
        private DateTime m_dtStartTime;
        private DateTime m_dtLastData;
        private System.Drawing.Color m_colColor;

        #endregion

        #region public functions

        #region constructors
        /// <summary>
        /// Placeholder values for an inverter not yet configured; ID -1 and state UKNOWN.
        /// </summary>
        public Inverter()
        {
            m_nID = -1;
            m_szName = "";
            m_bNameDouble = false;
            m_szHostAddress = "0.0.0.0";
            m_nAddress = 255;
            m_szUsername = "";
            m_szPassword = "";
            m_nDownloadPort = 80;
            m_nOnlinePort = 81;
            m_szSerialNumber = "0";
            m_szGroup = "";
            m_szType = "";
            m_nLoggingInterval = 0;
            m_eState = InverterStates.UKNOWN;
            m_nPPeak = 100;
            m_dtStartTime = DateTime.MinValue;
            m_dtLastData = DateTime.MinValue;
            m_colColor = System.Drawing.Color.Black;
        }
        
        public Inverter(short i_nID, 
                            String i_szName, 
                            String i_szHostAddress, 
                            Int16 i_nAddress, 
                            String i_szUsername, 
                            String i_szPassword, 
                            UInt16 i_nDownloadPort, 
                            UInt16 i_nOnlinePort, 
                            String i_szSerialNo,
                            String i_szGroup,
                            String i_szType,
                            Int32 i_nLoggingInterval,
                            InverterStates i_eState,
                            Int32 i_nPPeak,
                            DateTime i_dtStartTime,
                            DateTime i_dtLastData,
                            System.Drawing.Color i_colColor)
        {
            m_nID = i_nID;
            m_szName = i_szName;
            m_bNameDouble = false;
            m_szHostAddress = i_szHostAddress;
            m_nAddress = i_nAddress;
            m_szUsername = i_szUsername;
            m_szPassword = i_szPassword;
            m_nDownloadPort = i_nDownloadPort;
            m_nOnlinePort = i_nOnlinePort;
            m_szSerialNumber = i_szSerialNo;
            m_szGroup = i_szGroup;
            m_szType = i_szType;
            m_nLoggingInterval = i_nLoggingInterval;
            m_eState = i_eState;
            m_nPPeak = i_nPPeak;
            m_dtStartTime = i_dtStartTime;
            m_dtLastData = i_dtLastData;
            m_colColor = i_colColor;
        }
        #endregion

        /// <summary>
        /// Copies RealName rather than Name, so a serial suffix is not baked into the stored name,
        /// and NameDouble is reset to false. State is written to the field directly, bypassing the
        /// setter's downgrade rules.
        /// </summary>
        public void SetValues(Inverter i_iInverter)
        {
            m_nID = i_iInverter.ID;
            m_szName = i_iInverter.RealName;
            m_bNameDouble = false;
            m_szHostAddress = i_iInverter.HostAddress;
            m_nAddress = i_iInverter.Address;
            m_szUsername = i_iInverter.Username;
            m_szPassword = i_iInverter.Password;
            m_nDownloadPort = i_iInverter.DownloadPort;
            m_nOnlinePort =  i_iInverter.OnlinePort;
            m_szSerialNumber = i_iInverter.SerialNumber;
            m_szGroup = i_iInverter.Group;
            m_szType = i_iInverter.InverterType;
            m_nLoggingInterval = i_iInverter.LoggingInterval;
            m_eState = i_iInverter.State;
            m_nPPeak = i_iInverter.PPeak;
            m_dtStartTime = i_iInverter.StartTime;
            m_dtLastData = i_iInverter.LastData;
            m_colColor = i_iInverter.GraphColor;
        }
        #endregion

        #region access properties
        public short ID
        {
            get { return m_nID; }
            set { m_nID = value; }
        }

        /// <summary>
        /// Example: name "Roof" with serial "123" and NameDouble set reads as "Roof (123)". The
        /// setter always stores the bare name.
        /// </summary>
        public String Name
        {
            get 
            {
                if (m_bNameDouble)
                { return m_szName + " (" + m_szSerialNumber + ")"; }
                else
                { return m_szName; }
            }

            set { m_szName = value; }
        }

        public String RealName
        {
            get { return m_szName; }
        }

        /// <summary>
        /// Write-only; nothing here reads it back except Name.
        /// </summary>
        public bool NameDouble
        {
            set { m_bNameDouble = value; }
        }

        public String HostAddress
        {
            get { return m_szHostAddress; }
            set { m_szHostAddress = value; }
        }

        public Int16 Address
        {
            get { return m_nAddress; }
            set { m_nAddress = value; }
        }

        public String Username
        {
            get { return m_szUsername; }
            set { m_szUsername = value; }
        }

        public String Password
        {
            get { return m_szPassword; }
            set { m_szPassword = value; }
        }

        public UInt16 DownloadPort
        {
            get { return m_nDownloadPort; }
            set { m_nDownloadPort = value; }
        }

        public UInt16 OnlinePort
        {
            get { return m_nOnlinePort; }
            set { m_nOnlinePort = value; }
        }

        public String SerialNumber
        {
            get { return m_szSerialNumber; }
            set { m_szSerialNumber = value; }
        }

        public String Group
        {
            get { return m_szGroup; }
            set { m_szGroup = value; }
        }

        public String InverterType
        {
            get { return m_szType; }
            set { m_szType = value; }
        }

        public Int32 LoggingInterval
        {
            get { return m_nLoggingInterval; }
            set { m_nLoggingInterval = value; }
        }

        /// <summary>
        /// Once ACTIVE or INACTIVE, UKNOWN is ignored and NOTREACHABLE is stored as INACTIVE;
        /// ACTIVE, INACTIVE and DELETE are still stored. From UKNOWN or NOTREACHABLE every value is
        /// stored as given.
        /// </summary>
        public InverterStates State
        {
            get { return m_eState; }
            set 
            { 
                if (m_eState == InverterStates.ACTIVE || m_eState == InverterStates.INACTIVE)
                {
                    //an already known state is not overwritten by "unknown"
                    if (value == InverterStates.UKNOWN)
                    {
                        return;
                    }
                    
                    //a known inverter that is not reachable becomes inactive
                    if (value == InverterStates.NOTREACHABLE)
                    {
                        m_eState = InverterStates.INACTIVE;
                        return;
                    }

                }

                m_eState = value;
            }
        }

        /// <summary>
        /// Indexes s_szInverterStates by the enum's integer value, so the array must keep one entry
        /// per enum member in the same order.
        /// </summary>
        public String StateText
        {
            get { return s_szInverterStates[(int)m_eState]; }
        }

        public int PPeak
        {
            get { return m_nPPeak; }
            set { m_nPPeak = value; }
        }

        /// <summary>
        /// Returns true only when the value raised the peak: with a peak of 100, 80 returns false
        /// and 150 sets 150 and returns true.
        /// </summary>
        public bool SetPPeak(int i_nValue)
        {
            if (i_nValue > m_nPPeak)
            {
                m_nPPeak = i_nValue;
                return true;
            }
            return false;
        }

        public DateTime StartTime
        {
            get { return m_dtStartTime; }
            set { m_dtStartTime = value; }
        }

        public DateTime LastData
        {
            get { return m_dtLastData; }
            set { m_dtLastData = value; }
        }

        public System.Drawing.Color GraphColor
        {
            get { return m_colColor; }
            set { m_colColor = value; }
        }
        #endregion

        #region public enums
        /// <summary>
        /// Values run 0 to 4 in declaration order, matching the positions in s_szInverterStates.
        /// </summary>
        public enum InverterStates : int { UKNOWN = 0, ACTIVE, INACTIVE, NOTREACHABLE, DELETE }
        private static String[] s_szInverterStates = {"gui_IS_Unknown", 
                                                      "gui_IS_Active", 
                                                      "gui_IS_Inactive",
                                                      "gui_IS_notreachable",
                                                      "gui_IS_Deleted"};
        #endregion
    }
}
