// Tests of the library's plant, storage and export jobs, through Program_Core as the program joins it.
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using BradaBex;
using BradaBex.db_functions;
using BradaBex.export_functions;
using BradaBex.structures;
using Xunit;

/// <summary>
/// Tests the library's plant, storage and export jobs with no window. xUnit makes a new instance
/// for each test, so every test gets its own Program_Core and its own temporary folder. Dispose
/// closes the project before the folder is deleted. NewPlant creates the project, PlantWithDetails
/// adds two inverters with four stored detail rows, and Export runs the export handler with
/// whatever its Settings hold and polls until it finishes. Checks read back through the same
/// handlers.
/// </summary>
public class LibraryTests : IDisposable
{
    private readonly string m_szDir = Path.Combine(Path.GetTempPath(), "plant" + Guid.NewGuid().ToString("N"));
    private readonly Program_Core m_pcCore = new Program_Core(false);
    /// <summary>
    /// Every row, event and export range is built from this one day.
    /// </summary>
    private readonly DateTime m_dtDay = DateTime.Today.AddDays(-1);

    public LibraryTests()
    {
        // as pmc_mainConfig.Init; with no language set, translate gives the default texts without the database
        m_pcCore.s_dbfDataBaseHandler.LocalizationDB = new pmc_db_localization("localization.sqlite");
    }

    public void Dispose()
    {
        // The project is closed first, because its databases are files inside the folder that is
        // deleted next.
        m_pcCore.s_dbfDataBaseHandler.CloseActualProject();
        if (Directory.Exists(m_szDir)) Directory.Delete(m_szDir, true);
    }

    private pmc_db_functions NewPlant()
    {
        // NewProject returns the folder of the given .pmc path.
        Assert.Equal(m_szDir, m_pcCore.s_dbfDataBaseHandler.NewProject(m_szDir + "/a.pmc", m_pcCore.s_dwInverterDriver));
        return m_pcCore.s_dbfDataBaseHandler;
    }

    // two inverters, each with rows at 10:00 and 10:10 of yesterday
    private pmc_db_functions PlantWithDetails()
    {
        pmc_db_functions dbHandler = NewPlant();
        ArrayList alRows = new ArrayList();
        for (int i = 1; i <= 2; i++)
        {
            Inverter iInv = new Inverter();
            iInv.Name = "WR" + i;
            iInv.SerialNumber = "9000" + i;
            dbHandler.ConfigDB.addInverter(iInv);
            foreach (int nMinute in new int[] { 0, 10 })
            {
                Hashtable htRow = new Hashtable();
                htRow["timestamp"] = m_dtDay.AddHours(10).AddMinutes(nMinute).ToString("yyyy-MM-dd HH:mm:ss");
                htRow["serialnumber"] = iInv.SerialNumber;
                // WR1 gets power 1000 and 1010 with day yields 1 and 2; WR2 gets 2000 and 2010
                // with day yields 2 and 3.
                htRow["power"] = (i * 1000 + nMinute).ToString();
                htRow["day_yield"] = (i + nMinute / 10).ToString();
                alRows.Add(htRow);
            }
        }
        DateTime dtFirst = DateTime.MaxValue;
        Hashtable htLastDatas = new Hashtable();
        // dtFirst starts at MaxValue so any row time is earlier; the worker reports progress,
        // since ReportProgress throws when WorkerReportsProgress is false.
        Assert.True(dbHandler.DetailsDB.InsertQueries(alRows, dbHandler.ConfigDB.InverterTable, ref dtFirst, ref htLastDatas, new BackgroundWorker { WorkerReportsProgress = true }, 0, 0));
        // Flushed before returning, so the tests that follow read every inserted row.
        dbHandler.DetailsDB.FlushQueries(null, 0, 0);
        return dbHandler;
    }

    // starts the export as the export tab does, polls its state and returns the written file
    private string Export(string i_szName)
    {
        pmc_export_functions efExport = m_pcCore.s_efExportHandler;
        string szFile = Path.Combine(m_szDir, i_szName);
        efExport.StartExport(szFile);
        // Polls for up to 3000 × 10 ms = 30 s; an export still running after that fails the assert
        // that follows.
        for (int i = 0; i < 3000 && efExport.State == pmc_export_functions.ExportState.EXPORTING; i++)
            Thread.Sleep(10);
        Assert.Equal(pmc_export_functions.ExportState.EXPORT_SUCCESS, efExport.State);
        return File.ReadAllText(szFile);
    }

