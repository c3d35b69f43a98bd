/*
 * Describes one league list entry: its display name, page link, sport, group number, and the path
 * of a flag image at Flags/<name>.png in the app folder, or an empty string when there is none.
 */
using System;
using WMPokusy;
using System.IO;

namespace WMPokusy
{
    public class Ligy
    {
        public string Name;
        public string LinkInfo;
        public string image;
        public string Sport;
        public int group;

        public Ligy(string n, string li, string im, string spr, int gr)
        {
            Name = n;
            LinkInfo = li;
            Sport = spr;
            if (File.Exists(Path.Combine(SettingClass.AppPath, "Flags", n + ".png")))
                image = Path.Combine(SettingClass.AppPath, "Flags", n + ".png");
            else
                image = "";
            group = gr;
        }
    }
}
