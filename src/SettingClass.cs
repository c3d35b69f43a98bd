using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Reflection;
using System.Xml;

namespace WMPokusy
{
    /// <summary>
    /// The settings, read from Setting.xml in AppPath.
    /// </summary>
    public static class SettingClass
    {
        /// <summary>
        /// The folder of the running exe; a test may point it at a folder of its own.
        /// </summary>
        public static string AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        public static bool AutorefresEnabled;
        /// <summary>
        /// Seconds of the refresh countdown.
        /// </summary>
        public static int AutorefresTime;
        public static bool HideBottomBar;
        public static bool OnlyList;
        /// <summary>
        /// The leagues as "id;name" lines.
        /// </summary>
        public static List<string> LeaguesXMLList = new List<string>();

        public static SoundPlayer player = new SoundPlayer(Path.Combine(AppPath, "Goal.wav"));

        /// <summary>
        /// An optional Server element replaces PrepareInfo.MainServer.
        /// </summary>
        public static void ReadSetting()
        {
            XmlElement root = Load().DocumentElement;

            AutorefresEnabled = bool.Parse(root["AutorefresEnabled"].InnerText);
            AutorefresTime = int.Parse(root["AutorefresTime"].InnerText);
            HideBottomBar = bool.Parse(root["HideBottomBar"].InnerText);
            OnlyList = bool.Parse(root["OnlyList"].InnerText);
            LeaguesXMLList.Clear();
            foreach (XmlNode league in root["Leagues"])
                LeaguesXMLList.Add(league.InnerText);
            if (root["Server"] != null)
                PrepareInfo.MainServer = root["Server"].InnerText;
        }

        /// <summary>
        /// Writes the settings back into Setting.xml, keeping what else it holds (the server).
        /// </summary>
        public static void SaveSetting()
        {
            XmlDocument setting = Load();
            XmlElement root = setting.DocumentElement;
            root["AutorefresEnabled"].InnerText = XmlConvert.ToString(AutorefresEnabled);
            root["AutorefresTime"].InnerText = XmlConvert.ToString(AutorefresTime);
            root["HideBottomBar"].InnerText = XmlConvert.ToString(HideBottomBar);
            root["OnlyList"].InnerText = XmlConvert.ToString(OnlyList);
            root["Leagues"].RemoveAll();
            foreach (string league in LeaguesXMLList)
                root["Leagues"].AppendChild(setting.CreateElement("League")).InnerText = league;
            setting.Save(Path.Combine(AppPath, "Setting.xml"));
        }

        private static XmlDocument Load()
        {
            XmlDocument setting = new XmlDocument();
            setting.XmlResolver = null;
            setting.Load(Path.Combine(AppPath, "Setting.xml"));
            return setting;
        }
    }
}
