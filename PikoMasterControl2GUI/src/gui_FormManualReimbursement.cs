/*
 * Lets the user enter or edit a provisional reimbursement interval: start date, end date and an
 * allowance in ct/kWh. The caller sets m_dbHandler and m_mcMainConfig, and m_riiInterval when
 * editing, before showing the form; Load then copies the edited interval and fills the controls
 * from it. OK replaces the edited interval in the PROVISIONAL container of ActualReimbursement,
 * and Cancel can put the copied original back if OK had already removed it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using BradaBex;
using BradaBex.config_functions;
using BradaBex.db_functions;
using static BradaBex.structures.Reimbursement;

namespace PikoMasterControl2_GUI
{ 

    #region CLASS gui_FormManualReimbursement

    public class gui_FormManualReimbursement : Form
    {
        
        #region "NON-DESIGNED FIELDS"

        public pmc_db_functions m_dbHandler;

        /// <summary>
        /// Interval being edited, or null for a new one; OK sets it to null once it has removed
        /// that interval from storage.
        /// </summary>
        public ReimbursementInterval m_riiInterval;

        /// <summary>
        /// Snapshot of the edited interval taken at Load, used by Cancel to restore it.
        /// </summary>
        public ReimbursementInterval m_riiCopy;

        public pmc_mainConfig m_mcMainConfig;
        #endregion

        #region "CONTROL-ELEMENTS"
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button gui_btnOK;
        private System.Windows.Forms.Button gui_btnCancel;
        private System.Windows.Forms.Label gui_labelReimbursementStartDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerReimbStartDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerReimbEndDate;
        private System.Windows.Forms.Label gui_labelReimbursementEndDate;
        private System.Windows.Forms.Label gui_labelReimbursement;
        private System.Windows.Forms.TextBox txtBoxReimbursement;
        private System.Windows.Forms.Label gui_labelCtkWH;
        private System.Windows.Forms.ToolTip toolTipGlobal;
        #endregion

        #region "CONSTRUCTOR"
        
        public gui_FormManualReimbursement()
        {
            InitializeComponent();
            m_riiInterval = null;
        }

        private void gui_FormManualReimbursement_Load(object sender, EventArgs e)
        {
            m_dbHandler.translateControl(this.toolTipGlobal, this, m_mcMainConfig.InitialWait);
             
            if (m_riiInterval != null)
            {
                // Builds a new object from the values, so the original's data survives the removal
                // done by OK.
                m_riiCopy = new ReimbursementInterval(m_riiInterval.StartDate, m_riiInterval.EndDate, m_riiInterval.Allowance);
                this.dateTimePickerReimbStartDate.Value = m_riiInterval.StartDate;
                this.dateTimePickerReimbEndDate.Value = m_riiInterval.EndDate;
                this.txtBoxReimbursement.Text = m_riiInterval.Allowance.ToString();
            }

        }
        #endregion

        #region "_EVENTS_"

        private void gui_btnCancel_Click(object sender, EventArgs e)
        {
            // This state arises when OK removed the edited interval and the add then failed,
            // leaving the form open; Cancel re-adds the copy so the original is not lost. For a
            // new interval m_riiCopy stays null and nothing happens.
            if (m_riiInterval == null && m_riiCopy != null)
            {
                m_dbHandler.ActualReimbursement.addInterval(m_riiCopy.StartDate, m_riiCopy.EndDate,
                    m_riiCopy.Allowance, ManualStorageContainer.PROVISIONAL);
            }
        }


        private void gui_btnOK_Click(object sender, EventArgs e)
        {
            double dblAllowance;
            // Rejects text that does not parse under the current culture and values of zero or
            // less, e.g. "0" or "abc" show the allowance error and storage is left unchanged.
            if (Double.TryParse(this.txtBoxReimbursement.Text, out dblAllowance) && dblAllowance > 0)
            {
                if (m_riiInterval != null)
                {
                    // Removal is keyed by start date and runs before the add, so the new values
                    // take the old interval's place; if the add fails, the old one stays removed
                    // until Cancel restores it.
                    m_dbHandler.ActualReimbursement.removeInterval(m_riiInterval.StartDate,ManualStorageContainer.PROVISIONAL);
                    m_riiInterval = null;
                }

                // .Date drops the time part the pickers carry.
                DateTime start = this.dateTimePickerReimbStartDate.Value.Date;
                DateTime end = this.dateTimePickerReimbEndDate.Value.Date;

                if (m_dbHandler.ActualReimbursement.addInterval(start, end, dblAllowance, ManualStorageContainer.PROVISIONAL))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show(m_dbHandler.translate("MsgBox_WrongInterval", "Wrong interval!"),
                        m_dbHandler.translate("MsgBox_Error", "Error"));
                }
            }
            else
            {
                MessageBox.Show(m_dbHandler.translate("MsgBox_WrongAllowance", "Wrong allowance value"),
                    m_dbHandler.translate("MsgBox_Error", "Error"));
                 
            }
        }

        #endregion
        #region Vom Designer generierter Code

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gui_btnOK = new System.Windows.Forms.Button();
            this.gui_btnCancel = new System.Windows.Forms.Button();
            this.gui_labelReimbursementStartDate = new System.Windows.Forms.Label();
            this.dateTimePickerReimbStartDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerReimbEndDate = new System.Windows.Forms.DateTimePicker();
            this.gui_labelReimbursementEndDate = new System.Windows.Forms.Label();
            this.gui_labelReimbursement = new System.Windows.Forms.Label();
            this.txtBoxReimbursement = new System.Windows.Forms.TextBox();
            this.gui_labelCtkWH = new System.Windows.Forms.Label();
            this.toolTipGlobal = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // gui_btnOK
            // 
            this.gui_btnOK.Location = new System.Drawing.Point(12, 92);
            this.gui_btnOK.Name = "gui_btnOK";
            this.gui_btnOK.Size = new System.Drawing.Size(75, 23);
            this.gui_btnOK.TabIndex = 0;
            this.gui_btnOK.Text = "OK";
            this.gui_btnOK.UseVisualStyleBackColor = true;
            this.gui_btnOK.Click += new System.EventHandler(this.gui_btnOK_Click);
            // 
            // gui_btnCancel
            // 
            this.gui_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.gui_btnCancel.Location = new System.Drawing.Point(141, 92);
            this.gui_btnCancel.Name = "gui_btnCancel";
            this.gui_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.gui_btnCancel.TabIndex = 1;
            this.gui_btnCancel.Text = "Cancel";
            this.gui_btnCancel.UseVisualStyleBackColor = true;
            this.gui_btnCancel.Click += new System.EventHandler(this.gui_btnCancel_Click);
            // 
            // gui_labelReimbursementStartDate
            // 
            this.gui_labelReimbursementStartDate.AutoSize = true;
            this.gui_labelReimbursementStartDate.Location = new System.Drawing.Point(13, 13);
            this.gui_labelReimbursementStartDate.Name = "gui_labelReimbursementStartDate";
            this.gui_labelReimbursementStartDate.Size = new System.Drawing.Size(56, 13);
            this.gui_labelReimbursementStartDate.TabIndex = 2;
            this.gui_labelReimbursementStartDate.Text = "Start date:";
            // 
            // dateTimePickerReimbStartDate
            // 
            this.dateTimePickerReimbStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerReimbStartDate.Location = new System.Drawing.Point(126, 7);
            this.dateTimePickerReimbStartDate.Name = "dateTimePickerReimbStartDate";
            this.dateTimePickerReimbStartDate.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerReimbStartDate.TabIndex = 3;
            // 
            // dateTimePickerReimbEndDate
            // 
            this.dateTimePickerReimbEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerReimbEndDate.Location = new System.Drawing.Point(126, 33);
            this.dateTimePickerReimbEndDate.Name = "dateTimePickerReimbEndDate";
            this.dateTimePickerReimbEndDate.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerReimbEndDate.TabIndex = 5;
            // 
            // gui_labelReimbursementEndDate
            // 
            this.gui_labelReimbursementEndDate.AutoSize = true;
            this.gui_labelReimbursementEndDate.Location = new System.Drawing.Point(13, 39);
            this.gui_labelReimbursementEndDate.Name = "gui_labelReimbursementEndDate";
            this.gui_labelReimbursementEndDate.Size = new System.Drawing.Size(53, 13);
            this.gui_labelReimbursementEndDate.TabIndex = 4;
            this.gui_labelReimbursementEndDate.Text = "End date:";
            // 
            // gui_labelReimbursement
            // 
            this.gui_labelReimbursement.AutoSize = true;
            this.gui_labelReimbursement.Location = new System.Drawing.Point(13, 66);
            this.gui_labelReimbursement.Name = "gui_labelReimbursement";
            this.gui_labelReimbursement.Size = new System.Drawing.Size(83, 13);
            this.gui_labelReimbursement.TabIndex = 6;
            this.gui_labelReimbursement.Text = "Reimbursement:";
            // 
            // txtBoxReimbursement
            // 
            this.txtBoxReimbursement.Location = new System.Drawing.Point(105, 63);
            this.txtBoxReimbursement.Name = "txtBoxReimbursement";
            this.txtBoxReimbursement.Size = new System.Drawing.Size(51, 20);
            this.txtBoxReimbursement.TabIndex = 7;
            // 
            // gui_labelCtkWH
            // 
            this.gui_labelCtkWH.AutoSize = true;
            this.gui_labelCtkWH.Location = new System.Drawing.Point(158, 66);
            this.gui_labelCtkWH.Name = "gui_labelCtkWH";
            this.gui_labelCtkWH.Size = new System.Drawing.Size(44, 13);
            this.gui_labelCtkWH.TabIndex = 8;
            this.gui_labelCtkWH.Text = "ct/kWh";
            // 
            // toolTipGlobal
            // 
            this.toolTipGlobal.AutoPopDelay = 0;
            this.toolTipGlobal.InitialDelay = 500;
            this.toolTipGlobal.ReshowDelay = 100;
            this.toolTipGlobal.ShowAlways = true;
            // 
            // gui_FormManualReimbursement
            // 
            this.AcceptButton = this.gui_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.gui_btnCancel;
            this.ClientSize = new System.Drawing.Size(228, 123);
            this.ControlBox = false;
            this.Controls.Add(this.gui_labelCtkWH);
            this.Controls.Add(this.txtBoxReimbursement);
            this.Controls.Add(this.gui_labelReimbursement);
            this.Controls.Add(this.dateTimePickerReimbEndDate);
            this.Controls.Add(this.gui_labelReimbursementEndDate);
            this.Controls.Add(this.dateTimePickerReimbStartDate);
            this.Controls.Add(this.gui_labelReimbursementStartDate);
            this.Controls.Add(this.gui_btnCancel);
            this.Controls.Add(this.gui_btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "gui_FormManualReimbursement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manual Reimbursement";
            this.Load += new System.EventHandler(this.gui_FormManualReimbursement_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
    #endregion
}
