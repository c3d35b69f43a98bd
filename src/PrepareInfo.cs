/*
 * Builds the list of selectable leagues, downloads score pages over HTTP and parses their text,
 * and keeps favourite matches both in a static list and in FavInfo.xml in the app folder. Every
 * page is read the same way: the payload starts just after the marker "Obsah"> and ends at the
 * next '<', and its records are split on '!', '@', '#' and ';'. The constructor builds the league
 * list first, which may download the league page, and then loads the favourites. DownloadSite
 * reports failure by returning the string ERROR, which callers either test for or meet as a caught
 * exception.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net;
using System.IO;
using WMPokusy;
using System.Xml;

namespace WMPokusy
{
    class PrepareInfo
    {
        /// <summary>
        /// Vraci velikost v Bytech
        /// </summary>
        public static long TotalDownload = 0;

        /// <summary>
        /// Rebuilt by PrepareMainList; group is 0 for the top entries, 1 for the two cup entries
        /// and 2 for each single league.
        /// </summary>
        public List<Ligy> LigyList = new List<Ligy>();

        public List<Souteze> ListSouteze = new List<Souteze>();

        /// <summary>
        /// Static and shared by all instances; ReadFav replaces its contents from FavInfo.xml,
        /// while SaveFav writes only the file and adds nothing here.
        /// </summary>
        public static List<Zapasy> Favorities = new List<Zapasy>();

        public static string MainServer = "http://scores.example/";

        public static string ScorePage = "ScoreInfo.aspx";

        public static string FavPage = "FavInfo.aspx";

        /// <summary>
        /// Builds the league list, which may block on a download, then loads favourites; ReadFav
        /// needs FavInfo.xml in the app folder, or XmlDocument.Load throws out of the constructor.
        /// </summary>
        public PrepareInfo()
        {
            PrepareMainList();
            ReadFav();
        }

        public void PrepareMainList()
        {
            LigyList.Clear();
            // football
            LigyList.Add(new Ligy("Actual Results", MainServer + ScorePage, "", "football", 0));
            LigyList.Add(new Ligy("All live", MainServer + ScorePage + "?sport=soccer&liga=live", "", "football", 0));
            LigyList.Add(new Ligy("All Results", MainServer + ScorePage + "?sport=soccer&liga=soccer", "", "football", 0));
            LigyList.Add(new Ligy("Favorites", "NO", "", "football", 0));
            LigyList.Add(new Ligy("European Cups", MainServer + ScorePage + "?sport=soccer&liga=eurocups", "", "football", 1));
            LigyList.Add(new Ligy("International", MainServer + ScorePage + "?sport=soccer&liga=Intl", "", "football", 1));

            // With OnlyList, leagues come from settings as "code;name" lines, e.g. "abc; Some
            // League" gives the entry "Some League" linking to ...&liga=abc; lines without ';' are
            // skipped.
            if (SettingClass.OnlyList)
            {
                string[] a;

                foreach (string nazev in SettingClass.LeaguesXMLList)
                {
                    a = nazev.Split(';');
                    if (a.Length > 1)
                        LigyList.Add(new Ligy(a[1].Trim(), MainServer + ScorePage + "?sport=soccer&liga=" + a[0].Trim(), "", "football", 2));
                }
            }
            else
            {
                // nacteni ostatnich lig
                string ligyPage;
                // On a failed download this is "ERROR", and NactiLigy adds nothing, leaving only
                // the fixed entries.
                ligyPage = DownloadSite(MainServer + ScorePage + "?sport=FootballLeagues");
                NactiLigy(ligyPage);
            }

            //tenis
            LigyList.Add(new Ligy("All Results", MainServer + ScorePage + "?sport=tennis&liga=tennis", "", "tennis", 0));
            LigyList.Add(new Ligy("All Latest", MainServer + ScorePage + "?sport=tennis&liga=latest", "", "tennis", 0));
            LigyList.Add(new Ligy("All Live", MainServer + ScorePage + "?sport=tennis&liga=live", "", "tennis", 0));
            LigyList.Add(new Ligy("yesterday", MainServer + ScorePage + "?sport=tennis&liga=yesterday", "", "tennis", 0));
        }
        /// <summary>
        /// Builds nothing: LigyList stays empty, no download is made and favourites are not read.
        /// </summary>
        public PrepareInfo(bool getLeagues)
        {
        }

        /// <summary>
        /// Metoda nacte zdrojovy kod z url
        /// </summary>
        /// <param name="link"></param>
        /// <returns></returns>
        public string DownloadSite(string link)
        {
            WebResponse rspFP = null;
            try
            {
                // Any failure, from creating the request to reading the body, shows a message box
                // and returns "ERROR"; the link parameter is reused to hold the body text.
                HttpWebRequest reqFP = (HttpWebRequest)HttpWebRequest.Create(link);
                rspFP = reqFP.GetResponse();

                Stream s = rspFP.GetResponseStream();
                StreamReader sr = new StreamReader(s);
                link = sr.ReadToEnd();
                TotalDownload += rspFP.ContentLength;
                sr.Close();

                return link;
            }
            catch
            {
                MessageBox.Show("ERROR with data connection", "Error conection", MessageBoxButtons.OK,
				    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return "ERROR";
            }
            finally
            {
                // Closed here only, so also when reading fails; the connection goes back to the pool.
                if (rspFP != null)
                    rspFP.Close();
            }
        }

        public void SoutezeInfo(string text)
        {
            string[] souteze, zapasy;
            string soutez;
            string zapas;
            Souteze soutezInfo;


            // Any exception, such as a competition with no '@', ends parsing but keeps the
            // competitions already added to ListSouteze.
            try
            {
                // "Obsah"> is eight characters, so +8 starts just after it, and the payload ends
                // two characters before the next '<'. A payload such as
                // "Cup@18:00;A;0:0;B;x;d#...!League@..." splits on '!' into competitions, each
                // with its name before '@' and its matches after it, split on '#'.
                text = text.Substring(text.IndexOf("\"Obsah\">") + 8);
                text = text.Substring(0, text.IndexOf("<") - 2);

                souteze = text.Split('!');

                for (int a = 0; a < souteze.Length; a++)
                {
                    soutez = souteze[a];

                    soutezInfo = new Souteze(soutez.Split('@')[0]);

                    zapasy = soutez.Split('@')[1].Split('#');
                    for (int b = 0; b < zapasy.Length; b++)
                    {
                        zapas = zapasy[b];
                        string[] info = zapas.Split(';');
                        // Only rows of exactly six fields become matches; others are dropped
                        // without notice.
                        if (info.Length == 6)
                            soutezInfo.AddZapas(info);
                    }
                    ListSouteze.Add(soutezInfo);
                }
            }
            catch
            {
            }

        }

        public void MatchInfo(string text, Zapasy zapas)
        {
            string[] matchInformation, ZapasInformation, Infodomaci, Infohoste;
            string zapasInfo;
            MatchInformation informace;
            MatchInformation informaceHoste;

            // An exception, such as an event with fewer than three fields, stops parsing and keeps
            // the events added so far.
            try
            {
                // Unlike SoutezeInfo, the payload runs right up to the next '<'. The event list is
                // cleared before parsing, so an empty payload leaves the match with no events.
                text = text.Substring(text.IndexOf("\"Obsah\">") + 8);
                text = text.Substring(0, text.IndexOf("<"));
                zapas.MatchInform.Clear();

                if (text != "")
                {
                    // A plain event is "time;name;info" and counts as the away side when it
                    // contains ";HOSTE". A paired event
                    // "time;homeName;homeInfo#x;awayName;awayInfo" yields two entries with the
                    // first time; e.g. "60;A;goal#60;B;card" adds B as away, then A as home.
                    matchInformation = text.Split('@');
                    for (int a = 0; a < matchInformation.Length; a++)
                    {
                        zapasInfo = matchInformation[a];
                        if (zapasInfo != "")
                        {
                            informace = new MatchInformation();

                            ZapasInformation = zapasInfo.Split(';');
                            informace.time = ZapasInformation[0];

                            if (zapasInfo.IndexOf("#") == -1)
                            {
                                informace.name = ZapasInformation[1];
                                informace.info = ZapasInformation[2];

                                if (zapasInfo.IndexOf(";HOSTE") != -1)
                                    informace.isHome = false;
                                else
                                    informace.isHome = true;
                            }
                            else
                            {
                                Infodomaci = zapasInfo.Split('#')[0].Split(';');
                                Infohoste = zapasInfo.Split('#')[1].Split(';');

                                informace.name = Infodomaci[1];
                                informace.info = Infodomaci[2];
                                informace.isHome = true;

                                informaceHoste = new MatchInformation();
                                informaceHoste.name = Infohoste[1];
                                informaceHoste.info = Infohoste[2];
                                informaceHoste.isHome = false;
                                informaceHoste.time = ZapasInformation[0];

                                zapas.MatchInform.Add(informaceHoste);
                            }
                            zapas.MatchInform.Add(informace);
                        }
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Z preddefinovaneho textu vytvori Ligy a prida do new Ligyho
        /// </summary>
        /// <param name="text"></param>
        public void NactiLigy(string text)
        {
            string[] souteze, jednaLiga;
            string soutez;            

            // A failed download adds no league.
            if (text == "ERROR")
                return;

            // Same framing as SoutezeInfo, with each '!' record read as "code;name". There is no
            // try here, so a short or malformed page throws out to PrepareMainList and the
            // constructor.
            text = text.Substring(text.IndexOf("\"Obsah\">") + 8);
            text = text.Substring(0, text.IndexOf("<") - 2);

            souteze = text.Split('!');

            for (int a = 0; a < souteze.Length; a++)
            {
                soutez = souteze[a];

                jednaLiga = soutez.Split(';');

                if(jednaLiga.Length > 1)
                    LigyList.Add(new Ligy(jednaLiga[1].Trim(), MainServer + ScorePage + "?sport=soccer&liga=" +
                        jednaLiga[0].Trim(), "", "football", 2));
            }
        }

        public void NactiData(string link)
        {
            // A failed download gives "ERROR", which lacks the marker, so SoutezeInfo calls
            // Substring(7) on a five-character string; that throws inside its try and the list
            // stays empty.
            ListSouteze.Clear();
            SoutezeInfo(DownloadSite(link));
        }

        public void UpdateFavorities()
        {
            // UpdateMatch changes fields of each match and the XML file, not this list, so the
            // enumeration stays valid.
            foreach (Zapasy za in Favorities)
            {
                // Finished matches (FT) are skipped; a time containing an apostrophe, such as 67',
                // or HT counts as running and is refreshed at once.
                if (za.casKonani != "FT")
                {
                    if ((za.casKonani.IndexOf("'") != -1) || (za.casKonani == "HT"))
                        UpdateMatch(za);
                    else
                    {
                        // A kick-off time such as 18:30 is joined with datum and the current year,
                        // and the match is refreshed once that moment has passed; a value
                        // DateTime.Parse rejects throws out of this method. Other time values are
                        // left alone.
                        if (za.casKonani.IndexOf(":") != -1)
                        {
                            DateTime casKonani;
                            casKonani = DateTime.Parse(za.datum + " " + DateTime.Today.Year + " " + za.casKonani);

                            if (DateTime.Compare(casKonani, DateTime.Now) < 0)
                                UpdateMatch(za);
                        }
                    }
                }
            }
        }

        public void UpdateMatch(Zapasy za)
        {
            string text;
            // A link of "???" means none is known, so the match is looked up by its escaped home
            // and away names; otherwise the stored link is used as the query string.
            if (za.linkInfo == "???")
                text = DownloadSite(MainServer + FavPage + "?home=" + Uri.EscapeDataString(za.domaci) + "&away=" + Uri.EscapeDataString(za.hoste));
            else
                text = DownloadSite(MainServer + FavPage + "?" + za.linkInfo);

            if(text == "ERROR")                
                return;

            
            try{
                // The reply payload is read up to the next '<' and split into time, score and
                // link, in that order.
                text = text.Substring(text.IndexOf("\"Obsah\">") + 8);
                text = text.Substring(0, text.IndexOf("<"));


                string[] jednotlZap;
                jednotlZap = text.Split(';');
                // The link is taken first, so a reply of fewer than three fields changes nothing.
                za.linkInfo = jednotlZap[2].Trim();
                za.skore = jednotlZap[1].Trim();
                za.casKonani = jednotlZap[0].Trim();
                // update in fav.XML
                UpdateFavXML(za);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each child of the root must have home, away, score, linkInfo, time and date elements; a
        /// missing one throws a NullReferenceException that leaves only the entries read so far.
        /// </summary>
        public void ReadFav()
        {
            Favorities.Clear();
            XmlDocument FavInfo = new XmlDocument();
            // With no resolver, no external DTDs or entities are fetched while loading; every load
            // of this file uses the same setting.
            FavInfo.XmlResolver = null;
            FavInfo.Load(Path.Combine(SettingClass.AppPath, "FavInfo.xml"));

            foreach (XmlNode node in FavInfo.DocumentElement)
            {
                Zapasy fav = new Zapasy();
                fav.domaci = node["home"].InnerText;
                fav.hoste = node["away"].InnerText;
                fav.skore = node["score"].InnerText;
                fav.linkInfo = node["linkInfo"].InnerText;
                fav.casKonani = node["time"].InnerText;
                fav.datum = node["date"].InnerText;

                Favorities.Add(fav);
            }
        }

        /// <summary>
        /// Appends one MatchScore element with six children to the root and rewrites the file. No
        /// check is made for an entry with the same teams, so a repeat save adds a second node that
        /// FindFavNode never reaches.
        /// </summary>
        public void SaveFav(Zapasy zapas)
        {
            XmlDocument FavInfo = new XmlDocument();
            FavInfo.XmlResolver = null;
            FavInfo.Load(Path.Combine(SettingClass.AppPath, "FavInfo.xml"));

            XmlElement root = FavInfo.CreateElement("MatchScore");
            XmlElement domaci = FavInfo.CreateElement("home");
            domaci.InnerText = zapas.domaci;
            root.AppendChild(domaci);

            XmlElement hoste = FavInfo.CreateElement("away");
            hoste.InnerText = zapas.hoste;
            root.AppendChild(hoste);

            XmlElement skore = FavInfo.CreateElement("score");
            skore.InnerText = zapas.skore;
            root.AppendChild(skore);

            XmlElement linkInfo = FavInfo.CreateElement("linkInfo");
            linkInfo.InnerText = zapas.linkInfo;
            root.AppendChild(linkInfo);

            XmlElement time = FavInfo.CreateElement("time");
            time.InnerText = zapas.casKonani;
            root.AppendChild(time);

            XmlElement date = FavInfo.CreateElement("date");
            date.InnerText = zapas.datum;
            root.AppendChild(date);

            FavInfo.DocumentElement.AppendChild(root);

            FavInfo.Save(Path.Combine(SettingClass.AppPath, "FavInfo.xml"));

        }

        /// <summary>
        /// Returns the first MatchScore child whose home and away texts equal the match's teams,
        /// with a null team counting as empty; returns null when the root is missing or not named
        /// root.
        /// </summary>
        private static XmlNode FindFavNode(XmlDocument FavInfo, Zapasy zapas)
        {
            if (FavInfo.DocumentElement == null || FavInfo.DocumentElement.Name != "root")
                return null;

            string domaci = zapas.domaci ?? "";
            string hoste = zapas.hoste ?? "";
            foreach (XmlNode node in FavInfo.DocumentElement.SelectNodes("MatchScore"))
            {
                if (node["home"] != null && node["away"] != null &&
                    node["home"].InnerText == domaci && node["away"].InnerText == hoste)
                    return node;
            }
            return null;
        }

        public void UpdateFavXML(Zapasy zapas)
        {
            XmlDocument FavInfo = new XmlDocument();
            FavInfo.XmlResolver = null;
            FavInfo.Load(Path.Combine(SettingClass.AppPath, "FavInfo.xml"));

            XmlNode fav = FindFavNode(FavInfo, zapas);

            if (fav != null)
            {
                fav["linkInfo"].InnerText = zapas.linkInfo;
                fav["score"].InnerText = zapas.skore;
                fav["time"].InnerText = zapas.casKonani;
                // The stored date becomes today's month and day, e.g. "3 14" on 14 March, not the
                // server's date; UpdateFavorities later joins it with the current year.
                fav["date"].InnerText = DateTime.Now.Month.ToString() + " " + DateTime.Now.Day.ToString();
                FavInfo.Save(Path.Combine(SettingClass.AppPath, "FavInfo.xml"));
            }
        }

        public void RemoveFavXML(Zapasy zapas)
        {
            XmlDocument FavInfo = new XmlDocument();
            FavInfo.XmlResolver = null;
            FavInfo.Load(Path.Combine(SettingClass.AppPath, "FavInfo.xml"));

            XmlNode fav = FindFavNode(FavInfo, zapas);

            if (fav != null)
            {
                FavInfo.DocumentElement.RemoveChild(fav);
                FavInfo.Save(Path.Combine(SettingClass.AppPath, "FavInfo.xml"));
            }
        }
    }
}
