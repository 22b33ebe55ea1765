/*
 * Starts the main window, manages the inverter connection and drives the first-run wizard. The
 * constructor creates the core object and two one-slot semaphores. MainForm_Load finds or copies
 * the config file, opens it, lays out the images and labels, and then starts the timers, while a
 * background worker shows the start dialog until Load sets m_bCloseDialog. Connecting runs through
 * DoConnectDisconnect and backgroundWorkerConnect, and timerGetOnlineData then starts
 * backgroundWorkerGetOnlineData, whose completion handler restarts the timer or falls back to
 * OFFLINE. The workers, the timers and the buttons all read and write the shared state in
 * m_pcCore.s_pbProgressBarState.State. On closing, the form waits for a running poll before it
 * disconnects and closes the databases.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Threading;
using BradaBex;
using BradaBex.db_functions;
using BradaBex.driver_functions;
using BradaBex.config_functions;
using BradaBex.gui_functions;


namespace PikoMasterControl2_GUI
{
	/// <summary>
	///     PIKO MasterControl Main Form
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Closes the debug log only in demo mode. The field is then cleared, so a later
        /// LogMessage call writes nothing.
        /// </summary>
        private void CloseLogFile()
        {
            if (Program_Core.Demomode == true)
            {
                if (m_swDebugLog != null)
                    m_swDebugLog.Close();
                m_swDebugLog = null;
            }
        }

        /// <summary>
        /// Writes nothing unless Program_Core.Demomode is true and m_swDebugLog is open. Each log
        /// line holds the current time converted to UTC, then " Host: ", the host, a colon, the
        /// port and the message, while the console gets only the bare message.
        /// </summary>
        private void LogMessage(String i_szMessage, String i_szHost, UInt16 i_nDPort)
        {
            if (Program_Core.Demomode == true)
            {
                if (m_swDebugLog != null)
                {
                    m_swDebugLog.WriteLine(DateTime.Now.ToUniversalTime() 
                        + " Host: "+ i_szHost + ":" + i_nDPort.ToString() + " " + i_szMessage);
                    Console.WriteLine(i_szMessage);
                }
            }
        }

        #region Constructor

        ///<summary>
        ///  Constructor of the MainForm
        ///</summary>
		public MainForm(bool i_bDebug)
		{
			//
			// This call is necessary for the Visual Designer
			//
			this.InitializeComponent();

            //Create the core program => singleton
            m_pcCore = new Program_Core(i_bDebug);

            //mutex with initializing value 0
            s_sGetOnlineDataLock = new Semaphore(0, 1);
            // Both semaphores have a maximum count of 1 and start at 0. The Release calls below
            // give each one a single free slot, and a second Release without a WaitOne would
            // exceed the maximum and throw SemaphoreFullException.
            s_sCloseWindow = new Semaphore(0, 1);
            //semaphores with initializing value 1
            s_sGetOnlineDataLock.Release(1);
            // s_sGetOnlineDataLock lets only one of the poller's GetOnlineData and the disconnect
            // code use the driver's online calls at a time. The poller's DoWork holds
            // s_sCloseWindow for its whole run so that FormClosing can wait for it.
            s_sCloseWindow.Release(1);
            // Sets the backing field directly, so gui_btnConnectNow is not touched before the form
            // is loaded.
            m_bConnection = false;
            // No log stream is opened here, and LogMessage and CloseLogFile both accept a null
            // m_swDebugLog.
            m_swDebugLog = null;
        }
        #endregion

        #region Event handling
        #region Form events
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
         {
             // Set first so that backgroundWorkerGetOnlineData_RunWorkerCompleted does not start
             // timerGetOnlineData again while the form closes.
             m_bIsClosed = true;
             this.timerGUIControl.Stop();

             // CancelAsync only raises a flag. DoWork checks CancellationPending after the fetch,
             // and the completion handler then returns early.
             backgroundWorkerGetOnlineData.CancelAsync();
             // Blocks the UI thread while a poll holds s_sCloseWindow. The slot is released at
             // once because the semaphore only serves as a gate here.
             s_sCloseWindow.WaitOne();
             s_sCloseWindow.Release();

             // Runs only after the poll has finished. The disconnect path also takes
             // s_sGetOnlineDataLock, stops the polling timer and sets the state to OFFLINE.
             DoConnectDisconnect(true);

            //Close opened DB Connections if any
             m_pcCore.s_dbfDataBaseHandler.CloseActualProject();

             // m_mcMainConfig is still null when MainForm_Load returned before creating it, for
             // example when no config file was found.
             if (m_mcMainConfig != null)
             {
                 m_mcMainConfig.Close(); //close db       
             }
        }

        /// <summary>
        /// handle controls wihch are only enabled, if one pv plant exists
        /// </summary>
        /// <param name="i_nProjectCount">number of current projects</param>
        private void HandleProjectDependentControls(int i_nProjectCount)
        {
            // Five controls depend on at least one project existing. With zero projects they are
            // disabled, Connection is cleared, which also disables gui_btnConnectNow, and the
            // first-project wizard is offered.
            if (i_nProjectCount > 0)
            {
                this.gui_btnAddInverter.Enabled = true;
                this.gui_grpBoxReimbursement.Enabled = true;
                this.gui_groupBoxVarDef.Enabled = true;

                this.gui_btnDelete.Enabled = true;
                this.gui_btnOpen.Enabled = true;
                
            }
            else
            {
                this.gui_btnAddInverter.Enabled = false;
                this.gui_grpBoxReimbursement.Enabled = false;
                this.gui_groupBoxVarDef.Enabled = false;
                this.gui_btnOpen.Enabled = false;
                this.gui_btnDelete.Enabled = false;
                // Clearing Connection here makes the Connect button unusable until a project with
                // inverters exists.
                Connection = false;
                FirstProject();
            }
        }


		/// <summary>
		/// Fits an image inside a maximum box while keeping its aspect ratio, and never enlarges
		/// it. Example: a 400x100 image in a 200x200 box gives a width factor of 0.5 and a height
		/// factor of 2.0, so the result is 200 by (int)(100*0.5)=50. A 100x50 image in the same box
		/// keeps its own size because both factors are at least 1.
		/// </summary>
		private void CalculateNewPictureSize(
            Image i_iImage, int i_nMaxWidth, int i_nMaxHeight, 
            out int i_nNewWidth, out int i_nNewHeight)
		{
            i_nNewHeight = 0;
            i_nNewWidth = 0;
            double dbScaleFactorWidth = (double)i_nMaxWidth / (double)i_iImage.Width;
            double dbScaleFactorHeight = (double)i_nMaxHeight / (double)i_iImage.Height;
            
            //if image width/height is smaller than max width/height return
            if (dbScaleFactorWidth >= 1.0 && dbScaleFactorHeight >= 1.0)
			{
                i_nNewHeight = i_iImage.Height;
                i_nNewWidth = i_iImage.Width;
				return;
			}
            
            // The smaller factor belongs to the side that overflows most, so that side is set to
            // its maximum and the other side is scaled by the same factor.
            if (dbScaleFactorWidth < dbScaleFactorHeight)
			{
				// ... and multiply max width with factor to calculate new height
                i_nNewWidth = i_nMaxWidth;
                // The cast truncates, so 0.9 of a pixel becomes 0.
                i_nNewHeight = (int)(i_iImage.Height * dbScaleFactorWidth);
			}
			else
			{
				// if height is greater then calculate factor to scaling image width
				// ... and multiply max height with factor to calculate new width
                i_nNewHeight = i_nMaxHeight;
                i_nNewWidth = (int)(i_iImage.Width * dbScaleFactorHeight);
			}
		}

        /// <summary>
        /// Runs the startup sequence on the UI thread while the start dialog worker waits on
        /// m_mcMainConfig, LanguageInitialized, m_bInitStatus and m_bCloseDialog. Every early
        /// return calls Close so that the form does not stay open half initialized.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            //set inital loading information variable
            m_bInitStatus = true;
            //show the start dialog
            m_bCloseDialog = false;
            // The dialog worker starts before m_mcMainConfig exists, and its DoWork polls every
            // 100 ms until the assignment below.
            this.backgroundWorkerStartDialog.RunWorkerAsync();
            
            m_bIsClosed = false;

            #region Load config file
                // The per-user config lives under the roaming ApplicationData folder. If it is
                // missing, the machine-wide copy under CommonApplicationData is copied into that
                // folder once.
                string szConfigSubPath = "\\EVRAVAN Solar Electric GmbH\\PIKO Master Control\\";
                string szUserConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + szConfigSubPath;
                string szCommonConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + szConfigSubPath;
                string szConfigFile = szUserConfigPath + "pmc.config";
                if (!File.Exists(szConfigFile))
                {
                    //no user config file => copy the common one
                    szConfigFile = szCommonConfigPath + "pmc.config";
                    if (!File.Exists(szConfigFile))
                    {
                        // With neither file present the form closes, and m_mcMainConfig stays
                        // null.
                        MessageBox.Show("Couldn't find config file!\nPlease reinstall your software!", "Error");
                        Close();
                        return;
                    }
                    try
                    {
                        Directory.CreateDirectory(szUserConfigPath);
                        // File.Copy without overwrite would throw if the target existed, but this
                        // branch only runs when it does not.
                        File.Copy(szConfigFile, szUserConfigPath + "pmc.config");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(String.Format("Could´nt create config file cause of {0}!\nPlease reinstall your software!", ex.Message), "Error");
                        Close();
                        return;
                    }
                }
                // Always built from the per-user folder, which either already held pmc.config or
                // has just received the copy.
                m_mcMainConfig = new pmc_mainConfig(
                    szUserConfigPath, "pmc.config",
                    m_pcCore.s_dbfDataBaseHandler);
            #endregion

            // Create new Hastable
            m_htInverterInformations = new Hashtable();
			
            // *** Initialize Configuration *** //
            if (m_mcMainConfig.Open() == false)
            {
                // Opening the config is fatal. Clearing m_bInitStatus releases the start dialog
                // worker from its language wait, and m_bCloseDialog ends it.
                m_bInitStatus = false;
                m_bCloseDialog = true;
                // Logs the driver's WinSockOK value to the console after the config fails to open.
                Console.WriteLine("Main Config failed! {0}", m_pcCore.s_dwInverterDriver.WinSockOK.ToString());
                //fatal error => close program
                Close();
                return;
            }

            #region Handle settings
                // Handle sql expire date
                m_mcMainConfig.ExpireDate = Program.m_dtEndTime;
                #region handle pictures

                
                // These are relative paths, so they resolve against the process's current working
                // directory.
                if (Directory.Exists(@"img"))
                {
                    #region pmc_icon
                    if (File.Exists(@"img//logo.png"))
                    {
                        pictureBoxIcon.ImageLocation = @"img//logo.png";
                    }
                    #endregion

                    #region Branding/evravan logo
                    // The logo is fitted into the box's MaximumSize, and the box then shrinks and
                    // moves as computed below.
                    int nMaxLogoWidth = pictureBoxLogo.MaximumSize.Width;
                    int nMaxLogoHeight = pictureBoxLogo.MaximumSize.Height;
                    int nRealLogoWidth = nMaxLogoWidth;
                    int nRealLogoHeight = nMaxLogoHeight;

                    // The first existing file wins, in this order: branding.jpg, branding.png,
                    // branding.gif, evravan.jpg.
                    if (File.Exists(@"img//branding.jpg"))
                    {
                        pictureBoxLogo.ImageLocation = @"img//branding.jpg";
                        // When a logo file exists, its size overwrites the real width and height
                        // that were preset to the maximum.
                        CalculateNewPictureSize(pictureBoxLogo.Image, nMaxLogoWidth, nMaxLogoHeight,
                            out nRealLogoWidth, out nRealLogoHeight);
                    }
                    else if (File.Exists(@"img//branding.png"))
                    {
                        pictureBoxLogo.ImageLocation = @"img//branding.png";
                        CalculateNewPictureSize(pictureBoxLogo.Image, nMaxLogoWidth, nMaxLogoHeight,
                            out nRealLogoWidth, out nRealLogoHeight);
                    }
                    else if (File.Exists(@"img//branding.gif"))
                    {
                        pictureBoxLogo.ImageLocation = @"img//branding.gif";
                        CalculateNewPictureSize(pictureBoxLogo.Image, nMaxLogoWidth, nMaxLogoHeight,
                                                out nRealLogoWidth, out nRealLogoHeight);
                    }
                    else if (File.Exists(@"img//evravan.jpg"))
                    {
                        pictureBoxLogo.ImageLocation = @"img//evravan.jpg";
                        CalculateNewPictureSize(pictureBoxLogo.Image, nMaxLogoWidth, nMaxLogoHeight,
                            out nRealLogoWidth, out nRealLogoHeight);
                    }
                    // With no logo file found, the real size equals the maximum, so no resize and
                    // no shift happens.
                    if (nRealLogoWidth < nMaxLogoWidth)
                    {
                        pictureBoxLogo.Width = nRealLogoWidth;
                    }
                    if (nRealLogoHeight < nMaxLogoHeight)
                    {
                        pictureBoxLogo.Height = nRealLogoHeight;
                        
                    }
                        // The shrunken box is right-aligned and vertically centred within its
                        // original area. Example: a 200x100 maximum and a 150x50 real size give
                        // Left += 50 and Top += 25.
                        pictureBoxLogo.Left += nMaxLogoWidth - nRealLogoWidth;
                        pictureBoxLogo.Top += (nMaxLogoHeight - nRealLogoHeight) / 2;
                    #endregion
                }
                else
                {
                    // Without the img folder, picBoxInfo has no fallback image.
                    picBoxInfo.ErrorImage = null;
                }
                #endregion

                // Load picture for info tab
                bool bInfoPictureSet = false;
                bool bLastProjectFailed = false;
                // With a current project open, that project's "InfoPicture" value, if not empty,
                // is used for the info tab.
                if (m_mcMainConfig.getActualProject()!=null)
                {
                    if (m_pcCore.s_dbfDataBaseHandler.ProjectConfig != null)
                    {
                        string szPictureName = m_pcCore.s_dbfDataBaseHandler.ProjectConfig.getConfigValue("InfoPicture", "");
                        if (szPictureName != "")
                        {
                            picBoxInfo.ImageLocation = szPictureName;
                            bInfoPictureSet = true;
                        }
                    }
                }
                else
                {
                    // Projects exist but none could be opened as the current one, so a warning is
                    // shown after the start dialog has been closed.
                    if (m_mcMainConfig.ProjectMap.Count > 0)
                    {
                        bLastProjectFailed = true;
                    }
                }

                // Without a project picture, the first of info.jpg, info.png and info.gif that
                // exists is used.
                if (bInfoPictureSet == false)
                {

                    if (Directory.Exists(@"img"))
                    {
                        if (File.Exists(@"img//info.jpg"))
                        {
                            picBoxInfo.ImageLocation = @"img//info.jpg";
                        }
                        else if (File.Exists(@"img//info.png"))
                        {
                            picBoxInfo.ImageLocation = @"img//info.png";
                        }
                        else if (File.Exists(@"img//info.gif"))
                        {
                            picBoxInfo.ImageLocation = @"img//info.gif";
                        }
                    }
                }

				//initialize error picture for custom image logo in info tab
                //prepare info tab picture box
                if (Directory.Exists(@"img"))
                {

                    // The same default info picture also becomes ErrorImage, so a project picture
                    // path that fails to load shows it instead. If none of the files exists,
                    // ErrorImage is set to null.
                    Image imgPicture = null;
                    if (File.Exists(@"img//info.jpg"))
                    {
                        imgPicture = Image.FromFile(@"img//info.jpg");
                    }
                    else if (File.Exists(@"img//info.png"))
                    {
                        imgPicture = Image.FromFile(@"img//info.png");
                    }
                    else if (File.Exists(@"img//info.gif"))
                    {
                        imgPicture = Image.FromFile(@"img//info.gif");
                    }
                    picBoxInfo.ErrorImage = imgPicture;
                }

                //Project Path
                m_mcMainConfig.ProjectPath =
                Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                + "\\"
                + m_pcCore.s_dbfDataBaseHandler.translate("Str_ProgramName", "PIKO Master Control V2.0")
                + "\\"
                + m_pcCore.s_dbfDataBaseHandler.translate("Str_Projects", "Projects");


                //initialize layout controls
                if (m_mcMainConfig.ProjectHash != null
                    && m_mcMainConfig.ProjectHash.Count > 0
                    && m_mcMainConfig.getActualProject() != null)
                {
                    // Connect is enabled only when projects exist, one is open as the current
                    // project and its inverter table holds at least one entry.
                    if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable != null
                        && m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count > 0)
                    {
                        Connection = true;
                    }
                    else
                    {
                        Connection = false;
                    }
                }
                else
                {
                    Connection = false;
                }

                //start progressbar timer
                this.timerProgressbar.Start();

                //create language combobox
                ArrayList alLanguages = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.getLanguages();
                // The language combo box lists the language names in the order getLanguages
                // returns them. A null list leaves the box empty.
                cBoxLanguage.Items.Clear();
                if (alLanguages != null)
                {
                    foreach (BradaBex.db_functions.pmc_db_localization.Language objLang in alLanguages)
                    {
                        cBoxLanguage.Items.Add(objLang.Name);

                    }
                }
                // Only the UI culture follows the configured LCID, and the CultureInfo constructor
                // throws for an LCID it does not support.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(m_mcMainConfig.LCID);
                m_pcCore.s_gfGraphFunctions.ReportingsSettings.LanguageID = m_mcMainConfig.LCID;
                m_pcCore.s_efExportHandler.Language = m_mcMainConfig.LanguageName;
                

                //initialize configuration controls
                m_pcCore.s_dbfDataBaseHandler.translateControl(toolTipGlobal, this, m_mcMainConfig.InitialWait);
                
                #region Initialize master settings
                    //Initialize programm settings and version information
                    labelVersionshort.Text = pmc_db_functions.InitVersion(true);
                    // The long version label combines the translated program name with the long
                    // version string, and labelVersionshort gets the short one.
                    labelVersion.Text = m_pcCore.s_dbfDataBaseHandler.translate("Str_ProgramName", "PIKO Master Control V2.0") + " Version "
                                    + pmc_db_functions.InitVersion(false);
                    
                    //set form text
                    this.Text = m_mcMainConfig.WindowText;

                    //initialize current plant
                    labelPlantName.Text = m_mcMainConfig.ProjectName;
                    // Places the plant name directly to the right of its caption label.
                    labelPlantName.Left = gui_labelPlant.Left + gui_labelPlant.Size.Width;
                
                #endregion
                
                // create chart for total power generation
                m_pcCore.s_gfGraphFunctions.CreateReportingGraph(this.reportingGraphCtrl);

                //create current chart
                m_pcCore.s_gfGraphFunctions.CreateCurrentGraph(this.currentGraphCtrl);
                #region Initialize project settings
                    // The reporting tab is initialised only when a project configuration was
                    // loaded.
                    if (m_pcCore.s_dbfDataBaseHandler.ProjectConfig != null)
                    {
                        //initialize information tab in gui
                        this.InitializeReportingTab();
                    }

                    //Create project path if doesn't exist
                    if (!Directory.Exists(m_mcMainConfig.ProjectPath))
                    {
                        // The projects folder path contains translated strings, so it can differ
                        // between languages, and it is created on demand.
                        Directory.CreateDirectory(m_mcMainConfig.ProjectPath);
                    }

                    // Initialize list sorter for listview
                    this.m_lvcsProjectSorter = new ListViewColumnSorter();
                    // Assign the ListViewItemSorter to the ListView:
                    this.listViewProjects.ListViewItemSorter = this.m_lvcsProjectSorter;
				#endregion
                
                // A registered install shows the user and company and disables gui_btnRegister,
                // while an unregistered one keeps the button enabled.
                if (m_mcMainConfig.IsRegistered)
                {
                    gui_labelRegistrationInfo.Text = m_pcCore.s_dbfDataBaseHandler.translate("gui_labelRegistrationInfo", "Registered for ") + m_mcMainConfig.RegisteredUser + ", " + m_mcMainConfig.RegisteredCompany;
                    gui_btnRegister.Enabled = false;
                }
                else
                {
                    gui_labelRegistrationInfo.Text = m_pcCore.s_dbfDataBaseHandler.translate("gui_labelNotRegistered", "Not registered!");
                }

                //wait some more time before closing info dialog
                Thread.Sleep(1500);

                // Ends the start dialog worker's DoEvents loop, and that worker then closes the
                // dialog.
                m_bCloseDialog = true;

                // This warning is shown only after m_bCloseDialog has been set.
                if (bLastProjectFailed == true)
                {
                    MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_InitLastProjectFailed", "MsgBox_InitLastProjectFailed"),
                    m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Warning", "Warning"));
                }
                // timerGUIControl keeps the buttons in step with the state from now on, and
                // timerStart performs the one-time wizard checks on its first tick.
                this.timerGUIControl.Start();
                this.timerStart.Start();
            #endregion
        }


		#endregion
        #endregion

        #region Properties
        /// <summary>
        /// Handle layout in dependancy of the current connection
        /// </summary>
        public bool Connection
		{
			get
			{
				// Holds whether connecting is allowed. timerGUIControl_Tick may still disable the
				// button during busy states without changing this flag.
				return m_bConnection;
			}
			set
			{
				// Each assignment also sets gui_btnConnectNow.Enabled to the same value, so
				// assigning true again re-enables the button.
				m_bConnection = value;

                this.gui_btnConnectNow.Enabled = value;
			}
		}

        /// <summary>
        /// false starts the chain connect -> download -> insert -> live values; true stops the live
        /// values, disconnects the driver and sets the controls back.
        /// </summary>
        private void DoConnectDisconnect(bool i_bDisconnect)
        {
            if (i_bDisconnect)
            {
                // Stopping the timer first keeps a new poll from starting while the driver is torn
                // down.
                this.timerGetOnlineData.Stop();
                // Waits for a running GetOnlineData, which holds the same lock.
                s_sGetOnlineDataLock.WaitOne();
                // The online session is closed before the driver connection itself, while the lock
                // is held.
                m_pcCore.s_dwInverterDriver.DisconnectOnline();
                m_pcCore.s_dwInverterDriver.Disconnect();
                s_sGetOnlineDataLock.Release();
                m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.OFFLINE;
                gui_btnConnectNow.Text = m_pcCore.s_dbfDataBaseHandler.translate("gui_btnConnectNow", "Connect");
                // After disconnecting, Connect is enabled only if the current configuration has at
                // least one inverter.
                Connection = m_pcCore.s_dbfDataBaseHandler.ConfigDB != null &&
                    m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable != null &&
                    m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count > 0;
                this.gui_groupBoxPlants.Enabled = true;
            }
            else if (!backgroundWorkerConnect.IsBusy)
            {
                m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.CONNECTING;
                this.gui_groupBoxPlants.Enabled = false;
                Connection = false;
                // The plant group and the Connect button stay disabled until the connect worker's
                // completion code enables them again.
                backgroundWorkerConnect.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Any state other than ONLINE and ONLINE_REFRESH, including OFFLINE, leads to a connect
        /// attempt.
        /// </summary>
        private void gui_btnConnectNow_Click(object sender, EventArgs e)
        {
            // The caption says Disconnect in the connected states (timerGUIControl_Tick).
            DoConnectDisconnect(m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.ONLINE ||
                m_pcCore.s_pbProgressBarState.State == pmc_gui_progressbar.PBState.ONLINE_REFRESH);
        }

       
       
        #endregion

        #region Progress bar
            /// <summary>
            /// Copies the shared progress state into the status label and the progress bar on every
            /// tick.
            /// </summary>
            private void OnProgressbarTimerTick(object sender, EventArgs e)
            {
                // Returns early when both the control and the state already use the marquee style
                // and the label already shows the state's description, so nothing is reassigned on
                // that tick.
                if (ProgressBar.Style == ProgressBarStyle.Marquee
                    && m_pcCore.s_pbProgressBarState.Style == (short)BradaBex.gui_functions.pmc_gui_progressbar.styleType.MARQUEE
                 && gui_labelState.Text == m_pcCore.s_pbProgressBarState.StateDescription)
                {
                    return;
                }

                this.gui_labelState.BackColor = m_pcCore.s_pbProgressBarState.BackgroundColor;
                this.gui_labelState.ForeColor = m_pcCore.s_pbProgressBarState.ForegroundColor;
                this.gui_labelState.Text = m_pcCore.s_pbProgressBarState.StateDescription;

                // Progress and Range are converted to int for the control. The range comes first,
                // so a progress beyond the old maximum fits.
                ProgressBar.Maximum = Convert.ToInt32(m_pcCore.s_pbProgressBarState.Range);
                // ProgressBar throws ArgumentOutOfRangeException if the value exceeds Maximum, so
                // Progress must not exceed Range.
                ProgressBar.Value = Convert.ToInt32(m_pcCore.s_pbProgressBarState.Progress);

                // The block style is shown as Blocks.
                if (m_pcCore.s_pbProgressBarState.Style == (short)BradaBex.gui_functions.pmc_gui_progressbar.styleType.BLOCK_PERCENT)
                {
                    ProgressBar.Style = ProgressBarStyle.Blocks;
                }
                else if (m_pcCore.s_pbProgressBarState.Style == (short)BradaBex.gui_functions.pmc_gui_progressbar.styleType.MARQUEE)
                {
                    ProgressBar.Style = ProgressBarStyle.Marquee;
                }

                //Show progressbar info
                if(m_pcCore.s_pbProgressBarState.ShowPercentage)
                {
                    this.gui_labelPercent.Visible = true;
                    // Example: Value 30 and Maximum 120 give 0.25 * 100, which is shown as
                    // "(25%)".
                    this.gui_labelPercent.Text =  "(" + ((float)ProgressBar.Value / (float)ProgressBar.Maximum * 100d).ToString("f0") + "%)";
                }
                else
                {
                    this.gui_labelPercent.Visible = false;
                }
            }
            private void gui_btnCancelDownl_Click(object sender, System.EventArgs e)
            {
                // The cancel button is disabled so the interrupt is requested only once.
                gui_btnCancelDownl.Enabled = false;
                m_pcCore.s_dwInverterDriver.InterruptDownload();
            
            }
		#endregion
        #region EVRAVAN ONLINE Data Collector Background Thread
        
        /// <summary>
        /// Runs on a worker thread. It connects if needed, fetches the online data and returns an
        /// OnlineStates value through e.Result.
        /// </summary>
        private void backgroundWorkerGetOnlineData_DoWork(object sender, DoWorkEventArgs e)
        {                                
            // Held for the whole run so that MainForm_FormClosing waits until the fetch has
            // finished.
            s_sCloseWindow.WaitOne();
            // Both locks are released also when the driver throws.
            try
            {
                bool bConnected = false;

                // ONLINE means a connection already exists. The state is switched to
                // ONLINE_REFRESH for the duration of the fetch instead of reconnecting, and it is
                // switched back at the end.
                if (m_pcCore.s_pbProgressBarState.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.ONLINE)
                {
                    m_pcCore.s_pbProgressBarState.State = BradaBex.gui_functions.pmc_gui_progressbar.PBState.ONLINE_REFRESH;
                    bConnected = true;
                }
                else
                {
                    // In any other state, such as CHECK_ONLINECONNECTIVITY, a new online
                    // connection is opened, and its result decides whether data is fetched.
                    bConnected = m_pcCore.s_dwInverterDriver.ConnectOnline();
                }


                if (bConnected)
                {
                    // The same lock is taken by DoConnectDisconnect(true), so DisconnectOnline
                    // cannot run during GetOnlineData.
                    s_sGetOnlineDataLock.WaitOne();
                    try
                    {
                        // The driver is told how many inverters the current configuration holds.
                        e.Result = m_pcCore.s_dwInverterDriver.GetOnlineData(m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count);
                    }
                    finally
                    {
                        s_sGetOnlineDataLock.Release();
                    }
                }
                else
                {
                    // Without a connection the result is reported as no connection, and the
                    // completion handler then falls back to OFFLINE.
                    e.Result = BradaBex.driver_functions.pmc_driver_wrapper.OnlineStates.OnlineState_NoConnection;
                }
            }
            finally
            {
                s_sCloseWindow.Release();
            }

            // The cancel flag is checked only after the fetch. Setting e.Cancel makes
            // RunWorkerCompleted return before it reads e.Result, which BackgroundWorker does not
            // allow after cancellation.
            if (((BackgroundWorker)sender).CancellationPending)
            {
                e.Cancel = true;
            }
            // Restores ONLINE only if the state is still the one set above. Any other state
            // set meanwhile is left alone.
            if (m_pcCore.s_pbProgressBarState.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.ONLINE_REFRESH)
            {
                m_pcCore.s_pbProgressBarState.State = BradaBex.gui_functions.pmc_gui_progressbar.PBState.ONLINE;
            }
                
        }
        /// <summary>
        /// Runs on the UI thread. After a good result, the timer is restarted only in ONLINE
        /// and only if the form is not closing. After a failure, it is stopped and the UI returns
        /// to the Connect state.
        /// </summary>
        private void backgroundWorkerGetOnlineData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //if close
            if (e.Cancelled)
            {                
                // The form is closing, so no state, timer or control is changed.
                return; //nothing to do
            }

            // e.Result holds an OnlineStates value when the work was not cancelled and did not
            // fail; a failure counts as no connection.
            m_osState = (e.Error == null) ? (BradaBex.driver_functions.pmc_driver_wrapper.OnlineStates)e.Result : BradaBex.driver_functions.pmc_driver_wrapper.OnlineStates.OnlineState_NoConnection;
            // OK and NoPower both count as a working connection, and any other value leads to the
            // offline branch.
            if (m_osState == BradaBex.driver_functions.pmc_driver_wrapper.OnlineStates.OnlineState_OK || m_osState == BradaBex.driver_functions.pmc_driver_wrapper.OnlineStates.OnlineState_NoPower)
            {
                //if not stoped from user
                if (m_pcCore.s_pbProgressBarState.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.CHECK_ONLINECONNECTIVITY)
                {
                    // CHECK_ONLINECONNECTIVITY is turned into ONLINE, which the following check then
                    // uses to restart polling.
                    m_pcCore.s_pbProgressBarState.State = BradaBex.gui_functions.pmc_gui_progressbar.PBState.ONLINE;
                    // The button caption changes to Disconnect once the connectivity check has
                    // succeeded.
                    gui_btnConnectNow.Text = m_pcCore.s_dbfDataBaseHandler.translate("gui_btnDisconnect", "Disconnect");
                }
                if (m_pcCore.s_pbProgressBarState.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.ONLINE)
                {
                    //Restart timer if no write access is needed
                    if (m_bIsClosed == false)
                    {
                        // Polling continues only through this restart, because each tick starts a
                        // single run.
                        this.timerGetOnlineData.Start();
                    }
                }
            }
            else
            {
                // The failure time is stored as the current project's last connection, written
                // with the "yyyy-MM-dd HH:mm:ss" pattern in the en-US culture.
                m_mcMainConfig.getActualProject().LastConnection = System.DateTime.Now;
                m_pcCore.s_dbfDataBaseHandler.ProjectConfig.setConfigValue("LastConnect", m_mcMainConfig.getActualProject().LastConnection.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")));

                // Polling stops after a failure and is started again only by a new connect.
                this.timerGetOnlineData.Stop(); //stop timer

                MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_NoOnlineDataAvailable", "MsgBox_NoOnlineDataAvailable"),
                    m_pcCore.s_dbfDataBaseHandler.translate("MsgBox_Info", "Info"));

                gui_btnConnectNow.Text = m_pcCore.s_dbfDataBaseHandler.translate("gui_btnConnectNow", "gui_btnConnectNow"); ;

                // OFFLINE keeps Download All available while Connect is shown again.
                m_pcCore.s_pbProgressBarState.State = BradaBex.gui_functions.pmc_gui_progressbar.PBState.OFFLINE;

            }
            //clear errors                               
            m_pcCore.s_dwInverterDriver.ClearErrors();
    

            // Both branches end with Connect enabled and the plant list unlocked.
            Connection = true;
            this.gui_groupBoxPlants.Enabled = true;

        }
        /// <summary>
        /// A tick is skipped while the previous poll is still running, so runs never overlap.
        /// </summary>
        private void timerGetOnlineData_Tick(object sender, System.EventArgs e)
        {
            if (this.backgroundWorkerGetOnlineData.IsBusy == false)
            {
                backgroundWorkerGetOnlineData.RunWorkerAsync();
            }
        }

        #endregion
        #region START ACTIONS
        /// <summary>
        /// Runs once, because the timer is stopped first, and performs the startup wizard checks
        /// after the form is shown.
        /// </summary>
        private void timerStart_Tick(object sender, System.EventArgs e)
        {
            bool bConditionHit = false;
            timerStart.Stop();

            // With zero projects this starts the first-project wizard through
            // HandleProjectDependentControls.
            HandleProjectDependentControls(m_mcMainConfig.ProjectMap.Count);

            if (m_mcMainConfig.ProjectMap != null && m_mcMainConfig.ProjectMap.Count > 0
                && m_mcMainConfig.getActualProject() != null)
            {
                // A current project without inverters starts the inverter wizard and keeps the
                // settings tab selected.
                if (m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable == null
                    || m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Count == 0)
                {
                    bConditionHit = true;
                    NoInverter();
                }
            }
            // In every other case where a current project exists, the reporting tab is opened.
            if (bConditionHit == false && m_mcMainConfig.getActualProject() != null)
            {
                tabControlMain.SelectedTab = gui_tabPageReporting;
            }
        }
        #endregion

        #region Constant control
        /// <summary>
        /// in this timer method are all controls enabled/disabled which rely to a specific state or which must be checked all the time
        /// </summary>
        private void timerGUIControl_Tick(object sender, System.EventArgs e)
        {
            //if state waiting, then show download all button
            if (m_pcCore.s_pbProgressBarState.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.ONLINE_REFRESH
                || m_pcCore.s_pbProgressBarState.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.ONLINE
                || m_pcCore.s_pbProgressBarState.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.OFFLINE)
            {
                // Download All is enabled only in the ONLINE, ONLINE_REFRESH and OFFLINE states.
                gui_btnDownloadAll.Enabled = true;
            }
            else
            {
                // Download All is disabled in every busy state, such as CONNECTING, DOWNLOAD_DATA
                // and INSERT_DATA.
                gui_btnDownloadAll.Enabled = false;
            }

            // During connecting, downloading and inserting, Connect must not be pressed.
            if (m_pcCore.s_pbProgressBarState.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.CONNECTING
                || m_pcCore.s_pbProgressBarState.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.DOWNLOAD_DATA
                || m_pcCore.s_pbProgressBarState.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.INSERT_DATA)
            {
                // In the CONNECTING, DOWNLOAD_DATA and INSERT_DATA states, Connect is disabled
                // directly, without changing the Connection flag.
                gui_btnConnectNow.Enabled = false;
            }
            else if (Connection == true)
            {
                // Assigning the unchanged flag re-enables the button that a busy state disabled
                // above.
                Connection = true;
            }
            // The caption follows the state on every tick, showing Disconnect while online and
            // Connect otherwise.
            if (m_pcCore.s_pbProgressBarState.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.ONLINE
            || m_pcCore.s_pbProgressBarState.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.ONLINE_REFRESH)
            {
                gui_btnConnectNow.Text = m_pcCore.s_dbfDataBaseHandler.translate("gui_btnDisconnect", "Disconnect");
            }
            else
            {
                gui_btnConnectNow.Text = m_pcCore.s_dbfDataBaseHandler.translate("gui_btnConnectNow", "Connect");
            }
        }
        
        
        #endregion

        #region Startdialog Background Thread
        /// <summary>
        /// Runs on a worker thread and owns the start dialog, which is created, painted and closed
        /// on this thread.
        /// </summary>
        private void backgroundWorkerStartDialog_DoWork(object sender, DoWorkEventArgs e)
        {           
            m_dStartDialog=null;
            // Waits for MainForm_Load to create m_mcMainConfig, checking every 100 ms.
            while(m_mcMainConfig==null)
            {
                Thread.Sleep(100);
            }
            // Waits until the language is ready, or until Load clears m_bInitStatus after a failed
            // config open.
            while (m_mcMainConfig.LanguageInitialized == false && m_bInitStatus )
            {
                Thread.Sleep(100);
            }
            // When the language was never initialised, no dialog is shown, but the loop below
            // still waits for m_bCloseDialog.
            if (m_mcMainConfig.LanguageInitialized== true)
            {            
                //initialize instance of startup dialog window
                m_dStartDialog = new Startdialog();
                m_dStartDialog.m_dbHandler = m_pcCore.s_dbfDataBaseHandler;
                m_dStartDialog.m_mcMainConfig = m_mcMainConfig;
                m_dStartDialog.Show();

                //do visible
                //do update            
                m_dStartDialog.Refresh();
            }
            
            //wait for program init
            while (m_bCloseDialog == false)
            {
                // Waits until MainForm_Load sets m_bCloseDialog, including its final 1.5 s pause;
                // meanwhile the dialog, which lives on this thread, is painted.
                Application.DoEvents();
                // The 100 ms sleeps limit both this polling and the dialog's repaint rate.
                Thread.Sleep(100);
            }
            // The dialog is closed on the same thread that created it.
            if(m_dStartDialog != null)
                m_dStartDialog.Close();
            
        }
        #endregion
        #region Function regarding wizard
        /// <summary>
        /// Moves the mouse pointer to the centre of a control. Location is relative to the parent,
        /// so it is converted through the parent's PointToScreen. Example: location (10,20), a
        /// parent whose client origin is at screen point (100,200) and a size of 80x30 give
        /// (150,235).
        /// </summary>
        void SetWizardCursor(Control i_cControl)
        {
             Point P = new Point();
            if(i_cControl.Parent == null)
            {
                P = i_cControl.PointToScreen(i_cControl.Location);
            }
            else{
            P = i_cControl.Parent.PointToScreen(i_cControl.Location);
            }
            P.X = P.X + i_cControl.Width / 2;
            P.Y = P.Y + i_cControl.Height / 2;
            Cursor.Position = P;
        }

        /// <summary>
        /// Offers the create-project wizard. Yes opens the PV plants settings page, moves the
        /// pointer onto gui_btnNew and shows the wizard tooltip with a delay of 32000. No restores
        /// the normal tooltips and opens the settings tab. This method does not start
        /// timerWizardEnd.
        /// </summary>
        public void FirstProject()
        {
            toolTipGlobal.Active = false;
            toolTipWizard.Active = true;
            if (MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_NoProject", "MsgBox_NoProject"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Wizard", "MsgBox_Wizard"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                gui_tabSettings.SelectedTab = gui_tabPagePVPlants;
                tabControlMain.SelectedTab = gui_tabPageSettings;
                SetWizardCursor(gui_btnNew);
                toolTipWizard.SetToolTip(gui_btnNew, m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("gui_tt_btnNew", "gui_tt_btnNew"));
                m_pcCore.s_dbfDataBaseHandler.LocalizationDB.SetTipDelay(toolTipWizard, 32000);
            }
            else
            {
                toolTipGlobal.Active = true;
                toolTipWizard.Active = false;
                tabControlMain.SelectedTab = gui_tabPageSettings;
            }
        }

        /// <summary>
        /// Offers the add-inverter wizard. Yes opens the inverter page of the plant settings and
        /// points at gui_btnAddInverter. No switches back to normal tooltips on the PV plants page.
        /// </summary>
        public void NoInverter()
        {
            toolTipGlobal.Active = false;
            toolTipWizard.Active = true;
            if (MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_NoInverter", "MsgBox_NoInverter"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Wizard", "MsgBox_Wizard"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                gui_tabPlantSettings.SelectedTab = gui_tabPageInverter;
                gui_tabSettings.SelectedTab = gui_tabPagePlantSettings;
                tabControlMain.SelectedTab = gui_tabPageSettings;
                SetWizardCursor(gui_btnAddInverter);
                toolTipWizard.SetToolTip(gui_btnAddInverter, m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("gui_tt_btnAddInverter", "gui_tt_btnAddInverter"));
                m_pcCore.s_dbfDataBaseHandler.LocalizationDB.SetTipDelay(toolTipWizard, 32000);
            }
            else
            {
                gui_tabSettings.SelectedTab = gui_tabPagePVPlants;
                tabControlMain.SelectedTab = gui_tabPageSettings;
                toolTipGlobal.Active = true;
                toolTipWizard.Active = false;
                
            }
        }


        /// <summary>
        /// Asks whether another inverter should be added. Yes points at gui_btnAddInverter, and No
        /// points at gui_btnConnectNow on the PV plants page.
        /// </summary>
        public void NextInverter()
        {
            toolTipGlobal.Active = false;
            toolTipWizard.Active = true;
            if (MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_NextInverter", "MsgBox_NextInverter"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Wizard", "MsgBox_Wizard"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SetWizardCursor(gui_btnAddInverter);
                toolTipWizard.SetToolTip(gui_btnAddInverter, m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("gui_tt_btnAddInverter", "gui_tt_btnAddInverter"));
                m_pcCore.s_dbfDataBaseHandler.LocalizationDB.SetTipDelay(toolTipWizard, 32000);
            }
            else
            {
                gui_tabSettings.SelectedTab = gui_tabPagePVPlants;
                tabControlMain.SelectedTab = gui_tabPageSettings;
                SetWizardCursor(gui_btnConnectNow);
                toolTipWizard.SetToolTip(gui_btnConnectNow, m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("gui_tt_btnConnectNow", "gui_tt_btnConnectNow"));
                m_pcCore.s_dbfDataBaseHandler.LocalizationDB.SetTipDelay(toolTipWizard, 32000);
            }
            // Started for both answers, so the wizard tooltip is switched off when timerWizardEnd
            // ticks.
            timerWizardEnd.Start();
        }
        /// <summary>
        /// Runs once, because the timer is stopped first, and hands tooltips back to toolTipGlobal.
        /// </summary>
        private void timerWizardEnd_Tick(object sender, System.EventArgs e)
        {
            timerWizardEnd.Stop();
            toolTipWizard.Active = false;
            toolTipGlobal.Active = true;

        }
        #endregion

        /// <summary>
        /// Forwards each child page's Visible value to that page's handler, by control name.
        /// </summary>
        private void gui_tabSettings_VisibleChanged(object sender, EventArgs e)
        {
            String szCtrlName = "";
            foreach (Control cCurrent in this.gui_tabSettings.Controls)
            {
                szCtrlName = cCurrent.Name;
                
                #region switch(szCtrlName)
                switch (szCtrlName)
                {
                        #region gui_tabPageMainSettings
                    case "gui_tabPageMainSettings":
                        gui_tabPageMainSettings_VisibleChanged(cCurrent.Visible);
                        break;
                        #endregion
                        #region gui_tabPagePVPlants
                    case "gui_tabPagePVPlants":
                        gui_tabPagePVPlants_VisibleChanged(cCurrent.Visible);
                        break;
                        #endregion
                        #region gui_tabPagePlantSettings
                    case "gui_tabPagePlantSettings":
                        // gui_tabPlantSettings handles its own visibility.
                        break;
                        #endregion
                    // Any child with an unknown name is treated like the PV plants page.
                    default:
                        gui_tabPagePVPlants_VisibleChanged(cCurrent.Visible);
                        break;
                }
                #endregion
            }     
        }

        /// <summary>
        /// The plant settings pages need a current project. Without one, a message is shown and the
        /// PV plants page is selected instead.
        /// </summary>
        private void gui_tabPlantSettings_VisibleChanged(object sender, EventArgs e)
        {
            if (m_mcMainConfig.getActualProject() != null)
            {
                String szCtrlName = "";
                foreach (Control cCurrent in this.gui_tabPlantSettings.Controls)
                {
                    szCtrlName = cCurrent.Name;

                    #region switch(szCtrlName)
                    switch (szCtrlName)
                    {
                        #region gui_tabPageInverter
                        case "gui_tabPageInverter":
                            gui_tabPageInverter_VisibleChanged(cCurrent.Visible);
                            break;
                        #endregion
                        #region gui_tabPageReimbursement
                        case "gui_tabPageReimbursement":
                            gui_tabPageReimbursement_VisibleChanged(cCurrent.Visible);
                            break;
                        #endregion
                        #region gui_tabPageSensors
                        case "gui_tabPageSensors":
                            gui_tabPageSensors_VisibleChanged(cCurrent.Visible);
                            break;
                        #endregion
                        // Any child with an unknown name is handled like the inverter page.
                        default:
                            gui_tabPageInverter_VisibleChanged(cCurrent.Visible);
                            break;
                    }
                    #endregion
                }

            }
            else
            {
                MessageBox.Show(m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_NoEntry", "MsgBox_NoEntry"), m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("MsgBox_Info", "MsgBox_Info"));
                gui_tabSettings.SelectedTab = gui_tabPagePVPlants;
            }        
        }

        /// <summary>
        /// Outside ONLINE there is no live data, so the live fields show "X" until the
        /// refresh below or later timer ticks fill them.
        /// </summary>
        private void gui_tabPageInformation_Enter(object sender, EventArgs e)
        {
            if (m_pcCore.s_pbProgressBarState.State != BradaBex.gui_functions.pmc_gui_progressbar.PBState.ONLINE)
            {
                //clear online values
                txtBoxCurPower.Text = "X";
                txtBoxCO2Total.Text = "X";
                txtBoxEnergyToday.Text = "X";
                txtBoxEnergyTotal.Text = "X";
                txtBoxEuroTotal.Text = "X";
            }
            // The info tab is refreshed once on entry, and timerInfo keeps refreshing it until the
            // tab is left.
            UpdateInfoTab();
            timerInfo.Start();
        }

        private void gui_tabPageInformation_Leave(object sender, EventArgs e)
        {
            // Stops the info refresh as soon as the tab is left.
            timerInfo.Stop();
        }

        /// <summary>
        /// Opens the registration dialog modally. Only DialogResult.OK stores the data and disables
        /// the button, and any other result shows "Not registered!".
        /// </summary>
        private void gui_btnRegister_Click(object sender, System.EventArgs e)
        {
            gui_FormProgramRegistration dRegister = new gui_FormProgramRegistration();
            dRegister.m_mcMainConfig = m_mcMainConfig;
            dRegister.m_dbHandler = m_pcCore.s_dbfDataBaseHandler;
            if (dRegister.ShowDialog() == DialogResult.OK)
            {

                gui_labelRegistrationInfo.Text = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("gui_labelRegistrationInfo", "Registered for ") + dRegister.txtBoxUser.Text + ", " + dRegister.txtBoxCompany.Text;
                gui_btnRegister.Enabled = false;
                // The code, user and company are passed through EncodeTo64 before being stored in
                // the main config.
                m_mcMainConfig.MainConfig.setConfigValue("SerialNumber", m_mcMainConfig.EncodeTo64(dRegister.m_szCode));
                m_mcMainConfig.MainConfig.setConfigValue("User", m_mcMainConfig.EncodeTo64(dRegister.txtBoxUser.Text));
                m_mcMainConfig.MainConfig.setConfigValue("Company", m_mcMainConfig.EncodeTo64(dRegister.txtBoxCompany.Text));
            }
            else
            {
                gui_labelRegistrationInfo.Text = m_pcCore.s_dbfDataBaseHandler.LocalizationDB.translate("gui_labelNotRegistered", "Not registered!");
            }
        }        

    }
}
