/*
 * Checks group folding in the football list and the sliding bottom bar on Form1. The bar moves
 * over time, so each check pumps messages for a second before reading its height.
 */
using System.Linq;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using WMPokusy.Properties;
using Xunit;

namespace WMPokusy.Tests
{
    public class ListTests
    {
        [Fact]
        public void ExpandCollapsTogglesEveryGroupAndATapTogglesOne()
        {
            using (new TestEnv())
            {
                Form1 fotbal = TestEnv.Football();
                GroupItem[] groups = TestEnv.List(fotbal).Items.OfType<GroupItem>().ToArray();
                TransparentImageButton button = TestEnv.Get<TransparentImageButton>(fotbal, "ExpandCollaps");

                // Groups start expanded, so the first click collapses all of them and swaps the
                // button to the down image, compared by its top-left pixel.
                TestEnv.Click(fotbal, "ExpandCollaps");
                Assert.All(groups, g => Assert.False(g.Expanded));
                Assert.Equal(Resources.Button_Down.GetPixel(0, 0), button.Image.GetPixel(0, 0));

                TestEnv.Click(fotbal, "ExpandCollaps");
                Assert.All(groups, g => Assert.True(g.Expanded));
                Assert.Equal(Resources.Button_Up.GetPixel(0, 0), button.Image.GetPixel(0, 0));

                // Tapping a group header toggles only that group; the other two stay expanded.
                TestEnv.Tap(TestEnv.List(fotbal), groups[1]);
                Assert.Equal(new[] { true, false, true }, groups.Select(g => g.Expanded));
            }
        }

        [Fact]
        public void BottomBarHidesToHalfAfterOpeningAndEachClickSlidesItBack()
        {
            using (TestEnv env = new TestEnv())
            {
                // With HideBottomBar on, the bar sinks to half its image height after the form
                // opens. Each click then switches it between full and half height.
                env.Set("HideBottomBar", "true");
                Form1 fotbal = TestEnv.Football();
                ImagePanel bottom = TestEnv.Get<ImagePanel>(fotbal, "bottom");
                TestEnv.Pump(1000);
                Assert.Equal(bottom.Image.Height / 2, bottom.Height);

                TestEnv.Click(fotbal, "bottom");
                TestEnv.Pump(1000);
                Assert.Equal(bottom.Image.Height, bottom.Height);

                TestEnv.Click(fotbal, "bottom");
                TestEnv.Pump(1000);
                Assert.Equal(bottom.Image.Height / 2, bottom.Height);
            }
        }
    }
}
