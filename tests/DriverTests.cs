// Tests of the driver replacement (stubs/InverterDriver) through the library's driver wrapper and databases,
// against an inverter stand-in process (stubs/InverterStandIn) started with mono on free ports.
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BradaBex;
using BradaBex.driver_functions;
using Xunit;

public class StandInProcess : IDisposable
{
    public readonly ushort Port = FreePort(), OnlinePort = FreePort();
    private Process m_pProcess;
    private string m_szCsv;

    // yesterday two rows, now one row, and one row in the future that the inverter does not have yet
    public StandInProcess() : this(null, "90123456", "Roof east")
    {
    }

    /// <summary>A stand-in serving the given CSV moved to today, or, without one, the four rows above.</summary>
    internal StandInProcess(string i_szCsv, string i_szSerial, string i_szName)
    {
        m_szCsv = i_szCsv ?? Path.GetTempFileName();
        if (i_szCsv == null)
        {
            string szDay = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd ");
            // Integer division of the ticks cuts the current time down to the full hour. At 14:37
            // the "now" row is 14:00 and the last row is 15:10, which is always later than now
            // because now is less than an hour past that row.
            DateTime dtNow = new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerHour * TimeSpan.TicksPerHour);
            File.WriteAllText(m_szCsv, "timestamp,power,day_yield,status\n" + szDay + "12:00:00,800,3.000,3\n" + szDay + "12:10:00,900,3.150,3\n"
                + dtNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + ",1500,2.500,3\n"
                + dtNow.AddMinutes(70).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + ",9999,9.990,3\n");
        }
        string szExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InverterStandIn.exe");
        // --shift-to-today is passed only with a given CSV; the file written above is already
        // dated from today.
        m_pProcess = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" --csv \"{1}\" --port {2} --online-port {3} --serial {4} --name \"{5}\"{6}",
            szExe, m_szCsv, Port, OnlinePort, i_szSerial, i_szName, i_szCsv == null ? "" : " --shift-to-today")) { UseShellExecute = false, RedirectStandardOutput = true });
        Assert.NotNull(m_pProcess.StandardOutput.ReadLine());
        // For a given CSV the field is cleared, so Dispose deletes only the file this class made;
        // the caller deletes its own file.
        if (i_szCsv != null)
            m_szCsv = null;
    }

    public static ushort FreePort()
    {
        TcpListener tlListener = new TcpListener(IPAddress.Loopback, 0);
        tlListener.Start();
        ushort nPort = (ushort)((IPEndPoint)tlListener.LocalEndpoint).Port;
        tlListener.Stop();
        return nPort;
    }

    public pmc_driver_wrapper.InverterData Data(ushort i_nPort, string i_szPassword)
    {
        pmc_driver_wrapper.InverterData idData = new pmc_driver_wrapper.InverterData();
        idData.Host = "127.0.0.1";
        idData.DownloadPort = i_nPort;
        idData.OnlinePort = OnlinePort;
        idData.Password = i_szPassword;
        return idData;
    }

    public void Dispose()
    {
        m_pProcess.Kill();
        m_pProcess.Dispose();
        if (m_szCsv != null)
            File.Delete(m_szCsv);
    }
}

public class DriverTests : IClassFixture<StandInProcess>
{
    private readonly StandInProcess m_siInverter;
    private readonly Program_Core m_pcCore = new Program_Core(false);

    public DriverTests(StandInProcess i_siInverter)
    {
        m_siInverter = i_siInverter;
    }

    private pmc_driver_wrapper.InverterInformation AddAndConnect()
    {
        pmc_driver_wrapper.InverterInformation iiInfo = m_pcCore.s_dwInverterDriver.AddNewInverter(m_siInverter.Data(m_siInverter.Port, "pvwr"));
        Assert.True(m_pcCore.s_dwInverterDriver.Connect(1));
        return iiInfo;
    }

    [Fact]
    public void AddNewInverterGetsSerialAndName()
    {
        pmc_driver_wrapper.InverterInformation iiInfo = m_pcCore.s_dwInverterDriver.AddNewInverter(m_siInverter.Data(m_siInverter.Port, "pvwr"));
        Assert.Equal("90123456", iiInfo.Group);
        Assert.Equal("Roof east", m_pcCore.s_dwInverterDriver.GetInverterName(iiInfo.SerialNumber));
    }

    [Fact]
    public void WrongPasswordIsUnauthorized()
    {
        Assert.Null(m_pcCore.s_dwInverterDriver.AddNewInverter(m_siInverter.Data(m_siInverter.Port, "wrong")));
        Assert.Equal(pmc_driver_wrapper.DriverErrors.DriverError_UNAUTHORIZED, m_pcCore.s_dwInverterDriver.GetLastError().ErrorCode);
    }

