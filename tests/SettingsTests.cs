// Plant settings (reimbursement and variables, sensors) and main settings (language, timeout) as a
// user sets them in the main window, kept over a new start of the program.
using System;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BradaBex.config_functions;
using BradaBex.gui_functions;
using Xunit;

/// <summary>
/// xUnit gives this class one SampleInverters instance; its inverters and connected plant serve all
/// three tests.
/// </summary>
public class SettingsTests : IClassFixture<SampleInverters>
{
    private readonly SampleInverters m_siInverters;

    public SettingsTests(SampleInverters i_siInverters)
    {
        m_siInverters = i_siInverters;
    }

    private static void Set(Gui i_gGui, string i_szControl, string i_szText)
    {
        Gui.Do(() => i_gGui.Get<Control>(i_szControl).Text = i_szText);
    }

    private static string Text(Gui i_gGui, string i_szControl)
    {
        return Gui.Do(() => i_gGui.Get<Control>(i_szControl).Text);
    }

    private static bool Checked(Gui i_gGui, string i_szControl)
    {
        Control cControl = i_gGui.Get<Control>(i_szControl);
        // Any control that is not a CheckBox is cast to RadioButton, so a control of another type
        // makes the cast throw.
        return Gui.Do(() => cControl is CheckBox ? ((CheckBox)cControl).Checked : ((RadioButton)cControl).Checked);
    }

    private static double Number(Gui i_gGui, string i_szControl)
    {
        // Parses the number before the first space in invariant culture, so "1234.5 kWh" gives
        // 1234.5.
        return double.Parse(Text(i_gGui, i_szControl).Split(' ')[0], CultureInfo.InvariantCulture);
    }

    [Fact]
    public void ReimbursementAndVariablesAreKeptAndUsedByTheInformationTab()
    {
        string szFolder;
        // This first Gui only builds a connected plant; the tests below work on the program as it
        // opens that folder at a new start.
        using (Gui gGui = m_siInverters.ConnectedPlant())
            szFolder = gGui.Folder;
        // the plant as the program opens it at the start
        using (Gui gGui = new Gui(szFolder))
        {
            gGui.Show("gui_tabPageReimbursement");
            // Both groups must be usable right after the start, without the plant being opened by
            // hand.
            Assert.True(Gui.Do(() => gGui.Get<GroupBox>("gui_grpBoxReimbursement").Enabled && gGui.Get<GroupBox>("gui_groupBoxVarDef").Enabled));
            Gui.Do(() =>
            {
                gGui.Get<RadioButton>("gui_rBtnFacade").Checked = true;
                gGui.Get<DateTimePicker>("datePickerStartUpYear").Value = new DateTime(2010, 6, 1);
            });
            Set(gGui, "txtBoxPlantsize", "12.5");
            // With start-up year 2010 and facade mounting, the tariff is 57.4 × 0.95⁴ = 46.75,
            // then × 0.92² = 39.57, then + 5 = 44.57 ct.
            gGui.Click("gui_btnReimbursementApply");
            // 57.4 ct less 5 % a year 2005-2008 and 8 % in 2009 and 2010, plus 5 ct on a facade
            Assert.Equal("44.57", Text(gGui, "txtBoxReimbursement"));
            Set(gGui, "txtBoxCo2Factor", "0.6");
            Set(gGui, "txtBoxYieldStartvalue", "1000");
            // The CO2 factor and start value are applied with their own button, apart from the
            // tariff.
            gGui.Click("gui_btnCO2Apply");
            // a size that is no number is refused: the box is reset, the size applied before stays
            Set(gGui, "txtBoxPlantsize", "12,5 kW");
            gGui.Click("gui_btnReimbursementApply");
            // The box shows 0 after the refusal; the reload below still shows 12.5, so the refused
            // size was not stored.
            Assert.Equal("0", Text(gGui, "txtBoxPlantsize"));
        }
        using (Gui gGui = new Gui(szFolder))
        {
            gGui.Show("gui_tabPageReimbursement");
            Assert.True(Checked(gGui, "gui_rBtnFacade"));
            // After a new start every value comes back; the date picker shows only the year.
            Assert.Equal(new[] { "12.5", "2010", "44.57", "0.6", "1000" },
                new[] { "txtBoxPlantsize", "datePickerStartUpYear", "txtBoxReimbursement", "txtBoxCo2Factor", "txtBoxYieldStartvalue" }.Select(s => Text(gGui, s)));
            gGui.Click("gui_btnConnectNow");
            Gui.WaitFor(() => gGui.State == pmc_gui_progressbar.PBState.ONLINE, 60);
            Gui.Do(() => gGui.Get<TabControl>("tabControlMain").SelectedTab = gGui.Get<TabPage>("gui_tabPageInformation"));
            // The total is read only after its text ends with " kWh", that is, once the program
            // has filled it in.
            Gui.WaitFor(() => Text(gGui, "txtBoxEnergyTotal").EndsWith(" kWh"));
            double dTotal = Number(gGui, "txtBoxEnergyTotal");
            // The total includes the start value of 1000 kWh, so it cannot be below 1000.
            Assert.InRange(dTotal, 1000, 1500);
            Assert.InRange(Number(gGui, "txtBoxCO2Total") - 0.6 * dTotal, -0.01, 0.01);
            // 0.445714 is the unrounded tariff 39.5714 + 5 = 44.5714 ct as euro per kWh, so the
            // money total uses the exact tariff and not the shown 44.57.
            Assert.InRange(Number(gGui, "txtBoxEuroTotal") - 0.445714 * dTotal, -0.01, 0.01);

            // a manual tariff instead
            gGui.Show("gui_tabPageReimbursement");
            Gui.Do(() => gGui.Get<RadioButton>("rBtnNonEEG").Checked = true);
            Set(gGui, "txtBoxReimbursement", "30.5");
            gGui.Click("gui_btnReimbursementApply");
        }
        using (Gui gGui = new Gui(szFolder))
        {
            gGui.Show("gui_tabPageReimbursement");
            Assert.True(Checked(gGui, "rBtnNonEEG"));
            Assert.Equal("30.50", Text(gGui, "txtBoxReimbursement"));
            // The 30.5 ct entered before the restart comes back as 0.305 euro for the current
            // date.
            Assert.Equal(0.305, Gui.Do(() => gGui.Form.m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.AllowanceEuro(DateTime.Now)));
        }
    }

