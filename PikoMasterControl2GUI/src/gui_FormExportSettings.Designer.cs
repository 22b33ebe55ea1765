namespace PikoMasterControl2_GUI {
    partial class gui_FormExportSettings {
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
            this.gui_labelExpColSplit = new System.Windows.Forms.Label();
            this.comboBoxExpColSplit = new System.Windows.Forms.ComboBox();
            this.gui_cBoxLineNum = new System.Windows.Forms.CheckBox();
            this.gui_cBoxTimeLine = new System.Windows.Forms.CheckBox();
            this.gui_cBoxHeaderLine = new System.Windows.Forms.CheckBox();
            this.gui_LabelInvertedComma = new System.Windows.Forms.Label();
            this.comboBoxInvertedComma = new System.Windows.Forms.ComboBox();
            this.gui_LabelTimeFormat = new System.Windows.Forms.Label();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.gui_btnOK = new System.Windows.Forms.Button();
            this.gui_btnCancel = new System.Windows.Forms.Button();
            this.gui_labelDecimalSeperator = new System.Windows.Forms.Label();
            this.comboBoxDecimalSeperator = new System.Windows.Forms.ComboBox();
            this.toolTipGlobal = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // gui_labelExpColSplit
            // 
            this.gui_labelExpColSplit.AutoSize = true;
            this.gui_labelExpColSplit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelExpColSplit.Location = new System.Drawing.Point(12, 9);
            this.gui_labelExpColSplit.Name = "gui_labelExpColSplit";
            this.gui_labelExpColSplit.Size = new System.Drawing.Size(92, 13);
            this.gui_labelExpColSplit.TabIndex = 26;
            this.gui_labelExpColSplit.Text = "Column separator:";
            // 
            // comboBoxExpColSplit
            // 
            this.comboBoxExpColSplit.AutoCompleteCustomSource.AddRange(new string[] {
            "Tabulator"});
            this.comboBoxExpColSplit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxExpColSplit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxExpColSplit.FormattingEnabled = true;
            this.comboBoxExpColSplit.Items.AddRange(new object[] {
            "Tabulator",
            "Space",
            "Comma",
            "Semicolon",
            "Colon"});
            this.comboBoxExpColSplit.Location = new System.Drawing.Point(12, 25);
            this.comboBoxExpColSplit.Name = "comboBoxExpColSplit";
            this.comboBoxExpColSplit.Size = new System.Drawing.Size(206, 21);
            this.comboBoxExpColSplit.TabIndex = 25;
            // 
            // gui_cBoxLineNum
            // 
            this.gui_cBoxLineNum.AutoSize = true;
            this.gui_cBoxLineNum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_cBoxLineNum.Location = new System.Drawing.Point(12, 197);
            this.gui_cBoxLineNum.Name = "gui_cBoxLineNum";
            this.gui_cBoxLineNum.Size = new System.Drawing.Size(98, 17);
            this.gui_cBoxLineNum.TabIndex = 22;
            this.gui_cBoxLineNum.Text = "Line numbering";
            this.gui_cBoxLineNum.UseVisualStyleBackColor = true;
            // 
            // gui_cBoxTimeLine
            // 
            this.gui_cBoxTimeLine.AutoSize = true;
            this.gui_cBoxTimeLine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_cBoxTimeLine.Location = new System.Drawing.Point(12, 220);
            this.gui_cBoxTimeLine.Name = "gui_cBoxTimeLine";
            this.gui_cBoxTimeLine.Size = new System.Drawing.Size(96, 17);
            this.gui_cBoxTimeLine.TabIndex = 23;
            this.gui_cBoxTimeLine.Text = "Output timeline";
            this.gui_cBoxTimeLine.UseVisualStyleBackColor = true;
            // 
            // gui_cBoxHeaderLine
            // 
            this.gui_cBoxHeaderLine.AutoSize = true;
            this.gui_cBoxHeaderLine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_cBoxHeaderLine.Location = new System.Drawing.Point(12, 174);
            this.gui_cBoxHeaderLine.Name = "gui_cBoxHeaderLine";
            this.gui_cBoxHeaderLine.Size = new System.Drawing.Size(103, 17);
            this.gui_cBoxHeaderLine.TabIndex = 24;
            this.gui_cBoxHeaderLine.Text = "Output Headline";
            this.gui_cBoxHeaderLine.UseVisualStyleBackColor = true;
            // 
            // gui_LabelInvertedComma
            // 
            this.gui_LabelInvertedComma.AutoSize = true;
            this.gui_LabelInvertedComma.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_LabelInvertedComma.Location = new System.Drawing.Point(12, 49);
            this.gui_LabelInvertedComma.Name = "gui_LabelInvertedComma";
            this.gui_LabelInvertedComma.Size = new System.Drawing.Size(86, 13);
            this.gui_LabelInvertedComma.TabIndex = 28;
            this.gui_LabelInvertedComma.Text = "Inverted comma:";
            // 
            // comboBoxInvertedComma
            // 
            this.comboBoxInvertedComma.AutoCompleteCustomSource.AddRange(new string[] {
            "Tabulator"});
            this.comboBoxInvertedComma.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxInvertedComma.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxInvertedComma.FormattingEnabled = true;
            this.comboBoxInvertedComma.Items.AddRange(new object[] {
            "None",
            "Single",
            "Double"});
            this.comboBoxInvertedComma.Location = new System.Drawing.Point(12, 65);
            this.comboBoxInvertedComma.Name = "comboBoxInvertedComma";
            this.comboBoxInvertedComma.Size = new System.Drawing.Size(206, 21);
            this.comboBoxInvertedComma.TabIndex = 27;
            // 
            // gui_LabelTimeFormat
            // 
            this.gui_LabelTimeFormat.AutoSize = true;
            this.gui_LabelTimeFormat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_LabelTimeFormat.Location = new System.Drawing.Point(12, 129);
            this.gui_LabelTimeFormat.Name = "gui_LabelTimeFormat";
            this.gui_LabelTimeFormat.Size = new System.Drawing.Size(65, 13);
            this.gui_LabelTimeFormat.TabIndex = 30;
            this.gui_LabelTimeFormat.Text = "Time format:";
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.AutoCompleteCustomSource.AddRange(new string[] {
            "Tabulator"});
            this.comboBoxTimeFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxTimeFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(12, 145);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new System.Drawing.Size(206, 21);
            this.comboBoxTimeFormat.TabIndex = 29;
            // 
            // gui_btnOK
            // 
            this.gui_btnOK.Location = new System.Drawing.Point(13, 244);
            this.gui_btnOK.Name = "gui_btnOK";
            this.gui_btnOK.Size = new System.Drawing.Size(75, 23);
            this.gui_btnOK.TabIndex = 31;
            this.gui_btnOK.Text = "OK";
            this.gui_btnOK.UseVisualStyleBackColor = true;
            this.gui_btnOK.Click += new System.EventHandler(this.gui_btnOK_Click);
            // 
            // gui_btnCancel
            // 
            this.gui_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.gui_btnCancel.Location = new System.Drawing.Point(143, 244);
            this.gui_btnCancel.Name = "gui_btnCancel";
            this.gui_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.gui_btnCancel.TabIndex = 32;
            this.gui_btnCancel.Text = "Cancel";
            this.gui_btnCancel.UseVisualStyleBackColor = true;
            // 
            // gui_labelDecimalSeperator
            // 
            this.gui_labelDecimalSeperator.AutoSize = true;
            this.gui_labelDecimalSeperator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelDecimalSeperator.Location = new System.Drawing.Point(12, 89);
            this.gui_labelDecimalSeperator.Name = "gui_labelDecimalSeperator";
            this.gui_labelDecimalSeperator.Size = new System.Drawing.Size(97, 13);
            this.gui_labelDecimalSeperator.TabIndex = 34;
            this.gui_labelDecimalSeperator.Text = "Decimal Seperator:";
            // 
            // comboBoxDecimalSeperator
            // 
            this.comboBoxDecimalSeperator.AutoCompleteCustomSource.AddRange(new string[] {
            "Tabulator"});
            this.comboBoxDecimalSeperator.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxDecimalSeperator.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxDecimalSeperator.FormattingEnabled = true;
            this.comboBoxDecimalSeperator.Items.AddRange(new object[] {
            "Decimal point",
            "Decimal comma"});
            this.comboBoxDecimalSeperator.Location = new System.Drawing.Point(12, 105);
            this.comboBoxDecimalSeperator.Name = "comboBoxDecimalSeperator";
            this.comboBoxDecimalSeperator.Size = new System.Drawing.Size(206, 21);
            this.comboBoxDecimalSeperator.TabIndex = 33;
            // 
            // toolTipGlobal
            // 
            this.toolTipGlobal.AutoPopDelay = 50000;
            this.toolTipGlobal.InitialDelay = 500;
            this.toolTipGlobal.ReshowDelay = 100;
            this.toolTipGlobal.ShowAlways = true;
            // 
            // gui_FormExportSettings
            // 
            this.AcceptButton = this.gui_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.gui_btnCancel;
            this.ClientSize = new System.Drawing.Size(230, 277);
            this.ControlBox = false;
            this.Controls.Add(this.gui_labelDecimalSeperator);
            this.Controls.Add(this.comboBoxDecimalSeperator);
            this.Controls.Add(this.gui_btnCancel);
            this.Controls.Add(this.gui_btnOK);
            this.Controls.Add(this.gui_LabelTimeFormat);
            this.Controls.Add(this.comboBoxTimeFormat);
            this.Controls.Add(this.gui_LabelInvertedComma);
            this.Controls.Add(this.comboBoxInvertedComma);
            this.Controls.Add(this.gui_labelExpColSplit);
            this.Controls.Add(this.comboBoxExpColSplit);
            this.Controls.Add(this.gui_cBoxLineNum);
            this.Controls.Add(this.gui_cBoxTimeLine);
            this.Controls.Add(this.gui_cBoxHeaderLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "gui_FormExportSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Settings";
            this.Load += new System.EventHandler(this.gui_FormExportSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label gui_labelExpColSplit;
        public System.Windows.Forms.ComboBox comboBoxExpColSplit;
        public System.Windows.Forms.CheckBox gui_cBoxLineNum;
        public System.Windows.Forms.CheckBox gui_cBoxTimeLine;
        public System.Windows.Forms.CheckBox gui_cBoxHeaderLine;
        public System.Windows.Forms.Label gui_LabelInvertedComma;
        public System.Windows.Forms.ComboBox comboBoxInvertedComma;
        public System.Windows.Forms.Label gui_LabelTimeFormat;
        public System.Windows.Forms.ComboBox comboBoxTimeFormat;
        private System.Windows.Forms.Button gui_btnOK;
        private System.Windows.Forms.Button gui_btnCancel;
        public System.Windows.Forms.Label gui_labelDecimalSeperator;
        public System.Windows.Forms.ComboBox comboBoxDecimalSeperator;
        private System.Windows.Forms.ToolTip toolTipGlobal;
    }
}
