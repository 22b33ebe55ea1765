/*
 * Handles the plant (project) lifecycle of the main window: opening, loading, creating, renaming,
 * deleting and copying plants, plus a chain of BackgroundWorkers that init a project, connect,
 * download, insert data and then check online data. Each worker's DoWork runs off the UI thread
 * and leaves its outcome in a flag or e.Result (m_bConnectOK, m_bDownloadOK). The matching
 * RunWorkerCompleted handler reads it on the UI thread and starts the next worker, so the stages
 * always run in that order. Form-wide flags such as m_bDownloadAll and m_bDontConnect steer that
 * chain. The shared progress bar state object shows which stage is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using BradaBex;
using BradaBex.structures;
using BradaBex.driver_functions;
using BradaBex.gui_functions;

namespace PikoMasterControl2_GUI
{
    public partial class MainForm : Form
    {
        #region project setup
		
        #region InitProject
        /// <summary>
        /// Completion handler of the init-project worker, run on the UI thread. e.Result carries
        /// the plant name, and m_bInitProjectSucceded was set to false by the caller before the
        /// worker started. On success it makes the plant active, loads its info picture, refreshes
        /// inverter and tab views, and either unlocks plant selection through NoInverter or goes on
        /// through DoConnectDisconnect(false). On failure it clears the active project. Both paths
        /// end by refreshing the window title and labels, so they show the ActualProject value
        /// chosen above.
        /// </summary>
        private void backgroundWorkerInitProject_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string szPlantName = (string)e.Result;
            // The bar leaves CHECKING_INVERTER before either branch runs, so a failed init does
            // not leave it showing progress.
            m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.OFFLINE;

            // The plant list is rebuilt in both branches, because the init may have added or
            // changed a plant entry.
            InitProjectListView();

            if (m_bInitProjectSucceded)
            {
				// Marks both tabs as not yet built for this plant, so the later InitSensorTab and
				// InitializeReportingTab calls work on the newly loaded plant.
				m_bSensorTabInitialized = false;
				m_bIsReportingTabInitialized = false;

                // Reset so the coming chain downloads only from each inverter's last data, not
                // everything (checked in the connect handler), and runs on to the online-data
                // stage (checked in the insert handler).
                m_bDontConnect = false;
                m_bDownloadAll = false;

                MessageBox.Show(
                    m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_PlantSettings", "Settings of plant ") + " " +
                    szPlantName + " " +
                    m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Loaded", " loaded"),
                    m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Info", "Info"),
                    MessageBoxButtons.OK);

                // ProjectMap maps a plant's display name to its key in ProjectHash; ActualProject
                // stores that key, not the name.
                m_mcMainConfig.ActualProject = (string)m_mcMainConfig.ProjectMap[szPlantName];

				HandleLoggingIntervallComboBox(false);

                {
                    // A non-empty "InfoPicture" config value wins. Otherwise the first of
                    // info.jpg, info.png and info.gif found under the relative "img" folder is
                    // used. If none is found, picBoxInfo keeps its previous image.
                    bool bPicLoaded = false;
                    if (m_pcCore.s_dbfDataBaseHandler.ProjectConfig != null)
                    {
                        string szPath = m_pcCore.s_dbfDataBaseHandler.ProjectConfig.getConfigValue("InfoPicture", "");
                        if (szPath != "")
                        {
                            this.picBoxInfo.ImageLocation = szPath;
                            bPicLoaded = true;
                        }
                    }

                    if (!bPicLoaded && Directory.Exists("img"))
                    {
                        if (File.Exists("img//info.jpg"))
                        {
                            this.picBoxInfo.ImageLocation = "img//info.jpg";
                        }
                        else if (File.Exists("img//info.png"))
                        {
                            this.picBoxInfo.ImageLocation = "img//info.png";
                        }
                        else if (File.Exists("img//info.gif"))
                        {
                            this.picBoxInfo.ImageLocation = "img//info.gif";
                        }
                    }
                }

                // Connecting is offered only when the plant has at least one inverter; an empty or
                // null table disables it.
                if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable != null &&
                    m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count > 0)
                {
                    Connection = true;
                }
                else
                {
                    Connection = false;
                }
                // Called after Connection is set, so the list refresh sees the new enabled state.
                UpdateInverterList();

				InitSensorTab(false);
				HandleLoggingIntervallComboBox(false);

                HandleProjectDependentControls(m_mcMainConfig.ProjectMap.Count);
                
				InitializeReportingTab();


                // This choice looks at SortedInverterTable, while the Connection choice above
                // looks at InverterTable.
                if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable == null || 
                    m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Count == 0)
                {
                    // Without the connect flow nothing else unlocks the plant selection.
                    gui_groupBoxPlants.Enabled = true;
                    NoInverter();
                }
                else
                {
                    // Elsewhere the form passes true before switching, creating or closing a
                    // plant; here false is passed because the loaded plant has inverters.
                    DoConnectDisconnect(false);
                }
            }
            else
            {
                // After a failed init no plant is active. Adding inverters is blocked, and plant
                // selection (disabled before the worker started) is unlocked again so another
                // plant can be picked.
                m_mcMainConfig.ActualProject = "";
                gui_btnAddInverter.Enabled = false;
                MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_InitProjectFailed", "MsgBox_InitProjectFailed"),
                    m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));

                gui_groupBoxPlants.Enabled = true;
            }

            // Runs after both branches, so the title and labels follow the ActualProject value
            // just set, including the empty one.
            this.Text = m_mcMainConfig.WindowText;
            labelActualPlant.Text = m_mcMainConfig.ProjectName;
            labelPlantName.Text = m_mcMainConfig.ProjectName;
        }

        #endregion

        #region backgroundWorkerConnect

        /// <summary>
        /// Runs on the worker thread and only stores the driver's connect result, given the
        /// inverter count, for the completed handler to read.
        /// </summary>
        private void backgroundWorkerConnect_DoWork(object sender, DoWorkEventArgs e)
        {
            m_bConnectOK = m_pcCore.s_dwInverterDriver.Connect(m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count);
        }

        /// <summary>
        /// On success it switches the bar to DOWNLOAD_DATA, enables cancelling, sends the logging
        /// interval, and refreshes each inverter's reachability and stored status and yieldwatch
        /// values. It then starts the download worker from the oldest LastData. On failure it goes
        /// OFFLINE, shows a message only for CONNECTION_FAILED, clears driver errors and re-enables
        /// connect and plant selection.
        /// </summary>
        private void backgroundWorkerConnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_bConnectOK)
            {
                m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.DOWNLOAD_DATA;
                gui_btnCancelDownl.Enabled = true;

                m_pcCore.s_dwInverterDriver.SetLoggingInterval(m_pcCore.s_dbfDataBaseHandler.LoggingIntervall);

                // Cleared before the download starts, so a success left over from an earlier run
                // cannot send this run into the insert stage.
                m_bDownloadOK = false;

                // Starts at MaxValue so the loop keeps the smallest LastData; the download then
                // covers every inverter's gap. Example: inverters last read at 10:00 and 08:30
                // give a start of 08:30.
                DateTime dtLastData = DateTime.MaxValue;
                foreach (Inverter eInv in m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Values)
                {
                    if (dtLastData > eInv.LastData)
                    {
                        dtLastData = eInv.LastData;
                    }
					
                    // update inverter status
                    if (m_pcCore.s_dwInverterDriver.IsInverterError(eInv.HostAddress, eInv.DownloadPort.ToString()))
                    {
                        eInv.State = Inverter.InverterStates.NOTREACHABLE;
                    }
                    else
                    {
                        eInv.State = Inverter.InverterStates.ACTIVE;
                    }

                    pmc_driver_wrapper.InverterInformation inv_info = m_pcCore.s_dwInverterDriver.GetInverterInformation(eInv.SerialNumber);
                    int dbId = m_pcCore.s_dbfDataBaseHandler.ConfigDB.getInverterID(eInv.Group, eInv.SerialNumber);
                    // -1 means the inverter has no row for this group and serial in the config
                    // database; the in-memory State was still updated above, but nothing is
                    // written.
                    if (dbId != -1)
                    {
                        // The state is stored as its numeric enum value in text form.
                        m_pcCore.s_dbfDataBaseHandler.ConfigDB.setInverterValue(eInv.Group, dbId, "status", ((short)eInv.State).ToString() );
                        // if the header has no yieldwatch address, it will be zero. so save it
                        if (inv_info != null)
                        {
                            m_pcCore.s_dbfDataBaseHandler.ConfigDB.setInverterValue(eInv.Group, dbId, "yieldwatch", inv_info.Address.ToString());
                        }
                    }
                }

                // A full download overrides the computed start and fetches from the earliest
                // possible time.
                if (m_bDownloadAll)
                {
                    dtLastData = DateTime.MinValue;
                }

                // The start time travels as the worker argument and comes back in e.Argument of
                // the download DoWork.
                backgroundWorkerDownloadData.RunWorkerAsync(dtLastData);
            }
            else
            {
                m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.OFFLINE;

                // Only a connection failure is reported to the user; any other error code is
                // cleared without a message.
                pmc_driver_wrapper.DriverError eError = m_pcCore.s_dwInverterDriver.GetLastError();
                if (eError != null)
                {
                    pmc_driver_wrapper.DriverErrors eErrorCode = eError.ErrorCode;
                    switch (eErrorCode)
                    {
                        case pmc_driver_wrapper.DriverErrors.DriverError_CONNECTION_FAILED:
                            MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_ConnectionFailed", "MsgBox_ConnectionFailed"),
                                m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
                            break;
                    }
                }
                m_pcCore.s_dwInverterDriver.ClearErrors();

                gui_btnConnectNow.Text = m_pcCore.s_dbfDataBaseHandler.translate("gui_btnConnectNow", "Connect");
                Connection = true;
                gui_groupBoxPlants.Enabled = true;
            }
        }
        #endregion

        #region backgroundWorkerDownloadData

        /// <summary>
        /// Runs on the worker thread. It downloads from the given start time for all inverters,
        /// stores success in m_bDownloadOK, and passes the same start time on as e.Result so the
        /// insert stage uses the same window.
        /// </summary>
        private void backgroundWorkerDownloadData_DoWork(object sender, DoWorkEventArgs e)
        {
            DateTime dtStartTime = (DateTime)e.Argument;
            {
				// ToUniversalTime treats a time whose Kind is unspecified as local time, so the
				// log shows it converted.
				LogMessage("Download Data from: " + dtStartTime.ToUniversalTime(), "", 0);
                m_bDownloadOK = m_pcCore.s_dwInverterDriver.StartDownload(dtStartTime, m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count);
            }

            e.Result = dtStartTime;
        }

        /// <summary>
        /// A failed download skips the insert stage and goes straight to the online connectivity
        /// check, so the chain continues either way.
        /// </summary>
        private void backgroundWorkerDownloadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            gui_btnCancelDownl.Enabled = false;

            if (m_bDownloadOK)
            {
                m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.INSERT_DATA;
                // e.Result holds the download start time set in the download DoWork.
                backgroundWorkerInsertData.RunWorkerAsync(e.Result);
            }
            else
            {
                m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.CHECK_ONLINECONNECTIVITY;
                backgroundWorkerGetOnlineData.RunWorkerAsync();
            }
        }

        #endregion

        #region backgroundWorkerInsertData

        /// <summary>
        /// Imports downloaded data and reports progress on a 0-100 scale: 0-50 detail data per
        /// inverter, 50-75 summary data, 75-100 sensor data. InsertQueries fills hashLastDatas
        /// (serial to newest timestamp) and lowers dayYieldCalc to the earliest day needing
        /// day-yield recalculation, both passed by ref.
        /// </summary>
        private void backgroundWorkerInsertData_DoWork(object sender, DoWorkEventArgs e)
        {
			Hashtable hashLastDatas = new Hashtable(m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count);

			DateTime dtStartTime = (DateTime)e.Argument;
			DateTime dayYieldCalc = DateTime.MaxValue;

            m_pcCore.s_pbProgressBarState.Range = 100;
            // Each inverter gets two equal steps (insert, then flush) within the first 50%.
            // Example: 4 inverters give 50 × 1/8 = 6.25 per step, 12.5 per inverter.
            double dStepSize = (50.0) * (1.0 / (m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count * 2));
            double dProgress = 0.0;


            ArrayList DetailData = null;

            // An inverter whose driver returns null detail data adds no progress; the fixed
            // milestone at 50 below makes up for it.
            foreach (string szSerial in m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Keys)
            {
                Inverter eInv = (Inverter)m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable[szSerial];
                DetailData = m_pcCore.s_dwInverterDriver.DetailsDownload(szSerial);
                if (DetailData != null)
                {
                    LogMessage("Detail Data retrieved: " + DetailData.Count.ToString(), eInv.HostAddress, eInv.DownloadPort);

                    // dProgress goes in by value, so this loop advances it itself after each
                    // stage. The flush runs only when InsertQueries returns true.
                    if (m_pcCore.s_dbfDataBaseHandler.DetailsDB.InsertQueries(
                        DetailData,
                        m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable,
                        ref dayYieldCalc,
						ref hashLastDatas,
                        (BackgroundWorker)sender, dStepSize, dProgress))
                    {
                        dProgress += dStepSize;
                        m_pcCore.s_dbfDataBaseHandler.DetailsDB.FlushQueries((BackgroundWorker)sender, dStepSize, dProgress);
                        dProgress += dStepSize;
                    }

                }
                eInv = (Inverter)m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable[szSerial];
            }
            m_pcCore.s_dwInverterDriver.ClearErrors();

            // Only inverters that received new data appear here. Serials missing from
            // InverterTable or without a config row are skipped.
            foreach (string szSerial in hashLastDatas.Keys)
            {
                Inverter eInv = (Inverter)m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable[szSerial];
                if (eInv != null)
                {
                    int dbId = m_pcCore.s_dbfDataBaseHandler.ConfigDB.getInverterID(eInv.Group, eInv.SerialNumber);
                    if (dbId != -1)
                    {
                        eInv.LastData = (DateTime)hashLastDatas[szSerial];
                        LogMessage("Last Data retrieved: " + eInv.LastData.ToUniversalTime(), eInv.HostAddress, eInv.DownloadPort);
                        // Written in a fixed format with the en-US culture, so the stored text
                        // does not depend on the machine's regional settings.
                        m_pcCore.s_dbfDataBaseHandler.ConfigDB.setInverterValue(
                            eInv.Group, dbId, "lastdata",
                            eInv.LastData.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")));

                        m_pcCore.s_dbfDataBaseHandler.ConfigDB.UpdatePPeak(eInv);
                        LogMessage("PPeak retrieved: " + eInv.PPeak, eInv.HostAddress, eInv.DownloadPort);
                    }
                }
            }

            // MaxValue means no detail insert lowered it, so no day yields are recomputed.
            // Otherwise the value is moved back one day and cut to midnight. Example: 06:15 on
            // some day becomes 00:00 of the day before.
            if (dayYieldCalc != DateTime.MaxValue)
            {
                dayYieldCalc -= new TimeSpan(1, 0, 0, 0);
                dayYieldCalc = dayYieldCalc.Date;
                foreach (string szSerial in m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Keys)
                {
                    // calc day yield
                    SortedList slDayYields = m_pcCore.s_dbfDataBaseHandler.DetailsDB.CalculateDayYield(szSerial, dayYieldCalc);
                    // Each inverter's day yields are flushed at once, without progress reporting
                    // (no worker, zero step).
                    m_pcCore.s_dbfDataBaseHandler.DetailsDB.InsertDayYieldQueries(slDayYields, szSerial);
                    m_pcCore.s_dbfDataBaseHandler.DetailsDB.FlushQueries(null, 0, 0);
                }
            }

            // Progress is set to fixed milestones between stages, so rounding in the per-step
            // increments, or an inverter without data, does not carry over into the next stage.
            m_pcCore.s_pbProgressBarState.Progress = 50;
            dProgress = 50.0;
            // The summary stage has two steps of 12.5 each (insert and flush), moving from 50 to
            // 75.
            dStepSize = (25.0) * (1.0 / 2.0);
            // Summary rows are built from the details database starting at the download start
            // time.
            ArrayList SummaryData = m_pcCore.s_dbfDataBaseHandler.SummaryDB.buildSummaryData(m_pcCore.s_dbfDataBaseHandler.DetailsDB, dtStartTime);

            DateTime newLastData;
            // The new last-data time is kept in the handler and saved as "LastData" in the project
            // config only when the summary insert succeeds.
            if (m_pcCore.s_dbfDataBaseHandler.SummaryDB.InsertQueries(SummaryData, out newLastData, (BackgroundWorker)sender, dStepSize, dProgress))
            {
                m_pcCore.s_dbfDataBaseHandler.LastData = newLastData;
                dProgress += dStepSize;
                m_pcCore.s_dbfDataBaseHandler.SummaryDB.FlushQueries((BackgroundWorker)sender, dStepSize, dProgress);
                dProgress += dStepSize;

                m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue(
                    "LastData",
                    m_pcCore.s_dbfDataBaseHandler.LastData.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")));
            }

            m_pcCore.s_pbProgressBarState.Progress = 75;
            dProgress = 75.0;

            // SensorMapping maps an inverter serial to a table of sensor column refs. The first
            // pass counts two steps per mapped sensor so the last 25% is split evenly. Example: 5
            // sensors give 10 steps of 2.5.
            if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.SensorMapping != null)
            {
                int iSensorsCount = 0;
                foreach (string szSerial in m_pcCore.s_dbfDataBaseHandler.ConfigDB.SensorMapping.Keys)
                {
                    Hashtable htSensors = (Hashtable)m_pcCore.s_dbfDataBaseHandler.ConfigDB.SensorMapping[szSerial];
                    if (htSensors != null)
                    {
                        foreach (object oSensorColRef in htSensors.Keys)
                        {
                            iSensorsCount += 2;
                        }
                    }
                }

                dStepSize = (25.0) / iSensorsCount;

                foreach (string szSerial in m_pcCore.s_dbfDataBaseHandler.ConfigDB.SensorMapping.Keys)
                {
                    Hashtable htSensors = (Hashtable)m_pcCore.s_dbfDataBaseHandler.ConfigDB.SensorMapping[szSerial];
                    if (htSensors != null)
                    {
                        foreach (string szSensorColRef in htSensors.Keys)
                        {
                            string szColRef = (string)htSensors[szSensorColRef];
                            // Here dProgress goes in by ref, so addSensorData advances it. Each
                            // sensor covers the window from the download start time up to now.
                            m_pcCore.s_dbfDataBaseHandler.SummaryDB.addSensorData(
                                m_pcCore.s_dbfDataBaseHandler.DetailsDB,
                                szSensorColRef,
                                szSerial,
                                szColRef,
                                dtStartTime,
                                DateTime.Now,
                                (BackgroundWorker)sender, dStepSize, ref dProgress);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Ends the insert stage: progress returns to 0 and the full-download request is spent.
        /// With m_bDontConnect set, the chain stops here, goes OFFLINE and unlocks the controls;
        /// otherwise it continues with the online connectivity check.
        /// </summary>
        private void backgroundWorkerInsertData_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            m_pcCore.s_pbProgressBarState.Progress = 0;
            m_bDownloadAll = false;
            if (m_bDontConnect)
            {
                m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.OFFLINE;
                m_bDontConnect = false;
                Connection = true;
                gui_groupBoxPlants.Enabled = true;
            }
            else
            {
                // Get inverter online data
                m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.CHECK_ONLINECONNECTIVITY;
                backgroundWorkerGetOnlineData.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Receives the ReportProgress values raised through the worker passed to the database
        /// insert and flush methods.
        /// </summary>
        private void backgroundWorkerInsertData_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            m_pcCore.s_pbProgressBarState.Progress = (uint)e.ProgressPercentage;
        }

        #endregion

        #region gui_lViewProjects

        /// <summary>
        /// Shared by double-click and the Open button. It loads only when a row is selected, its
        /// name differs from the loaded plant and it maps to a Project. It disconnects first, sets
        /// CHECKING_INVERTER, clears the success flag and locks plant selection and connecting
        /// until the init completion handler unlocks them. Reselecting the loaded plant only shows
        /// an info box.
        /// </summary>
        private void InitSelectedProject()
        {
            if (this.listViewProjects.SelectedIndices.Count > 0)
            {
                string szPlantName = this.listViewProjects.SelectedItems[0].Text;
                if (m_pcCore.s_dbfDataBaseHandler.ProjectName != szPlantName)
                {
                    if (this.m_mcMainConfig.ProjectMap.Contains(szPlantName))
                    {
                        Project pCurrent = (Project)this.m_mcMainConfig.ProjectHash[this.m_mcMainConfig.ProjectMap[szPlantName]];
                        if (pCurrent != null)
                        {
                            DoConnectDisconnect(true);
                            m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.CHECKING_INVERTER;
                            m_bInitProjectSucceded = false;
                            this.gui_groupBoxPlants.Enabled = false;
                            this.Connection = false;
                            // The worker receives the plant's config file name; its completion
                            // handler reads the plant name from e.Result.
                            this.backgroundWorkerInitProject.RunWorkerAsync(pCurrent.FileName);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_PlantAlreadyLoaded", "MsgBox_PlantAlreadyLoaded"),
                        m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Info", "MsgBox_Info"));
                }
            }
        }

        private void gui_lViewProjects_DoubleClick(object sender, EventArgs e)
        {
            InitSelectedProject();
        }

        private void gui_btnOpen_Click(object sender, EventArgs e)
        {
            InitSelectedProject();
        }

        /// <summary>
        /// Opens a .pmc file chosen by the user and starts the same init sequence as
        /// InitSelectedProject, without checking whether that plant is already listed or loaded.
        /// </summary>
        private void gui_btnLoad_Click(object sender, EventArgs e)
        {
            // SpecialFolder.Personal is the user's documents folder.
            openFileDialogProject.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialogProject.Filter = m_pcCore.s_dbfDataBaseHandler.translate("Str_ProjectFilter", "pmc files (*.pmc*)|*.pmc*");
            openFileDialogProject.FilterIndex = 1;
            openFileDialogProject.FileName = "";
            if (openFileDialogProject.ShowDialog() == DialogResult.OK)
            {
                string szProject = openFileDialogProject.FileName;
                DoConnectDisconnect(true);

                m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.CHECKING_INVERTER;
                m_bInitProjectSucceded = false;
                this.gui_groupBoxPlants.Enabled = false;
                this.Connection = false;
                this.backgroundWorkerInitProject.RunWorkerAsync(szProject);
            }
        }

        /// <summary>
        /// Removes the selected plant from the plant list. The Project is looked up before
        /// ProjectMap changes, because DeleteProject needs the object.
        /// </summary>
        private void gui_btnDelete_Click(object sender, EventArgs e)
        {
            if (this.listViewProjects.SelectedItems.Count > 0)
            {
                string szPlantName = this.listViewProjects.SelectedItems[0].Text;
                Project pProject = (Project)m_mcMainConfig.ProjectHash[m_mcMainConfig.ProjectMap[szPlantName]];
                // The open plant is disconnected and closed first; its files stay on disk.
                if (m_pcCore.s_dbfDataBaseHandler.ProjectName == szPlantName)
                {
                    DoConnectDisconnect(true);
                    m_pcCore.s_dbfDataBaseHandler.CloseActualProject();
                    m_pcCore.s_dwInverterDriver.ClearActualGroup();
                    m_mcMainConfig.ActualProject = "";
                    UpdateInverterList();
                    // No plant is open now, so there is nothing to connect.
                    Connection = false;
                }
                m_mcMainConfig.DeleteProject(pProject);
                InitProjectListView();
                this.Text = m_mcMainConfig.WindowText;
                labelPlantName.Text = m_mcMainConfig.ProjectName;
                // The remaining plant count decides which project-dependent controls stay enabled.
                HandleProjectDependentControls(m_mcMainConfig.ProjectMap.Count);
            }
        }

        /// <summary>
        /// Remembers the selected plant's name so the label-edit handler knows the old name after
        /// the user types a new one.
        /// </summary>
        private void listViewProjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listViewProjects.SelectedItems.Count > 0)
            {
                Project pCurrent = (Project)this.m_mcMainConfig.ProjectHash[m_mcMainConfig.ProjectMap[listViewProjects.SelectedItems[0].Text]];
                if (pCurrent != null)
                {
                    m_szActualSelectedProject = pCurrent.ProjectName;
                }
            }
        }

        /// <summary>
        /// Renames a plant in place. e.Label is null when the edit ends without a change. A new
        /// name is accepted only if it is non-empty and not already in ProjectMap. The Project
        /// object, its own config file and the ProjectMap key are then renamed, and the same
        /// ProjectHash key is kept. A rejected name cancels the edit so the old text comes back.
        /// </summary>
        private void listViewProjects_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (m_szActualSelectedProject != e.Label && e.Label != null)
            {
                if (e.Label != "" && !m_mcMainConfig.ProjectMap.Contains( e.Label))
                {
                    if (this.m_mcMainConfig.ProjectMap.Contains(m_szActualSelectedProject))
                    {
                        string key = (string)m_mcMainConfig.ProjectMap[m_szActualSelectedProject];
                        Project pCurrent = (Project)m_mcMainConfig.ProjectHash[key];
                        // The plant's config file is opened on its own, apart from the config of
                        // the loaded plant, so any listed plant can be renamed.
                        pmc_configuration conf = new pmc_configuration(pCurrent.ProjectName);
                        conf.ConfigFile = pCurrent.FileName;
                        pCurrent.ProjectName = e.Label;
                        if (conf.openConfiguration(false))
                        {
                            if (pCurrent.ProjectName != "")
                            {
                                conf.setConfigValue("ProjectName", pCurrent.ProjectName);
                            }
                            conf.saveConfiguration();
                        }
                        // Remove then Add re-keys the entry under the new name; the check above
                        // ensures the new name is not already a key.
                        m_mcMainConfig.ProjectMap.Remove(m_szActualSelectedProject);
                        m_mcMainConfig.ProjectMap.Add(e.Label, key);
                    }
                    // If the renamed plant is the loaded one, the handler's name and the window
                    // texts follow the new name.
                    if (m_szActualSelectedProject == m_pcCore.s_dbfDataBaseHandler.ProjectName)
                    {
                        m_pcCore.s_dbfDataBaseHandler.ProjectName = e.Label;
                        this.Text = m_mcMainConfig.WindowText;
                        labelPlantName.Text = m_mcMainConfig.ProjectName;
                    }
                    InitProjectListView();
                }
                else
                {
                    e.CancelEdit = true;
                    MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_PlantNameAlreadyExists", "MsgBox_PlantNameAlreadyExists"),
                        m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
                }
            }
        }

        /// <summary>
        /// Clicking the current sort column flips the order; clicking another column sorts it
        /// ascending.
        /// </summary>
        private void gui_lViewProjects_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == m_lvcsProjectSorter.SortColumn)
            {
                if (m_lvcsProjectSorter.Order == SortOrder.Ascending)
                {
                    m_lvcsProjectSorter.Order = SortOrder.Descending;
                }
                else
                {
                    m_lvcsProjectSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                m_lvcsProjectSorter.SortColumn = e.Column;
                m_lvcsProjectSorter.Order = SortOrder.Ascending;
            }
            this.listViewProjects.Sort();
        }

        #endregion

        #region gui_NewProject

        /// <summary>
        /// Creates and registers a new plant. The config file name comes from the last directory
        /// segment. Example: directory D:\data\PlantA gives D:\data\PlantA\PlantA.pmc. It returns
        /// false, without a message, when the directory has no separator. It also returns false
        /// when the name is taken or NewProject fails; a message appears only for those, and for
        /// NewProject only on the "::ConfigFileAlreadyExists::" error.
        /// </summary>
        private bool AddProject(string i_szPlantName, string i_szDirectory)
        {
            int iIndex = i_szDirectory.LastIndexOfAny(new char[] { '\\', '/' });
            if (iIndex != -1)
            {
                string szBaseName = i_szDirectory.Substring(iIndex + 1);

                if (!m_mcMainConfig.ProjectMap.Contains(i_szPlantName))
                {

                    // An empty string from NewProject signals failure; getLastError then gives the
                    // reason.
                    if (m_pcCore.s_dbfDataBaseHandler.NewProject(i_szDirectory + "\\" + szBaseName + ".pmc",
                        m_pcCore.s_dwInverterDriver) != "")
                    {
                        m_pcCore.s_dbfDataBaseHandler.ProjectName = i_szPlantName;

                        // set default database files
                        m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("DetailsDatabase", "details.sqlite");
                        // These default database file names are the same defaults the copy handler
                        // falls back to.
                        m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("SummaryDatabase", "summary.sqlite");
                        m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("EventsDatabase", "events.sqlite");
                        m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("ConfigDatabase", "config.sqlite");

                        m_pcCore.s_dbfDataBaseHandler.ProjectConfig.saveConfiguration();

                        // MinValue as last data marks a plant that has never been downloaded.
                        Project pProject = new Project(i_szPlantName, i_szDirectory, i_szDirectory + "\\" + szBaseName + ".pmc", DateTime.MinValue);

                        m_mcMainConfig.AddNewProject(pProject);

                        // Export settings are reset so the new plant does not inherit those of the
                        // previous plant.
                        m_pcCore.s_efExportHandler.Settings.Reset();

                        this.InitProjectListView();

                        this.Text = m_mcMainConfig.WindowText;
                        labelPlantName.Text = m_mcMainConfig.ProjectName;
                        NoInverter();
                        return true;
                    }
                    else
                    {
                        string szError = m_pcCore.s_dbfDataBaseHandler.getLastError();
                        if (szError == "::ConfigFileAlreadyExists::")
                        {
                            MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_PlantConfigAlreadyExist", "Plant config already exist"),
                                m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
                        }
                    }
                }
                else
                {
                    MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_PlantAlreadyExist", "Plant already exist"),
                        m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"),
                        MessageBoxButtons.OK);
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the new-plant dialog with a default name ("New Plant" plus NewProjectNumber) and a
        /// directory under ProjectPath. The current plant is disconnected only after OK. On success
        /// the driver group is cleared and Connection disabled, since a new plant has no inverters
        /// yet.
        /// </summary>
        private void gui_btnNew_Click(object sender, EventArgs e)
        {
            // While the dialog is open the wizard tooltips are off and the global ones on.
            toolTipWizard.Active = false;
            toolTipGlobal.Active = true;

            gui_FormCreateNewProject pNewProject = new gui_FormCreateNewProject();
            pNewProject.m_dbHandler = m_pcCore.s_dbfDataBaseHandler;
            pNewProject.txtBoxPlantName.Text = m_pcCore.s_dbfDataBaseHandler.translate("Str_NewPlant", "New Plant") + m_mcMainConfig.NewProjectNumber.ToString();
            pNewProject.txtBoxDirectory.Text = m_mcMainConfig.ProjectPath + "\\" + pNewProject.txtBoxPlantName.Text;
            pNewProject.m_mcMainConfig = m_mcMainConfig;
            if (pNewProject.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DoConnectDisconnect(true);
                if (AddProject(pNewProject.txtBoxPlantName.Text, pNewProject.txtBoxDirectory.Text))
                {
					m_bIsReportingTabInitialized = false;
                    m_pcCore.s_dwInverterDriver.ClearActualGroup();
                    UpdateInverterList();
					HandleLoggingIntervallComboBox(false);
					Connection = false;
                    HandleProjectDependentControls(m_mcMainConfig.ProjectMap.Count);
					
                    InitializeReportingTab();
                }
            }
        }


        /// <summary>
        /// Copies the plant's four database files (names from its config, with the AddProject
        /// defaults) and its .pmc file into a chosen folder. Missing source files are skipped. Each
        /// failed copy shows its own message and does not stop the other copies. File.Copy without
        /// overwrite throws when the target exists, so that case is reported as a failure.
        /// </summary>
        private void gui_btnCopyTo_Click(object sender, EventArgs e)
        {
            folderBrowserDialogSaveProject.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (folderBrowserDialogSaveProject.ShowDialog() == DialogResult.OK)
            {
                Project pProj = m_mcMainConfig.getActualProject();
                if (pProj != null)
                {
                    pmc_configuration pConf = m_pcCore.s_dbfDataBaseHandler.ProjectConfig;
                    if (pConf != null)
                    {
                        string szFile = pConf.getConfigValue("DetailsDatabase", "details.sqlite");
                        if (File.Exists(pProj.ProjectPath + "\\" + szFile))
                        {

                            try
                            {
                                File.Copy(pProj.ProjectPath + "\\" + szFile, folderBrowserDialogSaveProject.SelectedPath + "\\" + szFile);
                            }
                            catch (Exception ex)
                            {
                                string szMsg = string.Format(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_FileCopyFailed", "MsgBox_FileCopyFailed"), szFile, ex.Message);
                                MessageBox.Show(szMsg, m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
                            }
                        }
                        szFile = pConf.getConfigValue("SummaryDatabase", "summary.sqlite");
                        if (File.Exists(pProj.ProjectPath + "\\" + szFile))
                        {

                            try
                            {
                                File.Copy(pProj.ProjectPath + "\\" + szFile, folderBrowserDialogSaveProject.SelectedPath + "\\" + szFile);
                            }
                            catch (Exception ex)
                            {
                                string szMsg = string.Format(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_FileCopyFailed", "MsgBox_FileCopyFailed"), szFile, ex.Message);
                                MessageBox.Show(szMsg, m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
                            }
                        }
                        szFile = pConf.getConfigValue("ConfigDatabase", "config.sqlite");
                        if (File.Exists(pProj.ProjectPath + "\\" + szFile))
                        {

                            try
                            {
                                File.Copy(pProj.ProjectPath + "\\" + szFile, folderBrowserDialogSaveProject.SelectedPath + "\\" + szFile);
                            }
                            catch (Exception ex)
                            {
                                string szMsg = string.Format(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_FileCopyFailed", "MsgBox_FileCopyFailed"), szFile, ex.Message);
                                MessageBox.Show(szMsg, m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
                            }
                        }
                        szFile = pConf.getConfigValue("EventsDatabase", "events.sqlite");
                        if (File.Exists(pProj.ProjectPath + "\\" + szFile))
                        {

                            try
                            {
                                File.Copy(pProj.ProjectPath + "\\" + szFile, folderBrowserDialogSaveProject.SelectedPath + "\\" + szFile);
                            }
                            catch (Exception ex)
                            {
                                string szMsg = string.Format(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_FileCopyFailed", "MsgBox_FileCopyFailed"), szFile, ex.Message);
                                MessageBox.Show(szMsg, m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
                            }
                        }

                        // Removing the ProjectPath prefix leaves the file name with its leading
                        // separator. Example: D:\data\PlantA\PlantA.pmc gives \PlantA.pmc, which
                        // is appended directly to the target folder.
                        szFile = pProj.FileName.Remove(0, pProj.ProjectPath.Length);
                        if (File.Exists(pProj.FileName))
                        {

                            try
                            {
                                File.Copy(pProj.FileName, folderBrowserDialogSaveProject.SelectedPath + szFile);
                            }
                            catch (Exception ex)
                            {
                                string szMsg = string.Format(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_FileCopyFailed", "MsgBox_FileCopyFailed"), szFile, ex.Message);
                                MessageBox.Show(szMsg, m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
                            }
                        }
                    }

                }
            }
        }
         #endregion
        #endregion
    }
}
