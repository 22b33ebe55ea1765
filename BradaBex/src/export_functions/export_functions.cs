/**
 * Class export_functions
 *
 * This is an export function management class.
 */

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Data;
using System.Data.SQLite;

using BradaBex.gui_functions;
using BradaBex.structures;
using BradaBex.db_functions;

namespace BradaBex.export_functions
{
    public partial class pmc_export_functions
    {

	    #region private data-member


        /// <summary>
        /// Origin of the optional timeline column. Each text or Excel row loop sets it back to
        /// DateTime.MinValue before its first row. The first row that writeLNandTL_txt or
        /// writeLNandTL_xls handles then stores its own timestamp here and shows 0. Every later row
        /// shows the seconds elapsed since that stored timestamp. For example, rows at 10:00:00 and
        /// 10:05:00 give 0 and 300.
        /// </summary>
        private DateTime m_dtFirstTimeStamp;
        /// <summary>
        /// Created in the constructor and handed out through Settings. The export methods read
        /// everything from it while the worker runs: source, format, flags, separators, date range,
        /// selected columns and inverters. Changing it during an export therefore changes an export
        /// that is already in progress.
        /// </summary>
        private pmc_export_settings m_esSettings;
        /// <summary>
        /// Created once in the constructor. StartExport runs it with the target file name as the
        /// argument. DoWork runs on a pool thread. ProgressChanged and RunWorkerCompleted feed the
        /// progress bar handler and the export state.
        /// </summary>
        private BackgroundWorker m_bgwExportWorker;
        private pmc_db_functions m_dbHandler;
        private pmc_gui_progressbar m_guiProgressBarHandler;
        /// <summary>
        /// Set to EXPORTING or EXPORT_ERROR by StartExport, and to EXPORT_ERROR, EXPORT_CANCEL or
        /// EXPORT_SUCCESS by bgWorkerExport_RunWorkerCompleted. ResetExport puts it back to
        /// NOEXPORT.
        /// </summary>
        private ExportState m_esState;
        /// <summary>
        /// Holds the text of the last failed settings check or the last worker exception. Only the
        /// constructor sets it to empty, so the text stays after a later successful export.
        /// </summary>
        private String m_szExceptionMessage;
        private String m_szLanguage;

        #endregion
    	
        #region private member functions

        /// <summary>
        /// Writes the export as an ISO-8859-1 XML file with an inline DTD. For SUMMARY and DETAILS
        /// it writes a description element with one column per selected column, then one row
        /// element per reader record that passes the inverter filter. For EVENTS it writes one
        /// event element per event. It returns false on cancel. Any exception is stored in
        /// m_dbHandler.Exception and rethrown as an ArgumentException, so the worker reports it
        /// through RunWorkerCompleted.
        /// </summary>
        private Boolean XMLExport(String i_szFileName, BackgroundWorker i_bwWorker, DoWorkEventArgs i_dwevArgv)
        {
            // The writer is created before the try block. If the file cannot be created, the
            // exception leaves the method without passing through the catch block below. It still
            // reaches the BackgroundWorker as the run's error.
            XmlTextWriter XWriter = new XmlTextWriter(i_szFileName, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            XWriter.Formatting = Formatting.Indented;
            // Passing true adds standalone="yes" to the XML declaration, because the DTD below is
            // written inline.
            XWriter.WriteStartDocument(true);
            /*
             * <!? xml version="1.0" encoding="ISO-8859-1"?>
             */
            
            SQLiteDataReader SQLReader = null;

            try
            {
                // SUMMARY and DETAILS share the pmcData layout. EVENTS takes the else branch and
                // writes a pmcEvents document with its own DTD.
                if (m_esSettings.Source != pmc_export_settings.ExportSource.EVENTS)
                {
                    // XmlTextWriter copies this internal subset into the DOCTYPE as given and does
                    // not validate the elements written later against it. Renaming an element or
                    // attribute below therefore also needs the same change in this text.
                    XWriter.WriteDocType("pmcData", null, null,"\n"+
                    "<!ELEMENT pmcData (description,row*)>\n" +
                    "<!ELEMENT description (column*)>\n" +
                    "<!ELEMENT column (#PCDATA)>\n" +
                    "\t<!ATTLIST column\n" +
                    "\t\tcol_ref CDATA #REQUIRED\n" +
                    "\t\tdict_ref CDATA #IMPLIED\n" +
                    "\t\tdata_type CDATA #IMPLIED\n" +
                    "\t\tunit CDATA #IMPLIED\n" +
                    "\t\tdata_size CDATA #IMPLIED\n" +
		            "\t\tdata_precision CDATA #IMPLIED\n" +
                    "\t>\n" +
                    "<!ELEMENT row (item*)>\n" +
                    "<!ELEMENT item (#PCDATA)>\n" +
                    "\t<!ATTLIST item\n" +
                    "\t\tkey CDATA #REQUIRED\n" +
                    "\t\tvalue CDATA #IMPLIED\n" +
                    "\t>");
                    /*
                     * <!DOCTYPE pmcData [
                     * <!ELEMENT pmcData (description,row*)>
                     * <!ELEMENT description (column*)>
                     * <!ELEMENT column (#PCDATA)>
                     *  <!ATTLIST column
                     *      col_ref CDATA #REQUIRED
                     *      dict_ref CDATA #IMPLIED
                     *      data_type CDATA #IMPLIED
                     *      unit CDATA #IMPLIED
                     *      data_size CDATA #IMPLIED
		             *      data_precision CDATA #IMPLIED
                     *  >
                     * <!ELEMENT row (item*)>
                     * <!ELEMENT item (#PCDATA)>
                     *  <!ATTLIST item
                     *      key CDATA #REQUIRED
                     *      value CDATA #IMPLIED
                     *  >
                     * ]>
                     */
                    XWriter.WriteComment("   (C) by EVRAVAN Solar Electric GmbH    ");

                    // Root element; it is closed near the end of this branch, after all rows.
                    XWriter.WriteStartElement("pmcData");
                    /*
                     * <pmcData>
                     */
                    // writing description

                    XWriter.WriteStartElement("description");
                    /*
                     * <description>
                     */

                    Hashtable htDataDesc;
                    // Returns the selected column names in selection order. Any slot without a
                    // matching data description becomes "inverter_name". htDataDesc receives the
                    // description table of the DETAILS or SUMMARY database, depending on the
                    // source.
                    ArrayList alCols = getSelectedDataDescription(out htDataDesc);
                    foreach (String SelCol in alCols)
                    {
                        // The Hashtable indexer yields null for a name without a description,
                        // which is how inverter_name reaches the else branch below.
                        DataDescription DataDesc = (DataDescription)htDataDesc[SelCol];


                        // Each column element is written with attributes only and no text. The
                        // writer therefore closes it as an empty element.
                        XWriter.WriteStartElement("column");
                        /*
                         * <column
                         */
                        if (DataDesc != null)
                        {
                            // The six attributes come straight from the column's description.
                            // data_type is the one-character type code.
                            XWriter.WriteAttributeString("col_ref", DataDesc.ColRef);
                            /*
                             * col_ref="xx"
                             */
                            XWriter.WriteAttributeString("dict_ref", DataDesc.DictRef);
                            /*
                             * dict_ref="xx"
                             */
                            XWriter.WriteAttributeString("data_type", DataDesc.DataTypeChar.ToString());
                            /*
                             * data_type="x"
                             */
                            XWriter.WriteAttributeString("unit", DataDesc.Unit);
                            /*
                             * unit="x"
                             */
                            XWriter.WriteAttributeString("data_size", DataDesc.DataSize.ToString());
                            /*
                             * data_size="x"
                             */
			                XWriter.WriteAttributeString("data_precision", DataDesc.DataPrecisionString);


                        }
                        else
                        {
                            /*
                             * kein "normaler" Wert --> Inverter anders handhaben
                             */
                            XWriter.WriteAttributeString("col_ref", "inverter_name");
                            // inverter_name has no description, so its column gets fixed
                            // attributes: string type S, no unit, size 32, precision 1.0.
                            XWriter.WriteAttributeString("dict_ref", "inverter_name");
                            XWriter.WriteAttributeString("data_type", "S");
                            XWriter.WriteAttributeString("unit", "");
                            XWriter.WriteAttributeString("data_size", "32");
			                XWriter.WriteAttributeString("data_precision", "1.0");


                        }
                        // Closes the column. Without this call the next column would be nested
                        // inside it.
                        XWriter.WriteEndElement();
                        /*
                         * >
                         */


                    }

                    // Ends the description part. The data rows below use the same alCols, so every
                    // row has one item per described column, in the same order.
                    XWriter.WriteEndElement();
                    /*
                     * </description>
                     */
                   
                    // writing data

                    int nNumItems;
                    // alCols must be the same list used for the description. The items below look
                    // each alCols entry up by name in the reader.
                    SQLReader = collectRequestedData(alCols, out nNumItems);

                    // Starts at 1 and grows for every record read, including records skipped by
                    // the inverter filter. Progress therefore follows records read, not rows
                    // written. For example, after the first of 10 records the count is 2, and
                    // progress is (2/10)*100 = 20.
                    int nDatasetCount = 1;
                    // collectRequestedData returns null when the count query gives no reader or no
                    // row. The document then holds the description and no rows.
                    if (SQLReader != null)
                    {
                        // The reader comes from a plain select over the date range, so it holds
                        // records of every inverter. The filter below keeps DETAILS rows to the
                        // inverters in InverterSerials. SUMMARY lets every record through.
                        while (SQLReader.Read())
                        {
                            /*
                             * Exported nur Daten von Wechselrichtern, 
                             * welche in der Exporter-Liste aufgeführt sind.
                             * 
                             * Ansonsten wird weitergeschaut.
                             */

                            if (m_esSettings.InverterSerials.Contains(SQLReader.GetString(SQLReader.GetOrdinal("serialnumber"))) ||
                                m_esSettings.Source == pmc_export_settings.ExportSource.SUMMARY)
                            {
                                // A row is written only for records that pass the filter; skipped
                                // records add nothing to the file.
                                XWriter.WriteStartElement("row");
                                /*
                                 * <row
                                 */

                                for (int j = 0; j < alCols.Count; j++)
                                {

                                    // write an attribute element

                                    XWriter.WriteStartElement("item");
                                    /*
                                     * <item
                                     */

                                    XWriter.WriteAttributeString("key", (String)alCols[j]);
                                    /*
                                     * key="x"
                                     */

                                    if ((String)alCols[j] != "inverter_name")
                                    {
                                        // DataDesc stays null for a column that is not in the
                                        // description table, and getFieldValue then receives null.
                                        DataDescription DataDesc = null;
                                        if (htDataDesc.ContainsKey(alCols[j]))
                                        {
                                            DataDesc = (DataDescription)htDataDesc[alCols[j]];
                                        }
                                        // The text comes from getFieldValue, which gets the
                                        // reader, the column ordinal, the description and the
                                        // settings. The serial argument is passed empty here,
                                        // while CollectDetailsData passes the record's serial.
                                        XWriter.WriteAttributeString("value", m_dbHandler.DetailsDB.getFieldValue(m_dbHandler.LocalizationDB, SQLReader, SQLReader.GetOrdinal((String)alCols[j]), DataDesc, "", m_esSettings));
                                        /*
                                         * value="x"
                                         */
                                    }
                                    else
                                    {
                                        // A serial found in the configured inverter table is shown
                                        // by that inverter's Name. An unknown serial falls back to
                                        // the raw serial number, so the item never lacks a value.
                                        if (m_dbHandler.ConfigDB.InverterTable.ContainsKey(SQLReader.GetString(SQLReader.GetOrdinal("serialnumber"))))
                                        {
                                            XWriter.WriteAttributeString("value", m_dbHandler.getInverter(SQLReader.GetString(SQLReader.GetOrdinal("serialnumber"))).Name);
                                        }
                                        else
                                        {
                                            XWriter.WriteAttributeString("value", SQLReader.GetString(SQLReader.GetOrdinal("serialnumber")));
                                        }
                                    }
                                    // Closes the item; it has no text, only key and value
                                    // attributes.
                                    XWriter.WriteEndElement();
                                    /*
                                     * >
                                     */
                                }
                                // Closes one data row after every column of alCols has been
                                // written as an item.
                                XWriter.WriteEndElement();
                                /*
                                 * </row>
                                 */
                            }


                            //auslesen des Datensatzes ende


                            nDatasetCount++;

                            // Checked once per record read. On cancel it closes the reader and the
                            // writer without end tags, so the file keeps what was written so far.
                            // Setting Cancel makes RunWorkerCompleted report Cancelled.
                            if (i_bwWorker.CancellationPending)
                            {
                                SQLReader.Close();
                                XWriter.Close();
                                i_dwevArgv.Cancel = true;
                                return false;
                            }

                            // Percentage of records read so far against the count from
                            // collectRequestedData, cut to an int. For example, 25 of 100 gives
                            // 25.
                            i_bwWorker.ReportProgress((int)(((float)nDatasetCount / (float)nNumItems) * 100.0), pmc_gui_progressbar.PBState.EXPORTING);


                        }
                        // Closed after the last record. The cancel and exception paths close it on
                        // their own.
                        SQLReader.Close();
                    }


                    // Closes pmcData. WriteEndDocument after the try block then ends the document.
                    XWriter.WriteEndElement();
                    /*
                     * </pmcData>
                     */

                }
                else
                {

                    // The event layout: one event element per event, with timestamp and type
                    // required and text optional.
                    XWriter.WriteDocType("pmcEvents", null, null, "\n" +
                    "<!ELEMENT pmcEvents (event*)>\n" +
                    "<!ELEMENT event (#PCDATA)>\n" +
                    "\t<!ATTLIST event\n" +
                    "\t\ttimestamp CDATA #REQUIRED\n" +
                    "\t\ttype CDATA #REQUIRED\n" +
                    "\t\ttext CDATA #IMPLIED\n" +
                    "\t>");
                    /*
                     * <!DOCTYPE pmcEvents [
                     * <!ELEMENT pmcEvents (event*)>
                     * <!ELEMENT event (#PCDATA)>
                     *  <!ATTLIST event
                     *      timestamp CDATA #REQUIRED
                     *      type CDATA #REQUIRED
                     *      text CDATA #IMPLIED
                     *  >
                     * ]>
                     */
                    XWriter.WriteComment("   (C) by EVRAVAN Solar Electric GmbH    ");

                    // Root of the event document; it is closed after the loop.
                    XWriter.WriteStartElement("pmcEvents");
                    /*
                     * <pmcEvents>
                     */

                    SortedList slData;
                    // Fetches the events between ExportBegin and ExportEnd for the inverters in
                    // InverterSerials. Severities are chosen by whether SelectedColRefs contains
                    // "fail", "warn" or "info". The result is a SortedList, whose Values are
                    // visited in key order.
                    slData = m_dbHandler.EventsDB.getEvents(m_dbHandler.LocalizationDB, m_esSettings.ExportBegin, m_esSettings.ExportEnd, false, m_esSettings.SelectedColRefs.Contains("fail"), m_esSettings.SelectedColRefs.Contains("warn"), m_esSettings.SelectedColRefs.Contains("info"), m_esSettings.InverterSerials, false, false);
                    // Counts the events written, which is the numerator for progress in this
                    // branch.
                    int Cnt = 0;

                    foreach (Event CheckEvent in slData.Values)
                    {
                        // The message is looked up per event before the element is opened, and it
                        // becomes the text attribute.
                        String szEventText = m_dbHandler.getMessage(CheckEvent);

                        XWriter.WriteStartElement("event");
                        /*
                         * <event
                         */

                        
                        XWriter.WriteAttributeString("timestamp", CheckEvent.TimeOccure.ToString("yyyy-MM-dd HH:mm:ss",CultureInfo.CreateSpecificCulture("en-US")));
                        /*
                         * timestamp="x"
                         */
                        XWriter.WriteAttributeString("type", CheckEvent.Type);
                        /*
                         * type="x"
                         */
                        XWriter.WriteAttributeString("text", szEventText);
                        /*
                         * text="x"
                         */

                        XWriter.WriteEndElement();
                        /*
                         * />
                         */

                        Cnt++;
                        

                        // Cancellation is checked after each event. No reader is open in this
                        // branch, so only the writer needs closing.
                        if (i_bwWorker.CancellationPending)
                        {
                            XWriter.Close();
                            i_dwevArgv.Cancel = true;
                            return false;
                        }
                       

                        // Events written against all events fetched. For example, 3 of 12 gives
                        // (3/12)*100 = 25.
                        i_bwWorker.ReportProgress((int)(((float)Cnt / (float)slData.Count) * 100.0), pmc_gui_progressbar.PBState.EXPORTING);


                    }

                    // Closes pmcEvents, matching the root opened above.
                    XWriter.WriteEndElement();
                    /*
                     * </pmcEvents>
                     */
                }
            }
            catch (Exception ex)
            {
                // The message is stored on the database handler and then rethrown as an
                // ArgumentException that carries only the message, so the original exception type
                // is not passed on. RunWorkerCompleted copies the message into
                // m_szExceptionMessage.
                m_dbHandler.Exception = ex.Message;
                if (SQLReader != null)
                    SQLReader.Close();
                XWriter.Close();
                throw new ArgumentException(ex.Message);
            }

            // Reached only when no exception and no cancel occurred. The document is ended,
            // flushed and closed before true is returned.
            XWriter.WriteEndDocument();

            XWriter.Flush();
            XWriter.Close();
            return true;
        }


        /// <summary>
        /// Writes the optional line number and timeline cells at the start of one text line. Each
        /// cell is preceded by the separator unless it is the first on the line. It returns the
        /// updated "first" flag, which becomes false once anything is written, so the caller knows
        /// whether its next field needs a separator. i_nColumnOffset counts the cells added;
        /// callers reset it per line.
        /// </summary>
        private Boolean writeLNandTL_txt(StreamWriter i_swWriter, DateTime i_dtTimeStamp, int i_nCnt, Boolean i_bFirst, ref Int16 i_nColumnOffset)
        {
            if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_LINENUMBER))
            {
                if (!i_bFirst)
                {
                    i_swWriter.Write(m_esSettings.Seperator);
                }

                // i_nCnt comes from the caller's 1-based record counter.
                i_swWriter.Write(i_nCnt.ToString());

                i_bFirst = false;
                i_nColumnOffset++;

            }
            
