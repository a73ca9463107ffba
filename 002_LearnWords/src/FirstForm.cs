/*
 * Main window: nine buttons and a menu open the study, test, search, import, browse and backup
 * windows, and a timer periodically offers a review test. Word groups come from GenlearnWords,
 * which for review first runs MarkReview to flag due rows in WordLearning by Status and LastTime.
 * Public fields such as qformExist, searchformExist and learnformN are shared with the windows it
 * opens, which get this form through a firstform or callForm field. qformExist and searchformExist
 * keep a second test or search window from opening.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LearnWords
{
	/// <summary>
	/// 主窗体：各项功能的入口，并按时弹出自动测试。
	/// </summary>
	public class FirstForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTest;
		public System.Windows.Forms.ToolStripMenuItem MenuItemAutoQ;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemQuesNow;
		public System.Windows.Forms.Timer timerAutoQ;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Button buttonReview;
		private System.Windows.Forms.Button buttonRandom;
		private System.Windows.Forms.Button buttonBar;
		private System.Windows.Forms.Button buttonQues;
		private System.Windows.Forms.Button buttonSearch;
		private System.Windows.Forms.Button buttonImport;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.Button buttonImEx;

		public int QPopInterval = 300;   //自动测试弹出间隔（秒）
		public int QPopTimePast = 0;     //距上次弹出已过的秒数
		public AutoQuesForm qform;
		public bool qformExist = false;
		public int learnformN = 0;       //打开着的学习窗个数
		public bool searchformExist = false;
		/// <summary>
		/// 各牢记度距上次复习多少分钟后需要再复习（牢记度0到8）
		/// </summary>
		private static readonly int[] ReviewMinutes = { 5, 30, 720, 1440, 2880, 5760, 10080, 21600, 43200 };
		private const int GroupSize = 10;  //缺省每组词数

		public FirstForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItemTest = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemQuesNow = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemAutoQ = new System.Windows.Forms.ToolStripMenuItem();
			this.timerAutoQ = new System.Windows.Forms.Timer(this.components);
			this.buttonNew = new System.Windows.Forms.Button();
			this.buttonReview = new System.Windows.Forms.Button();
			this.buttonRandom = new System.Windows.Forms.Button();
			this.buttonBar = new System.Windows.Forms.Button();
			this.buttonQues = new System.Windows.Forms.Button();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.buttonImport = new System.Windows.Forms.Button();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.buttonImEx = new System.Windows.Forms.Button();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemTest});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// toolStripMenuItemTest
			// 
			this.toolStripMenuItemTest.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemQuesNow,
			this.MenuItemAutoQ});
			this.toolStripMenuItemTest.Name = "toolStripMenuItemTest";
			this.toolStripMenuItemTest.Text = "测试(&T)";
			// 
			// toolStripMenuItemQuesNow
			// 
			this.toolStripMenuItemQuesNow.Name = "toolStripMenuItemQuesNow";
			this.toolStripMenuItemQuesNow.Text = "立刻测试";
			this.toolStripMenuItemQuesNow.Click += new System.EventHandler(this.buttonQues_Click);
			// 
			// MenuItemAutoQ
			// 
			this.MenuItemAutoQ.CheckOnClick = true;
			this.MenuItemAutoQ.Name = "MenuItemAutoQ";
			this.MenuItemAutoQ.Text = "暂停自动测试";
			this.MenuItemAutoQ.CheckedChanged += new System.EventHandler(this.MenuItemAutoQ_CheckedChanged);
			// 
			// timerAutoQ
			// 
			this.timerAutoQ.Enabled = true;
			this.timerAutoQ.Interval = 180000;
			this.timerAutoQ.Tick += new System.EventHandler(this.timerAutoQ_Tick);
			// 
			// buttons
			// 
			this.buttonNew.Text = "学习新词";
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			this.buttonReview.Text = "复习单词";
			this.buttonReview.Click += new System.EventHandler(this.buttonReview_Click);
			this.buttonRandom.Text = "乱序学习";
			this.buttonRandom.Click += new System.EventHandler(this.buttonRandom_Click);
			this.buttonBar.Text = "桌面单词通";
			this.buttonBar.Click += new System.EventHandler(this.buttonBar_Click);
			this.buttonQues.Text = "立刻测试";
			this.buttonQues.Click += new System.EventHandler(this.buttonQues_Click);
			this.buttonSearch.Text = "查词典";
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			this.buttonImport.Text = "导入单词";
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			this.buttonBrowse.Text = "浏览我的单词";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			this.buttonImEx.Text = "备份与恢复";
			this.buttonImEx.Click += new System.EventHandler(this.buttonImEx_Click);
			Button[] buttons = { this.buttonNew, this.buttonReview, this.buttonRandom, this.buttonBar, this.buttonQues,
				this.buttonSearch, this.buttonImport, this.buttonBrowse, this.buttonImEx };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Location = new System.Drawing.Point(20 + (i % 3) * 130, 40 + (i / 3) * 50);
				buttons[i].Size = new System.Drawing.Size(120, 40);
				buttons[i].TabIndex = i;
				this.Controls.Add(buttons[i]);
			}
			// 
			// FirstForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(410, 200);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "FirstForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "白领背单词";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// 取一组词：1 新词，2（及0）需复习的词，3 所有在学的词（乱序）。count为0时取缺省组大小。
		/// </summary>
		public string[] GenlearnWords(int method, int count)
		{
			// count 0 means GroupSize, 10 words.
			if (count == 0) count = GroupSize;
			string sql;
			if (method == 1)
				sql = "select top " + count + " WordID from WordLearning where Status=0 order by FirstTime";
			else if (method == 3)
				sql = "select WordID from WordLearning where Status<9";
			else
			{
				MarkReview();
				// Method 2, and any value other than 1 and 3, lands here; the words tested longest
				// ago come first.
				sql = "select top " + count + " WordID from WordLearning where Status<9 and NeedReview=true order by LastTime";
			}
			DataSet ds = word.mydb.GetDataList(sql);
			List<string> words = new List<string>();
			foreach (DataRow r in ds.Tables[0].Rows)
				words.Add(r[0].ToString());
			if (method == 3)
			{   //乱序
				Random rd = new Random();
				// Every Status<9 word is fetched and shuffled by swapping position i with a random
				// j in 0..i, from the end down. Only then is the list cut to count.
				for (int i = words.Count - 1; i > 0; i--)
				{
					int j = rd.Next(i + 1);
					string t = words[i]; words[i] = words[j]; words[j] = t;
				}
				if (words.Count > count) words.RemoveRange(count, words.Count - count);
			}
			return words.ToArray();
		}

		/// <summary>
		/// 标记到了复习时间的词（从未测试过的词也要复习）
		/// </summary>
		private void MarkReview()
		{
			// NeedReview is only set true here; word.IfStatusCanMoveup clears it when a word
			// levels up.
			word.mydb.update("update WordLearning set NeedReview=true where Status<9 and LastTime is null");
			for (int s = 0; s < ReviewMinutes.Length; s++)
			{
				// A word with Status s is due once LastTime is older than ReviewMinutes[s] minutes
				// ago. For s=2 that is 720 minutes, so a word last tested 13 hours ago is flagged.
				// Status 9 has no entry and is never flagged.
				word.Execute("update WordLearning set NeedReview=true where Status=? and LastTime<?", s, DateTime.Now.AddMinutes(-ReviewMinutes[s]));
			}
		}

		/// <summary>
		/// 每次计时累加经过的秒数，到了弹出间隔（或被直接调用）时弹出测试提示。
		/// </summary>
		public void timerAutoQ_Tick(object sender, System.EventArgs e)
		{
			// The timer fires every 180000 ms and adds 180 seconds per tick. With QPopInterval 300
			// the first tick gives 180 and returns, and the second gives 360 and passes. A null
			// sender means a direct call, which skips the interval check.
			QPopTimePast += timerAutoQ.Interval / 1000;
			if (sender != null && QPopTimePast < QPopInterval) return;
			if (qformExist) return;
			MarkReview();
			DataSet ds = word.mydb.GetDataList("select count(*) from wordlearning WHERE Status<9 and NeedReview=true");
			int n = (int)ds.Tables[0].Rows[0][0];
			// The counter resets even when nothing is due, so the next prompt waits a full
			// interval again.
			QPopTimePast = 0;
			if (n == 0) return;
			BeforeQuesForm bq = new BeforeQuesForm();
			bq.firstform = this;
			bq.labelReviewN.Text = n.ToString();
			bq.scrollUpShow();
		}

		private void MenuItemAutoQ_CheckedChanged(object sender, System.EventArgs e)
		{
			// The item reads as pause, so a checked item stops the timer.
			timerAutoQ.Enabled = !MenuItemAutoQ.Checked;
		}

		private void Learn(int method, bool bar)
		{
			StudyForm studyform = new StudyForm();
			studyform.LearnMethod = method;
			studyform.reviewWords = GenlearnWords(method, 0);
			studyform.miniShow = bar;
			studyform.firstform = this;
			learnformN++;
			studyform.Show();
		}

		private void buttonNew_Click(object sender, System.EventArgs e)
		{
			Learn(1, false);
		}

		private void buttonReview_Click(object sender, System.EventArgs e)
		{
			Learn(2, false);
		}

		private void buttonRandom_Click(object sender, System.EventArgs e)
		{
			Learn(3, false);
		}

		private void buttonBar_Click(object sender, System.EventArgs e)
		{
			// Uses the same review group as the review button, but with miniShow set.
			Learn(2, true);
		}

		private void buttonQues_Click(object sender, System.EventArgs e)
		{
			// qformExist is set below once the test window opens; the tick handler checks it too.
			if (qformExist) return;
			string[] words = GenlearnWords(2, Program.QWordsNumber);
			if (words.Length == 0)
			{
				MessageBox.Show("\"我的单词\"里没有现在需要测试的单词,\n\n请添加单词进行学习,您的学习潜力还很大!", Program.appname,
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			qform = new AutoQuesForm();
			qform.qWords = words;
			qform.firstform = this;
			qformExist = true;
			qform.scrollUpShow(false);
		}

		private void buttonSearch_Click(object sender, System.EventArgs e)
		{
			if (searchformExist) return;
			FormSearch formsearch = new FormSearch();
			formsearch.callForm = this;
			searchformExist = true;
			formsearch.Show();
		}

		private void buttonImport_Click(object sender, System.EventArgs e)
		{
			FormImport formimport = new FormImport();
			formimport.firstform = this;
			formimport.Show();
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			new BrowseWords().Show();
		}

		private void buttonImEx_Click(object sender, System.EventArgs e)
		{
			new FormImEx().ShowDialog();
		}
	}
}
