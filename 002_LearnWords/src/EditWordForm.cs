/*
 * Edits a dictionary entry's pronunciation, Chinese definition and English definition. Load copies
 * these from wordEditing, which the caller sets before showing the form. Save writes the trimmed
 * text back and chooses update or insert by wordEditing.Exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LearnWords
{
	/// <summary>
	/// 编辑词条的音标、中文和英文释义，保存到词典（新词则添加词条）。
	/// </summary>
	public class EditWordForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelWord;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxPron;
		private System.Windows.Forms.TextBox textBoxDef;
		private System.Windows.Forms.TextBox textBoxEngDef;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		public word wordEditing;

		public EditWordForm()
		{
			InitializeComponent();
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.labelWord = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxPron = new System.Windows.Forms.TextBox();
			this.textBoxDef = new System.Windows.Forms.TextBox();
			this.textBoxEngDef = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.labelWord.Location = new System.Drawing.Point(12, 9);
			this.labelWord.Size = new System.Drawing.Size(360, 24);
			this.label1.Location = new System.Drawing.Point(12, 42);
			this.label1.Size = new System.Drawing.Size(70, 20);
			this.label1.Text = "音标:";
			this.textBoxPron.Location = new System.Drawing.Point(90, 40);
			this.textBoxPron.Size = new System.Drawing.Size(282, 20);
			this.label2.Location = new System.Drawing.Point(12, 72);
			this.label2.Size = new System.Drawing.Size(70, 20);
			this.label2.Text = "中文释义:";
			this.textBoxDef.Location = new System.Drawing.Point(90, 70);
			this.textBoxDef.Multiline = true;
			this.textBoxDef.Size = new System.Drawing.Size(282, 60);
			this.label3.Location = new System.Drawing.Point(12, 142);
			this.label3.Size = new System.Drawing.Size(70, 20);
			this.label3.Text = "英文释义:";
			this.textBoxEngDef.Location = new System.Drawing.Point(90, 140);
			this.textBoxEngDef.Multiline = true;
			this.textBoxEngDef.Size = new System.Drawing.Size(282, 60);
			this.buttonOK.Location = new System.Drawing.Point(216, 212);
			this.buttonOK.Size = new System.Drawing.Size(75, 25);
			this.buttonOK.Text = "保存";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(297, 212);
			this.buttonCancel.Size = new System.Drawing.Size(75, 25);
			this.buttonCancel.Text = "取消";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(384, 249);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelWord, this.label1, this.textBoxPron,
				this.label2, this.textBoxDef, this.label3, this.textBoxEngDef, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditWordForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "编辑词条";
			this.Load += new System.EventHandler(this.EditWordForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void EditWordForm_Load(object sender, System.EventArgs e)
		{
			labelWord.Text = wordEditing.Id;
			textBoxPron.Text = wordEditing.Pron;
			textBoxDef.Text = wordEditing.Def;
			textBoxEngDef.Text = wordEditing.EngDef;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			string sql;
			// Both statements take parameters in the same order, Pron, CnDefinition,
			// EngDefinition, WordID, so one Execute call serves either.
			if (wordEditing.Exist)
				sql = "update Dictionary set Pron=?,CnDefinition=?,EngDefinition=? where WordID=?";
			else
				sql = "insert into Dictionary (Pron,CnDefinition,EngDefinition,WordID) values (?,?,?,?)";
			word.Execute(sql, textBoxPron.Text.Trim(), textBoxDef.Text.Trim(), textBoxEngDef.Text.Trim(), wordEditing.Id);
			//就地更新，调用者手中的词条随之有效（查不到的新词保存后即可加入"我的单词"）
			wordEditing.Exist = true;
			wordEditing.Pron = textBoxPron.Text.Trim();
			wordEditing.Def = textBoxDef.Text.Trim();
			wordEditing.EngDef = textBoxEngDef.Text.Trim();
			// Setting DialogResult closes the modal form and makes ShowDialog return OK; the
			// cancel button carries its own Cancel result.
			DialogResult = DialogResult.OK;
		}
	}
}
