// Reporting tab: day, week, month and year graphs of yield, money, CO2 and power for the plant and
// single inverters, compared with what the databases hold; additional parameters and point texts.
using System;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using BradaBex.structures;
using ZedGraph;
using Xunit;
using pmc_gf_reportingsettings = BradaBex.graph_functions.pmc_graph_functions.pmc_gf_reportingsettings;

/// <summary>
/// xUnit gives this class one SampleInverters instance; each test takes a connected plant from it
/// through ReportingTab.
/// </summary>
public class ReportingTests : IClassFixture<SampleInverters>
{
    private readonly SampleInverters m_siInverters;

    public ReportingTests(SampleInverters i_siInverters)
    {
        m_siInverters = i_siInverters;
    }

    /// <summary>
    /// Sum over the days from i_dtFrom to i_dtTo of the day yield (or of all power values) one
    /// database holds for the plant or one inverter (i_szSerial).
    /// </summary>
    private static double Stored(Gui i_gGui, string i_szDatabase, string i_szSerial, bool i_bPower, DateTime i_dtFrom, DateTime i_dtTo)
    {
        // Opens one of the plant's SQLite files (summary or details) in the folder "Roof" under
        // the Gui's folder, beside the program's own connection.
        using (SQLiteConnection scConnection = new SQLiteConnection("Data Source=" + i_gGui.Folder + "/Roof/" + i_szDatabase + ".sqlite"))
        {
            scConnection.Open();
            SQLiteCommand scCommand = scConnection.CreateCommand();
            // The serial filter is added only for a single inverter; null means the summary's rows
            // for the whole plant.
            string szWhere = "from data_items where timestamp between @from and @to" + (i_szSerial == null ? "" : " and serialnumber = @serial");
            // Power adds up every stored value. Yield takes each day's largest day_yield, grouping
            // on the first 10 characters of the timestamp (the "yyyy-MM-dd" part), then adds those
            // daily maxima: days with maxima 5 and 7 give 12. SQLite's total() returns 0.0 when
            // there are no rows, so the cast to double also holds for empty spans.
            scCommand.CommandText = i_bPower ? "select total(power) " + szWhere : "select total(m) from (select max(day_yield) m " + szWhere + " group by substr(timestamp, 1, 10))";
            // The bounds cover whole days from 00:00:00 on the first day to 23:59:59 on the last
            // day, which matches the text form of the stored timestamps.
            scCommand.Parameters.AddWithValue("@from", i_dtFrom.ToString("yyyy-MM-dd 00:00:00"));
            scCommand.Parameters.AddWithValue("@to", i_dtTo.ToString("yyyy-MM-dd 23:59:59"));
            scCommand.Parameters.AddWithValue("@serial", i_szSerial);
            return (double)scCommand.ExecuteScalar();
        }
    }

    /// <summary>Sum of what the graph draws for the curves of one name: bar heights or line values.</summary>
    private static double Drawn(Gui i_gGui, string i_szName)
    {
        // Adds up the curves whose label, trimmed, equals the name; a name may have more than one
        // curve.
        GraphPane gpPane = i_gGui.Get<ZedGraphControl>("reportingGraphCtrl").GraphPane;
        return Gui.Do(() =>
        {
            double dSum = 0, dBase, dLow, dHigh;
            // For each point, ValueHandler gives the low and high value the pane draws, so a
            // stacked bar counts only its own height (high minus low) and not its place in the
            // stack. Points for which GetValues returns false are left out.
            foreach (CurveItem ciCurve in gpPane.CurveList.Where(c => c.Label.Text.Trim() == i_szName))
                for (int i = 0; i < ciCurve.Points.Count; i++)
                    if (ValueHandler.GetValues(gpPane, ciCurve, i, out dBase, out dLow, out dHigh))
                        dSum += dHigh - dLow;
            return dSum;
        });
    }

    /// <summary>
    /// Values agree when they differ by less than 0.01 in absolute terms; the message names the
    /// case and both numbers.
    /// </summary>
    private static void Near(double i_dExpected, double i_dActual, string i_szWhat)
    {
        Assert.True(Math.Abs(i_dExpected - i_dActual) < 0.01, i_szWhat + ": expected " + i_dExpected + ", drawn " + i_dActual);
    }

