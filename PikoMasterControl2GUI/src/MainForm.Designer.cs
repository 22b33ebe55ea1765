using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;

namespace PikoMasterControl2_GUI
{
    public partial class MainForm : Form
    {
        void InitializeComponentPart4()
        {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		grpBoxModem.Enabled = false;
		grpBoxModem.Location = new System.Drawing.Point(322, 71);
		grpBoxModem.Name = "grpBoxModem";
		grpBoxModem.Size = new System.Drawing.Size(377, 183);
		grpBoxModem.TabIndex = 16;
		grpBoxModem.TabStop = false;
		grpBoxModem.Text = "Modem Configuration";
		// 
		// btnDialProp
		// 
		btnDialProp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		btnDialProp.Location = new System.Drawing.Point(247, 50);
		btnDialProp.Name = "btnDialProp";
		btnDialProp.Size = new System.Drawing.Size(94, 23);
		btnDialProp.TabIndex = 0;
		btnDialProp.Text = "Dial parameter";
		btnDialProp.UseVisualStyleBackColor = true;
		// 
		// btnModemProp
		// 
		btnModemProp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		btnModemProp.Location = new System.Drawing.Point(97, 50);
		btnModemProp.Name = "btnModemProp";
		btnModemProp.Size = new System.Drawing.Size(89, 23);
		btnModemProp.TabIndex = 1;
		btnModemProp.Text = "Properties";
		btnModemProp.UseVisualStyleBackColor = true;
		// 
		// tBoxPhoneNr
		// 
		tBoxPhoneNr.Location = new System.Drawing.Point(97, 85);
		tBoxPhoneNr.Name = "tBoxPhoneNr";
		tBoxPhoneNr.Size = new System.Drawing.Size(244, 20);
		tBoxPhoneNr.TabIndex = 2;
		// 
		// cBoxModemAutoConnect
		// 
		cBoxModemAutoConnect.ImeMode = System.Windows.Forms.ImeMode.On;
		cBoxModemAutoConnect.Location = new System.Drawing.Point(97, 111);
		cBoxModemAutoConnect.Name = "cBoxModemAutoConnect";
		cBoxModemAutoConnect.Size = new System.Drawing.Size(178, 17);
		cBoxModemAutoConnect.TabIndex = 4;
		cBoxModemAutoConnect.Text = "Auto connect after program start";
		cBoxModemAutoConnect.UseVisualStyleBackColor = true;
		// 
		// cBoxAutoDisconnect
		// 
		cBoxAutoDisconnect.AutoCompleteCustomSource.AddRange(new string[] {
																			"5 min"});
		cBoxAutoDisconnect.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		cBoxAutoDisconnect.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		cBoxAutoDisconnect.FormattingEnabled = true;
		cBoxAutoDisconnect.Items.AddRange(new object[] {
																"3 min",
																"5 min",
																"7 min",
																"10 min",
																"never"});
		cBoxAutoDisconnect.Location = new System.Drawing.Point(264, 149);
		cBoxAutoDisconnect.Name = "cBoxAutoDisconnect";
		cBoxAutoDisconnect.Size = new System.Drawing.Size(77, 21);
		cBoxAutoDisconnect.TabIndex = 6;
		// 
		// label24
		// 
		label24.AutoSize = true;
		label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label24.Location = new System.Drawing.Point(94, 152);
		label24.Name = "label24";
		label24.Size = new System.Drawing.Size(169, 13);
		label24.TabIndex = 5;
		label24.Text = "Close connection after idle time of:";
		// 
		// label27
		// 
		label27.AutoSize = true;
		label27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label27.Location = new System.Drawing.Point(12, 88);
		label27.Name = "label27";
		label27.Size = new System.Drawing.Size(79, 13);
		label27.TabIndex = 13;
		label27.Text = "Phone number:";
		// 
		// cBoxModems
		// 
		cBoxModems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cBoxModems.FormattingEnabled = true;
		cBoxModems.Location = new System.Drawing.Point(97, 23);
		cBoxModems.Name = "cBoxModems";
		cBoxModems.Size = new System.Drawing.Size(244, 21);
		cBoxModems.TabIndex = 14;
		// 
		// label43
		// 
		label43.AutoSize = true;
		label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label43.Location = new System.Drawing.Point(12, 26);
		label43.Name = "label43";
		label43.Size = new System.Drawing.Size(45, 13);
		label43.TabIndex = 11;
		label43.Text = "Modem:";
		// 
		// grpBoxPlantName
		// 
		grpBoxPlantName.Controls.Add(tBoxProjectName);
		grpBoxPlantName.Location = new System.Drawing.Point(19, 12);
		grpBoxPlantName.Name = "grpBoxPlantName";
		grpBoxPlantName.Size = new System.Drawing.Size(291, 56);
		grpBoxPlantName.TabIndex = 12;
		grpBoxPlantName.TabStop = false;
		grpBoxPlantName.Text = "Plant name";
		// 
		// tBoxProjectName
		// 
		tBoxProjectName.Location = new System.Drawing.Point(25, 22);
		tBoxProjectName.Name = "tBoxProjectName";
		tBoxProjectName.Size = new System.Drawing.Size(236, 20);
		tBoxProjectName.TabIndex = 0;
		// 
		// grpBoxLanguage
		// 
		grpBoxLanguage.Controls.Add(label3);
		grpBoxLanguage.Controls.Add(cBoxLanguage);
		grpBoxLanguage.Location = new System.Drawing.Point(19, 282);
		grpBoxLanguage.Name = "grpBoxLanguage";
		grpBoxLanguage.Size = new System.Drawing.Size(291, 56);
		grpBoxLanguage.TabIndex = 10;
		grpBoxLanguage.TabStop = false;
		grpBoxLanguage.Text = "Language settings";
		// 
		// label3
		// 
		label3.AutoSize = true;
		label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label3.Location = new System.Drawing.Point(16, 24);
		label3.Name = "label3";
		label3.Size = new System.Drawing.Size(58, 13);
		label3.TabIndex = 10;
		label3.Text = "Language:";
		// 
		// cBoxLanguage
		// 
		cBoxLanguage.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		cBoxLanguage.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		cBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cBoxLanguage.FormattingEnabled = true;
		cBoxLanguage.Items.AddRange(new object[] {
																"Deutsch",
																"English"});
		cBoxLanguage.Location = new System.Drawing.Point(117, 21);
		cBoxLanguage.Name = "cBoxLanguage";
		cBoxLanguage.Size = new System.Drawing.Size(149, 21);
		cBoxLanguage.TabIndex = 0;
		// 
		// grpBoxPlant
		// 
		grpBoxPlant.Controls.Add(btnProjectOpen);
		grpBoxPlant.Controls.Add(btnProjectNew);
		grpBoxPlant.Controls.Add(btnProjectDelete);
		grpBoxPlant.Location = new System.Drawing.Point(19, 72);
		grpBoxPlant.Name = "grpBoxPlant";
		grpBoxPlant.Size = new System.Drawing.Size(291, 205);
		grpBoxPlant.TabIndex = 8;
		grpBoxPlant.TabStop = false;
		grpBoxPlant.Text = "Plants";
		// 
		// btnProjectOpen
		// 
		btnProjectOpen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		btnProjectOpen.Location = new System.Drawing.Point(35, 174);
		btnProjectOpen.Name = "btnProjectOpen";
		btnProjectOpen.Size = new System.Drawing.Size(70, 23);
		btnProjectOpen.TabIndex = 1;
		btnProjectOpen.Text = "Open";
		btnProjectOpen.UseVisualStyleBackColor = true;
		// 
		// btnProjectNew
		// 
		btnProjectNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		btnProjectNew.Location = new System.Drawing.Point(110, 174);
		btnProjectNew.Name = "btnProjectNew";
		btnProjectNew.Size = new System.Drawing.Size(70, 23);
		btnProjectNew.TabIndex = 2;
		btnProjectNew.Text = "New";
		btnProjectNew.UseVisualStyleBackColor = true;
		// 
		// btnProjectDelete
		// 
		btnProjectDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		btnProjectDelete.Location = new System.Drawing.Point(185, 174);
		btnProjectDelete.Name = "btnProjectDelete";
		btnProjectDelete.Size = new System.Drawing.Size(70, 23);
		btnProjectDelete.TabIndex = 3;
		btnProjectDelete.Text = "Delete";
		btnProjectDelete.UseVisualStyleBackColor = true;
		// 
		// tabAllowance
		// 
		tabAllowance.Controls.Add(groupBox18);
		tabAllowance.Controls.Add(groupBox13);
		tabAllowance.Location = new System.Drawing.Point(4, 22);
		tabAllowance.Name = "tabAllowance";
		tabAllowance.Padding = new System.Windows.Forms.Padding(3);
		tabAllowance.Size = new System.Drawing.Size(734, 393);
		tabAllowance.TabIndex = 3;
		tabAllowance.Text = "Reimbursement";
		tabAllowance.UseVisualStyleBackColor = true;
		// 
		// groupBox18
		// 
		groupBox18.Controls.Add(grpBoxCustom);
		groupBox18.Controls.Add(rBtnEEGAllowance);
		groupBox18.Controls.Add(rBtnBlanketAllowance);
		groupBox18.Controls.Add(grpBoxEEG);
		groupBox18.Location = new System.Drawing.Point(18, 6);
		groupBox18.Name = "groupBox18";
		groupBox18.Size = new System.Drawing.Size(693, 311);
		groupBox18.TabIndex = 29;
		groupBox18.TabStop = false;
		groupBox18.Text = "Reimbursement";
		// 
		// grpBoxCustom
		// 
		grpBoxCustom.Controls.Add(btnDeleteLine);
		grpBoxCustom.Controls.Add(btnNewLine);
		grpBoxCustom.Enabled = false;
		grpBoxCustom.Location = new System.Drawing.Point(214, 54);
		grpBoxCustom.Name = "grpBoxCustom";
		grpBoxCustom.Size = new System.Drawing.Size(375, 251);
		grpBoxCustom.TabIndex = 27;
		grpBoxCustom.TabStop = false;
		// 
		// btnDeleteLine
		// 
		btnDeleteLine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		btnDeleteLine.Location = new System.Drawing.Point(215, 224);
		btnDeleteLine.Name = "btnDeleteLine";
		btnDeleteLine.Size = new System.Drawing.Size(90, 21);
		btnDeleteLine.TabIndex = 2;
		btnDeleteLine.Text = "Delete column";
		btnDeleteLine.UseVisualStyleBackColor = true;
		// 
		// btnNewLine
		// 
		btnNewLine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		btnNewLine.Location = new System.Drawing.Point(62, 224);
		btnNewLine.Name = "btnNewLine";
		btnNewLine.Size = new System.Drawing.Size(90, 21);
		btnNewLine.TabIndex = 1;
		btnNewLine.Text = "New column";
		btnNewLine.UseVisualStyleBackColor = true;
		// 
		// rBtnEEGAllowance
		// 
		rBtnEEGAllowance.AutoSize = true;
		rBtnEEGAllowance.Checked = true;
		rBtnEEGAllowance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		rBtnEEGAllowance.Location = new System.Drawing.Point(25, 19);
		rBtnEEGAllowance.Name = "rBtnEEGAllowance";
		rBtnEEGAllowance.Size = new System.Drawing.Size(163, 30);
		rBtnEEGAllowance.TabIndex = 0;
		rBtnEEGAllowance.TabStop = true;
		rBtnEEGAllowance.Text = "Reimbursement according to \r\nGerman EEG Novelle";
		rBtnEEGAllowance.UseVisualStyleBackColor = true;
		// 
		// rBtnBlanketAllowance
		// 
		rBtnBlanketAllowance.AutoSize = true;
		rBtnBlanketAllowance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		rBtnBlanketAllowance.Location = new System.Drawing.Point(214, 26);
		rBtnBlanketAllowance.Name = "rBtnBlanketAllowance";
		rBtnBlanketAllowance.Size = new System.Drawing.Size(262, 17);
		rBtnBlanketAllowance.TabIndex = 1;
		rBtnBlanketAllowance.Text = "Manual definition of reimbursement and timeframes";
		rBtnBlanketAllowance.UseVisualStyleBackColor = true;
		// 
		// grpBoxEEG
		// 
		grpBoxEEG.Controls.Add(label46);
		grpBoxEEG.Controls.Add(tBoxEEGAllowance);
		grpBoxEEG.Controls.Add(label44);
		grpBoxEEG.Controls.Add(cBoxStartupYear);
		grpBoxEEG.Controls.Add(label20);
		grpBoxEEG.Controls.Add(tBoxPlantSize);
		grpBoxEEG.Controls.Add(rBtnOpenLand);
		grpBoxEEG.Controls.Add(rBtnFacade);
		grpBoxEEG.Controls.Add(rBtnRoof);
		grpBoxEEG.Controls.Add(label19);
		grpBoxEEG.Controls.Add(label18);
		grpBoxEEG.Controls.Add(label15);
		grpBoxEEG.Location = new System.Drawing.Point(11, 54);
		grpBoxEEG.Name = "grpBoxEEG";
		grpBoxEEG.Size = new System.Drawing.Size(197, 251);
		grpBoxEEG.TabIndex = 26;
		grpBoxEEG.TabStop = false;
		// 
		// label46
		// 
		label46.AutoSize = true;
		label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label46.Location = new System.Drawing.Point(151, 201);
		label46.Name = "label46";
		label46.Size = new System.Drawing.Size(44, 13);
		label46.TabIndex = 30;
		label46.Text = "ct/kWh";
		// 
		// tBoxEEGAllowance
		// 
		tBoxEEGAllowance.Location = new System.Drawing.Point(106, 198);
		tBoxEEGAllowance.Name = "tBoxEEGAllowance";
		tBoxEEGAllowance.ReadOnly = true;
		tBoxEEGAllowance.Size = new System.Drawing.Size(44, 20);
		tBoxEEGAllowance.TabIndex = 29;
		// 
		// label44
		// 
		label44.AutoSize = true;
		label44.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label44.Location = new System.Drawing.Point(17, 201);
		label44.Name = "label44";
		label44.Size = new System.Drawing.Size(83, 13);
		label44.TabIndex = 28;
		label44.Text = "Reimbursement:";
		// 
		// cBoxStartupYear
		// 
		cBoxStartupYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cBoxStartupYear.FormattingEnabled = true;
		cBoxStartupYear.Items.AddRange(new object[] {
																"2004",
																"2005",
																"2006",
																"2007",
																"2008",
																"2009"});
		cBoxStartupYear.Location = new System.Drawing.Point(106, 160);
		cBoxStartupYear.Name = "cBoxStartupYear";
		cBoxStartupYear.Size = new System.Drawing.Size(71, 21);
		cBoxStartupYear.TabIndex = 4;
		cBoxStartupYear.Tag = "2007";
		// 
		// label20
		// 
		label20.AutoSize = true;
		label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label20.Location = new System.Drawing.Point(156, 124);
		label20.Name = "label20";
		label20.Size = new System.Drawing.Size(24, 13);
		label20.TabIndex = 27;
		label20.Text = "kW";
		// 
		// tBoxPlantSize
		// 
		tBoxPlantSize.Location = new System.Drawing.Point(106, 121);
		tBoxPlantSize.MaxLength = 6;
		tBoxPlantSize.Name = "tBoxPlantSize";
		tBoxPlantSize.Size = new System.Drawing.Size(44, 20);
		tBoxPlantSize.TabIndex = 3;
		tBoxPlantSize.Text = "0";
		tBoxPlantSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// rBtnOpenLand
		// 
		rBtnOpenLand.AutoSize = true;
		rBtnOpenLand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		rBtnOpenLand.Location = new System.Drawing.Point(106, 78);
		rBtnOpenLand.Name = "rBtnOpenLand";
		rBtnOpenLand.Size = new System.Drawing.Size(73, 17);
		rBtnOpenLand.TabIndex = 2;
		rBtnOpenLand.Text = "Open field";
		rBtnOpenLand.UseVisualStyleBackColor = true;
		// 
		// rBtnFacade
		// 
		rBtnFacade.AutoSize = true;
		rBtnFacade.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		rBtnFacade.Location = new System.Drawing.Point(106, 55);
		rBtnFacade.Name = "rBtnFacade";
		rBtnFacade.Size = new System.Drawing.Size(61, 17);
		rBtnFacade.TabIndex = 1;
		rBtnFacade.Text = "Facade";
		rBtnFacade.UseVisualStyleBackColor = true;
		// 
		// rBtnRoof
		// 
		rBtnRoof.AutoSize = true;
		rBtnRoof.Checked = true;
		rBtnRoof.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		rBtnRoof.Location = new System.Drawing.Point(106, 32);
		rBtnRoof.Name = "rBtnRoof";
		rBtnRoof.Size = new System.Drawing.Size(48, 17);
		rBtnRoof.TabIndex = 0;
		rBtnRoof.TabStop = true;
		rBtnRoof.Text = "Roof";
		rBtnRoof.UseVisualStyleBackColor = true;
		// 
		// label19
		// 
		label19.AutoSize = true;
		label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label19.Location = new System.Drawing.Point(16, 163);
		label19.Name = "label19";
		label19.Size = new System.Drawing.Size(82, 13);
		label19.TabIndex = 22;
		label19.Text = "Year of start-up:";
		// 
		// label18
		// 
		label18.AutoSize = true;
		label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label18.Location = new System.Drawing.Point(16, 124);
		label18.Name = "label18";
		label18.Size = new System.Drawing.Size(55, 13);
		label18.TabIndex = 21;
		label18.Text = "Plant size:";
		// 
		// label15
		// 
		label15.AutoSize = true;
		label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label15.Location = new System.Drawing.Point(16, 16);
		label15.Name = "label15";
		label15.Size = new System.Drawing.Size(98, 13);
		label15.TabIndex = 20;
		label15.Text = "Installation of plant:";
		// 
		// groupBox13
		// 
		groupBox13.Controls.Add(lbCO2Factor);
		groupBox13.Controls.Add(tBoxStartYield);
		groupBox13.Controls.Add(lbStartYield);
		groupBox13.Controls.Add(label33);
		groupBox13.Controls.Add(tBoxCO2Factor);
		groupBox13.Controls.Add(label29);
		groupBox13.Location = new System.Drawing.Point(18, 319);
		groupBox13.Name = "groupBox13";
		groupBox13.Size = new System.Drawing.Size(693, 47);
		groupBox13.TabIndex = 28;
		groupBox13.TabStop = false;
		groupBox13.Text = "Definition of variables";
		// 
		// lbCO2Factor
		// 
		lbCO2Factor.AutoSize = true;
		lbCO2Factor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		lbCO2Factor.Location = new System.Drawing.Point(16, 19);
		lbCO2Factor.Name = "lbCO2Factor";
		lbCO2Factor.Size = new System.Drawing.Size(101, 13);
		lbCO2Factor.TabIndex = 6;
		lbCO2Factor.Text = "CO2-emission factor";
		// 
		// tBoxStartYield
		// 
		tBoxStartYield.Location = new System.Drawing.Point(457, 16);
		tBoxStartYield.Name = "tBoxStartYield";
		tBoxStartYield.Size = new System.Drawing.Size(62, 20);
		tBoxStartYield.TabIndex = 4;
		tBoxStartYield.Text = "0";
		// 
		// lbStartYield
		// 
		lbStartYield.AutoSize = true;
		lbStartYield.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		lbStartYield.Location = new System.Drawing.Point(326, 20);
		lbStartYield.Name = "lbStartYield";
		lbStartYield.Size = new System.Drawing.Size(127, 13);
		lbStartYield.TabIndex = 5;
		lbStartYield.Text = "Start value for yield count";
		// 
		// label33
		// 
		label33.AutoSize = true;
		label33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label33.Location = new System.Drawing.Point(525, 19);
		label33.Name = "label33";
		label33.Size = new System.Drawing.Size(30, 13);
		label33.TabIndex = 3;
		label33.Text = "kWh";
		// 
		// tBoxCO2Factor
		// 
		tBoxCO2Factor.Location = new System.Drawing.Point(143, 16);
		tBoxCO2Factor.Name = "tBoxCO2Factor";
		tBoxCO2Factor.Size = new System.Drawing.Size(62, 20);
		tBoxCO2Factor.TabIndex = 1;
		tBoxCO2Factor.Text = "0.5";
		// 
		// label29
		// 
		label29.AutoSize = true;
		label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label29.Location = new System.Drawing.Point(211, 19);
		label29.Name = "label29";
		label29.Size = new System.Drawing.Size(77, 13);
		label29.TabIndex = 0;
		label29.Text = "kg CO2 / kWh";
		// 
		// tabMisc
		// 
		tabMisc.Controls.Add(groupBox2);
		tabMisc.Controls.Add(groupBox12);
		tabMisc.Location = new System.Drawing.Point(4, 22);
		tabMisc.Name = "tabMisc";
		tabMisc.Padding = new System.Windows.Forms.Padding(3);
		tabMisc.Size = new System.Drawing.Size(734, 393);
		tabMisc.TabIndex = 0;
		tabMisc.Text = "Others";
		tabMisc.UseVisualStyleBackColor = true;
		// 
		// groupBox2
		// 
		groupBox2.Controls.Add(label2);
		groupBox2.Controls.Add(tBoxBurstTimeout);
		groupBox2.Controls.Add(label12);
		groupBox2.Controls.Add(cBoxFitBurstMode);
		groupBox2.Controls.Add(label6);
		groupBox2.Controls.Add(tBoxNumError);
		groupBox2.Controls.Add(label5);
		groupBox2.Location = new System.Drawing.Point(22, 153);
		groupBox2.Name = "groupBox2";
		groupBox2.Size = new System.Drawing.Size(348, 115);
		groupBox2.TabIndex = 3;
		groupBox2.TabStop = false;
		groupBox2.Text = "Fehlerbehandlung";
		// 
		// label2
		// 
		label2.AutoSize = true;
		label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label2.Location = new System.Drawing.Point(287, 81);
		label2.Name = "label2";
		label2.Size = new System.Drawing.Size(20, 13);
		label2.TabIndex = 6;
		label2.Text = "ms";
		// 
		// tBoxBurstTimeout
		// 
		tBoxBurstTimeout.Location = new System.Drawing.Point(242, 78);
		tBoxBurstTimeout.Name = "tBoxBurstTimeout";
		tBoxBurstTimeout.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		tBoxBurstTimeout.Size = new System.Drawing.Size(39, 20);
		tBoxBurstTimeout.TabIndex = 5;
		tBoxBurstTimeout.Text = "2000";
		// 
		// label12
		// 
		label12.AutoSize = true;
		label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label12.Location = new System.Drawing.Point(12, 81);
		label12.Name = "label12";
		label12.Size = new System.Drawing.Size(125, 13);
		label12.TabIndex = 4;
		label12.Text = "Timeout für Burst-Modus:";
		// 
		// cBoxFitBurstMode
		// 
		cBoxFitBurstMode.AutoSize = true;
		cBoxFitBurstMode.Checked = true;
		cBoxFitBurstMode.CheckState = System.Windows.Forms.CheckState.Checked;
		cBoxFitBurstMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		cBoxFitBurstMode.Location = new System.Drawing.Point(242, 55);
		cBoxFitBurstMode.Name = "cBoxFitBurstMode";
		cBoxFitBurstMode.Size = new System.Drawing.Size(15, 14);
		cBoxFitBurstMode.TabIndex = 3;
		cBoxFitBurstMode.UseVisualStyleBackColor = true;
		// 
		// label6
		// 
		label6.AutoSize = true;
		label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label6.Location = new System.Drawing.Point(12, 55);
		label6.Name = "label6";
		label6.Size = new System.Drawing.Size(187, 13);
		label6.TabIndex = 2;
		label6.Text = "Burst-Größe an Verbindung anpassen:";
		// 
		// tBoxNumError
		// 
		tBoxNumError.Location = new System.Drawing.Point(242, 26);
		tBoxNumError.Name = "tBoxNumError";
		tBoxNumError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		tBoxNumError.Size = new System.Drawing.Size(39, 20);
		tBoxNumError.TabIndex = 1;
		tBoxNumError.Text = "5";
		// 
		// label5
		// 
		label5.AutoSize = true;
		label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label5.Location = new System.Drawing.Point(12, 29);
		label5.Name = "label5";
		label5.Size = new System.Drawing.Size(162, 13);
		label5.TabIndex = 0;
		label5.Text = "Anzahl Fehler bis Fehlermeldung:";
		// 
		// groupBox12
		// 
		groupBox12.Controls.Add(cBoxMaxDetails);
		groupBox12.Controls.Add(label13);
		groupBox12.Controls.Add(cBoxMaxReqEntries);
		groupBox12.Controls.Add(cBoxAvgInterval);
		groupBox12.Controls.Add(label11);
		groupBox12.Controls.Add(label10);
		groupBox12.Location = new System.Drawing.Point(22, 15);
		groupBox12.Name = "groupBox12";
		groupBox12.Size = new System.Drawing.Size(348, 122);
		groupBox12.TabIndex = 2;
		groupBox12.TabStop = false;
		groupBox12.Text = "File format";
		// 
		// cBoxMaxDetails
		// 
		cBoxMaxDetails.AutoSize = true;
		cBoxMaxDetails.Checked = true;
		cBoxMaxDetails.CheckState = System.Windows.Forms.CheckState.Checked;
		cBoxMaxDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		cBoxMaxDetails.Location = new System.Drawing.Point(242, 93);
		cBoxMaxDetails.Name = "cBoxMaxDetails";
		cBoxMaxDetails.Size = new System.Drawing.Size(15, 14);
		cBoxMaxDetails.TabIndex = 7;
		cBoxMaxDetails.UseVisualStyleBackColor = true;
		// 
		// label13
		// 
		label13.AutoSize = true;
		label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label13.Location = new System.Drawing.Point(12, 93);
		label13.Name = "label13";
		label13.Size = new System.Drawing.Size(178, 13);
		label13.TabIndex = 23;
		label13.Text = "Detaildownload von max. 30 Tagen:";
		// 
		// cBoxMaxReqEntries
		// 
		cBoxMaxReqEntries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cBoxMaxReqEntries.FormattingEnabled = true;
		cBoxMaxReqEntries.Items.AddRange(new object[] {
																"1",
																"5",
																"10",
																"20",
																"50",
																"100"});
		cBoxMaxReqEntries.Location = new System.Drawing.Point(242, 58);
		cBoxMaxReqEntries.Name = "cBoxMaxReqEntries";
		cBoxMaxReqEntries.Size = new System.Drawing.Size(49, 21);
		cBoxMaxReqEntries.TabIndex = 22;
		// 
		// cBoxAvgInterval
		// 
		cBoxAvgInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cBoxAvgInterval.FormattingEnabled = true;
		cBoxAvgInterval.Items.AddRange(new object[] {
																"0 = alle Daten",
																"5 Minuten",
																"10 Minuten",
																"20 Minuten",
																"1 Stunde"});
		cBoxAvgInterval.Location = new System.Drawing.Point(242, 25);
		cBoxAvgInterval.Name = "cBoxAvgInterval";
		cBoxAvgInterval.Size = new System.Drawing.Size(91, 21);
		cBoxAvgInterval.TabIndex = 21;
		// 
		// label11
		// 
		label11.AutoSize = true;
		label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label11.Location = new System.Drawing.Point(12, 61);
		label11.Name = "label11";
		label11.Size = new System.Drawing.Size(146, 13);
		label11.TabIndex = 1;
		label11.Text = "Maximal data records at once";
		// 
		// label10
		// 
		label10.AutoSize = true;
		label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label10.Location = new System.Drawing.Point(12, 28);
		label10.Name = "label10";
		label10.Size = new System.Drawing.Size(144, 13);
		label10.TabIndex = 0;
		label10.Text = "Interval of reading detail data";
		// 
		// prjName
		// 
		prjName.Text = "name";
		prjName.Width = 146;
		// 
		// prjLastConnect
		// 
		prjLastConnect.Text = "Last connection";
		prjLastConnect.Width = 129;
		// 
		// prjButtons
		// 
		prjButtons.Text = "";
		prjButtons.Width = 0;
		// 
		// colDummy
		// 
		colDummy.Width = 0;
		// 
		// colDateStart
		// 
		colDateStart.Text = "Start date";
		colDateStart.Width = 95;
		// 
		// colDateEnd
		// 
		colDateEnd.Text = "End date";
		colDateEnd.Width = 95;
		// 
		// colAllowance
		// 
		colAllowance.Text = "Reimbursement in Cent per kWh";
		colAllowance.Width = 168;
		// 
		// columnHeader1
		// 
		columnHeader1.Text = "name";
		columnHeader1.Width = 146;
		// 
		// columnHeader2
		// 
		columnHeader2.Text = "Last connection";
		columnHeader2.Width = 129;
		// 
		// columnHeader3
		// 
		columnHeader3.Text = "";
		columnHeader3.Width = 0;
		// 
		// columnHeader4
		// 
		columnHeader4.Width = 0;
		// 
		// columnHeader5
		// 
		columnHeader5.Text = "Start date";
		columnHeader5.Width = 95;
		// 
		// columnHeader6
		// 
		columnHeader6.Text = "End date";
		columnHeader6.Width = 95;
		// 
		// columnHeader7
		// 
		columnHeader7.Text = "Reimbursement in Cent per kWh";
		columnHeader7.Width = 168;
		// 
		// serial
		// 
		serial.Text = "Serial number";
		serial.Width = 117;
		// 
		// protocol
		// 
		protocol.Text = "Prot.";
		protocol.Width = 0;
		// 
		// devicecat
		// 
		devicecat.Text = "Device cat.";
		devicecat.Width = 0;
		// 
		// subcat
		// 
		subcat.Text = "Sub cat.";
		subcat.Width = 0;
		// 
		// number
		// 
		number.Text = "No.";
		number.Width = 0;
		// 
		// timebase
		// 
		timebase.Text = "Time base";
		timebase.Width = 0;
		// 
		// inverterip
		// 
		inverterip.DisplayIndex = 12;
		inverterip.Text = "Inverter  IP";
		inverterip.Width = 110;
		// 
		// name
		// 
		name.DisplayIndex = 6;
		name.Text = "Name";
		name.Width = 127;
		// 
		// color
		// 
		color.DisplayIndex = 7;
		color.Text = "Color";
		color.Width = 95;
		// 
		// ppeak
		// 
		ppeak.DisplayIndex = 8;
		ppeak.Text = "Pac max [W]";
		ppeak.Width = 84;
		// 
		// infoicon
		// 
		infoicon.DisplayIndex = 9;
		infoicon.Text = "Info";
		infoicon.Width = 0;
		// 
		// active
		// 
		active.DisplayIndex = 10;
		active.Text = "Active";
		active.Width = 49;
		// 
		// colAlarm
		// 
		colAlarm.DisplayIndex = 11;
		colAlarm.Text = "Alarm";
		colAlarm.Width = 46;
		// 
		// columnHeader8
		// 
		columnHeader8.Text = "name";
		columnHeader8.Width = 146;
		// 
		// columnHeader9
		// 
		columnHeader9.Text = "Last connection";
		columnHeader9.Width = 129;
		// 
		// columnHeader10
		// 
		columnHeader10.Text = "";
		columnHeader10.Width = 0;
		// 
		// columnHeader11
		// 
		columnHeader11.Text = "name";
		columnHeader11.Width = 146;
		// 
		// columnHeader12
		// 
		columnHeader12.Text = "Last connection";
		columnHeader12.Width = 129;
		// 
		// columnHeader13
		// 
		columnHeader13.Text = "";
		columnHeader13.Width = 0;
		// 
		// columnHeader14
		// 
		columnHeader14.Text = "name";
		columnHeader14.Width = 146;
		// 
		// columnHeader15
		// 
		columnHeader15.Text = "Last connection";
		columnHeader15.Width = 129;
		// 
		// columnHeader16
		// 
		columnHeader16.Text = "";
		columnHeader16.Width = 0;
		// 
		// timerProgressbar
		// 
		timerProgressbar.Interval = 300;
		timerProgressbar.Tick += new System.EventHandler(OnProgressbarTimerTick);
		// 
		// timerExport
		// 
		timerExport.Interval = 250;
		timerExport.Tick += new System.EventHandler(timerExport_Tick);
		// 
		// openFileDialogProject
		// 
		openFileDialogProject.FileName = "openFileDialog1";
		// 
		// backgroundWorkerAddInverter
		// 
		backgroundWorkerAddInverter.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerAddInverter_DoWork);
		backgroundWorkerAddInverter.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerAddInverter_RunWorkerCompleted);
		// 
		// backgroundWorkerDownloadData
		// 
		backgroundWorkerDownloadData.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerDownloadData_DoWork);
		backgroundWorkerDownloadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerDownloadData_RunWorkerCompleted);
		// 
		// timerCurrent
		// 
		timerCurrent.Interval = 1000;
		timerCurrent.Tick += new System.EventHandler(timerCurrent_Tick);
		// 
		// timerInfo
		// 
		timerInfo.Interval = 5000;
		timerInfo.Tick += new System.EventHandler(timerInfo_Tick);
		// 
		// backgroundWorkerConnect
		// 
		backgroundWorkerConnect.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerConnect_DoWork);
		backgroundWorkerConnect.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerConnect_RunWorkerCompleted);
		// 
		// backgroundWorkerInitProject
		// 
		backgroundWorkerInitProject.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerInitProject_DoWork);
		backgroundWorkerInitProject.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerInitProject_RunWorkerCompleted);
		// 
		// pictureBoxIcon
		// 
		pictureBoxIcon.BackColor = System.Drawing.Color.Transparent;
		pictureBoxIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		pictureBoxIcon.Location = new System.Drawing.Point(15, 32);
		pictureBoxIcon.MaximumSize = new System.Drawing.Size(390, 43);
		pictureBoxIcon.Name = "pictureBoxIcon";
		pictureBoxIcon.Size = new System.Drawing.Size(110, 11);
		pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		pictureBoxIcon.TabIndex = 94;
		pictureBoxIcon.TabStop = false;
		// 
		// backgroundWorkerInsertData
		// 
		backgroundWorkerInsertData.WorkerReportsProgress = true;
		backgroundWorkerInsertData.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerInsertData_DoWork);
		backgroundWorkerInsertData.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerInsertData_ProgressChanged);
		backgroundWorkerInsertData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerInsertData_RunWorkerCompleted);
		// 
		// backgroundWorkerCheckInverter
		// 
		backgroundWorkerCheckInverter.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerCheckInverter_DoWork);
		backgroundWorkerCheckInverter.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerCheckInverter_RunWorkerCompleted);
		// 
		// openFileDialogInfoPic
		// 
		openFileDialogInfoPic.FileName = "openFileDialog1";
		// 
		// toolTipGlobal
		// 
		toolTipGlobal.AutoPopDelay = 50000;
		toolTipGlobal.InitialDelay = 500;
		toolTipGlobal.ReshowDelay = 100;
		toolTipGlobal.ShowAlways = true;
		// 
		// backgroundWorkerGetOnlineData
		// 
		backgroundWorkerGetOnlineData.WorkerSupportsCancellation = true;
		backgroundWorkerGetOnlineData.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerGetOnlineData_DoWork);
		backgroundWorkerGetOnlineData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerGetOnlineData_RunWorkerCompleted);
		// 
		// timerGetOnlineData
		// 
		timerGetOnlineData.Interval = 5000;
		timerGetOnlineData.Tick += new System.EventHandler(timerGetOnlineData_Tick);
		// 
		// timerStart
		// 
		timerStart.Tick += new System.EventHandler(timerStart_Tick);
		// 
		// toolTipWizard
		// 
		toolTipWizard.AutomaticDelay = 200;
		toolTipWizard.IsBalloon = true;
		toolTipWizard.ToolTipTitle = "Wizard:";
		// 
		// timerWizardEnd
		// 
		timerWizardEnd.Interval = 7000;
		timerWizardEnd.Tick += new System.EventHandler(timerWizardEnd_Tick);
		// 
		// timerGUIControl
		// 
		timerGUIControl.Interval = 200;
		timerGUIControl.Tick += new System.EventHandler(timerGUIControl_Tick);
		// 
		// backgroundWorkerStartDialog
		// 
		backgroundWorkerStartDialog.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerStartDialog_DoWork);
		// 
		// MainForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
		this.ClientSize = new System.Drawing.Size(792, 573);
		this.Controls.Add(pictureBoxLogo);
		this.Controls.Add(gui_btnCancelDownl);
		this.Controls.Add(pictureBoxIcon);
		this.Controls.Add(labelVersionshort);
		this.Controls.Add(gui_labelPercent);
		this.Controls.Add(ProgressBar);
		this.Controls.Add(gui_labelState);
		this.Controls.Add(gui_labelStatus);
		this.Controls.Add(tabControlMain);
		this.DoubleBuffered = true;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MinimumSize = new System.Drawing.Size(800, 600);
		this.Name = "MainForm";
		this.Text = "PIKO Master Control V2.0";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(MainForm_FormClosing);
		this.Load += new System.EventHandler(MainForm_Load);
		tabControlMain.ResumeLayout(false);
		gui_tabPageInformation.ResumeLayout(false);
		gui_tabPageInformation.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(pictureBoxHint)).EndInit();
		gui_groupBoxRegistration.ResumeLayout(false);
		gui_groupBoxRegistration.PerformLayout();
		groupBoxPictureInfo.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(picBoxInfo)).EndInit();
		gui_tabPageCurrent.ResumeLayout(false);
		gui_tabPageCurrent.PerformLayout();
		gui_groupBoxDisplay.ResumeLayout(false);
		gui_groupBoxDisplay.PerformLayout();
		groupBoxDetailsLview.ResumeLayout(false);
		groupBoxOnlinestate.ResumeLayout(false);
		gui_tabPageReporting.ResumeLayout(false);
		gui_tabPageReporting.PerformLayout();
		gui_groupBoxAddParam.ResumeLayout(false);
		gui_groupBoxReporting.ResumeLayout(false);
		gui_groupBoxReporting.PerformLayout();
		groupBoxGraphCtrl.ResumeLayout(false);
		panel1.ResumeLayout(false);
		gui_groupBoxPeriod.ResumeLayout(false);
		gui_groupBoxPeriod.PerformLayout();
		gui_tabPageExport.ResumeLayout(false);
		gui_groupBoxInverterList.ResumeLayout(false);
		gui_groupBoxColSelect.ResumeLayout(false);
		gui_groupBoxColSelect.PerformLayout();
		gui_groupBoxExpFileFormat.ResumeLayout(false);
		gui_groupBoxExpperiod.ResumeLayout(false);
		gui_groupBoxExpperiod.PerformLayout();
		gui_groupBoxDatatype.ResumeLayout(false);
		gui_groupBoxDatatype.PerformLayout();
		gui_tabPageSettings.ResumeLayout(false);
		gui_tabSettings.ResumeLayout(false);
		gui_tabPagePVPlants.ResumeLayout(false);
		gui_groupBoxLan.ResumeLayout(false);
		gui_groupBoxLan.PerformLayout();
		gui_groupBoxConnection.ResumeLayout(false);
		gui_groupBoxConnection.PerformLayout();
		gui_groupBoxModemConf.ResumeLayout(false);
		gui_groupBoxModemConf.PerformLayout();
		gui_groupBoxPlantName.ResumeLayout(false);
		gui_groupBoxPlantName.PerformLayout();
		gui_groupBoxPlants.ResumeLayout(false);
		gui_tabPagePlantSettings.ResumeLayout(false);
		gui_tabPlantSettings.ResumeLayout(false);
		gui_tabPageInverter.ResumeLayout(false);
		gui_grpBoxPlantSettings.ResumeLayout(false);
		gui_grpBoxPlantSettings.PerformLayout();
		gui_grpBoxInverterList.ResumeLayout(false);
		gui_grpBoxInverterSettings.ResumeLayout(false);
		gui_grpBoxInverterSettings.PerformLayout();
		gui_tabPageReimbursement.ResumeLayout(false);
		gui_grpBoxReimbursement.ResumeLayout(false);
		gui_grpBoxReimbursement.PerformLayout();
		grpBoxManualAllowance.ResumeLayout(false);
		grpBoxEEGAllowance.ResumeLayout(false);
		grpBoxEEGAllowance.PerformLayout();
		gui_groupBoxVarDef.ResumeLayout(false);
		gui_groupBoxVarDef.PerformLayout();
		gui_tabPageSensors.ResumeLayout(false);
		gui_groupBoxModTemp.ResumeLayout(false);
		gui_groupBoxModTemp.PerformLayout();
		gui_groupBoxRadiation.ResumeLayout(false);
		gui_groupBoxRadiation.PerformLayout();
		gui_groupBoxEnvTemp.ResumeLayout(false);
		gui_groupBoxEnvTemp.PerformLayout();
		gui_groupBoxImpCount.ResumeLayout(false);
		gui_groupBoxImpCount.PerformLayout();
		gui_tabPageMainSettings.ResumeLayout(false);
		gui_groupBoxProgramSettings.ResumeLayout(false);
		gui_groupBoxProgramSettings.PerformLayout();
		gui_groupBoxLanguage.ResumeLayout(false);
		gui_groupBoxLanguage.PerformLayout();
		gui_groupBoxExpertSettings.ResumeLayout(false);
		gui_groupBoxExpertSettings.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
		subTabControl.ResumeLayout(false);
		tabConnection.ResumeLayout(false);
		grpBoxConnection.ResumeLayout(false);
		grpBoxConnection.PerformLayout();
		grpBoxDownload.ResumeLayout(false);
		grpBoxDownload.PerformLayout();
		grpBoxModem.ResumeLayout(false);
		grpBoxModem.PerformLayout();
		grpBoxPlantName.ResumeLayout(false);
		grpBoxPlantName.PerformLayout();
		grpBoxLanguage.ResumeLayout(false);
		grpBoxLanguage.PerformLayout();
		grpBoxPlant.ResumeLayout(false);
		tabAllowance.ResumeLayout(false);
		groupBox18.ResumeLayout(false);
		groupBox18.PerformLayout();
		grpBoxCustom.ResumeLayout(false);
		grpBoxEEG.ResumeLayout(false);
		grpBoxEEG.PerformLayout();
		groupBox13.ResumeLayout(false);
		groupBox13.PerformLayout();
		tabMisc.ResumeLayout(false);
		groupBox2.ResumeLayout(false);
		groupBox2.PerformLayout();
		groupBox12.ResumeLayout(false);
		groupBox12.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
        }
    }
}
