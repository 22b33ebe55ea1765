/*
 * Backs a modal dialog for editing one inverter's settings, including four optional analog inputs
 * with a type, unit, factor, offset and name. The caller fills the public fields and controls,
 * then shows the form; Load translates the texts, fills the analog type lists and, for an existing
 * inverter, copies the stored custom analog settings into the matching group boxes. The checkbox
 * and type-list handlers keep each analog group's enabled state and unit text consistent. The OK
 * handler validates the analog inputs and the hidden PAC max box and only then sets DialogResult,
 * so the caller reads the controls back afterwards.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using BradaBex.structures;
using BradaBex.db_functions;
using BradaBex.config_functions;
using BradaBex.driver_functions;

namespace PikoMasterControl2_GUI
{
    public partial class gui_FormInverterSettings : Form
    {
        #region member vars public

        /// <summary>
        /// When true, Load makes the connection fields read-only and skips loading stored custom
        /// analog settings.
        /// </summary>
        public bool m_bIsNewInverter;

        /// <summary>
        /// Used for every translated text, the default graph color and the data descriptions that
        /// hold the custom analog settings; it must be set before the form loads, because Load
        /// dereferences it.
        /// </summary>
        public pmc_db_functions m_dbHandler;

        /// <summary>
        /// Only its InitialWait value is read, and only when the form loads.
        /// </summary>
        public pmc_mainConfig m_mcMainConfig;

        /// <summary>
        /// Used only by the retrieve button handler to query the inverter.
        /// </summary>
        public pmc_driver_wrapper m_dDriver;

        /// <summary>
        /// Identifies the inverter both when reading stored custom analog values and when querying
        /// the driver; an empty string skips the custom-value loading in Load.
        /// </summary>
        public string m_szSerialNumber;

        /// <summary>
        /// Matched against the fixed texts of the inverter type list when the form loads.
        /// </summary>
        public string m_szInverterType;

        #endregion

        #region constructors

        /// <summary>
        /// Only builds the controls; the public m_ fields stay unset until the caller assigns them,
        /// and they must be in place before the form is shown.
        /// </summary>
        public gui_FormInverterSettings()
        {
            InitializeComponent();
        }
        #endregion

        #region privtae member functions

        private void setInverterTypeComboBox()
        {
            // Each index matches the position of the same text in the item list the designer adds,
            // e.g. "PIKO 3.6" is the third item, so index 2. If that list is reordered, these
            // numbers must change with it.
            switch (m_szInverterType)
            {
                case "---":
                    this.comboBoxInvType.SelectedIndex = 0;
                    break;
                case "PIKO 4.2":
                    this.comboBoxInvType.SelectedIndex = 3;
                    break;
                case "PIKO 5.5":
                    this.comboBoxInvType.SelectedIndex = 4;
                    break;
                case "PIKO 8.3":
                    this.comboBoxInvType.SelectedIndex = 5;
                    break;
                case "PIKO 10.1":
                    this.comboBoxInvType.SelectedIndex = 6;
                    break;
                case "PIKO 7.0":
                    this.comboBoxInvType.SelectedIndex = 7;
                    break;
                case "PIKO 3.0":
                    this.comboBoxInvType.SelectedIndex = 1;
                    break;
                case "PIKO 3.6":
                    this.comboBoxInvType.SelectedIndex = 2;
                    break;
                // An unknown type or a null string selects "---" at index 0 instead of leaving the
                // typed default text "PIKO 4.2".
                default:
                    this.comboBoxInvType.SelectedIndex = 0;
                    break;
            }
        }
        #endregion

        #region event handler

        private void gui_FormInverterSettings_Load(object sender, EventArgs e)
        {
            // Translates the form's texts and tooltips before anything else, so the later steps
            // work on translated controls.
            this.m_dbHandler.translateControl(this.toolTipGlobal,this, m_mcMainConfig.InitialWait);
            // The items are added in the order Radiation, Temperature, Custom for every list,
            // because the type handlers and the unit switch below rely on indexes 0, 1 and 2
            // meaning exactly that. They must exist before any SelectedIndex is set, or setting it
            // would be out of range.
            this.comboBoxAnalog1Type.Items.Add(this.m_dbHandler.translate("Str_AnalogRadiation", "Radiation"));
            this.comboBoxAnalog1Type.Items.Add(this.m_dbHandler.translate("Str_AnalogTemperature", "Temperature"));
            this.comboBoxAnalog1Type.Items.Add(this.m_dbHandler.translate("Str_AnalogCustom", "Custom"));
            this.comboBoxAnalog2Type.Items.Add(this.m_dbHandler.translate("Str_AnalogRadiation", "Radiation"));
            this.comboBoxAnalog2Type.Items.Add(this.m_dbHandler.translate("Str_AnalogTemperature", "Temperature"));
            this.comboBoxAnalog2Type.Items.Add(this.m_dbHandler.translate("Str_AnalogCustom", "Custom"));
            this.comboBoxAnalog3Type.Items.Add(this.m_dbHandler.translate("Str_AnalogRadiation", "Radiation"));
            this.comboBoxAnalog3Type.Items.Add(this.m_dbHandler.translate("Str_AnalogTemperature", "Temperature"));
            this.comboBoxAnalog3Type.Items.Add(this.m_dbHandler.translate("Str_AnalogCustom", "Custom"));
            this.comboBoxAnalog4Type.Items.Add(this.m_dbHandler.translate("Str_AnalogRadiation", "Radiation"));
            this.comboBoxAnalog4Type.Items.Add(this.m_dbHandler.translate("Str_AnalogTemperature", "Temperature"));
            this.comboBoxAnalog4Type.Items.Add(this.m_dbHandler.translate("Str_AnalogCustom", "Custom"));

            // The designer starts the box with a system color, so the configured default color is
            // used only when the caller has set the box to Transparent.
            if (this.pictureBoxInverterColor.BackColor == Color.Transparent)
            {
                this.pictureBoxInverterColor.BackColor = this.m_dbHandler.ConfigDB.InverterColor;
            }

            // Runs after translation so the selected type index is applied to the final item list.
            this.setInverterTypeComboBox();

            // With no data descriptions there is nothing to store custom analog settings in, so
            // the four inputs cannot be switched on.
            if (this.m_dbHandler.DetailsDDHash.Count == 0)
            {
                this.gui_cBoxAnalog1Conn.Enabled = false;
                this.gui_cBoxAnalog2Conn.Enabled = false;
                this.gui_cBoxAnalog3Conn.Enabled = false;
                this.gui_cBoxAnalog4Conn.Enabled = false;
            }

            if (this.m_bIsNewInverter)
            {
                // A new inverter's address, credentials and ports are shown but cannot be edited
                // here.
                this.txtBoxPassword.ReadOnly = true;
                this.txtBoxUserName.ReadOnly = true;
                this.txtBoxOnlinePort.ReadOnly = true;
                this.txtBoxDownloadPort.ReadOnly = true;
                this.txtBoxInverterAddress.ReadOnly = true;
            }

            if (this.m_szSerialNumber != "" && !this.m_bIsNewInverter)
            {
                // Only data descriptions whose column reference starts with "analog" and that are
                // marked custom are used; other entries are skipped.
                Hashtable dataDescriptionHash = this.m_dbHandler.DetailsDDHash;
                // first check if the data description for analog 1 to 4 is custom
                // and get the stored custom settings
                if (dataDescriptionHash != null)
                {
                    foreach (DataDescription dataDescription in dataDescriptionHash.Values)
                    {
                        if (dataDescription.ColRef.StartsWith("analog") && dataDescription.IsCustomDD)
                        {
                            // Takes the single character after the six-letter "analog" prefix as
                            // the input number, e.g. "analog3" gives 3, which then selects
                            // gui_groupBoxAnalog3 and its child controls.
                            int analogNumber = Convert.ToInt32(dataDescription.ColRef.Substring(6, 1));

                            double factor;
                            double offset;

                            // Inputs that have no stored values for this serial number are left
                            // unchecked and disabled.
                            if (dataDescription.getCustomValues(this.m_szSerialNumber, out factor, out offset))
                            {
                                string unit = dataDescription.CustomizedUnit(this.m_szSerialNumber);
                                string name = dataDescription.CustomizedColRef(this.m_szSerialNumber);

                                // The control names built here must equal the Name values set in
                                // the designer, since Controls[string] looks controls up by that
                                // name.
                                string gui_checkBoxAnalog = "gui_cBoxAnalog" + analogNumber + "Conn";
                                string textBoxAnalog = "tBoxAnalog" + analogNumber;
                                string textBoxAnalogName = textBoxAnalog + "_Name";
                                string textBoxAnalogUnit = textBoxAnalog + "_Unit";
                                string textBoxAnalogOffset = textBoxAnalog + "_Offset";
                                string textBoxAnalogFactor = textBoxAnalog + "_Factor";
                                string comboBoxAnalogType = "comboBoxAnalog" + analogNumber + "Type";

                                string gui_groupBoxAnalog = "gui_groupBoxAnalog" + analogNumber;
                                GroupBox currentGroupBox;

                                // The group box is a child of the form, while the checkbox, text
                                // boxes and list are children of the group box, so two lookups are
                                // needed.
                                currentGroupBox = (GroupBox)this.Controls[gui_groupBoxAnalog];

                                ((CheckBox)currentGroupBox.Controls[gui_checkBoxAnalog]).Checked = true;
                                ((TextBox)currentGroupBox.Controls[textBoxAnalogName]).Text = name;
                                // Checking the box above has already enabled the group and
                                // selected index 0, which wrote "W/m²" into the unit box. This
                                // switch then picks the real type from the stored unit, e.g. "°C"
                                // gives index 1 and any other unit gives Custom at index 2, which
                                // enables the unit box and clears it.
                                switch (unit)
                                {
                                    case "W/m²":
                                        ((ComboBox)currentGroupBox.Controls[comboBoxAnalogType]).SelectedIndex = 0;
                                        break;
                                    case "°C":
                                        ((ComboBox)currentGroupBox.Controls[comboBoxAnalogType]).SelectedIndex = 1;
                                        break;
                                    default:
                                        ((ComboBox)currentGroupBox.Controls[comboBoxAnalogType]).SelectedIndex = 2;
                                        break;
                                }

                                ((TextBox)currentGroupBox.Controls[textBoxAnalogUnit]).Text = unit;
                                ((TextBox)currentGroupBox.Controls[textBoxAnalogOffset]).Text = offset.ToString();
                                ((TextBox)currentGroupBox.Controls[textBoxAnalogFactor]).Text = factor.ToString();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checking the input enables its fields except the unit, whose state is left to the type
        /// handler, and resets the type to index 0, so any earlier unit text is replaced by "W/m²".
        /// Unchecking disables every field, the unit included.
        /// </summary>
        private void gui_cBoxAnalog1Conn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.gui_cBoxAnalog1Conn.Checked)
            {
                this.gui_labelAnalog1_Factor.Enabled = true;
                this.gui_labelAnalog1_Name.Enabled = true;
                this.gui_labelAnalog1_Offset.Enabled = true;
                this.gui_labelAnalog1_Type.Enabled = true;

                this.comboBoxAnalog1Type.Enabled = true;
                this.comboBoxAnalog1Type.SelectedIndex = 0;
                this.tBoxAnalog1_Factor.Enabled = true;
                this.tBoxAnalog1_Name.Enabled = true;
                this.tBoxAnalog1_Offset.Enabled = true;
            }
            else
            {
                this.gui_labelAnalog1_Factor.Enabled = false;
                this.gui_labelAnalog1_Name.Enabled = false;
                this.gui_labelAnalog1_Offset.Enabled = false;
                this.gui_labelAnalog1_Type.Enabled = false;
                this.gui_labelAnalog1_Unit.Enabled = false;

                this.comboBoxAnalog1Type.Enabled = false;
                this.tBoxAnalog1_Factor.Enabled = false;
                this.tBoxAnalog1_Name.Enabled = false;
                this.tBoxAnalog1_Offset.Enabled = false;
                this.tBoxAnalog1_Unit.Enabled = false;
            }
        }


        /// <summary>
        /// Same rules as for analog input 1, applied to the controls of input 2.
        /// </summary>
        private void gui_cBoxAnalog2Conn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.gui_cBoxAnalog2Conn.Checked)
            {
                this.gui_labelAnalog2_Factor.Enabled = true;
                this.gui_labelAnalog2_Name.Enabled = true;
                this.gui_labelAnalog2_Offset.Enabled = true;
                this.gui_labelAnalog2_Type.Enabled = true;

                this.comboBoxAnalog2Type.Enabled = true;
                this.comboBoxAnalog2Type.SelectedIndex = 0;
                this.tBoxAnalog2_Factor.Enabled = true;
                this.tBoxAnalog2_Name.Enabled = true;
                this.tBoxAnalog2_Offset.Enabled = true;
            }
            else
            {
                this.gui_labelAnalog2_Factor.Enabled = false;
                this.gui_labelAnalog2_Name.Enabled = false;
                this.gui_labelAnalog2_Offset.Enabled = false;
                this.gui_labelAnalog2_Type.Enabled = false;
                this.gui_labelAnalog2_Unit.Enabled = false;

                this.comboBoxAnalog2Type.Enabled = false;
                this.tBoxAnalog2_Factor.Enabled = false;
                this.tBoxAnalog2_Name.Enabled = false;
                this.tBoxAnalog2_Offset.Enabled = false;
                this.tBoxAnalog2_Unit.Enabled = false;
            }
        }

        /// <summary>
        /// Same rules as for analog input 1, applied to the controls of input 3.
        /// </summary>
        private void gui_cBoxAnalog3Conn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.gui_cBoxAnalog3Conn.Checked)
            {
                this.gui_labelAnalog3_Factor.Enabled = true;
                this.gui_labelAnalog3_Name.Enabled = true;
                this.gui_labelAnalog3_Offset.Enabled = true;
                this.gui_labelAnalog3_Type.Enabled = true;

                this.comboBoxAnalog3Type.Enabled = true;
                this.comboBoxAnalog3Type.SelectedIndex = 0;
                this.tBoxAnalog3_Factor.Enabled = true;
                this.tBoxAnalog3_Name.Enabled = true;
                this.tBoxAnalog3_Offset.Enabled = true;
            }
            else
            {
                this.gui_labelAnalog3_Factor.Enabled = false;
                this.gui_labelAnalog3_Name.Enabled = false;
                this.gui_labelAnalog3_Offset.Enabled = false;
                this.gui_labelAnalog3_Type.Enabled = false;
                this.gui_labelAnalog3_Unit.Enabled = false;

                this.comboBoxAnalog3Type.Enabled = false;
                this.tBoxAnalog3_Factor.Enabled = false;
                this.tBoxAnalog3_Name.Enabled = false;
                this.tBoxAnalog3_Offset.Enabled = false;
                this.tBoxAnalog3_Unit.Enabled = false;
            }
        }

        /// <summary>
        /// Same rules as for analog input 1, applied to the controls of input 4.
        /// </summary>
        private void gui_cBoxAnalog4Conn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.gui_cBoxAnalog4Conn.Checked)
            {
                this.gui_labelAnalog4_Factor.Enabled = true;
                this.gui_labelAnalog4_Name.Enabled = true;
                this.gui_labelAnalog4_Offset.Enabled = true;
                this.gui_labelAnalog4_Type.Enabled = true;

                this.comboBoxAnalog4Type.Enabled = true;
                this.comboBoxAnalog4Type.SelectedIndex = 0;
                this.tBoxAnalog4_Factor.Enabled = true;
                this.tBoxAnalog4_Name.Enabled = true;
                this.tBoxAnalog4_Offset.Enabled = true;
            }
            else
            {
                this.gui_labelAnalog4_Factor.Enabled = false;
                this.gui_labelAnalog4_Name.Enabled = false;
                this.gui_labelAnalog4_Offset.Enabled = false;
                this.gui_labelAnalog4_Type.Enabled = false;
                this.gui_labelAnalog4_Unit.Enabled = false;

                this.comboBoxAnalog4Type.Enabled = false;
                this.tBoxAnalog4_Factor.Enabled = false;
                this.tBoxAnalog4_Name.Enabled = false;
                this.tBoxAnalog4_Offset.Enabled = false;
                this.tBoxAnalog4_Unit.Enabled = false;
            }
        }

        /// <summary>
        /// Radiation and Temperature fix the unit text and lock the unit box. Custom unlocks it and
        /// empties it, so the user must type a unit before OK passes validation. An index of -1 (no
        /// selection) changes nothing.
        /// </summary>
        private void comboBoxAnalog1Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.comboBoxAnalog1Type.SelectedIndex)
            {
                case 0:
                    this.gui_labelAnalog1_Unit.Enabled = false;
                    this.tBoxAnalog1_Unit.Enabled = false;
                    this.tBoxAnalog1_Unit.Text = "W/m²";
                    break;
                case 1:
                    this.gui_labelAnalog1_Unit.Enabled = false;
                    this.tBoxAnalog1_Unit.Enabled = false;
                    this.tBoxAnalog1_Unit.Text = "°C";
                    break;
                case 2:
                    this.gui_labelAnalog1_Unit.Enabled = true;
                    this.tBoxAnalog1_Unit.Enabled = true;
                    this.tBoxAnalog1_Unit.Text = "";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same mapping as for analog input 1, applied to the unit controls of input 2.
        /// </summary>
        private void comboBoxAnalog2Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.comboBoxAnalog2Type.SelectedIndex)
            {
                case 0:
                    this.gui_labelAnalog2_Unit.Enabled = false;
                    this.tBoxAnalog2_Unit.Enabled = false;
                    this.tBoxAnalog2_Unit.Text = "W/m²";
                    break;
                case 1:
                    this.gui_labelAnalog2_Unit.Enabled = false;
                    this.tBoxAnalog2_Unit.Enabled = false;
                    this.tBoxAnalog2_Unit.Text = "°C";
                    break;
                case 2:
                    this.gui_labelAnalog2_Unit.Enabled = true;
                    this.tBoxAnalog2_Unit.Enabled = true;
                    this.tBoxAnalog2_Unit.Text = "";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same mapping as for analog input 1, applied to the unit controls of input 3.
        /// </summary>
        private void comboBoxAnalog3Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.comboBoxAnalog3Type.SelectedIndex)
            {
                case 0:
                    this.gui_labelAnalog3_Unit.Enabled = false;
                    this.tBoxAnalog3_Unit.Enabled = false;
                    this.tBoxAnalog3_Unit.Text = "W/m²";
                    break;
                case 1:
                    this.gui_labelAnalog3_Unit.Enabled = false;
                    this.tBoxAnalog3_Unit.Enabled = false;
                    this.tBoxAnalog3_Unit.Text = "°C";
                    break;
                case 2:
                    this.gui_labelAnalog3_Unit.Enabled = true;
                    this.tBoxAnalog3_Unit.Enabled = true;
                    this.tBoxAnalog3_Unit.Text = "";
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Same mapping as for analog input 1, applied to the unit controls of input 4.
        /// </summary>
        private void comboBoxAnalog4Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.comboBoxAnalog4Type.SelectedIndex)
            {
                case 0:
                    this.gui_labelAnalog4_Unit.Enabled = false;
                    this.tBoxAnalog4_Unit.Enabled = false;
                    this.tBoxAnalog4_Unit.Text = "W/m²";
                    break;
                case 1:
                    this.gui_labelAnalog4_Unit.Enabled = false;
                    this.tBoxAnalog4_Unit.Enabled = false;
                    this.tBoxAnalog4_Unit.Text = "°C";
                    break;
                case 2:
                    this.gui_labelAnalog4_Unit.Enabled = true;
                    this.tBoxAnalog4_Unit.Enabled = true;
                    this.tBoxAnalog4_Unit.Text = "";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the color dialog on the current color, so cancelling keeps it and OK replaces it.
        /// </summary>
        private void pictureBoxInverterColor_DoubleClick(object sender, EventArgs e)
        {
            this.colorDialogInverter.Color = this.pictureBoxInverterColor.BackColor;
            if (this.colorDialogInverter.ShowDialog() == DialogResult.OK)
            {
                this.pictureBoxInverterColor.BackColor = this.colorDialogInverter.Color;
            }
        }
        #endregion

        /// <summary>
        /// Returns 0 when every checked analog input is complete and numeric, 1 when a field is
        /// empty and 2 when factor or offset does not parse. Unchecked inputs are ignored. Each
        /// checked input can overwrite the result, so the last failing input decides it: input 1
        /// empty and input 3 with factor "abc" returns 2.
        /// </summary>
        private short CheckCustomDataDescription()
        {
            short ret = 0;

            // Serves only as the parse target; the parsed numbers are discarded, because only the
            // text's validity matters here.
            double factor;

            if (this.gui_cBoxAnalog1Conn.Checked)
            {
                // The unit box can only be empty here for the Custom type, since the other two
                // types fill it.
                if (this.tBoxAnalog1_Factor.Text == "" || this.tBoxAnalog1_Name.Text == "" || this.tBoxAnalog1_Offset.Text == "" || this.tBoxAnalog1_Unit.Text == "")
                {
                    ret = 1;
                }
                else
                {
                    // check factor and offset
                    if (!Double.TryParse(this.tBoxAnalog1_Factor.Text, out factor) ||  !Double.TryParse(this.tBoxAnalog1_Offset.Text, out factor))
                    {
                        ret = 2;
                    }
                }
            }
            if (this.gui_cBoxAnalog2Conn.Checked)
            {
                if (this.tBoxAnalog2_Factor.Text == "" || this.tBoxAnalog2_Name.Text == "" || this.tBoxAnalog2_Offset.Text == "" || this.tBoxAnalog2_Unit.Text == "")
                {
                    ret = 1;
                }
                else
                {
                    // check factor and offset
                    if (!Double.TryParse(this.tBoxAnalog2_Factor.Text, out factor) || !Double.TryParse(this.tBoxAnalog2_Offset.Text, out factor))
                    {
                        ret = 2;
                    }
                }
            }
            if (this.gui_cBoxAnalog3Conn.Checked)
            {
                if (this.tBoxAnalog3_Factor.Text == "" || this.tBoxAnalog3_Name.Text == "" || this.tBoxAnalog3_Offset.Text == "" || this.tBoxAnalog3_Unit.Text == "")
                {
                    ret = 1;
                }
                else
                {
                    // check factor and offset
                    if (!Double.TryParse(this.tBoxAnalog3_Factor.Text, out factor) || !Double.TryParse(this.tBoxAnalog3_Offset.Text, out factor))
                    {
                        ret = 2;
                    }
                }
            }
            if (this.gui_cBoxAnalog4Conn.Checked)
            {
                if (this.tBoxAnalog4_Factor.Text == "" || this.tBoxAnalog4_Name.Text == "" || this.tBoxAnalog4_Offset.Text == "" || this.tBoxAnalog4_Unit.Text == "")
                {
                    ret = 1;
                }
                else
                {
                    // check factor and offset
                    if (!Double.TryParse(this.tBoxAnalog4_Factor.Text, out factor) || !Double.TryParse(this.tBoxAnalog4_Offset.Text, out factor))
                    {
                        ret = 2;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The dialog stays open unless DialogResult is set at the end, so each failed check shows
        /// a message and returns without closing it.
        /// </summary>
        private void gui_btnOK_Click(object sender, EventArgs e)
        {
            // first we check if we have correct custom settings.
            if (this.CheckCustomDataDescription() == 1)
            {
                MessageBox.Show(this.m_dbHandler.translate("MsgBox_CustomDDValueMissing", "MsgBox_CustomDDValueMissing"),
                                this.m_dbHandler.translate("MsgBox_Error", "Error"));
            }
            else 
            {
                // The check runs a second time here, and the result is compared against 2 only if
                // it was not 1.
                if (this.CheckCustomDataDescription() == 2)
                {
                    MessageBox.Show(this.m_dbHandler.translate("MsgBox_CustomDDValueWrong", "MsgBox_CustomDDValueWrong"),
                                    this.m_dbHandler.translate("MsgBox_Error", "Error"));
                }
                else
                {
                    double pMax;

                    // The PAC max box is hidden in the designer, so its text comes from the
                    // caller; an empty or non-numeric text fails this parse and focuses the hidden
                    // box instead of closing.
                    if(!Double.TryParse(this.txtBoxPaxMax.Text, out pMax))
                    {
                        MessageBox.Show(this.m_dbHandler.translate("MsgBox_NoIntegerValue", "MsgBoxNoIntegerValue"),
                                        this.m_dbHandler.translate("MsgBox_Warning", "Warning"));
                        this.txtBoxPaxMax.Focus();
                    }
                    else
                    {
                        // everthing fine
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// Queries the inverter through the driver using m_szSerialNumber, with a wait cursor shown
        /// while the two calls block.
        /// </summary>
        private void gui_btnRetriveName_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            string inverterName = this.m_dDriver.GetInverterName(this.m_szSerialNumber);
            string serialNumber = this.m_dDriver.GetInverterSerialnumber(this.m_szSerialNumber);

            this.Cursor = Cursors.Default;

            // Each null result only produces a warning, and the matching field keeps its previous
            // text.
            if (inverterName != null)
            {
                this.txtBoxInverterName.Text = inverterName;
            }
            else
            {
                MessageBox.Show(this.m_dbHandler.translate("MsgBox_NoInverterName", "MsgBox_NoInverterName"),
                                      this.m_dbHandler.translate("MsgBox_Warning", "Warning"));
            }

            // The value returned for the serial number is written into the read-only group box,
            // not into the serial number box.
            if (serialNumber != null)
            {
                this.txtBoxGroup.Text = serialNumber;
            }
            else
            {
                MessageBox.Show(this.m_dbHandler.translate("MsgBox_NoSerialnumber", "MsgBox_NoSerialnumber"),
                                      this.m_dbHandler.translate("MsgBox_Warning", "Warning"));
            }

        }

    }
}
