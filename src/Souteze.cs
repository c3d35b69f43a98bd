/*
 * Holds one competition's name and its matches; AddZapas turns a six-field row from SoutezeInfo
 * into a match by position: time, home, score, away, link, date.
 */
using System.Collections.Generic;
using WMPokusy;

namespace WMPokusy
{
    public class Souteze
    {
        public List<Zapasy> live_zapasy = new List<Zapasy>();
        public string NazevSouteze;

        public Souteze(string nazev)
        {
            NazevSouteze = nazev;
        }

        public void AddZapas(string[] info)
        {
            Zapasy zapas = new Zapasy();
            zapas.casKonani = info[0];
            zapas.domaci = info[1];
            zapas.skore = info[2];
            zapas.hoste = info[3];
            zapas.linkInfo = info[4];
            zapas.datum = info[5];

            live_zapasy.Add(zapas);
        }
    }
}
