namespace PikoMasterControl2_GUI {
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using BradaBex.config_functions;
    using BradaBex.db_functions;

    public partial class gui_FormCreateNewProject : Form {
        /// <summary>
        /// Callers must set m_dbHandler and m_mcMainConfig before showing the form; the Load, OK
        /// and key handlers dereference them.
        /// </summary>
        public gui_FormCreateNewProject() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Local handle to the main configuration
        /// </summary>
        public pmc_mainConfig m_mcMainConfig;

        /// <summary>
        /// Local handle to the database functions
        /// </summary>
        public pmc_db_functions m_dbHandler;

        /// <summary>
        /// User selected a directory
        /// </summary>
        private string m_szSelectedDirectory;

        /// <summary>
        /// External set value if correct project name or not
        /// </summary>
        public bool m_bCorrectName;

        private void gui_FormCreateNewProject_Load(object sender, EventArgs e) {
            //translate the elements of this GUI
            this.m_dbHandler.translateControl(this.toolTipGlobal, this, this.m_mcMainConfig.InitialWait);

            //By default the name is correct
            this.m_bCorrectName = true;

            //No directory selected yet
            this.m_szSelectedDirectory = "";

        }

        private void gui_buttonDirectory_Click(object sender, EventArgs e) {
            // An empty string means no folder has been picked yet, so the browser starts in the
            // user's Documents folder.
            if (this.m_szSelectedDirectory == "") {
                this.folderBrowserDialogProject.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            } else {
                this.folderBrowserDialogProject.SelectedPath = this.m_szSelectedDirectory;
            }

            if (this.folderBrowserDialogProject.ShowDialog() == DialogResult.OK) {
                this.txtBoxDirectory.Text = this.folderBrowserDialogProject.SelectedPath + "\\" + this.txtBoxPlantName.Text;
                // Only the parent folder is kept, so later typing in the name box can rebuild the
                // full path with the new name. Cancelling the browser leaves both unchanged.
                this.m_szSelectedDirectory = this.folderBrowserDialogProject.SelectedPath;
            }
        }

        private void gui_btnOK_Click(object sender, EventArgs e) {
            //First we need to check that the project name contains no invalid
            //characters and that the path is less than 255 characters long.
            //Reset first
            this.m_bCorrectName = true;

            Regex rgMatchPattern = new Regex("[<>?\":|/*]");

            if (rgMatchPattern.IsMatch(this.txtBoxPlantName.Text)) {
                this.m_bCorrectName = false;
            } else if (this.txtBoxPlantName.Text.Contains(@"\")) {
                this.m_bCorrectName = false;
            }

            if (this.m_bCorrectName == false) {
                MessageBox.Show(this.m_dbHandler.translate("MsgBox_WrongProjectname", "MsgBox_WrongProjectname"),
                                this.m_dbHandler.translate("MsgBox_Warning", "Warning"));
                this.txtBoxPlantName.Focus();
            } else if (((txtBoxDirectory.Text.Length + txtBoxPlantName.Text.Length) + 2) >= 255) {
                MessageBox.Show(this.m_dbHandler.translate("MsgBox_ProjectnameTooLong", "MsgBox_ProjectnameTooLong"),
                                this.m_dbHandler.translate("MsgBox_Warning", "Warning"));
                this.txtBoxPlantName.Focus();
                this.m_bCorrectName = false;
            }

            // On any failure the dialog stays open and m_bCorrectName is left false for the caller
            // to read.
            if (this.m_bCorrectName) {
                //Close the form
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Event is triggert when user types in the textBox. Will automatically set the directory.
        /// </summary>
        /// <param name="sender">The source object of the event</param>
        /// <param name="e">The key event arguments</param>
        private void txtBoxPlantName_KeyUp(object sender, KeyEventArgs e) {
            //Default directory
            if (this.m_szSelectedDirectory == "") {
                // Rebuilt on every key release, so manual edits to the directory box are
                // overwritten by the next keystroke in the name box.
                this.txtBoxDirectory.Text = this.m_mcMainConfig.ProjectPath + "\\" + this.txtBoxPlantName.Text;
            } else {
                this.txtBoxDirectory.Text = this.m_szSelectedDirectory + @"\" + this.txtBoxPlantName.Text;
            }
        }
    }
}
