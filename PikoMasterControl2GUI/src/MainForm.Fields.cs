/*
 * Declares the main window's controls and state, and loads the plant list on the PV plants
 * settings tab. Entering that tab calls gui_tabPagePVPlants_VisibleChanged(true), which rebuilds
 * the project list view once per visit through InitTabPVPlants and InitProjectListView. Leaving or
 * hiding the tab clears the initialized flag, so the next visit rebuilds the list.
 * backgroundWorkerInitProject_DoWork runs off the UI thread: it asks the database handler to open
 * a project by name, records success in m_bInitProjectSucceded, registers a newly opened project
 * in the main configuration, and hands the resolved name back as the worker's result. The list
 * view and the worker share m_mcMainConfig and the database handler's current project name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GlacialComponents.Controls;
using BradaBex;
using BradaBex.config_functions;
using BradaBex.driver_functions;
using BradaBex.structures;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace PikoMasterControl2_GUI
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Variables

        /// <summary>
        /// Written by backgroundWorkerInitProject_DoWork on the worker's thread, so it reflects
        /// only the most recent project init. Within that method it also gates whether the init
        /// registers a new project in the main configuration.
        /// </summary>
        private bool m_bInitProjectSucceded;
        private bool m_bConnectOK;
        private bool m_bDownloadOK;
        private bool m_bDontConnect;
        private bool m_bDownloadAll;
        /// <summary>
        /// True only while InitTabPVPlants runs, so gui_tabPagePVPlants_VisibleChanged does not
        /// start a second rebuild of the project list from inside the first.
        /// </summary>
        private bool m_bPVPLantTabInitializing;
        /// <summary>
        /// True once the project list has been built for the current visit to the PV plants tab. It
        /// is cleared on Leave and on VisibleChanged(false), so the list is rebuilt, picking up
        /// projects added meanwhile, the next time the tab is shown.
        /// </summary>
        private bool m_bPVPLantTabInitialized;
        private string m_szActualSelectedProject;
        private System.ComponentModel.IContainer components;
        private TabControl tabControlMain;
        private TabPage gui_tabPageInformation;
        private TabPage gui_tabPageCurrent;
        private PictureBox pictureBoxLogo;
        public Label gui_labelStatus;
        public Label labelVersionshort;
        public Label gui_labelPercent;
        public ProgressBar ProgressBar;
        public Label gui_labelState;
        public Button gui_btnCancelDownl;
        private Label labelCO2;
        private Label labelCO;
        private Label gui_labelEmail;
        public PictureBox pictureBoxHint;
        public Label gui_labelLegaltxt;
        public Label gui_labelCO2Total;
        public TextBox txtBoxCO2Total;
        public TextBox txtBoxEuroTotal;
        public TextBox txtBoxEnergyTotal;
        public TextBox txtBoxCurPower;
        public LinkLabel gui_lnkLblEmail;
        public LinkLabel gui_lnkLblWeb1;
        public Label labelPlantName;
        public Label gui_labelEnergyTotal;
        public Label gui_labelEuroTotal;
        public Label gui_labelCurPower;
        public Label gui_labelPlant;
        public Label gui_labelAddress;
        public Label labelVersion;
        public Label gui_labelCopyright;
        public GroupBox gui_groupBoxRegistration;
        public GroupBox groupBoxPictureInfo;
        public PictureBox picBoxInfo;
        private Label gui_labelWeb;
        private Label gui_labelPhoneno;
        private Label gui_labelFax;
        private Label gui_labelPhone;
        private Label gui_labelContact;
        private Label gui_labelFaxno;
        public GroupBox gui_groupBoxDisplay;


        // ³³³³³ TabPage Current ³³³³³
        public CheckBox gui_cBoxSumPower;
        public RadioButton gui_rBtnNormValues;
        public RadioButton gui_rBtnAbsValues;
        public GroupBox groupBoxDetailsLview;
        public ListView listViewDetails;
        public ColumnHeader gui_details_item;
        public ColumnHeader gui_details_value;
        public Label gui_labelDetails;
        public Label gui_labelBartip;
        public GroupBox groupBoxOnlinestate;


        // ³³³³³ TabPage Reporting ³³³³³
        private TabPage gui_tabPageReporting;
        public CheckBox gui_cBoxUpdateGraph;
        public GroupBox gui_groupBoxAddParam;
        public ComboBox comboBoxAddParam;
        public GroupBox gui_groupBoxReporting;
        public RadioButton gui_rBtnYieldEuro;
        public RadioButton gui_rBtnCO2Saving;
        public ListBox listBoxReportingInverter;
        public RadioButton gui_rBtnYield;
        public RadioButton gui_rBtnPower;
        public GroupBox groupBoxGraphCtrl;
        public ZedGraphControl reportingGraphCtrl;
        public GroupBox gui_groupBoxPeriod;
        public DateTimePicker datePickerReporting;
        public RadioButton gui_rBtnWeek;
        public RadioButton gui_rBtnYear;
        public RadioButton gui_rBtnMonth;
        public RadioButton gui_rBtnDay;

        private TabPage gui_tabPageExport;
        private TabPage gui_tabPageSettings;
        public Button gui_btnStartExport;
        public GroupBox gui_groupBoxColSelect;
        public Label gui_labelSelData;
        public Label gui_labelAvailData;
        public Button btnMoveDown;
        public Button btnMoveUp;
        public Button btnRemAll;
        public Button btnRemOne;
        public Button btnAddOne;
        public Button btnAddAll;
        public ListBox ListBoxSelectedColRefs;
        public ListBox ListBoxAvailableColRefs;
        public GroupBox gui_groupBoxExpperiod;
        public Label gui_labelTo;
        public Label gui_labelFrom;
        public DateTimePicker datePickerExpEnd;
        public DateTimePicker datePickerExpStart;
        public GroupBox gui_groupBoxDatatype;
        public RadioButton gui_rBtnExpDetails;
        public RadioButton gui_rBtnExpSum;
        public RadioButton gui_rBtnExpEvents;
        public TabControl gui_tabSettings;
        public TabPage gui_tabPagePVPlants;
        public GroupBox gui_groupBoxConnection;
        public RadioButton gui_rBtnModem;
        public RadioButton gui_rBtnDirect;
        public RadioButton gui_rBtnLan;
        public Button gui_btnConnectNow;
        public GroupBox gui_groupBoxModemConf;
        public Button gui_btnDialpara;
        public Button gui_btnModemprop;
        public TextBox tBoxModemphoneno;
        public CheckBox gui_cBoxAutoconnect;
        public ComboBox gui_cBoxIdletime;
        public Label gui_labelIdletime;
        public Label gui_labelModemphoneno;
        public ComboBox comboBoxModem;
        public Label gui_labelModem;
        public GroupBox gui_groupBoxPlantName;
        public GroupBox gui_groupBoxPlants;
        public Button gui_btnOpen;
        public Button gui_btnNew;
        public Button gui_btnDelete;
        public TabPage gui_tabPagePlantSettings;
        public TabControl subTabControl;
        public TabPage tabConnection;
        public GroupBox grpBoxConnection;
        public RadioButton rBtnModem;
        public RadioButton rBtnUSB;
        public ComboBox cBoxCOMPort;
        public RadioButton rBtnCOMPort;
        public Button btnConnectNow;
        public GroupBox grpBoxDownload;
        public DateTimePicker dateDownlStart;
        public RadioButton rBtnMaxDownl;
        public RadioButton rBtnMinDownl;
        public Label label23;
        public GroupBox grpBoxModem;
        public Button btnDialProp;
        public Button btnModemProp;
        public TextBox tBoxPhoneNr;
        public CheckBox cBoxModemAutoConnect;
        public ComboBox cBoxAutoDisconnect;
        public Label label24;
        public Label label27;
        public ComboBox cBoxModems;
        public Label label43;
        public GroupBox grpBoxPlantName;
        public TextBox tBoxProjectName;
        public GroupBox grpBoxLanguage;
        public Label label3;
        public ComboBox cBoxLanguage;
        public GroupBox grpBoxPlant;
        public Button btnProjectOpen;
        public Button btnProjectNew;
        public Button btnProjectDelete;
        public TabPage tabAllowance;
        public GroupBox groupBox18;
        public GroupBox grpBoxCustom;
        public Button btnDeleteLine;
        public Button btnNewLine;
        public RadioButton rBtnEEGAllowance;
        public RadioButton rBtnBlanketAllowance;
        public GroupBox grpBoxEEG;
        public Label label46;
        public TextBox tBoxEEGAllowance;
        public Label label44;
        public ComboBox cBoxStartupYear;
        public Label label20;
        public TextBox tBoxPlantSize;
        public RadioButton rBtnOpenLand;
        public RadioButton rBtnFacade;
        public RadioButton rBtnRoof;
        public Label label19;
        public Label label18;
        public Label label15;
        public GroupBox groupBox13;
        public Label lbCO2Factor;
        public TextBox tBoxStartYield;
        public Label lbStartYield;
        public Label label33;
        public TextBox tBoxCO2Factor;
        public Label label29;
        public TabPage tabMisc;
        public GroupBox groupBox2;
        public Label label2;
        public TextBox tBoxBurstTimeout;
        public Label label12;
        public CheckBox cBoxFitBurstMode;
        public Label label6;
        public TextBox tBoxNumError;
        public Label label5;
        public GroupBox groupBox12;
        public CheckBox cBoxMaxDetails;
        public Label label13;
        public ComboBox cBoxMaxReqEntries;
        public ComboBox cBoxAvgInterval;
        public Label label11;
        public Label label10;
        public ColumnHeader prjName;
        public ColumnHeader prjLastConnect;
        public ColumnHeader prjButtons;
        public ColumnHeader colDummy;
        public ColumnHeader colDateStart;
        public ColumnHeader colDateEnd;
        public ColumnHeader colAllowance;

        public ColumnHeader columnHeader1;
        public ColumnHeader columnHeader2;
        public ColumnHeader columnHeader3;
        public ColumnHeader columnHeader4;
        public ColumnHeader columnHeader5;
        public ColumnHeader columnHeader6;
        public ColumnHeader columnHeader7;
        public TabControl gui_tabPlantSettings;
        public TabPage gui_tabPageInverter;
        private Button gui_btnAddInverter;
        private Label gui_labelIPAddr;
        public Button gui_btnNWScan;
        public GroupBox gui_grpBoxInverterList;
        public TabPage gui_tabPageSensors;
        private GroupBox gui_groupBoxModTemp;
        public GroupBox gui_groupBoxRadiation;
        public CheckBox gui_cBoxRadConn;
        public GroupBox gui_groupBoxEnvTemp;
        public GroupBox gui_groupBoxImpCount;
        public ColumnHeader serial;
        public ColumnHeader protocol; 
        public ColumnHeader devicecat;
        public ColumnHeader subcat; 
        public ColumnHeader number;     
        public ColumnHeader timebase; 
        private ColumnHeader inverterip; 
        public ColumnHeader name;
        public ColumnHeader color;
        public ColumnHeader ppeak;
        public ColumnHeader infoicon;
        public ColumnHeader active;
        public ColumnHeader colAlarm;
        public ColumnHeader columnHeader8;
        public ColumnHeader columnHeader9;
        public ColumnHeader columnHeader10;
        public ColumnHeader columnHeader11;
        public ColumnHeader columnHeader12;
        public ColumnHeader columnHeader13;
        public ColumnHeader columnHeader14;
        public ColumnHeader columnHeader15;
        public ColumnHeader columnHeader16;

        // ³³³³³ plant name view ³³³³³
        private ListView listViewProjects;
        public GroupBox gui_groupBoxLan;
        public TextBox tBoxHostPw;
        public TextBox tBoxHostUser;
        private Label gui_labelHostPw;
        private Label gui_labelHostUser;
        private Label gui_labelHost;
        public TextBox tBoxHost;

        public ColumnHeader gui_colHeaderProject;
        public ColumnHeader gui_colHeaderLastconnect;
        private SaveFileDialog saveFileDialogExport;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread, so its handlers can work with
        /// controls directly, unlike a BackgroundWorker's DoWork.
        /// </summary>
        public System.Windows.Forms.Timer timerProgressbar;
        private System.Windows.Forms.Timer timerExport;
        private Button gui_btnCopyTo;
        private OpenFileDialog openFileDialogProject;
        public GroupBox gui_groupBoxExpFileFormat;
        public ComboBox comboBoxExpFormat;
        private GroupBox gui_groupBoxInverterList;
        public ListBox listBoxExportInverterList;
        private Button gui_btnExportSettings;
        private Button gui_btnRegister;
        private Label gui_labelRegistrationInfo;
        private TextBox txtBoxIPAdress;
        public CheckBox gui_cBoxModTempConn;
        private ComboBox comboBoxRadInput;
        private ComboBox comboBoxRadInv;
        private Label gui_labelRadInput;
        private Label gui_labelRadInv;
        public CheckBox gui_cBoxEnvTempConn;
        public CheckBox gui_cBoxImpConn;
        private ComboBox comboBoxModTempInput;
        private ComboBox comboBoxModTempInv;
        private Label gui_labelModTempInput;
        private Label gui_labelModTempInv;
        private ComboBox comboBoxEnvTempInput;
        private ComboBox comboBoxEnvTempInv;
        private Label gui_labelEnvTempInput;
        private Label gui_labelEnvTempInv;
        private ComboBox comboBoxImpInput;
        private ComboBox comboBoxImpInv;
        private Label gui_labelImpInput;
        private Label gui_labelImpInv;
        private TextBox txtBoxPassword;
        private Label gui_labelPassword;
        private TextBox txtBoxUserName;
        private Label gui_labelUserName;
        public Label gui_labelPPeak;
        private Label gui_labelDownloadPort;
        private TextBox txtBoxOnlinePort;
        private Label gui_labelOnlinePort;
        private TextBox txtBoxDownloadPort;
        private GroupBox gui_grpBoxPlantSettings;
        private GroupBox gui_grpBoxInverterSettings;
        private Button gui_btnForward;
        private Button gui_btnBackward;
        private Panel panel1;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread. ProgressChanged and
        /// RunWorkerCompleted are raised back on the thread that called RunWorkerAsync, which for a
        /// form is the UI thread, so those two handlers are the ones that can update controls.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerAddInverter;
        /// <summary>
        /// GlacialList comes from the GlacialComponents library and is used for the inverter list
        /// instead of a standard WinForms ListView.
        /// </summary>
        private GlacialList listViewInverterList;
        private System.ComponentModel.BackgroundWorker backgroundWorkerDownloadData;
        private System.Windows.Forms.Timer timerCurrent;
        private System.Windows.Forms.Timer timerInfo;
        private Button gui_btnSensorsApply;
        private System.ComponentModel.BackgroundWorker backgroundWorkerConnect;
        /// <summary>
        /// Its DoWork handler is backgroundWorkerInitProject_DoWork. The project name goes in as
        /// the RunWorkerAsync argument, and the resolved name comes back as the worker's result.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerInitProject;
        private PictureBox pictureBoxIcon;
        private System.ComponentModel.BackgroundWorker backgroundWorkerInsertData;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCheckInverter;
        private OpenFileDialog openFileDialogInfoPic;
        private ToolTip toolTipGlobal;
        private ToolTip toolTipEmpty;
        private System.ComponentModel.BackgroundWorker backgroundWorkerGetOnlineData;
        private System.Windows.Forms.Timer timerGetOnlineData;
        private Label labelActualPlant;
        private Button gui_btnConnectInverter;
        private System.Windows.Forms.Timer timerStart;
        private ToolTip toolTipWizard;
        public TabPage gui_tabPageReimbursement;
        public GroupBox gui_grpBoxReimbursement;
        private Label gui_labelNonEEG;
        private Label gui_labelEEG;
        private Button gui_btnReimbursementApply;
        public GroupBox grpBoxManualAllowance;
        private ListView listViewManualReimbursement;
        private ColumnHeader gui_colHeadStartdate;
        private ColumnHeader gui_colHeadEnddate;
        private ColumnHeader gui_colHeadReimbursment;
        public Button gui_btnDeleteRow;
        public Button gui_btnNewRow;
        public RadioButton rBtnEEG;
        public RadioButton rBtnNonEEG;
        public GroupBox grpBoxEEGAllowance;
        private DateTimePicker datePickerStartUpYear;
        public Label labelCtperkWh;
        public TextBox txtBoxReimbursement;
        public Label gui_labelReimbursement;
        public Label labelKW;
        public TextBox txtBoxPlantsize;
        public RadioButton gui_rBtnField;
        public RadioButton gui_rBtnFacade;
        public RadioButton gui_rBtnRoof;
        public Label gui_labelStartyear;
        public Label gui_labelPlantsize;
        public Label gui_labelPlanttype;
        public GroupBox gui_groupBoxVarDef;
        private Button gui_btnCO2Apply;
        public Label gui_labelCO2factor;
        public TextBox txtBoxYieldStartvalue;
        public Label gui_labelYieldStartvalue;
        public Label labelkWh;
        public TextBox txtBoxCo2Factor;
        public Label labelkgCo2;
        private TabPage gui_tabPageMainSettings;
        private GroupBox gui_groupBoxProgramSettings;
        private FolderBrowserDialog folderBrowserDialogSaveProject;
        public GroupBox gui_groupBoxLanguage;
        public Label gui_labelLanguage;
        public ComboBox comboBoxLanguage;
        public Button gui_btnAbortAddInverter;
        private System.Windows.Forms.Timer timerWizardEnd;
        private Button gui_btnLoad;
        private GroupBox gui_groupBoxExpertSettings;
        private CheckBox checkBoxExpertSettings;
        private Label gui_labelTimeout;
        private TextBox textBoxTimeout;
        private Button gui_buttonApplyTimeout;
        private Button gui_btnDeleteInverter;
        private Button gui_btnDownloadAll;
        private TextBox txtBoxPPeak;
        private Button gui_btnPPeakApply;
        public TextBox txtBoxEnergyToday;
        public Label gui_labelEnergyToday;
        public System.Windows.Forms.Timer timerGUIControl;
        public ZedGraphControl currentGraphCtrl;
        public BackgroundWorker backgroundWorkerStartDialog;
        private Label labelRC;
        #endregion

        #region Variables
        // general purpose objects
        public System.IO.StreamWriter m_swDebugLog = null;

        // configuration elements
        public Program_Core m_pcCore;
        /// <summary>
        /// Main configuration shared by the plant list and the init worker. ProjectHash supplies
        /// the rows of listViewProjects, while ProjectMap and AddNewProject are used to register
        /// newly opened projects. The worker reaches it from off the UI thread.
        /// </summary>
        public pmc_mainConfig m_mcMainConfig;

        // helpers for sorting
        private ListViewColumnSorter m_lvcsProjectSorter;

        //we store the device classes here so that we can properly initialize
        //the helper lists (also faster, can reuse info for creation of conf and plant activity files)
        public Hashtable m_htInverterInformations = new Hashtable();

        public pmc_driver_wrapper.OnlineStates m_osState;
        public bool m_bIsClosed = false;

        public Startdialog m_dStartDialog = null;

        public bool m_bInitStatus = false;
        public bool m_bCloseDialog = false;

        #region delegates
        #endregion delegates

        /// <summary>
        /// Created with an initial count of 0 and a maximum of 1. The first WaitOne therefore
        /// blocks until some thread calls Release, and a Release while the count is already 1
        /// throws SemaphoreFullException. Because it is static, every MainForm instance shares it.
        /// </summary>
        private static Semaphore s_sGetOnlineDataLock = new Semaphore(0, 1);
        /// <summary>
        /// Same 0-of-1 setup as s_sGetOnlineDataLock: it starts unsignalled and holds at most one
        /// signal, shared across all instances.
        /// </summary>
        private static Semaphore s_sCloseWindow = new Semaphore(0, 1);

        private bool m_bConnection = false;

        #region Tabpage Information
        #endregion Tabpage Information

        #region Tabpage Reporting
        // this controls the reporting tab
        // it gets initialized when the tab gets the focus.
        // the listbox is initialized 'on the fly'.
        private bool m_bInitializingTab = false;
        private bool m_bIsReportingTabInitialized = false;

        /// <summary>
        /// These are non-generic ArrayLists holding object, so readers must cast each element back
        /// to the type that was stored.
        /// </summary>
        private ArrayList m_alTemperature = new ArrayList();
        private ArrayList m_alRadiation = new ArrayList();
        private ArrayList m_alDayYield = new ArrayList();
        private Hashtable m_htInverterColRefCheck = new Hashtable();
        #endregion Tabpage Reporting

        #region Tabpage Sensors
        private bool m_bSensorTabInitializing;
        private bool m_bSensorTabInitialized;
        #endregion Tabpage Sensors

        #region Tabpage Export
        private DateTime m_dtExportBegin;
        private DateTime m_dtExportEnd;

        private DateTime m_dtDBBegin;
        private DateTime m_dtDBEnd;

        private bool m_bEnterExportTab;
        private bool m_bInitializing;
        private bool m_bInExportTab;
        #endregion Tabpage Export

        #region TabPage MainSettings
        private bool m_bMainSettingsInitializing;
        #endregion TabPage MainSettings

        #region TabPage Reimbursement
        private bool m_bReimbursementTabInitializing;
        #endregion TabPage Reimbursement

        #region Tabpage PV Plants
        // this is different due to the way clicking a project on the list is handled
        // look in the gui_tabPagePVPlants_VisibleChanged() method!

        // the plant name indicates the actually selected plant
        // _in the listview_
        // if the user performs an action, through one of the few 
        // mouse buttons, it's responsible for the action
        #endregion TabPage PV Plants

        #region Tabpage PlantSettings
        private gui_FormInverterSettings m_isfInverterSettings;
        private Inverter m_iSelectedInverter;
        private bool m_bInverterTabInitializing;
        private bool m_bInverterTabInitialized;
        private bool m_bInverterAdding;
        private bool m_bVisibilityChanged;
        private bool m_bTestInverterSucceded;
        #endregion Tabpage PlantSettings


        #endregion Variables

        #region Methods

        #region STARTUP_ONLINE_PM1

        #endregion STARTUP_ONLINE_PM1
        #region MISC_STUFF

        #region STARTUP_ONLINE_PM2
        private pmc_driver_wrapper.InverterInformation m_iiInverterInformation;

        /// <summary>
        /// Rebuilds listViewProjects from scratch. Clearing first means that repeated calls, one
        /// per tab visit, leave no duplicate rows. Each project gets a name column and a
        /// last-connection column, and the project the database handler has open is selected and
        /// scrolled into view.
        /// </summary>
        private void InitProjectListView()
        {
            listViewProjects.Items.Clear();

            // set the label that contains the actual selected plant
            labelActualPlant.Text = m_pcCore.s_dbfDataBaseHandler.ProjectName;

            // add all available plants to the list view
            ListViewItem lvi;

            // One row is added per project in ProjectHash, in that collection's enumeration order;
            // a sorter attached to the view can still reorder the rows.
            foreach (Project p in m_mcMainConfig.ProjectHash.Values)
            {
                // add the plant and date/time of the last project polling to the list
                lvi = listViewProjects.Items.Add(p.ProjectName);

                // DateTime.MinValue marks a project that has never connected.
                // backgroundWorkerInitProject_DoWork passes "0001-01-01 00:00:00", which parses to
                // that value, as the default LastConnect when it builds a Project, so such
                // projects get the empty cell below.
                if (p.LastConnection != DateTime.MinValue)
                {
                    // "g" is the current culture's short date plus short time without seconds, so
                    // the displayed text follows the user's regional settings.
                    lvi.SubItems.Add(p.LastConnection.ToString("g"));
                }
                else
                {
                    // An empty sub-item is still added so that every row has the same two columns
                    // as rows with a known connection time.
                    lvi.SubItems.Add("");
                }

                // Uses case-sensitive ordinal string equality, so only an exact match with the
                // open project's name is highlighted. If no name matches, nothing is selected,
                // since Clear removed any earlier selection.
                if (p.ProjectName == m_pcCore.s_dbfDataBaseHandler.ProjectName)
                {
                    // lvi is the item just added; with a sorted list it need not be the last one.
                    lvi.Selected = true;
                    // EnsureVisible scrolls the list so the open project is on screen even when
                    // the list is taller than the view.
                    lvi.EnsureVisible();
                }

            }//foreach
        }

        #region Tabpage PV Plants
        /// <summary>
        /// Wraps InitProjectListView with the two flags. The initializing flag is true only during
        /// the rebuild, and the initialized flag is left true afterwards, so further
        /// VisibleChanged(true) calls on this visit do nothing.
        /// </summary>
        private void InitTabPVPlants()
        {
            m_bPVPLantTabInitializing = true;

            // init project
            InitProjectListView();

            m_bPVPLantTabInitialized = true;

            m_bPVPLantTabInitializing = false;
        }

        /// <summary>
        /// Enter fires when focus moves into the tab page. It is routed through
        /// VisibleChanged(true) so that the same once-per-visit check applies.
        /// </summary>
        private void gui_tabPagePVPlants_Enter(object sender, EventArgs e)
        {
            gui_tabPagePVPlants_VisibleChanged(true);
        }

        /// <summary>
        /// Trace: the first Enter finds both flags false and builds the list. A second Enter
        /// without a Leave finds the initialized flag true and skips. Leave, or a call with false,
        /// clears that flag, so the next Enter rebuilds. Because the method is public, code outside
        /// the tab's own events can force the reset by passing false.
        /// </summary>
        public void gui_tabPagePVPlants_VisibleChanged(bool i_bIsShown)
        {
            if ((false == m_bPVPLantTabInitializing)
                && (false == m_bPVPLantTabInitialized)
                && (true == i_bIsShown))
            {
                InitTabPVPlants();
            }

            if (false == i_bIsShown)
            {
                m_bPVPLantTabInitialized = false;
            }
        }

        /// <summary>
        /// Clearing only the initialized flag is enough to make the next Enter rebuild the list;
        /// the initializing flag is already false outside InitTabPVPlants.
        /// </summary>
        private void gui_tabPagePVPlants_Leave(object sender, EventArgs e)
        {
            m_bPVPLantTabInitialized = false;
        }
        #endregion Tabpage PV Plants

        #region backgroundWorkerInitProject
        /// <summary>
        /// Runs on a BackgroundWorker thread, so it works only with the database handler and the
        /// configuration, not with controls. Any exception thrown here is caught by the
        /// BackgroundWorker and surfaces as RunWorkerCompleted's Error instead of reaching the UI
        /// thread.
        /// </summary>
        private void backgroundWorkerInitProject_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // inits the project through the database handler

            string szProjectPath = "";
            // The worker argument must be a string. Any other type throws InvalidCastException at
            // this cast, and a null argument passes through as a null name.
            string szProjectName = (string)e.Argument;
            
            // szProjectName goes in as the requested name and is overwritten by the out parameter.
            // From here on it holds whatever name InitProject hands back, and that is the name
            // checked against ProjectMap, stored in the new Project and returned as the result.
            szProjectPath = m_pcCore.s_dbfDataBaseHandler.InitProject(szProjectName, true, out szProjectName);

            // The returned string is the project's folder; an empty result means InitProject
            // failed, so that alone marks the init as failed.
            this.m_bInitProjectSucceded = szProjectPath != "";


            //add the project to the project map
            if (!m_mcMainConfig.ProjectMap.Contains(szProjectName)
                && this.m_bInitProjectSucceded)
            {
                // Reached only for a successful init of a project not yet in ProjectMap, so an
                // already known project is neither added twice nor has its stored last-connection
                // time replaced. Convert.ToDateTime parses with the current culture and throws
                // FormatException on text it cannot read.
                DateTime dtProjectLastConnect = Convert.ToDateTime(
                    m_pcCore.s_dbfDataBaseHandler.ProjectConfig.getConfigValue("LastConnect", "0001-01-01 00:00:00"));

                // The project is keyed by the name returned by InitProject, the same name the
                // ProjectMap check above uses.
                Project proj = new Project(szProjectName,
                                            szProjectPath,
                                            m_pcCore.s_dbfDataBaseHandler.ProjectConfig.ConfigFile,
                                            dtProjectLastConnect);
                // Registration happens here on the worker thread, before RunWorkerCompleted is
                // raised on the UI thread.
                m_mcMainConfig.AddNewProject(proj);
            }

            // The returned name becomes RunWorkerCompleted's e.Result and is set even when the
            // init failed. The result alone therefore does not show success;
            // m_bInitProjectSucceded does.
            e.Result = szProjectName;
        }
        #endregion
        #endregion STARTUP_ONLINE_PM2
        #endregion MISC_STUFF
        #endregion Methods
    }
}
