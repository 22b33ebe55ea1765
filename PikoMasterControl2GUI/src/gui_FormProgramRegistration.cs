using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BradaBex.config_functions;
using BradaBex.db_functions;

namespace PikoMasterControl2_GUI
{
    /// <summary>
    /// Controls the program registration.
    /// </summary>
    public class gui_FormProgramRegistration : Form
    {
        /// <summary>
        /// String with the entered registration code.
        /// </summary>
        public string m_szCode = "";

        /// <summary>
        /// Main configuration object of the program.
        /// </summary>
        public pmc_mainConfig m_mcMainConfig;

        /// <summary>
        /// Handler object for the database operations.
        /// </summary>
        public pmc_db_functions m_dbHandler;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.TextBox txtBoxUser;
        public System.Windows.Forms.Label gui_labelUser;
        public System.Windows.Forms.TextBox txtBoxCompany;
        public System.Windows.Forms.Label gui_labelCompany;
        public System.Windows.Forms.Label gui_labelCode;
        private System.Windows.Forms.TextBox txtBoxLicense1;
        private System.Windows.Forms.TextBox txtBoxLicense3;
        private System.Windows.Forms.TextBox txtBoxLicense4;
        private System.Windows.Forms.TextBox txtBoxLicense2;
        private System.Windows.Forms.Label gui_labelhyphen1;
        private System.Windows.Forms.Label gui_labelhyphen2;
        private System.Windows.Forms.Label gui_labelhyphen3;
        private System.Windows.Forms.Button gui_btnApply;
        private System.Windows.Forms.Button gui_btnCancel;
        private System.Windows.Forms.ToolTip toolTipGlobal;

        /// <summary>
        /// Basic constructor of the form.
        /// </summary>
        public gui_FormProgramRegistration()
        {
            // Creates and places the controls and wires their events. The public fields are still
            // unset at this point.
            InitializeComponent();
        }

        /// <summary>
        /// Jumps automatically to the next edit box when the current edit box contains 4 characters.
        /// Box 1.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event sender parameters.</param>
        private void txtBoxLicense1_TextChanged(System.Object sender, EventArgs e)
        {
            // MaxLength is 4, so a length of 4 means the box is full. Focus moves on the change
            // that fills the box.
            if (txtBoxLicense1.Text.Length == 4)
                txtBoxLicense2.Focus();
        }

        /// <summary>
        /// Jumps automatically to the next edit box when the current edit box contains 4 characters.
        /// Box 2.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event sender parameters.</param>
        private void txtBoxLicense2_TextChanged(System.Object sender, EventArgs e)
        {
            if (txtBoxLicense2.Text.Length == 4)
                txtBoxLicense3.Focus();
        }

        /// <summary>
        /// Jumps automatically to the next edit box when the current edit box contains 4 characters.
        /// Box 3.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event sender parameters.</param>
        private void txtBoxLicense3_TextChanged(System.Object sender, EventArgs e)
        {
            // Box 4 has no such handler, so focus stays there once the last segment is typed.
            if (txtBoxLicense3.Text.Length == 4)
                txtBoxLicense4.Focus();
        }

        /// <summary>
        /// Enables the apply button when at least one character is entered in the Name and the Company
        /// and the entered license code is accepted.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event sender parameters.</param>
        private void txtBoxUser_TextChanged(System.Object sender, EventArgs e)
        {
            // The check fills this through its out parameter; the value is not used here.
            uint uiPercentDifference;
            // Runs on every change to the name or the company. The four boxes are joined without
            // separators, and each holds at most 4 characters, so a full code is 16 characters,
            // e.g. "ABCD"+"EFGH"+"IJKL"+"MNOP". An empty box adds nothing, so a partial code goes
            // to the check shorter than 16. m_mcMainConfig must be set before the user can type.
            if (    (txtBoxCompany.Text.Length      > 0)
                 && (txtBoxUser.Text.Length         > 0)
                 && (m_mcMainConfig.CheckRegistratioCode(txtBoxLicense1.Text + txtBoxLicense2.Text + txtBoxLicense3.Text + txtBoxLicense4.Text, out uiPercentDifference) != false))
            {
                gui_btnApply.Enabled = true;
            }
        }

