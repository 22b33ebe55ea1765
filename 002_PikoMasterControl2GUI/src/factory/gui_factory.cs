using System.Resources;
using PikoMasterControl2_GUI.forms.user_controls.standard_controls;
using PikoMasterControl2_GUI.forms.user_controls.more;
using PikoMasterControl2_GUI.forms.user_controls.standard_controls.commons;
using System.Windows.Forms;
using ZedGraph;
using System.Drawing;
using BradaBex;
using PikoMasterControl2_GUI.forms.user_controls.standard_controls.form_helper;
using PikoMasterControl2_GUI.forms.user_controls.standard_controls.commons.dt_controls.adjustment_dt;
using PikoMasterControl2_GUI.forms.user_controls.standard_controls.commons._status_bar;
using PikoMasterControl2_GUI.forms.user_controls.standard_controls.msg_form;
using PikoMasterControl2_GUI.forms.user_controls.standard_controls.help_form;
using PikoMasterControl2_GUI.forms.user_controls.standard_controls.live_data_form;
using PikoMasterControl2_GUI.forms.user_controls.standard_controls.splash_form;
using PikoMasterControl2_GUI.forms.user_controls.standard_controls.status_group_form;


namespace PikoMasterControl2_GUI.factory
{
    namespace user_control_factory
    {
        public class UserControlFactory
        {
            /// <summary>
            /// Creates the waiting control hidden at the top left corner, so the caller decides
            /// when to show it.
            /// </summary>
            static public Control createPatience()
            {
                PatienceNeededUserControl patience = new PatienceNeededUserControl();
                patience.Location = new Point(0,0);
                patience.Visible = false;

                return patience;
            }
        }
    }

    namespace progress_bar_factory
    {
        using BradaBex.gui_functions.pmc_gui_progressbar;
        using System.Globalization;

        class ProgressBarFactory
        {
            /// <summary>
            /// Always returns a new DummyProgressable, whatever arguments are passed.
            /// </summary>
            public static IProgressable create(pmc_woac_generic p_woacDevice, CultureInfo p_ciCulture,
                pmc_db_abstractFileDB p_dbCommandSetWS, pmc_db_abstractFileDB p_dbDictWS, 
                pmc_db_abstractFileDB p_dbSetWS, pmc_db_manufacturerdatabase p_dbManWS,
                pmc_db_languagespecific p_dbLanguageSpecWS, pmc_log_notificationHandler p_log, pmc_gf_graphFunctions p_gfGraph,
                pmc_pb_progressBarContainer p_pbContainer, pmc_db_databasehandler p_dbfDataBaseHandler,
                pmc_db_configdatabase p_dbConfigDB)
            {
                IProgressable ip = new DummyProgressable();
                return ip;
            }
        }
    }
    namespace form_factory
    {
        class FormFactory
        {
            /// <summary>
            /// Returns a new, empty message form; the resource manager and code are not applied
            /// here.
            /// </summary>
            public static msgForm createMsgForm(System.Resources.ResourceManager p_rm, int p_nCode)
            {

                msgForm msg = new msgForm();
                return msg;
            }
            /// <summary>
            /// Returns a new help form; the arguments are not applied here.
            /// </summary>
            public static HelpForm createHelpForm(System.Resources.ResourceManager p_rm, int p_IsFirstStart)
            {

                HelpForm help = new HelpForm();
                return help;
            }
        }
    }

    namespace help_form_factory
    {
        class HelpFormFactory
        {
            /// <summary>
            /// The browser is created hidden, so the caller must make it visible.
            /// </summary>
            public static ContentBrowser createContentBrowser(System.Resources.ResourceManager p_rm)
            {
                ContentBrowser cb = new global::PikoMasterControl2_GUI.forms.user_controls.standard_controls.help_form.ContentBrowser();
                cb.Visible = false;

                return cb;
            }
        }
    }

    namespace live_data_sheet_factory
    {
        public class LiveDataSheetFactory
        {
            /// <summary>
            /// Returns a new live data sheet each time.
            /// </summary>
            public static LiveDataSheet createLiveDataSheet(System.Resources.ResourceManager p_rm)
            {
                LiveDataSheet liveDataSheet = new LiveDataSheet();
                return liveDataSheet;
            }
        }
    }

    namespace splash_form_factory
    {

        public class SplashScreenFactory
        {
            /// <summary>
            /// Returns a new splash screen each time; the range is not applied here.
            /// </summary>
            public static SplashScreen createSplashScreen(System.Resources.ResourceManager p_rm, pmc_isr_invDataSelectionRange p_isrRange)
            {
                SplashScreen ss = new SplashScreen();
                return ss;
            }
        }
    }
}
