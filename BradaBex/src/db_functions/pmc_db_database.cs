/*
 * Wraps one SQLite connection and one reused command for a single database file. It opens or
 * creates the file, writes the infos table for a new database, checks for tables, runs queries,
 * non-queries and transactions, and turns column values into display or export text. Every
 * statement goes through m_sqlcoCommand, which each method resets with new text and cleared
 * parameters, so only one statement is prepared at a time. Errors land in two message/flag pairs,
 * one for SQL errors and one for general errors. getLastSQLError and getLastError each return a
 * message once and then reset its flag. ShowSQLException makes the handlers that check the flag
 * rethrow. The static precision helpers share one encoding: a small number is a count of decimals,
 * a power-of-ten exponent is shifted left by 16, and 0x10000 means full precision.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;

namespace BradaBex.db_functions
{
    public class pmc_db_database
    {   
        private SQLiteConnection  m_sqlcConnection;
        /// <summary>
        /// Created only by a successful OpenDB. TableExists, ExecNonQuery and the statements in
        /// InitDB use it without a null check, so they need an open database.
        /// </summary>
        private SQLiteCommand     m_sqlcoCommand;
        /// <summary>
        /// Holds at most one transaction. StartTransaction commits any pending one before it begins
        /// another.
        /// </summary>
        private SQLiteTransaction m_sqltTransaction;
        private String m_szFileName;
        /// <summary>
        /// False unless ShowSQLException was called. While it is false, SQL errors are only
        /// recorded and the failing method returns its fallback value.
        /// </summary>
        private Boolean m_bThrowSQLException;
        /// <summary>
        /// Last SQL error message. It is valid while m_bIsSQLException is set, and getLastSQLError
        /// clears that flag.
        /// </summary>
        private string m_szSQLException;
        private Boolean m_bIsSQLException;
        /// <summary>
        /// Last general error message. The derived class and the Exception setter fill it, and
        /// getLastError reads it once.
        /// </summary>
        protected string m_szException;
        protected Boolean m_bIsException;
        /****************************************************************************************/
        public pmc_db_database(string i_szFileName)
        {
            m_szFileName = i_szFileName;
            // The connection has no connection string yet. OpenDB sets it before opening.
            m_sqlcConnection = new SQLiteConnection();
            m_sqlcoCommand = null;
            m_sqltTransaction = null;
        }
        /****************************************************************************************/
        public string FileName
        {
            get { return m_szFileName; }
            set { m_szFileName = value; }
        }
        /****************************************************************************************/
        public string SWVersion
        {
            // Returns an empty string when the database is not sane, when infos is missing, when
            // there is no matching row, or when reading the value raises a SQLiteException. SQLite
            // reads the double-quoted text as a string literal because no column has that name.
            get 
            {
                string szSWVersion = "";
                if (IsSane && TableExists("infos"))
                {
                    string szQuery = "select infovalue from infos where infoname=\"swversion\";";
                    SQLiteDataReader reader = ExecQuery(szQuery);
                    if (reader != null)
                    {
                        if (reader.Read())
                        {
                            try
                            {
                                szSWVersion = reader.GetString(0);
                            }
                            catch (SQLiteException)
                            {
                            }
                        }
                        reader.Close();
                    }
                }
                return szSWVersion;
            }
        }
        /****************************************************************************************/
        public string DriverVersion
        {
            // Works the same way as SWVersion, using the driverversion row.
            get
            {
                string szDriverVersion = "";
                if (IsSane && TableExists("infos"))
                {
                    string szQuery = "select infovalue from infos where infoname=\"driverversion\";";
                    SQLiteDataReader reader = ExecQuery(szQuery);
                    if (reader != null)
                    {
                        if (reader.Read())
                        {
                            try
                            {
                                szDriverVersion = reader.GetString(0);
                            }
                            catch (SQLiteException)
                            {
                            }
                        }
                        reader.Close();
                    }
                }
                return szDriverVersion;
            }
        }
        /****************************************************************************************/
        virtual public Boolean OpenDB(bool i_bNew)
        {
            // An empty file name fails at once, and no error is recorded.
            if (m_szFileName != "")
            {
                // An already open connection counts as success. Its connection string is kept, so
                // i_bNew is ignored in that case.
                if (m_sqlcConnection.State != System.Data.ConnectionState.Open)
                {
                    try
                    {
                        if (!i_bNew)
                            m_sqlcConnection.ConnectionString = "Data Source=" + m_szFileName + ";FailIfMissing=True;";
                        else
                            m_sqlcConnection.ConnectionString = "Data Source=" + m_szFileName + ";New=True;";

                        m_sqlcConnection.Open();

                        // This single command is reused by every later statement of this object.
                        m_sqlcoCommand = m_sqlcConnection.CreateCommand();
                        return true;
                    }
                    catch (SQLiteException e)
                    {
                        m_szSQLException = e.Message;
                        m_bIsSQLException = true;
                        if (m_bThrowSQLException)
                        {
                            // Only the message is carried into the new exception. The original
                            // exception is not kept.
                            throw new SQLiteException(e.Message);
                        }
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        /****************************************************************************************/
        public void closeDB()
        {
            try
            {
                m_sqlcConnection.Close();
            }
            catch (SQLiteException e)
            {
                m_szSQLException = e.Message;
                m_bIsSQLException = true;
                if (m_bThrowSQLException)
                {
                    throw new SQLiteException(e.Message);
                }
            }
        }
        /****************************************************************************************/
        virtual public Boolean InitDB(string i_szPlantName, string i_szSerial, string i_szSWVersion, string i_szDriverVersion)
        {
            // OpenDB(true) is used, but if the connection is already open, the existing database
            // is written to. An existing infos table makes CREATE TABLE fail, and the method then
            // returns false or rethrows.
            if (OpenDB(true))
            {
                try
                {
                    StartTransaction();
                    // The shared command may still hold parameters from an earlier call.
                    m_sqlcoCommand.Parameters.Clear();
                    m_sqlcoCommand.CommandText = "CREATE TABLE infos(infoname VARCHAR(32), infovalue VARCHAR(128), primary key (infoname));";
                    m_sqlcoCommand.ExecuteNonQuery();

                    m_sqlcoCommand.CommandText = "INSERT INTO \"infos\" VALUES('plantname', @infovalue);";
                    // A null argument is stored as an empty string.
                    m_sqlcoCommand.Parameters.AddWithValue("@infovalue", i_szPlantName ?? "");
                    m_sqlcoCommand.ExecuteNonQuery();
                    // Parameters are cleared after each parameterized insert so that the next
                    // statement gets exactly one @infovalue.
                    m_sqlcoCommand.Parameters.Clear();

                    m_sqlcoCommand.CommandText = "INSERT INTO \"infos\" VALUES('copyright', 'Copyright 2008 EVRAVAN Solar Electric GmbH');";
                    m_sqlcoCommand.ExecuteNonQuery();

                    m_sqlcoCommand.CommandText = "INSERT INTO \"infos\" VALUES('serial', @infovalue);";
                    m_sqlcoCommand.Parameters.AddWithValue("@infovalue", i_szSerial ?? "");
                    m_sqlcoCommand.ExecuteNonQuery();
                    m_sqlcoCommand.Parameters.Clear();

                    m_sqlcoCommand.CommandText = "INSERT INTO \"infos\" VALUES('swversion', @infovalue);";
                    m_sqlcoCommand.Parameters.AddWithValue("@infovalue", i_szSWVersion ?? "");
                    m_sqlcoCommand.ExecuteNonQuery();
                    m_sqlcoCommand.Parameters.Clear();

                    m_sqlcoCommand.CommandText = "INSERT INTO \"infos\" VALUES('driverversion', @infovalue);";
                    m_sqlcoCommand.Parameters.AddWithValue("@infovalue", i_szDriverVersion ?? "");
                    m_sqlcoCommand.ExecuteNonQuery();
                    m_sqlcoCommand.Parameters.Clear();

                    m_sqlcoCommand.CommandText = "INSERT INTO \"infos\" VALUES('application', 'PIKO Master Control');";
                    m_sqlcoCommand.ExecuteNonQuery();

                    // All six infos rows are committed together here.
                    EndTransaction();

                    return true;
                }
                catch (SQLiteException e)
                {
                    m_szSQLException = e.Message;
                    m_bIsSQLException = true;
                    if (m_bThrowSQLException)
                    {
                        throw new SQLiteException(e.Message);
                    }
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /****************************************************************************************/
        virtual public Boolean IsSane
        {
            get
            {
                // Only the file name and the connection state are checked here. The derived class
                // also requires its tables.
                if (m_szFileName != "" && m_sqlcConnection.State == System.Data.ConnectionState.Open)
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
        public Boolean TableExists(string i_szTableName)
        {
            Object TableCount = null;

            try
            {
                m_sqlcoCommand.CommandText = "select count(*) from sqlite_master where type='table' and name=@tablename";
                m_sqlcoCommand.Parameters.Clear();
                m_sqlcoCommand.Parameters.AddWithValue("@tablename", i_szTableName);

                // The count includes only objects of type table with exactly this name, so views
                // and indexes don't count.
                TableCount = m_sqlcoCommand.ExecuteScalar();
            }
            catch( SQLiteException e)
            {
                m_szSQLException = e.Message;
                m_bIsSQLException = true;
                if (m_bThrowSQLException)
                {
                    throw new SQLiteException(e.Message);
                }
                return false;
            }
            try
            {
                // A null scalar or a value that does not convert to an int counts as no table. A
                // conversion error is recorded as a general error.
                if (TableCount != null)
                {
                    if (Convert.ToInt32(TableCount) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                m_szException = e.Message;
                m_bIsException = true;
                return false;
            }
        }
        /****************************************************************************************/
        public SQLiteDataReader ExecQuery(string i_szQuery)
        {

            // Returns null when the database is not open or the query fails. A reader that is
            // returned must be closed by the caller.
            if (IsSane)
            {
                try
                {
                    m_sqlcoCommand.CommandText = i_szQuery;
                    m_sqlcoCommand.Parameters.Clear();
                    return m_sqlcoCommand.ExecuteReader();
                }
                catch (SQLiteException e)
                {
                    m_szSQLException = e.Message;
                    m_bIsSQLException = true;
                    if (m_bThrowSQLException)
                    {
                        throw new SQLiteException(e.Message);
                    }
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /****************************************************************************************/
        protected SQLiteDataReader ExecQuery(string i_szQuery, params SQLiteParameter[] i_aParameters)
        {

            // Same as the single-argument overload, except that the given parameters are bound
            // before the query runs.
            if (IsSane)
            {
                try
                {
                    m_sqlcoCommand.CommandText = i_szQuery;
                    m_sqlcoCommand.Parameters.Clear();
                    // Parameter names must match the placeholders in the SQL text, such as
                    // @daystart.
                    m_sqlcoCommand.Parameters.AddRange(i_aParameters);
                    return m_sqlcoCommand.ExecuteReader();
                }
                catch (SQLiteException e)
                {
                    m_szSQLException = e.Message;
                    m_bIsSQLException = true;
                    if (m_bThrowSQLException)
                    {
                        throw new SQLiteException(e.Message);
                    }
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /****************************************************************************************/
        public Boolean ExecNonQuery(string i_szQuery)
        {
            // Unlike the other statement methods, this one neither checks IsSane nor rethrows. A
            // failure only returns false and leaves the message for getLastSQLError.
            try
            {
                m_sqlcoCommand.CommandText = i_szQuery;
                m_sqlcoCommand.Parameters.Clear();
                m_sqlcoCommand.ExecuteNonQuery();
            }
            catch (SQLiteException e)
            {
                m_szSQLException = e.Message;
                m_bIsSQLException = true;
                return false;
            }
            return true;
        }
        /****************************************************************************************/
        public void StartTransaction()
        {
            try
            {
                if (m_sqltTransaction != null)
                {
                    // A transaction that is still pending is committed rather than nested.
                    // Statements already run in it are therefore kept even if the new work later
                    // fails.
                    m_sqltTransaction.Commit();
                }
                m_sqltTransaction = m_sqlcConnection.BeginTransaction();
            }
            catch (SQLiteException e)
            {
                m_szSQLException = e.Message;
                m_bIsSQLException = true;
                if (m_bThrowSQLException)
                {
                    throw new SQLiteException(e.Message);
                }
            }
        }
        /****************************************************************************************/
        public void EndTransaction()
        {
            try
            {
                if (m_sqltTransaction != null)
                {
                    m_sqltTransaction.Commit();
                }
                // Cleared only after a successful commit. If Commit throws, the transaction stays
                // recorded and the next StartTransaction or EndTransaction tries to commit it
                // again.
                m_sqltTransaction = null;
            }
            catch (SQLiteException e)
            {
                m_szSQLException = e.Message;
                m_bIsSQLException = true;
                if (m_bThrowSQLException)
                {
                    throw new SQLiteException(e.Message);
                }
            }
        }
        /****************************************************************************************/
        public void ShowSQLException()
        {
            // From now on, the handlers that check the flag throw a new SQLiteException instead of
            // returning false or null.
            m_bThrowSQLException = true;
        }
        /****************************************************************************************/
        public void HideSQLException()
        {
            m_bThrowSQLException = false;
        }
        /****************************************************************************************/
        public string getLastSQLError()
        {
            // Each error is returned once. A second call returns an empty string until a new error
            // occurs.
            if (m_bIsSQLException)
            {
                m_bIsSQLException = false;
                return m_szSQLException;
            }
            else
            {
                return "";
            }
        }
        /****************************************************************************************/
        public string Exception
        {
            set
            {
                // An empty string is ignored, so this setter cannot clear a pending error.
                if (value != "")
                {
                    m_szException = value;
                    m_bIsException = true;
                }
            }
        }
        /****************************************************************************************/
        public string getLastError()
        {
            if (m_bIsException)
            {
                m_bIsException = false;
                return m_szException;
            }
            else
            {
                return "";
            }
        }
        /****************************************************************************************/
        public static int getPrecisionValue(double i_dPrecision)
        {
            // Results: 0 gives 0. A value of 1 or more gives its digit count shifted left by 16,
            // for example 1000 gives 4<<16. A value between 0 and 1 gives the number of digits
            // after the decimal point up to the end of the first run of 1s. For example, 0.001
            // gives 3, 0.05 gives 2 and 0.15 gives 1.
            int nPrecision = 0x010000;
            if (i_dPrecision == 0) // No precision -> inverter generates less resolution
            {
                nPrecision = 0;
            }
            else if( i_dPrecision >= 1 ) // Precission 10^x
            {
                // Convert.ToInt32 rounds to the nearest integer before the digits are counted, so
                // 100 becomes "100" and gives 3<<16 = 0x30000. The value 1 gives 0x10000, the
                // full-precision code.
                nPrecision = Convert.ToInt32(i_dPrecision).ToString().Length << 16;
            }
            else // Precision 10^-x
            {
                Boolean bFoundOne = false;
                nPrecision = 0;
                string szValue = i_dPrecision.ToString();
                int nLength = szValue.Length;

                // Starting at index 2 skips a leading "0" and a one-character decimal separator.
                // This assumes the value's text in the current culture begins that way.
                for (int i = 2; i < nLength;i++)
                { 
                    if(szValue[i] == '1')
                    {
                        bFoundOne = true;
                    }
                    if (szValue[i] != '1')
                    {
                        if(bFoundOne)
                        {
                            break;
                        }
                    }
                    nPrecision++;
                }
            }
            return nPrecision;
        }
        /****************************************************************************************/
        public static string getPrecisionFormat(double i_dValue, short i_nMinDecimalPlaces, short i_nMaxDecimalPlaces)
        {
            // The cast truncates toward zero, and Abs keeps only the size of the fraction. For
            // example, -2.5 leaves 0.5.
            int nValue = (int)i_dValue;

            i_dValue -= nValue;
		    i_dValue = Math.Abs(i_dValue);//Calculate just the fraction
		    if(i_dValue > 0)
		    {
			    // Subtracting 2 removes the leading "0" and the decimal separator. For example, a
			    // fraction of 0.5 gives "0.5", which is one place, so with a minimum of 0 and a
			    // maximum of 2 the result is "f1".
			    short nFractionDecimalPlaces = (short)(i_dValue.ToString().Length - 2);

			    if (nFractionDecimalPlaces > i_nMaxDecimalPlaces)
			    {
				    //  Maxdecimal places reached. Overrules minDecimalPlaces
				    // Returns 1.5345435 --> 1.5345
				    return "f" + i_nMaxDecimalPlaces.ToString("f0");
			    }
			    else if( i_nMinDecimalPlaces > nFractionDecimalPlaces)
			    {
				    // Uses minimium decimalplaces
				    // returns 1.5 -> 1.50
				    return "f" + i_nMinDecimalPlaces.ToString("f0");
			    }
			    else
			    {
				    //use actual value
				    // returns 1.53 -> 1.53
				    return "f" + nFractionDecimalPlaces.ToString("f0");
			    }
		    }
		    else
		    {
			    // Use defined value
			    // returns 1 -> 1.00
			    return "f" + i_nMinDecimalPlaces.ToString("f0");
		    }
        }
        /****************************************************************************************/
        public string getFieldValue(pmc_db_localization i_dbLocalization, SQLiteDataReader i_sqlrReader, int i_nIndex, structures.DataDescription i_ddDescription, string i_szSerialNumber, export_functions.pmc_export_functions.pmc_export_settings i_esExportSettings)
        {
            // Returns display or export text for one column of the current row. The stored
            // precision, custom scaling and the export settings decide how numbers, dates and text
            // are written.
            string szFieldValue = "";
            int iPrecision = 0x010000;
            double fMultiplicator = 1;
            double fOffset = 0;
            Boolean bWasCustom = false;

            // NULL gives an empty string at once, without the quote characters added at the end.
            if( i_sqlrReader.IsDBNull(i_nIndex))
            {
                return szFieldValue;
            }

            if (i_ddDescription != null)
            {
                // The custom path is used only when a serial number is given. Otherwise the
                // description's encoded precision is used.
                if (i_ddDescription.IsCustomDD && i_szSerialNumber != "")
                {
                    // Custom descriptions show at most 3 decimals, whatever precision is stored for
                    // them.
                    iPrecision = 0x0003;
                    // When getCustomValues returns false, the multiplicator and offset it wrote
                    // are not used, and the column's own type decides the path below.
                    bWasCustom = i_ddDescription.getCustomValues(i_szSerialNumber, out fMultiplicator, out fOffset);
                }
                else
                {
                    iPrecision = i_ddDescription.DataPrecision;
                }
            }
            string TypeName = i_sqlrReader.GetDataTypeName(i_nIndex);
            // A computed column such as max(x) has no declared type; the type of its value is used.
            if (TypeName == "")
                TypeName = i_sqlrReader.GetFieldType(i_nIndex).Name;
            TypeName = TypeName.ToUpper();
            // Custom-scaled values always take the FLOAT path, where the raw value is read as an
            // integer.
            if( bWasCustom )
            {
                TypeName = "FLOAT";
            }

            // Prefix tests also match declared types with a length, such as VARCHAR(32).
            if (TypeName.StartsWith("VARCHAR") || TypeName.StartsWith("TEXT"))
            {
                szFieldValue = i_sqlrReader.GetString(i_nIndex);
            }
            else
            {
                switch (TypeName)
                {
                    case "FLOAT":    // 256x8
                    case "DOUBLE":   // 256x8
                    case "REAL":     // 256x8
                        double fValue = 0;

                        if (bWasCustom)
                        {
                            int nValue = i_sqlrReader.GetInt32(i_nIndex);
                            if (nValue != 55555)
                            {
                                // For example, a raw value of 1023 with multiplicator 2 and offset
                                // 1 gives 1 + 10 × 2 = 21.
                                fValue = fOffset + (nValue / 102.3) * fMultiplicator;
                            }
                            else
                            {
                                // This value is turned into NAN by the check below.
                                fValue = 888.8;
                            }
                        }
                        else
                        {
                            fValue = i_sqlrReader.GetDouble(i_nIndex); // 256x8
                        }

                        // Any value from 888.75 up to just below 888.85 rounds to 8888 here and is
                        // shown as NAN. That range includes the 888.8 set above.
                        if (Math.Round( (fValue*10), MidpointRounding.AwayFromZero) != 8888.0)
                        {
                            short iPrecisionOut = 0;
                            // CurrentRegion.DisplayName: "Deutschland" Wert'.'
                            System.Globalization.NumberFormatInfo nfInfo = new System.Globalization.NumberFormatInfo();
                            if (i_esExportSettings != null)
                            {
                                nfInfo.NumberDecimalSeparator = i_esExportSettings.DecimalSeperator;
                                nfInfo.CurrencyDecimalSeparator = i_esExportSettings.DecimalSeperator;
                            }
                            else
                            {
                                nfInfo.NumberDecimalSeparator = ".";
                                nfInfo.CurrencyDecimalSeparator = ".";
                            }

                            // Example: a code of 0x30000 gives exp 3, so 12345.6 / 1000 = 12.3456,
                            // which rounds to 12 and is written as 12000 with no decimals.
                            if (iPrecision > 0x010000)
                            {
                                int exp = iPrecision >> 16;
                                double dPow = Math.Pow(10, exp);

                                double dQuotient = fValue / dPow;
                                int nRounded = Convert.ToInt32(Math.Round(dQuotient, MidpointRounding.AwayFromZero));
                                fValue = nRounded * dPow;
                                iPrecisionOut = 0;
                            }
                            else if (iPrecision == 0x010000) // max Precision
                            {
                                // As many decimals as the value's own text shows, e.g. 2 for
                                // 1.53.
                                string szPlain = fValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                // For example, "1.53" gives 2 and "7" gives 0.
                                iPrecisionOut = (short)(szPlain.IndexOf('.') < 0 ? 0 : szPlain.Length - szPlain.IndexOf('.') - 1);
                            }
                            else
                            {
                                // A value below 0x10000 is a fixed maximum number of decimals.
                                // getPrecisionFormat below may use fewer places when the fraction
                                // is shorter.
                                iPrecisionOut = (short)iPrecision;
                            }

                            // getPrecisionFormat returns a format string such as "f2", and nfInfo
                            // supplies the decimal separator.
                            szFieldValue = fValue.ToString(getPrecisionFormat(fValue, 0, iPrecisionOut), nfInfo);
                        }
                        else
                        {
                            if (i_dbLocalization != null)
                            {
                                szFieldValue = i_dbLocalization.translate("NAN", "NAN");
                            }
                            else
                            {
                                szFieldValue = "NAN";
                            }
                        }
                        break;
                    case "INTEGER":
                    case "INT64":
                        long lValue = i_sqlrReader.GetInt64(i_nIndex);
                        // A stored 55555 is written as NAN instead of a number.
                        if (lValue != 55555)
                        {
                            if (iPrecision > 0x010000)
                            {
                                int exp = iPrecision >> 16;
                                double dPow = Math.Pow(10, exp);

                                // Example: 12345 with a code of 0x20000 gives 123.45, which rounds
                                // to 123 and then becomes 12300. A code at or below 0x10000 leaves
                                // integers unchanged.
                                double dQuotient = lValue / dPow;
                                long lRounded = Convert.ToInt64(Math.Round(dQuotient, MidpointRounding.AwayFromZero));
                                lValue = lRounded * (long)dPow;
                            }
                            szFieldValue = Convert.ToString(lValue);
                        }
                        else
                        {
                            if (i_dbLocalization != null)
                            {
                                szFieldValue = i_dbLocalization.translate("NAN", "NAN");
                            }
                            else
                            {
                                szFieldValue = "NAN";
                            }
                        }
                        break;
                    case "DATETIME":
                        if( i_esExportSettings != null)
                        {
                            // TimeFormat is used as a .NET date format string unless it is the
                            // word UNIX.
                            if (i_esExportSettings.TimeFormat != "UNIX")
                            {
                                DateTime dtValue = i_sqlrReader.GetDateTime(i_nIndex);
                                szFieldValue = dtValue.ToString(i_esExportSettings.TimeFormat);
                            }
                            else
                            {
                                DateTime dtValue = i_sqlrReader.GetDateTime(i_nIndex);
                                // The stored time is used as it is, with no time zone conversion.
                                // TotalSeconds keeps any fraction, and its text uses the current
                                // culture.
                                TimeSpan tsDifference = dtValue - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                                szFieldValue = tsDifference.TotalSeconds.ToString();
                            }

                        }
                        else
                        {
                            // "u" gives the sortable pattern with a trailing Z. The value itself
                            // is not converted to UTC.
                            szFieldValue = i_sqlrReader.GetDateTime(i_nIndex).ToString("u");
                        }
                        break;
                    default:
                        try
                        {
                            // Any other declared type is read as text. Only a SQLiteException is
                            // caught, and it yields an empty string.
                            szFieldValue = i_sqlrReader.GetString(i_nIndex);
                        }
                        catch (SQLiteException e)
                        {
                            m_szException = e.Message;
                            m_bIsException = true;
                            szFieldValue = "";
                        }
                        break;
                }
            }
            // A space means no quote character. Otherwise every non-NULL value, NAN included, is
            // wrapped on both sides.
            if (i_esExportSettings != null && i_esExportSettings.InvertedComma != ' ')
            {
                szFieldValue = i_esExportSettings.InvertedComma + szFieldValue + i_esExportSettings.InvertedComma;
            }
            return szFieldValue;
        }
        /****************************************************************************************/
        public static Boolean getDoubleValue(string i_szText, out double i_dValue)
        {
            // CurrentRegion.DisplayName: "Deutschland" Wert'.'
            i_dValue = 0.0;
            // '.' is tried first and then ','. NumberStyles.Float does not allow group separators,
            // so "1,5" fails the first attempt and then parses as 1.5. On failure the result stays
            // 0.0.
            System.Globalization.NumberFormatInfo nfInfo = new System.Globalization.NumberFormatInfo();
            nfInfo.NumberDecimalSeparator = ".";
            double value;
            if (double.TryParse(i_szText, System.Globalization.NumberStyles.Float, nfInfo, out value))
            {
                i_dValue = value;
                return true;
            }
            else
            {
                nfInfo.NumberDecimalSeparator = ",";
                if (double.TryParse(i_szText, System.Globalization.NumberStyles.Float, nfInfo, out value))
                {
                    i_dValue = value;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /****************************************************************************************/
        public SortedList sortDataDescription(Hashtable i_htDataDesc)
        {
            // The descriptions are ordered by Position. Two descriptions with the same Position
            // make SortedList.Add throw ArgumentException, which this method does not catch.
            SortedList slSorted = new SortedList();

            foreach (string key in i_htDataDesc.Keys)
            {
                structures.DataDescription ddDescription = ((structures.DataDescription)i_htDataDesc[key]);
                slSorted.Add(ddDescription.Position, ddDescription);
            }
            return slSorted;
        }
        /****************************************************************************************/
    }
}
