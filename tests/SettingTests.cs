/*
 * Checks that changes made in the Setting dialog reach Form1: the league list, auto-refresh and
 * the bottom bar, and that cancel writes nothing. ChangeSettings arms WhenShown before clicking
 * the settings button, because the dialog is modal. The click returns only after the callback has
 * pressed save or cancel.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using Xunit;

namespace WMPokusy.Tests
{
    public class SettingTests
    {
        /// <summary>
        /// button defaults to save; pass cancel to close the dialog without keeping the changes.
        /// </summary>
        private static void ChangeSettings(Form1 fotbal, Action<Setting> change, string button = "save")
        {
            TestEnv.WhenShown("Setting", dialog => { change((Setting)dialog); TestEnv.Click(dialog, button); });
            TestEnv.Click(fotbal, "settingsButton");
        }

        [Fact]
        public void OnlyMyLeaguesListsThemAndOffListsTheServers()
        {
            using (new TestEnv())
            {
                Form1 fotbal = TestEnv.Football();
                ChangeSettings(fotbal, s =>
                {
                    TestEnv.Get<CheckBox>(s, "onlyList").Checked = true;
                    // Each line is code;name, and the Leagues group lists only the names.
                    TestEnv.Get<TextBox>(s, "leagues").Lines = new[] { "eng;England", "xyz;My Cup" };
                });
                // With onlyList on, exactly these names are shown, including My Cup, which the
                // server's list lacks.
                Assert.Equal(new[] { "England", "My Cup" }, TestEnv.Leagues(fotbal));

                // Turning onlyList off brings back the server's leagues in their order.
                ChangeSettings(fotbal, s => TestEnv.Get<CheckBox>(s, "onlyList").Checked = false);
                Assert.Equal(new[] { "Champions League", "International", "England", "Czech Republic", "Spain" }, TestEnv.Leagues(fotbal));
            }
        }

        [Fact]
        public void AutoRefreshOnStartsTheCountdownFromItsSeconds()
        {
            using (new TestEnv())
            {
                Form1 fotbal = TestEnv.Football();
                ChangeSettings(fotbal, s =>
                {
                    TestEnv.Get<CheckBox>(s, "autoRefresh").Checked = true;
                    TestEnv.Get<NumericUpDown>(s, "refreshTime").Value = 10;
                });
                TestEnv.Open(fotbal, "England");
                Label timeLeft = TestEnv.Get<Label>(fotbal, "TimeLeft");
                // After 1.3 s of pumping, the countdown label is visible and shows the 10 seconds
                // set in the dialog.
                TestEnv.Pump(1300);
                Assert.True(timeLeft.Visible);
                Assert.Equal("10", timeLeft.Text);
            }
        }

        [Fact]
        public void HideBottomBarSlidesTheBarOnTheNextClick()
        {
            using (new TestEnv())
            {
                Form1 fotbal = TestEnv.Football();
                ImagePanel bottom = TestEnv.Get<ImagePanel>(fotbal, "bottom");
                // The setting does not move the bar at once; the next click on it slides it to
                // half height.
                ChangeSettings(fotbal, s => TestEnv.Get<CheckBox>(s, "hideBottomBar").Checked = true);
                TestEnv.Click(fotbal, "bottom");
                TestEnv.Pump(1000);
                Assert.Equal(bottom.Image.Height / 2, bottom.Height);
            }
        }

        [Fact]
        public void CancelLeavesSettingXmlAsItWas()
        {
            using (TestEnv env = new TestEnv())
            {
                string before = File.ReadAllText(Path.Combine(env.Dir, "Setting.xml"));
                Form1 fotbal = TestEnv.Football();
                // onlyList is ticked and the dialog closed with cancel.
                ChangeSettings(fotbal, s => TestEnv.Get<CheckBox>(s, "onlyList").Checked = true, "cancel");
                Assert.Equal(before, File.ReadAllText(Path.Combine(env.Dir, "Setting.xml")));
                // Cancel leaves the in-memory setting off as well as the file.
                Assert.False(SettingClass.OnlyList);
            }
        }
    }
}
