/*
 * Exercises favourites end to end in the football form. Ticking match rows in Fav mode and
 * pressing save writes FavInfo.xml, and PrepareInfo.Favorities holds the same matches in memory.
 * Kept reads the file back as pipe-joined records. Each test runs inside a TestEnv whose
 * FavInfo.xml the Favourites helper rewrites before Form1 is created, so the form starts from that
 * file. The last test calls UpdateFavXML, RemoveFavXML and UpdateMatch on PrepareInfo directly,
 * with no form at all.
 */
using System.IO;
using System.Linq;
using System.Xml;
using ARBOControls.PPC.SliderList;
using Xunit;

namespace WMPokusy.Tests
{
    public class FavTests
    {
        /// <summary>
        /// Flattens FavInfo.xml into one string: each child of the root becomes
        /// home;away;score;linkInfo;time joined by semicolons, and records are joined by |. The
        /// date element is left out, so a record written as "...;60';Dec 13" reads back as
        /// "...;60'". A record missing any of these five children makes the indexer return null and
        /// the InnerText call throw.
        /// </summary>
        private static string Kept(TestEnv env)
        {
            XmlDocument fav = new XmlDocument();
            fav.Load(Path.Combine(env.Dir, "FavInfo.xml"));
            return string.Join("|", fav.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n =>
                string.Join(";", n["home"].InnerText, n["away"].InnerText, n["score"].InnerText, n["linkInfo"].InnerText, n["time"].InnerText)));
        }

        [Fact]
        public void TickedMatchesAreSavedAndReadBackAtTheNextStart()
        {
            using (TestEnv env = new TestEnv())
            {
                Form1 fotbal = TestEnv.Football();
                TestEnv.Open(fotbal, "Favorites");
                // The watcher is armed before the click because the message box is modal and the
                // click only returns once it is closed; message() is read afterwards.
                var message = TestEnv.CloseMessageBox();
                TestEnv.Click(fotbal, "Fav");
                // With no favourites saved, pressing Fav on the Favorites page gives this message
                // instead of a tick mode.
                Assert.Equal("NO INFO AVAILABLE", message());
                TestEnv.Click(fotbal, "back");

                TestEnv.Open(fotbal, "England");
                TestEnv.Click(fotbal, "Fav");
                // Fav switches the list into tick mode: save shows and Fav hides until save or
                // cancel ends it.
                Assert.True(TestEnv.Get<TransparentImageButton>(fotbal, "save").Visible);
                Assert.False(TestEnv.Get<TransparentImageButton>(fotbal, "Fav").Visible);
                TestEnv.TapHeadline(fotbal, "Liverpool 1 - 1 Chelsea");
                TestEnv.TapHeadline(fotbal, "Brighton - : - Leeds");
                TestEnv.Click(fotbal, "save");

                // Records follow tick order and carry the league page's values; the unplayed match
                // keeps "- : -" as its score and its kick-off time 18:30.
                Assert.Equal("Liverpool;Chelsea;1 - 1;id=301;78'|Brighton;Leeds;- : -;id=303;18:30", Kept(env));
                Assert.Equal(2, PrepareInfo.Favorities.Count);
                // Saving clears every tick mark on the page and brings Fav back.
                Assert.All(TestEnv.List(fotbal).Items.OfType<HeadlineCheckItem>(), m => Assert.Null(m.IconChecked));
                Assert.True(TestEnv.Get<TransparentImageButton>(fotbal, "Fav").Visible);

                // Favorities is static; clearing it lets the check below see only what a new
                // PrepareInfo reads back from FavInfo.xml.
                PrepareInfo.Favorities.Clear();
                new PrepareInfo();
                Assert.Equal(new[] { "Liverpool", "Brighton" }, PrepareInfo.Favorities.Select(z => z.domaci));
            }
        }

        [Fact]
        public void AMatchAlreadyKeptIsNotAddedAgainAndCancelSavesNothing()
        {
            using (TestEnv env = new TestEnv())
            {
                // The stored record for Liverpool–Chelsea has an older score and time than the
                // England page shows (1 - 1, 78').
                env.Favourites("Liverpool;Chelsea;0 - 0;id=301;60';Dec 13");
                Form1 fotbal = TestEnv.Football();
                TestEnv.Open(fotbal, "England");
                TestEnv.Click(fotbal, "Fav");
                TestEnv.TapHeadline(fotbal, "Liverpool 1 - 1 Chelsea");
                var message = TestEnv.CloseMessageBox();
                TestEnv.Click(fotbal, "save");
                Assert.Equal("Zapas je jiz ve Favorities", message());
                // The duplicate is refused before anything is written, so the file keeps 0 - 0 and
                // 60' rather than the page's values.
                Assert.Equal("Liverpool;Chelsea;0 - 0;id=301;60'", Kept(env));

                TestEnv.Click(fotbal, "Fav");
                TestEnv.TapHeadline(fotbal, "Everton 0 - 2 Fulham");
                // cancel ends tick mode and drops the Everton tick, so the file is unchanged.
                TestEnv.Click(fotbal, "cancel");
                Assert.False(TestEnv.Get<TransparentImageButton>(fotbal, "save").Visible);
                Assert.Equal("Liverpool;Chelsea;0 - 0;id=301;60'", Kept(env));
            }
        }

