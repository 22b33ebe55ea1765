/*
 * Feeds three tabs of the main form from the shared core object m_pcCore. The info tab shows live
 * power, today's and total yield, CO2 and money, read from the inverter driver only while the
 * progress-bar state is one of the online states. The current tab redraws its graph and a details
 * list on entry and on every tick of timerCurrent, which runs only while that tab is entered. The
 * reporting tab turns inverter, value, time-span and date choices into fields of
 * ReportingsSettings, then asks the graph functions to draw. m_bInitializingTab stops handlers
 * from redrawing while InitializeReportingTab fills the controls, and m_bIsReportingTabInitialized
 * makes that fill happen once, or again after a language change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

using BradaBex.db_functions;
using BradaBex.graph_functions;
using BradaBex.gui_functions;
using BradaBex.structures;
using pmc_gf_currentsettings = BradaBex.graph_functions.pmc_graph_functions.pmc_gf_currentsettings;
using pmc_gf_reportingsettings = BradaBex.graph_functions.pmc_graph_functions.pmc_gf_reportingsettings;

namespace PikoMasterControl2_GUI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Fills the five info text boxes. The driver is queried only in the ONLINE, ONLINE_REFRESH
        /// or CHECK_ONLINECONNECTIVITY states, and a driver return of -1 is shown as "offline" for
        /// that box alone.
        /// </summary>
        private void UpdateInfoTab()
        {
            if (m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.ONLINE
                || m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.ONLINE_REFRESH
                || m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.CHECK_ONLINECONNECTIVITY)
            {
                int nPower = m_pcCore.s_dwInverterDriver.GetOnlinePower("0", true);
                if (nPower == -1)
                    txtBoxCurPower.Text = "offline";
                else
                    txtBoxCurPower.Text = nPower + " W";
                // The day yield is printed with two decimals, so a value of 12.345 is shown as
                // "12.35 kWh".
                double dDayYield = m_pcCore.s_dwInverterDriver.GetOnlineDayYield("0");
                if (dDayYield == -1)
                    txtBoxEnergyToday.Text = "offline";
                else
                    txtBoxEnergyToday.Text = dDayYield.ToString("f2") + " kWh";
                int nYield = m_pcCore.s_dwInverterDriver.GetOnlineYield("0");
                // CO2 and money are both derived from the total yield, so all three boxes go
                // offline together when it is unavailable.
                if (nYield == -1)
                {
                    txtBoxEnergyTotal.Text = "offline";
                    txtBoxCO2Total.Text = "offline";
                    txtBoxEuroTotal.Text = "offline";
                }
                else
                {
                    // The cast to double keeps the fraction when dividing by 1000. For example,
                    // nYield 2,500,500 and StartYield 100 give 2500.5 + 100 = 2600.50 kWh, where
                    // integer division would have dropped the 0.5.
                    double dYield = (double)(nYield) / 1000 + m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.StartYield;
                    txtBoxEnergyTotal.Text = dYield.ToString("f2") + " kWh";
                    // The CO2 figure is the factor times the full total yield, start offset
                    // included.
                    double dCO2 = m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.CO2Factor * dYield;
                    // Above 9999 the value switches to tonnes: 12,000 becomes "12.00 t", while
                    // 9,999 stays "9999.00 kg".
                    if (dCO2 > 9999)
                        txtBoxCO2Total.Text = (dCO2/1000).ToString("f2") + " t";
                    else
                        txtBoxCO2Total.Text = dCO2.ToString("f2") + " kg";
                    // The allowance rate for the current moment is applied to the whole total
                    // yield, not to each period at its own rate.
                    txtBoxEuroTotal.Text = (m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.AllowanceEuro(DateTime.Now) * dYield).ToString("f2") + " €";
                }
            }
            else
            {
                // Any state outside the three online ones, such as a download or data insert,
                // blanks the whole panel without calling the driver.
                txtBoxCurPower.Text = "offline";
                txtBoxEnergyToday.Text = "offline";
                txtBoxEnergyTotal.Text = "offline";
                txtBoxCO2Total.Text = "offline";
                txtBoxEuroTotal.Text = "offline";
            }
        }

        /// <summary>
        /// Each tick redraws the whole info panel, so how fresh it is depends only on the timer
        /// interval.
        /// </summary>
        private void timerInfo_Tick(object sender, EventArgs e)
        {
            UpdateInfoTab();
        }

        private void gui_lnkLblWeb1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A link without LinkData does nothing; otherwise its data string is passed to
            // Process.Start.
            string target = (string)e.Link.LinkData;
            if (target != null)
            {
                System.Diagnostics.Process.Start(target);
            }
        }

        private void gui_lnkLblEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string target = (string)e.Link.LinkData;
            if (target != null)
            {
                System.Diagnostics.Process.Start(target);
            }
        }

        /// <summary>
        /// Double-clicking the picture lets the user choose a new one. Clearing FileName stops the
        /// last choice from being preselected. The filter comes from the localization table, with a
        /// built-in default. Cancelling leaves both the shown picture and the stored setting
        /// unchanged.
        /// </summary>
        private void picBoxInfo_DoubleClick(object sender, EventArgs e)
        {
            openFileDialogInfoPic.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            openFileDialogInfoPic.FileName = "";
            openFileDialogInfoPic.Filter = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("Str_PictureFilter", "JPEG|*.jpg|PNG|*.png|GIF|*.gif");
            if (openFileDialogInfoPic.ShowDialog() == DialogResult.OK)
            {
                picBoxInfo.ImageLocation = openFileDialogInfoPic.FileName;
                // The chosen path is stored in the project config under "InfoPicture", so the
                // choice persists with the project.
                m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("InfoPicture", openFileDialogInfoPic.FileName);
            }
        }

        private void gui_tabPageCurrent_Enter(object sender, EventArgs e)
        {
            // Without a project, or before the databases are initialized, the user is sent to the
            // settings tab. The early return also keeps timerCurrent from being started.
            if (m_mcMainConfig.ProjectHash.Count == 0 || !m_pcCore.s_dbfDataBaseHandler.DataBasesInitialized)
            {
                MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_NoEntry", "MsgBox_NoEntry"),
                                m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Info", "MsgBox_Info"));
                tabControlMain.SelectedTab = gui_tabPageSettings;
                return;
            }
            // On entry, the graph is only drawn in the ONLINE state. The timer tick also draws
            // during ONLINE_REFRESH and CHECK_ONLINECONNECTIVITY.
            if (m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.ONLINE)
            {
                m_pcCore.s_gfGraphFunctions.UpdateCurrentGraph(currentGraphCtrl);
                UpdateDetailsListView();
            }
            else
            {
                // When not ONLINE, the label, details list and graph curves and objects are
                // emptied, so no data from an earlier connection stays on screen.
                gui_labelDetails.Text = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("Str_Details", "Details");
                listViewDetails.Items.Clear();
                currentGraphCtrl.GraphPane.CurveList.Clear();
                currentGraphCtrl.GraphPane.GraphObjList.Clear();
            }
                
            // The timer starts even when offline, so the tab fills in by itself once the state
            // becomes online; the Leave handler stops it.
            timerCurrent.Start();
        }

        private void gui_tabPageCurrent_Leave(object sender, EventArgs e)
        {
            timerCurrent.Stop();
        }

        private void gui_cBoxSumPower_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored first, so a skipped redraw here is still honored by the next
            // graph update, for example on the timer tick.
            m_pcCore.s_gfGraphFunctions.CurrentSettings.TotalPower = gui_cBoxSumPower.Checked;
            if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable != null && 
                m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count > 0 &&
                m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.ONLINE)
            {
                m_pcCore.s_gfGraphFunctions.UpdateCurrentGraph(currentGraphCtrl);
            }
        }

        /// <summary>
        /// CheckedChanged fires both when this radio gains its check and when it loses it. Only
        /// gaining it changes ValueState, but a redraw happens in both cases.
        /// </summary>
        private void gui_rBtnAbsValues_CheckedChanged(object sender, EventArgs e)
        {
            if (gui_rBtnAbsValues.Checked)
            {
                m_pcCore.s_gfGraphFunctions.CurrentSettings.ValueState = pmc_gf_currentsettings.ValueStates.ABSOLUTE_VALUE;
                gui_cBoxSumPower.Enabled = true;
                // Absolute mode turns total power on and lets the user change it. If the box was
                // unchecked, checking it here also runs the sum-power handler, which may redraw
                // too.
                gui_cBoxSumPower.Checked = true;
            }
            if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable != null &&
                m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count > 0 &&
                m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.ONLINE)
            {
                m_pcCore.s_gfGraphFunctions.UpdateCurrentGraph(currentGraphCtrl);
            }
        }

        private void gui_rBtnNormValues_CheckedChanged(object sender, EventArgs e)
        {
            if (gui_rBtnNormValues.Checked)
            {
                m_pcCore.s_gfGraphFunctions.CurrentSettings.ValueState = pmc_gf_currentsettings.ValueStates.NORMALIZED_VALUE;
                // Normalized mode forces total power off before disabling the box, so the user
                // cannot turn it back on in this mode.
                gui_cBoxSumPower.Checked = false;
                gui_cBoxSumPower.Enabled = false;
            }
            if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable != null &&
                m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count > 0 &&
                m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.ONLINE)
            {
                m_pcCore.s_gfGraphFunctions.UpdateCurrentGraph(currentGraphCtrl);
            }
        }

        /// <summary>
        /// A click on a bar selects that inverter. The hit test needs a Graphics object, which is
        /// created from the form and disposed right after the test. The mouse position is taken by
        /// casting the event arguments to MouseEventArgs.
        /// </summary>
        private void currentGraphCtrl_Click(object sender, EventArgs e)
        {
            Graphics gGraphics = CreateGraphics();
            bool bHit = m_pcCore.s_gfGraphFunctions.SelectInverterBar(currentGraphCtrl, gGraphics,
                                ((MouseEventArgs)e).X, ((MouseEventArgs)e).Y);
            gGraphics.Dispose();
            // Only a hit changes the view. The graph is redrawn to show the selection, the label
            // names the selected inverter and is repainted at once, then the details list is
            // refilled.
            if (bHit)
            {
                m_pcCore.s_gfGraphFunctions.UpdateCurrentGraph(currentGraphCtrl);
                gui_labelDetails.Text =  m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("Str_Details", "Details") + ": " + 
                    m_pcCore.s_gfGraphFunctions.CurrentSettings.SelectedInverterName;
                gui_labelDetails.Refresh();
                UpdateDetailsListView();
            }
        }

        /// <summary>
        /// Rebuilds the details list from GetOnlineDetails while keeping the row the user had
        /// selected. The row is remembered by index, defaulting to 0. BeginUpdate and EndUpdate
        /// hold back repaints until all rows are in.
        /// </summary>
        private void UpdateDetailsListView()
        {
            int nListViewIndex = 0;
            if (listViewDetails.SelectedIndices.Count > 0)
            {
                nListViewIndex = listViewDetails.SelectedIndices[0];
            }
            SortedList onlineDetails = m_pcCore.s_gfGraphFunctions.GetOnlineDetails();
            listViewDetails.BeginUpdate();
            listViewDetails.Items.Clear();
            if (onlineDetails != null)
            {
                if (onlineDetails.Count + 1 != listViewDetails.Items.Count)
                {
                    // Values come in the key order of the SortedList, and each becomes one row.
                    foreach (AssignedValue val in onlineDetails.Values)
                    {
                        // The row label is translated from DictRef, with ColRef as the default.
                        // Tag keeps the shown label text.
                        ListViewItem lviRow = listViewDetails.Items.Add(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate(val.Description.DictRef, val.Description.ColRef));
                        lviRow.Tag = lviRow.Text;
                        ListViewItem.ListViewSubItem lviValue = null;
                        // A non-empty unit is appended after a space, so a value "230" with unit
                        // "V" shows as "230 V"; without a unit the bare value is shown.
                        if (val.Description.Unit != "")
                            lviValue = lviRow.SubItems.Add(val.Value + " " + val.Description.Unit);
                        else
                            lviValue = lviRow.SubItems.Add(val.Value);

                        // The "power" row is set in bold in both columns and followed by an empty
                        // spacer row, which shifts the rows after it down by one.
                        if (val.Description.ColRef == "power")
                        {
                            Font fontRow = lviRow.Font;
                            Font fontBold = new Font(fontRow.FontFamily, fontRow.Size, FontStyle.Bold);
                            lviRow.Font = fontBold;
                            lviValue.Font = fontBold;
                            listViewDetails.Items.Add("");
                        }
                    }
                    // The old selection is restored only if that index still exists. For example,
                    // index 7 with only 5 rows left selects nothing and does not scroll.
                    if (listViewDetails.Items.Count > nListViewIndex)
                    {
                        listViewDetails.Items[nListViewIndex].Selected = true;
                        listViewDetails.EnsureVisible(nListViewIndex);
                    }
                }
                else
                {
                    int i = 0;
                    foreach (AssignedValue val in onlineDetails.Values)
                    {
                        ListViewItem item = listViewDetails.Items[i];
                        if (item.Text != "")
                        {
                            if (val.Description.Unit != "")
                                item.SubItems[1].Text = val.Value + " " + val.Description.Unit;
                            else
                                item.SubItems[1].Text = val.Value;
                        }
                        if (val.Description.ColRef == "power")
                        {
                            i++;
                        }
                        i++;
                    }
                }
            }
            else if (m_pcCore.s_gfGraphFunctions.CurrentSettings.SelectedInverter != "")
            {
                listViewDetails.Items.Add(m_pcCore.s_dbfDataBaseHandler.translate("Str_CapitalOffline", "Str_CapitalOffline"));
            }

            listViewDetails.EndUpdate();
        }

        /// <summary>
        /// Runs only while the current tab is entered, since Enter starts timerCurrent and Leave
        /// stops it. When the state leaves the online states, it clears the graph and list in the
        /// same way as tab entry.
        /// </summary>
        private void timerCurrent_Tick(object sender, EventArgs e)
        {
            if (m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.ONLINE 
                || m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.ONLINE_REFRESH
                || m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.CHECK_ONLINECONNECTIVITY)
            {
                m_pcCore.s_gfGraphFunctions.UpdateCurrentGraph(currentGraphCtrl);
                UpdateDetailsListView();
            }
            else
            {
                gui_labelDetails.Text = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("Str_Details", "Details");
                listViewDetails.Items.Clear();
                currentGraphCtrl.GraphPane.CurveList.Clear();
                currentGraphCtrl.GraphPane.GraphObjList.Clear();
            }
        }

        /// <summary>
        /// Hides the ZedGraph context-menu entries whose Tag is "print", "show_val" or
        /// "set_default", and leaves all other entries as they are.
        /// </summary>
        private void currentGraphCtrl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, 
            Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripMenuItem menuItem in menuStrip.Items)
            {
                if ((string)menuItem.Tag == "print" ||
                    (string)menuItem.Tag == "show_val" || 
                    (string)menuItem.Tag == "set_default")
                {
                    menuItem.Visible = false;
                }
            }
        }

        /// <summary>
        /// Builds the additional-parameter choices. Combo item i matches entry i of
        /// AdditionalParams, AdditionalParamsUnits and AdditionalParamsIsSummary, so all four must
        /// always be cleared and added together. Entry 0 is "None", with an empty name and unit.
        /// </summary>
        private void InitializeAdditionalParameters()
        {
            m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParams.Clear();
            m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsUnits.Clear();
            m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsIsSummary.Clear();
            comboBoxAddParam.Items.Clear();
            comboBoxAddParam.Items.Add(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("Str_None", "None"));
            m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParams.Add("");
            m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsUnits.Add("");
            m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsIsSummary.Add(true);
            comboBoxAddParam.SelectedIndex = 0;
            // Each optional column is offered only if the details or summary data descriptions
            // contain it. The order of these checks sets the order in the combo box.
            if (m_pcCore.s_dbfDataBaseHandler.DetailsDB.DDHash.ContainsKey("plus_radiation") || 
                m_pcCore.s_dbfDataBaseHandler.SummaryDB.DDHash.ContainsKey("plus_radiation"))
            {
                comboBoxAddParam.Items.Add(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("plus_radiation", "plus_radiation"));
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParams.Add("plus_radiation");
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsUnits.Add("W/m²");
                // The "plus_" columns are flagged as summary values whether they were found in the
                // summary or only in the details.
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsIsSummary.Add(true);
            }
            if (m_pcCore.s_dbfDataBaseHandler.DetailsDB.DDHash.ContainsKey("plus_mod_temp") || 
                m_pcCore.s_dbfDataBaseHandler.SummaryDB.DDHash.ContainsKey("plus_mod_temp"))
            {
                comboBoxAddParam.Items.Add(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("plus_mod_temp", "plus_mod_temp"));
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParams.Add("plus_mod_temp");
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsUnits.Add("°C");
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsIsSummary.Add(true);
            }
            if (m_pcCore.s_dbfDataBaseHandler.DetailsDB.DDHash.ContainsKey("plus_env_temp") || 
                m_pcCore.s_dbfDataBaseHandler.SummaryDB.DDHash.ContainsKey("plus_env_temp"))
            {
                comboBoxAddParam.Items.Add(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("plus_env_temp", "plus_env_temp"));
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParams.Add("plus_env_temp");
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsUnits.Add("°C");
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsIsSummary.Add(true);
            }
            if (m_pcCore.s_dbfDataBaseHandler.DetailsDB.DDHash.ContainsKey("radiation") || 
                m_pcCore.s_dbfDataBaseHandler.SummaryDB.DDHash.ContainsKey("radiation"))
            {
                comboBoxAddParam.Items.Add(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("radiation", "radiation"));
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParams.Add("radiation");
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsUnits.Add("W/m²");
                // Here the flag follows where the column was found: radiation present only in the
                // details gets false, and radiation present in the summary gets true.
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsIsSummary.Add(m_pcCore.s_dbfDataBaseHandler.SummaryDB.DDHash.ContainsKey("radiation"));
            }
            if (m_pcCore.s_dbfDataBaseHandler.DetailsDB.DDHash.ContainsKey("mod_temp") || 
                m_pcCore.s_dbfDataBaseHandler.SummaryDB.DDHash.ContainsKey("mod_temp"))
            {
                comboBoxAddParam.Items.Add(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("mod_temp", "mod_temp"));
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParams.Add("mod_temp");
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsUnits.Add("°C");
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsIsSummary.Add(m_pcCore.s_dbfDataBaseHandler.SummaryDB.DDHash.ContainsKey("mod_temp"));
            }
            if (m_pcCore.s_dbfDataBaseHandler.DetailsDB.DDHash.ContainsKey("env_temp") || 
                m_pcCore.s_dbfDataBaseHandler.SummaryDB.DDHash.ContainsKey("env_temp"))
            {
                comboBoxAddParam.Items.Add(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("env_temp", "env_temp"));
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParams.Add("env_temp");
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsUnits.Add("°C");
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsIsSummary.Add(m_pcCore.s_dbfDataBaseHandler.SummaryDB.DDHash.ContainsKey("env_temp"));
            }
            if (m_pcCore.s_dbfDataBaseHandler.DetailsDB.DDHash.ContainsKey("temperature") || 
                m_pcCore.s_dbfDataBaseHandler.SummaryDB.DDHash.ContainsKey("temperature"))
            {
                comboBoxAddParam.Items.Add(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("temperature", "temperature"));
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParams.Add("temperature");
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsUnits.Add("°C");
                // Like the inverter columns above when the summary lacks them, "temperature" is
                // read from the details.
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.AdditionalParamsIsSummary.Add(false);
            }
        }

        /// <summary>
        /// Fills the reporting controls once. Without inverters it returns before setting
        /// m_bIsReportingTabInitialized, so the next entry tries again. While m_bInitializingTab is
        /// true, the yield-radio and inverter-list handlers triggered by the changes below skip
        /// their redraws.
        /// </summary>
        private void InitializeReportingTab()
        {
            if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable == null ||
                m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count == 0)
            {
                return;
            }
            m_bInitializingTab = true;
            // Checking the yield radio runs its handler while the flag is set, so it sets
            // ReportValue and the combo state without drawing.
            gui_rBtnYield.Checked = true;
            InitializeAdditionalParameters();
            m_pcCore.s_gfGraphFunctions.ReportingsSettings.ProjectName = m_pcCore.s_dbfDataBaseHandler.ProjectName;
            m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportValue = pmc_gf_reportingsettings.ReportingValue.YIELD;
            listBoxReportingInverter.Items.Clear();
            m_pcCore.s_gfGraphFunctions.ReportingsSettings.InverterList.Clear();

            // The complete plant and every inverter, in sorted-table order, are added and
            // selected, so the first report covers all of them. The list box handler rebuilds
            // InverterList from this selection.
            listBoxReportingInverter.Items.Add(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("complete_plant", "Complete plant"));
            listBoxReportingInverter.SelectedItems.Add(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("complete_plant", "Complete plant"));
            foreach (Inverter inv in m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Values)
            {
                listBoxReportingInverter.Items.Add(inv.Name);
                listBoxReportingInverter.SelectedItems.Add(inv.Name);
            }
            DateTime dateMin, dateMax;
            // The picker starts at the newest details timestamp. If getMinMaxTimestamp returns
            // DateTime.MinValue or MaxValue, taken as having no data, it falls back to today.
            m_pcCore.s_dbfDataBaseHandler.DetailsDB.getMinMaxTimestamp(out dateMin, out dateMax);
            if (dateMax == DateTime.MinValue ||
                 dateMax == DateTime.MaxValue)
                datePickerReporting.Value = DateTime.Now.Date;
            else
                datePickerReporting.Value = dateMax;
            m_bInitializingTab = false;
            m_bIsReportingTabInitialized = true;
        }

        /// <summary>
        /// Gatekeeper for the reporting tab, run on each entry. It initializes the tab on first use
        /// and again after a language change, because the list and combo texts are translated
        /// strings. It then draws the report.
        /// </summary>
        private void InitReportingTab()
        {
            // The report tab is refused while data is being downloaded or inserted, or when there
            // are no inverters. In all these cases the user
            // is sent to the settings tab.
            if (m_mcMainConfig.ProjectHash.Count == 0 ||
                !m_pcCore.s_dbfDataBaseHandler.DataBasesInitialized ||
                m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.INSERT_DATA ||
                m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.DOWNLOAD_DATA ||
                m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable == null ||
                m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Count == 0)
            {
                MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_NoEntry", "MsgBox_NoEntry"),
                                m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Info", "MsgBox_Info"));
                tabControlMain.SelectedTab = gui_tabPageSettings;
                return;
            }
            if (!m_bIsReportingTabInitialized || m_pcCore.s_gfGraphFunctions.ReportingsSettings.LanguageChanged)
            {
                InitializeReportingTab();
            }
            // Unchecking and rechecking the yield-euro radio makes its CheckedChanged handler run
            // again, so its setup is reapplied after the tab is initialized.
            if (gui_rBtnYieldEuro.Checked)
            {
                gui_rBtnYieldEuro.Checked = false;
                gui_rBtnYieldEuro.Checked = true;
            }
            m_pcCore.s_gfGraphFunctions.DrawReportingGraph(reportingGraphCtrl);
        }

        private void gui_tabPageReporting_Enter(object sender, EventArgs e)
        {
            InitReportingTab();
        }

        /// <summary>
        /// Shared by the date picker and the four span radios. It recomputes StartTime, EndTime and
        /// ReportTimeSpan from the picker value and the checked span, adjusts the picker format and
        /// width, then redraws. A radio change can call it twice, once for the radio losing its
        /// check and once for the one gaining it, each time using whichever radio is checked at
        /// that moment. If no span radio is checked, the settings are left alone and the width
        /// falls back to 90.
        /// </summary>
        private void reportingdatePicker_ValueChanged(object sender, EventArgs e)
        {
            bool bUpdateGraph = true;
            // The picker is hidden while its format and width change, then refreshed and shown
            // again at the end.
            datePickerReporting.Visible = false;
            int width = 90;
            if (gui_rBtnDay.Checked)
            {
                comboBoxAddParam.Enabled = true;
                datePickerReporting.Format = DateTimePickerFormat.Short;
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan = pmc_gf_reportingsettings.ReportingTimeSpan.DAY;
                // A day report covers 05:00 to 22:59 of the chosen date, not the full 24 hours.
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime = datePickerReporting.Value.Date + new TimeSpan(5, 0, 0);
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime = datePickerReporting.Value.Date + new TimeSpan(22, 59, 0);
                gui_btnBackward.Enabled = true;
                gui_btnForward.Enabled = true;
            }
            else if (gui_rBtnWeek.Checked)
            {
                width = 160;
                comboBoxAddParam.Enabled = true;
                datePickerReporting.Format = DateTimePickerFormat.Custom;
                DateTime dateTime = datePickerReporting.Value;
                dateTime = dateTime.Date;
                // Weeks run from Monday to Sunday. For a Wednesday value, the loop steps back two
                // days to Monday, then forward six days to Sunday. Both ends are at midnight,
                // unlike the day range.
                while (dateTime.DayOfWeek != DayOfWeek.Monday)
                {
                    dateTime = dateTime.Subtract(new TimeSpan(1, 0, 0, 0));
                }
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime = dateTime;
                // The picker shows the week as a custom format string made of the two short dates
                // joined by " - ". Its width of 160 leaves room for the range.
                datePickerReporting.CustomFormat = dateTime.ToString("d") + " - ";
                while (dateTime.DayOfWeek != DayOfWeek.Sunday)
                {
                    dateTime = dateTime.AddDays(1);
                }
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime = dateTime;
                datePickerReporting.CustomFormat += dateTime.ToString("d");
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan = pmc_gf_reportingsettings.ReportingTimeSpan.WEEK;
                gui_btnBackward.Enabled = true;
                gui_btnForward.Enabled = true;
            }
            else if (gui_rBtnMonth.Checked)
            {
                width = 110;
                // The additional-parameter combo is disabled for month and year spans, matching
                // the rule in the yield radio handler.
                comboBoxAddParam.Enabled = false;
                datePickerReporting.Format = DateTimePickerFormat.Custom;
                datePickerReporting.CustomFormat = "MMMM yyyy";
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan = pmc_gf_reportingsettings.ReportingTimeSpan.MONTH;
                DateTime dateTime = datePickerReporting.Value;
                dateTime = dateTime.Date;
                // For day 17 of a 30-day month, the start is 17 - 1 = 16 days earlier, which is
                // day 1. The end is 30 - 17 = 13 days later, which is day 30, at midnight.
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime = dateTime.Subtract(new TimeSpan(dateTime.Day - 1, 0, 0, 0));
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime = dateTime.AddDays(DateTime.DaysInMonth(dateTime.Year, dateTime.Month) - dateTime.Day);
                gui_btnBackward.Enabled = true;
                gui_btnForward.Enabled = true;
            }
            else if (gui_rBtnYear.Checked)
            {
                width = 60;
                comboBoxAddParam.Enabled = false;
                datePickerReporting.Format = DateTimePickerFormat.Custom;
                datePickerReporting.CustomFormat = "yyyy";
                DateTime dateTime = datePickerReporting.Value;
                dateTime = dateTime.Date;
                // The year range is reset only when the year or the span changes. Picking another
                // day in the same year keeps the existing range and only redraws.
                if (dateTime.Year != m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime.Year ||
                    m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan != pmc_gf_reportingsettings.ReportingTimeSpan.YEAR)
                {
                    m_pcCore.s_gfGraphFunctions.ReportingsSettings.StartTime = new DateTime(dateTime.Year, 1, 1);
                    m_pcCore.s_gfGraphFunctions.ReportingsSettings.EndTime = new DateTime(dateTime.Year, 12, 31);
                    m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan = pmc_gf_reportingsettings.ReportingTimeSpan.YEAR;
                }
                gui_btnBackward.Enabled = true;
                gui_btnForward.Enabled = true;
            }
            datePickerReporting.Width = width;
            datePickerReporting.Refresh();
            datePickerReporting.Visible = true;
            if (bUpdateGraph)
                m_pcCore.s_gfGraphFunctions.DrawReportingGraph(reportingGraphCtrl);
        }

        /// <summary>
        /// The span radios reuse the date handler, so changing the span rebuilds the range around
        /// the date already in the picker.
        /// </summary>
        private void gui_rBtnDay_CheckedChanged(object sender, EventArgs e)
        {
            reportingdatePicker_ValueChanged(sender, e);
        }

        private void gui_rBtnWeek_CheckedChanged(object sender, EventArgs e)
        {
            reportingdatePicker_ValueChanged(sender, e);
        }

        private void gui_rBtnMonth_CheckedChanged(object sender, EventArgs e)
        {
            reportingdatePicker_ValueChanged(sender, e);
        }

        private void gui_rBtnYear_CheckedChanged(object sender, EventArgs e)
        {
            reportingdatePicker_ValueChanged(sender, e);
        }


        /// <summary>
        /// Rebuilds InverterList from the current selection. Inverters are matched by their
        /// displayed name, in sorted-table order, and keyed by that name.
        /// </summary>
        private void gui_reportinglistBoxInverter_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_pcCore.s_gfGraphFunctions.ReportingsSettings.InverterList.Clear();
            if (listBoxReportingInverter.SelectedItems.Contains(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("complete_plant", "Complete plant")))
            {
                // The complete plant is entered as a made-up inverter with serial "0", a
                // translated name and a transparent graph color, under the key "0-Plant".
                Inverter invTotalPlant = new Inverter();
                invTotalPlant.SerialNumber = "0";
                invTotalPlant.Name = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("complete_plant", "Complete plant");
                invTotalPlant.GraphColor = Color.Transparent;
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.InverterList.Add("0-Plant", invTotalPlant);
            }
            foreach (Inverter inv in m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Values)
            {
                if (listBoxReportingInverter.SelectedItems.Contains(inv.Name))
                {
                    m_pcCore.s_gfGraphFunctions.ReportingsSettings.InverterList.Add(inv.Name, inv);
                }
            }
            // During InitializeReportingTab each added selection lands here, but the drawing waits
            // until initialization is over.
            if (!m_bInitializingTab)
                m_pcCore.s_gfGraphFunctions.DrawReportingGraph(reportingGraphCtrl);
        }

        /// <summary>
        /// Acts only when the yield radio becomes checked. It enables the additional-parameter
        /// combo for day and week spans only, shows the month and year radios, and redraws unless
        /// the tab is being initialized.
        /// </summary>
        private void gui_rBtnYield_CheckedChanged(object sender, EventArgs e)
        {
            if (gui_rBtnYield.Checked)
            {
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportValue = pmc_gf_reportingsettings.ReportingValue.YIELD;
                if (m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.DAY ||
                    m_pcCore.s_gfGraphFunctions.ReportingsSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.WEEK)
                {
                    comboBoxAddParam.Enabled = true;
                    // Update repaints the combo box at once, so its enabled look shows before the
                    // graph is redrawn.
                    comboBoxAddParam.Update();
                }
                else 
                {
                    comboBoxAddParam.Enabled = false;
                }
                gui_rBtnMonth.Visible = true;
                gui_rBtnYear.Visible = true;
                if (!m_bInitializingTab)
                    m_pcCore.s_gfGraphFunctions.DrawReportingGraph(reportingGraphCtrl);
            }
        }
    }
}
