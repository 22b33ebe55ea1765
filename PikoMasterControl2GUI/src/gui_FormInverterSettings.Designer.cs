namespace PikoMasterControl2_GUI
{
    partial class gui_FormInverterSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gui_groupBoxAnalog1 = new System.Windows.Forms.GroupBox();
            this.tBoxAnalog1_Name = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog1_Name = new System.Windows.Forms.Label();
            this.comboBoxAnalog1Type = new System.Windows.Forms.ComboBox();
            this.gui_labelAnalog1_Type = new System.Windows.Forms.Label();
            this.tBoxAnalog1_Unit = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog1_Unit = new System.Windows.Forms.Label();
            this.tBoxAnalog1_Factor = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog1_Factor = new System.Windows.Forms.Label();
            this.tBoxAnalog1_Offset = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog1_Offset = new System.Windows.Forms.Label();
            this.gui_cBoxAnalog1Conn = new System.Windows.Forms.CheckBox();
            this.gui_groupBoxAnalog2 = new System.Windows.Forms.GroupBox();
            this.tBoxAnalog2_Name = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog2_Name = new System.Windows.Forms.Label();
            this.comboBoxAnalog2Type = new System.Windows.Forms.ComboBox();
            this.gui_labelAnalog2_Type = new System.Windows.Forms.Label();
            this.tBoxAnalog2_Unit = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog2_Unit = new System.Windows.Forms.Label();
            this.tBoxAnalog2_Factor = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog2_Factor = new System.Windows.Forms.Label();
            this.tBoxAnalog2_Offset = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog2_Offset = new System.Windows.Forms.Label();
            this.gui_cBoxAnalog2Conn = new System.Windows.Forms.CheckBox();
            this.gui_groupBoxAnalog3 = new System.Windows.Forms.GroupBox();
            this.tBoxAnalog3_Name = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog3_Name = new System.Windows.Forms.Label();
            this.comboBoxAnalog3Type = new System.Windows.Forms.ComboBox();
            this.gui_labelAnalog3_Type = new System.Windows.Forms.Label();
            this.tBoxAnalog3_Unit = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog3_Unit = new System.Windows.Forms.Label();
            this.tBoxAnalog3_Factor = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog3_Factor = new System.Windows.Forms.Label();
            this.tBoxAnalog3_Offset = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog3_Offset = new System.Windows.Forms.Label();
            this.gui_cBoxAnalog3Conn = new System.Windows.Forms.CheckBox();
            this.gui_groupBoxAnalog4 = new System.Windows.Forms.GroupBox();
            this.tBoxAnalog4_Name = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog4_Name = new System.Windows.Forms.Label();
            this.comboBoxAnalog4Type = new System.Windows.Forms.ComboBox();
            this.gui_labelAnalog4_Type = new System.Windows.Forms.Label();
            this.tBoxAnalog4_Unit = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog4_Unit = new System.Windows.Forms.Label();
            this.tBoxAnalog4_Factor = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog4_Factor = new System.Windows.Forms.Label();
            this.tBoxAnalog4_Offset = new System.Windows.Forms.TextBox();
            this.gui_labelAnalog4_Offset = new System.Windows.Forms.Label();
            this.gui_cBoxAnalog4Conn = new System.Windows.Forms.CheckBox();
            this.gui_labelInverterName = new System.Windows.Forms.Label();
            this.txtBoxInverterName = new System.Windows.Forms.TextBox();
            this.txtBoxInverterAddress = new System.Windows.Forms.TextBox();
            this.gui_labelInverterAddress = new System.Windows.Forms.Label();
            this.txtBoxSerial = new System.Windows.Forms.TextBox();
            this.gui_labelInverterSerial = new System.Windows.Forms.Label();
            this.comboBoxInvType = new System.Windows.Forms.ComboBox();
            this.gui_labelInvType = new System.Windows.Forms.Label();
            this.gui_btnOK = new System.Windows.Forms.Button();
            this.gui_btnCancel = new System.Windows.Forms.Button();
            this.txtBoxPassword = new System.Windows.Forms.TextBox();
            this.gui_labelPassword = new System.Windows.Forms.Label();
            this.txtBoxUserName = new System.Windows.Forms.TextBox();
            this.gui_labelUserName = new System.Windows.Forms.Label();
            this.txtBoxOnlinePort = new System.Windows.Forms.TextBox();
            this.gui_labelOnlinePort = new System.Windows.Forms.Label();
            this.txtBoxDownloadPort = new System.Windows.Forms.TextBox();
            this.gui_labelDownloadPort = new System.Windows.Forms.Label();
            this.colorDialogInverter = new System.Windows.Forms.ColorDialog();
            this.gui_labelInverterColor = new System.Windows.Forms.Label();
            this.pictureBoxInverterColor = new System.Windows.Forms.PictureBox();
            this.txtBoxGroup = new System.Windows.Forms.TextBox();
            this.gui_labelGroup = new System.Windows.Forms.Label();
            this.toolTipGlobal = new System.Windows.Forms.ToolTip(this.components);
            this.txtBoxPaxMax = new System.Windows.Forms.TextBox();
            this.gui_labelPacMax = new System.Windows.Forms.Label();
            this.gui_btnRetriveName = new System.Windows.Forms.Button();
            this.gui_groupBoxAnalog1.SuspendLayout();
            this.gui_groupBoxAnalog2.SuspendLayout();
            this.gui_groupBoxAnalog3.SuspendLayout();
            this.gui_groupBoxAnalog4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInverterColor)).BeginInit();
            this.SuspendLayout();
            // 
            // gui_groupBoxAnalog1
            // 
            this.gui_groupBoxAnalog1.Controls.Add(this.tBoxAnalog1_Name);
            this.gui_groupBoxAnalog1.Controls.Add(this.gui_labelAnalog1_Name);
            this.gui_groupBoxAnalog1.Controls.Add(this.comboBoxAnalog1Type);
            this.gui_groupBoxAnalog1.Controls.Add(this.gui_labelAnalog1_Type);
            this.gui_groupBoxAnalog1.Controls.Add(this.tBoxAnalog1_Unit);
            this.gui_groupBoxAnalog1.Controls.Add(this.gui_labelAnalog1_Unit);
            this.gui_groupBoxAnalog1.Controls.Add(this.tBoxAnalog1_Factor);
            this.gui_groupBoxAnalog1.Controls.Add(this.gui_labelAnalog1_Factor);
            this.gui_groupBoxAnalog1.Controls.Add(this.tBoxAnalog1_Offset);
            this.gui_groupBoxAnalog1.Controls.Add(this.gui_labelAnalog1_Offset);
            this.gui_groupBoxAnalog1.Controls.Add(this.gui_cBoxAnalog1Conn);
            this.gui_groupBoxAnalog1.Location = new System.Drawing.Point(12, 173);
            this.gui_groupBoxAnalog1.Name = "gui_groupBoxAnalog1";
            this.gui_groupBoxAnalog1.Size = new System.Drawing.Size(294, 109);
            this.gui_groupBoxAnalog1.TabIndex = 47;
            this.gui_groupBoxAnalog1.TabStop = false;
            this.gui_groupBoxAnalog1.Text = "Analog Input 1";
            // 
            // tBoxAnalog1_Name
            // 
            this.tBoxAnalog1_Name.Enabled = false;
            this.tBoxAnalog1_Name.Location = new System.Drawing.Point(76, 78);
            this.tBoxAnalog1_Name.Name = "tBoxAnalog1_Name";
            this.tBoxAnalog1_Name.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog1_Name.TabIndex = 11;
            // 
            // gui_labelAnalog1_Name
            // 
            this.gui_labelAnalog1_Name.AutoSize = true;
            this.gui_labelAnalog1_Name.Enabled = false;
            this.gui_labelAnalog1_Name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog1_Name.Location = new System.Drawing.Point(14, 81);
            this.gui_labelAnalog1_Name.Name = "gui_labelAnalog1_Name";
            this.gui_labelAnalog1_Name.Size = new System.Drawing.Size(38, 13);
            this.gui_labelAnalog1_Name.TabIndex = 22;
            this.gui_labelAnalog1_Name.Text = "Name:";
            // 
            // comboBoxAnalog1Type
            // 
            this.comboBoxAnalog1Type.Enabled = false;
            this.comboBoxAnalog1Type.FormattingEnabled = true;
            this.comboBoxAnalog1Type.Location = new System.Drawing.Point(159, 20);
            this.comboBoxAnalog1Type.Name = "comboBoxAnalog1Type";
            this.comboBoxAnalog1Type.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAnalog1Type.TabIndex = 8;
            this.comboBoxAnalog1Type.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnalog1Type_SelectedIndexChanged);
            // 
            // gui_labelAnalog1_Type
            // 
            this.gui_labelAnalog1_Type.AutoSize = true;
            this.gui_labelAnalog1_Type.Enabled = false;
            this.gui_labelAnalog1_Type.Location = new System.Drawing.Point(118, 23);
            this.gui_labelAnalog1_Type.Name = "gui_labelAnalog1_Type";
            this.gui_labelAnalog1_Type.Size = new System.Drawing.Size(34, 13);
            this.gui_labelAnalog1_Type.TabIndex = 20;
            this.gui_labelAnalog1_Type.Text = "Type:";
            // 
            // tBoxAnalog1_Unit
            // 
            this.tBoxAnalog1_Unit.Enabled = false;
            this.tBoxAnalog1_Unit.Location = new System.Drawing.Point(222, 78);
            this.tBoxAnalog1_Unit.Name = "tBoxAnalog1_Unit";
            this.tBoxAnalog1_Unit.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog1_Unit.TabIndex = 12;
            // 
            // gui_labelAnalog1_Unit
            // 
            this.gui_labelAnalog1_Unit.AutoSize = true;
            this.gui_labelAnalog1_Unit.Enabled = false;
            this.gui_labelAnalog1_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog1_Unit.Location = new System.Drawing.Point(147, 81);
            this.gui_labelAnalog1_Unit.Name = "gui_labelAnalog1_Unit";
            this.gui_labelAnalog1_Unit.Size = new System.Drawing.Size(29, 13);
            this.gui_labelAnalog1_Unit.TabIndex = 18;
            this.gui_labelAnalog1_Unit.Text = "Unit:";
            // 
            // tBoxAnalog1_Factor
            // 
            this.tBoxAnalog1_Factor.Enabled = false;
            this.tBoxAnalog1_Factor.Location = new System.Drawing.Point(222, 52);
            this.tBoxAnalog1_Factor.Name = "tBoxAnalog1_Factor";
            this.tBoxAnalog1_Factor.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog1_Factor.TabIndex = 10;
            // 
            // gui_labelAnalog1_Factor
            // 
            this.gui_labelAnalog1_Factor.AutoSize = true;
            this.gui_labelAnalog1_Factor.Enabled = false;
            this.gui_labelAnalog1_Factor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog1_Factor.Location = new System.Drawing.Point(147, 55);
            this.gui_labelAnalog1_Factor.Name = "gui_labelAnalog1_Factor";
            this.gui_labelAnalog1_Factor.Size = new System.Drawing.Size(40, 13);
            this.gui_labelAnalog1_Factor.TabIndex = 16;
            this.gui_labelAnalog1_Factor.Text = "Factor:";
            // 
            // tBoxAnalog1_Offset
            // 
            this.tBoxAnalog1_Offset.Enabled = false;
            this.tBoxAnalog1_Offset.Location = new System.Drawing.Point(76, 52);
            this.tBoxAnalog1_Offset.Name = "tBoxAnalog1_Offset";
            this.tBoxAnalog1_Offset.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog1_Offset.TabIndex = 9;
            // 
            // gui_labelAnalog1_Offset
            // 
            this.gui_labelAnalog1_Offset.AutoSize = true;
            this.gui_labelAnalog1_Offset.Enabled = false;
            this.gui_labelAnalog1_Offset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog1_Offset.Location = new System.Drawing.Point(14, 55);
            this.gui_labelAnalog1_Offset.Name = "gui_labelAnalog1_Offset";
            this.gui_labelAnalog1_Offset.Size = new System.Drawing.Size(38, 13);
            this.gui_labelAnalog1_Offset.TabIndex = 7;
            this.gui_labelAnalog1_Offset.Text = "Offset:";
            // 
            // gui_cBoxAnalog1Conn
            // 
            this.gui_cBoxAnalog1Conn.AutoSize = true;
            this.gui_cBoxAnalog1Conn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_cBoxAnalog1Conn.Location = new System.Drawing.Point(17, 21);
            this.gui_cBoxAnalog1Conn.Name = "gui_cBoxAnalog1Conn";
            this.gui_cBoxAnalog1Conn.Size = new System.Drawing.Size(77, 17);
            this.gui_cBoxAnalog1Conn.TabIndex = 7;
            this.gui_cBoxAnalog1Conn.Text = "connected";
            this.gui_cBoxAnalog1Conn.UseVisualStyleBackColor = true;
            this.gui_cBoxAnalog1Conn.CheckedChanged += new System.EventHandler(this.gui_cBoxAnalog1Conn_CheckedChanged);
            // 
            // gui_groupBoxAnalog2
            // 
            this.gui_groupBoxAnalog2.Controls.Add(this.tBoxAnalog2_Name);
            this.gui_groupBoxAnalog2.Controls.Add(this.gui_labelAnalog2_Name);
            this.gui_groupBoxAnalog2.Controls.Add(this.comboBoxAnalog2Type);
            this.gui_groupBoxAnalog2.Controls.Add(this.gui_labelAnalog2_Type);
            this.gui_groupBoxAnalog2.Controls.Add(this.tBoxAnalog2_Unit);
            this.gui_groupBoxAnalog2.Controls.Add(this.gui_labelAnalog2_Unit);
            this.gui_groupBoxAnalog2.Controls.Add(this.tBoxAnalog2_Factor);
            this.gui_groupBoxAnalog2.Controls.Add(this.gui_labelAnalog2_Factor);
            this.gui_groupBoxAnalog2.Controls.Add(this.tBoxAnalog2_Offset);
            this.gui_groupBoxAnalog2.Controls.Add(this.gui_labelAnalog2_Offset);
            this.gui_groupBoxAnalog2.Controls.Add(this.gui_cBoxAnalog2Conn);
            this.gui_groupBoxAnalog2.Location = new System.Drawing.Point(312, 173);
            this.gui_groupBoxAnalog2.Name = "gui_groupBoxAnalog2";
            this.gui_groupBoxAnalog2.Size = new System.Drawing.Size(294, 109);
            this.gui_groupBoxAnalog2.TabIndex = 48;
            this.gui_groupBoxAnalog2.TabStop = false;
            this.gui_groupBoxAnalog2.Text = "Analog Input 2";
            // 
            // tBoxAnalog2_Name
            // 
            this.tBoxAnalog2_Name.Enabled = false;
            this.tBoxAnalog2_Name.Location = new System.Drawing.Point(76, 78);
            this.tBoxAnalog2_Name.Name = "tBoxAnalog2_Name";
            this.tBoxAnalog2_Name.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog2_Name.TabIndex = 17;
            // 
            // gui_labelAnalog2_Name
            // 
            this.gui_labelAnalog2_Name.AutoSize = true;
            this.gui_labelAnalog2_Name.Enabled = false;
            this.gui_labelAnalog2_Name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog2_Name.Location = new System.Drawing.Point(14, 81);
            this.gui_labelAnalog2_Name.Name = "gui_labelAnalog2_Name";
            this.gui_labelAnalog2_Name.Size = new System.Drawing.Size(38, 13);
            this.gui_labelAnalog2_Name.TabIndex = 24;
            this.gui_labelAnalog2_Name.Text = "Name:";
            // 
            // comboBoxAnalog2Type
            // 
            this.comboBoxAnalog2Type.Enabled = false;
            this.comboBoxAnalog2Type.FormattingEnabled = true;
            this.comboBoxAnalog2Type.Location = new System.Drawing.Point(159, 20);
            this.comboBoxAnalog2Type.Name = "comboBoxAnalog2Type";
            this.comboBoxAnalog2Type.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAnalog2Type.TabIndex = 14;
            this.comboBoxAnalog2Type.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnalog2Type_SelectedIndexChanged);
            // 
            // gui_labelAnalog2_Type
            // 
            this.gui_labelAnalog2_Type.AutoSize = true;
            this.gui_labelAnalog2_Type.Enabled = false;
            this.gui_labelAnalog2_Type.Location = new System.Drawing.Point(118, 23);
            this.gui_labelAnalog2_Type.Name = "gui_labelAnalog2_Type";
            this.gui_labelAnalog2_Type.Size = new System.Drawing.Size(34, 13);
            this.gui_labelAnalog2_Type.TabIndex = 20;
            this.gui_labelAnalog2_Type.Text = "Type:";
            // 
            // tBoxAnalog2_Unit
            // 
            this.tBoxAnalog2_Unit.Enabled = false;
            this.tBoxAnalog2_Unit.Location = new System.Drawing.Point(222, 78);
            this.tBoxAnalog2_Unit.Name = "tBoxAnalog2_Unit";
            this.tBoxAnalog2_Unit.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog2_Unit.TabIndex = 18;
            // 
            // gui_labelAnalog2_Unit
            // 
            this.gui_labelAnalog2_Unit.AutoSize = true;
            this.gui_labelAnalog2_Unit.Enabled = false;
            this.gui_labelAnalog2_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog2_Unit.Location = new System.Drawing.Point(147, 81);
            this.gui_labelAnalog2_Unit.Name = "gui_labelAnalog2_Unit";
            this.gui_labelAnalog2_Unit.Size = new System.Drawing.Size(29, 13);
            this.gui_labelAnalog2_Unit.TabIndex = 18;
            this.gui_labelAnalog2_Unit.Text = "Unit:";
            // 
            // tBoxAnalog2_Factor
            // 
            this.tBoxAnalog2_Factor.Enabled = false;
            this.tBoxAnalog2_Factor.Location = new System.Drawing.Point(222, 52);
            this.tBoxAnalog2_Factor.Name = "tBoxAnalog2_Factor";
            this.tBoxAnalog2_Factor.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog2_Factor.TabIndex = 16;
            // 
            // gui_labelAnalog2_Factor
            // 
            this.gui_labelAnalog2_Factor.AutoSize = true;
            this.gui_labelAnalog2_Factor.Enabled = false;
            this.gui_labelAnalog2_Factor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog2_Factor.Location = new System.Drawing.Point(147, 55);
            this.gui_labelAnalog2_Factor.Name = "gui_labelAnalog2_Factor";
            this.gui_labelAnalog2_Factor.Size = new System.Drawing.Size(40, 13);
            this.gui_labelAnalog2_Factor.TabIndex = 16;
            this.gui_labelAnalog2_Factor.Text = "Factor:";
            // 
            // tBoxAnalog2_Offset
            // 
            this.tBoxAnalog2_Offset.Enabled = false;
            this.tBoxAnalog2_Offset.Location = new System.Drawing.Point(76, 52);
            this.tBoxAnalog2_Offset.Name = "tBoxAnalog2_Offset";
            this.tBoxAnalog2_Offset.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog2_Offset.TabIndex = 15;
            // 
            // gui_labelAnalog2_Offset
            // 
            this.gui_labelAnalog2_Offset.AutoSize = true;
            this.gui_labelAnalog2_Offset.Enabled = false;
            this.gui_labelAnalog2_Offset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog2_Offset.Location = new System.Drawing.Point(14, 55);
            this.gui_labelAnalog2_Offset.Name = "gui_labelAnalog2_Offset";
            this.gui_labelAnalog2_Offset.Size = new System.Drawing.Size(38, 13);
            this.gui_labelAnalog2_Offset.TabIndex = 7;
            this.gui_labelAnalog2_Offset.Text = "Offset:";
            // 
            // gui_cBoxAnalog2Conn
            // 
            this.gui_cBoxAnalog2Conn.AutoSize = true;
            this.gui_cBoxAnalog2Conn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_cBoxAnalog2Conn.Location = new System.Drawing.Point(17, 21);
            this.gui_cBoxAnalog2Conn.Name = "gui_cBoxAnalog2Conn";
            this.gui_cBoxAnalog2Conn.Size = new System.Drawing.Size(77, 17);
            this.gui_cBoxAnalog2Conn.TabIndex = 13;
            this.gui_cBoxAnalog2Conn.Text = "connected";
            this.gui_cBoxAnalog2Conn.UseVisualStyleBackColor = true;
            this.gui_cBoxAnalog2Conn.CheckedChanged += new System.EventHandler(this.gui_cBoxAnalog2Conn_CheckedChanged);
            // 
            // gui_groupBoxAnalog3
            // 
            this.gui_groupBoxAnalog3.Controls.Add(this.tBoxAnalog3_Name);
            this.gui_groupBoxAnalog3.Controls.Add(this.gui_labelAnalog3_Name);
            this.gui_groupBoxAnalog3.Controls.Add(this.comboBoxAnalog3Type);
            this.gui_groupBoxAnalog3.Controls.Add(this.gui_labelAnalog3_Type);
            this.gui_groupBoxAnalog3.Controls.Add(this.tBoxAnalog3_Unit);
            this.gui_groupBoxAnalog3.Controls.Add(this.gui_labelAnalog3_Unit);
            this.gui_groupBoxAnalog3.Controls.Add(this.tBoxAnalog3_Factor);
            this.gui_groupBoxAnalog3.Controls.Add(this.gui_labelAnalog3_Factor);
            this.gui_groupBoxAnalog3.Controls.Add(this.tBoxAnalog3_Offset);
            this.gui_groupBoxAnalog3.Controls.Add(this.gui_labelAnalog3_Offset);
            this.gui_groupBoxAnalog3.Controls.Add(this.gui_cBoxAnalog3Conn);
            this.gui_groupBoxAnalog3.Location = new System.Drawing.Point(12, 288);
            this.gui_groupBoxAnalog3.Name = "gui_groupBoxAnalog3";
            this.gui_groupBoxAnalog3.Size = new System.Drawing.Size(294, 109);
            this.gui_groupBoxAnalog3.TabIndex = 48;
            this.gui_groupBoxAnalog3.TabStop = false;
            this.gui_groupBoxAnalog3.Text = "Analog Input 3";
            // 
            // tBoxAnalog3_Name
            // 
            this.tBoxAnalog3_Name.Enabled = false;
            this.tBoxAnalog3_Name.Location = new System.Drawing.Point(76, 78);
            this.tBoxAnalog3_Name.Name = "tBoxAnalog3_Name";
            this.tBoxAnalog3_Name.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog3_Name.TabIndex = 23;
            // 
            // gui_labelAnalog3_Name
            // 
            this.gui_labelAnalog3_Name.AutoSize = true;
            this.gui_labelAnalog3_Name.Enabled = false;
            this.gui_labelAnalog3_Name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog3_Name.Location = new System.Drawing.Point(14, 81);
            this.gui_labelAnalog3_Name.Name = "gui_labelAnalog3_Name";
            this.gui_labelAnalog3_Name.Size = new System.Drawing.Size(38, 13);
            this.gui_labelAnalog3_Name.TabIndex = 26;
            this.gui_labelAnalog3_Name.Text = "Name:";
            // 
            // comboBoxAnalog3Type
            // 
            this.comboBoxAnalog3Type.Enabled = false;
            this.comboBoxAnalog3Type.FormattingEnabled = true;
            this.comboBoxAnalog3Type.Location = new System.Drawing.Point(159, 20);
            this.comboBoxAnalog3Type.Name = "comboBoxAnalog3Type";
            this.comboBoxAnalog3Type.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAnalog3Type.TabIndex = 20;
            this.comboBoxAnalog3Type.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnalog3Type_SelectedIndexChanged);
            // 
            // gui_labelAnalog3_Type
            // 
            this.gui_labelAnalog3_Type.AutoSize = true;
            this.gui_labelAnalog3_Type.Enabled = false;
            this.gui_labelAnalog3_Type.Location = new System.Drawing.Point(118, 23);
            this.gui_labelAnalog3_Type.Name = "gui_labelAnalog3_Type";
            this.gui_labelAnalog3_Type.Size = new System.Drawing.Size(34, 13);
            this.gui_labelAnalog3_Type.TabIndex = 20;
            this.gui_labelAnalog3_Type.Text = "Type:";
            // 
            // tBoxAnalog3_Unit
            // 
            this.tBoxAnalog3_Unit.Enabled = false;
            this.tBoxAnalog3_Unit.Location = new System.Drawing.Point(222, 78);
            this.tBoxAnalog3_Unit.Name = "tBoxAnalog3_Unit";
            this.tBoxAnalog3_Unit.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog3_Unit.TabIndex = 24;
            // 
            // gui_labelAnalog3_Unit
            // 
            this.gui_labelAnalog3_Unit.AutoSize = true;
            this.gui_labelAnalog3_Unit.Enabled = false;
            this.gui_labelAnalog3_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog3_Unit.Location = new System.Drawing.Point(147, 81);
            this.gui_labelAnalog3_Unit.Name = "gui_labelAnalog3_Unit";
            this.gui_labelAnalog3_Unit.Size = new System.Drawing.Size(29, 13);
            this.gui_labelAnalog3_Unit.TabIndex = 18;
            this.gui_labelAnalog3_Unit.Text = "Unit:";
            // 
            // tBoxAnalog3_Factor
            // 
            this.tBoxAnalog3_Factor.Enabled = false;
            this.tBoxAnalog3_Factor.Location = new System.Drawing.Point(222, 52);
            this.tBoxAnalog3_Factor.Name = "tBoxAnalog3_Factor";
            this.tBoxAnalog3_Factor.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog3_Factor.TabIndex = 22;
            // 
            // gui_labelAnalog3_Factor
            // 
            this.gui_labelAnalog3_Factor.AutoSize = true;
            this.gui_labelAnalog3_Factor.Enabled = false;
            this.gui_labelAnalog3_Factor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog3_Factor.Location = new System.Drawing.Point(147, 55);
            this.gui_labelAnalog3_Factor.Name = "gui_labelAnalog3_Factor";
            this.gui_labelAnalog3_Factor.Size = new System.Drawing.Size(40, 13);
            this.gui_labelAnalog3_Factor.TabIndex = 16;
            this.gui_labelAnalog3_Factor.Text = "Factor:";
            // 
            // tBoxAnalog3_Offset
            // 
            this.tBoxAnalog3_Offset.Enabled = false;
            this.tBoxAnalog3_Offset.Location = new System.Drawing.Point(76, 52);
            this.tBoxAnalog3_Offset.Name = "tBoxAnalog3_Offset";
            this.tBoxAnalog3_Offset.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog3_Offset.TabIndex = 21;
            // 
            // gui_labelAnalog3_Offset
            // 
            this.gui_labelAnalog3_Offset.AutoSize = true;
            this.gui_labelAnalog3_Offset.Enabled = false;
            this.gui_labelAnalog3_Offset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog3_Offset.Location = new System.Drawing.Point(14, 55);
            this.gui_labelAnalog3_Offset.Name = "gui_labelAnalog3_Offset";
            this.gui_labelAnalog3_Offset.Size = new System.Drawing.Size(38, 13);
            this.gui_labelAnalog3_Offset.TabIndex = 7;
            this.gui_labelAnalog3_Offset.Text = "Offset:";
            // 
            // gui_cBoxAnalog3Conn
            // 
            this.gui_cBoxAnalog3Conn.AutoSize = true;
            this.gui_cBoxAnalog3Conn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_cBoxAnalog3Conn.Location = new System.Drawing.Point(17, 21);
            this.gui_cBoxAnalog3Conn.Name = "gui_cBoxAnalog3Conn";
            this.gui_cBoxAnalog3Conn.Size = new System.Drawing.Size(77, 17);
            this.gui_cBoxAnalog3Conn.TabIndex = 19;
            this.gui_cBoxAnalog3Conn.Text = "connected";
            this.gui_cBoxAnalog3Conn.UseVisualStyleBackColor = true;
            this.gui_cBoxAnalog3Conn.CheckedChanged += new System.EventHandler(this.gui_cBoxAnalog3Conn_CheckedChanged);
            // 
            // gui_groupBoxAnalog4
            // 
            this.gui_groupBoxAnalog4.Controls.Add(this.tBoxAnalog4_Name);
            this.gui_groupBoxAnalog4.Controls.Add(this.gui_labelAnalog4_Name);
            this.gui_groupBoxAnalog4.Controls.Add(this.comboBoxAnalog4Type);
            this.gui_groupBoxAnalog4.Controls.Add(this.gui_labelAnalog4_Type);
            this.gui_groupBoxAnalog4.Controls.Add(this.tBoxAnalog4_Unit);
            this.gui_groupBoxAnalog4.Controls.Add(this.gui_labelAnalog4_Unit);
            this.gui_groupBoxAnalog4.Controls.Add(this.tBoxAnalog4_Factor);
            this.gui_groupBoxAnalog4.Controls.Add(this.gui_labelAnalog4_Factor);
            this.gui_groupBoxAnalog4.Controls.Add(this.tBoxAnalog4_Offset);
            this.gui_groupBoxAnalog4.Controls.Add(this.gui_labelAnalog4_Offset);
            this.gui_groupBoxAnalog4.Controls.Add(this.gui_cBoxAnalog4Conn);
            this.gui_groupBoxAnalog4.Location = new System.Drawing.Point(312, 288);
            this.gui_groupBoxAnalog4.Name = "gui_groupBoxAnalog4";
            this.gui_groupBoxAnalog4.Size = new System.Drawing.Size(294, 109);
            this.gui_groupBoxAnalog4.TabIndex = 48;
            this.gui_groupBoxAnalog4.TabStop = false;
            this.gui_groupBoxAnalog4.Text = "Analog Input 4";
            // 
            // tBoxAnalog4_Name
            // 
            this.tBoxAnalog4_Name.Enabled = false;
            this.tBoxAnalog4_Name.Location = new System.Drawing.Point(76, 78);
            this.tBoxAnalog4_Name.Name = "tBoxAnalog4_Name";
            this.tBoxAnalog4_Name.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog4_Name.TabIndex = 29;
            // 
            // gui_labelAnalog4_Name
            // 
            this.gui_labelAnalog4_Name.AutoSize = true;
            this.gui_labelAnalog4_Name.Enabled = false;
            this.gui_labelAnalog4_Name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog4_Name.Location = new System.Drawing.Point(14, 81);
            this.gui_labelAnalog4_Name.Name = "gui_labelAnalog4_Name";
            this.gui_labelAnalog4_Name.Size = new System.Drawing.Size(38, 13);
            this.gui_labelAnalog4_Name.TabIndex = 28;
            this.gui_labelAnalog4_Name.Text = "Name:";
            // 
            // comboBoxAnalog4Type
            // 
            this.comboBoxAnalog4Type.Enabled = false;
            this.comboBoxAnalog4Type.FormattingEnabled = true;
            this.comboBoxAnalog4Type.Location = new System.Drawing.Point(159, 20);
            this.comboBoxAnalog4Type.Name = "comboBoxAnalog4Type";
            this.comboBoxAnalog4Type.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAnalog4Type.TabIndex = 26;
            this.comboBoxAnalog4Type.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnalog4Type_SelectedIndexChanged);
            // 
            // gui_labelAnalog4_Type
            // 
            this.gui_labelAnalog4_Type.AutoSize = true;
            this.gui_labelAnalog4_Type.Enabled = false;
            this.gui_labelAnalog4_Type.Location = new System.Drawing.Point(118, 23);
            this.gui_labelAnalog4_Type.Name = "gui_labelAnalog4_Type";
            this.gui_labelAnalog4_Type.Size = new System.Drawing.Size(34, 13);
            this.gui_labelAnalog4_Type.TabIndex = 20;
            this.gui_labelAnalog4_Type.Text = "Type:";
            // 
            // tBoxAnalog4_Unit
            // 
            this.tBoxAnalog4_Unit.Enabled = false;
            this.tBoxAnalog4_Unit.Location = new System.Drawing.Point(222, 78);
            this.tBoxAnalog4_Unit.Name = "tBoxAnalog4_Unit";
            this.tBoxAnalog4_Unit.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog4_Unit.TabIndex = 30;
            // 
            // gui_labelAnalog4_Unit
            // 
            this.gui_labelAnalog4_Unit.AutoSize = true;
            this.gui_labelAnalog4_Unit.Enabled = false;
            this.gui_labelAnalog4_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog4_Unit.Location = new System.Drawing.Point(147, 81);
            this.gui_labelAnalog4_Unit.Name = "gui_labelAnalog4_Unit";
            this.gui_labelAnalog4_Unit.Size = new System.Drawing.Size(29, 13);
            this.gui_labelAnalog4_Unit.TabIndex = 18;
            this.gui_labelAnalog4_Unit.Text = "Unit:";
            // 
            // tBoxAnalog4_Factor
            // 
            this.tBoxAnalog4_Factor.Enabled = false;
            this.tBoxAnalog4_Factor.Location = new System.Drawing.Point(222, 52);
            this.tBoxAnalog4_Factor.Name = "tBoxAnalog4_Factor";
            this.tBoxAnalog4_Factor.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog4_Factor.TabIndex = 28;
            // 
            // gui_labelAnalog4_Factor
            // 
            this.gui_labelAnalog4_Factor.AutoSize = true;
            this.gui_labelAnalog4_Factor.Enabled = false;
            this.gui_labelAnalog4_Factor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog4_Factor.Location = new System.Drawing.Point(147, 55);
            this.gui_labelAnalog4_Factor.Name = "gui_labelAnalog4_Factor";
            this.gui_labelAnalog4_Factor.Size = new System.Drawing.Size(40, 13);
            this.gui_labelAnalog4_Factor.TabIndex = 16;
            this.gui_labelAnalog4_Factor.Text = "Factor:";
            // 
            // tBoxAnalog4_Offset
            // 
            this.tBoxAnalog4_Offset.Enabled = false;
            this.tBoxAnalog4_Offset.Location = new System.Drawing.Point(76, 52);
            this.tBoxAnalog4_Offset.Name = "tBoxAnalog4_Offset";
            this.tBoxAnalog4_Offset.Size = new System.Drawing.Size(58, 20);
            this.tBoxAnalog4_Offset.TabIndex = 27;
            // 
            // gui_labelAnalog4_Offset
            // 
            this.gui_labelAnalog4_Offset.AutoSize = true;
            this.gui_labelAnalog4_Offset.Enabled = false;
            this.gui_labelAnalog4_Offset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelAnalog4_Offset.Location = new System.Drawing.Point(14, 55);
            this.gui_labelAnalog4_Offset.Name = "gui_labelAnalog4_Offset";
            this.gui_labelAnalog4_Offset.Size = new System.Drawing.Size(38, 13);
            this.gui_labelAnalog4_Offset.TabIndex = 7;
            this.gui_labelAnalog4_Offset.Text = "Offset:";
            // 
            // gui_cBoxAnalog4Conn
            // 
            this.gui_cBoxAnalog4Conn.AutoSize = true;
            this.gui_cBoxAnalog4Conn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_cBoxAnalog4Conn.Location = new System.Drawing.Point(17, 21);
            this.gui_cBoxAnalog4Conn.Name = "gui_cBoxAnalog4Conn";
            this.gui_cBoxAnalog4Conn.Size = new System.Drawing.Size(77, 17);
            this.gui_cBoxAnalog4Conn.TabIndex = 25;
            this.gui_cBoxAnalog4Conn.Text = "connected";
            this.gui_cBoxAnalog4Conn.UseVisualStyleBackColor = true;
            this.gui_cBoxAnalog4Conn.CheckedChanged += new System.EventHandler(this.gui_cBoxAnalog4Conn_CheckedChanged);
            // 
            // gui_labelInverterName
            // 
            this.gui_labelInverterName.AutoSize = true;
            this.gui_labelInverterName.Location = new System.Drawing.Point(13, 13);
            this.gui_labelInverterName.Name = "gui_labelInverterName";
            this.gui_labelInverterName.Size = new System.Drawing.Size(75, 13);
            this.gui_labelInverterName.TabIndex = 49;
            this.gui_labelInverterName.Text = "Inverter name:";
            // 
            // txtBoxInverterName
            // 
            this.txtBoxInverterName.Location = new System.Drawing.Point(151, 9);
            this.txtBoxInverterName.Name = "txtBoxInverterName";
            this.txtBoxInverterName.Size = new System.Drawing.Size(141, 20);
            this.txtBoxInverterName.TabIndex = 0;
            // 
            // txtBoxInverterAddress
            // 
            this.txtBoxInverterAddress.Location = new System.Drawing.Point(452, 9);
            this.txtBoxInverterAddress.Name = "txtBoxInverterAddress";
            this.txtBoxInverterAddress.Size = new System.Drawing.Size(140, 20);
            this.txtBoxInverterAddress.TabIndex = 1;
            // 
            // gui_labelInverterAddress
            // 
            this.gui_labelInverterAddress.AutoSize = true;
            this.gui_labelInverterAddress.Location = new System.Drawing.Point(313, 13);
            this.gui_labelInverterAddress.Name = "gui_labelInverterAddress";
            this.gui_labelInverterAddress.Size = new System.Drawing.Size(107, 13);
            this.gui_labelInverterAddress.TabIndex = 51;
            this.gui_labelInverterAddress.Text = "Inverter  address/Url:";
            // 
            // txtBoxSerial
            // 
            this.txtBoxSerial.Location = new System.Drawing.Point(151, 87);
            this.txtBoxSerial.Name = "txtBoxSerial";
            this.txtBoxSerial.ReadOnly = true;
            this.txtBoxSerial.Size = new System.Drawing.Size(141, 20);
            this.txtBoxSerial.TabIndex = 34;
            // 
            // gui_labelInverterSerial
            // 
            this.gui_labelInverterSerial.AutoSize = true;
            this.gui_labelInverterSerial.Location = new System.Drawing.Point(13, 91);
            this.gui_labelInverterSerial.Name = "gui_labelInverterSerial";
            this.gui_labelInverterSerial.Size = new System.Drawing.Size(71, 13);
            this.gui_labelInverterSerial.TabIndex = 53;
            this.gui_labelInverterSerial.Text = "Serialnumber:";
            // 
            // comboBoxInvType
            // 
            this.comboBoxInvType.AutoCompleteCustomSource.AddRange(new string[] {
            "10 min"});
            this.comboBoxInvType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxInvType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxInvType.FormattingEnabled = true;
            this.comboBoxInvType.Items.AddRange(new object[] {
            "---",
            "PIKO 3.0",
            "PIKO 3.6",
            "PIKO 4.2",
            "PIKO 5.5",
            "PIKO 8.3",
            "PIKO 10.1",
            "PIKO 7.0"});
            this.comboBoxInvType.Location = new System.Drawing.Point(452, 113);
            this.comboBoxInvType.Name = "comboBoxInvType";
            this.comboBoxInvType.Size = new System.Drawing.Size(68, 21);
            this.comboBoxInvType.TabIndex = 6;
            this.comboBoxInvType.Text = "PIKO 4.2";
            // 
            // gui_labelInvType
            // 
            this.gui_labelInvType.AutoSize = true;
            this.gui_labelInvType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelInvType.Location = new System.Drawing.Point(313, 117);
            this.gui_labelInvType.Name = "gui_labelInvType";
            this.gui_labelInvType.Size = new System.Drawing.Size(73, 13);
            this.gui_labelInvType.TabIndex = 57;
            this.gui_labelInvType.Text = "Inverter Type:";
            // 
            // gui_btnOK
            // 
            this.gui_btnOK.Location = new System.Drawing.Point(13, 404);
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
            this.gui_btnCancel.Location = new System.Drawing.Point(530, 404);
            this.gui_btnCancel.Name = "gui_btnCancel";
            this.gui_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.gui_btnCancel.TabIndex = 32;
            this.gui_btnCancel.Text = "Cancel";
            this.gui_btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtBoxPassword
            // 
            this.txtBoxPassword.Location = new System.Drawing.Point(452, 35);
            this.txtBoxPassword.Name = "txtBoxPassword";
            this.txtBoxPassword.Size = new System.Drawing.Size(140, 20);
            this.txtBoxPassword.TabIndex = 3;
            this.txtBoxPassword.UseSystemPasswordChar = true;
            // 
            // gui_labelPassword
            // 
            this.gui_labelPassword.AutoSize = true;
            this.gui_labelPassword.Location = new System.Drawing.Point(313, 39);
            this.gui_labelPassword.Name = "gui_labelPassword";
            this.gui_labelPassword.Size = new System.Drawing.Size(56, 13);
            this.gui_labelPassword.TabIndex = 66;
            this.gui_labelPassword.Text = "Password:";
            // 
            // txtBoxUserName
            // 
            this.txtBoxUserName.Location = new System.Drawing.Point(151, 35);
            this.txtBoxUserName.Name = "txtBoxUserName";
            this.txtBoxUserName.Size = new System.Drawing.Size(141, 20);
            this.txtBoxUserName.TabIndex = 2;
            // 
            // gui_labelUserName
            // 
            this.gui_labelUserName.AutoSize = true;
            this.gui_labelUserName.Location = new System.Drawing.Point(13, 39);
            this.gui_labelUserName.Name = "gui_labelUserName";
            this.gui_labelUserName.Size = new System.Drawing.Size(58, 13);
            this.gui_labelUserName.TabIndex = 64;
            this.gui_labelUserName.Text = "Username:";
            // 
            // txtBoxOnlinePort
            // 
            this.txtBoxOnlinePort.Location = new System.Drawing.Point(452, 61);
            this.txtBoxOnlinePort.Name = "txtBoxOnlinePort";
            this.txtBoxOnlinePort.Size = new System.Drawing.Size(140, 20);
            this.txtBoxOnlinePort.TabIndex = 5;
            // 
            // gui_labelOnlinePort
            // 
            this.gui_labelOnlinePort.AutoSize = true;
            this.gui_labelOnlinePort.Location = new System.Drawing.Point(313, 65);
            this.gui_labelOnlinePort.Name = "gui_labelOnlinePort";
            this.gui_labelOnlinePort.Size = new System.Drawing.Size(62, 13);
            this.gui_labelOnlinePort.TabIndex = 82;
            this.gui_labelOnlinePort.Text = "Online Port:";
            // 
            // txtBoxDownloadPort
            // 
            this.txtBoxDownloadPort.Location = new System.Drawing.Point(151, 61);
            this.txtBoxDownloadPort.Name = "txtBoxDownloadPort";
            this.txtBoxDownloadPort.Size = new System.Drawing.Size(141, 20);
            this.txtBoxDownloadPort.TabIndex = 4;
            // 
            // gui_labelDownloadPort
            // 
            this.gui_labelDownloadPort.AutoSize = true;
            this.gui_labelDownloadPort.Location = new System.Drawing.Point(13, 65);
            this.gui_labelDownloadPort.Name = "gui_labelDownloadPort";
            this.gui_labelDownloadPort.Size = new System.Drawing.Size(80, 13);
            this.gui_labelDownloadPort.TabIndex = 80;
            this.gui_labelDownloadPort.Text = "Download Port:";
            // 
            // gui_labelInverterColor
            // 
            this.gui_labelInverterColor.AutoSize = true;
            this.gui_labelInverterColor.Location = new System.Drawing.Point(13, 147);
            this.gui_labelInverterColor.Name = "gui_labelInverterColor";
            this.gui_labelInverterColor.Size = new System.Drawing.Size(72, 13);
            this.gui_labelInverterColor.TabIndex = 84;
            this.gui_labelInverterColor.Text = "Color (Graph):";
            // 
            // pictureBoxInverterColor
            // 
            this.pictureBoxInverterColor.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pictureBoxInverterColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxInverterColor.Location = new System.Drawing.Point(151, 142);
            this.pictureBoxInverterColor.Name = "pictureBoxInverterColor";
            this.pictureBoxInverterColor.Size = new System.Drawing.Size(141, 22);
            this.pictureBoxInverterColor.TabIndex = 85;
            this.pictureBoxInverterColor.TabStop = false;
            this.pictureBoxInverterColor.DoubleClick += new System.EventHandler(this.pictureBoxInverterColor_DoubleClick);
            // 
            // txtBoxGroup
            // 
            this.txtBoxGroup.Location = new System.Drawing.Point(452, 87);
            this.txtBoxGroup.Name = "txtBoxGroup";
            this.txtBoxGroup.ReadOnly = true;
            this.txtBoxGroup.Size = new System.Drawing.Size(140, 20);
            this.txtBoxGroup.TabIndex = 35;
            // 
            // gui_labelGroup
            // 
            this.gui_labelGroup.AutoSize = true;
            this.gui_labelGroup.Location = new System.Drawing.Point(313, 91);
            this.gui_labelGroup.Name = "gui_labelGroup";
            this.gui_labelGroup.Size = new System.Drawing.Size(39, 13);
            this.gui_labelGroup.TabIndex = 86;
            this.gui_labelGroup.Text = "Group:";
            // 
            // toolTipGlobal
            // 
            this.toolTipGlobal.AutoPopDelay = 0;
            this.toolTipGlobal.InitialDelay = 500;
            this.toolTipGlobal.ReshowDelay = 100;
            this.toolTipGlobal.ShowAlways = true;
            // 
            // txtBoxPaxMax
            // 
            this.txtBoxPaxMax.Location = new System.Drawing.Point(151, 114);
            this.txtBoxPaxMax.Name = "txtBoxPaxMax";
            this.txtBoxPaxMax.Size = new System.Drawing.Size(141, 20);
            this.txtBoxPaxMax.TabIndex = 87;
            this.txtBoxPaxMax.Visible = false;
            // 
            // gui_labelPacMax
            // 
            this.gui_labelPacMax.AutoSize = true;
            this.gui_labelPacMax.Location = new System.Drawing.Point(13, 118);
            this.gui_labelPacMax.Name = "gui_labelPacMax";
            this.gui_labelPacMax.Size = new System.Drawing.Size(53, 13);
            this.gui_labelPacMax.TabIndex = 88;
            this.gui_labelPacMax.Text = "PAC max:";
            this.gui_labelPacMax.Visible = false;
            // 
            // gui_btnRetriveName
            // 
            this.gui_btnRetriveName.Location = new System.Drawing.Point(94, 404);
            this.gui_btnRetriveName.Name = "gui_btnRetriveName";
            this.gui_btnRetriveName.Size = new System.Drawing.Size(212, 23);
            this.gui_btnRetriveName.TabIndex = 89;
            this.gui_btnRetriveName.Text = "Retrieve name from inverter";
            this.gui_btnRetriveName.UseVisualStyleBackColor = true;
            this.gui_btnRetriveName.Click += new System.EventHandler(this.gui_btnRetriveName_Click);
            // 
            // gui_FormInverterSettings
            // 
            this.AcceptButton = this.gui_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.gui_btnCancel;
            this.ClientSize = new System.Drawing.Size(619, 435);
            this.ControlBox = false;
            this.Controls.Add(this.gui_btnRetriveName);
            this.Controls.Add(this.txtBoxPaxMax);
            this.Controls.Add(this.gui_labelPacMax);
            this.Controls.Add(this.txtBoxGroup);
            this.Controls.Add(this.gui_labelGroup);
            this.Controls.Add(this.pictureBoxInverterColor);
            this.Controls.Add(this.gui_labelInverterColor);
            this.Controls.Add(this.txtBoxOnlinePort);
            this.Controls.Add(this.gui_labelOnlinePort);
            this.Controls.Add(this.txtBoxDownloadPort);
            this.Controls.Add(this.gui_labelDownloadPort);
            this.Controls.Add(this.txtBoxPassword);
            this.Controls.Add(this.gui_labelPassword);
            this.Controls.Add(this.txtBoxUserName);
            this.Controls.Add(this.gui_labelUserName);
            this.Controls.Add(this.gui_btnCancel);
            this.Controls.Add(this.gui_btnOK);
            this.Controls.Add(this.comboBoxInvType);
            this.Controls.Add(this.gui_labelInvType);
            this.Controls.Add(this.txtBoxSerial);
            this.Controls.Add(this.gui_labelInverterSerial);
            this.Controls.Add(this.txtBoxInverterAddress);
            this.Controls.Add(this.gui_labelInverterAddress);
            this.Controls.Add(this.txtBoxInverterName);
            this.Controls.Add(this.gui_labelInverterName);
            this.Controls.Add(this.gui_groupBoxAnalog4);
            this.Controls.Add(this.gui_groupBoxAnalog3);
            this.Controls.Add(this.gui_groupBoxAnalog2);
            this.Controls.Add(this.gui_groupBoxAnalog1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "gui_FormInverterSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inverter Settings";
            this.Load += new System.EventHandler(this.gui_FormInverterSettings_Load);
            this.gui_groupBoxAnalog1.ResumeLayout(false);
            this.gui_groupBoxAnalog1.PerformLayout();
            this.gui_groupBoxAnalog2.ResumeLayout(false);
            this.gui_groupBoxAnalog2.PerformLayout();
            this.gui_groupBoxAnalog3.ResumeLayout(false);
            this.gui_groupBoxAnalog3.PerformLayout();
            this.gui_groupBoxAnalog4.ResumeLayout(false);
            this.gui_groupBoxAnalog4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInverterColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.GroupBox gui_groupBoxAnalog1;
        public System.Windows.Forms.TextBox tBoxAnalog1_Offset;
        public System.Windows.Forms.Label gui_labelAnalog1_Offset;
        public System.Windows.Forms.CheckBox gui_cBoxAnalog1Conn;
        private System.Windows.Forms.ComboBox comboBoxAnalog1Type;
        private System.Windows.Forms.Label gui_labelAnalog1_Type;
        public System.Windows.Forms.TextBox tBoxAnalog1_Unit;
        public System.Windows.Forms.Label gui_labelAnalog1_Unit;
        public System.Windows.Forms.TextBox tBoxAnalog1_Factor;
        public System.Windows.Forms.Label gui_labelAnalog1_Factor;
        public System.Windows.Forms.GroupBox gui_groupBoxAnalog2;
        private System.Windows.Forms.ComboBox comboBoxAnalog2Type;
        private System.Windows.Forms.Label gui_labelAnalog2_Type;
        public System.Windows.Forms.TextBox tBoxAnalog2_Unit;
        public System.Windows.Forms.Label gui_labelAnalog2_Unit;
        public System.Windows.Forms.TextBox tBoxAnalog2_Factor;
        public System.Windows.Forms.Label gui_labelAnalog2_Factor;
        public System.Windows.Forms.TextBox tBoxAnalog2_Offset;
        public System.Windows.Forms.Label gui_labelAnalog2_Offset;
        public System.Windows.Forms.CheckBox gui_cBoxAnalog2Conn;
        public System.Windows.Forms.GroupBox gui_groupBoxAnalog3;
        private System.Windows.Forms.ComboBox comboBoxAnalog3Type;
        private System.Windows.Forms.Label gui_labelAnalog3_Type;
        public System.Windows.Forms.TextBox tBoxAnalog3_Unit;
        public System.Windows.Forms.Label gui_labelAnalog3_Unit;
        public System.Windows.Forms.TextBox tBoxAnalog3_Factor;
        public System.Windows.Forms.Label gui_labelAnalog3_Factor;
        public System.Windows.Forms.TextBox tBoxAnalog3_Offset;
        public System.Windows.Forms.Label gui_labelAnalog3_Offset;
        public System.Windows.Forms.CheckBox gui_cBoxAnalog3Conn;
        public System.Windows.Forms.GroupBox gui_groupBoxAnalog4;
        private System.Windows.Forms.ComboBox comboBoxAnalog4Type;
        private System.Windows.Forms.Label gui_labelAnalog4_Type;
        public System.Windows.Forms.TextBox tBoxAnalog4_Unit;
        public System.Windows.Forms.Label gui_labelAnalog4_Unit;
        public System.Windows.Forms.TextBox tBoxAnalog4_Factor;
        public System.Windows.Forms.Label gui_labelAnalog4_Factor;
        public System.Windows.Forms.TextBox tBoxAnalog4_Offset;
        public System.Windows.Forms.Label gui_labelAnalog4_Offset;
        public System.Windows.Forms.CheckBox gui_cBoxAnalog4Conn;
        private System.Windows.Forms.Label gui_labelInverterName;
        private System.Windows.Forms.Label gui_labelInverterAddress;
        private System.Windows.Forms.Label gui_labelInverterSerial;
        public System.Windows.Forms.ComboBox comboBoxInvType;
        public System.Windows.Forms.Label gui_labelInvType;
        private System.Windows.Forms.Button gui_btnOK;
        private System.Windows.Forms.Button gui_btnCancel;
        private System.Windows.Forms.Label gui_labelPassword;
        private System.Windows.Forms.Label gui_labelUserName;
        private System.Windows.Forms.Label gui_labelOnlinePort;
        private System.Windows.Forms.Label gui_labelDownloadPort;
        private System.Windows.Forms.ColorDialog colorDialogInverter;
        private System.Windows.Forms.Label gui_labelInverterColor;
        public System.Windows.Forms.TextBox tBoxAnalog1_Name;
        public System.Windows.Forms.Label gui_labelAnalog1_Name;
        public System.Windows.Forms.TextBox tBoxAnalog2_Name;
        public System.Windows.Forms.Label gui_labelAnalog2_Name;
        public System.Windows.Forms.TextBox tBoxAnalog3_Name;
        public System.Windows.Forms.Label gui_labelAnalog3_Name;
        public System.Windows.Forms.TextBox tBoxAnalog4_Name;
        public System.Windows.Forms.Label gui_labelAnalog4_Name;
        public System.Windows.Forms.TextBox txtBoxInverterName;
        public System.Windows.Forms.TextBox txtBoxInverterAddress;
        public System.Windows.Forms.TextBox txtBoxSerial;
        public System.Windows.Forms.TextBox txtBoxPassword;
        public System.Windows.Forms.TextBox txtBoxUserName;
        public System.Windows.Forms.TextBox txtBoxOnlinePort;
        public System.Windows.Forms.TextBox txtBoxDownloadPort;
        public System.Windows.Forms.PictureBox pictureBoxInverterColor;
        public System.Windows.Forms.TextBox txtBoxGroup;
        private System.Windows.Forms.Label gui_labelGroup;
        private System.Windows.Forms.ToolTip toolTipGlobal;
        public System.Windows.Forms.TextBox txtBoxPaxMax;
        private System.Windows.Forms.Label gui_labelPacMax;
        public System.Windows.Forms.Button gui_btnRetriveName;
    }
}
