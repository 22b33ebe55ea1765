/*
 * Builds the ZedGraph charts of the program: a live bar chart of inverter power, and a reporting
 * chart of power lines or stacked yield bars over a day, week, month or year. The two nested
 * settings classes hold the state these charts read. For the live chart that is the selected bar,
 * the value mode, and each inverter's error and status text. For reports it is the time span,
 * value kind, chosen inverters and extra parameter. CreateCurrentGraph or CreateReportingGraph
 * must run once on a control before UpdateCurrentGraph or DrawReportingGraph, because they create
 * the text objects those methods write to. The live chart polls the driver wrapper on each update,
 * while reports read the summary and details databases through the database handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SQLite;
using System.Globalization;
using BradaBex.db_functions;
using BradaBex.structures;
using ZedGraph;
using BradaBex.driver_functions;

namespace BradaBex.graph_functions
{
    /// <summary>
    /// Klasse to handle all graph functions
    /// </summary>
    public partial class pmc_graph_functions
    {
        /// <summary>
        ///     Handles all current settings
        /// </summary>
        public class pmc_gf_currentsettings
        {
            /// <summary>
            ///     Used to store the state in bar diagram
            /// </summary>
            public enum ValueStates
            {
                /// <summary>
                /// ABSOLUTE_VALUE draws each inverter's power in watts inside an outline up to its
                /// peak. NORMALIZED_VALUE draws only the plant row, as a percentage of the plant
                /// peak, with a dotted 100 % reference line (see UpdateCurrentGraph).
                /// </summary>
                ABSOLUTE_VALUE,
                NORMALIZED_VALUE
            };

            /// <summary>
            /// Used here only to look up inverter names and to translate the plant label in
            /// SelectedInverterName.
            /// </summary>
            BradaBex.db_functions.pmc_db_functions m_dbHandler;
            /// <summary>
            /// Serial number of the selected bar: "" means nothing is selected, "0" means the plant
            /// row, and any other value is an inverter serial. SelectInverterBar sets it from the
            /// clicked bar's label.
            /// </summary>
            string m_szSelectedInverter;
            /// <summary>
            /// In absolute mode the plant row is added only when this is true; in normalized mode
            /// the plant row is drawn whatever its value.
            /// </summary>
            bool m_bTotalPower;
            ValueStates m_eValueState;
            /// <summary>
            /// Maps a serial number to its ErrorMessage for each inverter whose last status poll
            /// reported an error. Entries are added and removed together with
            /// m_htErrorInverterState.
            /// </summary>
            private Hashtable m_htErrorMessages;
            /// <summary>
            /// Maps a serial number to the translated status text of the last poll, kept whether or
            /// not the inverter has an error.
            /// </summary>
            private Hashtable m_htStatusText;
            /// <summary>
            /// Maps a serial number to the border width, 6 or 1, that the inverter's red outline
            /// gets on the next update. GetErrorLine flips the value on each read, so the outline
            /// alternates between thick and thin.
            /// </summary>
            private Hashtable m_htErrorInverterState;
            private string m_szPointValueHandler;

            /// <summary>
            ///     Constructor
            /// </summary>
            /// <param name="i_dbHandler">Handler for database operations</param>
            public pmc_gf_currentsettings(BradaBex.db_functions.pmc_db_functions i_dbHandler)
            {
                m_dbHandler = i_dbHandler;
                // All tables start empty and nothing is selected, so until the first update no
                // inverter counts as faulty.
                m_szSelectedInverter = "";
                m_bTotalPower = true;
                m_eValueState = ValueStates.ABSOLUTE_VALUE;
                m_htErrorMessages = new Hashtable();
                m_htStatusText = new Hashtable();
                m_htErrorInverterState = new Hashtable();
            }

            /// <summary>
            ///     Gets and sets the selected inverters serial number
            /// </summary>
            public string SelectedInverter
            {
                get { return m_szSelectedInverter; }
                set { m_szSelectedInverter = value; }
            }
            /// <summary>
            ///     Gets and sets the boolean value if all inverters are displayed or status changed
            /// </summary>
            public bool TotalPower
            {
                get { return m_bTotalPower; }
                set { m_bTotalPower = value; }
            }
            /// <summary>
            ///     Gets and sets the diagram state
            /// </summary>
            public ValueStates ValueState
            {
                get { return m_eValueState; }
                set { m_eValueState = value; }
            }
            /// <summary>
            ///     Gets the name of the inverters with the selected serial number
            /// </summary>
            public string SelectedInverterName
            {
                get
                {
                    string szName = "";

                    // Returns "" when nothing is selected or when the serial is not in the
                    // configured inverter table. "0" maps to the translated plant label without a
                    // table lookup.
                    if (m_szSelectedInverter != "")
                    {
                        if (m_szSelectedInverter != "0")
                        {
                            if (m_dbHandler.ConfigDB.InverterTable.Contains(m_szSelectedInverter))
                            {
                                Inverter inverter_tmp = (Inverter)m_dbHandler.ConfigDB.InverterTable[m_szSelectedInverter];
                                szName = inverter_tmp.Name;
                            }
                        }
                        else
                        {
                            szName = m_dbHandler.LocalizationDB.translate("Str_Plant", "Plant");
                        }
                    }

                    return szName;
                }
            }
            /// <summary>
            /// Adds a non working inverter to the hash table
            /// </summary>
            /// <param name="i_szSerialNumber">serial number of the non working inverter</param>
            /// <param name="i_szErrorMessage">error message string of the inverter</param>
            public void AddErrorMessage(string i_szSerialNumber, string i_szErrorMessage, short i_nErrorCode)
            {
                // A new message object replaces any earlier one, so the latest message and code
                // are the ones stored.
                ErrorMessage em = new ErrorMessage(i_szErrorMessage, i_nErrorCode);

                // The Contains check keeps Hashtable.Add from throwing on a key already present.
                // An inverter already in error keeps its blink state; only a newly faulty one
                // starts at width 6, so the first refresh after the error shows the thick outline.
                if (m_htErrorMessages.Contains(i_szSerialNumber))
                {
                    m_htErrorMessages[i_szSerialNumber] = em;
                }
                else
                {
                    m_htErrorMessages.Add(i_szSerialNumber, em);
                    m_htErrorInverterState.Add(i_szSerialNumber, 6);
                }
            }

            public string GetErrorMessage(string i_szSerialNumber)
            {
                // Returns "" for an inverter with no recorded error. GetOnlineDetails tests for
                // that empty value to decide whether to add its error row.
                if (m_htErrorMessages.Contains(i_szSerialNumber))
                {
                    ErrorMessage em = (ErrorMessage)m_htErrorMessages[i_szSerialNumber];
                    return em.Message;
                }
                return "";
            }

            public short GetErrorCode(string i_szSerialNumber)
            {
                // Returns 0 when no error is recorded, so callers cannot tell a code of 0 from
                // having no entry.
                if (m_htErrorMessages.Contains(i_szSerialNumber))
                {
                    ErrorMessage em = (ErrorMessage)m_htErrorMessages[i_szSerialNumber];
                    return em.Code;
                }
                return 0;
            }

            /// <summary>
            /// Removes a no longer exisiting inverter from the error message hash table
            /// </summary>
            /// <param name="i_szSerialNumber">serial number of the no longer existing inverter</param>
            public void RemoveErrorMessage(string i_szSerialNumber)
            {
                // Does nothing for an inverter without an entry. Otherwise it drops both the
                // message and the blink state, so a later error starts again at width 6.
                if (m_htErrorMessages.Contains(i_szSerialNumber))
                {
                    m_htErrorMessages.Remove(i_szSerialNumber);
                    m_htErrorInverterState.Remove(i_szSerialNumber);
                }
            }
            /// <summary>
            /// Gets the size of the line for selection at diagram creation
            /// </summary>
            /// <param name="i_szSerialNumber">serial number of the inverter</param>
            /// <returns>size of the line</returns>
            public int GetErrorLine(string i_szSerialNumber)
            {
                // Inverters without an error always get width 1. For a faulty one the stored width
                // is returned and the other width stored: the first call after AddErrorMessage
                // returns 6 and stores 1, the next returns 1 and stores 6, and so on.
                // UpdateCurrentGraph calls this once per inverter and refresh, so each refresh
                // flips the width; an extra call elsewhere would shift that rhythm.
                int nLine = 1;
                if (m_htErrorInverterState.Contains(i_szSerialNumber))
                {
                    nLine = (int)m_htErrorInverterState[i_szSerialNumber];
                    if (nLine == 1)
                    {
                        m_htErrorInverterState[i_szSerialNumber] = 6;
                    }
                    else
                    {
                        m_htErrorInverterState[i_szSerialNumber] = 1;
                    }
                }
                return nLine;
            }
            /// <summary>
            /// Adds an inverter status to the hash table
            /// </summary>
            /// <param name="i_szSerialNumber">serial number of the inverter</param>
            /// <param name="i_szStatusText">status text of the inverter</param>
            public void AddStatusText(string i_szSerialNumber, string i_szStatusText)
            {
                // Insert or overwrite. The Contains check keeps Hashtable.Add from throwing on a
                // serial that was polled before.
                if (m_htStatusText.Contains(i_szSerialNumber))
                {
                    m_htStatusText[i_szSerialNumber] = i_szStatusText;
                }
                else
                {
                    m_htStatusText.Add(i_szSerialNumber, i_szStatusText);
                }
            }
            /// <summary>
            /// Gets the status text of an inverter
            /// </summary>
            /// <param name="i_szSerialNumber">serial number of the inverter</param>
            /// <returns>status text of the inverter</returns>
            public string GetStatusText(string i_szSerialNumber)
            {
                // Returns "" for a serial that was never polled; GetOnlineDetails then shows an
                // empty status row.
                if (m_htStatusText.Contains(i_szSerialNumber))
                {
                    return (string)m_htStatusText[i_szSerialNumber];
                }
                return "";
            }

            /// <summary>
            /// Read-only pair of message text and error code, stored per faulty inverter in
            /// m_htErrorMessages.
            /// </summary>
            private class ErrorMessage
            {
                private string m_szMessage;
                private short m_nCode;

                public ErrorMessage(string i_szMessage, short i_nCode)
                {
                    m_szMessage = i_szMessage;
                    m_nCode = i_nCode;
                }

                public string Message
                {
                    get { return m_szMessage; }
                }
                public short Code
                {
                    get { return m_nCode; }
                }
            }
        };
        /// <summary>
        ///     Handles all information about the reports
        /// </summary>
        public class pmc_gf_reportingsettings
        {
            /// <summary>
            ///     Enum storing all possible viewing periods for a graph with yield values
            /// </summary>
            public enum ReportingTimeSpan
            {
                /// <summary>
                /// Chooses which yield draw method DrawReportingGraph calls, and which title text
                /// the ReportTimeSpan setter picks. YEAR is handled by the default branch there.
                /// </summary>
                DAY,
                WEEK,
                MONTH,
                YEAR,
            }
            /// <summary>
            ///     Enum for storing the chosen report value
            /// </summary>
            public enum ReportingValue
            {
                /// <summary>
                /// POWER selects the power line chart for any time span. The other values draw
                /// yield bars; PROCEEDS and CARBON_DIOXIDE multiply each yield by a factor from the
                /// reimbursement settings.
                /// </summary>
                YIELD,
                PROCEEDS,
                POWER,
                CARBON_DIOXIDE
            }
            private BradaBex.db_functions.pmc_db_functions m_dbHandler;
            /// <summary>
            /// DrawReportingGraph sets this back to false on every call.
            /// </summary>
            private bool m_bShowEvents;
            /// <summary>
            /// m_alAdditionalParams, m_alAdditionalParamUnits and m_alAdditionalParamIsSummary are
            /// parallel lists. One index gives a parameter name, its unit text, and a boxed bool
            /// telling whether the value is read from the plant summary or from the per-inverter
            /// details.
            /// </summary>
            private ArrayList m_alAdditionalParams;
            private ArrayList m_alAdditionalParamUnits;
            private ArrayList m_alAdditionalParamIsSummary;
            /// <summary>
            /// Index into the three parallel lists. DrawAdditionalParamGraph draws nothing for 0 or
            /// less, so the entry at index 0 is never plotted.
            /// </summary>
            private int m_nSelectedParameter;
            private ReportingTimeSpan m_eReportTimeSpan;
            private ReportingValue m_eReportingValue;
            /// <summary>
            /// m_szReportingTitle and m_szAdditionalTitle are joined into ReportTitle. Only the
            /// ReportTimeSpan and ReportValue setters fill them.
            /// </summary>
            private string m_szReportingTitle;
            private string m_szAdditionalTitle;
            private string m_szUnit;
            private string m_szYAxisTitle;
            /// <summary>
            /// Chart background for PROCEEDS and CARBON_DIOXIDE reports, null for YIELD and POWER.
            /// The yield draw methods apply it only when it is not null.
            /// </summary>
            private Image m_imBackground;
            private Image m_imEventSign;
            private string m_szProjectName;
            private DateTime m_dtStartTime;
            private DateTime m_dtEndTime;
            /// <summary>
            /// The chosen inverters as Inverter values. A value with serial "0" stands for the
            /// plant and is read from the summary database instead of the details database.
            /// </summary>
            private SortedList m_slInverterList;
            /// <summary>
            /// Callers set this flag. The yield draw methods clear it whenever they draw a CO2
            /// report.
            /// </summary>
            private bool m_bSettingsChanged;
            /// <summary>
            /// NewLanguage sets this flag, and ReportTitle clears it after re-translating the
            /// titles.
            /// </summary>
            private bool m_bLanguageChanged;
            /// <summary>
            /// Culture identifier that the draw methods pass to CultureInfo to format the date text
            /// above the chart.
            /// </summary>
            private int m_nLanguageID;


            /// <summary>
            ///     Constructor
            /// </summary>
            /// <param name="i_dbHandler">Hanlder for all database operations</param>
            public pmc_gf_reportingsettings(BradaBex.db_functions.pmc_db_functions i_dbHandler)
            {
                // The initial culture identifier stays until LanguageID is set. It only affects
                // date formatting, not the translated titles.
                m_nLanguageID = 0x407;

                m_dbHandler = i_dbHandler;

                // These fields are set directly rather than through the ReportValue and
                // ReportTimeSpan setters. As a result the titles and the y-axis title stay empty
                // until a caller assigns those properties once. The unit starts as kWh to match
                // YIELD.
                m_eReportingValue = ReportingValue.YIELD;
                m_szYAxisTitle = "";
                m_szAdditionalTitle = "";
                m_szReportingTitle = "";
                m_imBackground = null;
                m_eReportTimeSpan = ReportingTimeSpan.WEEK;

                m_szUnit = "kWh";

                m_szProjectName = "";

                // MinValue marks both ends as unset. The draw loops run from StartTime to EndTime,
                // so with both unset a loop runs once, for MinValue.
                m_dtStartTime = DateTime.MinValue;
                m_dtEndTime = DateTime.MinValue;

                m_alAdditionalParams = new ArrayList();
                m_alAdditionalParamUnits = new ArrayList();
                m_alAdditionalParamIsSummary = new ArrayList();
                m_nSelectedParameter = 0;

                m_slInverterList = new System.Collections.SortedList();

                m_bShowEvents = false;

                m_bSettingsChanged = false;
                m_bLanguageChanged = false;

                // The path is relative, so it is resolved against the process's current directory.
                // If the file is missing, EventSign stays null.
                if (System.IO.File.Exists("img\\eventsign.jpg"))
                {
                    m_imEventSign = Image.FromFile("img\\eventsign.jpg");
                }
                else
                {
                    m_imEventSign = null;
                }
            }
            /// <summary>
            /// Gets and sets the language for the reporting graph
            /// </summary>
            public int LanguageID
            {
                get { return m_nLanguageID; }
                set { m_nLanguageID = value; }
            }
            /// <summary>
            ///     Gets and sets the boolean value of event signaling in the graph
            /// </summary>
            public bool ShowEvents
            {
                get { return m_bShowEvents; }
                set { m_bShowEvents = value; }
            }
            /// <summary>
            /// Gets the list of additional params
            /// </summary>
            public ArrayList AdditionalParams
            {
                get { return m_alAdditionalParams; }
            }
            /// <summary>
            /// Gets the list of units for additional params
            /// </summary>
            public ArrayList AdditionalParamsUnits
            {
                get { return m_alAdditionalParamUnits; }
            }
            /// <summary>
            /// Gets the list of booleans telling if the additional paramater is in details or summary
            /// </summary>
            public ArrayList AdditionalParamsIsSummary
            {
                get { return m_alAdditionalParamIsSummary; }
            }
            /// <summary>
            ///     Gets and sets the report timespan
            /// </summary>
            public ReportingTimeSpan ReportTimeSpan
            {
                get { return m_eReportTimeSpan; }
                set
                {
                    // Setting the span also fills the first part of the report title, in the
                    // current language of the localization table.
                    m_eReportTimeSpan = value;

                    switch (m_eReportTimeSpan)
                    {
                        case ReportingTimeSpan.DAY:
                            m_szReportingTitle = m_dbHandler.LocalizationDB.translate("Str_DailyReport", "Daily report");
                            break;

                        case ReportingTimeSpan.WEEK:
                            m_szReportingTitle = m_dbHandler.LocalizationDB.translate("Str_WeeklyReport", "Weekly report");
                            break;

                        case ReportingTimeSpan.MONTH:
                            m_szReportingTitle = m_dbHandler.LocalizationDB.translate("Str_MonthlyReport", "Monthly report");
                            break;

                        case ReportingTimeSpan.YEAR:
                            m_szReportingTitle = m_dbHandler.LocalizationDB.translate("Str_YearlyReport", "Yearly report");
                            break;

                        default:
                            break;
                    }
                }
            }
            /// <summary>
            ///     Gets and sets the report value
            /// </summary>
            public ReportingValue ReportValue
            {
                get { return m_eReportingValue; }
                set
                {
                    // Each value sets four things together: the y-axis title with the unit in
                    // brackets, the title suffix, the background image, and the unit text returned
                    // by Unit.
                    m_eReportingValue = value;

                    switch (m_eReportingValue)
                    {
                        case ReportingValue.YIELD:
                            m_szYAxisTitle = m_dbHandler.LocalizationDB.translate("Str_Yield", "Yield") + " [kWh]";
                            // The suffix starts with a space so that it follows the span title,
                            // and it ends with a line break and a tab, like the live chart's
                            // title. For example, "Weekly report" plus " Yield\n\t".
                            m_szAdditionalTitle = " " + m_dbHandler.LocalizationDB.translate("Str_Yield", "Yield") + "\n\t";
                            m_imBackground = null;
                            m_szUnit = "kWh";
                            break;

                        case ReportingValue.PROCEEDS:
                            m_szYAxisTitle = m_dbHandler.LocalizationDB.translate("Str_Yield", "Yield") + " [€]";
                            m_szAdditionalTitle = " " + m_dbHandler.LocalizationDB.translate("Str_Yield", "Yield") + "\n\t";
                            // If euro.jpg is missing, m_imBackground keeps whatever it held before
                            // this assignment. The same holds for ambience.jpg below.
                            if (System.IO.File.Exists("img\\euro.jpg"))
                            {
                                m_imBackground = Image.FromFile("img\\euro.jpg");
                            }
                            m_szUnit = "€";
                            break;

                        case ReportingValue.CARBON_DIOXIDE:
                            // CO2 savings are shown in kilograms; the draw methods multiply the
                            // yields by CO2Factor.
                            m_szYAxisTitle = m_dbHandler.LocalizationDB.translate("Str_CO2Saving", "CO² saving") + " [kg]";
                            m_szAdditionalTitle = " " + m_dbHandler.LocalizationDB.translate("Str_CO2Saving", "CO² saving") + "\n\t";
                            if (System.IO.File.Exists("img\\ambience.jpg"))
                            {
                                m_imBackground = Image.FromFile("img\\ambience.jpg");
                            }
                            m_szUnit = "kg";
                            break;

                        case ReportingValue.POWER:
                            m_szYAxisTitle = m_dbHandler.LocalizationDB.translate("Str_Power", "Power") + " [W]";
                            m_szAdditionalTitle = " " + m_dbHandler.LocalizationDB.translate("Str_Power", "Power") + "\n\t";
                            m_imBackground = null;
                            m_szUnit = "W";
                            break;

                        default:
                            break;

                    }
                }
            }
            /// <summary>
            ///     Gets and sets the start time for the interval shown
            /// </summary>
            public DateTime StartTime
            {
                get { return m_dtStartTime; }
                set { m_dtStartTime = value; }
            }
            /// <summary>
            ///     Gets and sets the end time for the interval shown
            /// </summary>
            public DateTime EndTime
            {
                get { return m_dtEndTime; }
                set { m_dtEndTime = value; }
            }
            /// <summary>
            ///     Gets the list of inverters chosen
            /// </summary>
            public SortedList InverterList
            {
                get { return m_slInverterList; }
            }
            /// <summary>
            ///     Gets the list of inverters chosen by serial numbers
            /// </summary>
            public ArrayList InverterSerials
            {
                get
                {
                    ArrayList alSerials = new ArrayList();

                    // Serials come out in the key order of the SortedList. A new list is built on
                    // every read, so changes to the returned list do not reach m_slInverterList.
                    foreach (Inverter inverter_tmp in m_slInverterList.Values)
                    {
                        alSerials.Add(inverter_tmp.SerialNumber);
                    }
                    return alSerials;
                }
            }
            /// <summary>
            ///     Gets and sets the flag that states if the report has changed since last display
            /// </summary>
            public bool SettingsChanged
            {
                get { return m_bSettingsChanged; }
                set { m_bSettingsChanged = value; }
            }
            /// <summary>
            ///     Gets the flag that states if the language has changed
            /// </summary>
            public bool LanguageChanged
            {
                get { return m_bLanguageChanged; }
            }
            /// <summary>
            ///     Gets the title of the report
            /// </summary>
            public string ReportTitle
            {
                get
                {
                    // A pending language change re-runs both setters with their current values.
                    // This re-translates the title parts and the y-axis title, and reloads the
                    // background image from its file. The flag is cleared first, so the re-run
                    // happens once per NewLanguage call.
                    if (m_bLanguageChanged)
                    {
                        m_bLanguageChanged = false;
                        ReportTimeSpan = m_eReportTimeSpan;
                        ReportValue = m_eReportingValue;
                    }
                    // For example, "Monthly report" plus " Power\n\t" gives the title text
                    // followed by a line break and a tab.
                    return m_szReportingTitle + m_szAdditionalTitle;
                }
            }
            /// <summary>
            ///     Tells the settings that a new language has been chosen
            /// </summary>
            public void NewLanguage()
            {
                // Only marks the texts as out of date. YAxisTitle and Unit keep the old language
                // until ReportTitle is read; every draw method reads it before YAxisTitle.
                m_bLanguageChanged = true;
            }
            /// <summary>
            ///     Gets the unit of the value shown
            /// </summary>
            public string Unit
            {
                get { return m_szUnit; }
            }
            /// <summary>
            ///     Gets the title for the y axix
            /// </summary>
            public string YAxisTitle
            {
                get { return m_szYAxisTitle; }
            }
            /// <summary>
            ///     Gets the background image for the graph
            /// </summary>
            public Image BackgroundImage
            {
                get { return m_imBackground; }
            }
            /// <summary>
            /// Gets and sets the project name for the graph head
            /// </summary>
            public string ProjectName
            {
                get { return m_szProjectName; }
                set { m_szProjectName = value; }
            }
            /// <summary>
            /// Gets and sets the index of the selected additional param
            /// </summary>
            public int SelectedParam
            {
                get { return m_nSelectedParameter; }
                set { m_nSelectedParameter = value; }
            }
            /// <summary>
            /// Gets the image for the events in graphing
            /// </summary>
            public Image EventSign
            {
                get { return m_imEventSign; }
            }
        }

        /// <summary>
        /// Handles all current graph settings
        /// </summary>
        private pmc_gf_currentsettings m_csCurrentSettings;
        /// <summary>
        /// Handle of the description string above the chart
        /// </summary>
        private TextObj m_toCurrentDescriptionText;
        /// <summary>
        /// Handles all driver function to get the data of the inverter
        /// </summary>
        private BradaBex.driver_functions.pmc_driver_wrapper m_dwDriver;
        /// <summary>
        /// Handles all database fucntions
        /// </summary>
        private BradaBex.db_functions.pmc_db_functions m_dbHandler;
        /// <summary>
        /// Handle all reportgraph settings
        /// </summary>
        private pmc_gf_reportingsettings m_rsReportingSettings;
        /// <summary>
        /// Handle of the no data text
        /// </summary>
        private TextObj m_toNoDataText;
        /// <summary>
        /// Handle of the description above the chart
        /// </summary>
        private TextObj m_toReportingDescriptionText;

        /// <summary>
        /// Gets the current settings of the graph handler
        /// </summary>
        public pmc_gf_currentsettings CurrentSettings
        {
            get
            {
                return m_csCurrentSettings;
            }
        }

        /// <summary>
        /// Draws the current value graph
        /// </summary>
        /// <param name="i_zgcControl">Zed Graph Control</param>
        public void CreateCurrentGraph(ZedGraphControl i_zgcControl)
        {
            GraphPane gpPane = i_zgcControl.GraphPane;

            // Inactivate surrounding border 
            // (Because we only want the axis visible and not the complete border)
            gpPane.Border.IsVisible = false;

            // Set fontcolor and title text
            gpPane.Title.FontSpec.FontColor = Color.Black;
            // The trailing line break and tab add an empty line under the title.
            // UpdateCurrentGraph sets the same text again on each refresh.
            gpPane.Title.Text = m_dbHandler.LocalizationDB.translate("Str_InverterState", "Inverter state") + "\n\t";

            // Set color and visibility of the grid for better view
            gpPane.XAxis.MajorGrid.IsVisible = true;
            gpPane.YAxis.MajorGrid.IsVisible = true;
            gpPane.XAxis.MajorGrid.Color = Color.LightGray;
            gpPane.YAxis.MajorGrid.Color = Color.LightGray;

            // inactive y axis
            gpPane.YAxis.IsVisible = false;

            // Set orientation of the three axis lables
            gpPane.XAxis.MajorTic.IsOpposite = false;
            gpPane.XAxis.MinorTic.IsOpposite = false;
            gpPane.XAxis.Title.Text = m_dbHandler.LocalizationDB.translate("Str_Xaxis", "X-Axis");

            // ChartFraction coordinates run from 0 to 1 over the chart rectangle. So x 2.5 / 5 is
            // its horizontal centre, and y -0.03 with bottom alignment puts the text just above
            // the chart's top edge.
            m_toCurrentDescriptionText = new TextObj("", 2.5 / 5, -0.03f);

            m_toCurrentDescriptionText.Location.CoordinateFrame = CoordType.ChartFraction;
            m_toCurrentDescriptionText.FontSpec.FontColor = Color.Black;
            m_toCurrentDescriptionText.FontSpec.IsBold = true;
            m_toCurrentDescriptionText.FontSpec.Size = 14.0f;
            m_toCurrentDescriptionText.FontSpec.Border.IsVisible = false;
            m_toCurrentDescriptionText.FontSpec.Fill.IsVisible = false;
            m_toCurrentDescriptionText.Location.AlignH = AlignH.Center;
            m_toCurrentDescriptionText.Location.AlignV = AlignV.Bottom;

            gpPane.GraphObjList.Add(m_toCurrentDescriptionText);

            // Placed at x 0.01 and y 0.995 in chart fractions and aligned by its bottom left, so
            // it sits at the lower left corner of the chart.
            TextObj text = new TextObj(m_dbHandler.LocalizationDB.translate("Str_CopyRight", "Copyright"), 0.01f, 0.995f);
            text.Location.CoordinateFrame = CoordType.ChartFraction;
            text.FontSpec.FontColor = Color.Black;
            text.FontSpec.IsBold = true;
            text.FontSpec.Size = 9f;
            text.FontSpec.Border.IsVisible = false;
            text.FontSpec.Fill.IsVisible = false;
            text.Location.AlignH = AlignH.Left;
            text.Location.AlignV = AlignV.Bottom;
            gpPane.GraphObjList.Add(text);

            gpPane.Legend.Position = LegendPos.Bottom;

            // Gradient from white to a light blue at 45 degrees. DrawReportingGraph restores the
            // same fill for reports.
            gpPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(216, 221, 255), 45.0f);

            // Enables to show the data points at current values 
            // (This is usefull if after selecting you cant remember the number although you luckily remembered the bar pattern)
            i_zgcControl.IsShowPointValues = true;
            // Each call adds one more subscription, so calling this method twice on one control
            // hooks the handler twice.
            i_zgcControl.PointValueEvent += new ZedGraphControl.PointValueHandler(CurrentGraphPointValueHandler);

            // update the ranges to compensate for the axis value labels with no changes in the size
            i_zgcControl.AxisChange();
        }

        /// <summary>
        /// Text of the current graph's point under the mouse: the outline bars and the normalised
        /// plant bar carry the shown value as their tag, the fill bars carry none.
        /// </summary>
        private string CurrentGraphPointValueHandler(ZedGraphControl i_zgcSender, GraphPane i_gpPane, CurveItem i_ciCurve, int i_nPoint)
        {
            // The absolute-mode fill bars are built without tags, so their points give an empty
            // string and no hover text. The unit follows the current mode: tag "4500" in absolute
            // mode shows "4500 W", and tag "45.0" in normalized mode shows "45.0 %".
            string szValue = i_ciCurve[i_nPoint].Tag as string;
            if (szValue == null)
            {
                return "";
            }
            return szValue + (m_csCurrentSettings.ValueState == pmc_gf_currentsettings.ValueStates.ABSOLUTE_VALUE ? " W" : " %");
        }


        /// <summary>
        /// Gets the online details from the driver
        /// </summary>
        /// <returns>sorted list of a value set</returns>
        public SortedList GetOnlineDetails()
        {
            AssignedValue av;
            // Stays null when nothing is selected or the driver returns no data; otherwise it
            // becomes a list of values keyed by display position.
            SortedList slValues = null;

            if (m_csCurrentSettings.SelectedInverter != "")
            {
                if (m_csCurrentSettings.SelectedInverter != "0")
                {
                    // For one inverter, the details description table gives the order and meaning
                    // of each driver value. Values the driver does not report are left out.
                    Hashtable htValues = m_dwDriver.GetOnlineDataHash(m_csCurrentSettings.SelectedInverter);
                    if (htValues != null)
                    {
                        SortedList slTemp = m_dbHandler.DetailsDB.sortDataDescription(m_dbHandler.DetailsDB.DDHash);
                        slValues = new SortedList();

                        foreach (DataDescription dd in slTemp.Values)
                        {
                            if (htValues.Contains(dd.ColRef))
                            {
                                av = new AssignedValue();
                                av.Description = dd;
                                av.Value = (string)htValues[dd.ColRef];

                                // Positions 3 and 4 are kept free for the status and error rows
                                // added below. Positions 0 to 2 stay as they are, and every later
                                // one moves up by two: 3 becomes 5 and 7 becomes 9. Two
                                // descriptions with the same position would make SortedList.Add
                                // throw.
                                if (dd.Position < 3)
                                {
                                    slValues.Add(dd.Position, av);
                                }
                                else
                                {
                                    slValues.Add((short)(dd.Position + 2), av);
                                }
                            }
                        }
                        // The status row is built here because it comes from the last poll stored
                        // in CurrentSettings, not from the driver hash. It is always added,
                        // holding "" if no status was recorded.
                        DataDescription DescriptionText = new DataDescription();
                        DescriptionText.ColRef = "status";
                        DescriptionText.DictRef = "status";
                        DescriptionText.ColDataType = DataDescription.DataType.DATATYPE_STRING;
                        DescriptionText.Unit = "";

                        av = new AssignedValue();
                        av.Description = DescriptionText;
                        av.Value = m_csCurrentSettings.GetStatusText(m_csCurrentSettings.SelectedInverter);

                        slValues.Add((short)3, av);

                        // The error row at position 4 appears only while an error is recorded. It
                        // shows the message followed by the code in brackets, such as "text (12)".
                        if (m_csCurrentSettings.GetErrorMessage(m_csCurrentSettings.SelectedInverter) != "")
                        {
                            DataDescription ErrorText = new DataDescription();
                            ErrorText.ColRef = "error";
                            ErrorText.DictRef = "error";
                            ErrorText.ColDataType = DataDescription.DataType.DATATYPE_STRING;
                            ErrorText.Unit = "";

                            av = new AssignedValue();
                            av.Description = ErrorText;
                            av.Value = m_csCurrentSettings.GetErrorMessage(m_csCurrentSettings.SelectedInverter) + " (" + m_csCurrentSettings.GetErrorCode(m_csCurrentSettings.SelectedInverter).ToString() + ")";

                            slValues.Add((short)4, av);
                        }
                    }
                }
                else
                {
                    // Serial "0" asks the driver for the plant values, which the summary
                    // description table describes. No status or error rows are added for the
                    // plant.
                    Hashtable htValues = m_dwDriver.GetOnlineDataHash(m_csCurrentSettings.SelectedInverter);
                    if (htValues != null)
                    {
                        SortedList slTemp = m_dbHandler.SummaryDB.sortDataDescription(m_dbHandler.SummaryDB.DDHash);
                        slValues = new SortedList();

                        foreach (DataDescription dd in slTemp.Values)
                        {
                            // Every summary value the driver reports is listed at its own
                            // position, except day_yield.
                            if (dd.ColRef != "day_yield")
                            {
                                if (htValues.Contains(dd.ColRef))
                                {
                                    av = new AssignedValue();
                                    av.Description = dd;
                                    av.Value = (string)htValues[dd.ColRef];

                                    slValues.Add(dd.Position, av);
                                }
                            }
                        }
                    }
                }
            }

            return slValues;
        }

        /// <summary>
        /// Draws the labels on the curve bars
        /// </summary>
        /// <param name="i_zgcControl">Zed Graph Control</param>
        /// <param name="i_gpPane">Pane to have graphing functions</param>
        private void CreateBarLabels(ZedGraphControl i_zgcControl, GraphPane i_gpPane)
        {
            // Clear all old graph objects
            i_gpPane.GraphObjList.Clear();

            // Calculate spacing from bar edges
            double spacing = ((i_gpPane.XAxis.Scale.Max - i_gpPane.XAxis.Scale.Min) * 0.02);
            int nCnt = 0;
            // An exception ends the labelling of all remaining bars and is swallowed by the empty
            // catch. For example, a label serial missing from the inverter table makes the Name
            // lookup throw.
            try
            {
                // Handel to get the individual graph elements
                ValueHandler valueHandler = new ValueHandler(i_gpPane, true);
                // Iterate over all elements in the graph
                foreach (CurveItem curveItem in i_gpPane.CurveList)
                {
                    // Only change bar items
                    if (curveItem.GetType().ToString() == "ZedGraph.BarItem")
                    {
                        // The type name test above matches BarItem itself only, not derived bar
                        // types such as HiLowBarItem.
                        BarItem curveAsBar = (BarItem)curveItem;
                        // Double check
                        if (curveAsBar != null)
                        {
                            // Get the list of data points for the bar
                            IPointList points = curveItem.Points;

                            //Iterate over all data points
                            for (int i = 0; i < points.Count; i++)
                            {
                                double dBaseVal, dLowVal, dHiVal;
                                // With BarBase.Y the y values are row numbers. dHiVal is where the
                                // bar ends on the value (x) axis, and dLowVal is where it starts.
                                valueHandler.GetValues(curveItem, i, out dBaseVal, out dLowVal, out dHiVal);

                                // Only bars that reach past zero and have a label get text. The
                                // zero padding points on other rows and the unlabelled fill bars
                                // are skipped. That leaves the outline bars and, in normalized
                                // mode, the plant fill bar labelled "0".
                                if (dHiVal > 0 && curveAsBar.Label.Text != "")
                                {
                                    TextObj label;
                                    // calculate vertical center of bar as alignment
                                    double dBarCenter = valueHandler.BarCenterValue(curveAsBar, curveAsBar.GetBarWidth(i_gpPane), i, dBaseVal, nCnt);

                                    // Alpha 254 is the marker UpdateCurrentGraph sets on the
                                    // outline of an inverter whose power came back negative; such
                                    // a bar gets a red OFFLINE text. A red error border has alpha
                                    // 255, so an offline inverter that also reports an error gets
                                    // its name label instead.
                                    if (curveAsBar.Bar.Border.Color.A == 254)
                                    {
                                        // All labels are aligned left below, so this text begins
                                        // at the bar's midpoint. For example, an outline from 0 to
                                        // 5000 puts it at 2500.
                                        double value = (dHiVal + dLowVal) / 2;
                                        label = new TextObj(m_dbHandler.LocalizationDB.translate("Str_CapitalOffline", "OFFLINE"), value, dBarCenter);
                                        label.FontSpec.IsBold = true;
                                        label.FontSpec.FontColor = Color.Red;

                                    }
                                    else
                                    {
                                        // calculate right edge for additional space
                                        double value = dHiVal + spacing;

                                        // The bar label holds the serial number. "0" is the plant
                                        // row and gets the translated plant name instead of a
                                        // table lookup.
                                        if (curveAsBar.Label.Text != "0")
                                        {
                                            label = new TextObj(((Inverter)m_dbHandler.ConfigDB.InverterTable[curveAsBar.Label.Text]).Name, value, dBarCenter);
                                        }
                                        else
                                        {
                                            label = new TextObj(m_dbHandler.LocalizationDB.translate("Str_Plant", "Plant"), value, dBarCenter);
                                        }
                                        label.FontSpec.IsBold = false;
                                        label.FontSpec.FontColor = Color.Black;
                                    }
                                    // AxisXYScale places the label in data coordinates: x is a
                                    // power value, and y is the centre of the bar's row.
                                    label.Location.CoordinateFrame = CoordType.AxisXYScale;
                                    label.FontSpec.Size = 14;
                                    label.FontSpec.Angle = 0f;

                                    // align the label to be left-center
                                    label.Location.AlignH = AlignH.Left;
                                    label.Location.AlignV = AlignV.Center;

                                    // disable the border and background fill options for the label
                                    label.FontSpec.Border.IsVisible = false;
                                    label.FontSpec.Fill.IsVisible = false;
                                    // The label is drawn behind the axes and clipped to the chart
                                    // rectangle, so text running past the right end is cut off.
                                    // The 20 % MaxGrace set in UpdateCurrentGraph leaves room for
                                    // it.
                                    label.ZOrder = ZOrder.D_BehindAxis;

                                    label.IsClippedToChartRect = true;
                                    // add the TextObj to the GraphObjList
                                    i_gpPane.GraphObjList.Add(label);
                                }
                            }
                        }
                    }
                    // Counted for every curve, bar or not, so nCnt always equals the current
                    // curve's index in CurveList.
                    nCnt++;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Updates the current graph with new data
        /// </summary>
        /// <param name="i_zgcControl">Zed Graph Control</param>
        public void UpdateCurrentGraph(ZedGraphControl i_zgcControl)
        {
            // Rebuilds the live chart from scratch on every call. In absolute mode it draws one
            // row per configured inverter, then the optional plant row, and in normalized mode a
            // 100 % line. It also stores each inverter's status and error in CurrentSettings,
            // which GetOnlineDetails reads later.
            ArrayList alErrorInverters = new ArrayList();
            GraphPane gpPane = i_zgcControl.GraphPane;

            // Clear the curves from the last update 
            gpPane.CurveList.Clear();

            // Add a title
            gpPane.Title.Text = m_dbHandler.LocalizationDB.translate("Str_InverterState", "Inverter state") + "\n\t";

            // Insert the unit text
            if (m_csCurrentSettings.ValueState == pmc_gf_currentsettings.ValueStates.ABSOLUTE_VALUE)
            {
                gpPane.XAxis.Title.Text = m_dbHandler.LocalizationDB.translate("Str_Power", "Power") + " [W]";
            }
            else
            {
                // The normalized axis title is looked up with its key as the default text.
                gpPane.XAxis.Title.Text = m_dbHandler.LocalizationDB.translate("Str_Normalized", "Str_Normalized");
            }
            gpPane.YAxis.Title.Text = m_dbHandler.LocalizationDB.translate("Str_Inverter", "Inverter");

            // Iterate over all inverters currently configured
            short nCount = 0;
            // Sum of all configured inverters' peak powers. The plant outline bar uses it as its
            // length.
            int nPPeakSum = 0;
            if (m_csCurrentSettings.ValueState == pmc_gf_currentsettings.ValueStates.ABSOLUTE_VALUE)
            {
                // Only absolute mode draws inverter rows. In normalized mode nCount stays 0 and
                // the chart has only the plant row.
                foreach (Inverter inverter_tmp in m_dbHandler.ConfigDB.SortedInverterTable.Values)
                {
                    PointPairList list_fill = new PointPairList();
                    PointPairList list_border = new PointPairList();

                    // Get the value and set the border accordingly
                    int nPower = m_dwDriver.GetOnlinePower(inverter_tmp.SerialNumber, false);
                    System.Console.WriteLine(string.Format("WR: {0} - Power: {1}", inverter_tmp.HostAddress, nPower));

                    // A negative power from the driver means no reading. The bar is drawn at 0,
                    // and its outline is marked so that CreateBarLabels writes OFFLINE.
                    bool bOffline = nPower < 0;
                    if (bOffline) nPower = 0;

                    // The inverter's peak is written back to the configuration database only when
                    // SetPPeak returns true. The outline bar below is drawn up to this peak.
                    if (inverter_tmp.SetPPeak(nPower))
                    {
                        m_dbHandler.ConfigDB.UpdatePPeak(inverter_tmp);
                    }

                    // Each curve gets a zero point on every earlier row, so that its own point
                    // lands on row nCount. The third inverter (nCount 2) gets (0,0) and (0,1),
                    // then its value at y 2. With BarBase.Y, x is the value and y the row.
                    for (short i = 0; i < nCount; ++i)
                    {
                        list_fill.Add(0, i);
                        list_border.Add(0, i);
                    }

                    if (m_csCurrentSettings.ValueState == pmc_gf_currentsettings.ValueStates.ABSOLUTE_VALUE)
                    {
                        list_fill.Add(nPower, nCount);
                        // The fill reaches the current power. The outline reaches the peak and
                        // carries the current power as its tag, which
                        // CurrentGraphPointValueHandler shows. For example, 2300 W against a peak
                        // of 5000 draws a filled bar to 2300 inside an outline to 5000.
                        list_border.Add(inverter_tmp.PPeak, nCount, nPower.ToString());
                    }
                    nPPeakSum += inverter_tmp.PPeak;

                    BarItem barFill = gpPane.AddBar("", list_fill, inverter_tmp.GraphColor);
                    barFill.Bar.Fill = new Fill(inverter_tmp.GraphColor);
                    barFill.Bar.Border.Color = inverter_tmp.GraphColor;

                    // The outline is labelled with the serial number, which CreateBarLabels and
                    // SelectInverterBar read back from Label.Text. The fill's empty label keeps
                    // the fill out of both.
                    BarItem barBorder = gpPane.AddBar(inverter_tmp.SerialNumber, list_border, inverter_tmp.GraphColor);
                    if (bOffline)
                    {
                        // Same colour with alpha 254: it looks almost unchanged, but
                        // CreateBarLabels recognises it and writes OFFLINE.
                        barBorder.Bar.Border.Color = Color.FromArgb(254, inverter_tmp.GraphColor.R, inverter_tmp.GraphColor.G, inverter_tmp.GraphColor.B);
                    }
                    else
                    {
                        barBorder.Bar.Border.Color = inverter_tmp.GraphColor;
                    }

                    barBorder.Bar.Fill = new Fill(Color.Transparent);
                    string szState;
                    string szStateInfo;
                    short nErrorCode;
                    // A true result means the inverter reports an error: its translated message
                    // and code are stored and the outline turns red. Otherwise any stored error is
                    // dropped, which also resets the blink state.
                    if (m_dwDriver.GetOnlineStatus(inverter_tmp.SerialNumber, out szState, out szStateInfo, out nErrorCode))
                    {
                        m_csCurrentSettings.AddErrorMessage(inverter_tmp.SerialNumber, m_dbHandler.LocalizationDB.translate(szStateInfo, szStateInfo), nErrorCode);
                        barBorder.Bar.Border.Color = Color.Red;
                        // This stores the curve index of the outline bar just added. The list is
                        // not read again.
                        alErrorInverters.Add(gpPane.CurveList.Count - 1);
                    }
                    else
                    {
                        m_csCurrentSettings.RemoveErrorMessage(inverter_tmp.SerialNumber);
                    }

                    // The translated status text is stored in either case, for the status row of
                    // GetOnlineDetails.
                    m_csCurrentSettings.AddStatusText(inverter_tmp.SerialNumber, m_dbHandler.LocalizationDB.translate(szState, szState));

                    // GetErrorLine alternates a faulty inverter's outline between widths 6 and 1
                    // on each refresh; healthy ones get 1. A width-1 outline of the selected
                    // inverter is raised to 3, so a faulty selected bar blinks between 6 and 3.
                    barBorder.Bar.Border.Width = m_csCurrentSettings.GetErrorLine(inverter_tmp.SerialNumber);
                    if (barBorder.Bar.Border.Width == 1 && m_csCurrentSettings.SelectedInverter == inverter_tmp.SerialNumber)
                    {
                        barBorder.Bar.Border.Width = 3;
                    }

                    // Each outline bar is moved in front of its filled bar in the curve list. The
                    // fill and the outline lie on the same row, and the outline, with its
                    // transparent fill and its PPeak length, is drawn last and is the bar a click
                    // or the mouse finds, also over the fill.
                    gpPane.CurveList.Move(gpPane.CurveList.Count - 1, -1);
                    nCount++;
                }
            }
            // Add a listing for total power
            if (m_csCurrentSettings.TotalPower || m_csCurrentSettings.ValueState == pmc_gf_currentsettings.ValueStates.NORMALIZED_VALUE)
            {
                // The plant row comes after the inverter rows and is padded the same way. In
                // normalized mode it is the only row, at index 0.
                PointPairList list_fill = new PointPairList();
                PointPairList list_border = new PointPairList();

                for (short i = 0; i < nCount; i++)
                {
                    list_fill.Add(0, i);
                    list_border.Add(0, i);
                }

                // Serial "0" asks the driver for the plant's total power. Unlike the inverter
                // values, a negative result is not clamped to 0 here.
                int nPower = m_dwDriver.GetOnlinePower("0", false);

                if (m_csCurrentSettings.ValueState == pmc_gf_currentsettings.ValueStates.ABSOLUTE_VALUE)
                {
                    list_fill.Add(nPower, nCount);
                    // The plant outline spans the summed inverter peaks. For example, peaks of
                    // 5000 and 3000 give an outline to 8000 around the current total.
                    list_border.Add(nPPeakSum, nCount, nPower.ToString());
                }
                else
                {
                    // Percentage of the plant peak: nPower / 1000 / PPeak * 100. For example, 4500
                    // W with a summary PPeak of 10 gives 45, tagged "45.0". A PPeak of 0 makes the
                    // double division give an infinite or NaN value.
                    list_fill.Add(nPower / 1000.0 / m_dbHandler.SummaryDB.PPeak * 100, nCount, (nPower / 1000.0 / m_dbHandler.SummaryDB.PPeak * 100).ToString("f1"));
                }


                BarItem barFill;
                if (m_csCurrentSettings.ValueState == pmc_gf_currentsettings.ValueStates.ABSOLUTE_VALUE)
                {
                    // In absolute mode the fill has no label and the outline carries "0". In
                    // normalized mode there is no outline, so the fill itself carries "0" and
                    // becomes the labelled, selectable plant bar.
                    barFill = gpPane.AddBar("", list_fill, Color.DarkRed);
                }
                else
                {
                    barFill = gpPane.AddBar("0", list_fill, Color.DarkRed);
                }
                barFill.Bar.Fill = new Fill(Color.DarkRed);
                barFill.Bar.Border.Color = Color.DarkRed;

                if (m_csCurrentSettings.ValueState == pmc_gf_currentsettings.ValueStates.ABSOLUTE_VALUE)
                {
                    BarItem barBorder = gpPane.AddBar("0", list_border, Color.DarkRed);
                    barBorder.Bar.Border.Color = Color.DarkRed;
                    barBorder.Bar.Fill = new Fill(Color.Transparent);

                    // The plant outline is thickened when the plant is selected. Unlike the
                    // inverter outlines, it never blinks.
                    if (m_csCurrentSettings.SelectedInverter == "0")
                    {
                        barBorder.Bar.Border.Width = 3;
                    }
                }
                // Moves the last curve one place forward, as is done for the inverter rows.
                gpPane.CurveList.Move(gpPane.CurveList.Count - 1, -1);
                nCount++;
            }
            if (m_csCurrentSettings.ValueState == pmc_gf_currentsettings.ValueStates.NORMALIZED_VALUE)
            {
                // In normalized mode a dotted grey line at 100 runs through every row, marking the
                // plant's peak.
                PointPairList list_reference = new PointPairList();

                for (int i = 0; i < nCount; i++)
                {
                    list_reference.Add(100, i);
                }

                LineItem lineReference = gpPane.AddCurve("", list_reference, Color.Gray, SymbolType.None);
                lineReference.Line.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            }

            // Set the rellation from bar to scale
            gpPane.YAxis.MajorTic.IsBetweenLabels = true;

            // bar base alignment
            gpPane.BarSettings.Base = BarBase.Y;

            // Define type of graph (Bar diagram with settings) -> To set lables on bars
            // Fill and outline of a row both start at 0, so the outline ends at the peak power;
            // stacking would need every earlier curve to have a point on each later row.
            gpPane.BarSettings.Type = BarType.Overlay;

            // Description of the axes
            gpPane.YAxis.Type = AxisType.Text;
            // Rows are numbered from 0 and the axis runs up to nCount + 1. The reversed axis below
            // puts row 0, the first inverter in SortedInverterTable order, at the top.
            gpPane.YAxis.Scale.Min = 0;
            gpPane.YAxis.Scale.Max = nCount + 1;

            // To display like i want it
            gpPane.YAxis.Scale.IsReverse = true;

            // Mag 0 keeps ZedGraph from scaling the tick labels by a power of ten, so watts appear
            // as plain numbers.
            gpPane.XAxis.Scale.Mag = 0;
            gpPane.XAxis.Scale.Min = 0;
            if (m_csCurrentSettings.ValueState == pmc_gf_currentsettings.ValueStates.NORMALIZED_VALUE)
            {
                // Both modes scale the value axis automatically; normalized mode also hides the
                // last tick label.
                gpPane.XAxis.Scale.IsSkipLastLabel = true;
                gpPane.XAxis.Scale.MajorStepAuto = true;
                gpPane.XAxis.Scale.MinorStepAuto = true;
                gpPane.XAxis.Scale.MaxAuto = true;
            }
            else
            {
                gpPane.XAxis.Scale.IsSkipLastLabel = false;
                gpPane.XAxis.Scale.MajorStepAuto = true;
                gpPane.XAxis.Scale.MinorStepAuto = true;
                gpPane.XAxis.Scale.MaxAuto = true;
            }
            // Adds 20 % room beyond the largest value for the name labels, which start 2 % of the
            // range to the right of each bar.
            gpPane.XAxis.Scale.MaxGrace = 0.20f;
            gpPane.Legend.IsVisible = false;

            // Project name and refresh time, in the current culture's general date and time
            // format.
            m_toCurrentDescriptionText.Text = m_dbHandler.ProjectName + " :" + DateTime.Now.ToString("G");

            // Handle scrolling, because with many inverters theres not enough place on the graph to display them
            i_zgcControl.ScrollMaxY = nCount + 1;
            // More than 20 rows turns on the vertical scroll bar. ScrollMaxY matches the axis
            // maximum, so scrolling reaches the last row.
            if (nCount > 20)
            {
                i_zgcControl.IsShowVScrollBar = true;
            }
            else
            {
                i_zgcControl.IsShowVScrollBar = false;
            }
            // AxisChange must run before CreateBarLabels, which derives the label spacing from the
            // computed x range. It runs again after the labels are added.
            i_zgcControl.AxisChange();

            // Handels to draw labels with the power values
            CreateBarLabels(i_zgcControl, gpPane);

            // update the ranges to compensate for the axis value labels with no changes in the size
            i_zgcControl.AxisChange();

            // Handle scaling of the graph
            i_zgcControl.PerformAutoScale();

            // Force a screen refresh
            i_zgcControl.Invalidate();
            // Invalidate marks the control for repainting, and Refresh paints it immediately.
            i_zgcControl.Refresh();
        }

        /// <summary>
        /// Function to select a specific inverter bar
        /// </summary>
        /// <param name="i_zgcControl">zed graph control</param>
        /// <param name="i_gGraphics">graphic context</param>
        /// <param name="i_nMousePosX">current mouse x position</param>
        /// <param name="i_nMousePosY">current mouse y position</param>
        /// <returns>did the selection work or not</returns>
        public Boolean SelectInverterBar(ZedGraphControl i_zgcControl, Graphics i_gGraphics, int i_nMousePosX, int i_nMousePosY)
        {
            // The mouse position is given in control pixels, and the nearest graph element decides
            // the selection.
            GraphPane gpPane = i_zgcControl.GraphPane;
            System.Drawing.PointF ptMouse = new System.Drawing.PointF(i_nMousePosX, i_nMousePosY);
            object nearestObject;
            int indexNearestObject;

            // Get the nearest object to the mouse position in the graph
            gpPane.FindNearestObject(ptMouse, i_gGraphics, out nearestObject, out indexNearestObject);

            // Right type?
            if (nearestObject != null && nearestObject.GetType().ToString() == "ZedGraph.BarItem")
            {
                // Only plain BarItem objects count; text objects, the reference line or empty
                // space return false and leave the selection unchanged. The bar's label is its
                // serial, with "0" for the plant, so picking an unlabelled fill bar would store ""
                // and clear the selection.
                BarItem curveAsBar = (BarItem)nearestObject;

                // save value for further display functions
                m_csCurrentSettings.SelectedInverter = curveAsBar.Label.Text;

                // arrange all border widths to normal
                foreach (CurveItem ci in gpPane.CurveList)
                {
                    // Every other bar is set back to width 1, including blinking error outlines,
                    // until the next update. The picked bar keeps its width, and
                    // UpdateCurrentGraph gives it width 3 on the next refresh.
                    if (ci.GetType().ToString() == "ZedGraph.BarItem")
                    {
                        BarItem current = (BarItem)ci;
                        if (current != null && current != curveAsBar)
                        {
                            current.Bar.Border.Width = 1;
                        }
                    }
                }

                //tell the ZedGraphControl to redraw the graph
                i_zgcControl.Invalidate();

                // Only a redraw is requested here; no new data is polled.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_dbHandler">Handler for all database operations</param>
        /// <param name="i_dwDriver">Handler for all driver functions</param>
        public pmc_graph_functions(BradaBex.db_functions.pmc_db_functions i_dbHandler, BradaBex.driver_functions.pmc_driver_wrapper i_dwDriver)
        {
            // Both settings objects share this database handler. The charts themselves are set up
            // later, by the Create methods on a given control.
            m_dbHandler = i_dbHandler;
            m_dwDriver = i_dwDriver;
            m_rsReportingSettings = new pmc_gf_reportingsettings(i_dbHandler);
            m_csCurrentSettings = new pmc_gf_currentsettings(i_dbHandler);
        }

        /// <summary>
        /// Gets the reportings settings of the graph functions
        /// </summary>
        public pmc_gf_reportingsettings ReportingsSettings
        {
            get
            {
                return m_rsReportingSettings;
            }
        }

        /// <summary>
        /// Draws the reporging graph 
        /// </summary>
        /// <param name="i_zgcControl">Zed Graph Control</param>
        public void CreateReportingGraph(ZedGraphControl i_zgcControl)
        {
            // One-time setup of the reporting chart. It creates m_toNoDataText and
            // m_toReportingDescriptionText, which every draw method writes to, so it must run
            // before DrawReportingGraph.
            GraphPane gpPane = i_zgcControl.GraphPane;

            // Inactivate surrounding border 
            // (Because we only want the axis visible and not the complete border)
            gpPane.Border.IsVisible = false;

            // Set fontcolor
            gpPane.Title.FontSpec.FontColor = Color.Black;

            // Set color and visibility of the grid for better view
            gpPane.XAxis.MajorGrid.IsVisible = true;
            gpPane.YAxis.MajorGrid.IsVisible = true;
            gpPane.XAxis.MajorGrid.Color = Color.LightGray;
            gpPane.YAxis.MajorGrid.Color = Color.LightGray;

            // Labels of the axis
            gpPane.XAxis.Title.Text = m_dbHandler.LocalizationDB.translate("Str_XAxis", "X-Axis");
            gpPane.YAxis.Title.Text = m_dbHandler.LocalizationDB.translate("Str_YAxis", "Y-Axis");

            // This is little trick, previously the legend text did not increase in font size as text
            // This fixes it.
            gpPane.IsFontsScaled = false;

            // Set the legend to the bottom of the graph
            gpPane.Legend.Position = LegendPos.Bottom;
            // Widens the padding inside the legend border and sets the gap between the legend and
            // the chart.
            gpPane.Legend.Border.InflateFactor = 3;
            gpPane.Legend.Gap = 0.5f;

            // Set up a nice chart ;)
            gpPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(216, 221, 255), 45.0f);

            // Add the "No Data Available" text
            m_toNoDataText = new TextObj(m_dbHandler.LocalizationDB.translate("Str_NoDataAvailable", "No Data available!"), 0.5f, 0.5f);
            // Centred on the chart. DrawReportingGraph hides it at the start of each draw, and the
            // draw methods show it again only when no value was found.
            m_toNoDataText.Location.CoordinateFrame = CoordType.ChartFraction;
            m_toNoDataText.FontSpec.FontColor = Color.Red;
            m_toNoDataText.FontSpec.IsBold = true;
            m_toNoDataText.FontSpec.Size = 16.0f;
            m_toNoDataText.FontSpec.Border.IsVisible = false;
            m_toNoDataText.FontSpec.Fill.IsVisible = false;
            m_toNoDataText.Location.AlignH = AlignH.Center;
            m_toNoDataText.Location.AlignV = AlignV.Center;

            gpPane.GraphObjList.Add(m_toNoDataText);

            // Add the "Graph description" text
            m_toReportingDescriptionText = new TextObj("", 0.5f, -0.02f);

            // Centred just above the chart, like the live chart's description. The draw methods
            // fill it with the project name and the dates.
            m_toReportingDescriptionText.Location.CoordinateFrame = CoordType.ChartFraction;
            m_toReportingDescriptionText.FontSpec.FontColor = Color.Black;
            m_toReportingDescriptionText.FontSpec.IsBold = true;
            m_toReportingDescriptionText.FontSpec.Size = 15.0f;
            m_toReportingDescriptionText.FontSpec.Border.IsVisible = false;
            m_toReportingDescriptionText.FontSpec.Fill.IsVisible = false;
            m_toReportingDescriptionText.Location.AlignH = AlignH.Center;
            m_toReportingDescriptionText.Location.AlignV = AlignV.Bottom;

            gpPane.GraphObjList.Add(m_toReportingDescriptionText);

            gpPane.Margin.Bottom = 25;

            TextObj text = new TextObj(m_dbHandler.LocalizationDB.translate("Str_CopyRight", "Copyright"), 0.01f, 0.995f);
            text.Location.CoordinateFrame = CoordType.ChartFraction;
            text.FontSpec.FontColor = Color.Black;
            text.FontSpec.IsBold = true;
            text.FontSpec.Size = 9f;
            text.FontSpec.Border.IsVisible = false;
            text.FontSpec.Fill.IsVisible = false;
            text.Location.AlignH = AlignH.Left;
            text.Location.AlignV = AlignV.Bottom;
            gpPane.GraphObjList.Add(text);

            i_zgcControl.IsShowPointValues = true;
            // Hover text comes from ReportGraphPointValueHandler. As in the live chart, each call
            // adds one more subscription.
            i_zgcControl.PointValueEvent += new ZedGraphControl.PointValueHandler(ReportGraphPointValueHandler);

            // update the ranges to compensate for the axis value labels with no changes in the size
            i_zgcControl.AxisChange();
        }

        /// <summary>
        /// Text of the reporting graph's point under the mouse: curve name, time and value. A
        /// stacked bar reaches from the bars below it (Z) up to Y, so its own value is Y - Z. The
        /// time shows the hour in a day, the day of a bar in a week or month, the month in a year.
        /// </summary>
        private string ReportGraphPointValueHandler(ZedGraphControl i_zgcSender, GraphPane i_gpPane, CurveItem i_ciCurve, int i_nPoint)
        {
            PointPair ppPoint = i_ciCurve[i_nPoint];
            // DAY shows the short time ("t"), YEAR shows month and year, and yield bars in week
            // and month reports show the short date ("d"). Power lines in the longer spans show
            // general date and time ("g").
            string szFormat = m_rsReportingSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.DAY ? "t" :
                m_rsReportingSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.YEAR ? "MMMM yyyy" : i_ciCurve is HiLowBarItem ? "d" : "g";
            // When the x axis is not a date axis, the raw x number is shown instead.
            string szTime = i_gpPane.XAxis.Type == AxisType.Date ? XDate.ToString(ppPoint.X, szFormat) : ppPoint.X.ToString();
            // Trim removes the tab that the yield draw methods put before each bar name. For
            // example, a stacked bar from 4 to 12.5 shows 8.50; a plant bar has Z 0 and shows its
            // Y.
            return i_ciCurve.Label.Text.Trim() + "\n" + szTime + ": " + (i_ciCurve is HiLowBarItem ? ppPoint.Y - ppPoint.Z : ppPoint.Y).ToString("f2");
        }

        /// <summary>
        /// Draws the event graph
        /// </summary>
        /// <param name="i_zgcControl">zed graph control</param>
        private void DrawEventGraph(ZedGraphControl i_zgcControl)
        {
        }

        /// <summary>
        /// Draws the addition parameter graph
        /// </summary>
        /// <param name="i_zgcControl">zed graph control</param>
        private void DrawAdditionalParamGraph(ZedGraphControl i_zgcControl)
        {
            // Get selected parameter
            if (m_rsReportingSettings.SelectedParam > 0)
            {
                // Only a positive index is drawn, and an empty name does nothing. "events" is
                // passed to DrawEventGraph instead of being drawn as a line.
                string szParam = (string)m_rsReportingSettings.AdditionalParams[m_rsReportingSettings.SelectedParam];
                if (szParam != "")
                {
                    if (szParam != "events")
                    {
                        GraphPane gpPane = i_zgcControl.GraphPane;

                        // Records whether any value parsed; used for the Y2 axis minimum below.
                        // The no-data text is not changed here.
                        bool bNoData = true;

                        // Iterate over all inverters. (If plant selected only iterate over plant not all inverters)
                        foreach (Inverter inverter_tmp in m_rsReportingSettings.InverterList.Values)
                        {
                            // A summary parameter is drawn once, from the plant row when the
                            // plant is among the chosen inverters, else from the first inverter.
                            // A detail parameter is drawn for each inverter.
                            if (!(bool)m_rsReportingSettings.AdditionalParamsIsSummary[m_rsReportingSettings.SelectedParam]
                                || (inverter_tmp.SerialNumber == "0")
                                || !m_rsReportingSettings.InverterList.Contains("0"))
                            {
                                // The plant row has no detail parameters, so a detail parameter
                                // is drawn from the chosen inverters.
                                if (!(bool)m_rsReportingSettings.AdditionalParamsIsSummary[m_rsReportingSettings.SelectedParam] && inverter_tmp.SerialNumber == "0")
                                {
                                    continue;
                                }
                                // Iterate over full time span interval
                                for (DateTime dtIterator = m_rsReportingSettings.StartTime; dtIterator <= m_rsReportingSettings.EndTime; dtIterator = dtIterator.AddDays(1.0))
                                {
                                    // One curve is made per drawn inverter and per day from
                                    // StartTime to EndTime inclusive, so a week gives seven curves
                                    // per inverter. Only the first day's curve keeps a legend
                                    // entry.
                                    PointPairList list_data = new PointPairList();
                                    SQLiteDataReader sqlResults = null;
                                    Hashtable DDHash = null;

                                    // Call appropriate function and get data
                                    if ((bool)m_rsReportingSettings.AdditionalParamsIsSummary[m_rsReportingSettings.SelectedParam]
                                        || (inverter_tmp.SerialNumber == "0"))
                                    {
                                        // Summary parameters, and any parameter read for the
                                        // plant, come from the summary database. Detail parameters
                                        // come from the inverter's rows in the details database.
                                        DDHash = m_dbHandler.SummaryDB.DDHash;
                                        // Each day is queried from 02:00 to 23:00. Formatting with
                                        // en-US fixes the ':' time separator and the Gregorian
                                        // calendar, whatever the machine's culture.
                                        sqlResults = m_dbHandler.SummaryDB.getAdditionalParam(dtIterator.ToString("yyyy-MM-dd 02:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                            dtIterator.ToString("yyyy-MM-dd 23:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                            (string)m_rsReportingSettings.AdditionalParams[m_rsReportingSettings.SelectedParam]);


                                    }
                                    else
                                    {
                                        DDHash = m_dbHandler.DetailsDB.DDHash;
                                        sqlResults = m_dbHandler.DetailsDB.getAdditionalParam(dtIterator.ToString("yyyy-MM-dd 02:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                            dtIterator.ToString("yyyy-MM-dd 23:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                            (string)m_rsReportingSettings.AdditionalParams[m_rsReportingSettings.SelectedParam],
                                            inverter_tmp.SerialNumber);
                                    }

                                    // If there is data to display go on
                                    if (sqlResults != null)
                                    {
                                        // time_last drops repeated timestamps: only the first row
                                        // of a timestamp is used. This relies on equal timestamps
                                        // arriving next to each other.
                                        DateTime time_last = DateTime.MinValue;

                                        // Iterate over all results (one day)
                                        while (sqlResults.Read() == true)
                                        {
                                            // Calculate time stamp string to xdate
                                            DateTime time = sqlResults.GetDateTime(0);
                                            double time_zed = new ZedGraph.XDate(time);

                                            // If changed set a new value
                                            if (time != time_last)
                                            {
                                                DataDescription dd = null;
                                                double nValue = 0.0f;
                                                // dd stays null if the parameter has no description
                                                // in that table. The value is still read through
                                                // getFieldValue.
                                                if (DDHash != null && DDHash.ContainsKey(szParam))
                                                {
                                                    dd = (DataDescription)DDHash[szParam];
                                                }
                                                // The value text is parsed with '.' as the decimal
                                                // separator and an optional leading sign. Text that
                                                // fails to parse, such as "12,5" or "1e3", adds no
                                                // point.
                                                NumberFormatInfo myNFI = new NumberFormatInfo();
                                                myNFI.NumberDecimalSeparator = ".";
                                                if (Double.TryParse(m_dbHandler.DetailsDB.getFieldValue(m_dbHandler.LocalizationDB, sqlResults, 1, dd, inverter_tmp.SerialNumber, null),
                                                    System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint,
                                                    myNFI, out nValue))
                                                {
                                                    list_data.Add(time_zed, nValue, szParam);
                                                    bNoData = false;
                                                }
                                                time_last = time;
                                            }
                                        }
                                        sqlResults.Close();
                                    }

                                    LineItem lineData;
                                    // Summary curves are dark grey and named after the translated
                                    // parameter. Detail curves use the inverter's colour and add
                                    // its serial to the name.
                                    if ((bool)m_rsReportingSettings.AdditionalParamsIsSummary[m_rsReportingSettings.SelectedParam])
                                    {
                                        lineData = gpPane.AddCurve(m_dbHandler.LocalizationDB.translate(szParam, szParam), list_data, Color.DarkGray, SymbolType.Plus);
                                    }
                                    else
                                    {
                                        lineData = gpPane.AddCurve(m_dbHandler.LocalizationDB.translate(szParam, szParam) + " " + inverter_tmp.SerialNumber, list_data, inverter_tmp.GraphColor, SymbolType.Plus);
                                    }
                                    lineData.Line.Width = 2;
                                    lineData.Line.Style = System.Drawing.Drawing2D.DashStyle.Dot;
                                    lineData.Symbol.Size = 5;

                                    // Extra parameters go on the right-hand Y2 axis, so they do
                                    // not share the left axis scale of the power or yield values.
                                    lineData.IsY2Axis = true;
                                    gpPane.Y2Axis.IsVisible = true;

                                    gpPane.Y2Axis.MajorTic.IsOpposite = false;
                                    gpPane.Y2Axis.MinorTic.IsOpposite = false;

                                    gpPane.YAxis.MajorTic.IsOpposite = false;
                                    gpPane.YAxis.MinorTic.IsOpposite = false;

                                    if (dtIterator != m_rsReportingSettings.StartTime)
                                    {
                                        lineData.Label.IsVisible = false;
                                    }
                                }
                                // A summary parameter is the same for every inverter, so it is
                                // drawn once; a detail parameter is drawn for each inverter.
                                if ((bool)m_rsReportingSettings.AdditionalParamsIsSummary[m_rsReportingSettings.SelectedParam])
                                {
                                    break;
                                }
                            }
                        }
                        // The Y2 title is the translated parameter name plus the unit from the
                        // parallel units list.
                        gpPane.Y2Axis.Title.Text = m_dbHandler.LocalizationDB.translate(szParam, szParam) + " " + (string)m_rsReportingSettings.AdditionalParamsUnits[m_rsReportingSettings.SelectedParam];
                        // Adds 90 % of the range above the largest Y2 value, which keeps the
                        // dotted curves in the lower part of the chart.
                        gpPane.Y2Axis.Scale.MaxGrace = 0.9;

                        // Moves the curve whose label equals the raw parameter name to the start
                        // of the curve list.
                        gpPane.CurveList.Move(gpPane.CurveList.IndexOf(szParam), -999);
                        // DAY reports span 05:00 to 23:00. Other spans run from StartTime to
                        // EndTime plus 23:59:59.
                        if (m_rsReportingSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.DAY)
                        {
                            gpPane.XAxis.Scale.Min = new ZedGraph.XDate(m_rsReportingSettings.StartTime.Date + new TimeSpan(05, 0, 0));
                            gpPane.XAxis.Scale.Max = new ZedGraph.XDate(m_rsReportingSettings.EndTime.Date + new TimeSpan(23, 0, 0));
                        }
                        else
                        {
                            gpPane.XAxis.Scale.Min = new ZedGraph.XDate(m_rsReportingSettings.StartTime);
                            gpPane.XAxis.Scale.Max = new ZedGraph.XDate(m_rsReportingSettings.EndTime + new TimeSpan(23, 59, 59));
                        }

                        // Rewrites the description the main draw method has set. The date uses the
                        // current thread culture rather than LanguageID, and only WEEK adds the
                        // end date.
                        m_toReportingDescriptionText.Text = m_rsReportingSettings.ProjectName + ": ";
                        m_toReportingDescriptionText.Text += m_rsReportingSettings.StartTime.ToString("d");
                        if (m_rsReportingSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.WEEK)
                        {
                            m_toReportingDescriptionText.Text += (" - " + m_rsReportingSettings.EndTime.ToString("d"));
                        }

                        // plus_radiation keeps a minimum of 0. Other parameters get an automatic
                        // minimum when data exists, and start at 0 otherwise.
                        if (szParam == "plus_radiation")
                        {
                            gpPane.Y2Axis.Scale.Min = 0;
                        }
                        else
                        {
                            if (!bNoData)
                            {
                                gpPane.Y2Axis.Scale.MinAuto = true;
                            }
                            else
                            {
                                gpPane.Y2Axis.Scale.Min = 0;
                            }
                        }
                        gpPane.Y2Axis.Scale.Mag = 0;
                        gpPane.Y2Axis.Scale.MaxAuto = true;
                        gpPane.YAxis.Scale.Mag = 0;
                        gpPane.XAxis.Type = AxisType.Date;
                    }
                    else
                    {
                        DrawEventGraph(i_zgcControl);
                    }
                }
                return;
            }            
        }

        /// <summary>
        /// Draws the reporting graph by the type of the report
        /// </summary>
        /// <param name="i_zgcControl"></param>
        private void DrawDayWeekPowerGraph(ZedGraphControl i_zgcControl)
        {
            // Draws power as smoothed lines for each chosen inverter and each day from StartTime
            // to EndTime. It is used for every POWER report, whatever the span.
            bool bNoData = true;

            // Culture from LanguageID, used only for the date text above the chart.
            CultureInfo cInfo = new CultureInfo(m_rsReportingSettings.LanguageID);
            GraphPane gpPane = i_zgcControl.GraphPane;

            Hashtable DDHash;
            double nYMax = 0.0f;
            foreach (Inverter inverter_tmp in m_rsReportingSettings.InverterList.Values)
            {
                for (DateTime dtIterator = m_rsReportingSettings.StartTime; dtIterator <= m_rsReportingSettings.EndTime; dtIterator = dtIterator.AddDays(1.0))
                {
                    PointPairList list_data = new PointPairList();

                    DateTime time_last = DateTime.MinValue;

                    SQLiteDataReader sqlResults;
                    // Serial "0" reads the plant's power from the summary database. Any other
                    // serial reads that inverter's rows from the details database.
                    if (inverter_tmp.SerialNumber == "0")
                    {
                        DDHash = m_dbHandler.SummaryDB.DDHash;
                        sqlResults = m_dbHandler.SummaryDB.getPower(dtIterator.ToString("yyyy-MM-dd 02:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                            dtIterator.ToString("yyyy-MM-dd 23:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                            "0");
                    }
                    else
                    {
                        DDHash = m_dbHandler.DetailsDB.DDHash;
                        sqlResults = m_dbHandler.DetailsDB.getPower(dtIterator.ToString("yyyy-MM-dd 02:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                            dtIterator.ToString("yyyy-MM-dd 23:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                            inverter_tmp.SerialNumber);
                    }

                    if (sqlResults != null)
                    {
                        while (sqlResults.Read() == true)
                        {
                            // The timestamp column is found by its name, while the value is read
                            // from column 1.
                            DateTime time = sqlResults.GetDateTime(sqlResults.GetOrdinal("timestamp"));

                            if (time_last != time)
                            {
                                double x = new ZedGraph.XDate(time);
                                DataDescription dd = null;
                                double y = 0.0f;
                                if (DDHash != null && DDHash.ContainsKey("power"))
                                {
                                    dd = (DataDescription)DDHash["power"];
                                }
                                NumberFormatInfo myNFI = new NumberFormatInfo();
                                myNFI.NumberDecimalSeparator = ".";
                                // Only AllowDecimalPoint is passed, so a value with a sign, such
                                // as "-5", fails to parse and is dropped. '.' is the decimal
                                // separator.
                                if (Double.TryParse(m_dbHandler.DetailsDB.getFieldValue(m_dbHandler.LocalizationDB, sqlResults, 1, dd, inverter_tmp.SerialNumber, null),
                                    System.Globalization.NumberStyles.AllowDecimalPoint,
                                    myNFI, out y))
                                {
                                    list_data.Add(x, y);
                                    if (y > nYMax)
                                    {
                                        nYMax = y;
                                    }
                                    bNoData = false;
                                }
                                time_last = time;
                            }
                        }
                        sqlResults.Close();
                    }

                    // An inverter with a transparent colour is drawn in dark red so that its line
                    // stays visible.
                    LineItem lineData = gpPane.AddCurve(inverter_tmp.Name, list_data, inverter_tmp.GraphColor == Color.Transparent ? Color.DarkRed : inverter_tmp.GraphColor, SymbolType.Circle);

                    lineData.Line.Width = 2;
                    lineData.Line.IsSmooth = true;
                    lineData.Line.SmoothTension = 0.1f;
                    lineData.Symbol.Size = 3;
                    lineData.Symbol.Fill = new Fill(Color.White);
                    // A separate curve per day keeps the line from joining one day's last point to
                    // the next day's first. Only the first day's curve appears in the legend.
                    if (dtIterator != m_rsReportingSettings.StartTime)
                    {
                        lineData.Label.IsVisible = false;
                    }

                }
            }
            // The no-data text is shown only if no value parsed for any inverter on any day.
            m_toNoDataText.IsVisible = bNoData;

            // Reading ReportTitle also applies a pending language change, so it happens before
            // YAxisTitle is read below.
            gpPane.Title.Text = m_rsReportingSettings.ReportTitle;

            gpPane.XAxis.Title.Text = m_dbHandler.LocalizationDB.translate("Str_Time", "Time");
            // Set the scale accordingly
            gpPane.XAxis.Scale.Min = new ZedGraph.XDate(m_rsReportingSettings.StartTime.Date + new TimeSpan(05, 0, 0));
            // Default x range is 05:00 on the start day to 23:00 on the end day; the WEEK case
            // below replaces it.
            gpPane.XAxis.Scale.Max = new ZedGraph.XDate(m_rsReportingSettings.EndTime.Date + new TimeSpan(23, 0, 0));

            gpPane.XAxis.Type = AxisType.Date;
            // For "nice" values, starting at 0
            gpPane.XAxis.Scale.Mag = 0;
            gpPane.YAxis.Scale.Min = 0;
            gpPane.YAxis.Title.Text = m_rsReportingSettings.YAxisTitle;

            // Show labels top and bottom
            gpPane.YAxis.MajorTic.IsOpposite = true;
            // Tick marks are mirrored on the right side, since no Y2 axis is shown here.
            // DrawAdditionalParamGraph turns the mirroring off again when it adds Y2.
            gpPane.YAxis.MinorTic.IsOpposite = true;
            gpPane.Y2Axis.IsVisible = false;
            gpPane.YAxis.Scale.Mag = 0;
            m_toReportingDescriptionText.Text = m_rsReportingSettings.ProjectName + ": ";
            // DAY adds the long date, and WEEK adds the start and end dates. MONTH and YEAR power
            // reports show only the project name.
            if (m_rsReportingSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.DAY)
            {
                m_toReportingDescriptionText.Text += m_rsReportingSettings.StartTime.ToString("D", cInfo);
            }
            else if (m_rsReportingSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.WEEK)
            {
                m_toReportingDescriptionText.Text += m_rsReportingSettings.StartTime.ToString("d", cInfo);
                m_toReportingDescriptionText.Text += (" - " + m_rsReportingSettings.EndTime.ToString("d", cInfo));
            }

            switch (m_rsReportingSettings.ReportTimeSpan)
            {
                // A week shows day names, one tick per day. The label at the end of the range is
                // skipped.
                case pmc_gf_reportingsettings.ReportingTimeSpan.WEEK:
                    {
                        gpPane.XAxis.Title.Text = m_dbHandler.LocalizationDB.translate("Str_Day", "Day");

                        gpPane.XAxis.Scale.FormatAuto = true;
                        gpPane.XAxis.Scale.Min = new ZedGraph.XDate(m_rsReportingSettings.StartTime);
                        gpPane.XAxis.Scale.Max = new ZedGraph.XDate(m_rsReportingSettings.EndTime + new TimeSpan(23, 59, 59));
                        gpPane.XAxis.Scale.Format = "ddd";
                        gpPane.XAxis.Scale.MajorStep = 1;
                        gpPane.XAxis.Scale.MajorUnit = DateUnit.Day;
                        gpPane.XAxis.Scale.MinorStep = 1;
                        gpPane.XAxis.Scale.MinorUnit = DateUnit.Day;
                        gpPane.XAxis.Scale.IsSkipLastLabel = true;
                        gpPane.XAxis.Scale.IsSkipFirstLabel = false;
                        break;

                    }
                // Any other span labels the hours: a major tick every second hour and a minor tick
                // each hour.
                default:
                    {
                        gpPane.XAxis.Scale.FormatAuto = true;
                        gpPane.XAxis.Scale.Format = "HH:mm";

                        gpPane.XAxis.Scale.MajorStep = 2;
                        gpPane.XAxis.Scale.MajorUnit = DateUnit.Hour;
                        gpPane.XAxis.Scale.MinorStep = 1;
                        gpPane.XAxis.Scale.MinorUnit = DateUnit.Hour;
                        gpPane.XAxis.Scale.IsSkipLastLabel = false;
                        gpPane.XAxis.Scale.IsSkipFirstLabel = false;
                        break;

                    }

            }
        }

        /// <summary>
        /// Draws the day yield graph
        /// </summary>
        /// <param name="i_zgcControl">graph control</param>
        private void DrawDayYieldGraph(ZedGraphControl i_zgcControl)
        {
            // Hourly yield bars. Each bar is the growth of the yield reading for its hour over the
            // last reading that grew. Inverter bars are stacked on each other through cache.
            bool bPlusDayYield = false;
            bool bNoData = true;
            // Maps each hour's x value to the top reached by the inverters drawn so far. That top
            // becomes the base (Z) of the next inverter's bar.
            Hashtable cache = new Hashtable();

            CultureInfo cInfo = new CultureInfo(m_rsReportingSettings.LanguageID);
            GraphPane gpPane = i_zgcControl.GraphPane;

            // getYieldSource sets bPlusDayYield for the whole range. If it returns false, nothing
            // is drawn and the no-data text stays hidden.
            if (m_dbHandler.SummaryDB.getYieldSource(m_rsReportingSettings.StartTime, m_rsReportingSettings.EndTime, out bPlusDayYield))
            {
                foreach (Inverter inverter_tmp in m_rsReportingSettings.InverterList.Values)
                {
                    // Reset for each inverter: every hour's reading is compared with the last
                    // reading that grew.
                    double nYieldLast = 0.0f;
                    PointPairList list_data = new PointPairList();

                    // Steps one hour at a time from StartTime up to and including EndTime.
                    for (DateTime dtTimeIntervall = m_rsReportingSettings.StartTime; dtTimeIntervall <= m_rsReportingSettings.EndTime; dtTimeIntervall += new TimeSpan(0, 1, 0, 0))
                    {
                        double nYield;
                        // Each bar sits in the middle of its hour; the interval from 10:00 to
                        // 11:00 is drawn at 10:30.
                        double time = new ZedGraph.XDate(dtTimeIntervall + new TimeSpan(0, 30, 0));
                        if (!cache.Contains(time))
                        {
                            cache.Add(time, 0.0);
                        }

                        double nFactor = 1.0f;
                        // PROCEEDS multiplies each yield by the allowance for that date, and CO2
                        // by the fixed CO2 factor. Drawing a CO2 report also clears
                        // SettingsChanged.
                        if (m_rsReportingSettings.ReportValue == pmc_gf_reportingsettings.ReportingValue.PROCEEDS)
                        {
                            nFactor = m_dbHandler.ActualReimbursement.AllowanceEuro(dtTimeIntervall.Date);
                        }
                        else if (m_rsReportingSettings.ReportValue == pmc_gf_reportingsettings.ReportingValue.CARBON_DIOXIDE)
                        {
                            nFactor = m_dbHandler.ActualReimbursement.CO2Factor;
                            m_rsReportingSettings.SettingsChanged = false;
                        }
                        if (inverter_tmp.SerialNumber == "0")
                        {
                            // The "u" format writes the value unchanged with a trailing Z, giving
                            // bounds of the form "yyyy-MM-dd HH:mm:ssZ" one hour apart.
                            if (m_dbHandler.SummaryDB.getYield(dtTimeIntervall.ToString("u"),
                                (dtTimeIntervall + new TimeSpan(0, 1, 0, 0)).ToString("u"),
                                bPlusDayYield, true, "0",
                                out nYield))
                            {
                                // Only growth counts. Readings of 3.2 and then 4.0 give a bar of
                                // 0.8 (times the factor) at the second hour, and nYieldLast
                                // becomes 4.0. A reading that does not grow adds no point and
                                // leaves nYieldLast unchanged.
                                if (nYield - nYieldLast > 0.0f)
                                {
                                    // The plant bar starts at 0 and is not part of the stack.
                                    list_data.Add(time, nFactor * (nYield - nYieldLast), 0.0f);
                                    nYieldLast = nYield;
                                    bNoData = false;
                                }
                            }
                            // bNoData is shared by all inverters and hours. Zero points are added
                            // only until the first value is found anywhere; after that, hours
                            // without growth have no point.
                            if (bNoData)
                            {
                                list_data.Add(time, 0.0f, 0.0f);
                            }
                        }
                        else
                        {
                            if (m_dbHandler.DetailsDB.getYield(dtTimeIntervall.ToString("u"),
                                (dtTimeIntervall + new TimeSpan(0, 1, 0, 0)).ToString("u"),
                                bPlusDayYield, true, inverter_tmp.SerialNumber,
                                out nYield))
                            {
                                if (nYield - nYieldLast > 0.0f)
                                {
                                    // Stacking example: if earlier inverters reached 1.5 at this
                                    // hour and this one adds 0.8, the bar runs from 1.5 to 2.3 and
                                    // cache becomes 2.3. The tag is the inverter's name.
                                    list_data.Add(time, nFactor * (nYield - nYieldLast) + (double)cache[time], (double)cache[time], inverter_tmp.Name);
                                    cache[time] = nFactor * (nYield - nYieldLast) + (double)cache[time];
                                    nYieldLast = nYield;
                                    bNoData = false;
                                }
                            }
                            if (bNoData)
                            {
                                list_data.Add(time, 0.0f, 0.0f);
                            }
                        }
                    }
                    // The tab before the name is removed again by the hover handler's Trim. The
                    // outline colour falls back to dark red for a transparent inverter colour, but
                    // the fill uses the colour as it is.
                    HiLowBarItem barLine = gpPane.AddHiLowBar("\t" + inverter_tmp.Name, list_data, inverter_tmp.GraphColor == Color.Transparent ? Color.DarkRed : inverter_tmp.GraphColor);
                    barLine.Bar.Fill = new Fill(inverter_tmp.GraphColor);
                    if (inverter_tmp.SerialNumber != "0")
                    {
                        // Inverter bars are moved to the end of the curve list, so the plant bar
                        // stays ahead of all of them.
                        gpPane.CurveList.Move(gpPane.CurveList.Count - 1, 999);
                    }
                }
                m_toNoDataText.IsVisible = bNoData;

                gpPane.Title.Text = m_rsReportingSettings.ReportTitle;

                gpPane.XAxis.Title.Text = m_dbHandler.LocalizationDB.translate("Str_Time", "Time");

                gpPane.XAxis.Scale.Min = new ZedGraph.XDate(m_rsReportingSettings.StartTime);
                // The x range ends five minutes after EndTime.
                gpPane.XAxis.Scale.Max = new ZedGraph.XDate(m_rsReportingSettings.EndTime + new TimeSpan(0, 5, 0));

                gpPane.XAxis.Type = AxisType.Date;
                gpPane.YAxis.Scale.Min = 0;
                gpPane.YAxis.Title.Text = m_rsReportingSettings.YAxisTitle;

                // Only PROCEEDS and CO2 reports have an image; otherwise the gradient set by
                // DrawReportingGraph stays.
                if (m_rsReportingSettings.BackgroundImage != null)
                {
                    gpPane.Chart.Fill = new Fill(m_rsReportingSettings.BackgroundImage, System.Drawing.Drawing2D.WrapMode.Clamp);
                }

                gpPane.YAxis.Scale.Mag = 0;
                m_toReportingDescriptionText.Text = m_rsReportingSettings.ProjectName + ": ";
                m_toReportingDescriptionText.Text += m_rsReportingSettings.StartTime.ToString("D", cInfo);

                // Overlay puts bars with the same x at one position instead of side by side, so
                // the hand-built Z bases form a stack.
                gpPane.BarSettings.Type = BarType.Overlay;

                gpPane.XAxis.Scale.FormatAuto = true;
                gpPane.XAxis.Scale.Format = "HH:mm";

                gpPane.XAxis.Scale.MajorStep = 2;
                gpPane.XAxis.Scale.MajorUnit = DateUnit.Hour;
                gpPane.XAxis.Scale.MinorStep = 1;
                gpPane.XAxis.Scale.MinorUnit = DateUnit.Hour;
                gpPane.XAxis.Scale.IsSkipLastLabel = false;
                gpPane.XAxis.Scale.IsSkipFirstLabel = false;
            }
        }

        /// <summary>
        /// Draws the week or month yield graph
        /// </summary>
        /// <param name="i_zgcControl">graph control</param>
        private void DrawWeekMonthYieldGraph(ZedGraphControl i_zgcControl)
        {
            // Daily yield bars for a week or month, stacked per inverter like the hourly chart.
            // Here each day's yield is read directly and not built from differences.
            bool bPlusDayYield = false;
            bool bNoData = true;
            // Maps each day's x value to the stack height reached by the inverters drawn so far.
            Hashtable cachedReporting = new Hashtable();
            CultureInfo cInfo = new CultureInfo(m_rsReportingSettings.LanguageID);
            GraphPane gpPane = i_zgcControl.GraphPane;

            if (m_dbHandler.SummaryDB.getYieldSource(m_rsReportingSettings.StartTime, m_rsReportingSettings.EndTime, out bPlusDayYield))
            {
                foreach (Inverter inverter_tmp in m_rsReportingSettings.InverterList.Values)
                {
                    PointPairList list_data = new PointPairList();

                    for (DateTime dtTimeIntervall = m_rsReportingSettings.StartTime; dtTimeIntervall <= m_rsReportingSettings.EndTime; dtTimeIntervall = dtTimeIntervall.AddDays(1.0))
                    {
                        // Each bar is centred 12 hours after the loop date, which is noon when
                        // StartTime is at midnight.
                        double fEndValueX = new ZedGraph.XDate(dtTimeIntervall + new TimeSpan(0, 12, 0, 0));
                        if (!cachedReporting.Contains(fEndValueX))
                        {
                            cachedReporting.Add(fEndValueX, 0.0);
                        }

                        double nFactor = 1.0f;
                        if (m_rsReportingSettings.ReportValue == pmc_gf_reportingsettings.ReportingValue.PROCEEDS)
                        {
                            // The allowance is looked up with the loop date itself, including any
                            // time of day carried from StartTime.
                            nFactor = m_dbHandler.ActualReimbursement.AllowanceEuro(dtTimeIntervall);
                        }
                        else if (m_rsReportingSettings.ReportValue == pmc_gf_reportingsettings.ReportingValue.CARBON_DIOXIDE)
                        {
                            nFactor = m_dbHandler.ActualReimbursement.CO2Factor;
                            m_rsReportingSettings.SettingsChanged = false;

                        }
                        double nErzeugung;
                        if (inverter_tmp.SerialNumber == "0")
                        {
                            // Each day is queried from 02:00 to 23:00 with the fourth argument
                            // false, unlike the hourly chart. The result is used directly.
                            if (m_dbHandler.SummaryDB.getYield(dtTimeIntervall.ToString("yyyy-MM-dd 02:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                dtTimeIntervall.ToString("yyyy-MM-dd 23:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                bPlusDayYield, false, "0",
                                out nErzeugung))
                            {
                                // Plant bars start at 0. A failed query adds a zero point rather
                                // than leaving a gap, unlike the hourly chart.
                                list_data.Add(fEndValueX,
                                    nFactor * nErzeugung,
                                    0.0f);
                                bNoData = false;
                            }
                            else
                            {
                                list_data.Add(fEndValueX, 0.0f, 0.0f);
                            }
                        }
                        else
                        {
                            if (m_dbHandler.DetailsDB.getYield(dtTimeIntervall.ToString("yyyy-MM-dd 02:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                dtTimeIntervall.ToString("yyyy-MM-dd 23:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                bPlusDayYield, false, inverter_tmp.SerialNumber,
                                out nErzeugung))
                            {
                                // Stacking example: two inverters with 12 and 8 on one day give
                                // bars from 0 to 12 and from 12 to 20.
                                list_data.Add(fEndValueX,
                                    nFactor * nErzeugung + (double)cachedReporting[fEndValueX],
                                    (double)cachedReporting[fEndValueX],
                                    inverter_tmp.Name);
                                cachedReporting[fEndValueX] = nFactor * nErzeugung + (double)cachedReporting[fEndValueX];
                                bNoData = false;
                            }
                            else
                            {
                                list_data.Add(fEndValueX, 0.0f, 0.0f);
                            }
                        }
                    }
                    HiLowBarItem barLine = gpPane.AddHiLowBar("\t" + inverter_tmp.Name, list_data, inverter_tmp.GraphColor == Color.Transparent ? Color.DarkRed : inverter_tmp.GraphColor);
                    barLine.Bar.Fill = new Fill(inverter_tmp.GraphColor);
                    if (inverter_tmp.SerialNumber == "0")
                    {
                        // The plant bar is moved to the start of the curve list, ahead of all
                        // inverter bars.
                        gpPane.CurveList.Move(gpPane.CurveList.Count - 1, -999);
                    }
                }
                m_toNoDataText.IsVisible = bNoData;

                gpPane.Title.Text = m_rsReportingSettings.ReportTitle;
                gpPane.XAxis.Title.Text = m_dbHandler.LocalizationDB.translate("Str_Date", "Date");

                // The default range pads 6 hours before the first day and 30 hours after the last;
                // the WEEK case narrows it below.
                gpPane.XAxis.Scale.Min = new ZedGraph.XDate(m_rsReportingSettings.StartTime - new TimeSpan(0, 6, 0, 0));
                gpPane.XAxis.Scale.Max = new ZedGraph.XDate(m_rsReportingSettings.EndTime + new TimeSpan(0, 30, 0, 0));

                gpPane.XAxis.Type = AxisType.Date;
                gpPane.YAxis.Scale.Min = 0;
                gpPane.YAxis.Title.Text = m_rsReportingSettings.YAxisTitle;

                if (m_rsReportingSettings.BackgroundImage != null)
                {
                    gpPane.Chart.Fill = new Fill(m_rsReportingSettings.BackgroundImage, System.Drawing.Drawing2D.WrapMode.Clamp);
                }

                gpPane.YAxis.Scale.Mag = 0;
                m_toReportingDescriptionText.Text = m_rsReportingSettings.ProjectName + ": ";
                m_toReportingDescriptionText.Text += m_rsReportingSettings.StartTime.ToString("d", cInfo) + " - ";
                m_toReportingDescriptionText.Text += m_rsReportingSettings.EndTime.ToString("d", cInfo);

                gpPane.BarSettings.Type = BarType.Overlay;

                switch (m_rsReportingSettings.ReportTimeSpan)
                {
                    case pmc_gf_reportingsettings.ReportingTimeSpan.WEEK:
                        {
                            gpPane.XAxis.Title.Text = m_dbHandler.LocalizationDB.translate("Str_Day", "Day");

                            gpPane.XAxis.Scale.FormatAuto = true;
                            // The week axis starts one hour before StartTime and ends at EndTime
                            // plus 23:59:59, with one day-name label per day.
                            gpPane.XAxis.Scale.Min = new ZedGraph.XDate(m_rsReportingSettings.StartTime - new TimeSpan(1, 0, 0));
                            gpPane.XAxis.Scale.Max = new ZedGraph.XDate(m_rsReportingSettings.EndTime + new TimeSpan(23, 59, 59));
                            gpPane.XAxis.Scale.Format = "ddd";
                            gpPane.XAxis.Scale.MajorStep = 1;
                            gpPane.XAxis.Scale.MajorUnit = DateUnit.Day;
                            gpPane.XAxis.Scale.MinorStep = 1;
                            gpPane.XAxis.Scale.MinorUnit = DateUnit.Day;
                            gpPane.XAxis.Scale.IsSkipLastLabel = true;
                            gpPane.XAxis.Scale.IsSkipFirstLabel = false;
                            break;

                        }
                    default:
                        {
                            gpPane.XAxis.Scale.FormatAuto = true;
                            // For any other span the axis shows day and month, labelled every
                            // second day.
                            gpPane.XAxis.Scale.Format = "dd.MM";

                            gpPane.XAxis.Scale.MajorStep = 2;
                            gpPane.XAxis.Scale.MajorUnit = DateUnit.Day;
                            gpPane.XAxis.Scale.MinorStep = 1;
                            gpPane.XAxis.Scale.MinorUnit = DateUnit.Day;
                            gpPane.XAxis.Scale.IsSkipLastLabel = false;
                            gpPane.XAxis.Scale.IsSkipFirstLabel = false;
                            break;

                        }

                }
            }
        }

        /// <summary>
        /// Draws the year yield graph
        /// </summary>
        /// <param name="i_zgcControl">zed graph control</param>
        private void DrawYearYieldGraph(ZedGraphControl i_zgcControl)
        {
            // Monthly yield bars. For each chosen inverter and each of the twelve months, the
            // daily yields times each day's factor are summed, then stacked like the other yield
            // charts.
            bool bPlusDayYield = false;
            bool bNoData = true;
            Hashtable cachedReporting = new Hashtable();
            CultureInfo cInfo = new CultureInfo(m_rsReportingSettings.LanguageID);
            GraphPane gpPane = i_zgcControl.GraphPane;

            if (m_dbHandler.SummaryDB.getYieldSource(m_rsReportingSettings.StartTime, m_rsReportingSettings.EndTime, out bPlusDayYield))
            {
                foreach (Inverter inverter_tmp in m_rsReportingSettings.InverterList.Values)
                {
                    PointPairList list_data = new PointPairList();
                    for (int i = 1; i < 13; i++)
                    {
                        double nYield = 0;

                        // Month i runs from its first day in StartTime's year to its last day in
                        // EndTime's year. When both lie in one year that is exactly the month, and
                        // DaysInMonth handles February in leap years.
                        DateTime dtStart = new DateTime(m_rsReportingSettings.StartTime.Year, i, 1);
                        DateTime dtEnd = new DateTime(m_rsReportingSettings.EndTime.Year, i, DateTime.DaysInMonth(m_rsReportingSettings.EndTime.Year, i));

                        for (DateTime dtDay = dtStart; dtDay <= dtEnd; dtDay = dtDay.AddDays(1.0))
                        {
                            double nFactor = 1.0f;
                            if (m_rsReportingSettings.ReportValue == pmc_gf_reportingsettings.ReportingValue.PROCEEDS)
                            {
                                nFactor = m_dbHandler.ActualReimbursement.AllowanceEuro(dtDay);
                            }
                            else if (m_rsReportingSettings.ReportValue == pmc_gf_reportingsettings.ReportingValue.CARBON_DIOXIDE)
                            {
                                nFactor = m_dbHandler.ActualReimbursement.CO2Factor;
                                m_rsReportingSettings.SettingsChanged = false;
                            }
                            double nYieldTemp;
                            if (inverter_tmp.SerialNumber == "0")
                            {
                                if (m_dbHandler.SummaryDB.getYield(dtDay.ToString("yyyy-MM-dd 02:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                    dtDay.ToString("yyyy-MM-dd 23:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                    bPlusDayYield, false, "0",
                                    out nYieldTemp))
                                {
                                    // For example, 30 days of 10 at a factor of 1 add up to 300
                                    // for the month. Days whose query fails add nothing.
                                    nYield += nFactor * nYieldTemp;
                                    bNoData = false;
                                }
                            }
                            else
                            {
                                if (m_dbHandler.DetailsDB.getYield(dtDay.ToString("yyyy-MM-dd 02:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                        dtDay.ToString("yyyy-MM-dd 23:00:00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                        bPlusDayYield, false, inverter_tmp.SerialNumber,
                                        out nYieldTemp))
                                {
                                    nYield += nFactor * nYieldTemp;
                                    bNoData = false;
                                }
                            }
                        }
                        // Each month's bar is placed at the first day of that month.
                        double fEndValueX = new ZedGraph.XDate(dtStart);
                        if (!cachedReporting.Contains(fEndValueX))
                        {
                            cachedReporting.Add(fEndValueX, 0.0);
                        }
                        if (inverter_tmp.SerialNumber == "0")
                        {
                            // Plant bars start at 0. Inverter bars start on the stack height held
                            // in cachedReporting and carry the inverter name as tag.
                            list_data.Add(fEndValueX, nYield, 0.0f);
                        }
                        else
                        {
                            list_data.Add(fEndValueX,
                                nYield + (double)cachedReporting[fEndValueX],
                                (double)cachedReporting[fEndValueX],
                                inverter_tmp.Name);
                            cachedReporting[fEndValueX] = nYield + (double)cachedReporting[fEndValueX];
                        }
                    }
                    HiLowBarItem barLine = gpPane.AddHiLowBar("\t" + inverter_tmp.Name, list_data, inverter_tmp.GraphColor == Color.Transparent ? Color.DarkRed : inverter_tmp.GraphColor);
                    barLine.Bar.Fill = new Fill(inverter_tmp.GraphColor);
                    if (inverter_tmp.SerialNumber == "0")
                    {
                        gpPane.CurveList.Move(gpPane.CurveList.Count - 1, -999);
                    }
                }
                m_toNoDataText.IsVisible = bNoData;

                gpPane.Title.Text = m_rsReportingSettings.ReportTitle;
                gpPane.XAxis.Title.Text = m_dbHandler.LocalizationDB.translate("Str_Month", "Month");

                // The range runs from December 1 of the year before to January 1 of the year
                // after. Skipping the first and last labels below leaves only the twelve month
                // names.
                gpPane.XAxis.Scale.Min = new ZedGraph.XDate(m_rsReportingSettings.StartTime.Year - 1, 12, 1);
                gpPane.XAxis.Scale.Max = new ZedGraph.XDate(m_rsReportingSettings.StartTime.Year + 1, 1, 1);

                gpPane.XAxis.Type = AxisType.Date;
                gpPane.YAxis.Scale.Min = 0;
                gpPane.YAxis.Title.Text = m_rsReportingSettings.YAxisTitle;

                if (m_rsReportingSettings.BackgroundImage != null)
                {
                    gpPane.Chart.Fill = new Fill(m_rsReportingSettings.BackgroundImage, System.Drawing.Drawing2D.WrapMode.Clamp);
                }

                gpPane.YAxis.Scale.Mag = 0;
                m_toReportingDescriptionText.Text = m_rsReportingSettings.ProjectName + ": ";
                m_toReportingDescriptionText.Text += m_rsReportingSettings.StartTime.ToString("d", cInfo) + " - ";
                m_toReportingDescriptionText.Text += m_rsReportingSettings.EndTime.ToString("d", cInfo);

                gpPane.BarSettings.Type = BarType.Overlay;

                gpPane.XAxis.Scale.FormatAuto = true;
                gpPane.XAxis.Scale.Format = "MMMM";

                gpPane.XAxis.Scale.MajorStep = 1;
                gpPane.XAxis.Scale.MajorUnit = DateUnit.Month;
                // Minor ticks fall every half month.
                gpPane.XAxis.Scale.MinorStep = 0.5;
                gpPane.XAxis.Scale.MinorUnit = DateUnit.Month;
                gpPane.XAxis.Scale.IsSkipLastLabel = true;
                gpPane.XAxis.Scale.IsSkipFirstLabel = true;
            }
        }

        /// <summary>
        /// Draws the reports
        /// </summary>
        /// <param name="i_zgcControl"></param>
        public void DrawReportingGraph(ZedGraphControl i_zgcControl)
        {
            // Entry point for drawing a report. It clears the curves but keeps the graph objects,
            // resets state an earlier report may have changed, checks the databases, then picks
            // the draw methods by value and span.
            GraphPane gpPane = i_zgcControl.GraphPane;
            gpPane.CurveList.Clear();

            // Disable the "No Data Available" text in every case, 
            // because of updates in the background else sth like [no data available] [message page hit] is visible
            this.m_toNoDataText.IsVisible = false;

            // Y2 is hidden again here; only DrawAdditionalParamGraph turns it on.
            gpPane.Y2Axis.IsVisible = false;
            gpPane.YAxis.MajorTic.IsOpposite = true;
            gpPane.YAxis.MinorTic.IsOpposite = true;
            // Automatic maximum with 10 % room above the largest y value.
            gpPane.YAxis.Scale.MaxGrace = 0.1;
            gpPane.YAxis.Scale.MaxAuto = true;
            // The title starts as the no-data text, and each main draw method replaces it with
            // ReportTitle. It stays only when no draw method sets it, for example when
            // getYieldSource fails.
            gpPane.Title.Text = m_dbHandler.LocalizationDB.translate("Str_NoDataAvailable", "No Data available!");

            this.m_toNoDataText.Text = m_dbHandler.LocalizationDB.translate("Str_NoDataAvailable", "No Data available!");

            m_rsReportingSettings.ShowEvents = false;
            // Restores the gradient so that a background image from an earlier PROCEEDS or CO2
            // report does not carry over.
            gpPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(216, 221, 255), 45.0f);

            // If any of the three databases is not sane, only the no-data text is shown and no
            // curves are drawn.
            if ((m_dbHandler.DetailsDB.IsSane == false) || (m_dbHandler.SummaryDB.IsSane == false) || (m_dbHandler.EventsDB.IsSane == false))
            {
                this.m_toNoDataText.IsVisible = true;

                return;
            }
            // POWER draws power lines for any span, plus the additional parameter.
            if (m_rsReportingSettings.ReportValue == pmc_gf_reportingsettings.ReportingValue.POWER)
            {
                DrawDayWeekPowerGraph(i_zgcControl);
                DrawAdditionalParamGraph(i_zgcControl);
            }
            else
            {
                switch (m_rsReportingSettings.ReportTimeSpan)
                {
                    case pmc_gf_reportingsettings.ReportingTimeSpan.DAY:
                        {
                            DrawDayYieldGraph(i_zgcControl);
                            DrawAdditionalParamGraph(i_zgcControl);
                            break;
                        }
                    // Week and month share one method; only a week report adds the additional
                    // parameter.
                    case pmc_gf_reportingsettings.ReportingTimeSpan.WEEK:
                    case pmc_gf_reportingsettings.ReportingTimeSpan.MONTH:
                        {
                            DrawWeekMonthYieldGraph(i_zgcControl);
                            if (m_rsReportingSettings.ReportTimeSpan == pmc_gf_reportingsettings.ReportingTimeSpan.WEEK)
                            {
                                DrawAdditionalParamGraph(i_zgcControl);
                            }
                            break;
                        }
                    // YEAR, and any other span value, draws the yearly chart without an additional
                    // parameter.
                    default:
                        {
                            DrawYearYieldGraph(i_zgcControl);
                            break;
                        }
                }
            }
            // AxisChange recomputes the scales for the new curves before the automatic scaling and
            // the full repaint, including child controls.
            i_zgcControl.AxisChange();
            i_zgcControl.PerformAutoScale();
            i_zgcControl.Invalidate(true);
        }
    }
}
