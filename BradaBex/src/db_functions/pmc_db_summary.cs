using System;
using System.Text;
using System.Data.SQLite;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

using BradaBex.config_functions;

namespace BradaBex.db_functions
{
    /// <summary>
    /// Summary view class
    /// </summary>
    public class pmc_db_summary : pmc_db_data
    {
        /// <summary>
        /// inverter check class
        /// </summary>
        public class InverterCheck
        {
            public bool m_bCheck; //!< true if the inverter reported at the current timestamp

            /// <summary>
            /// constructor to initialize the check variable
            /// </summary>
            public InverterCheck()
            {
                m_bCheck = false;
            }
        }

        private double m_dPPeak; //!< peak power of the plant

        /// <summary>
        /// constructor, initialize the connection with the database
        /// </summary>
        /// <param name="i_szFileName">database filename</param>
        public pmc_db_summary(string i_szFileName)
            : base(i_szFileName)
        {
            // Start at 0.1 rather than 0 so a plant without a configured peak never holds a zero
            // peak power.
            m_dPPeak = 0.1;// default value is 100 W because 0 would cause wrong behavior
        }

        /// <summary>
        /// Set / Get the peak power of the plant
        /// </summary>
        public double PPeak
        {
            get
            {
                return m_dPPeak;
            }
            set
            {
                // Zero and negative values are ignored, so PPeak always stays above zero.
                if (value > 0)
                {
                    m_dPPeak = value;
                }
            }
        }

        /// <summary>
        /// escape the quote characters of a value used inside a SQL string literal
        /// </summary>
        /// <param name="i_szValue">value to escape</param>
        /// <param name="i_szQuote">quote character of the literal</param>
        /// <returns>escaped value</returns>
        private static string escapeSqlValue(string i_szValue, string i_szQuote)
        {
            if (string.IsNullOrEmpty(i_szValue))
            {
                return i_szValue;
            }

            // Doubling the quote is how a quote is written inside an SQL literal, e.g. it's
            // becomes it''s. A null or empty value is returned unchanged.
            return i_szValue.Replace(i_szQuote, i_szQuote + i_szQuote);
        }

