/*
 * Starts the application. Main finds the program folder, points the database and INI paths at it,
 * creates the shared database object in word.mydb, loads today's study record, and then runs
 * FirstForm. The order matters because the StudyRecord constructor already queries through
 * word.mydb. The static fields hold app-wide settings with their defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LearnWords
{
    static class Program
    {
        public static string appname = "白领背单词";     //程序自己的提示里用的名称
        public static string APPPATH;                     //程序目录
        public static string INIPATH;                     //INI文件路径
        public static string libraryname = "learnwords.wl";  //词库文件名
        public static bool VIP = false;
        public static bool Online = true;                 //网络词典模式
        public static string Newslinks = "";              //广告链接
        public static string hidemnemonic = "助记法仅向VIP用户提供，升级为VIP版即可查看。";
        public static string hidemnemonicshort = "VIP用户可见";
        public static StudyRecord myrecord;               //今天的学习记录
        //学习与测试的缺省设置（没有设置窗口）
        public static int GroupShowTimes = 3;     //浮动条每组词循环显示的遍数
        /// <summary>
        /// FirstForm passes this as the count for an immediate test.
        /// </summary>
        public static int QWordsNumber = 10;      //每批测试的词数
        public static int QMode = 0;              //0 答对可升级时移出本轮，1 答对即移出，2 答错也移出
        public static int AQ1 = 1, AQ2 = 1, AQ3 = 0, AQ4 = 0, AQ5 = 0, AQ6 = 0, AQ7 = 0, AQ8 = 0, AQ9 = 0;  //各牢记度的出题方式：1 只问词义
        public static int QRightSecond = 2;       //答对后停顿秒数
        public static int QWrongSecond = 4;       //答错后停顿秒数
        public static int QCloseSeconds = 30;     //无操作多少秒后自动关闭测试窗
        public static bool QPauseWrong = false;   //答错后暂停，按空格继续
        public static bool QAutoRead = false;     //出题时自动朗读
        public static bool QSimple = false;       //简洁的选项
        public static bool Degrade1 = true;       //选择题答错降低牢记度
        public static bool Degrade2 = false;      //拼写题答错降低牢记度

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            APPPATH = Path.GetDirectoryName(Application.ExecutablePath);
            NewOledb.DBPath = APPPATH;
            INIPATH = Path.Combine(APPPATH, "learnwords.ini");
            word.mydb = new NewOledb();
            // Built once at startup, so StudyDate stays the day the program started.
            myrecord = new StudyRecord();
            Application.Run(new FirstForm());
        }
    }

    /// <summary>
    /// 今天的学习记录：StudyRecord 表中今天那一行（没有就新建），时间按秒累计，表中按分钟保存。
    /// </summary>
    public class StudyRecord
    {
        public string StudyDate;        // dd/MM/yyyy
        public int StudyTime, ViewTime, TestTime;   //秒
        public int NAnswer, NRight, NRemember;      //今天的答题数、答对数、记住的词次
        public int Nstudyform, Nviewform;           //打开着的学习窗、浮动条个数
        public bool instudy, inview, intest;
        public DateTime startstudy, endstudy, startview, endview, starttest;

        public StudyRecord()
        {
            StudyDate = DateTime.Now.ToString("dd/MM/yyyy");
            // The stored date is formatted with the same dd/MM/yyyy pattern, so only the day is
            // compared, not the time.
            List<object[]> rows = word.Rows("select StudyTime,ViewTime,TestTime from StudyRecord where format(StudyDate,'dd/MM/yyyy')=?", StudyDate);
            if (rows.Count > 0)
            {
                // The table holds minutes and these fields hold seconds: 25 stored minutes gives
                // StudyTime 1500.
                StudyTime = Convert.ToInt32(rows[0][0]) * 60;
                ViewTime = Convert.ToInt32(rows[0][1]) * 60;
                TestTime = Convert.ToInt32(rows[0][2]) * 60;
            }
            else
            {
                // A new day gets a row with zero times; DateTime.Today has no time part, and the
                // fields here stay 0.
                word.Execute("insert into StudyRecord (StudyDate,StudyTime,ViewTime,TestTime) values (?,0,0,0)", DateTime.Today);
            }
        }
    }
}
