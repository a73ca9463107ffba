/*
 * Shows one word at a time from the reviewWords group in one of two modes. The full study panel
 * gives definitions, example sentences, audio buttons and a spelling box. The floating bar is
 * borderless, stays on top and cycles the word and its sentences on a timer. The caller sets
 * reviewWords, LearnMethod, firstform and miniShow before showing the form. Load then finds the
 * first word that has data and either calls display or switches to the bar. Navigation goes
 * through buttonNext_Click, buttonLast_Click and deletefromCurrentA, each of which moves index,
 * builds a new word object and calls display. Bar appearance is read from the Settings table in
 * the constructor and written back by each menu handler, while the bar's position and layout flags
 * go to an INI file. Program.myrecord counts open study windows and bars, and the two time helpers
 * save elapsed minutes when a count drops to zero.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.Data.OleDb;
using System.Runtime.Serialization.Formatters.Binary;

namespace LearnWords
{
	/// <summary>
	/// 单词学习与浮动条显示窗体。
	/// </summary>
	public class  StudyForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used with ReleaseCapture in labelBar_MouseDown so the bar, which has no border or
		/// caption in bar mode, can still be dragged with the mouse.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="SendMessage")]   
		public static   extern int SendMessage(IntPtr   hWnd,   int   Msg,   int   wParam,   int   lParam);     //发送信息

		/// <summary>
		/// Releases the mouse capture the label took on button-down, so the caption message sent
		/// next is handled by Windows as the start of a window drag.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="ReleaseCapture")]   
		public static extern bool ReleaseCapture();                        //释放鼠标捕获


		/// <summary>
		/// Sending WM_NCLBUTTONDOWN with HTCAPTION as wParam tells Windows the left button went
		/// down on the caption, which starts a normal window move.
		/// </summary>
		public const int   WM_NCLBUTTONDOWN   = 0XA1;   //定义鼠标左键按下信息的数值 
		public const int   HTCAPTION = 2;


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelBar;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox checkBoxPlayAudio;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.CheckBox checkBoxAuto;
		private System.Windows.Forms.CheckBox checkBoxAutoPlaySent;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.Label labelSentOrig2;
		private System.Windows.Forms.Button buttonPlaySent2;
		public System.Windows.Forms.Label labelSentOrig1;
		private System.Windows.Forms.Button buttonPlaySent1;
		public System.Windows.Forms.Label labelSentOrig0;
		private System.Windows.Forms.Button buttonPlaySent0;
		private System.Windows.Forms.CheckBox checkBoxAllAuto;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonLast;
		private System.Windows.Forms.TextBox textBoxPractice;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RichTextBox richTextBoxEngDef;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RichTextBox richTextBoxCnDef;
		public System.Windows.Forms.Label labelWord;
		private System.Windows.Forms.Button buttonPlayAudio;
		private System.Windows.Forms.Timer timerChangeWord;
		private System.Windows.Forms.Timer timerSentPlay;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem playAudioToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showSentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.Timer timerMiniShow;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem multiLinetoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem textColortoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem backColortoolStripMenuItem1;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem opacityToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Opacity5ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Opacity3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Opacity7ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Opacity1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showTranstoolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem playNowtoolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.Button buttonClearTxt;
		private System.Windows.Forms.Button buttonNotlearn;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.CheckBox checkBoxCorrectPlayAudio;
		private System.Windows.Forms.ToolStripMenuItem TransparentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem BorderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem AutoCentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem RepeattoolStripMenuItem;
		private System.Windows.Forms.ToolStripComboBox RepeatNtoolStripComboBox;
		private System.Windows.Forms.ToolStripMenuItem intervaltoolStripMenuItem;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxSeconds;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.CheckBox checkBoxWrongNotice;
        private System.Windows.Forms.Button button1;
		private System.Windows.Forms.CheckBox checkBoxDeleteConfirm;
		private System.Windows.Forms.CheckBox checkBoxNolearn;
		private System.Windows.Forms.ToolStripMenuItem ReFreshtoolStripMenuItem;
		private ToolStripMenuItem PausetoolStripMenuItem;
		private ToolStripMenuItem LasttoolStripMenuItem;
		private ToolStripMenuItem NexttoolStripMenuItem;
		private ToolStripMenuItem ToolStripMenuItemRemember;
		private Button buttonRemember;
		private PictureBox pictureBoxGoogle;
		private PictureBox pictureBoxCIBA;
		private LinkLabel linkLabelGoogle;
		private Label label1;
		private PictureBox pictureBoxCHINA;
		private PictureBox pictureBoxDict;
		private LinkLabel linkLabelAll;
		private Label labelCHINA;
		private Label labelCIBA;
		private ToolTip toolTip1;
		private Label labelStatus;
		private Label label5;
		private GroupBox groupBox4;
		private RadioButton radioButtonUse;
		private RadioButton radioButtonWrite;
		private RadioButton radioButtonListen;
		private RadioButton radioButtonRead;
		private Label label6;
		private ToolStripMenuItem showNmemonicMenuItem;
		private PictureBox pictureBox1;
        private PictureBox pictureBoxlogo;
		private RichTextBox textBoxMnemonic;
		/// <summary>
		/// Owner window. It supplies GenlearnWords, timerAutoQ, qformExist/qform and learnformN,
		/// and must be set before a timer ticks or a group ends, because those paths use it
		/// directly.
		/// </summary>
		public FirstForm firstform;
		/// <summary>
		/// Set by LocationChanged and cleared by the bar tick, so dragging the bar causes at most
		/// one INI write per tick instead of one per pixel moved.
		/// </summary>
		private bool locationChanged=false;
		/// <summary>
		/// Passed unchanged to firstform.GenlearnWords whenever a new group is drawn, and picks
		/// which empty-group message Load shows.
		/// </summary>
		public int LearnMethod=0;  //1:从头学习；2：复习，3：乱序学习
		/// <summary>
		/// Words in the current group. index stays within 0..Length-1, except one less right after a
		/// group is reselected, so that the next step shows its first (usable) word.
		/// </summary>
		public string[] reviewWords;
		/// <summary>
		/// Read by Load to decide whether to open straight into the bar. FormClosing uses it to
		/// decide which of the two window counters to decrement.
		/// </summary>
		public bool miniShow=false;  //浮动条单词显示模式

        /// <summary>
        /// Minimum seconds each bar item stays visible. It is loaded from Settings.MiniShowInterval
        /// and changed through the seconds combo; longer audio can stretch a single step beyond it.
        /// </summary>
        private int miniShowInterval = 6;
		/// <summary>
		/// Opacity to apply whenever the bar opens. RestoreForm forces Opacity to 1 for the big
		/// window, so the bar's chosen value is kept here between switches.
		/// </summary>
		private double lastOpacity =1;
		/// <summary>
		/// Once set, display stops prompting about words that cannot be looked up for the rest of
		/// this form's life, but it still removes them from the group.
		/// </summary>
		private bool Cannotfindnewword = false;  //网络查不到无法学习的词不再提示
		private word myword;    //单词
		private string currentWordId;  //当前单词的名称
		private Color savecolor;   //主窗体背景颜色
		/// <summary>
		/// Position of the current word in reviewWords; buttonNext_Click and buttonLast_Click wrap
		/// it at both ends.
		/// </summary>
		private int index;    //当前单词在数组中的下标
		/// <summary>
		/// Next sentence that timer2_Tick will play; it returns to 0 after the last sentence, so
		/// auto reading loops over the word's sentences.
		/// </summary>
		private int sentindex; //当前例句在word类的sent中是下标
		/// <summary>
		/// Bar cycle state: 0 means the next tick fetches the next word, and k of 1 or more shows
		/// sentence k-1.
		/// </summary>
		private int miniShowItem; //浮动条模式当前显示项：0单词，1起为例句序号
		/// <summary>
		/// What the replay menu plays: 0 is the word's audio, and k is the audio of sentence k-1,
		/// matching the item last shown on the bar.
		/// </summary>
		private int nowPlay;     //当前停留的显示项，供朗读例句和单词用
		/// <summary>
		/// Replays already done for the current bar item. The tick compares it with Repeatset and
		/// resets it to 0 when the bar moves on.
		/// </summary>
		private int miniShowRepeat;  //轮换式浮动窗体模式中朗读单词已复读过的次数
		/// <summary>
		/// Completed passes through the group in bar mode. When it reaches Program.GroupShowTimes,
		/// buttonNext_Click draws a new group.
		/// </summary>
		private int ShownTimes;    //显示单词次数计数器
		private int Repeatset; //复读设置
		/// <summary>
		/// Set by the bar tick when a question window is open. At the next step buttonNext_Click
		/// then ends the group at once and does not trigger another auto question.
		/// </summary>
		private bool QuestionPoped;  //问题已经跳出了一次，让窗体显示一组单词后自动作为关闭的标志
		/// <summary>
		/// True while the bar's context menu is open; the bar tick returns early so the text does
		/// not change under the menu.
		/// </summary>
		private bool BarMenuActive = false; //是否正在显示浮动条菜单（是则自动循环暂停）
		/// <summary>
		/// True once Load has added this window to Nstudyform or Nviewform. FormClosing only
		/// decrements when it is true, so a window closed by Load before counting leaves the counts
		/// balanced.
		/// </summary>
		private bool counted = false;  //本窗体已计入学习窗或浮动条计数
		public StudyForm()
		{
			// Must run first, because everything below writes to controls it creates.
			InitializeComponent();

			DataSet ds;
			// Settings is treated as a single row; the updates elsewhere have no WHERE clause and
			// change every row.
			ds = word.mydb.GetDataList("select * from Settings");
			if (ds.Tables[0].Rows.Count == 0)
			{
				// After inserting the row, the designer defaults stay in effect for this session;
				// the next form reads the new row.
				word.mydb.update("insert into settings (ID) values (true)");
			}
			else
			{
				// A missing column, a DBNull in a non-blob field or a failed cast aborts the rest
				// of the block. Settings applied before the failure stay, and the remaining ones
				// keep their designer defaults.
				try
				{  //读取浮动条的字体、颜色、透明度、朗读、次数等参数
                    MemoryStream stream = new MemoryStream();
                    Font f = null;
					// The casts below must match the column types: Opacity unboxes as float
					// (single), MiniShowInterval as byte, the flags as bool, and Setnum1 is parsed
					// as a short.
					ds = word.mydb.GetDataList("select top 1 MiniShowFont,ForeColor,BackColor,Opacity,ShowOrig,ShowTrans,PlayAudio,MiniShowInterval,Opt2,Opt3,opt9,Setnum1 from Settings");
					// These blobs are the BinaryFormatter output written by the font and color
					// menu handlers. Both sides must keep the same serialized types. A blob stays
					// empty until its font or colour is chosen, and then the default is kept.
					BinaryFormatter deserializer = new BinaryFormatter();
					byte[] b=ds.Tables[0].Rows[0]["MiniShowFont"] as byte[];
					if(b!=null)
					{
						// Each blob gets its own stream at position 0, so one Deserialize call
						// reads exactly one object.
						stream = new MemoryStream(b);
						stream.Position = 0;
						f = (Font)deserializer.Deserialize(stream);
						labelBar.Font = f;
					}

					b=ds.Tables[0].Rows[0]["ForeColor"] as byte[];
					Color c;
					if(b!=null)
					{
						stream = new MemoryStream(b);
						stream.Position = 0;
						c =(Color)deserializer.Deserialize(stream);
						labelBar.ForeColor = c;
					}

					b=ds.Tables[0].Rows[0]["BackColor"] as byte[];
					if(b!=null)
					{
						stream = new MemoryStream(b);
						stream.Position = 0;
						c =(Color)deserializer.Deserialize(stream);
						labelBar.BackColor = c;
					}
                    
					// Unboxing requires the stored type to be exactly single; a double column
					// would throw and skip every setting after this one. MiniShow applies
					// lastOpacity when the bar opens.
					lastOpacity =(float)ds.Tables[0].Rows[0]["Opacity"];
					if(miniShow){Opacity = lastOpacity;}
					checkBoxPlayAudio.Checked = (bool)ds.Tables[0].Rows[0]["PlayAudio"];
					playAudioToolStripMenuItem.Checked = checkBoxPlayAudio.Checked;
					// A byte column limits the interval to 0..255 seconds. Its text is then shown
					// in the seconds combo.
					miniShowInterval = (byte)ds.Tables[0].Rows[0]["MiniShowInterval"];
					toolStripComboBoxSeconds.Text = miniShowInterval.ToString();
					showSentToolStripMenuItem.Checked = (bool)ds.Tables[0].Rows[0]["ShowOrig"];
					showTranstoolStripMenuItem.Checked =(bool)ds.Tables[0].Rows[0]["ShowTrans"];
                    showNmemonicMenuItem.Checked=(bool)ds.Tables[0].Rows[0]["opt9"];
                    TransparentToolStripMenuItem.Checked=(bool)ds.Tables[0].Rows[0]["Opt3"];
							// Setting Checked in code does not raise Click, so the border style is
							// applied here by hand to match the flag.
							BorderToolStripMenuItem.Checked =(bool)ds.Tables[0].Rows[0]["Opt2"];
					if(BorderToolStripMenuItem.Checked)
					{labelBar.BorderStyle =BorderStyle.FixedSingle;}
					else
					{labelBar.BorderStyle =BorderStyle.None;}
					// Setnum1 is used as an index into the five repeat choices 0..4. An
					// out-of-range value throws and ends up in the empty catch.
					Repeatset =short.Parse(ds.Tables[0].Rows[0]["Setnum1"].ToString());
					RepeatNtoolStripComboBox.SelectedItem = RepeatNtoolStripComboBox.Items[Repeatset];
				}
				catch{};
			}
            ds.Dispose();
		}

		/// <summary>
		/// The components container owns the three timers, the context menu and the tooltip, so
		/// disposing it stops and frees them.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Designer-built layout. The spelling button is wired to buttonClearTxt_Click_1 and is the
		/// AcceptButton, so Enter in the practice box checks the spelling. KeyPreview lets
		/// StudyForm_KeyDown see arrow and page keys first, and the seconds combo reports changes
		/// through SelectedIndexChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudyForm));
			this.labelBar = new System.Windows.Forms.Label();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.playNowtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemRemember = new System.Windows.Forms.ToolStripMenuItem();
			this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LasttoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.NexttoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PausetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.playAudioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RepeattoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RepeatNtoolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.showNmemonicMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showSentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showTranstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.intervaltoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBoxSeconds = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.multiLinetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.textColortoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backColortoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.fontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.BorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AutoCentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.opacityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Opacity5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Opacity3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Opacity7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Opacity1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TransparentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ReFreshtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.textBoxMnemonic = new System.Windows.Forms.RichTextBox();
			this.pictureBoxlogo = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.radioButtonUse = new System.Windows.Forms.RadioButton();
			this.radioButtonWrite = new System.Windows.Forms.RadioButton();
			this.radioButtonListen = new System.Windows.Forms.RadioButton();
			this.radioButtonRead = new System.Windows.Forms.RadioButton();
			this.labelStatus = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.labelCIBA = new System.Windows.Forms.Label();
			this.labelCHINA = new System.Windows.Forms.Label();
			this.linkLabelAll = new System.Windows.Forms.LinkLabel();
			this.pictureBoxCHINA = new System.Windows.Forms.PictureBox();
			this.linkLabelGoogle = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonRemember = new System.Windows.Forms.Button();
			this.pictureBoxDict = new System.Windows.Forms.PictureBox();
			this.checkBoxNolearn = new System.Windows.Forms.CheckBox();
			this.pictureBoxCIBA = new System.Windows.Forms.PictureBox();
			this.checkBoxDeleteConfirm = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.checkBoxWrongNotice = new System.Windows.Forms.CheckBox();
			this.pictureBoxGoogle = new System.Windows.Forms.PictureBox();
			this.checkBoxCorrectPlayAudio = new System.Windows.Forms.CheckBox();
			this.buttonNotlearn = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.checkBoxPlayAudio = new System.Windows.Forms.CheckBox();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.checkBoxAuto = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoPlaySent = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.labelSentOrig2 = new System.Windows.Forms.Label();
			this.buttonPlaySent2 = new System.Windows.Forms.Button();
			this.labelSentOrig1 = new System.Windows.Forms.Label();
			this.buttonPlaySent1 = new System.Windows.Forms.Button();
			this.labelSentOrig0 = new System.Windows.Forms.Label();
			this.buttonPlaySent0 = new System.Windows.Forms.Button();
			this.checkBoxAllAuto = new System.Windows.Forms.CheckBox();
			this.buttonClearTxt = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonLast = new System.Windows.Forms.Button();
			this.textBoxPractice = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.richTextBoxEngDef = new System.Windows.Forms.RichTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.richTextBoxCnDef = new System.Windows.Forms.RichTextBox();
			this.labelWord = new System.Windows.Forms.Label();
			this.buttonPlayAudio = new System.Windows.Forms.Button();
			this.timerChangeWord = new System.Windows.Forms.Timer(this.components);
			this.timerSentPlay = new System.Windows.Forms.Timer(this.components);
			this.timerMiniShow = new System.Windows.Forms.Timer(this.components);
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.contextMenuStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxlogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCHINA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDict)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCIBA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGoogle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelBar
			// 
			this.labelBar.AutoSize = true;
			this.labelBar.BackColor = System.Drawing.Color.Blue;
			this.labelBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelBar.ContextMenuStrip = this.contextMenuStrip1;
			this.labelBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBar.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.labelBar.Location = new System.Drawing.Point(0, 0);
			this.labelBar.Name = "labelBar";
			this.labelBar.Size = new System.Drawing.Size(53, 22);
			this.labelBar.TabIndex = 1;
			this.labelBar.Text = "label1";
			this.labelBar.Visible = false;
			this.labelBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelBar_MouseDown);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.playNowtoolStripMenuItem,
			this.ToolStripMenuItemRemember,
			this.restoreToolStripMenuItem,
			this.LasttoolStripMenuItem,
			this.NexttoolStripMenuItem,
			this.PausetoolStripMenuItem,
			this.toolStripSeparator2,
			this.playAudioToolStripMenuItem,
			this.RepeattoolStripMenuItem,
			this.showNmemonicMenuItem,
			this.showSentToolStripMenuItem,
			this.showTranstoolStripMenuItem,
			this.intervaltoolStripMenuItem,
			this.toolStripSeparator1,
			this.toolStripMenuItem1,
			this.ReFreshtoolStripMenuItem,
			this.exitToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(155, 346);
			this.contextMenuStrip1.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
			this.contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
			// 
			// playNowtoolStripMenuItem
			// 
			this.playNowtoolStripMenuItem.Image = global::LearnWords.Properties.Resources.audio161;
			this.playNowtoolStripMenuItem.Name = "playNowtoolStripMenuItem";
			this.playNowtoolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.playNowtoolStripMenuItem.Text = "播放读音";
			this.playNowtoolStripMenuItem.Click += new System.EventHandler(this.playNowtoolStripMenuItem_Click);
			// 
			// ToolStripMenuItemRemember
			// 
			this.ToolStripMenuItemRemember.Image = global::LearnWords.Properties.Resources.Y001_06;
			this.ToolStripMenuItemRemember.Name = "ToolStripMenuItemRemember";
			this.ToolStripMenuItemRemember.Size = new System.Drawing.Size(154, 22);
			this.ToolStripMenuItemRemember.Text = "已记住该词";
			this.ToolStripMenuItemRemember.Click += new System.EventHandler(this.ToolStripMenuItemRemember_Click);
			// 
			// restoreToolStripMenuItem
			// 
			this.restoreToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("restoreToolStripMenuItem.Image")));
			this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
			this.restoreToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.restoreToolStripMenuItem.Text = "大窗显示(双击)";
			this.restoreToolStripMenuItem.Click += new System.EventHandler(this.RestoreForm);
			// 
			// LasttoolStripMenuItem
			// 
			this.LasttoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("LasttoolStripMenuItem.Image")));
			this.LasttoolStripMenuItem.Name = "LasttoolStripMenuItem";
			this.LasttoolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.LasttoolStripMenuItem.Text = "上一个[PgUp]";
			this.LasttoolStripMenuItem.Click += new System.EventHandler(this.buttonLast_Click);
			// 
			// NexttoolStripMenuItem
			// 
			this.NexttoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("NexttoolStripMenuItem.Image")));
			this.NexttoolStripMenuItem.Name = "NexttoolStripMenuItem";
			this.NexttoolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.NexttoolStripMenuItem.Text = "下一个[PgDn]";
			this.NexttoolStripMenuItem.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// PausetoolStripMenuItem
			// 
			this.PausetoolStripMenuItem.Name = "PausetoolStripMenuItem";
			this.PausetoolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.PausetoolStripMenuItem.Text = "暂停自动播放";
			this.PausetoolStripMenuItem.Click += new System.EventHandler(this.PausetoolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(151, 6);
			// 
			// playAudioToolStripMenuItem
			// 
			this.playAudioToolStripMenuItem.Checked = true;
			this.playAudioToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.playAudioToolStripMenuItem.Name = "playAudioToolStripMenuItem";
			this.playAudioToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.playAudioToolStripMenuItem.Text = "自动播放读音";
			this.playAudioToolStripMenuItem.Click += new System.EventHandler(this.playAudioToolStripMenuItem_Click);
			// 
			// RepeattoolStripMenuItem
			// 
			this.RepeattoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.RepeatNtoolStripComboBox});
			this.RepeattoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("RepeattoolStripMenuItem.Image")));
			this.RepeattoolStripMenuItem.Name = "RepeattoolStripMenuItem";
			this.RepeattoolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.RepeattoolStripMenuItem.Text = "复读次数";
			// 
			// RepeatNtoolStripComboBox
			// 
			this.RepeatNtoolStripComboBox.AutoSize = false;
			this.RepeatNtoolStripComboBox.Items.AddRange(new object[] {
			"0",
			"1",
			"2",
			"3",
			"4"});
			this.RepeatNtoolStripComboBox.Name = "RepeatNtoolStripComboBox";
			this.RepeatNtoolStripComboBox.Size = new System.Drawing.Size(40, 23);
			this.RepeatNtoolStripComboBox.Text = "0";
			this.RepeatNtoolStripComboBox.TextChanged += new System.EventHandler(this.RepeatNtoolStripComboBox_TextChanged);
			// 
			// showNmemonicMenuItem
			// 
			this.showNmemonicMenuItem.Name = "showNmemonicMenuItem";
			this.showNmemonicMenuItem.Size = new System.Drawing.Size(154, 22);
			this.showNmemonicMenuItem.Text = "显示助记法";
			this.showNmemonicMenuItem.Click += new System.EventHandler(this.showNmemonicMenuItem_Click);
			// 
			// showSentToolStripMenuItem
			// 
			this.showSentToolStripMenuItem.Name = "showSentToolStripMenuItem";
			this.showSentToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.showSentToolStripMenuItem.Text = "显示英文例句";
			this.showSentToolStripMenuItem.Click += new System.EventHandler(this.showSentToolStripMenuItem_Click);
			// 
			// showTranstoolStripMenuItem
			// 
			this.showTranstoolStripMenuItem.Name = "showTranstoolStripMenuItem";
			this.showTranstoolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.showTranstoolStripMenuItem.Text = "显示中文例句";
			this.showTranstoolStripMenuItem.Click += new System.EventHandler(this.showTranstoolStripMenuItem_Click);
			// 
			// intervaltoolStripMenuItem
			// 
			this.intervaltoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripComboBoxSeconds});
			this.intervaltoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("intervaltoolStripMenuItem.Image")));
			this.intervaltoolStripMenuItem.Name = "intervaltoolStripMenuItem";
			this.intervaltoolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.intervaltoolStripMenuItem.Text = "更换间隔(秒)";
			// 
			// toolStripComboBoxSeconds
			// 
			this.toolStripComboBoxSeconds.AutoSize = false;
			this.toolStripComboBoxSeconds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBoxSeconds.Items.AddRange(new object[] {
			"6",
			"8",
			"10",
			"15",
			"20",
			"30"});
			this.toolStripComboBoxSeconds.Name = "toolStripComboBoxSeconds";
			this.toolStripComboBoxSeconds.Size = new System.Drawing.Size(40, 23);
			this.toolStripComboBoxSeconds.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxSeconds_SelectedIndexChanged);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(151, 6);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.multiLinetoolStripMenuItem,
			this.toolStripSeparator3,
			this.textColortoolStripMenuItem,
			this.backColortoolStripMenuItem1,
			this.fontToolStripMenuItem,
			this.toolStripSeparator4,
			this.BorderToolStripMenuItem,
			this.AutoCentToolStripMenuItem,
			this.opacityToolStripMenuItem,
			this.TransparentToolStripMenuItem});
			this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(154, 22);
			this.toolStripMenuItem1.Text = "外观设置";
			// 
			// multiLinetoolStripMenuItem
			// 
			this.multiLinetoolStripMenuItem.Name = "multiLinetoolStripMenuItem";
			this.multiLinetoolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.multiLinetoolStripMenuItem.Text = "例句分行显示";
			this.multiLinetoolStripMenuItem.Click += new System.EventHandler(this.multiLinetoolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(143, 6);
			// 
			// textColortoolStripMenuItem
			// 
			this.textColortoolStripMenuItem.Name = "textColortoolStripMenuItem";
			this.textColortoolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.textColortoolStripMenuItem.Text = "文字颜色...";
			this.textColortoolStripMenuItem.Click += new System.EventHandler(this.textColortoolStripMenuItem_Click);
			// 
			// backColortoolStripMenuItem1
			// 
			this.backColortoolStripMenuItem1.Name = "backColortoolStripMenuItem1";
			this.backColortoolStripMenuItem1.Size = new System.Drawing.Size(146, 22);
			this.backColortoolStripMenuItem1.Text = "背景颜色...";
			this.backColortoolStripMenuItem1.Click += new System.EventHandler(this.backColortoolStripMenuItem1_Click);
			// 
			// fontToolStripMenuItem
			// 
			this.fontToolStripMenuItem.Name = "fontToolStripMenuItem";
			this.fontToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.fontToolStripMenuItem.Text = "字体...";
			this.fontToolStripMenuItem.Click += new System.EventHandler(this.fontToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(143, 6);
			// 
			// BorderToolStripMenuItem
			// 
			this.BorderToolStripMenuItem.Name = "BorderToolStripMenuItem";
			this.BorderToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.BorderToolStripMenuItem.Text = "显示边框";
			this.BorderToolStripMenuItem.Click += new System.EventHandler(this.BorderToolStripMenuItem_Click);
			// 
			// AutoCentToolStripMenuItem
			// 
			this.AutoCentToolStripMenuItem.Name = "AutoCentToolStripMenuItem";
			this.AutoCentToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.AutoCentToolStripMenuItem.Text = "水平居中";
			this.AutoCentToolStripMenuItem.Click += new System.EventHandler(this.AutoCentToolStripMenuItem_Click);
			// 
			// opacityToolStripMenuItem
			// 
			this.opacityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.Opacity5ToolStripMenuItem,
			this.Opacity3ToolStripMenuItem,
			this.Opacity7ToolStripMenuItem,
			this.Opacity1ToolStripMenuItem});
			this.opacityToolStripMenuItem.Name = "opacityToolStripMenuItem";
			this.opacityToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.opacityToolStripMenuItem.Text = "整体透明度";
			// 
			// Opacity5ToolStripMenuItem
			// 
			this.Opacity5ToolStripMenuItem.Name = "Opacity5ToolStripMenuItem";
			this.Opacity5ToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
			this.Opacity5ToolStripMenuItem.Text = "50% 透明";
			this.Opacity5ToolStripMenuItem.Click += new System.EventHandler(this.Opacity5ToolStripMenuItem_Click);
			// 
			// Opacity3ToolStripMenuItem
			// 
			this.Opacity3ToolStripMenuItem.Name = "Opacity3ToolStripMenuItem";
			this.Opacity3ToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
			this.Opacity3ToolStripMenuItem.Text = "30% 透明";
			this.Opacity3ToolStripMenuItem.Click += new System.EventHandler(this.Opacity3toolStripMenuItem_Click);
			// 
			// Opacity7ToolStripMenuItem
			// 
			this.Opacity7ToolStripMenuItem.Name = "Opacity7ToolStripMenuItem";
			this.Opacity7ToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
			this.Opacity7ToolStripMenuItem.Text = "70% 透明";
			this.Opacity7ToolStripMenuItem.Click += new System.EventHandler(this.Opacity7ToolStripMenuItem_Click);
			// 
			// Opacity1ToolStripMenuItem
			// 
			this.Opacity1ToolStripMenuItem.Name = "Opacity1ToolStripMenuItem";
			this.Opacity1ToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
			this.Opacity1ToolStripMenuItem.Text = "不透明";
			this.Opacity1ToolStripMenuItem.Click += new System.EventHandler(this.Opacity1ToolStripMenuItem_Click);
			// 
			// TransparentToolStripMenuItem
			// 
			this.TransparentToolStripMenuItem.Name = "TransparentToolStripMenuItem";
			this.TransparentToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.TransparentToolStripMenuItem.Text = "背景无色透明";
			this.TransparentToolStripMenuItem.Click += new System.EventHandler(this.TransparentToolStripMenuItem_Click);
			// 
			// ReFreshtoolStripMenuItem
			// 
			this.ReFreshtoolStripMenuItem.Image = global::LearnWords.Properties.Resources.R001_39;
			this.ReFreshtoolStripMenuItem.Name = "ReFreshtoolStripMenuItem";
			this.ReFreshtoolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.ReFreshtoolStripMenuItem.Text = "重选一批单词";
			this.ReFreshtoolStripMenuItem.Click += new System.EventHandler(this.ReFreshtoolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Image = global::LearnWords.Properties.Resources.X001_05;
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.exitToolStripMenuItem.Text = "关闭浮动条";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel1.Controls.Add(this.textBoxMnemonic);
			this.panel1.Controls.Add(this.pictureBoxlogo);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.groupBox4);
			this.panel1.Controls.Add(this.labelStatus);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.labelCIBA);
			this.panel1.Controls.Add(this.labelCHINA);
			this.panel1.Controls.Add(this.linkLabelAll);
			this.panel1.Controls.Add(this.pictureBoxCHINA);
			this.panel1.Controls.Add(this.linkLabelGoogle);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.buttonRemember);
			this.panel1.Controls.Add(this.pictureBoxDict);
			this.panel1.Controls.Add(this.checkBoxNolearn);
			this.panel1.Controls.Add(this.pictureBoxCIBA);
			this.panel1.Controls.Add(this.checkBoxDeleteConfirm);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.checkBoxWrongNotice);
			this.panel1.Controls.Add(this.pictureBoxGoogle);
			this.panel1.Controls.Add(this.checkBoxCorrectPlayAudio);
			this.panel1.Controls.Add(this.buttonNotlearn);
			this.panel1.Controls.Add(this.buttonDelete);
			this.panel1.Controls.Add(this.buttonEdit);
			this.panel1.Controls.Add(this.checkBoxPlayAudio);
			this.panel1.Controls.Add(this.numericUpDown1);
			this.panel1.Controls.Add(this.checkBoxAuto);
			this.panel1.Controls.Add(this.checkBoxAutoPlaySent);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.checkBoxAllAuto);
			this.panel1.Controls.Add(this.buttonClearTxt);
			this.panel1.Controls.Add(this.buttonNext);
			this.panel1.Controls.Add(this.buttonLast);
			this.panel1.Controls.Add(this.textBoxPractice);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.richTextBoxEngDef);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.richTextBoxCnDef);
			this.panel1.Controls.Add(this.labelWord);
			this.panel1.Controls.Add(this.buttonPlayAudio);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 22);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(502, 596);
			this.panel1.TabIndex = 0;
			this.panel1.DoubleClick += new System.EventHandler(this.panel1_DoubleClick);
			// 
			// textBoxMnemonic
			// 
			this.textBoxMnemonic.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxMnemonic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxMnemonic.Location = new System.Drawing.Point(55, 417);
			this.textBoxMnemonic.Name = "textBoxMnemonic";
			this.textBoxMnemonic.ReadOnly = true;
			this.textBoxMnemonic.Size = new System.Drawing.Size(435, 40);
			this.textBoxMnemonic.TabIndex = 48;
			this.textBoxMnemonic.Text = "";
			// 
			// pictureBoxlogo
			// 
			this.pictureBoxlogo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxlogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxlogo.Image")));
			this.pictureBoxlogo.Location = new System.Drawing.Point(400, 194);
			this.pictureBoxlogo.Name = "pictureBoxlogo";
			this.pictureBoxlogo.Size = new System.Drawing.Size(85, 40);
			this.pictureBoxlogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxlogo.TabIndex = 88;
			this.pictureBoxlogo.TabStop = false;
			this.pictureBoxlogo.Click += new System.EventHandler(this.pictureBoxlogo_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::LearnWords.Properties.Resources.wi0063_24;
			this.pictureBox1.Location = new System.Drawing.Point(17, 417);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(24, 24);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 87;
			this.pictureBox1.TabStop = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 444);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 13);
			this.label6.TabIndex = 15;
			this.label6.Text = "助记";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.radioButtonUse);
			this.groupBox4.Controls.Add(this.radioButtonWrite);
			this.groupBox4.Controls.Add(this.radioButtonListen);
			this.groupBox4.Controls.Add(this.radioButtonRead);
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(19, 547);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(289, 35);
			this.groupBox4.TabIndex = 28;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "目标";
			// 
			// radioButtonUse
			// 
			this.radioButtonUse.AutoSize = true;
			this.radioButtonUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonUse.ForeColor = System.Drawing.SystemColors.Highlight;
			this.radioButtonUse.Location = new System.Drawing.Point(213, 11);
			this.radioButtonUse.Name = "radioButtonUse";
			this.radioButtonUse.Size = new System.Drawing.Size(49, 17);
			this.radioButtonUse.TabIndex = 3;
			this.radioButtonUse.Text = "用通";
			this.radioButtonUse.UseVisualStyleBackColor = true;
			this.radioButtonUse.CheckedChanged += new System.EventHandler(this.radioButtonListen_CheckedChanged);
			// 
			// radioButtonWrite
			// 
			this.radioButtonWrite.AutoSize = true;
			this.radioButtonWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonWrite.ForeColor = System.Drawing.SystemColors.Highlight;
			this.radioButtonWrite.Location = new System.Drawing.Point(152, 11);
			this.radioButtonWrite.Name = "radioButtonWrite";
			this.radioButtonWrite.Size = new System.Drawing.Size(49, 17);
			this.radioButtonWrite.TabIndex = 2;
			this.radioButtonWrite.Text = "写通";
			this.radioButtonWrite.UseVisualStyleBackColor = true;
			this.radioButtonWrite.CheckedChanged += new System.EventHandler(this.radioButtonListen_CheckedChanged);
			// 
			// radioButtonListen
			// 
			this.radioButtonListen.AutoSize = true;
			this.radioButtonListen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonListen.ForeColor = System.Drawing.SystemColors.Highlight;
			this.radioButtonListen.Location = new System.Drawing.Point(91, 11);
			this.radioButtonListen.Name = "radioButtonListen";
			this.radioButtonListen.Size = new System.Drawing.Size(49, 17);
			this.radioButtonListen.TabIndex = 1;
			this.radioButtonListen.Text = "听通";
			this.radioButtonListen.UseVisualStyleBackColor = true;
			this.radioButtonListen.CheckedChanged += new System.EventHandler(this.radioButtonListen_CheckedChanged);
			// 
			// radioButtonRead
			// 
			this.radioButtonRead.AutoSize = true;
			this.radioButtonRead.Checked = true;
			this.radioButtonRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonRead.ForeColor = System.Drawing.SystemColors.Highlight;
			this.radioButtonRead.Location = new System.Drawing.Point(30, 12);
			this.radioButtonRead.Name = "radioButtonRead";
			this.radioButtonRead.Size = new System.Drawing.Size(49, 17);
			this.radioButtonRead.TabIndex = 0;
			this.radioButtonRead.TabStop = true;
			this.radioButtonRead.Text = "看通";
			this.radioButtonRead.UseVisualStyleBackColor = true;
			this.radioButtonRead.CheckedChanged += new System.EventHandler(this.radioButtonListen_CheckedChanged);
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStatus.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelStatus.Location = new System.Drawing.Point(360, 559);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(40, 16);
			this.labelStatus.TabIndex = 30;
			this.labelStatus.Text = "初学";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label5.Location = new System.Drawing.Point(314, 559);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(44, 16);
			this.label5.TabIndex = 29;
			this.label5.Text = "状态:";
			// 
			// labelCIBA
			// 
			this.labelCIBA.AutoSize = true;
			this.labelCIBA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCIBA.ForeColor = System.Drawing.Color.Blue;
			this.labelCIBA.Location = new System.Drawing.Point(167, 392);
			this.labelCIBA.Name = "labelCIBA";
			this.labelCIBA.Size = new System.Drawing.Size(31, 13);
			this.labelCIBA.TabIndex = 11;
			this.labelCIBA.Text = "词霸";
			this.labelCIBA.Click += new System.EventHandler(this.pictureBoxCIBA_Click);
			// 
			// labelCHINA
			// 
			this.labelCHINA.AutoSize = true;
			this.labelCHINA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCHINA.ForeColor = System.Drawing.Color.Blue;
			this.labelCHINA.Location = new System.Drawing.Point(313, 392);
			this.labelCHINA.Name = "labelCHINA";
			this.labelCHINA.Size = new System.Drawing.Size(55, 13);
			this.labelCHINA.TabIndex = 13;
			this.labelCHINA.Text = "双语新闻";
			this.labelCHINA.Click += new System.EventHandler(this.pictureBoxCHINA_Click);
			// 
			// linkLabelAll
			// 
			this.linkLabelAll.AutoSize = true;
			this.linkLabelAll.Location = new System.Drawing.Point(431, 392);
			this.linkLabelAll.Name = "linkLabelAll";
			this.linkLabelAll.Size = new System.Drawing.Size(55, 13);
			this.linkLabelAll.TabIndex = 14;
			this.linkLabelAll.TabStop = true;
			this.linkLabelAll.Text = "全部打开";
			this.linkLabelAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAll_LinkClicked);
			// 
			// pictureBoxCHINA
			// 
			this.pictureBoxCHINA.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCHINA.Image")));
			this.pictureBoxCHINA.Location = new System.Drawing.Point(367, 388);
			this.pictureBoxCHINA.Name = "pictureBoxCHINA";
			this.pictureBoxCHINA.Size = new System.Drawing.Size(55, 20);
			this.pictureBoxCHINA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxCHINA.TabIndex = 86;
			this.pictureBoxCHINA.TabStop = false;
			this.pictureBoxCHINA.Click += new System.EventHandler(this.pictureBoxCHINA_Click);
			// 
			// linkLabelGoogle
			// 
			this.linkLabelGoogle.AutoSize = true;
			this.linkLabelGoogle.Location = new System.Drawing.Point(228, 392);
			this.linkLabelGoogle.Name = "linkLabelGoogle";
			this.linkLabelGoogle.Size = new System.Drawing.Size(31, 13);
			this.linkLabelGoogle.TabIndex = 12;
			this.linkLabelGoogle.TabStop = true;
			this.linkLabelGoogle.Text = "图片";
			this.linkLabelGoogle.Click += new System.EventHandler(this.pictureBoxGoogle_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 392);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(79, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "此词更多信息";
			// 
			// buttonRemember
			// 
			this.buttonRemember.Image = global::LearnWords.Properties.Resources.Y001_06;
			this.buttonRemember.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonRemember.Location = new System.Drawing.Point(246, 495);
			this.buttonRemember.Name = "buttonRemember";
			this.buttonRemember.Size = new System.Drawing.Size(78, 23);
			this.buttonRemember.TabIndex = 23;
			this.buttonRemember.Text = "已记住";
			this.buttonRemember.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonRemember.UseVisualStyleBackColor = true;
			this.buttonRemember.Click += new System.EventHandler(this.buttonRemember_Click);
			this.buttonRemember.MouseEnter += new System.EventHandler(this.buttonRemember_MouseEnter);
			// 
			// pictureBoxDict
			// 
			this.pictureBoxDict.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDict.Image")));
			this.pictureBoxDict.Location = new System.Drawing.Point(94, 390);
			this.pictureBoxDict.Name = "pictureBoxDict";
			this.pictureBoxDict.Size = new System.Drawing.Size(60, 16);
			this.pictureBoxDict.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxDict.TabIndex = 85;
			this.pictureBoxDict.TabStop = false;
			this.pictureBoxDict.Click += new System.EventHandler(this.pictureBoxDict_Click);
			// 
			// checkBoxNolearn
			// 
			this.checkBoxNolearn.AutoSize = true;
			this.checkBoxNolearn.Checked = true;
			this.checkBoxNolearn.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxNolearn.Location = new System.Drawing.Point(19, 524);
			this.checkBoxNolearn.Name = "checkBoxNolearn";
			this.checkBoxNolearn.Size = new System.Drawing.Size(170, 17);
			this.checkBoxNolearn.TabIndex = 21;
			this.checkBoxNolearn.Text = "设置词汇不学习前需要确认";
			this.checkBoxNolearn.UseVisualStyleBackColor = true;
			// 
			// pictureBoxCIBA
			// 
			this.pictureBoxCIBA.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCIBA.Image")));
			this.pictureBoxCIBA.Location = new System.Drawing.Point(199, 392);
			this.pictureBoxCIBA.Name = "pictureBoxCIBA";
			this.pictureBoxCIBA.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxCIBA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxCIBA.TabIndex = 84;
			this.pictureBoxCIBA.TabStop = false;
			this.pictureBoxCIBA.Click += new System.EventHandler(this.pictureBoxCIBA_Click);
			// 
			// checkBoxDeleteConfirm
			// 
			this.checkBoxDeleteConfirm.AutoSize = true;
			this.checkBoxDeleteConfirm.Checked = true;
			this.checkBoxDeleteConfirm.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDeleteConfirm.Location = new System.Drawing.Point(198, 524);
			this.checkBoxDeleteConfirm.Name = "checkBoxDeleteConfirm";
			this.checkBoxDeleteConfirm.Size = new System.Drawing.Size(110, 17);
			this.checkBoxDeleteConfirm.TabIndex = 22;
			this.checkBoxDeleteConfirm.Text = "删除前需要确认";
			this.checkBoxDeleteConfirm.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button1.Location = new System.Drawing.Point(416, 3);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "    浮动条";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.MiniShow);
			this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
			// 
			// checkBoxWrongNotice
			// 
			this.checkBoxWrongNotice.AutoSize = true;
			this.checkBoxWrongNotice.Checked = true;
			this.checkBoxWrongNotice.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxWrongNotice.Location = new System.Drawing.Point(313, 468);
			this.checkBoxWrongNotice.Name = "checkBoxWrongNotice";
			this.checkBoxWrongNotice.Size = new System.Drawing.Size(74, 17);
			this.checkBoxWrongNotice.TabIndex = 18;
			this.checkBoxWrongNotice.Text = "拼错提示";
			this.checkBoxWrongNotice.UseVisualStyleBackColor = true;
			// 
			// pictureBoxGoogle
			// 
			this.pictureBoxGoogle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGoogle.Image")));
			this.pictureBoxGoogle.Location = new System.Drawing.Point(261, 392);
			this.pictureBoxGoogle.Name = "pictureBoxGoogle";
			this.pictureBoxGoogle.Size = new System.Drawing.Size(46, 16);
			this.pictureBoxGoogle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxGoogle.TabIndex = 83;
			this.pictureBoxGoogle.TabStop = false;
			this.pictureBoxGoogle.Click += new System.EventHandler(this.pictureBoxGoogle_Click);
			// 
			// checkBoxCorrectPlayAudio
			// 
			this.checkBoxCorrectPlayAudio.AutoSize = true;
			this.checkBoxCorrectPlayAudio.Checked = true;
			this.checkBoxCorrectPlayAudio.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCorrectPlayAudio.Location = new System.Drawing.Point(393, 468);
			this.checkBoxCorrectPlayAudio.Name = "checkBoxCorrectPlayAudio";
			this.checkBoxCorrectPlayAudio.Size = new System.Drawing.Size(74, 17);
			this.checkBoxCorrectPlayAudio.TabIndex = 19;
			this.checkBoxCorrectPlayAudio.Text = "拼对朗读";
			this.checkBoxCorrectPlayAudio.UseVisualStyleBackColor = true;
			// 
			// buttonNotlearn
			// 
			this.buttonNotlearn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonNotlearn.Image = ((System.Drawing.Image)(resources.GetObject("buttonNotlearn.Image")));
			this.buttonNotlearn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonNotlearn.Location = new System.Drawing.Point(413, 520);
			this.buttonNotlearn.Name = "buttonNotlearn";
			this.buttonNotlearn.Size = new System.Drawing.Size(78, 23);
			this.buttonNotlearn.TabIndex = 27;
			this.buttonNotlearn.Text = "     不学";
			this.buttonNotlearn.UseVisualStyleBackColor = true;
			this.buttonNotlearn.Click += new System.EventHandler(this.buttonNotlearn_Click);
			this.buttonNotlearn.MouseEnter += new System.EventHandler(this.buttonNotlearn_MouseEnter);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
			this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDelete.Location = new System.Drawing.Point(329, 520);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(78, 23);
			this.buttonDelete.TabIndex = 26;
			this.buttonDelete.Text = "     删除";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonEdit
			// 
			this.buttonEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonEdit.Image = global::LearnWords.Properties.Resources.fileedit16x16;
			this.buttonEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonEdit.Location = new System.Drawing.Point(416, 26);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(75, 23);
			this.buttonEdit.TabIndex = 2;
			this.buttonEdit.Text = "  编辑";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// checkBoxPlayAudio
			// 
			this.checkBoxPlayAudio.AutoSize = true;
			this.checkBoxPlayAudio.Checked = true;
			this.checkBoxPlayAudio.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxPlayAudio.Location = new System.Drawing.Point(133, 206);
			this.checkBoxPlayAudio.Name = "checkBoxPlayAudio";
			this.checkBoxPlayAudio.Size = new System.Drawing.Size(98, 17);
			this.checkBoxPlayAudio.TabIndex = 7;
			this.checkBoxPlayAudio.Text = "自动朗读单词";
			this.checkBoxPlayAudio.UseVisualStyleBackColor = true;
			this.checkBoxPlayAudio.CheckedChanged += new System.EventHandler(this.checkBoxPlayAudio_CheckedChanged);
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Increment = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.numericUpDown1.Location = new System.Drawing.Point(145, 499);
			this.numericUpDown1.Maximum = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.numericUpDown1.Minimum = new decimal(new int[] {
			6,
			0,
			0,
			0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(42, 20);
			this.numericUpDown1.TabIndex = 20;
			this.numericUpDown1.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// checkBoxAuto
			// 
			this.checkBoxAuto.AutoSize = true;
			this.checkBoxAuto.Location = new System.Drawing.Point(19, 499);
			this.checkBoxAuto.Name = "checkBoxAuto";
			this.checkBoxAuto.Size = new System.Drawing.Size(128, 17);
			this.checkBoxAuto.TabIndex = 11;
			this.checkBoxAuto.Text = "自动换词间隔(秒)：";
			this.checkBoxAuto.UseVisualStyleBackColor = true;
			this.checkBoxAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
			// 
			// checkBoxAutoPlaySent
			// 
			this.checkBoxAutoPlaySent.AutoSize = true;
			this.checkBoxAutoPlaySent.Location = new System.Drawing.Point(17, 206);
			this.checkBoxAutoPlaySent.Name = "checkBoxAutoPlaySent";
			this.checkBoxAutoPlaySent.Size = new System.Drawing.Size(98, 17);
			this.checkBoxAutoPlaySent.TabIndex = 6;
			this.checkBoxAutoPlaySent.Text = "自动朗读例句";
			this.checkBoxAutoPlaySent.UseVisualStyleBackColor = true;
			this.checkBoxAutoPlaySent.CheckedChanged += new System.EventHandler(this.checkBoxAutoPlaySent_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(16, 467);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 15);
			this.label3.TabIndex = 75;
			this.label3.Text = "拼写练习栏:";
			// 
			// panel2
			// 
			this.panel2.AutoScroll = true;
			this.panel2.BackColor = System.Drawing.SystemColors.Info;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.labelSentOrig2);
			this.panel2.Controls.Add(this.buttonPlaySent2);
			this.panel2.Controls.Add(this.labelSentOrig1);
			this.panel2.Controls.Add(this.buttonPlaySent1);
			this.panel2.Controls.Add(this.labelSentOrig0);
			this.panel2.Controls.Add(this.buttonPlaySent0);
			this.panel2.Location = new System.Drawing.Point(12, 236);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(479, 147);
			this.panel2.TabIndex = 9;
			// 
			// labelSentOrig2
			// 
			this.labelSentOrig2.AutoSize = true;
			this.labelSentOrig2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSentOrig2.Location = new System.Drawing.Point(38, 104);
			this.labelSentOrig2.MaximumSize = new System.Drawing.Size(430, 0);
			this.labelSentOrig2.Name = "labelSentOrig2";
			this.labelSentOrig2.Size = new System.Drawing.Size(79, 15);
			this.labelSentOrig2.TabIndex = 47;
			this.labelSentOrig2.Text = "No sentence.";
			// 
			// buttonPlaySent2
			// 
			this.buttonPlaySent2.BackColor = System.Drawing.SystemColors.Control;
			this.buttonPlaySent2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonPlaySent2.Image = global::LearnWords.Properties.Resources.audio161;
			this.buttonPlaySent2.Location = new System.Drawing.Point(3, 99);
			this.buttonPlaySent2.Name = "buttonPlaySent2";
			this.buttonPlaySent2.Size = new System.Drawing.Size(33, 26);
			this.buttonPlaySent2.TabIndex = 2;
			this.buttonPlaySent2.UseVisualStyleBackColor = false;
			this.buttonPlaySent2.Click += new System.EventHandler(this.buttonPlaySent2_Click);
			// 
			// labelSentOrig1
			// 
			this.labelSentOrig1.AutoSize = true;
			this.labelSentOrig1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSentOrig1.Location = new System.Drawing.Point(38, 61);
			this.labelSentOrig1.MaximumSize = new System.Drawing.Size(430, 0);
			this.labelSentOrig1.Name = "labelSentOrig1";
			this.labelSentOrig1.Size = new System.Drawing.Size(76, 15);
			this.labelSentOrig1.TabIndex = 46;
			this.labelSentOrig1.Text = "No sentence";
			// 
			// buttonPlaySent1
			// 
			this.buttonPlaySent1.BackColor = System.Drawing.SystemColors.Control;
			this.buttonPlaySent1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonPlaySent1.Image = global::LearnWords.Properties.Resources.audio161;
			this.buttonPlaySent1.Location = new System.Drawing.Point(3, 56);
			this.buttonPlaySent1.Name = "buttonPlaySent1";
			this.buttonPlaySent1.Size = new System.Drawing.Size(33, 26);
			this.buttonPlaySent1.TabIndex = 1;
			this.buttonPlaySent1.UseVisualStyleBackColor = false;
			this.buttonPlaySent1.Click += new System.EventHandler(this.buttonPlaySent1_Click);
			// 
			// labelSentOrig0
			// 
			this.labelSentOrig0.AutoSize = true;
			this.labelSentOrig0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSentOrig0.Location = new System.Drawing.Point(38, 18);
			this.labelSentOrig0.MaximumSize = new System.Drawing.Size(430, 0);
			this.labelSentOrig0.Name = "labelSentOrig0";
			this.labelSentOrig0.Size = new System.Drawing.Size(76, 15);
			this.labelSentOrig0.TabIndex = 45;
			this.labelSentOrig0.Text = "No sentence";
			// 
			// buttonPlaySent0
			// 
			this.buttonPlaySent0.BackColor = System.Drawing.SystemColors.Control;
			this.buttonPlaySent0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonPlaySent0.Image = global::LearnWords.Properties.Resources.audio161;
			this.buttonPlaySent0.Location = new System.Drawing.Point(3, 13);
			this.buttonPlaySent0.Name = "buttonPlaySent0";
			this.buttonPlaySent0.Size = new System.Drawing.Size(33, 26);
			this.buttonPlaySent0.TabIndex = 0;
			this.buttonPlaySent0.UseVisualStyleBackColor = false;
			this.buttonPlaySent0.Click += new System.EventHandler(this.buttonPlaySent0_Click);
			// 
			// checkBoxAllAuto
			// 
			this.checkBoxAllAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxAllAuto.ForeColor = System.Drawing.Color.Black;
			this.checkBoxAllAuto.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxAllAuto.Image")));
			this.checkBoxAllAuto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkBoxAllAuto.Location = new System.Drawing.Point(246, 202);
			this.checkBoxAllAuto.Name = "checkBoxAllAuto";
			this.checkBoxAllAuto.Size = new System.Drawing.Size(134, 25);
			this.checkBoxAllAuto.TabIndex = 8;
			this.checkBoxAllAuto.Text = "    全自动播放浏览";
			this.checkBoxAllAuto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxAllAuto.UseVisualStyleBackColor = true;
			this.checkBoxAllAuto.MouseEnter += new System.EventHandler(this.checkBoxAllAuto_MouseEnter);
			this.checkBoxAllAuto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkBoxAllAuto_MouseDown);
			this.checkBoxAllAuto.CheckedChanged += new System.EventHandler(this.AllAuto_CheckedChanged);
			// 
			// buttonClearTxt
			// 
			this.buttonClearTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonClearTxt.Image = ((System.Drawing.Image)(resources.GetObject("buttonClearTxt.Image")));
			this.buttonClearTxt.Location = new System.Drawing.Point(467, 463);
			this.buttonClearTxt.Name = "buttonClearTxt";
			this.buttonClearTxt.Size = new System.Drawing.Size(24, 26);
			this.buttonClearTxt.TabIndex = 1;
			this.buttonClearTxt.UseVisualStyleBackColor = true;
			this.buttonClearTxt.Click += new System.EventHandler(this.buttonClearTxt_Click_1);
			this.buttonClearTxt.MouseEnter += new System.EventHandler(this.buttonClearTxt_MouseEnter);
			// 
			// buttonNext
			// 
			this.buttonNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("buttonNext.Image")));
			this.buttonNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonNext.Location = new System.Drawing.Point(413, 495);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(78, 23);
			this.buttonNext.TabIndex = 25;
			this.buttonNext.Text = "     PgDn";
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			this.buttonNext.MouseEnter += new System.EventHandler(this.buttonNext_MouseEnter);
			// 
			// buttonLast
			// 
			this.buttonLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buttonLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonLast.Image = ((System.Drawing.Image)(resources.GetObject("buttonLast.Image")));
			this.buttonLast.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonLast.Location = new System.Drawing.Point(329, 495);
			this.buttonLast.Name = "buttonLast";
			this.buttonLast.Size = new System.Drawing.Size(78, 23);
			this.buttonLast.TabIndex = 24;
			this.buttonLast.Text = "     PgUp";
			this.buttonLast.UseVisualStyleBackColor = true;
			this.buttonLast.Click += new System.EventHandler(this.buttonLast_Click);
			this.buttonLast.MouseEnter += new System.EventHandler(this.buttonLast_MouseEnter);
			// 
			// textBoxPractice
			// 
			this.textBoxPractice.BackColor = System.Drawing.Color.White;
			this.textBoxPractice.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxPractice.Location = new System.Drawing.Point(90, 463);
			this.textBoxPractice.Name = "textBoxPractice";
			this.textBoxPractice.Size = new System.Drawing.Size(217, 26);
			this.textBoxPractice.TabIndex = 17;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(14, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 15);
			this.label2.TabIndex = 67;
			this.label2.Text = "简义";
			// 
			// richTextBoxEngDef
			// 
			this.richTextBoxEngDef.BackColor = System.Drawing.SystemColors.Info;
			this.richTextBoxEngDef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.richTextBoxEngDef.Location = new System.Drawing.Point(191, 69);
			this.richTextBoxEngDef.Name = "richTextBoxEngDef";
			this.richTextBoxEngDef.ReadOnly = true;
			this.richTextBoxEngDef.Size = new System.Drawing.Size(299, 124);
			this.richTextBoxEngDef.TabIndex = 4;
			this.richTextBoxEngDef.Text = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(431, 51);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(55, 15);
			this.label4.TabIndex = 66;
			this.label4.Text = "英英解释";
			// 
			// richTextBoxCnDef
			// 
			this.richTextBoxCnDef.BackColor = System.Drawing.SystemColors.Info;
			this.richTextBoxCnDef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.richTextBoxCnDef.Location = new System.Drawing.Point(12, 69);
			this.richTextBoxCnDef.Name = "richTextBoxCnDef";
			this.richTextBoxCnDef.ReadOnly = true;
			this.richTextBoxCnDef.Size = new System.Drawing.Size(170, 124);
			this.richTextBoxCnDef.TabIndex = 3;
			this.richTextBoxCnDef.Text = "";
			// 
			// labelWord
			// 
			this.labelWord.AutoSize = true;
			this.labelWord.BackColor = System.Drawing.SystemColors.Control;
			this.labelWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelWord.ForeColor = System.Drawing.Color.Blue;
			this.labelWord.Location = new System.Drawing.Point(51, 13);
			this.labelWord.MaximumSize = new System.Drawing.Size(360, 0);
			this.labelWord.Name = "labelWord";
			this.labelWord.Size = new System.Drawing.Size(160, 24);
			this.labelWord.TabIndex = 65;
			this.labelWord.Text = "Word not found.";
			// 
			// buttonPlayAudio
			// 
			this.buttonPlayAudio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonPlayAudio.Image = global::LearnWords.Properties.Resources.audio161;
			this.buttonPlayAudio.Location = new System.Drawing.Point(12, 11);
			this.buttonPlayAudio.Name = "buttonPlayAudio";
			this.buttonPlayAudio.Size = new System.Drawing.Size(33, 26);
			this.buttonPlayAudio.TabIndex = 0;
			this.buttonPlayAudio.UseVisualStyleBackColor = true;
			this.buttonPlayAudio.Click += new System.EventHandler(this.buttonPlayAudio_Click);
			// 
			// timerChangeWord
			// 
			this.timerChangeWord.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timerSentPlay
			// 
			this.timerSentPlay.Interval = 6000;
			this.timerSentPlay.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// timerMiniShow
			// 
			this.timerMiniShow.Interval = 6000;
			this.timerMiniShow.Tick += new System.EventHandler(this.timerMiniShow_Tick);
			// 
			// StudyForm
			// 
			this.AcceptButton = this.buttonClearTxt;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(502, 618);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.labelBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "StudyForm";
			this.Text = "复习“我的单词”";
			this.Load += new System.EventHandler(this.StudyForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StudyForm_FormClosing);
			this.LocationChanged += new System.EventHandler(this.StudyForm_LocationChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StudyForm_KeyDown);
			this.contextMenuStrip1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxlogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCHINA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDict)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCIBA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGoogle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion



		/// <summary>
		/// Clears the practice box without checking the spelling. Navigation calls it so a typed
		/// attempt does not carry over to the next word.
		/// </summary>
		private void buttonClearTxt_Click(object sender, System.EventArgs e)
		{ //清空练习栏
           textBoxPractice.Text="";
		   // Puts the caret back in the practice box so the next attempt can be typed straight
		   // away.
		   textBoxPractice.Focus();
		}



		private void StudyForm_Load(object sender, System.EventArgs e)
		{
			if(myword!=null) return;  //Mono 切换任务栏显示时重建窗口，会再次引发 Load
            // reviewWords must be non-null here. An empty group shows a message chosen by
            // LearnMethod and closes; counted stays false, so FormClosing will not decrement any
            // counter.
            if(reviewWords.Length==0)
            {
				if(LearnMethod==1)
				{
                    MessageBox.Show("\"我的单词\"里没有可以学习的新词汇。","此山英语词汇记忆宝",MessageBoxButtons.OK,MessageBoxIcon.Information);

				}
				else if(LearnMethod==2)
				{
					MessageBox.Show("\"我的单词\"里没有找到现在需要复习的词汇。","此山英语词汇记忆宝",MessageBoxButtons.OK,MessageBoxIcon.Information);

				}
				else
				{
					MessageBox.Show("\"我的单词\"里没有找到现在适合学习的单词,\n\n请添加新的单词,您的学习潜力还很大!","此山英语词汇记忆宝",MessageBoxButtons.OK,MessageBoxIcon.Information);

				}
                // Closing from inside Load still runs StudyForm_FormClosing, which decrements
                // learnformN and saves the position.
                this.Close();
                return;
            }
			// Keeps the TransparencyKey from before any bar transparency, so turning transparency
			// off or leaving the bar can put it back.
			savecolor = TransparencyKey;
			index=0;
			// NumericUpDown seconds become milliseconds; the designer range 6..60 gives
			// 6000..60000 ms, and the default of 10 gives 10000.
			timerChangeWord.Interval=(int)numericUpDown1.Value*1000;
			timerChangeWord.Enabled=checkBoxAuto.Checked;
			currentWordId=reviewWords[index];
            // Created in both modes but shown only in local mode when the word has no Dictionary
            // row; it is closed after the search in every case.
            FormMessage fm=new FormMessage();//缺省弹出式提示窗体提示正在从网络查词
            fm.autoclose=false;
			fm.showinfo ="正在从网络查词，请耐心等待......";
			if(Program.Online)//工作在网络词典模式
            {
                myword=new word(currentWordId,1);
            }
            else  //本机词典模式
            {
                DataSet ds;
                // Double quotes inside the id are doubled so the SQL string literal stays closed;
                // for example a"b becomes "a""b".
                ds=word.mydb.GetDataList("select WordId from Dictionary where WordId=\"" + currentWordId.Replace("\"","\"\"")+"\"");
                if(ds.Tables[0].Rows.Count==0)
                {
                    fm.Show();  //看不到词汇的任何元数据时显示正在从网络下载
                }
                myword=new word(currentWordId,0);
            }
            // Skips words that have no data and stops at the last index. For the group [x, y, z]
            // with no data for x or y, it ends at index 2 on z; if z has none either, the else
            // branch below runs.
            while((!myword.Exist)&(index<reviewWords.Length-1)) //目前单词查不到有关数据时,自动查找下一个
            {
				index=index+1;
                currentWordId=reviewWords[index];
                if(Program.Online)
                {
                    myword=new word(currentWordId,1);
                }
                else
                {
                    myword=new word(currentWordId,0);
                }
            }
			fm.Close();
			fm.Dispose();
            if(myword.Exist==true)
            {
				// The lookup may return the word under a different Id, for example in other letter
				// case. Storing it keeps later comparisons with myword.Id in step.
				if(myword.Id!=currentWordId)
				{reviewWords[index]=myword.Id;}
                // In bar mode MiniShow, called with a null sender, increments Nviewform; otherwise
                // the study window counter goes up here. Either way the window is now counted.
                if(miniShow)
                {MiniShow(null,null);}
				else
				{Program.myrecord.Nstudyform++;}
				counted = true;
				// Runs after MiniShow, so in bar mode display rebuilds the bar text, recenters it
				// and increments ShowTimes; in study mode it increments StudyTimes.
				display();
            }
            else   //找到最后一个单词仍未查到数据时弹出提示并关闭
            {
                // Only in online mode is deleting offered; in local mode the missing data may be a
                // network problem, so the user is only told.
                if(Program.Online==true)
                {
					if(MessageBox.Show("查不到词汇 "+myword.Id+"的含义和例句，无法学习该单词！\n该词可能不是一个英语词汇，您希望删除吗？","单词不存在",
						MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
					{
						myword.Delete();
					}
                }
                else  //如果是本地词典，只需提示无法查询
                {
                    MessageBox.Show("由于网络不畅通，现在查不到词汇 "+myword.Id+"的含义和例句，无法学习该单词！\n 如果您发现该词不是一个英语词汇,请用单词管理模块手动删除。","词汇查不到",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                }
                this.Close();
            }
		}


        /// <summary>
        /// Fills every control from myword. If the bar is visible it also builds the bar text;
        /// otherwise it starts study timing. When the word has no data, it prompts at most once and
        /// calls deletefromCurrentA, which calls display again for the next word until one is found
        /// or the group ends.
        /// </summary>
        private void display()   //显示新单词
        {
            if(myword.Exist==true)
            {
				// The stored marker VIP ONLY is never shown; Program.hidemnemonic is shown in its
				// place.
				if(myword.Mnemonic!="VIP ONLY")
				{textBoxMnemonic.Text = myword.Mnemonic;}
				else
				{textBoxMnemonic.Text =Program.hidemnemonic;}
                richTextBoxCnDef.Text=myword.Def;
                richTextBoxEngDef.Text=myword.EngDef;
                labelWord.Text=myword.Id;
				string s="";
				// Status 0..10 maps to a label, for example 4 gives the 50% label and 10 the
				// not-learned label. Any other value leaves the status label empty.
				switch(myword.Status)
				{
					case 0:
						s=s+"初学";break;
					case 1:
						s=s+"牢记度20%";break;
					case 2:
						s=s+"牢记度30%";break;
					case 3:
						s=s+"牢记度40%";break;
					case 4:
						s=s+"牢记度50%";break;
					case 5:
						s=s+"牢记度60%";break;
					case 6:
						s=s+"牢记度70%";break;
					case 7:
						s=s+"牢记度80%";break;
					case 8:
						s=s+"牢记度90%";break;
					case 9:
						s=s+"100%记住";break;
					case 10:
						s=s+"不学";break;
					default:;
						break;
				}
				labelStatus.Text =s; 
				// Objective codes: A is read, B listen, C write, and empty, a space or anything
				// else selects use. A change of checked button raises
				// radioButtonListen_CheckedChanged, which writes the matching code back, so a
				// blank objective can end up stored as empty.
				switch(myword.Objective)
				{
					case "":
						radioButtonUse.Checked =true;break;
                    case " ":
						radioButtonUse.Checked=true;break;
					case "A":
						radioButtonRead.Checked =true;break;
					case "B":
						radioButtonListen.Checked =true;break;
					case "C":
						radioButtonWrite.Checked =true;break;
					default:
						radioButtonUse.Checked =true;break;
				}
                if(myword.Pron!="")
                {
                    labelWord.Text=labelWord.Text+"  ["+myword.Pron+"]";
                }
                // The play button is hidden when the word has no audio, so buttonPlayAudio_Click
                // only runs when audio exists.
                if(myword.Audio!=null) //如果有单词的声音，显示该按钮
                {
                    buttonPlayAudio.Visible=true;
                }
                else
                {
                    buttonPlayAudio.Visible=false;
                }
                if(myword.sent==null)  //如果没有例句，不显示相关控件
                {
                    labelSentOrig0.Visible=false;
                    labelSentOrig1.Visible=false;
                    labelSentOrig2.Visible=false;
                    labelSentOrig0.Visible=false;  
                    labelSentOrig1.Visible=false;
                    labelSentOrig2.Visible=false;
                    buttonPlaySent0.Visible=false;
                    buttonPlaySent1.Visible=false;
                    buttonPlaySent2.Visible=false;
                }
                else//有例句时逐个判断是否共有多少个例句
                {
                    // A non-null sent array is taken to hold at least one sentence; the second and
                    // third are checked by length below.
                    if(myword.sent[0].Orig!="")
                    { //显示例句内容
                        labelSentOrig0.Text=myword.sent[0].Orig;
                        labelSentOrig0.Visible=true;
                        if(myword.sent[0].Audio!=null)//如果有例句的朗读声音，显示例句朗读按钮
                        {
                            buttonPlaySent0.Visible=true;
                        }
                        else
                        {
                            buttonPlaySent0.Visible=false;
                        }
                    }
                    else
                    {
                        labelSentOrig0.Visible=false;
                        buttonPlaySent0.Visible=false;
                    }
                    // The translation goes on a new line of the same label, under the original
                    // sentence.
                    if(myword.sent[0].Trans!="")
                    {
                        labelSentOrig0.Text=labelSentOrig0.Text+"\n"+myword.sent[0].Trans;
                    }
                    // Only three sentence slots exist on the panel. Sentences beyond the third are
                    // not shown here but are still used by the bar and by timer2_Tick.
                    if(myword.sent.Length>1) //逐个显示第二个例句的各个成分
                    {
                        if(myword.sent[1].Orig!="")
                        {
                            labelSentOrig1.Text=myword.sent[1].Orig;
                            labelSentOrig1.Visible=true;
                            if(myword.sent[1].Audio!=null)
                            {
                                buttonPlaySent1.Visible=true;
                            }
                            else
                            {
                                buttonPlaySent1.Visible=false;
                            }
                        }
                        else
                        {
                            labelSentOrig1.Visible=false;
                            buttonPlaySent1.Visible=false;
                        }
                        if(myword.sent[1].Trans!="")
                        {
                            labelSentOrig1.Text=labelSentOrig1.Text+"\n"+myword.sent[1].Trans;
                        }
                    }
                    else
                    {
                        labelSentOrig1.Visible=false;
                        buttonPlaySent1.Visible=false;
                    }
                    if(myword.sent.Length>2) //逐个显示第三个例句的各个成分
                    {
                        if(myword.sent[2].Orig!="")
                        {
                            labelSentOrig2.Text=myword.sent[2].Orig;
                            labelSentOrig2.Visible=true;
                            if(myword.sent[2].Audio!=null)
                            {
                                buttonPlaySent2.Visible=true;
                            }
                            else
                            {
                                buttonPlaySent2.Visible=false;
                            }
                        }
                        else
                        {
                            labelSentOrig2.Visible=false;
                            buttonPlaySent2.Visible=false;
                        }
                        if(myword.sent[2].Trans!="")
                        {
                            labelSentOrig2.Text=labelSentOrig2.Text+"\n"+myword.sent[2].Trans;
                        }
                    }
                    else
                    {
                        labelSentOrig2.Visible=false;
                        buttonPlaySent2.Visible=false;
                    }
                }
                // Must run after the visibility and text above are set, because the layout uses
                // each label's Visible flag and its new height.
                rearrange(); //根据哪些控件可见重新排列控件
                if(checkBoxPlayAudio.Checked) //如果用户有"自动朗读单词"的偏好，则朗读之
                {
                    myword.Playaudio();
                }
				sentindex=0;
				if(myword.sent!=null)  //如果有例句自动朗读"自动朗读例句功能启用则读之
				{
					// timerSentPlay is enabled exactly when auto sentence reading is on. Calling
					// its tick directly plays sentence 0 now and schedules the next. The Sleep
					// blocks the UI thread for one second.
					if(timerSentPlay.Enabled)
					{
						if(checkBoxPlayAudio.Checked)
						{
							Thread.Sleep(1000); //先读完单词再读例句
						}
						timer2_Tick(null,null);
					}
				}
				// Bar mode is detected by the label's visibility here, not by miniShow.
				if(labelBar.Visible)  //桌面单词通模式
				{
					// Starts view timing on the first bar display; countviewtime ends it and
					// clears the flag.
					if(!Program.myrecord.inview)
					{Program.myrecord.startview = System.DateTime.Now;Program.myrecord.inview = true;}
					labelBar.Text =myword.Id;  //显示新单词
                    // Same text as MiniShow builds, so the two must change together: word,
                    // phonetics, one-line definition, mnemonic if shown, then status.
                    if(myword.Pron !="")
                        labelBar.Text =labelBar.Text +" ["+myword.Pron +"] " +myword.Def.Replace ("\n"," "); //显示新词的解释
                    else
                        labelBar.Text =labelBar.Text +"  " +myword.Def.Replace("\n"," "); //显示新词的解释
					if(myword.Mnemonic !="" && showNmemonicMenuItem.Checked)//显示新词的助记法
					{
							if(myword.Mnemonic !="VIP ONLY")
							{labelBar.Text +="【助记:"+myword.Mnemonic+"】"; }
							else
							{labelBar.Text =labelBar.Text +"【助记:"+Program.hidemnemonicshort+"】";}
					}
					switch(myword.Status)
					{
						case 0:
							labelBar.Text =labelBar.Text+" (初学)";break;
						case 1:
							labelBar.Text =labelBar.Text+" (牢记度20%)";break;
						case 2:
							labelBar.Text =labelBar.Text+" (牢记度30%)";break;
						case 3:
							labelBar.Text =labelBar.Text+" (牢记度40%)";break;
						case 4:
							labelBar.Text =labelBar.Text+" (牢记度50%)";break;
						case 5:
							labelBar.Text =labelBar.Text+" (牢记度60%)";break;
						case 6:
							labelBar.Text =labelBar.Text+" (牢记度70%)";break;
						case 7:
							labelBar.Text =labelBar.Text+" (牢记度80%)";break;
						case 8:
							labelBar.Text =labelBar.Text+" (牢记度90%)";break;
						case 9:
							labelBar.Text =labelBar.Text+" (100%记住)";break;
						case 10:
							labelBar.Text =labelBar.Text+" (不学)";break;
						default:;
							break;
					}
					miniShowItem=0; //轮换格式的单词学习模式：设置从首项（单词）开始
					RelocateBar(); //重新定位浮动条好居中
                    // Each bar display counts as one showing; each panel display below counts as
                    // one study.
                    myword.ShowTimes=myword.ShowTimes+1;//增加该词显示次数计数器	
				}
				else
				{
					if(!Program.myrecord.instudy)
					{Program.myrecord.startstudy  = System.DateTime.Now;Program.myrecord.instudy = true;}
					myword.StudyTimes =myword.StudyTimes+1; //增加该词学习次数计数器
				}
            }
            else //目前单词查不到数据时的提示和后续处理步骤
            {
                // Prompts only the first time, so a group with several unknown words does not
                // raise a dialog for each of them.
                if(Program.Online==true)
                {if (Cannotfindnewword==false)
                 {
					 Cannotfindnewword=true;
                     if(MessageBox.Show("查不到词汇 "+myword.Id+"的含义和例句，无法学习该单词！\n该词可能不是一个英语词汇，您希望删除吗？","单词不存在",
                     MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
                     {
                            myword.Delete();
                     }
                 }
                }         
                else
                {if(Cannotfindnewword==false)
                {
                     MessageBox.Show("由于网络不畅通，现在查不到词汇 "+myword.Id+"的含义和例句，无法学习该单词！","词汇查不到",
                         MessageBoxButtons.OK,MessageBoxIcon.Warning);
					 Cannotfindnewword=true;
				 }
                }
				// Removes the missing word and shows the next one. In a one-word group this can
				// close the form or, in bar mode, offer a new group.
				deletefromCurrentA();
            }
        }

        /// <summary>
        /// Stacks the sentence labels 16 px below the bottom of the one above and aligns each play
        /// button with its label. For example, label0 at Y=18 with height 30 puts label1 at Y=64.
        /// It only acts when the first two labels are visible; otherwise designer positions stay.
        /// </summary>
        private void rearrange()  //根据哪些例句可见重新排列例句显示控件
        {
            if(labelSentOrig0.Visible==true&labelSentOrig1.Visible==true)
            {
                labelSentOrig1.Location=new Point(labelSentOrig1.Location.X,labelSentOrig0.Location.Y+labelSentOrig0.Height+16);
                if(buttonPlaySent1.Visible==true)
                {buttonPlaySent1.Location=new Point(buttonPlaySent1.Location.X,labelSentOrig1.Location.Y);}
                if(labelSentOrig2.Visible==true)
                {labelSentOrig2.Location=new Point(labelSentOrig2.Location.X,labelSentOrig1.Location.Y+labelSentOrig1.Height+16);
                    if(buttonPlaySent2.Visible==true)
                        buttonPlaySent2.Location=new Point(buttonPlaySent2.Location.X,labelSentOrig2.Location.Y);}
            }
        }

        /// <summary>
        /// Only reachable when sent[0] has audio, because display hides the button otherwise; the
        /// same holds for the other two sentence buttons.
        /// </summary>
        private void buttonPlaySent0_Click(object sender, System.EventArgs e)
        {
            myword.Playaudio(myword.sent[0].Audio); //播放第一个例句
        }
        
        private void buttonPlayAudio_Click(object sender, System.EventArgs e)
        {
            myword.Playaudio();  //播放单词
        }

        private void buttonPlaySent1_Click(object sender, System.EventArgs e)
        {
            myword.Playaudio(myword.sent[1].Audio);  //播放第二个例句
        }

        private void buttonPlaySent2_Click(object sender, System.EventArgs e)
        {
            myword.Playaudio(myword.sent[2].Audio);  //播放第三个例句
        }

        /// <summary>
        /// Steps to the next word, wrapping to 0 at the end. In bar mode each wrap counts a pass,
        /// and enough passes or a pending question draw a new group; the new word is then looked up
        /// and displayed.
        /// </summary>
        private void buttonNext_Click(object sender, System.EventArgs e)
        {//指向下一个词
            // A pending question (QuestionPoped) makes any step go to the else branch, so the
            // group ends early as if its last word had been reached.
            if((!QuestionPoped )&(index<reviewWords.Length-1))
            {index=index+1;}
            else
            {
                // In study mode wrapping only restarts the same group; ShownTimes and new groups
                // are used only in bar mode.
                index=0;
                if(miniShow)
                {
                    // For example, with GroupShowTimes of 3, the third wrap draws a new group.
                    ShownTimes++;
                    if((ShownTimes>=Program.GroupShowTimes)| QuestionPoped)
                        {
                            // An empty new group closes the form after a ten-second notice; that
                            // path ends here.
                            reviewWords = firstform.GenlearnWords(LearnMethod,0);
                           if(reviewWords.Length == 0) //当前需复习词和初学词已背完，不再浮动显示
                           {
                                FormMessage fm = new FormMessage();
                                fm.showtime = 10;
                                fm.showinfo = "当前需复习词和初学词都已学完。有些词随时间流逝会进入需复习状态，届时相关提问会浮现。";   
                                fm.autoclose = true;
                                fm.Show();
                                this.Close();
                                return;
                            }
                           //当前处在每3分钟自动提问状态，且上一组没有浮动窗体模式的单词曾弹出自动提问。要求自动提问。
                           if((!QuestionPoped)&(firstform.timerAutoQ.Interval == 180000)) firstform.timerAutoQ_Tick(null,null);
                           // The auto question is fired only when the timer runs at 180000 ms
                           // (three minutes) and no question came up during the finished group.
                           // The flags are then reset so the new group starts from zero.
                           QuestionPoped = false;
                           ShownTimes = 0; 
                        }
                }
            }
            buttonClearTxt_Click(null,null);//清空练习栏
            currentWordId=reviewWords[index];
            if(Program.Online)
            {
                myword=new word(currentWordId,1);//查找新的单词数据
            }
            else
            {
                myword=new word(currentWordId,0);
            }
            // The word must exist, because a missing word keeps the lookup's Id and display will
            // remove it anyway.
            if(myword.Id!=currentWordId && myword.Exist) //用大小写正确的单词名称替换已有名称
            {
                reviewWords[index]=myword.Id;
            }
			// Makes the replay menu play the word until the bar moves on to a sentence.
			nowPlay=0;
            display();  //显示新词的数据
        }

        /// <summary>
        /// Steps back one word, going from 0 to the last index; for example, at index 0 of 5 it
        /// goes to 4. It never counts passes or draws a new group.
        /// </summary>
        private void buttonLast_Click(object sender, System.EventArgs e)
        { //回到上一个词
            if(index>0)
            {index=index-1;}
            else
            {
                index=reviewWords.Length-1;
            }
            buttonClearTxt_Click(null,null);//清空练习栏
            currentWordId=reviewWords[index];
            if(Program.Online)
            {
                myword=new word(currentWordId,1); //查找新的单词数据
            }
            else
            {
                myword=new word(currentWordId,0);
            }
            if(myword.Id!=currentWordId && myword.Exist) //用大小写正确的单词名称替换已有名称
            {
                reviewWords[index]=myword.Id;
            }
			nowPlay=0;
            display();  //显示新词的数据
        }

        /// <summary>
        /// For example, 12 seconds gives 12000 ms; the change takes effect from the next tick.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        { //输入单词更换的间隔时间
            timerChangeWord.Interval=(int)numericUpDown1.Value*1000;
        }

        private void checkBoxAuto_CheckedChanged(object sender, System.EventArgs e)
        { //"自动单词更换"单选框调用的函数
            timerChangeWord.Enabled=checkBoxAuto.Checked;
        }

        /// <summary>
        /// Because KeyPreview is on, these keys act at the form level: PageUp and Up go back,
        /// PageDown and Down go forward, and the key is marked handled.
        /// </summary>
        private void StudyForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        { //处理键盘事件的函数
            switch(e.KeyCode)
            {
                case Keys.Prior:
                    buttonLast_Click(null,null);
                    e.Handled=true;
                    break;
                case Keys.Next:
                    buttonNext_Click(null,null);
                    e.Handled=true;
                    break;
                case Keys.Up:
                    buttonLast_Click(null,null);
                    e.Handled=true;
                    break;
                case Keys.Down:
                    buttonNext_Click(null,null);
                    e.Handled=true;
                    break;
                default:
                    break;
                }
        }

		/// <summary>
		/// Plays sentence sentindex and sets its own next interval from that sentence's audio size:
		/// bytes/3072 + 1 seconds, at least 4. For example, 20000 bytes gives 6+1 = 7 s, and 5000
		/// bytes gives 2, raised to 4 s.
		/// </summary>
		private void timer2_Tick(object sender, System.EventArgs e)
		{  //逐个朗读例句，间隔按例句声音长短计算
			if(myword.sent!=null)
			{
				// Stopped before Interval changes so the new interval counts from now; it is
				// started again below.
				timerSentPlay.Stop();
				myword.Playaudio(myword.sent[sentindex].Audio);
                                 
				 int span=0;
				 if(myword.sent[sentindex].Audio!=null)
				 {span=myword.sent[sentindex].Audio.Length/3072+1;}
                
				 if(span<4)
				 {span=4;}
				 timerSentPlay.Interval = span*1000;
				 timerSentPlay.Start();
				 //如果已经播放到最后一个例句，重新从0计数
				 if(sentindex==myword.sent.Length-1)
				 {
					 sentindex=0;
				 }
				 else
				 {sentindex++;}
			}
		}

		/// <summary>
		/// Turning the option on plays the first sentence at once instead of waiting a full
		/// interval.
		/// </summary>
		private void checkBoxAutoPlaySent_CheckedChanged(object sender, System.EventArgs e)
		{ //"自动例句朗读"单选框调用的函数
			timerSentPlay.Enabled= checkBoxAutoPlaySent.Checked;
			if(timerSentPlay.Enabled )
			{
                timer2_Tick(null,null);
			}
		}

		/// <summary>
		/// Full auto forces the three options on and locks them; turning it off stops auto change
		/// and sentences but leaves word audio checked. Each assignment raises that checkbox's own
		/// handler, which starts or stops its timer or writes Settings.
		/// </summary>
		private void AllAuto_CheckedChanged(object sender, System.EventArgs e)
		{ //全自动方式学习"的单选框调用的函数
			if(checkBoxAllAuto.Checked)
			{
				checkBoxPlayAudio.Checked =true;
				checkBoxAuto.Checked =true;
				checkBoxAutoPlaySent.Checked =true;
				checkBoxPlayAudio.Enabled=false;
				checkBoxAuto.Enabled=false;
				checkBoxAutoPlaySent.Enabled=false;
				
			}
			else
			{
				checkBoxAuto.Checked =false;
				checkBoxAutoPlaySent.Checked =false;
				checkBoxPlayAudio.Enabled =true;
				checkBoxAuto.Enabled =true;
				checkBoxAutoPlaySent.Enabled =true;
			}
		}

        /// <summary>
        /// Changes word only when no question window is open; otherwise it stops study timing and
        /// waits for the next tick.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        { //让"自动单词更换"的checkbox被选中时能够循环播放的关键计时器
            if (!firstform.qformExist|firstform.qform==null) //问题窗未在提问时才换词
			{
				if(!Program.myrecord.instudy)
				{	Program.myrecord.startstudy  = System.DateTime.Now;Program.myrecord.instudy = true;}
				if(this.checkBoxAllAuto.Checked==true) //全自动学习方式
				{ //先停一下计时器待后面再重开启用
					// The timer is stopped, the next word shown, and the interval recomputed as
					// the sum of that word's sentence times, each bytes/3072 + 1 seconds with a
					// minimum of 4. For example, 15000 and 2000 bytes give 5 + 4 = 9 s; with no
					// sentences it is 8 s.
					this.timerChangeWord.Stop();
					this.buttonNext_Click(null,null);//调用寻找下一个单词函数
					int maxspan=0; //各例句朗读时间之和作为换词间隔
					if(this.myword.sent!=null)
					{for(int i =0;i<this.myword.sent.Length;i++)
						{
							int span=0;
							if(myword.sent[i].Audio!=null)
							{span=myword.sent[i].Audio.Length/3072+1;}
                
							if(span<4)
							{span=4;}
							maxspan=maxspan+span;
						}
					}
					else
					{
						maxspan=8;
					}
					this.timerChangeWord.Interval=maxspan*1000;
					this.timerChangeWord.Start();				
				}
				else
				{
					// Without full auto the interval from numericUpDown1 stays unchanged.
					this.buttonNext_Click(null,null);//非全自动方式：调用寻找下一个单词函数
				}
			}
			else
			{
				countstudytime();
			}
        }


        /// <summary>
        /// Switches to the bar. It is called with button1 or panel1 as sender from the study
        /// window, or with null from Load.
        /// </summary>
        private void MiniShow(object sender, System.EventArgs e)
        {
			miniShow = true;
			// Only a call from button1 or a double-click on panel1 counts as leaving the study
			// window. If that was the last one open, its study time is closed and saved.
			if(sender ==button1 || sender ==panel1)
			{
				Program.myrecord.Nstudyform--; //从学习窗切换时减少学习窗计数
				if(Program.myrecord.Nstudyform==0)
				{countstudytime();}
			}
			// Incremented on every switch, matching the decrement in RestoreForm or, in bar mode,
			// in FormClosing.
			Program.myrecord.Nviewform++;//增加浮动条窗体计数
            this.ShowInTaskbar = false;
            labelBar.Visible = true;
			labelBar.Text =myword.Id;  //显示新单词
            if(myword.Pron !="")
                labelBar.Text =labelBar.Text +" ["+myword.Pron +"] " +myword.Def.Replace ("\n"," "); //显示新词的解释
            else
                labelBar.Text =labelBar.Text +"  " +myword.Def.Replace("\n"," "); //显示新词的解释
			if(myword.Mnemonic !="" && showNmemonicMenuItem.Checked)//显示新词的助记法
			{
					if(myword.Mnemonic !="VIP ONLY")
					{labelBar.Text +="【助记:"+myword.Mnemonic+"】"; }
					else
					{labelBar.Text =labelBar.Text +"【助记:"+Program.hidemnemonicshort+"】";}
			}
			switch(myword.Status)
			{
				case 0:
					labelBar.Text =labelBar.Text+" (初学)";break;
				case 1:
					labelBar.Text =labelBar.Text+" (牢记度20%)";break;
				case 2:
					labelBar.Text =labelBar.Text+" (牢记度30%)";break;
				case 3:
					labelBar.Text =labelBar.Text+" (牢记度40%)";break;
				case 4:
					labelBar.Text =labelBar.Text+" (牢记度50%)";break;
				case 5:
					labelBar.Text =labelBar.Text+" (牢记度60%)";break;
				case 6:
					labelBar.Text =labelBar.Text+" (牢记度70%)";break;
				case 7:
					labelBar.Text =labelBar.Text+" (牢记度80%)";break;
				case 8:
					labelBar.Text =labelBar.Text+" (牢记度90%)";break;
				case 9:
					labelBar.Text =labelBar.Text+" (100%记住)";break;
				case 10:
					labelBar.Text =labelBar.Text+" (不学)";break;
				default:;
					break;
			}
			playAudioToolStripMenuItem.Checked = checkBoxPlayAudio.Checked; 
			// Caps the label width so it wraps before the screen edge. For example, a 1920 px
			// working area with the form at X=300 gives a maximum of 1614 px.
			labelBar.MaximumSize = new Size(Screen.FromControl(this).WorkingArea.Width-Location.X-6,0); //初步设定浮动条最大宽度
			labelBar.AutoSize = true;
            // Each change raises its handler, which stops timerChangeWord and timerSentPlay, so
            // from here only timerMiniShow drives the bar.
            checkBoxAuto.Checked = false;           //关闭自动循环
            checkBoxAllAuto.Checked =false;  //关闭全自动方式
            checkBoxAutoPlaySent.Checked =false; //关闭例句自动朗读
			timerMiniShow.Enabled = true;
            this.AutoSize = false;           
            this.MaximizeBox = false;
            this.MinimizeBox = false;
			panel1.Visible =false;
			this.FormBorderStyle = FormBorderStyle.None;
			// panel1 is hidden, so the form shrinks to exactly the label.
			Size = new Size(labelBar.Width,labelBar.Height); //浮动条窗体大小设置为标签条框大小
            TopMost = true;
			Opacity = lastOpacity;   //恢复上次设置的透明度
			// Making the bar's background colour the transparency key turns that background
			// see-through; otherwise the saved key is restored.
			if(TransparentToolStripMenuItem.Checked)
			{TransparencyKey =labelBar.BackColor;}
			else
			{TransparencyKey =savecolor;}
			string strX ="";
			string strY ="";
			int IntX=0;
			int IntY=0;
			strX = OperateIniFile.ReadIniData("Last Position","X","0",Program.INIPATH);
			strY = OperateIniFile.ReadIniData("Last Position","Y","0",Program.INIPATH);
		    // An X or Y of 0 or empty means no saved position. Saved values are parsed as short
		    // and clamped: a value below 0 or beyond the working area size minus 10 becomes 10.
		    // For example, X=5000 on a 1920 px screen becomes 10. A parse failure keeps the
		    // current location.
		    if((strX !="0" & strY !="0")&(strX !="" & strY !=""))
			{
             try{IntX = short.Parse(strX);
                IntY = short.Parse(strY);
				if(IntX<0 | IntX > Screen.FromControl(this).WorkingArea.Width-10)
				{
					IntX =10;
				}
				if(IntY<0 | IntY > Screen.FromControl(this).WorkingArea.Height-10)
				{
					IntY =10;
				}
				Location = new Point(IntX,IntY);}
			 catch{}
			}

			// The INI flags are compared with True, the form bool.ToString gives when the menu
			// handlers write them.
			strX = OperateIniFile.ReadIniData("Last Position","MultiLine","false",Program.INIPATH);
			if(strX!="True")
			{multiLinetoolStripMenuItem.Checked =false;}
			else
			{multiLinetoolStripMenuItem.Checked =true;}
			strX = OperateIniFile.ReadIniData("Last Position","AutoCent","false",Program.INIPATH);
			if(strX!="True")
			{AutoCentToolStripMenuItem.Checked =false;}
			else
			{AutoCentToolStripMenuItem.Checked =true;}
			Update();
			
        }

		/// <summary>
		/// The caption message is sent first so a press starts a drag. A double-click restores the
		/// study window; a single left click recenters or refits the bar.
		/// </summary>
		private void labelBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ReleaseCapture();
			SendMessage(this.Handle,WM_NCLBUTTONDOWN,HTCAPTION,0);//标签标题条允许用鼠标拖动
			if(e.Clicks==2)
			{
				RestoreForm(sender,e); //双击恢复对话框模式
			}
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                RelocateBar();
            }

		}

		/// <summary>
		/// Undoes MiniShow. It moves this window from the bar count to the study count, saves view
		/// time when the last bar closes, and starts study timing if it is not already running.
		/// </summary>
		private void RestoreForm(object sender, System.EventArgs e)
		{
			Program.myrecord.Nviewform--; //减少浮动条窗体计数
			if(Program.myrecord.Nviewform==0)
			{countviewtime();}
			Program.myrecord.Nstudyform++; //增加学习窗计数
			if(!Program.myrecord.instudy)
			{	Program.myrecord.startstudy  = System.DateTime.Now;Program.myrecord.instudy = true;}
			miniShow  = false;
			// Cleared so that stepping in the study window is not forced to wrap as if a question
			// were pending.
			QuestionPoped = false;
			this.ShowInTaskbar = true;
			labelBar.Text =myword.Id; //恢复大对话框模式的显示
			labelBar.Visible =false;
			panel1.Visible =true;
			Opacity = 1;
			this.FormBorderStyle = FormBorderStyle.Sizable;
			MinimizeBox = true; //重新显示对话框最小化按纽
			miniShowItem=0;  //下一次最小化时重新从开始显示单词
			timerMiniShow.Enabled = false; //停止轮换显示
			TopMost = false;
			this.AutoSize = true;  //大对话框按真实大小自动显示
			// The key is only restored if bar transparency had changed it.
			if(TransparentToolStripMenuItem.Checked)
			{TransparencyKey =savecolor;}
			rearrange(); //重新排列控件
			this.Refresh();
		}

		/// <summary>
		/// Mirrors the menu tick into the checkbox, whose handler saves PlayAudio to Settings, and
		/// into the repeat menu.
		/// </summary>
		private void playAudioToolStripMenuItem_Click(object sender, System.EventArgs e)
		{//"发音"菜单调用的函数
			playAudioToolStripMenuItem.Checked = ! playAudioToolStripMenuItem.Checked;
			checkBoxPlayAudio.Checked  = playAudioToolStripMenuItem.Checked;
			RepeattoolStripMenuItem.Checked=playAudioToolStripMenuItem.Checked;
		}
        
        private void ExitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
			this.Close();
        }
		/// <summary>
		/// Runs in this order: save a moved position, pause for the menu or an open question,
		/// replay the current item while repeats remain, then either fetch the next word (item 0)
		/// or show the next sentence.
		/// </summary>
		private void timerMiniShow_Tick(object sender, System.EventArgs e)
		{ //每隔几秒钟换词一次的函数
			if(locationChanged)
			{
				// The position write is deferred to the tick so a drag writes the INI file once
				// instead of on every move.
				OperateIniFile.WriteIniData("Last Position","X",Location.X.ToString(),Program.INIPATH);
				OperateIniFile.WriteIniData("Last Position","Y",Location.Y.ToString(),Program.INIPATH);
				locationChanged = false;
			}
			if(BarMenuActive){return;}//浮动条菜单激活时暂停循环
			// The tick returns without advancing while a question is open; the flag makes
			// buttonNext_Click end the group at its next step.
			if(firstform.qformExist)
			{
				QuestionPoped = true;
				countviewtime(); //出现问题时停止统计浏览时间
				return;
			}
			else
			{
				if(!Program.myrecord.inview)
				{Program.myrecord.startview = System.DateTime.Now;Program.myrecord.inview = true;}
			}
			if(this.checkBoxPlayAudio.Checked)//如果需要朗读单词
			{
				// Re-read on each tick. With 2, for example, two ticks replay the current item and
				// the third moves on.
				int.TryParse(RepeatNtoolStripComboBox.Text,out Repeatset);  //不是数字时为0，同 RepeatNtoolStripComboBox_TextChanged
				if(miniShowRepeat<Repeatset)
				{
					miniShowRepeat ++; //未达到次数前增加已复读次数
					playNowtoolStripMenuItem_Click(null,null);//复读声音
					return;
				}
				else
				{miniShowRepeat = 0;} //已达到复读次数后归零
			}
			// buttonNext_Click calls display, which rewrites the bar text. The next tick shows
			// sentence 0 if sentences exist and either sentence option is on.
			if(miniShowItem==0)
			{ //找生词
				buttonNext_Click(null,null);
				if((this.showSentToolStripMenuItem.Checked |this.showTranstoolStripMenuItem.Checked)&myword.sent !=null)
				{
					miniShowItem=1;//如果勾选显示例句，下一次显示第一个例句
				}
				else
				{
					miniShowItem=0;
				}
                int span;
                if(myword.Audio!=null)
                {
                    // Word audio time is bytes/6144 + 1 seconds and is used only when longer than
                    // the interval. For example, 40000 bytes gives 7 s, longer than 6, so 7000 ms;
                    // with an interval of 10 it stays 10000 ms.
                    span=myword.Audio.Length/6144+1;
                    if(span>this.miniShowInterval)
                    {this.timerMiniShow.Interval=span*1000;}
                    else
                    {this.timerMiniShow.Interval=this.miniShowInterval*1000;}
                }
                else
                {
                    this.timerMiniShow.Interval=this.miniShowInterval*1000;
                }
				nowPlay =0;
			}
			else
			{
				// Sentence item: the bar repeats the word, phonetics, definition and bracketed
				// status, then the sentence and/or translation of sentence miniShowItem-1,
				// separated by a newline in multi-line mode or by two spaces otherwise.
				string s="";
				s=s+myword.Id; //显示新单词
                if(myword.Pron !="")
                    s =s +" ["+myword.Pron +"] " +myword.Def.Replace ("\n"," "); //显示新词的解释和音标
                else
                    s =s +"  " +myword.Def.Replace("\n"," "); //显示新词的解释
				switch(myword.Status)
				{
					case 0:
						s =s+"[初学]";break;
					case 1:
						s =s+"[牢记度20%]";break;
					case 2:
						s =s+"[牢记度30%]";break;
					case 3:
						s =s+"[牢记度40%]";break;
					case 4:
						s =s+"[牢记度50%]";break;
					case 5:
						s =s+"[牢记度60%]";break;
					case 6:
						s =s+"[牢记度70%]";break;
					case 7:
						s =s+"[牢记度80%]";break;
					case 8:
						s =s+"[牢记度90%]";break;
					case 9:
						s =s+"[100%记住]";break;
					case 10:
						s =s+"[不学]";break;
					default:;
						break;
				}
				if(showSentToolStripMenuItem.Checked &myword.sent !=null)
				{
					if(this.multiLinetoolStripMenuItem.Checked)
					{s=s+"\n";}
					else
					{s=s+"  ";}
					// Guards the index, since the word may have fewer sentences than miniShowItem
					// counts.
					if(myword.sent.Length>miniShowItem-1)
					{
						s=s+myword.sent[miniShowItem-1].Orig;//显示新词例句
					}
				}
				if(this.showTranstoolStripMenuItem.Checked &myword.sent !=null)
				{
					if(this.multiLinetoolStripMenuItem.Checked)
					{s=s+"\n";}
					else
					{s=s+"  ";}
					if(myword.sent.Length>miniShowItem-1)
					{
						s=s+this.myword.sent[miniShowItem-1].Trans;  //显示新词例句翻译
					}
				}
				labelBar.Text  =s;
				RelocateBar();
				if(this.checkBoxPlayAudio.Checked )
				{
					if(myword.sent !=null && myword.sent[miniShowItem-1].Audio!=null)
					{myword.Playaudio(myword.sent[miniShowItem-1].Audio);}
					// Sentence time is bytes/3072 + 1 seconds, but never shorter than
					// miniShowInterval.
					int span=0;
					if(myword.sent !=null && myword.sent.Length>miniShowItem-1 && myword.sent[miniShowItem-1].Audio !=null )
					{span=myword.sent[miniShowItem-1].Audio.Length/3072+1;}
					if(span<this.miniShowInterval)
					{span=this.miniShowInterval;}
					timerMiniShow.Interval =1000*span;
				}
				else
				{timerMiniShow.Interval =1000*this.miniShowInterval;}
				// Keeps the replay menu pointing at the sentence now shown.
				nowPlay =miniShowItem;
				// With 3 sentences, items 1, 2 and 3 are shown; after item 3, 3 > 3 fails, so the
				// next tick fetches a new word.
				if(myword.sent !=null && myword.sent.Length>miniShowItem)
				{miniShowItem++;} //继续显示下一个例句
				else
				{miniShowItem=0;} //没有更多例句时转入找新词
			}
		}

		/// <summary>
		/// The chosen Color is serialized with BinaryFormatter and stored as a blob; the
		/// constructor deserializes the same type back. Cancel leaves both the label and Settings
		/// unchanged.
		/// </summary>
		private void textColortoolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		    colorDialog1.Color=labelBar.ForeColor;
			if(colorDialog1.ShowDialog()==DialogResult.OK)
			{
				labelBar.ForeColor =colorDialog1.Color;
                System.IO.MemoryStream stream = new MemoryStream();
                byte[] b=null;
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Serialize(stream, labelBar.ForeColor); //色彩分量使用二进制序列化保存起来
                b=stream.ToArray();
                OleDbParameter paramColor = new OleDbParameter("@color",OleDbType.Binary,b.Length);
                paramColor.Value=b;
                word.mydb.update("update Settings set ForeColor=@color",paramColor);//将前景色写入字段
			}
		}

		private void backColortoolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color=labelBar.BackColor;
			if(colorDialog1.ShowDialog()==DialogResult.OK)
			{
				labelBar.BackColor =colorDialog1.Color;
                System.IO.MemoryStream stream = new MemoryStream();
                byte[] b=null;
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Serialize(stream, labelBar.BackColor); //色彩分量使用二进制序列化保存起来
                b=stream.ToArray();
                OleDbParameter paramColor = new OleDbParameter("@color",OleDbType.Binary,b.Length);
                paramColor.Value=b;
                word.mydb.update("update Settings set BackColor=@color",paramColor);//将背景色写入字段
			}		
		}

		private void multiLinetoolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			multiLinetoolStripMenuItem.Checked =!multiLinetoolStripMenuItem.Checked;
			OperateIniFile.WriteIniData("Last Position","MultiLine",multiLinetoolStripMenuItem.Checked.ToString(),Program.INIPATH);
		}

		/// <summary>
		/// The dialog result is not checked; after Cancel the dialog still holds the font assigned
		/// above, so the same font is written back. RelocateBar then refits the bar to the new text
		/// size.
		/// </summary>
		private void fontToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			fontDialog1.Font = labelBar.Font;
			fontDialog1.ShowDialog();
			labelBar.Font =fontDialog1.Font;
			MemoryStream stream = new MemoryStream();
			byte[] b=null;
			BinaryFormatter serializer = new BinaryFormatter();
			serializer.Serialize(stream, labelBar.Font);
			b=stream.ToArray();
			OleDbParameter paramFont = new OleDbParameter("@font",OleDbType.Binary,b.Length);
			paramFont.Value=b;
			word.mydb.update("update Settings set MiniShowFont=@font", paramFont);
			RelocateBar();
		}

		/// <summary>
		/// Sets the form's Opacity to 0.7. The four opacity items are kept mutually exclusive by
		/// clearing the other three by hand.
		/// </summary>
		private void Opacity3toolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Opacity  = 0.7;
			Opacity3ToolStripMenuItem.Checked=true;
			Opacity1ToolStripMenuItem.Checked=false;
			Opacity5ToolStripMenuItem.Checked=false;
			Opacity7ToolStripMenuItem.Checked=false;
			saveOpacity();
		}

		private void Opacity5ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Opacity=0.5;
			Opacity5ToolStripMenuItem.Checked =true;
			Opacity1ToolStripMenuItem.Checked=false;
			Opacity3ToolStripMenuItem.Checked=false;
			Opacity7ToolStripMenuItem.Checked =false;
			saveOpacity();
		}

		private void Opacity7ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Opacity 0.3 makes the bar the most see-through of the four choices.
			Opacity=0.3;
			Opacity7ToolStripMenuItem.Checked =true;
			Opacity1ToolStripMenuItem.Checked=false;
			Opacity5ToolStripMenuItem.Checked=false;
			Opacity3ToolStripMenuItem.Checked =false;
			saveOpacity();
		}

		private void Opacity1ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Opacity=1;
			Opacity1ToolStripMenuItem.Checked =true;
			Opacity3ToolStripMenuItem.Checked=false;
			Opacity5ToolStripMenuItem.Checked=false;
			Opacity7ToolStripMenuItem.Checked =false;
			saveOpacity();
		}

		/// <summary>
		/// The value goes into the SQL text as written by ToString; for example 0.5 gives
		/// Opacity=0.5. lastOpacity makes the next MiniShow reuse it.
		/// </summary>
		private void saveOpacity()
		{
			word.mydb.update("update Settings set Opacity="+Opacity.ToString());
			lastOpacity =Opacity;
		}

		/// <summary>
		/// Persisted at once; the bar reads the flag when it builds the next sentence item.
		/// </summary>
		private void showTranstoolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			showTranstoolStripMenuItem.Checked =!showTranstoolStripMenuItem.Checked;
			if(showTranstoolStripMenuItem.Checked)
			{word.mydb.update("update Settings set ShowTrans=true");}
			else
			{word.mydb.update("update Settings set ShowTrans=false");}
		}

		private void showSentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			showSentToolStripMenuItem.Checked =!showSentToolStripMenuItem.Checked;
			if(showSentToolStripMenuItem.Checked)
			{word.mydb.update("update Settings set ShowOrig=true");}
			else
			{word.mydb.update("update Settings set ShowOrig=false");}			
		}

		/// <summary>
		/// Writes on every change, including changes made in code by full auto mode and by the bar
		/// menu.
		/// </summary>
		private void checkBoxPlayAudio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBoxPlayAudio.Checked)
			{word.mydb.update("update Settings set PlayAudio=true");}
			else
			{word.mydb.update("update Settings set PlayAudio=false");}
		}

		/// <summary>
		/// Same steps as the SelectedIndexChanged handler below: parse the seconds, apply them to
		/// the bar timer, persist them and close the menu.
		/// </summary>
		private void toolStripComboBoxSeconds_TextChanged(object sender, System.EventArgs e)
		{
			this.miniShowInterval=int.Parse(toolStripComboBoxSeconds.Text);
			timerMiniShow.Interval=1000*this.miniShowInterval;
			word.mydb.update("update Settings set MiniShowInterval="+this.miniShowInterval.ToString());
			contextMenuStrip1.Close();
		}

		/// <summary>
		/// nowPlay 0 replays the word; k replays sentence k-1 if it is in range and has audio.
		/// Missing audio plays nothing.
		/// </summary>
		private void playNowtoolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(nowPlay==0)
			{
				if(myword.Audio!=null)
				{myword.Playaudio();}
			}
			else
			{
				if(nowPlay-1< myword.sent.Length)
				{
					if(myword.sent[nowPlay-1].Audio!=null)
					{myword.Playaudio(myword.sent[nowPlay-1].Audio);}
				}
			}
		}

		/// <summary>
		/// The comparison is exact and case-sensitive, so Apple against apple counts as wrong. A
		/// wrong spelling shows both spellings if the notice is on, a right one plays the word if
		/// that option is on, and an empty box does nothing.
		/// </summary>
		private void buttonClearTxt_Click_1(object sender, System.EventArgs e)
		{//清楚练习框内容
			if(this.textBoxPractice.Text!="")
			{
				if(checkBoxWrongNotice.Checked &this.textBoxPractice.Text !=myword.Id)
				{ MessageBox.Show("您的拼写是："+this.textBoxPractice.Text+"\n正确拼写是："+myword.Id,
					  "拼写错误！",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
                if (checkBoxCorrectPlayAudio.Checked & this.textBoxPractice.Text == myword.Id)//先拼对了播放声音后清除练习栏
                {
                    myword.Playaudio();
                }
				this.textBoxPractice.Text="";
			}
		}

		/// <summary>
		/// Status 10 is the not-learned state that display labels; the word is then dropped from
		/// the current group.
		/// </summary>
		private void buttonNotlearn_Click(object sender, System.EventArgs e)
		{//将当前单词状态设置为10：不学习
			if(checkBoxNolearn.Checked)
			{
				if(MessageBox.Show("真的设置此词汇 "+myword.Id+" 不用学习吗？","请确认",MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2)!=DialogResult.Yes)
				{return;}
			}
			myword.Status =10;
			deletefromCurrentA();
		}

        /// <summary>
        /// Deletes the word from the word store before removing it from the group, so the next word
        /// is shown immediately.
        /// </summary>
        private void buttonDelete_Click(object sender, System.EventArgs e)
        {//从单词库删除当前单词
			if(checkBoxDeleteConfirm.Checked)
			{if(MessageBox.Show("真的删除此词汇 "+myword.Id+" 吗？","请确认",
                    MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2)!=DialogResult.Yes)
                    return;
			}
            myword.Delete();
            deletefromCurrentA();
        }

        /// <summary>
        /// Removes the current word from reviewWords and shows the word that followed it. A
        /// one-word group either ends the form or, in bar mode and if the user agrees, draws a
        /// fresh group.
        /// </summary>
        private void deletefromCurrentA()
        {//从正在学习的词数组中删除当前词
            FormMessage fm;
            bool success;
            int i;
            // Answering No, or being in the study window, stops the bar timer and closes the form.
            if(reviewWords.Length==1)//reviewWords只有当前词一个
            {
				if(miniShow && MessageBox.Show("本组词汇已学完，重新选一批词汇吗？","桌面单词通",
                        MessageBoxButtons.YesNo,MessageBoxIcon.Information)==DialogResult.Yes)
				{
					fm =new FormMessage();
					fm.showinfo="正在重选一批需学单词......";
					fm.Show();
					// Lets the message window paint before GenlearnWords blocks the UI thread.
					Application.DoEvents();
					reviewWords=firstform.GenlearnWords(LearnMethod,0);
                    if (reviewWords.Length == 0)
                    {
                        MessageBox.Show("\"我的单词\"里没有现在需要学习的单词,\n\n您可以添加单词进行学习,您的学习潜力还很大!", "桌面单词通", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                        return;
                    }
					success=false;
					// Finds the first word in the new group that has data; if none has data, the
					// form closes.
					for(i=0;i<reviewWords.Length;i++)
					{
						myword =new word(reviewWords[i]);
						if(myword.Exist)
						{
							success=true;
							index=i;
							break;
						}
					}
					if(!success)
					{
						MessageBox.Show("\"我的单词\"里已经没有需要学习的单词了。","桌面单词通",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.Close();
						return;
					}
					fm.Close();
					// Set one before the found word so that the tick's call to buttonNext_Click
					// lands on it; for example, a word found at i=2 gives index 1, and the next
					// step shows 2.
					index=i-1;  //下一步落在新一组第一个查得到的词
					sentindex=0;
					miniShowItem=0;
					timerMiniShow_Tick(null,null);
					return;		
				}
				timerMiniShow.Stop();
				this.Close();
				return;
            }
			//从学习队列中去掉刚删除或不学的词
            string lastword=reviewWords[index];
            // The next index is chosen before removal and wraps to 0 when the removed word was
            // last.
            if(index<reviewWords.Length-1)
            {index=index+1;}
            else
            {index=0;}
            buttonClearTxt_Click(null,null);
            currentWordId=reviewWords[index];//临时保存下一个单词
            // Every entry that equals the removed word ignoring case is left out; the j check
            // keeps the copy inside the shorter array.
            string[] newReview=new String[reviewWords.Length-1];
            int j=0;
            foreach(string ss in reviewWords)
            {
                if(ss.ToLower()!=lastword.ToLower())
                {
                    if(j>=newReview.Length)
                        break;
                    newReview[j]=ss;
                    j=j+1;
                }
            }
            reviewWords=newReview;//剔除掉当前词
            // Finds the saved next word in the new array by exact match. For example, [a, b, c]
            // with b removed gives [a, c] with index 1 on c.
            for(int l=0;l<reviewWords.Length;l++)
            {//找到临时保存那个单词在新数组中的位置
                if(reviewWords[l]==currentWordId)
                {
                    index=l;
                    break;
                }
            }
            if(Program.Online==true)//网上查询方式
            {
                myword=new word(currentWordId,1);//调入新词汇
            }
            else//本地搜索方式
            {
                myword=new word(currentWordId,0);//调入新词汇
            }
            if(myword.Id!=currentWordId && myword.Exist) //用大小写正确的单词名称替换已有名称
            {
                reviewWords[index]=myword.Id;
            }
			nowPlay=0;
            // If the next word also lacks data, display comes back here and removes it too.
            display();  //显示新词的数据
        }

        /// <summary>
        /// The edit dialog works on myword; on OK the returned object replaces it and display
        /// refreshes the controls, which also increments its display counter.
        /// </summary>
        private void buttonEdit_Click(object sender, System.EventArgs e)
        {//编辑当前单词
            EditWordForm ewform = new EditWordForm();
            ewform.wordEditing=myword;
            if(ewform.ShowDialog()==DialogResult.OK)
            {
                myword =ewform.wordEditing;
                display();
            }		
        }

        /// <summary>
        /// Saves the position in either mode, so the next bar opens where this window closed.
        /// </summary>
        private void StudyForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.firstform != null)
            {
                firstform.learnformN--;
            }
            OperateIniFile.WriteIniData("Last Position", "X", Location.X.ToString(), Program.INIPATH);
            OperateIniFile.WriteIniData("Last Position", "Y", Location.Y.ToString(), Program.INIPATH);
			// Whichever mode the window closes in, its counter drops, unless Load closed it before
			// counting it. When it reaches zero, that mode's elapsed time is saved.
			if (!counted) return;
			if (miniShow)
			{
				Program.myrecord.Nviewform--;
				if(Program.myrecord.Nviewform==0){countviewtime();}
			}
			else
			{
				Program.myrecord.Nstudyform--;
				if (Program.myrecord.Nstudyform == 0) { countstudytime(); }
			}
        }

		/// <summary>
		/// Uses panel1 as sender so MiniShow counts this as leaving the study window.
		/// </summary>
		private void panel1_DoubleClick(object sender, System.EventArgs e)
		{
			MiniShow(sender,e);
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
						
		}


		/// <summary>
		/// Takes effect at once and is stored in Settings.Opt3, which the constructor reads back.
		/// </summary>
		private void TransparentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{//背景透明属性
			TransparentToolStripMenuItem.Checked =!TransparentToolStripMenuItem.Checked;
			if(this.TransparentToolStripMenuItem.Checked)
			{	this.TransparencyKey =this.labelBar.BackColor;
				word.mydb.update("update Settings set Opt3=true");}
			else
			{	this.TransparencyKey =this.savecolor;
				word.mydb.update("update Settings set Opt3=false");}
		}

		/// <summary>
		/// Stored in Settings.Opt2 and restored by the constructor.
		/// </summary>
		private void BorderToolStripMenuItem_Click(object sender, System.EventArgs e)
		{//边框显示属性
			BorderToolStripMenuItem.Checked =!BorderToolStripMenuItem.Checked;
			if(BorderToolStripMenuItem.Checked)
			{	labelBar.BorderStyle =BorderStyle.FixedSingle;
				word.mydb.update("update Settings set Opt2=true");}
			else
			{	labelBar.BorderStyle =BorderStyle.None;
				word.mydb.update("update Settings set Opt2=false");}
		}

		/// <summary>
		/// Stored in the INI file rather than Settings; the bar's position follows on the next
		/// RelocateBar.
		/// </summary>
		private void AutoCentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{//水平居中属性
			AutoCentToolStripMenuItem.Checked =!AutoCentToolStripMenuItem.Checked;
			OperateIniFile.WriteIniData("Last Position","AutoCent",AutoCentToolStripMenuItem.Checked.ToString(),Program.INIPATH);
			if(AutoCentToolStripMenuItem.Checked)
			{labelBar.TextAlign =System.Drawing.ContentAlignment.TopCenter;}
			else
			{labelBar.TextAlign =System.Drawing.ContentAlignment.TopLeft;}
		}

		/// <summary>
		/// Centered mode caps the width at the working area minus 120 and sets X to (width - label
		/// width)/2, keeping Y; for example, 1920 and 800 give X=560. Otherwise the width is capped
		/// at the right screen edge minus 6 and the position is kept.
		/// </summary>
		private void RelocateBar()
		{
			if(AutoCentToolStripMenuItem.Checked)
			{
				labelBar.MaximumSize = new Size(Screen.FromControl(this).WorkingArea.Width - 120, 0);
				Size = new Size(labelBar.Width, labelBar.Height);
				Location = new System.Drawing.Point((Screen.FromControl(this).WorkingArea.Width - labelBar.Size.Width) / 2, this.Location.Y);
			}
            else
            {
                labelBar.MaximumSize = new Size(Screen.FromControl(this).WorkingArea.Width - Location.X - 6, 0);
                Size = new Size(labelBar.Width, labelBar.Height);
            }
			this.Refresh();
		}

		/// <summary>
		/// Text that is not a number sets Repeatset to 0 and writes nothing; a valid number is
		/// written into the SQL text as typed.
		/// </summary>
		private void RepeatNtoolStripComboBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				Repeatset=int.Parse(RepeatNtoolStripComboBox.Text);
				word.mydb.update("update Settings set Setnum1="+RepeatNtoolStripComboBox.Text);
			}
			catch{Repeatset=0;}
		}

		/// <summary>
		/// Replaces the group immediately but shows no word; the next bar tick moves to the new
		/// group's first word.
		/// </summary>
		private void ReFreshtoolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormMessage fm;
			fm =new FormMessage();
			fm.showinfo="正在重选一批需学单词......";
			fm.Show();
			Application.DoEvents();
			reviewWords=firstform.GenlearnWords(LearnMethod,0);
            if (reviewWords.Length == 0)
            {
                MessageBox.Show("\"我的单词\"里没有现在需要学习的单词,\n\n您可以添加单词进行学习,您的学习潜力还很大!", "桌面单词通", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                return;
            }
			fm.Close();
			// Resets the position, so the next bar tick starts with the new group's first word.
			index=-1;
			// Restarts sentence and bar cycling so the new group begins with a word, not a
			// leftover sentence.
			sentindex=0;
			miniShowItem=0;
		}

		/// <summary>
		/// Pausing only stops the bar timer; ToolStripMenuItemRemember reads this flag so it does
		/// not restart it.
		/// </summary>
		private void PausetoolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			PausetoolStripMenuItem.Checked =!PausetoolStripMenuItem.Checked;
			if(PausetoolStripMenuItem.Checked)
			{this.timerMiniShow.Stop();}
			else
			{this.timerMiniShow.Start();}
		}

		private void ToolStripMenuItemRemember_Click(object sender, System.EventArgs e)
		{//浮动条模式的记住
			// The timer is held off while the word's counters and questions are updated, then
			// started again (unless paused) before the word is removed.
			timerMiniShow.Enabled =false;
			// Counts a right answer and marks every question of the word passed before
			// IfStatusCanMoveup runs.
			myword.RightTimes =myword.RightTimes+1;
			for(int i=0;i<=myword.ques.Length-1;i++)
			{
				myword.ques[i].Pass=true;
			}
			myword.IfStatusCanMoveup();
			timerMiniShow.Enabled =!PausetoolStripMenuItem.Checked;  //暂停时不重新开始
			this.deletefromCurrentA();
			// Counted after the word leaves the group, in both this handler and
			// buttonRemember_Click.
			Program.myrecord.NRemember++;
		}

		/// <summary>
		/// Same bookkeeping as the bar menu version, but without stopping a timer, since the study
		/// window does not use timerMiniShow.
		/// </summary>
		private void buttonRemember_Click(object sender, System.EventArgs e)
		{//复读方式下的记住
			myword.RightTimes =myword.RightTimes+1;
			for(int i=0;i<=myword.ques.Length-1;i++)
			{
				myword.ques[i].Pass=true;
			}
			myword.IfStatusCanMoveup();
			deletefromCurrentA();
			Program.myrecord.NRemember++;
		}

        /// <summary>
        /// Only flags the move; timerMiniShow_Tick writes the position.
        /// </summary>
        private void StudyForm_LocationChanged(object sender, System.EventArgs e)
        {
            this.locationChanged = true;
        }

        /// <summary>
        /// Builds a search address from the word and opens it with the shell, so the default
        /// browser handles it. A phrase is quoted with %22 and its spaces are replaced with +.
        /// </summary>
        private void pictureBoxCHINA_Click(object sender, System.EventArgs e)
        {
            string newURL = "";
            if(myword.Id.IndexOf(" ")<0)
                newURL = "http://search.chinadaily.com.cn/searchce.jsp?searchText="+myword.Id;
            else
                newURL = "http://search.chinadaily.com.cn/searchce.jsp?searchText=%22"+myword.Id.Replace(" ","+")+"%22&Submit=Search&ch=2%40lt&searchword="+myword.Id.Replace(" ","+");
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = newURL;
            process.StartInfo.UseShellExecute = true;
            process.Start();
        }

        /// <summary>
        /// Spaces in a phrase become %20 so the word fits in one path segment; the next two
        /// handlers do the same.
        /// </summary>
        private void pictureBoxCIBA_Click(object sender, System.EventArgs e)
        {
            string newURL="";
            if(myword.Id.IndexOf(" ")<0)
                newURL = "http://www.iciba.com/"+myword.Id;
            else
                newURL = "http://www.iciba.com/"+myword.Id.Replace(" ","%20");
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = newURL;
            process.StartInfo.UseShellExecute = true;
            process.Start();
        }

        private void pictureBoxDict_Click(object sender, System.EventArgs e)
        {
            string newURL="";
            if(myword.Id.IndexOf(" ")<0)
                newURL = "http://dict.cn/"+myword.Id;
            else
                newURL = "http://dict.cn/"+myword.Id.Replace(" ","%20");
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = newURL;
            process.StartInfo.UseShellExecute = true;
            process.Start();
        }

        private void pictureBoxGoogle_Click(object sender, System.EventArgs e)
        {
            string newURL="";
            if(myword.Id.IndexOf(" ")<0)
                newURL = "http://images.google.com/images?&q="+myword.Id;
            else
                newURL = "http://images.google.com/images?&q="+myword.Id.Replace(" ","%20");
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = newURL;
            process.StartInfo.UseShellExecute = true;
            process.Start();
        }

        /// <summary>
        /// Opens the four lookup pages one after another with the current word.
        /// </summary>
        private void linkLabelAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            pictureBoxGoogle_Click(null,null);
            pictureBoxDict_Click(null,null);
            pictureBoxCIBA_Click(null,null);
            pictureBoxCHINA_Click(null,null);
        }

        /// <summary>
        /// Each hover handler resets the one shared tooltip's style and sets the text for its own
        /// control.
        /// </summary>
        private void buttonNotlearn_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ToolTipTitle = ""; //"注意"标题为空
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.BackColor = SystemColors.Info;
            this.toolTip1.ForeColor = Color.Teal;
            this.toolTip1.SetToolTip(this.buttonNotlearn, "设置后此词不会要求学习或测试，适用于你特别熟悉的词或实在不想学的词。");
        }

        private void button1_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ToolTipTitle = ""; //"注意"标题为空
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.BackColor = SystemColors.Info;
            this.toolTip1.ForeColor = Color.Teal;
            this.toolTip1.SetToolTip(this.button1, "切换到浮动条模式。");
        }

        private void checkBoxAllAuto_MouseDown(object sender, MouseEventArgs e)
        {

        }
        private void checkBoxAllAuto_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ToolTipTitle = ""; //"注意"标题为空
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.BackColor = SystemColors.Info;
            this.toolTip1.ForeColor = Color.Teal;
            this.toolTip1.SetToolTip(this.checkBoxAllAuto, "勾选这里系统会开始朗读单词和每个例句，都朗读完后自动切换到下一个单词，不断循环。");
        }

        private void buttonRemember_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ToolTipTitle = ""; //"注意"标题为空
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.BackColor = SystemColors.Info;
            this.toolTip1.ForeColor = Color.Teal;
            this.toolTip1.SetToolTip(this.buttonRemember, "设置后该词记忆牢固度会增加，一段时间内不会要求复习或测试。该词如果没有达到100%牢固度，在过了记忆临界点后仍然会提醒复习。");
        }

        private void buttonLast_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ToolTipTitle = ""; //"注意"标题为空
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.BackColor = SystemColors.Info;
            this.toolTip1.ForeColor = Color.Teal;
            this.toolTip1.SetToolTip(this.buttonLast, "上一个词");
        }

        private void buttonNext_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ToolTipTitle = ""; //"注意"标题为空
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.BackColor = SystemColors.Info;
            this.toolTip1.ForeColor = Color.Teal;
            this.toolTip1.SetToolTip(this.buttonNext, "下一个词");
        }

        private void buttonClearTxt_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ToolTipTitle = ""; //"注意"标题为空
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.BackColor = SystemColors.Info;
            this.toolTip1.ForeColor = Color.Teal;
            this.toolTip1.SetToolTip(this.buttonClearTxt, "清空练习栏");
        }

        /// <summary>
        /// Lets timerMiniShow_Tick pause while the menu is open.
        /// </summary>
        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            BarMenuActive = true; //此场情况下让定时任务知道已经被其它动作暂停了，暂停其动作
        }

        /// <summary>
        /// Clears the flag on every close, including the close forced by the seconds combo.
        /// </summary>
        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            BarMenuActive = false; //此场情况下让定时任务知道已经回复了，让其恢复其动作
        }

        /// <summary>
        /// Shared by all four buttons; maps the checked one to A, C, B or empty and writes only
        /// when the value differs.
        /// </summary>
        private void radioButtonListen_CheckedChanged(object sender, EventArgs e)
        {//将复选框的选择变成数据
            if(radioButtonRead.Checked)
            { if(myword.Objective!="A")
				{myword.Objective ="A";}}
            else if (radioButtonWrite.Checked)
            { if(myword.Objective!="C")
					{myword.Objective ="C";}}
            else if (radioButtonListen.Checked)
            { if(myword.Objective!="B")
					{myword.Objective ="B";}}
            else if (radioButtonUse.Checked)
            { if(myword.Objective!="")
					{myword.Objective ="";}}
        }
        /// <summary>
        /// Adds the elapsed seconds to ViewTime and stores rounded minutes in the StudyRecord row
        /// whose date, formatted dd/MM/yyyy, matches StudyDate. For example, 89 s gives (89+30)/60
        /// = 1 minute, and 90 s gives 2. The inview flag stops the same span being counted twice.
        /// </summary>
        private void countviewtime()
        {//停止浏览模式下的学习时间计时
            if(Program.myrecord.inview)
            {
                Program.myrecord.endview = System.DateTime.Now;
                System.TimeSpan sp_start = new TimeSpan(Program.myrecord.startview.Ticks);
                System.TimeSpan sp_end = new TimeSpan(Program.myrecord.endview.Ticks);
                TimeSpan sp_between_Duration =sp_start.Subtract(sp_end).Duration();
                Program.myrecord.ViewTime= Program.myrecord.ViewTime+(sp_between_Duration.Hours*3600)
                    +(sp_between_Duration.Minutes*60)+sp_between_Duration.Seconds;
                int i =(int)((Program.myrecord.ViewTime+30)/60.0);
                OleDbParameter paramDate = new OleDbParameter("@date",OleDbType.VarWChar);
                paramDate.Value=Program.myrecord.StudyDate;
                word.mydb.update("update StudyRecord set ViewTime="+i.ToString()
                    +" where format(StudyDate,'dd/MM/yyyy')=@date",paramDate);
                Program.myrecord.inview=false;
            }
        }
        /// <summary>
        /// Same steps for study time, guarded by instudy and writing StudyRecord.StudyTime.
        /// </summary>
        private void countstudytime()
        {//停止学习模式下的学习时间计时
            if(Program.myrecord.instudy)
            {
                Program.myrecord.endstudy = System.DateTime.Now;
                System.TimeSpan sp_start = new TimeSpan(Program.myrecord.startstudy.Ticks);
                System.TimeSpan sp_end = new TimeSpan(Program.myrecord.endstudy.Ticks);
                TimeSpan sp_between_Duration =sp_start.Subtract(sp_end).Duration();
                Program.myrecord.StudyTime= Program.myrecord.StudyTime+(sp_between_Duration.Hours*3600)
                    +(sp_between_Duration.Minutes*60)+sp_between_Duration.Seconds;
                int i =(int)((Program.myrecord.StudyTime+30)/60.0);
                OleDbParameter paramDate = new OleDbParameter("@date",OleDbType.VarWChar);
                paramDate.Value=Program.myrecord.StudyDate;
                word.mydb.update("update StudyRecord set StudyTime="+i.ToString()
                    +" where format(StudyDate,'dd/MM/yyyy')=@date",paramDate);
                Program.myrecord.instudy=false;
            }
        }

        private void toolStripComboBoxSeconds_TextUpdate(object sender, EventArgs e)
        {
            MessageBox.Show(toolStripComboBoxSeconds.Text);
        }

        /// <summary>
        /// For example, choosing 15 gives 15000 ms, stored in Settings. Closing the menu clears
        /// BarMenuActive, so the bar resumes.
        /// </summary>
        private void toolStripComboBoxSeconds_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.miniShowInterval=int.Parse(toolStripComboBoxSeconds.Text);
			timerMiniShow.Interval=1000*this.miniShowInterval;
			word.mydb.update("update Settings set MiniShowInterval="+this.miniShowInterval.ToString());
			contextMenuStrip1.Close();
        }

        /// <summary>
        /// Stored in Settings.opt9; it decides whether bar texts include the mnemonic.
        /// </summary>
        private void showNmemonicMenuItem_Click(object sender, EventArgs e)
        {
            showNmemonicMenuItem.Checked =!showNmemonicMenuItem.Checked;
			if(showNmemonicMenuItem.Checked)
			{word.mydb.update("update Settings set opt9=true");}
			else
			{word.mydb.update("update Settings set opt9=false");}	
        }

        /// <summary>
        /// Opens a fixed web page with the shell's default handler.
        /// </summary>
        private void pictureBoxlogo_Click(object sender, EventArgs e)
        {
            string newURL = "http://www.vocabtrainer.example/invite.php?u=3&c=YOUR_INVITE_CODE";
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = newURL;
            process.StartInfo.UseShellExecute = true;
            process.Start();
        }      
	}
}
