/*
 * Lists words from the WordLearning table joined with their Chinese definitions in a read-only
 * grid, either every word or only those with Status below 9. One handler fills the grid both on
 * Load and when radioButtonAll changes, so checking either radio button reloads it. The find
 * button opens a search window that gets this form through its bs field. The MP3 button writes one
 * file for each grid row whose word has audio.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace LearnWords
{
	/// <summary>
	/// 浏览"我的单词"：全部词汇或正在学习的词汇，可快速查找。
	/// </summary>
	public class BrowseWords : System.Windows.Forms.Form
	{
		public System.Windows.Forms.DataGridView dataGridViewMain;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWord;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCnDef;
		public System.Windows.Forms.RadioButton radioButtonAll;
		private System.Windows.Forms.RadioButton radioButtonLearning;
		private System.Windows.Forms.Button buttonFind;
		private System.Windows.Forms.Button buttonMp3;

		public BrowseWords()
		{
			InitializeComponent();
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.dataGridViewMain = new System.Windows.Forms.DataGridView();
			this.ColumnWord = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnCnDef = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.radioButtonAll = new System.Windows.Forms.RadioButton();
			this.radioButtonLearning = new System.Windows.Forms.RadioButton();
			this.buttonFind = new System.Windows.Forms.Button();
			this.buttonMp3 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMain)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewMain
			// 
			this.dataGridViewMain.AllowUserToAddRows = false;
			this.dataGridViewMain.AllowUserToDeleteRows = false;
			this.dataGridViewMain.AutoGenerateColumns = false;
			this.dataGridViewMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ColumnWord,
			this.ColumnCnDef});
			this.dataGridViewMain.Location = new System.Drawing.Point(12, 40);
			this.dataGridViewMain.Name = "dataGridViewMain";
			this.dataGridViewMain.ReadOnly = true;
			this.dataGridViewMain.Size = new System.Drawing.Size(500, 380);
			// 
			// ColumnWord
			// 
			this.ColumnWord.DataPropertyName = "WordID";
			this.ColumnWord.HeaderText = "单词";
			this.ColumnWord.Name = "ColumnWord";
			this.ColumnWord.Width = 150;
			// 
			// ColumnCnDef
			// 
			this.ColumnCnDef.DataPropertyName = "CnDefinition";
			this.ColumnCnDef.HeaderText = "中文释义";
			this.ColumnCnDef.Name = "ColumnCnDef";
			this.ColumnCnDef.Width = 300;
			// 
			// radioButtonAll
			// 
			this.radioButtonAll.AutoSize = true;
			this.radioButtonAll.Checked = true;
			this.radioButtonAll.Location = new System.Drawing.Point(12, 12);
			this.radioButtonAll.Name = "radioButtonAll";
			this.radioButtonAll.Text = "所有词汇";
			this.radioButtonAll.CheckedChanged += new System.EventHandler(this.radioButtonAll_CheckedChanged);
			// 
			// radioButtonLearning
			// 
			this.radioButtonLearning.AutoSize = true;
			this.radioButtonLearning.Location = new System.Drawing.Point(110, 12);
			this.radioButtonLearning.Name = "radioButtonLearning";
			this.radioButtonLearning.Text = "正在学习的词汇";
			// 
			// buttonFind
			// 
			this.buttonFind.Location = new System.Drawing.Point(412, 8);
			this.buttonFind.Name = "buttonFind";
			this.buttonFind.Size = new System.Drawing.Size(100, 25);
			this.buttonFind.Text = "快速查找";
			this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
			// 
			// buttonMp3
			// 
			this.buttonMp3.Location = new System.Drawing.Point(306, 8);
			this.buttonMp3.Name = "buttonMp3";
			this.buttonMp3.Size = new System.Drawing.Size(100, 25);
			this.buttonMp3.Text = "导出MP3";
			this.buttonMp3.Click += new System.EventHandler(this.buttonMp3_Click);
			// 
			// BrowseWords
			// 
			this.ClientSize = new System.Drawing.Size(524, 432);
			this.Controls.Add(this.dataGridViewMain);
			this.Controls.Add(this.radioButtonAll);
			this.Controls.Add(this.radioButtonLearning);
			this.Controls.Add(this.buttonFind);
			this.Controls.Add(this.buttonMp3);
			this.Name = "BrowseWords";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "浏览我的单词";
			this.Load += new System.EventHandler(this.radioButtonAll_CheckedChanged);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMain)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void radioButtonAll_CheckedChanged(object sender, System.EventArgs e)
		{
			string sql = "select w.WordID, d.CnDefinition from WordLearning w left join Dictionary d on w.WordID=d.WordID";
			// Status 9 is the top level, so Status<9 keeps only words still being learned; on Load
			// radioButtonAll is checked, giving the full list.
			if (!radioButtonAll.Checked)
				sql = sql + " where w.Status<9";
			dataGridViewMain.DataSource = word.mydb.GetDataList(sql + " order by w.WordID").Tables[0];
		}

		private void buttonFind_Click(object sender, System.EventArgs e)
		{
			BrowseSearch browsesearch = new BrowseSearch();
			browsesearch.bs = this;
			browsesearch.Show(this);
		}

		/// <summary>
		/// 把表中有声音的词导出为MP3文件：单词读音重复若干次，再接各例句读音（MP3帧可直接相接）
		/// </summary>
		private void buttonMp3_Click(object sender, System.EventArgs e)
		{
			FormMp3ExportSet set = new FormMp3ExportSet();
			if (set.ShowDialog() != DialogResult.OK) return;
			int n = 0;
			foreach (DataGridViewRow row in dataGridViewMain.Rows)
			{
				// Rows come from the grid, so the export follows whichever filter is showing; the
				// ColumnWord cell holds WordID through its DataPropertyName.
				word w = new word(row.Cells["ColumnWord"].Value.ToString());
				if (w.Audio == null) continue;
				MemoryStream mp3 = new MemoryStream();
				// With NRepeatWord 3 the word's audio bytes appear three times in a row; sentences
				// without audio drop out through the inner loop condition.
				for (int i = 0; i < set.NRepeatWord; i++) mp3.Write(w.Audio, 0, w.Audio.Length);
				if (set.Mp3Sent && w.sent != null)
				{
					foreach (Sentence s in w.sent)
					{
						for (int i = 0; s.Audio != null && i < set.NRepeatSent; i++) mp3.Write(s.Audio, 0, s.Audio.Length);
					}
				}
				File.WriteAllBytes(Path.Combine(set.outputpath, w.Id + ".mp3"), mp3.ToArray());
				n++;
			}
			FormMessage fm = new FormMessage();
			fm.showinfo = "已导出 " + n + " 个MP3文件。";
			fm.Show();
		}
	}
}
