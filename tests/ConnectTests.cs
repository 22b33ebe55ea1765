// Connect, download, store, live values, disconnect and download all through the main window,
// with two inverter stand-ins serving the sample file.
using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BradaBex.driver_functions;
using BradaBex.gui_functions;
using Xunit;

public class ConnectTests : IClassFixture<SampleInverters>
{
    private readonly SampleInverters m_siInverters;

    public ConnectTests(SampleInverters i_siInverters)
    {
        m_siInverters = i_siInverters;
    }

    /// <summary>Rows of the sample file up to now, with its last day moved to today.</summary>
    private static int SampleRowsUntilNow()
    {
        DateTime[] aTimes = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/InverterStandIn/sample.csv"))
            .Skip(1).Where(l => l.Trim() != "").Select(l => DateTime.ParseExact(l.Split(',')[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).ToArray();
        TimeSpan tsShift = DateTime.Today - aTimes.Max().Date;
        return aTimes.Count(t => t + tsShift <= DateTime.Now);
    }

    /// <summary>
    /// Opens its own connection to the SQLite file of the database with this name in the plant
    /// "Roof" under the Gui folder, and counts the rows of data_items in it.
    /// </summary>
    private static long Rows(Gui i_gGui, string i_szDatabase)
    {
        using (SQLiteConnection scConnection = new SQLiteConnection("Data Source=" + i_gGui.Folder + "/Roof/" + i_szDatabase + ".sqlite"))
        {
            scConnection.Open();
            SQLiteCommand scCommand = scConnection.CreateCommand();
            scCommand.CommandText = "select count(*) from data_items";
            return (long)scCommand.ExecuteScalar();
        }
    }

    [Fact]
    public void ConnectStoresAllRowsGoesOnlineAndDisconnects()
    {
        using (Gui gGui = m_siInverters.ConnectedPlant())
        {
            pmc_driver_wrapper dwDriver = gGui.Form.m_pcCore.s_dwInverterDriver;
            Assert.Equal(2 * SampleRowsUntilNow(), Rows(gGui, "details"));
            Assert.Equal(SampleRowsUntilNow(), Rows(gGui, "summary"));
            // The call runs through Gui.Do. The value for "0" with true is expected to equal the
            // sum of every inverter's own power, which the next assertion checks over the config
            // database's inverter keys.
            int nPower = Gui.Do(() => dwDriver.GetOnlinePower("0", true));
            Assert.True(nPower >= 0);
            Assert.Equal(nPower, Gui.Do(() => gGui.Form.m_pcCore.s_dbfDataBaseHandler.ConfigDB.InverterTable.Keys.Cast<string>().Sum(s => dwDriver.GetOnlinePower(s, false))));

            // While connected, a second click on the connect button disconnects. After that the
            // state must be offline, the online timer stopped, and an online read must report no
            // connection.
            gGui.Click("gui_btnConnectNow");
            Assert.Equal(pmc_gui_progressbar.PBState.OFFLINE, gGui.State);
            Assert.False(gGui.Get<System.Windows.Forms.Timer>("timerGetOnlineData").Enabled);
            Assert.Equal(pmc_driver_wrapper.OnlineStates.OnlineState_NoConnection, Gui.Do(() => dwDriver.GetOnlineData(2)));
        }
    }

    [Fact]
    public void DownloadAllWhileOfflineStoresEverythingAndStaysOffline()
    {
        using (Gui gGui = m_siInverters.ConnectedPlant())
        {
            gGui.Click("gui_btnConnectNow");
            // Empties the details table after going offline, so every row counted afterwards had
            // to come from Download All.
            Gui.Do(() => gGui.Form.m_pcCore.s_dbfDataBaseHandler.DetailsDB.ExecNonQuery("delete from data_items"));
            gGui.Click("gui_btnDownloadAll");
            // Download All is finished only when the state is back to offline and the connect
            // button is enabled again; checking the state alone would not be enough.
            Gui.WaitFor(() => gGui.State == pmc_gui_progressbar.PBState.OFFLINE && gGui.Get<System.Windows.Forms.Button>("gui_btnConnectNow").Enabled, 60);
            Assert.Equal(2 * SampleRowsUntilNow(), Rows(gGui, "details"));
        }
    }

    /// <summary>A slow link to an inverter: its answers come through at 2 KB a second.</summary>
    private static ushort SlowLink(ushort i_nPort)
    {
        // Port 0 lets the system pick a free loopback port. The listener stays open for the rest
        // of the run, and only its port number is returned.
        TcpListener tlListener = new TcpListener(IPAddress.Loopback, 0);
        tlListener.Start();
        new Thread(() =>
        {
            while (true)
            {
                // Each accepted client gets its own new connection to the inverter's port.
                // Requests are copied straight through on one background thread.
                TcpClient tcClient = tlListener.AcceptTcpClient(), tcInverter = new TcpClient("127.0.0.1", i_nPort);
                new Thread(() => { try { tcClient.GetStream().CopyTo(tcInverter.GetStream()); } catch (Exception) { } }) { IsBackground = true }.Start();
                new Thread(() =>
                {
                    // Answers go back in chunks of at most 200 bytes with 100 ms between them, so
                    // at most about 2000 bytes reach the client each second.
                    byte[] aBuffer = new byte[200];
                    int nRead;
                    try
                    {
                        while ((nRead = tcInverter.GetStream().Read(aBuffer, 0, aBuffer.Length)) > 0)
                        {
                            tcClient.GetStream().Write(aBuffer, 0, nRead);
                            Thread.Sleep(100);
                        }
                    }
                    catch (Exception) { }
                    // Closing the client once the inverter's stream ends or fails lets the client
                    // see the end of the answer.
                    tcClient.Close();
                }) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
        return (ushort)((IPEndPoint)tlListener.LocalEndpoint).Port;
    }

    [Fact]
    public void CancelDuringDownloadKeepsWhatCameAndGoesOnline()
    {
        using (Gui gGui = new Gui())
        {
            gGui.AddPlant("Roof");
            gGui.AddInverter(SlowLink(m_siInverters.Inverters[0].Port), m_siInverters.Inverters[0].OnlinePort);
            gGui.Click("gui_btnConnectNow");
            Gui.WaitFor(() => gGui.State == pmc_gui_progressbar.PBState.DOWNLOAD_DATA && gGui.Get<System.Windows.Forms.Button>("gui_btnCancelDownl").Enabled);
            // After the cancel button is enabled, the wait of one second lets some rows arrive,
            // about 2000 bytes at this rate.
            Thread.Sleep(1000);
            gGui.Click("gui_btnCancelDownl");
            Gui.WaitFor(() => gGui.State == pmc_gui_progressbar.PBState.ONLINE, 60);
            // The test expects at least one row to be kept and fewer than one inverter's full set
            // of rows.
            Assert.InRange(Rows(gGui, "details"), 1, SampleRowsUntilNow() - 1);
        }
    }
}
