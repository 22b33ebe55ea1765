// The export tab: source, range, chosen and ordered columns, format, export settings dialog and the
// written file, through the main window with two inverter stand-ins serving the sample file.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BradaBex.export_functions;
using PikoMasterControl2_GUI;
using Xunit;

public class ExportTabTests : IClassFixture<SampleInverters>
{
    private readonly SampleInverters m_siInverters;

    public ExportTabTests(SampleInverters i_siInverters)
    {
        m_siInverters = i_siInverters;
    }

    /// <summary>Gives a control of the window the focus as a mouse click does, then acts on it.</summary>
    private static void Use<T>(Gui i_gGui, string i_szName, Action<T> i_aAction) where T : Control
    {
        T cControl = i_gGui.Get<T>(i_szName);
        Gui.Do(() => { cControl.Select(); i_aAction(cControl); });
    }

    /// <summary>Shows the export tab and clicks into it.</summary>
    private static void EnterTab(Gui i_gGui)
    {
        i_gGui.Show("gui_tabPageExport");
        Use<RadioButton>(i_gGui, "gui_rBtnExpSum", r => { });
    }

    /// <summary>Moves the named columns, one by one, from the available list to the chosen one.</summary>
    private static void Choose(Gui i_gGui, params string[] i_aColumns)
    {
        foreach (string szColumn in i_aColumns)
        {
            Use<ListBox>(i_gGui, "ListBoxAvailableColRefs", l => { l.ClearSelected(); l.SelectedItem = szColumn; });
            i_gGui.Click("btnAddOne");
        }
    }

    /// <summary>Start export, answers the save dialog with a file in the test folder and the closing message
    /// with OK, and returns the written file's lines.</summary>
    private static string[] Export(Gui i_gGui, string i_szName)
    {
        string szFile = Path.Combine(i_gGui.Folder, i_szName);
        if (i_gGui.Form.m_pcCore.s_efExportHandler.Settings.Format == pmc_export_functions.pmc_export_settings.ExportFormat.FORMAT_XLS)
            Gui.Queue(f => f.DialogResult = DialogResult.Yes);
        Gui.Queue(f => Gui.ChooseFile(i_gGui.Get<SaveFileDialog>("saveFileDialogExport"), szFile));
        Gui.Queue(f => f.DialogResult = DialogResult.OK);
        i_gGui.Click("gui_btnStartExport");
        Gui.WaitFor(() => !i_gGui.Get<Timer>("timerExport").Enabled && Gui.NoDialog()
            && i_gGui.Form.m_pcCore.s_efExportHandler.State == pmc_export_functions.ExportState.NOEXPORT);
        Assert.Contains("erfolgreich", Gui.Messages.Last());
        return File.ReadAllLines(szFile);
    }

    /// <summary>Opens the export settings dialog, sets (or reads) its controls and closes it with OK.</summary>
    private static void Settings(Gui i_gGui, Action<gui_FormExportSettings> i_aAnswer)
    {
        Gui.Queue(f => { i_aAnswer((gui_FormExportSettings)f); ((Button)f.Controls.Find("gui_btnOK", true)[0]).PerformClick(); });
        i_gGui.Click("gui_btnExportSettings");
        Gui.WaitFor(Gui.NoDialog);
    }

    /// <summary>Rows of the plant's details database, one string per row with the fields joined by "|".</summary>
    private static List<string> Stored(Gui i_gGui, string i_szSql)
    {
        List<string> lRows = new List<string>();
        using (SQLiteConnection scConnection = new SQLiteConnection("Data Source=" + i_gGui.Folder + "/Roof/details.sqlite"))
        {
            scConnection.Open();
            SQLiteCommand scCommand = scConnection.CreateCommand();
            scCommand.CommandText = i_szSql;
            using (SQLiteDataReader sdrReader = scCommand.ExecuteReader())
                while (sdrReader.Read())
                    lRows.Add(string.Join("|", Enumerable.Range(0, sdrReader.FieldCount).Select(i => Convert.ToString(sdrReader.GetValue(i), CultureInfo.InvariantCulture))));
        }
        return lRows;
    }

