/*
 * Starts from the SportInfo form, opens football and checks the first page Form1 builds from
 * Setting.xml with OnlyList on. It then closes the form and opens it again. A PNG saved as
 * Flags/England.png in the TestEnv folder gives that league a thumbnail.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ARBOControls.PPC.SliderList;
using WMPokusy.Properties;
using Xunit;

namespace WMPokusy.Tests
{
    public class StartTests
    {
        [Fact]
        public void FootballShowsGroupsAndOwnLeaguesAndOpensAgainAfterExit()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Set("OnlyList", "true");
                // The second League entry has no ; and does not show up in the list.
                env.Set("Leagues", "<League>eng;England</League><League>no separator</League>");
                Directory.CreateDirectory(Path.Combine(env.Dir, "Flags"));
                Resources.Item.Save(Path.Combine(env.Dir, "Flags", "England.png"));

                SportInfo start = new SportInfo();
                start.Show();
                TestEnv.Click(start, "football");
                Form1 fotbal = TestEnv.Get<Form1>(start, "fotbal");
                Assert.True(fotbal.Visible);

                List<IItem> items = TestEnv.Get<SliderList>(fotbal, "sliderList1").Items;
                Assert.Equal(new[] { "Main group", "Cups and international", "Leagues" }, items.OfType<GroupItem>().Select(g => g.Text));
                // Main group rows come first, then cups and international, then own leagues; only
                // England comes from the Leagues setting.
                Assert.Equal(new[] { "Actual Results", "All live", "All Results", "Favorites", "European Cups", "International", "England" },
                    items.OfType<HeadlineCheckItem>().Select(l => l.Text));
                Assert.Equal("Leagues", items.Last().Group.Text);
                Assert.NotNull(((HeadlineCheckItem)items.Last()).Thumbnail);
                // Rows without a flag file have no thumbnail.
                Assert.Null(((HeadlineCheckItem)items[1]).Thumbnail);

                // exit hides the form without disposing it, so football shows the same instance
                // again.
                TestEnv.Click(fotbal, "exit");
                Assert.False(fotbal.Visible);
                TestEnv.Click(start, "football");
                Assert.True(fotbal.Visible);
                Assert.False(fotbal.IsDisposed);
            }
        }
    }
}
