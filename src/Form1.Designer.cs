namespace WMPokusy
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Animator = new System.Windows.Forms.Timer();
            this.AutoRefresh = new System.Windows.Forms.Timer();
            this.body = new WMPokusy.ImagePanel();
            this.bottom = new WMPokusy.ImagePanel();
            this.TimeLeft = new System.Windows.Forms.Label();
            this.settingsButton = new WMPokusy.TransparentImageButton();
            this.refresh = new WMPokusy.TransparentImageButton();
            this.save = new WMPokusy.TransparentImageButton();
            this.cancel = new WMPokusy.TransparentImageButton();
            this.Fav = new WMPokusy.TransparentImageButton();
            this.headPanel = new WMPokusy.ImagePanel();
            this.ExpandCollaps = new WMPokusy.TransparentImageButton();
            this.back = new WMPokusy.TransparentImageButton();
            this.exit = new WMPokusy.TransparentImageButton();
            this.bottom.SuspendLayout();
            this.headPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Animator
            // 
            this.Animator.Interval = 10;
            this.Animator.Tick += new System.EventHandler(this.Animator_Tick);
            // 
            // AutoRefresh
            // 
            this.AutoRefresh.Interval = 1000;
            this.AutoRefresh.Tick += new System.EventHandler(this.AutoRefresh_Tick);
            // 
            // body
            // 
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Location = new System.Drawing.Point(0, 80);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(506, 640);
            this.body.Tag = "0";
            // 
            // bottom
            // 
            this.bottom.Controls.Add(this.TimeLeft);
            this.bottom.Controls.Add(this.settingsButton);
            this.bottom.Controls.Add(this.refresh);
            this.bottom.Controls.Add(this.save);
            this.bottom.Controls.Add(this.cancel);
            this.bottom.Controls.Add(this.Fav);
            this.bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottom.Image = ((System.Drawing.Bitmap)(resources.GetObject("bottom.Image")));
            this.bottom.Location = new System.Drawing.Point(0, 720);
            this.bottom.Name = "bottom";
            this.bottom.Size = new System.Drawing.Size(506, 80);
            this.bottom.Tag = "1";
            this.bottom.Click += new System.EventHandler(this.bottom_Click);
            // 
            // TimeLeft
            // 
            this.TimeLeft.BackColor = System.Drawing.Color.DimGray;
            this.TimeLeft.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.TimeLeft.ForeColor = System.Drawing.Color.OrangeRed;
            this.TimeLeft.Location = new System.Drawing.Point(113, 3);
            this.TimeLeft.Name = "TimeLeft";
            this.TimeLeft.Size = new System.Drawing.Size(33, 18);
            this.TimeLeft.Text = "0";
            this.TimeLeft.Visible = false;
            // 
            // settingsButton
            // 
            this.settingsButton.Image = ((System.Drawing.Bitmap)(resources.GetObject("settingsButton.Image")));
            this.settingsButton.Location = new System.Drawing.Point(26, 13);
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("settingsButton.PressedImage")));
            this.settingsButton.Size = new System.Drawing.Size(64, 64);
            this.settingsButton.TabIndex = 9;
            this.settingsButton.Text = "transparentImageButton1";
            this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
            // 
            // refresh
            // 
            this.refresh.Image = ((System.Drawing.Bitmap)(resources.GetObject("refresh.Image")));
            this.refresh.Location = new System.Drawing.Point(113, 13);
            this.refresh.Name = "refresh";
            this.refresh.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("refresh.PressedImage")));
            this.refresh.Size = new System.Drawing.Size(64, 64);
            this.refresh.TabIndex = 8;
            this.refresh.Text = "transparentImageButton1";
            this.refresh.Visible = false;
            this.refresh.Click += new System.EventHandler(this.refresh_Click);
            // 
            // save
            // 
            this.save.Image = ((System.Drawing.Bitmap)(resources.GetObject("save.Image")));
            this.save.Location = new System.Drawing.Point(413, 13);
            this.save.Name = "save";
            this.save.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("save.PressedImage")));
            this.save.Size = new System.Drawing.Size(64, 64);
            this.save.TabIndex = 7;
            this.save.Text = "transparentImageButton1";
            this.save.Visible = false;
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // cancel
            // 
            this.cancel.Image = ((System.Drawing.Bitmap)(resources.GetObject("cancel.Image")));
            this.cancel.Location = new System.Drawing.Point(343, 13);
            this.cancel.Name = "cancel";
            this.cancel.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("cancel.PressedImage")));
            this.cancel.Size = new System.Drawing.Size(64, 64);
            this.cancel.TabIndex = 6;
            this.cancel.Text = "transparentImageButton1";
            this.cancel.Visible = false;
            this.cancel.Click += new System.EventHandler(this.Fav_Click);
            // 
            // Fav
            // 
            this.Fav.Image = ((System.Drawing.Bitmap)(resources.GetObject("Fav.Image")));
            this.Fav.Location = new System.Drawing.Point(196, 13);
            this.Fav.Name = "Fav";
            this.Fav.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("Fav.PressedImage")));
            this.Fav.Size = new System.Drawing.Size(64, 64);
            this.Fav.TabIndex = 5;
            this.Fav.Text = "transparentImageButton1";
            this.Fav.Visible = false;
            this.Fav.Click += new System.EventHandler(this.Fav_Click);
            // 
            // headPanel
            // 
            this.headPanel.Controls.Add(this.ExpandCollaps);
            this.headPanel.Controls.Add(this.back);
            this.headPanel.Controls.Add(this.exit);
            this.headPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headPanel.Image = ((System.Drawing.Bitmap)(resources.GetObject("headPanel.Image")));
            this.headPanel.Location = new System.Drawing.Point(0, 0);
            this.headPanel.Name = "headPanel";
            this.headPanel.Size = new System.Drawing.Size(506, 80);
            this.headPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.headPanel_Paint);
            // 
            // ExpandCollaps
            // 
            this.ExpandCollaps.Image = ((System.Drawing.Bitmap)(resources.GetObject("ExpandCollaps.Image")));
            this.ExpandCollaps.Location = new System.Drawing.Point(82, 10);
            this.ExpandCollaps.Name = "ExpandCollaps";
            this.ExpandCollaps.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("ExpandCollaps.PressedImage")));
            this.ExpandCollaps.Size = new System.Drawing.Size(64, 64);
            this.ExpandCollaps.TabIndex = 5;
            this.ExpandCollaps.Text = "transparentImageButton1";
            this.ExpandCollaps.Click += new System.EventHandler(this.ExpandCollaps_Click);
            // 
            // back
            // 
            this.back.Image = ((System.Drawing.Bitmap)(resources.GetObject("back.Image")));
            this.back.Location = new System.Drawing.Point(12, 10);
            this.back.Name = "back";
            this.back.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("back.PressedImage")));
            this.back.Size = new System.Drawing.Size(64, 64);
            this.back.TabIndex = 4;
            this.back.Text = "transparentImageButton1";
            this.back.Visible = false;
            this.back.Click += new System.EventHandler(this.back_Click);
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
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(506, 800);
            this.Controls.Add(this.body);
            this.Controls.Add(this.bottom);
            this.Controls.Add(this.headPanel);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Form1";
            this.Text = "FootbalInformer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.bottom.ResumeLayout(false);
            this.headPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TransparentImageButton exit;
        private ImagePanel headPanel;
        private TransparentImageButton back;
        private System.Windows.Forms.Timer Animator;
        private ImagePanel bottom;
        private TransparentImageButton Fav;
        private TransparentImageButton save;
        private TransparentImageButton cancel;
        private TransparentImageButton refresh;
        private TransparentImageButton ExpandCollaps;
        private TransparentImageButton settingsButton;
        private System.Windows.Forms.Timer AutoRefresh;
        private ImagePanel body;
        private System.Windows.Forms.Label TimeLeft;
    }
}