    [Fact]
    public void NewProjectCreatesFolderFileAndDatabases()
    {
        NewPlant();
        foreach (string szFile in new string[] { "a.pmc", "config.sqlite", "summary.sqlite", "details.sqlite", "events.sqlite" })
            Assert.True(File.Exists(Path.Combine(m_szDir, szFile)), szFile);
    }

    [Fact]
    public void InitProjectReopensProject()
    {
        NewPlant().CloseActualProject();
        string szName;
        // The project name is the .pmc file name without its extension, "a".
        Assert.Equal(m_szDir, m_pcCore.s_dbfDataBaseHandler.InitProject(m_szDir + "/a.pmc", true, out szName));
        Assert.Equal("a", szName);
        Assert.True(m_pcCore.s_dbfDataBaseHandler.DetailsDDHash.Contains("power"));
    }

    [Fact]
    public void StoredDetailsBuildSummary()
    {
        pmc_db_functions dbHandler = PlantWithDetails();
        ArrayList alSummary = dbHandler.SummaryDB.buildSummaryData(dbHandler.DetailsDB, DateTime.MinValue);
        // One summary row for each timestamp, 10:00 and 10:10, with the two inverters' values
        // added together.
        Assert.Equal(2, alSummary.Count);
        Hashtable htLast = (Hashtable)alSummary[1];
        Assert.Equal(m_dtDay.AddHours(10).AddMinutes(10).ToString("yyyy-MM-dd HH:mm:ss"), htLast["timestamp"]);
        // 1010 + 2010 = 3020 for power and 2 + 3 = 5 for the day yield, from the rows written in
        // PlantWithDetails.
        Assert.Equal("3020", htLast["power"]);
        Assert.Equal("5", htLast["day_yield"]);
        double dOffset = 0;
        Assert.True(dbHandler.SummaryDB.addSensorData(dbHandler.DetailsDB, "plus_radiation", "90001", "power", m_dtDay, DateTime.Now, new BackgroundWorker { WorkerReportsProgress = true }, 1, ref dOffset));
    }

    // a row without a text column is stored too; a value with no description reads back as stored
    [Fact]
    public void DetailsKeepEveryRowAndReadBackValuesAsStored()
    {
        pmc_db_functions dbHandler = PlantWithDetails();
        Hashtable htRow = new Hashtable();
        htRow["serialnumber"] = "90001";
        htRow["power"] = "5";
        DateTime dtFirst = DateTime.MaxValue;
        Hashtable htLastDatas = new Hashtable();
        // This row has only serial number and power, no timestamp.
        dbHandler.DetailsDB.InsertQueries(new ArrayList { htRow }, dbHandler.ConfigDB.InverterTable, ref dtFirst, ref htLastDatas, new BackgroundWorker { WorkerReportsProgress = true }, 0, 0);
        dbHandler.DetailsDB.FlushQueries(null, 0, 0);
        var drReader = dbHandler.DetailsDB.ExecQuery("select count(*), 1.53, 2.0 from data_items");
        Assert.True(drReader.Read());
        // Four rows from PlantWithDetails plus this one make 5.
        Assert.Equal(5, drReader.GetInt32(0));
        Assert.Equal("1.53", dbHandler.DetailsDB.getFieldValue(null, drReader, 1, null, "", null));
        // The literal column 2.0 reads back as "2", and 1.53 as "1.53".
        Assert.Equal("2", dbHandler.DetailsDB.getFieldValue(null, drReader, 2, null, "", null));
        drReader.Close();
    }

