/*
 * Reads and writes the logged measurement tables, data_desc for column descriptions and data_items
 * for the readings, on top of the SQLite wrapper it extends. SQL strings collected in m_alQueries
 * are run by FlushQueries in one transaction, and in demo mode each result is written to a log
 * file. readbackDataDescription builds a Hashtable keyed by column name; stored in DDHash, that
 * table tells getYieldSource whether plus_day_yield or day_yield is described. getYield then
 * totals one of those two columns over a time span, and getPower returns power readings. OpenDB
 * must succeed before FlushQueries, and DDHash must be assigned before getYieldSource.
 */
using System;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Data.SQLite;
using System.Globalization;
using System.IO;

namespace BradaBex.db_functions
{
    public class pmc_db_data : pmc_db_database
    {
        /// <summary>
        /// Descriptions keyed by col_ref. getYieldSource checks only its keys. It is null until
        /// NewDDHash or the DDHash setter runs, and getYieldSource calls Contains on it without a
        /// null check.
        /// </summary>
        private Hashtable m_htDDHash;
        /// <summary>
        /// SQL strings run by FlushQueries. A new empty list is created on every successful OpenDB,
        /// including a call that finds the connection already open, so such a call drops any queued
        /// strings.
        /// </summary>
        protected ArrayList m_alQueries;
        /// <summary>
        /// Non-null only between OpenLogFile and CloseLogFile inside one LogMessage call.
        /// </summary>
        private StreamWriter m_swDebugLog;
        /****************************************************************************************/
        public pmc_db_data(string i_szFileName)
            : base(i_szFileName)
        {
            m_swDebugLog = null;
        }
        /****************************************************************************************/
        private void OpenLogFile()
        {
            // Outside demo mode no file is opened.
            if (Program_Core.Demomode)
            {
                string szSubFolder = "\\EVRAVAN Solar Electric GmbH\\PIKO Master Control\\";
                string szFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + szSubFolder;
                if (m_swDebugLog == null)
                {
                    // Opened in append mode, so earlier entries stay. The folder is not created
                    // here, so it must already exist.
                    m_swDebugLog = new StreamWriter(szFolder + "ErrorLog_Database.txt", true);
                }
            }
        }
        /****************************************************************************************/
        private void CloseLogFile()
        {
            if (Program_Core.Demomode)
            {
                if (m_swDebugLog != null)
                {
                    m_swDebugLog.Close();
                }
                // Reset to null so the next LogMessage opens the file again.
                m_swDebugLog = null;
            }
        }
        /****************************************************************************************/
        protected void LogMessage(string i_szMessage)
        {
            if (Program_Core.Demomode)
            {
                if (m_swDebugLog == null)
                {
                    OpenLogFile();
                }
                // The local time is converted to UTC before it is written. The date text follows
                // the current culture.
                DateTime dtNow = DateTime.Now;
                m_swDebugLog.WriteLine(dtNow.ToUniversalTime() + " " + i_szMessage);
                Console.WriteLine(i_szMessage);
                // Closing after each message puts every line on disk at once, at the cost of
                // reopening the file for the next message.
                CloseLogFile();
            }
        }
        /****************************************************************************************/
        override public Boolean OpenDB(Boolean i_bNew)
        {
            Boolean bRet = base.OpenDB(i_bNew);

            if (bRet)
            {
                // The queue is created only after the base class reports an open connection.
                m_alQueries = new ArrayList();
            }
            return bRet;
        }
        /****************************************************************************************/
        public override Boolean IsSane
        {
            get
            {
                // The connection must be open and both measurement tables must exist.
                if (base.IsSane && TableExists("data_desc") && TableExists("data_items"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /****************************************************************************************/
        public void FlushQueries(BackgroundWorker i_bwWorker, double i_dMultiplicator, double i_dOffset)
        {
            // An empty queue starts no transaction and logs nothing. Before the first successful
            // OpenDB the list is null.
            if (m_alQueries.Count > 0)
            {
                // All queued statements share one transaction. A failing statement is logged and
                // the loop goes on, so the others are still committed by EndTransaction.
                StartTransaction();
                LogMessage("Flush Queries: " + m_alQueries.Count.ToString());
                for (int i = 0; i < m_alQueries.Count; i++)
                {
                    string szQuery = (string)m_alQueries[i];
                    if (this.ExecNonQuery(szQuery))
                    {
                        LogMessage("Flush ok");
                    }
                    else
                    {
                        LogMessage("Flush failed: " + getLastSQLError());
                    }
                    if (i_bwWorker != null)
                    {
                        // Progress runs from offset up to just below offset plus multiplicator.
                        // For example, with offset 20, multiplicator 50 and 4 queries it reports
                        // 32.5→32 only after the second query; the full sequence is 20, 32, 45, 57
                        // after truncation to int.
                        i_bwWorker.ReportProgress((int)(i_dOffset + i_dMultiplicator * ((double)i / (double)m_alQueries.Count)));
                    }
                }
                // Nothing here removes the flushed strings from m_alQueries.
                EndTransaction();
            }
        }
        /****************************************************************************************/
        public Hashtable DDHash
        {
            get { return m_htDDHash; }
            set { m_htDDHash = value; }
        }
        /****************************************************************************************/
        public void NewDDHash()
        {
            m_htDDHash = new Hashtable();
        }
        /****************************************************************************************/
        public Hashtable readbackDataDescription()
        {
            Hashtable htDataDesc = new Hashtable();

            string szQuery = "SELECT col_ref, dict_ref, data_type, unit, data_size, data_precision, flags, position from data_desc;";

            SQLiteDataReader reader = null;

            reader = ExecQuery(szQuery);
            if (reader != null)
            {
                while (reader.Read())
                {
                    try
                    {
                        // Rows for timestamp and serialnumber are marked as key columns. All other
                        // rows get false.
                        Boolean bIsPrimary = (reader.GetString(reader.GetOrdinal("col_ref")) == "timestamp") || (reader.GetString(reader.GetOrdinal("col_ref")) == "serialnumber");

                        structures.DataDescription ddCurrent = new structures.DataDescription();

                        ddCurrent.ColRef = reader.GetString(reader.GetOrdinal("col_ref"));
                        ddCurrent.DictRef = reader.GetString(reader.GetOrdinal("dict_ref"));
                        // Only the first character of data_type is kept. An empty text throws
                        // IndexOutOfRangeException, which is caught below and skips the row.
                        ddCurrent.setDataType(reader.GetString(reader.GetOrdinal("data_type"))[0]);
                        ddCurrent.Unit = reader.GetString(reader.GetOrdinal("unit"));
                        ddCurrent.DataSize = reader.GetInt16(reader.GetOrdinal("data_size"));
                        // The value is read as an object and converted, so it works whether it is
                        // stored as an integer or a real. It is then encoded by getPrecisionValue:
                        // 0.01 becomes 2, and 100 becomes 3<<16.
                        ddCurrent.DataPrecision = getPrecisionValue(Convert.ToDouble(reader[reader.GetOrdinal("data_precision")]));
                        ddCurrent.Flags = reader.GetInt32(reader.GetOrdinal("flags"));
                        ddCurrent.Position = reader.GetInt16(reader.GetOrdinal("position"));
                        ddCurrent.PrimaryKey = bIsPrimary;
                        // A second row with the same col_ref makes Hashtable.Add throw. That row
                        // is skipped and the error is recorded.
                        htDataDesc.Add(ddCurrent.ColRef, ddCurrent);
                    }
                    catch (Exception e)
                    {
                        // An error is kept for getLastError, and reading continues with the next
                        // row.
                        m_szException = e.Message;
                        m_bIsException = true;
                    }
                }
                reader.Close();
            }
            // If the query could not be run, the table comes back empty.
            return htDataDesc;
        }
        /****************************************************************************************/
        public Boolean getMinMaxTimestamp(out DateTime i_dtDateBegin, out DateTime i_dtDateEnd )
        {
            Boolean bResult = false;
            i_dtDateBegin = DateTime.MinValue;
            i_dtDateEnd = DateTime.MinValue;

            if (IsSane)
            {
                String szQuery = "select min(timestamp), max(timestamp) from data_items";

                SQLiteDataReader reader = ExecQuery(szQuery);
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        // On an empty data_items both aggregates are NULL. The method still
                        // returns true with both dates set to MinValue, so callers must test for
                        // MinValue to detect no data.
                        if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                        {
                            i_dtDateBegin = reader.GetDateTime(0);
                            i_dtDateEnd = reader.GetDateTime(1);
                        }
                        else
                        {
                            i_dtDateBegin = DateTime.MinValue;
                            i_dtDateEnd = DateTime.MinValue;
                        }
                        bResult = true;
                    }
                    reader.Close();
                }
            }
            // The result is false only when the database is not sane, the query fails or no row
            // comes back.
            return bResult;
        }
        /****************************************************************************************/
        public Boolean getYieldSource(DateTime i_dtStartTime, DateTime i_dtEndTime, out Boolean i_bPlusDayYield)
        {
            i_bPlusDayYield = false;
            // plus_day_yield is queried only when DDHash describes that column.
            if (DDHash.Contains("plus_day_yield"))
            {
                string szQuery = "select max(plus_day_yield) from data_items where timestamp between @starttime and @endtime;";

                // Times are passed as text in a fixed pattern with a fixed culture, so separators
                // don't depend on the user's settings.
                SQLiteDataReader reader = ExecQuery(szQuery,
                    new SQLiteParameter("@starttime", i_dtStartTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"))),
                    new SQLiteParameter("@endtime", i_dtEndTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"))));
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        if (reader.IsDBNull(0) == false)
                        {
                            // With no description and no export settings, getFieldValue uses full
                            // precision, a '.' separator and no quote characters. That is why the
                            // invariant-culture parse below accepts its text.
                            string szValue = getFieldValue(null, reader, 0, null, "", null);

                            // Only a number above zero makes the column usable.
                            if (szValue == "NAN" || szValue == "---")
                            {
                                i_bPlusDayYield = false;
                            }
                            else
                            {
                                Double dValue;
                                if (double.TryParse(szValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                                {
                                    if (dValue > 0.0)
                                    {
                                        i_bPlusDayYield = true;
                                    }
                                }
                            }
                        }
                    }
                    reader.Close();
                }
            }

            // If plus_day_yield has no positive maximum in the span, day_yield must at least be
            // described. The result is true with the flag set when plus_day_yield qualifies, true
            // with the flag cleared when day_yield is described, and false when neither applies.
            if (!i_bPlusDayYield)
            {
                if (!DDHash.Contains("day_yield"))
                {
                    i_bPlusDayYield = false;
                    return false;
                }
            }

            return true;
        }
        /****************************************************************************************/
        public Boolean getYield(string i_szDayStart, string i_szDayEnd, Boolean i_bPlusDayYield, Boolean i_bForceMax, string i_szSerialnumber, out double i_dYield)
        {
            i_dYield = 0;
            Boolean bResult = false;
            // Both strings are parsed with the current culture. Text that does not parse throws
            // FormatException, which this method does not catch.
            TimeSpan tsDifference = Convert.ToDateTime(i_szDayEnd) - Convert.ToDateTime(i_szDayStart);

            Boolean bDayValue;
            // Spans of more than 12 hours, a day or longer included, count as day values.
            bDayValue = tsDifference.TotalHours > 12;
            string szColumn;
            string szQuery;
            if (i_bPlusDayYield)
            {
                szColumn = "plus_day_yield";
            }
            else
            {
                szColumn = "day_yield";
            }

            // Only the two fixed column names can be put into the SQL text. count() counts only
            // non-NULL values.
            szQuery = "select count(" + szColumn + "), max(" + szColumn + ")-min(" + szColumn + "), max(" + szColumn + ") "
            + "from data_items "
            + "where timestamp between @daystart and @dayend";

            // A serial number of "0" selects every device. The @serialnumber parameter is still
            // supplied in that case, but the SQL does not use it.
            if (i_szSerialnumber != "0")
            {
                szQuery += " and serialnumber=@serialnumber;";
            }

            SQLiteDataReader reader = ExecQuery(szQuery,
                new SQLiteParameter("@daystart", i_szDayStart),
                new SQLiteParameter("@dayend", i_szDayEnd),
                new SQLiteParameter("@serialnumber", i_szSerialnumber));
            if (reader != null)
            {
                if (reader.Read())
                {
                    // For example, with a 2-hour span, no forcing and readings 5, 7 and 9, the
                    // count is 3 and the yield is 9−5=4. With a 24-hour span the yield would be
                    // the maximum, 9.
                    if (reader.GetInt32(0) > 0)
                    {
                        if (reader.GetInt32(0) == 1 || i_bForceMax || bDayValue)
                        {
                            // only one value: power consumption all day
                            // only first consumption value
                            // max() because we only expect one item
                            i_dYield = reader.GetDouble(2);
                        }
                        else
                        {
                            // there are more than one values, so there is a consumption value in every hour
                            // calculate difference between start and end of day, because otherwise the night consumption is added as well
                            // max-min should be correct
                            i_dYield = reader.GetDouble(1);
                        }
                        // A zero yield counts as no result, so it also triggers the fallback
                        // below.
                        if (i_dYield != 0)
                        {
                            bResult = true;
                        }
                    }
                }
                reader.Close();
            }

            // The retry with day_yield runs only when plus_day_yield was the column just tried. A
            // day_yield query that found nothing leaves false.
            if (bResult == false)
            {
                if (i_bPlusDayYield)
                {
                    szColumn = "day_yield";
                    szQuery = "select count(" + szColumn + "), max(" + szColumn + ")-min(" + szColumn + "), max(" + szColumn + ") "
                    + "from data_items where timestamp between @daystart and @dayend";

                    if (i_szSerialnumber != "0")
                    {
                        szQuery += " and serialnumber=@serialnumber;";
                    }

                    reader = ExecQuery(szQuery,
                        new SQLiteParameter("@daystart", i_szDayStart),
                        new SQLiteParameter("@dayend", i_szDayEnd),
                        new SQLiteParameter("@serialnumber", i_szSerialnumber));
                    if (reader != null)
                    {
                        if (reader.Read())
                        {
                            if (reader.GetInt32(0) > 0)
                            {
                                // The same rule as in the first pass.
                                if (reader.GetInt32(0) == 1 || i_bForceMax || bDayValue)
                                {
                                    // only one value: power consumption all day
                                    // only first consumption value
                                    // max() because we only expect one item
                                    i_dYield = reader.GetDouble(2);
                                }
                                else
                                {
                                    // there are more than one values, so there is a consumption value in every hour
                                    // calculate difference between start and end of day, because otherwise the night consumption is added as well
                                    // max-min should be correct
                                    i_dYield = reader.GetDouble(1);
                                }
                                if (i_dYield != 0)
                                {
                                    bResult = true;
                                }
                            }
                        }
                        reader.Close();
                    }
                }
            }

            return bResult;
        }
        /****************************************************************************************/
        public SQLiteDataReader getPower(string i_szDayStart, string i_szDayEnd, string i_szSerialnumber)
        {
            // This query only checks that power is described in data_desc.
            string szQuery = "select col_ref from data_desc where col_ref = 'power';";
            SQLiteDataReader reader = ExecQuery(szQuery);

            // When power is not described, the caller gets either null or the still-open check
            // reader, which has no further rows. The caller must close any non-null reader it
            // receives.
            if (reader != null && reader.Read() == true)
            {
                reader.Close();
                // The trailing space keeps the optional serial-number clause apart from @dayend.
                szQuery = "select timestamp, power from data_items where timestamp between @daystart and @dayend ";

                if (i_szSerialnumber != "0")
                {
                    szQuery += " and serialnumber=@serialnumber;";
                }

                // The returned reader is left open for the caller to read and close.
                reader = ExecQuery(szQuery,
                    new SQLiteParameter("@daystart", i_szDayStart),
                    new SQLiteParameter("@dayend", i_szDayEnd),
                    new SQLiteParameter("@serialnumber", i_szSerialnumber));
            }
            return reader;
        }
        /****************************************************************************************/
    }
}
