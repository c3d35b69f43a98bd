/*
 * Edits the settings held in SettingClass's static fields. The constructor copies those fields
 * into the controls once InitializeComponent has built them. Save copies the controls back and
 * then calls SettingClass.SaveSetting. Cancel closes without touching the fields or the file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WMPokusy
{
    /// <summary>
    /// The settings dialog. Save writes Setting.xml through SettingClass and closes; cancel closes
    /// without writing.
    /// </summary>
    public class Setting : Form
    {
        private System.ComponentModel.IContainer components = null;
        private string headLabel = "Settings";
        private ImagePanel headPanel;
        private TransparentImageButton save;
        private TransparentImageButton cancel;
        private CheckBox autoRefresh;
        private NumericUpDown refreshTime;
        private CheckBox hideBottomBar;
        private CheckBox onlyList;
        private Label leaguesLabel;
        private TextBox leagues;

        public Setting()
        {
            InitializeComponent();
            autoRefresh.Checked = SettingClass.AutorefresEnabled;
            // refreshTime only accepts values from 1 to 3600. NumericUpDown throws
            // ArgumentOutOfRangeException for a value outside that range, so an AutorefresTime of
            // 0 read from the file fails here.
            refreshTime.Value = SettingClass.AutorefresTime;
            hideBottomBar.Checked = SettingClass.HideBottomBar;
            onlyList.Checked = SettingClass.OnlyList;
            // Each league string becomes one line of the multiline box.
            leagues.Lines = SettingClass.LeaguesXMLList.ToArray();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting));
            this.headPanel = new WMPokusy.ImagePanel();
            this.save = new WMPokusy.TransparentImageButton();
            this.cancel = new WMPokusy.TransparentImageButton();
            this.autoRefresh = new System.Windows.Forms.CheckBox();
            this.refreshTime = new System.Windows.Forms.NumericUpDown();
            this.hideBottomBar = new System.Windows.Forms.CheckBox();
            this.onlyList = new System.Windows.Forms.CheckBox();
            this.leaguesLabel = new System.Windows.Forms.Label();
            this.leagues = new System.Windows.Forms.TextBox();
            this.headPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headPanel
            // 
            this.headPanel.Controls.Add(this.cancel);
            this.headPanel.Controls.Add(this.save);
            this.headPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headPanel.Image = ((System.Drawing.Bitmap)(resources.GetObject("headPanel.Image")));
            this.headPanel.Location = new System.Drawing.Point(0, 0);
            this.headPanel.Name = "headPanel";
            this.headPanel.Size = new System.Drawing.Size(480, 80);
            this.headPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.headPanel_Paint);
            // 
            // save
            // 
            this.save.Image = ((System.Drawing.Bitmap)(resources.GetObject("save.Image")));
            this.save.Location = new System.Drawing.Point(413, 9);
            this.save.Name = "save";
            this.save.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("save.PressedImage")));
            this.save.Size = new System.Drawing.Size(64, 64);
            this.save.TabIndex = 7;
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // cancel
            // 
            this.cancel.Image = ((System.Drawing.Bitmap)(resources.GetObject("cancel.Image")));
            this.cancel.Location = new System.Drawing.Point(12, 9);
            this.cancel.Name = "cancel";
            this.cancel.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("cancel.PressedImage")));
            this.cancel.Size = new System.Drawing.Size(64, 64);
            this.cancel.TabIndex = 6;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // autoRefresh
            // 
            this.autoRefresh.ForeColor = System.Drawing.Color.White;
            this.autoRefresh.Location = new System.Drawing.Point(20, 100);
            this.autoRefresh.Name = "autoRefresh";
            this.autoRefresh.Size = new System.Drawing.Size(300, 30);
            this.autoRefresh.TabIndex = 0;
            this.autoRefresh.Text = "Auto refresh, seconds:";
            // 
            // refreshTime
            // 
            this.refreshTime.Location = new System.Drawing.Point(330, 100);
            this.refreshTime.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.refreshTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.refreshTime.Name = "refreshTime";
            this.refreshTime.Size = new System.Drawing.Size(100, 30);
            this.refreshTime.TabIndex = 1;
            this.refreshTime.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // hideBottomBar
            // 
            this.hideBottomBar.ForeColor = System.Drawing.Color.White;
            this.hideBottomBar.Location = new System.Drawing.Point(20, 140);
            this.hideBottomBar.Name = "hideBottomBar";
            this.hideBottomBar.Size = new System.Drawing.Size(400, 30);
            this.hideBottomBar.TabIndex = 2;
            this.hideBottomBar.Text = "Hide the bottom bar";
            // 
            // onlyList
            // 
            this.onlyList.ForeColor = System.Drawing.Color.White;
            this.onlyList.Location = new System.Drawing.Point(20, 180);
            this.onlyList.Name = "onlyList";
            this.onlyList.Size = new System.Drawing.Size(400, 30);
            this.onlyList.TabIndex = 3;
            this.onlyList.Text = "Only my leagues";
            // 
            // leaguesLabel
            // 
            this.leaguesLabel.ForeColor = System.Drawing.Color.Orange;
            this.leaguesLabel.Location = new System.Drawing.Point(20, 220);
            this.leaguesLabel.Name = "leaguesLabel";
            this.leaguesLabel.Size = new System.Drawing.Size(400, 30);
            this.leaguesLabel.Text = "My leagues, one \"id;name\" a line:";
            // 
            // leagues
            // 
            this.leagues.Location = new System.Drawing.Point(20, 250);
            this.leagues.Multiline = true;
            this.leagues.Name = "leagues";
            this.leagues.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.leagues.Size = new System.Drawing.Size(440, 300);
            this.leagues.TabIndex = 4;
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(480, 800);
            this.Controls.Add(this.leagues);
            this.Controls.Add(this.leaguesLabel);
            this.Controls.Add(this.onlyList);
            this.Controls.Add(this.hideBottomBar);
            this.Controls.Add(this.refreshTime);
            this.Controls.Add(this.autoRefresh);
            this.Controls.Add(this.headPanel);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Setting";
            this.Text = "Setting";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.headPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void headPanel_Paint(object sender, PaintEventArgs e)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(Color.Orange))
                e.Graphics.DrawString(headLabel, font, brush, headPanel.Size.Width / 3f, 20);
        }

        private void save_Click(object sender, EventArgs e)
        {
            SettingClass.AutorefresEnabled = autoRefresh.Checked;
            // The cast cannot overflow because the control keeps the value between 1 and 3600.
            SettingClass.AutorefresTime = (int)refreshTime.Value;
            SettingClass.HideBottomBar = hideBottomBar.Checked;
            SettingClass.OnlyList = onlyList.Checked;
            // Every line of the box becomes one league entry, blank lines included, in the same
            // order.
            SettingClass.LeaguesXMLList = new List<string>(leagues.Lines);
            // SaveSetting reads these static fields, so they must all be set before this call.
            SettingClass.SaveSetting();
            this.Close();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            // Nothing is written, so SettingClass keeps the values it had before the dialog
            // opened.
            this.Close();
        }
    }
}