        /// <summary>
        /// Initialize an empty database with the necessary parameters
        /// </summary>
        /// <param name="i_szPlantName">plant description</param>
        /// <param name="i_szSerial">serial number of the plant</param>
        /// <param name="i_szSWVersion">software version</param>
        /// <param name="i_szDriverVersion">driver version</param>
        /// <param name="i_htDatadescription">data description</param>
        /// <returns>true if the operation succeeded</returns>
        public bool InitDB(string i_szPlantName, string i_szSerial, string i_szSWVersion, string i_szDriverVersion, Hashtable i_htDatadescription)
        {
            bool bErrored = false;
            bool bRet = false;

            //if there is something wrong, errors will be thrown in the functions themselves
            if ((i_htDatadescription != null) && (i_htDatadescription.Count > 0))
            {
                // The base step creates the general tables. data_desc and data_items are added
                // only when data_desc is absent; otherwise the result is false.
                if (base.InitDB(i_szPlantName, i_szSerial, i_szSWVersion, i_szDriverVersion)) // no close of the database here because table data_desc might already exist
                {
                    if (!TableExists("data_desc"))
                    {
                        // The description rows and the data_items table are created inside one
                        // transaction.
                        StartTransaction();

                        bool bSuccessInit = this.ExecNonQuery("CREATE TABLE data_desc ([col_ref] VARCHAR(32), [dict_ref] VARCHAR(32), [data_type] CHAR, " +
                                                              "[unit] VARCHAR(16),[data_size] INTEGER, [data_precision] FLOAT, [flags] INTEGER, [position] INTEGER, PRIMARY KEY([col_ref]));");

                        if (bSuccessInit)
                        {
                            String szCreateTable = "CREATE TABLE data_items (";
                            string szCreatePrimaryKeys = ", PRIMARY KEY(";

                            // sort the data description
                            SortedList slData = sortDataDescription(i_htDatadescription);

                            foreach (structures.DataDescription ddData in slData.Values)
                            {
                                string szQueryDD = string.Format("INSERT INTO \"data_desc\" VALUES(" +
                                                                                            "'{0}', " +
                                                                                            "'{1}', " +
                                                                                            "'{2}', " +
                                                                                            "'{3}', " +
                                                                                            "{4}, " +
                                                                                            "{5}, " +
                                                                                            "{6}, " +
                                                                                            "{7});",
                                                                                            escapeSqlValue(ddData.ColRef, "'"),
                                                                                            escapeSqlValue(ddData.DictRef, "'"),
                                                                                            ddData.DataTypeChar,
                                                                                            escapeSqlValue(ddData.Unit, "'"),
                                                                                            ddData.DataSize,
                                                                                            ddData.DataPrecisionString,
                                                                                            ddData.Flags,
                                                                                            ddData.Position);

                                if (!this.ExecNonQuery(szQueryDD))
                                {
                                    bErrored = true;
                                    // The first failed insert stops the loop, and data_items is
                                    // then not created. The transaction is still ended below.
                                    break;
                                }

                                // A comma goes before every column except the first.
                                if (szCreateTable != "CREATE TABLE data_items (")
                                {
                                    szCreateTable = szCreateTable + ", ";
                                }
                                szCreateTable = szCreateTable + "[" + ddData.ColRef + "] " + ddData.DataTypeString;

                                if (ddData.PrimaryKey)
                                {
                                    if (szCreatePrimaryKeys != ", PRIMARY KEY(")
                                    {
                                        szCreatePrimaryKeys = szCreatePrimaryKeys + ", ";
                                    }

                                    szCreatePrimaryKeys = szCreatePrimaryKeys + "[" + ddData.ColRef + "]";
                                }
                            }

                            // With columns a and b, and only a as a key, this gives "CREATE TABLE
                            // data_items ([a] X, [b] Y, PRIMARY KEY([a]));".
                            szCreateTable = szCreateTable + szCreatePrimaryKeys + "));";

                            if (!bErrored)
                            {
                                bRet = this.ExecNonQuery(szCreateTable);
                            }
                        }

                        EndTransaction();
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// insert sensor query
        /// </summary>
        /// <param name="i_alDownloadData">data which has to be updated</param>
        /// <param name="i_szSensorColRef">Column name</param>
        /// <param name="i_bwWorker">background worker</param>
        /// <param name="i_dMultiplicator">multiplicator for progress report</param>
        /// <param name="i_dOffset">offset for progress report</param>
        /// <returns>true if the operation succeeded</returns>
        public bool insertSensorQueries(ArrayList i_alDownloadData, string i_szSensorColRef, BackgroundWorker i_bwWorker, double i_dMultiplicator, double i_dOffset)
        {
            if (i_alDownloadData.Count > 0)
            {
                sortDataDescription(DDHash);
                // Queries are only collected here. They run later, when FlushQueries is called.
                m_alQueries.Clear();

                for (int i = 0; i < i_alDownloadData.Count; i++)
                {
                    Hashtable ht = (Hashtable)i_alDownloadData[i];

                    // update a section of dataitems with the sensor value
                    string szQuery = "UPDATE data_items SET ";
                    szQuery += "\"" + escapeSqlValue(i_szSensorColRef, "\"") + "\"=";
                    szQuery += "'" + escapeSqlValue((string)ht[i_szSensorColRef], "'") + "'";
                    szQuery += " WHERE timestamp='";
                    szQuery += escapeSqlValue((string)ht["timestamp"], "'");
                    szQuery += "';";

                    m_alQueries.Add(szQuery);

                    if (i_bwWorker != null)
                    {
                        // Progress maps row i into the caller's slice. With offset 20, multiplier
                        // 30 and row 50 of 100, it reports 35.
                        i_bwWorker.ReportProgress((int)(i_dOffset + i_dMultiplicator * ((double)i / (double)i_alDownloadData.Count)));
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Insert queries
        /// </summary>
        /// <param name="i_alDownloadData">data which has to be inserted</param>
        /// <param name="i_dtLastData">timestamp of the last inserted timestamp</param>
        /// <param name="i_bwWorker">background worker</param>
        /// <param name="i_dMultiplicator">multiplicator for progress report</param>
        /// <param name="i_dOffset">offset for progress report</param>
        /// <returns>true if the operation succeeded</returns>
        public bool InsertQueries(ArrayList i_alDownloadData, out DateTime i_dtLastData, BackgroundWorker i_bwWorker, double i_dMultiplicator, double i_dOffset)
        {
            // Stays MinValue when there is no input.
            i_dtLastData = DateTime.MinValue;

            if (i_alDownloadData.Count > 0)
            {
                DateTime lastTimestamp = DateTime.MinValue;
                DateTime actTimestamp = DateTime.MinValue;

                // get the data description
                SortedList slData = sortDataDescription(this.DDHash);

                m_alQueries.Clear();

                for (int i = 0; i < i_alDownloadData.Count; i++)
                {
                    Hashtable ht = (Hashtable)i_alDownloadData[i];

                    // Initialize insert query
                    String szQuery = "REPLACE INTO \"data_items\" VALUES( ";

                    // iterate the sorted Data Description
                    foreach (structures.DataDescription ddData in slData.Values)
                    {
                        if (szQuery != "REPLACE INTO \"data_items\" VALUES( ")
                        {
                            szQuery += ", ";
                        }

                        if (ht.Contains(ddData.ColRef)) // if the data exist in the download data
                        {
                            // Text (T), C and S values are quoted; all other types are written
                            // bare.
                            if (ddData.DataTypeChar == 'T' || ddData.DataTypeChar == 'C' || ddData.DataTypeChar == 'S')
                            {
                                szQuery += "'";
                            }

                            if (ddData.ColRef == "timestamp")
                            {
                                // A timestamp that fails to parse becomes MinValue and never
                                // raises lastTimestamp.
                                DateTime.TryParse((String)ht[ddData.ColRef], out actTimestamp);
                                if (actTimestamp > lastTimestamp)
                                {
                                    lastTimestamp = actTimestamp;
                                }
                            }

                            szQuery += escapeSqlValue((String)ht[ddData.ColRef], "'");

                            if (ddData.DataTypeChar == 'T' || ddData.DataTypeChar == 'C' || ddData.DataTypeChar == 'S')
                            {
                                szQuery += "'";
                            }
                        }
                        else
                        {
                            // no data exists in the input but this needs to be inserted into the database!
                            if (ddData.DataTypeChar == 'I' || ddData.DataTypeChar == 'J') // integer --> default is 55555
                            {
                                szQuery += "55555";
                            }
                            else if (ddData.DataTypeChar == 'R') // floating point
                            {
                                szQuery += "888.8";
                            }
                            else if (ddData.DataTypeChar == 'U' || ddData.DataTypeChar == 'S' || ddData.DataTypeChar == 'T') // timestamps or string
                            {
                                // insert an empty string
                                szQuery += "''";
                            }
                            else if (ddData.DataTypeChar == 'C') // boolean
                            {
                                szQuery += "0";
                            }
                        }
                    }

                    szQuery += " );";

                    m_alQueries.Add(szQuery);

                    if (i_bwWorker != null)
                    {
                        i_bwWorker.ReportProgress((int)(i_dOffset + i_dMultiplicator * ((double)i / (double)i_alDownloadData.Count)));
                    }
                }

                // Returns the newest parsed timestamp across all rows, not that of the last row.
                i_dtLastData = lastTimestamp;
            }

            return true;
        }

        /// <summary>
        /// build the summary data
        /// </summary>
        /// <param name="i_dbDetailsDB">details view database</param>
        /// <param name="i_dtLastData">last timestamp</param>
        /// <returns>arraylist os new data</returns>
        public ArrayList buildSummaryData(pmc_db_details i_dbDetailsDB, DateTime i_dtLastData)
        {
            // A fixed "." separator keeps day_yield strings independent of the GUI culture.
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.CurrencyDecimalSeparator = ".";
            nfi.NumberDecimalSeparator = ".";

            Hashtable htActualPower = new Hashtable();
            Hashtable htSumDayYield = new Hashtable();

            Hashtable htInverterCheck = new Hashtable();
            Hashtable htInverterHasYield = new Hashtable();
            Hashtable htInverterLastYield = new Hashtable();

            ArrayList alData = new ArrayList();

            if (i_dbDetailsDB != null)
            {
                // define a calculation start date because of the following condition:
                // if last registered value is on 12:15 the new start is at 02:00

                string szQuery;
                SQLiteDataReader dataReader;

                DateTime actDate = DateTime.Now;
                // MinValue asks for a full rebuild from the date of the oldest detail row. If the
                // table is empty, actDate stays at Now and no day is processed.
                if (i_dtLastData == DateTime.MinValue)
                {
                    // get the first timestamp of database table
                    szQuery = "SELECT min(timestamp) FROM data_items;";

                    dataReader = i_dbDetailsDB.ExecQuery(szQuery);
                    if (dataReader != null)
                    {
                        if (dataReader.Read())
                        {
                            if (!dataReader.IsDBNull(0))
                            {
                                actDate = dataReader.GetDateTime(0);
                                actDate = actDate.Date;
                            }
                        }
                        dataReader.Close();
                    }
                }
                else
                {
                    // Only the date part is used, so the day holding the last stored value is
                    // summarised again from 02:00.
                    actDate = i_dtLastData.Date;
                }

                // Each day is read only between 02:00 and 23:30. Rows outside that window never
                // reach the summary.
                while (actDate < DateTime.Now)
                {
                    htInverterHasYield.Clear();
                    htInverterLastYield.Clear();
                    htInverterCheck.Clear();

                    // get the maximum yield of each inverter sorted by inverters
                    szQuery = "SELECT serialnumber, max(day_yield) FROM data_items WHERE " + 
                                "timestamp BETWEEN \"" + actDate.ToString("yyyy-MM-dd 02:00:00", CultureInfo.CreateSpecificCulture("en-US")) +
                                "\" AND \"" + actDate.ToString("yyyy-MM-dd 23:30:00", CultureInfo.CreateSpecificCulture("en-US")) +
                                 "\" GROUP BY serialnumber;";

                    dataReader = i_dbDetailsDB.ExecQuery(szQuery);
                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            string szSerial = dataReader.GetString(dataReader.GetOrdinal("serialnumber"));
                            Double dDayYield = dataReader.GetDouble(1);

                            if (!htInverterLastYield.Contains(szSerial))
                            {
                                // Only inverters with rows in the day window are tracked. The
                                // tables are cleared per day, so an inverter absent today is not
                                // carried over.
                                htInverterLastYield.Add(szSerial, 0);
                                htInverterCheck.Add(szSerial, new InverterCheck());
                                htInverterHasYield.Add(szSerial, false);
                            }
                        }
                        dataReader.Close();
                    }                   

                    // get all timestamps, sorted by timestamp
                    szQuery = "SELECT serialnumber, timestamp, day_yield, power FROM data_items WHERE " +
                                "timestamp BETWEEN \"" + actDate.ToString("yyyy-MM-dd 02:00:00", CultureInfo.CreateSpecificCulture("en-US")) +
                                "\" AND \"" + actDate.ToString("yyyy-MM-dd 23:30:00", CultureInfo.CreateSpecificCulture("en-US")) +
                                "\" ORDER BY timestamp;";

                    dataReader = i_dbDetailsDB.ExecQuery(szQuery);
                    if (dataReader != null)
                    {
                        DateTime last = DateTime.MinValue;

                        // compute summary day yield and summary power
                        while (dataReader.Read())
                        {
                            // get the actual timestamp
                            DateTime actDT = dataReader.GetDateTime(dataReader.GetOrdinal("timestamp"));
                            Double actDayYield = dataReader.GetDouble(dataReader.GetOrdinal("day_yield"));
                            int actPower = dataReader.GetInt32(dataReader.GetOrdinal("power"));
                            String szSerial = dataReader.GetString(dataReader.GetOrdinal("serialnumber"));

                            // get the hashtable item of data (one per timestamp item)
                            if (!htActualPower.Contains(actDT))
                            {
                                htActualPower.Add(actDT, actPower);
                                htSumDayYield.Add(actDT, actDayYield);

                                if (last != DateTime.MinValue)
                                {
                                    // if inverter was silent before add its last value (they fluctuate slightly, so it wouldn't matter if this was skipped)
                                    foreach (string reg in htInverterCheck.Keys)
                                    {
                                        if (!((InverterCheck)htInverterCheck[reg]).m_bCheck)
                                        {
                                            // if the inverter was registered
                                            if (htInverterLastYield.Contains(reg))
                                            {
                                                // if the inverter has at least one day that was != 0
                                                if (htInverterHasYield.Contains(reg) && (bool)htInverterHasYield[reg])
                                                {
                                                    // The inverter sent nothing at the previous
                                                    // timestamp, so its last known day yield is added to
                                                    // that row's plant total. For example, A reports 5.0
                                                    // at 10:00 and 10:05, and B reports 3.0 at 10:00 but
                                                    // nothing at 10:05. When 10:10 opens, the 10:05 row
                                                    // becomes 5.0 + 3.0 = 8.0.
                                                    htSumDayYield[last] = ((double)htSumDayYield[last]) + ((double)htInverterLastYield[reg]);
                                                }
                                            }
                                        }
                                    }

                                    Hashtable olddata = new Hashtable();
                                    olddata.Add("timestamp", last.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")));
                                    olddata.Add("day_yield", ((double)htSumDayYield[last]).ToString(nfi));
                                    olddata.Add("power", ((int)htActualPower[last]).ToString());

                                    alData.Add(olddata);

                                    // Presence flags are reset after each emitted row, so the next
                                    // timestamp is checked from scratch.
                                    foreach (string reg in htInverterCheck.Keys)
                                    {
                                        ((InverterCheck)htInverterCheck[reg]).m_bCheck = false;
                                    }
                                }

                                last = actDT;
                            }
                            else // add data (summarize the day yield) to existing item
                            {
                                Double dSumDayYield = (Double)htSumDayYield[actDT];
                                dSumDayYield += actDayYield;
                                htSumDayYield[actDT] = dSumDayYield;

                                int tnActualPower = (int)htActualPower[actDT];
                                tnActualPower += actPower;
                                htActualPower[actDT] = tnActualPower;
                            }

                            if (htInverterLastYield.Contains(szSerial))
                            {
                                // Rows come ordered by timestamp, so this ends up holding each
                                // inverter's latest day yield of the day. It is updated after the
                                // previous timestamp was filled in with the yield known before.
                                htInverterLastYield[szSerial] = actDayYield;
                            }

                            // mark inverter to be present at this timestamp
                            if (htInverterCheck.Contains(szSerial))
                            {
                                ((InverterCheck)htInverterCheck[szSerial]).m_bCheck = true;
                            }

                            if (htInverterHasYield.Contains(szSerial))
                            {
                                // An inverter whose day yield stays at 0 all day is never added in
                                // for silent timestamps.
                                if (actDayYield > 0.0)
                                {
                                    htInverterHasYield[szSerial] = true;
                                }
                            }
                        }
                        dataReader.Close();

                        // also if there is no more day yield for one or more inverters (they were not active during day yield calculation), add their last value of this day
                        if (last != DateTime.MinValue)
                        {
                            // The last timestamp of the day has no following timestamp to close
                            // it. It is filled and written here, with the same rule for silent
                            // inverters.
                            foreach (string reg in htInverterCheck.Keys)
                            {
                                if (!((InverterCheck)htInverterCheck[reg]).m_bCheck)
                                {
                                    // if the inverter was registered
                                    if (htInverterLastYield.Contains(reg))
                                    {
                                        if (htInverterHasYield.Contains(reg) && (bool)htInverterHasYield[reg])
                                        {
                                            // if the inverter has at least one day that was != 0
                                            htSumDayYield[last] = ((double)htSumDayYield[last]) + ((double)htInverterLastYield[reg]);
                                        }
                                    }
                                }
                            }

                            Hashtable data = new Hashtable();
                            data.Add("timestamp", last.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")));
                            data.Add("day_yield", ((double)htSumDayYield[last]).ToString(nfi));
                            data.Add("power", ((int)htActualPower[last]).ToString());

                            alData.Add(data);
                        }
                    }

                    // next day
                    actDate += new TimeSpan(1, 0, 0, 0);
                }
            }
            return alData;
        }

        /// <summary>
        /// Overall yield
        /// </summary>
        /// <returns>overall yield in kwh</returns>
        public Double getOverallYield()
        {
            double dRet = 0.0;

            if (this.IsSane)
            {
                DateTime minTimestamp;
                DateTime maxTimestamp;

                // Every day from the first to the last stored date is summed. Days whose yield
                // query fails add nothing.
                getMinMaxTimestamp(out minTimestamp, out maxTimestamp);

                Boolean bIsSingleInverter;
                this.getYieldSource(minTimestamp, maxTimestamp, out bIsSingleInverter);

                for (DateTime actDay = minTimestamp.Date; actDay <= maxTimestamp; actDay += new TimeSpan(1, 0, 0, 0))
                {
                    double yield;

                    // The "u" format gives "yyyy-MM-dd HH:mm:ssZ"; the range covers the whole day
                    // up to 23:59:59.
                    if (getYield(actDay.ToString("u"), (actDay + new TimeSpan(0, 23, 59, 59)).ToString("u"), bIsSingleInverter, true, "0", out yield))
                    {
                        dRet += yield;
                    }
                }
            }

            return dRet;
        }

        /// <summary>
        /// Return an Query of additional paramter
        /// </summary>
        /// <param name="i_szDayStart">Database Format Day Start</param>
        /// <param name="i_szDayEnd">Database Format Day End</param>
        /// <param name="i_szColRef">CalRef of the desired parameter</param>
        /// <returns>query (parameter) of the actual data</returns>
        public SQLiteDataReader getAdditionalParam(string i_szDayStart, string i_szDayEnd, string i_szColRef)
        {
            // The column name is first checked against data_desc, and the data query runs only if
            // a description row exists.
            string szQuery = "select col_ref from data_desc where col_ref = \"" + escapeSqlValue(i_szColRef, "\"") + "\";";

            // check description exist
            SQLiteDataReader rd = this.ExecQuery(szQuery);
            if ((rd != null))
            {
                if (rd.Read())
                {
                    rd.Close();

                    // get detail data
                    szQuery = "select timestamp, \"" + escapeSqlValue(i_szColRef, "\"") + "\" from data_items where timestamp between '" + escapeSqlValue(i_szDayStart, "'") + "' and '" + escapeSqlValue(i_szDayEnd, "'") + "' ";
                    rd = this.ExecQuery(szQuery);
                }
            }

            return rd;
        }

        /// <summary>
        /// Sensor data for dashboards
        /// </summary>
        /// <param name="i_dbDetails">detailview database</param>
        /// <param name="i_szSensorColRef">column name</param>
        /// <param name="i_szSerialNumber">serial number</param>
        /// <param name="i_szColRef">column to use as sensor data</param>
        /// <param name="i_dtStart">start timestamp</param>
        /// <param name="i_dtEnd">end timestamp</param>
        /// <param name="i_bwWorker">background worker</param>
        /// <param name="i_dMultiplicator">multiplicator for progress report</param>
        /// <param name="i_dOffset">offset for progress report</param>
        /// <returns>true if the operation succeeded</returns>
        public bool addSensorData(pmc_db_details i_dbDetails, string i_szSensorColRef, string i_szSerialNumber, string i_szColRef, DateTime i_dtStart, DateTime i_dtEnd, BackgroundWorker i_bwWorker, double i_dMultiplicator, ref double i_dOffset)
        {
            bool bRet = false;

            if (i_dbDetails.IsSane && this.IsSane)
            {
                // Only columns described in the details database are read, so the ordinal lookup
                // below finds the column.
                if (i_dbDetails.DDHash.Contains(i_szColRef)) // check if there is a data column in datadescription with this ColRef
                {
                    ArrayList alPlantData = new ArrayList();

                    // select data of this column
                    string szQuery = "SELECT timestamp, \"" + escapeSqlValue(i_szColRef, "\"") +
                                     "\" FROM data_items WHERE serialnumber='" + escapeSqlValue(i_szSerialNumber, "'") + 
                                     "' AND timestamp BETWEEN \"" + i_dtStart.ToString("yyyy-MM-dd 02:00:00", CultureInfo.CreateSpecificCulture("en-US")) +
                                     "\" AND \"" + i_dtEnd.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")) + "\";";

                    SQLiteDataReader sdr = i_dbDetails.ExecQuery(szQuery);
                    if (sdr != null)
                    {
                        structures.DataDescription ddData = (structures.DataDescription)i_dbDetails.DDHash[i_szColRef];

                        while (sdr.Read())
                        {
                            Hashtable ht = new Hashtable();
                            string timestamp = sdr.GetDateTime(sdr.GetOrdinal("timestamp")).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));
                            string value = this.getFieldValue(null, sdr, sdr.GetOrdinal(i_szColRef), ddData, i_szSerialNumber, null);
                            double dValue;
                            if (pmc_db_database.getDoubleValue(value, out dValue))
                            {
                                // Radiation values are stored as whole numbers, rounded away from
                                // zero, so 12.5 becomes 13.
                                if (i_szSensorColRef.Contains("radiation"))
                                {
                                    value = ((int)Math.Round(dValue, MidpointRounding.AwayFromZero)).ToString();
                                }
                            }

                            ht.Add("timestamp", timestamp);
                            ht.Add(i_szSensorColRef, value);

                            alPlantData.Add(ht);
                        }

                        if (this.insertSensorQueries(alPlantData, i_szSensorColRef, i_bwWorker, i_dMultiplicator, i_dOffset))
                        {
                            // The caller's offset moves by one multiplier for building the queries
                            // and one for flushing, so each call uses two slices of the progress
                            // range.
                            i_dOffset += i_dMultiplicator;

                            this.FlushQueries(i_bwWorker, i_dMultiplicator, i_dOffset);

                            i_dOffset += i_dMultiplicator;
                            bRet = true;
                        }

                        sdr.Close();
                    }
                }
            }

            return bRet;
        }
    }
}
