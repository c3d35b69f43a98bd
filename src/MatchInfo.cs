/*
 * Shows the details of one match in a maximised window. The constructor downloads the match's
 * score page and passes it, together with the match, to info.MatchInfo. It then fills sliderList1
 * with a head row, followed by one row for each entry of zapas.MatchInform. The header panel
 * paints headLabel, which holds the match's casKonani, over its bitmap, and the exit button closes
 * the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using WMPokusy.Properties;

namespace WMPokusy
{
    /// <summary>
    /// The window of one match: "home score away" with its time, then its events in the order
    /// PrepareInfo.MatchInfo lists them, home ones in orange and away ones in blue.
    /// </summary>
    public class MatchInfo : Form
    {
        private System.ComponentModel.IContainer components = null;
        private string headLabel;
        private ImagePanel headPanel;
        private TransparentImageButton exit;
        private SliderList sliderList1;
        private Font headlineFont = new Font("Arial", 9F, FontStyle.Bold);
        private Font textFont = new Font("Arial", 7.0F, FontStyle.Regular);

        public MatchInfo(Zapasy zapas)
        {
            // This has to run first, because it creates sliderList1, which the rows below are
            // added to.
            InitializeComponent();
            headLabel = zapas.casKonani;

            PrepareInfo info = new PrepareInfo(false);
            // The URL is MainServer, then ScorePage, then "?", then linkInfo exactly as it is, so
            // linkInfo supplies the whole query string.
            info.MatchInfo(info.DownloadSite(PrepareInfo.MainServer + PrepareInfo.ScorePage + "?" + zapas.linkInfo), zapas);

            // The head row has the Group background, an orange "home score away" heading, and the
            // match time underneath.
            HeadlineCheckItem match = new HeadlineCheckItem(sliderList1);
            match.Background = Resources.Group;
            match.HeadlineFont = headlineFont;
            match.HeadlineText = zapas.domaci + " " + zapas.skore + " " + zapas.hoste;
            match.HeadlineColor = Color.Orange;
            match.Font = textFont;
            match.Text = zapas.casKonani;
            sliderList1.AddItem(match);

            foreach (MatchInformation informace in zapas.MatchInform)
            {
                HeadlineCheckItem udalost = new HeadlineCheckItem(sliderList1);
                udalost.Background = Resources.Item;
                udalost.HeadlineFont = headlineFont;
                udalost.HeadlineText = informace.time + " " + informace.name;
                // Home events are orange and away events are CornflowerBlue.
                udalost.HeadlineColor = informace.isHome ? Color.Orange : Color.CornflowerBlue;
                udalost.Font = textFont;
                udalost.Text = informace.info;
                // The body text takes the heading colour, so an away event is blue on both of its
                // lines.
                udalost.TextColor = udalost.HeadlineColor;
                sliderList1.AddItem(udalost);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatchInfo));
            this.headPanel = new WMPokusy.ImagePanel();
            this.exit = new WMPokusy.TransparentImageButton();
            this.sliderList1 = new ARBOControls.PPC.SliderList.SliderList();
            this.headPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headPanel
            // 
            this.headPanel.Controls.Add(this.exit);
            this.headPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headPanel.Image = ((System.Drawing.Bitmap)(resources.GetObject("headPanel.Image")));
            this.headPanel.Location = new System.Drawing.Point(0, 0);
            this.headPanel.Name = "headPanel";
            this.headPanel.Size = new System.Drawing.Size(480, 80);
            this.headPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.headPanel_Paint);
            // 
            // exit
            // 
            this.exit.Image = ((System.Drawing.Bitmap)(resources.GetObject("exit.Image")));
            this.exit.Location = new System.Drawing.Point(413, 9);
            this.exit.Name = "exit";
            this.exit.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("exit.PressedImage")));
            this.exit.Size = new System.Drawing.Size(64, 64);
            this.exit.TabIndex = 3;
            this.exit.Click += new System.EventHandler(this.exit_Click);
            // 
            // sliderList1
            // 
            this.sliderList1.BackColor = System.Drawing.Color.Gray;
            this.sliderList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sliderList1.IndicatorColor = System.Drawing.Color.Yellow;
            this.sliderList1.Location = new System.Drawing.Point(0, 80);
            this.sliderList1.Name = "sliderList1";
            this.sliderList1.Size = new System.Drawing.Size(480, 720);
            this.sliderList1.TabIndex = 2;
            // 
            // MatchInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 800);
            this.Controls.Add(this.sliderList1);
            this.Controls.Add(this.headPanel);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MatchInfo";
            this.Text = "MatchInfo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.headPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void headPanel_Paint(object sender, PaintEventArgs e)
        {
            // A new font and brush are made and disposed on every paint. On the 480-pixel-wide
            // panel, the label starts at x 160 (480 / 3) and y 20.
            using (Font font = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(Color.Orange))
                e.Graphics.DrawString(headLabel, font, brush, headPanel.Size.Width / 3f, 20);
        }

        private void exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
