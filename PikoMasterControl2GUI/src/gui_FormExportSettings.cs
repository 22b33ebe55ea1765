namespace PikoMasterControl2_GUI {
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Globalization;
    using BradaBex.db_functions;
    using BradaBex.config_functions;
    using BradaBex.export_functions;

    public partial class gui_FormExportSettings : Form {
        /// <summary>
        /// Callers must set m_esSettings, m_dbHandler and m_mcConfig before showing the form; the
        /// Load handler dereferences all three.
        /// </summary>
        public gui_FormExportSettings() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Set the local internal export settings pointer
        /// </summary>
        public pmc_export_functions.pmc_export_settings m_esSettings;

        /// <summary>
        /// Handle to database functions
        /// </summary>
        public pmc_db_functions m_dbHandler;

        /// <summary>
        /// Handle the local main configuration
        /// </summary>
        public pmc_mainConfig m_mcConfig;

        /// <summary>
        /// This event is triggert when the form is loaded. Translates the GUI and fills the
        /// controls with the current export settings.
        /// </summary>
        /// <param name="sender">Source object of the event</param>
        /// <param name="e">Arguments of the event</param>
        private void gui_FormExportSettings_Load(object sender, EventArgs e) {

            //Translate the GUI
            this.m_dbHandler.translateControl(this.toolTipGlobal, this, this.m_mcConfig.InitialWait);
            
            //Get the system country and locale
            CultureInfo objCultureInfo = new CultureInfo(this.m_mcConfig.LCID);

            // The designer items are replaced by translated ones. Each list's order must stay
            // fixed, because the stored selection indices from m_esSettings are applied to these
            // positions below.
            this.comboBoxExpColSplit.Items.Clear();
            this.comboBoxExpColSplit.Items.Add(this.m_dbHandler.translate("Str_Tabulator", "Tabulator"));
            this.comboBoxExpColSplit.Items.Add(this.m_dbHandler.translate("Str_Space", "Space"));
            this.comboBoxExpColSplit.Items.Add(this.m_dbHandler.translate("Str_Comma", "Comma"));
            this.comboBoxExpColSplit.Items.Add(this.m_dbHandler.translate("Str_Semicolon", "Semicolon"));
            this.comboBoxExpColSplit.Items.Add(this.m_dbHandler.translate("Str_Colon", "Colon"));

            this.comboBoxInvertedComma.Items.Clear();
            this.comboBoxInvertedComma.Items.Add(this.m_dbHandler.translate("Str_None", "None"));
            this.comboBoxInvertedComma.Items.Add(this.m_dbHandler.translate("Str_Single", "Single"));
            this.comboBoxInvertedComma.Items.Add(this.m_dbHandler.translate("Str_Double", "Double"));

            this.comboBoxDecimalSeperator.Items.Clear();
            this.comboBoxDecimalSeperator.Items.Add(this.m_dbHandler.translate("Str_DecimalPoint", "Decimal point"));
            this.comboBoxDecimalSeperator.Items.Add(this.m_dbHandler.translate("Str_DecimalComma", "Decimal comma"));

            // Each time format is shown as a sample of the current time in the configured culture,
            // so the labels vary. Only the position identifies the format: 0 = UNIX, then T, d, G,
            // D, F, u.
            this.comboBoxTimeFormat.Items.Clear();
            this.comboBoxTimeFormat.Items.Add("UNIX");
            this.comboBoxTimeFormat.Items.Add(DateTime.Now.ToString("T", objCultureInfo));
            this.comboBoxTimeFormat.Items.Add(DateTime.Now.ToString("d", objCultureInfo));
            this.comboBoxTimeFormat.Items.Add(DateTime.Now.ToString("G", objCultureInfo));
            this.comboBoxTimeFormat.Items.Add(DateTime.Now.ToString("D", objCultureInfo));
            this.comboBoxTimeFormat.Items.Add(DateTime.Now.ToString("F", objCultureInfo));
            this.comboBoxTimeFormat.Items.Add(DateTime.Now.ToString("u", objCultureInfo));
  
            //Fill in the export options
            if (this.m_esSettings.ExportFlagList.Contains(pmc_export_functions.pmc_export_settings.ExportFlags.FLAG_LINENUMBER)) {
                // Check boxes are only ever set here, never cleared; they rely on starting
                // unchecked from the designer.
                this.gui_cBoxLineNum.Checked = true;
            }

            if (this.m_esSettings.ExportFlagList.Contains(pmc_export_functions.pmc_export_settings.ExportFlags.FLAG_TIMELINE)) {
                this.gui_cBoxTimeLine.Checked = true;
            }

            if (this.m_esSettings.ExportFlagList.Contains(pmc_export_functions.pmc_export_settings.ExportFlags.FLAG_HEADLINE)) {
                this.gui_cBoxHeaderLine.Checked = true;
            }

            // Must follow the list fills above: an index past the end of a list, or below -1,
            // throws ArgumentOutOfRangeException.
            this.comboBoxExpColSplit.SelectedIndex = this.m_esSettings.ExportSeperatorSelectionIndex;
            this.comboBoxInvertedComma.SelectedIndex = this.m_esSettings.ExportInvertedCommaSelectionIndex;
            this.comboBoxDecimalSeperator.SelectedIndex = this.m_esSettings.ExportDecimalSeperatorSelectionIndex;
            this.comboBoxTimeFormat.SelectedIndex = this.m_esSettings.ExportTimeFormatSelectionIndex;
        }

        /// <summary>
        /// This event is trggert when the OK button is pressed. Closes the form with the OK result.
        /// </summary>
        /// <param name="sender">Source object of the event</param>
        /// <param name="e">Arguments of the event</param>
        private void gui_btnOK_Click(object sender, EventArgs e) {
            
            //Close the form
            this.DialogResult = DialogResult.OK;
            // Nothing is written back into m_esSettings here; the selections remain in the public
            // controls.
            this.Close();
        }
    }
}
