using System;
using System.Data;
using System.IO;
using System.Net;
using System.Windows.Forms;
using LearnWords;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LearnWords.Tests
{
    /// <summary>
    /// 每个测试一个临时程序目录：数据文件的副本，主程序的静态设置指向它（同 Program.Main）。
    /// </summary>
    sealed class TestEnv : IDisposable
    {
        public readonly string Dir;
        readonly string oldCwd = Environment.CurrentDirectory;

        public static readonly string Root = FindRoot();

        static string FindRoot()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "LearnWords.sln"))) root = Path.GetDirectoryName(root);
            return root;
        }

        public TestEnv()
        {
            Dir = Path.Combine(Path.GetTempPath(), "lw" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            foreach (string f in new[] { "learnwords.chx", "initword.chx", "learnwords.wl", "dictlist.cxy" })
                File.Copy(Path.Combine(Root, "bin", f), Path.Combine(Dir, f));
            Environment.CurrentDirectory = Dir;
            Program.APPPATH = Dir;
            NewOledb.DBPath = Dir;
            Program.INIPATH = Path.Combine(Dir, "learnwords.ini");
            Program.Online = false;
            Program.Newslinks = "";
            word.mydb = new NewOledb();
            Program.myrecord = new StudyRecord();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", 9);   //没有替身网站时：连接被拒绝
        }

        public DataTable Query(string sql)
        {
            return word.mydb.GetDataList(sql).Tables[0];
        }

        public object Scalar(string sql)
        {
            return Query(sql).Rows[0][0];
        }

        /// <summary>
        /// 启动替身网站，程序的 WebClient 经它访问（同 http_proxy）
        /// </summary>
        public static WebStub.Server StartWeb(string root = null)
        {
            WebStub.Server web = WebStub.Program.Start(0, root ?? Path.Combine(Root, "stubs", "WebStub", "www"));
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", web.Port);
            return web;
        }

        /// <summary>
        /// 处理窗口消息直到条件成立（最多 timeout 秒）
        /// </summary>
        public static bool Pump(Func<bool> until, double timeout = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(timeout);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return until();
        }

        public static void CloseAll()
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--) Application.OpenForms[i].Close();
            Application.DoEvents();
        }

        public void Dispose()
        {
            CloseAll();
            Environment.CurrentDirectory = oldCwd;
            try { Directory.Delete(Dir, true); } catch { }
        }
    }
}