    private static void Check(Gui i_gGui, string i_szRadioButton)
    {
        Gui.Do(() => i_gGui.Get<RadioButton>(i_szRadioButton).Checked = true);
    }

    private static Gui ReportingTab(SampleInverters i_siInverters)
    {
        // ConnectedPlant gives a Gui whose plant already holds data; switching to the Reporting
        // tab lets the graph draw it.
        Gui gGui = i_siInverters.ConnectedPlant();
        Gui.Do(() => gGui.Get<TabControl>("tabControlMain").SelectedTab = gGui.Get<TabPage>("gui_tabPageReporting"));
        return gGui;
    }

    [Fact]
    public void GraphsShowWhatTheDatabasesHoldForEachSpanAndValue()
    {
        using (Gui gGui = ReportingTab(m_siInverters))
        {
            // The reporting settings are read directly so each comparison uses the span the graph
            // shows.
            pmc_gf_reportingsettings rsSettings = gGui.Form.m_pcCore.s_gfGraphFunctions.ReportingsSettings;
            Inverter[] aInverters = Gui.Do(() => gGui.Form.m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Values.Cast<Inverter>().ToArray());
            ListBox lbInverters = gGui.Get<ListBox>("listBoxReportingInverter");
            // The list's first entry is the plant itself, and its text is also the label of the
            // plant's curves.
            string szPlant = Gui.Do(() => lbInverters.Items[0].ToString());
            // A manual tariff of 40 ct gives the money factor 0.4 used below: Euro values must be
            // 0.4 times the stored yield.
            Gui.Do(() => { gGui.Get<RadioButton>("rBtnNonEEG").Checked = true; gGui.Get<TextBox>("txtBoxReimbursement").Text = "40"; });
            gGui.Click("gui_btnReimbursementApply");
            double dCo2 = Gui.Do(() => gGui.Form.m_pcCore.s_dbfDataBaseHandler.ActualReimbursement.CO2Factor);

            // the day before the newest data is a whole day; backward and forward step by one day
            Check(gGui, "gui_rBtnDay");
            // The day before the start of the newest data is taken as a whole day of data that
            // every span must contain.
            DateTime dtDay = rsSettings.StartTime.Date.AddDays(-1);
            gGui.Click("gui_btnBackward");
            gGui.Click("gui_btnBackward");
            // Two steps back and one forward leave the graph one day before the start, which the
            // assertion below checks against dtDay.
            gGui.Click("gui_btnForward");
            Assert.Equal(dtDay, rsSettings.StartTime.Date);

            // Checks that the shown span contains dtDay and that the plant's curve is not empty.
            // It then compares the plant's curve with the summary database, and each inverter's
            // curve with its rows in the details database, after scaling both by the value's
            // factor.
            Action<string, double, bool> aCompare = (szWhat, dFactor, bPower) =>
            {
                DateTime dtFrom = rsSettings.StartTime.Date, dtTo = rsSettings.EndTime;
                Assert.True(dtFrom <= dtDay && dtDay <= dtTo && Drawn(gGui, szPlant) > 0, szWhat);
                Near(dFactor * Stored(gGui, "summary", null, bPower, dtFrom, dtTo), Drawn(gGui, szPlant), szWhat + " plant");
                foreach (Inverter iInverter in aInverters)
                    Near(dFactor * Stored(gGui, "details", iInverter.SerialNumber, bPower, dtFrom, dtTo), Drawn(gGui, iInverter.Name), szWhat + " " + iInverter.Name);
            };
            // Each of the three values is checked over all four spans, which makes twelve
            // comparisons. The span is checked before the value so that each pair is drawn fresh.
            foreach (Tuple<string, double> tValue in new[] { Tuple.Create("gui_rBtnYield", 1.0), Tuple.Create("gui_rBtnYieldEuro", 0.4), Tuple.Create("gui_rBtnCO2Saving", dCo2) })
                foreach (string szSpan in new[] { "gui_rBtnDay", "gui_rBtnWeek", "gui_rBtnMonth", "gui_rBtnYear" })
                {
                    Check(gGui, szSpan);
                    Check(gGui, tValue.Item1);
                    aCompare(szSpan + " " + tValue.Item1, tValue.Item2, false);
                }
            // Power is compared only over a day and a week.
            Check(gGui, "gui_rBtnDay");
            Check(gGui, "gui_rBtnPower");
            aCompare("day power", 1, true);
            Check(gGui, "gui_rBtnWeek");
            aCompare("week power", 1, true);

            // one inverter alone, over a week of power and of yield
            Gui.Do(() => { lbInverters.SetSelected(0, false); lbInverters.SetSelected(1, false); });
            // With list entries 0 and 1 deselected, the graph must hold curves of one name only:
            // the second inverter's.
            Assert.Equal(aInverters[1].Name, Gui.Do(() => gGui.Get<ZedGraphControl>("reportingGraphCtrl").GraphPane.CurveList.Select(c => c.Label.Text).Distinct().Single()));
            // Here the bounds are StartTime and EndTime without taking .Date, and Stored still
            // widens them to whole days.
            Near(Stored(gGui, "details", aInverters[1].SerialNumber, true, rsSettings.StartTime, rsSettings.EndTime), Drawn(gGui, aInverters[1].Name), "power of one inverter");
            Check(gGui, "gui_rBtnYield");
            Near(Stored(gGui, "details", aInverters[1].SerialNumber, false, rsSettings.StartTime, rsSettings.EndTime), Drawn(gGui, aInverters[1].Name), "yield of one inverter");
        }
    }

