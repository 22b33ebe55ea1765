// Plants as a user handles them in Settings -> PV plants: new, open, load, rename, sort, delete, the
// state at the next start, and closing the program while connected.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BradaBex;
using BradaBex.config_functions;
using BradaBex.driver_functions;
using BradaBex.gui_functions;
using PikoMasterControl2_GUI;
using Xunit;

/// <summary>
/// xUnit creates one StandInProcess for this class and hands the same instance to each test; only
/// the second test uses its Port and OnlinePort, to give the plant Barn an inverter.
/// </summary>
public class PlantTests : IClassFixture<StandInProcess>
{
    /// <summary>
    /// The question shown after a plant without an inverter is opened: the first test expects it as
    /// the last message after opening and as the only message at the next start.
    /// </summary>
    private const string NoInverterText = "Die Anlage hat noch keinen Wechselrichter. Möchten Sie jetzt einen hinzufügen?";
    private readonly StandInProcess m_siInverter;

    public PlantTests(StandInProcess i_siInverter)
    {
        m_siInverter = i_siInverter;
    }

    /// <summary>Settings -> PV plants -> New with a name and a folder whose name differs from it; the NoInverter wizard gets No.</summary>
    private static string NewPlant(Gui i_gGui, string i_szName, string i_szFolder)
    {
        // The plant folder lies inside the Gui's own folder, so the test can find the .pmc and
        // .sqlite files the program writes there through the path returned below.
        string szDir = Path.Combine(i_gGui.Folder, i_szFolder);
        // Queued before clicking New: the action casts the form it gets to the new-plant dialog,
        // fills in the name and folder and accepts the dialog. A name that differs from the folder
        // shows which of the two the program uses where.
        Gui.Queue(fForm =>
        {
            ((gui_FormCreateNewProject)fForm).txtBoxPlantName.Text = i_szName;
            ((gui_FormCreateNewProject)fForm).txtBoxDirectory.Text = szDir;
            fForm.AcceptButton.PerformClick();
        });
        i_gGui.Click("gui_btnNew");
        return szDir;
    }

    /// <summary>
    /// Lists the plant list's items in display order joined by "|", with "*" after each selected
    /// item. For example, two plants with only Barn selected give "Roof east|Barn*". The tests
    /// compare this string for both order and selection at once.
    /// </summary>
    private static string Plants(Gui i_gGui)
    {
        return Gui.Do(() =>
        {
            List<string> lszItems = new List<string>();
            foreach (ListViewItem lviItem in i_gGui.Get<ListView>("listViewProjects").Items)
                lszItems.Add(lviItem.Text + (lviItem.Selected ? "*" : ""));
            return string.Join("|", lszItems);
        });
    }

    private static void Select(Gui i_gGui, string i_szName)
    {
        // Selects only the item whose text equals the name and clears every other item, so Open
        // acts on that one plant; a name not in the list leaves nothing selected.
        Gui.Do(() => { foreach (ListViewItem lviItem in i_gGui.Get<ListView>("listViewProjects").Items) lviItem.Selected = lviItem.Text == i_szName; });
    }