    [Fact]
    public void ClosedPortFailsToConnect()
    {
        // FreePort stops its listener before returning, so nothing listens on this port. The
        // serials are set by hand and AddInverter is used, because AddNewInverter would first ask
        // the inverter.
        pmc_driver_wrapper.InverterData idData = m_siInverter.Data(StandInProcess.FreePort(), "pvwr");
        idData.serialnumber = "0123456789ABCDEF";
        idData.real_serialnumber = "90123456";
        Assert.NotNull(m_pcCore.s_dwInverterDriver.AddInverter(idData));
        Assert.False(m_pcCore.s_dwInverterDriver.Connect(1));
        Assert.Equal(pmc_driver_wrapper.DriverErrors.DriverError_CONNECTION_FAILED, m_pcCore.s_dwInverterDriver.GetLastError().ErrorCode);
    }

    [Fact]
    public void DownloadedRowsAreStoredAndReadBack()
    {
        string szDir = Path.Combine(Path.GetTempPath(), "plant" + Guid.NewGuid().ToString("N"));
        // NewProject is expected to return the folder of the given project file.
        Assert.Equal(szDir, m_pcCore.s_dbfDataBaseHandler.NewProject(szDir + "\\plant.pmc", m_pcCore.s_dwInverterDriver));
        string szSerial = AddAndConnect().SerialNumber;
        DateTime dtYesterday = DateTime.Today.AddDays(-1);

        Assert.True(m_pcCore.s_dwInverterDriver.StartDownload(dtYesterday.AddHours(12), 1));
        Assert.Equal(2, m_pcCore.s_dwInverterDriver.DetailsDownload(szSerial).Count);
        Assert.True(m_pcCore.s_dwInverterDriver.StartDownload(DateTime.MinValue, 1));
        ArrayList alRows = m_pcCore.s_dwInverterDriver.DetailsDownload(szSerial);
        Assert.Equal(3, alRows.Count);

        DateTime dtFirst = DateTime.MaxValue;
        Hashtable htLast = new Hashtable();
        // InsertQueries is expected to set dtFirst to the earliest stored time, yesterday 12:00.
        m_pcCore.s_dbfDataBaseHandler.DetailsDB.InsertQueries(alRows, new Hashtable(), ref dtFirst, ref htLast, new BackgroundWorker { WorkerReportsProgress = true }, 1, 0);
        m_pcCore.s_dbfDataBaseHandler.DetailsDB.FlushQueries(null, 1, 0);
        // The window from 02:00 to 23:00 yesterday contains only yesterday's two rows, so the
        // powers read back are 800 and 900.
        var drReader = m_pcCore.s_dbfDataBaseHandler.DetailsDB.getPower(dtYesterday.ToString("yyyy-MM-dd 02:00:00"), dtYesterday.ToString("yyyy-MM-dd 23:00:00"), szSerial);
        ArrayList alPower = new ArrayList();
        while (drReader.Read()) alPower.Add(drReader.GetInt32(1));
        drReader.Close();
        Assert.Equal(new ArrayList { 800, 900 }, alPower);
        Assert.Equal(dtYesterday.AddHours(12), dtFirst);
    }

    [Fact]
    public void OnlinePowerAndDayYield()
    {
        string szSerial = AddAndConnect().SerialNumber;
        Assert.Equal(pmc_driver_wrapper.OnlineStates.OnlineState_OK, m_pcCore.s_dwInverterDriver.GetOnlineData(1));
        Assert.Equal(1500, m_pcCore.s_dwInverterDriver.GetOnlinePower(szSerial, false));
        Assert.Equal(1500, m_pcCore.s_dwInverterDriver.GetOnlinePower("0", true));
        Assert.Equal(2.5, m_pcCore.s_dwInverterDriver.GetOnlineDayYield("0"));
    }

    [Fact]
    public void FaultCodeGivesTheErrorTextOfItsRange()
    {
        string szCsv = Path.GetTempFileName();
        File.WriteAllText(szCsv, "timestamp,power,day_yield,status\n" + DateTime.Today.AddHours(DateTime.Now.Hour).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + ",0,0.000,250\n");
        using (StandInProcess siInverter = new StandInProcess(szCsv, "90123458", "Shed"))
        {
            string szSerial = m_pcCore.s_dwInverterDriver.AddNewInverter(siInverter.Data(siInverter.Port, "pvwr")).SerialNumber;
            Assert.True(m_pcCore.s_dwInverterDriver.Connect(1));
            m_pcCore.s_dwInverterDriver.GetOnlineData(1);
            string szStatus, szError;
            short nError;
            Assert.True(m_pcCore.s_dwInverterDriver.GetOnlineStatus(szSerial, out szStatus, out szError, out nError));
            Assert.Equal("piko_EC_200_299", szError);
            Assert.Equal(250, nError);
        }
        File.Delete(szCsv);
    }
}
