/*
 * Builds a throwaway program directory for each test and points the program's static paths,
 * database object and study record at it, so forms run against copies of the data files. Disposing
 * closes every open form, restores the working directory, deletes the directory and rethrows the
 * first exception raised while forms handled messages. The static helpers reach private members by
 * reflection, click controls, pump the message loop, find the last open form of a type and answer
 * modal boxes from a timer. The program state is static, so the assembly attribute runs tests one
 * at a time.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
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
        /// <summary>
        /// Captured at construction so Dispose can restore the working directory the constructor
        /// changes.
        /// </summary>
        readonly string oldCwd = Environment.CurrentDirectory;

        public static readonly string Root = FindRoot();

        /// <summary>
        /// Walks up the parent folders of the test output directory to the one holding the solution
        /// file, where bin and stubs are found.
        /// </summary>
        static string FindRoot()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "LearnWords.sln"))) root = Path.GetDirectoryName(root);
            return root;
        }

        /// <summary>
        /// Only the first exception is kept; Dispose reports it and clears it for the next test.
        /// </summary>
        static Exception uiError;

        static TestEnv()
        {   //窗口消息处理中的异常（程序里会弹出错误框）记下来，让测试失败
            Application.ThreadException += (o, e) => uiError = uiError ?? e.Exception;
        }

        public TestEnv()
        {
            // A GUID without dashes gives each test its own directory.
            Dir = Path.Combine(Path.GetTempPath(), "lw" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            // Only these four data files are copied; everything else the program writes, such as
            // the ini file, is created fresh in Dir.
            foreach (string f in new[] { "learnwords.chx", "initword.chx", "learnwords.wl", "dictlist.cxy" })
                File.Copy(Path.Combine(Root, "bin", f), Path.Combine(Dir, f));
            Environment.CurrentDirectory = Dir;
            Program.APPPATH = Dir;
            NewOledb.DBPath = Dir;
            Program.INIPATH = Path.Combine(Dir, "learnwords.ini");
            Program.Online = false;
            Program.Newslinks = "";
            // The database object and record are created after the paths change so they open the
            // copies, and no counts carry over from the last test.
            word.mydb = new NewOledb();
            Program.myrecord = new StudyRecord();
            // Every web request goes through this proxy until StartWeb replaces it.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", 9);   //没有替身网站时：连接被拒绝
        }

        public DataTable Query(string sql)
        {
            return word.mydb.GetDataList(sql).Tables[0];
        }

        public object Scalar(string sql)
        {
            // Reads the first cell of the first row, so the query must return at least one row.
            return Query(sql).Rows[0][0];
        }

        /// <summary>
        /// 启动替身网站，程序的 WebClient 经它访问（同 http_proxy）
        /// </summary>
        public static WebStub.Server StartWeb(string root = null)
        {
            // Port 0 lets the stub pick a free port, and web.Port is then used for the proxy.
            WebStub.Server web = WebStub.Program.Start(0, root ?? Path.Combine(Root, "stubs", "WebStub", "www"));
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", web.Port);
            return web;
        }

        /// <summary>
        /// 处理窗口消息直到条件成立（最多 timeout 秒）
        /// </summary>
        public static bool Pump(Func<bool> until, double timeout = 10)
        {
            // The condition is tested once more after the loop, so the result is false only if it
            // still fails at the deadline.
            DateTime end = DateTime.Now.AddSeconds(timeout);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                // The short sleep keeps the loop from spinning between message batches.
                System.Threading.Thread.Sleep(10);
            }
            return until();
        }

        /// <summary>
        /// 把词加入"我的单词"（初学）
        /// </summary>
        public void Learn(params string[] words)
        {
            foreach (string w in words)
                word.mydb.update("insert into WordLearning (WordID,FirstTime) values (\"" + w + "\",NOW())");
        }

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object o, string name)
        {
            // The lookup uses the object's runtime type and includes private instance fields; a
            // wrong name returns null and the GetValue call throws.
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            // Looks the method up by name alone, so an overloaded name would be ambiguous.
            return o.GetType().GetMethod(method, All).Invoke(o, args);
        }

        public static void Click(object form, string control)
        {
            object c = Field<object>(form, control);
            // PerformClick is found by reflection, so buttons, radio buttons and menu items are
            // clicked the same way; DoEvents then lets any form opened by the click load.
            c.GetType().GetMethod("PerformClick").Invoke(c, null);
            Application.DoEvents();
        }

        /// <summary>
        /// 最后打开的某种窗口
        /// </summary>
        public static T Open<T>() where T : Form
        {
            // Pumping first lets forms opened or closed by the last action show up in OpenForms.
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// 运行 action，其间弹出的消息框和文件对话框依次由测试按下 buttons 中的按钮（Yes、OK、Save、Open…）；返回各消息框的文字
        /// </summary>
        public static string Answer(Action action, params string[] buttons)
        {
            string text = "";
            int next = 0;
            // A Windows Forms timer fires on the UI thread even while the action is stuck in a
            // modal box's message loop, so it can find and answer that box.
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += (o, e) =>
            {
                // Only visible modal message boxes and dialogs count, matched by type name.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible &&
                    (f.GetType().Name == "MessageBoxForm" || f.GetType().Name == "DialogForm"));
                if (box == null) return;
                // next counts the boxes seen. With buttons Yes and OK, the first box gets Yes and
                // the second OK, while a third is closed and makes next 3, failing the count check
                // below.
                if (next++ >= buttons.Length) { box.Close(); return; }   //多出来的框：关掉，测试失败而不挂起
                FieldInfo message = box.GetType().GetField("msgbox_text", All);
                // Only some box types have msgbox_text; each text found is followed by a newline.
                if (message != null) text += message.GetValue(box) + "\n";
                // Controls are searched at every depth, and the button is matched by its visible
                // text.
                Controls(box).OfType<Button>().First(b => b.Text == buttons[next - 1]).PerformClick();
            };
            t.Start();
            // Disposing in finally stops the timer even if the action throws.
            try { action(); } finally { t.Dispose(); }
            Assert.Equal(buttons.Length, next);
            return text;
        }

        /// <summary>
        /// Yields depth first: each control, then all of its descendants.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in Controls(c)) yield return child;
            }
        }

        public static void CloseAll()
        {
            // Goes backwards because closing a form removes it from OpenForms.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--) Application.OpenForms[i].Close();
            Pump(() => Application.OpenForms.Cast<Form>().All(f => f.IsDisposed), 5);   //Mono：在 Load 里关闭的窗体已释放，却留在 OpenForms
        }

        public void Dispose()
        {
            CloseAll();
            Environment.CurrentDirectory = oldCwd;
            // A failed delete is ignored so that cleanup never hides the test result.
            try { Directory.Delete(Dir, true); } catch { }
            Exception error = uiError;
            // Cleared before throwing so the next test starts without it.
            uiError = null;
            if (error != null) throw new Exception("窗口消息处理出错: " + error);
        }
    }
}
