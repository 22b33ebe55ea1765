/*
 * Holds one inverter event: when it occurred and when it ended, a message, the inverter's serial
 * and id, and a type. The values are set at construction and only some of them are exposed through
 * read-only properties.
 */
using System;

namespace BradaBex.structures
{
    public class Event
    {
        /// <summary>
        /// Defaults to empty strings, an id of -1 and DateTime.MinValue for both times.
        /// </summary>
        public Event()
        {
            m_szSerial = "";
            m_nInvID = -1;
            m_dtTimeOccure = DateTime.MinValue;
            m_dtTimeGone = DateTime.MinValue;
            m_szMessage = "";
            m_szEvtType = "";
        }
        /// <summary>
        /// Takes the time of occurrence first and the end time fifth, after the serial and id.
        /// </summary>
        public Event(DateTime i_dtTimeOccure, string i_szMessage, string i_szSerial, short i_nInvID, DateTime i_dtTimeGone, string i_szEvtType)
        {
            m_szSerial = i_szSerial;
            m_nInvID = i_nInvID;
            m_dtTimeOccure = i_dtTimeOccure;
            m_dtTimeGone = i_dtTimeGone;
            m_szMessage = i_szMessage;
            m_szEvtType = i_szEvtType;
        }
        public DateTime TimeOccure
        {
            get
            {
                return m_dtTimeOccure;
            }
        }
        public string Message
        {
            get
            {
                return m_szMessage;
            }
        }
        public string SerialNumber
        {
            get
            {
                return m_szSerial;
            }
        }
        public string Type
        {
            get
            {
                return m_szEvtType;
            }
        }
        private string m_szSerial;
        private short m_nInvID;
        private DateTime m_dtTimeOccure;
        private DateTime m_dtTimeGone;
        private string m_szMessage;
        private string m_szEvtType;
    }
}