    /// <summary>Ticks an analog input of the inverter settings dialog and fills it in.</summary>
    private static void Analog(Form i_fForm, int i_nInput, int i_nType, string i_szName, string i_szFactor)
    {
        ((CheckBox)i_fForm.Controls.Find("gui_cBoxAnalog" + i_nInput + "Conn", true)[0]).Checked = true;
        ((ComboBox)i_fForm.Controls.Find("comboBoxAnalog" + i_nInput + "Type", true)[0]).SelectedIndex = i_nType;
        // The offset is set to 0 so the factor alone scales the raw value, which keeps the
        // expected values in the download check simple.
        i_fForm.Controls.Find("tBoxAnalog" + i_nInput + "_Name", true)[0].Text = i_szName;
        i_fForm.Controls.Find("tBoxAnalog" + i_nInput + "_Offset", true)[0].Text = "0";
        i_fForm.Controls.Find("tBoxAnalog" + i_nInput + "_Factor", true)[0].Text = i_szFactor;
    }

    [Fact]
    public void SensorMappingIsKeptAndTheNextDownloadFillsTheSummary()
    {
        string szFolder;
        // These names are parts of the sensor controls' names, so the loop below builds each
        // control name from them.
        string[] aSensors = { "Rad", "ModTemp", "EnvTemp" };
        using (Gui gGui = new Gui())
        {
            szFolder = gGui.Folder;
            gGui.AddPlant("Roof");
            // 0-10 V on 0-1023: 120 W/m² and 10 °C a volt
            gGui.AddInverter(m_siInverters.Inverters[0].Port, m_siInverters.Inverters[0].OnlinePort,
                f => { Analog(f, 1, 0, "Irradiance", "120"); Analog(f, 2, 1, "Module", "10"); Analog(f, 3, 1, "Ambient", "10"); });
            // The second inverter has no analog inputs; the sensors are all mapped to the first
            // inverter.
            gGui.AddInverter(m_siInverters.Inverters[1].Port, m_siInverters.Inverters[1].OnlinePort);
            gGui.Show("gui_tabPageSensors");
            // The impulse counter group is hidden for this plant.
            Assert.False(Gui.Do(() => gGui.Get<GroupBox>("gui_groupBoxImpCount").Visible));
            // The inverter combo box entry is found by its text ending in ":" and the port,
            // because entries are not identified in any other way.
            int nInverter = Gui.Do(() => gGui.Get<ComboBox>("comboBoxRadInv").Items.Cast<string>().ToList().FindIndex(s => s.EndsWith(":" + m_siInverters.Inverters[0].Port)));
            for (int i = 0; i < aSensors.Length; i++)
            {
                Gui.Do(() =>
                {
                    gGui.Get<CheckBox>("gui_cBox" + aSensors[i] + "Conn").Checked = true;
                    gGui.Get<ComboBox>("comboBox" + aSensors[i] + "Inv").SelectedIndex = nInverter;
                    // Sensor i uses input i: radiation on analog 1, module temperature on analog
                    // 2, ambient temperature on analog 3.
                    gGui.Get<ComboBox>("comboBox" + aSensors[i] + "Input").SelectedIndex = i;
                });
            }
            gGui.Click("gui_btnSensorsApply");
            Assert.Contains("Die Sensoreinstellungen wurden gespeichert.", Gui.Messages);
            gGui.Click("gui_btnConnectNow");
            Gui.WaitFor(() => gGui.State == pmc_gui_progressbar.PBState.ONLINE, 60);
            // Assumes that the combo box lists the inverters in the order of SortedInverterTable,
            // so the same index gives the mapped inverter.
            string szSerial = Gui.Do(() => ((BradaBex.structures.Inverter)gGui.Form.m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.GetByIndex(nInverter)).SerialNumber);
            using (SQLiteConnection scConnection = new SQLiteConnection("Data Source=" + szFolder + "/Roof/summary.sqlite"))
            {
                scConnection.Open();
                SQLiteCommand scCommand = scConnection.CreateCommand();
                // Attaches details.sqlite and joins each summary row to the mapped inverter's row
                // with the same timestamp, so the raw analog values sit beside the summary's
                // sensor values.
                scCommand.CommandText = "attach '" + szFolder + "/Roof/details.sqlite' as d; select s.plus_radiation, s.plus_mod_temp, s.plus_env_temp, d.analog1, d.analog2, d.analog3 " +
                    "from data_items s join d.data_items d on d.timestamp = s.timestamp and d.serialnumber = '" + szSerial + "'";
                int nRows = 0;
                using (SQLiteDataReader sdrReader = scCommand.ExecuteReader())
                    for (; sdrReader.Read(); nRows++)
                    {
                        // Raw 0 to 1023 stands for 0 to 10 V, so volts are raw / 102.3. Radiation
                        // is 120 W/m² per volt, rounded away from zero: raw 512 gives 5.005 V,
                        // 600.6 and so 601.
                        Assert.Equal(Math.Round(sdrReader.GetInt32(3) * 120 / 102.3, MidpointRounding.AwayFromZero), sdrReader.GetInt32(0));
                        // Temperatures are 10 °C per volt and compared to three decimals: raw 205
                        // gives 20.039.
                        Assert.Equal(sdrReader.GetInt32(4) * 10 / 102.3, sdrReader.GetDouble(1), 3);
                        Assert.Equal(sdrReader.GetInt32(5) * 10 / 102.3, sdrReader.GetDouble(2), 3);
                    }
                // More than 100 matched rows show that the download filled the summary, beyond a
                // few test rows.
                Assert.True(nRows > 100);
            }
        }
        using (Gui gGui = new Gui(szFolder))
        {
            gGui.Show("gui_tabPageSensors");
            for (int i = 0; i < aSensors.Length; i++)
            {
                Assert.True(Checked(gGui, "gui_cBox" + aSensors[i] + "Conn"));
                // After a new start, each sensor is still mapped to the first inverter's port and
                // to the same input.
                Assert.EndsWith(":" + m_siInverters.Inverters[0].Port, Text(gGui, "comboBox" + aSensors[i] + "Inv"));
                Assert.Equal(i, Gui.Do(() => gGui.Get<ComboBox>("comboBox" + aSensors[i] + "Input").SelectedIndex));
            }
        }
    }

