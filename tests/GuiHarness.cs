// Runs the program's own main window on one UI thread for the tests and answers its modal dialogs:
// each new dialog gets the next queued answer, a message box without one is closed and its text kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PikoMasterControl2_GUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Gui : IDisposable
{
    private static Control s_cInvoker;
    private static readonly Queue<Action<Form>> s_qAnswers = new Queue<Action<Form>>();
    private static readonly List<Form> s_lAnswered = new List<Form>();
    public static readonly List<string> Messages = new List<string>();

    public readonly MainForm Form;
    public readonly string Folder;

    private static void StartUiThread()
    {
        ManualResetEvent mreReady = new ManualResetEvent(false);
        Thread tUi = new Thread(() =>
        {
            s_cInvoker = new Control();
            s_cInvoker.CreateControl();
            System.Windows.Forms.Timer tAnswer = new System.Windows.Forms.Timer { Interval = 100 };
            tAnswer.Tick += (s, e) => Answer();
            tAnswer.Start();
            mreReady.Set();
            Application.Run();
        });
        tUi.IsBackground = true;
        tUi.SetApartmentState(ApartmentState.STA);
        tUi.Start();
        mreReady.WaitOne();
    }

    private static void Answer()
    {
        // a dialog object may show the same form again (Mono's file dialogs do); a closing
        // message box is briefly hidden while still modal and must not be answered twice
        s_lAnswered.RemoveAll(f => !f.Visible && !f.Modal);
        foreach (Form fForm in new ArrayList(Application.OpenForms))
        {
            if (!fForm.Modal || !fForm.Visible || s_lAnswered.Contains(fForm))
                continue;
            s_lAnswered.Add(fForm);
            FieldInfo fiText = fForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fiText != null)
                Messages.Add((string)fiText.GetValue(fForm));
            if (s_qAnswers.Count > 0)
                s_qAnswers.Dequeue()(fForm);
            else if (fiText != null)
                fForm.DialogResult = DialogResult.No;
        }
    }

    /// <summary>
    /// Starts the main window with the shipped data files (run-tests.sh puts them in place) and a
    /// user settings folder of its own (or that of an earlier start, to start again), and waits until it has loaded.
    /// </summary>
    public Gui(string i_szFolder = null)
    {
        Folder = i_szFolder ?? Path.Combine(Path.GetTempPath(), "gui" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Folder);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
        Messages.Clear();
        if (s_cInvoker == null)
            StartUiThread();
        Form = Do(() => { MainForm mfForm = new MainForm(false); mfForm.Show(); return mfForm; });
        WaitFor(() => !Get<System.Windows.Forms.Timer>("timerStart").Enabled && NoDialog());
    }

    public static bool NoDialog()
    {
        foreach (Form fForm in Application.OpenForms)
            if (fForm.Modal && fForm.Visible)
                return false;
        return true;
    }

    /// <summary>The next dialog that opens gets this answer.</summary>
    public static void Queue(Action<Form> i_aAnswer)
    {
        Do(() => s_qAnswers.Enqueue(i_aAnswer));
    }

    public static void Do(Action i_aAction)
    {
        s_cInvoker.Invoke(i_aAction);
    }

    public static T Do<T>(Func<T> i_fFunction)
    {
        return (T)s_cInvoker.Invoke(i_fFunction);
    }

    /// <summary>A field of the main window (controls, workers, timers, state), read on the UI thread.</summary>
    public T Get<T>(string i_szName)
    {
        return Do(() => (T)typeof(MainForm).GetField(i_szName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form));
    }

    /// <summary>Clicks a button of the main window, also one on a tab page that is not shown.</summary>
    public void Click(string i_szButton)
    {
        Button bButton = Get<Button>(i_szButton);
        Do(() => typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bButton, new object[] { EventArgs.Empty }));
    }

    /// <summary>A new plant in the test's folder, created the way the New button does.</summary>
    public void AddPlant(string i_szName)
    {
        Do(() => typeof(MainForm).GetMethod("AddProject", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { i_szName, Folder + "/" + i_szName }));
        WaitFor(NoDialog);
    }

    /// <summary>Adds the stand-in through Add, Connect inverter and OK in the settings dialog (filled in first by i_aSettings).</summary>
    public void AddInverter(ushort i_nPort, ushort i_nOnlinePort, Action<Form> i_aSettings = null)
    {
        int nCount = Do(() => Form.m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable == null ? 0 : Form.m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count);
        Click("gui_btnAddInverter");
        Do(() =>
        {
            Get<TextBox>("txtBoxIPAdress").Text = "127.0.0.1";
            Get<TextBox>("txtBoxDownloadPort").Text = i_nPort.ToString();
            Get<TextBox>("txtBoxOnlinePort").Text = i_nOnlinePort.ToString();
        });
        Queue(f => { i_aSettings?.Invoke(f); ((Button)f.Controls.Find("gui_btnOK", true)[0]).PerformClick(); });
        Click("gui_btnConnectInverter");
        WaitFor(() => Form.m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable != null && Form.m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Count == nCount + 1 && NoDialog());
    }

    public BradaBex.gui_functions.pmc_gui_progressbar.PBState State
    {
        get { return Do(() => Form.m_pcCore.s_pbProgressBarState.State); }
    }

    /// <summary>Shows a tab page as a user does: the pages that hold it first.</summary>
    public void Show(string i_szPage)
    {
        Do(() =>
        {
            List<TabPage> lPages = new List<TabPage>();
            for (Control cControl = Get<TabPage>(i_szPage); cControl != null; cControl = cControl.Parent)
                if (cControl is TabPage)
                    lPages.Insert(0, (TabPage)cControl);
            foreach (TabPage tpPage in lPages)
                ((TabControl)tpPage.Parent).SelectedTab = tpPage;
        });
        WaitFor(NoDialog);
    }

    /// <summary>Types the file name into a file dialog (Mono's own form) and clicks its Open or Save button.</summary>
    public static void ChooseFile(FileDialog i_fdDialog, string i_szFile)
    {
        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(i_fdDialog)).Text = i_szFile;
        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(i_fdDialog)).PerformClick();
    }

    public static void WaitFor(Func<bool> i_fCondition, int i_nSeconds = 30)
    {
        DateTime dtEnd = DateTime.Now.AddSeconds(i_nSeconds);
        while (!Do(i_fCondition))
        {
            Assert.True(DateTime.Now < dtEnd, "timed out");
            Thread.Sleep(100);
        }
    }

    public void Dispose()
    {
        // the window leaves its timers to the end of the program: a tab's refresh timer would tick on in the closed window
        Do(() =>
        {
            Form.Close();
            foreach (FieldInfo fiTimer in typeof(MainForm).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                if (fiTimer.FieldType == typeof(System.Windows.Forms.Timer))
                    ((System.Windows.Forms.Timer)fiTimer.GetValue(Form)).Stop();
        });
        Do(() => s_qAnswers.Clear());
    }
}

/// <summary>Two inverter stand-ins serving the sample file (three days up to today).</summary>
public class SampleInverters : IDisposable
{
    public readonly StandInProcess[] Inverters = new StandInProcess[2];

    public SampleInverters()
    {
        string szCsv = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/InverterStandIn/sample.csv");
        Inverters[0] = new StandInProcess(szCsv, "90123456", "Roof east");
        Inverters[1] = new StandInProcess(szCsv, "90123457", "Roof west");
    }

    /// <summary>A plant with both inverters, connected and showing live values.</summary>
    public Gui ConnectedPlant()
    {
        Gui gGui = new Gui();
        gGui.AddPlant("Roof");
        gGui.AddInverter(Inverters[0].Port, Inverters[0].OnlinePort);
        gGui.AddInverter(Inverters[1].Port, Inverters[1].OnlinePort);
        gGui.Click("gui_btnConnectNow");
        Gui.WaitFor(() => gGui.State == BradaBex.gui_functions.pmc_gui_progressbar.PBState.ONLINE, 60);
        return gGui;
    }

    public void Dispose()
    {
        foreach (StandInProcess siInverter in Inverters)
            siInverter.Dispose();
    }
}
