/*
 * Keeps a SQLite configuration database of inverters and their sensor mappings in step with
 * in-memory tables. InitDB creates the inverter-related tables. buildInverterHash or addInverter
 * must run before the other inverter methods, since they create the serial-keyed Hashtable and the
 * name-keyed SortedList those methods rely on. Add, update and delete calls write each change to
 * the inverters table through the escaped SQL helpers and then rebuild or patch the sorted list so
 * that duplicate display names stay unique. A separate two-level Hashtable caches the sensors
 * table, and at most one serial holds any given sensor column reference.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using ZedGraph;

using BradaBex;
using BradaBex.structures;

namespace BradaBex.db_functions
{
    public class pmc_db_config : pmc_db_database
    {

        /// <summary>
        /// Both inverter collections start as null and are created later by buildInverterHash or
        /// addInverter, so the accessors below return null until one of them has run.
        /// </summary>
        public pmc_db_config(string i_szFileName)
            : base(i_szFileName)
        {
            m_htInverterTable = null;
            m_slInverterTable = null;
            m_csrRotator = new ColorSymbolRotator();
        }

        /// <summary>
        /// Accepts two table layouts. If an infos table exists, customdatadescription and sensors
        /// must also exist. If it does not, languages and column_mapping must exist instead. Either
        /// way the base check and the inverters table are required.
        /// </summary>
        public override bool IsSane
        {
            get
            {
                bool bRet = false;
                if (base.IsSane)
                {
                    if (TableExists("inverters"))
                    {
                        if (TableExists("infos"))
                        {
                            if (TableExists("customdatadescription") && TableExists("sensors"))
                            {
                                bRet = true;
                            }
                        }
                        else
                        {
                            if (TableExists("languages") && TableExists("column_mapping"))
                            {
                                bRet = true;
                            }
                        }
                    }
                }
                return bRet;
            }
        }

        /// <summary>
        /// Creates the tables only when inverters is absent, so calling this on a database that
        /// already has it returns false even if the base step succeeded.
        /// </summary>
        public override bool InitDB(string i_szPlantName, string i_szSerial, string i_szSWVersion, string i_szDriverVersion)
        {
            bool bRet = false;
            if (base.InitDB(i_szPlantName, i_szSerial, i_szSWVersion, i_szDriverVersion))
            {
                if (!TableExists("inverters"))
                {
                    // All three CREATE statements run inside one transaction. The && chain stops
                    // at the first failing statement, and EndTransaction is still reached.
                    StartTransaction();
                    if (
                        ExecNonQuery(
                            "CREATE TABLE inverters (" +
                            "[inverter_id] integer," +
                            "[address] varchar(64)," +
                            "[username] varchar(16)," +
                            "[password] varchar(16)," +
                            "[down_port] integer," +
                            "[online_port] integer," +
                            "[name] varchar(64)," +
                            "[serialno] varchar(64)," +
                            "[class] varchar(32)," +
                            "[status] integer," +
                            "[type] varchar(32)," +
                            "[ppeak] integer," +
                            "[loginterval] integer," +
                            "[starttime] datetime, " +
                            "[lastdata] datetime," +
                            "[color] integer," +
                            "[yieldwatch] integer," +
                            "[yield_diff] float," +
                            "[yield_date] datetime," +
                            "[yield_total] float," +
                            "primary key(inverter_id autoincrement))") &&
                        ExecNonQuery(
                            "CREATE TABLE customdatadescription (" +
                            "[serialno] varchar(64)," +
                            "[col_ref] varchar(32)," +
                            "[new_col_ref] varchar(32)," +
                            "[unit] varchar(16)," +
                            "[offset] float," +
                            "[factor] float, " +
                            "primary key(serialno, col_ref))") &&
                        ExecNonQuery(
                            "CREATE TABLE sensors (" +
                            "sum_col_ref VARCHAR(32), " +
                            "[serialno] varchar(64), " +
                            "[col_ref] varchar(32), " +
                            "primary key(sum_col_ref))"))
                    {
                        bRet = true;
                    }
                    EndTransaction();
                }
            }
            return bRet;
        }

        private static string EscapeSql(string i_szValue)
        {
            // Doubles single quotes so a value can sit inside a '...' SQL literal, and maps null
            // to an empty string. For example, O'Neil becomes O''Neil.
            return i_szValue == null ? "" : i_szValue.Replace("'", "''");
        }

        /// <summary>
        /// Writes or overwrites one row keyed by (serialno, col_ref), so repeating a call for the
        /// same inverter and column replaces the earlier description.
        /// </summary>
        public bool AddCustomDataDescription(string i_szColRef, CustomDataDescription i_cddDescription, Inverter i_iInverter)
        {
            // Forces '.' as the decimal separator so that, under a culture using commas, an offset
            // of 1.5 is still written as 1.5000 with "f4".
            NumberFormatInfo nfiConvert = new NumberFormatInfo();
            nfiConvert.NumberDecimalSeparator = ".";
            if (i_cddDescription != null && i_iInverter != null)
            {
                // Column order is serialno, the original column reference, the description's new
                // column reference, unit, offset and factor.
                string szSQL = "REPLACE INTO customdatadescription VALUES('" + EscapeSql(i_iInverter.SerialNumber) + "','" + EscapeSql(i_szColRef) + "','" + EscapeSql(i_cddDescription.ColRef) + "','" + EscapeSql(i_cddDescription.Unit) + "','" + i_cddDescription.Offset.ToString("f4", nfiConvert) + "','" + i_cddDescription.Factor.ToString("f4", nfiConvert) + "');";
                return ExecNonQuery(szSQL);
            }
            return false;
        }

        /// <summary>
        /// Returns one description per inverter serial for the given column reference. It returns
        /// null when the schema check fails or the query yields no reader, and an empty table when
        /// nothing matches.
        /// </summary>
        public Hashtable getCustomDataDescription(string i_szColRef)
        {
            Hashtable htDescription = null;
            if (IsSane)
            {
                string szSQL = "SELECT * from customdatadescription where col_ref='" + EscapeSql(i_szColRef) + "';";
                SQLiteDataReader reader = ExecQuery(szSQL);
                if (reader != null)
                {
                    htDescription = new Hashtable();
                    while (reader.Read())
                    {
                        string szSerial = reader.GetString(reader.GetOrdinal("serialno"));
                        string szNewColRef = reader.GetString(reader.GetOrdinal("new_col_ref"));
                        string szUnit = reader.GetString(reader.GetOrdinal("unit"));
                        double dOffset = reader.GetDouble(reader.GetOrdinal("offset"));
                        double dFactor = reader.GetDouble(reader.GetOrdinal("factor"));
                        // The constructor takes factor before offset, which is the reverse of the
                        // column order.
                        CustomDataDescription cddNew = new CustomDataDescription(szNewColRef, szUnit, dFactor, dOffset);
                        // Serial keys cannot repeat here, because (serialno, col_ref) is the
                        // primary key and col_ref is fixed by the WHERE clause.
                        htDescription.Add(szSerial, cddNew);
                    }
                    reader.Close();
                }
            }
            return htDescription;
        }

        /// <summary>
        /// Looks up by serial number only; the class argument is not used. Returns -1 when no row
        /// matches, and otherwise the first row's id read as a 16-bit value.
        /// </summary>
        public short getInverterID(string i_szClass, string i_szSerialNumber)
        {
            short nRet = -1;
            string szSQL = "SELECT inverter_id FROM inverters WHERE serialno = '" + EscapeSql(i_szSerialNumber) + "';";
            SQLiteDataReader reader = ExecQuery(szSQL);
            if (reader != null)
            {
                if (reader.Read())
                {
                    nRet = reader.GetInt16(reader.GetOrdinal("inverter_id"));
                }
                reader.Close();
            }
            return nRet;
        }

        /// <summary>
        /// Reads a single column of one inverter row; the column name is placed in brackets
        /// directly in the statement.
        /// </summary>
        public string getInverterValue(string i_szClass, int i_nInvID, string i_szColRef)
        {
            string szRet = "";
            string szSQL = "SELECT [" + i_szColRef + "] FROM inverters WHERE inverter_id = " + i_nInvID + ";";
            SQLiteDataReader reader = ExecQuery(szSQL);
            if (reader != null)
            {
                if (reader.Read())
                {
                    try
                    {
                        // GetString fails on columns that are not stored as text, such as integer
                        // columns. The catch stores the message in Exception and falls back to
                        // Convert.ToString on the raw value, so status 1 still comes back as "1".
                        szRet = reader.GetString(0);
                    }
                    catch (Exception ec)
                    {
                        Exception = ec.Message;
                        szRet = Convert.ToString(reader[0]);
                    }
                }
                reader.Close();
            }
            return szRet;
        }

        /// <summary>
        /// Every value is written as a quoted text literal, including numbers and dates. The column
        /// name goes into the statement unescaped.
        /// </summary>
        public bool setInverterValue(string i_szClass, int i_nInvID, string i_szColRef, string i_szValue)
        {
            string szSQL = "UPDATE inverters SET " + i_szColRef + " = '" + EscapeSql(i_szValue) + "' WHERE inverter_id = " + i_nInvID + ";";
            return ExecNonQuery(szSQL);
        }

        /// <summary>
        /// Issues one UPDATE per column. Because it uses &amp;= rather than &amp;&amp;, every
        /// statement still runs after a failure, and the result is true only if all of them
        /// succeeded.
        /// </summary>
        public bool UpdateInverterValues(int i_nInverterID, Inverter i_iInverterData)
        {
            bool bRet = true;
            // Credentials are stored Base64-encoded and are decoded again by buildInverterHash.
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "username", EncodeTo64(i_iInverterData.Username));
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "password", EncodeTo64(i_iInverterData.Password));
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "down_port", i_iInverterData.DownloadPort.ToString());
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "online_port", i_iInverterData.OnlinePort.ToString());
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "name", i_iInverterData.RealName);
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "address", i_iInverterData.HostAddress);
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "type", i_iInverterData.InverterType);
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "ppeak", i_iInverterData.PPeak.ToString());
            // The log interval and the start time are written as fixed values rather than taken
            // from the inverter object.
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "loginterval", "10");
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "starttime", "2008-01-01 12:00:00");
            // Uses a fixed en-US culture and an explicit pattern so the stored timestamp does not
            // depend on the user's regional settings.
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "lastdata", i_iInverterData.LastData.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")));
            // The colour is stored as its packed ARGB integer, which buildInverterHash turns back
            // with Color.FromArgb.
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "color", i_iInverterData.GraphColor.ToArgb().ToString());
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "class", i_iInverterData.Group);
            // The inverter's Address is what goes into the yieldwatch column, and
            // buildInverterHash passes that column back as the fourth constructor argument.
            bRet &= setInverterValue(i_iInverterData.Group, i_nInverterID, "yieldwatch", i_iInverterData.Address.ToString());

            return bRet;
        }

        /// <summary>
        /// Acts only on inverters already held in memory under their serial. It rebuilds the sorted
        /// list afterwards because the new values may include a changed name, which is the sorted
        /// list's key.
        /// </summary>
        public void UpdateInverter(Inverter i_iInverter)
        {
            if (i_iInverter != null && m_htInverterTable != null && m_htInverterTable.Contains(i_iInverter.SerialNumber))
            {
                int nInvID = getInverterID(i_iInverter.Group, i_iInverter.SerialNumber);
                if (nInvID != -1)
                {
                    UpdateInverterValues(nInvID, i_iInverter);
                }
                NewSortedInverterList();
            }
        }
        /// <summary>
        /// Writes only the ppeak column. Unlike UpdateInverter it does not rebuild the sorted list,
        /// since no name changes.
        /// </summary>
        public void UpdatePPeak(Inverter i_iInverter)
        {
            if (i_iInverter != null && m_htInverterTable != null && m_htInverterTable.Contains(i_iInverter.SerialNumber))
            {
                int nInvID = getInverterID(i_iInverter.Group, i_iInverter.SerialNumber);
                if (nInvID != -1)
                {
                    setInverterValue(i_iInverter.Group, nInvID, "ppeak", i_iInverter.PPeak.ToString());
                }
            }
        }

        /// <summary>
        /// Requires both collections to exist. It first clears every NameDouble flag, then re-adds
        /// each inverter so that any display name shared by several inverters ends up keyed with
        /// its serial.
        /// </summary>
        private void NewSortedInverterList()
        {
            m_slInverterTable.Clear();
            foreach (Inverter iInv in m_htInverterTable.Values)
            {
                iInv.NameDouble = false;
            }
            foreach (Inverter iInv in m_htInverterTable.Values)
            {
                // Example: serials A and B both named Roof. A is added under "Roof". When B
                // arrives, that key exists, so A is taken out, both flags are set, and they return
                // as "Roof (A)" and "Roof (B)".
                if (m_slInverterTable.Contains(iInv.Name))
                {
                    Inverter iTemp = (Inverter)m_slInverterTable[iInv.Name];
                    m_slInverterTable.Remove(iInv.Name);
                    // With the flag set, Name already is "Name (Serial)".
                    iInv.NameDouble = true;
                    m_slInverterTable.Add(iInv.Name, iInv);
                    iTemp.NameDouble = true;
                    m_slInverterTable.Add(iTemp.Name, iTemp);
                }
                else
                {
                    // A name already shared by two keyed inverters is shared by this one too.
                    iInv.NameDouble = false;
                    // Continuing the example, a third Roof with serial C finds no plain "Roof"
                    // key, because the earlier two were re-keyed. The RealName scan catches it, so
                    // it is added as "Roof (C)".
                    foreach (Inverter iOther in m_slInverterTable.Values)
                    {
                        if (iOther.RealName == iInv.RealName)
                            iInv.NameDouble = true;
                    }
                    m_slInverterTable.Add(iInv.Name, iInv);
                }
            }
        }

        /// <summary>
        /// Creates both collections on first use. An inverter whose serial is already in memory is
        /// ignored and -1 is returned; otherwise it returns the database id, or -1 if registration
        /// fails.
        /// </summary>
        public short addInverter(Inverter i_iNewInverter)
        {
            if (i_iNewInverter != null)
            {
                if (m_htInverterTable == null)
                {
                    m_htInverterTable = new Hashtable();
                    m_slInverterTable = new SortedList();
                }
                if (!m_htInverterTable.Contains(i_iNewInverter.SerialNumber))
                {
                    // Reuses an existing database row for this serial if there is one, otherwise
                    // inserts a new row, then overwrites every column from the object.
                    short nInvID = registerInverter(i_iNewInverter.Group, i_iNewInverter.SerialNumber);
                    if (nInvID != -1)
                    {
                        UpdateInverterValues(nInvID, i_iNewInverter);
                        m_htInverterTable.Add(i_iNewInverter.SerialNumber, i_iNewInverter);
                        // Applies the same duplicate-name re-keying as NewSortedInverterList, but
                        // only for the new entry, so the whole list is not rebuilt.
                        if (m_slInverterTable.Contains(i_iNewInverter.Name))
                        {
                            Inverter iTemp = (Inverter)m_slInverterTable[i_iNewInverter.Name];
                            m_slInverterTable.Remove(i_iNewInverter.Name);
                            i_iNewInverter.NameDouble = true;
                            m_slInverterTable.Add(i_iNewInverter.Name, i_iNewInverter);
                            iTemp.NameDouble = true;
                            m_slInverterTable.Add(iTemp.Name, iTemp);
                        }
                        else
                        {
                            foreach (Inverter iOther in m_slInverterTable.Values)
                            {
                                if (iOther.RealName == i_iNewInverter.RealName)
                                    i_iNewInverter.NameDouble = true;
                            }
                            m_slInverterTable.Add(i_iNewInverter.Name, i_iNewInverter);
                        }
                        return nInvID;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Deletes only a row whose serial number and id both match.
        /// </summary>
        public bool removeInverter(int i_nInvID, string i_szSerialNumber)
        {
            string szSQL = "DELETE from inverters WHERE serialno='" + EscapeSql(i_szSerialNumber) + "' AND inverter_id=" + i_nInvID.ToString() + ";";
            return ExecNonQuery(szSQL);
        }

        /// <summary>
        /// Expects buildInverterHash or addInverter to have created the in-memory table. The entry
        /// is removed from memory only after the database delete succeeds, and then the sorted list
        /// is rebuilt so that a name left unique loses its serial suffix.
        /// </summary>
        public bool deleteInverter(string i_szClass, string i_szSerialNumber)
        {
            if (m_htInverterTable.Contains(i_szSerialNumber))
            {
                int nInvID = getInverterID(i_szClass, i_szSerialNumber);
                if (nInvID != -1)
                {
                    if (removeInverter(nInvID, i_szSerialNumber))
                    {
                        m_htInverterTable.Remove(i_szSerialNumber);
                        NewSortedInverterList();
                        return true;
                    }
                }
            }
            return false;
        }

        public bool insertInverter(string i_szClass, string i_szSerialNumber)
        {
            // Inserts a row with only the serial set; the autoincrement key supplies inverter_id
            // and the other columns are left empty.
            string szSQL = "INSERT into inverters (serialno) VALUES('" + EscapeSql(i_szSerialNumber) + "');";
            return ExecNonQuery(szSQL);
        }


        /// <summary>
        /// Looks up the serial first. An existing row whose status is 2 or 3 has it reset to 1. A
        /// missing row is inserted, its new id is read back, and its status is set to 0.
        /// </summary>
        public short registerInverter(string i_szClass, string i_szSerialNumber)
        {
            short nInvID = -1;
            if ((nInvID = getInverterID(i_szClass, i_szSerialNumber)) > 0)
            {
                string szStatus = getInverterValue(i_szClass, nInvID, "status");
                if (szStatus == "2" || szStatus == "3")
                {
                    setInverterValue(i_szClass, nInvID, "status", "1");
                }
            }
            else
            {
                insertInverter(i_szClass, i_szSerialNumber);
                nInvID = getInverterID(i_szClass, i_szSerialNumber);
                setInverterValue(i_szClass, nInvID, "status", "0");
            }
            return nInvID;
        }

        /// <summary>
        /// Replaces both collections with fresh ones, then loads every inverter row.
        /// </summary>
        public void buildInverterHash()
        {
            m_htInverterTable = new Hashtable();
            m_slInverterTable = new SortedList();
            SQLiteDataReader reader = null;

            // The infos table selects which schema the file uses: with it, all columns are read;
            // without it, a reduced set is read and the rest get defaults.
            if (TableExists("infos"))
            {
                string szSQL = "SELECT inverter_id ,address ,username ,password ,down_port ,online_port ,name ,serialno ,class ,status ,type ,ppeak ,loginterval ,starttime, lastdata ,color, yieldwatch from inverters;";
                reader = ExecQuery(szSQL);
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        // Each row has its own try block. A row that cannot be read is skipped
                        // while the rest still load. This covers a null numeric column, a
                        // duplicate serial key, or stored credentials that are not valid Base64.
                        // Its message is kept in m_szException and m_bIsException is set.
                        try
                        {
                            m_htInverterTable.Add(
                                getFieldValue(null, reader, reader.GetOrdinal("serialno"), null, "", null),
                                new Inverter(
                                    reader.GetInt16(reader.GetOrdinal("inverter_id")),
                                    getFieldValue(null, reader, reader.GetOrdinal("name"), null, "", null),
                                    getFieldValue(null, reader, reader.GetOrdinal("address"), null, "", null),
                                    reader.GetInt16(reader.GetOrdinal("yieldwatch")),
                                    DecodeFrom64(getFieldValue(null, reader, reader.GetOrdinal("username"), null, "", null)),
                                    DecodeFrom64(getFieldValue(null, reader, reader.GetOrdinal("password"), null, "", null)),
                                    (ushort)reader.GetInt32(reader.GetOrdinal("down_port")),
                                    (ushort)reader.GetInt32(reader.GetOrdinal("online_port")),
                                    getFieldValue(null, reader, reader.GetOrdinal("serialno"), null, "", null),
                                    getFieldValue(null, reader, reader.GetOrdinal("class"), null, "", null),
                                    getFieldValue(null, reader, reader.GetOrdinal("type"), null, "", null),
                                    reader.GetInt32(reader.GetOrdinal("loginterval")),
                                    (Inverter.InverterStates)reader.GetInt32(reader.GetOrdinal("status")),
                                    reader.GetInt32(reader.GetOrdinal("ppeak")),
                                    reader.GetDateTime(reader.GetOrdinal("starttime")),
                                    reader.GetDateTime(reader.GetOrdinal("lastdata")),
                                    Color.FromArgb(reader.GetInt32(reader.GetOrdinal("color"))))
                                );
                        }
                        catch (Exception ec)
                        {
                            m_szException = ec.Message;
                            m_bIsException = true;
                        }
                    }
                    reader.Close();
                }
            }
            else
            {
                string szSQL = "SELECT inverter_id ,address ,name ,serialno ,class ,status ,type ,ppeak from inverters order by [name];";
                reader = ExecQuery(szSQL);
                if (reader != null)
                {
                    // In the reduced schema no colour is stored, so a fresh rotator hands out
                    // colours in the order of the names, which the ORDER BY fixes.
                    ColorSymbolRotator csrNewRotator = new ColorSymbolRotator();
                    while (reader.Read())
                    {
                        try
                        {
                            m_htInverterTable.Add(
                                getFieldValue(null, reader, reader.GetOrdinal("serialno"), null, "", null),
                                new Inverter(
                                    reader.GetInt16(reader.GetOrdinal("inverter_id")),
                                    getFieldValue(null, reader, reader.GetOrdinal("name"), null, "", null),
                                    getFieldValue(null, reader, reader.GetOrdinal("address"), null, "", null),
                                    1,
                                    "",
                                    "",
                                    80,
                                    81,
                                    getFieldValue(null, reader, reader.GetOrdinal("serialno"), null, "", null),
                                    "",
                                    getFieldValue(null, reader, reader.GetOrdinal("type"), null, "", null),
                                    0,
                                    (Inverter.InverterStates)reader.GetInt32(reader.GetOrdinal("status")),
                                    reader.GetInt32(reader.GetOrdinal("ppeak")),
                                    DateTime.MinValue,
                                    DateTime.MinValue,
                                    csrNewRotator.NextColor)
                                );
                        }
                        catch (Exception ec)
                        {
                            m_szException = ec.Message;
                            m_bIsException = true;
                        }
                    }
                    reader.Close();
                }
            }

            // Every inverter loaded in the ACTIVE state is demoted to INACTIVE, so nothing counts
            // as active straight after loading.
            foreach (Inverter iInverter in m_htInverterTable.Values)
            {
                if (iInverter.State == Inverter.InverterStates.ACTIVE)
                {
                    iInverter.State = Inverter.InverterStates.INACTIVE;
                }
            }

            NewSortedInverterList();
        }

        public Hashtable InverterTable
        {
            get
            {
                return m_htInverterTable;
            }
        }
        public SortedList SortedInverterTable
        {
            get
            {
                return m_slInverterTable;
            }
        }

        /// <summary>
        /// With n inverters in memory and n below 20, returns entry n of the fixed palette; for
        /// example, three inverters give entry 3. From 20 on, each read advances the rotator and
        /// returns its next colour.
        /// </summary>
        public Color InverterColor
        {
            get
            {
                Color cPMCColor;
                short nCount = 0;
                if (m_htInverterTable != null)
                {
                    nCount = (short)m_htInverterTable.Count;
                }

                if (nCount < 20)
                {
                    cPMCColor = m_caInverterColors[nCount];
                }
                else
                {
                    cPMCColor = m_csrRotator.NextColor;
                }
                return cPMCColor;
            }
        }

        /// <summary>
        /// Converts the text to ASCII bytes and then to Base64; for example, "ab" becomes "YWI=".
        /// </summary>
        public string EncodeTo64(string i_szToEncode)
        {
            byte[] toEncodeAsBytes = System.Text.Encoding.ASCII.GetBytes(i_szToEncode);
            string returnValue = Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        public string DecodeFrom64(string i_szToDecode)
        {
            byte[] encodedDataAsBytes = Convert.FromBase64String(i_szToDecode);
            // Decoding uses Encoding.Default, whereas EncodeTo64 encodes as ASCII.
            string returnValue = System.Text.Encoding.Default.GetString(encodedDataAsBytes);
            return returnValue;
        }

        /// <summary>
        /// Keeps the cache as serial → (sensor column reference → inverter column reference). When
        /// i_bAddToDB is set it also writes the sensors row; otherwise it returns true without
        /// touching the database.
        /// </summary>
        public bool UpdateSensorMapping(string i_szSensorColRef, string i_szSerialNumber, string i_szColRef, bool i_bAddToDB)
        {
            if (m_htSensorMapping == null)
            {
                m_htSensorMapping = new Hashtable();
            }
            // Removes this sensor reference from every other serial first, so each sensor maps to
            // at most one inverter. Inner tables emptied here stay in the outer table.
            if (m_htSensorMapping.Count > 0)
            {
                foreach (string szSerial in m_htSensorMapping.Keys)
                {
                    Hashtable htSensors = (Hashtable)m_htSensorMapping[szSerial];
                    if (htSensors.Contains(i_szSensorColRef) && i_szSerialNumber != szSerial)
                    {
                        htSensors.Remove(i_szSensorColRef);
                    }
                }
            }
            if (m_htSensorMapping.Contains(i_szSerialNumber))
            {
                Hashtable htSensors = (Hashtable)m_htSensorMapping[i_szSerialNumber];
                if (htSensors.Contains(i_szSensorColRef))
                {
                    htSensors[i_szSensorColRef] = i_szColRef;
                }
                else
                {
                    htSensors.Add(i_szSensorColRef, i_szColRef);
                }
            }
            else
            {
                Hashtable htSensors = new Hashtable();
                htSensors.Add(i_szSensorColRef, i_szColRef);
                m_htSensorMapping.Add(i_szSerialNumber, htSensors);
            }
            if (i_bAddToDB)
            {
                // sum_col_ref is the primary key, so REPLACE moves an existing sensor row to its
                // new serial and column.
                string szSQL = "REPLACE INTO sensors VALUES('" + EscapeSql(i_szSensorColRef) + "', '" + EscapeSql(i_szSerialNumber) + "', '" + EscapeSql(i_szColRef) + "');";
                return ExecNonQuery(szSQL);
            }
            return true;
        }

        /// <summary>
        /// Returns true when the cache is absent or does not hold the reference. In that case
        /// nothing is deleted from the database.
        /// </summary>
        public bool RemoveSensorMapping(string i_szSensorColRef)
        {
            bool bRet = true;
            string szRemove = "";
            bool bInHT = false;
            if (m_htSensorMapping != null && m_htSensorMapping.Count > 0)
            {
                foreach (string szSerial in m_htSensorMapping.Keys)
                {
                    Hashtable htSensors = (Hashtable)m_htSensorMapping[szSerial];
                    if (htSensors.Contains(i_szSensorColRef))
                    {
                        htSensors.Remove(i_szSensorColRef);
                        if (htSensors.Count == 0)
                        {
                            szRemove = szSerial;
                        }
                        bInHT = true;
                        // Stopping at the first hit is enough, because UpdateSensorMapping keeps
                        // each sensor reference under only one serial.
                        break;
                    }
                }
                // The emptied serial is removed after the loop, because changing a Hashtable while
                // enumerating its keys throws.
                if (szRemove != "")
                {
                    m_htSensorMapping.Remove(szRemove);
                }
                if (bInHT)
                {
                    string szSQL = "DELETE FROM sensors WHERE sum_col_ref='" + EscapeSql(i_szSensorColRef) + "';";
                    bRet = ExecNonQuery(szSQL);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Fills the cache from the sensors table without writing back, since bAddToDB is false. It
        /// returns false only when the schema check fails or no reader comes back; an empty table
        /// still gives true.
        /// </summary>
        public bool InitSensorMapping()
        {
            bool bRet = false;
            if (IsSane)
            {
                string szSQL = "SELECT * FROM sensors;";
                SQLiteDataReader reader = ExecQuery(szSQL);
                if (reader != null)
                {
                    bRet = true;
                    while (reader.Read())
                    {
                        string szSensorColRef = reader.GetString(reader.GetOrdinal("sum_col_ref"));
                        string szSerial = reader.GetString(reader.GetOrdinal("serialno"));
                        string szColRef = reader.GetString(reader.GetOrdinal("col_ref"));
                        bRet = UpdateSensorMapping(szSensorColRef, szSerial, szColRef, false);
                    }
                    reader.Close();
                }
            }
            return bRet;
        }

        public Hashtable SensorMapping
        {
            get
            {
                return m_htSensorMapping;
            }
        }

        /// <summary>
        /// Searches every serial linearly. The out values stay empty strings when the reference is
        /// not found.
        /// </summary>
        public bool getSensorMapping(string i_szSensorColRef, out string i_szSerialNumber, out string i_szColRef)
        {
            i_szSerialNumber = "";
            i_szColRef = "";
            if (m_htSensorMapping != null && m_htSensorMapping.Count > 0)
            {
                foreach (string szSerial in m_htSensorMapping.Keys)
                {
                    Hashtable htSensors = (Hashtable)m_htSensorMapping[szSerial];
                    if (htSensors != null && htSensors.Contains(i_szSensorColRef))
                    {
                        i_szSerialNumber = szSerial;
                        i_szColRef = (string)htSensors[i_szSensorColRef];
                        return true;
                    }
                }
            }
            return false;
        }

        // private data
        private Hashtable m_htInverterTable;
        /// <summary>
        /// Keyed by the display Name, which carries a serial suffix for duplicate names, so
        /// enumeration follows the name order.
        /// </summary>
        private SortedList m_slInverterTable;
        /// <summary>
        /// Supplies colours once the fixed palette's 20 entries are used up.
        /// </summary>
        private ColorSymbolRotator m_csrRotator;
        /// <summary>
        /// Serial → Hashtable of sensor column reference → inverter column reference. It stays null
        /// until UpdateSensorMapping or InitSensorMapping first runs.
        /// </summary>
        private Hashtable m_htSensorMapping;
        /// <summary>
        /// Indexed by the current inverter count in InverterColor.
        /// </summary>
        private Color[] m_caInverterColors = 
            new Color[] 
            {
                Color.FromArgb(253, 196,   0),
                Color.FromArgb(156, 158, 159),
                Color.FromArgb( 30,  70, 125),
                Color.FromArgb(  0, 155, 155),
                Color.FromArgb(  0, 155, 155),
                Color.FromArgb( 75, 115, 165),
                Color.FromArgb(250, 195,  55),
                Color.FromArgb(200, 205, 205),
                Color.FromArgb(155,   0,   0),
                Color.FromArgb(140, 175, 210),
                Color.FromArgb(235, 237, 237),
                Color.FromArgb(210, 227, 235),
                Color.FromArgb(180, 205,  50),
                Color.FromArgb(  0, 125, 200),
                Color.FromArgb(110,  40, 100),
                Color.FromArgb(245, 255,  95),
                Color.FromArgb(  0,  90,  90),
                Color.FromArgb( 95, 135,  25),
                Color.FromArgb( 40, 165,  85),
                Color.FromArgb(220, 245, 150),
            };
    }
}
