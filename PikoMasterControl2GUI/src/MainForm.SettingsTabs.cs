/*
 * Event handlers for the settings tabs of the main window: sensor mapping, language and driver
 * timeout, reimbursement and CO2 values, and the inverter list with its add-inverter flow. Each
 * tab reloads its controls from m_pcCore's database handler and m_mcMainConfig when it is entered
 * or shown. Apply buttons write the edited values back into the live objects and persist them
 * through ProjectConfig, MainConfig or ConfigDB. Boolean fields such as
 * m_bMainSettingsInitializing, m_bReimbursementTabInitializing and m_bInverterAdding keep events
 * that fire while controls are being filled from acting on them. Adding an inverter runs the
 * driver call on a BackgroundWorker, hands the result over in m_iiInverterInformation, and then
 * finishes on the UI thread in RunWorkerCompleted.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using BradaBex.config_functions;
using BradaBex.structures;
using BradaBex;
using BradaBex.export_functions;
using BradaBex.driver_functions;
using static BradaBex.structures.Reimbursement;
using BradaBex.db_functions;
using BradaBex.gui_functions;

namespace PikoMasterControl2_GUI
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Writes the sensor mapping only after CheckSensorSettings accepts the whole input. A null
        /// table means the check failed, nothing is written, and the warning keyed for using an
        /// input only once is shown.
        /// </summary>
        private void gui_btnSensorsApply_Click(object sender, EventArgs e)
        {
            Hashtable applyConfiguration = CheckSensorSettings();
            if (applyConfiguration != null)
            {
                // A key that maps to null removes that sensor's mapping. Any other key is updated
                // with its inverter serial and column reference, so one apply can both add and
                // drop mappings.
                foreach (string tmpKey in applyConfiguration.Keys)
                {
                    SensorData tmpData = (SensorData)applyConfiguration[tmpKey];
                    if (tmpData == null)
                    {
                        m_pcCore.s_dbfDataBaseHandler.ConfigDB.RemoveSensorMapping(tmpKey);
                    }
                    else
                    {
                        m_pcCore.s_dbfDataBaseHandler.ConfigDB.UpdateSensorMapping(tmpKey, tmpData.m_szInverterSerial, tmpData.m_szColRef, true);
                    }

                }
                MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_SD_SettingsSaved", "MsgBox_SD_SettingsSaved"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Info", "Info"));
            }
            else
            {
                MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_SD_UseInputOnlyOnce", "MsgBox_SD_UseInputOnlyOnce"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
            }
        }

        /// <summary>
        /// Refills the language list from LocalizationDB and selects the entry that matches the
        /// configured LCID. The timeout fields are reset to their locked state each time this runs.
        /// </summary>
        public void gui_tabPageMainSettings_VisibleChanged(bool i_bIsShown)
        {
            // Clearing the items and setting SelectedIndex both raise
            // comboBoxLanguage_SelectedIndexChanged. This flag makes that handler ignore those
            // changes so that loading the tab never switches the language.
            m_bMainSettingsInitializing = true;
            comboBoxLanguage.Items.Clear();
            foreach (BradaBex.db_functions.pmc_db_localization.Language tmpLang in m_pcCore.s_dbfDataBaseHandler.LocalizationDB.getLanguages())
            {
                comboBoxLanguage.Items.Add(tmpLang.Name);
            }
            string strLanguageName = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.getLanguageName((short)m_mcMainConfig.LCID);
            // When the configured LCID has no known language name, the combo box is left with no
            // selection.
            if (strLanguageName != "")
            {
                comboBoxLanguage.SelectedIndex = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.getLanguageIndex(strLanguageName);
            }
            // If the box was checked, unchecking it raises CheckedChanged. That takes the
            // unchecked branch, so no warning is shown while the tab loads.
            checkBoxExpertSettings.Checked = false;
            gui_labelTimeout.Enabled = false;
            textBoxTimeout.Enabled = false;
            gui_buttonApplyTimeout.Enabled = false;
            // Shows the driver's live timeout value rather than a stored config value.
            textBoxTimeout.Text = m_pcCore.s_dwInverterDriver.Timeout.ToString();
            m_bMainSettingsInitializing = false;
        }

        private void gui_tabPageMainSettings_Enter(object sender, EventArgs e)
        {
            gui_tabPageMainSettings_VisibleChanged(true);

        }

        /// <summary>
        /// Switches the language only when the user picks an entry whose index differs from that of
        /// the current LCID's language. Picking the already active language does nothing.
        /// </summary>
        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bMainSettingsInitializing && comboBoxLanguage.SelectedIndex != -1)
            {
                string strCurrentLanguageName = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.getLanguageName((short)m_mcMainConfig.LCID);
                if (strCurrentLanguageName != "")
                {
                    int iLanguageIndex = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.getLanguageIndex(strCurrentLanguageName);
                    if (iLanguageIndex != comboBoxLanguage.SelectedIndex)
                    {
                        BradaBex.db_functions.pmc_db_localization.Language lgNewLanguage = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.getLanguageByIndex(comboBoxLanguage.SelectedIndex);
                        if (lgNewLanguage != null)
                        {
                            // The config, UI culture, export language and graph settings are
                            // changed only after LocalizationDB accepts the new LCID. A failed
                            // setLanguage leaves the whole application on the old language.
                            if (m_pcCore.s_dbfDataBaseHandler.LocalizationDB.setLanguage(lgNewLanguage.LCID))
                            {
                                m_mcMainConfig.SetLanguage(lgNewLanguage.LCID);
                                m_pcCore.s_efExportHandler.Language = lgNewLanguage.ShortName;
                                Thread.CurrentThread.CurrentUICulture = new CultureInfo(m_mcMainConfig.LCID);
                                // Re-translates every control and tooltip on the form into the
                                // newly selected language.
                                m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translateControl(toolTipGlobal, this, m_mcMainConfig.InitialWait);
                                this.Text = m_mcMainConfig.WindowText;
                                m_pcCore.s_gfGraphFunctions.ReportingsSettings.LanguageID = lgNewLanguage.LCID;
                                // The graph settings get the new LCID before NewLanguage is
                                // called, and the current graph is redrawn afterwards so its
                                // labels use the new language.
                                m_pcCore.s_gfGraphFunctions.ReportingsSettings.NewLanguage();

                                m_pcCore.s_gfGraphFunctions.CreateCurrentGraph(currentGraphCtrl);

                                //Refresh Summary
                                listViewDetails.Items.Clear();
                                // Re-places the plant name label right after its caption, whose
                                // width can change once the caption is translated.
                                labelPlantName.Left = gui_labelPlant.Left + gui_labelPlant.Size.Width;
                                // The project folder is built from translated names under the
                                // user's Documents folder, so changing the language also changes
                                // ProjectPath.
                                m_mcMainConfig.ProjectPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + m_pcCore.s_dbfDataBaseHandler.translate("Str_ProgramName", "PIKO Master Control V2.0") + @"\" + m_pcCore.s_dbfDataBaseHandler.translate("Str_Projects", "Projects");
                            }//LanguageID changed
                        }//newLang found
                    }//langID changed
                }//currentLang found
            }
        }


        /// <summary>
        /// Checking the box shows a warning and unlocks the timeout label, text box and apply
        /// button. Unchecking it locks them again.
        /// </summary>
        private void checkBoxExpertSettings_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxExpertSettings.Checked)
            {
                MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_TimeoutSettings", "MsgBox_TimeoutSettings"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "MsgBox_Warning"));
                gui_labelTimeout.Enabled = true;
                textBoxTimeout.Enabled = true;
                gui_buttonApplyTimeout.Enabled = true;
            }
            else
            {
                gui_labelTimeout.Enabled = false;
                textBoxTimeout.Enabled = false;
                gui_buttonApplyTimeout.Enabled = false;
            }

        }

        /// <summary>
        /// Only whole numbers from 3 to 60 are accepted. For example, "60" is applied, "2" and "61"
        /// fail the range check, and "abc" fails parsing. A rejected entry restores the text to the
        /// driver's current timeout.
        /// </summary>
        private void gui_buttonApplyTimeout_Click(object sender, EventArgs e)
        {
            int nTimeout;
            if (Int32.TryParse(textBoxTimeout.Text, out nTimeout))
            {
                if (nTimeout > 2 && nTimeout < 61)
                {
                    // The driver is updated at once and the value is also saved as "Timeout" in
                    // MainConfig, so it is kept for later runs.
                    m_pcCore.s_dwInverterDriver.Timeout = nTimeout;
                    m_mcMainConfig.MainConfig.setConfigValue("Timeout", "" + nTimeout);
                }
                else
                {
                    MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_NoIntegerValue60", "MsgBox_NoIntegerValue60"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
                    textBoxTimeout.Text = "" + m_pcCore.s_dwInverterDriver.Timeout;
                }

            }
            else
            {
                MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_NoIntegerValue60", "MsgBox_NoIntegerValue60"), m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
                textBoxTimeout.Text = "" + m_pcCore.s_dwInverterDriver.Timeout;
            }
        }

        //-------------------------------------------------------------------------
        // Settings tab Reimbursement
        //-------------------------------------------------------------------------

        private void InitReimbursementTab()
        {
            m_bReimbursementTabInitializing = true;

            //prepare everything
            m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.ClearIntervalls(ManualStorageContainer.PROVISIONAL);
            // The provisional container is cleared and then filled with a copy of the final
            // intervals. The add, edit and delete handlers below work on PROVISIONAL, and
            // UpdateReimbursementListView reads from it.
            m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.CopyIntervals(ManualStorageContainer.FINAL, ManualStorageContainer.PROVISIONAL);

            txtBoxCo2Factor.Text = m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.CO2Factor.ToString();
            txtBoxYieldStartvalue.Text = m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.StartYield.ToString();
            listViewManualReimbursement.Items.Clear();
            // Plant size and reimbursement fall back to "0" first and are overwritten only by the
            // branches below that apply.
            txtBoxPlantsize.Text = "0";
            txtBoxReimbursement.Text = "0";
            if (m_pcCore.s_dbfDataBaseHandler.ActualReimbursement != null)
            {
                //refresh reimbursement
                if (m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.ReimbursementType == ReimbursementTypes.REIMBURSEMENT_EEG)
                {
                    // Setting a radio button's Checked property here raises its CheckedChanged
                    // handler. For the installation buttons that writes back the same
                    // InstallationType that was just read.
                    rBtnEEG.Checked = true;
                    if (m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.InstallationType == InstallationTypes.INSTALLATION_ROOF)
                    {
                        gui_rBtnRoof.Checked = true;
                    }
                    else if (m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.InstallationType == InstallationTypes.INSTALLATION_FACADE)
                    {
                        gui_rBtnFacade.Checked = true;
                    }
                    else
                    {
                        // Any installation type other than roof or facade is shown as open field.
                        gui_rBtnField.Checked = true;
                    }
                    txtBoxPlantsize.Text = m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.PlantSize.ToString();
                    datePickerStartUpYear.Value = m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.StartUpYear;
                }
                else
                {
                    rBtnNonEEG.Checked = true;
                    // Non-EEG lets the user type the reimbursement directly. In the EEG case
                    // rBtnEEG_CheckedChanged makes the box read-only instead.
                    txtBoxReimbursement.ReadOnly = false;
                }
                // Shows the allowance for the current date, formatted with two decimals.
                txtBoxReimbursement.Text = m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.AllowanceCent(DateTime.Now).ToString("f2");
            }
            // Marks the tab as loaded so later Enter or VisibleChanged calls skip reloading until
            // the tab is left or hidden.
            m_bPVPLantTabInitialized = true;
            m_bReimbursementTabInitializing = false;
        }

        private void gui_tabPageReimbursement_Enter(object sender, EventArgs e)
        {
            gui_tabPageReimbursement_VisibleChanged(true);
        }

        /// <summary>
        /// Loads the tab only when it is shown, not already loaded and not in the middle of
        /// loading. Hiding it clears the loaded flag so the next showing reloads the values.
        /// </summary>
        public void gui_tabPageReimbursement_VisibleChanged(bool i_bIsShown)
        {
            if (!m_bReimbursementTabInitializing && !m_bPVPLantTabInitialized && i_bIsShown)
            {
                InitReimbursementTab();
            }
            if (!i_bIsShown)
            {
                m_bPVPLantTabInitialized = false;
            }
        }

        /// <summary>
        /// Leaving the tab also clears the loaded flag. Any edits that were not applied are then
        /// replaced by stored values the next time the tab is entered.
        /// </summary>
        private void gui_tabPageReimbursement_Leave(object sender, EventArgs e)
        {
            m_bPVPLantTabInitialized = false;
        }

        /// <summary>
        /// Applies the CO2 factor and the start yield and saves both as project config values.
        /// </summary>
        private void gui_btnCO2Apply_Click(object sender, EventArgs e)
        {
            double dValue;
            if (m_pcCore.s_dbfDataBaseHandler.getDoubleValue(txtBoxCo2Factor.Text, out dValue))
            {
                // A value of zero or below resets the factor to 0.92 and also resets the text.
                // Text that cannot be parsed sets 0.92 but leaves the typed text unchanged.
                if (dValue > 0)
                {
                    m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.CO2Factor = dValue;
                }
                else
                {
                    m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.CO2Factor = 0.92;
                    txtBoxCo2Factor.Text = "0.92";
                }
            }
            else
            {
                m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.CO2Factor = 0.92;
            }
            // A fixed "." decimal separator makes the saved value independent of the UI culture.
            // For example, 0.5 is always stored as "0.5" and never as "0,5".
            NumberFormatInfo numInfo = new NumberFormatInfo();
            numInfo.NumberDecimalSeparator = ".";
            m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("CO2Factor", m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.CO2Factor.ToString(numInfo));

            if (m_pcCore.s_dbfDataBaseHandler.getDoubleValue(txtBoxYieldStartvalue.Text, out dValue))
            {
                // Start yield follows the same pattern as the CO2 factor, with 0 as the fallback.
                // A non-positive entry also resets the text to "0.0".
                if (dValue > 0)
                {
                    m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.StartYield = dValue;
                }
                else
                {
                    m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.StartYield = 0;
                    txtBoxYieldStartvalue.Text = "0.0";
                }
            }
            else
            {
                m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.StartYield = 0;
            }
            m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("StartYield", m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.StartYield.ToString(numInfo));
        }

        /// <summary>
        /// Only the button that becomes checked acts. Unchecking one radio button raises its own
        /// event too, and that call does nothing here.
        /// </summary>
        private void rBtnEEG_CheckedChanged(object sender, EventArgs e)
        {
            if (rBtnEEG.Checked)
            {
                grpBoxEEGAllowance.Enabled = true;
                txtBoxReimbursement.ReadOnly = true;
            }
        }

        private void rBtnNonEEG_CheckedChanged(object sender, EventArgs e)
        {
            if (rBtnNonEEG.Checked)
            {
                grpBoxEEGAllowance.Enabled = false;
                txtBoxReimbursement.ReadOnly = false;
            }
        }

        /// <summary>
        /// The three installation buttons update ActualReimbursement at once, without waiting for
        /// the apply button. Only the saved config value waits for gui_btnReimbursementApply_Click.
        /// </summary>
        private void gui_rBtnRoof_CheckedChanged(object sender, EventArgs e)
        {
            if (gui_rBtnRoof.Checked)
            {
                m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.InstallationType = InstallationTypes.INSTALLATION_ROOF;
            }
        }

        private void gui_rBtnFacade_CheckedChanged(object sender, EventArgs e)
        {
            if (gui_rBtnFacade.Checked)
            {
                m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.InstallationType = InstallationTypes.INSTALLATION_FACADE;
            }
        }

        private void gui_rBtnField_CheckedChanged(object sender, EventArgs e)
        {
            if (gui_rBtnField.Checked)
            {
                m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.InstallationType = InstallationTypes.INSTALLATION_OPEN_FIELD;
            }
        }

        /// <summary>
        /// Rebuilds the manual list from the provisional intervals, one row per interval with start
        /// date, end date and allowance. listViewManualReimbursement_DoubleClick relies on the row
        /// order matching the collection order.
        /// </summary>
        private void UpdateReimbursementListView()
        {
            listViewManualReimbursement.Items.Clear();
            foreach (ReimbursementInterval tmpInterval in m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.ProvisionalReimbursementIntervals.Values)
            {
                ListViewItem tmpItem = new ListViewItem(tmpInterval.StartDate.ToShortDateString());
                tmpItem.SubItems.Add(tmpInterval.EndDate.ToShortDateString());
                tmpItem.SubItems.Add(tmpInterval.Allowance.ToString());
                listViewManualReimbursement.Items.Add(tmpItem);
            }
        }

        /// <summary>
        /// Opens the interval dialog with the shared database handler and config. The list is
        /// rebuilt only when the dialog returns OK.
        /// </summary>
        private void gui_btnNewRow_Click(object sender, EventArgs e)
        {

            gui_FormManualReimbursement tmpForm = new gui_FormManualReimbursement();
            tmpForm.m_dbHandler = m_pcCore.s_dbfDataBaseHandler;
            tmpForm.m_mcMainConfig = m_mcMainConfig;
            if (tmpForm.ShowDialog() == DialogResult.OK)
            {
                UpdateReimbursementListView();
            }


        }

        private void listViewManualReimbursement_DoubleClick(object sender, EventArgs e)
        {
            if (listViewManualReimbursement.SelectedIndices.Count > 0)
            {
                // The row index is used directly as the collection index through GetByIndex. This
                // works because the rows were added in the same order as the collection's values.
                int iSelectedIndex = listViewManualReimbursement.SelectedIndices[0];
                ReimbursementInterval riiInterval = (ReimbursementInterval)m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.ProvisionalReimbursementIntervals.GetByIndex(iSelectedIndex);
                gui_FormManualReimbursement tmpForm = new gui_FormManualReimbursement();
                tmpForm.m_dbHandler = m_pcCore.s_dbfDataBaseHandler;
                tmpForm.m_mcMainConfig = m_mcMainConfig;
                // Passing the existing interval object puts the dialog into editing that interval
                // rather than creating a new one.
                tmpForm.m_riiInterval = riiInterval;
                if (tmpForm.ShowDialog() == DialogResult.OK)
                {
                    UpdateReimbursementListView();
                }
            }
        }

        private void gui_btnDeleteRow_Click(object sender, EventArgs e)
        {
            if (listViewManualReimbursement.SelectedItems.Count > 0)
            {
                // The start date is parsed back from the row's short date text with the current
                // culture. It is used as the key for removing the provisional interval.
                DateTime tmpTime = Convert.ToDateTime(listViewManualReimbursement.SelectedItems[0].Text);
                m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.removeInterval(tmpTime, ManualStorageContainer.PROVISIONAL);
                UpdateReimbursementListView();
            }
        }

        /// <summary>
        /// Applies the EEG or manual reimbursement mode, stores the matching project config values
        /// and then shows the allowance for the current date.
        /// </summary>
        private void gui_btnReimbursementApply_Click(object sender, EventArgs e)
        {
            if (rBtnEEG.Checked)
            {
                m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.ReimbursementType = ReimbursementTypes.REIMBURSEMENT_EEG;
            }
            else
            {
                //plantsize is nonEEG --> no usage of it!
                m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.PlantSize = 0;
                txtBoxPlantsize.Text = "0";
                m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.ReimbursementType = ReimbursementTypes.REIMBURSEMENT_MANUAL;
            }
            if (m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.ReimbursementType == ReimbursementTypes.REIMBURSEMENT_EEG)
            {
                double dValue;
                // double.TryParse uses the current culture here, unlike the CO2 apply, which goes
                // through getDoubleValue. A negative size is stored as 0.
                if (double.TryParse(txtBoxPlantsize.Text, out dValue))
                {
                    if (dValue < 0)
                    {
                        dValue = 0;
                        txtBoxPlantsize.Text = "0";
                    }
                    // The startup year is taken from the date picker only when the plant size
                    // parsed. After a parse failure the text shows "0" while PlantSize and
                    // StartUpYear keep their earlier values.
                    m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.PlantSize = dValue;
                    m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.StartUpYear = datePickerStartUpYear.Value.Date;

                }
                else
                {
                    txtBoxPlantsize.Text = "0";
                }
                m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("AllowanceReference", "EEG");
                if (m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.InstallationType == InstallationTypes.INSTALLATION_ROOF)
                {
                    m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("InstallationType", "roof");
                }
                else if (m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.InstallationType == InstallationTypes.INSTALLATION_FACADE)
                {
                    m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("InstallationType", "facade");
                }
                else
                {
                    m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("InstallationType", "openfield");
                }

                // Only the year of the startup date is saved, while the object keeps the full
                // date.
                m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("StartupYear", m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.StartUpYear.Year.ToString());
                NumberFormatInfo numInfo = new NumberFormatInfo();
                numInfo.NumberDecimalSeparator = ".";
                m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("PlantSize", m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.PlantSize.ToString(numInfo));

                // EEG mode drops the "AllowanceCustomCount" config entry.
                m_pcCore.s_dbfDataBaseHandler.ProjectConfig.deleteConfigValue("AllowanceCustomCount");
            }
            else
            {
                double dValue;
                if (double.TryParse(txtBoxReimbursement.Text, out dValue))
                {
                    // Text that cannot be parsed gives an allowance of 0. The box is then
                    // refreshed from AllowanceCent below, not from the typed text.
                    m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.SetAllowance = dValue;
                }
                else
                {
                    m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.SetAllowance = 0;
                }

                NumberFormatInfo numInfo = new NumberFormatInfo();
                numInfo.NumberDecimalSeparator = ".";
                m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("AllowanceSet", m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.SetAllowance.ToString(numInfo));
                m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("AllowanceReference", "custom");
            }
            txtBoxReimbursement.Text = m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.AllowanceCent(DateTime.Now).ToString("f2");

        }

        /// <summary>
        /// Refills the inverter list from ConfigDB.SortedInverterTable and sorts it by the ID
        /// column. The list stays empty when ConfigDB or the table is null or has no entries.
        /// </summary>
        private void UpdateInverterList()
        {
            listViewInverterList.GridColor = Color.Transparent;
            listViewInverterList.Items.Clear();
            if (m_pcCore.s_dbfDataBaseHandler.ConfigDB != null &&
                m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable != null &&
                m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Count > 0)
            {
                foreach (Inverter tmpInverter in m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Values)
                {
                    // Sub-items 1 to 6 hold serial number, host, name, a colour cell with no text,
                    // peak power and the translated state text, so the list's columns must match
                    // this order.
                    GlacialComponents.Controls.GLItem tmpItem = listViewInverterList.Items.Add(tmpInverter.ID.ToString());
                    tmpItem.SubItems[1].Text = tmpInverter.SerialNumber;
                    tmpItem.SubItems[2].Text = tmpInverter.HostAddress;
                    tmpItem.SubItems[3].Text = tmpInverter.Name;
                    tmpItem.SubItems[4].BackColor = tmpInverter.GraphColor;
                    tmpItem.SubItems[5].Text = tmpInverter.PPeak.ToString();
                    tmpItem.SubItems[6].Text = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate(tmpInverter.StateText, tmpInverter.StateText);
                }
                listViewInverterList.SortColumn(0, GlacialComponents.Controls.SortDirections.Ascending);
            }
        }



        private void HandleLoggingIntervallComboBox(bool i_bSave)
        {
        }

        private void HandleLoggingIntervalText()
        {
        }

        private void comboBoxLoggingInt_Leave(object sender, EventArgs e)
        {
        }

        private void comboBoxLoggingInt_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Saves the changed inverter to ConfigDB, refreshes the list and then passes it to
        /// HandleCustomDataDescription together with m_isfInverterSettings.
        /// </summary>
        private void UpdateTabInverter(Inverter i_iInverter)
        {
            m_pcCore.s_dbfDataBaseHandler.ConfigDB.UpdateInverter(i_iInverter);

            UpdateInverterList();

            HandleCustomDataDescription(m_isfInverterSettings, i_iInverter);
        }

        private void HandleVisibility_InverterSettings(bool i_bIsShown, bool i_bIsText)
        {
            // m_bVisibilityChanged is held true for the whole method. The selected inverter is
            // cleared and delete is disabled whichever way this method is called.
            m_bVisibilityChanged = true;
            m_iSelectedInverter = null;
            gui_btnDeleteInverter.Enabled = false;
            if (i_bIsShown)
            {
                // While the settings group is shown, Add is disabled and Abort is shown, so only
                // one add can be in progress.
                gui_grpBoxInverterSettings.Visible = true;
                gui_btnAddInverter.Enabled = false;
                gui_btnAbortAddInverter.Visible = true;
            }
            else
            {
                gui_grpBoxInverterSettings.Visible = false;
                // When the group is hidden, Add is enabled only if ProjectMap holds at least one
                // project.
                if (m_mcMainConfig.ProjectMap.Count > 0)
                {
                    gui_btnAddInverter.Enabled = true; //only enable if project opend
                }
                else
                {
                    gui_btnAddInverter.Enabled = false;
                }
                gui_btnAbortAddInverter.Visible = false;
                txtBoxIPAdress.Text = "";
            }
            // Fills in a default port, user name or password only when the box is empty, so values
            // the user typed are kept.
            if (i_bIsText)
            {
                txtBoxDownloadPort.Visible = true;
                if (txtBoxDownloadPort.Text == "")
                {
                    txtBoxDownloadPort.Text = "80"; //standardport 
                }
                txtBoxOnlinePort.Visible = true;
                if (txtBoxOnlinePort.Text == "")
                {
                    txtBoxOnlinePort.Text = "81"; //standardport
                }
                txtBoxUserName.Visible = true;
                if (txtBoxUserName.Text == "")
                {
                    txtBoxUserName.Text = "pvserver"; //standardname
                }
                txtBoxPassword.Visible = true;
                if (txtBoxPassword.Text == "")
                {
                    txtBoxPassword.Text = "pvwr";  //standardpassword
                }
                gui_btnConnectInverter.Visible = true;
                gui_btnConnectInverter.Enabled = true;
                gui_labelDownloadPort.Visible = true;
                gui_labelUserName.Visible = true;
                gui_labelOnlinePort.Visible = true;
                gui_labelPassword.Visible = true;
            }
            // This runs after the block above, so a call with i_bIsText true and i_bIsShown false
            // first fills in the defaults and then hides the fields. They stay hidden but keep
            // their default text.
            if ((!i_bIsText) || (!i_bIsShown))
            {
                txtBoxDownloadPort.Visible = false;
                txtBoxOnlinePort.Visible = false;
                txtBoxUserName.Visible = false;
                txtBoxPassword.Visible = false;
                gui_btnConnectInverter.Visible = false;
                gui_labelDownloadPort.Visible = false;
                gui_labelUserName.Visible = false;
                gui_labelOnlinePort.Visible = false;
                gui_labelPassword.Visible = false;
            }
            m_bVisibilityChanged = false;
        }

        /// <summary>
        /// Always hides the settings group, reloads the inverter list and shows the summary's peak
        /// power. The loading flags are set around this work.
        /// </summary>
        private void InitInverterTab()
        {
            m_bInverterTabInitializing = true;
            HandleVisibility_InverterSettings(false, false);
            UpdateInverterList();

            txtBoxPPeak.Text = m_pcCore.s_dbfDataBaseHandler.SummaryDB.PPeak.ToString();

            m_bInverterTabInitialized = true;
            m_bInverterTabInitializing = false;
        }


        /// <summary>
        /// While an inverter is being added, entering the tab does not reload it. A reload would
        /// hide the settings group and clear the IP address.
        /// </summary>
        private void gui_tabPageInverter_Enter(object sender, EventArgs e)
        {
            if (!m_bInverterAdding)
            {
                gui_tabPageInverter_VisibleChanged(true);
            }
        }

        /// <summary>
        /// Unlike the reimbursement tab, this reloads on every call, even when the tab is being
        /// hidden. The loaded flag is then cleared for a hidden tab.
        /// </summary>
        public void gui_tabPageInverter_VisibleChanged(bool i_bIsShown)
        {
            InitInverterTab();
            if (!i_bIsShown)
            {
                m_bInverterTabInitialized = false;
            }
        }

        private void gui_tabPageInverter_Leave(object sender, EventArgs e)
        {
            m_bInverterTabInitialized = false;
        }


        /// <summary>
        /// Runs on the worker thread. The driver result is left in m_iiInverterInformation for
        /// RunWorkerCompleted to read on the UI thread, and null means the add failed.
        /// </summary>
        private void backgroundWorkerAddInverter_DoWork(object sender, DoWorkEventArgs e)
        {
            m_bInverterAdding = true;
            pmc_driver_wrapper.InverterData iiInverterData = (pmc_driver_wrapper.InverterData)e.Argument;
            m_iiInverterInformation = m_pcCore.s_dwInverterDriver.AddNewInverter(iiInverterData);
        }

        /// <summary>
        /// Runs on the UI thread once the driver call ends. On success it opens the settings dialog
        /// to confirm the new inverter. On failure it reports the driver error and lets the user
        /// try again.
        /// </summary>
        private void backgroundWorkerAddInverter_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress bar is set back to offline whatever the result.
            m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.OFFLINE;
            if (m_iiInverterInformation != null)
            {
                gui_FormInverterSettings GFI = new gui_FormInverterSettings();
                GFI.m_dbHandler = m_pcCore.s_dbfDataBaseHandler;
                GFI.m_mcMainConfig = m_mcMainConfig;
                GFI.m_dDriver = m_pcCore.s_dwInverterDriver;
                GFI.txtBoxInverterAddress.Text = m_iiInverterInformation.Host;
                GFI.txtBoxInverterName.Text = m_iiInverterInformation.Name;
                GFI.txtBoxDownloadPort.Text = m_iiInverterInformation.DownloadPort.ToString();
                GFI.txtBoxOnlinePort.Text = m_iiInverterInformation.OnlinePort.ToString();
                // User name and password come from the main form's boxes and not from the driver
                // result, while host, ports, name, serial and group come from the driver.
                GFI.txtBoxUserName.Text = txtBoxUserName.Text;
                GFI.txtBoxPassword.Text = txtBoxPassword.Text;
                GFI.txtBoxSerial.Text = m_iiInverterInformation.SerialNumber;
                GFI.m_szSerialNumber = m_iiInverterInformation.SerialNumber;
                GFI.txtBoxGroup.Text = m_iiInverterInformation.Group;
                GFI.txtBoxPaxMax.Text = "100";
                GFI.pictureBoxInverterColor.BackColor = Color.Transparent;
                GFI.m_bIsNewInverter = true;
                GFI.m_szInverterType = "";
                // Only an OK result stores the inverter. Host, ports and address come from the
                // driver result, the other fields from the dialog as the user may have edited
                // them.
                if (GFI.ShowDialog() == DialogResult.OK)
                {
                    Inverter newInverter = new Inverter();
                    newInverter.HostAddress = m_iiInverterInformation.Host;
                    newInverter.DownloadPort = m_iiInverterInformation.DownloadPort;
                    newInverter.OnlinePort = m_iiInverterInformation.OnlinePort;
                    newInverter.Username = GFI.txtBoxUserName.Text;
                    newInverter.Password = GFI.txtBoxPassword.Text;
                    newInverter.Name = GFI.txtBoxInverterName.Text;
                    newInverter.SerialNumber = GFI.txtBoxSerial.Text;
                    newInverter.Group = GFI.txtBoxGroup.Text;
                    newInverter.GraphColor = GFI.pictureBoxInverterColor.BackColor;
                    newInverter.InverterType = GFI.comboBoxInvType.Items[GFI.comboBoxInvType.SelectedIndex].ToString();
                    newInverter.Address = m_iiInverterInformation.Address;
                    // The ID returned by ConfigDB.addInverter is stored on the object before it
                    // goes to HandleCustomDataDescription.
                    newInverter.ID = m_pcCore.s_dbfDataBaseHandler.ConfigDB.addInverter(newInverter);
                    HandleCustomDataDescription(GFI, newInverter);
                    UpdateInverterList();
                    txtBoxDownloadPort.Text = "";
                    txtBoxIPAdress.Text = "";
                    txtBoxOnlinePort.Text = "";
                    txtBoxPassword.Text = "";
                    txtBoxUserName.Text = "";
                    // After a successful add, the connection fields are cleared and Connection is
                    // set to true.
                    this.Connection = true;
                }
                else
                {
                    //delete the newly created invetrer from driver
                    m_pcCore.s_dwInverterDriver.DeleteLastInverter();
                }
                gui_btnConnectInverter.Visible = false;
                HandleVisibility_InverterSettings(false, false);
                m_bInverterAdding = false;
                // An empty or missing inverter table leads to NoInverter. Otherwise NextInverter
                // is called.
                if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable == null || m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count == 0)
                {
                    NoInverter();
                }
                else
                {
                    NextInverter();
                }
            }
            else
            {
                // Every driver error except INVERTER_ALREADY_EXISTS also removes the driver's last
                // added inverter. A missing error object is treated like an unknown error.
                Boolean bDeleteInverter = false;
                pmc_driver_wrapper.DriverError derLastError = m_pcCore.s_dwInverterDriver.GetLastError();
                if (derLastError != null)
                {
                    switch (derLastError.ErrorCode)
                    {
                        case pmc_driver_wrapper.DriverErrors.DriverError_INVERTER_NOT_FOUND:
                            MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_NoInverterFound", "MsgBox_NoInverterFound"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
                            bDeleteInverter = true;
                            break;
                        case pmc_driver_wrapper.DriverErrors.DriverError_NO_INVERTER:
                            MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_NotAnInverter", "MsgBox_NotAnInverter"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
                            bDeleteInverter = true;
                            break;
                        case pmc_driver_wrapper.DriverErrors.DriverError_UNAUTHORIZED:
                            MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_UnauthorizedAccess", "MsgBox_UnauthorizedAccess"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
                            bDeleteInverter = true;
                            break;
                        case pmc_driver_wrapper.DriverErrors.DriverError_INVERTER_ALREADY_EXISTS:
                            MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_InverterAlreadyExists", "MsgBox_InverterAlreadyExists"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
                            break;
                        case pmc_driver_wrapper.DriverErrors.DriverError_TIMEOUT:
                            MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_TimeOut", "MsgBox_TimeOut"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
                            bDeleteInverter = true;
                            break;
                        default:
                            MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_AddInverterCustomError", "MsgBox_AddInverterCustomError"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
                            bDeleteInverter = true;
                            break;
                    }
                }
                else
                {
                    MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_AddInverterCustomError", "MsgBox_AddInverterCustomError"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Warning", "Warning"));
                    bDeleteInverter = true;
                }
                if (bDeleteInverter)
                {
                    m_pcCore.s_dwInverterDriver.DeleteLastInverter();
                }

                // The settings group stays open with focus on the IP box and Abort shown, so the
                // user can correct the input and connect again.
                txtBoxIPAdress.Focus();
                gui_btnAbortAddInverter.Visible = true;
            }
            // The settings group is enabled again on both the success and the failure path.
            gui_grpBoxInverterSettings.Enabled = true;
        }


    }
}