    [Fact]
    public void ExportWritesTheChosenDetailsColumnsInOrderForTheRange()
    {
        using (Gui gGui = m_siInverters.ConnectedPlant())
        {
            DateTime dtDay = DateTime.Today.AddDays(-1);
            EnterTab(gGui);
            Use<RadioButton>(gGui, "gui_rBtnExpDetails", r => r.Checked = true);
            Choose(gGui, "Leistung", "Tagesertrag", "Zeitstempel");
            Use<ListBox>(gGui, "ListBoxSelectedColRefs", l => { l.ClearSelected(); l.SelectedItem = "Zeitstempel"; });
            gGui.Click("btnMoveUp");
            gGui.Click("btnMoveUp");
            Use<DateTimePicker>(gGui, "datePickerExpStart", p => p.Value = dtDay);
            Use<DateTimePicker>(gGui, "datePickerExpEnd", p => p.Value = dtDay);
            Use<ComboBox>(gGui, "comboBoxExpFormat", c => c.SelectedIndex = 2);
            Settings(gGui, d => { d.comboBoxExpColSplit.SelectedIndex = 3; d.comboBoxDecimalSeperator.SelectedIndex = 1; });

            string[] aLines = Export(gGui, "day.txt");
            Assert.Equal("\"Zeitstempel\";\"Leistung [W]\";\"Tagesertrag [kWh]\"", aLines[0]);
            // each line back to the stored form: the day's rows of both inverters, yields with a decimal comma
            List<string[]> lWritten = aLines.Skip(1).Select(l => l.Replace("\"", "").Split(';')).Select(a => new[] { DateTime.Parse(a[0]).ToString("yyyy-MM-dd HH:mm:ss"),
                a[1], a[2].Replace(',', '.') }).OrderBy(a => a[0] + a[1] + a[2]).ToList();
            List<string[]> lStored = Stored(gGui, "select timestamp, power, day_yield from data_items where date(timestamp) = '" + dtDay.ToString("yyyy-MM-dd") + "'")
                .Select(s => s.Split('|')).Select(a => new[] { DateTime.Parse(a[0], CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss"), a[1], a[2] }).OrderBy(a => a[0] + a[1] + a[2]).ToList();
            Assert.True(lStored.Count > 100);
            Assert.Equal(lStored.Select(a => a[0] + "|" + a[1]), lWritten.Select(a => a[0] + "|" + a[1]));
            Assert.All(lStored.Zip(lWritten, (a, b) => Math.Abs(double.Parse(a[2], CultureInfo.InvariantCulture) - double.Parse(b[2], CultureInfo.InvariantCulture))), d => Assert.True(d < 0.006));
        }
    }

    [Fact]
    public void SettingsDialogIsAppliedToTheFileAndKeptForThePlant()
    {
        string szPlant;
        using (Gui gGui = m_siInverters.ConnectedPlant())
        {
            szPlant = gGui.Folder + "/Roof/Roof.pmc";
            EnterTab(gGui);
            Use<RadioButton>(gGui, "gui_rBtnExpDetails", r => r.Checked = true);
            Choose(gGui, "Tagesertrag", "Zeitstempel");
            Use<ComboBox>(gGui, "comboBoxExpFormat", c => c.SelectedIndex = 2);
            Settings(gGui, d => { d.comboBoxExpColSplit.SelectedIndex = 2; d.comboBoxInvertedComma.SelectedIndex = 1; d.comboBoxTimeFormat.SelectedIndex = 6;
                d.gui_cBoxLineNum.Checked = d.gui_cBoxTimeLine.Checked = true; });
            string szFirst = Stored(gGui, "select min(timestamp) from data_items")[0];
            DateTime dtFirst = DateTime.Parse(szFirst, CultureInfo.InvariantCulture);

            string[] aLines = Export(gGui, "flags.txt");
            Assert.Equal("\"Zeile\",\"Zeitachse\",\"Tagesertrag [kWh]\",\"Zeitstempel\"", aLines[0]);
            Assert.Equal("1,0,'0','" + dtFirst.ToString("u") + "'", aLines[1]);
            Assert.Equal("3,600,", aLines[3].Substring(0, 6));
            Use<ComboBox>(gGui, "comboBoxExpFormat", c => c.SelectedIndex = 1);
            Assert.Contains("<item key=\"timestamp\" value=\"'" + dtFirst.ToString("u") + "'\" />", string.Join("\n", Export(gGui, "flags.xml")));

            // to the summary, away from the tab and back: the plant's stored export settings fill it again
            Use<RadioButton>(gGui, "gui_rBtnExpSum", r => r.Checked = true);
            Use<TabControl>(gGui, "tabControlMain", t => t.SelectedTab = gGui.Get<TabPage>("gui_tabPageSettings"));
            EnterTab(gGui);
            Assert.True(gGui.Get<RadioButton>("gui_rBtnExpDetails").Checked);
            Assert.Equal(new[] { "Tagesertrag", "Zeitstempel" }, Gui.Do(() => gGui.Get<ListBox>("ListBoxSelectedColRefs").Items.Cast<string>().ToArray()));
            Assert.Equal(1, gGui.Get<ComboBox>("comboBoxExpFormat").SelectedIndex);
            string szShown = "";
            Settings(gGui, d => szShown = "" + d.comboBoxExpColSplit.SelectedIndex + d.comboBoxInvertedComma.SelectedIndex + d.comboBoxDecimalSeperator.SelectedIndex
                + d.comboBoxTimeFormat.SelectedIndex + d.gui_cBoxLineNum.Checked + d.gui_cBoxTimeLine.Checked + d.gui_cBoxHeaderLine.Checked);
            Assert.Equal("2106TrueTrueFalse", szShown);
        }
        string szStored = File.ReadAllText(szPlant);
        Assert.Contains("key=\"Export_FileFormat\" value=\"DETAILS\"", szStored);
        Assert.Contains("key=\"Export_Det_SelColumns\" value=\"day_yield,timestamp\"", szStored);
    }

    // faults found in filling the tab: under Mono each click inside the tab raised its Enter again and
    // reloaded the stored settings over the user's choices; the inverter name column was never offered
    [Fact]
    public void TabKeepsChoicesWhileClickedAndOffersTheInverterName()
    {
        using (Gui gGui = m_siInverters.ConnectedPlant())
        {
            EnterTab(gGui);
            Use<RadioButton>(gGui, "gui_rBtnExpDetails", r => r.Checked = true);
            Choose(gGui, "Wechselrichtername", "Leistung");
            Use<ComboBox>(gGui, "comboBoxExpFormat", c => c.SelectedIndex = 2);
            Assert.True(gGui.Get<RadioButton>("gui_rBtnExpDetails").Checked);
            Assert.Equal(new[] { "Wechselrichtername", "Leistung" }, Gui.Do(() => gGui.Get<ListBox>("ListBoxSelectedColRefs").Items.Cast<string>().ToArray()));

            string[] aLines = Export(gGui, "names.txt");
            Assert.Equal("\"Wechselrichtername\"\t\"Leistung [W]\"\t\"Zeitstempel\"", aLines[0]);
            int nRows = int.Parse(Stored(gGui, "select count(*) from data_items")[0]);
            Assert.Equal(nRows, aLines.Length - 1);
            foreach (string szName in Gui.Do(() => gGui.Form.m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Keys.Cast<string>().ToArray()))
                Assert.Equal(nRows / 2, aLines.Count(l => l.StartsWith("\"" + szName + "\"\t")));
        }
    }

    // faults found in the settings the file follows: flags stored for one source were kept when another
    // source was loaded; the spreadsheet of details wrote "UNIX" instead of the seconds since 1970
    [Fact]
    public void EachSourceLoadsItsOwnFlagsAndDetailsSpreadsheetWritesUnixTime()
    {
        using (Gui gGui = m_siInverters.ConnectedPlant())
        {
            EnterTab(gGui);
            Use<RadioButton>(gGui, "gui_rBtnExpDetails", r => r.Checked = true);
            Choose(gGui, "Zeitstempel", "Leistung");
            Use<ComboBox>(gGui, "comboBoxExpFormat", c => c.SelectedIndex = 0);
            Settings(gGui, d => { d.comboBoxTimeFormat.SelectedIndex = 0; d.gui_cBoxLineNum.Checked = true; });
            string szFirst = Stored(gGui, "select min(timestamp) from data_items")[0];
            string szSeconds = (DateTime.Parse(szFirst, CultureInfo.InvariantCulture) - new DateTime(1970, 1, 1)).TotalSeconds.ToString();

            string szSheet = string.Join("\n", Export(gGui, "unix.xls"));
            Assert.DoesNotContain(">UNIX<", szSheet);
            Assert.Contains("<Data ss:Type=\"String\">1</Data>\n        </Cell>\n        <Cell>\n          <Data ss:Type=\"String\">" + szSeconds + "</Data>", szSheet);

            bool bLineNumbers = true;
            Use<RadioButton>(gGui, "gui_rBtnExpSum", r => r.Checked = true);
            Settings(gGui, d => bLineNumbers = d.gui_cBoxLineNum.Checked);
            Assert.False(bLineNumbers);
            Use<RadioButton>(gGui, "gui_rBtnExpDetails", r => r.Checked = true);
            Settings(gGui, d => bLineNumbers = d.gui_cBoxLineNum.Checked);
            Assert.True(bLineNumbers);
        }
    }
}
