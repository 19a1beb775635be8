// Stand-in for the LIMS web service that SybeRen.WSLimsReader reads (no LIMS can be had here):
// an HTTP server on 127.0.0.1 that serves the reader's endpoints from a tab-separated data file
// (lims.tsv beside the program, format in its first lines), with bodies written by
// DataContractSerializer from the calculator's types.
//   LimsWebService.exe <port> <username> <password> [data file]
// POST /login takes the Auth body and answers with a session cookie (Path=/, expiring in an
// hour), or 401 for a wrong user name or password. With that cookie:
// GET /replicates/analysis, /controls/analysis -> AnalysisList;
// GET /replicates/testseries, /controls/testseries ?analysis_name=&max_count=&start_year=
// -> TestSeriesList of TestSeries or TestSeriesResult of that analysis from start_year on,
// at most max_count series. Repeated slashes in a path count as one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using SolmeRenCalculator;

namespace LimsWebService
{
    class Program
    {
        const string CookieName = "LimsSession";

        static string _user, _password;
        static List<string[]> _records;
        static readonly HashSet<string> _sessions = new HashSet<string>();

        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: LimsWebService.exe <port> <username> <password> [data file]");
                return 2;
            }
            _user = args[1];
            _password = args[2];
            string dataFile = args.Length > 3 ? args[3] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lims.tsv");
            _records = File.ReadAllLines(dataFile).Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => l.Split('\t')).ToList();

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Serve(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        static void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            string[] target = request.RawUrl.Split(new[] { '?' }, 2);
            string path = Regex.Replace(target[0], "/+", "/").TrimEnd('/');
            var query = (target.Length > 1 ? target[1] : "").Split('&').Where(p => p.Contains("="))
                .Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1].Replace('+', ' ')));
            Console.WriteLine(request.HttpMethod + " " + request.RawUrl);

            if (path == "/login" && request.HttpMethod == "POST")
            {
                var auth = (Auth)new DataContractSerializer(typeof(Auth)).ReadObject(request.InputStream);
                if (auth.Username != _user || auth.Password != _password)
                {
                    response.StatusCode = 401;
                    return;
                }
                string session = Guid.NewGuid().ToString("N");
                lock (_sessions) _sessions.Add(session);
                response.AddHeader("Set-Cookie", CookieName + "=" + session + "; Path=/; Expires=" + DateTime.UtcNow.AddHours(1).ToString("R"));
                return;
            }

            Cookie cookie = request.Cookies[CookieName];
            lock (_sessions)
            {
                if (cookie == null || !_sessions.Contains(cookie.Value))
                {
                    response.StatusCode = 401;
                    return;
                }
            }

            object body;
            switch (request.HttpMethod + " " + path)
            {
                case "GET /replicates/analysis": body = Analyses("replicates"); break;
                case "GET /controls/analysis": body = Analyses("controls"); break;
                case "GET /replicates/testseries": body = ReplicateSeries(query["analysis_name"], int.Parse(query["start_year"]), int.Parse(query["max_count"])); break;
                case "GET /controls/testseries": body = ControlSeries(query["analysis_name"], int.Parse(query["start_year"]), int.Parse(query["max_count"])); break;
                default: response.StatusCode = 404; return;
            }
            response.ContentType = "application/xml";
            new DataContractSerializer(body.GetType()).WriteObject(response.OutputStream, body);
        }

        static AnalysisList Analyses(string kind)
        {
            return new AnalysisList(_records.Where(r => r[0] == "analysis" && r[1] == kind).Select(r => new Analysis(r[2], r[3])).ToList());
        }

        /// <summary>
        /// Rows "replicate analysis series date replNo result", grouped into series by name.
        /// </summary>
        static TestSeriesList ReplicateSeries(string analysis, int startYear, int maxCount)
        {
            var list = new TestSeriesList();
            var rows = _records.Where(r => r[0] == "replicate" && r[1] == analysis && Misc.ConvertToDateTime(r[3]).Year >= startYear);
            foreach (var series in rows.GroupBy(r => r[2]).Take(maxCount))
            {
                var ts = new TestSeries(series.Key, Misc.ConvertToDateTime(series.First()[3]));
                foreach (var r in series)
                    ts.Add(new Test(int.Parse(r[4]), Misc.Parse(r[5])));
                list.Add(ts);
            }
            return list;
        }

        /// <summary>
        /// Rows "control analysis name date result replCount", one result each.
        /// </summary>
        static TestSeriesList ControlSeries(string analysis, int startYear, int maxCount)
        {
            var list = new TestSeriesList();
            foreach (var r in _records.Where(r => r[0] == "control" && r[1] == analysis && Misc.ConvertToDateTime(r[3]).Year >= startYear).Take(maxCount))
                list.Add(new TestSeriesResult(Misc.Parse(r[4]), int.Parse(r[5])) { Name = r[2], Date = Misc.ConvertToDateTime(r[3]) });
            return list;
        }
    }
}
