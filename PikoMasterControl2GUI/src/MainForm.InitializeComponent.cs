/*
 * Creates the main window's controls, timers and background workers, then sets up the information
 * and current-value tabs before calling three further initialization parts.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System;
using ZedGraph;
using System.Resources;
using System.Data.Common;
using System.ComponentModel;

using GlacialComponents.Controls;

using PikoMasterControl2_GUI.Properties;
using System.Collections.Generic;

namespace PikoMasterControl2_GUI
{
    public partial class MainForm : System.Windows.Forms.Form
    {
		/// <summary>
		/// Layout is suspended on the containers before any property is set, so adding children and
		/// setting anchors does not relayout after each step.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.gui_tabPageInformation = new System.Windows.Forms.TabPage();
			this.labelRC = new System.Windows.Forms.Label();
			this.gui_labelCopyright = new System.Windows.Forms.Label();
			this.txtBoxEnergyToday = new System.Windows.Forms.TextBox();
			this.gui_labelEnergyToday = new System.Windows.Forms.Label();
			this.gui_labelContact = new System.Windows.Forms.Label();
			this.gui_labelFaxno = new System.Windows.Forms.Label();
			this.gui_labelWeb = new System.Windows.Forms.Label();
			this.gui_labelPhoneno = new System.Windows.Forms.Label();
			this.gui_labelFax = new System.Windows.Forms.Label();
			this.gui_labelPhone = new System.Windows.Forms.Label();
			this.labelCO2 = new System.Windows.Forms.Label();
			this.labelCO = new System.Windows.Forms.Label();
			this.gui_labelEmail = new System.Windows.Forms.Label();
			this.pictureBoxHint = new System.Windows.Forms.PictureBox();
			this.gui_labelLegaltxt = new System.Windows.Forms.Label();
			this.gui_labelCO2Total = new System.Windows.Forms.Label();
			this.txtBoxCO2Total = new System.Windows.Forms.TextBox();
			this.txtBoxEuroTotal = new System.Windows.Forms.TextBox();
			this.txtBoxEnergyTotal = new System.Windows.Forms.TextBox();
			this.txtBoxCurPower = new System.Windows.Forms.TextBox();
			this.gui_lnkLblEmail = new System.Windows.Forms.LinkLabel();
			this.gui_lnkLblWeb1 = new System.Windows.Forms.LinkLabel();
			this.labelPlantName = new System.Windows.Forms.Label();
			this.gui_labelEnergyTotal = new System.Windows.Forms.Label();
			this.gui_labelEuroTotal = new System.Windows.Forms.Label();
			this.gui_labelCurPower = new System.Windows.Forms.Label();
			this.gui_labelPlant = new System.Windows.Forms.Label();
			this.gui_labelAddress = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.gui_groupBoxRegistration = new System.Windows.Forms.GroupBox();
			this.gui_btnRegister = new System.Windows.Forms.Button();
			this.gui_labelRegistrationInfo = new System.Windows.Forms.Label();
			this.groupBoxPictureInfo = new System.Windows.Forms.GroupBox();
			this.picBoxInfo = new System.Windows.Forms.PictureBox();
			this.gui_tabPageCurrent = new System.Windows.Forms.TabPage();
			this.gui_groupBoxDisplay = new System.Windows.Forms.GroupBox();
			this.gui_cBoxSumPower = new System.Windows.Forms.CheckBox();
			this.gui_rBtnNormValues = new System.Windows.Forms.RadioButton();
			this.gui_rBtnAbsValues = new System.Windows.Forms.RadioButton();
			this.groupBoxDetailsLview = new System.Windows.Forms.GroupBox();
			this.listViewDetails = new System.Windows.Forms.ListView();
			this.gui_details_item = new System.Windows.Forms.ColumnHeader();
			this.gui_details_value = new System.Windows.Forms.ColumnHeader();
			this.gui_labelDetails = new System.Windows.Forms.Label();
			this.gui_labelBartip = new System.Windows.Forms.Label();
			this.groupBoxOnlinestate = new System.Windows.Forms.GroupBox();
			this.currentGraphCtrl = new ZedGraph.ZedGraphControl();
			this.gui_tabPageReporting = new System.Windows.Forms.TabPage();
			this.gui_cBoxUpdateGraph = new System.Windows.Forms.CheckBox();
			this.gui_groupBoxAddParam = new System.Windows.Forms.GroupBox();
			this.comboBoxAddParam = new System.Windows.Forms.ComboBox();
			this.gui_groupBoxReporting = new System.Windows.Forms.GroupBox();
			this.gui_rBtnYieldEuro = new System.Windows.Forms.RadioButton();
			this.gui_rBtnCO2Saving = new System.Windows.Forms.RadioButton();
			this.listBoxReportingInverter = new System.Windows.Forms.ListBox();
			this.gui_rBtnYield = new System.Windows.Forms.RadioButton();
			this.gui_rBtnPower = new System.Windows.Forms.RadioButton();
			this.groupBoxGraphCtrl = new System.Windows.Forms.GroupBox();
			this.gui_btnBackward = new System.Windows.Forms.Button();
			this.gui_btnForward = new System.Windows.Forms.Button();
			this.reportingGraphCtrl = new ZedGraph.ZedGraphControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gui_btnDownloadAll = new System.Windows.Forms.Button();
			this.gui_groupBoxPeriod = new System.Windows.Forms.GroupBox();
			this.datePickerReporting = new System.Windows.Forms.DateTimePicker();
			this.gui_rBtnWeek = new System.Windows.Forms.RadioButton();
			this.gui_rBtnYear = new System.Windows.Forms.RadioButton();
			this.gui_rBtnMonth = new System.Windows.Forms.RadioButton();
			this.gui_rBtnDay = new System.Windows.Forms.RadioButton();
			this.gui_tabPageExport = new System.Windows.Forms.TabPage();
			this.gui_groupBoxInverterList = new System.Windows.Forms.GroupBox();
			this.listBoxExportInverterList = new System.Windows.Forms.ListBox();
			this.gui_btnStartExport = new System.Windows.Forms.Button();
			this.gui_groupBoxColSelect = new System.Windows.Forms.GroupBox();
			this.gui_labelSelData = new System.Windows.Forms.Label();
			this.gui_labelAvailData = new System.Windows.Forms.Label();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.btnMoveUp = new System.Windows.Forms.Button();
			this.btnRemAll = new System.Windows.Forms.Button();
			this.btnRemOne = new System.Windows.Forms.Button();
			this.btnAddOne = new System.Windows.Forms.Button();
			this.btnAddAll = new System.Windows.Forms.Button();
			this.ListBoxSelectedColRefs = new System.Windows.Forms.ListBox();
			this.ListBoxAvailableColRefs = new System.Windows.Forms.ListBox();
			this.gui_groupBoxExpFileFormat = new System.Windows.Forms.GroupBox();
			this.gui_btnExportSettings = new System.Windows.Forms.Button();
			this.comboBoxExpFormat = new System.Windows.Forms.ComboBox();
			this.gui_groupBoxExpperiod = new System.Windows.Forms.GroupBox();
			this.gui_labelTo = new System.Windows.Forms.Label();
			this.gui_labelFrom = new System.Windows.Forms.Label();
			this.datePickerExpEnd = new System.Windows.Forms.DateTimePicker();
			this.datePickerExpStart = new System.Windows.Forms.DateTimePicker();
			this.gui_groupBoxDatatype = new System.Windows.Forms.GroupBox();
			this.gui_rBtnExpDetails = new System.Windows.Forms.RadioButton();
			this.gui_rBtnExpSum = new System.Windows.Forms.RadioButton();
			this.gui_rBtnExpEvents = new System.Windows.Forms.RadioButton();
			this.gui_tabPageSettings = new System.Windows.Forms.TabPage();
			this.gui_tabSettings = new System.Windows.Forms.TabControl();
			this.gui_tabPagePVPlants = new System.Windows.Forms.TabPage();
			this.gui_groupBoxLan = new System.Windows.Forms.GroupBox();
			this.tBoxHostPw = new System.Windows.Forms.TextBox();
			this.tBoxHostUser = new System.Windows.Forms.TextBox();
			this.gui_labelHostPw = new System.Windows.Forms.Label();
			this.gui_labelHostUser = new System.Windows.Forms.Label();
			this.gui_labelHost = new System.Windows.Forms.Label();
			this.tBoxHost = new System.Windows.Forms.TextBox();
			this.gui_groupBoxConnection = new System.Windows.Forms.GroupBox();
			this.gui_rBtnModem = new System.Windows.Forms.RadioButton();
			this.gui_rBtnDirect = new System.Windows.Forms.RadioButton();
			this.gui_rBtnLan = new System.Windows.Forms.RadioButton();
			this.gui_btnConnectNow = new System.Windows.Forms.Button();
			this.gui_groupBoxModemConf = new System.Windows.Forms.GroupBox();
			this.gui_btnDialpara = new System.Windows.Forms.Button();
			this.gui_btnModemprop = new System.Windows.Forms.Button();
			this.tBoxModemphoneno = new System.Windows.Forms.TextBox();
			this.gui_cBoxAutoconnect = new System.Windows.Forms.CheckBox();
			this.gui_cBoxIdletime = new System.Windows.Forms.ComboBox();
			this.gui_labelIdletime = new System.Windows.Forms.Label();
			this.gui_labelModemphoneno = new System.Windows.Forms.Label();
			this.comboBoxModem = new System.Windows.Forms.ComboBox();
			this.gui_labelModem = new System.Windows.Forms.Label();
			this.gui_groupBoxPlantName = new System.Windows.Forms.GroupBox();
			this.labelActualPlant = new System.Windows.Forms.Label();
			this.gui_groupBoxPlants = new System.Windows.Forms.GroupBox();
			this.gui_btnLoad = new System.Windows.Forms.Button();
			this.gui_btnCopyTo = new System.Windows.Forms.Button();
			this.listViewProjects = new System.Windows.Forms.ListView();
			this.gui_colHeaderProject = new System.Windows.Forms.ColumnHeader();
			this.gui_colHeaderLastconnect = new System.Windows.Forms.ColumnHeader();
			this.gui_btnOpen = new System.Windows.Forms.Button();
			this.gui_btnNew = new System.Windows.Forms.Button();
			this.gui_btnDelete = new System.Windows.Forms.Button();
			this.gui_tabPagePlantSettings = new System.Windows.Forms.TabPage();
			this.gui_tabPlantSettings = new System.Windows.Forms.TabControl();
			this.gui_tabPageInverter = new System.Windows.Forms.TabPage();
			this.gui_btnAbortAddInverter = new System.Windows.Forms.Button();
			this.gui_grpBoxPlantSettings = new System.Windows.Forms.GroupBox();
			this.gui_btnPPeakApply = new System.Windows.Forms.Button();
			this.txtBoxPPeak = new System.Windows.Forms.TextBox();
			this.gui_labelPPeak = new System.Windows.Forms.Label();
			this.gui_btnAddInverter = new System.Windows.Forms.Button();
			this.gui_btnNWScan = new System.Windows.Forms.Button();
			this.gui_grpBoxInverterList = new System.Windows.Forms.GroupBox();
			this.gui_btnDeleteInverter = new System.Windows.Forms.Button();
			this.listViewInverterList = new GlacialComponents.Controls.GlacialList();
			this.gui_grpBoxInverterSettings = new System.Windows.Forms.GroupBox();
			this.gui_btnConnectInverter = new System.Windows.Forms.Button();
			this.gui_labelIPAddr = new System.Windows.Forms.Label();
			this.gui_labelDownloadPort = new System.Windows.Forms.Label();
			this.gui_labelUserName = new System.Windows.Forms.Label();
			this.gui_labelPassword = new System.Windows.Forms.Label();
			this.txtBoxPassword = new System.Windows.Forms.TextBox();
			this.txtBoxOnlinePort = new System.Windows.Forms.TextBox();
			this.gui_labelOnlinePort = new System.Windows.Forms.Label();
			this.txtBoxDownloadPort = new System.Windows.Forms.TextBox();
			this.txtBoxUserName = new System.Windows.Forms.TextBox();
			this.txtBoxIPAdress = new System.Windows.Forms.TextBox();
			this.gui_tabPageReimbursement = new System.Windows.Forms.TabPage();
			this.gui_grpBoxReimbursement = new System.Windows.Forms.GroupBox();
			this.gui_labelNonEEG = new System.Windows.Forms.Label();
			this.gui_labelEEG = new System.Windows.Forms.Label();
			this.gui_btnReimbursementApply = new System.Windows.Forms.Button();
			this.grpBoxManualAllowance = new System.Windows.Forms.GroupBox();
			this.listViewManualReimbursement = new System.Windows.Forms.ListView();
			this.gui_colHeadStartdate = new System.Windows.Forms.ColumnHeader();
			this.gui_colHeadEnddate = new System.Windows.Forms.ColumnHeader();
			this.gui_colHeadReimbursment = new System.Windows.Forms.ColumnHeader();
			this.gui_btnDeleteRow = new System.Windows.Forms.Button();
			this.gui_btnNewRow = new System.Windows.Forms.Button();
			this.rBtnEEG = new System.Windows.Forms.RadioButton();
			this.rBtnNonEEG = new System.Windows.Forms.RadioButton();
			this.grpBoxEEGAllowance = new System.Windows.Forms.GroupBox();
			this.datePickerStartUpYear = new System.Windows.Forms.DateTimePicker();
			this.labelCtperkWh = new System.Windows.Forms.Label();
			this.txtBoxReimbursement = new System.Windows.Forms.TextBox();
			this.gui_labelReimbursement = new System.Windows.Forms.Label();
			this.labelKW = new System.Windows.Forms.Label();
			this.txtBoxPlantsize = new System.Windows.Forms.TextBox();
			this.gui_rBtnField = new System.Windows.Forms.RadioButton();
			this.gui_rBtnFacade = new System.Windows.Forms.RadioButton();
			this.gui_rBtnRoof = new System.Windows.Forms.RadioButton();
			this.gui_labelStartyear = new System.Windows.Forms.Label();
			this.gui_labelPlantsize = new System.Windows.Forms.Label();
			this.gui_labelPlanttype = new System.Windows.Forms.Label();
			this.gui_groupBoxVarDef = new System.Windows.Forms.GroupBox();
			this.gui_btnCO2Apply = new System.Windows.Forms.Button();
			this.gui_labelCO2factor = new System.Windows.Forms.Label();
			this.txtBoxYieldStartvalue = new System.Windows.Forms.TextBox();
			this.gui_labelYieldStartvalue = new System.Windows.Forms.Label();
			this.labelkWh = new System.Windows.Forms.Label();
			this.txtBoxCo2Factor = new System.Windows.Forms.TextBox();
			this.labelkgCo2 = new System.Windows.Forms.Label();
			this.gui_tabPageSensors = new System.Windows.Forms.TabPage();
			this.gui_btnSensorsApply = new System.Windows.Forms.Button();
			this.gui_groupBoxModTemp = new System.Windows.Forms.GroupBox();
			this.comboBoxModTempInput = new System.Windows.Forms.ComboBox();
			this.comboBoxModTempInv = new System.Windows.Forms.ComboBox();
			this.gui_cBoxModTempConn = new System.Windows.Forms.CheckBox();
			this.gui_labelModTempInput = new System.Windows.Forms.Label();
			this.gui_labelModTempInv = new System.Windows.Forms.Label();
			this.gui_groupBoxRadiation = new System.Windows.Forms.GroupBox();
			this.comboBoxRadInput = new System.Windows.Forms.ComboBox();
			this.comboBoxRadInv = new System.Windows.Forms.ComboBox();
			this.gui_labelRadInput = new System.Windows.Forms.Label();
			this.gui_labelRadInv = new System.Windows.Forms.Label();
			this.gui_cBoxRadConn = new System.Windows.Forms.CheckBox();
			this.gui_groupBoxEnvTemp = new System.Windows.Forms.GroupBox();
			this.comboBoxEnvTempInput = new System.Windows.Forms.ComboBox();
			this.gui_cBoxEnvTempConn = new System.Windows.Forms.CheckBox();
			this.comboBoxEnvTempInv = new System.Windows.Forms.ComboBox();
			this.gui_labelEnvTempInput = new System.Windows.Forms.Label();
			this.gui_labelEnvTempInv = new System.Windows.Forms.Label();
			this.gui_groupBoxImpCount = new System.Windows.Forms.GroupBox();
			this.comboBoxImpInput = new System.Windows.Forms.ComboBox();
			this.comboBoxImpInv = new System.Windows.Forms.ComboBox();
			this.gui_cBoxImpConn = new System.Windows.Forms.CheckBox();
			this.gui_labelImpInput = new System.Windows.Forms.Label();
			this.gui_labelImpInv = new System.Windows.Forms.Label();
			this.gui_tabPageMainSettings = new System.Windows.Forms.TabPage();
			this.gui_groupBoxProgramSettings = new System.Windows.Forms.GroupBox();
			this.gui_groupBoxLanguage = new System.Windows.Forms.GroupBox();
			this.gui_labelLanguage = new System.Windows.Forms.Label();
			this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
			this.checkBoxExpertSettings = new System.Windows.Forms.CheckBox();
			this.gui_groupBoxExpertSettings = new System.Windows.Forms.GroupBox();
			this.gui_buttonApplyTimeout = new System.Windows.Forms.Button();
			this.textBoxTimeout = new System.Windows.Forms.TextBox();
			this.gui_labelTimeout = new System.Windows.Forms.Label();
			this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
			this.gui_labelStatus = new System.Windows.Forms.Label();
			this.labelVersionshort = new System.Windows.Forms.Label();
			this.gui_labelPercent = new System.Windows.Forms.Label();
			this.ProgressBar = new System.Windows.Forms.ProgressBar();
			this.gui_labelState = new System.Windows.Forms.Label();
			this.gui_btnCancelDownl = new System.Windows.Forms.Button();
			this.subTabControl = new System.Windows.Forms.TabControl();
			this.tabConnection = new System.Windows.Forms.TabPage();
			this.grpBoxConnection = new System.Windows.Forms.GroupBox();
			this.rBtnModem = new System.Windows.Forms.RadioButton();
			this.rBtnUSB = new System.Windows.Forms.RadioButton();
			this.cBoxCOMPort = new System.Windows.Forms.ComboBox();
			this.rBtnCOMPort = new System.Windows.Forms.RadioButton();
			this.btnConnectNow = new System.Windows.Forms.Button();
			this.grpBoxDownload = new System.Windows.Forms.GroupBox();
			this.dateDownlStart = new System.Windows.Forms.DateTimePicker();
			this.rBtnMaxDownl = new System.Windows.Forms.RadioButton();
			this.rBtnMinDownl = new System.Windows.Forms.RadioButton();
			this.label23 = new System.Windows.Forms.Label();
			this.grpBoxModem = new System.Windows.Forms.GroupBox();
			this.btnDialProp = new System.Windows.Forms.Button();
			this.btnModemProp = new System.Windows.Forms.Button();
			this.tBoxPhoneNr = new System.Windows.Forms.TextBox();
			this.cBoxModemAutoConnect = new System.Windows.Forms.CheckBox();
			this.cBoxAutoDisconnect = new System.Windows.Forms.ComboBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.cBoxModems = new System.Windows.Forms.ComboBox();
			this.label43 = new System.Windows.Forms.Label();
			this.grpBoxPlantName = new System.Windows.Forms.GroupBox();
			this.tBoxProjectName = new System.Windows.Forms.TextBox();
			this.grpBoxLanguage = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cBoxLanguage = new System.Windows.Forms.ComboBox();
			this.grpBoxPlant = new System.Windows.Forms.GroupBox();
			this.btnProjectOpen = new System.Windows.Forms.Button();
			this.btnProjectNew = new System.Windows.Forms.Button();
			this.btnProjectDelete = new System.Windows.Forms.Button();
			this.tabAllowance = new System.Windows.Forms.TabPage();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.grpBoxCustom = new System.Windows.Forms.GroupBox();
			this.btnDeleteLine = new System.Windows.Forms.Button();
			this.btnNewLine = new System.Windows.Forms.Button();
			this.rBtnEEGAllowance = new System.Windows.Forms.RadioButton();
			this.rBtnBlanketAllowance = new System.Windows.Forms.RadioButton();
			this.grpBoxEEG = new System.Windows.Forms.GroupBox();
			this.label46 = new System.Windows.Forms.Label();
			this.tBoxEEGAllowance = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.cBoxStartupYear = new System.Windows.Forms.ComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.tBoxPlantSize = new System.Windows.Forms.TextBox();
			this.rBtnOpenLand = new System.Windows.Forms.RadioButton();
			this.rBtnFacade = new System.Windows.Forms.RadioButton();
			this.rBtnRoof = new System.Windows.Forms.RadioButton();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.lbCO2Factor = new System.Windows.Forms.Label();
			this.tBoxStartYield = new System.Windows.Forms.TextBox();
			this.lbStartYield = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.tBoxCO2Factor = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.tabMisc = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tBoxBurstTimeout = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cBoxFitBurstMode = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tBoxNumError = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.cBoxMaxDetails = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cBoxMaxReqEntries = new System.Windows.Forms.ComboBox();
			this.cBoxAvgInterval = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.prjName = new System.Windows.Forms.ColumnHeader();
			this.prjLastConnect = new System.Windows.Forms.ColumnHeader();
			this.prjButtons = new System.Windows.Forms.ColumnHeader();
			this.colDummy = new System.Windows.Forms.ColumnHeader();
			this.colDateStart = new System.Windows.Forms.ColumnHeader();
			this.colDateEnd = new System.Windows.Forms.ColumnHeader();
			this.colAllowance = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.serial = new System.Windows.Forms.ColumnHeader();
			this.protocol = new System.Windows.Forms.ColumnHeader();
			this.devicecat = new System.Windows.Forms.ColumnHeader();
			this.subcat = new System.Windows.Forms.ColumnHeader();
			this.number = new System.Windows.Forms.ColumnHeader();
			this.timebase = new System.Windows.Forms.ColumnHeader();
			this.inverterip = new System.Windows.Forms.ColumnHeader();
			this.name = new System.Windows.Forms.ColumnHeader();
			this.color = new System.Windows.Forms.ColumnHeader();
			this.ppeak = new System.Windows.Forms.ColumnHeader();
			this.infoicon = new System.Windows.Forms.ColumnHeader();
			this.active = new System.Windows.Forms.ColumnHeader();
			this.colAlarm = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.timerProgressbar = new System.Windows.Forms.Timer(this.components);
			this.saveFileDialogExport = new System.Windows.Forms.SaveFileDialog();
			this.timerExport = new System.Windows.Forms.Timer(this.components);
			this.openFileDialogProject = new System.Windows.Forms.OpenFileDialog();
			this.backgroundWorkerAddInverter = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorkerDownloadData = new System.ComponentModel.BackgroundWorker();
			this.timerCurrent = new System.Windows.Forms.Timer(this.components);
			this.timerInfo = new System.Windows.Forms.Timer(this.components);
			this.backgroundWorkerConnect = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorkerInitProject = new System.ComponentModel.BackgroundWorker();
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.backgroundWorkerInsertData = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorkerCheckInverter = new System.ComponentModel.BackgroundWorker();
			this.openFileDialogInfoPic = new System.Windows.Forms.OpenFileDialog();
			this.toolTipGlobal = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipEmpty = new System.Windows.Forms.ToolTip(this.components);
			this.backgroundWorkerGetOnlineData = new System.ComponentModel.BackgroundWorker();
			this.timerGetOnlineData = new System.Windows.Forms.Timer(this.components);
			this.timerStart = new System.Windows.Forms.Timer(this.components);
			this.toolTipWizard = new System.Windows.Forms.ToolTip(this.components);
			this.folderBrowserDialogSaveProject = new System.Windows.Forms.FolderBrowserDialog();
			this.timerWizardEnd = new System.Windows.Forms.Timer(this.components);
			this.timerGUIControl = new System.Windows.Forms.Timer(this.components);
			this.backgroundWorkerStartDialog = new System.ComponentModel.BackgroundWorker();
			this.tabControlMain.SuspendLayout();
			this.gui_tabPageInformation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHint)).BeginInit();
			this.gui_groupBoxRegistration.SuspendLayout();
			this.groupBoxPictureInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxInfo)).BeginInit();
			this.gui_tabPageCurrent.SuspendLayout();
			this.gui_groupBoxDisplay.SuspendLayout();
			this.groupBoxDetailsLview.SuspendLayout();
			this.groupBoxOnlinestate.SuspendLayout();
			this.gui_tabPageReporting.SuspendLayout();
			this.gui_groupBoxAddParam.SuspendLayout();
			this.gui_groupBoxReporting.SuspendLayout();
			this.groupBoxGraphCtrl.SuspendLayout();
			this.panel1.SuspendLayout();
			this.gui_groupBoxPeriod.SuspendLayout();
			this.gui_tabPageExport.SuspendLayout();
			this.gui_groupBoxInverterList.SuspendLayout();
			this.gui_groupBoxColSelect.SuspendLayout();
			this.gui_groupBoxExpFileFormat.SuspendLayout();
			this.gui_groupBoxExpperiod.SuspendLayout();
			this.gui_groupBoxDatatype.SuspendLayout();
			this.gui_tabPageSettings.SuspendLayout();
			this.gui_tabSettings.SuspendLayout();
			this.gui_tabPagePVPlants.SuspendLayout();
			this.gui_groupBoxLan.SuspendLayout();
			this.gui_groupBoxConnection.SuspendLayout();
			this.gui_groupBoxModemConf.SuspendLayout();
			this.gui_groupBoxPlantName.SuspendLayout();
			this.gui_groupBoxPlants.SuspendLayout();
			this.gui_tabPagePlantSettings.SuspendLayout();
			this.gui_tabPlantSettings.SuspendLayout();
			this.gui_tabPageInverter.SuspendLayout();
			this.gui_grpBoxPlantSettings.SuspendLayout();
			this.gui_grpBoxInverterList.SuspendLayout();
			this.gui_grpBoxInverterSettings.SuspendLayout();
			this.gui_tabPageReimbursement.SuspendLayout();
			this.gui_grpBoxReimbursement.SuspendLayout();
			this.grpBoxManualAllowance.SuspendLayout();
			this.grpBoxEEGAllowance.SuspendLayout();
			this.gui_groupBoxVarDef.SuspendLayout();
			this.gui_tabPageSensors.SuspendLayout();
			this.gui_groupBoxModTemp.SuspendLayout();
			this.gui_groupBoxRadiation.SuspendLayout();
			this.gui_groupBoxEnvTemp.SuspendLayout();
			this.gui_groupBoxImpCount.SuspendLayout();
			this.gui_tabPageMainSettings.SuspendLayout();
			this.gui_groupBoxProgramSettings.SuspendLayout();
			this.gui_groupBoxLanguage.SuspendLayout();
			this.gui_groupBoxExpertSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
			this.subTabControl.SuspendLayout();
			this.tabConnection.SuspendLayout();
			this.grpBoxConnection.SuspendLayout();
			this.grpBoxDownload.SuspendLayout();
			this.grpBoxModem.SuspendLayout();
			this.grpBoxPlantName.SuspendLayout();
			this.grpBoxLanguage.SuspendLayout();
			this.grpBoxPlant.SuspendLayout();
			this.tabAllowance.SuspendLayout();
			this.groupBox18.SuspendLayout();
			this.grpBoxCustom.SuspendLayout();
			this.grpBoxEEG.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.tabMisc.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControlMain
			// 
			this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlMain.Controls.Add(this.gui_tabPageInformation);
			this.tabControlMain.Controls.Add(this.gui_tabPageCurrent);
			this.tabControlMain.Controls.Add(this.gui_tabPageReporting);
			this.tabControlMain.Controls.Add(this.gui_tabPageExport);
			this.tabControlMain.Controls.Add(this.gui_tabPageSettings);
			this.tabControlMain.Location = new System.Drawing.Point(15, 49);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(762, 464);
			this.tabControlMain.TabIndex = 0;
			// 
			// gui_tabPageInformation
			// 
			this.gui_tabPageInformation.BackColor = System.Drawing.SystemColors.Control;
			this.gui_tabPageInformation.Controls.Add(this.labelRC);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelCopyright);
			this.gui_tabPageInformation.Controls.Add(this.txtBoxEnergyToday);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelEnergyToday);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelContact);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelFaxno);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelWeb);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelPhoneno);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelFax);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelPhone);
			this.gui_tabPageInformation.Controls.Add(this.labelCO2);
			this.gui_tabPageInformation.Controls.Add(this.labelCO);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelEmail);
			this.gui_tabPageInformation.Controls.Add(this.pictureBoxHint);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelLegaltxt);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelCO2Total);
			this.gui_tabPageInformation.Controls.Add(this.txtBoxCO2Total);
			this.gui_tabPageInformation.Controls.Add(this.txtBoxEuroTotal);
			this.gui_tabPageInformation.Controls.Add(this.txtBoxEnergyTotal);
			this.gui_tabPageInformation.Controls.Add(this.txtBoxCurPower);
			this.gui_tabPageInformation.Controls.Add(this.gui_lnkLblEmail);
			this.gui_tabPageInformation.Controls.Add(this.gui_lnkLblWeb1);
			this.gui_tabPageInformation.Controls.Add(this.labelPlantName);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelEnergyTotal);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelEuroTotal);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelCurPower);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelPlant);
			this.gui_tabPageInformation.Controls.Add(this.gui_labelAddress);
			this.gui_tabPageInformation.Controls.Add(this.labelVersion);
			this.gui_tabPageInformation.Controls.Add(this.gui_groupBoxRegistration);
			this.gui_tabPageInformation.Controls.Add(this.groupBoxPictureInfo);
			this.gui_tabPageInformation.Location = new System.Drawing.Point(4, 22);
			this.gui_tabPageInformation.Name = "gui_tabPageInformation";
			this.gui_tabPageInformation.Padding = new System.Windows.Forms.Padding(3);
			this.gui_tabPageInformation.Size = new System.Drawing.Size(754, 438);
			this.gui_tabPageInformation.TabIndex = 0;
			this.gui_tabPageInformation.Text = "Information";
			this.gui_tabPageInformation.ToolTipText = "Settings";
			this.gui_tabPageInformation.Enter += new System.EventHandler(this.gui_tabPageInformation_Enter);
			this.gui_tabPageInformation.Leave += new System.EventHandler(this.gui_tabPageInformation_Leave);
			// 
			// labelRC
			// 
			this.labelRC.AutoSize = true;
			this.labelRC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRC.ForeColor = System.Drawing.Color.Red;
			this.labelRC.Location = new System.Drawing.Point(103, 377);
			this.labelRC.Name = "labelRC";
			this.labelRC.Size = new System.Drawing.Size(548, 13);
			this.labelRC.TabIndex = 111;
			this.labelRC.Text = "This is a release candidate. It is only intended for beta testers. It is not inten" +
				"ded for distribution";
			this.labelRC.Visible = false;
			// 
			// gui_labelCopyright
			// 
			this.gui_labelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelCopyright.AutoSize = true;
			this.gui_labelCopyright.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelCopyright.Location = new System.Drawing.Point(566, 422);
			this.gui_labelCopyright.Name = "gui_labelCopyright";
			this.gui_labelCopyright.Size = new System.Drawing.Size(183, 13);
			this.gui_labelCopyright.TabIndex = 88;
			this.gui_labelCopyright.Text = "©2008 Contoso Energy Ltd.";
			// 
			// txtBoxEnergyToday
			// 
			this.txtBoxEnergyToday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBoxEnergyToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.txtBoxEnergyToday.Location = new System.Drawing.Point(314, 105);
			this.txtBoxEnergyToday.Name = "txtBoxEnergyToday";
			this.txtBoxEnergyToday.ReadOnly = true;
			this.txtBoxEnergyToday.Size = new System.Drawing.Size(174, 31);
			this.txtBoxEnergyToday.TabIndex = 109;
			// 
			// gui_labelEnergyToday
			// 
			this.gui_labelEnergyToday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelEnergyToday.AutoSize = true;
			this.gui_labelEnergyToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.gui_labelEnergyToday.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelEnergyToday.Location = new System.Drawing.Point(311, 84);
			this.gui_labelEnergyToday.Name = "gui_labelEnergyToday";
			this.gui_labelEnergyToday.Size = new System.Drawing.Size(63, 13);
			this.gui_labelEnergyToday.TabIndex = 110;
			this.gui_labelEnergyToday.Text = "Day yield:";
			// 
			// gui_labelContact
			// 
			this.gui_labelContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelContact.AutoSize = true;
			this.gui_labelContact.Location = new System.Drawing.Point(503, 82);
			this.gui_labelContact.Name = "gui_labelContact";
			this.gui_labelContact.Size = new System.Drawing.Size(47, 13);
			this.gui_labelContact.TabIndex = 108;
			this.gui_labelContact.Text = "Contact:";
			// 
			// gui_labelFaxno
			// 
			this.gui_labelFaxno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelFaxno.AutoSize = true;
			this.gui_labelFaxno.Location = new System.Drawing.Point(569, 187);
			this.gui_labelFaxno.Name = "gui_labelFaxno";
			this.gui_labelFaxno.Size = new System.Drawing.Size(100, 13);
			this.gui_labelFaxno.TabIndex = 107;
			this.gui_labelFaxno.Text = "+49 123 456789-19";
			// 
			// gui_labelWeb
			// 
			this.gui_labelWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelWeb.AutoSize = true;
			this.gui_labelWeb.Location = new System.Drawing.Point(503, 239);
			this.gui_labelWeb.Name = "gui_labelWeb";
			this.gui_labelWeb.Size = new System.Drawing.Size(60, 13);
			this.gui_labelWeb.TabIndex = 106;
			this.gui_labelWeb.Text = "WEB-URL:";
			// 
			// gui_labelPhoneno
			// 
			this.gui_labelPhoneno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelPhoneno.AutoSize = true;
			this.gui_labelPhoneno.Location = new System.Drawing.Point(569, 170);
			this.gui_labelPhoneno.Name = "gui_labelPhoneno";
			this.gui_labelPhoneno.Size = new System.Drawing.Size(94, 13);
			this.gui_labelPhoneno.TabIndex = 105;
			this.gui_labelPhoneno.Text = "+49 123 456789-0";
			// 
			// gui_labelFax
			// 
			this.gui_labelFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelFax.AutoSize = true;
			this.gui_labelFax.Location = new System.Drawing.Point(503, 187);
			this.gui_labelFax.Name = "gui_labelFax";
			this.gui_labelFax.Size = new System.Drawing.Size(27, 13);
			this.gui_labelFax.TabIndex = 104;
			this.gui_labelFax.Text = "Fax:";
			// 
			// gui_labelPhone
			// 
			this.gui_labelPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelPhone.AutoSize = true;
			this.gui_labelPhone.Location = new System.Drawing.Point(503, 170);
			this.gui_labelPhone.Name = "gui_labelPhone";
			this.gui_labelPhone.Size = new System.Drawing.Size(41, 13);
			this.gui_labelPhone.TabIndex = 103;
			this.gui_labelPhone.Text = "Phone:";
			// 
			// labelCO2
			// 
			this.labelCO2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelCO2.AutoSize = true;
			this.labelCO2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelCO2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelCO2.Location = new System.Drawing.Point(330, 280);
			this.labelCO2.Name = "labelCO2";
			this.labelCO2.Size = new System.Drawing.Size(14, 13);
			this.labelCO2.TabIndex = 102;
			this.labelCO2.Text = "2";
			// 
			// labelCO
			// 
			this.labelCO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelCO.AutoSize = true;
			this.labelCO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelCO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelCO.Location = new System.Drawing.Point(311, 273);
			this.labelCO.Name = "labelCO";
			this.labelCO.Size = new System.Drawing.Size(24, 13);
			this.labelCO.TabIndex = 101;
			this.labelCO.Text = "CO";
			// 
			// gui_labelEmail
			// 
			this.gui_labelEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelEmail.AutoSize = true;
			this.gui_labelEmail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelEmail.Location = new System.Drawing.Point(504, 222);
			this.gui_labelEmail.Name = "gui_labelEmail";
			this.gui_labelEmail.Size = new System.Drawing.Size(38, 13);
			this.gui_labelEmail.TabIndex = 100;
			this.gui_labelEmail.Text = "E-mail:";
			// 
			// pictureBoxHint
			// 
			this.pictureBoxHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxHint.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHint.Image")));
			this.pictureBoxHint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBoxHint.Location = new System.Drawing.Point(507, 282);
			this.pictureBoxHint.Name = "pictureBoxHint";
			this.pictureBoxHint.Size = new System.Drawing.Size(31, 35);
			this.pictureBoxHint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxHint.TabIndex = 99;
			this.pictureBoxHint.TabStop = false;
			// 
			// gui_labelLegaltxt
			// 
			this.gui_labelLegaltxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelLegaltxt.ForeColor = System.Drawing.Color.Black;
			this.gui_labelLegaltxt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelLegaltxt.Location = new System.Drawing.Point(554, 273);
			this.gui_labelLegaltxt.Name = "gui_labelLegaltxt";
			this.gui_labelLegaltxt.Size = new System.Drawing.Size(180, 52);
			this.gui_labelLegaltxt.TabIndex = 98;
			this.gui_labelLegaltxt.Text = "All shown values are subject to technical tolerances and are not legally binding " +
				"!";
			// 
			// gui_labelCO2Total
			// 
			this.gui_labelCO2Total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelCO2Total.AutoSize = true;
			this.gui_labelCO2Total.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.gui_labelCO2Total.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelCO2Total.Location = new System.Drawing.Point(344, 273);
			this.gui_labelCO2Total.Name = "gui_labelCO2Total";
			this.gui_labelCO2Total.Size = new System.Drawing.Size(48, 13);
			this.gui_labelCO2Total.TabIndex = 97;
			this.gui_labelCO2Total.Text = "saving:";
			// 
			// txtBoxCO2Total
			// 
			this.txtBoxCO2Total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBoxCO2Total.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.txtBoxCO2Total.Location = new System.Drawing.Point(314, 294);
			this.txtBoxCO2Total.Name = "txtBoxCO2Total";
			this.txtBoxCO2Total.ReadOnly = true;
			this.txtBoxCO2Total.Size = new System.Drawing.Size(174, 31);
			this.txtBoxCO2Total.TabIndex = 87;
			// 
			// txtBoxEuroTotal
			// 
			this.txtBoxEuroTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBoxEuroTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.txtBoxEuroTotal.Location = new System.Drawing.Point(314, 231);
			this.txtBoxEuroTotal.Name = "txtBoxEuroTotal";
			this.txtBoxEuroTotal.ReadOnly = true;
			this.txtBoxEuroTotal.Size = new System.Drawing.Size(174, 31);
			this.txtBoxEuroTotal.TabIndex = 85;
			// 
			// txtBoxEnergyTotal
			// 
			this.txtBoxEnergyTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBoxEnergyTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.txtBoxEnergyTotal.Location = new System.Drawing.Point(314, 165);
			this.txtBoxEnergyTotal.Name = "txtBoxEnergyTotal";
			this.txtBoxEnergyTotal.ReadOnly = true;
			this.txtBoxEnergyTotal.Size = new System.Drawing.Size(174, 31);
			this.txtBoxEnergyTotal.TabIndex = 84;
			// 
			// txtBoxCurPower
			// 
			this.txtBoxCurPower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBoxCurPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.txtBoxCurPower.Location = new System.Drawing.Point(314, 46);
			this.txtBoxCurPower.Name = "txtBoxCurPower";
			this.txtBoxCurPower.ReadOnly = true;
			this.txtBoxCurPower.Size = new System.Drawing.Size(174, 31);
			this.txtBoxCurPower.TabIndex = 83;
			//
			// gui_lnkLblEmail
			//
			this.gui_lnkLblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_lnkLblEmail.AutoSize = true;
			this.gui_lnkLblEmail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_lnkLblEmail.LinkArea = new LinkArea(0, 36);
			this.gui_lnkLblEmail.Location = new System.Drawing.Point(569, 222);
			this.gui_lnkLblEmail.Name = "gui_lnkLblEmail";
			this.gui_lnkLblEmail.Size = new System.Drawing.Size(180, 13);
			this.gui_lnkLblEmail.TabIndex = 80;
			this.gui_lnkLblEmail.TabStop = true;
			this.gui_lnkLblEmail.Text = "service@contoso-energy.example";
			this.gui_lnkLblEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.gui_lnkLblEmail_LinkClicked);
			//
			// gui_lnkLblWeb1
			//
			this.gui_lnkLblWeb1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_lnkLblWeb1.AutoSize = true;
			this.gui_lnkLblWeb1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_lnkLblWeb1.Location = new System.Drawing.Point(569, 239);
			this.gui_lnkLblWeb1.Name = "gui_lnkLblWeb1";
			this.gui_lnkLblWeb1.Size = new System.Drawing.Size(147, 13);
			this.gui_lnkLblWeb1.TabIndex = 81;
			this.gui_lnkLblWeb1.TabStop = true;
			this.gui_lnkLblWeb1.Text = "www.contoso-energy.example";
			this.gui_lnkLblWeb1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.gui_lnkLblWeb1_LinkClicked);
			//
			// labelPlantName
			//
			this.labelPlantName.AutoSize = true;
			this.labelPlantName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.labelPlantName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPlantName.Location = new System.Drawing.Point(58, 22);
			this.labelPlantName.Name = "labelPlantName";
			this.labelPlantName.Size = new System.Drawing.Size(49, 16);
			this.labelPlantName.TabIndex = 96;
			this.labelPlantName.Text = "Demo";
			//
			// gui_labelEnergyTotal
			//
			this.gui_labelEnergyTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelEnergyTotal.AutoSize = true;
			this.gui_labelEnergyTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.gui_labelEnergyTotal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelEnergyTotal.Location = new System.Drawing.Point(311, 144);
			this.gui_labelEnergyTotal.Name = "gui_labelEnergyTotal";
			this.gui_labelEnergyTotal.Size = new System.Drawing.Size(81, 13);
			this.gui_labelEnergyTotal.TabIndex = 95;
			this.gui_labelEnergyTotal.Text = "Overall yield:";
			//
			// gui_labelEuroTotal
			//
			this.gui_labelEuroTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelEuroTotal.AutoSize = true;
			this.gui_labelEuroTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.gui_labelEuroTotal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelEuroTotal.Location = new System.Drawing.Point(311, 210);
			this.gui_labelEuroTotal.Name = "gui_labelEuroTotal";
			this.gui_labelEuroTotal.Size = new System.Drawing.Size(136, 13);
			this.gui_labelEuroTotal.TabIndex = 94;
			this.gui_labelEuroTotal.Text = "Overall reimbursement:";
			//
			// gui_labelCurPower
			//
			this.gui_labelCurPower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelCurPower.AutoSize = true;
			this.gui_labelCurPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.gui_labelCurPower.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelCurPower.Location = new System.Drawing.Point(311, 25);
			this.gui_labelCurPower.Name = "gui_labelCurPower";
			this.gui_labelCurPower.Size = new System.Drawing.Size(90, 13);
			this.gui_labelCurPower.TabIndex = 93;
			this.gui_labelCurPower.Text = "Current power:";
			//
			// gui_labelPlant
			//
			this.gui_labelPlant.AutoSize = true;
			this.gui_labelPlant.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.gui_labelPlant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelPlant.Location = new System.Drawing.Point(9, 22);
			this.gui_labelPlant.Name = "gui_labelPlant";
			this.gui_labelPlant.Size = new System.Drawing.Size(47, 16);
			this.gui_labelPlant.TabIndex = 92;
			this.gui_labelPlant.Text = "Plant:";
			//
			// gui_labelAddress
			//
			this.gui_labelAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelAddress.AutoSize = true;
			this.gui_labelAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelAddress.Location = new System.Drawing.Point(503, 103);
			this.gui_labelAddress.Name = "gui_labelAddress";
			this.gui_labelAddress.Size = new System.Drawing.Size(147, 52);
			this.gui_labelAddress.TabIndex = 91;
			this.gui_labelAddress.Text = "Contoso Energy Ltd.\r\n\r\nSample Street 1\r\n12345 Sampletown";
			//
			// labelVersion
			//
			this.labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelVersion.AutoSize = true;
			this.labelVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelVersion.Location = new System.Drawing.Point(503, 24);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(202, 13);
			this.labelVersion.TabIndex = 90;
			this.labelVersion.Text = "PIKO Master Control V2.0 Version 1.0.0.0";
			//
			// gui_groupBoxRegistration
			//
			this.gui_groupBoxRegistration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_groupBoxRegistration.Controls.Add(this.gui_btnRegister);
			this.gui_groupBoxRegistration.Controls.Add(this.gui_labelRegistrationInfo);
			this.gui_groupBoxRegistration.Location = new System.Drawing.Point(6, 331);
			this.gui_groupBoxRegistration.Name = "gui_groupBoxRegistration";
			this.gui_groupBoxRegistration.Size = new System.Drawing.Size(743, 44);
			this.gui_groupBoxRegistration.TabIndex = 82;
			this.gui_groupBoxRegistration.TabStop = false;
			this.gui_groupBoxRegistration.Text = "Registration information";
			this.gui_groupBoxRegistration.Visible = false;
			//
			// gui_btnRegister
			//
			this.gui_btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_btnRegister.Location = new System.Drawing.Point(662, 12);
			this.gui_btnRegister.Name = "gui_btnRegister";
			this.gui_btnRegister.Size = new System.Drawing.Size(75, 23);
			this.gui_btnRegister.TabIndex = 1;
			this.gui_btnRegister.Text = "Register";
			this.gui_btnRegister.UseVisualStyleBackColor = true;
			this.gui_btnRegister.Click += new System.EventHandler(this.gui_btnRegister_Click);
			//
			// gui_labelRegistrationInfo
			//
			this.gui_labelRegistrationInfo.AutoSize = true;
			this.gui_labelRegistrationInfo.Location = new System.Drawing.Point(7, 22);
			this.gui_labelRegistrationInfo.MaximumSize = new System.Drawing.Size(645, 0);
			this.gui_labelRegistrationInfo.Name = "gui_labelRegistrationInfo";
			this.gui_labelRegistrationInfo.Size = new System.Drawing.Size(81, 13);
			this.gui_labelRegistrationInfo.TabIndex = 0;
			this.gui_labelRegistrationInfo.Text = "Not Registered!";
			//
			// groupBoxPictureInfo
			//
			this.groupBoxPictureInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPictureInfo.Controls.Add(this.picBoxInfo);
			this.groupBoxPictureInfo.Location = new System.Drawing.Point(6, 46);
			this.groupBoxPictureInfo.Name = "groupBoxPictureInfo";
			this.groupBoxPictureInfo.Size = new System.Drawing.Size(292, 235);
			this.groupBoxPictureInfo.TabIndex = 89;
			this.groupBoxPictureInfo.TabStop = false;
			//
			// picBoxInfo
			//
			this.picBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.picBoxInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.picBoxInfo.Location = new System.Drawing.Point(6, 11);
			this.picBoxInfo.MaximumSize = new System.Drawing.Size(5000, 2000);
			this.picBoxInfo.Name = "picBoxInfo";
			this.picBoxInfo.Size = new System.Drawing.Size(280, 210);
			this.picBoxInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picBoxInfo.TabIndex = 0;
			this.picBoxInfo.TabStop = false;
			this.picBoxInfo.DoubleClick += new System.EventHandler(this.picBoxInfo_DoubleClick);
			//
			// gui_tabPageCurrent
			//
			this.gui_tabPageCurrent.Controls.Add(this.gui_groupBoxDisplay);
			this.gui_tabPageCurrent.Controls.Add(this.groupBoxDetailsLview);
			this.gui_tabPageCurrent.Controls.Add(this.gui_labelDetails);
			this.gui_tabPageCurrent.Controls.Add(this.gui_labelBartip);
			this.gui_tabPageCurrent.Controls.Add(this.groupBoxOnlinestate);
			this.gui_tabPageCurrent.Location = new System.Drawing.Point(4, 22);
			this.gui_tabPageCurrent.Name = "gui_tabPageCurrent";
			this.gui_tabPageCurrent.Padding = new System.Windows.Forms.Padding(3);
			this.gui_tabPageCurrent.Size = new System.Drawing.Size(754, 438);
			this.gui_tabPageCurrent.TabIndex = 1;
			this.gui_tabPageCurrent.Text = "Current";
			this.gui_tabPageCurrent.ToolTipText = "Hallo";
			this.gui_tabPageCurrent.UseVisualStyleBackColor = true;
			this.gui_tabPageCurrent.Enter += new System.EventHandler(this.gui_tabPageCurrent_Enter);
			this.gui_tabPageCurrent.Leave += new System.EventHandler(this.gui_tabPageCurrent_Leave);
			//
			// gui_groupBoxDisplay
			//
			this.gui_groupBoxDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_groupBoxDisplay.Controls.Add(this.gui_cBoxSumPower);
			this.gui_groupBoxDisplay.Controls.Add(this.gui_rBtnNormValues);
			this.gui_groupBoxDisplay.Controls.Add(this.gui_rBtnAbsValues);
			this.gui_groupBoxDisplay.Location = new System.Drawing.Point(508, 339);
			this.gui_groupBoxDisplay.Name = "gui_groupBoxDisplay";
			this.gui_groupBoxDisplay.Size = new System.Drawing.Size(236, 86);
			this.gui_groupBoxDisplay.TabIndex = 24;
			this.gui_groupBoxDisplay.TabStop = false;
			this.gui_groupBoxDisplay.Text = "Display";
			//
			// gui_cBoxSumPower
			//
			this.gui_cBoxSumPower.AutoSize = true;
			this.gui_cBoxSumPower.Checked = true;
			this.gui_cBoxSumPower.CheckState = System.Windows.Forms.CheckState.Checked;
			this.gui_cBoxSumPower.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_cBoxSumPower.Location = new System.Drawing.Point(15, 19);
			this.gui_cBoxSumPower.Name = "gui_cBoxSumPower";
			this.gui_cBoxSumPower.Size = new System.Drawing.Size(108, 17);
			this.gui_cBoxSumPower.TabIndex = 0;
			this.gui_cBoxSumPower.Text = "Show total power";
			this.gui_cBoxSumPower.UseVisualStyleBackColor = true;
			this.gui_cBoxSumPower.CheckedChanged += new System.EventHandler(this.gui_cBoxSumPower_CheckedChanged);
			//
			// gui_rBtnNormValues
			//
			this.gui_rBtnNormValues.AutoSize = true;
			this.gui_rBtnNormValues.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_rBtnNormValues.Location = new System.Drawing.Point(15, 63);
			this.gui_rBtnNormValues.Name = "gui_rBtnNormValues";
			this.gui_rBtnNormValues.Size = new System.Drawing.Size(109, 17);
			this.gui_rBtnNormValues.TabIndex = 2;
			this.gui_rBtnNormValues.Text = "normalized values";
			this.gui_rBtnNormValues.UseVisualStyleBackColor = true;
			this.gui_rBtnNormValues.CheckedChanged += new System.EventHandler(this.gui_rBtnNormValues_CheckedChanged);
			//
			// gui_rBtnAbsValues
			//
			this.gui_rBtnAbsValues.AutoSize = true;
			this.gui_rBtnAbsValues.Checked = true;
			this.gui_rBtnAbsValues.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_rBtnAbsValues.Location = new System.Drawing.Point(15, 41);
			this.gui_rBtnAbsValues.Name = "gui_rBtnAbsValues";
			this.gui_rBtnAbsValues.Size = new System.Drawing.Size(99, 17);
			this.gui_rBtnAbsValues.TabIndex = 1;
			this.gui_rBtnAbsValues.TabStop = true;
			this.gui_rBtnAbsValues.Text = "absolute values";
			this.gui_rBtnAbsValues.UseVisualStyleBackColor = true;
			this.gui_rBtnAbsValues.CheckedChanged += new System.EventHandler(this.gui_rBtnAbsValues_CheckedChanged);
			//
			// groupBoxDetailsLview
			//
			this.groupBoxDetailsLview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDetailsLview.Controls.Add(this.listViewDetails);
			this.groupBoxDetailsLview.Location = new System.Drawing.Point(508, 20);
			this.groupBoxDetailsLview.Name = "groupBoxDetailsLview";
			this.groupBoxDetailsLview.Size = new System.Drawing.Size(236, 313);
			this.groupBoxDetailsLview.TabIndex = 23;
			this.groupBoxDetailsLview.TabStop = false;
			//
			// listViewDetails
			//
			this.listViewDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.gui_details_item,
            this.gui_details_value});
			this.listViewDetails.FullRowSelect = true;
			this.listViewDetails.Location = new System.Drawing.Point(6, 13);
			this.listViewDetails.MultiSelect = false;
			this.listViewDetails.Name = "listViewDetails";
			this.listViewDetails.Size = new System.Drawing.Size(224, 293);
			this.listViewDetails.TabIndex = 0;
			this.listViewDetails.UseCompatibleStateImageBehavior = false;
			this.listViewDetails.View = System.Windows.Forms.View.Details;
			//
			// gui_details_item
			//
			this.gui_details_item.Name = global::PikoMasterControl2_GUI.Properties.Settings.Default.gui_details_item;
			this.gui_details_item.Width = 100;
			//
			// gui_details_value
			//
			this.gui_details_value.Name = global::PikoMasterControl2_GUI.Properties.Settings.Default.gui_details_value;
			this.gui_details_value.Width = 120;
			//
			// gui_labelDetails
			//
			this.gui_labelDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelDetails.AutoSize = true;
			this.gui_labelDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelDetails.Location = new System.Drawing.Point(511, 6);
			this.gui_labelDetails.Name = "gui_labelDetails";
			this.gui_labelDetails.Size = new System.Drawing.Size(42, 13);
			this.gui_labelDetails.TabIndex = 22;
			this.gui_labelDetails.Text = "Details:";
			//
			// gui_labelBartip
			//
			this.gui_labelBartip.AutoSize = true;
			this.gui_labelBartip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelBartip.Location = new System.Drawing.Point(6, 6);
			this.gui_labelBartip.Name = "gui_labelBartip";
			this.gui_labelBartip.Size = new System.Drawing.Size(252, 13);
			this.gui_labelBartip.TabIndex = 21;
			this.gui_labelBartip.Text = "Click on the bar of an inverter to indicate the details.";
			//
			// groupBoxOnlinestate
			//
			this.groupBoxOnlinestate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxOnlinestate.Controls.Add(this.currentGraphCtrl);
			this.groupBoxOnlinestate.Location = new System.Drawing.Point(6, 20);
			this.groupBoxOnlinestate.Name = "groupBoxOnlinestate";
			this.groupBoxOnlinestate.Size = new System.Drawing.Size(496, 405);
			this.groupBoxOnlinestate.TabIndex = 20;
			this.groupBoxOnlinestate.TabStop = false;
			//
			// currentGraphCtrl
			//
			this.currentGraphCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.currentGraphCtrl.EditButtons = System.Windows.Forms.MouseButtons.Left;
			this.currentGraphCtrl.IsEnableHZoom = false;
			this.currentGraphCtrl.IsEnableVZoom = false;
			this.currentGraphCtrl.Location = new System.Drawing.Point(6, 16);
			this.currentGraphCtrl.Name = "currentGraphCtrl";
			this.currentGraphCtrl.PanModifierKeys = System.Windows.Forms.Keys.Shift;
			this.currentGraphCtrl.ScrollGrace = 0D;
			this.currentGraphCtrl.ScrollMaxX = 0D;
			this.currentGraphCtrl.ScrollMaxY = 100D;
			this.currentGraphCtrl.ScrollMaxY2 = 0D;
			this.currentGraphCtrl.ScrollMinX = 0D;
			this.currentGraphCtrl.ScrollMinY = 0D;
			this.currentGraphCtrl.ScrollMinY2 = 0D;
			this.currentGraphCtrl.Size = new System.Drawing.Size(480, 379);
			this.currentGraphCtrl.TabIndex = 0;
			this.currentGraphCtrl.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.currentGraphCtrl_ContextMenuBuilder);
			this.currentGraphCtrl.Click += new System.EventHandler(this.currentGraphCtrl_Click);
			//			
			// gui_tabPageReporting
			// 
			this.gui_tabPageReporting.Controls.Add(this.gui_cBoxUpdateGraph);
			this.gui_tabPageReporting.Controls.Add(this.gui_groupBoxAddParam);
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
		}
    }
}
