/*
 * Stores inverter events in an SQLite database and reads them back through the query helpers of
 * the base database class. InitDB creates an events table keyed by event number, and a
 * placeholders table of named values that fill tokens in each event's text. getEvents joins the
 * two tables and merges the rows of each event into one localized text with its tokens replaced.
 * It filters by date range, event type and inverter serial, and returns Event objects in a
 * SortedList. getMinMaxTimestamp and CountEvents report the time span and the number of stored
 * events; getMinMaxTimestamp queries only when IsSane confirms that both tables exist.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.Common;
using System.Collections;
using BradaBex.structures;
using System.Globalization;

namespace BradaBex.db_functions
{
    /// <summary>
    /// Class to handle events 
    /// </summary>
    public class pmc_db_events : pmc_db_database
    {
        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="i_szFileName">databasename</param>
        public pmc_db_events(string i_szFileName)
            : base(i_szFileName)
        {
        }
        #endregion

        #region properties
        /// <summary>
        /// getter for isSane member
        /// 
        /// check for tables events and placeholders
        /// 
        /// </summary>
        public override bool IsSane
        {
            get 
            {
                // Both tables must exist on top of the base checks, because getEvents joins events
                // with placeholders.
                if (base.IsSane && TableExists("events") && TableExists ("placeholders"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Create table events and table placeholders if not exist
        /// </summary>
        /// <param name="i_szPlantName">plantname</param>
        /// <param name="i_szSerial">serial</param>
        /// <returns></returns>
        public override bool InitDB(string i_szPlantName, string i_szSerial, string i_szSWVersion, string i_szDriverVersion)
        {
            bool bRet = false;
            // The base tables are set up first; if that fails, nothing here is created and false
            // is returned.
            if (base.InitDB(i_szPlantName, i_szSerial, i_szSWVersion, i_szDriverVersion))
            {
                // Only the events table is checked. If it already exists, neither table is created
                // and the method returns false, even when the database is usable.
                if (!TableExists("events"))
                {
                    // Both CREATE statements run in one transaction, so the two tables are created
                    // together.
                    StartTransaction ();
                    string szQuery = "CREATE TABLE events " +
                        "(event_no INTEGER," +                  //# event number
                        "occure DATETIME," +
                        "event_id VARCHAR(32)," +
                        "event_group VARCHAR(32)," +
                        "active INTEGER," +                     //# 1, wenn Event aktuell aktiv
                        "serialnumber VARCHAR(32)," +
                        "gone DATETIME," +
                        "event_type VARCHAR(4) NOT NULL," +
                        "PRIMARY KEY(event_no));";
                    if (ExecNonQuery(szQuery)) 
                    {
                        // Each placeholder row belongs to one event, and its key (event_no, ph_id)
                        // allows each token at most once per event.
                        szQuery = "CREATE TABLE placeholders " +
                            "(event_no INTEGER constraint fk_event_no references events(event_no)," +
                            "ph_id VARCHAR(16)," +
                            "ph_val VARCHAR(80)," +
                            "PRIMARY KEY(event_no, ph_id));";
                        if (ExecNonQuery(szQuery))
                        {
                            bRet = true;
                        }
                    }                    
                    // The transaction is ended whether or not the statements succeeded; bRet tells
                    // the caller which.
                    EndTransaction();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Get events from table events (joined with placholders)
        /// </summary>
        /// <param name="i_dbLocalization">localization instance</param>
        /// <param name="i_dtStart">from date</param>
        /// <param name="i_dtEnd">to date</param>
        /// <param name="i_bAllInv">should events from all inverters shown</param>
        /// <param name="i_bFail">should errors shown</param>
        /// <param name="i_bWarn">should warnings shown</param>
        /// <param name="i_bInfo">should informations shown</param>
        /// <param name="i_alSerial">list with allowed (or shown) inverters</param>
        /// <param name="i_bFillSerial">
        /// true - fill serial in placeholders
        /// false - clear serial in placeholders
        /// </param>        
        /// <param name="i_bInvAndPlant">show events from inverter with open connection and show events from non existend inverters</param>
        /// <returns></returns>
        public SortedList getEvents(pmc_db_localization i_dbLocalization, DateTime i_dtStart, DateTime i_dtEnd,
                    bool i_bAllInv, bool i_bFail, bool i_bWarn, bool i_bInfo, ArrayList i_alSerial, bool i_bFillSerial, bool i_bInvAndPlant)
        {
            /*
              * ACHTUNG: für die ausgewählten INV alle events anzeigen ist trotz localization wichtige info, "serialkey" wird durch localization ersetzt
                 */
            SortedList slRetVal = new SortedList();
            // The left join returns one row per placeholder of an event, or a single row with null
            // placeholder columns if it has none. The column alias group holds event_no and is
            // read later by index 1.
            string szQuery = "select occure as timestamp, di.event_no as [group], event_id, ph_id, ph_val, gone, event_type, serialnumber from events di left join placeholders ph on di.event_no=ph.event_no where ";
            // The en-US culture keeps the date text stable under any system culture, and the fixed
            // time parts drop the time of day of both inputs.
            szQuery += "timestamp between '" + i_dtStart.ToString("yyyy-MM-dd 00:00:00", CultureInfo.CreateSpecificCulture("en-US")) + "' and '" + i_dtEnd.ToString("yyyy-MM-dd 24:59:59", CultureInfo.CreateSpecificCulture("en-US")) + "' ";
            // When only some types are wanted, a list is built from the selected types. For
            // example, Warn and Info without Fail gives "and event_type in ('WARN', 'INFO') ":
            // WARN gets no leading comma because Fail is off, and INFO gets one because Warn is
            // on.
            if (!(i_bFail && i_bWarn && i_bInfo))
            {
                szQuery += "and event_type in (";
                if (i_bFail) szQuery += "'FAIL'";
                if (i_bWarn)
                {
                    if (i_bFail) szQuery += ", ";
                    szQuery += "'WARN'";
                }
                if (i_bInfo)
                {
                    if (i_bFail || i_bWarn) szQuery += ", ";
                    szQuery += "'INFO'";
                }
                szQuery += ") ";
            }
            else
            {
                szQuery += "and event_type in ('FAIL', 'WARN', 'INFO') ";
            }
            szQuery += "order by timestamp;";
            // ExecQuery returns null on failure, and the method then returns an empty list.
            SQLiteDataReader sqlData = ExecQuery(szQuery);
            if (sqlData != null)
            {
                // These variables hold the event being assembled. It is emitted only when a row of
                // a different event arrives, or after the loop.
                string szOldTimestamp = "";
                string szOldGroupID = "";
                string szOutputText = ""; 
                string szEventTimestamp = "";
                DateTime dtGoneTime = DateTime.MinValue;
                int i = 0;
                bool bIsInverterEvent = false;
                string szSerialNumber = "";
                string szEventKind = "";
                while (sqlData.Read())
                {
                    // Rows with the same timestamp text and event number belong to the event
                    // already started, so only their placeholder is applied to the current text.
                    if(szOldTimestamp == sqlData.GetDateTime(sqlData.GetOrdinal("timestamp")).ToString("u") &&
                        szOldGroupID == Convert.ToString ( sqlData[1]))
                    {
                        string szPHID = Convert.ToString(sqlData["ph_id"]);
                        string szPHVal = Convert.ToString(sqlData["ph_val"]);

                        // The #serialkey# placeholder carries the inverter serial. It marks the
                        // event as an inverter event when that serial is in the allowed list or
                        // all inverters are requested.
                        if (szPHID == "#serialkey#")
                        {
                            if (i_alSerial.Contains(szPHVal) || i_bAllInv)
                            {
                                bIsInverterEvent = true;
                                szSerialNumber = szPHVal;
                                // Without filling, the token itself is passed to translate in
                                // place of the serial value.
                                if (!i_bFillSerial)
                                {
                                    szPHVal = "#serialkey#";
                                }
                            }
                        }
                        szPHVal = i_dbLocalization.translate(szPHVal, szPHVal);
                        // A row without placeholders has a null ph_id, which Convert.ToString
                        // turns into "", so no replacement happens.
                        if (szPHID != "")
                        {
                            szOutputText = (szOutputText).Replace(szPHID, szPHVal);
                        }

                    }
                    else
                    {
                        // A new event starts here, so the previous one is stored first. The check
                        // i > 0 skips the very first row, when there is nothing to store yet.
                        if (i>0 && szOutputText != "")
                        {
                            if (bIsInverterEvent || i_bInvAndPlant)
                            {
                                Event oEvent = new Event(Convert.ToDateTime(szEventTimestamp), szOutputText, szSerialNumber, 0, dtGoneTime, szEventKind);
                                // The key is the "u" timestamp text, then "||", then the event
                                // number. This text sorts chronologically, and because event_no is
                                // the primary key, no two events share a key.
                                slRetVal.Add(szOldTimestamp + "||" + szOldGroupID, oEvent);
                            }
                            // The per-event state is cleared so that it does not leak into the
                            // next event.
                            szSerialNumber = "";
                            szEventKind = "";
                            bIsInverterEvent = false;
                        }
                        // The timestamp is kept in two formats: this one is parsed back into the
                        // Event's DateTime, and the "u" form below is used for grouping and for
                        // the key.
                        szEventTimestamp = sqlData.GetDateTime(sqlData.GetOrdinal("timestamp")).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));
                        szOldTimestamp = sqlData.GetDateTime(sqlData.GetOrdinal("timestamp")).ToString ("u");
                        szOldGroupID = Convert.ToString(sqlData[1]);
                        szOutputText = i_dbLocalization.translate(Convert.ToString(sqlData["event_id"]), Convert.ToString(sqlData["event_id"]));
                        string szPHID = Convert.ToString(sqlData["ph_id"]);
                        string szPHVal = Convert.ToString(sqlData["ph_val"]);
                        szEventKind = Convert.ToString(sqlData["event_type"]);
                        szSerialNumber = Convert.ToString(sqlData["serialnumber"]);
                        // The event's own serial column can qualify it as an inverter event; a
                        // #serialkey# placeholder can also qualify it, either in this row or in
                        // later rows of the same event.
                        if (i_alSerial.Contains(szSerialNumber) || i_bAllInv)
                        {
                            bIsInverterEvent = true;
                        }
                        // A null gone time is kept as DateTime.MinValue, which marks an event with
                        // no recorded end.
                        if (sqlData.IsDBNull(sqlData.GetOrdinal("gone")))
                        {
                            dtGoneTime = DateTime.MinValue;
                        } 
                        else
                        {
                            dtGoneTime = sqlData.GetDateTime(sqlData.GetOrdinal("gone"));
                        }

                        // The first row of an event may already carry a placeholder, so it is
                        // applied the same way as in the continuation branch.
                        if(szPHID == "#serialkey#") 
                        {
                            if (i_alSerial.Contains(szPHVal) || i_bAllInv)
                            {
                                bIsInverterEvent = true;
                                szSerialNumber = szPHVal;
                                if (!i_bFillSerial)
                                {
                                    szPHVal = "#serialkey#";
                                }
                            }
                        } 
                        szPHVal = i_dbLocalization.translate(szPHVal, szPHVal);
                        if(szPHID != "")
                        {
                            szOutputText = (szOutputText).Replace(szPHID, szPHVal);
                        }                        
                    }
                    // i counts the rows read and is used only to tell whether any row was seen.
                    i++;
                }
                sqlData.Close();
                // Stores the final event, which has no following row to trigger the store in the
                // loop, with the same inverter filter.
                if (i > 0 && szOutputText != "" && (bIsInverterEvent || i_bInvAndPlant))
                {
                    Event oEvent = new Event(Convert.ToDateTime(szEventTimestamp), szOutputText, szSerialNumber, 0, dtGoneTime, szEventKind);
                    slRetVal.Add(szOldTimestamp + "||" + szOldGroupID, oEvent);
                }
            }

            // The list is empty when the query fails or no event passes the filters.
            return slRetVal;
        }

        /// <summary>
        /// Get begin date and end date from table events
        /// </summary>
        /// <param name="i_dtDateBegin">outreference for begin date</param>
        /// <param name="i_dtDateEnd">outreference for end date</param>
        /// <returns>
        /// true - min and max found
        /// false - no min or no max availeable
        /// </returns>
        public bool getMinMaxTimestamp(out DateTime i_dtDateBegin, out DateTime i_dtDateEnd)
        {
            // Both outputs are set before any early exit, as the out parameters require.
            bool bRet = false;
            i_dtDateBegin = DateTime.MinValue;
            i_dtDateEnd = DateTime.MinValue;

            // Without both tables the query is skipped, and the method returns false with both
            // dates at DateTime.MinValue.
            if (IsSane)
            {
                string szQuery = "select min(occure), max(occure) from events";
                SQLiteDataReader sqlData = ExecQuery(szQuery);
                if (sqlData != null)
                {
                    if (sqlData.Read())
                    {
                        // min and max of an empty table are null; then both outputs stay at
                        // DateTime.MinValue and the method returns false.
                        if (!sqlData.IsDBNull(0) && !sqlData.IsDBNull(1))
                        {
                            i_dtDateBegin = sqlData.GetDateTime(0);
                            i_dtDateEnd = sqlData.GetDateTime(1);
                            bRet = true;
                        }
                        else
                        {
                            i_dtDateBegin = DateTime.MinValue;
                            i_dtDateEnd = DateTime.MinValue;
                        }
                    }
                    sqlData.Close();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Count events
        /// </summary>
        /// <returns>count from events</returns>
        public int CountEvents()
        {
            int nCount = 0;
            // count(occure) counts only the rows whose occure value is not null.
            string szQuery = "select count(occure) from events";
            SQLiteDataReader sqlData = ExecQuery(szQuery);
            if (sqlData != null)
            {
                if (sqlData.Read())
                {
                    // The result stays 0 when the query fails or returns no row.
                    nCount = sqlData.GetInt32(0);
                }
                sqlData.Close();
            }
            return nCount;
        }
        #endregion
    } // end class pmc_db_events
}
