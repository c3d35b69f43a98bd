/*
 * Start form with a title panel and buttons for sports, settings and exit, of which only exit and
 * football have click handlers. The constructor lays out the designer controls, then setForm swaps
 * in images for the screen width, then builds the football form once, and each football click
 * shows it again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WMPokusy;

namespace WMPokusy
{
    public class SportInfo : Form
    {
        private MainMenu mainMenu1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Title drawn by headPanel_Paint over the header image.
        /// </summary>
        private string headLabel = "LiveScore";
        private ImagePanel headPanel;
        private TransparentImageButton exit;
        private ImagePanel body;
        private TransparentImageButton football;
        private TransparentImageButton setting;
        private TransparentImageButton hockey;
        private TransparentImageButton tenis;

        Form1 fotbal;

        public SportInfo()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            setForm();

            fotbal = new Form1();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SportInfo));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.body = new WMPokusy.ImagePanel();
            this.football = new WMPokusy.TransparentImageButton();
            this.headPanel = new WMPokusy.ImagePanel();
            this.exit = new WMPokusy.TransparentImageButton();
            this.tenis = new WMPokusy.TransparentImageButton();
            this.hockey = new WMPokusy.TransparentImageButton();
            this.setting = new WMPokusy.TransparentImageButton();
            this.body.SuspendLayout();
            this.headPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // body
            // 
            this.body.Controls.Add(this.setting);
            this.body.Controls.Add(this.hockey);
            this.body.Controls.Add(this.tenis);
            this.body.Controls.Add(this.football);
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Image = ((System.Drawing.Bitmap)(resources.GetObject("body.Image")));
            this.body.Location = new System.Drawing.Point(0, 80);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(480, 720);
            // 
            // football
            // 
            this.football.Image = ((System.Drawing.Bitmap)(resources.GetObject("football.Image")));
            this.football.Location = new System.Drawing.Point(56, 55);
            this.football.Name = "football";
            this.football.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("football.PressedImage")));
            this.football.Size = new System.Drawing.Size(140, 90);
            this.football.TabIndex = 4;
            this.football.Text = "football";
            this.football.Click += new System.EventHandler(this.football_Click);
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
            this.exit.Text = "transparentImageButton1";
            this.exit.Click += new System.EventHandler(this.exit_Click);
            // 
            // tenis
            // 
            this.tenis.Image = ((System.Drawing.Bitmap)(resources.GetObject("tenis.Image")));
            this.tenis.Location = new System.Drawing.Point(56, 194);
            this.tenis.Name = "tenis";
            this.tenis.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("tenis.PressedImage")));
            this.tenis.Size = new System.Drawing.Size(140, 90);
            this.tenis.TabIndex = 5;
            this.tenis.Text = "tenis";
            // 
            // hockey
            // 
            this.hockey.Image = ((System.Drawing.Bitmap)(resources.GetObject("hockey.Image")));
            this.hockey.Location = new System.Drawing.Point(56, 335);
            this.hockey.Name = "hockey";
            this.hockey.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("hockey.PressedImage")));
            this.hockey.Size = new System.Drawing.Size(140, 90);
            this.hockey.TabIndex = 6;
            this.hockey.Text = "hockey";
            // 
            // setting
            // 
            this.setting.Image = ((System.Drawing.Bitmap)(resources.GetObject("setting.Image")));
            this.setting.Location = new System.Drawing.Point(56, 608);
            this.setting.Name = "setting";
            this.setting.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("setting.PressedImage")));
            this.setting.Size = new System.Drawing.Size(64, 64);
            this.setting.TabIndex = 4;
            this.setting.Text = "setting";
            // 
            // SportInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 800);
            this.Controls.Add(this.body);
            this.Controls.Add(this.headPanel);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SportInfo";
            this.Text = "SportInfo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.body.ResumeLayout(false);
            this.headPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Screens at least 480 pixels wide get the 480 title bar, narrower ones the 240 one; the
        /// header height is set from the chosen image, and the body gets the same background either
        /// way.
        /// </summary>
        public void setForm()
        {
            if (Screen.PrimaryScreen.Bounds.Width >= 480)
            {
                headPanel.Height = WMPokusy.Properties.Resources.TitleBarPozadi_480.Height;
                headPanel.Image = WMPokusy.Properties.Resources.TitleBarPozadi_480;
                body.Image = WMPokusy.Properties.Resources.Backround;
            }
            else
            {
                headPanel.Height = WMPokusy.Properties.Resources.TitleBarPozadi_240.Height;
                headPanel.Image = WMPokusy.Properties.Resources.TitleBarPozadi_240;
                body.Image = WMPokusy.Properties.Resources.Backround;
            }
        }

        private void headPanel_Paint(object sender, PaintEventArgs e)
        {
            // The title starts a third of the way across and is drawn in 10-point bold. The font
            // and brush of each paint are disposed after it.
            float x = headPanel.Size.Width / 3f;
            float fontSize = 10;
            using (Font font = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(Color.Orange))
                e.Graphics.DrawString(headLabel, font, brush, x, 20);
        }

        private void exit_Click(object sender, EventArgs e)
        {
            // Disposing the form destroys its window and its child controls.
            Dispose();
        }

        private void football_Click(object sender, EventArgs e)
        {
            // Shows the same Form1 instance created in the constructor, so no new form is built
            // per click.
            fotbal.Show();
        }
    }
}