            if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_TIMELINE))
            {
                if (!i_bFirst)
                {
                    i_swWriter.Write(m_esSettings.Seperator);
                }
                // The first call after a reset writes 0 and stores this row's timestamp as the
                // origin. Later calls write the elapsed TotalSeconds, formatted with the current
                // culture. For example, a first row at 12:00:00 and a next one at 12:00:30 give 0
                // and 30.
                if (m_dtFirstTimeStamp == DateTime.MinValue)
                {
                    i_swWriter.Write((0).ToString());

                    m_dtFirstTimeStamp = i_dtTimeStamp;
                }
                else
                {
                    i_swWriter.Write((i_dtTimeStamp - m_dtFirstTimeStamp).TotalSeconds.ToString());
                }

                i_bFirst = false;
                i_nColumnOffset++;
            }

            // false once a line number or timeline cell was written, otherwise the caller's value
            // unchanged.
            return i_bFirst;
        }


        /// <summary>
        /// Fills a DataTable (progress 0 to 50) and hands it to ExportDataTableToWorksheet (50 to
        /// 100). Details get one row per timestamp and one column block per selected column, one
        /// cell per selected inverter, labelled by the rows of addSerial_InverterName. It returns
        /// false on cancel.
        /// </summary>
        private Boolean ExcelExport(String i_szFileName, BackgroundWorker i_bwWorker, DoWorkEventArgs i_dwevArgv)
        {
            // The table is named after the source, for example DETAILS. ExportDataTableToWorksheet
            // uses that name as the worksheet name.
            DataTable dtDataSource = new DataTable(m_esSettings.Source.ToString());
            Hashtable htDataDesc = null;
            ArrayList alCols = new ArrayList();
            ArrayList alColsHeader = new ArrayList();
            SortedList slData = new SortedList();
            SQLiteDataReader SQLReader = null;
            Boolean bDetails = (m_esSettings.Source == pmc_export_settings.ExportSource.DETAILS);
            Boolean bSerialRow = false;
            // The denominator for the first half of the progress; it stays 0 when nothing is
            // collected.
            int nNumItems = 0;
            int nDatasetCount = 0;

            try
            {
                // Events get three fixed, translated headers, and their rows come from the sorted
                // event list.
                if (m_esSettings.Source == pmc_export_settings.ExportSource.EVENTS)
                {
                    alColsHeader.Add(m_dbHandler.LocalizationDB.translate("Str_ExportTimestamp", "Timestamp"));
                    alColsHeader.Add(m_dbHandler.LocalizationDB.translate("Str_ExportEventtype", "Event Type"));
                    alColsHeader.Add(m_dbHandler.LocalizationDB.translate("Str_ExportEvent", "Event"));
                    slData = m_dbHandler.EventsDB.getEvents(m_dbHandler.LocalizationDB, m_esSettings.ExportBegin, m_esSettings.ExportEnd, false, m_esSettings.SelectedColRefs.Contains("fail"), m_esSettings.SelectedColRefs.Contains("warn"), m_esSettings.SelectedColRefs.Contains("info"), m_esSettings.InverterSerials, false, false);
                    nNumItems = slData.Count;
                }
                else
                {
                    // Column names and the description table are taken from the selection, as in
                    // the XML and text exports.
                    alCols = getSelectedDataDescription(out htDataDesc);
                    if (bDetails)
                    {
                        // CollectDetailsData wants the timestamp first; serial number and inverter
                        // name become header rows over the inverter blocks instead of columns.
                        bSerialRow = alCols.Contains("serialnumber");
                        // For example, the selection [serialnumber, A, timestamp, inverter_name]
                        // sets bSerialRow to true and leaves alCols as [timestamp, A]. Index 0
                        // then holds the timestamp, which later code relies on.
                        alCols.Remove("timestamp");
                        alCols.Remove("serialnumber");
                        alCols.Remove("inverter_name");
                        alCols.Insert(0, "timestamp");
                        // Returns the number of distinct timestamps. slData maps each timestamp to
                        // a table of serial number to the field values of that inverter.
                        nNumItems = CollectDetailsData(alCols, htDataDesc, out slData);
                    }
                    else
                    {
                        // For SUMMARY, rows are read straight from the reader. nNumItems is the
                        // count of records in the date range.
                        SQLReader = collectRequestedData(alCols, out nNumItems);
                    }

                    // A header is the translated DictRef, with ColRef as fallback, plus " [unit]"
                    // when a unit is set. Columns without a description use the translated
                    // "Inverter name".
                    for (int j = 0; j < alCols.Count; j++)
                    {
                        DataDescription DataDesc = (DataDescription)htDataDesc[alCols[j]];
                        String szHeader;
                        if (DataDesc != null)
                        {
                            szHeader = m_dbHandler.LocalizationDB.translate(DataDesc.DictRef, DataDesc.ColRef);
                            if (DataDesc.Unit != "")
                            {
                                szHeader = szHeader + " [" + DataDesc.Unit + "]";
                            }
                        }
                        else
                        {
                            szHeader = m_dbHandler.LocalizationDB.translate((String)alCols[j], "Inverter name");
                        }
                        // In DETAILS, every column after the timestamp (j > 0) repeats its header
                        // once per inverter in InverterList. For example, a timestamp plus 2
                        // columns and 3 inverters give 1 + 2*3 = 7 headers.
                        for (int k = 0; k < ((bDetails && j > 0) ? m_esSettings.InverterList.Count : 1); k++)
                        {
                            alColsHeader.Add(szHeader);
                        }
                    }
                }

                // The optional line number and timeline columns come in front of the data columns.
                Int16 nColumnOffset = 0;
                // One column per header plus one per set flag, minus one for HEADLINE, which adds
                // a header row rather than a column. For example, LINENUMBER and HEADLINE with 7
                // headers give 7 + 2 - 1 = 8 columns.
                int nColumnCount = alColsHeader.Count + m_esSettings.ExportFlagList.Count - (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_HEADLINE) ? 1 : 0);
                DataColumn[] dcColumns = new DataColumn[nColumnCount];
                Object[] oRow = new Object[nColumnCount];
                // Fills the line number and timeline columns at the front and moves nColumnOffset
                // past them.
                addLNandTLColumn(oRow, dcColumns, ref nColumnOffset);
                foreach (String szHeader in alColsHeader)
                {
                    // Data columns are left without a name, so the DataTable gives them default
                    // names. Only the line number and timeline columns get translated names.
                    dcColumns[nColumnOffset] = new DataColumn();
                    // This first row is the headline row. With HEADLINE off it holds empty strings
                    // in the data columns but is still added, so the worksheet starts with an
                    // empty row.
                    oRow[nColumnOffset++] = m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_HEADLINE) ? szHeader : "";
                }
                dtDataSource.Columns.AddRange(dcColumns);
                // Added first, so the serial and name rows below come after it in the worksheet.
                dtDataSource.Rows.Add(oRow);
                if (bDetails)
                {
                    if (bSerialRow)
                    {
                        // The serial number row appears only when serialnumber was selected. The
                        // inverter name row is added for every DETAILS export.
                        addSerial_InverterName(dtDataSource, alCols, nColumnCount, OptionalHeaders.SERIALNUMBER);
                    }
                    addSerial_InverterName(dtDataSource, alCols, nColumnCount, OptionalHeaders.INVERTERNAME);
                }

                // Summary rows come from the reader, events and details from slData.
                IEnumerator ieData = (m_esSettings.Source == pmc_export_settings.ExportSource.EVENTS) ? slData.Values.GetEnumerator() : slData.GetEnumerator();
                // The timeline starts again for this export. It counts from the first data row,
                // not from a header row.
                m_dtFirstTimeStamp = DateTime.MinValue;
                // SUMMARY reads from the reader. EVENTS walks the event values, and DETAILS walks
                // DictionaryEntry pairs of the sorted list. If the SUMMARY reader is null, the
                // empty slData enumerator ends the loop at once, and the sheet holds only the
                // header row.
                while ((SQLReader != null) ? SQLReader.Read() : ieData.MoveNext())
                {
                    // Each data row gets a fresh array, with the column offset back at the first
                    // column.
                    oRow = new Object[nColumnCount];
                    nColumnOffset = 0;
                    if (SQLReader != null)
                    {
                        // The line number is nDatasetCount + 1, so data rows count from 1 and
                        // header rows are not counted.
                        writeLNandTL_xls(oRow, SQLReader.GetDateTime(SQLReader.GetOrdinal("timestamp")), nDatasetCount + 1, ref nColumnOffset);
                        foreach (String szCol in alCols)
                        {
                            if (szCol != "inverter_name")
                            {
                                // SUMMARY records pass without an inverter filter, matching the
                                // XML and text exports, which let every SUMMARY record through.
                                oRow[nColumnOffset++] = m_dbHandler.DetailsDB.getFieldValue(m_dbHandler.LocalizationDB, SQLReader, SQLReader.GetOrdinal(szCol), (DataDescription)htDataDesc[szCol], "", m_esSettings);
                            }
                            else
                            {
                                // Configured inverters are shown by name; unknown serials are
                                // shown as the serial itself.
                                String szSerial = SQLReader.GetString(SQLReader.GetOrdinal("serialnumber"));
                                oRow[nColumnOffset++] = m_dbHandler.ConfigDB.InverterTable.ContainsKey(szSerial) ? m_dbHandler.getInverter(szSerial).Name : szSerial;
                            }
                        }
                    }
                    else if (bDetails)
                    {
                        // Key is the timestamp. Value is a Hashtable from serial number to a
                        // Hashtable from column name to the already formatted value.
                        DictionaryEntry deData = (DictionaryEntry)ieData.Current;
                        writeLNandTL_xls(oRow, (DateTime)deData.Key, nDatasetCount + 1, ref nColumnOffset);
                        // Written as getFieldValue writes a timestamp: UNIX is seconds since 1970.
                        oRow[nColumnOffset++] = (m_esSettings.TimeFormat != "UNIX") ? ((DateTime)deData.Key).ToString(m_esSettings.TimeFormat) : ((DateTime)deData.Key - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds.ToString();
                        // Same order as the header rows: per column, every inverter of InverterList.
                        // An inverter without a record at this time gets empty cells.
                        for (int j = 1; j < alCols.Count; j++)
                        {
                            foreach (Inverter Inv in m_esSettings.InverterList.Values)
                            {
                                Hashtable htValues = (Hashtable)((Hashtable)deData.Value)[Inv.SerialNumber];
                                // The values are the strings getFieldValue produced in
                                // CollectDetailsData. Inverters are visited in InverterList order,
                                // which is sorted by name, as in the header and in
                                // addSerial_InverterName.
                                oRow[nColumnOffset++] = (htValues != null) ? htValues[alCols[j]] : "";
                            }
                        }
                    }
                    else
                    {
                        // An event row holds the line number and timeline cells, then the time,
                        // the type and the message.
                        Event CheckEvent = (Event)ieData.Current;
                        writeLNandTL_xls(oRow, CheckEvent.TimeOccure, nDatasetCount + 1, ref nColumnOffset);
                        oRow[nColumnOffset++] = CheckEvent.TimeOccure.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));
                        oRow[nColumnOffset++] = CheckEvent.Type;
                        oRow[nColumnOffset++] = m_dbHandler.getMessage(CheckEvent);
                    }
                    // The row is kept in memory; the file is written only after all rows are
                    // collected.
                    dtDataSource.Rows.Add(oRow);

                    nDatasetCount++;

                    // Cancelling here closes the reader and returns before
                    // ExportDataTableToWorksheet runs, so no file is written at all.
                    if (i_bwWorker.CancellationPending)
                    {
                        if (SQLReader != null)
                            SQLReader.Close();
                        i_dwevArgv.Cancel = true;
                        return false;
                    }

                    // The first half of the progress bar: rows collected against nNumItems, scaled
                    // to 50. For example, 40 of 80 gives 25.
                    i_bwWorker.ReportProgress((int)(((float)nDatasetCount / (float)nNumItems) * 50.0), pmc_gui_progressbar.PBState.EXPORTING);
                }
                if (SQLReader != null)
                    SQLReader.Close();
            }
            catch (Exception ex)
            {
                // Same handling as the other exports: the message is stored and rethrown as an
                // ArgumentException for the worker.
                m_dbHandler.Exception = ex.Message;
                throw new ArgumentException(ex.Message);
            }

            // The second phase writes the collected table and reports progress from 50 to 100.
            return ExportDataTableToWorksheet(dtDataSource, i_szFileName, i_bwWorker, i_dwevArgv);
        }

        /// <summary>
        /// Writes a separator-delimited text file. The first line holds the quoted headers. After
        /// it comes one line per event, or one line per reader record that passes the inverter
        /// filter. The separator comes from the settings. The method returns false on cancel.
        /// Exceptions are stored on the database handler and rethrown as ArgumentException.
        /// </summary>
        private Boolean TXTExport(String i_szFileName, BackgroundWorker i_bwWorker, DoWorkEventArgs i_dwevArgv)
        {

            StreamWriter SWriter = null;
            Hashtable htDataDesc = null;

            try
            {
                // Creating the StreamWriter overwrites an existing file. Only an IOException is
                // caught and rewrapped here; other exceptions from opening the file propagate
                // unchanged.
                SWriter = new StreamWriter(i_szFileName);
            }
            catch (IOException ex)
            {
                m_dbHandler.Exception = ex.Message;
                throw new ArgumentException(ex.Message);
            }
            if (SWriter == null)
                return false;


            SQLiteDataReader SQLReader;
            ArrayList alCols = null;
	        ArrayList alColsHeader = new ArrayList();
            // Tracks the next header position while the line number and timeline headers are
            // added.
            Int16 nColumnOffset = 0;

            try
            {
                // Each header is appended as "" and then set at nColumnOffset. Because the list
                // starts empty, that index is the appended slot. The line number header comes
                // before the timeline header, matching writeLNandTL_txt.
                if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_LINENUMBER))
                {
                    alColsHeader.Add("");
                    alColsHeader[nColumnOffset] = m_dbHandler.LocalizationDB.translate("Str_ExportLinenumber", "Row");
                    nColumnOffset++;
                }
                if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_TIMELINE))
                {
                    alColsHeader.Add("");
                    alColsHeader[nColumnOffset] = m_dbHandler.LocalizationDB.translate("Str_ExportTimeline", "Timeline");
                    nColumnOffset++;
                }

                // Events get three fixed headers after the optional ones, matching the three
                // fields written per event below.
                if (m_esSettings.Source == pmc_export_settings.ExportSource.EVENTS)
                {
                    alColsHeader.Add("");
                    alColsHeader[nColumnOffset] = m_dbHandler.LocalizationDB.translate("Str_ExportTimestamp", "Timestamp");
                    nColumnOffset++;
                    alColsHeader.Add("");
                    alColsHeader[nColumnOffset] = m_dbHandler.LocalizationDB.translate("Str_ExportEventtype", "Event Type");
                    nColumnOffset++;
                    alColsHeader.Add("");
                    alColsHeader[nColumnOffset] = m_dbHandler.LocalizationDB.translate("Str_ExportEvent", "Event");
                    nColumnOffset++;

                }
                else
                {
                    // The headers are the column names, appended after the optional ones and then
                    // replaced by their translations.
                    alCols = getSelectedDataDescription(out htDataDesc);
                    // After AddRange, column j sits at j + nColumnOffset, which is why the loop
                    // below writes at that shifted index.
                    alColsHeader.AddRange(alCols);

                    for (int j = 0; j < alCols.Count; j++)
                    {
                        DataDescription DataDesc = (DataDescription)htDataDesc[alCols[j]];
                        if (DataDesc != null)
                        {
                            alColsHeader[j + nColumnOffset] = m_dbHandler.LocalizationDB.translate(DataDesc.DictRef, DataDesc.ColRef);
                            if (DataDesc.Unit != "")
                            {
                                alColsHeader[j + nColumnOffset] = alColsHeader[j + nColumnOffset] + " [" + DataDesc.Unit + "]";
                            }
                        }
                        else
                        {
                            // Columns without a description, such as inverter_name, get the
                            // translated "Inverter name".
                            alColsHeader[j + nColumnOffset] = m_dbHandler.LocalizationDB.translate((String)alCols[j], "Inverter name");
                        }
                    }
                }

                // Every header is wrapped in double quotes and separated by the configured
                // separator. A header that came out empty is written as the translated
                // inverter_name label.
                Boolean bFirstElem = true;
                foreach (String szHeader in alColsHeader)
                {
                    String szTempHeader = szHeader;
                    if (!bFirstElem)
                    {
                        SWriter.Write(m_esSettings.Seperator);
                    }
                    if (szHeader == "")
                    {
                        szTempHeader = m_dbHandler.LocalizationDB.translate("inverter_name", "Inverter name");
                    }
                    SWriter.Write("\"" + szTempHeader + "\"");
                    bFirstElem = false;
                }
                // Ends the header line; data lines follow.
                SWriter.WriteLine();

                if (m_esSettings.Source == pmc_export_settings.ExportSource.EVENTS)
                {
                    SortedList slData;
                    // The same event query as in XMLExport: date range, severities taken from
                    // SelectedColRefs, and the selected inverters.
                    slData = m_dbHandler.EventsDB.getEvents(m_dbHandler.LocalizationDB, m_esSettings.ExportBegin, m_esSettings.ExportEnd, false, m_esSettings.SelectedColRefs.Contains("fail"), m_esSettings.SelectedColRefs.Contains("warn"), m_esSettings.SelectedColRefs.Contains("info"), m_esSettings.InverterSerials, false, false);
                    // 1-based line number for the optional first column.
                    int nDatasetCount = 1;
                    // The timeline starts again, so the first event shows 0.
                    m_dtFirstTimeStamp = DateTime.MinValue;
                    foreach (Event CheckEvent in slData.Values)
                    {
                        bFirstElem = true;
                        nColumnOffset = 0;
                        // Writes the optional leading cells and reports whether one was written.
                        bFirstElem = writeLNandTL_txt(SWriter, CheckEvent.TimeOccure, nDatasetCount, bFirstElem, ref nColumnOffset);
                        // A separator is needed before the timestamp only if a line number or
                        // timeline cell came first.
                        if (!bFirstElem)
                        {
                            SWriter.Write(m_esSettings.Seperator);
                        }
                        // The event fields are written without quotes. Separators stand between
                        // timestamp, type and message.
                        SWriter.Write(CheckEvent.TimeOccure.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")));
                        SWriter.Write(m_esSettings.Seperator);
                        SWriter.Write(CheckEvent.Type);
                        SWriter.Write(m_esSettings.Seperator);
                        SWriter.Write(m_dbHandler.getMessage(CheckEvent));
                        SWriter.WriteLine();

                        // Counts events written; it is used as the next line number.
                        nDatasetCount++;
                        
                        // On cancel the file keeps the lines written so far.
                        if (i_bwWorker.CancellationPending)
                        {
                            SWriter.Close();
                            i_dwevArgv.Cancel = true;
                            return false;
                        }


                        // nDatasetCount is already the next line number, one more than the events written.
                        i_bwWorker.ReportProgress((int)(((float)(nDatasetCount - 1) / (float)slData.Count) * 100.0), pmc_gui_progressbar.PBState.EXPORTING);


                    }
                }
                else
                {
                    // Filled by collectRequestedData with the record count in the date range; it
                    // is the progress denominator.
                    int nNumItems;
                    // The reader selects serialnumber even when it was not chosen as a column,
                    // because the filter below needs it.
                    SQLReader = collectRequestedData(alCols, out nNumItems);
                    
                    // A null reader leaves a file with just the header line.
                    if (SQLReader != null)
                    {
                        int nDatasetCount = 1;
                        m_dtFirstTimeStamp = DateTime.MinValue;
                        while (SQLReader.Read())
                        {
                            // DETAILS lines are limited to the inverters in InverterSerials;
                            // SUMMARY takes every record. nDatasetCount grows for skipped records
                            // too, so line numbers can jump. For example, if records 1 and 3 pass,
                            // the lines show 1 and 3.
                            if (m_esSettings.InverterSerials.Contains(SQLReader.GetString(SQLReader.GetOrdinal("serialnumber"))) ||
                                m_esSettings.Source == pmc_export_settings.ExportSource.SUMMARY)
                            {
                                // Each line starts with no field written and the column offset at
                                // zero.
                                bFirstElem = true;
                                nColumnOffset = 0;
                                bFirstElem = writeLNandTL_txt(SWriter, SQLReader.GetDateTime(SQLReader.GetOrdinal("timestamp")), nDatasetCount, bFirstElem, ref nColumnOffset);

                                // When serialnumber is not in alCols, the loop runs one extra
                                // turn. At j == 0 it sets nSum to 1 and writes nothing; then j =
                                // 1..Count reads alCols[j - 1]. For example, alCols [timestamp, A]
                                // gives turns that skip, write timestamp, write A. With
                                // serialnumber in alCols, nSum stays 0.
                                int nSum = 0;
                                for (int j = 0; j < alCols.Count + nSum; j++)
                                {
                                    if (!alCols.Contains("serialnumber") && j == 0)
                                    {
                                        nSum = 1;
                                    }
                                    else if ((String)alCols[j - nSum] != "inverter_name")
                                    {
                                        // A separator goes before every field except the first on
                                        // the line.
                                        if (!bFirstElem)
                                        {
                                                SWriter.Write(m_esSettings.Seperator);
                                        }
                                        
                                        // Columns without a description pass null to
                                        // getFieldValue.
                                        DataDescription DataDesc = null;
                                        if (htDataDesc.ContainsKey(alCols[j - nSum]))
                                        {
                                            DataDesc = (DataDescription)htDataDesc[alCols[j - nSum]];
                                        }
                                        // The field is looked up by the name alCols[j - nSum], as
                                        // inverter_name has no field in the reader.
                                        SWriter.Write(m_dbHandler.DetailsDB.getFieldValue(m_dbHandler.LocalizationDB, SQLReader, SQLReader.GetOrdinal((String)alCols[j - nSum]), DataDesc, "", m_esSettings));
                                        
                                        // Any later field on this line now needs a separator
                                        // first.
                                        bFirstElem = false;
                                    }
                                    else
                                    {
                                        // For inverter_name the separator is written before the
                                        // name is looked up. An unknown serial therefore leaves an
                                        // empty field that keeps its place in the line.
                                        if (!bFirstElem)
                                        {
                                            SWriter.Write(m_esSettings.Seperator);
                                        }

                                        // Only configured inverters get a name, wrapped in double
                                        // quotes.
                                        if (m_dbHandler.ConfigDB.InverterTable.ContainsKey(SQLReader.GetString(SQLReader.GetOrdinal("serialnumber"))))
                                        {
                                            SWriter.Write("\"" + m_dbHandler.getInverter(SQLReader.GetString(SQLReader.GetOrdinal("serialnumber"))).Name + "\"");
                                        }
                                        bFirstElem = false;
                                    }
                                }
                                // Only lines that passed the filter are ended; skipped records
                                // write nothing.
                                SWriter.WriteLine();
                            }

                            // Counts every record read, whether or not it passed the filter.
                            nDatasetCount++;

                            // On cancel both the reader and the file are closed before returning
                            // false.
                            if (i_bwWorker.CancellationPending)
                            {
                                SQLReader.Close();
                                SWriter.Close();
                                i_dwevArgv.Cancel = true;
                                return false;
                            }

                            // Records read against the record count, scaled to 100. For example,
                            // 50 of 200 gives 25.
                            i_bwWorker.ReportProgress((int)(((float)nDatasetCount / (float)nNumItems) * 100.0), pmc_gui_progressbar.PBState.EXPORTING);


                        }
                        // Closed after the last record on the normal path.
                        SQLReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The writer is closed before rethrowing, so the partly written file is released.
                m_dbHandler.Exception = ex.Message;
                SWriter.Close();
                throw new ArgumentException(ex.Message);
            }

            // Closing flushes the buffered text to the file.
            SWriter.Close();
            return true;
        }

        /// <summary>
        /// Builds one extra header row for DETAILS Excel output. Its line number, timeline and
        /// timestamp cells are empty. Then, for every column after the timestamp, it holds one cell
        /// per inverter, containing that inverter's serial number or name as i_eHeader picks. With
        /// HEADLINE off those cells are empty too. For example, columns [timestamp, A, B] and
        /// inverters X, Y give empty cells followed by X, Y, X, Y.
        /// </summary>
        private void addSerial_InverterName(DataTable i_dtDataSource, ArrayList i_alCols, int i_nColumnCount, OptionalHeaders i_eHeader)
        {
            int i = 0;
            Object[] oRow = new Object[i_nColumnCount];
            if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_LINENUMBER))
            {
                oRow[i] = "";
                i++;
            }
            if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_TIMELINE))
            {
                oRow[i] = "";
                i++;
            }
            // The cell under the timestamp column, which ExcelExport put at alCols index 0.
            oRow[i] = "";
            i++;

            // j starts at 1 to skip the timestamp, so the cells line up with the repeated headers
            // and the data rows.
            for (int j = 1; j < i_alCols.Count; j++)
            {
                foreach (Inverter Inv in m_esSettings.InverterList.Values)
                {
                    if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_HEADLINE))
                    {
                        if (i_eHeader == OptionalHeaders.SERIALNUMBER)
                        {
                            oRow[i] = Inv.SerialNumber;
                        }
                        else
                        {
                            oRow[i] = Inv.Name;
                        }
                    }
                    else
                    {
                        oRow[i] = "";
                    }
                    i++;
                }

            }
            // ExcelExport calls this for the serial row first, then for the name row, so they
            // follow the headline row in that order.
            i_dtDataSource.Rows.Add(oRow);
        }

        /// <summary>
        /// Reads DETAILS records between ExportBegin and ExportEnd plus 30 seconds, ordered by
        /// timestamp. It keeps only the inverters in InverterSerials and groups the records by
        /// timestamp. The result maps each timestamp to a Hashtable of serial to a Hashtable of
        /// column name to formatted value. It returns the number of distinct timestamps.
        /// i_alCols[0] must be the timestamp, since the column loops start at 1.
        /// </summary>
        private int CollectDetailsData(ArrayList i_alCols, Hashtable i_htDDHash, out SortedList i_slData)
        {
            int nNumEntries = 0;
            DateTime timeDateTime = DateTime.MinValue;
            SortedList DetailsData = new SortedList();
            Hashtable Values = new Hashtable();


            // The bounds are embedded in the query as quoted "yyyy-MM-dd HH:mm:ss" strings, built
            // with the en-US culture.
            String szStart = m_esSettings.ExportBegin.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));
            // The end is pushed back 30 seconds. For example, an end of 18:00:00 becomes 18:00:30.
            String szEnd = (m_esSettings.ExportEnd + new TimeSpan(0, 0, 30)).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));

            // The timestamp sits at ordinal 0 and the serial at ordinal 1, which the reads below
            // use. Each further column is added with " ,". For example, [timestamp, A, B] gives
            // "select timestamp ,serialnumber ,A ,B from data_items ...".
            String cmdText = "select timestamp ,serialnumber";
            for (int i = 1; i < i_alCols.Count; i++)
            {
                String ColumnName = (String)i_alCols[i];
                if (!cmdText.EndsWith(","))
                    cmdText = cmdText + " ,";

                cmdText = cmdText + ColumnName;
            }
            cmdText = cmdText + " from data_items where timestamp between \"" + szStart + "\" and \"" + szEnd + "\" order by timestamp;";

            SQLiteDataReader SQLReader;
            // A null reader leaves the result list empty and returns 0.
            SQLReader = m_dbHandler.DetailsDB.ExecQuery(cmdText);
            if (SQLReader != null)
            {
                Values = new Hashtable();
                while (SQLReader.Read())
                {
                    /* 
                         * Abfrage auf WR-Seriennummern:
                         * 
                         * nur dann übernehmen wenn der Inverter in der Auswahlliste ist
                         */
                    if (m_esSettings.InverterSerials.Contains(SQLReader.GetString(1)))
                    {
                        // Groups are formed by comparing the timestamp with the previous kept
                        // record. Because the query orders by timestamp, each timestamp forms one
                        // unbroken run.
                        DateTime thisDateTime = SQLReader.GetDateTime(0);
                        // A change of timestamp stores the finished group under the previous time
                        // and starts a new one. For example, records (t1,S1), (t1,S2), (t2,S1)
                        // leave the t1 group with S1 and S2, and the current group with S1 for t2.
                        if (timeDateTime == DateTime.MinValue)
                        {
                            timeDateTime = thisDateTime;
                        }
                        else if (timeDateTime != thisDateTime)
                        {
                            DetailsData[timeDateTime] = Values;
                            Values = new Hashtable();
                            timeDateTime = thisDateTime;
                        }

                        // Holds one record's values per column, formatted by getFieldValue with
                        // this record's serial. A second record for the same serial at the same
                        // timestamp makes the Hashtable.Add below throw an ArgumentException.
                        Hashtable WRDataEntries = new Hashtable();
                        for (int i = 1; i < i_alCols.Count; i++)
                        {
                            String fieldName = (String)i_alCols[i];
                            DataDescription DataDesc = null;
                            if (i_htDDHash.ContainsKey(fieldName))
                                DataDesc = (DataDescription)i_htDDHash[fieldName];

                            WRDataEntries.Add(fieldName, m_dbHandler.DetailsDB.getFieldValue(m_dbHandler.LocalizationDB, SQLReader, SQLReader.GetOrdinal(fieldName), DataDesc, SQLReader.GetString(1), m_esSettings));
                        }
                        /*
                         * fuege eine Hashtable aller zusammengehörenden WR-Datenzeilen 
                         * mit der WR-Seriennummer als Schlüssel zu der Hashtable hinzu
                         */
                        Values.Add(SQLReader.GetString(SQLReader.GetOrdinal("serialnumber")), WRDataEntries);

                        // A null placeholder reserves the timestamp as a key while its group is
                        // still being filled. It is replaced when the timestamp changes or after
                        // the loop.
                        if (!DetailsData.Contains(thisDateTime))
                            DetailsData.Add(thisDateTime, null);

                    }
                }
                // Stores the last group. When no record passed the filter, timeDateTime is still
                // MinValue, the check fails, and nothing is added.
                if (DetailsData.Contains(timeDateTime))
                    DetailsData[timeDateTime] = Values;
                SQLReader.Close();


                // Distinct timestamps; this is the row count and the progress denominator for the
                // DETAILS Excel export.
                nNumEntries = DetailsData.Count;
            }


            i_slData = DetailsData;
            return nNumEntries;
        }


	    /// <summary>
	    /// Adds the line number and timeline columns to the front of the column array and writes
	    /// their headline cells, in the same order as writeLNandTL_xls. Unlike the data columns,
	    /// these columns get translated names. The timeline headline gets " [s]" because its values
	    /// are seconds.
	    /// </summary>
	    private void addLNandTLColumn(Object[] i_oRow, DataColumn[] i_dcColumns, ref Int16 i_nColumnOffset)
	    {
            if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_LINENUMBER))
            {
                i_dcColumns[i_nColumnOffset] = new DataColumn();
                i_dcColumns[i_nColumnOffset].ColumnName = m_dbHandler.LocalizationDB.translate("Str_ExportLinenumber", "Row");
                if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_HEADLINE))
                {
                    i_oRow[i_nColumnOffset] = m_dbHandler.LocalizationDB.translate("Str_ExportLinenumber", "Row"); ;
                }
                else
                {
                    i_oRow[i_nColumnOffset] = "";
                }
                i_nColumnOffset++;

            }
            if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_TIMELINE))
            {
                i_dcColumns[i_nColumnOffset] = new DataColumn();
                i_dcColumns[i_nColumnOffset].ColumnName = m_dbHandler.LocalizationDB.translate("Str_ExportTimeline", "Timeline");
                if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_HEADLINE))
                {
                    i_oRow[i_nColumnOffset] = m_dbHandler.LocalizationDB.translate("Str_ExportTimeline", "Timeline") + " [s]";
                }
                else
                {
                    i_oRow[i_nColumnOffset] = "";
                }
                i_nColumnOffset++;
            }
	}
	
	
	    /// <summary>
	    /// Writes the line number and timeline values for one Excel row into the array, at the
	    /// positions addLNandTLColumn reserved. The timeline shows 0 for the first row after a
	    /// reset and elapsed seconds after that, as in writeLNandTL_txt.
	    /// </summary>
	    private void writeLNandTL_xls(Object[] i_oRow, DateTime i_dtTimeStamp, int i_nCnt, ref Int16 i_nColumnOffset)
	    {
            if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_LINENUMBER))
            {
                i_oRow[i_nColumnOffset] = i_nCnt.ToString();
                i_nColumnOffset++;

            }
            if (m_esSettings.ExportFlagList.Contains(pmc_export_settings.ExportFlags.FLAG_TIMELINE))
            {
                if (m_dtFirstTimeStamp == DateTime.MinValue)
                {
                    i_oRow[i_nColumnOffset] = (0).ToString();

                    m_dtFirstTimeStamp = i_dtTimeStamp;
                }
                else
                {
                    i_oRow[i_nColumnOffset] = (i_dtTimeStamp - m_dtFirstTimeStamp).TotalSeconds.ToString();
                }
                i_nColumnOffset++;
            }
	}
	

        /// <summary>
        /// Writes the DataTable as a SpreadsheetML workbook in UTF-8. Every DataRow becomes a Row
        /// and every item a Cell. The cell type and text depend on whether the value parses as a
        /// number, a date or an integer. It reports progress from 50 to 100 and returns false on
        /// cancel. Exceptions are stored and rethrown as ArgumentException.
        /// </summary>
        private Boolean ExportDataTableToWorksheet(DataTable i_dtDataSource, String i_szFileName, BackgroundWorker i_bwWorker, DoWorkEventArgs i_dwevArgv)
        {

            // create a worksheet
            XmlTextWriter XWriter = null;

            try
            {
                // Carries the configured decimal separator; it is used only for the number test on
                // each cell.
                NumberFormatInfo ni = new NumberFormatInfo();
                ni.NumberDecimalSeparator = m_esSettings.DecimalSeperator;
                // Created inside the try block, so a failure to create the file goes through the
                // catch block below.
                XWriter = new XmlTextWriter(i_szFileName, System.Text.Encoding.UTF8);
                XWriter.Formatting = Formatting.Indented;
                XWriter.WriteStartDocument();

                /*
                 * <?xml version="1.0"?>
                 */

                // Export Document

                XWriter.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                /*
                 * <?mso-application progid="Excel.Sheet"?>
                 */

                // Write Main Structure

                XWriter.WriteStartElement("Workbook", "urn:schemas-microsoft-com:office:spreadsheet");

                // Declares the o, x, ss and html prefixes on Workbook. The later
                // WriteAttributeString calls with prefix "ss" or "x" and a null namespace rely on
                // them being in scope.
                XWriter.WriteAttributeString("xmlns", "o", null, "urn:schemas-microsoft-com:office:office");
                XWriter.WriteAttributeString("xmlns", "x", null, "urn:schemas-microsoft-com:office:excel");
                XWriter.WriteAttributeString("xmlns", "ss", null, "urn:schemas-microsoft-com:office:spreadsheet");
                XWriter.WriteAttributeString("xmlns", "html", null, "http://www.w3.org/TR/REC-html40");


                /*
                 * <Workbook xmlns = "urn:schemas-microsoft-com:office:spreadsheet"
                 *           xmlns:o = "urn:schemas-microsoft-com:office:office"
                 *           xmlns:x = "urn:schemas-microsoft-com:office:excel"
                 *           xmlns:ss = "urn:schemas-microsoft-com:office:spreadsheet"
                 *           xmlns:html = "http://www.w3.org/TR/REC-html40">
                 */

                // Write Document Properties

                XWriter.WriteStartElement("DocumentProperties", "urn:schemas-microsoft-com:office:office");

                // Author and LastAuthor are the name of the user running the program.
                XWriter.WriteElementString("Author", Environment.UserName);   /* <o:Author>?</o:Author> */
                XWriter.WriteElementString("LastAuthor", Environment.UserName);   /* <o:LastAuthor>?</o:Author> */
                // UTC in the form yyyy-MM-ddTHH:mm:ssZ.
                XWriter.WriteElementString("Created", DateTime.UtcNow.ToString("s") + "Z");    /* <o:Created>?</o:Created.> */
                // Fixed property values written into every workbook.
                XWriter.WriteElementString("Company", "Unknown");    /* <o:Company>?</o:Author> */
                XWriter.WriteElementString("Version", "11.8122");     /* <o:Version>11.8122</o:Version> */


                /*
                 * <DocumentProperties xmlns = "urn:schemas-microsoft-com:office:office">
                 *      <o:Author>?</o:Author>
                 *      <o:LastAuthor>?</o:Author>
                 *      <o:Created>?</o:Created.>
                 *      <o:Company>Unknown</o:Company>
                 *      <o:Version>11.8122</o:Version>
                 * <DocumentProperties>
                 */

                XWriter.WriteEndElement();

                // Write Excel Workbook

                XWriter.WriteStartElement("ExcelWorkbook", "urn:schemas-microsoft-com:office:excel");

                // Fixed window size and position values written into every workbook.
                XWriter.WriteElementString("WindowHeight", "13170");
                XWriter.WriteElementString("WindowWidth", "17580");
                XWriter.WriteElementString("WindowTopX", "120");
                XWriter.WriteElementString("WindowTopY", "60");
                XWriter.WriteElementString("ProtectStructure", "False");
                XWriter.WriteElementString("ProtectWindows", "False");


                /*
                 * <ExcelWorkbook xmlns="urn:schemas-microsoft-com:office:excel">
                 *     <WindowHeight>13170</WindowHeight>
                 *     <WindowWidth>17580</WindowWidth>
                 *     <WindowTopX>120</WindowTopX>
                 *     <WindowTopY>60</WindowTopY>
                 *     <ProtectStructure>False</ProtectStructure>
                 *     <ProtectWindows>False</ProtectWindows>
                 * </ExcelWorkbook>
                 */

                XWriter.WriteEndElement();


                // Write Style

                /* <Styles>
                    <Style ss:ID="Default" ss:Name="Normal">
                     <Alignment ss:Vertical="Bottom"/>
                     <Borders/>
                     <Font/>
                     <Interior/>
                     <NumberFormat/>
                     <Protection/>
                    </Style>
                   </Styles>*/
                XWriter.WriteStartElement("Styles");

                // A single default style. No cell refers to another style, so every cell uses it.
                XWriter.WriteStartElement("Style");
                XWriter.WriteAttributeString("ss", "ID", null, "Default");
                XWriter.WriteAttributeString("ss", "Name", null, "Normal");

                XWriter.WriteStartElement("Alignment");
                XWriter.WriteAttributeString("ss", "Vertical", null, "Bottom");
                XWriter.WriteEndElement();

                // A null value writes an empty element.
                XWriter.WriteElementString("Borders", null);
                XWriter.WriteElementString("Font", null);
                XWriter.WriteElementString("Interior", null);
                XWriter.WriteElementString("NumberFormat", null);
                XWriter.WriteElementString("Protection", null);


                XWriter.WriteEndElement();

                XWriter.WriteEndElement();


                // Start Worksheet

                /*
                 * <Worksheet ss:Name="Table1">
                 */
                XWriter.WriteStartElement("Worksheet");
                // The worksheet takes the DataTable name, which ExcelExport set to the source
                // name.
                XWriter.WriteAttributeString("ss", "Name", null, i_dtDataSource.TableName);

                // Table in worksheet

                /*
                 * <Table ss:ExpandedColumnCount="x" ss:ExpandedRowCount="y" x:FullColumns="1"
                 *   x:FullRows="1" ss:DefaultColumnWidth="60">
                 */
                XWriter.WriteStartElement("Table");
                // Both counts include the headline, serial and name rows added by ExcelExport,
                // because they come from the DataTable itself.
                XWriter.WriteAttributeString("ss", "ExpandedColumnCount", null, i_dtDataSource.Columns.Count.ToString());
                XWriter.WriteAttributeString("ss", "ExpandedRowCount", null, i_dtDataSource.Rows.Count.ToString());
                XWriter.WriteAttributeString("x", "FullColumns", null, "1");
                XWriter.WriteAttributeString("x", "FullRows", null, "1");

                XWriter.WriteAttributeString("ss", "DefaultColumnWidth", null, "60");


                // Export the Table Rows

                int nDatasetCount = 0;
                //Befülle die Excel-Zeilen mit den einzelnen DataTable-Zeilen 
                foreach (System.Data.DataRow dr in i_dtDataSource.Rows)
                {
                    // Write the Row
                    XWriter.WriteStartElement("Row");
                    // Each cell is cast to String below, so every value in the table must be a
                    // String.
                    foreach (Object ocValue in dr.ItemArray)
                    {
                        XWriter.WriteStartElement("Cell");
                        XWriter.WriteStartElement("Data");
                        Double testdouble;
                        DateTime testdatetime;
                        Int32 testint;
                        // Values that parse as numbers under the configured decimal separator are
                        // kept as their original text with type String. Text that parses as a date
                        // is rewritten in the configured time format. Anything else is written
                        // unchanged as a String.
                        if (Double.TryParse((String)ocValue, NumberStyles.Float, ni, out testdouble))
                        {
                            XWriter.WriteAttributeString("ss", "Type", null, "String");
                            XWriter.WriteValue(ocValue);
                        }
                        else if (DateTime.TryParse((String)ocValue, out testdatetime))
                        {
                            // With UNIX the date becomes seconds since 1970-01-01; otherwise the
                            // standard format string from TimeFormat is applied.
                            XWriter.WriteAttributeString("ss", "Type", null, "String");
                            // UNIX is seconds since 1970, as getFieldValue writes it.
                            XWriter.WriteValue((m_esSettings.TimeFormat != "UNIX") ? testdatetime.ToString(m_esSettings.TimeFormat) : (testdatetime - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds.ToString());
                        }
                        else if (Int32.TryParse((String)ocValue, out testint))
                        {
                            XWriter.WriteAttributeString("ss", "Type", null, "Number");
                            // Written as a Number cell holding the parsed integer.
                            XWriter.WriteValue(testint);
                        }
                        else
                        {
                            XWriter.WriteAttributeString("ss", "Type", null, "String");
                            XWriter.WriteValue(ocValue);
                        }

                        XWriter.WriteEndElement();
                        XWriter.WriteEndElement();
                    }
                    XWriter.WriteEndElement();

                    nDatasetCount++;
                   

                    // Checked once per row written. On cancel the file is closed as it stands,
                    // without the closing elements.
                    if (i_bwWorker.CancellationPending)
                    {
                        XWriter.Close();
                        i_dwevArgv.Cancel = true;
                        return false;
                    }


                    // The second half of the progress bar. For example, 30 of 60 rows gives 50 +
                    // 25 = 75.
                    i_bwWorker.ReportProgress(50 + (int)(((float)nDatasetCount / (float)i_dtDataSource.Rows.Count) * 50.0), pmc_gui_progressbar.PBState.EXPORTING);


                }


                // Closes Table; the worksheet options follow inside the same Worksheet.
                XWriter.WriteEndElement();
                /*
                 * </Table>
                 */

                XWriter.WriteStartElement("WorksheetOptions", "urn:schemas-microsoft-com:office:excel");

                XWriter.WriteStartElement("PageSetup");
                /*
                 * <PageSetup xmlns = "urn:schemas-microsoft-com:office:excel">
                 */
                XWriter.WriteStartElement("Header");
                // Fixed header and footer margins written into every workbook.
                XWriter.WriteAttributeString("x", "Margin", null, "0.4921259845");
                XWriter.WriteEndElement();
                /*
                 * <Header x:Margin="0.4921259845"/>
                 */
                XWriter.WriteStartElement("Footer");
                XWriter.WriteAttributeString("x", "Margin", null, "0.4921259845");
                XWriter.WriteEndElement();
                /*
                 * <Footer x:Margin="0.4921259845"/>
                 */
                XWriter.WriteStartElement("PageMargins");
                // Fixed page margins written into every workbook.
                XWriter.WriteAttributeString("x", "Bottom", null, "0.9");
                XWriter.WriteAttributeString("x", "Left", null, "0.7");
                XWriter.WriteAttributeString("x", "Right", null, "0.7");
                XWriter.WriteAttributeString("x", "Top", null, "0.9");
                XWriter.WriteEndElement();
                /*
                 * <PageMargins x:Bottom="0.9" x:Left="0.7" x:Right="0.7" x:Top="0.9"/>
                 */
                XWriter.WriteEndElement();
                /*
                 * </PageSetup>
                 */

                XWriter.WriteElementString("Selected", null);

                XWriter.WriteStartElement("Panes");
                /*
                 * <Panes>
                 */
                XWriter.WriteStartElement("Pane");
                /*
                 * <Pane>
                 */
                XWriter.WriteElementString("Number", "1");
                // The active cell is set to row 1, column 1.
                XWriter.WriteElementString("ActiveRow", "1");
                XWriter.WriteElementString("ActiveCol", "1");

                XWriter.WriteEndElement();
                /*
                  * </Pane>
                  */

                XWriter.WriteEndElement();
                /*
                 * </Panes>
                 */

                XWriter.WriteElementString("ProtectObjects", "False");
                XWriter.WriteElementString("ProtectScenarios", "False");


                XWriter.WriteEndElement();
                /*
                 * </WorksheetOptions>
                 */

                // Close up the document
                XWriter.WriteEndElement();
                /*
                 * </Worksheet>
                 */
                XWriter.WriteEndElement();
                /*
                 * </Workbook>
                 */

                XWriter.Flush();
                // Reached only when the whole workbook was written; true is returned after the try
                // block.
                XWriter.Close();

            }
            catch (Exception ex)
            {
                // XWriter can still be null if opening the file failed, hence the check before
                // closing.
                m_dbHandler.Exception = ex.Message;
                if (XWriter != null)
                    XWriter.Close();
                throw new ArgumentException(ex.Message);
            }

            return true;
        }

        #endregion


        #region public data-member
        	
	    /// <summary>
	    /// Wires the worker events, enables progress reports and cancellation, and starts in
	    /// NOEXPORT. The settings object is created with the same database handler the exports use.
	    /// </summary>
	    public pmc_export_functions( pmc_db_functions i_dbHandler, pmc_gui_progressbar i_guiPBHandler)
        {

            m_bgwExportWorker = new BackgroundWorker();
            m_bgwExportWorker.WorkerReportsProgress = true;
            m_bgwExportWorker.WorkerSupportsCancellation = true;
            m_bgwExportWorker.DoWork += new DoWorkEventHandler(bgWorkerExport_DoWork);
            m_bgwExportWorker.ProgressChanged += new ProgressChangedEventHandler(bgWorkerExport_ProgressChanged);
            m_bgwExportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerExport_RunWorkerCompleted);

            m_esState = ExportState.NOEXPORT;

            m_szExceptionMessage = "";

            m_dbHandler = i_dbHandler;
            m_esSettings = new pmc_export_settings(m_dbHandler);
            m_guiProgressBarHandler = i_guiPBHandler;

            m_szLanguage = "en-us";


        }

        /// <summary>
        /// Write-only; it stores the language text.
        /// </summary>
        public String Language
        {
            set
            {
                m_szLanguage = value;
            }

        }

        /// <summary>
        /// Returns the live settings object. Callers change it in place before StartExport.
        /// </summary>
        public pmc_export_settings Settings
        {
            get
            {
                return m_esSettings;
            }
        }


	    /// <summary>
	    /// Polled by callers to follow an export. Its final value is set in RunWorkerCompleted,
	    /// which the BackgroundWorker raises on the thread that started it when that thread has a
	    /// synchronization context, such as a Windows Forms UI thread.
	    /// </summary>
	    public ExportState State
	    {
	    	get
	    	{
	    		return m_esState;
	    	}
	    }


        /// <summary>
        /// Resets only the state; the exception message and the progress bar keep their values.
        /// </summary>
        public void ResetExport()
        {
            m_esState = ExportState.NOEXPORT;
        }

        public String ExceptionMessage
        {
            get
            {
                return m_szExceptionMessage;
            }

        }
        
	    #endregion
	    
	    #region private member functions
	    
	    /// <summary>
	    /// Builds the ordered column list. There is one slot per SelectedColRefs entry, and each
	    /// description whose ColRef is selected fills its slot. timestamp is appended at the end
	    /// when not selected. Slots still empty become "inverter_name". For example, selection [A,
	    /// "", B] with descriptions A, B and timestamp gives [A, inverter_name, B, timestamp].
	    /// </summary>
	    private ArrayList getSelectedDataDescription(out Hashtable i_htDataHash)
        {
            Hashtable htDataHash;
            if (m_esSettings.Source == pmc_export_settings.ExportSource.DETAILS)
            {
                // DETAILS uses the details description table; SUMMARY and any other source use the
                // summary table.
                htDataHash = m_dbHandler.DetailsDB.DDHash;
                i_htDataHash = htDataHash;
            }
            else
            {
                htDataHash = m_dbHandler.SummaryDB.DDHash;
                i_htDataHash = htDataHash;
            }

            ArrayList alCols = new ArrayList();

            // Empty slots keep the selection order, whatever order the Hashtable values come in
            // below.
            for (int i = 0; i < m_esSettings.SelectedColRefs.Count; i++)
            {
                alCols.Add("");
            }

            foreach (DataDescription DataDesc in htDataHash.Values)
            {
                // IndexOf finds only the first match. A name selected twice leaves its second slot
                // empty, so that slot ends up as inverter_name. The same happens to any selected
                // name without a description.
                int Index = m_esSettings.SelectedColRefs.IndexOf(DataDesc.ColRef);
                if (DataDesc.ColRef == "timestamp" && Index == -1)
                {
                    alCols.Add("");
                    Index = m_esSettings.SelectedColRefs.Count;
                }

                if (Index != -1)
                {
                    alCols[Index] = DataDesc.ColRef;
                }
            }

            // Every unmatched slot turns into inverter_name, which the exports render as the
            // inverter's name.
            for (int j = 0; j < alCols.Count; j++)
            {
                if ((String)alCols[j] == "")
                    alCols[j] = "inverter_name";
            }



            return alCols;
        }

        /// <summary>
        /// Runs two queries on the DETAILS or SUMMARY database. First it counts the records in the
        /// date range, for progress. Then it selects the requested columns over the same range and
        /// returns that reader. It returns null, with a count of 0, when the count query yields no
        /// reader or no row.
        /// </summary>
        private SQLiteDataReader collectRequestedData(ArrayList i_alCols, out int i_nNumItems)
        {
           /*
             * Aufbereiten des Selects
             * 
             * es wird nur das gemacht, um die Zeilenanzahl zu bekommen
             */

            SQLiteDataReader SQLReader;

            // Only the date part of ExportBegin and ExportEnd is used; the times are fixed at
            // 05:00:00 and 23:00:00. CollectDetailsData instead uses the exact times plus 30
            // seconds.
            String szStart = m_esSettings.ExportBegin.ToString("yyyy-MM-dd 05:00:00", CultureInfo.CreateSpecificCulture("en-US"));
            String szEnd = m_esSettings.ExportEnd.ToString("yyyy-MM-dd 23:00:00", CultureInfo.CreateSpecificCulture("en-US"));

            // Counts all records in the range for every inverter, so the count can be larger than
            // the rows written after the inverter filter.
            String cmdText = "select count(timestamp) from data_items where timestamp between \"" + szStart + "\" and \"" + szEnd + "\";";

            i_nNumItems = 0;

            if (m_esSettings.Source == pmc_export_settings.ExportSource.DETAILS)
            {
                SQLReader = m_dbHandler.DetailsDB.ExecQuery(cmdText);
            }
            else
            {
                SQLReader = m_dbHandler.SummaryDB.ExecQuery(cmdText);
            }
            // The count reader is closed here on success; the second query below then opens a new
            // reader.
            if (SQLReader != null && SQLReader.Read())
            {
                i_nNumItems = SQLReader.GetInt32(0);
                SQLReader.Close();
            }
            else
            {
                return null;
            }

            /*
             * Invertercheckung
             */
            if (i_alCols.Contains("serialnumber") == false)
            {
                // serialnumber is put first when it was not selected, because the row filters and
                // inverter_name lookups read it by name. For example, [A, inverter_name,
                // timestamp] gives "select serialnumber, A, timestamp".
                cmdText = "select serialnumber";
            }
            else
            {
                // With serialnumber among the columns, no extra column is added. The check below
                // keeps the first column from getting a leading comma.
                cmdText = "select ";
            }


            foreach (String ColumnName in i_alCols)
            {
                if (ColumnName == "inverter_name")
                    continue;

                if (cmdText != "select ")
                    cmdText = cmdText + ", ";
                cmdText = cmdText + ColumnName;
            }



            cmdText = cmdText + " from data_items where timestamp between \"" + szStart + "\" and \"" + szEnd + "\";";




            // The same database as the count query, so the count and the rows describe the same
            // table.
            if (m_esSettings.Source == pmc_export_settings.ExportSource.DETAILS)
            {
                SQLReader = m_dbHandler.DetailsDB.ExecQuery(cmdText);
            }
            else
            {
                SQLReader = m_dbHandler.SummaryDB.ExecQuery(cmdText);
            }

            return SQLReader;

        }

        #endregion
        
	    #region error-handling bg-thread

        /// <summary>
        /// Runs on the worker thread and picks the export by the packed format: XLS, XML, or
        /// otherwise the text export, which also handles a format of 0 after a reset. The returned
        /// bool becomes the worker's Result. Exceptions from the exports reach RunWorkerCompleted
        /// as Error.
        /// </summary>
        private void bgWorkerExport_DoWork(Object i_oSender, DoWorkEventArgs i_eaArgv)
        {
            BackgroundWorker worker = (BackgroundWorker)i_oSender;
            String szFileName = (String)i_eaArgv.Argument;


            if (m_esSettings.Format == pmc_export_settings.ExportFormat.FORMAT_XLS)
            {
                i_eaArgv.Result = ExcelExport(szFileName, worker, i_eaArgv);
            }
            else if (m_esSettings.Format == pmc_export_settings.ExportFormat.FORMAT_XML)
            {
                i_eaArgv.Result = XMLExport(szFileName, worker, i_eaArgv);
            }
            else
            {
                i_eaArgv.Result = TXTExport(szFileName, worker, i_eaArgv);
            }
           

        }

        /// <summary>
        /// Every ReportProgress call in this class passes a PBState as UserState, which makes this
        /// cast succeed.
        /// </summary>
        private void bgWorkerExport_ProgressChanged(Object i_oSender, ProgressChangedEventArgs i_eaArgv)
        {
            m_guiProgressBarHandler.Progress = (uint)i_eaArgv.ProgressPercentage;
            m_guiProgressBarHandler.State = (pmc_gui_progressbar.PBState)i_eaArgv.UserState;
        }

        /// <summary>
        /// The progress bar is set to 100 and EXPORT_FINISHED for success, cancel and error alike.
        /// Error is tested before Cancelled, so an exception wins over a cancel.
        /// </summary>
        private void bgWorkerExport_RunWorkerCompleted(Object i_oSender, RunWorkerCompletedEventArgs i_eaArgv)
        {
            m_guiProgressBarHandler.Progress = 100;
            m_guiProgressBarHandler.State = pmc_gui_progressbar.PBState.EXPORT_FINISHED;

            if (i_eaArgv.Error != null)
            {
                m_esState = ExportState.EXPORT_ERROR;
                m_szExceptionMessage = i_eaArgv.Error.Message;
            }
            else if (i_eaArgv.Cancelled)
            {
                m_esState = ExportState.EXPORT_CANCEL;
            }
            else
            {
                m_esState = ExportState.EXPORT_SUCCESS;
            }

        }

        #endregion
	    
        #region public member functions

        /// <summary>
        /// Results of CheckExportSettings; StartExport turns each failure into a translated
        /// message.
        /// </summary>
        public enum SettingErrors
        {
            NOERROR,
            NOCOLREFS,
            NOEXPORTDATA
        }

        /// <summary>
        /// Returns NOCOLREFS when SelectedColRefs is empty. Otherwise it counts rows in the date
        /// range, using the same 05:00:00 and 23:00:00 bounds as collectRequestedData. No reader,
        /// no row or a count of 0 gives NOEXPORTDATA. The count ignores the inverter and severity
        /// selection, so the check can pass while the export writes no data rows.
        /// </summary>
        public SettingErrors CheckExportSettings()
        {
            /*
             * Erste ueberprueung, ob genug Exportoptionen ausgewaehlt wurden
             */
            SettingErrors Error = SettingErrors.NOERROR;

            if (m_esSettings.SelectedColRefs.Count > 0)
            {
                SQLiteDataReader SQLReader = null;
                /*
                 * Aufbereiten des Selects
                 * 
                 * es wird nur das gemacht, um die Zeilenanzahl zu bekommen
                 */
                String szStart = m_esSettings.ExportBegin.ToString("yyyy-MM-dd 05:00:00", CultureInfo.CreateSpecificCulture("en-US"));
                String szEnd = m_esSettings.ExportEnd.ToString("yyyy-MM-dd 23:00:00", CultureInfo.CreateSpecificCulture("en-US"));

                if (m_esSettings.Source == pmc_export_settings.ExportSource.EVENTS)
                {
                    // Events are counted by their occure column instead of timestamp.
                    string cmdText = "select count(occure) from events where occure between \"" + szStart + "\" and \"" + szEnd + "\";";

                    SQLReader = m_dbHandler.EventsDB.ExecQuery(cmdText);
                    if (SQLReader != null)
                    {
                        if (SQLReader.Read())
                        {
                            if (SQLReader.GetInt32(0) == 0)
                            {
                                Error = SettingErrors.NOEXPORTDATA;
                            }
                        }
                        else
                        {
                            Error = SettingErrors.NOEXPORTDATA;
                        }
                        SQLReader.Close();
                    }
                    else
                    {
                        Error = SettingErrors.NOEXPORTDATA;
                    }
                }
                else
                {
                    // The same count query that collectRequestedData runs, on the database that
                    // matches the source.
                    string cmdText = "select count(timestamp) from data_items where timestamp between \"" + szStart + "\" and \"" + szEnd + "\";";

                    if (m_esSettings.Source == pmc_export_settings.ExportSource.DETAILS)
                    {
                        SQLReader = m_dbHandler.DetailsDB.ExecQuery(cmdText);
                    }
                    else
                    {
                        SQLReader = m_dbHandler.SummaryDB.ExecQuery(cmdText);
                    }
                    if (SQLReader != null)
                    {
                        if (SQLReader.Read())
                        {
                            if (SQLReader.GetInt32(0) == 0)
                            {
                                Error = SettingErrors.NOEXPORTDATA;
                            }
                        }
                        else
                        {
                            Error = SettingErrors.NOEXPORTDATA;
                        }
                        SQLReader.Close();
                    }
                    else
                    {
                        Error = SettingErrors.NOEXPORTDATA;
                    }
                }
            }
            else
            {
                Error = SettingErrors.NOCOLREFS;
            }


            return Error;
        }

        /// <summary>
        /// Saves the settings into the project configuration first, even when the check then fails.
        /// It then checks the settings and starts the worker with the file name. RunWorkerAsync
        /// throws an InvalidOperationException while an earlier run is still busy.
        /// </summary>
        public void StartExport(String i_szFileName)
        {
            /*
             * Einstellungen die zum Export gemacht wurden speichern
             */
            m_esSettings.SaveSettings(m_dbHandler.ProjectConfig);

            /*
             * Einstellungen pruefen
             */
            SettingErrors CheckSettings;
            if ((CheckSettings = CheckExportSettings()) == SettingErrors.NOERROR)
            {
                /*
                 * daten check ok --> Export starten
                 */
                m_esState = ExportState.EXPORTING;
                // State becomes EXPORTING before the worker starts, and RunWorkerCompleted changes
                // it again when the run ends.
                m_bgwExportWorker.RunWorkerAsync(i_szFileName);
            }
            else
            {
                // A failed check sets the state and message without running the worker, so the
                // progress bar is not touched.
                m_esState = ExportState.EXPORT_ERROR;
                switch (CheckSettings)
                {
                    case SettingErrors.NOCOLREFS:
                        m_szExceptionMessage = m_dbHandler.LocalizationDB.translate("MsgBox_NoColRefs", "No columns selected!");
                        break;
                    case SettingErrors.NOEXPORTDATA:
                        m_szExceptionMessage = m_dbHandler.LocalizationDB.translate("MsgBox_NoExportData", "No data to export!");
                        break;
                    default:
                        break;
                }

            }

        }

        /// <summary>
        /// Only asks for cancellation. The exports poll CancellationPending after each record or
        /// row, and the state turns to EXPORT_CANCEL in RunWorkerCompleted.
        /// </summary>
        public void CancelExport()
        {
            if (m_bgwExportWorker.IsBusy)
                m_bgwExportWorker.CancelAsync();

        }


        #endregion

        #region enums

        /// <summary>
        /// Chooses whether addSerial_InverterName fills its row with serial numbers or with names.
        /// </summary>
        private enum OptionalHeaders
        {
            SERIALNUMBER,
            INVERTERNAME
        }

        /// <summary>
        /// The states of the export; see m_esState for when each is set.
        /// </summary>
        public enum ExportState
        {
            NOEXPORT,
            EXPORTING,
            EXPORT_CANCEL,
            EXPORT_SUCCESS,
            EXPORT_ERROR
        }

        #endregion

        #region export_settings class

        /// <summary>
        /// Holds the choices for one export. The source, date range, selected column refs and
        /// inverter list are kept as fields. Format, flags, separator, quote character, decimal
        /// separator and time format are packed into one UInt32. SaveSettings and LoadSettings
        /// store and restore these per source in the project configuration.
        /// </summary>
        public class pmc_export_settings
        {
            /*
            * Einstellungen für den Export der Details
            */
            #region private data-member

            private ExportSource m_eSource;

            /// <summary>
            /// Bit layout: 0-3 format, 4-7 flags, 8-15 separator, 16-19 quote character, 20-23
            /// decimal separator, 24-31 time format. Each typed setter clears its own field with
            /// the matching Clearing mask before ORing in the new value.
            /// </summary>
            private UInt32 m_nExportSettings;

            private DateTime m_dtExportBegin;

            private DateTime m_dtExportEnd;

            /// <summary>
            /// One entry per list item given to FillSelectedColRefsList, holding a column ref,
            /// "inverter_name", an event type, or "" when the item matched nothing.
            /// </summary>
            private ArrayList m_alSelectedColRefs;
            /// <summary>
            /// Keyed by inverter name, so iteration follows name order. This order sets the
            /// inverter blocks in the DETAILS Excel sheet.
            /// </summary>
            private SortedList m_slInverterList;
            private pmc_db_functions m_dbHandler;

            #endregion

            #region public data-member
            public enum ExportSource
            {
                SUMMARY,
                DETAILS,
                EVENTS
            }

            /// <summary>
            /// One format at a time, inside MASK_FORMAT.
            /// </summary>
            public enum ExportFormat
            {
                FORMAT_XLS = 0x00000001,
                FORMAT_XML = 0x00000002,
                FORMAT_TXT = 0x00000004,
            }

            /// <summary>
            /// Flags can be combined; each sits in its own bit within MASK_FLAG.
            /// </summary>
            public enum ExportFlags
            {
                FLAG_LINENUMBER = 0x00000010,
                FLAG_TIMELINE = 0x00000020,
                FLAG_HEADLINE = 0x00000040,
            }

            public enum ExportSeperators
            {
                SEPERATOR_TAB = 0x00000100,
                SEPERATOR_SPACE = 0x00000200,
                SEPERATOR_COMMA = 0x00000400,
                SEPERATOR_SEMI = 0x00000800,
                SEPERATOR_COLON = 0x00001000,
            }

            public enum ExportInvertedCommas : uint
            {
                ICOMMA_NONE = 0x00010000,
                ICOMMA_SINGLE = 0x00020000,
                ICOMMA_DOUBLE = 0x00040000,

            }

            public enum ExportDecimalSeperators : uint
            {
                DECIMAL_SEPERATOR_POINT = 0x00100000,
                DECIMAL_SEPERATOR_COMMA = 0x00200000,
            }

            public enum ExportTimeFormats : uint
            {
                TIMEFORMAT_UNIX = 0x01000000,
                TIMEFORMAT_LONGTIME = 0x02000000,
                TIMEFORMAT_SHORTDATE = 0x04000000,
                TIMEFORMAT_GENERALDATE = 0x08000000,
                TIMEFORMAT_LONGDATE = 0x10000000,
                TIMEFORMAT_FULLDATE = 0x20000000,
                TIMEFORMAT_UNIVERSAL = 0x40000000,

            }

            /// <summary>
            /// Each value is the bitwise complement of the matching mask. For example, CLEAR_FORMAT
            /// 0xfffffff0 is ~0x0000000f.
            /// </summary>
            private enum ExportSettingsClearing : uint
            {
                CLEAR_FORMAT = 0xfffffff0,
                CLEAR_FLAG = 0xffffff0f,
                CLEAR_SEPERATOR = 0xffff00ff,
                CLEAR_ICOMMA = 0xfff0ffff,
                CLEAR_DSEPERATOR = 0xff0fffff,
                CLEAR_TIMEFORMAT = 0x00ffffff,
            }

            private enum ExportSettingsMask : uint
            {
                MASK_FORMAT = 0x0000000f,
                MASK_FLAG = 0x000000f0,
                MASK_SEPERATOR = 0x0000ff00,
                MASK_ICOMMA = 0x000f0000,
                MASK_DSEPERATOR = 0x00f00000,
                MASK_TIMEFORMAT = 0xff000000,
            }

            private static String[] s_aExportSource = new String[]{"SUMMARY","DETAILS","EVENTS"};
            /// <summary>
            /// ExportFlagList tests the flags in this order, so its list reads LINENUMBER,
            /// TIMELINE, HEADLINE for whichever are set.
            /// </summary>
            private static Int32[] s_aExportFlags = new Int32[]{(Int32)ExportFlags.FLAG_LINENUMBER,(Int32)ExportFlags.FLAG_TIMELINE,(Int32)ExportFlags.FLAG_HEADLINE};
            #endregion



            #region consructors

            /// <summary>
            /// The defaults are SUMMARY, XLS, double quote, point and general date, with no flags
            /// and no separator. The separator getters then fall back to tab. The packed value
            /// becomes 0x1 | 0x40000 | 0x100000 | 0x08000000 = 0x08140001.
            /// </summary>
            public pmc_export_settings(pmc_db_functions i_dbHandler)
            {
                m_eSource = ExportSource.SUMMARY;

                m_nExportSettings = 0;
                this.Format = ExportFormat.FORMAT_XLS;
                this.ExportInvertedComma = ExportInvertedCommas.ICOMMA_DOUBLE;
                this.ExportDecimalSeperator = ExportDecimalSeperators.DECIMAL_SEPERATOR_POINT;
                this.ExportTimeFormat = ExportTimeFormats.TIMEFORMAT_GENERALDATE;

                m_dtExportBegin = DateTime.MinValue;
                m_dtExportEnd = DateTime.MinValue;

                m_alSelectedColRefs = new ArrayList();
                m_slInverterList = new SortedList();

                m_dbHandler = i_dbHandler;
            }


            #endregion

            #region functions

            /// <summary>
            /// The same defaults as the constructor. The lists are replaced by new ones, so
            /// references taken earlier keep the old contents.
            /// </summary>
            public void Reset()
            {
                m_eSource = ExportSource.SUMMARY;

                m_nExportSettings = 0;
                this.Format = ExportFormat.FORMAT_XLS;
                this.ExportInvertedComma = ExportInvertedCommas.ICOMMA_DOUBLE;
                this.ExportDecimalSeperator = ExportDecimalSeperators.DECIMAL_SEPERATOR_POINT;
                this.ExportTimeFormat = ExportTimeFormats.TIMEFORMAT_GENERALDATE;

                m_dtExportBegin = DateTime.MinValue;
                m_dtExportEnd = DateTime.MinValue;

                m_alSelectedColRefs = new ArrayList();
                m_slInverterList = new SortedList();
            }

            #endregion

            #region public functions

            /// <summary>
            /// Returns the live list, so changes made through it take effect directly.
            /// </summary>
            public SortedList InverterList
            {
                get
                {
                    return m_slInverterList;
                }
            }

            /// <summary>
            /// Returns the inverter names in sorted order, joined by commas.
            /// </summary>
            public String InverterListString
            {
                get
                {
                    String szInverterList = "";

                    foreach (String szInverterName in m_slInverterList.Keys)
                    {
                        if (szInverterList != "")
                            szInverterList += ",";
                        szInverterList += szInverterName;
                    }

                    return szInverterList;
                }
                // Rebuilds the list. An empty value selects every configured inverter. Otherwise
                // each name is kept if it is configured. The translated "complete_plant" name also
                // adds a plant entry with serial "0". Names found in neither are dropped. A name
                // that matched both would be added twice, and SortedList.Add throws an
                // ArgumentException on the duplicate key.
                set
                {
                    m_slInverterList.Clear();
                    if (value != "")
                    {
                        String[] aszInverterNames = value.Split(',');
                        foreach (String inverterName in aszInverterNames)
                        {
                            if (inverterName == m_dbHandler.LocalizationDB.translate("complete_plant", "complete_plant"))
                            {
                                Inverter pmcInverter = new Inverter();
                                pmcInverter.SerialNumber = "0";
                                pmcInverter.Name = m_dbHandler.LocalizationDB.translate("complete_plant", "complete_plant");
                                pmcInverter.GraphColor = System.Drawing.Color.Transparent;
                                m_slInverterList.Add(pmcInverter.Name, pmcInverter);
                            }
                            if (m_dbHandler.ConfigDB.SortedInverterTable.Contains(inverterName))
                            {
                                Inverter pmcInverter = (Inverter)m_dbHandler.ConfigDB.SortedInverterTable[inverterName];
                                m_slInverterList.Add(inverterName, pmcInverter);
                            }
                        }
                    }
                    else
                    {
                        foreach (Inverter pmcInverter in m_dbHandler.ConfigDB.SortedInverterTable.Values)
                        {
                            m_slInverterList.Add(pmcInverter.Name, pmcInverter);
                        }
                    }
                }
            }

            /// <summary>
            /// Builds a new list on every call, in name order. The export loops call it once per
            /// record to test serials.
            /// </summary>
            public ArrayList InverterSerials
            {
                get
                {
                    ArrayList alSerialList = new ArrayList();

                    foreach (Inverter pmcInverter in m_slInverterList.Values)
                    {
                        alSerialList.Add(pmcInverter.SerialNumber);
                    }
                    return alSerialList;
                }
            }

            /*
             * Exportquelle
             */
            public ExportSource Source
            {
                get
                {
                    return m_eSource;
                }

                set
                {
                    m_eSource = value;
                }
            }

            /// <summary>
            /// Any text other than the three source names falls back to SUMMARY.
            /// </summary>
            public String SourceString
            {
                set
                {
                    switch (value)
                    {
                        case "SUMMARY":
                            this.Source = ExportSource.SUMMARY;
                            break;
                        case "DETAILS":
                            this.Source = ExportSource.DETAILS;
                            break;
                        case "EVENTS":
                            this.Source = ExportSource.EVENTS;
                            break;
                        default:
                            this.Source = ExportSource.SUMMARY;
                            break;
                    }
                }
            }


            /*
             * Exporteinstellungen loeschen
             */
            public void resetExportSettings()
            {
                // Clears all six packed fields to 0. The getters then return unnamed zero values,
                // and the index and character getters fall back to their defaults.
                m_nExportSettings = 0;
            }

            /*
             * Exportformat
             */
            public ExportFormat Format
            {
                get
                {
                    // Returns 0 after a reset, which is not a named format. DoWork then takes the
                    // text export branch, and ExportFormatSelectionIndex reports 0.
                    return (ExportFormat)(m_nExportSettings & (uint)ExportSettingsMask.MASK_FORMAT);
                }
                set
                {
                    // The typed setters OR in the value without masking it, which relies on the
                    // enum values lying inside the field's mask.
                    m_nExportSettings &= (uint)ExportSettingsClearing.CLEAR_FORMAT;
                    m_nExportSettings |= (uint)value;
                }
            }

            /// <summary>
            /// Maps the format to positions 0 to 2 and back. An unknown format or index maps to
            /// XLS.
            /// </summary>
            public int ExportFormatSelectionIndex
            {
                get
                {
                    int ExportFormatIndex;
                    switch (this.Format)
                    {
                        case ExportFormat.FORMAT_XLS:
                            ExportFormatIndex = 0;
                            break;
                        case ExportFormat.FORMAT_XML:
                            ExportFormatIndex = 1;
                            break;
                        case ExportFormat.FORMAT_TXT:
                            ExportFormatIndex = 2;
                            break;
                        default:
                            ExportFormatIndex = 0;
                            break;

                    }
                    return ExportFormatIndex;
                }
                set
                {
                    switch (value)
                    {
                        case 0:
                            this.Format = ExportFormat.FORMAT_XLS;
                            break;
                        case 1:
                            this.Format = ExportFormat.FORMAT_XML;
                            break;
                        case 2:
                            this.Format = ExportFormat.FORMAT_TXT;
                            break;
                        default:
                            this.Format = ExportFormat.FORMAT_XLS;
                            break;

                    }
                }
            }

            /// <summary>
            /// Accepts a whole packed number and keeps only its format bits. For example,
            /// 0x08140001 sets the format to 0x1, XLS, and leaves the other fields alone.
            /// </summary>
            public UInt32 ExportFormatValue
            {
                set
                {
                    m_nExportSettings &= (uint)ExportSettingsClearing.CLEAR_FORMAT;
                    m_nExportSettings |= value & (uint)ExportSettingsMask.MASK_FORMAT;
                }

            }


            /*
             * Exportflags
             */
            public void resetExportFlags()
            {
                // Clears bits 4-7 only; the other fields are untouched.
                m_nExportSettings &= (uint)ExportSettingsClearing.CLEAR_FLAG;
            }

            public void addExportFlag(ExportFlags i_eFlags)
            {
                // ORs the flag in, so adding a flag that is already set changes nothing.
                m_nExportSettings |= (uint)i_eFlags;
            }

            public void removeExportFlag(ExportFlags i_eFlags)
            {
                // Clears only the bits of the given flag.
                m_nExportSettings &= ~(uint)i_eFlags;
            }

            /// <summary>
            /// Builds a new list each call, holding every flag whose bits are all set. For example,
            /// flag bits 0x50 give [LINENUMBER, HEADLINE].
            /// </summary>
            public ArrayList ExportFlagList
            {
                get
                {
                    ArrayList lstExportFlags = new ArrayList();

                    UInt32 uExportFlags = (m_nExportSettings & (uint)ExportSettingsMask.MASK_FLAG);
                    foreach (Int32 nFlag in s_aExportFlags)
                    {
                        UInt32 uFlag = (UInt32)nFlag;
                        if (uFlag == (uExportFlags & uFlag))
                        {
                            lstExportFlags.Add((ExportFlags)uFlag);
                        }

                    }


                    return lstExportFlags;
                }
            }

            /// <summary>
            /// Takes only bits 4-7 of the given packed number.
            /// </summary>
            public UInt32 ExportFlagsValue
            {
                set
                {
                    m_nExportSettings &= (uint)ExportSettingsClearing.CLEAR_FLAG;
                    m_nExportSettings |= value & (uint)ExportSettingsMask.MASK_FLAG;
                }

            }

            /*
             * Trennzeichen
             */

            public ExportSeperators ExportSeperator
            {
                get
                {
                    return (ExportSeperators)(m_nExportSettings & (uint)ExportSettingsMask.MASK_SEPERATOR);
                }
                set
                {
                    m_nExportSettings &= (uint)ExportSettingsClearing.CLEAR_SEPERATOR;
                    m_nExportSettings |= (uint)value;
                }
            }

            /// <summary>
            /// Maps tab, space, comma, semicolon and colon to positions 0 to 4 and back. An unknown
            /// value maps to tab.
            /// </summary>
            public int ExportSeperatorSelectionIndex
            {
                get
                {
                    int nExportSepIndex;

                    switch (this.ExportSeperator)
                    {
                        case ExportSeperators.SEPERATOR_TAB:
                            nExportSepIndex = 0;
                            break;
                        case ExportSeperators.SEPERATOR_SPACE:
                            nExportSepIndex = 1;
                            break;
                        case ExportSeperators.SEPERATOR_COMMA:
                            nExportSepIndex = 2;
                            break;
                        case ExportSeperators.SEPERATOR_SEMI:
                            nExportSepIndex = 3;
                            break;
                        case ExportSeperators.SEPERATOR_COLON:
                            nExportSepIndex = 4;
                            break;
                        default:
                            nExportSepIndex = 0;
                            break;
                    }
                    return nExportSepIndex;
                }
                set
                {
                    switch (value)
                    {
                        case 0:
                            this.ExportSeperator = ExportSeperators.SEPERATOR_TAB;
                            break;
                        case 1:
                            this.ExportSeperator = ExportSeperators.SEPERATOR_SPACE;
                            break;
                        case 2:
                            this.ExportSeperator = ExportSeperators.SEPERATOR_COMMA;
                            break;
                        case 3:
                            this.ExportSeperator = ExportSeperators.SEPERATOR_SEMI;
                            break;
                        case 4:
                            this.ExportSeperator = ExportSeperators.SEPERATOR_COLON;
                            break;
                        default:
                            this.ExportSeperator = ExportSeperators.SEPERATOR_TAB;
                            break;
                    }
                }
            }

            /// <summary>
            /// An unset separator field, such as after the constructor or a reset, gives a tab.
            /// </summary>
            public char Seperator
            {
                get
                {
                    char cSeperator;
                    switch (this.ExportSeperator)
                    {
                        case ExportSeperators.SEPERATOR_TAB:
                            cSeperator = '\t';
                            break;
                        case ExportSeperators.SEPERATOR_SPACE:
                            cSeperator = ' ';
                            break;
                        case ExportSeperators.SEPERATOR_SEMI:
                            cSeperator = ';';
                            break;
                        case ExportSeperators.SEPERATOR_COMMA:
                            cSeperator = ',';
                            break;
                        case ExportSeperators.SEPERATOR_COLON:
                            cSeperator = ':';
                            break;
                        default:
                            cSeperator = '\t';
                            break;
                    }
                    return cSeperator;
                }

            }

            /// <summary>
            /// Takes only bits 8-15 of the given packed number.
            /// </summary>
            public UInt32 ExportSeperatorValue
            {
                set
                {
                    m_nExportSettings &= (uint)ExportSettingsClearing.CLEAR_SEPERATOR;
                    m_nExportSettings |= value & (uint)ExportSettingsMask.MASK_SEPERATOR;
                }

            }

            /*
             * Selectionszeichen
             */
            public ExportInvertedCommas ExportInvertedComma
            {
                get
                {
                    return (ExportInvertedCommas)(m_nExportSettings & (uint)ExportSettingsMask.MASK_ICOMMA);
                }
                set
                {
                    m_nExportSettings &= (uint)ExportSettingsClearing.CLEAR_ICOMMA;
                    m_nExportSettings |= (uint)value;
                }
            }

            /// <summary>
            /// Maps none, single and double to positions 0 to 2. Anything else maps to double.
            /// </summary>
            public int ExportInvertedCommaSelectionIndex
            {
                get
                {
                    int ExportICommaIndex;
                    switch (this.ExportInvertedComma)
                    {
                        case ExportInvertedCommas.ICOMMA_NONE:
                            ExportICommaIndex = 0;
                            break;
                        case ExportInvertedCommas.ICOMMA_SINGLE:
                            ExportICommaIndex = 1;
                            break;
                        case ExportInvertedCommas.ICOMMA_DOUBLE:
                            ExportICommaIndex = 2;
                            break;
                        default:
                            ExportICommaIndex = 2;
                            break;
                    }
                    return ExportICommaIndex;
                }
                set
                {
                    switch (value)
                    {
                        case 0:
                            this.ExportInvertedComma = ExportInvertedCommas.ICOMMA_NONE;
                            break;
                        case 1:
                            this.ExportInvertedComma = ExportInvertedCommas.ICOMMA_SINGLE;
                            break;
                        case 2:
                            this.ExportInvertedComma = ExportInvertedCommas.ICOMMA_DOUBLE;
                            break;
                        default:
                            this.ExportInvertedComma = ExportInvertedCommas.ICOMMA_DOUBLE;
                            break;
                    }
                }
            }

            /// <summary>
            /// ICOMMA_NONE maps to a space character. An unset field maps to a double quote.
            /// </summary>
            public char InvertedComma
            {
                get
                {
                    char cInvertedComma;
                    switch (this.ExportInvertedComma)
                    {
                        case ExportInvertedCommas.ICOMMA_NONE:
                            cInvertedComma = ' ';
                            break;
                        case ExportInvertedCommas.ICOMMA_SINGLE:
                            cInvertedComma = '\'';
                            break;
                        case ExportInvertedCommas.ICOMMA_DOUBLE:
                            cInvertedComma = '\"';
                            break;
                        default:
                            cInvertedComma = '\"';
                            break;
                    }
                    return cInvertedComma;
                }
            }

            /// <summary>
            /// Takes only bits 16-19 of the given packed number.
            /// </summary>
            public UInt32 ExportInvertedCommaValue
            {
                set
                {
                    m_nExportSettings &= (uint)ExportSettingsClearing.CLEAR_ICOMMA;
                    m_nExportSettings |= value & (uint)ExportSettingsMask.MASK_ICOMMA;
                }

            }

            /*
             * Dezimaltrennzeichen
             */
            public ExportDecimalSeperators ExportDecimalSeperator
            {
                get
                {
                    return (ExportDecimalSeperators)(m_nExportSettings & (uint)ExportSettingsMask.MASK_DSEPERATOR);
                }
                set
                {
                    m_nExportSettings &= (uint)ExportSettingsClearing.CLEAR_DSEPERATOR;
                    m_nExportSettings |= (uint)value;
                }
            }

            /// <summary>
            /// Maps point and comma to 0 and 1. Anything else maps to point.
            /// </summary>
            public int ExportDecimalSeperatorSelectionIndex
            {
                get
                {
                    int nExportDSepIndex;
                    switch (this.ExportDecimalSeperator)
                    {
                        case ExportDecimalSeperators.DECIMAL_SEPERATOR_POINT:
                            nExportDSepIndex = 0;
                            break;
                        case ExportDecimalSeperators.DECIMAL_SEPERATOR_COMMA:
                            nExportDSepIndex = 1;
                            break;
                        default:
                            nExportDSepIndex = 0;
                            break;
                    }
                    return nExportDSepIndex;
                }
                set
                {
                    switch (value)
                    {
                        case 0:
                            this.ExportDecimalSeperator = ExportDecimalSeperators.DECIMAL_SEPERATOR_POINT;
                            break;
                        case 1:
                            this.ExportDecimalSeperator = ExportDecimalSeperators.DECIMAL_SEPERATOR_COMMA;
                            break;
                        default:
                            this.ExportDecimalSeperator = ExportDecimalSeperators.DECIMAL_SEPERATOR_POINT;
                            break;
                    }
                }
            }

            /// <summary>
            /// ExportDataTableToWorksheet uses this to decide whether a cell parses as a number.
            /// </summary>
            public String DecimalSeperator
            {
                get
                {
                    String szDecimalSeperator;
                    switch (this.ExportDecimalSeperator)
                    {
                        case ExportDecimalSeperators.DECIMAL_SEPERATOR_POINT:
                            szDecimalSeperator = ".";
                            break;
                        case ExportDecimalSeperators.DECIMAL_SEPERATOR_COMMA:
                            szDecimalSeperator = ",";
                            break;
                        default:
                            szDecimalSeperator = ".";
                            break;
                    }
                    return szDecimalSeperator;
                }
            }

            /// <summary>
            /// Takes only bits 20-23 of the given packed number.
            /// </summary>
            public UInt32 ExportDecimalSeperatorValue
            {
                set
                {
                    m_nExportSettings &= (uint)ExportSettingsClearing.CLEAR_DSEPERATOR;
                    m_nExportSettings |= value & (uint)ExportSettingsMask.MASK_DSEPERATOR;
                }

            }

            /*
             * Zeitformat
             */
            public ExportTimeFormats ExportTimeFormat
            {
                get
                {
                    return (ExportTimeFormats)(m_nExportSettings & (uint)ExportSettingsMask.MASK_TIMEFORMAT);
                }
                set
                {
                    m_nExportSettings &= (uint)ExportSettingsClearing.CLEAR_TIMEFORMAT;
                    m_nExportSettings |= (uint)value;
                }
            }

            /// <summary>
            /// Maps the seven time formats to 0 to 6. Anything else maps to general date, index 3.
            /// </summary>
            public int ExportTimeFormatSelectionIndex
            {
                get
                {
                    int nExportTimeFormatIndex;
                    switch (this.ExportTimeFormat)
                    {
                        case ExportTimeFormats.TIMEFORMAT_UNIX:
                            nExportTimeFormatIndex = 0;
                            break;
                        case ExportTimeFormats.TIMEFORMAT_LONGTIME:
                            nExportTimeFormatIndex = 1;
                            break;
                        case ExportTimeFormats.TIMEFORMAT_SHORTDATE:
                            nExportTimeFormatIndex = 2;
                            break;
                        case ExportTimeFormats.TIMEFORMAT_GENERALDATE:
                            nExportTimeFormatIndex = 3;
                            break;
                        case ExportTimeFormats.TIMEFORMAT_LONGDATE:
                            nExportTimeFormatIndex = 4;
                            break;
                        case ExportTimeFormats.TIMEFORMAT_FULLDATE:
                            nExportTimeFormatIndex = 5;
                            break;
                        case ExportTimeFormats.TIMEFORMAT_UNIVERSAL:
                            nExportTimeFormatIndex = 6;
                            break;

                        default:
                            nExportTimeFormatIndex = 3;
                            break;
                    }
                    return nExportTimeFormatIndex;
                }
                set
                {
                    switch (value)
                    {
                        case 0:
                            this.ExportTimeFormat = ExportTimeFormats.TIMEFORMAT_UNIX;
                            break;
                        case 1:
                            this.ExportTimeFormat = ExportTimeFormats.TIMEFORMAT_LONGTIME;
                            break;
                        case 2:
                            this.ExportTimeFormat = ExportTimeFormats.TIMEFORMAT_SHORTDATE;
                            break;
                        case 3:
                            this.ExportTimeFormat = ExportTimeFormats.TIMEFORMAT_GENERALDATE;
                            break;
                        case 4:
                            this.ExportTimeFormat = ExportTimeFormats.TIMEFORMAT_LONGDATE;
                            break;
                        case 5:
                            this.ExportTimeFormat = ExportTimeFormats.TIMEFORMAT_FULLDATE;
                            break;
                        case 6:
                            this.ExportTimeFormat = ExportTimeFormats.TIMEFORMAT_UNIVERSAL;
                            break;
                        default:
                            this.ExportTimeFormat = ExportTimeFormats.TIMEFORMAT_GENERALDATE;
                            break;
                    }
                }
            }

            /// <summary>
            /// Returns a .NET standard date format string or "UNIX". "UNIX" is not a format string,
            /// so callers check for it and write seconds since 1970-01-01 instead of calling
            /// ToString with it.
            /// </summary>
            public String TimeFormat
            {
                get
                {
                    String szExportTimeFormat;
                    switch (this.ExportTimeFormat)
                    {
                        case ExportTimeFormats.TIMEFORMAT_UNIX:
                            szExportTimeFormat = "UNIX";
                            break;
                        case ExportTimeFormats.TIMEFORMAT_LONGTIME:
                            szExportTimeFormat = "T";
                            break;
                        case ExportTimeFormats.TIMEFORMAT_SHORTDATE:
                            szExportTimeFormat = "d";
                            break;
                        case ExportTimeFormats.TIMEFORMAT_GENERALDATE:
                            szExportTimeFormat = "G";
                            break;
                        case ExportTimeFormats.TIMEFORMAT_LONGDATE:
                            szExportTimeFormat = "D";
                            break;
                        case ExportTimeFormats.TIMEFORMAT_FULLDATE:
                            szExportTimeFormat = "F";
                            break;
                        case ExportTimeFormats.TIMEFORMAT_UNIVERSAL:
                            szExportTimeFormat = "u";
                            break;
                        default:
                            szExportTimeFormat = "G";
                            break;
                    }
                    return szExportTimeFormat;
                }
            }

            /// <summary>
            /// Takes only bits 24-31 of the given packed number.
            /// </summary>
            public UInt32 ExportTimeFormatValue
            {
                set
                {
                    m_nExportSettings &= (uint)ExportSettingsClearing.CLEAR_TIMEFORMAT;
                    m_nExportSettings |= value & (uint)ExportSettingsMask.MASK_TIMEFORMAT;
                }

            }

            /*
             * Exportzeit
             */
            public DateTime ExportBegin
            {
                get
                {
                    return m_dtExportBegin;
                }
                set
                {
                    m_dtExportBegin = value;
                }
            }

            public DateTime ExportEnd
            {
                get
                {
                    return m_dtExportEnd;
                }
                set
                {
                    m_dtExportEnd = value;
                }
            }


            /// <summary>
            /// Maps list-box item texts back to refs, with one slot per item. For SUMMARY and
            /// DETAILS, each data_desc row fills the slot of the item whose text equals its
            /// translated dict_ref. The translated "Inverter name" item then gets "inverter_name".
            /// For EVENTS, items matching the translated warn, info or fail get those words. Items
            /// that match nothing stay "".
            /// </summary>
            public void FillSelectedColRefsList(ListBox.ObjectCollection i_ocLVItems)
            {
                String cmdText = "select col_ref, dict_ref from data_desc;";

                SQLiteDataReader SQLReader = null;



                m_alSelectedColRefs.Clear();



                foreach (Object Item in i_ocLVItems)
                {
                    m_alSelectedColRefs.Add("");
                }


                // The summary and details databases each have their own data_desc table; events
                // have none and take the else branch.
                if (this.Source != ExportSource.EVENTS)
                {
                    if (this.Source == ExportSource.DETAILS)
                    {
                        SQLReader = m_dbHandler.DetailsDB.ExecQuery(cmdText);
                    }
                    else if (this.Source == ExportSource.SUMMARY)
                    {
                        SQLReader = m_dbHandler.SummaryDB.ExecQuery(cmdText);
                    }
                    if (SQLReader != null)
                    {
                        while (SQLReader.Read())
                        {
                            String szColRef = SQLReader.GetString(SQLReader.GetOrdinal("col_ref"));
                            String szDictRef = SQLReader.GetString(SQLReader.GetOrdinal("dict_ref"));
                            // The slot index is the item's position, so the selection keeps the
                            // order of the list.
                            int nIndex = i_ocLVItems.IndexOf(m_dbHandler.LocalizationDB.translate(szDictRef, szColRef));

                            if (nIndex != -1)
                            {
                                m_alSelectedColRefs[nIndex] = szColRef;
                            }
                        }
                        SQLReader.Close();
                    }

                    // The break right after the assignment ends the foreach before the ArrayList
                    // enumerator moves on. Moving on after a change would throw an
                    // InvalidOperationException.
                    foreach (String szSelectedColRef in m_alSelectedColRefs)
                    {
                        if (szSelectedColRef == "")
                        {
                            int nIndex = i_ocLVItems.IndexOf(m_dbHandler.LocalizationDB.translate("inverter_name", "Inverter name"));
                            if (nIndex != -1)
                            {
                                m_alSelectedColRefs[nIndex] = "inverter_name";
                                break;
                            }
                        }
                    }

                }
                else
                {
                    // Event items are matched against the translated type names, so a different
                    // language needs the same translations.
                    for (Int16 i = 0; i < i_ocLVItems.Count; i++)
                    {
                        String szItemText = (String)i_ocLVItems[i];
                        if (szItemText == m_dbHandler.LocalizationDB.translate("eventtype_warn", "warn"))
                        {
                            m_alSelectedColRefs[i] = "warn";
                        }
                        else if (szItemText == m_dbHandler.LocalizationDB.translate("eventtype_info", "info"))
                        {
                            m_alSelectedColRefs[i] = "info";
                        }
                        else if (szItemText == m_dbHandler.LocalizationDB.translate("eventtype_fail", "fail"))
                        {
                            m_alSelectedColRefs[i] = "fail";
                        }

                    }
                }
            }

            /// <summary>
            /// Returns the live list that getSelectedDataDescription and the event queries read.
            /// </summary>
            public ArrayList SelectedColRefs
            {
                get
                {
                    return m_alSelectedColRefs;
                }
            }

            /// <summary>
            /// An empty slot "" is written as an empty entry between commas, and a value made only of
            /// commas reloads as that many empty slots.
            /// </summary>
            public String SelectedColRefsString
            {
                get
                {
                    String szColRefList = "";

                    foreach (String szColRef in m_alSelectedColRefs)
                    {
                        if (szColRefList != "")
                            szColRefList += ",";
                        szColRefList += szColRef;
                    }

                    return szColRefList;
                }
                // An empty value leaves an empty list. Otherwise the value is split on commas, so
                // "A,,B" gives [A, "", B], keeping the empty slot.
                set
                {
                    m_alSelectedColRefs.Clear();



                    if (value != "")
                    {
                        String[] aszColRefs = value.Split(',');

                        foreach (String szColRef in aszColRefs)
                        {
                            m_alSelectedColRefs.Add(szColRef);
                        }
                    }
                }
            }
            #endregion

            #region save_load functions

            /// <summary>
            /// Stores the packed settings and the selected columns under keys for the current
            /// source. DETAILS and EVENTS also store the inverter list. The source name is always
            /// stored under Export_FileFormat. Nothing is written when the configuration is null.
            /// </summary>
            public void SaveSettings(pmc_configuration i_cProjectConfig)
            {
                if (i_cProjectConfig != null)
                {
                    if (this.m_eSource == ExportSource.SUMMARY)
                    {
                        i_cProjectConfig.setConfigValue("Export_Sum_ExportSettings", this.m_nExportSettings.ToString());

                        i_cProjectConfig.setConfigValue("Export_Sum_SelColumns", this.SelectedColRefsString);

                    }
                    else if (this.m_eSource == ExportSource.DETAILS)
                    {
                        i_cProjectConfig.setConfigValue("Export_Det_ExportSettings", this.m_nExportSettings.ToString());

                        i_cProjectConfig.setConfigValue("Export_Det_SelColumns", this.SelectedColRefsString);
                        i_cProjectConfig.setConfigValue("Export_Det_SelInverters", this.InverterListString);
                    }
                    else
                    {
                        i_cProjectConfig.setConfigValue("Export_Evt_ExportSettings", this.m_nExportSettings.ToString());

                        i_cProjectConfig.setConfigValue("Export_Evt_SelColumns", this.SelectedColRefsString);
                        i_cProjectConfig.setConfigValue("Export_Evt_SelInverters", this.InverterListString);
                    }

                    i_cProjectConfig.setConfigValue("Export_FileFormat", this.m_eSource.ToString());


                }
            }

            /// <summary>
            /// Optionally loads the source first, then reads that source's keys. Each field setter
            /// reads the same packed number but keeps only its own bits, so one stored number
            /// restores all six fields. For example, "135528449" (0x08140001) gives XLS, no flags,
            /// no separator, double quote, point and general date. Convert.ToUInt32 throws on text
            /// that is not a number.
            /// </summary>
            public void LoadSettings(pmc_configuration i_cProjectConfig, Boolean i_bLoadSource)
            {
                if (i_cProjectConfig != null)
                {
                    if (i_bLoadSource == true)
                    {
                        // Loading the source first decides which block of keys the switch below
                        // reads.
                        this.SourceString = i_cProjectConfig.getConfigValue("Export_FileFormat", "SUMMARY");
                    }

                    switch (this.Source)
                    {
                        case ExportSource.SUMMARY:
                            // The second argument is the fallback string passed to getConfigValue
                            // for this field.
                            this.ExportFormatValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Sum_ExportSettings", "1"));
                            this.ExportFlagsValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Sum_ExportSettings", "0"));
                            this.ExportSeperatorValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Sum_ExportSettings", "256"));
                            this.ExportInvertedCommaValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Sum_ExportSettings", "16384"));
                            this.ExportDecimalSeperatorValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Sum_ExportSettings", "1048576"));
                            this.ExportTimeFormatValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Sum_ExportSettings", "134217728"));

                            this.SelectedColRefsString = i_cProjectConfig.getConfigValue("Export_Sum_SelColumns", "");
                            break;
                        case ExportSource.DETAILS:
                            this.ExportFormatValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Det_ExportSettings", "1"));
                            this.ExportFlagsValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Det_ExportSettings", "0"));
                            this.ExportSeperatorValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Det_ExportSettings", "256"));
                            this.ExportInvertedCommaValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Det_ExportSettings", "16384"));
                            this.ExportDecimalSeperatorValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Det_ExportSettings", "1048576"));
                            this.ExportTimeFormatValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Det_ExportSettings", "134217728"));

                            this.SelectedColRefsString = i_cProjectConfig.getConfigValue("Export_Det_SelColumns", "");
                            // DETAILS and EVENTS also restore the inverter list; SUMMARY keeps
                            // whatever list is set.
                            this.InverterListString = i_cProjectConfig.getConfigValue("Export_Det_SelInverters", "");
                            break;
                        case ExportSource.EVENTS:
                            this.ExportFormatValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Evt_ExportSettings", "1"));
                            this.ExportFlagsValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Evt_ExportSettings", "0"));
                            this.ExportSeperatorValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Evt_ExportSettings", "256"));
                            this.ExportInvertedCommaValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Evt_ExportSettings", "16384"));
                            this.ExportDecimalSeperatorValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Evt_ExportSettings", "1048576"));
                            this.ExportTimeFormatValue = Convert.ToUInt32(i_cProjectConfig.getConfigValue("Export_Evt_ExportSettings", "134217728"));

                            this.SelectedColRefsString = i_cProjectConfig.getConfigValue("Export_Evt_SelColumns", "");
                            this.InverterListString = i_cProjectConfig.getConfigValue("Export_Evt_SelInverters", "");
                            break;
                        default:
                            break;
                    }


                }


            }

            #endregion

        }

        #endregion
    }

}
