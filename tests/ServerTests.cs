/*
 * Checks that Form1 builds its pages from the local server that TestEnv starts on the port written
 * into Setting.xml, and checks the PrepareInfo parsers behind those pages. Scores come from the
 * copied data file env.Data, so a test edits that file to change what the next request returns.
 * Refresh and the auto-refresh timer both request the open league page again.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using Xunit;

namespace WMPokusy.Tests
{
    public class ServerTests
    {
        [Fact]
        public void LeaguesGroupListsTheServersLeagues()
        {
            using (new TestEnv())
            {
                Form1 fotbal = TestEnv.Football();
                Assert.Equal(new[] { "Champions League", "International", "England", "Czech Republic", "Spain" },
                    TestEnv.Leagues(fotbal));
            }
            // A second TestEnv points Server at port 1 on loopback, where the connection fails.
            // The form then shows the connection error and leaves the Leagues group empty.
            using (TestEnv env = new TestEnv())
            {
                env.Set("Server", "http://127.0.0.1:1/");
                var message = TestEnv.CloseMessageBox();
                Form1 fotbal = TestEnv.Football();
                Assert.Equal("ERROR with data connection", message());
                Assert.Empty(TestEnv.Leagues(fotbal));
            }
        }

        [Fact]
        public void OpeningALeagueShowsItsMatchesAndBackReturns()
        {
            using (new TestEnv())
            {
                Form1 fotbal = TestEnv.Football();
                TestEnv.Open(fotbal, "England");

                Assert.Equal("England", TestEnv.Get<string>(fotbal, "headLabel"));
                Assert.Equal(new[] { "Premier League", "Championship" }, TestEnv.List(fotbal).Items.OfType<GroupItem>().Select(g => g.Text));
                HeadlineCheckItem[] matches = TestEnv.List(fotbal).Items.OfType<HeadlineCheckItem>().ToArray();
                Assert.Equal(new[] { "Liverpool 1 - 1 Chelsea", "Everton 0 - 2 Fulham", "Brighton - : - Leeds", "Norwich 1 - 0 Hull" },
                    matches.Select(m => m.HeadlineText));
                // The status text depends on the match state: a running match shows minutes plus
                // min, a finished one FT and its date, an unplayed one its kick-off and date, half
                // time HT. Each state has its own colour, checked on the next line.
                Assert.Equal(new[] { "78' min", "FT - Dec 13", "18:30 Dec 31", "HT" }, matches.Select(m => m.Text));
                Assert.Equal(new[] { Color.Red, Color.CornflowerBlue, Color.Gray, Color.Green }, matches.Select(m => m.TextColor));

                TestEnv.Click(fotbal, "back");
                Assert.Equal("LiveSoccer", TestEnv.Get<string>(fotbal, "headLabel"));
                Assert.Equal(3, TestEnv.List(fotbal).Items.OfType<GroupItem>().Count());
            }
        }

        [Fact]
        public void RefreshShowsTheNewScores()
        {
            using (TestEnv env = new TestEnv())
            {
                Form1 fotbal = TestEnv.Football();
                TestEnv.Open(fotbal, "England");
                // The edit takes effect only on the next request to the server.
                File.WriteAllText(env.Data, File.ReadAllText(env.Data).Replace("\"1 - 1\" away=\"Chelsea\"", "\"2 - 1\" away=\"Chelsea\""));

                TestEnv.Click(fotbal, "refresh");
                Assert.Contains("Liverpool 2 - 1 Chelsea", TestEnv.Headlines(fotbal));
            }
        }

        [Fact]
        public void AutoRefreshCountsDownReloadsAndPlaysOnAChange()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Set("AutorefresEnabled", "true");
                env.Set("AutorefresTime", "2");
                // The shared player gets Goal.wav from the test output folder so its loading can
                // be checked once a score changes.
                SettingClass.player = new SoundPlayer(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Goal.wav"));
                Form1 fotbal = TestEnv.Football();
                TestEnv.Open(fotbal, "England");
                Label timeLeft = TestEnv.Get<Label>(fotbal, "TimeLeft");
                Assert.True(timeLeft.Visible);
                File.WriteAllText(env.Data, File.ReadAllText(env.Data).Replace("\"1 - 1\" away=\"Chelsea\"", "\"1 - 2\" away=\"Chelsea\""));

                string seen = timeLeft.Text;
                // Pumps in 100 ms steps for up to 4 s, adding each new label text once. seen
                // starts with the label's first text, so "0210" means 0, then a countdown of 2, 1,
                // 0 before the reload.
                for (int i = 0; i < 40 && !TestEnv.Headlines(fotbal).Contains("Liverpool 1 - 2 Chelsea"); i++)
                {
                    TestEnv.Pump(100);
                    if (!seen.EndsWith(timeLeft.Text))
                        seen += timeLeft.Text;
                }
                Assert.Equal("0210", seen);
                Assert.Contains("Liverpool 1 - 2 Chelsea", TestEnv.Headlines(fotbal));
                // After a second of pumping, the player started by the changed score has finished
                // loading its file.
                TestEnv.Pump(1000);
                Assert.True(SettingClass.player.IsLoadCompleted);
            }
        }

        [Fact]
        public void ParsersKeepSixFieldMatchesAndSkipLeaguesWithoutSeparator()
        {
            PrepareInfo info = new PrepareInfo(false);
            // Leagues are split by !, each as name@matches, with matches split by #. Only
            // six-field matches (time;home;score;away;linkInfo;date) are kept, so the five-field
            // C–D match is dropped from Cup. The CRLF before </div> does not end up in Dec 2.
            info.SoutezeInfo("<div id=\"Obsah\">Cup@19:30;A;- : -;B;id=1;Dec 1#67';C;1 - 0;D;id=2!Other@FT;E;1 - 0;F;id=3;Dec 2\r\n</div>");
            Assert.Equal(new[] { "Cup", "Other" }, info.ListSouteze.Select(s => s.NazevSouteze));
            Assert.Equal(new[] { "A" }, info.ListSouteze[0].live_zapasy.Select(z => z.domaci));
            Assert.Equal("Dec 2", info.ListSouteze[1].live_zapasy[0].datum);

            // League entries are code;name split by !. The entry without ; is skipped, and " Y "
            // is trimmed to Y.
            info.NactiLigy("<div id=\"Obsah\">x;X League!no separator!y; Y \r\n</div>");
            Assert.Equal(new[] { "X League", "Y" }, info.LigyList.Select(l => l.Name));
        }
    }
}