        /// <summary>
        /// Enables the apply button when at least one character is entered in the Company and the Name
        /// and the entered license code is accepted.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event sender parameters.</param>
        private void txtBoxCompany_TextChanged(System.Object sender, EventArgs e)
        {
            uint uiPercentDifference;
            // Same rule as for the name box, so the order in which name and company are filled
            // does not matter.
            if (    (txtBoxCompany.Text.Length      > 0)
                 && (txtBoxUser.Text.Length         > 0)
                 && (m_mcMainConfig.CheckRegistratioCode(txtBoxLicense1.Text + txtBoxLicense2.Text + txtBoxLicense3.Text + txtBoxLicense4.Text, out uiPercentDifference) != false))
            {
                gui_btnApply.Enabled = true;
            }
        }

        /// <summary>
        /// Selects the text of the first license edit box.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event sender parameters.</param>
        private void txtBoxLicense1_Enter(System.Object sender, EventArgs e)
        {
            // An empty box has nothing to select. A filled box is selected whole, so the next
            // keystroke replaces its text. Together with the automatic jump, typing on past a full
            // box overwrites the next segment.
            if (txtBoxLicense1.Text.Length > 0)
            {
                txtBoxLicense1.SelectionStart = 0;
                txtBoxLicense1.SelectionLength = txtBoxLicense1.Text.Length;
            }
        }

        /// <summary>
        /// Selects the text of the second license edit box.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event sender parameters.</param>
        private void txtBoxLicense2_Enter(System.Object sender, EventArgs e)
        {
            if (txtBoxLicense2.Text.Length > 0)
            {
                txtBoxLicense2.SelectionStart = 0;
                txtBoxLicense2.SelectionLength = txtBoxLicense2.Text.Length;
            }
        }

        /// <summary>
        /// Selects the text of the third license edit box.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event sender parameters.</param>
        private void txtBoxLicense3_Enter(System.Object sender, EventArgs e)
        {
            if (txtBoxLicense3.Text.Length > 0)
            {
                txtBoxLicense3.SelectionStart = 0;
                txtBoxLicense3.SelectionLength = txtBoxLicense3.Text.Length;
            }
        }

        /// <summary>
        /// Selects the text of the fourth license edit box.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event sender parameters.</param>
        private void txtBoxLicense4_Enter(System.Object sender, EventArgs e)
        {
            if (txtBoxLicense4.Text.Length > 0)
            {
                txtBoxLicense4.SelectionStart = 0;
                txtBoxLicense4.SelectionLength = txtBoxLicense4.Text.Length;
            }
        }

