/*
 * Lays out part of the main window (inverter list columns, connection, reimbursement, sensor,
 * settings and status-bar controls) and wires their event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BradaBex;
using ZedGraph;

namespace PikoMasterControl2_GUI
{
    public partial class MainForm : Form
    {
        #region Controlls

        /// <summary>
        /// Only sets properties and adds children, so every control field used here must already be
        /// constructed before this runs.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // ColumnHeader nr
            // 
            GlacialComponents.Controls.GLColumn c1 = new GlacialComponents.Controls.GLColumn();
            c1.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            c1.CheckBoxes = false;
            c1.ImageIndex = -1;
            c1.Name = "gui_ColumnHeaderNr";
            c1.NumericSort = true;
            c1.Text = "Nr.";
            c1.TextAlignment = ContentAlignment.MiddleLeft;
            c1.Width = 30;
            // 
            // ColumnHeader Serialnumber
            // 
            GlacialComponents.Controls.GLColumn c2 = new GlacialComponents.Controls.GLColumn();
            c2.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            c2.CheckBoxes = false;
            c2.ImageIndex = -1;
            c2.Name = "gui_ColumnHeaderSerialNumber";
            c2.NumericSort = false;
            c2.Text = "Serial number";
            c2.TextAlignment = ContentAlignment.MiddleLeft;
            c2.Width = 130;
            // 
            // ColumnHeader IP-Address
            // 
            GlacialComponents.Controls.GLColumn c3 = new GlacialComponents.Controls.GLColumn();
            c3.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            c3.CheckBoxes = false;
            c3.ImageIndex = -1;
            c3.Name = "gui_columnHeaderIPAdress";
            c3.NumericSort = false;
            c3.Text = "Hostname";
            c3.TextAlignment = ContentAlignment.MiddleLeft;
            c3.Width = 135;
            // 
            // ColumnHeader Name
            // 
            GlacialComponents.Controls.GLColumn c4 = new GlacialComponents.Controls.GLColumn();
            c4.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            c4.CheckBoxes = false;
            c4.ImageIndex = -1;
            c4.Name = "gui_ColumnHeaderName";
            c4.NumericSort = false;
            c4.Text = "Name";
            c4.TextAlignment = ContentAlignment.MiddleLeft;
            c4.Width = 200;
            // 
            // ColumnHeader color
            // 
            GlacialComponents.Controls.GLColumn c5 = new GlacialComponents.Controls.GLColumn();
            c5.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            c5.CheckBoxes = false;
            c5.ImageIndex = -1;
            c5.Name = "gui_ColumnHeaderColor";
            c5.NumericSort = false;
            c5.Text = "Color";
            c5.TextAlignment = ContentAlignment.MiddleLeft;
            c5.Width = 50;
            // 
            // ColumnHeader gui_ColumnHeaderPacMax
            // 
            GlacialComponents.Controls.GLColumn c6 = new GlacialComponents.Controls.GLColumn();
            c6.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            c6.CheckBoxes = false;
            c6.ImageIndex = -1;
            c6.Name = "gui_ColumnHeaderPacMax";
            c6.NumericSort = true;
            c6.Text = "Pac max";
            c6.TextAlignment = ContentAlignment.MiddleLeft;
            c6.Width = 70;
            // 
            // ColumnHeader gui_ColumnHeaderStatus
            // 
            GlacialComponents.Controls.GLColumn c7 = new GlacialComponents.Controls.GLColumn();
            c7.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            c7.CheckBoxes = false;
            c7.ImageIndex = -1;
            c7.Name = "gui_ColumnHeaderStatus";
            c7.NumericSort = false;
            c7.Text = "Online";
            c7.TextAlignment = ContentAlignment.MiddleLeft;
            c7.Width = 70;

            // 
            // ListView connected inverter
            // 
            this.listViewInverterList.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
            c1,
            c2,
            c3,
            c4,
            c5,
            c6,
            c7});
            this.listViewInverterList.ControlStyle = GlacialComponents.Controls.GLControlStyles.Normal;
            this.listViewInverterList.FullRowSelect = true;
            this.listViewInverterList.GridColor = Color.LightGray;
            this.listViewInverterList.GridLines = GlacialComponents.Controls.GLGridLines.gridBoth;
            this.listViewInverterList.GridLineStyle = GlacialComponents.Controls.GLGridLineStyles.gridSolid;
            this.listViewInverterList.GridTypes = GlacialComponents.Controls.GLGridTypes.gridOnExists;
            this.listViewInverterList.HeaderHeight = 22;
            this.listViewInverterList.HeaderVisible = true;
            this.listViewInverterList.HeaderWordWrap = false;
            this.listViewInverterList.HotColumnTracking = false;
            this.listViewInverterList.HotItemTracking = false;
            this.listViewInverterList.HotTrackingColor = Color.LightGray;
            this.listViewInverterList.HoverEvents = false;
            this.listViewInverterList.HoverTime = 1;
            this.listViewInverterList.ImageList = null;
            this.listViewInverterList.ItemHeight = 17;
            this.listViewInverterList.ItemWordWrap = false;
            this.listViewInverterList.Location = new Point(6, 19);
            this.listViewInverterList.Name = "listViewInverterList";
            this.listViewInverterList.Selectable = true;
            this.listViewInverterList.SelectedTextColor = Color.White;
            this.listViewInverterList.SelectionColor = Color.DarkBlue;
            this.listViewInverterList.ShowBorder = true;
            this.listViewInverterList.ShowFocusRect = false;
            this.listViewInverterList.Size = new Size(689, 157);
            this.listViewInverterList.SortType = GlacialComponents.Controls.SortTypes.InsertionSort;
            this.listViewInverterList.SuperFlatHeaderColor = Color.White;
            this.listViewInverterList.TabIndex = 0;
            this.listViewInverterList.Text = "glacialList1";
            this.listViewInverterList.SelectedIndexChanged += new GlacialComponents.Controls.GlacialList.ClickedEventHandler(this.listViewInverterList_SelectedIndexChanged);
            this.listViewInverterList.DoubleClick += listViewInverterList_DoubleClick;
            // 
            // groupBoxInverterSettings
            // 
            this.gui_grpBoxInverterSettings.Controls.Add(this.gui_btnConnectInverter);
            this.gui_grpBoxInverterSettings.Controls.Add(this.gui_labelIPAddr);
            this.gui_grpBoxInverterSettings.Controls.Add(this.gui_labelDownloadPort);
            this.gui_grpBoxInverterSettings.Controls.Add(this.gui_labelUserName);
            this.gui_grpBoxInverterSettings.Controls.Add(this.gui_labelPassword);
            this.gui_grpBoxInverterSettings.Controls.Add(this.txtBoxPassword);
            this.gui_grpBoxInverterSettings.Controls.Add(this.txtBoxOnlinePort);
            this.gui_grpBoxInverterSettings.Controls.Add(this.gui_labelOnlinePort);
            this.gui_grpBoxInverterSettings.Controls.Add(this.txtBoxDownloadPort);
            this.gui_grpBoxInverterSettings.Controls.Add(this.txtBoxUserName);
            this.gui_grpBoxInverterSettings.Controls.Add(this.txtBoxIPAdress);
            this.gui_grpBoxInverterSettings.Location = new System.Drawing.Point(158, 4);
            this.gui_grpBoxInverterSettings.Name = "gui_grpBoxInverterSettings";
            this.gui_grpBoxInverterSettings.Size = new System.Drawing.Size(550, 87);
            this.gui_grpBoxInverterSettings.TabIndex = 81;
            this.gui_grpBoxInverterSettings.TabStop = false;
            this.gui_grpBoxInverterSettings.Text = "Inverter settings";
            this.gui_grpBoxInverterSettings.Visible = false;
            // 
            // gui_btnConnectInverter
            // 
            this.gui_btnConnectInverter.Location = new System.Drawing.Point(403, 10);
            this.gui_btnConnectInverter.Name = "gui_btnConnectInverter";
            this.gui_btnConnectInverter.Size = new System.Drawing.Size(140, 23);
            this.gui_btnConnectInverter.TabIndex = 79;
            this.gui_btnConnectInverter.Text = "Apply and connect";
            this.gui_btnConnectInverter.UseVisualStyleBackColor = true;
            this.gui_btnConnectInverter.Visible = false;
            this.gui_btnConnectInverter.Click += new System.EventHandler(this.gui_btnConnectInverter_Click);
            // 
            // gui_labelIPAddr
            // 
            this.gui_labelIPAddr.AutoSize = true;
            this.gui_labelIPAddr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelIPAddr.Location = new System.Drawing.Point(6, 18);
            this.gui_labelIPAddr.Name = "gui_labelIPAddr";
            this.gui_labelIPAddr.Size = new System.Drawing.Size(79, 13);
            this.gui_labelIPAddr.TabIndex = 35;
            this.gui_labelIPAddr.Text = "IP-Adresse/Url:";
            // 
            // gui_labelDownloadPort
            // 
            this.gui_labelDownloadPort.AutoSize = true;
            this.gui_labelDownloadPort.Location = new System.Drawing.Point(5, 42);
            this.gui_labelDownloadPort.Name = "gui_labelDownloadPort";
            this.gui_labelDownloadPort.Size = new System.Drawing.Size(80, 13);
            this.gui_labelDownloadPort.TabIndex = 76;
            this.gui_labelDownloadPort.Text = "Download Port:";
            this.gui_labelDownloadPort.Visible = false;
            // 
            // gui_labelUserName
            // 
            this.gui_labelUserName.AutoSize = true;
            this.gui_labelUserName.Location = new System.Drawing.Point(5, 66);
            this.gui_labelUserName.Name = "gui_labelUserName";
            this.gui_labelUserName.Size = new System.Drawing.Size(58, 13);
            this.gui_labelUserName.TabIndex = 68;
            this.gui_labelUserName.Text = "Username:";
            this.gui_labelUserName.Visible = false;
            // 
            // gui_labelPassword
            // 
            this.gui_labelPassword.AutoSize = true;
            this.gui_labelPassword.Location = new System.Drawing.Point(277, 66);
            this.gui_labelPassword.Name = "gui_labelPassword";
            this.gui_labelPassword.Size = new System.Drawing.Size(56, 13);
            this.gui_labelPassword.TabIndex = 70;
            this.gui_labelPassword.Text = "Password:";
            this.gui_labelPassword.Visible = false;
            // 
            // txtBoxPassword
            // 
            this.txtBoxPassword.Location = new System.Drawing.Point(403, 63);
            this.txtBoxPassword.Name = "txtBoxPassword";
            this.txtBoxPassword.Size = new System.Drawing.Size(140, 20);
            this.txtBoxPassword.TabIndex = 5;
            this.txtBoxPassword.UseSystemPasswordChar = true;
            this.txtBoxPassword.Visible = false;
            // 
            // txtBoxOnlinePort
            // 
            this.txtBoxOnlinePort.Location = new System.Drawing.Point(403, 39);
            this.txtBoxOnlinePort.Name = "txtBoxOnlinePort";
            this.txtBoxOnlinePort.Size = new System.Drawing.Size(140, 20);
            this.txtBoxOnlinePort.TabIndex = 3;
            this.txtBoxOnlinePort.Visible = false;
            // 
            // gui_labelOnlinePort
            // 
            this.gui_labelOnlinePort.AutoSize = true;
            this.gui_labelOnlinePort.Location = new System.Drawing.Point(277, 42);
            this.gui_labelOnlinePort.Name = "gui_labelOnlinePort";
            this.gui_labelOnlinePort.Size = new System.Drawing.Size(62, 13);
            this.gui_labelOnlinePort.TabIndex = 78;
            this.gui_labelOnlinePort.Text = "Online Port:";
            this.gui_labelOnlinePort.Visible = false;
            // 
            // txtBoxDownloadPort
            // 
            this.txtBoxDownloadPort.Location = new System.Drawing.Point(134, 39);
            this.txtBoxDownloadPort.Name = "txtBoxDownloadPort";
            this.txtBoxDownloadPort.Size = new System.Drawing.Size(140, 20);
            this.txtBoxDownloadPort.TabIndex = 2;
            this.txtBoxDownloadPort.Visible = false;
            // 
            // txtBoxUserName
            // 
            this.txtBoxUserName.Location = new System.Drawing.Point(134, 63);
            this.txtBoxUserName.Name = "txtBoxUserName";
            this.txtBoxUserName.Size = new System.Drawing.Size(140, 20);
            this.txtBoxUserName.TabIndex = 4;
            this.txtBoxUserName.Visible = false;
            // 
            // txtBoxIPAdress
            // 
            this.txtBoxIPAdress.Location = new System.Drawing.Point(134, 15);
            this.txtBoxIPAdress.Name = "txtBoxIPAdress";
            this.txtBoxIPAdress.Size = new System.Drawing.Size(140, 20);
            this.txtBoxIPAdress.TabIndex = 1;
            this.txtBoxIPAdress.TextChanged += new System.EventHandler(this.txtBoxIPAdress_TextChanged);
            // 
            // tabPageReimbursement
            // 
            this.gui_tabPageReimbursement.Controls.Add(this.gui_grpBoxReimbursement);
            this.gui_tabPageReimbursement.Controls.Add(this.gui_groupBoxVarDef);
            this.gui_tabPageReimbursement.Location = new System.Drawing.Point(4, 22);
            this.gui_tabPageReimbursement.Name = "gui_tabPageReimbursement";
            this.gui_tabPageReimbursement.Padding = new System.Windows.Forms.Padding(3);
            this.gui_tabPageReimbursement.Size = new System.Drawing.Size(714, 355);
            this.gui_tabPageReimbursement.TabIndex = 8;
            this.gui_tabPageReimbursement.Text = "Reimbursement";
            this.gui_tabPageReimbursement.UseVisualStyleBackColor = true;
            this.gui_tabPageReimbursement.Enter += new System.EventHandler(this.gui_tabPageReimbursement_Enter);
            this.gui_tabPageReimbursement.Leave += new System.EventHandler(this.gui_tabPageReimbursement_Leave);
            // 
            // gui_grpBoxReimbursement
            // 
            this.gui_grpBoxReimbursement.Controls.Add(this.gui_labelNonEEG);
            this.gui_grpBoxReimbursement.Controls.Add(this.gui_labelReimbursement);
            this.gui_grpBoxReimbursement.Controls.Add(this.labelCtperkWh);
            this.gui_grpBoxReimbursement.Controls.Add(this.gui_labelEEG);
            this.gui_grpBoxReimbursement.Controls.Add(this.txtBoxReimbursement);
            this.gui_grpBoxReimbursement.Controls.Add(this.gui_btnReimbursementApply);
            this.gui_grpBoxReimbursement.Controls.Add(this.grpBoxManualAllowance);
            this.gui_grpBoxReimbursement.Controls.Add(this.rBtnEEG);
            this.gui_grpBoxReimbursement.Controls.Add(this.rBtnNonEEG);
            this.gui_grpBoxReimbursement.Controls.Add(this.grpBoxEEGAllowance);
            this.gui_grpBoxReimbursement.Location = new System.Drawing.Point(18, 6);
            this.gui_grpBoxReimbursement.Name = "gui_grpBoxReimbursement";
            this.gui_grpBoxReimbursement.Size = new System.Drawing.Size(690, 294);
            this.gui_grpBoxReimbursement.TabIndex = 29;
            this.gui_grpBoxReimbursement.TabStop = false;
            this.gui_grpBoxReimbursement.Text = "Reimbursement";
            // 
            // gui_labelNonEEG
            // 
            this.gui_labelNonEEG.AutoSize = true;
            this.gui_labelNonEEG.Location = new System.Drawing.Point(262, 28);
            this.gui_labelNonEEG.Name = "gui_labelNonEEG";
            this.gui_labelNonEEG.Size = new System.Drawing.Size(244, 13);
            this.gui_labelNonEEG.TabIndex = 29;
            this.gui_labelNonEEG.Text = "Manual definition of reimbursement and timeframes";
            this.gui_labelNonEEG.TextAlign = ContentAlignment.MiddleLeft;
            this.gui_labelNonEEG.Visible = false;
            // 
            // gui_labelEEG
            // 
            this.gui_labelEEG.AutoSize = true;
            this.gui_labelEEG.Location = new System.Drawing.Point(46, 28);
            this.gui_labelEEG.Name = "gui_labelEEG";
            this.gui_labelEEG.Size = new System.Drawing.Size(142, 13);
            this.gui_labelEEG.TabIndex = 28;
            this.gui_labelEEG.Text = "Reimbursement according to";
            this.gui_labelEEG.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gui_btnReimbursementApply
            // 
            this.gui_btnReimbursementApply.Location = new System.Drawing.Point(607, 260);
            this.gui_btnReimbursementApply.Name = "gui_btnReimbursementApply";
            this.gui_btnReimbursementApply.Size = new System.Drawing.Size(75, 23);
            this.gui_btnReimbursementApply.TabIndex = 8;
            this.gui_btnReimbursementApply.Text = "Apply";
            this.gui_btnReimbursementApply.UseVisualStyleBackColor = true;
            this.gui_btnReimbursementApply.Click += new System.EventHandler(this.gui_btnReimbursementApply_Click);
            // 
            // grpBoxManualAllowance
            // 
            this.grpBoxManualAllowance.Controls.Add(this.listViewManualReimbursement);
            this.grpBoxManualAllowance.Controls.Add(this.gui_btnDeleteRow);
            this.grpBoxManualAllowance.Controls.Add(this.gui_btnNewRow);
            this.grpBoxManualAllowance.Enabled = false;
            this.grpBoxManualAllowance.Location = new System.Drawing.Point(227, 54);
            this.grpBoxManualAllowance.Name = "grpBoxManualAllowance";
            this.grpBoxManualAllowance.Size = new System.Drawing.Size(375, 233);
            this.grpBoxManualAllowance.TabIndex = 27;
            this.grpBoxManualAllowance.TabStop = false;
            this.grpBoxManualAllowance.Visible = false;
            // 
            // listViewManualReimbursement
            // 
            this.listViewManualReimbursement.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.gui_colHeadStartdate,
            this.gui_colHeadEnddate,
            this.gui_colHeadReimbursment});
            this.listViewManualReimbursement.FullRowSelect = true;
            this.listViewManualReimbursement.Location = new System.Drawing.Point(6, 13);
            this.listViewManualReimbursement.MultiSelect = false;
            this.listViewManualReimbursement.Name = "listViewManualReimbursement";
            this.listViewManualReimbursement.Size = new System.Drawing.Size(363, 185);
            this.listViewManualReimbursement.TabIndex = 3;
            this.listViewManualReimbursement.UseCompatibleStateImageBehavior = false;
            this.listViewManualReimbursement.View = System.Windows.Forms.View.Details;
            this.listViewManualReimbursement.DoubleClick += new System.EventHandler(this.listViewManualReimbursement_DoubleClick);
            // 
            // gui_colHeadStartdate
            // 
            this.gui_colHeadStartdate.Name = global::PikoMasterControl2_GUI.Properties.Settings.Default.gui_colHeadStartdate;
            this.gui_colHeadStartdate.Width = 90;
            // 
            // gui_colHeadEnddate
            // 
            this.gui_colHeadEnddate.Name = global::PikoMasterControl2_GUI.Properties.Settings.Default.gui_colHeadEnddate;
            this.gui_colHeadEnddate.Width = 90;
            // 
            // gui_colHeadReimbursment
            // 
            this.gui_colHeadReimbursment.Name = global::PikoMasterControl2_GUI.Properties.Settings.Default.gui_colHeadReimbursment;
            this.gui_colHeadReimbursment.Width = 180;
            // 
            // gui_btnDeleteRow
            // 
            this.gui_btnDeleteRow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_btnDeleteRow.Location = new System.Drawing.Point(215, 206);
            this.gui_btnDeleteRow.Name = "gui_btnDeleteRow";
            this.gui_btnDeleteRow.Size = new System.Drawing.Size(90, 21);
            this.gui_btnDeleteRow.TabIndex = 2;
            this.gui_btnDeleteRow.Text = "Delete row";
            this.gui_btnDeleteRow.UseVisualStyleBackColor = true;
            this.gui_btnDeleteRow.Click += new System.EventHandler(this.gui_btnDeleteRow_Click);
            // 
            // gui_btnNewRow
            // 
            this.gui_btnNewRow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_btnNewRow.Location = new System.Drawing.Point(62, 206);
            this.gui_btnNewRow.Name = "gui_btnNewRow";
            this.gui_btnNewRow.Size = new System.Drawing.Size(90, 21);
            this.gui_btnNewRow.TabIndex = 1;
            this.gui_btnNewRow.Text = "New row";
            this.gui_btnNewRow.UseVisualStyleBackColor = true;
            this.gui_btnNewRow.Click += new System.EventHandler(this.gui_btnNewRow_Click);
            // 
            // rBtnEEG
            // 
            this.rBtnEEG.AutoSize = true;
            this.rBtnEEG.Checked = true;
            this.rBtnEEG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtnEEG.Location = new System.Drawing.Point(25, 28);
            this.rBtnEEG.Name = "rBtnEEG";
            this.rBtnEEG.Size = new System.Drawing.Size(14, 13);
            this.rBtnEEG.TabIndex = 0;
            this.rBtnEEG.TabStop = true;
            this.rBtnEEG.UseVisualStyleBackColor = true;
            this.rBtnEEG.CheckedChanged += new System.EventHandler(this.rBtnEEG_CheckedChanged);
            // 
            // rBtnNonEEG
            // 
            this.rBtnNonEEG.AutoSize = true;
            this.rBtnNonEEG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtnNonEEG.Location = new System.Drawing.Point(29, 265);
            this.rBtnNonEEG.Name = "rBtnNonEEG";
            this.rBtnNonEEG.Size = new System.Drawing.Size(14, 13);
            this.rBtnNonEEG.TabIndex = 1;
            this.rBtnNonEEG.UseVisualStyleBackColor = true;
            this.rBtnNonEEG.CheckedChanged += new System.EventHandler(this.rBtnNonEEG_CheckedChanged);
            // 
            // grpBoxEEGAllowance
            // 
            this.grpBoxEEGAllowance.Controls.Add(this.datePickerStartUpYear);
            this.grpBoxEEGAllowance.Controls.Add(this.labelKW);
            this.grpBoxEEGAllowance.Controls.Add(this.txtBoxPlantsize);
            this.grpBoxEEGAllowance.Controls.Add(this.gui_rBtnField);
            this.grpBoxEEGAllowance.Controls.Add(this.gui_rBtnFacade);
            this.grpBoxEEGAllowance.Controls.Add(this.gui_rBtnRoof);
            this.grpBoxEEGAllowance.Controls.Add(this.gui_labelStartyear);
            this.grpBoxEEGAllowance.Controls.Add(this.gui_labelPlantsize);
            this.grpBoxEEGAllowance.Controls.Add(this.gui_labelPlanttype);
            this.grpBoxEEGAllowance.Location = new System.Drawing.Point(11, 54);
            this.grpBoxEEGAllowance.Name = "grpBoxEEGAllowance";
            this.grpBoxEEGAllowance.Size = new System.Drawing.Size(210, 186);
            this.grpBoxEEGAllowance.TabIndex = 26;
            this.grpBoxEEGAllowance.TabStop = false;
            // 
            // datePickerStartUpYear
            // 
            this.datePickerStartUpYear.CustomFormat = "yyyy";
            this.datePickerStartUpYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerStartUpYear.Location = new System.Drawing.Point(115, 159);
            this.datePickerStartUpYear.Name = "datePickerStartUpYear";
            this.datePickerStartUpYear.Size = new System.Drawing.Size(61, 20);
            this.datePickerStartUpYear.TabIndex = 31;
            // 
            // labelCtperkWh
            // 
            this.labelCtperkWh.AutoSize = true;
            this.labelCtperkWh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCtperkWh.Location = new System.Drawing.Point(176, 264);
            this.labelCtperkWh.Name = "labelCtperkWh";
            this.labelCtperkWh.Size = new System.Drawing.Size(44, 13);
            this.labelCtperkWh.TabIndex = 30;
            this.labelCtperkWh.Text = "ct/kWh";
            // 
            // txtBoxReimbursement
            // 
            this.txtBoxReimbursement.Location = new System.Drawing.Point(126, 258);
            this.txtBoxReimbursement.Name = "txtBoxReimbursement";
            this.txtBoxReimbursement.ReadOnly = true;
            this.txtBoxReimbursement.Size = new System.Drawing.Size(44, 20);
            this.txtBoxReimbursement.TabIndex = 29;
            // 
            // gui_labelReimbursement
            // 
            this.gui_labelReimbursement.AutoSize = true;
            this.gui_labelReimbursement.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelReimbursement.Location = new System.Drawing.Point(14, 243);
            this.gui_labelReimbursement.Name = "gui_labelReimbursement";
            this.gui_labelReimbursement.Size = new System.Drawing.Size(83, 13);
            this.gui_labelReimbursement.TabIndex = 28;
            this.gui_labelReimbursement.Text = "Reimbursement:";
            // 
            // labelKW
            // 
            this.labelKW.AutoSize = true;
            this.labelKW.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelKW.Location = new System.Drawing.Point(165, 118);
            this.labelKW.Name = "labelKW";
            this.labelKW.Size = new System.Drawing.Size(24, 13);
            this.labelKW.TabIndex = 27;
            this.labelKW.Text = "kW";
            // 
            // txtBoxPlantsize
            // 
            this.txtBoxPlantsize.Location = new System.Drawing.Point(115, 117);
            this.txtBoxPlantsize.MaxLength = 6;
            this.txtBoxPlantsize.Name = "txtBoxPlantsize";
            this.txtBoxPlantsize.Size = new System.Drawing.Size(44, 20);
            this.txtBoxPlantsize.TabIndex = 3;
            this.txtBoxPlantsize.Text = "0";
            this.txtBoxPlantsize.TextAlign = HorizontalAlignment.Right;
            // 
            // gui_rBtnField
            // 
            this.gui_rBtnField.AutoSize = true;
            this.gui_rBtnField.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_rBtnField.Location = new System.Drawing.Point(44, 78);
            this.gui_rBtnField.Name = "gui_rBtnField";
            this.gui_rBtnField.Size = new System.Drawing.Size(73, 17);
            this.gui_rBtnField.TabIndex = 2;
            this.gui_rBtnField.Text = "Open field";
            this.gui_rBtnField.UseVisualStyleBackColor = true;
            this.gui_rBtnField.CheckedChanged += new System.EventHandler(this.gui_rBtnField_CheckedChanged);
            // 
            // gui_rBtnFacade
            // 
            this.gui_rBtnFacade.AutoSize = true;
            this.gui_rBtnFacade.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_rBtnFacade.Location = new System.Drawing.Point(44, 55);
            this.gui_rBtnFacade.Name = "gui_rBtnFacade";
            this.gui_rBtnFacade.Size = new System.Drawing.Size(61, 17);
            this.gui_rBtnFacade.TabIndex = 1;
            this.gui_rBtnFacade.Text = "Facade";
            this.gui_rBtnFacade.UseVisualStyleBackColor = true;
            this.gui_rBtnFacade.CheckedChanged += new System.EventHandler(this.gui_rBtnFacade_CheckedChanged);
            // 
            // gui_rBtnRoof
            // 
            this.gui_rBtnRoof.AutoSize = true;
            this.gui_rBtnRoof.Checked = true;
            this.gui_rBtnRoof.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_rBtnRoof.Location = new System.Drawing.Point(44, 32);
            this.gui_rBtnRoof.Name = "gui_rBtnRoof";
            this.gui_rBtnRoof.Size = new System.Drawing.Size(48, 17);
            this.gui_rBtnRoof.TabIndex = 0;
            this.gui_rBtnRoof.TabStop = true;
            this.gui_rBtnRoof.Text = "Roof";
            this.gui_rBtnRoof.UseVisualStyleBackColor = true;
            this.gui_rBtnRoof.CheckedChanged += new System.EventHandler(this.gui_rBtnRoof_CheckedChanged);
            // 
            // gui_labelStartyear
            // 
            this.gui_labelStartyear.AutoSize = true;
            this.gui_labelStartyear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelStartyear.Location = new System.Drawing.Point(3, 143);
            this.gui_labelStartyear.Name = "gui_labelStartyear";
            this.gui_labelStartyear.Size = new System.Drawing.Size(82, 13);
            this.gui_labelStartyear.TabIndex = 22;
            this.gui_labelStartyear.Text = "Year of start-up:";
            // 
            // gui_labelPlantsize
            // 
            this.gui_labelPlantsize.AutoSize = true;
            this.gui_labelPlantsize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelPlantsize.Location = new System.Drawing.Point(6, 99);
            this.gui_labelPlantsize.Name = "gui_labelPlantsize";
            this.gui_labelPlantsize.Size = new System.Drawing.Size(55, 13);
            this.gui_labelPlantsize.TabIndex = 21;
            this.gui_labelPlantsize.Text = "Plant size:";
            // 
            // gui_labelPlanttype
            // 
            this.gui_labelPlanttype.AutoSize = true;
            this.gui_labelPlanttype.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelPlanttype.Location = new System.Drawing.Point(3, 12);
            this.gui_labelPlanttype.Name = "gui_labelPlanttype";
            this.gui_labelPlanttype.Size = new System.Drawing.Size(98, 13);
            this.gui_labelPlanttype.TabIndex = 20;
            this.gui_labelPlanttype.Text = "Installation of plant:";
            // 
            // groupBoxVarDef
            // 
            this.gui_groupBoxVarDef.Controls.Add(this.gui_btnCO2Apply);
            this.gui_groupBoxVarDef.Controls.Add(this.gui_labelCO2factor);
            this.gui_groupBoxVarDef.Controls.Add(this.txtBoxYieldStartvalue);
            this.gui_groupBoxVarDef.Controls.Add(this.gui_labelYieldStartvalue);
            this.gui_groupBoxVarDef.Controls.Add(this.labelkWh);
            this.gui_groupBoxVarDef.Controls.Add(this.txtBoxCo2Factor);
            this.gui_groupBoxVarDef.Controls.Add(this.labelkgCo2);
            this.gui_groupBoxVarDef.Location = new System.Drawing.Point(18, 302);
            this.gui_groupBoxVarDef.Name = "gui_groupBoxVarDef";
            this.gui_groupBoxVarDef.Size = new System.Drawing.Size(690, 47);
            this.gui_groupBoxVarDef.TabIndex = 28;
            this.gui_groupBoxVarDef.TabStop = false;
            this.gui_groupBoxVarDef.Text = "Definition of variables";
            // 
            // gui_btnCO2Apply
            // 
            this.gui_btnCO2Apply.Location = new System.Drawing.Point(607, 14);
            this.gui_btnCO2Apply.Name = "gui_btnCO2Apply";
            this.gui_btnCO2Apply.Size = new System.Drawing.Size(75, 23);
            this.gui_btnCO2Apply.TabIndex = 7;
            this.gui_btnCO2Apply.Text = "Apply";
            this.gui_btnCO2Apply.UseVisualStyleBackColor = true;
            this.gui_btnCO2Apply.Click += new System.EventHandler(this.gui_btnCO2Apply_Click);
            // 
            // gui_labelCO2factor
            // 
            this.gui_labelCO2factor.AutoSize = true;
            this.gui_labelCO2factor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelCO2factor.Location = new System.Drawing.Point(16, 19);
            this.gui_labelCO2factor.Name = "gui_labelCO2factor";
            this.gui_labelCO2factor.Size = new System.Drawing.Size(101, 13);
            this.gui_labelCO2factor.TabIndex = 6;
            this.gui_labelCO2factor.Text = "CO2-emission factor";
            // 
            // txtBoxYieldStartvalue
            // 
            this.txtBoxYieldStartvalue.Location = new System.Drawing.Point(521, 16);
            this.txtBoxYieldStartvalue.Name = "txtBoxYieldStartvalue";
            this.txtBoxYieldStartvalue.Size = new System.Drawing.Size(44, 20);
            this.txtBoxYieldStartvalue.TabIndex = 4;
            this.txtBoxYieldStartvalue.Text = "0";
            // 
            // gui_labelYieldStartvalue
            // 
            this.gui_labelYieldStartvalue.AutoSize = true;
            this.gui_labelYieldStartvalue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelYieldStartvalue.Location = new System.Drawing.Point(319, 20);
            this.gui_labelYieldStartvalue.Name = "gui_labelYieldStartvalue";
            this.gui_labelYieldStartvalue.Size = new System.Drawing.Size(127, 13);
            this.gui_labelYieldStartvalue.TabIndex = 5;
            this.gui_labelYieldStartvalue.Text = "Start value for yield count";
            // 
            // labelkWh
            // 
            this.labelkWh.AutoSize = true;
            this.labelkWh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelkWh.Location = new System.Drawing.Point(571, 20);
            this.labelkWh.Name = "labelkWh";
            this.labelkWh.Size = new System.Drawing.Size(30, 13);
            this.labelkWh.TabIndex = 3;
            this.labelkWh.Text = "kWh";
            // 
            // txtBoxCo2Factor
            // 
            this.txtBoxCo2Factor.Location = new System.Drawing.Point(179, 17);
            this.txtBoxCo2Factor.Name = "txtBoxCo2Factor";
            this.txtBoxCo2Factor.Size = new System.Drawing.Size(50, 20);
            this.txtBoxCo2Factor.TabIndex = 1;
            this.txtBoxCo2Factor.Text = "0.5";
            // 
            // labelkgCo2
            // 
            this.labelkgCo2.AutoSize = true;
            this.labelkgCo2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelkgCo2.Location = new System.Drawing.Point(237, 19);
            this.labelkgCo2.Name = "labelkgCo2";
            this.labelkgCo2.Size = new System.Drawing.Size(77, 13);
            this.labelkgCo2.TabIndex = 0;
            this.labelkgCo2.Text = "kg CO2 / kWh";
            // 
            // gui_tabPageSensors
            // 
            this.gui_tabPageSensors.Controls.Add(this.gui_btnSensorsApply);
            this.gui_tabPageSensors.Controls.Add(this.gui_groupBoxModTemp);
            this.gui_tabPageSensors.Controls.Add(this.gui_groupBoxRadiation);
            this.gui_tabPageSensors.Controls.Add(this.gui_groupBoxEnvTemp);
            this.gui_tabPageSensors.Controls.Add(this.gui_groupBoxImpCount);
            this.gui_tabPageSensors.Location = new System.Drawing.Point(4, 22);
            this.gui_tabPageSensors.Name = "gui_tabPageSensors";
            this.gui_tabPageSensors.Padding = new System.Windows.Forms.Padding(3);
            this.gui_tabPageSensors.Size = new System.Drawing.Size(714, 355);
            this.gui_tabPageSensors.TabIndex = 7;
            this.gui_tabPageSensors.Text = "Sensors";
            this.gui_tabPageSensors.UseVisualStyleBackColor = true;
            this.gui_tabPageSensors.Enter += new System.EventHandler(this.gui_tabPageSensors_Enter);
            this.gui_tabPageSensors.Leave += new System.EventHandler(this.gui_tabPageSensors_Leave);
            // 
            // gui_btnSensorsApply
            // 
            this.gui_btnSensorsApply.Location = new System.Drawing.Point(622, 326);
            this.gui_btnSensorsApply.Name = "gui_btnSensorsApply";
            this.gui_btnSensorsApply.Size = new System.Drawing.Size(75, 23);
            this.gui_btnSensorsApply.TabIndex = 45;
            this.gui_btnSensorsApply.Text = "Apply";
            this.gui_btnSensorsApply.UseVisualStyleBackColor = true;
            this.gui_btnSensorsApply.Click += new System.EventHandler(this.gui_btnSensorsApply_Click);
            // 
            // gui_groupBoxModTemp
            // 
            this.gui_groupBoxModTemp.Controls.Add(this.comboBoxModTempInput);
            this.gui_groupBoxModTemp.Controls.Add(this.comboBoxModTempInv);
            this.gui_groupBoxModTemp.Controls.Add(this.gui_cBoxModTempConn);
            this.gui_groupBoxModTemp.Controls.Add(this.gui_labelModTempInput);
            this.gui_groupBoxModTemp.Controls.Add(this.gui_labelModTempInv);
            this.gui_groupBoxModTemp.Location = new System.Drawing.Point(20, 147);
            this.gui_groupBoxModTemp.Name = "gui_groupBoxModTemp";
            this.gui_groupBoxModTemp.Size = new System.Drawing.Size(318, 99);
            this.gui_groupBoxModTemp.TabIndex = 44;
            this.gui_groupBoxModTemp.TabStop = false;
            this.gui_groupBoxModTemp.Text = "Modultemperatur";
            // 
            // comboBoxModTempInput
            // 
            this.comboBoxModTempInput.Enabled = false;
            this.comboBoxModTempInput.FormattingEnabled = true;
            this.comboBoxModTempInput.Location = new System.Drawing.Point(164, 72);
            this.comboBoxModTempInput.Name = "comboBoxModTempInput";
            this.comboBoxModTempInput.Size = new System.Drawing.Size(121, 21);
            this.comboBoxModTempInput.TabIndex = 8;
            // 
            // comboBoxModTempInv
            // 
            this.comboBoxModTempInv.Enabled = false;
            this.comboBoxModTempInv.FormattingEnabled = true;
            this.comboBoxModTempInv.Location = new System.Drawing.Point(17, 72);
            this.comboBoxModTempInv.Name = "comboBoxModTempInv";
            this.comboBoxModTempInv.Size = new System.Drawing.Size(121, 21);
            this.comboBoxModTempInv.TabIndex = 7;
            this.comboBoxModTempInv.SelectedIndexChanged += new System.EventHandler(this.comboBoxModTempInv_SelectedIndexChanged);
            // 
            // gui_cBoxModTempConn
            // 
            this.gui_cBoxModTempConn.AutoSize = true;
            this.gui_cBoxModTempConn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_cBoxModTempConn.Location = new System.Drawing.Point(17, 29);
            this.gui_cBoxModTempConn.Name = "gui_cBoxModTempConn";
            this.gui_cBoxModTempConn.Size = new System.Drawing.Size(77, 17);
            this.gui_cBoxModTempConn.TabIndex = 1;
            this.gui_cBoxModTempConn.Text = "connected";
            this.gui_cBoxModTempConn.UseVisualStyleBackColor = true;
            this.gui_cBoxModTempConn.CheckedChanged += new System.EventHandler(this.gui_cBoxModTempConn_CheckedChanged);
            // 
            // gui_labelModTempInput
            // 
            this.gui_labelModTempInput.AutoSize = true;
            this.gui_labelModTempInput.Enabled = false;
            this.gui_labelModTempInput.Location = new System.Drawing.Point(164, 55);
            this.gui_labelModTempInput.Name = "gui_labelModTempInput";
            this.gui_labelModTempInput.Size = new System.Drawing.Size(69, 13);
            this.gui_labelModTempInput.TabIndex = 6;
            this.gui_labelModTempInput.Text = "Analog input:";
            // 
            // gui_labelModTempInv
            // 
            this.gui_labelModTempInv.AutoSize = true;
            this.gui_labelModTempInv.Enabled = false;
            this.gui_labelModTempInv.Location = new System.Drawing.Point(17, 55);
            this.gui_labelModTempInv.Name = "gui_labelModTempInv";
            this.gui_labelModTempInv.Size = new System.Drawing.Size(46, 13);
            this.gui_labelModTempInv.TabIndex = 5;
            this.gui_labelModTempInv.Text = "Inverter:";
            // 
            // gui_groupBoxRadiation
            // 
            this.gui_groupBoxRadiation.Controls.Add(this.comboBoxRadInput);
            this.gui_groupBoxRadiation.Controls.Add(this.comboBoxRadInv);
            this.gui_groupBoxRadiation.Controls.Add(this.gui_labelRadInput);
            this.gui_groupBoxRadiation.Controls.Add(this.gui_labelRadInv);
            this.gui_groupBoxRadiation.Controls.Add(this.gui_cBoxRadConn);
            this.gui_groupBoxRadiation.Location = new System.Drawing.Point(20, 32);
            this.gui_groupBoxRadiation.Name = "gui_groupBoxRadiation";
            this.gui_groupBoxRadiation.Size = new System.Drawing.Size(318, 99);
            this.gui_groupBoxRadiation.TabIndex = 37;
            this.gui_groupBoxRadiation.TabStop = false;
            this.gui_groupBoxRadiation.Text = "Radiation";
            // 
            // comboBoxRadInput
            // 
            this.comboBoxRadInput.Enabled = false;
            this.comboBoxRadInput.FormattingEnabled = true;
            this.comboBoxRadInput.Location = new System.Drawing.Point(164, 70);
            this.comboBoxRadInput.Name = "comboBoxRadInput";
            this.comboBoxRadInput.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRadInput.TabIndex = 4;
            // 
            // comboBoxRadInv
            // 
            this.comboBoxRadInv.Enabled = false;
            this.comboBoxRadInv.FormattingEnabled = true;
            this.comboBoxRadInv.Location = new System.Drawing.Point(17, 70);
            this.comboBoxRadInv.Name = "comboBoxRadInv";
            this.comboBoxRadInv.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRadInv.TabIndex = 3;
            this.comboBoxRadInv.SelectedIndexChanged += new System.EventHandler(this.comboBoxRadInv_SelectedIndexChanged);
            // 
            // gui_labelRadInput
            // 
            this.gui_labelRadInput.AutoSize = true;
            this.gui_labelRadInput.Enabled = false;
            this.gui_labelRadInput.Location = new System.Drawing.Point(164, 53);
            this.gui_labelRadInput.Name = "gui_labelRadInput";
            this.gui_labelRadInput.Size = new System.Drawing.Size(69, 13);
            this.gui_labelRadInput.TabIndex = 2;
            this.gui_labelRadInput.Text = "Analog input:";
            // 
            // gui_labelRadInv
            // 
            this.gui_labelRadInv.AutoSize = true;
            this.gui_labelRadInv.Enabled = false;
            this.gui_labelRadInv.Location = new System.Drawing.Point(17, 53);
            this.gui_labelRadInv.Name = "gui_labelRadInv";
            this.gui_labelRadInv.Size = new System.Drawing.Size(46, 13);
            this.gui_labelRadInv.TabIndex = 1;
            this.gui_labelRadInv.Text = "Inverter:";
            // 
            // gui_cBoxRadConn
            // 
            this.gui_cBoxRadConn.AutoSize = true;
            this.gui_cBoxRadConn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_cBoxRadConn.Location = new System.Drawing.Point(17, 29);
            this.gui_cBoxRadConn.Name = "gui_cBoxRadConn";
            this.gui_cBoxRadConn.Size = new System.Drawing.Size(77, 17);
            this.gui_cBoxRadConn.TabIndex = 0;
            this.gui_cBoxRadConn.Text = "connected";
            this.gui_cBoxRadConn.UseVisualStyleBackColor = true;
            this.gui_cBoxRadConn.CheckedChanged += new System.EventHandler(this.gui_cBoxRadConn_CheckedChanged);
            // 
            // gui_groupBoxEnvTemp
            // 
            this.gui_groupBoxEnvTemp.Controls.Add(this.comboBoxEnvTempInput);
            this.gui_groupBoxEnvTemp.Controls.Add(this.gui_cBoxEnvTempConn);
            this.gui_groupBoxEnvTemp.Controls.Add(this.comboBoxEnvTempInv);
            this.gui_groupBoxEnvTemp.Controls.Add(this.gui_labelEnvTempInput);
            this.gui_groupBoxEnvTemp.Controls.Add(this.gui_labelEnvTempInv);
            this.gui_groupBoxEnvTemp.Location = new System.Drawing.Point(354, 147);
            this.gui_groupBoxEnvTemp.Name = "gui_groupBoxEnvTemp";
            this.gui_groupBoxEnvTemp.Size = new System.Drawing.Size(341, 99);
            this.gui_groupBoxEnvTemp.TabIndex = 35;
            this.gui_groupBoxEnvTemp.TabStop = false;
            this.gui_groupBoxEnvTemp.Text = "Environment temperature";
            // 
            // comboBoxEnvTempInput
            // 
            this.comboBoxEnvTempInput.Enabled = false;
            this.comboBoxEnvTempInput.FormattingEnabled = true;
            this.comboBoxEnvTempInput.Location = new System.Drawing.Point(164, 72);
            this.comboBoxEnvTempInput.Name = "comboBoxEnvTempInput";
            this.comboBoxEnvTempInput.Size = new System.Drawing.Size(121, 21);
            this.comboBoxEnvTempInput.TabIndex = 16;
            // 
            // gui_cBoxEnvTempConn
            // 
            this.gui_cBoxEnvTempConn.AutoSize = true;
            this.gui_cBoxEnvTempConn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_cBoxEnvTempConn.Location = new System.Drawing.Point(17, 29);
            this.gui_cBoxEnvTempConn.Name = "gui_cBoxEnvTempConn";
            this.gui_cBoxEnvTempConn.Size = new System.Drawing.Size(77, 17);
            this.gui_cBoxEnvTempConn.TabIndex = 45;
            this.gui_cBoxEnvTempConn.Text = "connected";
            this.gui_cBoxEnvTempConn.UseVisualStyleBackColor = true;
            this.gui_cBoxEnvTempConn.CheckedChanged += new System.EventHandler(this.gui_cBoxEnvTempConn_CheckedChanged);
            // 
            // comboBoxEnvTempInv
            // 
            this.comboBoxEnvTempInv.Enabled = false;
            this.comboBoxEnvTempInv.FormattingEnabled = true;
            this.comboBoxEnvTempInv.Location = new System.Drawing.Point(17, 72);
            this.comboBoxEnvTempInv.Name = "comboBoxEnvTempInv";
            this.comboBoxEnvTempInv.Size = new System.Drawing.Size(121, 21);
            this.comboBoxEnvTempInv.TabIndex = 15;
            this.comboBoxEnvTempInv.SelectedIndexChanged += new System.EventHandler(this.comboBoxEnvTempInv_SelectedIndexChanged);
            // 
            // gui_labelEnvTempInput
            // 
            this.gui_labelEnvTempInput.AutoSize = true;
            this.gui_labelEnvTempInput.Enabled = false;
            this.gui_labelEnvTempInput.Location = new System.Drawing.Point(164, 55);
            this.gui_labelEnvTempInput.Name = "gui_labelEnvTempInput";
            this.gui_labelEnvTempInput.Size = new System.Drawing.Size(69, 13);
            this.gui_labelEnvTempInput.TabIndex = 14;
            this.gui_labelEnvTempInput.Text = "Analog input:";
            // 
            // gui_labelEnvTempInv
            // 
            this.gui_labelEnvTempInv.AutoSize = true;
            this.gui_labelEnvTempInv.Enabled = false;
            this.gui_labelEnvTempInv.Location = new System.Drawing.Point(17, 55);
            this.gui_labelEnvTempInv.Name = "gui_labelEnvTempInv";
            this.gui_labelEnvTempInv.Size = new System.Drawing.Size(46, 13);
            this.gui_labelEnvTempInv.TabIndex = 13;
            this.gui_labelEnvTempInv.Text = "Inverter:";
            // 
            // gui_groupBoxImpCount
            // 
            this.gui_groupBoxImpCount.Controls.Add(this.comboBoxImpInput);
            this.gui_groupBoxImpCount.Controls.Add(this.comboBoxImpInv);
            this.gui_groupBoxImpCount.Controls.Add(this.gui_cBoxImpConn);
            this.gui_groupBoxImpCount.Controls.Add(this.gui_labelImpInput);
            this.gui_groupBoxImpCount.Controls.Add(this.gui_labelImpInv);
            this.gui_groupBoxImpCount.Location = new System.Drawing.Point(354, 32);
            this.gui_groupBoxImpCount.Name = "gui_groupBoxImpCount";
            this.gui_groupBoxImpCount.Size = new System.Drawing.Size(343, 99);
            this.gui_groupBoxImpCount.TabIndex = 33;
            this.gui_groupBoxImpCount.TabStop = false;
            this.gui_groupBoxImpCount.Text = "Impulse counter";
            this.gui_groupBoxImpCount.Visible = false;
            // 
            // comboBoxImpInput
            // 
            this.comboBoxImpInput.Enabled = false;
            this.comboBoxImpInput.FormattingEnabled = true;
            this.comboBoxImpInput.Location = new System.Drawing.Point(164, 70);
            this.comboBoxImpInput.Name = "comboBoxImpInput";
            this.comboBoxImpInput.Size = new System.Drawing.Size(121, 21);
            this.comboBoxImpInput.TabIndex = 12;
            // 
            // comboBoxImpInv
            // 
            this.comboBoxImpInv.Enabled = false;
            this.comboBoxImpInv.FormattingEnabled = true;
            this.comboBoxImpInv.Location = new System.Drawing.Point(17, 70);
            this.comboBoxImpInv.Name = "comboBoxImpInv";
            this.comboBoxImpInv.Size = new System.Drawing.Size(121, 21);
            this.comboBoxImpInv.TabIndex = 11;
            this.comboBoxImpInv.SelectedIndexChanged += new System.EventHandler(this.comboBoxImpInv_SelectedIndexChanged);
            // 
            // gui_cBoxImpConn
            // 
            this.gui_cBoxImpConn.AutoSize = true;
            this.gui_cBoxImpConn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_cBoxImpConn.Location = new System.Drawing.Point(17, 29);
            this.gui_cBoxImpConn.Name = "gui_cBoxImpConn";
            this.gui_cBoxImpConn.Size = new System.Drawing.Size(77, 17);
            this.gui_cBoxImpConn.TabIndex = 1;
            this.gui_cBoxImpConn.Text = "connected";
            this.gui_cBoxImpConn.UseVisualStyleBackColor = true;
            this.gui_cBoxImpConn.CheckedChanged += new System.EventHandler(this.gui_cBoxImpConn_CheckedChanged);
            // 
            // gui_labelImpInput
            // 
            this.gui_labelImpInput.AutoSize = true;
            this.gui_labelImpInput.Enabled = false;
            this.gui_labelImpInput.Location = new System.Drawing.Point(164, 53);
            this.gui_labelImpInput.Name = "gui_labelImpInput";
            this.gui_labelImpInput.Size = new System.Drawing.Size(111, 13);
            this.gui_labelImpInput.TabIndex = 10;
            this.gui_labelImpInput.Text = "Impulse counter input:";
            // 
            // gui_labelImpInv
            // 
            this.gui_labelImpInv.AutoSize = true;
            this.gui_labelImpInv.Enabled = false;
            this.gui_labelImpInv.Location = new System.Drawing.Point(17, 53);
            this.gui_labelImpInv.Name = "gui_labelImpInv";
            this.gui_labelImpInv.Size = new System.Drawing.Size(46, 13);
            this.gui_labelImpInv.TabIndex = 9;
            this.gui_labelImpInv.Text = "Inverter:";
            // 
            // gui_tabPageMainSettings
            // 
            this.gui_tabPageMainSettings.Controls.Add(this.gui_groupBoxProgramSettings);
            this.gui_tabPageMainSettings.Location = new System.Drawing.Point(4, 22);
            this.gui_tabPageMainSettings.Name = "gui_tabPageMainSettings";
            this.gui_tabPageMainSettings.Padding = new System.Windows.Forms.Padding(3);
            this.gui_tabPageMainSettings.Size = new System.Drawing.Size(734, 393);
            this.gui_tabPageMainSettings.TabIndex = 3;
            this.gui_tabPageMainSettings.Text = "Main settings";
            this.gui_tabPageMainSettings.UseVisualStyleBackColor = true;
            this.gui_tabPageMainSettings.Enter += new System.EventHandler(this.gui_tabPageMainSettings_Enter);
            // 
            // gui_groupBoxProgramSettings
            // 
            this.gui_groupBoxProgramSettings.Controls.Add(this.gui_groupBoxLanguage);
            this.gui_groupBoxProgramSettings.Controls.Add(this.checkBoxExpertSettings);
            this.gui_groupBoxProgramSettings.Controls.Add(this.gui_groupBoxExpertSettings);
            this.gui_groupBoxProgramSettings.Location = new System.Drawing.Point(17, 16);
            this.gui_groupBoxProgramSettings.Name = "gui_groupBoxProgramSettings";
            this.gui_groupBoxProgramSettings.Size = new System.Drawing.Size(314, 371);
            this.gui_groupBoxProgramSettings.TabIndex = 0;
            this.gui_groupBoxProgramSettings.TabStop = false;
            this.gui_groupBoxProgramSettings.Text = "Program settings";
            // 
            // gui_groupBoxLanguage
            // 
            this.gui_groupBoxLanguage.Controls.Add(this.gui_labelLanguage);
            this.gui_groupBoxLanguage.Controls.Add(this.comboBoxLanguage);
            this.gui_groupBoxLanguage.Location = new System.Drawing.Point(6, 19);
            this.gui_groupBoxLanguage.Name = "gui_groupBoxLanguage";
            this.gui_groupBoxLanguage.Size = new System.Drawing.Size(291, 56);
            this.gui_groupBoxLanguage.TabIndex = 11;
            this.gui_groupBoxLanguage.TabStop = false;
            this.gui_groupBoxLanguage.Text = "Language settings";
            // 
            // gui_labelLanguage
            // 
            this.gui_labelLanguage.AutoSize = true;
            this.gui_labelLanguage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelLanguage.Location = new System.Drawing.Point(16, 24);
            this.gui_labelLanguage.Name = "gui_labelLanguage";
            this.gui_labelLanguage.Size = new System.Drawing.Size(58, 13);
            this.gui_labelLanguage.TabIndex = 10;
            this.gui_labelLanguage.Text = "Language:";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxLanguage.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            "Deutsch",
            "English"});
            this.comboBoxLanguage.Location = new System.Drawing.Point(117, 21);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(149, 21);
            this.comboBoxLanguage.TabIndex = 0;
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // checkBoxExpertSettings
            // 
            this.checkBoxExpertSettings.AutoSize = true;
            this.checkBoxExpertSettings.Location = new System.Drawing.Point(15, 313);
            this.checkBoxExpertSettings.Name = "checkBoxExpertSettings";
            this.checkBoxExpertSettings.Size = new System.Drawing.Size(15, 14);
            this.checkBoxExpertSettings.TabIndex = 0;
            this.checkBoxExpertSettings.UseVisualStyleBackColor = true;
            this.checkBoxExpertSettings.CheckedChanged += new System.EventHandler(this.checkBoxExpertSettings_CheckedChanged);
            // 
            // gui_groupBoxExpertSettings
            // 
            this.gui_groupBoxExpertSettings.Controls.Add(this.gui_buttonApplyTimeout);
            this.gui_groupBoxExpertSettings.Controls.Add(this.textBoxTimeout);
            this.gui_groupBoxExpertSettings.Controls.Add(this.gui_labelTimeout);
            this.gui_groupBoxExpertSettings.Location = new System.Drawing.Point(6, 313);
            this.gui_groupBoxExpertSettings.Name = "gui_groupBoxExpertSettings";
            this.gui_groupBoxExpertSettings.Size = new System.Drawing.Size(291, 52);
            this.gui_groupBoxExpertSettings.TabIndex = 12;
            this.gui_groupBoxExpertSettings.TabStop = false;
            this.gui_groupBoxExpertSettings.Text = "       Expert settings";
            // 
            // gui_buttonApplyTimeout
            // 
            this.gui_buttonApplyTimeout.Location = new System.Drawing.Point(210, 16);
            this.gui_buttonApplyTimeout.Name = "gui_buttonApplyTimeout";
            this.gui_buttonApplyTimeout.Size = new System.Drawing.Size(75, 23);
            this.gui_buttonApplyTimeout.TabIndex = 9;
            this.gui_buttonApplyTimeout.Text = "Apply";
            this.gui_buttonApplyTimeout.UseVisualStyleBackColor = true;
            this.gui_buttonApplyTimeout.Click += new System.EventHandler(this.gui_buttonApplyTimeout_Click);
            // 
            // textBoxTimeout
            // 
            this.textBoxTimeout.Location = new System.Drawing.Point(104, 18);
            this.textBoxTimeout.Name = "textBoxTimeout";
            this.textBoxTimeout.Size = new System.Drawing.Size(100, 20);
            this.textBoxTimeout.TabIndex = 2;
            // 
            // gui_labelTimeout
            // 
            this.gui_labelTimeout.AutoSize = true;
            this.gui_labelTimeout.Location = new System.Drawing.Point(6, 22);
            this.gui_labelTimeout.Name = "gui_labelTimeout";
            this.gui_labelTimeout.Size = new System.Drawing.Size(48, 13);
            this.gui_labelTimeout.TabIndex = 1;
            this.gui_labelTimeout.Text = "Timeout:";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBoxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLogo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxLogo.Location = new System.Drawing.Point(647, 14);
            this.pictureBoxLogo.MaximumSize = new System.Drawing.Size(130, 29);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(130, 29);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLogo.TabIndex = 82;
            this.pictureBoxLogo.TabStop = false;
            this.pictureBoxLogo.WaitOnLoad = true;
            // 
            // gui_labelStatus
            // 
            this.gui_labelStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.gui_labelStatus.AutoSize = true;
            this.gui_labelStatus.BackColor = System.Drawing.Color.Transparent;
            this.gui_labelStatus.ForeColor = System.Drawing.Color.Black;
            this.gui_labelStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelStatus.Location = new System.Drawing.Point(16, 530);
            this.gui_labelStatus.Name = "gui_labelStatus";
            this.gui_labelStatus.Size = new System.Drawing.Size(40, 13);
            this.gui_labelStatus.TabIndex = 85;
            this.gui_labelStatus.Text = "Status:";
            // 
            // labelVersionshort
            // 
            this.labelVersionshort.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.labelVersionshort.AutoSize = true;
            this.labelVersionshort.BackColor = System.Drawing.Color.Transparent;
            this.labelVersionshort.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F);
            this.labelVersionshort.ForeColor = System.Drawing.Color.Black;
            this.labelVersionshort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVersionshort.Location = new System.Drawing.Point(723, 534);
            this.labelVersionshort.Name = "labelVersionshort";
            this.labelVersionshort.Size = new System.Drawing.Size(42, 12);
            this.labelVersionshort.TabIndex = 92;
            this.labelVersionshort.Text = "vT.E.S.T";
            // 
            // gui_labelPercent
            // 
            this.gui_labelPercent.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.gui_labelPercent.AutoSize = true;
            this.gui_labelPercent.BackColor = System.Drawing.SystemColors.Control;
            this.gui_labelPercent.ForeColor = System.Drawing.Color.Black;
            this.gui_labelPercent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelPercent.Location = new System.Drawing.Point(530, 530);
            this.gui_labelPercent.Name = "gui_labelPercent";
            this.gui_labelPercent.Size = new System.Drawing.Size(27, 13);
            this.gui_labelPercent.TabIndex = 90;
            this.gui_labelPercent.Text = "(0%)";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ProgressBar.BackColor = System.Drawing.Color.White;
            this.ProgressBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ProgressBar.Location = new System.Drawing.Point(386, 529);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(138, 17);
            this.ProgressBar.TabIndex = 89;
            // 
            // gui_labelState
            // 
            this.gui_labelState.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.gui_labelState.BackColor = System.Drawing.Color.Red;
            this.gui_labelState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gui_labelState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gui_labelState.ForeColor = System.Drawing.Color.White;
            this.gui_labelState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_labelState.Location = new System.Drawing.Point(97, 529);
            this.gui_labelState.Name = "gui_labelState";
            this.gui_labelState.Size = new System.Drawing.Size(266, 17);
            this.gui_labelState.TabIndex = 88;
            this.gui_labelState.Text = "Offline";
            // 
            // gui_btnCancelDownl
            // 
            this.gui_btnCancelDownl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.gui_btnCancelDownl.BackColor = System.Drawing.SystemColors.Control;
            this.gui_btnCancelDownl.Enabled = false;
            this.gui_btnCancelDownl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gui_btnCancelDownl.Location = new System.Drawing.Point(576, 526);
            this.gui_btnCancelDownl.Name = "gui_btnCancelDownl";
            this.gui_btnCancelDownl.Size = new System.Drawing.Size(134, 21);
            this.gui_btnCancelDownl.TabIndex = 91;
            this.gui_btnCancelDownl.Text = "Interrupt download";
            this.gui_btnCancelDownl.UseVisualStyleBackColor = false;
            this.gui_btnCancelDownl.Click += new System.EventHandler(this.gui_btnCancelDownl_Click);
            // 
            // subTabControl
            // 
            this.subTabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.subTabControl.Controls.Add(this.tabConnection);
            this.subTabControl.Controls.Add(this.tabAllowance);
            this.subTabControl.Controls.Add(this.tabMisc);
            this.subTabControl.Location = new System.Drawing.Point(6, 6);
            this.subTabControl.Name = "subTabControl";
            this.subTabControl.SelectedIndex = 0;
            this.subTabControl.Size = new System.Drawing.Size(742, 419);
            this.subTabControl.TabIndex = 2;
            // 
            // tabConnection
            // 
            this.tabConnection.Controls.Add(this.grpBoxConnection);
            this.tabConnection.Controls.Add(this.btnConnectNow);
            this.tabConnection.Controls.Add(this.grpBoxDownload);
            this.tabConnection.Controls.Add(this.grpBoxModem);
            this.tabConnection.Controls.Add(this.grpBoxPlantName);
            this.tabConnection.Controls.Add(this.grpBoxLanguage);
            this.tabConnection.Controls.Add(this.grpBoxPlant);
            this.tabConnection.Location = new System.Drawing.Point(4, 22);
            this.tabConnection.Name = "tabConnection";
            this.tabConnection.Padding = new System.Windows.Forms.Padding(3);
            this.tabConnection.Size = new System.Drawing.Size(734, 393);
            this.tabConnection.TabIndex = 2;
            this.tabConnection.Text = "PV-Plant";
            this.tabConnection.UseVisualStyleBackColor = true;
            // 
            // grpBoxConnection
            // 
            this.grpBoxConnection.Controls.Add(this.rBtnModem);
            this.grpBoxConnection.Controls.Add(this.rBtnUSB);
            this.grpBoxConnection.Controls.Add(this.cBoxCOMPort);
            this.grpBoxConnection.Controls.Add(this.rBtnCOMPort);
            this.grpBoxConnection.Location = new System.Drawing.Point(322, 12);
            this.grpBoxConnection.Name = "grpBoxConnection";
            this.grpBoxConnection.Padding = new System.Windows.Forms.Padding(6);
            this.grpBoxConnection.Size = new System.Drawing.Size(377, 56);
            this.grpBoxConnection.TabIndex = 19;
            this.grpBoxConnection.TabStop = false;
            this.grpBoxConnection.Text = "Connection";
            // 
            // rBtnModem
            // 
            this.rBtnModem.AutoSize = true;
            this.rBtnModem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtnModem.Location = new System.Drawing.Point(278, 25);
            this.rBtnModem.Name = "rBtnModem";
            this.rBtnModem.Size = new System.Drawing.Size(60, 17);
            this.rBtnModem.TabIndex = 3;
            this.rBtnModem.Text = "Modem";
            this.rBtnModem.UseVisualStyleBackColor = true;
            // 
            // rBtnUSB
            // 
            this.rBtnUSB.AutoSize = true;
            this.rBtnUSB.Checked = true;
            this.rBtnUSB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtnUSB.Location = new System.Drawing.Point(57, 25);
            this.rBtnUSB.Name = "rBtnUSB";
            this.rBtnUSB.Size = new System.Drawing.Size(47, 17);
            this.rBtnUSB.TabIndex = 0;
            this.rBtnUSB.TabStop = true;
            this.rBtnUSB.Text = "USB";
            this.rBtnUSB.UseVisualStyleBackColor = true;
            // 
            // cBoxCOMPort
            // 
            this.cBoxCOMPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxCOMPort.Enabled = false;
            this.cBoxCOMPort.FormattingEnabled = true;
            this.cBoxCOMPort.Location = new System.Drawing.Point(190, 24);
            this.cBoxCOMPort.Name = "cBoxCOMPort";
            this.cBoxCOMPort.Size = new System.Drawing.Size(68, 21);
            this.cBoxCOMPort.Sorted = true;
            this.cBoxCOMPort.TabIndex = 2;
            // 
            // rBtnCOMPort
            // 
            this.rBtnCOMPort.AutoSize = true;
            this.rBtnCOMPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtnCOMPort.Location = new System.Drawing.Point(116, 25);
            this.rBtnCOMPort.Name = "rBtnCOMPort";
            this.rBtnCOMPort.Size = new System.Drawing.Size(74, 17);
            this.rBtnCOMPort.TabIndex = 1;
            this.rBtnCOMPort.Text = "COM-Port:";
            this.rBtnCOMPort.UseVisualStyleBackColor = true;
            // 
            // btnConnectNow
            // 
            this.btnConnectNow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnConnectNow.Location = new System.Drawing.Point(464, 341);
            this.btnConnectNow.Name = "btnConnectNow";
            this.btnConnectNow.Size = new System.Drawing.Size(107, 23);
            this.btnConnectNow.TabIndex = 0;
            this.btnConnectNow.Text = "Connect now";
            this.btnConnectNow.UseVisualStyleBackColor = true;
            // 
            // grpBoxDownload
            // 
            this.grpBoxDownload.Controls.Add(this.dateDownlStart);
            this.grpBoxDownload.Controls.Add(this.rBtnMaxDownl);
            this.grpBoxDownload.Controls.Add(this.rBtnMinDownl);
            this.grpBoxDownload.Controls.Add(this.label23);
            this.grpBoxDownload.Location = new System.Drawing.Point(322, 257);
            this.grpBoxDownload.Name = "grpBoxDownload";
            this.grpBoxDownload.Size = new System.Drawing.Size(377, 81);
            this.grpBoxDownload.TabIndex = 17;
            this.grpBoxDownload.TabStop = false;
            this.grpBoxDownload.Text = "Data download";
            // 
            // dateDownlStart
            // 
            this.dateDownlStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDownlStart.Location = new System.Drawing.Point(273, 45);
            this.dateDownlStart.Name = "dateDownlStart";
            this.dateDownlStart.Size = new System.Drawing.Size(83, 20);
            this.dateDownlStart.TabIndex = 2;
            // 
            // rBtnMaxDownl
            // 
            this.rBtnMaxDownl.AutoSize = true;
            this.rBtnMaxDownl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtnMaxDownl.Location = new System.Drawing.Point(15, 50);
            this.rBtnMaxDownl.Name = "rBtnMaxDownl";
            this.rBtnMaxDownl.Size = new System.Drawing.Size(150, 17);
            this.rBtnMaxDownl.TabIndex = 1;
            this.rBtnMaxDownl.Text = "Complete (all inverter data)";
            this.rBtnMaxDownl.UseVisualStyleBackColor = true;
            // 
            // rBtnMinDownl
            // 
            this.rBtnMinDownl.AutoSize = true;
            this.rBtnMinDownl.Checked = true;
            this.rBtnMinDownl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtnMinDownl.Location = new System.Drawing.Point(15, 25);
            this.rBtnMinDownl.Name = "rBtnMinDownl";
            this.rBtnMinDownl.Size = new System.Drawing.Size(203, 17);
            this.rBtnMinDownl.TabIndex = 0;
            this.rBtnMinDownl.TabStop = true;
            this.rBtnMinDownl.Text = "Minimal (only sums, yields and events)\r\n";
            this.rBtnMinDownl.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label23.Location = new System.Drawing.Point(270, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(59, 13);
            this.label23.TabIndex = 13;
            this.label23.Text = "since date:";
            // 
            // grpBoxModem
            // 
            this.grpBoxModem.Controls.Add(this.btnDialProp);
            this.grpBoxModem.Controls.Add(this.btnModemProp);
            this.grpBoxModem.Controls.Add(this.tBoxPhoneNr);
            this.grpBoxModem.Controls.Add(this.cBoxModemAutoConnect);
            this.grpBoxModem.Controls.Add(this.cBoxAutoDisconnect);
            this.grpBoxModem.Controls.Add(this.label24);
            this.grpBoxModem.Controls.Add(this.label27);
            this.grpBoxModem.Controls.Add(this.cBoxModems);
            this.grpBoxModem.Controls.Add(this.label43);
        }

        #endregion
    }
}
