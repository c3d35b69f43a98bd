// Stand-in for the score server that PrepareInfo.MainServer names (ScoreInfo.aspx, FavInfo.aspx),
// which can't be had. It computes every page from its data file, read again on each request, so
// editing the file while it runs is how scores change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace ScoreServer
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string dataFile;

        public Server(int port, string dataFile)
        {
            this.dataFile = dataFile;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        /// <summary>
        /// Arguments: the port (8093 by default) and the data file (Scores.xml beside the exe).
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8093;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scores.xml");
            new Server(port, data).Start();
            Console.WriteLine("Score server stand-in on http://127.0.0.1:" + port + "/ with " + data);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string content = Page(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.QueryString);
                if (content == null)
                    context.Response.StatusCode = 404;
                byte[] body = Encoding.UTF8.GetBytes("<html><body><div id=\"Obsah\">" + content + "</div></body></html>");
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private string Page(string page, System.Collections.Specialized.NameValueCollection query)
        {
            XElement scores = XElement.Load(dataFile);
            IEnumerable<XElement> matches = scores.Descendants("match");
            XElement match = query["id"] != null
                ? matches.FirstOrDefault(m => Value(m, "id") == query["id"])
                : matches.FirstOrDefault(m => Value(m, "home") == query["home"] && Value(m, "away") == query["away"]);

            if (page == "FavInfo.aspx")
                return match == null ? "" : Value(match, "time") + ";" + Value(match, "score") + ";id=" + Value(match, "id");
            if (page != "ScoreInfo.aspx")
                return null;
            if (query["id"] != null)
                return match == null ? "" : Events(match);
            if (query["sport"] == "FootballLeagues")
                return string.Join("!", scores.Elements("league").Select(l => Value(l, "id") + ";" + Value(l, "name"))) + "\r\n";

            // liga=live: the running matches of all leagues; liga=soccer or no query: all of them.
            string liga = query["liga"];
            bool live = liga == "live";
            IEnumerable<XElement> leagues = scores.Elements("league");
            if (liga != null && !live && liga != "soccer")
                leagues = leagues.Where(l => Value(l, "id") == liga);
            List<string> competitions = new List<string>();
            foreach (XElement competition in leagues.Elements("competition"))
            {
                List<string> shown = competition.Elements("match")
                    .Where(m => !live || Value(m, "time").Contains("'") || Value(m, "time") == "HT")
                    .Select(m => string.Join(";", Value(m, "time"), Value(m, "home"), Value(m, "score"), Value(m, "away"), "id=" + Value(m, "id"), Value(m, "date")))
                    .ToList();
                if (shown.Count > 0)
                    competitions.Add(Value(competition, "name") + "@" + string.Join("#", shown));
            }
            return string.Join("!", competitions) + "\r\n";
        }

        /// <summary>
        /// Events joined by '@', each "time;name;info", an away one with ";HOSTE" after it; a home
        /// and an away event at the same time stand together as "home#away".
        /// </summary>
        private static string Events(XElement match)
        {
            List<string> events = new List<string>();
            foreach (IGrouping<string, XElement> atTime in match.Elements("event").GroupBy(e => Value(e, "time")))
            {
                XElement home = atTime.FirstOrDefault(e => Value(e, "side") == "home");
                XElement away = atTime.FirstOrDefault(e => Value(e, "side") == "away");
                if (atTime.Count() == 2 && home != null && away != null)
                    events.Add(Event(home) + "#" + Event(away));
                else
                    events.AddRange(atTime.Select(e => Event(e) + (Value(e, "side") == "away" ? ";HOSTE" : "")));
            }
            return string.Join("@", events);
        }

        private static string Event(XElement e)
        {
            return Value(e, "time") + ";" + Value(e, "name") + ";" + Value(e, "info");
        }

        private static string Value(XElement e, string attribute)
        {
            return (string)e.Attribute(attribute) ?? "";
        }
    }
}