    /// <summary>
    /// Radiation and temperatures of each chosen inverter (details columns) are drawn when the plant is
    /// chosen too, and the point text gives the curve, a time fitting the span and a bar's own value.
    /// </summary>
    [Fact]
    public void InverterColumnsAsAdditionalParameterAndPointTexts()
    {
        using (Gui gGui = ReportingTab(m_siInverters))
        {
            pmc_gf_reportingsettings rsSettings = gGui.Form.m_pcCore.s_gfGraphFunctions.ReportingsSettings;
            ZedGraphControl zgcGraph = gGui.Get<ZedGraphControl>("reportingGraphCtrl");
            // Reads the control's private PointValueEvent delegate through reflection and invokes
            // it with the control, pane, curve and point index, which gives the point text the
            // program registered.
            Func<CurveItem, int, string> fText = (c, i) => Gui.Do(() => (string)((Delegate)typeof(ZedGraphControl).GetField("PointValueEvent",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(zgcGraph)).DynamicInvoke(zgcGraph, zgcGraph.GraphPane, c, i));
            Check(gGui, "gui_rBtnDay");
            gGui.Click("gui_btnBackward");
            Inverter[] aInverters = Gui.Do(() => gGui.Form.m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Values.Cast<Inverter>().ToArray());
            // Each of the three details columns is chosen in turn as the additional parameter.
            foreach (string szParam in new[] { "radiation", "mod_temp", "temperature" })
            {
                // The combo box entries follow the order of AdditionalParams, so the column's
                // position there is the index to select.
                Gui.Do(() => gGui.Get<ComboBox>("comboBoxAddParam").SelectedIndex = rsSettings.AdditionalParams.IndexOf(szParam));
                // Curves on the second Y axis are the parameter's lines, one per inverter, which
                // the next line checks.
                LineItem[] aParam = Gui.Do(() => zgcGraph.GraphPane.CurveList.OfType<LineItem>().Where(c => c.IsY2Axis).ToArray());
                Assert.Equal(aInverters.Length, aParam.Length);
                foreach (Inverter iInverter in aInverters)
                    using (SQLiteConnection scConnection = new SQLiteConnection("Data Source=" + gGui.Folder + "/Roof/details.sqlite"))
                    {
                        // Each parameter line's label ends with a space and the inverter's serial
                        // number, which picks the line of this inverter.
                        LineItem liParam = aParam.Single(c => c.Label.Text.EndsWith(" " + iInverter.SerialNumber));
                        scConnection.Open();
                        SQLiteCommand scCommand = scConnection.CreateCommand();
                        // The column name is joined into the SQL because a column cannot be a
                        // parameter. The LIKE pattern "yyyy-MM-dd%" adds up that column for the
                        // shown day.
                        scCommand.CommandText = "select total(" + szParam + ") from data_items where serialnumber = @serial and timestamp like @day";
                        scCommand.Parameters.AddWithValue("@serial", iInverter.SerialNumber);
                        scCommand.Parameters.AddWithValue("@day", rsSettings.StartTime.ToString("yyyy-MM-dd") + "%");
                        Near((double)scCommand.ExecuteScalar(), Gui.Do(() => Enumerable.Range(0, liParam.Points.Count).Sum(i => liParam.Points[i].Y)), szParam + " " + iInverter.Name);
                    }
                // The expected point text is the curve label, a line break, the point's time in
                // short time format ("t"), ": " and the value with two decimals.
                Assert.Equal(aParam[0].Label.Text + "\n" + XDate.ToString(aParam[0].Points[0].X, "t") + ": " + aParam[0].Points[0].Y.ToString("f2"), fText(aParam[0], 0));
            }

            // the upper inverter's bar of a day: its own yield, not the top of the stack
            foreach (Tuple<string, string> tSpan in new[] { Tuple.Create("gui_rBtnDay", "t"), Tuple.Create("gui_rBtnWeek", "d"), Tuple.Create("gui_rBtnYear", "MMMM yyyy") })
            {
                // Each span has its own time format in the point text: short time for a day, short
                // date for a week, month and year for a year.
                Check(gGui, tSpan.Item1);
                // The last bar curve is the upper inverter's bar in the stack.
                CurveItem ciBar = Gui.Do(() => zgcGraph.GraphPane.CurveList.OfType<HiLowBarItem>().Last());
                // Takes the first point whose base Z is above 0, that is, a bar that sits on
                // another one.
                int nPoint = Gui.Do(() => Enumerable.Range(0, ciBar.Points.Count).First(i => ciBar.Points[i].Z > 0));
                PointPair ppBar = ciBar.Points[nPoint];
                // The text gives the bar's own value Y - Z: a bar from 3 to 5 shows 2.00, not the
                // top of the stack.
                Assert.Equal(ciBar.Label.Text.Trim() + "\n" + XDate.ToString(ppBar.X, tSpan.Item2) + ": " + (ppBar.Y - ppBar.Z).ToString("f2"), fText(ciBar, nPoint));
            }
        }
    }

    /// <summary>
    /// The summary's impulse counter column holds the "no value" marker until a counter is mapped;
    /// then the plant's yield comes from it.
    /// </summary>
    [Fact]
    public void YieldComesFromTheImpulseCounterOnlyWhenItHoldsValues()
    {
        using (Gui gGui = ReportingTab(m_siInverters))
        {
            BradaBex.db_functions.pmc_db_summary dbSummary = gGui.Form.m_pcCore.s_dbfDataBaseHandler.SummaryDB;
            string szPlant = Gui.Do(() => gGui.Get<ListBox>("listBoxReportingInverter").Items[0].ToString());
            // Yesterday lies in the sample data; today's data may be incomplete.
            DateTime dtDay = DateTime.Today.AddDays(-1);
            // Starts as true so that a false afterwards shows that getYieldSource set it.
            bool bPlus = true;
            // Before any counter values exist, the source check succeeds and reports that the
            // plant's yield comes from day_yield.
            Assert.True(Gui.Do(() => dbSummary.getYieldSource(dtDay, dtDay.AddDays(1), out bPlus)));
            Assert.False(bPlus);

            using (SQLiteConnection scConnection = new SQLiteConnection("Data Source=" + gGui.Folder + "/Roof/summary.sqlite"))
            {
                scConnection.Open();
                SQLiteCommand scCommand = scConnection.CreateCommand();
                // Fills the impulse counter column for that day with twice the day_yield, so that
                // values from the counter can be told apart from values from the inverters.
                scCommand.CommandText = "update data_items set plus_day_yield = 2 * day_yield where timestamp like @day";
                scCommand.Parameters.AddWithValue("@day", dtDay.ToString("yyyy-MM-dd") + "%");
                scCommand.ExecuteNonQuery();
            }
            Assert.True(Gui.Do(() => dbSummary.getYieldSource(dtDay, dtDay.AddDays(1), out bPlus)));
            Assert.True(bPlus);
            Gui.Do(() => gGui.Get<DateTimePicker>("datePickerReporting").Value = dtDay);
            Check(gGui, "gui_rBtnDay");
            // The drawn plant yield must equal twice the stored day yield, which shows the graph
            // took the counter column.
            Near(2 * Stored(gGui, "summary", null, false, dtDay, dtDay), Drawn(gGui, szPlant), "plant yield from the impulse counter");
        }
    }
}
