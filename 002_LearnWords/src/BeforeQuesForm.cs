/*
 * A small topmost reminder form that slides up from the bottom-right corner of the primary screen.
 * It shows today's remembered-word count and the pending review count, and offers three choices:
 * answer now, later, or push the next reminder back. The constructor fills the counts, fetches the
 * Program.Newslinks list once if it is still empty, and adds up to three link labels under the
 * choice box. A caller must set firstform and then call scrollUpShow. timerscroll grows the
 * window, timer1 counts idle seconds and then starts timerFade, and timerFade lowers Opacity until
 * the form closes, which restarts or stops firstform.timerAutoQ.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LearnWords
{
    public class BeforeQuesForm : Form
    {
        const int WAIT4CLOSE = 8;
        const int NEXTINTERVAL0 = 2;
        const int NEXTINTERVAL1 = 3;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RBnotime;
        private System.Windows.Forms.Label labelQ;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timerFade;
        private System.Windows.Forms.Timer timerscroll;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.RadioButton RBNext;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label labelReviewN;
        private System.Windows.Forms.RadioButton radioButtonLater;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label labelDoneN;

        /// <summary>
        /// Owner form that Load, FormClosing and the button handlers all dereference, so it must be
        /// assigned before the form is shown.
        /// </summary>
        public FirstForm firstform;

        /// <summary>
        /// Link labels built by the constructor; a slot stays null when its entry does not split
        /// into exactly two comma-separated fields.
        /// </summary>
        LinkLabel[] linkLabels;
        /// <summary>
        /// Empty label placed 10 px below the lowest link (or below the group box), which adds
        /// space at the bottom of the auto-sized panel.
        /// </summary>
        Label labelempty;
        /// <summary>
        /// Set once the form is fully shown, or when hovering interrupts a fade; while true, timer1
        /// runs the idle countdown.
        /// </summary>
        bool wait2Close = false;
        /// <summary>
        /// Seconds counted by timer1; reset to 0 whenever the mouse is over the form or it has
        /// focus.
        /// </summary>
        int timernum = 0;
        bool wait2Next = false;
        /// <summary>
        /// Limit that timer1 compares timernum against before clearing wait2Next.
        /// </summary>
        int nextInterval;

        /// <summary>
        /// Full size recorded by scrollUpShow before the form is shrunk; ScrollUp grows the form
        /// until Height reaches heightMax.
        /// </summary>
        private int heightMax, widthMax;
        public int HeightMax
        {
            set { this.heightMax = value; }
            get { return this.heightMax; }
        }
        public int WidthMax
        {
            set { this.widthMax = value; }
            get { return this.widthMax; }
        }
        /// <summary>
        /// scrollUpShow sets this to true; ScrollDown runs only when it is false.
        /// </summary>
        private bool upordown = true; // true：上升；false：下降

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// timer1 is enabled here and ticks every 1000 ms. timerscroll (50 ms) and timerFade (120
        /// ms) wait to be started. radioButtonLater starts checked and is wired to MouseClick, not
        /// CheckedChanged, so clicking it still closes the form even though its check state does
        /// not change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeforeQuesForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonLater = new System.Windows.Forms.RadioButton();
            this.RBNext = new System.Windows.Forms.RadioButton();
            this.RBnotime = new System.Windows.Forms.RadioButton();
            this.labelQ = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelReviewN = new System.Windows.Forms.Label();
            this.timerFade = new System.Windows.Forms.Timer(this.components);
            this.timerscroll = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.labelDoneN = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Info;
            this.groupBox1.Controls.Add(this.radioButtonLater);
            this.groupBox1.Controls.Add(this.RBNext);
            this.groupBox1.Controls.Add(this.RBnotime);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(15, 127);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(215, 105);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // radioButtonLater
            // 
            this.radioButtonLater.AutoSize = true;
            this.radioButtonLater.Checked = true;
            this.radioButtonLater.Location = new System.Drawing.Point(6, 15);
            this.radioButtonLater.Name = "radioButtonLater";
            this.radioButtonLater.Size = new System.Drawing.Size(144, 23);
            this.radioButtonLater.TabIndex = 0;
            this.radioButtonLater.TabStop = true;
            this.radioButtonLater.Text = "现在没空、等会再说";
            this.radioButtonLater.UseVisualStyleBackColor = true;
            this.radioButtonLater.MouseClick += new System.Windows.Forms.MouseEventHandler(this.radioButtonLater_Click);
            // 
            // RBNext
            // 
            this.RBNext.AutoSize = true;
            this.RBNext.Location = new System.Drawing.Point(6, 44);
            this.RBNext.Name = "RBNext";
            this.RBNext.Size = new System.Drawing.Size(79, 23);
            this.RBNext.TabIndex = 1;
            this.RBNext.Text = "立刻开始";
            this.RBNext.UseVisualStyleBackColor = true;
            this.RBNext.Click += new System.EventHandler(this.RBNext_CheckedChanged);
            // 
            // RBnotime
            // 
            this.RBnotime.AutoSize = true;
            this.RBnotime.Location = new System.Drawing.Point(6, 73);
            this.RBnotime.Name = "RBnotime";
            this.RBnotime.Size = new System.Drawing.Size(183, 23);
            this.RBnotime.TabIndex = 2;
            this.RBnotime.Text = "非常忙，推迟下次提醒时间";
            this.RBnotime.UseVisualStyleBackColor = true;
            this.RBnotime.Click += new System.EventHandler(this.RBnotime_CheckedChanged);
            // 
            // labelQ
            // 
            this.labelQ.AutoSize = true;
            this.labelQ.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQ.Location = new System.Drawing.Point(10, 44);
            this.labelQ.MaximumSize = new System.Drawing.Size(230, 0);
            this.labelQ.Name = "labelQ";
            this.labelQ.Size = new System.Drawing.Size(126, 19);
            this.labelQ.TabIndex = 1;
            this.labelQ.Text = "当前需要复习词数：";
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.labelDoneN);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labelReviewN);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.labelQ);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(250, 249);
            this.panel1.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 77);
            this.label1.MaximumSize = new System.Drawing.Size(230, 0);
            this.label1.MinimumSize = new System.Drawing.Size(230, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(230, 38);
            this.label1.TabIndex = 13;
            this.label1.Text = "回答问题是巩固记忆效果的有效手段。您现在方便答题吗?";
            // 
            // labelReviewN
            // 
            this.labelReviewN.AutoSize = true;
            this.labelReviewN.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReviewN.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelReviewN.Location = new System.Drawing.Point(142, 39);
            this.labelReviewN.Name = "labelReviewN";
            this.labelReviewN.Size = new System.Drawing.Size(51, 25);
            this.labelReviewN.TabIndex = 12;
            this.labelReviewN.Text = "100";
            // 
            // timerFade
            // 
            this.timerFade.Interval = 120;
            this.timerFade.Tick += new System.EventHandler(this.timerFade_Tick);
            // 
            // timerscroll
            // 
            this.timerscroll.Interval = 50;
            this.timerscroll.Tick += new System.EventHandler(this.timerscroll_Tick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 15);
            this.label3.MaximumSize = new System.Drawing.Size(230, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(139, 19);
            this.label3.TabIndex = 15;
            this.label3.Text = "今日有效记住词次数：";
            // 
            // labelDoneN
            // 
            this.labelDoneN.AutoSize = true;
            this.labelDoneN.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDoneN.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelDoneN.Location = new System.Drawing.Point(153, 10);
            this.labelDoneN.Name = "labelDoneN";
            this.labelDoneN.Size = new System.Drawing.Size(51, 25);
            this.labelDoneN.TabIndex = 16;
            this.labelDoneN.Text = "100";
            // 
            // BeforeQuesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(250, 249);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(256, 36);
            this.Name = "BeforeQuesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "提问&回答";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.BeforeQuesForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoQuesForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Builds the layout, then adds optional link labels parsed from Program.Newslinks.
        /// </summary>
        public BeforeQuesForm()
        {
            InitializeComponent();
            labelDoneN.Text = Program.myrecord.NRemember.ToString();

            // Downloads only while nothing is cached and Program.Online is set, and Program.VIP
            // selects which page is fetched. A failed download is swallowed, leaving w2 empty and
            // Newslinks unchanged, so the next instance of this form tries again.
            if (Program.Newslinks == "" && Program.Online)
            {
                System.Net.WebClient MyWebClient2 = new System.Net.WebClient();
                string w2 = "";
                try
                {
                    if (Program.VIP)
                        w2 = MyWebClient2.DownloadString("http://www.wordads.example/learnwords/adsvip.htm");
                    else
                        w2 = MyWebClient2.DownloadString("http://www.wordads.example/learnwords/ads.htm");
                }
                catch
                {
                }
                MyWebClient2.Dispose();
                // Line breaks are removed so that only ';' separates entries; a non-empty result
                // is cached for later instances.
                if (w2 != "")
                    Program.Newslinks = w2.Replace("\r\n", "");
            }

            int js = 0;
            if (Program.Newslinks != "")
            {
                // Each entry is "text,target". Only entries whose comma is past the first
                // character count as valid. Example: "A,x;;B" splits into ["A,x","","B"], giving
                // k=1 and lines2=["A,x"].
                string[] lines = Program.Newslinks.Split(new char[] { ';' });
                int k = 0;
                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i].IndexOf(",") > 0) k++;
                }
                string[] lines2;
                // When every entry is valid, the array is reused instead of copied.
                if (k == lines.Length)
                    lines2 = lines;
                else
                {
                    lines2 = new string[k];
                    int m = 0;
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (lines[i].IndexOf(",") > 0)
                        {
                            lines2[m] = lines[i];
                            m++;
                        }
                    }
                }
                if (lines2.Length > 0)
                {
                    // With one to three entries, all are shown in order: the first row sits 10 px
                    // under the group box and each later row is 22 px lower. An entry that does
                    // not split into exactly two fields (e.g. "a,b,c") ends the loop, so later
                    // entries are dropped and their slots stay null.
                    if (lines2.Length < 4)
                    {
                        linkLabels = new LinkLabel[lines2.Length];
                        for (int i = 0; i < lines2.Length; i++)
                        {
                            string[] lines3 = lines2[i].Split(new char[] { ',' });
                            if (lines3.Length != 2) break;
                            linkLabels[i] = new LinkLabel();
                            linkLabels[i].AutoSize = true;
                            linkLabels[i].Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                            linkLabels[i].Location = new System.Drawing.Point(20, this.groupBox1.Location.Y + this.groupBox1.Height + 10 + i * 22);
                            linkLabels[i].Size = new System.Drawing.Size(55, 13);
                            linkLabels[i].TabIndex = i + 1;
                            linkLabels[i].TabStop = true;
                            // A leading '!' marks a highlighted entry; it is stripped from the
                            // text and the link is drawn in Fuchsia. Substring(0,1) cannot fail
                            // here, because a valid entry has at least one character before its
                            // comma.
                            if (lines3[0].Substring(0, 1) == "!")
                            {
                                linkLabels[i].Text = lines3[0].Substring(1);
                                linkLabels[i].LinkColor = Color.Fuchsia;
                            }
                            else
                                linkLabels[i].Text = lines3[0];
                            // Tag carries the target string that linkLabel1_LinkClicked reads.
                            linkLabels[i].Tag = lines3[1];
                            linkLabels[i].LinkClicked += new
                            LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
                            this.panel1.Controls.Add(linkLabels[i]);
                            js++;
                        }
                    }
                    else
                    {
                        // With four or more entries, three distinct indices are picked. The loops
                        // always end because at least four choices exist. c starts at 0 and is
                        // redrawn only while it equals a or b. Example: a=2, b=3 keeps c=0, so the
                        // first entry fills the third slot.
                        linkLabels = new LinkLabel[3];
                        int a = 0, b = 0, c = 0;
                        Random rndm1 = new Random(); 
                        a = rndm1.Next(lines2.Length);
                        b = a;
                        while (b == a)
                        {
                            b = rndm1.Next(lines2.Length);
                        }
                        while (c == b || c == a)
                        {
                            c = rndm1.Next(lines2.Length);
                        }
                        string[] lines3 = lines2[a].Split(new char[] { ',' });
                        // Each slot is filled only for a two-field entry. Rows use fixed offsets
                        // of 0, 22 and 44 px, so a skipped slot leaves a null element and a
                        // visible gap.
                        if (lines3.Length == 2)
                        {
                            linkLabels[0] = new LinkLabel();
                            linkLabels[0].AutoSize = true;
                            linkLabels[0].Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                            linkLabels[0].Location = new System.Drawing.Point(20, this.groupBox1.Location.Y + this.groupBox1.Height + 10);
                            linkLabels[0].Size = new System.Drawing.Size(55, 13);
                            linkLabels[0].TabIndex = 1;
                            linkLabels[0].TabStop = true;
                            if (lines3[0].Substring(0, 1) == "!")
                            {
                                linkLabels[0].Text = lines3[0].Substring(1);
                                linkLabels[0].LinkColor = Color.Fuchsia;
                            }
                            else
                                linkLabels[0].Text = lines3[0];
                            linkLabels[0].Tag = lines3[1];
                            linkLabels[0].LinkClicked += new
                            LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
                            this.panel1.Controls.Add(linkLabels[0]);
                            js++;
                        }

                        string[] lines4 = lines2[b].Split(new char[] { ',' });
                        if (lines4.Length == 2)
                        {
                            linkLabels[1] = new LinkLabel();
                            linkLabels[1].AutoSize = true;
                            linkLabels[1].Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                            linkLabels[1].Location = new System.Drawing.Point(20, this.groupBox1.Location.Y + this.groupBox1.Height + 10 + 22);
                            linkLabels[1].Size = new System.Drawing.Size(55, 13);
                            linkLabels[1].TabIndex = 2;
                            linkLabels[1].TabStop = true;
                            if (lines4[0].Substring(0, 1) == "!")
                            {
                                linkLabels[1].Text = lines4[0].Substring(1);
                                linkLabels[1].LinkColor = Color.Fuchsia;
                            }
                            else
                                linkLabels[1].Text = lines4[0];
                            linkLabels[1].Tag = lines4[1];
                            linkLabels[1].LinkClicked += new
                            LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
                            this.panel1.Controls.Add(linkLabels[1]);
                            js++;
                        }

                        string[] lines5 = lines2[c].Split(new char[] { ',' });
                        if (lines5.Length == 2)
                        {
                            linkLabels[2] = new LinkLabel();
                            linkLabels[2].AutoSize = true;
                            linkLabels[2].Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                            linkLabels[2].Location = new System.Drawing.Point(20, this.groupBox1.Location.Y + this.groupBox1.Height + 10 + 44);
                            linkLabels[2].Size = new System.Drawing.Size(55, 13);
                            linkLabels[2].TabIndex = 3;
                            linkLabels[2].TabStop = true;
                            if (lines5[0].Substring(0, 1) == "!")
                            {
                                linkLabels[2].Text = lines5[0].Substring(1);
                                linkLabels[2].LinkColor = Color.Fuchsia;
                            }
                            else
                                linkLabels[2].Text = lines5[0];
                            linkLabels[2].Tag = lines5[1];
                            linkLabels[2].LinkClicked += new
                            LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
                            this.panel1.Controls.Add(linkLabels[2]);
                            js++;
                        }
                    }
                }
            }

            labelempty = new Label();
            // When js>0 the last control added to panel1 is the last link created, so its Y gives
            // the lowest row.
            if (js > 0)   //最后加入的链接在最下面（随机取的三条里可能有格式不对的空位）
                labelempty.Location = new System.Drawing.Point(20, this.panel1.Controls[this.panel1.Controls.Count - 1].Location.Y + 10);
            else
                labelempty.Location = new System.Drawing.Point(20, this.groupBox1.Location.Y + this.groupBox1.Height + 10);

            labelempty.Text = "";
            this.panel1.Controls.Add(labelempty);

        }


        /// <summary>
        /// Records the auto-sized size, then turns AutoSize off so Height can be forced small;
        /// MinimumSize keeps it at least 36 px tall. The form is placed 20 px from the right edge
        /// of the first screen's working area, and timerscroll then grows it upward.
        /// </summary>
        public void scrollUpShow()
        {

            Screen screen = Screen.AllScreens[0];

            timerscroll.Start();
            this.heightMax = this.Height;
            this.widthMax = this.Width;
            this.AutoSize = false;

            this.Height = 0;
            this.Location = new Point(screen.WorkingArea.Width - this.Width - 20,
                screen.WorkingArea.Height - this.Height - 10);
            this.upordown = true;

            timerscroll.Enabled = true;
            Show();
        }

        /// <summary>
        /// Runs every 120 ms after the idle countdown expires. Hovering or focus cancels the fade:
        /// full opacity is restored, timernum is reset and wait2Close is set again, so the
        /// countdown starts over. Otherwise each tick lowers Opacity by 0.1, and the form closes
        /// once it drops below 0.2, roughly nine ticks from 1.0.
        /// </summary>
        private void timerFade_Tick(object sender, EventArgs e)
        {
            if (this.Bounds.Contains(Control.MousePosition) || this.Focused)
            {
                timernum = 0;
                if (this.Opacity < 1.0)
                    this.Opacity = 1.0;

                this.timerFade.Stop();
                this.wait2Close = true;
            }
            else
            {
                if (this.Opacity < 0.2)
                {
                    this.timerFade.Stop();
                    Close();
                }
                else
                {
                    this.Opacity -= 0.1;
                }
            }
        }

        /// <summary>
        /// Each tick adds 18 px of height and moves the form up 18 px, so the bottom edge stays
        /// fixed while the top rises. Example: from 36 px toward 249 px takes 12 ticks, about 0.6
        /// s. At full height the idle countdown starts, and AutoSize snaps the form back to its
        /// content size.
        /// </summary>
        void ScrollUp()
        {
            if (Height < this.heightMax)
            {
                this.Height += 18;
                this.Location = new Point(this.Location.X, this.Location.Y - 18);
            }
            else
            {
                timerscroll.Enabled = false;
                this.wait2Close = true;
                this.AutoSize = true;
            }
        }
        /// <summary>
        /// Mirror of ScrollUp: shrinks the form 18 px per tick while moving it down, and closes
        /// once the height is 18 px or less.
        /// </summary>
        void ScrollDown()
        {
            if (Height > 18)
            {
                this.Height -= 18;
                this.Location = new Point(this.Location.X, this.Location.Y + 18);
            }
            else
            {
                timerscroll.Enabled = false;
                Close();
            }
        }


        /// <summary>
        /// upordown picks the direction on every 50 ms tick.
        /// </summary>
        private void timerscroll_Tick(object sender, EventArgs e)
        {
            if (upordown)
            {
                ScrollUp();
            }
            else
            {
                ScrollDown();
            }
        }

        /// <summary>
        /// Runs on every close path, including fade-out and all three choices. Restarts the owner's
        /// auto-question timer that Load stopped, unless MenuItemAutoQ is checked, in which case it
        /// stays stopped.
        /// </summary>
        private void AutoQuesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.firstform.MenuItemAutoQ.Checked)
                this.firstform.timerAutoQ.Start();
            else
                firstform.timerAutoQ.Stop();
        }

        /// <summary>
        /// Ticks once per second. While wait2Close is set, hovering or focus resets the count and
        /// restores opacity. Otherwise, once timernum exceeds Program.QCloseSeconds (e.g. 9 when it
        /// is 8), the fade starts and wait2Close is cleared so the fade is not started twice.
        /// </summary>
        private void timer1_Tick_1(object sender, EventArgs e)
        {

            this.timernum++;
            if (this.wait2Close)
            {
                if (this.Bounds.Contains(Control.MousePosition) || this.Focused)
                {
                    this.timernum = 0;
                    if (this.Opacity < 1.0)
                    {
                        this.Opacity = 1.0;
                        return;
                    }
                }
                else
                {
                    if (this.timernum > Program.QCloseSeconds)
                    {
                        this.timerFade.Start();
                        this.wait2Close = false;
                        return;
                    }
                }
            }
            else
            {
                if (this.wait2Next)
                {
                    if (this.timernum > this.nextInterval)
                    {
                        this.wait2Next = false;
                    }
                }
            }
        }


        /// <summary>
        /// Load set QPopInterval to 300, so this raises it to 900 before closing; FormClosing then
        /// restarts timerAutoQ if MenuItemAutoQ is unchecked.
        /// </summary>
        private void RBnotime_CheckedChanged(object sender, EventArgs e)
        {
            this.firstform.QPopInterval += 600;
            Close();
        }

        /// <summary>
        /// Closes first, so FormClosing handles timerAutoQ, and then asks the owner for up to
        /// Program.QWordsNumber words. An empty result shows a notice and no quiz. Otherwise an
        /// AutoQuesForm is created, linked back to the owner, registered through qform and
        /// qformExist, and slid up.
        /// </summary>
        private void RBNext_CheckedChanged(object sender, EventArgs e)
        {
            Close();

            string[] tmp = firstform.GenlearnWords(2, Program.QWordsNumber);

            if (tmp.Length == 0)
            {
                MessageBox.Show("\"我的单词\"里没有现在需要测试的单词,\n\n请添加单词进行学习,您的学习潜力还很大!", "此山学单词",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            firstform.qform = new AutoQuesForm();
            firstform.qform.askcontinuetest = true;
            firstform.qform.qWords = tmp;
            firstform.qformExist = true;
            firstform.qform.firstform = firstform;
            firstform.qform.scrollUpShow(true);
        }

        /// <summary>
        /// Default choice: just closes, and FormClosing then resumes the normal reminder timer.
        /// </summary>
        private void radioButtonLater_Click(object sender, MouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reads the target from Tag. Anything that is not an absolute http or https URI is
        /// ignored; a valid one is opened through the shell, which starts the default handler for
        /// that URL.
        /// </summary>
        void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel linklable = (LinkLabel)sender;
            string ss = linklable.Tag.ToString();
            Uri url;
            //只打开网址
            if (!Uri.TryCreate(ss, UriKind.Absolute, out url) || (url.Scheme != Uri.UriSchemeHttp && url.Scheme != Uri.UriSchemeHttps)) return;
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = url.AbsoluteUri;
            p.StartInfo.UseShellExecute = true;
            p.Start();
            p.Dispose();
        }

        /// <summary>
        /// While this form is open the owner's reminder timer is stopped, its elapsed count is
        /// reset to 0 and its interval is set to 300, so counting starts fresh when FormClosing
        /// restarts the timer.
        /// </summary>
        private void BeforeQuesForm_Load(object sender, EventArgs e)
        {
            this.firstform.timerAutoQ.Stop();
            this.firstform.QPopTimePast = 0;
            this.firstform.QPopInterval = 300;
        }
    }
}