    private static string ReportTitle(Gui i_gGui)
    {
        // The graph title depends on the language, so each call switches to Reporting to read it.
        Gui.Do(() => i_gGui.Get<TabControl>("tabControlMain").SelectedTab = i_gGui.Get<TabPage>("gui_tabPageReporting"));
        return Gui.Do(() => i_gGui.Get<ZedGraph.ZedGraphControl>("reportingGraphCtrl").GraphPane.Title.Text);
    }

    [Fact]
    public void LanguageAndTimeoutAreKeptAndTheTimeoutReachesTheDriver()
    {
        string szFolder;
        using (Gui gGui = m_siInverters.ConnectedPlant())
        {
            szFolder = gGui.Folder;
            Assert.StartsWith("Wochenbericht", ReportTitle(gGui));
            gGui.Show("gui_tabPageMainSettings");
            Assert.Equal("Deutsch", Text(gGui, "comboBoxLanguage"));
            // Choosing English translates the window at once, without a new start.
            Gui.Do(() => gGui.Get<ComboBox>("comboBoxLanguage").SelectedItem = "English");
            Assert.Equal(new[] { "Settings", "Plant settings", "Reimbursement", "Apply", "Expert settings" },
                new[] { "gui_tabPageSettings", "gui_tabPagePlantSettings", "gui_tabPageReimbursement", "gui_btnSensorsApply", "gui_groupBoxExpertSettings" }.Select(s => Text(gGui, s).Trim()));
            Assert.StartsWith("Weekly report", ReportTitle(gGui));

            gGui.Show("gui_tabPageMainSettings");
            Gui.Do(() => gGui.Get<CheckBox>("checkBoxExpertSettings").Checked = true);
            Assert.True(Gui.Do(() => gGui.Get<TextBox>("textBoxTimeout").Enabled));
            // 61 is above the range, 2 is below it and the empty text is no number; each one
            // resets the box to 10 and shows the message counted below.
            foreach (string szRefused in new[] { "61", "2", "" })
            {
                Set(gGui, "textBoxTimeout", szRefused);
                gGui.Click("gui_buttonApplyTimeout");
                Assert.Equal("10", Text(gGui, "textBoxTimeout"));
            }
            Assert.Equal(3, Gui.Messages.Count(s => s == "Please enter a whole number from 3 to 60 (seconds)."));
            Set(gGui, "textBoxTimeout", "20");
            gGui.Click("gui_buttonApplyTimeout");
            // The accepted value goes straight to the inverter driver.
            Assert.Equal(20, Gui.Do(() => gGui.Form.m_pcCore.s_dwInverterDriver.Timeout));
        }
        using (Gui gGui = new Gui(szFolder))
        {
            Assert.Equal("Settings", Text(gGui, "gui_tabPageSettings"));
            // After the new start, the driver gets the stored timeout before anything is applied.
            Assert.Equal(20, Gui.Do(() => gGui.Form.m_pcCore.s_dwInverterDriver.Timeout));
            gGui.Show("gui_tabPageMainSettings");
            Assert.Equal("English", Text(gGui, "comboBoxLanguage"));
            Assert.Equal("20", Text(gGui, "textBoxTimeout"));
            // the registration stays hidden and its check at the start finds no key
            Assert.False(gGui.Get<GroupBox>("gui_groupBoxRegistration").Visible);
            Assert.False(gGui.Get<pmc_mainConfig>("m_mcMainConfig").IsRegistered);
            Assert.Equal("Not registered!", Text(gGui, "gui_labelRegistrationInfo"));

            Gui.Do(() => gGui.Get<ComboBox>("comboBoxLanguage").SelectedItem = "Deutsch");
            Assert.Equal("Einstellungen", Text(gGui, "gui_tabPageSettings"));
            Assert.StartsWith("Wochenbericht", ReportTitle(gGui));

            // the window's texts can be read in again; the settings' language reaches the translations
            BradaBex.db_functions.pmc_db_localization dbLocalization = gGui.Form.m_pcCore.s_dbfDataBaseHandler.LocalizationDB;
            Assert.True(Gui.Do(() => dbLocalization.flushGUIIDs()));
            // After SetLanguage(1033), translate gives the English text for the tab's ID even
            // though the window is set to German.
            Gui.Do(() => gGui.Get<pmc_mainConfig>("m_mcMainConfig").SetLanguage(1033));
            Assert.Equal("Settings", Gui.Do(() => dbLocalization.translate("gui_tabPageSettings", "")));
        }
    }
}