    // events of the inverters not chosen stay out, the last one too; the spreadsheet's UNIX time is seconds
    [Fact]
    public void EventsExportKeepsToTheChosenInvertersAndWritesUnixTime()
    {
        pmc_db_functions dbHandler = PlantWithDetails();
        for (int i = 0; i < 3; i++)
            Assert.True(dbHandler.EventsDB.ExecNonQuery(string.Format("insert into events values({0}, '{1:yyyy-MM-dd HH:mm:ss}', 'Event{0}', '', 0, '{2}', null, 'FAIL')", i, m_dtDay.AddHours(10 + i), i == 1 ? "90001" : "90002")));
        pmc_export_functions efExport = m_pcCore.s_efExportHandler;
        efExport.Settings.Source = pmc_export_functions.pmc_export_settings.ExportSource.EVENTS;
        efExport.Settings.ExportFormatSelectionIndex = 0;
        efExport.Settings.ExportTimeFormat = pmc_export_functions.pmc_export_settings.ExportTimeFormats.TIMEFORMAT_UNIX;
        efExport.Settings.ExportBegin = m_dtDay;
        efExport.Settings.ExportEnd = m_dtDay;
        efExport.Settings.SelectedColRefsString = "fail,warn,info";
        // Only WR1 is chosen, so only event 1 may appear in the file.
        efExport.Settings.InverterListString = "WR1";

        string szContent = Export("events");
        // Seconds from 1970-01-01 to the given hour of the test day, in the same text form the
        // check looks for.
        Func<int, string> fSeconds = nHour => (m_dtDay.AddHours(nHour) - new DateTime(1970, 1, 1)).TotalSeconds.ToString();
        Assert.Contains(">" + fSeconds(11) + "<", szContent);
        Assert.DoesNotContain("Event2", szContent);
        Assert.DoesNotContain(fSeconds(12), szContent);
    }

    // two inverters of one name are listed under name and serial; a copy keeps the plain name
    [Fact]
    public void InvertersSharingANameAreListedUnderNameAndSerial()
    {
        pmc_db_functions dbHandler = NewPlant();
        foreach (string szSerial in new[] { "90001", "90002" })
        {
            Inverter iInv = new Inverter();
            iInv.Name = "Roof";
            iInv.SerialNumber = szSerial;
            dbHandler.ConfigDB.addInverter(iInv);
        }
        // With the name shared, the sorted keys carry the serial number in parentheses.
        Assert.Equal(new[] { "Roof (90001)", "Roof (90002)" }, dbHandler.ConfigDB.SortedInverterTable.Keys.Cast<string>());
        foreach (Inverter iInv in dbHandler.ConfigDB.InverterTable.Values)
            Assert.Same(iInv, dbHandler.ConfigDB.SortedInverterTable[iInv.Name]);
        Inverter iCopy = new Inverter();
        iCopy.SetValues((Inverter)dbHandler.ConfigDB.InverterTable["90001"]);
        // The copy's RealName is still the plain "Roof".
        Assert.Equal("Roof", iCopy.RealName);
    }

    [Fact]
    public void VersionTagPastTheLastPartIsMissing()
    {
        Assert.Equal(3, pmc_db_functions.GetSWVersionTag(pmc_db_functions.VersionTag.MINOR, "1.2.3"));
        // "1.2.3" has no part for BUILD, which gives -1, while MINOR gives 3.
        Assert.Equal(-1, pmc_db_functions.GetSWVersionTag(pmc_db_functions.VersionTag.BUILD, "1.2.3"));
    }

    // as the export tab: details source with its stored settings and columns
    [Theory]
    [InlineData(0, "<Data ss:Type=\"String\">WR2</Data>")]
    [InlineData(1, "<item key=\"power\" value=\"&quot;2010&quot;\" />")]
    [InlineData(2, "\"power [W]\"")]
    public void ExportWritesStoredDetails(int nFormat, string szExpected)
    {
        pmc_db_functions dbHandler = PlantWithDetails();
        pmc_export_functions efExport = m_pcCore.s_efExportHandler;
        efExport.Settings.Source = pmc_export_functions.pmc_export_settings.ExportSource.DETAILS;
        efExport.Settings.LoadSettings(dbHandler.ProjectConfig, false);
        efExport.Settings.ExportFormatSelectionIndex = nFormat;
        efExport.Settings.addExportFlag(pmc_export_functions.pmc_export_settings.ExportFlags.FLAG_HEADLINE);
        // 05:00 to 23:00 of the test day takes in both the 10:00 and the 10:10 rows.
        efExport.Settings.ExportBegin = m_dtDay.AddHours(5);
        efExport.Settings.ExportEnd = m_dtDay.AddHours(23);
        efExport.Settings.SelectedColRefsString = "timestamp,power";

        string szContent = Export("export");
        // Formats 0 and 1 are XML, and LoadXml throws on a file that is not well formed.
        if (nFormat < 2) new XmlDocument().LoadXml(szContent);
        Assert.Contains(szExpected, szContent);
        // 2010 is WR2's power at 10:10, so every format has to hold it.
        Assert.Contains("2010", szContent);
    }
}
