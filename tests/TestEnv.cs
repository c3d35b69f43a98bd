using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ARBOControls.PPC.SliderList;
using ScoreServer;
using Xunit;

// The tests share static state (SettingClass, PrepareInfo.MainServer and Favorities).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WMPokusy.Tests
{
    /// <summary>
    /// A folder of the test's own as AppPath, with the shipped Setting.xml and FavInfo.xml and a
    /// copy of the stand-in server's data, served on a free port that Setting.xml points at.
    /// </summary>
    public class TestEnv : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "wmpokusy-" + Guid.NewGuid().ToString("N"));
        public readonly string Data;
        private readonly Server server;

        public TestEnv()
        {
            Directory.CreateDirectory(Dir);
            foreach (string file in new[] { "Setting.xml", "FavInfo.xml", "Scores.xml" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(Dir, file));
            Data = Path.Combine(Dir, "Scores.xml");
            SettingClass.AppPath = Dir;
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = new Server(port, Data);
            server.Start();
            Set("Server", "http://127.0.0.1:" + port + "/");
        }

        public void Set(string element, string value)
        {
            XmlDocument setting = new XmlDocument();
            setting.Load(Path.Combine(Dir, "Setting.xml"));
            setting.DocumentElement[element].InnerXml = value;
            setting.Save(Path.Combine(Dir, "Setting.xml"));
        }

        /// <summary>
        /// Writes FavInfo.xml with one MatchScore a "home;away;score;linkInfo;time;date" line.
        /// </summary>
        public void Favourites(params string[] matches)
        {
            string[] names = { "home", "away", "score", "linkInfo", "time", "date" };
            File.WriteAllText(Path.Combine(Dir, "FavInfo.xml"), "<root>" + string.Concat(matches.Select(m =>
                "<MatchScore>" + string.Concat(m.Split(';').Select((v, i) => "<" + names[i] + ">" + v + "</" + names[i] + ">")) + "</MatchScore>")) + "</root>");
        }

        public void Dispose()
        {
            server.Stop();
            // Form1's timers outlive it, and a refresh from a stopped server would show a message box.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form is Form1)
                    Get<Timer>(form, "AutoRefresh").Enabled = false;
                form.Dispose();
            }
            Directory.Delete(Dir, true);
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Click(object form, string control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Get<Control>(form, control), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Taps the row as a user would, after scrolling it to the top of the list.
        /// </summary>
        public static void Tap(SliderList list, IItem item)
        {
            list.TopIndex = list.Items.FindAll(i => i.Group == null || i.Group.Expanded).IndexOf(item);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(SliderList).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { e });
        }

        public static Form1 Football()
        {
            Form1 fotbal = new Form1();
            fotbal.Show();
            return fotbal;
        }

        public static SliderList List(Form form)
        {
            return Get<SliderList>(form, "sliderList1");
        }

        public static void Open(Form1 fotbal, string league)
        {
            Tap(List(fotbal), List(fotbal).Items.OfType<HeadlineCheckItem>().First(l => l.Text == league));
        }

        public static void TapHeadline(Form form, string headline)
        {
            Tap(List(form), List(form).Items.OfType<HeadlineCheckItem>().First(m => m.HeadlineText == headline));
        }

        public static string[] Leagues(Form1 fotbal)
        {
            return List(fotbal).Items.OfType<HeadlineCheckItem>().Where(l => l.Group.Text == "Leagues").Select(l => l.Text).ToArray();
        }

        public static string[] Headlines(Form form)
        {
            return List(form).Items.OfType<HeadlineCheckItem>().Select(m => m.HeadlineText).ToArray();
        }

        /// <summary>
        /// Runs act on the open form of the named type once it shows, inside its modal loop.
        /// </summary>
        public static void WhenShown(string type, Action<Form> act)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type && f.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Closes the next message box and returns a function that gives its text.
        /// </summary>
        public static Func<string> CloseMessageBox()
        {
            string text = null;
            WhenShown("MessageBoxForm", box => { text = Get<string>(box, "msgbox_text"); box.Close(); });
            return () => text;
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
                Application.DoEvents();
        }
    }
}
