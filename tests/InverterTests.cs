// Inverters of a plant through the main window (issue: inverters): add, wrong password, edit,
// delete and PPeak apply, against an inverter stand-in.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BradaBex.db_functions;
using GlacialComponents.Controls;
using PikoMasterControl2_GUI;
using Xunit;

/// <summary>
/// Exercises the inverter page of the main window against one StandInProcess, which the class's
/// tests share through IClassFixture. Each test starts a fresh window and plant with NewPlant and
/// then runs Connect with the process's ports. It drives the inverter list with ClickRow and checks
/// the outcome in the GlacialList through Row and in the config database through Db. Any dialog a
/// click opens must have its answer queued before that click.
/// </summary>
public class InverterTests : IClassFixture<StandInProcess>
{
    private readonly StandInProcess m_siInverter;

    public InverterTests(StandInProcess i_siInverter)
    {
        m_siInverter = i_siInverter;
    }

    private static T Find<T>(Control i_cParent, string i_szName) where T : Control
    {
        // Searches all descendants and takes the first match; indexing the empty array throws when
        // no control has the name.
        return (T)i_cParent.Controls.Find(i_szName, true)[0];
    }

    private static pmc_db_functions Db(Gui i_gGui)
    {
        return i_gGui.Form.m_pcCore.s_dbfDataBaseHandler;
    }

    /// <summary>Starts the window and makes a plant with the New button.</summary>
    private static Gui NewPlant()
    {
        Gui gGui = new Gui();
        gGui.Show("gui_tabPagePVPlants");
        // Answers the New dialog with a folder inside the test's own folder and confirms it, so
        // every test gets a separate plant.
        Gui.Queue(fForm => { Find<TextBox>(fForm, "txtBoxDirectory").Text = gGui.Folder + "\\plant"; Find<Button>(fForm, "gui_btnOK").PerformClick(); });
        gGui.Click("gui_btnNew");
        Gui.WaitFor(Gui.NoDialog);
        return gGui;
    }

    /// <summary>Add, address and login of the stand-in, Connect inverter; the settings dialog gets i_aAnswer.</summary>
    private void Connect(Gui i_gGui, string i_szPassword, Action<gui_FormInverterSettings> i_aAnswer = null)
    {
        i_gGui.Show("gui_tabPageInverter");
        // the focus comes from the tab header, as after a click on it; the address box must stay shown
        Gui.Do(() => i_gGui.Get<TabControl>("gui_tabPlantSettings").Focus());
        i_gGui.Click("gui_btnAddInverter");
        // The focus set above must not hide the address group once Add is clicked.
        Assert.True(i_gGui.Get<GroupBox>("gui_grpBoxInverterSettings").Visible);
        Gui.Do(() =>
        {
            i_gGui.Get<TextBox>("txtBoxIPAdress").Text = "127.0.0.1";
            i_gGui.Get<TextBox>("txtBoxDownloadPort").Text = m_siInverter.Port.ToString();
            i_gGui.Get<TextBox>("txtBoxOnlinePort").Text = m_siInverter.OnlinePort.ToString();
            i_gGui.Get<TextBox>("txtBoxPassword").Text = i_szPassword;
        });
        // With no answer queued, only a message box gets closed by the harness; a settings dialog
        // would stay open and the wait below would time out.
        if (i_aAnswer != null)
            Gui.Queue(fForm => { i_aAnswer((gui_FormInverterSettings)fForm); Find<Button>(fForm, "gui_btnOK").PerformClick(); });
        i_gGui.Click("gui_btnConnectInverter");
        // The group box being enabled again, with no dialog left, marks the end of the connect
        // attempt, whether it succeeded or not.
        Gui.WaitFor(() => i_gGui.Get<GroupBox>("gui_grpBoxInverterSettings").Enabled && Gui.NoDialog());
        i_gGui.Show("gui_tabPageInverter");
    }

