/*
 * Sets up the reporting graph's options and maps analog inverter inputs to plant sensors, all as
 * event handlers on the main form. The reporting handlers write the chosen value kind, extra
 * parameter and time range into m_pcCore.s_gfGraphFunctions.ReportingsSettings and redraw
 * reportingGraphCtrl, unless m_bInitializingTab is set. The sensor part fills the sensor tab from
 * the database handler's data descriptions and stored sensor mappings. It then turns the user's
 * choices back into a table of SensorData keyed by sensor name. InitSensorTab fills three parallel
 * lists (m_alRadiation, m_alDayYield, m_alTemperature) that CheckSensorSettings later reads by
 * combo index. The flags m_bSensorTabInitializing and m_bSensorTabInitialized decide when the tab
 * is loaded again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BradaBex;
using BradaBex.structures;
using static BradaBex.graph_functions.pmc_graph_functions;
using static BradaBex.gui_functions.pmc_gui_progressbar;
using ZedGraph;
using BradaBex.db_functions;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;

namespace PikoMasterControl2_GUI
{

    public partial class MainForm : Form
    {
        #region Edit Reporting Settings

        #region Group

        /// <summary>
        /// Handles selection of the monetary yield value. It only proceeds when a reimbursement is
        /// set up, because without one there is nothing to turn the yield into money with.
        /// </summary>
        private void gui_rBtnYieldEuro_CheckedChanged(object sender, EventArgs e)
        {
            if(gui_rBtnYieldEuro.Checked)
            {
                // With no reimbursement defined, the choice is pushed back to the plain yield
                // button, and the user may jump to the reimbursement settings.
                if(!m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.IsInitialized)
                {
                    gui_rBtnYield.Checked = true;

                    // The translate calls pass the same key as both arguments, so the key itself
                    // is what appears when no translation is found.
                    if(MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_NoAllowanceDefined", "MsgBox_NoAllowanceDefined"), 
                        m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "MsgBox_Warning"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The three tab selections go from the outermost tab control inward,
                        // ending on the reimbursement page under plant settings.
                        tabControlMain.SelectedTab = gui_tabPageSettings;
                        gui_tabSettings.SelectedTab = gui_tabPagePlantSettings;
                        gui_tabPlantSettings.SelectedTab = gui_tabPageReimbursement;
                    }
                }
                else
                {
                    // The value kind is stored in the shared settings before the graph is drawn,
                    // because DrawReportingGraph reads the settings rather than the buttons.
                    m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportValue = pmc_gf_reportingsettings.ReportingValue.PROCEEDS;

                    // The extra parameter combo is offered only for DAY and WEEK spans; for MONTH
                    // or YEAR it is disabled.
                    if (m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.DAY || m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.WEEK)
                    {
                        comboBoxAddParam.Enabled = true;
                        comboBoxAddParam.Update();
                    }
                    else
                    {
                        comboBoxAddParam.Enabled = false;
                    }
                    // Month and year spans are shown again here because the power handler hides
                    // them.
                    gui_rBtnMonth.Visible = true;
                    gui_rBtnYear.Visible = true;

                    // m_bInitializingTab suppresses drawing while the tab's controls are being set
                    // up, so setting several buttons does not trigger several redraws.
                    if (!m_bInitializingTab)
                    {
                        m_pcCore.s_gfGraphFunctions.DrawReportingGraph(reportingGraphCtrl);
                    }
                }
            }
        }

        /// <summary>
        /// Handles selection of the power value. Power supports only day and week spans, so month
        /// and year are hidden and a hidden month or year choice is moved to week.
        /// </summary>
        private void gui_rBtnPower_CheckedChanged(object sender, EventArgs e)
        {
            if (gui_rBtnPower.Checked)
            {
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportValue = pmc_gf_reportingsettings.ReportingValue.POWER;

                if (m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.DAY || m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.WEEK)
                {
                    comboBoxAddParam.Enabled = true;
                    comboBoxAddParam.Update();
                }
                else
                {
                    comboBoxAddParam.Enabled = false;
                }
                gui_rBtnMonth.Visible = false;
                gui_rBtnYear.Visible = false;

                // Hiding a radio button does not uncheck it, so a month or year that was checked
                // is replaced by week. The graph is drawn here only when no such switch was
                // needed.
                if (gui_rBtnYear.Checked || gui_rBtnMonth.Checked)
                {
                    gui_rBtnWeek.Checked = true;
                }
                else
                {

                    if (!m_bInitializingTab)
                    {
                        m_pcCore.s_gfGraphFunctions.DrawReportingGraph(reportingGraphCtrl);
                    }
                }
            }
        }

        /// <summary>
        /// Handles selection of CO2 saving. It follows the same steps as the monetary yield handler
        /// but needs no reimbursement check.
        /// </summary>
        private void gui_rBtnCO2Saving_CheckedChanged(object sender, EventArgs e)
        {
            if (gui_rBtnCO2Saving.Checked)
            {
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportValue = pmc_gf_reportingsettings.ReportingValue.CARBON_DIOXIDE;

                if (m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.DAY || m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.WEEK)
                {
                    comboBoxAddParam.Enabled = true;
                    comboBoxAddParam.Update();
                }
                else
                {
                    comboBoxAddParam.Enabled = false;
                }

                // CO2 saving can be shown over any span, so month and year become visible again
                // after a power view has hidden them.
                gui_rBtnMonth.Visible = true;
                gui_rBtnYear.Visible = true;

                if (!m_bInitializingTab)
                {
                    m_pcCore.s_gfGraphFunctions.DrawReportingGraph(reportingGraphCtrl);
                }

            }

        }

        // dropdown menü zur auswahl der zuschaltbaren inverterdaten
        private void gui_cBoxAddParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's index is stored as is; -1 means nothing is selected. The graph is
            // redrawn unless the tab is still initializing.
            m_pcCore.s_gfGraphFunctions.ReportingsSettings.SelectedParam = comboBoxAddParam.SelectedIndex;

            if (!m_bInitializingTab)
            {
                m_pcCore.s_gfGraphFunctions.DrawReportingGraph(reportingGraphCtrl);
            }

        }

        #endregion

        #region GraphForward/Backwards

        /// <summary>
        /// Moves the reporting range one span forward. It does not draw the graph itself; it only
        /// shifts StartTime and EndTime and copies the new start into datePickerReporting.
        /// </summary>
        private void gui_btnForward_Click(object sender, EventArgs e)
        {
            // Wert-Umsetzung für Tabelle, umrechnen für Datum
            if (m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.DAY)
            {

                // For DAY and WEEK, start and end move by the same fixed number of days, so the
                // length of the range stays the same.
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.AddDays(1);
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime.AddDays(1);
            }
            else if (m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.WEEK)
            {

                m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.AddDays(7);
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime.AddDays(7);

            }
            else if (m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.MONTH)
            {
                // Order matters for MONTH: the end's step is read from the start after it has
                // already moved. So 1 to 31 January 2023 first moves its start by 31 days to 1
                // February, and then its end by 28 days to 28 February.
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.AddDays(DateTime.DaysInMonth(m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.Date.Year, m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.Date.Month));
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime.AddDays(DateTime.DaysInMonth(m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.Date.Year, m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.Date.Month));
            }
            else
            {

                // Every span not matched above is handled as a year, and AddYears moves both
                // bounds by one calendar year.
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.AddYears(1);
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime.AddYears(1);

            }

            // The date picker always shows the range's start, whichever span was stepped.
            datePickerReporting.Value = m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime;

        }

        /// <summary>
        /// Moves the reporting range one span back. It mirrors gui_btnForward_Click, but for months
        /// it works out the preceding month's length from the start date.
        /// </summary>
        private void gui_btnBackward_Click(object sender, EventArgs e)
        {
            if (m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.DAY)
            {
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.AddDays(-1);
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime.AddDays(-1);

            }
            else if (m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.WEEK)
            {

                m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.AddDays(-7);
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime.AddDays(-7);

            }
            else if (m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.MONTH)
            {
                // For the month span, the start steps back by the length of the previous month and
                // the end by that of its own month. For example, 1 to 31 March 2023 goes back to
                // 1 to 28 February.
                int nYear, nMonth;

                nYear = m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.Date.Year;
                nMonth = m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.Date.Month - 1;

                // Month 0 means the start lies in January, so the previous month is December of
                // the year before. For a start in January 2024 the start steps back
                // DaysInMonth(2023, 12) = 31 days.
                if (nMonth == 0)
                {
                    nMonth = 12;
                    nYear--;
                }

                m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.AddDays(-DateTime.DaysInMonth(nYear, nMonth));
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime.AddDays(-DateTime.DaysInMonth(m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime.Year, m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime.Month));
            }
            else
            {
                // As in the forward handler, any span other than DAY, WEEK or MONTH is treated as
                // a year.
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.AddYears(-1);
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime = m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime.AddYears(-1);
            }

            datePickerReporting.Value = m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime;
        }
        #endregion

        #region Diagram-Right-MouseButton

        /// <summary>
        /// Runs while ZedGraph builds the graph's right-click menu. Items whose Tag is "print",
        /// "show_val" or "set_default" are hidden, and all other items are left as they are.
        /// </summary>
        private void reportingGraphCtrl_ContextMenuBuilder(ZedGraph.ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripMenuItem oTSMI in menuStrip.Items)
            {
                // The tags are compared as strings; an item with a null Tag matches none of them
                // and stays visible.
                if (((string)oTSMI.Tag == "print") || ((string)oTSMI.Tag == "show_val") || ((string)oTSMI.Tag == "set_default"))
                {
                    oTSMI.Visible = false;
                }
            }
        }
        #endregion

        #endregion

        #region AdvancedUser - buttons

        // Download
        private void gui_btnDownloadAll_Click(object sender, EventArgs e)
        {
            // When the progress bar state is ONLINE or DOWNLOAD_DATA, DoConnectDisconnect(true) is
            // called first. Otherwise m_bDontConnect is set instead.
            if (m_pcCore.s_pbProgressBarState.State == PBState.ONLINE || m_pcCore.s_pbProgressBarState.State == PBState.DOWNLOAD_DATA)
            {
                DoConnectDisconnect(true);
            }
            else
            {
                m_bDontConnect = true;
            }
            // m_bDownloadAll is set before the second DoConnectDisconnect call, so the flag
            // already holds when that call runs.
            m_bDownloadAll = true;
            DoConnectDisconnect(false);

            // The settings sub-tab is set to the PV plants page before the main tab switches to
            // settings.
            gui_tabSettings.SelectedTab = gui_tabPagePVPlants;
            tabControlMain.SelectedTab = gui_tabPageSettings;
        }

        #endregion

        #region AdvancedUser - Sensors

        /// <summary>
        /// Rebuilds the sensor tab from the database. It resets every sensor control, fills the
        /// inverter and input combos, and restores saved mappings from ConfigDB.getSensorMapping.
        /// i_bIsShown decides only whether the "no sensors" warning may pop up.
        /// </summary>
        private void InitSensorTab(bool i_bIsShown)
        {
            // Clearing and setting SelectedIndex to -1 leaves each combo empty, so a reload does
            // not keep entries or choices from the previous load.
            comboBoxEnvTempInv.Items.Clear();
            comboBoxEnvTempInv.SelectedIndex = -1;
            comboBoxImpInv.Items.Clear();
            comboBoxImpInv.SelectedIndex = -1;
            comboBoxModTempInv.Items.Clear();
            comboBoxModTempInv.SelectedIndex = -1;
            comboBoxRadInv.Items.Clear();
            comboBoxRadInv.SelectedIndex = -1;
            comboBoxImpInput.Items.Clear();
            comboBoxImpInput.SelectedIndex = -1;
            comboBoxModTempInput.Items.Clear();
            comboBoxModTempInput.SelectedIndex = -1;
            comboBoxRadInput.Items.Clear();
            comboBoxRadInput.SelectedIndex = -1;
            comboBoxEnvTempInput.Items.Clear();
            comboBoxEnvTempInput.SelectedIndex = -1;

            // The connection checkboxes and the apply button start disabled. They are enabled only
            // further down, once at least one custom analog column is found.
            gui_cBoxEnvTempConn.Enabled = false;
            gui_cBoxEnvTempConn.Checked = false;
            gui_cBoxImpConn.Enabled = false;
            gui_cBoxImpConn.Checked = false;
            gui_cBoxRadConn.Enabled = false;
            gui_cBoxRadConn.Checked = false;
            gui_cBoxModTempConn.Enabled = false;
            gui_cBoxModTempConn.Checked = false;
            gui_btnSensorsApply.Enabled = false;

            //Workaround 
            bool bIsAtLeastOneCustomColRef = false;

            // The initializing flag stays set for the whole rebuild so that
            // gui_tabPageSensors_VisibleChanged does not start a second one.
            m_bSensorTabInitializing = true;

            // If any of the three tables is null, nothing is loaded, but the tab is still marked
            // initialized at the end.
            if( (m_pcCore.s_dbfDataBaseHandler.DetailsDDHash!=null) && (m_pcCore.s_dbfDataBaseHandler.SummaryDDHash!=null)&&
                (m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable!=null) )
            {
                // These lists run parallel to the input combos: the entry at index i is the column
                // reference for combo item i. CheckSensorSettings relies on this to turn a
                // selected index back into a column.
                m_alDayYield = new ArrayList();
                m_alRadiation = new ArrayList();
                m_alTemperature = new ArrayList();

                // An empty details table or an empty inverter table leaves every combo empty and
                // shows no warning.
                if (m_pcCore.s_dbfDataBaseHandler.DetailsDDHash.Count > 0 && m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Count > 0)
                {
                    // The inverter combos list the keys of SortedInverterTable in order. A combo
                    // index is therefore also the index into that sorted list, which is how
                    // IndexOfKey and GetByIndex below match it.
                    foreach (string szKey in m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Keys)
                    {
                        comboBoxEnvTempInv.Items.Add(szKey);
                        comboBoxImpInv.Items.Add(szKey);
                        comboBoxModTempInv.Items.Add(szKey);
                        comboBoxRadInv.Items.Add(szKey);
                    }

                    // The data descriptions are sorted first, so the order of the input combo
                    // items follows that sort and not the hash order.
                    SortedList slDatenDD = m_pcCore.s_dbfDataBaseHandler.DetailsDB.sortDataDescription(m_pcCore.s_dbfDataBaseHandler.DetailsDDHash);

                    // Each of the three filters below in the end takes only custom descriptions
                    // whose ColRef contains "analog". The radiation, day yield and temperature
                    // lists therefore get the same columns in the same order.
                    foreach (DataDescription dd in slDatenDD.Values)
                    {
                        if (dd.ColRef.Contains("temp") || dd.ColRef.Contains("analog"))
                        {
                            if (dd.ColRef.Contains("analog") && dd.IsCustomDD)
                            {
                                // The text shown is the translated DictRef with ColRef as the
                                // fallback, while the list keeps the raw ColRef for storing.
                                comboBoxEnvTempInput.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate(dd.DictRef, dd.ColRef));
                                comboBoxModTempInput.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate(dd.DictRef, dd.ColRef));
                                // m_alTemperature serves both the module and the environment
                                // temperature combos, which get identical items.
                                m_alTemperature.Add(dd.ColRef);
                                bIsAtLeastOneCustomColRef = true;
                            }
                        }

                        if (dd.ColRef.Contains("analog") && dd.ColRef.Contains("analog") && dd.IsCustomDD)
                        {
                            comboBoxImpInput.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate(dd.DictRef, dd.ColRef));
                            m_alDayYield.Add(dd.ColRef);
                            bIsAtLeastOneCustomColRef = true;
                        }

                        if (dd.ColRef.Contains("radiation") || dd.ColRef.Contains("analog"))
                        {
                            if (dd.ColRef.Contains("analog") && dd.IsCustomDD)
                            {
                                comboBoxRadInput.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate(dd.DictRef, dd.ColRef));
                                m_alRadiation.Add(dd.ColRef);
                                bIsAtLeastOneCustomColRef = true;
                            }
                        }
                    }

                    string szSerialNumber;
                    string szColRef;
                    Inverter oInv;
                    int nIndex;
                    int nInputIndex;

                    //Workaround 
                    if (bIsAtLeastOneCustomColRef)
                    {
                        //Radiation
                        if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.getSensorMapping("plus_radiation", out szSerialNumber, out szColRef))
                        {
                            // The mapping stores an inverter serial number, but the combo is keyed
                            // by inverter name. So the inverter is looked up by serial in
                            // InverterTable first, and its Name is then found in
                            // SortedInverterTable.
                            oInv = (Inverter)m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable[szSerialNumber];
                            if (oInv != null)
                            {
                                // Checking the box runs gui_cBoxRadConn_CheckedChanged, which
                                // enables the inverter combo before the selection below is made.
                                gui_cBoxRadConn.Checked = true;

                                nIndex = m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.IndexOfKey(oInv.Name);

                                if (nIndex != -1)
                                {
                                    comboBoxRadInv.SelectedIndex = nIndex;
                                }

                                // A ColRef saved earlier that is no longer among the custom analog
                                // columns gives -1. The input combo then stays unselected, while
                                // the box stays checked.
                                nInputIndex = m_alRadiation.IndexOf(szColRef);

                                if (nInputIndex != -1)
                                {
                                    comboBoxRadInput.SelectedIndex = nInputIndex;
                                }
                            }
                            else
                            {
                                // A mapping whose serial number matches no known inverter is shown
                                // as not connected.
                                gui_cBoxRadConn.Checked = false;
                            }
                        }
                        else
                        {
                            gui_cBoxRadConn.Checked = false;
                        }

                        //day_yield
                        if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.getSensorMapping("plus_day_yield", out szSerialNumber, out szColRef))
                        {
                            // Same steps as radiation for the day yield sensor, using m_alDayYield
                            // to find the input index.
                            oInv = (Inverter)m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable[szSerialNumber];
                            if (oInv != null)
                            {
                                gui_cBoxImpConn.Checked = true;

                                nIndex = m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.IndexOfKey(oInv.Name);

                                if (nIndex != -1)
                                {
                                    comboBoxImpInv.SelectedIndex = nIndex;
                                }

                                nInputIndex = m_alDayYield.IndexOf(szColRef);

                                if (nInputIndex != -1)
                                {
                                    comboBoxImpInput.SelectedIndex = nInputIndex;
                                }
                            }
                            else
                            {
                                gui_cBoxImpConn.Checked = false;
                            }
                        }
                        else
                        {
                            gui_cBoxImpConn.Checked = false;
                        }

                        //mod_temp
                        if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.getSensorMapping("plus_mod_temp", out szSerialNumber, out szColRef))
                        {
                            // The module temperature mapping is matched against m_alTemperature,
                            // the list shared with environment temperature.
                            oInv = (Inverter)m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable[szSerialNumber];
                            if (oInv != null)
                            {
                                gui_cBoxModTempConn.Checked = true;

                                nIndex = m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.IndexOfKey(oInv.Name);

                                if (nIndex != -1)
                                {
                                    comboBoxModTempInv.SelectedIndex = nIndex;
                                }

                                nInputIndex = m_alTemperature.IndexOf(szColRef);

                                if (nInputIndex != -1)
                                {
                                    comboBoxModTempInput.SelectedIndex = nInputIndex;
                                }
                            }
                            else
                            {
                                gui_cBoxModTempConn.Checked = false;
                            }
                        }
                        else
                        {
                            gui_cBoxModTempConn.Checked = false;
                        }

                        //environment_temp
                        if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.getSensorMapping("plus_env_temp", out szSerialNumber, out szColRef))
                        {
                            // Same steps for the environment temperature sensor, again using the
                            // shared temperature list.
                            oInv = (Inverter)m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable[szSerialNumber];
                            if (oInv != null)
                            {
                                gui_cBoxEnvTempConn.Checked = true;

                                nIndex = m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.IndexOfKey(oInv.Name);

                                if (nIndex != -1)
                                {
                                    comboBoxEnvTempInv.SelectedIndex = nIndex;
                                }

                                nInputIndex = m_alTemperature.IndexOf(szColRef);

                                if (nInputIndex != -1)
                                {
                                    comboBoxEnvTempInput.SelectedIndex = nInputIndex;
                                }
                            }
                            else
                            {
                                gui_cBoxEnvTempConn.Checked = false;
                            }
                        }
                        else
                        {
                            gui_cBoxEnvTempConn.Checked = false;
                        }

                        // Only when a usable input exists are the apply button and the four
                        // connection boxes enabled, with their checked state already restored from
                        // the saved mappings.
                        gui_btnSensorsApply.Enabled = true;

                        gui_cBoxRadConn.Enabled = true;
                        gui_cBoxImpConn.Enabled = true;
                        gui_cBoxEnvTempConn.Enabled = true;
                        gui_cBoxModTempConn.Enabled = true;
                    }
                        //Workaround
                    else
                    {
                        // The warning is shown only when the tab is really being displayed, so
                        // loading the tab in the background stays silent.
                        if (i_bIsShown)
                        {
                            MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_NoSensorsAvailable", "MsgBox_NoSensorsAvailable"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "MsgBox_Warning"));
                        }
                    }
                }
            }
            // Marked initialized on every path, even when the tables were null or empty, so the
            // tab is not rebuilt until it is left or hidden.
            m_bSensorTabInitialized = true;
            m_bSensorTabInitializing = false;
        }



        /// <summary>
        /// Entering the tab counts as showing it, so the first visit starts a rebuild.
        /// </summary>
        private void gui_tabPageSensors_Enter(object sender, EventArgs e)
        {
            gui_tabPageSensors_VisibleChanged(true);
        }

        /// <summary>
        /// Loads the sensor tab on its first showing and arms a reload when it is hidden. A rebuild
        /// starts only if none is running and none has finished since the last reset.
        /// </summary>
        public void gui_tabPageSensors_VisibleChanged(bool i_bIsShown)
        {
            // With i_bIsShown false and the tab not loaded, nothing happens: hiding an unloaded
            // tab needs no reset.
            if (!m_bSensorTabInitializing && !m_bSensorTabInitialized)
            {
                if (i_bIsShown)
                {
                    InitSensorTab(true);
                }
            }
            else if (!i_bIsShown)
            {
                // Hiding a loaded or loading tab clears the initialized flag, so the next showing
                // reads the database again.
                m_bSensorTabInitialized = false;
            }
        }

        private void gui_tabPageSensors_Leave(object sender, EventArgs e)
        {
            // Leaving the tab also clears the flag, so returning to it reloads any mappings that
            // changed meanwhile.
            m_bSensorTabInitialized = false;
        }

        /// <summary>
        /// Keeps the radiation controls in step with the checkbox. Checking enables only the
        /// inverter combo, since the input combo is enabled once an inverter is picked. Unchecking
        /// disables both and clears their selection and text.
        /// </summary>
        private void gui_cBoxRadConn_CheckedChanged(object sender, EventArgs e)
        {
            if (gui_cBoxRadConn.Checked)
            {
                gui_labelRadInv.Enabled = true;
                comboBoxRadInv.Enabled = true;
            }
            else
            {
                gui_labelRadInv.Enabled = false;
                comboBoxRadInv.Enabled = false;
                // With SelectedIndex -1 and empty text, CheckSensorSettings sees no selection, and
                // a later check starts from a blank state.
                comboBoxRadInv.SelectedIndex = -1;        //Cleaning before setting
                comboBoxRadInv.Text = "";                 //Cleaning of Input Text for Reset
                gui_labelRadInput.Enabled = false;
                comboBoxRadInput.Enabled = false;
                comboBoxRadInput.SelectedIndex = -1;      //Cleaning before setting
                comboBoxRadInput.Text = "";               //Cleaning of Input Text for Reset
            }

        }

        /// <summary>
        /// Same enabling and clearing for the day yield controls.
        /// </summary>
        private void gui_cBoxImpConn_CheckedChanged(object sender, EventArgs e)
        {
            if (gui_cBoxImpConn.Checked)
            {
                gui_labelImpInv.Enabled = true;
                comboBoxImpInv.Enabled = true;
            }
            else
            {
                gui_labelImpInv.Enabled = false;
                comboBoxImpInv.Enabled = false;
                comboBoxImpInv.SelectedIndex = -1;       //Cleaning before setting
                comboBoxImpInv.Text = "";                //Cleaning of Input Text for Reset
                gui_labelImpInput.Enabled = false;
                comboBoxImpInput.Enabled = false;
                comboBoxImpInput.SelectedIndex = -1;     //Cleaning before setting
                comboBoxImpInput.Text = "";              //Cleaning of Input Text for Reset
            }

        }

        /// <summary>
        /// Same enabling and clearing for the module temperature controls.
        /// </summary>
        private void gui_cBoxModTempConn_CheckedChanged(object sender, EventArgs e)
        {
            if (gui_cBoxModTempConn.Checked)
            {
                gui_labelModTempInv.Enabled = true;
                comboBoxModTempInv.Enabled = true;
            }
            else
            {
                gui_labelModTempInv.Enabled = false;
                comboBoxModTempInv.Enabled = false;
                comboBoxModTempInv.SelectedIndex = -1;       //Cleaning before setting
                comboBoxModTempInv.Text = "";                //Cleaning of Input Text for Reset
                gui_labelModTempInput.Enabled = false;
                comboBoxModTempInput.Enabled = false;
                comboBoxModTempInput.SelectedIndex = -1;     //Cleaning before setting
                comboBoxModTempInput.Text = "";              //Cleaning of Input Text for Reset
            }

        }

        /// <summary>
        /// Same enabling and clearing for the environment temperature controls.
        /// </summary>
        private void gui_cBoxEnvTempConn_CheckedChanged(object sender, EventArgs e)
        {
            if (gui_cBoxEnvTempConn.Checked)
            {
                gui_labelEnvTempInv.Enabled = true;
                comboBoxEnvTempInv.Enabled = true;
            }
            else
            {
                gui_labelEnvTempInv.Enabled = false;
                comboBoxEnvTempInv.Enabled = false;
                comboBoxEnvTempInv.SelectedIndex = -1;       //Cleaning before setting
                comboBoxEnvTempInv.Text = "";                //Cleaning of Input Text for Reset
                gui_labelEnvTempInput.Enabled = false;
                comboBoxEnvTempInput.Enabled = false;
                comboBoxEnvTempInput.SelectedIndex = -1;     //Cleaning before setting
                comboBoxEnvTempInput.Text = "";              //Cleaning of Input Text for Reset
            }

        }

        /// <summary>
        /// Picking an inverter enables the matching input combo. Resetting to -1 leaves it as it
        /// was, because the checkbox handler already disables it.
        /// </summary>
        private void comboBoxRadInv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRadInv.SelectedIndex != -1)
            {
                gui_labelRadInput.Enabled = true;
                comboBoxRadInput.Enabled = true;
            }


        }

        private void comboBoxImpInv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxImpInv.SelectedIndex != -1)
            {
                gui_labelImpInput.Enabled = true;
                comboBoxImpInput.Enabled = true;
            }
        }

        private void comboBoxModTempInv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxModTempInv.SelectedIndex != -1)
            {
                gui_labelModTempInput.Enabled = true;
                comboBoxModTempInput.Enabled = true;
            }
        }

        private void comboBoxEnvTempInv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEnvTempInv.SelectedIndex != -1)
            {
                gui_labelEnvTempInput.Enabled = true;
                comboBoxEnvTempInput.Enabled = true;
            }
        }

        /// <summary>
        /// Records a serial number and column pair in m_htInverterColRefCheck and returns false
        /// when that pair was already recorded. For example, radiation and environment temperature
        /// both mapped to serial S and column "analog1" make the second call return false.
        /// </summary>
        private bool CheckColRef(string i_szSerialNumber, string i_szColRef)
        {
            bool bReturnMe = true;

            // The outer table maps each serial number to an inner Hashtable used as a set of
            // column references; the values are always null.
            if (m_htInverterColRefCheck.Contains(i_szSerialNumber))
            {
                Hashtable htColRefDict = (Hashtable)m_htInverterColRefCheck[i_szSerialNumber];

                // A repeated column on the same inverter means two sensors would read one input.
                // The pair is not added again, and false is returned.
                if (htColRefDict.Contains(i_szColRef))
                {
                    bReturnMe = false;
                }
                else
                {
                    htColRefDict.Add(i_szColRef, null);
                }
            }
            else
            {
                // The first column seen for a serial number creates that inverter's set with this
                // column as its only member.
                Hashtable htColRefDict = new Hashtable();

                htColRefDict.Add(i_szColRef ,null);

                m_htInverterColRefCheck.Add(i_szSerialNumber, htColRefDict);
            }

            return bReturnMe;
        }

        /// <summary>
        /// Builds the table of sensor mappings from the tab's controls. Each unchecked sensor maps
        /// to null; each checked and fully selected sensor maps to a SensorData of serial and
        /// column. It returns null when two sensors share an inverter input.
        /// </summary>
        private Hashtable CheckSensorSettings()
        {

            Hashtable htStore = new Hashtable();
            // The duplicate tracker is replaced on every call, so CheckColRef only compares
            // sensors within this one check.
            m_htInverterColRefCheck = new Hashtable();

            bool bStore = true;

            #region Radiation

            // A checked sensor with no inverter or no input selected, or with an empty column,
            // adds no key at all, which differs from the null stored for an unchecked sensor.
            if (gui_cBoxRadConn.Checked)
            {
                if (comboBoxRadInput.SelectedIndex != -1 && comboBoxRadInv.SelectedIndex != -1)
                {
                    Inverter iInverter = (Inverter)m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.GetByIndex(comboBoxRadInv.SelectedIndex);

                    if (iInverter != null)
                    {
                        // The input combo's index is used directly on m_alRadiation, which
                        // InitSensorTab filled in the same order as the combo.
                        string szColRef = (string)m_alRadiation[comboBoxRadInput.SelectedIndex];

                        if (szColRef != "")
                        {
                            htStore.Add("plus_radiation", new SensorData(iInverter.SerialNumber, szColRef));

                            bStore = CheckColRef(iInverter.SerialNumber, szColRef);
                        }
                    }
                }
            }
            else
            {
                // null is stored for the key when the box is unchecked.
                htStore.Add("plus_radiation", null);
            }
            #endregion

            #region Yield

            // Once bStore is false, every later sensor takes the else branch and gets null without
            // calling CheckColRef, so bStore cannot become true again.
            if (gui_cBoxImpConn.Checked && bStore != false)
            {
                if (comboBoxImpInput.SelectedIndex != -1 && comboBoxImpInv.SelectedIndex != -1)
                {
                    Inverter iInverter = (Inverter)m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.GetByIndex(comboBoxImpInv.SelectedIndex);

                    if (iInverter != null)
                    {
                        string szColRef = (string)m_alDayYield[comboBoxImpInput.SelectedIndex];
                        if (szColRef != "")
                        {
                            htStore.Add("plus_day_yield", new SensorData(iInverter.SerialNumber, szColRef));

                            bStore = CheckColRef(iInverter.SerialNumber, szColRef);
                        }
                    }
                }
            }
            else
            {
                htStore.Add("plus_day_yield", null);
            }
            #endregion

            #region ModuleTemp

            if (gui_cBoxModTempConn.Checked && bStore != false)
            {
                if (comboBoxModTempInput.SelectedIndex != -1 && comboBoxModTempInv.SelectedIndex != -1)
                {
                    Inverter iInverter = (Inverter)m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.GetByIndex(comboBoxModTempInv.SelectedIndex);

                    if (iInverter != null)
                    {
                        string szColRef = (string)m_alTemperature[comboBoxModTempInput.SelectedIndex];

                        if (szColRef != "")
                        {
                            htStore.Add("plus_mod_temp", new SensorData(iInverter.SerialNumber, szColRef));

                            bStore = CheckColRef(iInverter.SerialNumber, szColRef);
                        }
                    }
                }
            }
            else
            {
                htStore.Add("plus_mod_temp", null);
            }
            #endregion

            #region EnviTemp

            if (gui_cBoxEnvTempConn.Checked && bStore != false)
            {
                if (comboBoxEnvTempInput.SelectedIndex != -1 && comboBoxEnvTempInv.SelectedIndex != -1)
                {
                    Inverter iInverter = (Inverter)m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.GetByIndex(comboBoxEnvTempInv.SelectedIndex);

                    if (iInverter != null)
                    {
                        string szColRef = (string)m_alTemperature[comboBoxEnvTempInput.SelectedIndex];

                        if (szColRef != "")
                        {
                            htStore.Add("plus_env_temp", new SensorData(iInverter.SerialNumber, szColRef));

                            bStore = CheckColRef(iInverter.SerialNumber, szColRef);
                        }
                    }
                }
            }
            else
            {
                htStore.Add("plus_env_temp", null);
            }
            #endregion

            // A duplicate found anywhere discards the whole table, so callers get null rather than
            // a partial mapping.
            if (bStore)
            {
                return htStore;
            }
            else
            {
                return null;
            }
        }

        #endregion


    }

}
