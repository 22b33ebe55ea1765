namespace PikoMasterControl2_GUI {
    partial class gui_FormCreateNewProject {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gui_btnOK = new System.Windows.Forms.Button();
            this.gui_btnCancel = new System.Windows.Forms.Button();
            this.gui_labelPlantName = new System.Windows.Forms.Label();
            this.txtBoxPlantName = new System.Windows.Forms.TextBox();
            this.gui_labelProjectDir = new System.Windows.Forms.Label();
            this.txtBoxDirectory = new System.Windows.Forms.TextBox();
            this.gui_buttonDirectory = new System.Windows.Forms.Button();
            this.folderBrowserDialogProject = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTipGlobal = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // gui_btnOK
            // 
            this.gui_btnOK.Location = new System.Drawing.Point(12, 69);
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
            this.gui_btnCancel.Location = new System.Drawing.Point(293, 69);
            this.gui_btnCancel.Name = "gui_btnCancel";
            this.gui_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.gui_btnCancel.TabIndex = 1;
            this.gui_btnCancel.Text = "Cancel";
            this.gui_btnCancel.UseVisualStyleBackColor = true;
            // 
            // gui_labelPlantName
            // 
            this.gui_labelPlantName.AutoSize = true;
            this.gui_labelPlantName.Location = new System.Drawing.Point(12, 13);
            this.gui_labelPlantName.Name = "gui_labelPlantName";
            this.gui_labelPlantName.Size = new System.Drawing.Size(63, 13);
            this.gui_labelPlantName.TabIndex = 2;
            this.gui_labelPlantName.Text = "Plant name:";
            // 
            // txtBoxPlantName
            // 
            this.txtBoxPlantName.AcceptsReturn = true;
            this.txtBoxPlantName.Location = new System.Drawing.Point(136, 10);
            this.txtBoxPlantName.Name = "txtBoxPlantName";
            this.txtBoxPlantName.Size = new System.Drawing.Size(231, 20);
            this.txtBoxPlantName.TabIndex = 3;
            this.txtBoxPlantName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBoxPlantName_KeyUp);
            // 
            // gui_labelProjectDir
            // 
            this.gui_labelProjectDir.AutoSize = true;
            this.gui_labelProjectDir.Location = new System.Drawing.Point(12, 43);
            this.gui_labelProjectDir.Name = "gui_labelProjectDir";
            this.gui_labelProjectDir.Size = new System.Drawing.Size(52, 13);
            this.gui_labelProjectDir.TabIndex = 4;
            this.gui_labelProjectDir.Text = "Directory:";
            // 
            // txtBoxDirectory
            // 
            this.txtBoxDirectory.Location = new System.Drawing.Point(136, 40);
            this.txtBoxDirectory.Name = "txtBoxDirectory";
            this.txtBoxDirectory.Size = new System.Drawing.Size(186, 20);
            this.txtBoxDirectory.TabIndex = 5;
            // 
            // gui_buttonDirectory
            // 
            this.gui_buttonDirectory.Location = new System.Drawing.Point(328, 40);
            this.gui_buttonDirectory.Name = "gui_buttonDirectory";
            this.gui_buttonDirectory.Size = new System.Drawing.Size(39, 23);
            this.gui_buttonDirectory.TabIndex = 6;
            this.gui_buttonDirectory.Text = "...";
            this.gui_buttonDirectory.UseVisualStyleBackColor = true;
            this.gui_buttonDirectory.Click += new System.EventHandler(this.gui_buttonDirectory_Click);
            // 
            // toolTipGlobal
            // 
            this.toolTipGlobal.AutoPopDelay = 0;
            this.toolTipGlobal.InitialDelay = 500;
            this.toolTipGlobal.ReshowDelay = 100;
            this.toolTipGlobal.ShowAlways = true;
            // 
            // gui_FormCreateNewProject
            // 
            this.AcceptButton = this.gui_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.gui_btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 102);
            this.ControlBox = false;
            this.Controls.Add(this.gui_buttonDirectory);
            this.Controls.Add(this.txtBoxDirectory);
            this.Controls.Add(this.gui_labelProjectDir);
            this.Controls.Add(this.txtBoxPlantName);
            this.Controls.Add(this.gui_labelPlantName);
            this.Controls.Add(this.gui_btnCancel);
            this.Controls.Add(this.gui_btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "gui_FormCreateNewProject";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Project";
            this.Load += new System.EventHandler(this.gui_FormCreateNewProject_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button gui_btnOK;
        private System.Windows.Forms.Button gui_btnCancel;
        private System.Windows.Forms.Label gui_labelPlantName;
        private System.Windows.Forms.Label gui_labelProjectDir;
        public System.Windows.Forms.TextBox txtBoxPlantName;
        public System.Windows.Forms.TextBox txtBoxDirectory;
        private System.Windows.Forms.Button gui_buttonDirectory;
        public System.Windows.Forms.FolderBrowserDialog folderBrowserDialogProject;
        private System.Windows.Forms.ToolTip toolTipGlobal;
    }
}
