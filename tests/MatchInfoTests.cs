/*
 * Checks the MatchInfo window that tapping a match row opens, and the PrepareInfo.MatchInfo parser
 * that fills a Zapasy's MatchInform list. The window is found through Application.OpenForms rather
 * than through Form1. For that reason, a window from an earlier tap is disposed before another is
 * opened.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using Xunit;

namespace WMPokusy.Tests
{
    public class MatchInfoTests
    {
        /// <summary>
        /// Single throws unless exactly one MatchInfo is open.
        /// </summary>
        private static MatchInfo TapMatch(Form1 fotbal, string headline)
        {
            TestEnv.TapHeadline(fotbal, headline);
            return Application.OpenForms.OfType<MatchInfo>().Single();
        }

        [Fact]
        public void TappingAMatchShowsItsEventsAwayBeforeHomeAtOneTime()
        {
            using (new TestEnv())
            {
                Form1 fotbal = TestEnv.Football();
                TestEnv.Open(fotbal, "European Cups");
                MatchInfo match = TapMatch(fotbal, "Arsenal 2 - 1 Porto");

                // The first row is the match itself. Events follow, and at the same minute (55')
                // the away event Taremi is listed before the home event Odegaard.
                Assert.Equal(new[] { "Arsenal 2 - 1 Porto", "12' Saka", "30' Pepe", "55' Taremi", "55' Odegaard" }, TestEnv.Headlines(match));
                HeadlineCheckItem[] rows = TestEnv.List(match).Items.OfType<HeadlineCheckItem>().ToArray();
                // The header row's text is the match time, 67'.
                Assert.Equal("67'", rows[0].Text);
                // Home events are orange and away events cornflower blue, skipping the header row.
                Assert.Equal(new[] { Color.Orange, Color.CornflowerBlue, Color.CornflowerBlue, Color.Orange }, rows.Skip(1).Select(r => r.HeadlineColor));
            }
        }

        [Fact]
        public void AMatchWithoutEventsAndAFavouriteOpenTheSameWindow()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Favourites("Roma;Ajax;0 - 0;id=103;HT;Dec 13");
                Form1 fotbal = TestEnv.Football();
                TestEnv.Open(fotbal, "European Cups");
                // A match without events shows only its own row.
                MatchInfo match = TapMatch(fotbal, "Bayern 3 - 0 Celtic");
                Assert.Equal(new[] { "Bayern 3 - 0 Celtic" }, TestEnv.Headlines(match));
                match.Dispose();

                TestEnv.Click(fotbal, "back");
                TestEnv.Open(fotbal, "Favorites");
                // A favourite opens the same window type, here with its event at 40'.
                Assert.Equal(new[] { "Roma 0 - 0 Ajax", "40' Berghuis" }, TestEnv.Headlines(TapMatch(fotbal, "Roma 0 - 0 Ajax")));
            }
        }

        [Fact]
        public void ExitClosesTheMatchAndLeavesTheLeaguePage()
        {
            using (new TestEnv())
            {
                Form1 fotbal = TestEnv.Football();
                TestEnv.Open(fotbal, "England");
                string[] before = TestEnv.Headlines(fotbal);
                MatchInfo match = TapMatch(fotbal, "Liverpool 1 - 1 Chelsea");

                // exit disposes the window and leaves the league page with its title and rows as
                // before.
                TestEnv.Click(match, "exit");
                Assert.True(match.IsDisposed);
                Assert.True(fotbal.Visible);
                Assert.Equal("England", TestEnv.Get<string>(fotbal, "headLabel"));
                Assert.Equal(before, TestEnv.Headlines(fotbal));
            }
        }

        [Fact]
        public void MatchInfoParsesAwayMarksPairsAndEmptyPages()
        {
            PrepareInfo info = new PrepareInfo(false);
            Zapasy zapas = new Zapasy();
            // Entries are split by @, and a fourth field HOSTE makes an entry away. Two entries
            // joined by # share one slot: the part after # is taken as away and listed first. So C
            // and D at 3' come out as D (away) and then C (home).
            info.MatchInfo("<div id=\"Obsah\">1';A;goal@2';B;card;HOSTE@3';C;goal#3';D;goal</div>", zapas);
            Assert.Equal(new[] { "A", "B", "D", "C" }, zapas.MatchInform.Select(m => m.name));
            Assert.Equal(new[] { true, false, false, true }, zapas.MatchInform.Select(m => m.isHome));
            Assert.Equal("3'", zapas.MatchInform[2].time);

            // An empty page replaces the earlier four events with an empty list.
            info.MatchInfo("<div id=\"Obsah\"></div>", zapas);
            Assert.Empty(zapas.MatchInform);
        }
    }
}
