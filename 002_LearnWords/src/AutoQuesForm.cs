/*
 * Runs a pop-up vocabulary quiz window that asks about words from qWords, grades the reply,
 * updates each word's memory status and the session counters in Program.myrecord, then moves on by
 * itself or fades away. A caller assigns firstform and qWords and calls scrollUpShow; getNextqword
 * picks a word and one of its questions, ButtonRelocate lays out either a typed-answer or a
 * four-choice layout, and timerscroll grows the window upward. Answers arrive through
 * buttonSubmit_Click, A_Click or RB_CheckedChanged, which record the result and set either
 * wait2Next with nextInterval or the inWrongWait pause. timer1 ticks once a second and either
 * calls display for the next word or starts timerFade, which closes the form. On closing, the
 * elapsed test time is added to the study record.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LearnWords
{
	public class AutoQuesForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Exposes the target height that ScrollUp grows the window to; scrollUpShow overwrites it
		/// with the form's natural height before each show.
		/// </summary>
		public int HeightMax
		{
			get {return heightMax;}
			set {heightMax=value;}
		}
		public int WidthMax
		{
			get {return widthMax;}
			set {widthMax=value;}
		}
		const int WAIT4CLOSE = 8;
		/// <summary>
		/// Pause after a right answer before the next word, counted in timer1 ticks of one second
		/// and compared against timernum.
		/// </summary>
		private int NEXTINTERVAL0 = Program.QRightSecond;
		/// <summary>
		/// Pause after a wrong or uncertain answer, in the same one-second ticks; it applies only
		/// when Program.QPauseWrong is off.
		/// </summary>
		private int NEXTINTERVAL1 = Program.QWrongSecond;
		/// <summary>
		/// Holds "A", "B", "C" or "D": the choice button that ShowTypeAQues filled with the correct
		/// option, which A_Click checks against.
		/// </summary>
		private string RightRBName="";
		private bool upordown = true;//true showup,  false showdown to close
		private System.ComponentModel.IContainer components;
		private string PopQuesType="D";		//PopQuesType="A" (目标词释义) "B" (听写单词) "C" "D"
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonSubmit;
		private System.Windows.Forms.Label labelAnswer;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.RadioButton RBAnwser;
		private System.Windows.Forms.RadioButton RBuncertain;
		private System.Windows.Forms.RadioButton RBknown;
		private System.Windows.Forms.RadioButton RBnotime;
		private System.Windows.Forms.RadioButton RBunknown;
		private System.Windows.Forms.RadioButton RBNeverforget;
		private System.Windows.Forms.Label labelQ;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Timer timerFade;
		/// <summary>
		/// Must be assigned before the form loads, because Load, FormClosing, RBnotime_MouseClick
		/// and display all dereference it.
		/// </summary>
		public LearnWords.FirstForm firstform;
		/// <summary>
		/// Candidate word ids for this session; QWordsArrayDel shrinks it as words are finished and
		/// sets it to null when the last one goes.
		/// </summary>
		public string[] qWords;
		private System.Windows.Forms.Timer timerscroll;
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// When true, display offers to load another batch of words once qWords runs out, instead
		/// of just closing.
		/// </summary>
		public bool askcontinuetest=false;
		/// <summary>
		/// Word currently being asked; its ques array is indexed by qindex, and a null value means
		/// nothing is left to ask.
		/// </summary>
		private word qword;
		private bool wait2Close = false;	//true 开始计时自动关闭 false为显示状态
		/// <summary>
		/// Incremented by timer1_Tick_1 and reset to 0 whenever a countdown or pause starts, or the
		/// user hovers over or focuses the window.
		/// </summary>
		private int timernum=0;			//window 自动关闭计时器
		private bool wait2Next = false;       //答完题 停顿n秒后 调下一个词
		/// <summary>
		/// True while the form is paused after a wrong answer; only Space in AutoQuesForm_KeyDown
		/// continues from this state.
		/// </summary>
		private bool inWrongWait=false;
		private int nextInterval = 0;     // 停顿时间
		private int qindex =0;         	//qs 序号 
		private int index=0;			//qWords 序号
		private DateTime teststart;		//测试开始时间
		private System.Windows.Forms.RadioButton RBcanupgrade;
		private int heightMax;//窗口所在屏幕上边沿到下边框的最大距离。
		private int widthMax;
		
		private System.Windows.Forms.Label labelHelp;
		private System.Windows.Forms.RadioButton RBNext;
		private System.Windows.Forms.Button buttonLook;
		private System.Windows.Forms.Button buttonHint;
		private System.Windows.Forms.Button buttonPalyAudio;
		private System.Windows.Forms.RadioButton D;
		private System.Windows.Forms.RadioButton C;
		private System.Windows.Forms.RadioButton B;
		private System.Windows.Forms.RadioButton A;
		private System.Windows.Forms.Button buttonPlayWord;
		private System.Windows.Forms.Label labelwait;

		public AutoQuesForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoQuesForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.D = new System.Windows.Forms.RadioButton();
			this.C = new System.Windows.Forms.RadioButton();
			this.B = new System.Windows.Forms.RadioButton();
			this.A = new System.Windows.Forms.RadioButton();
			this.RBNext = new System.Windows.Forms.RadioButton();
			this.RBcanupgrade = new System.Windows.Forms.RadioButton();
			this.buttonSubmit = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.RBAnwser = new System.Windows.Forms.RadioButton();
			this.RBuncertain = new System.Windows.Forms.RadioButton();
			this.RBknown = new System.Windows.Forms.RadioButton();
			this.RBnotime = new System.Windows.Forms.RadioButton();
			this.RBunknown = new System.Windows.Forms.RadioButton();
			this.RBNeverforget = new System.Windows.Forms.RadioButton();
			this.labelAnswer = new System.Windows.Forms.Label();
			this.labelQ = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelwait = new System.Windows.Forms.Label();
			this.buttonPlayWord = new System.Windows.Forms.Button();
			this.buttonLook = new System.Windows.Forms.Button();
			this.buttonHint = new System.Windows.Forms.Button();
			this.buttonPalyAudio = new System.Windows.Forms.Button();
			this.labelHelp = new System.Windows.Forms.Label();
			this.timerFade = new System.Windows.Forms.Timer(this.components);
			this.timerscroll = new System.Windows.Forms.Timer(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.Info;
			this.groupBox1.Controls.Add(this.D);
			this.groupBox1.Controls.Add(this.C);
			this.groupBox1.Controls.Add(this.B);
			this.groupBox1.Controls.Add(this.A);
			this.groupBox1.Controls.Add(this.RBNext);
			this.groupBox1.Controls.Add(this.RBcanupgrade);
			this.groupBox1.Controls.Add(this.buttonSubmit);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.RBAnwser);
			this.groupBox1.Controls.Add(this.RBuncertain);
			this.groupBox1.Controls.Add(this.RBknown);
			this.groupBox1.Controls.Add(this.RBnotime);
			this.groupBox1.Controls.Add(this.RBunknown);
			this.groupBox1.Controls.Add(this.RBNeverforget);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(11, 85);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox1.Size = new System.Drawing.Size(333, 270);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "您知道答案吗？";
			// 
			// D
			// 
			this.D.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.D.ForeColor = System.Drawing.SystemColors.Highlight;
			this.D.Location = new System.Drawing.Point(285, 148);
			this.D.Margin = new System.Windows.Forms.Padding(4);
			this.D.MaximumSize = new System.Drawing.Size(307, 0);
			this.D.Name = "D";
			this.D.Size = new System.Drawing.Size(47, 0);
			this.D.TabIndex = 12;
			this.D.TabStop = true;
			this.D.Text = "D";
			this.D.UseVisualStyleBackColor = true;
			this.D.Click += new System.EventHandler(this.A_Click);
			// 
			// C
			// 
			this.C.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.C.ForeColor = System.Drawing.SystemColors.Highlight;
			this.C.Location = new System.Drawing.Point(284, 111);
			this.C.Margin = new System.Windows.Forms.Padding(4);
			this.C.MaximumSize = new System.Drawing.Size(307, 0);
			this.C.Name = "C";
			this.C.Size = new System.Drawing.Size(45, 0);
			this.C.TabIndex = 11;
			this.C.TabStop = true;
			this.C.Text = "C";
			this.C.UseVisualStyleBackColor = true;
			this.C.Click += new System.EventHandler(this.A_Click);
			// 
			// B
			// 
			this.B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.B.ForeColor = System.Drawing.SystemColors.Highlight;
			this.B.Location = new System.Drawing.Point(284, 74);
			this.B.Margin = new System.Windows.Forms.Padding(4);
			this.B.MaximumSize = new System.Drawing.Size(307, 0);
			this.B.Name = "B";
			this.B.Size = new System.Drawing.Size(45, 0);
			this.B.TabIndex = 10;
			this.B.TabStop = true;
			this.B.Text = "B";
			this.B.UseVisualStyleBackColor = true;
			this.B.Click += new System.EventHandler(this.A_Click);
			// 
			// A
			// 
			this.A.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.A.ForeColor = System.Drawing.SystemColors.Highlight;
			this.A.Location = new System.Drawing.Point(240, 31);
			this.A.Margin = new System.Windows.Forms.Padding(4);
			this.A.MaximumSize = new System.Drawing.Size(307, 0);
			this.A.Name = "A";
			this.A.Size = new System.Drawing.Size(136, 22);
			this.A.TabIndex = 9;
			this.A.TabStop = true;
			this.A.Text = "abc中文";
			this.A.UseVisualStyleBackColor = true;
			this.A.Click += new System.EventHandler(this.A_Click);
			// 
			// RBNext
			// 
			this.RBNext.AutoSize = true;
			this.RBNext.Location = new System.Drawing.Point(12, 53);
			this.RBNext.Margin = new System.Windows.Forms.Padding(4);
			this.RBNext.Name = "RBNext";
			this.RBNext.Size = new System.Drawing.Size(207, 21);
			this.RBNext.TabIndex = 1;
			this.RBNext.Text = "换下一题。(不改变记忆状态)";
			this.RBNext.UseVisualStyleBackColor = true;
			this.RBNext.Click += new System.EventHandler(this.RBNext_Click);
			// 
			// RBcanupgrade
			// 
			this.RBcanupgrade.AutoSize = true;
			this.RBcanupgrade.Location = new System.Drawing.Point(12, 175);
			this.RBcanupgrade.Margin = new System.Windows.Forms.Padding(4);
			this.RBcanupgrade.MaximumSize = new System.Drawing.Size(307, 0);
			this.RBcanupgrade.Name = "RBcanupgrade";
			this.RBcanupgrade.Size = new System.Drawing.Size(253, 21);
			this.RBcanupgrade.TabIndex = 5;
			this.RBcanupgrade.Text = "已记住该词，最近别问我相关问题。";
			this.RBcanupgrade.UseVisualStyleBackColor = true;
			this.RBcanupgrade.Click += new System.EventHandler(this.RB_CheckedChanged);
			// 
			// buttonSubmit
			// 
			this.buttonSubmit.Location = new System.Drawing.Point(281, 229);
			this.buttonSubmit.Margin = new System.Windows.Forms.Padding(4);
			this.buttonSubmit.Name = "buttonSubmit";
			this.buttonSubmit.Size = new System.Drawing.Size(40, 26);
			this.buttonSubmit.TabIndex = 8;
			this.buttonSubmit.Text = "OK";
			this.buttonSubmit.UseVisualStyleBackColor = true;
			this.buttonSubmit.Click += new System.EventHandler(this.buttonSubmit_Click);
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.textBox1.Location = new System.Drawing.Point(81, 228);
			this.textBox1.Margin = new System.Windows.Forms.Padding(4);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(195, 26);
			this.textBox1.TabIndex = 8;
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			// 
			// RBAnwser
			// 
			this.RBAnwser.AutoSize = true;
			this.RBAnwser.Location = new System.Drawing.Point(12, 233);
			this.RBAnwser.Margin = new System.Windows.Forms.Padding(4);
			this.RBAnwser.Name = "RBAnwser";
			this.RBAnwser.Size = new System.Drawing.Size(61, 21);
			this.RBAnwser.TabIndex = 7;
			this.RBAnwser.Text = "答题:";
			this.RBAnwser.UseVisualStyleBackColor = true;
			// 
			// RBuncertain
			// 
			this.RBuncertain.AutoSize = true;
			this.RBuncertain.Location = new System.Drawing.Point(12, 110);
			this.RBuncertain.Margin = new System.Windows.Forms.Padding(4);
			this.RBuncertain.Name = "RBuncertain";
			this.RBuncertain.Size = new System.Drawing.Size(197, 21);
			this.RBuncertain.TabIndex = 3;
			this.RBuncertain.Text = "嗯，学过，可不大记得了。";
			this.RBuncertain.UseVisualStyleBackColor = true;
			this.RBuncertain.Click += new System.EventHandler(this.RB_CheckedChanged);
			// 
			// RBknown
			// 
			this.RBknown.AutoSize = true;
			this.RBknown.Location = new System.Drawing.Point(12, 139);
			this.RBknown.Margin = new System.Windows.Forms.Padding(4);
			this.RBknown.Name = "RBknown";
			this.RBknown.Size = new System.Drawing.Size(211, 21);
			this.RBknown.TabIndex = 4;
			this.RBknown.Text = "知道此题答案，不用回答了。";
			this.RBknown.UseVisualStyleBackColor = true;
			this.RBknown.Click += new System.EventHandler(this.RB_CheckedChanged);
			// 
			// RBnotime
			// 
			this.RBnotime.AutoSize = true;
			this.RBnotime.Checked = true;
			this.RBnotime.Location = new System.Drawing.Point(12, 23);
			this.RBnotime.Margin = new System.Windows.Forms.Padding(4);
			this.RBnotime.Name = "RBnotime";
			this.RBnotime.Size = new System.Drawing.Size(183, 21);
			this.RBnotime.TabIndex = 0;
			this.RBnotime.TabStop = true;
			this.RBnotime.Text = "忙着呢，没工夫搭理你。";
			this.RBnotime.UseVisualStyleBackColor = true;
			this.RBnotime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RBnotime_MouseClick);
			// 
			// RBunknown
			// 
			this.RBunknown.AutoSize = true;
			this.RBunknown.Location = new System.Drawing.Point(12, 81);
			this.RBunknown.Margin = new System.Windows.Forms.Padding(4);
			this.RBunknown.Name = "RBunknown";
			this.RBunknown.Size = new System.Drawing.Size(225, 21);
			this.RBunknown.TabIndex = 2;
			this.RBunknown.Text = "完全不熟悉，请多提醒我记忆。";
			this.RBunknown.UseVisualStyleBackColor = true;
			this.RBunknown.Click += new System.EventHandler(this.RB_CheckedChanged);
			// 
			// RBNeverforget
			// 
			this.RBNeverforget.AutoSize = true;
			this.RBNeverforget.Location = new System.Drawing.Point(12, 204);
			this.RBNeverforget.Margin = new System.Windows.Forms.Padding(4);
			this.RBNeverforget.Name = "RBNeverforget";
			this.RBNeverforget.Size = new System.Drawing.Size(239, 21);
			this.RBNeverforget.TabIndex = 6;
			this.RBNeverforget.Text = "烂熟于胸，永远别拿这个烦我了。";
			this.RBNeverforget.UseVisualStyleBackColor = true;
			this.RBNeverforget.Click += new System.EventHandler(this.RB_CheckedChanged);
			// 
			// labelAnswer
			// 
			this.labelAnswer.AutoSize = true;
			this.labelAnswer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAnswer.Location = new System.Drawing.Point(4, 54);
			this.labelAnswer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelAnswer.MaximumSize = new System.Drawing.Size(347, 0);
			this.labelAnswer.MinimumSize = new System.Drawing.Size(333, 0);
			this.labelAnswer.Name = "labelAnswer";
			this.labelAnswer.Size = new System.Drawing.Size(333, 20);
			this.labelAnswer.TabIndex = 5;
			this.labelAnswer.Text = "Answer: ";
			// 
			// labelQ
			// 
			this.labelQ.AutoSize = true;
			this.labelQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelQ.Location = new System.Drawing.Point(4, 6);
			this.labelQ.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelQ.MaximumSize = new System.Drawing.Size(333, 0);
			this.labelQ.MinimumSize = new System.Drawing.Size(333, 0);
			this.labelQ.Name = "labelQ";
			this.labelQ.Size = new System.Drawing.Size(333, 40);
			this.labelQ.TabIndex = 1;
			this.labelQ.Text = "Quest here here there are how many and is are was were ";
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel1.BackColor = System.Drawing.SystemColors.Info;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.labelwait);
			this.panel1.Controls.Add(this.buttonPlayWord);
			this.panel1.Controls.Add(this.buttonLook);
			this.panel1.Controls.Add(this.buttonHint);
			this.panel1.Controls.Add(this.buttonPalyAudio);
			this.panel1.Controls.Add(this.labelHelp);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.labelQ);
			this.panel1.Controls.Add(this.labelAnswer);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(361, 460);
			this.panel1.TabIndex = 12;
			this.panel1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panel1_PreviewKeyDown);
			// 
			// labelwait
			// 
			this.labelwait.AutoSize = true;
			this.labelwait.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelwait.ForeColor = System.Drawing.SystemColors.ButtonShadow;
			this.labelwait.Location = new System.Drawing.Point(57, 49);
			this.labelwait.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelwait.Name = "labelwait";
			this.labelwait.Size = new System.Drawing.Size(201, 20);
			this.labelwait.TabIndex = 13;
			this.labelwait.Text = "问题准备中，请稍候......";
			this.labelwait.Visible = false;
			// 
			// buttonPlayWord
			// 
			this.buttonPlayWord.Image = global::LearnWords.Properties.Resources.audio161;
			this.buttonPlayWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPlayWord.Location = new System.Drawing.Point(93, 389);
			this.buttonPlayWord.Margin = new System.Windows.Forms.Padding(4);
			this.buttonPlayWord.Name = "buttonPlayWord";
			this.buttonPlayWord.Size = new System.Drawing.Size(73, 28);
			this.buttonPlayWord.TabIndex = 13;
			this.buttonPlayWord.Text = "读词";
			this.buttonPlayWord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonPlayWord.UseVisualStyleBackColor = true;
			this.buttonPlayWord.Click += new System.EventHandler(this.buttonPlayWord_Click);
			// 
			// buttonLook
			// 
			this.buttonLook.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonLook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonLook.Location = new System.Drawing.Point(251, 389);
			this.buttonLook.Margin = new System.Windows.Forms.Padding(4);
			this.buttonLook.Name = "buttonLook";
			this.buttonLook.Size = new System.Drawing.Size(89, 28);
			this.buttonLook.TabIndex = 2;
			this.buttonLook.Text = "学习该词";
			this.buttonLook.UseVisualStyleBackColor = true;
			this.buttonLook.Click += new System.EventHandler(this.buttonLook_Click);
			// 
			// buttonHint
			// 
			this.buttonHint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonHint.Location = new System.Drawing.Point(177, 389);
			this.buttonHint.Margin = new System.Windows.Forms.Padding(4);
			this.buttonHint.Name = "buttonHint";
			this.buttonHint.Size = new System.Drawing.Size(63, 28);
			this.buttonHint.TabIndex = 1;
			this.buttonHint.Text = "提示";
			this.buttonHint.UseVisualStyleBackColor = true;
			this.buttonHint.Click += new System.EventHandler(this.buttonHint_Click);
			// 
			// buttonPalyAudio
			// 
			this.buttonPalyAudio.Image = global::LearnWords.Properties.Resources.audio161;
			this.buttonPalyAudio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPalyAudio.Location = new System.Drawing.Point(7, 389);
			this.buttonPalyAudio.Margin = new System.Windows.Forms.Padding(4);
			this.buttonPalyAudio.Name = "buttonPalyAudio";
			this.buttonPalyAudio.Size = new System.Drawing.Size(76, 28);
			this.buttonPalyAudio.TabIndex = 0;
			this.buttonPalyAudio.Text = "读题";
			this.buttonPalyAudio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonPalyAudio.UseVisualStyleBackColor = true;
			this.buttonPalyAudio.Click += new System.EventHandler(this.buttonPalyAudio_Click);
			// 
			// labelHelp
			// 
			this.labelHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHelp.Location = new System.Drawing.Point(20, 421);
			this.labelHelp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelHelp.Name = "labelHelp";
			this.labelHelp.Size = new System.Drawing.Size(312, 23);
			this.labelHelp.TabIndex = 12;
			this.labelHelp.Text = "[Ctrl+K]          [Ctrl+J]        [Ctrl+H]          [Ctrl+L]";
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
			// AutoQuesForm
			// 
			this.AcceptButton = this.buttonSubmit;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(361, 460);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(339, 36);
			this.Name = "AutoQuesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "提问&回答";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.AutoQuesForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoQuesForm_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AutoQuesForm_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void buttonSubmit_Click(object sender, System.EventArgs e)
		{
			// Blank input returns before anything is counted; otherwise an exact match after
			// trimming both sides is right, and the second test accepts a case-insensitive match
			// with either the answer or the word id. For example, answer "Went" with input "went"
			// takes the lenient branch and adds the note about tense and other word forms.
			string inputAnswer=textBox1.Text.Trim();
			if(inputAnswer=="")return;
			Program.myrecord.NAnswer ++;
			if (  inputAnswer != qword.ques[qindex].anwser.Trim() )
			{
				if(inputAnswer.ToLower()==qword.ques[qindex].anwser.Trim().ToLower()  | inputAnswer.ToLower()==qword.Id.ToLower()  )
					afterrightanswer("算你对了,\n请注意单词时态及其他变形。\n");
				else
					afterwronganswer(textBox1.Text,qword.ques[qindex].anwser);
			}
			else
				afterrightanswer("") ;
		}
		//qwords[] holde a group of length = 3, to be delete
		//after delete the  index shold point to left.
		private void QWordsArrayDel(string wid)
		{
			// Removes wid by case-insensitive comparison, copying the other ids into an array one
			// shorter, so wid is expected to appear exactly once. index is then stepped back one
			// place, wrapping to the end, so that the increment in getNextqword lands on the id
			// that slid into the freed slot. Example: [a,b,c] minus b gives [a,c] with index 0,
			// and the next increment selects c; removing a gives [b,c] with index 1, which wraps
			// to 0 and selects b.
			if(qWords==null) return;
			if(qWords.Length ==1)
			{
				qWords=null;
				return;
			}
			string[] qs=new string[qWords.Length-1];
			int j=0;
			for(int i=0;i<qWords.Length;i++)
			{
				if(qWords[i].ToLower() != wid.ToLower())
				{
					qs[j]=qWords[i];
					j++;
				}
				else
					this.index=i;
			}
			qWords=qs;
			if(index==0)
				index=qWords.Length-1;
			else
				index--;
		}
		//get and exist ques[]'s subscript
		//and increase this.index,or set to 0
		private void getNextqword()
		{
			// Advances index cyclically through qWords, so callers set index one step before the
			// word they want. A one-element array always stays at 0.
			if(qWords==null || qWords.Length==0)
			{
				qword=null;
				return;
			}
			if(qWords.Length==1)
			{
				index=0;
			}
			else
			{
				if(index>=qWords.Length-1)
					index=0;
				else
					index++;
			}         //get index

			bool haveQ = false;
			// Words that don't exist or have no questions are removed and the search restarts at
			// index 0; if the array empties, qword becomes null and the method returns.
			while(haveQ==false)
			{
				if(qWords==null || qWords.Length==0)  return;
				qword=new word(qWords[index]);
				while(qword.Exist == false || qword.ques==null || qword.ques.Length==0 )
				{
					this.QWordsArrayDel(qword.Id);
					if(qWords!=null)
						index=0;
					else
					{	qword=null;return;}
					qword=new word(qWords[index]);
				}

				// Statuses 0 to 8 choose their question mode from Program.AQ1 to AQ9; status 9 or
				// any other value leaves qmode at 0, which takes the fast branch.
				int qmode=0;
				switch (qword.Status)
				{
					case 0: qmode = Program.AQ1;break;
					case 1: qmode = Program.AQ2;break;
					case 2: qmode = Program.AQ3;break;
					case 3: qmode = Program.AQ4;break;
					case 4: qmode = Program.AQ5;break;
					case 5: qmode = Program.AQ6;break;
					case 6: qmode = Program.AQ7;break;
					case 7: qmode = Program.AQ8;break;
					case 8: qmode = Program.AQ9;break;
					case 9:
					        break;
				}
				// Mode 1 always asks question 0 and marks it unanswered.
				if(qmode==1)   //slow mode
				{	qindex = 0;
					qword.ques[qindex].pass=false;
					haveQ=true;
				}
				
				else       //fast mode
				{
					// Fast mode starts at a random question and scans forward with wraparound for
					// the first one whose pass flag is false. For example, with four questions, a
					// start of 2 and flags [F,T,T,T], the scan checks 2 and 3, then wraps and
					// settles on 0. Words past status 8 have every visited question treated as
					// unpassed.
					System.Random myRandom= new System.Random();
					qindex=myRandom.Next(qword.ques.Length);
					int tmpi=this.qindex;
					do
					{
						if(qword.Status>8)qword.ques[qindex].pass = false;//ques解析完毕已完成，测试时不用再检测
						if(qword.ques[qindex].pass==false)
						{ haveQ=true;break;}
						if(qindex<qword.ques.Length-1)
							(qindex)++;
						else
							qindex=0;
					}while( qindex != tmpi );

				}
				
				// If the scan finds no open question, the user is told, question 0 is reset to
				// unanswered, and the outer loop runs again.
				if(haveQ==false)       //word have no valid ques
				{
					MessageBox.Show("候选单词数组内单词" +qword.Id+"问题都答对了，确仍然还在后选数组里面。");
					qword.ques[0].Pass=false;
					qindex=0;
				}

			}//while(haveQ==false)
			
		}

		public void scrollUpShow(bool autopop)
		{
			// autopop is false when the user opened the quiz directly; only then does an empty
			// result show an explanatory message before the form closes.
			if(qWords==null || qWords.Length==0)
			{
				Close();
				return;
			}
			// A random start position is chosen; getNextqword then advances it one step before
			// reading.
			if(qWords.Length>1)
			{
				Random randomObj =new Random();
				index=randomObj.Next(qWords.Length);
			}
			else
				index=0;
			getNextqword();
			if(qword==null)
			{
				if(autopop==false) 
					System.Windows.Forms.MessageBox.Show("\"我的单词\"里没有目前需要测试的单词,\n\n您可以再添加单词进行学习,您的学习潜力还很大!","此山英语词汇记忆宝",MessageBoxButtons.OK,MessageBoxIcon.Information);
				Close();
				return;
			}
			ButtonRelocate();

			Screen [] screensObj = Screen.AllScreens;
			Screen scrnObj=screensObj[0];
			this.timerscroll.Start();
			// Captures the natural autosized size as the scroll target, then collapses the window
			// to its title bar. It is placed 20 px from the right and 10 px above the bottom of
			// the primary screen's working area, and ScrollUp grows it upward from there every 50
			// ms.
			heightMax = this.Height;
			widthMax = this.Width;
			this.AutoSize=false;
			this.ClientSize = new Size(this.ClientSize.Width, 0);  //只留标题栏（Mono 下 Height=0 会使客户区为负）
			this.Location = new Point( scrnObj.WorkingArea.Width-this.Width-20 ,scrnObj.WorkingArea.Height-this.Height-10 ); //set the autoques window to the windows right down conner
			upordown = true;
			this.timerscroll.Enabled =true;
			this.Show();
		}

		private void ButtonRelocate()
		{
			if(qword!=null)
			{
				// Shows the question text followed by a status tag; for example, status 4 appends
				// "(牢记度50%)", matching the "(Status+1)0%" text shown after a right answer.
				labelQ.Text = qword.ques[qindex].question ;
				switch (qword.Status)
				{
					case 0:
						labelQ.Text = labelQ.Text+" (初学词)";
						break;
					case 1:
						labelQ.Text = labelQ.Text+" (牢记度20%)";
						break;
					case 2:
						labelQ.Text = labelQ.Text+" (牢记度30%)";
						break;
					case 3:
						labelQ.Text = labelQ.Text+" (牢记度40%)";
						break;
					case 4:
						labelQ.Text = labelQ.Text+" (牢记度50%)";
						break;
					case 5:
						labelQ.Text = labelQ.Text+" (牢记度60%)";
						break;
					case 6:
						labelQ.Text = labelQ.Text+" (牢记度70%)";
						break;
					case 7:
						labelQ.Text = labelQ.Text+" (牢记度80%)";
						break;
					case 8:
						labelQ.Text = labelQ.Text+" (牢记度90%)";
						break;
					case 9:
						labelQ.Text = labelQ.Text+" (100%记住)";
						break;
					case 10:
						labelQ.Text = labelQ.Text+" (不学词）";
						break;
				}
				textBox1.Text="";

				// Any type other than "D" falls back to the typed-answer layout while wordlearning
				// holds fewer than 4 rows; otherwise A uses four choices, B uses four choices and,
				// for a type "A" question on a word with audio, replaces the question with a
				// listening prompt and plays the word, and C uses the typed layout and plays the
				// question audio.
				PopQuesType = WordFunction.GetQuesType(this.qword.Objective,this.qword.Status);
				if(PopQuesType!="D")
				{
					DataSet dsWordlearn=word.mydb.GetDataList("select top 6 count(*) from wordlearning");
					int learnedNum =(int)dsWordlearn.Tables[0].Rows[0][0];
					if(learnedNum<4)
						ShowTypeDQues();
					else
					{
						switch(PopQuesType)
						{
							case "A":
								ShowTypeAQues();
								break;
							case "B":
								ShowTypeAQues();
								// In mode B, a type "A" question for a word with audio is asked by
								// sound: the question text is replaced and the word's audio plays.
								if(qword.ques[qindex].type=="A" && qword.Audio!=null)
								{
									labelQ.Text="请根据听到的单词选择中文含义，重播请点击【读词】";
									this.buttonPlayWord_Click(null,null);
								}
								break;
							case "C":
								ShowTypeDQues();
								if(qword.Audio!=null) this.buttonPalyAudio_Click(null,null);
								break;
							default:
								ShowTypeDQues();
								break;
						}
						
					}
				}
				else
					ShowTypeDQues();

		
         // Reset the positions of lerelative controls.
				groupBox1.Location=new Point(groupBox1.Location.X,labelQ.Location.Y+labelQ.Height+20);
				// These positions depend on groupBox1.Height, which the ShowType methods above
				// have just set: buttons sit 5 px below the group box, and the help line sits 3 px
				// below the buttons.
				buttonHint.Location=new Point(buttonHint.Location.X,groupBox1.Location.Y+groupBox1.Height+5);
				buttonLook.Location=new Point(buttonLook.Location.X,buttonHint.Location.Y);
				buttonPalyAudio.Location=new Point(buttonPalyAudio.Location.X,buttonHint.Location.Y);
				buttonPlayWord.Location=new Point(buttonPlayWord.Location.X,buttonHint.Location.Y);
				labelHelp.Location=new Point(labelHelp.Location.X,buttonPalyAudio.Location.Y+buttonPalyAudio.Height+3);
				// Resets the rating choice to the default "busy" option, so no earlier choice
				// stays selected on the new question.
				RBnotime.Checked=true;
				groupBox1.Visible=true;
				labelAnswer.Visible=false;
				// Question 0 never gets a play button; later questions enable it only when they
				// carry audio.
				if(qindex==0)
					buttonPalyAudio.Enabled=false;
				else
				{
					if(qword.ques[qindex].audio==null) 
						buttonPalyAudio.Enabled=false;
					else
						buttonPalyAudio.Enabled=true;
				}
				if(qword.Audio==null)
					this.buttonPlayWord.Enabled=false;
				else
					this.buttonPlayWord.Enabled=true;

			}

		}

		private void display()
		{

			// Hides the question content while the next word is chosen and laid out, and stops the
			// close countdown until the new question is ready.
			labelQ.Visible=false;
			labelAnswer.Visible=false;
			groupBox1.Visible=false;

			wait2Close=false;
			qindex=0;
			getNextqword();
			if(qword==null)
			{
				// On an empty list, counts words with Status below 9 that still need review and,
				// if the user agrees, loads a fresh batch through firstform.GenlearnWords(2,
				// Program.QWordsNumber).
				if(askcontinuetest)
				{

					DataSet ds2=word.mydb.GetDataList("select count(*) from wordlearning WHERE Status<9 and NeedReview=true");
					int alivewords=(int)ds2.Tables[0].Rows[0][0];
					if(alivewords==0) 
					{ds2.Dispose(); Close();return;}
					else
					{
						if(MessageBox.Show("本轮测试结束，还有"+  alivewords.ToString()+"个词汇等待测试，继续下一批词汇吗？","桌面单词通", 
							MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes)
						{
							this.qWords=firstform.GenlearnWords(2,Program.QWordsNumber);
							this.index=0;qindex=0;
							if(qWords.Length>0)
								getNextqword();
							else
							{
								MessageBox.Show("奇怪！居然没有找到适合测试的词汇，请稍候再试。","桌面单词通",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								Close();
								return;
							}
						}
						else
						{
							Close(); return;
						}

					}
				}
				else
				{
					Close();
					return;
				}
			}
			ButtonRelocate();
			
			// After the new layout, AutoSize may make the form taller, so the window is pulled up
			// if its bottom would pass the primary screen's working area, leaving 10 px of space.
			this.AutoSize=true;
			Screen [] screensObj = Screen.AllScreens;
			Screen scrnObj=screensObj[0];
			Point screenPoint=Location;
			if(screenPoint.Y+this.Size.Height>=scrnObj.WorkingArea.Height)
				this.Location  = new Point (Location.X,scrnObj.WorkingArea.Height-this.Height-10 ); //set the autoques window to the windows right down conner

			this.Show();

			if(Program.QAutoRead)
				this.buttonPalyAudio_Click(null,null);

			wait2Next =false;         //answer done,and no need to select between,go auto after a period of time
			this.timernum=0;          //reset the timer counter
			// Starts the idle auto-close countdown; DoEvents lets the new layout paint before the
			// labels and options are shown again.
			wait2Close=true;
			Application.DoEvents();

			labelQ.Visible=true;
			groupBox1.Visible=true;
		}

		private void RB_CheckedChanged(object sender, System.EventArgs e)
		{
			// Handles the self-rating options. It stops the close countdown and sizes labelAnswer
			// to cover the group box, where the answer is shown.
			wait2Close=false;
			labelAnswer.Text = "\n正确答案："+qword.ques[qindex].anwser;
			labelAnswer.Location = groupBox1.Location ;
			labelAnswer.MinimumSize = new System.Drawing.Size(groupBox1.Width,groupBox1.Height);	//禁止labelAnswer自动扩大size
			// Declining the confirmation shows the answer and moves on after the right-answer
			// pause. It then falls through to the common block below, which counts an answer but
			// matches no other option. Accepting marks the word status 10, passes every question,
			// removes the word and goes straight to the next one.
			if(RBNeverforget.Checked==true)
			{
				if(MessageBox.Show("真的设置此词汇 "+qword.Id +" 不用学习吗？\n\n确定后该词不可学习，但作为必学词导入可以恢复可学状态。","请确认",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2)!=DialogResult.Yes)
				{
					inWrongWait=false;
					wait2Next =true;         
					nextInterval = NEXTINTERVAL0;
					labelAnswer.Visible=true;
					groupBox1.Visible =false;
					this.Refresh();
				}
				else
				{	//计数
					Program.myrecord.NAnswer++;
					Program.myrecord.NRemember++;
					Program.myrecord.NRight++;
					qword.Status = 10;
					for(int i=0;i<qword.ques.Length;i++)
						qword.ques[i].Pass = true;
					this.inWrongWait = false;
					QWordsArrayDel(qword.Id);
					display();
					return ;
				}
				
			}
			{

				Program.myrecord.NAnswer++;
				// "Remembered" passes every question of the word, while "known" passes only the
				// current one. In both cases IfStatusCanMoveup decides whether the word leaves the
				// list, and any Program.QMode above 0 removes it anyway.
				if(RBcanupgrade.Checked==true)
				{
					Program.myrecord.NRight++;
					inWrongWait=false;
					wait2Next=true;         
					nextInterval = NEXTINTERVAL0;
					qword.RightTimes += 1;
					for(int k=0;k<qword.ques.Length;k++)
						qword.ques[k].Pass=true;
					labelAnswer.ForeColor=SystemColors.ControlText;
					this.labelAnswer.Text += "\n\n"+qword.Id;
					if(qword.Pron !=null && qword.Pron!="")
						this.labelAnswer.Text += " ["+qword.Pron+"]";
					this.labelAnswer.Text += "\n"+qword.Def;
					if(qword.IfStatusCanMoveup()) 
					{
						if(qword.Status<10) this.labelAnswer.Text += "\n\n该词已记住,记忆牢固度为"+(qword.Status+1).ToString()+"0%";
						else this.labelAnswer.Text += "\n\n该词已记住,记忆状态为[不用学习]";
						QWordsArrayDel(qword.Id);
					}
					else
					{
						if(Program.QMode>0)
							QWordsArrayDel(qword.Id);
					}
				}
				if(RBknown.Checked==true)  
				{
					Program.myrecord.NRight++;
					inWrongWait=false;
					wait2Next=true;         
					nextInterval = NEXTINTERVAL0;
					qword.ques[qindex].Pass=true;
					qword.RightTimes += 1;
					labelAnswer.ForeColor=SystemColors.ControlText;
					this.labelAnswer.Text += "\n\n"+qword.Id;
					if(qword.Pron !=null && qword.Pron!="")
						this.labelAnswer.Text += " ["+qword.Pron+"]";
					this.labelAnswer.Text += "\n"+qword.Def;
					if(qword.IfStatusCanMoveup()) 
					{
						if(qword.Status<10) this.labelAnswer.Text += "\n\n该词已记住,记忆牢固度为"+(qword.Status+1).ToString()+"0%";
						else this.labelAnswer.Text += "\n\n该词已记住,记忆状态为[不用学习]";
						QWordsArrayDel(qword.Id);
					}
					else
					{
						if(Program.QMode>0)
						QWordsArrayDel(qword.Id);
					}
				}//known=true
				bool isshowResult=false;
				// "Uncertain" reopens every question except question 0 and adds a wrong count.
				if(RBuncertain.Checked==true)
				{
					for(int i=1;i<qword.ques.Length;i++)
						qword.ques[i].Pass = false;
					qword.WrongTimes+=1;
					isshowResult=true;
				}
				// "Unknown" lowers the status one level and adds a wrong count, but only when the
				// status is above 0; a status-0 word is left unchanged.
				if(RBunknown.Checked==true)
				{
					if(qword.Status>0)
					{
						qword.Status-=1;
						qword.WrongTimes+=1;
					}
					isshowResult=true;
				}
				if(isshowResult==true)
				{
					labelAnswer.ForeColor=Color.Blue;
					this.labelAnswer.Text += "\n\n"+qword.Id;
					if(qword.Pron !=null && qword.Pron!="")
						this.labelAnswer.Text += " ["+qword.Pron+"]";
					this.labelAnswer.Text += "\n"+qword.Def;
					// With QPauseWrong the form waits for Space and nextInterval is not used;
					// otherwise it advances after NEXTINTERVAL1 ticks. QMode 2 removes the word
					// even after a wrong rating.
					if(Program.QPauseWrong==true)
					{
						wait2Close=false;
						nextInterval = 0;
						labelAnswer.Text += "\n\n已暂停,按空格键继续......";
						this.timernum=0;
						inWrongWait=true;
					}
					else
					{
						wait2Next=true;
						wait2Close=false;
						nextInterval = NEXTINTERVAL1;
						this.timernum=0;          //reset the timer counter
						this.inWrongWait=false;
					}
					if(Program.QMode==2)
						QWordsArrayDel(qword.Id);

				}

			}
			labelAnswer.Visible=true;
			AnswerRerange();
			groupBox1.Visible=false;
			this.Refresh();
		}
		private void AnswerRerange()
		{
			this.buttonPalyAudio.Visible=false;
			this.buttonHint.Visible=false;
			this.buttonLook.Visible=false;
			this.buttonPalyAudio.Location=new Point(buttonPalyAudio.Location.X,labelAnswer.Location.Y+labelAnswer.Height+8);
			this.buttonHint.Location=new Point(buttonHint.Location.X,buttonPalyAudio.Location.Y);
			this.buttonLook.Location=new Point(buttonLook.Location.X,buttonPalyAudio.Location.Y);
			this.buttonPlayWord.Location=new Point(buttonPlayWord.Location.X,buttonPalyAudio.Location.Y);
			this.labelHelp.Location=new Point(labelHelp.Location.X,buttonPalyAudio.Location.Y+buttonPalyAudio.Height+5);

			Screen [] screensObj = Screen.AllScreens;
			Screen scrnObj=screensObj[0];
			Point screenPoint=Location;
			if(screenPoint.Y+this.Size.Height>=scrnObj.WorkingArea.Height)
				this.Location  = new Point (Location.X,scrnObj.WorkingArea.Height-this.Height-10 ); //set the autoques window to the windows right down conner
			this.buttonPalyAudio.Visible=true;
			this.buttonHint.Visible=true;
			this.buttonLook.Visible=true;
		}
		private void buttonPalyAudio_Click(object sender, System.EventArgs e)
		{
			// Plays the current question's audio bytes; Ctrl+K and the listening mode in
			// ButtonRelocate use this too.
			Mp3Player.PlayByteArray(this.qword.ques[qindex].audio);
		}

		private void buttonHint_Click(object sender, System.EventArgs e)
		{
			// Fills the text box with a masked form of the answer produced by
			// WordFunction.genMask; ShowTypeAQues disables this button for multiple-choice
			// questions.
			textBox1.Text = WordFunction.genMask(qword.ques[qindex].anwser);
		}

		private void timerFade_Tick(object sender, System.EventArgs e)
		{
			// Fires every 120 ms once the idle countdown expires. Hovering over or focusing the
			// window cancels the fade, restores full opacity and restarts the countdown; otherwise
			// opacity drops by 0.1 per tick and the form closes once it falls below 0.2, about a
			// second after starting from full opacity.
			if(this.Bounds.Contains(Control.MousePosition)||this.Focused||this.textBox1.Focused)
			{
				this.timernum=0;          //reset the timer counter
				if(this.Opacity<1)
					this.Opacity = 1;
				if(!this.textBox1.Focused)
					this.textBox1.Focus();
				this.timerFade.Stop();
				this.wait2Close=true;
			}
			else if(this.Opacity<0.2)
			{
				this.timerFade.Stop();
				this.Close() ;
			}
			else
				this.Opacity -= 0.1;
		}

		private void ScrollUp()
		{
			// Grows the window by 18 px and moves it up by the same amount, so its bottom edge
			// stays in place. The last step can overshoot heightMax by up to 17 px, for example 94
			// to 112 when the target is 100, after which AutoSize is turned back on and the close
			// countdown starts.
			if(this.Height<heightMax)
			{
				this.Height +=18;
				this.Location = new Point (Location.X,Location.Y-18 );
			}
			else
			{
				this.timerscroll.Enabled =false;
				this.wait2Close=true;
				this.AutoSize=true;
			}
		}
		
		private void ScrollDown()
		{
			// Mirrors ScrollUp, shrinking the window toward its bottom edge 18 px at a time and
			// closing it once 18 px or less remains.
			if(this.Height>18)
			{
				this.Height -=18;
				this.Location = new Point (Location.X,Location.Y+18 );
			}
			else
			{
				this.timerscroll.Enabled =false;
				this.Close();
			}
		}

		private void timerscroll_Tick(object sender, System.EventArgs e)
		{
			if(this.upordown==true)
				ScrollUp();
			else
				ScrollDown();
		}

		private void RBnotime_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The "busy" choice adds 600 to the main form's QPopInterval before closing.
			firstform.QPopInterval = firstform.QPopInterval + 600;
			this.Close();
		}

		private void buttonLook_Click(object sender, System.EventArgs e)
		{
			// Opens a separate study window for just this word and increments the main form's
			// learnformN count.
			StudyForm studyform=new StudyForm();
			studyform.ShowInTaskbar=true;
			studyform.reviewWords=new string[1];
			studyform.reviewWords[0]=qword.Id;
			studyform.firstform=firstform;
			firstform.learnformN++;
			studyform.Show();
		}

		private void AutoQuesForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Clears the main form's flag that a quiz is open, and restarts its auto-question
			// timer when MenuItemAutoQ is unchecked; otherwise the timer is stopped.
			firstform.qformExist = false;
			if(firstform.MenuItemAutoQ.Checked==false)
				firstform.timerAutoQ.Start() ;
			else
				firstform.timerAutoQ.Stop() ;
			//1.获取当前test的持续时间并保存到数据库
			TimeSpan ts1 = new TimeSpan(this.teststart.Ticks);
			DateTime dTime = System.DateTime.Now;
			TimeSpan ts2 = new TimeSpan(dTime.Ticks);
			// Adds the absolute time since teststart, as hours, minutes and seconds converted to
			// seconds, to TestTime, which accumulates seconds.
			TimeSpan ts=ts1.Subtract(ts2).Duration();
			Program.myrecord.TestTime=Program.myrecord.TestTime+ts.Hours*60*60 + ts.Minutes*60 +ts.Seconds;
			//rouding
			int mins=(int)((Program.myrecord.TestTime+30)/60.0);
			string studyDate=(Program.myrecord.StudyDate ?? "").Replace("'","''");
			word.mydb.update("update StudyRecord set TestTime="+mins.ToString()+" where format(StudyDate,'dd/MM/yyyy')='"+studyDate+"'");
			
			Program.myrecord.intest =false;
		}

		private void timer1_Tick_1(object sender, System.EventArgs e)
		{
			// Runs once a second. While wait2Close is set, hovering or focus resets the count;
			// otherwise the fade starts after more than Program.QCloseSeconds ticks. While waiting
			// for the next word, display runs once timernum exceeds nextInterval; with
			// nextInterval 3, that is the fourth tick after the reset.
			timernum++;
			if(wait2Close==true)
			{
				if(this.Bounds.Contains(Control.MousePosition) | this.Focused)
				{
					this.timernum=0;          //reset the timer counter
					if(Opacity<1)
						Opacity = 1;
					if(!this.textBox1.Focused)
						this.textBox1.Focus();
				}
				else
				{
					if(this.timernum>Program.QCloseSeconds)
					{
						this.timerFade.Start();
						this.wait2Close=false;
					}
				}
			}
			else
			{
				if(wait2Next==true)
				{
					if(timernum>nextInterval)
					{
						this.wait2Next=false;
						this.display();
					}
				}
			}
		}

		private void RBnotime_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Typing an answer selects the answer option, which clears any rating choice; that
			// option has no click handler, so no grading happens here.
			if(RBAnwser.Checked!=true)
				RBAnwser.Checked=true;
		}

		private void AutoQuesForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set on the form, so these shortcuts work whichever control has focus;
			// Modifiers must be exactly Control, so Ctrl+Shift+K does not match.
			if(e.KeyCode==Keys.K && e.Modifiers==Keys.Control)
			{
				this.buttonPalyAudio_Click(sender,e);
			}

			if(e.KeyCode==Keys.J && e.Modifiers==Keys.Control)
			{
				qword.Playaudio();
			}

			if(e.KeyCode==Keys.H && e.Modifiers==Keys.Control)
			{				this.buttonHint_Click(sender,e);}
			
			if(e.KeyCode==Keys.L && e.Modifiers==Keys.Control) 
			{				this.buttonLook_Click(sender,e);}
			
			// Space continues only during the pause after a wrong answer and only while
			// QPauseWrong is on.
			if(this.inWrongWait==true)
			{
				if(Program.QPauseWrong==true && e.KeyCode==Keys.Space)
				{
					wait2Next=false;         
					this.display();
					inWrongWait=false;
				}
			}
		}

		private void panel1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			
			MessageBox.Show(e.KeyValue.ToString()+" Key down");
		}

		private void AutoQuesForm_Load(object sender, System.EventArgs e)
		{
			// Stops the main form's auto-question timer while the quiz is open and records when
			// the test started, for FormClosing to total the time.
			firstform.timerAutoQ.Stop() ;
			firstform.QPopTimePast =0;
			this.teststart=DateTime.Now;
			Program.myrecord.intest=true;
			Program.myrecord.starttest=this.teststart;
		}

		private void RBNext_Click(object sender, System.EventArgs e)
		{
			// Skipping leaves the word's status and pass flags untouched; display resets qindex
			// and moves index on to the next word.
			this.display();
		}

		private void afterwronganswer(string wronganwser,string rightanwser)
		{
			labelAnswer.ForeColor=Color.Blue;
			string warningStr = "错了！"+"\n   您的答案:"+wronganwser;
			this.labelAnswer.Text =warningStr+ "\n   正确答案:"+rightanwser;
			
			
			// Questions shown as choice types A or B lose a status level only under
			// Program.Degrade1, and C or D only under Program.Degrade2; the status never goes
			// below 0.
			if (PopQuesType=="A" || PopQuesType=="B") 
			{
				if(Program.Degrade1)
				{if(qword.Status>0)qword.Status-=1;labelAnswer.Text+="\n 记忆牢固度降低一级";}
			}
			
			if(PopQuesType=="C" || PopQuesType=="D")
			{
				if(Program.Degrade2)
				{if(qword.Status>0)qword.Status-=1;labelAnswer.Text+="\n 记忆牢固度降低一级";}
			}

			// NEXTINTERVAL1 applies only when QPauseWrong is off; the pause branch below sets
			// nextInterval to 0 and waits for Space instead.
			nextInterval = NEXTINTERVAL1;
			qword.WrongTimes+=1;
			this.labelAnswer.Text +="\n\n"+qword.Id;
			if(qword.Pron !=null && qword.Pron!="")
				this.labelAnswer.Text += " ["+qword.Pron+"]";
			this.labelAnswer.Text += "\n"+qword.Def;
			if(Program.QMode==2)
				QWordsArrayDel(qword.Id);

			//使用label显示结果 如果是多次键入错误，则会有扩大，所以限定label大小
			labelAnswer.Location = groupBox1.Location ;
			labelAnswer.MinimumSize = new System.Drawing.Size(groupBox1.Width,groupBox1.Height);	//禁止labelAnswer自动扩大size
			labelAnswer.AutoSize=true;
			labelAnswer.Visible=true;
			groupBox1.Visible=false;
			if(Program.QPauseWrong==true)
			{
				wait2Close=false;
				nextInterval = 0;
				labelAnswer.Text += "\n\n已暂停,按空格键继续......";
				this.timernum=0;          //reset the timer counter
				this.inWrongWait=true;
			}
			else
			{
				wait2Next=true;
				wait2Close=false;
				this.timernum=0;          //reset the timer counter
				this.inWrongWait=false;
			}
			AnswerRerange();
			this.Refresh();
		}
		
		private void afterrightanswer(string labelstring)
		{
			
			// Counts a right answer, passes the current question and lets IfStatusCanMoveup decide
			// whether the word leaves the list, with any QMode above 0 removing it anyway. The
			// next word then follows after NEXTINTERVAL0 ticks.
			Program.myrecord.NRight++;
			labelAnswer.ForeColor=SystemColors.ControlText;
			if(labelstring=="")
				labelstring="对了！";
			this.labelAnswer.Text = labelstring
				+"\n   正确答案:"+this.qword.ques[qindex].anwser;

			this.labelAnswer.Text +="\n\n"+qword.Id;
			if(qword.Pron !=null && qword.Pron!="")
				this.labelAnswer.Text += " ["+qword.Pron+"]";
			this.labelAnswer.Text += "\n"+qword.Def;
			qword.ques[qindex].Pass=true;
			qword.RightTimes += 1;			
			if(qword.IfStatusCanMoveup())
			{
				if(qword.Status<10)this.labelAnswer.Text += "\n\n该词已记住,记忆牢固度为"+(qword.Status+1).ToString()+"0%";
				else this.labelAnswer.Text +="\n\n该词已记住,记忆状态为[不用学习]";
				QWordsArrayDel(qword.Id);
			}
			else
			{
				if(Program.QMode>0)
					QWordsArrayDel(qword.Id);
			}
			this.nextInterval = NEXTINTERVAL0;
			//使用lable显示结果 
			labelAnswer.Location = groupBox1.Location ;
			labelAnswer.MinimumSize = new System.Drawing.Size(groupBox1.Width,groupBox1.Height);	//禁止labelAnswer自动扩大size
			labelAnswer.AutoSize=true;
			labelAnswer.Visible=true;
			groupBox1.Visible=false;
			wait2Next=true;
			wait2Close=false;
			timernum=0;          //reset the timer counter
			inWrongWait=false;
			AnswerRerange();
			this.Refresh();
		}

		private void A_Click(object sender, System.EventArgs e)
		{
			// All four choice buttons share this handler. A wrong pick reports the clicked
			// option's text against the text of the button named by RightRBName.
			Program.myrecord.NAnswer ++;
			if( (A.Checked && RightRBName=="A")| 
				(B.Checked && RightRBName=="B")|
				(C.Checked && RightRBName=="C")|
				(D.Checked && RightRBName=="D"))
				afterrightanswer("") ;
			else
			{
				RadioButton cRB=(RadioButton)sender;
				switch (RightRBName)
				{
					case "A":
						afterwronganswer(cRB.Text,A.Text);
						break;
					case "B":
						afterwronganswer(cRB.Text,B.Text);
						break;
					case "C":
						afterwronganswer(cRB.Text,C.Text);
						break;
					default:
						afterwronganswer(cRB.Text,D.Text);
						break;
				}
			}
		}

		private void ShowTypeDQues()
		{
			// Builds the typed-answer layout. QSimple keeps only "busy", "不知道" and "知道" at 25 px
			// spacing, otherwise all seven rating options are stacked 22 px apart from y=20, and
			// the group box ends 18 px below the answer row.
			this.A.Visible=false;
			this.B.Visible=false;
			this.C.Visible=false;
			this.D.Visible=false;
			this.textBox1.Visible=true;
			this.buttonSubmit.Visible=true;
			RBAnwser.Visible=true;
			
			if(Program.QSimple)
			{
				this.RBNext.Visible=false;	
				this.RBunknown.Visible=false;
				this.RBcanupgrade.Visible=false;
				this.RBNeverforget.Visible=false;
				this.RBnotime.Visible=true;
				this.RBuncertain.Visible=true;	
				this.RBknown.Visible=true;
				this.RBuncertain.Text="不知道";
				this.RBknown.Text="知道";
				this.RBuncertain.Location=new Point(RBuncertain.Location.X,RBnotime.Location.Y+25);
				this.RBknown.Location=new Point(RBknown.Location.X,RBuncertain.Location.Y+25);
				this.RBAnwser.Location=new Point(RBAnwser.Location.X,RBknown.Location.Y+25);
				this.textBox1.Location=new Point(textBox1.Location.X,RBAnwser.Location.Y);
				this.buttonSubmit.Location=new Point(buttonSubmit.Location.X,textBox1.Location.Y);
			}
			else
			{
				RBnotime.Location =new Point(12,20);
				RBNext.Location =new Point(12,RBnotime.Location.Y+22);	
				RBunknown.Location =new Point(12,RBNext.Location.Y+22);
				RBuncertain.Location =new Point(12,RBunknown.Location.Y+22);
				RBknown.Location =new Point(12,RBuncertain.Location.Y+22);
				RBcanupgrade.Location =new Point(12,RBknown.Location.Y+22);
				RBNeverforget.Location =new Point(12,RBcanupgrade.Location.Y+22);
				RBAnwser.Location =new Point(12,RBNeverforget.Location.Y+25);
				textBox1.Location=new Point(textBox1.Location.X,RBAnwser.Location.Y);
				buttonSubmit.Location=new Point(buttonSubmit.Location.X,textBox1.Location.Y);
				
				this.RBnotime.Visible=true;
				this.RBNext.Visible=true;
				this.RBunknown.Visible=true;
				this.RBuncertain.Visible=true;	
				this.RBknown.Visible=true;
				this.RBcanupgrade.Visible=true;
				this.RBNeverforget.Visible=true;
				this.RBuncertain.Text="嗯，学过，可不大记得了。";
				this.RBknown.Text="知道此题答案，不用回答了。";
			}
			this.groupBox1.Height = this.RBAnwser.Location.Y+this.RBAnwser.Height+18;
			buttonHint.Enabled=true;
		}
		private void ShowTypeAQues()
		{
			// The wait label is painted through DoEvents before getOptionWords and the three word
			// loads run. The choices are filled only when exactly three option words come back.
			labelwait.Visible=true;
			Application.DoEvents();
			string[] options = qword.getOptionWords();
			
			if(options.Length==3)
			{
				word[] words=new word[3];
				words[0]=new word(options[0]);
				words[1]=new word(options[1]);
				words[2]=new word(options[2]);

				string[] strDefs=new string[4];//word id and 3 other word's def
				// For a type "A" question the word id becomes the question and the choices are
				// definitions, with line breaks flattened to spaces; for other types the choices
				// are word ids. r places the correct entry; for example r=2 puts it on C, with
				// option words 1, 0 and 2 on A, B and D.
				if(qword.ques[qindex].type=="A")
				{
					this.labelQ.Text = qword.Id;
					strDefs[3]=qword.Def.Replace("\n"," ");
					strDefs[0]=words[0].Def.Replace("\n"," ");
					strDefs[1]=words[1].Def.Replace("\n"," ");
					strDefs[2]=words[2].Def.Replace("\n"," ");
					Random  rd =new Random(); 
					int r=rd.Next(4);
					switch (r)    {
						case 0: this.A.Text=strDefs[3];this.B.Text=strDefs[0];this.C.Text=strDefs[1];this.D.Text=strDefs[2];RightRBName="A";break;
						case 1: this.A.Text=strDefs[0];this.B.Text=strDefs[3];this.C.Text=strDefs[1];this.D.Text=strDefs[2];RightRBName="B";break;
						case 2: this.A.Text=strDefs[1];this.B.Text=strDefs[0];this.C.Text=strDefs[3];this.D.Text=strDefs[2];RightRBName="C";break;
						default: this.A.Text=strDefs[2];this.B.Text=strDefs[0];this.C.Text=strDefs[1];this.D.Text=strDefs[3];RightRBName="D";break;
					}
				}
				else//ques[ques].type="B"
				{
					strDefs[3]=qword.Id;
					strDefs[0]=words[0].Id;
					strDefs[1]=words[1].Id;
					strDefs[2]=words[2].Id;
					Random  rd =new Random(); 
					int r=rd.Next(4);
					switch (r)    {
						case 0: this.A.Text=strDefs[3];this.B.Text=strDefs[0];this.C.Text=strDefs[1];this.D.Text=strDefs[2];RightRBName="A";break;
						case 1: this.A.Text=strDefs[0];this.B.Text=strDefs[3];this.C.Text=strDefs[1];this.D.Text=strDefs[2];RightRBName="B";break;
						case 2: this.A.Text=strDefs[1];this.B.Text=strDefs[0];this.C.Text=strDefs[3];this.D.Text=strDefs[2];RightRBName="C";break;
						default: this.A.Text=strDefs[2];this.B.Text=strDefs[0];this.C.Text=strDefs[1];this.D.Text=strDefs[3];RightRBName="D";break;
					}
				}
			}

			labelwait.Visible=false;
			Graphics g=CreateGraphics();
			// Each choice is measured at the fixed 307 px maximum width and given 22 px per
			// wrapped line, so a definition filling 3 lines gets 66 px. The choices are then
			// stacked 3 px apart.
			SizeF layoutSize =new SizeF(this.A.MaximumSize.Width,this.Height);//除宽度定死外，给定高度只用于参考，用于Measure时确定文字位置实际可用宽度。
			int charactersFitted,linesFilled; 
			StringFormat sf=new StringFormat();
			g.MeasureString(A.Text,A.Font,layoutSize,sf,out charactersFitted,out linesFilled);
			A.Height=22*linesFilled;//linwspace =2
			A.Width=A.MaximumSize.Width;
			g.MeasureString(B.Text,A.Font,layoutSize,sf,out charactersFitted,out linesFilled);
			B.Height=22*linesFilled;
			B.Width=A.MaximumSize.Width;
			g.MeasureString(C.Text,A.Font,layoutSize,sf,out charactersFitted,out linesFilled);
			C.Height=22*linesFilled;
			C.Width=A.MaximumSize.Width;
			g.MeasureString(D.Text,A.Font,layoutSize,sf,out charactersFitted,out linesFilled);
			sf.Dispose();
			g.Dispose();
			D.Height=22*linesFilled;
			D.Width=A.MaximumSize.Width;
			A.Visible=true;
			B.Visible=true;
			C.Visible=true;
			D.Visible=true;

			this.A.Location =new Point(12,20);//redirect loction
			this.B.Location =new Point(12,A.Location.Y+A.Size.Height+3);
			this.C.Location =new Point(12,B.Location.Y+B.Size.Height+3);
			this.D.Location =new Point(12,C.Location.Y+C.Size.Height+3);
			this.RBAnwser.Visible=false;	
			this.textBox1.Visible=false;
			this.buttonSubmit.Visible=false;
			// QSimple hides every rating option, leaving only the four choices; otherwise skip,
			// unknown, remembered and never-forget are listed 22 px apart below D.
			if(Program.QSimple)
			{
				this.RBNext.Visible=false;
				this.RBnotime.Visible=false;
				this.RBNext.Visible=false;
				this.RBunknown.Visible=false;
				this.RBuncertain.Visible=false;	
				this.RBknown.Visible=false;
				this.RBcanupgrade.Visible=false;
				this.RBNeverforget.Visible=false;
				this.groupBox1.Height = this.D.Location.Y+this.D.Height+18;
			}
			else
			{
				this.RBNext.Location =new Point(12,D.Location.Y+D.Height+6);	
				this.RBunknown.Location =new Point(12,RBNext.Location.Y+22);
				this.RBcanupgrade.Location =new Point(12,RBunknown.Location.Y+22);
				this.RBNeverforget.Location =new Point(12,RBcanupgrade.Location.Y+22);
				this.RBnotime.Visible=false;
				this.RBknown.Visible=false;
				this.RBuncertain.Visible=false;
				this.RBAnwser.Visible=false;	
				this.textBox1.Visible=false;
				this.buttonSubmit.Visible=false;
				this.groupBox1.Height = this.RBNeverforget.Location.Y+this.RBNeverforget.Height+18;

			}
			// Hints are disabled because there is no typed answer to mask.
			buttonHint.Enabled=false;
		}

		private void buttonPlayWord_Click(object sender, System.EventArgs e)
		{
			// Plays the whole word's audio, separate from the per-question audio; ButtonRelocate
			// disables this button when the word has none.
			Mp3Player.PlayByteArray(this.qword.Audio);
		}
	}
}
