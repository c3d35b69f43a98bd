/*
 * Plain data holders for a match, with its teams, score, link, time and date, and for one match
 * event, a list of which MatchInfo fills.
 */
using System.Collections.Generic;

namespace WMPokusy
{
    public class Zapasy
    {
        public string domaci;
        public string hoste;
        public string skore;
        public string linkInfo;
        public string casKonani;
        public List<MatchInformation> MatchInform = new List<MatchInformation>();
        public string datum;

        public Zapasy()
        {
        }

    }

    public class MatchInformation
    {
        public string name;
        public string time;
        public string info;
        public bool isHome;
    }
}
