/*
 * Backs up and restores the word-learning table through Access (Jet) SQL, which reaches an
 * external database file with the IN 'path' clause. Backup copies initword.chx from
 * Program.APPPATH to the chosen path and then inserts the current wordlearning rows into that
 * copy. Restore first counts the rows in the chosen file to check that it can be read. It then
 * either replaces the working table inside one transaction or appends only the rows whose WordId
 * is absent, each after a Yes/No prompt that defaults to No. The merge mode is refused unless
 * Program.VIP is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace LearnWords
{
	/// <summary>
	/// FormImEx 的摘要说明。
	/// </summary>
	public class FormImEx : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button buttonBackup;
		private System.Windows.Forms.Button buttonRestore;
		private System.Windows.Forms.RadioButton radioButtonReplace;
		private System.Windows.Forms.RadioButton radioButtonCombine;
		private System.Windows.Forms.GroupBox groupBox1;



		public FormImEx()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}


		/// <summary>
		/// The file copy must come first, because INSERT ... IN needs the target file to exist
		/// already with a wordlearning table; the overwrite flag replaces any file of the same
		/// name.
		/// </summary>
		private void buttonBackup_Click(object sender, System.EventArgs e)
		{
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// 拷贝文件
					File.Copy(Path.Combine(Program.APPPATH,"initword.chx"),saveFileDialog1.FileName,true);
					// 保存进度
					string backupFile = saveFileDialog1.FileName.Replace("'", "''");
					// Single quotes in the path are doubled so the path stays inside the SQL
					// string literal; if this insert fails, the copied file stays on disk and
					// failure is reported.
					word.mydb.update("INSERT INTO wordlearning in '"+backupFile+"' select * from wordlearning");

					MessageBox.Show("备份成功！");
				}
				catch (Exception ep)
				{
					MessageBox.Show("备份失败！"+"错误信息："+ep.Message);
				}

			}
		}

		private void buttonRestore_Click(object sender, System.EventArgs e)
		{
			// This check runs before the file dialog, so a non-VIP user who picks merge is stopped
			// without choosing a file; the same check appears again in the merge branch.
			if (radioButtonCombine.Checked && !Program.VIP)
			{
				MessageBox.Show("抱歉，合并恢复功能仅在【VIP版】提供，您只能使用覆盖恢复。");
				return;
			}

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				DataSet dst;
				string lasw="";  //last words
				string lastime="";  //last learning time
				int iCnt=0;  //待恢复文件内的单词数
				string backupFile = openFileDialog1.FileName.Replace("'", "''");
				try 
				{
					//  从 access 数据库查询单词条数
					dst=word.mydb.GetDataList("select count(*) from wordlearning in '"+backupFile+"'");
					// Any exception from the count query or the parse means the file is not a
					// readable database with a wordlearning table, so restore stops here.
					iCnt=int.Parse(dst.Tables[0].Rows[0][0].ToString());
				} 
				catch 
				{
					MessageBox.Show("恢复失败！" + "待恢复文件不是有效的备份文件，该文件无法恢复。");
					return;
				}
				try
				{
					if (radioButtonReplace.Checked)  //覆盖恢复
					{
						dst=word.mydb.GetDataList("select top 5 WordId, LastTime from wordlearning in '"+backupFile+"' order by lasttime desc ");
						if(dst.Tables[0] != null && dst.Tables[0].Rows.Count> 0)
						{
							lastime = dst.Tables[0].Rows[0]["LastTime"].ToString();
							// The counter ends the preview after five WordIds even if the query
							// returns more rows.
							int k=0;                       
							for(int j = 0; j < dst.Tables[0].Rows.Count; j++)
							{
								lasw=lasw+"\n"+dst.Tables[0].Rows[j]["WordId"].ToString();
								k++;
								if(k==5)break;
							}
						}

						// Button2 makes No the default, so pressing Enter does not wipe the
						// current words.
						if (MessageBox.Show("待恢复文件内共有"+iCnt+"个词汇。"+"\n最后有效复习词汇的时间是"+lastime
							+"\n最后复习的几个单词是："+lasw
							+"\n\n确定用该文件内的词汇替换现有【我的词汇】吗？",
							"替换恢复确认",MessageBoxButtons.YesNo, 
							MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							// 清空工作库和插入备份库在同一事务中：插入失败时撤销清空
							OleDbConnection cn=word.mydb.myconntion();
							// The delete and the insert share this transaction, so a failed insert
							// rolls back the delete and the working table keeps its old rows.
							OleDbTransaction tr=cn.BeginTransaction();
							try
							{
								// 清空工作库
								new OleDbCommand("delete * from wordlearning",cn,tr).ExecuteNonQuery();

								// 插入备份库
								new OleDbCommand("INSERT INTO wordlearning select * from wordlearning in '"+backupFile+"'",cn,tr).ExecuteNonQuery();
								tr.Commit();
							}
							catch
							{
								tr.Rollback();
								// Rethrowing sends the error to the outer catch, which shows the
								// failure message after finally has closed the connection.
								throw;
							}
							finally
							{
								cn.Close();
							}

							MessageBox.Show("恢复成功！");
						}
					}
					else //合并恢复
					{
						if (!Program.VIP)
						{
							MessageBox.Show("抱歉，合并恢复功能仅在【VIP版】提供，您只能使用覆盖恢复。");
							return;
						}

						// 计算需要合并的词汇数目
						// 按照单词内容过滤
						dst=word.mydb.GetDataList("select count(*) from wordlearning in '"+backupFile+"' where wordid not in (select wordid from wordlearning)");

						// iCnt is reused for the number of backup rows whose WordId is not yet in
						// the working table; for example, 120 rows in the file with 100 already
						// present gives 20.
						iCnt=int.Parse(dst.Tables[0].Rows[0][0].ToString());					
						if (iCnt==0) { MessageBox.Show("该文件没有新的词汇可以合并到【我的词汇】。"); return; }

						// 提取最后学习的5个词汇
						// 按照单词内容过滤
						dst=word.mydb.GetDataList("select top 5 WordId, LastTime from wordlearning in '"+backupFile+"' where wordid not in (select wordid from wordlearning) order by lasttime desc ");

						if(dst.Tables[0] != null && dst.Tables[0].Rows.Count> 0)
						{
							lastime = dst.Tables[0].Rows[0]["LastTime"].ToString();
							int k=0;                       
							for(int j = 0; j < dst.Tables[0].Rows.Count; j++)
							{
								lasw=lasw+"\n"+dst.Tables[0].Rows[j]["WordId"].ToString();
								k++;
								if(k==5)break;
							}
						}

						// This is the same five-word preview as in replace mode, but it is drawn
						// only from the new rows that would be merged.
						if (MessageBox.Show("待恢复文件内共有"+iCnt+"个新词汇。"
							+"\n其中最后学习的几个单词是："+lasw
							+"\n最后复习的时间是"+lastime
							+"\n\n确定把该文件词汇合并到【我的词汇】吗？",
							"合并确认",MessageBoxButtons.YesNo, 
							MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							// 插入备份库
							word.mydb.update("INSERT INTO wordlearning select * from wordlearning in '"+backupFile+"' where wordid not in (select wordid from wordlearning)");
							MessageBox.Show("恢复成功！");
						}
					}

				}
				catch (Exception ep)
				{
					// Catches errors from both modes, including the error rethrown from the
					// replace transaction.
					MessageBox.Show("恢复失败！"+"错误信息："+ep.Message);
				}

			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on explicit disposal, not on the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImEx));
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.buttonBackup = new System.Windows.Forms.Button();
			this.buttonRestore = new System.Windows.Forms.Button();
			this.radioButtonReplace = new System.Windows.Forms.RadioButton();
			this.radioButtonCombine = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "csv";
			this.saveFileDialog1.Filter = "BAK|*.BAK";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			this.openFileDialog1.Filter = "BAK|*.BAK";
			// 
			// buttonBackup
			// 
			this.buttonBackup.Image = ((System.Drawing.Image)(resources.GetObject("buttonBackup.Image")));
			this.buttonBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonBackup.Location = new System.Drawing.Point(23, 23);
			this.buttonBackup.Name = "buttonBackup";
			this.buttonBackup.Size = new System.Drawing.Size(204, 44);
			this.buttonBackup.TabIndex = 3;
			this.buttonBackup.Text = "备份\"我的词汇\"和学习进度";
			this.buttonBackup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonBackup.UseVisualStyleBackColor = true;
			this.buttonBackup.Click += new System.EventHandler(this.buttonBackup_Click);
			// 
			// buttonRestore
			// 
			this.buttonRestore.Image = ((System.Drawing.Image)(resources.GetObject("buttonRestore.Image")));
			this.buttonRestore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonRestore.Location = new System.Drawing.Point(242, 24);
			this.buttonRestore.Name = "buttonRestore";
			this.buttonRestore.Size = new System.Drawing.Size(204, 43);
			this.buttonRestore.TabIndex = 4;
			this.buttonRestore.Text = "恢复\"我的词汇“和学习进度";
			this.buttonRestore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonRestore.UseVisualStyleBackColor = true;
			this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);
			// 
			// radioButtonReplace
			// 
			this.radioButtonReplace.AutoSize = true;
			this.radioButtonReplace.Checked = true;
			this.radioButtonReplace.Location = new System.Drawing.Point(11, 19);
			this.radioButtonReplace.Name = "radioButtonReplace";
			this.radioButtonReplace.Size = new System.Drawing.Size(320, 17);
			this.radioButtonReplace.TabIndex = 5;
			this.radioButtonReplace.TabStop = true;
			this.radioButtonReplace.Text = "替换恢复-- 从备份文件中恢复\"我的词汇\"，替换当前词汇";
			this.radioButtonReplace.UseVisualStyleBackColor = true;
			// 
			// radioButtonCombine
			// 
			this.radioButtonCombine.AutoSize = true;
			this.radioButtonCombine.Location = new System.Drawing.Point(11, 42);
			this.radioButtonCombine.Name = "radioButtonCombine";
			this.radioButtonCombine.Size = new System.Drawing.Size(365, 17);
			this.radioButtonCombine.TabIndex = 6;
			this.radioButtonCombine.Text = "合并恢复--从备份文件中提取当前没有的词汇，合并到\"我的词汇\"";
			this.radioButtonCombine.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonCombine);
			this.groupBox1.Controls.Add(this.radioButtonReplace);
			this.groupBox1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.groupBox1.Location = new System.Drawing.Point(23, 73);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(423, 72);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "请选择恢复模式";
			// 
			// FormImEx
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(469, 175);
			this.Controls.Add(this.buttonRestore);
			this.Controls.Add(this.buttonBackup);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormImEx";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "导出,导入我的单词";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