        /// <summary>
        /// Closes the dialog and returns a DialogResult of OK.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event sender parameters.</param>
        private void gui_btnApply_Click(System.Object sender, EventArgs e)
        {
            // DialogResult is set before Close so that the caller's ShowDialog returns OK. Cancel
            // needs no handler, because its button carries DialogResult.Cancel and is the form's
            // CancelButton, which also answers to Esc.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Translates the GUI of the program before the form is show to the user.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event sender parameters.</param>
        private void gui_FormProgramRegistration_Load(System.Object sender, System.EventArgs e)
        {
            // Load runs before the form is first shown, so the translated labels and tooltips are
            // in place from the start. The caller must set m_dbHandler and m_mcMainConfig before
            // showing the dialog.
            m_dbHandler.translateControl(toolTipGlobal, this, m_mcMainConfig.InitialWait);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it here also frees the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtBoxUser = new System.Windows.Forms.TextBox();
            this.gui_labelUser = new System.Windows.Forms.Label();
            this.txtBoxCompany = new System.Windows.Forms.TextBox();
            this.gui_labelCompany = new System.Windows.Forms.Label();
            this.gui_labelCode = new System.Windows.Forms.Label();
            this.txtBoxLicense1 = new System.Windows.Forms.TextBox();
            this.txtBoxLicense3 = new System.Windows.Forms.TextBox();
            this.txtBoxLicense4 = new System.Windows.Forms.TextBox();
            this.txtBoxLicense2 = new System.Windows.Forms.TextBox();
            this.gui_labelhyphen1 = new System.Windows.Forms.Label();
            this.gui_labelhyphen2 = new System.Windows.Forms.Label();
            this.gui_labelhyphen3 = new System.Windows.Forms.Label();
            this.gui_btnApply = new System.Windows.Forms.Button();
            this.gui_btnCancel = new System.Windows.Forms.Button();
            this.toolTipGlobal = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // txtBoxUser
            // 
            this.txtBoxUser.Location = new System.Drawing.Point(94, 15);
            this.txtBoxUser.Name = "txtBoxUser";
            this.txtBoxUser.Size = new System.Drawing.Size(182, 20);
            this.txtBoxUser.TabIndex = 1;
            this.txtBoxUser.TextChanged += new System.EventHandler(this.txtBoxUser_TextChanged);
            // 
            // gui_labelUser
            // 
            this.gui_labelUser.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.gui_labelUser.AutoSize = true;
            this.gui_labelUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelUser.Location = new System.Drawing.Point(12, 18);
            this.gui_labelUser.Name = "gui_labelUser";
            this.gui_labelUser.Size = new System.Drawing.Size(38, 13);
            this.gui_labelUser.TabIndex = 1;
            this.gui_labelUser.Text = "Name:";
            this.gui_labelUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBoxCompany
            // 
            this.txtBoxCompany.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtBoxCompany.Location = new System.Drawing.Point(94, 42);
            this.txtBoxCompany.Name = "txtBoxCompany";
            this.txtBoxCompany.Size = new System.Drawing.Size(182, 20);
            this.txtBoxCompany.TabIndex = 2;
            this.txtBoxCompany.TextChanged += new System.EventHandler(this.txtBoxCompany_TextChanged);
            // 
            // gui_labelCompany
            // 
            this.gui_labelCompany.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gui_labelCompany.AutoSize = true;
            this.gui_labelCompany.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelCompany.Location = new System.Drawing.Point(12, 45);
            this.gui_labelCompany.Name = "gui_labelCompany";
            this.gui_labelCompany.Size = new System.Drawing.Size(54, 13);
            this.gui_labelCompany.TabIndex = 3;
            this.gui_labelCompany.Text = "Company:";
            this.gui_labelCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gui_labelCode
            // 
            this.gui_labelCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gui_labelCode.AutoSize = true;
            this.gui_labelCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelCode.Location = new System.Drawing.Point(12, 70);
            this.gui_labelCode.Name = "gui_labelCode";
            this.gui_labelCode.Size = new System.Drawing.Size(74, 17);
            this.gui_labelCode.TabIndex = 5;
            this.gui_labelCode.Text = "License code:";
            this.gui_labelCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.gui_labelCode.UseCompatibleTextRendering = true;
            // 
            // txtBoxLicense1
            // 
            this.txtBoxLicense1.Location = new System.Drawing.Point(94, 70);
            this.txtBoxLicense1.MaxLength = 4;
            this.txtBoxLicense1.Name = "txtBoxLicense1";
            this.txtBoxLicense1.Size = new System.Drawing.Size(35, 20);
            this.txtBoxLicense1.TabIndex = 3;
            this.txtBoxLicense1.TextChanged += new System.EventHandler(this.txtBoxLicense1_TextChanged);
            this.txtBoxLicense1.Enter += new System.EventHandler(this.txtBoxLicense1_Enter);
            // 
            // txtBoxLicense3
            // 
            this.txtBoxLicense3.Location = new System.Drawing.Point(192, 69);
            this.txtBoxLicense3.MaxLength = 4;
            this.txtBoxLicense3.Name = "txtBoxLicense3";
            this.txtBoxLicense3.Size = new System.Drawing.Size(35, 20);
            this.txtBoxLicense3.TabIndex = 5;
            this.txtBoxLicense3.TextChanged += new System.EventHandler(this.txtBoxLicense3_TextChanged);
            this.txtBoxLicense3.Enter += new System.EventHandler(this.txtBoxLicense3_Enter);
            // 
            // txtBoxLicense4
            // 
            this.txtBoxLicense4.Location = new System.Drawing.Point(241, 70);
            this.txtBoxLicense4.MaxLength = 4;
            this.txtBoxLicense4.Name = "txtBoxLicense4";
            this.txtBoxLicense4.Size = new System.Drawing.Size(35, 20);
            this.txtBoxLicense4.TabIndex = 6;
            this.txtBoxLicense4.Enter += new System.EventHandler(this.txtBoxLicense4_Enter);
            // 
            // txtBoxLicense2
            // 
            this.txtBoxLicense2.Location = new System.Drawing.Point(143, 70);
            this.txtBoxLicense2.MaxLength = 4;
            this.txtBoxLicense2.Name = "txtBoxLicense2";
            this.txtBoxLicense2.Size = new System.Drawing.Size(35, 20);
            this.txtBoxLicense2.TabIndex = 4;
            this.txtBoxLicense2.TextChanged += new System.EventHandler(this.txtBoxLicense2_TextChanged);
            this.txtBoxLicense2.Enter += new System.EventHandler(this.txtBoxLicense2_Enter);
            // 
            // gui_labelhyphen1
            // 
            this.gui_labelhyphen1.AutoSize = true;
            this.gui_labelhyphen1.Location = new System.Drawing.Point(131, 73);
            this.gui_labelhyphen1.Name = "gui_labelhyphen1";
            this.gui_labelhyphen1.Size = new System.Drawing.Size(10, 13);
            this.gui_labelhyphen1.TabIndex = 10;
            this.gui_labelhyphen1.Text = "-";
            // 
            // gui_labelhyphen2
            // 
            this.gui_labelhyphen2.AutoSize = true;
            this.gui_labelhyphen2.Location = new System.Drawing.Point(180, 73);
            this.gui_labelhyphen2.Name = "gui_labelhyphen2";
            this.gui_labelhyphen2.Size = new System.Drawing.Size(10, 13);
            this.gui_labelhyphen2.TabIndex = 11;
            this.gui_labelhyphen2.Text = "-";
            // 
            // gui_labelhyphen3
            // 
            this.gui_labelhyphen3.AutoSize = true;
            this.gui_labelhyphen3.Location = new System.Drawing.Point(229, 73);
            this.gui_labelhyphen3.Name = "gui_labelhyphen3";
            this.gui_labelhyphen3.Size = new System.Drawing.Size(10, 13);
            this.gui_labelhyphen3.TabIndex = 12;
            this.gui_labelhyphen3.Text = "-";
            // 
            // gui_btnApply
            // 
            this.gui_btnApply.Enabled = false;
            this.gui_btnApply.Location = new System.Drawing.Point(15, 103);
            this.gui_btnApply.Name = "gui_btnApply";
            this.gui_btnApply.Size = new System.Drawing.Size(75, 23);
            this.gui_btnApply.TabIndex = 7;
            this.gui_btnApply.Text = "Apply";
            this.gui_btnApply.UseVisualStyleBackColor = true;
            this.gui_btnApply.Click += new System.EventHandler(this.gui_btnApply_Click);
            // 
            // gui_btnCancel
            // 
            this.gui_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.gui_btnCancel.Location = new System.Drawing.Point(200, 102);
            this.gui_btnCancel.Name = "gui_btnCancel";
            this.gui_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.gui_btnCancel.TabIndex = 8;
            this.gui_btnCancel.Text = "Cancel";
            this.gui_btnCancel.UseVisualStyleBackColor = true;
            // 
            // toolTipGlobal
            // 
            this.toolTipGlobal.AutoPopDelay = 0;
            this.toolTipGlobal.InitialDelay = 500;
            this.toolTipGlobal.ReshowDelay = 100;
            this.toolTipGlobal.ShowAlways = true;
            // 
            // gui_FormProgramRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.gui_btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 134);
            this.ControlBox = false;
            this.Controls.Add(this.gui_btnCancel);
            this.Controls.Add(this.gui_btnApply);
            this.Controls.Add(this.gui_labelhyphen3);
            this.Controls.Add(this.gui_labelhyphen2);
            this.Controls.Add(this.gui_labelhyphen1);
            this.Controls.Add(this.txtBoxLicense2);
            this.Controls.Add(this.txtBoxLicense4);
            this.Controls.Add(this.txtBoxLicense3);
            this.Controls.Add(this.txtBoxLicense1);
            this.Controls.Add(this.gui_labelCode);
            this.Controls.Add(this.txtBoxCompany);
            this.Controls.Add(this.gui_labelCompany);
            this.Controls.Add(this.txtBoxUser);
            this.Controls.Add(this.gui_labelUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "gui_FormProgramRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Program Registration";
            this.Load += new System.EventHandler(this.gui_FormProgramRegistration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
