/*
 * Shows football data in a two-level slider list: the first page lists the football entries of
 * Info.LigyList, sorted into three groups, and focusing one loads its matches (or the saved
 * favorites) into that item's ChildItems before the list slides to them. Focusing a match row
 * rebuilds its "domaci skore hoste" headline and uses that text to find the match and open a
 * MatchInfo form. The same headline text lets save_Click add checked rows to
 * PrepareInfo.Favorities or remove them. isFirstPage, selectedSoutez and AddToFavorities are
 * shared by the slide handlers and the buttons. The AutoRefresh timer counts down and reloads the
 * page, and the Animator timer slides the bottom bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using WMPokusy.Properties;
using System.Drawing;
using System.Media;
using System.Collections;

namespace WMPokusy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// True while the top-level entries are shown. OnBeforeSlideToChildren sets it false and
        /// OnBeforeSlideToParent sets it true again. It decides what a focused item does and
        /// whether Fav_Click does anything.
        /// </summary>
        public bool isFirstPage = true;
        /// <summary>
        /// Holds LigyList for the first page and ListSouteze for the loaded page, and all list
        /// builders read from it.
        /// </summary>
        private PrepareInfo Info;
        SliderList sliderList1;
        /// <summary>
        /// These bitmaps are chosen by setForm for the screen width. They must be set before
        /// ShowLigy runs, because it uses them as item backgrounds.
        /// </summary>
        private Bitmap it;
        private Bitmap gr;
        private Bitmap exp;
        private Bitmap coll;
        private Bitmap hasChildren;
        private Font headlineFont = new Font("Arial", 9F, FontStyle.Bold);
        private Font textFont = new Font("Arial", 7.0F, FontStyle.Regular);
        private string headLabel = "LiveSoccer";
        /// <summary>
        /// The top-level item whose ChildItems are filled. It is compared by reference in
        /// OnItemFocused, so focusing the same item again does not slide a second time. It is null
        /// on the first page once the slide back to the parent has finished.
        /// </summary>
        HeadlineCheckItem selectedSoutez = null;
        /// <summary>
        /// Direction of the next bottom bar animation: true means the next run shrinks the bar,
        /// false means it grows.
        /// </summary>
        private bool isUp = true;
        /// <summary>
        /// Seconds left until the next automatic refresh, counted down once per AutoRefresh tick
        /// (1000 ms interval).
        /// </summary>
        private int TimeLeftRefresh;
        /// <summary>
        /// True while the match rows show check icons. Focusing a row then does not open MatchInfo.
        /// </summary>
        private bool AddToFavorities = false;
        /// <summary>
        /// Snapshot of headline texts taken just before an automatic refresh, so new or changed
        /// rows can be detected afterwards.
        /// </summary>
        private ArrayList CompareList = new ArrayList();
        private bool expand = true;

        public Form1()
        {
            // The slider list is added to body, which only exists after InitializeComponent, so
            // this call must come first.
            InitializeComponent();
            sliderList1 = new SliderList();
            sliderList1.BackColor = Color.Gray;
            sliderList1.Dock = DockStyle.Fill;
            sliderList1.IndicatorColor = Color.Yellow;
            sliderList1.Location = new System.Drawing.Point(0, 0);
            sliderList1.Name = "sliderList1";
            sliderList1.Size = new System.Drawing.Size(480, 290);
            sliderList1.TabIndex = 2;
            sliderList1.TopIndex = 0;
            // Because the list is docked Fill, body sizes it to fit and the Location and Size set
            // above do not decide its final bounds.
            body.Controls.Add(sliderList1);
            sliderList1.OnItemFocused += new ItemFocused(sliderList1_OnItemFocused);
            sliderList1.OnBeforeSlideToChildren += new BeforeSlideToChildren(sliderList1_OnBeforeSlideToChildren);
            sliderList1.OnBeforeSlideToParent += new BeforeSlideToParent(sliderList1_OnBeforeSlideToParent);
            sliderList1.OnAfterSlideToParent += new AfterSlideToParent(sliderList1_OnAfterSlideToParent);
            // Settings are read before TimeLeftRefresh takes AutorefresTime from them.
            SettingClass.ReadSetting();
            Info = new PrepareInfo();
            TimeLeftRefresh = SettingClass.AutorefresTime;
            // setForm must run before ShowLigy, which uses the bitmaps that setForm picks.
            setForm();
            ShowLigy();
            // isUp starts true, so this first animation shrinks the bottom bar to half its image
            // height.
            if (SettingClass.HideBottomBar)
                Animator.Enabled = true;
        }
        public void setForm()
        {
            // Screens at least 480 pixels wide get the larger bitmaps. The bar heights are taken
            // from the chosen image so the image fills the bar exactly. Only this branch changes
            // the ExpandCollaps images; the narrow branch keeps the ones set in the designer.
            if (Screen.PrimaryScreen.Bounds.Width >= 480)
            {
                this.it = Resources.Item;
                this.gr = Resources.Group;
                this.exp = Resources.Expand;
                this.coll = Resources.Collapse;
                this.hasChildren = Resources.HasChildren;
                ExpandCollaps.Height = Resources.Button_Up.Height;
                ExpandCollaps.Image = Resources.Button_Up;
                ExpandCollaps.PressedImage = Resources.Button_Up;

                headPanel.Height = Resources.TitleBarPozadi_480.Height;
                headPanel.Image = Resources.TitleBarPozadi_480;

                bottom.Height = Resources.ButtonBar_480.Height;
                bottom.Image = Resources.ButtonBar_480;
            }
            else
            {
                this.it = Resources.Item240;
                this.gr = Resources.Group240;
                this.exp = Resources.Expand;
                this.coll = Resources.Collapse;
                this.hasChildren = Resources.HasChildren;

                headPanel.Height = Resources.TitleBarPozadi_240.Height;
                headPanel.Image = Resources.TitleBarPozadi_240;

                bottom.Height = Resources.ButtonBar_240.Height;
                bottom.Image = Resources.ButtonBar_240;
            }

        }

        private void headPanel_Paint(object sender, PaintEventArgs e)
        {
            // The label starts a third of the way across the panel, 20 pixels down. For example, a
            // width of 480 gives x = 160.
            float pos = headPanel.Size.Width / 3f;
            float fontSize = 10f;

            using (Font font = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(Color.Orange))
                e.Graphics.DrawString(this.headLabel, font, brush, pos, 20);
        }


        /// <summary>
        /// On the first page, focusing a HeadlineCheckItem other than the current one stores it and
        /// calls SlideToChildren, which raises OnBeforeSlideToChildren to load the data. On the
        /// second page, the focused row opens its match details unless check mode is on. GroupItems
        /// and null are ignored.
        /// </summary>
        private void sliderList1_OnItemFocused(IItem Item)
        {
            if (Item != null)
            {
                if (Item is HeadlineCheckItem)
                {
                    if (isFirstPage)
                    {
                        if (Item != selectedSoutez)
                        {
                            this.selectedSoutez = (HeadlineCheckItem)Item;
                            this.sliderList1.SlideToChildren();
                        }
                    }
                    else
                    {
                        if (!this.AddToFavorities)
                        {
                            HeadlineCheckItem selectedMatch = (HeadlineCheckItem)Item;
                            findMatchInfo(selectedMatch.HeadlineText);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// With no selected item, Cancel stops the slide. Otherwise data is loaded before the
        /// slide, so the child items already exist when they appear. The "Favorites" entry takes
        /// the favorites path, and the entry found by Find is used only on the other path.
        /// </summary>
        private void sliderList1_OnBeforeSlideToChildren(ref bool Cancel)
        {
            if (selectedSoutez != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                Ligy selected = Info.LigyList.Find(l => (l.Name == selectedSoutez.Text));

                if (selectedSoutez.Text != "Favorites")
                {
                    Info.NactiData(selected.LinkInfo);
                    ShowSouteze();
                }
                else
                {
                    Info.UpdateFavorities();
                    ShowFavorities();
                }
                // The countdown label and the timer follow the same setting. The header label
                // becomes the selected name, and Refresh repaints headPanel straight away so
                // headPanel_Paint draws it.
                this.AutoRefresh.Enabled = SettingClass.AutorefresEnabled;
                this.TimeLeft.Visible = SettingClass.AutorefresEnabled;
                isFirstPage = false;
                back.Visible = true;
                Fav.Visible = true;
                refresh.Visible = true;
                this.headLabel = selectedSoutez.Text;
                this.headPanel.Refresh();
                Cursor.Current = Cursors.Default;
            }
            else
            {
                Cancel = true;
            }


        }
        /// <summary>
        /// Undoes the second-page state set in OnBeforeSlideToChildren, and never sets Cancel.
        /// TimeLeftRefresh is not reset here, so the countdown resumes from its remaining value
        /// when the timer is enabled again.
        /// </summary>
        private void sliderList1_OnBeforeSlideToParent(ref bool Cancel)
        {
            isFirstPage = true;
            back.Visible = false;
            Fav.Visible = false;
            refresh.Visible = false;
            this.AutoRefresh.Enabled = false;
            this.TimeLeft.Visible = false;
            this.headLabel = "LiveSoccer";
            this.headPanel.Refresh();
        }
        private void sliderList1_OnAfterSlideToParent()
        {
            // Cleared only after the slide has finished, so focusing the same entry later passes
            // the reference check in OnItemFocused again.
            selectedSoutez = null;
        }
        /// <summary>
        /// Rebuilds the first page. The three groups are added in a fixed order, and each football
        /// entry goes into group 0, 1 or 2. An entry with any other group value is built but added
        /// to no group. ChildItems starts empty for ShowSouteze or ShowFavorities to fill.
        /// </summary>
        public void ShowLigy()
        {
            sliderList1.BeginUpdate();
            if (sliderList1.Items.Count > 0) sliderList1.Items.Clear();

            GroupItem mainGroup = new GroupItem(sliderList1, sliderList1.Items);
            mainGroup.Background = gr;
            mainGroup.Text = "Main group";
            mainGroup.Font = this.Font;
            mainGroup.TextColor = Color.White;

            GroupItem cups = new GroupItem(sliderList1, sliderList1.Items);
            cups.Background = gr;
            cups.Text = "Cups and international";
            cups.Font = this.Font;
            cups.TextColor = Color.White;


            GroupItem leagues = new GroupItem(sliderList1, sliderList1.Items);
            leagues.Background = gr;
            leagues.Text = "Leagues";
            leagues.Font = this.Font;
            leagues.TextColor = Color.White;

            this.sliderList1.AddItem(mainGroup);
            this.sliderList1.AddItem(cups);
            this.sliderList1.AddItem(leagues);

            foreach (var ligy in Info.LigyList.FindAll(l => l.Sport == "football"))
            {

                HeadlineCheckItem soutez = new HeadlineCheckItem(sliderList1);
                soutez.Background = this.it;
                soutez.Font = this.Font;
                soutez.Text = ligy.Name;
                soutez.TextColor = Color.Orange;
                // A thumbnail is loaded only when an image path is given. An empty string means no
                // thumbnail.
                if (ligy.image != "")
                    soutez.Thumbnail = new Bitmap(ligy.image);
                // Both icons are the same hasChildren bitmap, so the marker looks the same
                // whatever the checked state.
                soutez.IconChecked = hasChildren;
                soutez.IconUnchecked = hasChildren;
                soutez.ChildItems = new List<IItem>();
                if (ligy.group == 0)
                    mainGroup.AddSubItem(soutez);
                if (ligy.group == 1)
                    cups.AddSubItem(soutez);
                if (ligy.group == 2)
                    leagues.AddSubItem(soutez);
            }
            sliderList1.EndUpdate();
        }
        /// <summary>
        /// For each Souteze, adds a collapsible group header to selectedSoutez.ChildItems, then one
        /// row per match under it. The headline built here, "domaci skore hoste", is the exact key
        /// that findMatchInfo and save_Click rebuild to find the match again.
        /// </summary>
        public void ShowSouteze()
        {
            this.selectedSoutez.ChildItems.Clear();
            foreach (var soutez in Info.ListSouteze)
            {
                GroupItem nazevSouteze = new GroupItem(sliderList1, this.selectedSoutez.ChildItems);
                nazevSouteze.Background = this.gr;
                nazevSouteze.Text = soutez.NazevSouteze;
                nazevSouteze.Font = this.Font;
                nazevSouteze.TextColor = Color.White;
                nazevSouteze.IconCollapsed = this.coll;
                nazevSouteze.IconExpanded = this.exp;
                this.selectedSoutez.ChildItems.Add(nazevSouteze);
                foreach (var zapasy in soutez.live_zapasy)
                {
                    HeadlineCheckItem zapas = new HeadlineCheckItem(sliderList1);
                    zapas.Background = this.it;

                    zapas.HeadlineFont = headlineFont;
                    zapas.HeadlineText = (zapasy.domaci + " " + zapasy.skore + " " + zapasy.hoste);
                    zapas.HeadlineColor = Color.Orange;
                    zapas.Text = zapasy.casKonani;
                    // The checks run in order, and a later one overrides the colour and text of an
                    // earlier one. For example, "45'" becomes red "45' min", "FT" becomes blue "FT
                    // - " plus the date, and a time such as "20:45" becomes gray with the date
                    // appended.
                    if (zapasy.casKonani.IndexOf("HT") != -1)
                        zapas.TextColor = Color.Green;
                    if (zapasy.casKonani.IndexOf("FT") != -1 || zapasy.casKonani.IndexOf("AET") != -1)
                    {
                        zapas.Text = zapasy.casKonani + " - " + zapasy.datum;
                        zapas.TextColor = Color.CornflowerBlue;
                    }
                    if (zapasy.casKonani.IndexOf("'") != -1)
                    {
                        zapas.TextColor = Color.Red;
                        zapas.Text += " min";

                    }
                    if (zapasy.casKonani.IndexOf(":") != -1)
                    {
                        zapas.TextColor = Color.Gray;
                        zapas.Text = zapas.Text + " " + zapasy.datum;

                    }

                    zapas.Font = textFont;
                    nazevSouteze.AddSubItem(zapas);
                }
            }
        }

        /// <summary>
        /// Builds the same row layout as ShowSouteze, but from PrepareInfo.Favorities as a flat
        /// list with no group headers. "AET" gets no colour here, "FT" gets no date, and live
        /// minutes get no " min" suffix.
        /// </summary>
        public void ShowFavorities()
        {
            this.selectedSoutez.ChildItems.Clear();

            foreach (var zapasy in PrepareInfo.Favorities)
            {

                HeadlineCheckItem zapas = new HeadlineCheckItem(sliderList1);
                zapas.Background = this.it;

                zapas.HeadlineFont = headlineFont;
                zapas.HeadlineText = (zapasy.domaci + " " + zapasy.skore + " " + zapasy.hoste);
                zapas.HeadlineColor = Color.Orange;
                zapas.Text = zapasy.casKonani;
                if (zapasy.casKonani.IndexOf("HT") != -1)
                    zapas.TextColor = Color.Green;
                if (zapasy.casKonani.IndexOf("FT") != -1)
                    zapas.TextColor = Color.CornflowerBlue;
                if (zapasy.casKonani.IndexOf("'") != -1)
                    zapas.TextColor = Color.Red;
                if (zapasy.casKonani.IndexOf(":") != -1)
                {
                    zapas.TextColor = Color.Gray;
                    zapas.Text = zapas.Text + " " + zapasy.datum;

                }
                zapas.Font = textFont;
                selectedSoutez.ChildItems.Add(zapas);
            }


        }

        /// <summary>
        /// Finds the match whose rebuilt headline equals the focused row's text and shows its
        /// MatchInfo. In the non-Favorites path, break leaves only the inner loop, so the scan goes
        /// on through the remaining Souteze.
        /// </summary>
        public void findMatchInfo(string selectedMatch)
        {
            if (selectedSoutez.Text != "Favorites")
            {
                foreach (Souteze item in Info.ListSouteze)
                {
                    foreach (var zapas in item.live_zapasy)
                    {
                        if (selectedMatch == zapas.domaci + " " + zapas.skore + " " + zapas.hoste)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            MatchInfo formInfo = new MatchInfo(zapas);
                            formInfo.Show();
                            Cursor.Current = Cursors.Default;
                            break;
                        }
                    }

                }


            }
            else
            {
                foreach (var zapas in PrepareInfo.Favorities)
                {
                    if (selectedMatch == zapas.domaci + " " + zapas.skore + " " + zapas.hoste)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        MatchInfo formInfo = new MatchInfo(zapas);
                        formInfo.Show();
                        Cursor.Current = Cursors.Default;
                        break;
                    }
                }
            }

        }

        private void back_Click(object sender, EventArgs e)
        {
            // Raises OnBeforeSlideToParent and OnAfterSlideToParent, which reset the first-page
            // state.
            this.sliderList1.SlideToParent();
        }
        private void exit_Click(object sender, EventArgs e)
        {
            // Hides the form without closing or disposing it.
            this.Hide();
        }

        public void Picture()
        {
            try
            {
                Bitmap bmp = new Bitmap(Resources.Button_Exit);
                for (int x = 0; x < bmp.Width; x++)
                {
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        Color pixel = bmp.GetPixel(x, y);
                        int avg = (pixel.R + pixel.G + pixel.B) / 3;
                        Color avgPixel = Color.FromArgb(avg, avg, avg);
                        bmp.SetPixel(x, y, avgPixel);
                    }
                }
            }
            catch (ArgumentException)
            {
                MessageBox.Show("There was an error." + "Check the path to the image file.");
            }

        }



        /// <summary>
        /// Runs every 10 ms and moves the bar 10 pixels per tick, then flips isUp and stops itself.
        /// For example, with an 80-pixel image, shrinking goes 80, 70, 60, 50, 40 and stops because
        /// 40 is not above 40. Growing goes from 40 back up to 80.
        /// </summary>
        private void Animator_Tick(object sender, EventArgs e)
        {
            if (!isUp)
            {
                if (this.bottom.Height < bottom.Image.Height)
                    this.bottom.Height += 10;
                else
                {
                    isUp = !isUp;
                    Animator.Enabled = false;

                }
            }
            else
            {
                if (this.bottom.Height > bottom.Image.Height / 2)
                    this.bottom.Height -= 10;
                else
                {
                    isUp = !isUp;
                    Animator.Enabled = false;

                }
            }

        }

        private void bottom_Click(object sender, EventArgs e)
        {
            // Tapping the bar toggles it only when hiding is enabled in settings. The direction
            // comes from isUp.
            if (SettingClass.HideBottomBar)
                Animator.Enabled = true;
        }

        /// <summary>
        /// Switches check mode on or off. Entering shows CheckOn and CheckOff icons on every
        /// HeadlineCheckItem in sliderList1.Items; leaving removes them. The flag and the
        /// visibility of Fav, save and cancel flip only if at least one such item was found.
        /// save_Click also calls this with null arguments to leave check mode.
        /// </summary>
        private void Fav_Click(object sender, EventArgs e)
        {
            if (!isFirstPage)
            {
                bool isChild = false;
                foreach (IItem item in this.sliderList1.Items)
                {
                    if (item is HeadlineCheckItem)
                    {
                        HeadlineCheckItem headlineItem = (HeadlineCheckItem)item;
                        if (!AddToFavorities)
                        {
                            headlineItem.IconChecked = Resources.CheckOn;
                            headlineItem.IconUnchecked = Resources.CheckOff;
                        }
                        else
                        {
                            headlineItem.IconChecked = null;
                            headlineItem.IconUnchecked = null;
                        }
                        isChild = true;
                    }
                }
                if (isChild)
                {
                    AddToFavorities = !AddToFavorities;
                    this.sliderList1.Refresh();
                    Fav.Visible = !AddToFavorities;
                    cancel.Visible = AddToFavorities;
                    save.Visible = AddToFavorities;
                }
                else
                {
                    MessageBox.Show("NO INFO AVAILABLE");
                }
            }
            else
            {
                MessageBox.Show("NO INFO AVAILABLE");
            }

        }

        /// <summary>
        /// For each checked row: on a normal page, the matching Zapasy is appended to
        /// PrepareInfo.Favorities and passed to SaveFav. On the Favorites page, each favorite with
        /// the same headline is passed to RemoveFavXML, and the list is then reloaded with ReadFav.
        /// </summary>
        private void save_Click(object sender, EventArgs e)
        {
            bool isfavorities = false;
            if (selectedSoutez.Text == "Favorites")
                isfavorities = true;
            foreach (IItem item in this.sliderList1.Items)
            {
                if (item is HeadlineCheckItem)
                {
                    HeadlineCheckItem zapas = (HeadlineCheckItem)item;
                    if (zapas.Checked)
                    {
                        if (!isfavorities)
                        {
                            foreach (var soutez in Info.ListSouteze)
                            {
                                foreach (Zapasy match in soutez.live_zapasy)
                                {
                                    if (zapas.HeadlineText == match.domaci + " " + match.skore + " " + match.hoste)
                                    {
                                        bool TestContain = false;
                                        foreach (var fav in PrepareInfo.Favorities)
                                        {
                                            // Duplicates are matched on domaci and hoste only. The
                                            // same pairing with a different score still counts as
                                            // already saved.
                                            if (fav.domaci == match.domaci && fav.hoste == match.hoste)
                                            {
                                                TestContain = true;
                                                break;
                                            }
                                        }
                                        if (!TestContain)
                                        {
                                            PrepareInfo.Favorities.Add(match);
                                            this.Info.SaveFav(match);
                                        }

                                        else
                                            MessageBox.Show("Zapas je jiz ve Favorities");
                                        // Stops after the first match with this headline in the
                                        // current Souteze. The outer loop still goes through the
                                        // remaining ones.
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (Zapasy match in PrepareInfo.Favorities)
                            {
                                if (zapas.HeadlineText == match.domaci + " " + match.skore + " " + match.hoste)
                                {
                                    this.Info.RemoveFavXML(match);
                                }
                            }
                        }
                    }
                }
            }
            // On the Favorites page the list slides back to the first page after saving, so the
            // reloaded favorites are rebuilt the next time that entry is opened. In both cases
            // Fav_Click leaves check mode.
            if (isfavorities)
            {
                Info.ReadFav();
                this.Fav_Click(null, null);
                sliderList1.SlideToParent();
            }
            else
            {
                this.Fav_Click(null, null);
            }

        }

        /// <summary>
        /// Reloads the open page the same way OnBeforeSlideToChildren does. BeginUpdate and
        /// EndUpdate let the list redraw once, and the countdown restarts. Nothing happens when no
        /// item is selected.
        /// </summary>
        private void refresh_Click(object sender, EventArgs e)
        {
            if (selectedSoutez != null)
            {

                this.sliderList1.BeginUpdate();
                Cursor.Current = Cursors.WaitCursor;
                Ligy selected = Info.LigyList.Find(l => (l.Name == selectedSoutez.Text));

                if (selectedSoutez.Text != "Favorites")
                {
                    Info.NactiData(selected.LinkInfo);
                    ShowSouteze();
                }
                else
                {
                    Info.UpdateFavorities();
                    ShowFavorities();
                }
                this.sliderList1.EndUpdate();
                this.TimeLeftRefresh = SettingClass.AutorefresTime;
                Cursor.Current = Cursors.Default;

            }

        }

        /// <summary>
        /// Shows the countdown and then decrements it. With AutorefresTime 30, a refresh resets it
        /// to 30 and the decrement makes it 29, so the next refresh comes 30 ticks later.
        /// </summary>
        private void AutoRefresh_Tick(object sender, EventArgs e)
        {
            TimeLeft.Text = TimeLeftRefresh.ToString();
            if (TimeLeftRefresh == 0)
            {
                // Headlines are saved before the reload. Afterwards, any headline not in the
                // snapshot plays the sound once, for example "A 0 - 0 B" changing to "A 1 - 0 B".
                CompareList.Clear();
                foreach (HeadlineCheckItem item in this.sliderList1.Items.OfType<HeadlineCheckItem>())
                    CompareList.Add(item.HeadlineText);

                refresh_Click(null, null);
                foreach (HeadlineCheckItem item in this.sliderList1.Items.OfType<HeadlineCheckItem>())
                {
                    if (!CompareList.Contains(item.HeadlineText))
                    {
                        SettingClass.player.Play();
                        break;
                    }
                }


            }
            TimeLeftRefresh--;

        }

        private void ExpandCollaps_Click(object sender, EventArgs e)
        {
            expand = !expand;

            List<GroupItem> items = new List<GroupItem>();
            // GroupItems are first copied into a separate list, so enumerating Items is finished
            // before any group's Expanded value changes.
            foreach (GroupItem item in this.sliderList1.Items.OfType<GroupItem>())
                items.Add(item);
            foreach (GroupItem item in items)
                item.Expanded = expand;
            if (!expand)
                ExpandCollaps.Image = Resources.Button_Down;
            else
                ExpandCollaps.Image = Resources.Button_Up;
        }

        private void settingsButton_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the reload below runs only after it closes. The list is
            // cleared, settings are read again, the countdown restarts, and LigyList is rebuilt
            // before ShowLigy draws it.
            Setting sett = new Setting();
            sett.ShowDialog();
            sett.Dispose();
            sliderList1.BeginUpdate();
            sliderList1.Items.Clear();
            sliderList1.EndUpdate();
            SettingClass.ReadSetting();
            TimeLeftRefresh = SettingClass.AutorefresTime;
            Info.PrepareMainList();
            ShowLigy();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Zapasy zapas = new Zapasy();
            zapas.domaci = "Koprivnice";
            zapas.hoste = "Stramberk";
            zapas.skore = "8 - 0";
            zapas.casKonani = "80'";
            MatchInfo mi = new MatchInfo(zapas);
            mi.Show();
        }

    }
}
