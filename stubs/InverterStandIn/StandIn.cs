// Inverter stand-in: one simulated inverter on 127.0.0.1 that answers the driver replacement (stubs/InverterDriver) over plain HTTP
// with the rows of a CSV file. GET /info and /data?from=yyyy-MM-ddTHH:mm:ss&interval=s on the download port, GET /online on the
// online port; Basic login. Usage: mono InverterStandIn.exe --csv FILE [--port 8080] [--online-port 8081] [--user U] [--password P]
// [--serial S] [--name N] [--hw V] [--sw V] [--shift-to-today]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

class StandIn
{
    static readonly CultureInfo s_ciInv = CultureInfo.InvariantCulture;
    static readonly string[] s_aStates = { "Off", "Idle", "Starting", "Feeding_MPP", "Feeding_Limited" };
    static Dictionary<string, string> s_dictArgs = new Dictionary<string, string>();
    static string[] s_aHeader;
    static List<KeyValuePair<DateTime, string[]>> s_lRows = new List<KeyValuePair<DateTime, string[]>>();

    static string Arg(string i_szName, string i_szDefault)
    {
        string szValue;
        return s_dictArgs.TryGetValue(i_szName, out szValue) ? szValue : i_szDefault;
    }

    static void Main(string[] i_aArgs)
    {
        for (int i = 0; i < i_aArgs.Length; i++)
        {
            bool bValue = i + 1 < i_aArgs.Length && !i_aArgs[i + 1].StartsWith("--");
            s_dictArgs[i_aArgs[i]] = bValue ? i_aArgs[++i] : "";
        }
        string[] aLines = File.ReadAllLines(Arg("--csv", "sample.csv")).Where(l => l.Trim() != "").ToArray();
        s_aHeader = aLines[0].Split(',');
        foreach (string szLine in aLines.Skip(1))
        {
            string[] aValues = szLine.Split(',');
            s_lRows.Add(new KeyValuePair<DateTime, string[]>(DateTime.ParseExact(aValues[0], "yyyy-MM-dd HH:mm:ss", s_ciInv), aValues));
        }
        s_lRows.Sort((a, b) => a.Key.CompareTo(b.Key));
        if (s_dictArgs.ContainsKey("--shift-to-today"))
        {
            // the last day of the file becomes today
            TimeSpan tsShift = DateTime.Today - s_lRows[s_lRows.Count - 1].Key.Date;
            s_lRows = s_lRows.Select(r => new KeyValuePair<DateTime, string[]>(r.Key + tsShift, r.Value)).ToList();
        }
        string szPort = Arg("--port", "8080"), szOnlinePort = Arg("--online-port", "8081");
        HttpListener hlListener = new HttpListener();
        hlListener.Prefixes.Add("http://127.0.0.1:" + szPort + "/");
        hlListener.Prefixes.Add("http://127.0.0.1:" + szOnlinePort + "/");
        hlListener.Start();
        Console.WriteLine("inverter " + Arg("--serial", "90000001") + " listening on 127.0.0.1:" + szPort + " and :" + szOnlinePort);
        string szLogin = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Arg("--user", "pvserver") + ":" + Arg("--password", "pvwr")));
        while (true)
        {
            HttpListenerContext hlcContext = hlListener.GetContext();
            try
            {
                bool bOnline = hlcContext.Request.Url.Port.ToString() == szOnlinePort;
                string szPath = hlcContext.Request.Url.AbsolutePath, szAnswer = null;
                if (hlcContext.Request.Headers["Authorization"] != szLogin)
                    hlcContext.Response.StatusCode = 401;
                else if (!bOnline && szPath == "/info")
                    szAnswer = "serial=" + Arg("--serial", "90000001") + "\nname=" + Arg("--name", "Inverter") + "\nhw=" + Arg("--hw", "1.0") + "\nsw=" + Arg("--sw", "1.0") + "\n";
                else if (!bOnline && szPath == "/data")
                    szAnswer = Data(DateTime.ParseExact(hlcContext.Request.QueryString["from"], "yyyy-MM-ddTHH:mm:ss", s_ciInv), int.Parse(hlcContext.Request.QueryString["interval"] ?? "0"));
                else if (bOnline && szPath == "/online")
                    szAnswer = Online();
                else
                    hlcContext.Response.StatusCode = 404;
                byte[] aBody = Encoding.UTF8.GetBytes(szAnswer ?? "");
                hlcContext.Response.ContentType = "text/plain";
                hlcContext.Response.ContentLength64 = aBody.Length;
                hlcContext.Response.OutputStream.Write(aBody, 0, aBody.Length);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                hlcContext.Response.StatusCode = 400;
            }
            hlcContext.Response.Close();
        }
    }

    // the rows logged after i_dtFrom until now, on the logging interval
    static string Data(DateTime i_dtFrom, int i_nInterval)
    {
        StringBuilder sbAnswer = new StringBuilder(string.Join(",", s_aHeader) + "\n");
        foreach (var kvRow in s_lRows.Where(r => r.Key > i_dtFrom && r.Key <= DateTime.Now))
        {
            if (i_nInterval <= 0 || (int)kvRow.Key.TimeOfDay.TotalSeconds % i_nInterval == 0)
                sbAnswer.Append(kvRow.Key.ToString("yyyy-MM-dd HH:mm:ss", s_ciInv) + "," + string.Join(",", kvRow.Value.Skip(1)) + "\n");
        }
        return sbAnswer.ToString();
    }

    // the current values: the newest row not later than now, the day yield of today and the total of all days
    static string Online()
    {
        var lPast = s_lRows.Where(r => r.Key <= DateTime.Now).ToList();
        if (lPast.Count == 0) return "power=0\nday_yield=0\ntotal_yield=0\nevent_type=INFO\nevent_code=0\nevent=Off\n";
        var kvRow = lPast[lPast.Count - 1];
        int nYield = Array.IndexOf(s_aHeader, "day_yield"), nStatus = Array.IndexOf(s_aHeader, "status");
        double dTotal = lPast.GroupBy(r => r.Key.Date).Sum(g => g.Max(r => double.Parse(r.Value[nYield], s_ciInv)));
        StringBuilder sbAnswer = new StringBuilder("timestamp=" + kvRow.Key.ToString("yyyy-MM-dd HH:mm:ss", s_ciInv) + "\n");
        for (int i = 1; i < s_aHeader.Length; i++)
        {
            string szValue = (i == nYield && kvRow.Key.Date != DateTime.Today) ? "0" : kvRow.Value[i];
            sbAnswer.Append(s_aHeader[i] + "=" + szValue + "\n");
        }
        int nState = nStatus < 0 ? 0 : int.Parse(kvRow.Value[nStatus]);
        sbAnswer.Append("total_yield=" + ((int)(dTotal * 1000)).ToString(s_ciInv) + "\n");
        // a status from 100 on is a fault with that code
        sbAnswer.Append(nState >= 100 ? "event_type=FAIL\nevent_code=" + nState + "\nevent=Fault\n"
            : "event_type=INFO\nevent_code=0\nevent=" + (nState < s_aStates.Length ? s_aStates[nState] : "Unknown") + "\n");
        return sbAnswer.ToString();
    }
}
