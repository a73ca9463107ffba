using System;
using System.Data;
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
			// BrowseWords
			// 
			this.ClientSize = new System.Drawing.Size(524, 432);
			this.Controls.Add(this.dataGridViewMain);
			this.Controls.Add(this.radioButtonAll);
			this.Controls.Add(this.radioButtonLearning);
			this.Controls.Add(this.buttonFind);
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
	}
}
