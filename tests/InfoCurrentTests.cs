// Information tab (live figures, money and CO2 from the stored tariff, the plant's picture) and
// Current tab (bar per inverter, details of the clicked bar, display options) through the main
// window, with two inverter stand-ins serving the sample file.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BradaBex.driver_functions;
using BradaBex.gui_functions;
using BradaBex.structures;
using Xunit;
using ZedGraph;

/// <summary>
/// Checks the Information and Current tabs against the driver's own live readings. All tests of the
/// class share one SampleInverters fixture and build a connected plant through ConnectedPlant.
/// Controls are set on the UI thread through Gui.Do, and events are driven by calling the controls'
/// protected On... methods rather than by real input. Expected texts come from the same driver
/// values at the moment of the check, so the tests hold for whatever the sample serves on the day
/// they run.
/// </summary>
public class InfoCurrentTests : IClassFixture<SampleInverters>
{
    private readonly SampleInverters m_siInverters;

    public InfoCurrentTests(SampleInverters i_siInverters)
    {
        m_siInverters = i_siInverters;
    }

    /// <summary>
    /// Looks up the protected On&lt;event&gt; method on the runtime type and calls it on the UI
    /// thread, so every handler the window subscribed runs as for a real event, even on a control
    /// that is not on screen.
    /// </summary>
    private static void Raise(object i_oControl, string i_szEvent, EventArgs i_eaArgs)
    {
        Gui.Do(() => i_oControl.GetType().GetMethod("On" + i_szEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(i_oControl, new object[] { i_eaArgs }));
    }

    /// <summary>Double-clicks the picture and types the file into the file dialog.</summary>
    private static string ChoosePicture(Gui i_gGui, string i_szName)
    {
        string szFile = i_gGui.Folder + "/" + i_szName + ".png";
        // A real 4×3 PNG in the test's folder gives the picture box a file to load; each plant's
        // picture gets its own name, so the ImageLocation checks can tell them apart.
        new Bitmap(4, 3).Save(szFile, System.Drawing.Imaging.ImageFormat.Png);
        // Queued before the double-click, because the double-click opens the modal dialog and the
        // harness hands it only an answer that is already waiting.
        Gui.Queue(f => Gui.ChooseFile(i_gGui.Get<OpenFileDialog>("openFileDialogInfoPic"), szFile));
        Raise(i_gGui.Get<PictureBox>("picBoxInfo"), "DoubleClick", EventArgs.Empty);
        return szFile;
    }

    [Fact]
    public void InformationTabShowsLiveFiguresWithTheStoredTariffAndKeepsEachPlantsPicture()
    {
        using (Gui gGui = m_siInverters.ConnectedPlant())
        {
            // Tariff and CO2 inputs for the money and CO2 figures checked at the end; the 30000
            // start value is added to the driver's total yield.
            Gui.Do(() =>
            {
                gGui.Get<RadioButton>("rBtnEEG").Checked = true;
                gGui.Get<RadioButton>("gui_rBtnRoof").Checked = true;
                gGui.Get<TextBox>("txtBoxPlantsize").Text = "10";
                gGui.Get<DateTimePicker>("datePickerStartUpYear").Value = new DateTime(2010, 6, 15);
                gGui.Get<TextBox>("txtBoxCo2Factor").Text = "0.5";
                gGui.Get<TextBox>("txtBoxYieldStartvalue").Text = "30000";
            });
            // The inputs count only once applied, so both Apply clicks come before any figure is
            // read.
            gGui.Click("gui_btnReimbursementApply");
            gGui.Click("gui_btnCO2Apply");
            string szRoof = ChoosePicture(gGui, "roof");
            Assert.Equal(szRoof, Gui.Do(() => gGui.Get<PictureBox>("picBoxInfo").ImageLocation));

            // another plant with its own picture, then the first one opened again from the list
            gGui.AddPlant("Other");
            // AddPlant leaves the new plant open, so this picture belongs to "Other".
            ChoosePicture(gGui, "other");
            Gui.Do(() => gGui.Get<ListView>("listViewProjects").Items.Cast<ListViewItem>().First(i => i.Text == "Roof").Selected = true);
            // Opening the selected plant reconnects it, so the test waits for ONLINE again before
            // comparing the picture.
            gGui.Click("gui_btnOpen");
            Gui.WaitFor(() => gGui.State == pmc_gui_progressbar.PBState.ONLINE, 60);
            Assert.Equal(szRoof, Gui.Do(() => gGui.Get<PictureBox>("picBoxInfo").ImageLocation));

            // EEG tariff of a 10 kW roof plant started in 2010: 57.4 ct less 5 % a year 2005-2008 and 8 % in 2009 and 2010
            double dTariff = 0.574 * Math.Pow(0.95, 4) * Math.Pow(0.92, 2);
            // dTariff is 0.574 × 0.8145 (0.95⁴) × 0.8464 (0.92²) ≈ 0.3957 per kWh; at a total of
            // 30000 kWh the money text would read about 11871 €.
            gGui.Show("gui_tabPageInformation");
            // All reads and asserts run in one call on the UI thread, so no refresh tick can
            // change the boxes between the driver's value and the shown text.
            Gui.Do(() =>
            {
                pmc_driver_wrapper dwDriver = gGui.Form.m_pcCore.s_dwInverterDriver;
                // Yield divided by 1000 plus the start value: a yield of 5000 gives 5 + 30000 =
                // 30005 kWh.
                double dTotal = dwDriver.GetOnlineYield("0") / 1000.0 + 30000;
                Assert.Equal(dwDriver.GetOnlinePower("0", true) + " W", gGui.Get<TextBox>("txtBoxCurPower").Text);
                Assert.Equal(dwDriver.GetOnlineDayYield("0").ToString("f2") + " kWh", gGui.Get<TextBox>("txtBoxEnergyToday").Text);
                Assert.Equal(dTotal.ToString("f2") + " kWh", gGui.Get<TextBox>("txtBoxEnergyTotal").Text);
                Assert.Equal((dTariff * dTotal).ToString("f2") + " €", gGui.Get<TextBox>("txtBoxEuroTotal").Text);
                // CO2 is 0.5 per kWh shown in tonnes: 30000 kWh gives 15000 kg, "15.00 t".
                Assert.Equal((0.5 * dTotal / 1000).ToString("f2") + " t", gGui.Get<TextBox>("txtBoxCO2Total").Text);
            });
        }
    }

    /// <summary>The point in the graph at a value on the row of the given bar (1 = first).</summary>
    private static Point At(ZedGraphControl i_zgcGraph, double i_dValue, int i_nRow)
    {
        // Transform maps a scale value to a pixel of the control: x from the power value, y from
        // the row number; the casts truncate.
        return Gui.Do(() => new Point((int)i_zgcGraph.GraphPane.XAxis.Scale.Transform(i_dValue), (int)i_zgcGraph.GraphPane.YAxis.Scale.Transform(i_nRow)));
    }

    [Fact]
    public void CurrentTabClickOnABarShowsItsDetailsAndTheDisplayOptionsRedraw()
    {
        using (Gui gGui = m_siInverters.ConnectedPlant())
        {
            gGui.Show("gui_tabPageCurrent");
            ZedGraphControl zgcGraph = gGui.Get<ZedGraphControl>("currentGraphCtrl");
            // Index 1 of the sorted table is the second inverter, which the click below takes to
            // be the bar on row 2.
            Inverter iSecond = Gui.Do(() => (Inverter)gGui.Form.m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.GetByIndex(1));
            int nPower = Gui.Do(() => gGui.Form.m_pcCore.s_dwInverterDriver.GetOnlinePower(iSecond.SerialNumber, false));
            // Halfway between the current power and PPeak, above the fill: power 1000 and PPeak
            // 5000 give x at 3000.
            Point ptBar = At(zgcGraph, (nPower + iSecond.PPeak) / 2.0, 2);
            Raise(zgcGraph, "Click", new MouseEventArgs(MouseButtons.Left, 1, ptBar.X, ptBar.Y, 0));
            Assert.Equal("Details: " + iSecond.Name, gGui.Get<System.Windows.Forms.Label>("gui_labelDetails").Text);
            Assert.Contains(nPower + " W", Gui.Do(() => gGui.Get<ListView>("listViewDetails").Items.Cast<ListViewItem>().Select(i => i.SubItems[i.SubItems.Count - 1].Text).ToArray()));

            // Re-read after each option change, because the graph is redrawn at once and no wait
            // follows; bars with an empty label are left out of the count.
            Func<string[]> fBars = () => Gui.Do(() => zgcGraph.GraphPane.CurveList.OfType<BarItem>().Select(b => b.Label.Text).Where(s => s != "").ToArray());
            Assert.Equal(3, fBars().Length);
            Gui.Do(() => gGui.Get<CheckBox>("gui_cBoxSumPower").Checked = false);
            Assert.DoesNotContain("0", fBars());
            Gui.Do(() => gGui.Get<RadioButton>("gui_rBtnNormValues").Checked = true);
            Assert.Equal(new[] { "0" }, fBars());
        }
    }

    [Fact]
    public void CurrentGraphPutsEachInverterOnItsOwnRowUpToItsPeakAndAnswersOverTheFill()
    {
        using (Gui gGui = m_siInverters.ConnectedPlant())
        {
            gGui.Show("gui_tabPageCurrent");
            ZedGraphControl zgcGraph = gGui.Get<ZedGraphControl>("currentGraphCtrl");
            Inverter[] aInverters = Gui.Do(() => gGui.Form.m_pcCore.s_dbfDataBaseHandler.ConfigDB.SortedInverterTable.Values.Cast<Inverter>().ToArray());
            for (int i = 0; i < aInverters.Length; i++)
            {
                // The closures capture i, but Gui.Do runs them synchronously through Invoke before
                // the loop moves on.
                int nPower = Gui.Do(() => gGui.Form.m_pcCore.s_dwInverterDriver.GetOnlinePower(aInverters[i].SerialNumber, false));
                Gui.Do(() =>
                {
                    BarItem biOutline = zgcGraph.GraphPane.CurveList.OfType<BarItem>().First(b => b.Label.Text == aInverters[i].SerialNumber);
                    double dBase, dLow, dHigh;
                    // The outline of each row must span 0 up to the inverter's PPeak.
                    new ValueHandler(zgcGraph.GraphPane, false).GetValues(biOutline, i, out dBase, out dLow, out dHigh);
                    Assert.Equal(new[] { 0.0, aInverters[i].PPeak }, new[] { dLow, dHigh });
                });
                // the mouse over the filled part (at night, with no fill, over the outline) gives the
                // inverter's power, a click there its details
                Point ptFill = At(zgcGraph, (nPower > 0 ? nPower : aInverters[i].PPeak) / 2.0, i + 1);
                Raise(zgcGraph, "MouseMove", new MouseEventArgs(MouseButtons.None, 0, ptFill.X, ptFill.Y, 0));
                // ZedGraph keeps its point tooltip in the private pointToolTip field; its text for
                // the control is what the mouse move set.
                Assert.Equal(nPower + " W", Gui.Do(() => ((ToolTip)typeof(ZedGraphControl).GetField("pointToolTip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(zgcGraph)).GetToolTip(zgcGraph)));
                Raise(zgcGraph, "Click", new MouseEventArgs(MouseButtons.Left, 1, ptFill.X, ptFill.Y, 0));
                Assert.Equal("Details: " + aInverters[i].Name, gGui.Get<System.Windows.Forms.Label>("gui_labelDetails").Text);
            }
        }
    }

    [Fact]
    public void BothTabsKeepShowingTheLiveValuesWhileTheyAreRefreshed()
    {
        using (Gui gGui = m_siInverters.ConnectedPlant())
        {
            // the state the online worker holds while it fetches the next values
            gGui.Show("gui_tabPageCurrent");
            // With this state forced, a tick must still leave the bars and the power text filled
            // in.
            Gui.Do(() => gGui.Form.m_pcCore.s_pbProgressBarState.State = pmc_gui_progressbar.PBState.ONLINE_REFRESH);
            // The current tab is shown first, and the tick is raised by hand, so no timer interval
            // has to pass.
            Raise(gGui.Get<Timer>("timerCurrent"), "Tick", EventArgs.Empty);
            Assert.NotEmpty(Gui.Do(() => gGui.Get<ZedGraphControl>("currentGraphCtrl").GraphPane.CurveList.OfType<BarItem>().ToArray()));
            gGui.Show("gui_tabPageInformation");
            Raise(gGui.Get<Timer>("timerInfo"), "Tick", EventArgs.Empty);
            Assert.EndsWith(" W", gGui.Get<TextBox>("txtBoxCurPower").Text);
        }
    }
}