        [Fact]
        public void FavoritesPageUpdatesRunningAndStartedMatchesOnly()
        {
            using (TestEnv env = new TestEnv())
            {
                // Five favourites in different states: running at 60', at half time with linkInfo
                // ???, finished, a later kick-off at 21:00, and one stored at 10:00 that the
                // server now has as running.
                env.Favourites("Arsenal;Porto;1 - 1;id=101;60';Dec 13", "Roma;Ajax;1 - 1;???;HT;Dec 13",
                    "Bayern;Celtic;0 - 0;id=102;FT;Dec 12", "Sevilla;Lyon;- : -;id=104;21:00;Dec 31", "Plzen;Ostrava;- : -;id=402;10:00;Dec 1");
                Form1 fotbal = TestEnv.Football();
                TestEnv.Open(fotbal, "Favorites");

                // Opening Favorites refreshes the entries from the server: Arsenal and Roma get
                // new scores, and Plzen turns from - : - into 0 - 0.
                Assert.Equal(new[] { "Arsenal 2 - 1 Porto", "Roma 0 - 0 Ajax", "Bayern 0 - 0 Celtic", "Sevilla - : - Lyon", "Plzen 0 - 0 Ostrava" },
                    TestEnv.Headlines(fotbal));
                // Updates are written back: Roma gains linkInfo id=103 and Plzen gets 12'.
                // Finished Bayern keeps 0 - 0 although the European Cups page shows 3 - 0, and
                // Sevilla keeps its kick-off time.
                Assert.Equal("Arsenal;Porto;2 - 1;id=101;67'|Roma;Ajax;0 - 0;id=103;HT|Bayern;Celtic;0 - 0;id=102;FT|" +
                    "Sevilla;Lyon;- : -;id=104;21:00|Plzen;Ostrava;0 - 0;id=402;12'", Kept(env));
            }
        }

        [Fact]
        public void TickedFavouriteIsRemovedAndTheLeagueListReturns()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Favourites("Bayern;Celtic;3 - 0;id=102;FT;Dec 12", "Sparta;Slavia;2 - 0;id=401;FT;Dec 7");
                Form1 fotbal = TestEnv.Football();
                TestEnv.Open(fotbal, "Favorites");
                TestEnv.Click(fotbal, "Fav");
                // On the Favorites page, ticking a row and saving removes that match rather than
                // adding it.
                TestEnv.TapHeadline(fotbal, "Bayern 3 - 0 Celtic");
                TestEnv.Click(fotbal, "save");

                Assert.Equal("Sparta;Slavia;2 - 0;id=401;FT", Kept(env));
                Assert.Equal(new[] { "Sparta" }, PrepareInfo.Favorities.Select(z => z.domaci));
                // After the removal the form leaves Favorites and goes back to the first page with
                // its three groups.
                Assert.True(fotbal.isFirstPage);
                Assert.Equal(3, TestEnv.List(fotbal).Items.OfType<GroupItem>().Count());
            }
        }

        [Fact]
        public void FavInfoRulesRootNameFirstEntryAndUnknownMatch()
        {
            using (TestEnv env = new TestEnv())
            {
                // Settings are read from the TestEnv folder before PrepareInfo is built.
                SettingClass.ReadSetting();
                PrepareInfo info = new PrepareInfo(false);
                Zapasy arsenal = new Zapasy { domaci = "Arsenal", hoste = "Porto", skore = "2 - 1", linkInfo = "id=101", casKonani = "67'" };
                // Two identical Arsenal–Porto entries. UpdateFavXML rewrites only the first, even
                // though its linkInfo id=1 differs from the match's id=101; the second keeps id=1
                // and 1'.
                env.Favourites("Arsenal;Porto;0 - 0;id=1;1';Dec 13", "Arsenal;Porto;0 - 0;id=1;1';Dec 13");
                info.UpdateFavXML(arsenal);
                Assert.Equal("Arsenal;Porto;2 - 1;id=101;67'|Arsenal;Porto;0 - 0;id=1;1'", Kept(env));

                // Replacing "root>" renames both the opening and closing root tags to favourites.
                // With that root, RemoveFavXML leaves the file as it was, as the next assertion
                // shows.
                File.WriteAllText(Path.Combine(env.Dir, "FavInfo.xml"), File.ReadAllText(Path.Combine(env.Dir, "FavInfo.xml")).Replace("root>", "favourites>"));
                info.RemoveFavXML(arsenal);
                Assert.Equal("Arsenal;Porto;2 - 1;id=101;67'|Arsenal;Porto;0 - 0;id=1;1'", Kept(env));

                Zapasy unknown = new Zapasy { domaci = "X", hoste = "Y", skore = "1 - 0", linkInfo = "id=999", casKonani = "50'" };
                // UpdateMatch leaves this X–Y match's time, score and linkInfo as they were.
                info.UpdateMatch(unknown);
                Assert.Equal("50' 1 - 0 id=999", unknown.casKonani + " " + unknown.skore + " " + unknown.linkInfo);
            }
        }
    }
}
