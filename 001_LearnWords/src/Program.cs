/*
 * Runs a series of startup checks before opening the update form: the process name, a list of
 * required files, and a working directory without "$". Each failed check shows a message and
 * returns, so Form1 never starts.
 */
using System;
using System.Windows.Forms;

namespace LearnWords
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Lowercasing makes the check case-insensitive, and the vshost name also lets the
            // program run under the debugger host.
            String appname = System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower();
            if ((appname != "learnwords.vshost") && (appname != "learnwords"))
            {
                MessageBox.Show("当前程序文件名不是learnwords.exe,请不要自行更改白领背单词程序名称！", "程序终止", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //自检文件是否齐全，
            //如果不存在，则提示重新下载，并不进主程序。
            {
                //测试文件是否齐全
                String[] sf = { "learnwords.chx", "Learnwords.exe", "learnwords.wl", "Interop.IWshRuntimeLibrary.dll" };
                // Paths are relative to the working directory, and the first missing file ends the
                // program.
                for (int ix = 0; ix < sf.Length; ix++)
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(sf[ix]);
                    if (fi.Exists == false)
                    {
                        MessageBox.Show("白领背单词运行需要的文件不全，文件" + sf[ix] + " 不存在。\n请确认文件全部解压后再运行，或者重新下载安装程序。", "程序终止", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }
            //测试是否在压缩包或者其他受限制的资源（ftp）中运行
            if (Environment.CurrentDirectory.IndexOf("$") > -1)
            {
                // A "$" in the working directory is taken to mean the program is running inside an
                // archive or another restricted location.
                MessageBox.Show("程序无法在压缩包空间内运行，请解压所有文件（复制到硬盘目录）再运行！", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Form1 performs the update check and then launches the main program when it closes.
            Application.Run(new Form1());
        }
    }
}
