/*
 * Adds words to, or removes them from, the learner's WordLearning records. The words come from one
 * of three sources picked by tab: a built-in word list found by class code, text typed into a box,
 * or a text file. The radio buttons pick the mode: insert new words with a status, delete, set
 * status 10, or force a status. The file and text paths send each word or phrase through
 * _UpdateDB, while the built-in path runs SQL over the whole list. importstart and importend
 * bracket a run: they pause and resume the owning form's auto timer, toggle the buttons and clear
 * the shared Cancel flag, which the loops poll after Application.DoEvents. A separate button
 * parses Q/A pairs from the chosen file into the mnemonic table.
 */
namespace LearnWords
{
	using System;
	using System.Data;
	using System.IO;
	using System.Text;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for FormImport.
	/// </summary>
	public class FormImport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label labelWord;
		/// <summary>
		/// Set only by buttonCancel_Click and cleared by importend. The loops read it right after
		/// Application.DoEvents, which is where a pending click on the cancel button gets handled
		/// during a run.
		/// </summary>
		private bool Cancel=false;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button buttonTextIn;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rButtonNoLearn;
		private System.Windows.Forms.RadioButton rButtonDelete;
		private System.Windows.Forms.RadioButton rButtonMustLearn;
		private System.Windows.Forms.ComboBox cBoxSet;
		private System.Windows.Forms.RadioButton rButtonSet;
		private System.Windows.Forms.ComboBox cBoxMustLearn;
		/// <summary>
		/// InitializeComponent does not create this dialog; button1_Click makes a new one each time
		/// a file is picked. It is null until then, which is why the import paths test it for null
		/// and for an empty FileName.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Owning form, set from outside. When it is null, importstart and importend skip pausing
        /// and resuming its auto timer.
        /// </summary>
        public FirstForm firstform;
        private System.Windows.Forms.ComboBox comboBoxObject;
        private Button button1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox2;
        private RadioButton radioButton2;
        private RadioButton radioButton1wordA;
        private TextBox textBox1;
        private TabPage tabPage2;
        private Label labelFileName;
        private Button buttonFile;
        private TabPage tabPage3;
        private Label label1;
        private Label label2;
        private TextBox textBox2;
        private CheckedListBox checkedListBox1;
        private Label label4;
        private CheckedListBox checkedListBox2;
        private Label labelNoCrazyE;
        private Label labelDownCrazyE;
        private GroupBox groupBox3;
        private RadioButton radioButton1;
        private RadioButton radioButton1wordB;
        /// <summary>
        /// Rows of [list name, class code]. The name must equal a checkedListBox1 or
        /// checkedListBox2 item text exactly, and the code is the string searched for in
        /// wordclass.class.
        /// </summary>
        private string[,] dictlists;
        /// <summary>
        /// Builds the fixed 24-row table. buttonTextIn_Click scans exactly 24 rows, so adding a row
        /// means raising that bound as well.
        /// </summary>
        private string[,] getDictList()
        {
            return new string[,]{
            {"分级词汇1级-小学入学前(191词)","1"},
            {"分级词汇2级-小学毕业生(488词)","2"},
            {"分级词汇3级-初中毕业生(1087词)","3"},
            {"分级词汇4级-高中毕业生(1561词)","4"},
            {"分级词汇5级-大学毕业生(3281词)","5"},
            {"分级词汇6级-留学生、研究生(6992词)","6"},
            {"分级词汇7级-教师、中级翻译(9353词)","7"},
            {"职称英语考试大纲A级(942词)","A"},
            {"职称英语考试大纲B级(942词)","B"},
            {"职称英语考试大纲C级(3845词)","C"},
            {"大学英语四级大纲词汇(4521词)","D"},
            {"大学英语四级核心词汇(669词)","E"},
            {"大学英语六级大纲词汇(2079词)","F"},
            {"专科起点升本科考试大纲(2983词)","G"},
            {"同等学历申硕英语统考大纲(5248词)","H"},
            {"公共英语等级考试(第1级)(1263词)","I"},
            {"公共英语等级考试(第2级)(1308词)","J"},
            {"公共英语等级考试(第3级)(479词)","K"},
            {"公共英语等级考试(第4级)(254词)","L"},
            {"公共英语等级考试(第5级)(6395词)","M"},
            {"雅思阅读必备词汇表(1042词)","N"},
            {"走遍美国(第一册)(371词)","O"},
            {"走遍美国(第二册)(266词)","P"},
            {"疯狂英语365句(背句子！推荐！)","Z"}
            };
        }
		/// <summary>
		/// The list table is loaded before the controls are built; InitializeComponent does not
		/// read it.
		/// </summary>
		public FormImport()
		{
            dictlists = getDictList();
			InitializeComponent();
		}
        /// <summary>
        /// Reads the chosen file twice. The first pass checks lines and counts entries to size the
        /// progress bar and ask for confirmation; the second sends each entry to _UpdateDB and
        /// counts the changes. Any return or exception still reaches importend through finally, so
        /// the buttons and timer are restored.
        /// </summary>
        private void _ImportFromFile()
        {
            // fi counts entries (an estimate in the first pass, entries processed in the second);
            // count2 counts entries that _UpdateDB reported as changed.
            int fi = 0,count2=0;
            Stream myStream=null;
            importstart();
            try
            {
                // OpenFile opens the file named by openFileDialog1.FileName for reading.
                // buttonTextIn_Click only calls here when that name is not empty.
                if ((myStream = openFileDialog1.OpenFile()) != null)
                {
                    using (myStream)
                    {
                        //开始导入
                        StreamReader sr = new StreamReader(myStream);
                        string tmpstr;
                        tmpstr = sr.ReadLine();
                        while (tmpstr != null)
                        {
                            tmpstr = tmpstr.Trim();
                            if (tmpstr != "")
                            {
                                // In one-entry-per-line mode each non-blank trimmed line is one
                                // word or phrase. In the other mode lines are split on single
                                // spaces and only tokens accepted by WordFunction.isWord count.
                                if (radioButton1wordB.Checked)
                                {
                                    // A line over 36 characters stops the whole import before
                                    // anything is written. For example, a 40-character line shows
                                    // its first 36 characters and returns, and finally still calls
                                    // importend.
                                    if (tmpstr.Length <= 36)//一个文件每一行内容太大一定是课文或文章
                                    {
                                        fi++;
                                    }
                                    else
                                    {
                                        MessageBox.Show("您选择了一行一个词或词组的模式进行导入，但是文件中有的行超过了36个字符，不像是词组了。此行的前面36个字符如下：\n" + tmpstr.Substring(0, 36) + "\n请检查文件内容,确定你选择了正确的文件！", "文件有问题", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;

                                    }

                                }
                                else
                                {
                                    // Two spaces in a row produce an empty token, which counts
                                    // only if isWord accepts it. The second pass filters with the
                                    // same test, so both passes agree.
                                    string[] a = tmpstr.Split(' ');
                                    for (int i = 0; i < a.Length; i++)
                                    {
                                        if (WordFunction.isWord(a[i]))
                                        {
                                            fi++;
                                        }
                                    }
                                }
                            }
                            tmpstr = sr.ReadLine();
                        }
                        // The first-pass count becomes the bar maximum. The second pass counts the
                        // same way, so Value normally ends at Maximum.
                        progressBar1.Maximum = fi;
                        // Above 800 estimated words the prompt adds a warning about run time. Any
                        // answer but Yes returns with nothing written and the file choice kept.
                        if (fi > 800)
                        {
                            if (MessageBox.Show("初步估计本文件包含 " + fi.ToString() + " 个单词，您确认要导入吗？\n\n导入过程只能简单辨识英语词汇，确认前请务必保证所选文件的内容正确。\n\n单词越多导入导入需要的时间越长，你可以先导入少量词汇进行测试。", "导入确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                        }
                        else
                        {
                            if (MessageBox.Show("初步估计本文件包含 " + fi.ToString() + " 个单词，您确认要导入吗？\n\n导入过程只能简单辨识英语词汇，确认前请务必保证所选文件的内容正确。", "导入确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                        }
                        // Reset so fi now counts entries actually processed, for the bar and the
                        // final label.
                        fi = 0;
                        progressBar1.Minimum = 0;
                        // The first pass read to the end; a new reader reads again from the rewound
                        // start and skips a byte-order mark as the first one did.
                        myStream.Position = 0;
                        sr = new StreamReader(myStream);
                        progressBar1.Value = 0;
                        tmpstr = sr.ReadLine();
                        while (tmpstr != null)
                        {
                            tmpstr = tmpstr.Trim();
                            if (tmpstr != "")
                            {
                                if (radioButton1wordB.Checked)
                                {
                                    // In line mode the whole trimmed line, spaces included, goes
                                    // to _UpdateDB as one phrase. fi rises even when the call
                                    // reports no change.
                                    if (_UpdateDB(tmpstr))
                                        count2++;
                                    fi++;
                                }
                                else
                                {
                                    string[] a = tmpstr.Split(' ');
                                    for (int i = 0; i < a.Length; i++)
                                    {
                                        if (WordFunction.isWord(a[i]))
                                        {
                                            if (_UpdateDB(a[i]))
                                                count2++;
                                            fi++;
                                        }
                                        // Pumping messages for each token lets a Cancel click get
                                        // through. This break only leaves the token loop; the
                                        // check after it then leaves the line loop.
                                        Application.DoEvents();//让其他控件也正常工作
                                        if (Cancel == true) break;
                                    }
                                }
                            }
                            // Keeps the assignment inside the bar's range, because setting
                            // ProgressBar.Value outside Minimum..Maximum throws.
                            if (fi >= progressBar1.Minimum && fi <= progressBar1.Maximum)
                                progressBar1.Value = fi;
                            Application.DoEvents();
                            if (Cancel == true) break;
                            tmpstr = sr.ReadLine();
                        }
                        sr.Close();
                    }
                    // Only the verb depends on the mode: Delete reports removals, and the other
                    // modes report imports.
                    string s2 = "";
                    if (rButtonSet.Checked == true)
                        s2 = "导入 ";
                    if (rButtonDelete.Checked == true)
                        s2 = "删除 ";
                    if (rButtonMustLearn.Checked == true)
                        s2 = "导入 ";
                    if (rButtonNoLearn.Checked == true)
                        s2 = "导入 ";
                    // fi is the number of entries handed to _UpdateDB and count2 the number it
                    // changed. After a cancel, both stop where the loop broke.
                    labelWord.Text = "共读取" + fi.ToString() + "个词汇，" + s2 + count2.ToString() + "个有效词汇。";
                    this.progressBar1.Value = progressBar1.Maximum;
                    // Clearing the name forces a new file choice before the next file import,
                    // because buttonTextIn_Click tests for an empty FileName.
                    openFileDialog1.FileName = "";
                    labelFileName.Text = "待导入文件: 无";
                }
            }
            catch (Exception error)
            {
                // A read or database error in either pass ends the run with its message. Rows that
                // _UpdateDB already wrote stay written.
                MessageBox.Show("无法读取指定文件，错误信息: " + error.Message, "出错啦", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                importend();
            }
        }

		/// <summary>
		/// Handles buttonFile: lets the user pick a file, shows its name and previews up to its
		/// first 20 lines in the read-only textBox2. Nothing is imported here.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{

			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*" ;
			// FilterIndex is 1-based, so 2 selects the All files entry of the filter string.
			this.openFileDialog1.FilterIndex = 2 ;
			// RestoreDirectory puts the process's current directory back after the dialog closes.
			// This matters because button1_Click_1 writes log.log by a relative path.
			this.openFileDialog1.RestoreDirectory = true ;
			if(openFileDialog1.ShowDialog()==DialogResult.OK)
            {
                labelFileName.Text = "待导入文件：" + openFileDialog1.FileName;
                textBox2.Text = "";
                Stream myStream=null;
                StreamReader reader;
                try
                {
                    if ((myStream = openFileDialog1.OpenFile()) != null)
                    {
                        using (myStream)
                        {
                            //显示前20行的内容
                            Encoding gb2312 = Encoding.Default;
                            // The preview decodes with the system default code page.
                            // _ImportFromFile builds its readers without an encoding argument, so
                            // they use StreamReader's default UTF-8 with byte-order-mark
                            // detection.
                            reader = new StreamReader(myStream, gb2312);
                            // Reads at most 20 lines; EndOfStream stops earlier for short files.
                            // For an empty file ReadLine returns null, which appends as nothing,
                            // so one blank line shows.
                            for (int i = 0; i < 20; i++)
                            {
                                textBox2.Text += reader.ReadLine();
                                textBox2.Text += Environment.NewLine;
                                if (reader.EndOfStream)
                                    break;
                            }
                        }
                    }
                }
                catch { }
            }
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns toolTip1, so disposing it also releases the tooltip.
			if( disposing )
			{
				if (components != null) 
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImport));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelWord = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBoxObject = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.labelDownCrazyE = new System.Windows.Forms.Label();
            this.labelNoCrazyE = new System.Windows.Forms.Label();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1wordA = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton1wordB = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.labelFileName = new System.Windows.Forms.Label();
            this.buttonFile = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonTextIn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cBoxMustLearn = new System.Windows.Forms.ComboBox();
            this.rButtonSet = new System.Windows.Forms.RadioButton();
            this.cBoxSet = new System.Windows.Forms.ComboBox();
            this.rButtonMustLearn = new System.Windows.Forms.RadioButton();
            this.rButtonNoLearn = new System.Windows.Forms.RadioButton();
            this.rButtonDelete = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 602);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(704, 27);
            this.progressBar1.TabIndex = 0;
            // 
            // labelWord
            // 
            this.labelWord.AutoSize = true;
            this.labelWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWord.ForeColor = System.Drawing.Color.Blue;
            this.labelWord.Location = new System.Drawing.Point(15, 571);
            this.labelWord.Name = "labelWord";
            this.labelWord.Size = new System.Drawing.Size(46, 15);
            this.labelWord.TabIndex = 3;
            this.labelWord.Text = "进度：";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Enabled = false;
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.Location = new System.Drawing.Point(552, 566);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(129, 28);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "停止当前导入";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.comboBoxObject);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.labelWord);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonTextIn);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(704, 601);
            this.panel1.TabIndex = 12;
            // 
            // comboBoxObject
            // 
            this.comboBoxObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxObject.ForeColor = System.Drawing.Color.Blue;
            this.comboBoxObject.FormattingEnabled = true;
            this.comboBoxObject.Items.AddRange(new object[] {
            "看通 - 以能阅读为目标",
            "听通 - 以能听懂为目标",
            "写通 - 以能听写为目标",
            "用通 - 以能使用为目标"});
            this.comboBoxObject.Location = new System.Drawing.Point(178, 128);
            this.comboBoxObject.Name = "comboBoxObject";
            this.comboBoxObject.Size = new System.Drawing.Size(185, 23);
            this.comboBoxObject.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label4.Location = new System.Drawing.Point(15, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 15);
            this.label4.TabIndex = 22;
            this.label4.Text = "二、请选择学习目标:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(14, 160);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(671, 371);
            this.tabControl1.TabIndex = 21;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.labelDownCrazyE);
            this.tabPage3.Controls.Add(this.labelNoCrazyE);
            this.tabPage3.Controls.Add(this.checkedListBox2);
            this.tabPage3.Controls.Add(this.checkedListBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(663, 343);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "导入内置词库";
            // 
            // labelDownCrazyE
            // 
            this.labelDownCrazyE.AutoSize = true;
            this.labelDownCrazyE.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDownCrazyE.ForeColor = System.Drawing.Color.Blue;
            this.labelDownCrazyE.Location = new System.Drawing.Point(482, 309);
            this.labelDownCrazyE.Name = "labelDownCrazyE";
            this.labelDownCrazyE.Size = new System.Drawing.Size(130, 13);
            this.labelDownCrazyE.TabIndex = 8;
            this.labelDownCrazyE.Text = "点此下载文件 dictlist.cxy";
            this.labelDownCrazyE.Visible = false;
            this.labelDownCrazyE.Click += new System.EventHandler(this.labelDownCrazyE_Click);
            // 
            // labelNoCrazyE
            // 
            this.labelNoCrazyE.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoCrazyE.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelNoCrazyE.Location = new System.Drawing.Point(18, 288);
            this.labelNoCrazyE.Name = "labelNoCrazyE";
            this.labelNoCrazyE.Size = new System.Drawing.Size(458, 38);
            this.labelNoCrazyE.TabIndex = 7;
            this.labelNoCrazyE.Text = "由于缺少疯狂英语365句语音文件 dictlist.cxy 该词库无法导入。\r\n请点击链接下载该文件 (约14M" +
    ")，并保存到本软件目录。\r\n";
            this.labelNoCrazyE.Visible = false;
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Items.AddRange(new object[] {
            "职称英语考试大纲A级(942词)",
            "职称英语考试大纲B级(942词)",
            "职称英语考试大纲C级(3845词)",
            "公共英语等级考试(第1级)(1263词)",
            "公共英语等级考试(第2级)(1308词)",
            "公共英语等级考试(第3级)(479词)",
            "公共英语等级考试(第4级)(254词)",
            "公共英语等级考试(第5级)(6395词)",
            "雅思阅读必备词汇表(1042词)",
            "走遍美国(第一册)(371词)",
            "走遍美国(第二册)(266词)",
            "疯狂英语365句(背句子！推荐！)"});
            this.checkedListBox2.Location = new System.Drawing.Point(343, 20);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.Size = new System.Drawing.Size(298, 242);
            this.checkedListBox2.TabIndex = 1;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Items.AddRange(new object[] {
            "分级词汇1级-小学入学前(191词)",
            "分级词汇2级-小学毕业生(488词)",
            "分级词汇3级-初中毕业生(1087词)",
            "分级词汇4级-高中毕业生(1561词)",
            "分级词汇5级-大学毕业生(3281词)",
            "分级词汇6级-留学生、研究生(6992词)",
            "分级词汇7级-教师、中级翻译(9353词)",
            "大学英语四级大纲词汇(4521词)",
            "大学英语四级核心词汇(669词)",
            "大学英语六级大纲词汇(2079词)",
            "专科起点升本科考试大纲(2983词)",
            "同等学历申硕英语统考大纲(5248词)"});
            this.checkedListBox1.Location = new System.Drawing.Point(21, 20);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(298, 242);
            this.checkedListBox1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(663, 343);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "导入手工输入词汇";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(403, 15);
            this.label1.TabIndex = 22;
            this.label1.Text = "在以下空白栏输入需要导入的单词，请输入正确的词汇，系统不检查拼写：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton1wordA);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(11, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(642, 75);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "请选择词汇识别的方式";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.Location = new System.Drawing.Point(15, 20);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(289, 19);
            this.radioButton2.TabIndex = 17;
            this.radioButton2.Text = "单词以空格分开，每行词数不限，但不识别词组。";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1wordA
            // 
            this.radioButton1wordA.AutoSize = true;
            this.radioButton1wordA.Checked = true;
            this.radioButton1wordA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1wordA.Location = new System.Drawing.Point(15, 48);
            this.radioButton1wordA.Name = "radioButton1wordA";
            this.radioButton1wordA.Size = new System.Drawing.Size(316, 19);
            this.radioButton1wordA.TabIndex = 16;
            this.radioButton1wordA.TabStop = true;
            this.radioButton1wordA.Text = "每行只有一个单词或词组，一行多个单词算一个词组。 ";
            this.radioButton1wordA.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBox1.Location = new System.Drawing.Point(11, 105);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(640, 229);
            this.textBox1.TabIndex = 19;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.textBox2);
            this.tabPage2.Controls.Add(this.labelFileName);
            this.tabPage2.Controls.Add(this.buttonFile);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(663, 343);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "导入文本文件词汇";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Controls.Add(this.radioButton1wordB);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(11, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(642, 75);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "请选择词汇识别的方式";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.Location = new System.Drawing.Point(15, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(289, 19);
            this.radioButton1.TabIndex = 17;
            this.radioButton1.Text = "单词以空格分开，每行词数不限，但不识别词组。";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton1wordB
            // 
            this.radioButton1wordB.AutoSize = true;
            this.radioButton1wordB.Checked = true;
            this.radioButton1wordB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1wordB.Location = new System.Drawing.Point(15, 48);
            this.radioButton1wordB.Name = "radioButton1wordB";
            this.radioButton1wordB.Size = new System.Drawing.Size(316, 19);
            this.radioButton1wordB.TabIndex = 16;
            this.radioButton1wordB.TabStop = true;
            this.radioButton1wordB.Text = "每行只有一个单词或词组，一行多个单词算一个词组。 ";
            this.radioButton1wordB.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(459, 15);
            this.label2.TabIndex = 25;
            this.label2.Text = "待导入文件的前 20 行内容如下：（软件论坛提供大量词库文本供下载，欢迎访问！）";
            // 
            // textBox2
            // 
            this.textBox2.AutoCompleteCustomSource.AddRange(new string[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "0"});
            this.textBox2.BackColor = System.Drawing.SystemColors.Window;
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBox2.Location = new System.Drawing.Point(11, 137);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox2.Size = new System.Drawing.Size(640, 197);
            this.textBox2.TabIndex = 24;
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Location = new System.Drawing.Point(140, 93);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(85, 15);
            this.labelFileName.TabIndex = 22;
            this.labelFileName.Text = "待导入文件: 无";
            // 
            // buttonFile
            // 
            this.buttonFile.Image = global::LearnWords.Properties.Resources.fileexport16x16;
            this.buttonFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonFile.Location = new System.Drawing.Point(11, 87);
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.Size = new System.Drawing.Size(123, 26);
            this.buttonFile.TabIndex = 20;
            this.buttonFile.Text = "选择文本文件";
            this.buttonFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonFile.UseVisualStyleBackColor = true;
            this.buttonFile.Click += new System.EventHandler(this.button1_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(488, 196);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(125, 23);
            this.button1.TabIndex = 20;
            this.button1.Text = "转换助记法";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(15, 541);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(349, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "小技巧: 空闲时软件自动下载新词汇的解释和例句，请保持运行。";
            // 
            // buttonTextIn
            // 
            this.buttonTextIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTextIn.Image = ((System.Drawing.Image)(resources.GetObject("buttonTextIn.Image")));
            this.buttonTextIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTextIn.Location = new System.Drawing.Point(552, 534);
            this.buttonTextIn.Name = "buttonTextIn";
            this.buttonTextIn.Size = new System.Drawing.Size(129, 28);
            this.buttonTextIn.TabIndex = 11;
            this.buttonTextIn.Text = "开始导入词汇";
            this.buttonTextIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonTextIn.UseVisualStyleBackColor = true;
            this.buttonTextIn.Click += new System.EventHandler(this.buttonTextIn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cBoxMustLearn);
            this.groupBox1.Controls.Add(this.rButtonSet);
            this.groupBox1.Controls.Add(this.cBoxSet);
            this.groupBox1.Controls.Add(this.rButtonMustLearn);
            this.groupBox1.Controls.Add(this.rButtonNoLearn);
            this.groupBox1.Controls.Add(this.rButtonDelete);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(14, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(667, 108);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "一、请选择导入模式";
            // 
            // cBoxMustLearn
            // 
            this.cBoxMustLearn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBoxMustLearn.FormattingEnabled = true;
            this.cBoxMustLearn.Items.AddRange(new object[] {
            "等待初学",
            "牢固度20%",
            "牢固度30%",
            "牢固度40%",
            "牢固度50%",
            "牢固度60%",
            "牢固度70%",
            "牢固度80%",
            "牢固度90%"});
            this.cBoxMustLearn.Location = new System.Drawing.Point(501, 77);
            this.cBoxMustLearn.Name = "cBoxMustLearn";
            this.cBoxMustLearn.Size = new System.Drawing.Size(116, 23);
            this.cBoxMustLearn.TabIndex = 6;
            // 
            // rButtonSet
            // 
            this.rButtonSet.AutoSize = true;
            this.rButtonSet.Checked = true;
            this.rButtonSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rButtonSet.Location = new System.Drawing.Point(49, 20);
            this.rButtonSet.Name = "rButtonSet";
            this.rButtonSet.Size = new System.Drawing.Size(358, 19);
            this.rButtonSet.TabIndex = 5;
            this.rButtonSet.TabStop = true;
            this.rButtonSet.Text = "默认导入模式 - 只导入\"我的词汇\"中没有的词，设置记忆状态为:";
            this.rButtonSet.UseVisualStyleBackColor = true;
            this.rButtonSet.MouseEnter += new System.EventHandler(this.rButtonSet_MouseEnter);
            this.rButtonSet.CheckedChanged += new System.EventHandler(this.rButtonSet_CheckedChanged);
            // 
            // cBoxSet
            // 
            this.cBoxSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBoxSet.FormattingEnabled = true;
            this.cBoxSet.Items.AddRange(new object[] {
            "等待初学",
            "牢固度20%",
            "牢固度30%",
            "牢固度40%",
            "牢固度50%",
            "牢固度60%",
            "牢固度70%",
            "牢固度80%",
            "牢固度90%"});
            this.cBoxSet.Location = new System.Drawing.Point(501, 19);
            this.cBoxSet.Name = "cBoxSet";
            this.cBoxSet.Size = new System.Drawing.Size(116, 23);
            this.cBoxSet.TabIndex = 4;
            // 
            // rButtonMustLearn
            // 
            this.rButtonMustLearn.AutoSize = true;
            this.rButtonMustLearn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rButtonMustLearn.Location = new System.Drawing.Point(49, 77);
            this.rButtonMustLearn.Name = "rButtonMustLearn";
            this.rButtonMustLearn.Size = new System.Drawing.Size(362, 19);
            this.rButtonMustLearn.TabIndex = 3;
            this.rButtonMustLearn.Text = "导入必学词汇 - 无论是否已有，全部导入，强行设置记忆状态为:";
            this.rButtonMustLearn.UseVisualStyleBackColor = true;
            this.rButtonMustLearn.MouseEnter += new System.EventHandler(this.radioButton3_MouseEnter);
            this.rButtonMustLearn.CheckedChanged += new System.EventHandler(this.rButtonSet_CheckedChanged);
            // 
            // rButtonNoLearn
            // 
            this.rButtonNoLearn.AutoSize = true;
            this.rButtonNoLearn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rButtonNoLearn.Location = new System.Drawing.Point(49, 58);
            this.rButtonNoLearn.Name = "rButtonNoLearn";
            this.rButtonNoLearn.Size = new System.Drawing.Size(346, 19);
            this.rButtonNoLearn.TabIndex = 2;
            this.rButtonNoLearn.Text = "导入不学词汇 - 导入所有词汇，并设置记忆状态为“不用学习” ";
            this.rButtonNoLearn.UseVisualStyleBackColor = true;
            this.rButtonNoLearn.MouseEnter += new System.EventHandler(this.rButtonNoLearn_MouseEnter);
            this.rButtonNoLearn.CheckedChanged += new System.EventHandler(this.rButtonDelete_CheckedChanged);
            // 
            // rButtonDelete
            // 
            this.rButtonDelete.AutoSize = true;
            this.rButtonDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rButtonDelete.Location = new System.Drawing.Point(49, 39);
            this.rButtonDelete.Name = "rButtonDelete";
            this.rButtonDelete.Size = new System.Drawing.Size(298, 19);
            this.rButtonDelete.TabIndex = 1;
            this.rButtonDelete.Text = "批量删除模式 - 在“我的单词”中删除这次导入的词汇 ";
            this.rButtonDelete.UseVisualStyleBackColor = true;
            this.rButtonDelete.MouseEnter += new System.EventHandler(this.rButtonDelete_MouseEnter);
            this.rButtonDelete.CheckedChanged += new System.EventHandler(this.rButtonDelete_CheckedChanged);
            // 
            // FormImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 629);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入\"我的单词\"";
            this.Load += new System.EventHandler(this.FormImport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Undoes importstart at the end of a run. The owner's auto timer is switched on only when
		/// its MenuItemAutoQ is unchecked. Cancel is cleared so the next run does not stop at once,
		/// and the import and file buttons come back.
		/// </summary>
		private void importend()
		{
            if (firstform != null)
            {
                if (!firstform.MenuItemAutoQ.Checked)
                    firstform.timerAutoQ.Enabled = true;
            }
            buttonCancel.Enabled = false;
            this.buttonFile.Enabled = true;
            this.buttonTextIn.Enabled = true;
			Cancel = false ;
		}

        /// <summary>
        /// Stops the owner's auto timer while a run is in progress. Disabling buttonFile and
        /// buttonTextIn keeps their clicks, which Application.DoEvents would otherwise deliver,
        /// from starting a second run on top of this one.
        /// </summary>
        private void importstart()
        {
            if (firstform != null)
            {
                if (firstform.timerAutoQ.Enabled == true)
                    firstform.timerAutoQ.Enabled = false;
            }
            buttonCancel.Enabled = true;
            this.buttonFile.Enabled = false;
            this.buttonTextIn.Enabled = false;
        }

		/// <summary>
		/// Dispatches by tab index. The pages were added in the order built-in, manual, file, so
		/// index 0 is the built-in lists, 1 the typed text and 2 the file. An objective must be
		/// picked first, except in Delete and NoLearn modes, which never write an Objective.
		/// </summary>
		private void buttonTextIn_Click(object sender, System.EventArgs e)
		{
			if(rButtonDelete.Checked==false&&rButtonNoLearn.Checked==false&&this.comboBoxObject.SelectedIndex <0)
			{
                MessageBox.Show("请为将要导入的词选择学习目标！(蓝色选项)", "桌面单词通", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return ;
			}
            if (this.tabControl1.SelectedIndex == 1)
                _ImportFromText();
            if (this.tabControl1.SelectedIndex == 2)
            {
                if (openFileDialog1 != null && openFileDialog1.FileName != "")
                    _ImportFromFile();
                else
                    MessageBox.Show("请先选择要导入的文本文件！", Program.appname, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (this.tabControl1.SelectedIndex == 0)
            {
                // Nothing happens when no list is ticked in either box.
                if (checkedListBox1.CheckedItems.Count != 0 || checkedListBox2.CheckedItems.Count != 0)
                {
                    // Gathers the ticked names from both boxes into one array, left box first.
                    string[] mCheckedDictNames = new string[checkedListBox1.CheckedItems.Count + checkedListBox2.CheckedItems.Count];
                    int j = 0;
                    for (int i = 0; i <= checkedListBox1.CheckedItems.Count - 1; i++)
                    {
                        mCheckedDictNames[j] = checkedListBox1.CheckedItems[i].ToString();
                        j++;
                    }
                    for (int i = 0; i <= checkedListBox2.CheckedItems.Count - 1; i++)
                    {
                        mCheckedDictNames[j] =checkedListBox2.CheckedItems[i].ToString();
                        j++;
                    }
                    // Heading for the summary box, chosen by mode. All four radio buttons share
                    // groupBox1, so only one of these branches sets it.
                    string s = "";
                    if (this.rButtonSet.Checked == true)
                        s = "勾选的以下词库已添加到\"我的词汇\":\n ";
                    if (this.rButtonDelete.Checked == true)
                        s = "勾选的以下词库已从\"我的词汇\"中删除:\n";
                    if (this.rButtonMustLearn.Checked == true)
                        s = "勾选的以下词库已添加到\"我的词汇\"，并重置了记忆状态:\n ";
                    if (this.rButtonNoLearn.Checked == true)
                        s = "勾选的以下词库已添加到\"我的词汇\",并设置为不用学习：\n";
                    // Path of the built-in library database, with single quotes doubled so it can
                    // sit inside a quoted IN clause.
                    string libpath = (Program.APPPATH + "\\" + Program.libraryname).Replace("'", "''");
                    string sCheckedDictNames="";
                    for(int i =0;i<=mCheckedDictNames.Length-1;i++)
                    {   
                        // Each ticked name is matched against the table to get its class code. For
                        // example, ticking "大学英语四级大纲词汇(4521词)" yields D, and every statement below
                        // filters wordclass with instr(class,'D').
                        for (int j2 = 0; j2 < 24; j2++)  
                        {
                            if (mCheckedDictNames[i] == dictlists[j2, 0])
                            {
                                if (this.rButtonSet.Checked || this.rButtonMustLearn.Checked)
                                {
                                    // The sentence list also needs dictionary rows from a separate
                                    // file. They are copied only in Set and MustLearn modes, and
                                    // only for word ids the Dictionary table lacks.
                                    if (mCheckedDictNames[i] == "疯狂英语365句(背句子！推荐！)")
                                   {
                                       FileInfo f = new FileInfo(Path.Combine(Program.APPPATH,"dictlist.cxy"));
                                            // Without dictlist.cxy the break leaves the inner
                                            // scan, so this list is neither processed nor listed
                                            // in the summary.
                                            if (!f.Exists)
                                            {
                                                MessageBox.Show("由于缺少疯狂英语365句语音库文件 dictlist.cxy，该词库无法导入。请点击相关链接下载该文件 (约14M)，并保存到本软件目录。", "导入警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                break;
                                            }
                                       // The IN clause reads Crazy365Dict from the external
                                       // database file at that path, with quotes doubled as for
                                       // libpath.
                                       string strsql = "insert into Dictionary (Wordid, CnDefinition, Audio) select Wordid, CnDefinition,Audio from Crazy365Dict IN '"+(Program.APPPATH+"\\dictlist.cxy").Replace("'", "''")+"' where wordid not in (select wordid from Dictionary) ";
                                       word.mydb.update(strsql);   

                                   }

                                }
                                // Only names that reach this point are listed in the final
                                // summary.
                                sCheckedDictNames = sCheckedDictNames + mCheckedDictNames[i]+"\n";
                                string strsql1="";
                                // Delete removes every learning record whose word belongs to the
                                // list's class; words that were never imported are not touched.
                                if(this.rButtonDelete.Checked)
                                    word.mydb.update("delete from wordlearning where wordid in (SELECT wordid FROM wordclass IN '"+libpath+"' WHERE instr(class,'"+dictlists[j2,1]+"'));");
                                if(this.rButtonSet.Checked)
                                {
                                    string mustobj="";
                                    // Objective codes: index 0 gives A, 1 gives B and 2 gives C;
                                    // any other index leaves the code empty.
                                    switch(this.comboBoxObject.SelectedIndex)
                                    {
                                        case 0:
                                            mustobj="A";
                                            break;
                                        case 1:
                                            mustobj="B";
                                            break;
                                        case 2:
                                            mustobj="C";
                                            break;                                            
                                    }                                    
                                    // A status above 0 also stamps LastTime; index 0 inserts
                                    // without it. The stored status is the combo index itself, so
                                    // the third entry gives Status 2. Words already in
                                    // WordLearning are skipped.
                                    if(this.cBoxSet.SelectedIndex>0)
                                        strsql1 = "insert into WordLearning (WordID, FirstTime,LastTime,Status,Objective ) SELECT wordid,NOW(),NOW()," + cBoxSet.SelectedIndex.ToString() + ",'"+mustobj+"' FROM wordclass IN '"+libpath+"' WHERE instr(class,'"+dictlists[j2,1]+"') and wordid not in (select wordid from wordlearning)";
                                    else
                                        strsql1 = "insert into WordLearning (WordID, FirstTime,Status,Objective ) SELECT wordid,NOW()," + cBoxSet.SelectedIndex.ToString() + ",'"+mustobj+"' FROM wordclass IN '"+libpath+"' WHERE instr(class,'"+dictlists[j2,1]+"') and wordid not in (select wordid from wordlearning)";
                                    word.mydb.update(strsql1);
                                }
                                // Two steps: missing words are inserted first, then every word of
                                // the list gets Status 10, so words already being learned are
                                // switched too.
                                if (rButtonNoLearn.Checked)
                                {
                                    strsql1="insert into WordLearning (WordID, FirstTime,LastTime ) SELECT wordid,NOW(),NOW() FROM wordclass IN '"+libpath+"' WHERE instr(class,'"+dictlists[j2,1]+"') and wordid not in (select wordid from wordlearning)";
                                    word.mydb.update(strsql1);
                                    strsql1="update WordLearning set Status=10 where WordId in (SELECT wordid FROM wordclass IN '"+libpath+"' WHERE instr(class,'"+dictlists[j2,1]+"') )";
                                    word.mydb.update(strsql1);
                                }
                                // Also two steps: missing words are inserted with only FirstTime,
                                // then Status, LastTime and Objective are overwritten for every
                                // word of the list, new or old.
                                if(this.rButtonMustLearn.Checked)
                                {
                                    string mustobj="";
                                    switch(this.comboBoxObject.SelectedIndex)
                                    {
                                        case 0:
                                            mustobj="A";
                                            break;
                                        case 1:
                                            mustobj="B";
                                            break;
                                        case 2:
                                            mustobj="C";
                                            break;                                            
                                    }
                                    strsql1="insert into WordLearning (WordID, FirstTime) SELECT wordid,NOW() FROM wordclass IN '"+libpath+"' WHERE instr(class,'"+dictlists[j2,1]+"') and wordid not in (select wordid from wordlearning)";
                                    word.mydb.update(strsql1);
                                    // Status is the cBoxMustLearn index, e.g. 1 for the 20% entry
                                    // that FormImport_Load preselects.
                                    strsql1="update WordLearning set Status="+this.cBoxMustLearn.SelectedIndex.ToString()+",LastTime=NOW(),Objective =\""+mustobj+"\" where WordId in (SELECT wordid FROM wordclass IN '"+libpath+"' WHERE instr(class,'"+dictlists[j2,1]+"') )";
                                    word.mydb.update(strsql1);
                                }
                            }
                        }
                    }
                    // No summary appears when every ticked list was skipped.
                    if(sCheckedDictNames!="")
                        MessageBox.Show(s+sCheckedDictNames);
                }
            }

		}

		/// <summary>
		/// Imports the text typed into textBox1 in one of two layouts picked in groupBox2, sending
		/// each entry to _UpdateDB, then offers to clear the box. An empty box returns before
		/// importstart, so there is nothing to undo.
		/// </summary>
		private void _ImportFromText()
		{
            #region 读取一段文本，理应采用一定技术将此段文本解为Array
				int i2;
                string tmpstr;
                int count =0;
                int count2=0;
				if(textBox1.TextLength==0)
                    return;
				importstart() ;
				// Line mode: each line is one entry, and phrases are allowed.
				if(radioButton1wordA.Checked==true)
				{
					string[] text;
					// Splitting on \n alone leaves a trailing \r on lines with carriage-return
					// line endings; the Trim below removes it along with other whitespace.
					text=textBox1.Text.Split('\n');
					for(i2=0;i2<text.Length;i2++)
					{
						text[i2]=text[i2].Trim();
						if(text[i2].Length>0)
						{
							if(text[i2].Substring(text[i2].Length-1,1)=="\r")
								text[i2]=text[i2].Substring(0,text[i2].Length-1);
							// count is the number of non-blank lines and becomes the bar maximum.
							count++;
						}
					}
                    progressBar1.Maximum = count;
                    progressBar1.Minimum = 0;
                    progressBar1.Value = 0;
                    progressBar1.Step = 1;
                    // Every entry, blank ones included, goes to _UpdateDB, which returns false for
                    // blanks. PerformStep also runs for them, and the bar stops at Maximum instead
                    // of going past it.
                    for (int j = 0; j < text.Length; j++)
                    {
                        if (_UpdateDB(text[j]))
                            count2++;
                        progressBar1.PerformStep();
                        Application.DoEvents();
                        if (Cancel == true)
                            break;
                    }
                    tmpstr = "";
                    if (rButtonSet.Checked == true)
                        tmpstr = "导入 ";
                    if (rButtonDelete.Checked == true)
                        tmpstr = "删除 ";
                    if (rButtonMustLearn.Checked == true)
                        tmpstr = "导入 ";
                    if (rButtonNoLearn.Checked == true)
                        tmpstr = "导入 ";
                    // In this branch count is still the non-blank line total, even when a cancel
                    // stopped the loop early.
                    labelWord.Text = "共读取" + count.ToString() + "个词汇，" + tmpstr + count2.ToString() + "个有效词汇。";
				}
				else	//单词之间以空格相隔
				{
					string[] text;
					
					// Space mode: the first pass trims the lines in place and counts accepted
					// tokens; the second pass reuses the trimmed lines.
					text=textBox1.Text.Split('\n');
					for(i2=0;i2<text.Length;i2++)
					{
						text[i2]=text[i2].Trim();
						if(text[i2].Length>0)
						{
							if(text[i2].Substring(text[i2].Length-1,1)=="\r")
								text[i2]=text[i2].Substring(0,text[i2].Length-1);
							string[] tt=text[i2].Split(' ');
							foreach (string temp in tt)
							{
								if(WordFunction.isWord(temp))
									count++;
							}
						}
					}
					progressBar1.Maximum =count;
					// Reset so the second pass counts processed tokens, which keeps Value within
					// the Maximum set by the same test.
					count=0;
					progressBar1.Minimum =0;
					progressBar1.Value=0;
					for(int j=0;j<text.Length;j++)
					{
						string[] tt=text[j].Split(' ');
						for(int j2=0;j2<tt.Length;j2++)
						{
							if(WordFunction.isWord(tt[j2]))
							{

								// Each accepted token is imported alone, so a phrase typed on one
								// line becomes separate words.
								if(_UpdateDB(tt[j2]))
									count2 ++ ;
								count++;
								progressBar1.Value=count;
							}
							Application.DoEvents();//让其他控件也正常工作
							// This only leaves the token loop; the check after the loop then
							// leaves the line loop.
							if(Cancel==true)
								break;
						}
						Application.DoEvents();//让其他控件也正常工作
						if(Cancel==true)
							break;
					}
					tmpstr="";
                    if (rButtonSet.Checked == true)
                        tmpstr = "导入 ";
                    if (rButtonDelete.Checked == true)
                        tmpstr = "删除 ";
                    if (rButtonMustLearn.Checked == true)
                        tmpstr = "导入 ";
                    if (rButtonNoLearn.Checked == true)
                        tmpstr = "导入 ";
					labelWord.Text="共读取"+count.ToString()+"个词汇，"+tmpstr+count2.ToString()+"个有效词汇。";
					this.progressBar1.Value=progressBar1.Maximum;
				}
				//单词导入结束 
				importend();
                // The clear prompt appears after importend, after a cancelled run as well as a
                // finished one.
                if (MessageBox.Show("导入完成，清除输入的内容吗？", Program.appname, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					textBox1.Text="";
            #endregion
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Only requests a stop; the running loop acts on it at its next check after DoEvents.
			Cancel = true ;
		}

		/// <summary>
		/// Each MouseEnter handler restyles the one shared toolTip1 and sets its title, so the
		/// title shown matches the button under the pointer. Zero delays make the tip show at once.
		/// </summary>
		private void radioButton3_MouseEnter(object sender, System.EventArgs e)
		{
			toolTip1.ToolTipTitle="导入\"必学词汇\"";
			toolTip1.ShowAlways=true;
			toolTip1.ReshowDelay=0;
			toolTip1.InitialDelay=0;
			toolTip1.BackColor=SystemColors.Info;
			toolTip1.ForeColor=Color.Teal;
			toolTip1.SetToolTip(this.rButtonMustLearn,"可用于恢复已经被设置为\"不用学习\"的词汇");
		}

		private void rButtonNoLearn_MouseEnter(object sender, System.EventArgs e)
		{
			toolTip1.ToolTipTitle="导入\"不学词汇\"";
			toolTip1.ShowAlways=true;
			toolTip1.ReshowDelay=0;
			toolTip1.InitialDelay=0;
			toolTip1.BackColor=SystemColors.Info;
			toolTip1.ForeColor=Color.Teal;
			toolTip1.SetToolTip(this.rButtonNoLearn,"用此方式导入你完全熟悉的基础词汇，可避免重复学习。");
		}

		private void rButtonDelete_MouseEnter(object sender, System.EventArgs e)
		{
			toolTip1.ToolTipTitle="用反导入的方式批量删除词汇";
			toolTip1.ShowAlways=true;
			toolTip1.ReshowDelay=0;
			toolTip1.InitialDelay=0;
			toolTip1.BackColor=SystemColors.Info;
			toolTip1.ForeColor=Color.Teal;
			toolTip1.SetToolTip(this.rButtonDelete,"80%的用户在导入了词库后会后悔，用此方式反导入，可帮你批量删除词汇。");

		}

		private void rButtonSet_MouseEnter(object sender, System.EventArgs e)
		{
			toolTip1.ToolTipTitle="导入并指定导入词的记忆状态";
			toolTip1.ShowAlways=true;
			toolTip1.ReshowDelay=0;
			toolTip1.InitialDelay=0;
			toolTip1.BackColor=SystemColors.Info;
			toolTip1.ForeColor=Color.Teal;
			toolTip1.SetToolTip(this.rButtonSet,"用此方式导入有一定程度熟悉的词汇，可以减少学习次数，节约复习时间。");

		}

		/// <summary>
		/// The defaults fit the designer's preselected Set mode. The Set status starts at its first
		/// entry and can be changed, while the MustLearn status starts at index 1 but stays
		/// disabled until its mode is picked. The sentence-list notice and download link show only
		/// when dictlist.cxy is missing from the program folder.
		/// </summary>
		private void FormImport_Load(object sender, System.EventArgs e)
		{
			this.cBoxSet.SelectedIndex=0;
			this.cBoxMustLearn.SelectedIndex=1;
            this.cBoxMustLearn.Enabled = false;
            this.buttonFile.Enabled = true;
            FileInfo f = new FileInfo(Path.Combine(Program.APPPATH,"dictlist.cxy"));
            if (!f.Exists)
            {
                this.labelDownCrazyE.Visible = true;
                labelNoCrazyE.Visible = true;
            }
            else
            {
                this.labelDownCrazyE.Visible = false;
                labelNoCrazyE.Visible = false;
            }
        }

		/// <summary>
		/// Shared by the Set and MustLearn radio buttons: while Set is on only cBoxSet can be
		/// changed, otherwise only cBoxMustLearn.
		/// </summary>
		private void rButtonSet_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.rButtonSet.Checked==true)
			{
				cBoxSet.Enabled=true;
				cBoxMustLearn.Enabled=false;
			}
			else
			{
				cBoxSet.Enabled=false;
				cBoxMustLearn.Enabled=true;
			}
		}

        /// <summary>
        /// Applies the current mode to one word or phrase and returns true when it wrote to
        /// WordLearning. Blank entries and entries over 50 characters are refused. An entry with
        /// spaces passes only if every space-separated part passes WordFunction.isWord; an entry
        /// without spaces is not tested here. Each mode first looks the entry up by WordID, so a
        /// word repeated in one import is inserted once and then found as existing.
        /// </summary>
        private bool _UpdateDB(string show)
        {
            // Current time as text, used for FirstTime and LastTime in the statements below.
            string t = System.DateTime.Now.ToString();
            show = show.Trim();
            if(show=="")
                return false;
            if(show.Length>50)
                return false;
            //判断是否有两个词相连，如is USA 相连
            //就要拆开查询
            if (show.IndexOf(" ") > -1)
            {
                // For example "look up" splits into look and up; if either part fails isWord, the
                // whole phrase is refused.
                string[] a = show.Split(' ');
                bool isword = true;
                foreach (string str in a)
                {
                    if (!WordFunction.isWord(str))
                    {
                        isword = false;
                        break;
                    }
                }
                if (!isword)
                    return false;
            }
            //此时是完整的单词或词组
            string sqlword = show.Replace("\"", "\"\"");
            // Set and Delete make this true only when they write; NoLearn and MustLearn always set
            // it.
            bool flag = false;//是否修改或者导入了新单词的状态
            string strsql = "";
            string mustobj="";
            switch(this.comboBoxObject.SelectedIndex)
            {
                case 0:
                    mustobj="A";
                    break;
                case 1:
                    mustobj="B";
                    break;
                case 2:
                    mustobj="C";
                    break;                                            
            }
            if (this.rButtonSet.Checked)
            {
                // Double quotes in the entry were doubled, so a"b becomes a""b and stays inside
                // the double-quoted literal.
                DataSet dt = word.mydb.GetDataList("select wordid from WordLearning where wordid=\"" + sqlword + "\"");
                // Set mode leaves existing words alone and returns false for them. A new word gets
                // zeroed counters, the chosen status and objective, and LastTime only when the
                // status is above 0.
                if (dt.Tables[0].Rows.Count == 0)//不存在那么添加
                {
                    if (cBoxSet.SelectedIndex > 0)
                        strsql = "insert into WordLearning (WordID, FirstTime,LastTime,Status,ShowTimes, StudyTimes, WrongTimes, RightTimes,Objective ) values (\"" + sqlword + "\",\"" + t + "\",\"" + t + "\"," + this.cBoxSet.SelectedIndex + ",0,0,0,0,\""+mustobj+"\")";
                    else
                        strsql = "insert into WordLearning (WordID, FirstTime,Status,ShowTimes, StudyTimes, WrongTimes, RightTimes,Objective) values (\"" + sqlword + "\",\"" + t + "\"," + this.cBoxSet.SelectedIndex + ",0,0,0,0,\""+mustobj+"\")";
                    word.mydb.update(strsql);
                    flag = true;
                    labelWord.Text="成功导入 "+show;
                }
            }
            // Delete removes the record only when one exists, so an unknown word returns false.
            if (this.rButtonDelete.Checked)
            {
                DataSet dt = word.mydb.GetDataList("select wordid from WordLearning where wordid=\"" + sqlword + "\"");
                if (dt.Tables[0].Rows.Count > 0)//存在则删除
                {
                    strsql = "delete * from WordLearning where WordID=\"" + sqlword + "\"";
                    word.mydb.update(strsql);
                    flag = true;
                    labelWord.Text="成功删除 "+show;
                }
            }
            // NoLearn inserts a new word with Status 10 or moves an existing one to Status 10. The
            // label set last in this block is the text that stays shown.
            if (this.rButtonNoLearn.Checked)
            {
                DataSet dt = word.mydb.GetDataList("select wordid from WordLearning where wordid=\"" + sqlword + "\"");
                if (dt.Tables[0].Rows.Count == 0)//不存在那么添加
                {
                    strsql = "insert into WordLearning (WordID, FirstTime,LastTime,Status,ShowTimes, StudyTimes, WrongTimes, RightTimes ) values (\"" + sqlword + "\",\"" + t + "\",NOW,10,0,0,0,0)";
                    word.mydb.update(strsql);
                    labelWord.Text="成功导入 "+show+" ，并设置为不用学习";
                }
                else//直接跳到状态10
                {
                    strsql = "update WordLearning set Status=10 where WordID=\"" + sqlword + "\"";
                    word.mydb.update(strsql);
                }
                flag = true;
                labelWord.Text="成功设置 "+show+" 为不用学习";
            }
            // MustLearn always writes: a new word is inserted with the chosen status, and an
            // existing one is overwritten.
            if (this.rButtonMustLearn.Checked)
            {
                DataSet dt = word.mydb.GetDataList("select wordid from WordLearning where wordid=\"" + sqlword + "\"");
                if (dt.Tables[0].Rows.Count == 0)//不存在那么添加
                {
                    strsql = "insert into WordLearning (WordID, FirstTime,LastTime,Status,ShowTimes, StudyTimes, WrongTimes, RightTimes ) values (\"" + sqlword + "\",\"" + t + "\",\"" + t + "\"," + this.cBoxMustLearn.SelectedIndex + ",0,0,0,0)";
                    word.mydb.update(strsql);
                    labelWord.Text="成功导入 "+show+" ，并设置其记忆状态";
                }
                else//即使已存在也强行刷新状态
                {
                    // Status 0 restarts the word and resets FirstTime too; any other status keeps
                    // FirstTime and sets NeedReview.
                    if(this.cBoxMustLearn.SelectedIndex==0)
                        strsql = "update WordLearning set Status="+this.cBoxMustLearn.SelectedIndex+",FirstTime=\""+t+"\",LastTime=\"" + t + "\",Objective =\""+mustobj+"\" where WordID=\"" + sqlword + "\"";
                    else
                        strsql = "update WordLearning set Status=" + this.cBoxMustLearn.SelectedIndex + ",LastTime=\"" + t + "\", NeedReview=true, Objective=\""+mustobj+"\" where WordID=\"" + sqlword + "\"";
                    word.mydb.update(strsql);
                    labelWord.Text="成功设置 "+show+" 的记忆状态";
                }
                flag = true;
            }
            return flag;
        }

		/// <summary>
		/// Shared by the Delete and NoLearn buttons. Neither mode reads a status combo, so both
		/// combos are disabled.
		/// </summary>
		private void rButtonDelete_CheckedChanged(object sender, System.EventArgs e)
		{
			cBoxSet.Enabled=false;
			cBoxMustLearn.Enabled=false;
		
		}

        /// <summary>
        /// Turns the chosen file's Q/A pairs into rows of the mnemonic table and logs each pair to
        /// log.log. The import mode only changes the verb in the final label. A line starting with
        /// "Q:  " (Q, colon, two spaces) gives the word, and the very next line must start with "A:
        /// " to give its mnemonic.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (openFileDialog1 != null && openFileDialog1.FileName != "")
            {
                Stream myStream = null;
                StreamReader reader;
                // The log writer is created before the try and closed in finally, so it is
                // released even when reading fails. It overwrites any existing log.log in the
                // current directory.
                System.IO.StreamWriter wr = new StreamWriter("log.log");
                try
                {
                    int fi = 0, count2 = 0;
                     
                    if ((myStream = openFileDialog1.OpenFile()) != null)
                    {
                        using (myStream)
                        {
                            //开始导入
                            reader = new StreamReader(myStream);
                            fi = 0;
                            progressBar1.Minimum = 0;
                            myStream.Position = 0;
                            progressBar1.Value = 0;
                            string tmpstr;
                            tmpstr = reader.ReadLine();
                            string q = "";
                            string a = "";
                            string b = "";
                            while (tmpstr != null)
                            {
                                tmpstr = tmpstr.Trim();
                                if (tmpstr != "" && tmpstr.StartsWith("Q:  ", StringComparison.Ordinal))
                                {
                                    // Substring(4) drops the four-character prefix.
                                    q = tmpstr.Substring(4);
                                    tmpstr = reader.ReadLine();
                                    // If the line after a Q line is not an A line, it is used up
                                    // anyway and never checked as a Q line.
                                    if (tmpstr != null && tmpstr.StartsWith("A:  ", StringComparison.Ordinal))
                                    {
                                        a = tmpstr.Substring(4);
                                        // An answer without "[见上" starts a new bracket text: b
                                        // becomes the text between the first character and the
                                        // first ], so "[abc]def" gives abc; with no ], b is the
                                        // whole answer. An answer that contains it has "见上"
                                        // replaced by the last b, so "[见上]xyz" after that example
                                        // becomes "[abc]xyz".
                                        if (a.IndexOf("[见上") < 0)
                                        {
                                            if (a.IndexOf("]") > -1)
                                            {
                                                b = a.Substring(1, a.IndexOf("]") - 1);
                                            }
                                            else
                                            {
                                                b = a;
                                            }
                                        }
                                        else
                                        {
                                            a=a.Replace("见上", b);
                                        }
                                        wr.WriteLine(q + "," + a);
                                        fi++;
                                        // A failed insert shows its message and the loop goes on;
                                        // count2 counts only successful inserts.
                                        try
                                        {
                                            word.mydb.update("insert into mnemonic (WordId,mnemonic) VALUES ('" + q.Replace("'","''") + "','" + a.Replace("'","''") + "')");
                                            count2++;
                                        }
                                        catch (Exception eee) { MessageBox.Show(eee.Message); }
                                    }
                                }
                                // The bar's Maximum is not set here, so Value follows fi only
                                // while fi stays within the bar's current range.
                                if (fi >= progressBar1.Minimum && fi <= progressBar1.Maximum)
                                    progressBar1.Value = fi;
                                Application.DoEvents();
                                if (Cancel == true)
                                    break;
                                tmpstr = reader.ReadLine();
                            }
                            reader.Close();
                        }
                        string s2 = "";
                        if (rButtonSet.Checked == true)
                            s2 = "导入 ";
                        if (rButtonDelete.Checked == true)
                            s2 = "删除 ";
                        if (rButtonMustLearn.Checked == true)
                            s2 = "导入 ";
                        if (rButtonNoLearn.Checked == true)
                            s2 = "导入 ";
                        labelWord.Text = "共读取" + fi.ToString() + "个词汇，" + s2 + count2.ToString() + "个有效词汇。";
                        this.progressBar1.Value = progressBar1.Maximum;
                        // Clearing the name means the next conversion or file import needs a new
                        // file choice.
                        openFileDialog1.FileName = "";
                        labelFileName.Text = "待导入文件: 无";
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("无法读取指定文件，错误信息: " + error.Message, "出错啦", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    wr.Close();
                    importend();
                }
            }
            else
                MessageBox.Show("请先选择要导入的文本文件！", Program.appname, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void labelDownCrazyE_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"http://downloads.example/learnwords/dictlist.cxy";
            // UseShellExecute lets Process.Start hand a web address to the system's default
            // handler; no download happens inside this program.
            p.StartInfo.UseShellExecute = true;
            p.Start();

        }
    }
}