    private static void Handler(Gui i_gGui, string i_szName, EventArgs i_eaArgs)
    {
        // Calls the window's non-public handler by name through reflection, with the plant list as
        // sender, to simulate a column click or a label edit without user input. If the name is
        // unknown, GetMethod returns null and the call throws.
        Gui.Do(() => typeof(MainForm).GetMethod(i_szName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(i_gGui.Form, new object[] { i_gGui.Get<ListView>("listViewProjects"), i_eaArgs }));
    }

    [Fact]
    public void NewPlantsAreListedOpenedAndKeptForTheNextStart()
    {
        string szFolder;
        using (Gui gGui = new Gui())
        {
            // Kept so that the second Gui opens the same folder and sees the program's state at
            // its next start.
            szFolder = gGui.Folder;
            string szDir = NewPlant(gGui, "Roof east", "roof");
            foreach (string szFile in new[] { "roof.pmc", "config.sqlite", "details.sqlite", "summary.sqlite", "events.sqlite" })
                Assert.True(File.Exists(Path.Combine(szDir, szFile)), szFile);
            Assert.Contains("Roof east", File.ReadAllText(Path.Combine(szDir, "roof.pmc")));
            NewPlant(gGui, "Barn", "barn");
            // The plant created last is the selected one, and the window title names it as the
            // open plant.
            Assert.Equal("Roof east|Barn*", Plants(gGui));
            Assert.Equal("Plant Monitor V2.0 - Barn", Gui.Do(() => gGui.Form.Text));

            Select(gGui, "Roof east");
            gGui.Click("gui_btnOpen");
            // The title changes only once opening has finished, so the test waits for it before it
            // checks the messages.
            Gui.WaitFor(() => gGui.Form.Text == "Plant Monitor V2.0 - Roof east");
            Assert.Contains("Die Einstellungen der Anlage Roof east wurden geladen.", Gui.Messages);
            // the plant has no inverter: the wizard is offered and the plant buttons work again
            Assert.Equal(NoInverterText, Gui.Messages[Gui.Messages.Count - 1]);
            Assert.True(gGui.Get<GroupBox>("gui_groupBoxPlants").Enabled);
        }
        // A new start on the same folder opens Roof east, the plant opened last, and asks only the
        // no-inverter question, without the load message.
        using (Gui gGui = new Gui(szFolder))
        {
            Assert.Equal("Roof east", gGui.Form.m_pcCore.s_dbfDataBaseHandler.ProjectName);
            Assert.Equal(new List<string> { NoInverterText }, Gui.Messages);
            Gui.Do(() => gGui.Get<TabControl>("gui_tabSettings").SelectedTab = gGui.Get<TabPage>("gui_tabPagePVPlants"));
            Assert.Equal("Roof east*|Barn", Plants(gGui));
            // the settings forget a deleted selected plant
            pmc_mainConfig mcConfig = gGui.Get<pmc_mainConfig>("m_mcMainConfig");
            // The plant that is open is deleted through the settings object itself; its project
            // name and window text must then fall back to empty and to the bare title.
            Gui.Do(() => mcConfig.DeleteProject(mcConfig.getActualProject()));
            Assert.Equal("", Gui.Do(() => mcConfig.ProjectName));
            Assert.Equal("Plant Monitor V2.0", Gui.Do(() => mcConfig.WindowText));
        }
    }

    [Fact]
    public void PlantsAreSortedRenamedDeletedLoadedFromFileAndClosedWhileOnline()
    {
        using (Gui gGui = new Gui())
        {
            Program_Core pcCore = gGui.Form.m_pcCore;
            NewPlant(gGui, "Roof east", "roof");
            string szBarn = NewPlant(gGui, "Barn", "barn");
            // The inverter goes to Barn, the plant open at this point, so the later load of
            // barn.pmc can connect it.
            gGui.AddInverter(m_siInverter.Port, m_siInverter.OnlinePort);
            // The first click on column 0 gives "Barn*|Roof east"; the second click reverses the
            // order to "Roof east|Barn*". The label edit below relies on that second order.
            Handler(gGui, "gui_lViewProjects_ColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal("Barn*|Roof east", Plants(gGui));
            Handler(gGui, "gui_lViewProjects_ColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal("Roof east|Barn*", Plants(gGui));

            // renamed in the sorted list: the open plant stays the selected one
            Handler(gGui, "listViewProjects_AfterLabelEdit", new LabelEditEventArgs(1, "Stable"));
            // Item 1 of "Roof east|Barn*" is Barn, so Barn becomes Stable; in the current order
            // the list then reads "Stable*|Roof east", with the open plant still selected.
            Assert.Equal("Stable*|Roof east", Plants(gGui));
            Assert.Equal("Plant Monitor V2.0 - Stable", Gui.Do(() => gGui.Form.Text));
            // The new name goes into barn.pmc while the file and folder keep the name "barn", so
            // the load below finds the file by its old path.
            Assert.Contains("\"Stable\"", File.ReadAllText(Path.Combine(szBarn, "barn.pmc")));

            // deleting the open plant closes it (its files stay): nothing is left to connect
            gGui.Click("gui_btnDelete");
            Assert.Equal("Roof east", Plants(gGui));
            Assert.Equal("Plant Monitor V2.0", Gui.Do(() => gGui.Form.Text));
            Assert.False(gGui.Get<Button>("gui_btnConnectNow").Enabled);

            // loading its file lists it again under its name, opens it and connects its inverter
            Gui.Queue(fForm => Gui.ChooseFile(gGui.Get<OpenFileDialog>("openFileDialogProject"), Path.Combine(szBarn, "barn.pmc")));
            gGui.Click("gui_btnLoad");
            // Loading ends only when the progress bar reports ONLINE and no dialog is left open,
            // so the checks below see the connected state.
            Gui.WaitFor(() => gGui.State == pmc_gui_progressbar.PBState.ONLINE && Gui.NoDialog());
            Assert.Equal("Plant Monitor V2.0 - Stable", Gui.Do(() => gGui.Form.Text));
            // The loaded plant returns under its stored name Stable, in the order the list had
            // before, and selected.
            Assert.Equal("Stable*|Roof east", Plants(gGui));

            Gui.Do(() => gGui.Form.Close());
            Assert.True(Gui.Do(() => gGui.Form.IsDisposed));
            // pcCore was read before Close, because the form is disposed by now; inverter 1
            // reporting no connection shows that closing the window also ended the online link.
            Assert.Equal(pmc_driver_wrapper.OnlineStates.OnlineState_NoConnection, pcCore.s_dwInverterDriver.GetOnlineData(1));
        }
    }
}