    /// <summary>Clicks the first row of the inverter list, twice for a double-click.</summary>
    private static void ClickRow(Gui i_gGui, bool i_bDouble)
    {
        GlacialList glList = i_gGui.Get<GlacialList>("listViewInverterList");
        Gui.Do(() =>
        {
            MethodInfo miDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            // A mouse-down at x 5, three pixels below the header, falls inside the first row: a
            // 20-pixel header gives y 23.
            miDown.Invoke(glList, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, glList.HeaderHeight + 3, 0) });
            if (i_bDouble)
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(glList, new object[] { EventArgs.Empty });
        });
        Gui.WaitFor(Gui.NoDialog);
    }

    private static string[] Row(Gui i_gGui)
    {
        // Texts of the first row's cells; the tests read the serial number at index 1, the address
        // at 2 and the name at 3.
        return Gui.Do(() => Array.ConvertAll(i_gGui.Get<GlacialList>("listViewInverterList").Items[0].SubItems, siItem => siItem.Text));
    }

    [Fact]
    public void AddListsAndStoresSerialNameAndAnalogInput()
    {
        using (Gui gGui = NewPlant())
        {
            string szGroup = null;
            Connect(gGui, "pvwr", fSettings =>
            {
                Find<Button>(fSettings, "gui_btnRetriveName").PerformClick();
                // Read inside the answer, while the dialog is still open and before OK is clicked.
                szGroup = fSettings.txtBoxGroup.Text;
                fSettings.gui_cBoxAnalog1Conn.Checked = true;
                fSettings.tBoxAnalog1_Name.Text = "Sun";
                fSettings.tBoxAnalog1_Offset.Text = "0";
                fSettings.tBoxAnalog1_Factor.Text = "2";
            });
            Assert.Equal("90123456", szGroup);
            string[] szRow = Row(gGui);
            Assert.Equal("Roof east", szRow[3]);
            Assert.Equal("127.0.0.1", szRow[2]);
            // The serial number from the list row is the key for the stored values and for the
            // analog description.
            short nID = Db(gGui).ConfigDB.getInverterID("", szRow[1]);
            Assert.Equal("Roof east", Db(gGui).ConfigDB.getInverterValue("", nID, "name"));
            Assert.Equal("90123456", Db(gGui).ConfigDB.getInverterValue("", nID, "class"));
            Assert.Equal("Sun", ((BradaBex.structures.CustomDataDescription)Db(gGui).ConfigDB.getCustomDataDescription("analog1")[szRow[1]]).ColRef);
        }
    }

    [Fact]
    public void WrongPasswordIsUnauthorizedAndAddsNothing()
    {
        using (Gui gGui = NewPlant())
        {
            // Cleared so that only messages from this connect attempt are counted.
            Gui.Messages.Clear();
            Connect(gGui, "wrong");
            // Exactly one message box, the translated unauthorized text.
            Assert.Equal(new[] { Db(gGui).translate("MsgBox_UnauthorizedAccess", "") }, Gui.Messages);
            Assert.Empty(gGui.Get<GlacialList>("listViewInverterList").Items);
            // The table stays null, not empty, when no inverter was ever added.
            Assert.Null(Db(gGui).ConfigDB.InverterTable);
        }
    }

    [Fact]
    public void EditRenamesListsAndStores()
    {
        using (Gui gGui = NewPlant())
        {
            // An empty answer accepts the settings dialog as it is, so the inverter gets added.
            Connect(gGui, "pvwr", fSettings => { });
            // Queued before the double-click that opens the edit dialog.
            Gui.Queue(fForm => { ((gui_FormInverterSettings)fForm).txtBoxInverterName.Text = "Roof south"; Find<Button>(fForm, "gui_btnOK").PerformClick(); });
            ClickRow(gGui, true);
            string[] szRow = Row(gGui);
            Assert.Equal("Roof south", szRow[3]);
            Assert.Equal("Roof south", Db(gGui).ConfigDB.getInverterValue("", Db(gGui).ConfigDB.getInverterID("", szRow[1]), "name"));
        }
    }

    [Fact]
    public void DeleteAfterConfirmation()
    {
        using (Gui gGui = NewPlant())
        {
            Connect(gGui, "pvwr", fSettings => { });
            string szSerial = Row(gGui)[1];
            ClickRow(gGui, false);
            Assert.True(gGui.Get<Button>("gui_btnDeleteInverter").Enabled); // also for a just added inverter, state unknown
            // Yes confirms the deletion; the harness records this box's text before handing it the
            // answer.
            Gui.Queue(fForm => fForm.DialogResult = DialogResult.Yes);
            Gui.Messages.Clear();
            gGui.Click("gui_btnDeleteInverter");
            Gui.WaitFor(Gui.NoDialog);
            // Messages[0] is the confirmation text, so the success text is the second one.
            Assert.Equal(Db(gGui).translate("MsgBox_DeleteInverterSucceeded", ""), Gui.Messages[1]);
            Assert.Empty(gGui.Get<GlacialList>("listViewInverterList").Items);
            // -1 is what getInverterID returns for a serial number it does not know.
            Assert.Equal(-1, Db(gGui).ConfigDB.getInverterID("", szSerial));
        }
    }

    [Fact]
    public void PPeakApplyIsUsedAndSaved()
    {
        string szPmc;
        using (Gui gGui = NewPlant())
        {
            szPmc = Path.Combine(gGui.Folder, "plant", "plant.pmc");
            gGui.Show("gui_tabPageInverter");
            Gui.Do(() => gGui.Get<TextBox>("txtBoxPPeak").Text = "12.5");
            gGui.Click("gui_btnPPeakApply");
            Assert.Equal(12.5, Db(gGui).SummaryDB.PPeak);
        }
        // Read only after the window has closed, so the value must have reached the plant's file
        // with two decimals.
        Assert.Contains("key=\"PPeak\" value=\"12.50\"", File.ReadAllText(szPmc));
    }
}
