/*
 * Lays out the Reporting, Data export and Settings tabs, setting control positions, defaults and
 * event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Security;
using Microsoft.Win32;
using System.Data.SqlTypes;
using PikoMasterControl2_GUI.Properties;


namespace PikoMasterControl2_GUI
{
	public partial class MainForm : System.Windows.Forms.Form 
	{
		#region gui initializer
		/// <summary>
		/// All control fields must already exist, since this only configures them.
		/// </summary>
		private void InitializeComponentPart2()
		{
			gui_tabPageReporting.Controls.Add(this.gui_groupBoxReporting);
			gui_tabPageReporting.Controls.Add(this.groupBoxGraphCtrl);
			gui_tabPageReporting.Controls.Add(this.gui_groupBoxPeriod);
			gui_tabPageReporting.Location = new System.Drawing.Point(4, 22);
			gui_tabPageReporting.Name = "gui_tabPageReporting";
			gui_tabPageReporting.Size = new System.Drawing.Size(754, 438);
			gui_tabPageReporting.TabIndex = 2;
			gui_tabPageReporting.Text = "Reporting";
			gui_tabPageReporting.UseVisualStyleBackColor = true;
			gui_tabPageReporting.Enter += new System.EventHandler(gui_tabPageReporting_Enter);
			// 
			// gui_cBoxUpdateGraph
			// 
			gui_cBoxUpdateGraph.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			gui_cBoxUpdateGraph.AutoSize = true;
			gui_cBoxUpdateGraph.Checked = true;
			gui_cBoxUpdateGraph.CheckState = System.Windows.Forms.CheckState.Checked;
			gui_cBoxUpdateGraph.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			gui_cBoxUpdateGraph.Location = new System.Drawing.Point(22, 405);
			gui_cBoxUpdateGraph.Name = "gui_cBoxUpdateGraph";
			gui_cBoxUpdateGraph.Size = new System.Drawing.Size(148, 17);
			gui_cBoxUpdateGraph.TabIndex = 15;
			gui_cBoxUpdateGraph.Text = "update view automatically";
			gui_cBoxUpdateGraph.UseVisualStyleBackColor = true;
			gui_cBoxUpdateGraph.Visible = false;
			// 
			// gui_groupBoxAddParam
			// 
			gui_groupBoxAddParam.Controls.Add(this.comboBoxAddParam);
			gui_groupBoxAddParam.Location = new System.Drawing.Point(10, 342);
			gui_groupBoxAddParam.Name = "gui_groupBoxAddParam";
			gui_groupBoxAddParam.Size = new System.Drawing.Size(220, 55);
			gui_groupBoxAddParam.TabIndex = 19;
			gui_groupBoxAddParam.TabStop = false;
			gui_groupBoxAddParam.Text = "Additional parameters";
			//
			// comboBoxAddParam
			// 
			comboBoxAddParam.AutoCompleteCustomSource.AddRange(new string[] {
            "None"});
			comboBoxAddParam.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			comboBoxAddParam.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			comboBoxAddParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxAddParam.FormattingEnabled = true;
			comboBoxAddParam.Items.AddRange(new object[] {
            "None",
            "Radiation",
            "Modultemperatur",
            "Außentemperatur",
            "Wechselrichtertemperatur",
            "Ereignisse "});
			comboBoxAddParam.Location = new System.Drawing.Point(12, 19);
			comboBoxAddParam.Name = "comboBoxAddParam";
			comboBoxAddParam.Size = new System.Drawing.Size(195, 21);
			comboBoxAddParam.TabIndex = 0;
			comboBoxAddParam.Tag = "keine";
			comboBoxAddParam.SelectedIndexChanged +=new System.EventHandler(gui_cBoxAddParam_SelectedIndexChanged);
			// 
			// gui_groupBoxReporting
			// 
			gui_groupBoxReporting.Controls.Add(gui_rBtnYieldEuro);
			gui_groupBoxReporting.Controls.Add(gui_rBtnCO2Saving);
			gui_groupBoxReporting.Controls.Add(this.listBoxReportingInverter);
			gui_groupBoxReporting.Controls.Add(gui_rBtnYield);
			gui_groupBoxReporting.Controls.Add(gui_rBtnPower);
			gui_groupBoxReporting.Location = new System.Drawing.Point(10, 10);
			gui_groupBoxReporting.Name = "gui_groupBoxReporting";
			gui_groupBoxReporting.Size = new System.Drawing.Size(220, 228);
			gui_groupBoxReporting.TabIndex = 17;
			gui_groupBoxReporting.TabStop = false;
			gui_groupBoxReporting.Text = "Reporting";
			// 
			// gui_rBtnYieldEuro
			// 
			gui_rBtnYieldEuro.AutoSize = true;
			gui_rBtnYieldEuro.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			gui_rBtnYieldEuro.Location = new System.Drawing.Point(12, 35);
			gui_rBtnYieldEuro.Name = "gui_rBtnYieldEuro";
			gui_rBtnYieldEuro.Size = new System.Drawing.Size(57, 17);
			gui_rBtnYieldEuro.TabIndex = 2;
			gui_rBtnYieldEuro.Text = "Yield €";
			gui_rBtnYieldEuro.UseVisualStyleBackColor = true;
			gui_rBtnYieldEuro.CheckedChanged += new System.EventHandler(gui_rBtnYieldEuro_CheckedChanged);
			// 
			// gui_rBtnCO2Saving
			// 
			gui_rBtnCO2Saving.AutoSize = true;
			gui_rBtnCO2Saving.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			gui_rBtnCO2Saving.Location = new System.Drawing.Point(12, 75);
			gui_rBtnCO2Saving.Name = "gui_rBtnCO2Saving";
			gui_rBtnCO2Saving.Size = new System.Drawing.Size(80, 17);
			gui_rBtnCO2Saving.TabIndex = 3;
			gui_rBtnCO2Saving.Text = "CO2 saving";
			gui_rBtnCO2Saving.UseVisualStyleBackColor = true;
			gui_rBtnCO2Saving.CheckedChanged += new System.EventHandler(gui_rBtnCO2Saving_CheckedChanged);
			// 
			// listBoxReportingInverter
			// 
			listBoxReportingInverter.FormattingEnabled = true;
			listBoxReportingInverter.Location = new System.Drawing.Point(12, 98);
			listBoxReportingInverter.Name = "listBoxReportingInverter";
			listBoxReportingInverter.ScrollAlwaysVisible = true;
			listBoxReportingInverter.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			listBoxReportingInverter.Size = new System.Drawing.Size(195, 121);
			listBoxReportingInverter.TabIndex = 4;
			listBoxReportingInverter.SelectedIndexChanged += new System.EventHandler(gui_reportinglistBoxInverter_SelectedIndexChanged);
			// 
			// gui_rBtnYield
			// 
			gui_rBtnYield.AutoSize = true;
			gui_rBtnYield.Checked = true;
			gui_rBtnYield.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			gui_rBtnYield.Location = new System.Drawing.Point(12, 15);
			gui_rBtnYield.Name = "gui_rBtnYield";
			gui_rBtnYield.Size = new System.Drawing.Size(85, 17);
			gui_rBtnYield.TabIndex = 0;
			gui_rBtnYield.TabStop = true;
			gui_rBtnYield.Text = "Yield in kWh";
			gui_rBtnYield.UseVisualStyleBackColor = true;
			gui_rBtnYield.CheckedChanged += new System.EventHandler(gui_rBtnYield_CheckedChanged);
			// 
			// gui_rBtnPower
			// 
			gui_rBtnPower.AutoSize = true;
			gui_rBtnPower.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			gui_rBtnPower.Location = new System.Drawing.Point(12, 55);
			gui_rBtnPower.Name = "gui_rBtnPower";
			gui_rBtnPower.Size = new System.Drawing.Size(55, 17);
			gui_rBtnPower.TabIndex = 1;
			gui_rBtnPower.Text = "Power";
			gui_rBtnPower.UseVisualStyleBackColor = true;
			gui_rBtnPower.CheckedChanged += new System.EventHandler(gui_rBtnPower_CheckedChanged);
			// 
			// groupBoxGraphCtrl
			// 
			groupBoxGraphCtrl.Anchor =System.Windows.Forms.AnchorStyles.Top |System.Windows.Forms.AnchorStyles.Bottom |System.Windows.Forms.AnchorStyles.Left |System.Windows.Forms.AnchorStyles.Right;
			groupBoxGraphCtrl.Controls.Add(gui_btnBackward);
			groupBoxGraphCtrl.Controls.Add(gui_btnForward);
			groupBoxGraphCtrl.Controls.Add(this.reportingGraphCtrl);
			groupBoxGraphCtrl.Controls.Add(this.panel1);
			groupBoxGraphCtrl.Location = new System.Drawing.Point(240, 10);
			groupBoxGraphCtrl.Name = "groupBoxGraphCtrl";
			groupBoxGraphCtrl.Size = new System.Drawing.Size(500, 412);
			groupBoxGraphCtrl.TabIndex = 18;
			groupBoxGraphCtrl.TabStop = false;
			// 
			// gui_btnBackward
			// 
			gui_btnBackward.Anchor =System.Windows.Forms.AnchorStyles.Bottom |System.Windows.Forms.AnchorStyles.Left;
			gui_btnBackward.Location = new System.Drawing.Point(18, 377);
			gui_btnBackward.Name = "gui_btnBackward";
			gui_btnBackward.Size = new System.Drawing.Size(75, 23);
			gui_btnBackward.TabIndex = 2;
			gui_btnBackward.Text = "Backward";
			gui_btnBackward.UseVisualStyleBackColor = true;
			gui_btnBackward.Click +=new System.EventHandler(gui_btnBackward_Click);
			// 
			// gui_btnForward
			// 
			gui_btnForward.Anchor =System.Windows.Forms.AnchorStyles.Bottom |System.Windows.Forms.AnchorStyles.Right;
			gui_btnForward.Location = new System.Drawing.Point(406, 377);
			gui_btnForward.Name = "gui_btnForward";
			gui_btnForward.Size = new System.Drawing.Size(75, 23);
			gui_btnForward.TabIndex = 1;
			gui_btnForward.Text = "Forward";
			gui_btnForward.UseVisualStyleBackColor = true;
			gui_btnForward.Click +=new System.EventHandler(gui_btnForward_Click);
			// 
			// reportingGraphCtrl
			// 
			this.reportingGraphCtrl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.reportingGraphCtrl.EditButtons = System.Windows.Forms.MouseButtons.Left;
			this.reportingGraphCtrl.Location = new System.Drawing.Point(8, 15);
			this.reportingGraphCtrl.Name = "reportingGraphCtrl";
			this.reportingGraphCtrl.PanModifierKeys = System.Windows.Forms.Keys.Shift;
			this.reportingGraphCtrl.ScrollGrace = 0D;
			this.reportingGraphCtrl.ScrollMaxX = 0D;
			this.reportingGraphCtrl.ScrollMaxY = 0D;
			this.reportingGraphCtrl.ScrollMaxY2 = 0D;
			this.reportingGraphCtrl.ScrollMinX = 0D;
			this.reportingGraphCtrl.ScrollMinY = 0D;
			this.reportingGraphCtrl.ScrollMinY2 = 0D;
			this.reportingGraphCtrl.Size = new System.Drawing.Size(484, 356);
			this.reportingGraphCtrl.TabIndex = 0;
			this.reportingGraphCtrl.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.reportingGraphCtrl_ContextMenuBuilder);
			// 
			// panel1
			// 
			this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.gui_btnDownloadAll);
			this.panel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.panel1.Location = new System.Drawing.Point(8, 368);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(484, 38);
			this.panel1.TabIndex = 3;
			// 
			// gui_btnDownloadAll
			// 
			this.gui_btnDownloadAll.BackColor = System.Drawing.SystemColors.Control;
			this.gui_btnDownloadAll.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gui_btnDownloadAll.Location = new System.Drawing.Point(181, 9);
			this.gui_btnDownloadAll.Name = "gui_btnDownloadAll";
			this.gui_btnDownloadAll.Size = new System.Drawing.Size(127, 23);
			this.gui_btnDownloadAll.TabIndex = 0;
			this.gui_btnDownloadAll.Text = "Download all";
			this.gui_btnDownloadAll.UseVisualStyleBackColor = false;
			this.gui_btnDownloadAll.Click += new System.EventHandler(this.gui_btnDownloadAll_Click);
			// 
			// gui_groupBoxPeriod
			// 
			gui_groupBoxPeriod.Controls.Add(datePickerReporting);
			gui_groupBoxPeriod.Controls.Add(gui_rBtnWeek);
			gui_groupBoxPeriod.Controls.Add(gui_rBtnYear);
			gui_groupBoxPeriod.Controls.Add(gui_rBtnMonth);
			gui_groupBoxPeriod.Controls.Add(gui_rBtnDay);
			gui_groupBoxPeriod.Location = new System.Drawing.Point(10, 244);
			gui_groupBoxPeriod.Name = "gui_groupBoxPeriod";
			gui_groupBoxPeriod.Size = new System.Drawing.Size(220, 92);
			gui_groupBoxPeriod.TabIndex = 16;
			gui_groupBoxPeriod.TabStop = false;
			gui_groupBoxPeriod.Text = "Period";
			// 
			// datePickerReporting
			// 
			datePickerReporting.CustomFormat = "";
			datePickerReporting.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			datePickerReporting.Location = new System.Drawing.Point(12, 64);
			datePickerReporting.MaximumSize = new System.Drawing.Size(200, 20);
			datePickerReporting.MinimumSize = new System.Drawing.Size(60, 20);
			datePickerReporting.Name = "datePickerReporting";
			datePickerReporting.Size = new System.Drawing.Size(98, 20);
			datePickerReporting.TabIndex = 4;
			datePickerReporting.ValueChanged += new System.EventHandler(reportingdatePicker_ValueChanged);
			// 
			// gui_rBtnWeek
			// 
			gui_rBtnWeek.AutoSize = true;
			gui_rBtnWeek.Checked = true;
			gui_rBtnWeek.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			gui_rBtnWeek.Location = new System.Drawing.Point(115, 19);
			gui_rBtnWeek.Name = "gui_rBtnWeek";
			gui_rBtnWeek.Size = new System.Drawing.Size(54, 17);
			gui_rBtnWeek.TabIndex = 1;
			gui_rBtnWeek.TabStop = true;
			gui_rBtnWeek.Text = "Week";
			gui_rBtnWeek.UseVisualStyleBackColor = true;
			gui_rBtnWeek.CheckedChanged += new System.EventHandler(gui_rBtnWeek_CheckedChanged);
			// 
			// gui_rBtnYear
			// 
			gui_rBtnYear.AutoSize = true;
			gui_rBtnYear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			gui_rBtnYear.Location = new System.Drawing.Point(115, 42);
			gui_rBtnYear.Name = "gui_rBtnYear";
			gui_rBtnYear.Size = new System.Drawing.Size(47, 17);
			gui_rBtnYear.TabIndex = 3;
			gui_rBtnYear.Text = "Year";
			gui_rBtnYear.UseVisualStyleBackColor = true;
			gui_rBtnYear.CheckedChanged += new System.EventHandler(gui_rBtnYear_CheckedChanged);
			// 
			// gui_rBtnMonth
			// 
			gui_rBtnMonth.AutoSize = true;
			gui_rBtnMonth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			gui_rBtnMonth.Location = new System.Drawing.Point(12, 42);
			gui_rBtnMonth.Name = "gui_rBtnMonth";
			gui_rBtnMonth.Size = new System.Drawing.Size(55, 17);
			gui_rBtnMonth.TabIndex = 2;
			gui_rBtnMonth.Text = "Month";
			gui_rBtnMonth.UseVisualStyleBackColor = true;
			gui_rBtnMonth.CheckedChanged += new System.EventHandler(gui_rBtnMonth_CheckedChanged);
			// 
			// gui_rBtnDay
			// 
			gui_rBtnDay.AutoSize = true;
			gui_rBtnDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			gui_rBtnDay.Location = new System.Drawing.Point(12, 19);
			gui_rBtnDay.Name = "gui_rBtnDay";
			gui_rBtnDay.Size = new System.Drawing.Size(44, 17);
			gui_rBtnDay.TabIndex = 0;
			gui_rBtnDay.Text = "Day";
			gui_rBtnDay.UseVisualStyleBackColor = true;
			gui_rBtnDay.CheckedChanged += new System.EventHandler(gui_rBtnDay_CheckedChanged);
			// 
			// gui_tabPageExport
			// 
			gui_tabPageExport.Controls.Add(this.gui_groupBoxInverterList);
			gui_tabPageExport.Controls.Add(this.gui_btnStartExport);
			gui_tabPageExport.Controls.Add(this.gui_groupBoxColSelect);
			gui_tabPageExport.Controls.Add(this.gui_groupBoxExpFileFormat);
			gui_tabPageExport.Controls.Add(this.gui_groupBoxExpperiod);
			gui_tabPageExport.Controls.Add(this.gui_groupBoxDatatype);
			gui_tabPageExport.Location = new System.Drawing.Point(4, 22);
			gui_tabPageExport.Name = "gui_tabPageExport";
			gui_tabPageExport.Size = new System.Drawing.Size(754, 438);
			gui_tabPageExport.TabIndex = 3;
			gui_tabPageExport.Text = "Data export";
			gui_tabPageExport.UseVisualStyleBackColor = true;
			gui_tabPageExport.Enter += new System.EventHandler(this.OnTabExport_Enter);
			gui_tabPageExport.Leave += new System.EventHandler(this.OnTabExport_Leave);
			// 
			// gui_groupBoxInverterList
			// 
			this.gui_groupBoxInverterList.Controls.Add(this.listBoxExportInverterList);
			this.gui_groupBoxInverterList.Location = new System.Drawing.Point(10, 172);
			this.gui_groupBoxInverterList.Name = "gui_groupBoxInverterList";
			this.gui_groupBoxInverterList.Size = new System.Drawing.Size(210, 126);
			this.gui_groupBoxInverterList.TabIndex = 27;
			this.gui_groupBoxInverterList.TabStop = false;
			this.gui_groupBoxInverterList.Text = "Inverter List";
			// 
			// listBoxExportInverterList
			// 
			this.listBoxExportInverterList.FormattingEnabled = true;
			this.listBoxExportInverterList.Location = new System.Drawing.Point(9, 19);
			this.listBoxExportInverterList.Name = "listBoxExportInverterList";
			this.listBoxExportInverterList.ScrollAlwaysVisible = true;
			this.listBoxExportInverterList.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxExportInverterList.Size = new System.Drawing.Size(195, 95);
			this.listBoxExportInverterList.TabIndex = 28;
			this.listBoxExportInverterList.SelectedIndexChanged += new System.EventHandler(this.gui_listBoxExportInverterList_SelectedIndexChanged);
			// 
			// gui_btnStartExport
			// 
			this.gui_btnStartExport.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.gui_btnStartExport.Enabled = false;
			this.gui_btnStartExport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_btnStartExport.Location = new System.Drawing.Point(500, 397);
			this.gui_btnStartExport.Name = "gui_btnStartExport";
			this.gui_btnStartExport.Size = new System.Drawing.Size(209, 24);
			this.gui_btnStartExport.TabIndex = 22;
			this.gui_btnStartExport.Text = "Start export ";
			this.gui_btnStartExport.UseVisualStyleBackColor = true;
			this.gui_btnStartExport.Click += new System.EventHandler(this.gui_btnStartExport_Click);
			// 
			// gui_groupBoxColSelect
			// 
			this.gui_groupBoxColSelect.Anchor =System.Windows.Forms.AnchorStyles.Top |System.Windows.Forms.AnchorStyles.Bottom |System.Windows.Forms.AnchorStyles.Left |System.Windows.Forms.AnchorStyles.Right;
			this.gui_groupBoxColSelect.Controls.Add(this.gui_labelSelData);
			this.gui_groupBoxColSelect.Controls.Add(this.gui_labelAvailData);
			this.gui_groupBoxColSelect.Controls.Add(this.btnMoveDown);
			this.gui_groupBoxColSelect.Controls.Add(this.btnMoveUp);
			this.gui_groupBoxColSelect.Controls.Add(this.btnRemAll);
			this.gui_groupBoxColSelect.Controls.Add(this.btnRemOne);
			this.gui_groupBoxColSelect.Controls.Add(this.btnAddOne);
			this.gui_groupBoxColSelect.Controls.Add(this.btnAddAll);
			this.gui_groupBoxColSelect.Controls.Add(this.ListBoxSelectedColRefs);
			this.gui_groupBoxColSelect.Controls.Add(this.ListBoxAvailableColRefs);
			this.gui_groupBoxColSelect.Location = new System.Drawing.Point(229, 10);
			this.gui_groupBoxColSelect.Name = "gui_groupBoxColSelect";
			this.gui_groupBoxColSelect.Size = new System.Drawing.Size(513, 378);
			this.gui_groupBoxColSelect.TabIndex = 26;
			this.gui_groupBoxColSelect.TabStop = false;
			this.gui_groupBoxColSelect.Text = "Column selection";
			// 
			// gui_labelSelData
			// 
			this.gui_labelSelData.Anchor =System.Windows.Forms.AnchorStyles.Top |System.Windows.Forms.AnchorStyles.Bottom;
			this.gui_labelSelData.AutoSize = true;
			this.gui_labelSelData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.gui_labelSelData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelSelData.Location = new System.Drawing.Point(320, 21);
			this.gui_labelSelData.Name = "gui_labelSelData";
			this.gui_labelSelData.Size = new System.Drawing.Size(86, 13);
			this.gui_labelSelData.TabIndex = 21;
			this.gui_labelSelData.Text = "Selected data";
			// 
			// gui_labelAvailData
			// 
			this.gui_labelAvailData.Anchor =System.Windows.Forms.AnchorStyles.Top |System.Windows.Forms.AnchorStyles.Bottom;
			this.gui_labelAvailData.AutoSize = true;
			this.gui_labelAvailData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.gui_labelAvailData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelAvailData.Location = new System.Drawing.Point(69, 19);
			this.gui_labelAvailData.Name = "gui_labelAvailData";
			this.gui_labelAvailData.Size = new System.Drawing.Size(92, 13);
			this.gui_labelAvailData.TabIndex = 20;
			this.gui_labelAvailData.Text = "Available data:";
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnMoveDown.Font = new System.Drawing.Font("Arial", 8.25F);
			this.btnMoveDown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnMoveDown.Location = new System.Drawing.Point(492, 210);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(15, 49);
			this.btnMoveDown.TabIndex = 7;
			this.btnMoveDown.Text = "▼";
			this.btnMoveDown.UseVisualStyleBackColor = true;
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnMoveUp.Font = new System.Drawing.Font("Arial", 8.25F);
			this.btnMoveUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnMoveUp.Location = new System.Drawing.Point(492, 147);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(15, 49);
			this.btnMoveUp.TabIndex = 6;
			this.btnMoveUp.Text = "▲";
			this.btnMoveUp.UseVisualStyleBackColor = true;
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnRemAll
			// 
			this.btnRemAll.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnRemAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnRemAll.Location = new System.Drawing.Point(237, 244);
			this.btnRemAll.Name = "btnRemAll";
			this.btnRemAll.Size = new System.Drawing.Size(28, 28);
			this.btnRemAll.TabIndex = 4;
			this.btnRemAll.Text = "<<";
			this.btnRemAll.UseVisualStyleBackColor = true;
			this.btnRemAll.Click += new System.EventHandler(this.btnRemAll_Click);
			// 
			// btnRemOne
			// 
			this.btnRemOne.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnRemOne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnRemOne.Location = new System.Drawing.Point(237, 210);
			this.btnRemOne.Name = "btnRemOne";
			this.btnRemOne.Size = new System.Drawing.Size(28, 28);
			this.btnRemOne.TabIndex = 3;
			this.btnRemOne.Text = "<";
			this.btnRemOne.UseVisualStyleBackColor = true;
			this.btnRemOne.Click += new System.EventHandler(this.btnRemOne_Click);
			// 
			// btnAddOne
			// 
			this.btnAddOne.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAddOne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAddOne.Location = new System.Drawing.Point(237, 176);
			this.btnAddOne.Name = "btnAddOne";
			this.btnAddOne.Size = new System.Drawing.Size(28, 28);
			this.btnAddOne.TabIndex = 2;
			this.btnAddOne.Text = ">";
			this.btnAddOne.UseVisualStyleBackColor = true;
			this.btnAddOne.Click += new System.EventHandler(this.btnAddOne_Click);
			// 
			// btnAddAll
			// 
			this.btnAddAll.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAddAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAddAll.Location = new System.Drawing.Point(237, 142);
			this.btnAddAll.Name = "btnAddAll";
			this.btnAddAll.Size = new System.Drawing.Size(28, 28);
			this.btnAddAll.TabIndex = 1;
			this.btnAddAll.Text = ">>";
			this.btnAddAll.UseVisualStyleBackColor = true;
			this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
			// 
			// ListBoxSelectedColRefs
			// 
			this.ListBoxSelectedColRefs.AllowDrop = true;
			this.ListBoxSelectedColRefs.Anchor =System.Windows.Forms.AnchorStyles.Top |System.Windows.Forms.AnchorStyles.Bottom;
			this.ListBoxSelectedColRefs.FormattingEnabled = true;
			this.ListBoxSelectedColRefs.Location = new System.Drawing.Point(271, 38);
			this.ListBoxSelectedColRefs.Name = "ListBoxSelectedColRefs";
			this.ListBoxSelectedColRefs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.ListBoxSelectedColRefs.Size = new System.Drawing.Size(209, 329);
			this.ListBoxSelectedColRefs.TabIndex = 5;
			this.ListBoxSelectedColRefs.DoubleClick += new System.EventHandler(this.selListBox_DoubleClick);
			// 
			// ListBoxAvailableColRefs
			// 
			this.ListBoxAvailableColRefs.AllowDrop = true;
			this.ListBoxAvailableColRefs.Anchor =System.Windows.Forms.AnchorStyles.Top |System.Windows.Forms.AnchorStyles.Bottom;
			this.ListBoxAvailableColRefs.FormattingEnabled = true;
			this.ListBoxAvailableColRefs.Items.AddRange(new object[] {
            "Zeit",
            "Seriennummer",
            "Leistung",
            "Ertrag",
            "Temperatur",
            "AC-Spannung",
            "AC-Strom",
            "Netzfrequenz",
            "Betriebsmodus"});
			this.ListBoxAvailableColRefs.Location = new System.Drawing.Point(22, 38);
			this.ListBoxAvailableColRefs.Name = "ListBoxAvailableColRefs";
			this.ListBoxAvailableColRefs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.ListBoxAvailableColRefs.Size = new System.Drawing.Size(209, 329);
			this.ListBoxAvailableColRefs.TabIndex = 0;
			this.ListBoxAvailableColRefs.DoubleClick += new System.EventHandler(this.availListBox_DoubleClick);
			// 
			// gui_groupBoxExpFileFormat
			// 
			this.gui_groupBoxExpFileFormat.Controls.Add(this.gui_btnExportSettings);
			this.gui_groupBoxExpFileFormat.Controls.Add(this.comboBoxExpFormat);
			this.gui_groupBoxExpFileFormat.Location = new System.Drawing.Point(10, 304);
			this.gui_groupBoxExpFileFormat.Name = "gui_groupBoxExpFileFormat";
			this.gui_groupBoxExpFileFormat.Size = new System.Drawing.Size(210, 84);
			this.gui_groupBoxExpFileFormat.TabIndex = 25;
			this.gui_groupBoxExpFileFormat.TabStop = false;
			this.gui_groupBoxExpFileFormat.Text = "File format";
			// 
			// gui_btnExportSettings
			// 
			this.gui_btnExportSettings.Location = new System.Drawing.Point(18, 51);
			this.gui_btnExportSettings.Name = "gui_btnExportSettings";
			this.gui_btnExportSettings.Size = new System.Drawing.Size(174, 23);
			this.gui_btnExportSettings.TabIndex = 1;
			this.gui_btnExportSettings.Text = "Settings";
			this.gui_btnExportSettings.UseVisualStyleBackColor = true;
			this.gui_btnExportSettings.Click += new System.EventHandler(this.gui_btnExportSettings_Click);
			// 
			// comboBoxExpFormat
			// 
			this.comboBoxExpFormat.AutoCompleteCustomSource.AddRange(new string[] {
            "Excel-Dokument (*.xls)"});
			this.comboBoxExpFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.comboBoxExpFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxExpFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExpFormat.FormattingEnabled = true;
			this.comboBoxExpFormat.Items.AddRange(new object[] {
            "Excel-file (*.xls)",
            "XML-file (*.xml)",
            "Text-file (*.txt)"});
			this.comboBoxExpFormat.Location = new System.Drawing.Point(18, 23);
			this.comboBoxExpFormat.Name = "comboBoxExpFormat";
			this.comboBoxExpFormat.Size = new System.Drawing.Size(174, 21);
			this.comboBoxExpFormat.TabIndex = 0;
			this.comboBoxExpFormat.SelectedIndexChanged += new System.EventHandler(this.cBoxExpFormat_SelectedIndexChanged);
			// 
			// gui_groupBoxExpperiod
			// 
			this.gui_groupBoxExpperiod.Controls.Add(this.gui_labelTo);
			this.gui_groupBoxExpperiod.Controls.Add(this.gui_labelFrom);
			this.gui_groupBoxExpperiod.Controls.Add(this.datePickerExpEnd);
			this.gui_groupBoxExpperiod.Controls.Add(this.datePickerExpStart);
			this.gui_groupBoxExpperiod.Location = new System.Drawing.Point(10, 100);
			this.gui_groupBoxExpperiod.Name = "gui_groupBoxExpperiod";
			this.gui_groupBoxExpperiod.Size = new System.Drawing.Size(210, 65);
			this.gui_groupBoxExpperiod.TabIndex = 24;
			this.gui_groupBoxExpperiod.TabStop = false;
			this.gui_groupBoxExpperiod.Text = "Period";
			// 
			// gui_labelTo
			// 
			this.gui_labelTo.AutoSize = true;
			this.gui_labelTo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelTo.Location = new System.Drawing.Point(15, 44);
			this.gui_labelTo.Name = "gui_labelTo";
			this.gui_labelTo.Size = new System.Drawing.Size(19, 13);
			this.gui_labelTo.TabIndex = 8;
			this.gui_labelTo.Text = "to:";
			// 
			// gui_labelFrom
			// 
			this.gui_labelFrom.AutoSize = true;
			this.gui_labelFrom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelFrom.Location = new System.Drawing.Point(15, 19);
			this.gui_labelFrom.Name = "gui_labelFrom";
			this.gui_labelFrom.Size = new System.Drawing.Size(30, 13);
			this.gui_labelFrom.TabIndex = 7;
			this.gui_labelFrom.Text = "from:";
			// 
			// datePickerExpEnd
			// 
			this.datePickerExpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datePickerExpEnd.Location = new System.Drawing.Point(63, 40);
			this.datePickerExpEnd.Name = "datePickerExpEnd";
			this.datePickerExpEnd.Size = new System.Drawing.Size(93, 20);
			this.datePickerExpEnd.TabIndex = 1;
			this.datePickerExpEnd.ValueChanged += new System.EventHandler(this.dateExpEnd_ValueChanged);
			// 
			// datePickerExpStart
			// 
			this.datePickerExpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datePickerExpStart.Location = new System.Drawing.Point(63, 15);
			this.datePickerExpStart.Name = "datePickerExpStart";
			this.datePickerExpStart.Size = new System.Drawing.Size(93, 20);
			this.datePickerExpStart.TabIndex = 0;
			this.datePickerExpStart.ValueChanged += new System.EventHandler(this.dateExpStart_ValueChanged);
			// 
			// gui_groupBoxDatatype
			// 
			this.gui_groupBoxDatatype.Controls.Add(this.gui_rBtnExpDetails);
			this.gui_groupBoxDatatype.Controls.Add(this.gui_rBtnExpSum);
			this.gui_groupBoxDatatype.Controls.Add(this.gui_rBtnExpEvents);
			this.gui_groupBoxDatatype.Location = new System.Drawing.Point(10, 10);
			this.gui_groupBoxDatatype.Name = "gui_groupBoxDatatype";
			this.gui_groupBoxDatatype.Size = new System.Drawing.Size(210, 84);
			this.gui_groupBoxDatatype.TabIndex = 23;
			this.gui_groupBoxDatatype.TabStop = false;
			this.gui_groupBoxDatatype.Text = "Data type";
			// 
			// gui_rBtnExpDetails
			// 
			this.gui_rBtnExpDetails.AutoSize = true;
			this.gui_rBtnExpDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_rBtnExpDetails.Location = new System.Drawing.Point(18, 39);
			this.gui_rBtnExpDetails.Name = "gui_rBtnExpDetails";
			this.gui_rBtnExpDetails.Size = new System.Drawing.Size(57, 17);
			this.gui_rBtnExpDetails.TabIndex = 1;
			this.gui_rBtnExpDetails.Text = "Details";
			this.gui_rBtnExpDetails.UseVisualStyleBackColor = true;
			this.gui_rBtnExpDetails.CheckedChanged += new System.EventHandler(this.gui_rBtnExpDetails_CheckedChanged);
			// 
			// gui_rBtnExpSum
			// 
			this.gui_rBtnExpSum.AutoSize = true;
			this.gui_rBtnExpSum.Checked = true;
			this.gui_rBtnExpSum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_rBtnExpSum.Location = new System.Drawing.Point(18, 19);
			this.gui_rBtnExpSum.Name = "gui_rBtnExpSum";
			this.gui_rBtnExpSum.Size = new System.Drawing.Size(51, 17);
			this.gui_rBtnExpSum.TabIndex = 0;
			this.gui_rBtnExpSum.TabStop = true;
			this.gui_rBtnExpSum.Text = "Sums";
			this.gui_rBtnExpSum.UseVisualStyleBackColor = true;
			this.gui_rBtnExpSum.CheckedChanged += new System.EventHandler(this.gui_rBtnExpSum_CheckedChanged);
			// 
			// gui_rBtnExpEvents
			// 
			this.gui_rBtnExpEvents.AutoSize = true;
			this.gui_rBtnExpEvents.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_rBtnExpEvents.Location = new System.Drawing.Point(18, 59);
			this.gui_rBtnExpEvents.Name = "gui_rBtnExpEvents";
			this.gui_rBtnExpEvents.Size = new System.Drawing.Size(58, 17);
			this.gui_rBtnExpEvents.TabIndex = 2;
			this.gui_rBtnExpEvents.Text = "Events";
			this.gui_rBtnExpEvents.UseVisualStyleBackColor = true;
			this.gui_rBtnExpEvents.Visible = false;
			this.gui_rBtnExpEvents.CheckedChanged += new System.EventHandler(this.gui_rBtnExpEvents_CheckedChanged);
			// 
			// gui_tabPageSettings
			// 
			gui_tabPageSettings.Controls.Add(this.gui_tabSettings);
			gui_tabPageSettings.Location = new System.Drawing.Point(4, 22);
			gui_tabPageSettings.Name = "gui_tabPageSettings";
			gui_tabPageSettings.Size = new System.Drawing.Size(754, 438);
			gui_tabPageSettings.TabIndex = 4;
			gui_tabPageSettings.Text = "Settings";
			gui_tabPageSettings.UseVisualStyleBackColor = true;
			// 
			// gui_tabSettings
			// 
			gui_tabSettings.Anchor =System.Windows.Forms.AnchorStyles.Top |System.Windows.Forms.AnchorStyles.Bottom |System.Windows.Forms.AnchorStyles.Left |System.Windows.Forms.AnchorStyles.Right;
			gui_tabSettings.Controls.Add(gui_tabPagePVPlants);
			gui_tabSettings.Controls.Add(gui_tabPagePlantSettings);
			gui_tabSettings.Controls.Add(gui_tabPageMainSettings);
			gui_tabSettings.Location = new System.Drawing.Point(6, 6);
			gui_tabSettings.Name = "gui_tabSettings";
			gui_tabSettings.SelectedIndex = 0;
			gui_tabSettings.Size = new System.Drawing.Size(742, 419);
			gui_tabSettings.TabIndex = 3;
			gui_tabSettings.TabStop = false;
			gui_tabSettings.VisibleChanged += new System.EventHandler(gui_tabSettings_VisibleChanged);
			// 
			// gui_tabPagePVPlants
			// 
			gui_tabPagePVPlants.Controls.Add(this.gui_groupBoxLan);
			gui_tabPagePVPlants.Controls.Add(this.gui_groupBoxConnection);
			gui_tabPagePVPlants.Controls.Add(this.gui_btnConnectNow);
			gui_tabPagePVPlants.Controls.Add(this.gui_groupBoxModemConf);
			gui_tabPagePVPlants.Controls.Add(this.gui_groupBoxPlantName);
			gui_tabPagePVPlants.Controls.Add(this.gui_groupBoxPlants);
			gui_tabPagePVPlants.Location = new System.Drawing.Point(4, 22);
			gui_tabPagePVPlants.Name = "gui_tabPagePVPlants";
			gui_tabPagePVPlants.Padding = new System.Windows.Forms.Padding(3);
			gui_tabPagePVPlants.Size = new System.Drawing.Size(734, 393);
			gui_tabPagePVPlants.TabIndex = 2;
			gui_tabPagePVPlants.Text = "PV-Plants";
			gui_tabPagePVPlants.UseVisualStyleBackColor = true;
			gui_tabPagePVPlants.Enter += new System.EventHandler(this.gui_tabPagePVPlants_Enter);
			gui_tabPagePVPlants.Leave += new System.EventHandler(this.gui_tabPagePVPlants_Leave);
			// 
			// gui_groupBoxLan
			// 
			this.gui_groupBoxLan.Controls.Add(this.tBoxHostPw);
			this.gui_groupBoxLan.Controls.Add(this.tBoxHostUser);
			this.gui_groupBoxLan.Controls.Add(this.gui_labelHostPw);
			this.gui_groupBoxLan.Controls.Add(this.gui_labelHostUser);
			this.gui_groupBoxLan.Controls.Add(this.gui_labelHost);
			this.gui_groupBoxLan.Controls.Add(this.tBoxHost);
			this.gui_groupBoxLan.Location = new System.Drawing.Point(322, 74);
			this.gui_groupBoxLan.Name = "gui_groupBoxLan";
			this.gui_groupBoxLan.Size = new System.Drawing.Size(377, 75);
			this.gui_groupBoxLan.TabIndex = 21;
			this.gui_groupBoxLan.TabStop = false;
			this.gui_groupBoxLan.Text = "Lan/Wan/Web Configuration";
			this.gui_groupBoxLan.Visible = false;
			// 
			// tBoxHostPw
			// 
			this.tBoxHostPw.Location = new System.Drawing.Point(267, 46);
			this.tBoxHostPw.Name = "tBoxHostPw";
			this.tBoxHostPw.Size = new System.Drawing.Size(92, 20);
			this.tBoxHostPw.TabIndex = 5;
			// 
			// tBoxHostUser
			// 
			this.tBoxHostUser.Location = new System.Drawing.Point(87, 45);
			this.tBoxHostUser.Name = "tBoxHostUser";
			this.tBoxHostUser.Size = new System.Drawing.Size(106, 20);
			this.tBoxHostUser.TabIndex = 4;
			// 
			// gui_labelHostPw
			// 
			this.gui_labelHostPw.AutoSize = true;
			this.gui_labelHostPw.ImeMode = System.Windows.Forms.ImeMode.On;
			this.gui_labelHostPw.Location = new System.Drawing.Point(199, 48);
			this.gui_labelHostPw.Name = "gui_labelHostPw";
			this.gui_labelHostPw.Size = new System.Drawing.Size(53, 13);
			this.gui_labelHostPw.TabIndex = 3;
			this.gui_labelHostPw.Text = "Password";
			// 
			// gui_labelHostUser
			// 
			this.gui_labelHostUser.AutoSize = true;
			this.gui_labelHostUser.ImeMode = System.Windows.Forms.ImeMode.On;
			this.gui_labelHostUser.Location = new System.Drawing.Point(6, 49);
			this.gui_labelHostUser.Name = "gui_labelHostUser";
			this.gui_labelHostUser.Size = new System.Drawing.Size(55, 13);
			this.gui_labelHostUser.TabIndex = 2;
			this.gui_labelHostUser.Text = "Username";
			// 
			// gui_labelHost
			// 
			this.gui_labelHost.AutoSize = true;
			this.gui_labelHost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelHost.Location = new System.Drawing.Point(6, 22);
			this.gui_labelHost.Name = "gui_labelHost";
			this.gui_labelHost.Size = new System.Drawing.Size(65, 13);
			this.gui_labelHost.TabIndex = 1;
			this.gui_labelHost.Text = "Host/Ip Adr.";
			// 
			// tBoxHost
			// 
			this.tBoxHost.Location = new System.Drawing.Point(87, 19);
			this.tBoxHost.Name = "tBoxHost";
			this.tBoxHost.Size = new System.Drawing.Size(272, 20);
			this.tBoxHost.TabIndex = 0;
			// 
			// gui_groupBoxConnection
			// 
			this.gui_groupBoxConnection.Controls.Add(this.gui_rBtnModem);
			this.gui_groupBoxConnection.Controls.Add(this.gui_rBtnDirect);
			this.gui_groupBoxConnection.Controls.Add(this.gui_rBtnLan);
			this.gui_groupBoxConnection.Location = new System.Drawing.Point(322, 12);
			this.gui_groupBoxConnection.Name = "gui_groupBoxConnection";
			this.gui_groupBoxConnection.Padding = new System.Windows.Forms.Padding(6);
			this.gui_groupBoxConnection.Size = new System.Drawing.Size(377, 56);
			this.gui_groupBoxConnection.TabIndex = 19;
			this.gui_groupBoxConnection.TabStop = false;
			this.gui_groupBoxConnection.Text = "Connection";
			this.gui_groupBoxConnection.Visible = false;
			
			// 
			// gui_rBtnModem
			// 
			this.gui_rBtnModem.AutoSize = true;
			this.gui_rBtnModem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gui_rBtnModem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_rBtnModem.Location = new System.Drawing.Point(278, 25);
			this.gui_rBtnModem.Name = "gui_rBtnModem";
			this.gui_rBtnModem.Size = new System.Drawing.Size(59, 17);
			this.gui_rBtnModem.TabIndex = 3;
			this.gui_rBtnModem.Text = "Modem";
			this.gui_rBtnModem.UseVisualStyleBackColor = true;
			// 
			// gui_rBtnDirect
			// 
			this.gui_rBtnDirect.AutoSize = true;
			this.gui_rBtnDirect.Checked = true;
			this.gui_rBtnDirect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gui_rBtnDirect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_rBtnDirect.Location = new System.Drawing.Point(57, 25);
			this.gui_rBtnDirect.Name = "gui_rBtnDirect";
			this.gui_rBtnDirect.Size = new System.Drawing.Size(52, 17);
			this.gui_rBtnDirect.TabIndex = 0;
			this.gui_rBtnDirect.TabStop = true;
			this.gui_rBtnDirect.Text = "Direct";
			this.gui_rBtnDirect.UseVisualStyleBackColor = true;
			// 
			// gui_rBtnLan
			// 
			this.gui_rBtnLan.AutoSize = true;
			this.gui_rBtnLan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gui_rBtnLan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_rBtnLan.Location = new System.Drawing.Point(154, 25);
			this.gui_rBtnLan.Name = "gui_rBtnLan";
			this.gui_rBtnLan.Size = new System.Drawing.Size(98, 17);
			this.gui_rBtnLan.TabIndex = 1;
			this.gui_rBtnLan.Text = "Lan/Wan/Web";
			this.gui_rBtnLan.UseVisualStyleBackColor = true;
			// 
			// gui_btnConnectNow
			// 
			this.gui_btnConnectNow.Enabled = false;
			this.gui_btnConnectNow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_btnConnectNow.Location = new System.Drawing.Point(19, 359);
			this.gui_btnConnectNow.Name = "gui_btnConnectNow";
			this.gui_btnConnectNow.Size = new System.Drawing.Size(291, 23);
			this.gui_btnConnectNow.TabIndex = 0;
			this.gui_btnConnectNow.Text = "Connect now";
			this.gui_btnConnectNow.UseVisualStyleBackColor = true;
			this.gui_btnConnectNow.Click += new System.EventHandler(this.gui_btnConnectNow_Click);
			// 
			// gui_groupBoxModemConf
			// 
			this.gui_groupBoxModemConf.Controls.Add(this.gui_btnDialpara);
			this.gui_groupBoxModemConf.Controls.Add(this.gui_btnModemprop);
			this.gui_groupBoxModemConf.Controls.Add(this.tBoxModemphoneno);
			this.gui_groupBoxModemConf.Controls.Add(this.gui_cBoxAutoconnect);
			this.gui_groupBoxModemConf.Controls.Add(this.gui_cBoxIdletime);
			this.gui_groupBoxModemConf.Controls.Add(this.gui_labelIdletime);
			this.gui_groupBoxModemConf.Controls.Add(this.gui_labelModemphoneno);
			this.gui_groupBoxModemConf.Controls.Add(this.comboBoxModem);
			this.gui_groupBoxModemConf.Controls.Add(this.gui_labelModem);
			this.gui_groupBoxModemConf.Enabled = false;
			this.gui_groupBoxModemConf.Location = new System.Drawing.Point(322, 155);
			this.gui_groupBoxModemConf.Name = "gui_groupBoxModemConf";
			this.gui_groupBoxModemConf.Size = new System.Drawing.Size(377, 183);
			this.gui_groupBoxModemConf.TabIndex = 16;
			this.gui_groupBoxModemConf.TabStop = false;
			this.gui_groupBoxModemConf.Text = "Modem Configuration";
			this.gui_groupBoxModemConf.Visible = false;
			// 
			// gui_btnDialpara
			// 
			this.gui_btnDialpara.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_btnDialpara.Location = new System.Drawing.Point(247, 50);
			this.gui_btnDialpara.Name = "gui_btnDialpara";
			this.gui_btnDialpara.Size = new System.Drawing.Size(94, 23);
			this.gui_btnDialpara.TabIndex = 0;
			this.gui_btnDialpara.Text = "Dial parameter";
			this.gui_btnDialpara.UseVisualStyleBackColor = true;
			// 
			// gui_btnModemprop
			// 
			this.gui_btnModemprop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_btnModemprop.Location = new System.Drawing.Point(97, 50);
			this.gui_btnModemprop.Name = "gui_btnModemprop";
			this.gui_btnModemprop.Size = new System.Drawing.Size(89, 23);
			this.gui_btnModemprop.TabIndex = 1;
			this.gui_btnModemprop.Text = "Properties";
			this.gui_btnModemprop.UseVisualStyleBackColor = true;
			// 
			// tBoxModemphoneno
			// 
			this.tBoxModemphoneno.Location = new System.Drawing.Point(97, 85);
			this.tBoxModemphoneno.Name = "tBoxModemphoneno";
			this.tBoxModemphoneno.Size = new System.Drawing.Size(244, 20);
			this.tBoxModemphoneno.TabIndex = 2;
			// 
			// gui_cBoxAutoconnect
			// 
			this.gui_cBoxAutoconnect.ImeMode = System.Windows.Forms.ImeMode.On;
			this.gui_cBoxAutoconnect.Location = new System.Drawing.Point(97, 111);
			this.gui_cBoxAutoconnect.Name = "gui_cBoxAutoconnect";
			this.gui_cBoxAutoconnect.Size = new System.Drawing.Size(178, 17);
			this.gui_cBoxAutoconnect.TabIndex = 4;
			this.gui_cBoxAutoconnect.Text = "Auto connect after program start";
			this.gui_cBoxAutoconnect.UseVisualStyleBackColor = true;
			// 
			// gui_cBoxIdletime
			// 
			this.gui_cBoxIdletime.AutoCompleteCustomSource.AddRange(new string[] {
            "5 min"});
			this.gui_cBoxIdletime.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.gui_cBoxIdletime.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.gui_cBoxIdletime.FormattingEnabled = true;
			this.gui_cBoxIdletime.Items.AddRange(new object[] {
            "3 min",
            "5 min",
            "7 min",
            "10 min",
            "never"});
			this.gui_cBoxIdletime.Location = new System.Drawing.Point(264, 149);
			this.gui_cBoxIdletime.Name = "gui_cBoxIdletime";
			this.gui_cBoxIdletime.Size = new System.Drawing.Size(77, 21);
			this.gui_cBoxIdletime.TabIndex = 6;
			// 
			// gui_labelIdletime
			// 
			this.gui_labelIdletime.AutoSize = true;
			this.gui_labelIdletime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelIdletime.Location = new System.Drawing.Point(94, 152);
			this.gui_labelIdletime.Name = "gui_labelIdletime";
			this.gui_labelIdletime.Size = new System.Drawing.Size(169, 13);
			this.gui_labelIdletime.TabIndex = 5;
			this.gui_labelIdletime.Text = "Close connection after idle time of:";
			// 
			// gui_labelModemphoneno
			// 
			this.gui_labelModemphoneno.AutoSize = true;
			this.gui_labelModemphoneno.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelModemphoneno.Location = new System.Drawing.Point(12, 88);
			this.gui_labelModemphoneno.Name = "gui_labelModemphoneno";
			this.gui_labelModemphoneno.Size = new System.Drawing.Size(79, 13);
			this.gui_labelModemphoneno.TabIndex = 13;
			this.gui_labelModemphoneno.Text = "Phone number:";
			// 
			// comboBoxModem
			// 
			this.comboBoxModem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxModem.FormattingEnabled = true;
			this.comboBoxModem.Location = new System.Drawing.Point(97, 23);
			this.comboBoxModem.Name = "comboBoxModem";
			this.comboBoxModem.Size = new System.Drawing.Size(244, 21);
			this.comboBoxModem.TabIndex = 14;
			// 
			// gui_labelModem
			// 
			this.gui_labelModem.AutoSize = true;
			this.gui_labelModem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelModem.Location = new System.Drawing.Point(12, 26);
			this.gui_labelModem.Name = "gui_labelModem";
			this.gui_labelModem.Size = new System.Drawing.Size(45, 13);
			this.gui_labelModem.TabIndex = 11;
			this.gui_labelModem.Text = "Modem:";
			// 
			// gui_groupBoxPlantName
			// 
			this.gui_groupBoxPlantName.Controls.Add(this.labelActualPlant);
			this.gui_groupBoxPlantName.Location = new System.Drawing.Point(19, 12);
			this.gui_groupBoxPlantName.Name = "gui_groupBoxPlantName";
			this.gui_groupBoxPlantName.Size = new System.Drawing.Size(291, 39);
			this.gui_groupBoxPlantName.TabIndex = 12;
			this.gui_groupBoxPlantName.TabStop = false;
			this.gui_groupBoxPlantName.Text = "Plant name";
			// 
			// labelActualPlant
			// 
			this.labelActualPlant.AutoSize = true;
			this.labelActualPlant.Location = new System.Drawing.Point(14, 20);
			this.labelActualPlant.Name = "labelActualPlant";
			this.labelActualPlant.Size = new System.Drawing.Size(35, 13);
			this.labelActualPlant.TabIndex = 0;
			this.labelActualPlant.Text = "label1";
			// 
			// gui_groupBoxPlants
			// 
			this.gui_groupBoxPlants.Controls.Add(this.gui_btnLoad);
			this.gui_groupBoxPlants.Controls.Add(this.gui_btnCopyTo);
			this.gui_groupBoxPlants.Controls.Add(this.listViewProjects);
			this.gui_groupBoxPlants.Controls.Add(this.gui_btnOpen);
			this.gui_groupBoxPlants.Controls.Add(this.gui_btnNew);
			this.gui_groupBoxPlants.Controls.Add(this.gui_btnDelete);
			this.gui_groupBoxPlants.Location = new System.Drawing.Point(19, 58);
			this.gui_groupBoxPlants.Name = "gui_groupBoxPlants";
			this.gui_groupBoxPlants.Size = new System.Drawing.Size(291, 280);
			this.gui_groupBoxPlants.TabIndex = 8;
			this.gui_groupBoxPlants.TabStop = false;
			this.gui_groupBoxPlants.Text = "Plants";
			// 
			// gui_btnLoad
			// 
			this.gui_btnLoad.Location = new System.Drawing.Point(14, 249);
			this.gui_btnLoad.Name = "gui_btnLoad";
			this.gui_btnLoad.Size = new System.Drawing.Size(88, 23);
			this.gui_btnLoad.TabIndex = 6;
			this.gui_btnLoad.Text = "Load";
			this.gui_btnLoad.UseVisualStyleBackColor = true;
			this.gui_btnLoad.Click += new System.EventHandler(this.gui_btnLoad_Click);
			// 
			// gui_btnCopyTo
			// 
			this.gui_btnCopyTo.Enabled = false;
			this.gui_btnCopyTo.Location = new System.Drawing.Point(108, 249);
			this.gui_btnCopyTo.Name = "gui_btnCopyTo";
			this.gui_btnCopyTo.Size = new System.Drawing.Size(88, 23);
			this.gui_btnCopyTo.TabIndex = 5;
			this.gui_btnCopyTo.Text = "Copy To";
			this.gui_btnCopyTo.UseVisualStyleBackColor = true;
			this.gui_btnCopyTo.Visible = false;
			this.gui_btnCopyTo.Click += new System.EventHandler(this.gui_btnCopyTo_Click);
			// 
			// listViewProjects
			// 
			this.listViewProjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
							this.gui_colHeaderProject,
							this.gui_colHeaderLastconnect});
			this.listViewProjects.FullRowSelect = true;
			this.listViewProjects.HideSelection = false;
			this.listViewProjects.LabelEdit = true;
			this.listViewProjects.Location = new System.Drawing.Point(14, 17);
			this.listViewProjects.MultiSelect = false;
			this.listViewProjects.Name = "listViewProjects";
			this.listViewProjects.Size = new System.Drawing.Size(266, 194);
			this.listViewProjects.TabIndex = 4;
			this.listViewProjects.UseCompatibleStateImageBehavior = false;
			this.listViewProjects.View = System.Windows.Forms.View.Details;
			this.listViewProjects.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewProjects_AfterLabelEdit);
			this.listViewProjects.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.gui_lViewProjects_ColumnClick);
			this.listViewProjects.SelectedIndexChanged += new System.EventHandler(this.listViewProjects_SelectedIndexChanged);
			this.listViewProjects.DoubleClick += new System.EventHandler(this.gui_lViewProjects_DoubleClick);
			// 
			// gui_colHeaderProject
			// 
			this.gui_colHeaderProject.Name = global::PikoMasterControl2_GUI.Properties.Settings.Default.gui_colHeaderProject;
			this.gui_colHeaderProject.Width = 140;
			// 
			// gui_colHeaderLastconnect
			// 
			this.gui_colHeaderLastconnect.Name = global::PikoMasterControl2_GUI.Properties.Settings.Default.gui_colHeaderLastconnect;
			this.gui_colHeaderLastconnect.Width = 130;
			// 
			// gui_btnOpen
			// 
			this.gui_btnOpen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_btnOpen.Location = new System.Drawing.Point(14, 217);
			this.gui_btnOpen.Name = "gui_btnOpen";
			this.gui_btnOpen.Size = new System.Drawing.Size(88, 23);
			this.gui_btnOpen.TabIndex = 1;
			this.gui_btnOpen.Text = "Open";
			this.gui_btnOpen.UseVisualStyleBackColor = true;
			this.gui_btnOpen.Click += new System.EventHandler(this.gui_btnOpen_Click);
			// 
			// gui_btnNew
			// 
			this.gui_btnNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_btnNew.Location = new System.Drawing.Point(220, 217);
			this.gui_btnNew.Name = "gui_btnNew";
			this.gui_btnNew.Size = new System.Drawing.Size(60, 23);
			this.gui_btnNew.TabIndex = 2;
			this.gui_btnNew.Text = "New";
			this.gui_btnNew.UseVisualStyleBackColor = true;
			this.gui_btnNew.Click += new System.EventHandler(this.gui_btnNew_Click);
			// 
			// gui_btnDelete
			// 
			this.gui_btnDelete.Enabled = false;
			this.gui_btnDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_btnDelete.Location = new System.Drawing.Point(220, 246);
			this.gui_btnDelete.Name = "gui_btnDelete";
			this.gui_btnDelete.Size = new System.Drawing.Size(60, 23);
			this.gui_btnDelete.TabIndex = 3;
			this.gui_btnDelete.Text = "Delete";
			this.gui_btnDelete.UseVisualStyleBackColor = true;
			this.gui_btnDelete.Click += new System.EventHandler(this.gui_btnDelete_Click);
			// 
			// gui_tabPagePlantSettings
			// 
			this.gui_tabPagePlantSettings.Controls.Add(this.gui_tabPlantSettings);
			this.gui_tabPagePlantSettings.Location = new System.Drawing.Point(4, 22);
			this.gui_tabPagePlantSettings.Name = "gui_tabPagePlantSettings";
			this.gui_tabPagePlantSettings.Padding = new System.Windows.Forms.Padding(3);
			this.gui_tabPagePlantSettings.Size = new System.Drawing.Size(734, 393);
			this.gui_tabPagePlantSettings.TabIndex = 0;
			this.gui_tabPagePlantSettings.Text = "Plant Settings";
			this.gui_tabPagePlantSettings.UseVisualStyleBackColor = true;
			// 
			// gui_tabPlantSettings
			// 
			this.gui_tabPlantSettings.Controls.Add(this.gui_tabPageInverter);
			this.gui_tabPlantSettings.Controls.Add(this.gui_tabPageReimbursement);
			this.gui_tabPlantSettings.Controls.Add(this.gui_tabPageSensors);
			this.gui_tabPlantSettings.Location = new System.Drawing.Point(6, 6);
			this.gui_tabPlantSettings.Name = "gui_tabPlantSettings";
			this.gui_tabPlantSettings.SelectedIndex = 0;
			this.gui_tabPlantSettings.Size = new System.Drawing.Size(722, 381);
			this.gui_tabPlantSettings.TabIndex = 2;
			this.gui_tabPlantSettings.VisibleChanged += new System.EventHandler(this.gui_tabPlantSettings_VisibleChanged);
			//
			// gui_tabPageInverter
			// 
			gui_tabPageInverter.Controls.Add(this.gui_btnAbortAddInverter);
			gui_tabPageInverter.Controls.Add(this.gui_grpBoxPlantSettings);
			gui_tabPageInverter.Controls.Add(this.gui_btnAddInverter);
			gui_tabPageInverter.Controls.Add(this.gui_btnNWScan);
			gui_tabPageInverter.Controls.Add(this.gui_grpBoxInverterList);
			gui_tabPageInverter.Controls.Add(this.gui_grpBoxInverterSettings);
			gui_tabPageInverter.Location = new System.Drawing.Point(4, 22);
			gui_tabPageInverter.Name = "gui_tabPageInverter";
			gui_tabPageInverter.Padding = new System.Windows.Forms.Padding(3);
			gui_tabPageInverter.Size = new System.Drawing.Size(714, 355);
			gui_tabPageInverter.TabIndex = 6;
			gui_tabPageInverter.Text = "Inverter";
			gui_tabPageInverter.UseVisualStyleBackColor = true;
			gui_tabPageInverter.Enter += new System.EventHandler(this.gui_tabPageInverter_Enter);
			gui_tabPageInverter.Leave += new System.EventHandler(this.gui_tabPageInverter_Leave);
			// 
			// gui_btnAbortAddInverter
			// 
			this.gui_btnAbortAddInverter.BackColor = System.Drawing.Color.Transparent;
			this.gui_btnAbortAddInverter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_btnAbortAddInverter.Location = new System.Drawing.Point(15, 60);
			this.gui_btnAbortAddInverter.Name = "gui_btnAbortAddInverter";
			this.gui_btnAbortAddInverter.Size = new System.Drawing.Size(131, 27);
			this.gui_btnAbortAddInverter.TabIndex = 82;
			this.gui_btnAbortAddInverter.Text = "Abort adding";
			this.gui_btnAbortAddInverter.UseVisualStyleBackColor = false;
			this.gui_btnAbortAddInverter.Visible = false;
			this.gui_btnAbortAddInverter.Click += new System.EventHandler(this.gui_btnAbortAddInverter_Click);
			// 
			// gui_grpBoxPlantSettings
			// 
			this.gui_grpBoxPlantSettings.Controls.Add(this.gui_btnPPeakApply);
			this.gui_grpBoxPlantSettings.Controls.Add(this.txtBoxPPeak);
			this.gui_grpBoxPlantSettings.Controls.Add(this.gui_labelPPeak);
			this.gui_grpBoxPlantSettings.Location = new System.Drawing.Point(158, 97);
			this.gui_grpBoxPlantSettings.Name = "gui_grpBoxPlantSettings";
			this.gui_grpBoxPlantSettings.Size = new System.Drawing.Size(550, 39);
			this.gui_grpBoxPlantSettings.TabIndex = 80;
			this.gui_grpBoxPlantSettings.TabStop = false;
			this.gui_grpBoxPlantSettings.Text = "Plant Settings";
			// 
			// gui_btnPPeakApply
			// 
			this.gui_btnPPeakApply.Location = new System.Drawing.Point(330, 11);
			this.gui_btnPPeakApply.Name = "gui_btnPPeakApply";
			this.gui_btnPPeakApply.Size = new System.Drawing.Size(75, 23);
			this.gui_btnPPeakApply.TabIndex = 74;
			this.gui_btnPPeakApply.Text = "Apply";
			this.gui_btnPPeakApply.UseVisualStyleBackColor = true;
			this.gui_btnPPeakApply.Click += new System.EventHandler(this.gui_btnPPeakApply_Click);
			// 
			// txtBoxPPeak
			// 
			this.txtBoxPPeak.Location = new System.Drawing.Point(178, 13);
			this.txtBoxPPeak.Name = "txtBoxPPeak";
			this.txtBoxPPeak.Size = new System.Drawing.Size(140, 20);
			this.txtBoxPPeak.TabIndex = 73;
			// 
			// gui_labelPPeak
			// 
			this.gui_labelPPeak.AutoSize = true;
			this.gui_labelPPeak.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelPPeak.Location = new System.Drawing.Point(8, 16);
			this.gui_labelPPeak.Name = "gui_labelPPeak";
			this.gui_labelPPeak.Size = new System.Drawing.Size(51, 13);
			this.gui_labelPPeak.TabIndex = 72;
			this.gui_labelPPeak.Text = "Pac max:";
			// 
			// gui_btnAddInverter
			// 
			this.gui_btnAddInverter.Enabled = false;
			this.gui_btnAddInverter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_btnAddInverter.Location = new System.Drawing.Point(15, 11);
			this.gui_btnAddInverter.Name = "gui_btnAddInverter";
			this.gui_btnAddInverter.Size = new System.Drawing.Size(131, 48);
			this.gui_btnAddInverter.TabIndex = 55;
			this.gui_btnAddInverter.Text = "Add Inverter";
			this.gui_btnAddInverter.UseVisualStyleBackColor = true;
			this.gui_btnAddInverter.Click += new System.EventHandler(this.gui_btnAddInverter_Click);
			// 
			// gui_btnNWScan
			// 
			this.gui_btnNWScan.BackColor = System.Drawing.Color.Transparent;
			this.gui_btnNWScan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_btnNWScan.Location = new System.Drawing.Point(15, 104);
			this.gui_btnNWScan.Name = "gui_btnNWScan";
			this.gui_btnNWScan.Size = new System.Drawing.Size(131, 27);
			this.gui_btnNWScan.TabIndex = 0;
			this.gui_btnNWScan.Text = "Networkscan";
			this.gui_btnNWScan.UseVisualStyleBackColor = false;
			this.gui_btnNWScan.Visible = false;
			// 
			// gui_grpBoxInverterList
			// 
			this.gui_grpBoxInverterList.Anchor =System.Windows.Forms.AnchorStyles.Top |System.Windows.Forms.AnchorStyles.Bottom |System.Windows.Forms.AnchorStyles.Left |System.Windows.Forms.AnchorStyles.Right;
			this.gui_grpBoxInverterList.Controls.Add(this.gui_btnDeleteInverter);
			this.gui_grpBoxInverterList.Controls.Add(this.listViewInverterList);
			this.gui_grpBoxInverterList.Location = new System.Drawing.Point(6, 142);
			this.gui_grpBoxInverterList.Name = "gui_grpBoxInverterList";
			this.gui_grpBoxInverterList.Size = new System.Drawing.Size(702, 209);
			this.gui_grpBoxInverterList.TabIndex = 7;
			this.gui_grpBoxInverterList.TabStop = false;
			this.gui_grpBoxInverterList.Text = "List of inverters";
			// 
			// gui_btnDeleteInverter
			// 
			this.gui_btnDeleteInverter.Enabled = false;
			this.gui_btnDeleteInverter.Location = new System.Drawing.Point(6, 182);
			this.gui_btnDeleteInverter.Name = "gui_btnDeleteInverter";
			this.gui_btnDeleteInverter.Size = new System.Drawing.Size(75, 23);
			this.gui_btnDeleteInverter.TabIndex = 1;
			this.gui_btnDeleteInverter.Text = "Delete";
			this.gui_btnDeleteInverter.UseVisualStyleBackColor = true;
			this.gui_btnDeleteInverter.Click += new System.EventHandler(this.gui_btnDeleteInverter_Click);
			// 
			// listViewInverterList
			// 
			this.listViewInverterList.AllowColumnResize = true;
			this.listViewInverterList.AllowMultiselect = false;
			this.listViewInverterList.AlternateBackground = System.Drawing.Color.DarkGreen;
			this.listViewInverterList.AlternatingColors = false;
			this.listViewInverterList.AutoHeight = true;
			this.listViewInverterList.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.listViewInverterList.BackgroundStretchToFit = true;
		}
		#endregion
	}
}
