/*
 * Stores inverter download data in an SQLite file on top of pmc_db_data. InitDB creates a
 * data_desc table with one row per column description, then a data_items table whose columns come
 * from those descriptions, both in the order sortDataDescription gives. InsertQueries and
 * InsertDayYieldQueries execute nothing themselves; they clear m_alQueries and refill it with
 * REPLACE or UPDATE statements. CalculateDayYield and getAdditionalParam read back from
 * data_items. Values are spliced into SQL text through EscapeSqlValue and FormatSqlNumber, and
 * each downloaded row must pass IsReceivedDataPlausible before a statement is built for it.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using System.Globalization;
using System.Windows.Forms;
using BradaBex.structures;
using System.ComponentModel;


namespace BradaBex.db_functions
{
    /// <summary>
    /// DDHash, m_alQueries, the transaction calls and ExecQuery/ExecNonQuery are used here but not
    /// declared, so they come from pmc_db_data; this class adds the detail tables on top of the
    /// base InitDB that takes plant name, serial and versions.
    /// </summary>
    public class pmc_db_details : pmc_db_data
    {
        #region public functions

        public pmc_db_details(string i_szFileName)
            : base(i_szFileName)
        {
        }

        /// <summary>
        /// This function will create all tables which are necessary to store received data.
        /// </summary>
        /// <param name="i_htDatadescription">Hashtable of DataDescription objects.</param>
        public bool InitDB(string i_szPlantName, string i_szSerial, string i_szSWVersion, string i_szDriverVersion, Hashtable i_htDatadescription)
        {
            // bError records a failed data_desc insert so that data_items is then not created;
            // bRetVal stays false unless the final CREATE TABLE data_items succeeds.
            bool bError = false;
            bool bRetVal = false;
            string szQuery;

            // A null or empty description table returns false before base.InitDB runs, because &&
            // stops evaluating at the first false operand.
            if ((i_htDatadescription != null) && (i_htDatadescription.Count > 0)
                    && base.InitDB(i_szPlantName, i_szSerial, i_szSWVersion, i_szDriverVersion))
            {
                // When data_desc already exists nothing is created and the method returns false,
                // so a second call on an initialised file reports false.
                if (TableExists("data_desc") == false)
                {
                    // Both CREATE statements and all description inserts run between
                    // StartTransaction and EndTransaction; EndTransaction below is reached on
                    // every path inside this branch, including after a failed insert.
                    StartTransaction();
                    if (ExecNonQuery("CREATE TABLE data_desc ([col_ref] VARCHAR(32), [dict_ref] VARCHAR(32), " +
                         "[data_type] CHAR, [unit] VARCHAR(16)," +
                         "[data_size] INTEGER, [data_precision] FLOAT, [flags] INTEGER, " +
                         "[position] INTEGER, PRIMARY KEY([col_ref]));"))
                    {
                        szQuery = "CREATE TABLE data_items (";
                        String szPrimaryKey = ", PRIMARY KEY(";

                        // The data_desc rows, the data_items columns and the positional VALUES
                        // list in InsertQueries all use sortDataDescription, so they line up only
                        // while it yields the same order for the same descriptions.
                        SortedList slSortedDD = sortDataDescription(i_htDatadescription);

                        foreach (DataDescription dd in slSortedDD.Values)
                        {
                            String szQueryNew = "INSERT INTO \"data_desc\" VALUES(" +
                                        "'{0}', '{1}', '{2}', '{3}', {4}, {5}, {6}, {7});";

                            // Text fields have single quotes doubled, for example it's becomes
                            // it''s. Numeric fields go through FormatSqlNumber, which turns a
                            // non-numeric value into a quoted string instead of producing broken
                            // SQL.
                            szQueryNew = String.Format(szQueryNew, EscapeSqlValue(dd.ColRef, '\''),
				                         EscapeSqlValue(dd.DictRef, '\''),
				                         EscapeSqlValue(Convert.ToString(dd.DataTypeChar), '\''),
				                         EscapeSqlValue(dd.Unit, '\''),
				                         FormatSqlNumber(Convert.ToString(dd.DataSize)),
				                         FormatSqlNumber(dd.DataPrecisionString),
				                         FormatSqlNumber(Convert.ToString(dd.Flags)),
				                         FormatSqlNumber(Convert.ToString(dd.Position)));
                            if (ExecNonQuery(szQueryNew) == false)
                            {
                                bError = true;
                                break;
                            }

                            // Comparing against the starting text detects the first column, so a
                            // comma is added only between columns; the primary key list below uses
                            // the same test.
                            if (szQuery != "CREATE TABLE data_items (")
                            {
                                szQuery += ", ";
                            }

                            szQuery += "[" + dd.ColRef + "] " + dd.DataTypeString;

                            if (dd.PrimaryKey)
                            {
                                if (szPrimaryKey != ", PRIMARY KEY(")
                                {
                                    szPrimaryKey += ", ";
                                }

                                szPrimaryKey += "[" + dd.ColRef + "]";
                            }
                        }

                        // Example: descriptions a and b with only b marked PrimaryKey give CREATE
                        // TABLE data_items ([a] <type of a>, [b] <type of b>, PRIMARY KEY([b]));
                        szQuery += szPrimaryKey + "));";

                        if (bError == false)
                        {
                            bRetVal = ExecNonQuery(szQuery);
                        }
                    }
                    EndTransaction();
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Checks only columns whose ColRef contains "power" (Int32 at or above 0) or otherwise
        /// contains "yield" (Double at or above 0). A column missing from the row is accepted, and
        /// an empty DDHash accepts every row. Matching is by substring, so a name like dc_power is
        /// checked too. Row values are cast to String, and Double.TryParse uses the current culture
        /// here.
        /// </summary>
        private bool IsReceivedDataPlausible(Hashtable i_htDataRow)
        {
            bool bRetVal = true; //so called optimist :-)

            int nCurrentPower;
            double dCurrentYield;

            foreach (DataDescription dd in DDHash.Values)
            {
                if (dd.ColRef.Contains("power"))
                {
                    if (i_htDataRow.Contains(dd.ColRef))
                    {
                        if (Int32.TryParse((String)i_htDataRow[dd.ColRef], out nCurrentPower))
                        {
                            if (nCurrentPower < 0)
                            {
                                bRetVal = false;
                                break;
                            }
                        }
                        else
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                }
                else if (dd.ColRef.Contains("yield"))
                {
                    if (i_htDataRow.Contains(dd.ColRef))
                    {
                        if (Double.TryParse((String)i_htDataRow[dd.ColRef], out dCurrentYield))
                        {
                            if (dCurrentYield < 0)
                            {
                                bRetVal = false;
                                break;
                            }
                        }
                        else
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Doubles every occurrence of i_cQuote so the value can sit inside a literal delimited by
        /// that character: with '"' the text a"b becomes a""b. Null is returned unchanged.
        /// </summary>
        private static String EscapeSqlValue(String i_szValue, char i_cQuote)
        {
            if (i_szValue == null)
            {
                return i_szValue;
            }
            return i_szValue.Replace(i_cQuote.ToString(), new String(i_cQuote, 2));
        }

        /// <summary>
        /// Passes the text through unchanged only if it parses as a finite number in the invariant
        /// culture, so "12.5" and "1e3" stay bare while "12,5", "NaN" or "abc" become quoted
        /// strings. Null yields '' because concatenating null adds nothing.
        /// </summary>
        private static String FormatSqlNumber(String i_szValue)
        {
            double dValue;
            if (i_szValue != null
                && Double.TryParse(i_szValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue)
                && !Double.IsNaN(dValue) && !Double.IsInfinity(dValue))
            {
                return i_szValue;
            }
            return "'" + EscapeSqlValue(i_szValue, '\'') + "'";
        }

        /// <summary>
        /// Builds one UPDATE per entry and adds it to m_alQueries; keys must be DateTime and values
        /// boxed doubles. A null list leaves m_alQueries untouched, and true is returned in every
        /// case.
        /// </summary>
        public bool InsertDayYieldQueries(SortedList i_slDayYields, String i_szSerialNumber)
        {
            // A '.' decimal separator keeps the number valid in SQL regardless of the current
            // culture: 1.23456 with "f3" is written as 1.235.
            NumberFormatInfo nfiFormat = new NumberFormatInfo();
            nfiFormat.NumberDecimalSeparator = ".";

            if (i_slDayYields != null)
            {
                m_alQueries.Clear();
                String szQuery;

                foreach (DateTime dtCurrentTimestamp in i_slDayYields.Keys)
                {
                    Double dCurrentDayYield = (double)i_slDayYields[dtCurrentTimestamp];

                    // The zero-padded fixed-width timestamp format means text comparison of these
                    // strings matches chronological order.
                    szQuery = "UPDATE data_items SET day_yield=\"" + dCurrentDayYield.ToString("f3", nfiFormat) +
                         "\" WHERE timestamp=\"" +
                         dtCurrentTimestamp.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"))
                         + "\"";

                    szQuery += " AND serialnumber=\"" + EscapeSqlValue(i_szSerialNumber, '"') + "\";";

                    m_alQueries.Add(szQuery);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns a running yield per reading, reset at each new calendar day, from
        /// i_dtFirstTimeStamp up to the latest stored timestamp for the serial number. Returns null
        /// when either query gives no reader.
        /// </summary>
        public SortedList CalculateDayYield(String i_szSerialNumber, DateTime i_dtFirstTimeStamp)
        {
            //If we want to calculate the yield we have to do this day by day. So we have to
            //do this here first.
            SortedList slYield = null;
            // If the max query returns no row this stays DateTime.MaxValue, so the range is open
            // to the end.
            DateTime dtMaxTimeStamp = DateTime.MaxValue;

            String szQuery = "SELECT max(timestamp) FROM data_items WHERE serialnumber =\"" + EscapeSqlValue(i_szSerialNumber, '"') + "\";";
            SQLiteDataReader reader = ExecQuery(szQuery);

            if (reader != null)
            {
                if (reader.Read())
                {
                    if (!reader.IsDBNull(0))
                    {
                        dtMaxTimeStamp = reader.GetDateTime(0);
                    }
                    else
                    {
                        // A NULL maximum means no rows for this serial; MinValue as the upper
                        // bound makes the BETWEEN range empty unless i_dtFirstTimeStamp is also
                        // MinValue.
                        dtMaxTimeStamp = DateTime.MinValue;
                    }
                    
                }
                reader.Close();

                szQuery = "SELECT timestamp, power FROM data_items WHERE timestamp between \"" +
                     i_dtFirstTimeStamp.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")) + "\" AND \"" +
                     dtMaxTimeStamp.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")) + "\" ";
                szQuery += " and serialnumber=\"" + EscapeSqlValue(i_szSerialNumber, '"') + "\" ORDER BY timestamp;";

                reader = ExecQuery(szQuery);
                if (reader != null)
                {
                    slYield = new SortedList();

                    Double dYield = 0;
                    DateTime dtLastDate = DateTime.MinValue;
                    while (reader.Read())
                    {
                        DateTime dtCurrentTime = reader.GetDateTime(0);
                        Int32 nCurPower = reader.GetInt32(1);
                        // Readings arrive ordered by timestamp, so a change of date marks the
                        // start of a new day and the sum restarts at zero.
                        if (dtLastDate.Date != dtCurrentTime.Date)
                        {
                            dtLastDate = dtCurrentTime;
                            dYield = 0;
                        }
                        // Each reading adds power * 600 / 3600 / 1000. Example: readings of 1200
                        // and 600 on the same day store 0.2 and then 0.3; the next day's first
                        // 1200 stores 0.2 again.
                        dYield += (nCurPower * 600.0) / 3600.0 / 1000.0;
                        slYield.Add(dtCurrentTime, dYield);
                    }
                    reader.Close();
                }
            }
            return slYield;
        }

        /// <summary>
        /// For each plausible row, builds a REPLACE INTO data_items statement into m_alQueries,
        /// while also updating i_dtFirstData (lowered to the earliest timestamp), i_htLastDatas
        /// (latest timestamp per serial) and the peak power of matching inverters. i_bwWorker must
        /// accept progress reports, because BackgroundWorker.ReportProgress throws otherwise.
        /// Returns true in every case.
        /// </summary>
        public bool InsertQueries(ArrayList i_alDownloadData, Hashtable i_htInverterTable, ref DateTime i_dtFirstData, ref Hashtable i_htLastDatas, BackgroundWorker i_bwWorker, Double i_dMultiplicator, Double i_dOffset)
        {
            if (i_alDownloadData.Count > 0)
            {
                DateTime dtCurrentData = DateTime.MinValue;
                DateTime dtTempData = DateTime.MinValue;

                // VALUES is positional, so the column order must match the order in which InitDB
                // created data_items.
                SortedList slDataDescription = sortDataDescription(DDHash);

                m_alQueries.Clear();
                String szBuffer;
                int nCurrentPower;

                for (int i = 0; i < i_alDownloadData.Count; ++i)
                {
                    // iCurrentInverter is reset per row; it is set only once the serialnumber
                    // column has been processed, so power handling sees it only when serialnumber
                    // sorts before power.
                    Hashtable htDataRow = (Hashtable)i_alDownloadData[i];
                    Inverter iCurrentInverter = null;

                    if (IsReceivedDataPlausible(htDataRow))
                    {

                        szBuffer = "REPLACE INTO \"data_items\" VALUES( ";

                        foreach (DataDescription dd in slDataDescription.Values)
                        {
                            // Same first-element test as in InitDB: a comma is written before
                            // every value except the first.
                            if (szBuffer != "REPLACE INTO \"data_items\" VALUES( ")
                            {
                                szBuffer += ", ";
                            }

                            if (htDataRow.Contains(dd.ColRef))
                            {
                                // Only types T, C and S are quoted here; every other type goes
                                // through FormatSqlNumber, which still quotes non-numeric text
                                // such as a present U value.
                                bool bQuoted = (dd.DataTypeChar == 'T' || dd.DataTypeChar == 'C' || dd.DataTypeChar == 'S');
                                if (bQuoted)
                                {
                                    szBuffer += "'";
                                    szBuffer += EscapeSqlValue((String)htDataRow[dd.ColRef], '\'');
                                }
                                else
                                {
                                    szBuffer += FormatSqlNumber((String)htDataRow[dd.ColRef]);
                                }

                                // Rows whose serial number is not in i_htInverterTable still get a
                                // statement, but they update neither i_htLastDatas nor any peak
                                // power.
                                if (dd.ColRef == "serialnumber" && i_htInverterTable.Contains((String)htDataRow[dd.ColRef]))
                                {

                                    iCurrentInverter = (Inverter)i_htInverterTable[(String)htDataRow[dd.ColRef]];

                                    if (iCurrentInverter != null)
                                    {
                                        if (i_htLastDatas.Contains(iCurrentInverter.SerialNumber))
                                        {
                                            dtCurrentData = (DateTime)i_htLastDatas[iCurrentInverter.SerialNumber];
                                        }
                                        else
                                        {
                                            dtCurrentData = DateTime.MinValue;
                                        }

                                        // dtTempData holds the most recently parsed timestamp,
                                        // which is this row's only if timestamp sorts before
                                        // serialnumber; otherwise it is the previous row's. The
                                        // stored date only ever moves forward.
                                        if (dtTempData > dtCurrentData)
                                        {
                                            dtCurrentData = dtTempData;
                                            if (i_htLastDatas.Contains(iCurrentInverter.SerialNumber))
                                            {
                                                i_htLastDatas[iCurrentInverter.SerialNumber] = dtCurrentData;
                                            }
                                            else
                                            {
                                                i_htLastDatas.Add(iCurrentInverter.SerialNumber, dtCurrentData);
                                            }
                                        }
                                    }
                                }

                                // SetPPeak keeps the larger value, so only readings above the
                                // current peak change it.
                                if (dd.ColRef == "power" && (Int32.TryParse((String)htDataRow[dd.ColRef], out nCurrentPower)))
                                {
                                    if (iCurrentInverter != null)
                                    {
                                        iCurrentInverter.SetPPeak(nCurrentPower);
                                    }
                                }

                                if (dd.ColRef == "timestamp")
                                {
                                    // A failed parse leaves dtTempData at DateTime.MinValue, which
                                    // then also lowers i_dtFirstData to MinValue.
                                    DateTime.TryParse((String)htDataRow[dd.ColRef], out dtTempData);
                                    if (dtTempData < i_dtFirstData)
                                    {
                                        i_dtFirstData = dtTempData;
                                    }
                                }

                                if (bQuoted)
                                {
                                    szBuffer += "'";
                                }
                            }
                            else
                            {
                                // Missing columns receive a fixed placeholder per type so the
                                // VALUES list keeps one entry per column; types other than those
                                // listed add nothing after the comma.
                                if (dd.DataTypeChar == 'I' || dd.DataTypeChar == 'J')
                                {
                                    //invalid value
                                    szBuffer += "55555";
                                }
                                else if (dd.DataTypeChar == 'R')
                                {
                                    szBuffer += "888.8";
                                }
                                else if (dd.DataTypeChar == 'U' || dd.DataTypeChar == 'S' ||
                                        dd.DataTypeChar == 'T')
                                {
			                        if(szBuffer == null)
			                        {
				                        szBuffer = "";
			                        }
			                        // An empty text keeps the statement valid.
			                        szBuffer += "''";
                                }
                                else if (dd.DataTypeChar == 'C')
                                {
                                    szBuffer += "0";
                                }
                            }
                        }

                        szBuffer += " );";
                        m_alQueries.Add(szBuffer);
                        LogMessage(szBuffer);
                        // Progress is i_dOffset plus i_dMultiplicator times the fraction of rows
                        // done: offset 10, multiplicator 50, row 5 of 10 reports 35. Rejected rows
                        // report nothing.
                        i_bwWorker.ReportProgress((int)(i_dOffset +
                            i_dMultiplicator * ((Double)i / (Double)(i_alDownloadData.Count))));
                    }
                    else
                    {
                        // Rejected rows are only logged with their serial number and timestamp; no
                        // statement is added for them.
                        String szMsg = String.Format("Row not plausible: {0} at {1}",
                                                            htDataRow["serialnumber"],
                                                            htDataRow["timestamp"]);
                        LogMessage(szMsg);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns a reader over timestamp and the requested column for one serial and day range,
        /// and the caller must close it. The column name is inserted without escaping, after the
        /// first query has matched it against data_desc. When data_desc has no such col_ref, the
        /// first reader is returned as it stands, or null if ExecQuery gave none.
        /// </summary>
        public SQLiteDataReader getAdditionalParam(String i_szDayStart, String i_szDayEnd, 
                                                    String i_szColRef, String i_szSerialnumber)
        {
            String szQuery = "select col_ref from data_desc where col_ref = \"" + EscapeSqlValue(i_szColRef, '"') + "\";";
            SQLiteDataReader dr = ExecQuery(szQuery);

            if ((dr != null) && dr.Read())
            {
                dr.Close();
                szQuery = "select timestamp, " + i_szColRef + 
                          " from data_items where timestamp between \"" + EscapeSqlValue(i_szDayStart, '"') + 
                          "\" and \"" + EscapeSqlValue(i_szDayEnd, '"') + "\" ";
                szQuery += " and serialnumber=\"" + EscapeSqlValue(i_szSerialnumber, '"') + "\";";
                dr = ExecQuery(szQuery);
            }
            return dr;
        }
        #endregion
    }
}
