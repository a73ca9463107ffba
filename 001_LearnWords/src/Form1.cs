/*
 * Checks for a new version of the program's files and then starts the main program. When the form
 * first appears, it reads the stored version and two link values from the settings table, then
 * starts a worker thread that downloads replacement links and writes back any that changed.
 * Meanwhile it downloads a semicolon-separated version manifest from a primary address, with one
 * fallback address. If the versions differ and the user agrees, each listed file is downloaded
 * beside its target and swapped in, and the new version is stored only if no step reported an
 * error. Each return path of the Shown handler closes the form, and the closing handler waits for
 * the worker thread before launching the main program.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Data.OleDb;
using System.Threading;

namespace LearnWords
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        //启动主程序
        private static void CallMainApp(string appname)
        {
            // A Win32Exception, such as a missing program file, is shown in a message box instead
            // of being thrown, so the closing handler finishes either way.
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            info.FileName = appname;
            try
            {
                System.Diagnostics.Process.Start(info);
            }
            catch (System.ComponentModel.Win32Exception ex1)
            {
                MessageBox.Show("系统找不到指定的程序文件。\r" + ex1.Message);
            }
        }

        //检查并更新广告链接和用户手册链接地址
        private void newThreadCode()
        {
            // Runs on the thread started in Form1_Shown and compares against oldaddress and
            // oldURLhelp, which must already be set when the thread starts. Each download has its
            // own try block, so a failed first download still lets the second be tried, and every
            // exception is swallowed.
            WebClient web = new WebClient();
            try
            {
                newaddress = web.DownloadString("http://www.ixriza.com/learnwords/link.htm");

                // The comparison uses trimmed text, so " x\n" against "x" counts as unchanged and
                // writes nothing.
                if (newaddress.Trim() != oldaddress.Trim())
                {
                    // The statement has no WHERE clause, so it writes the value into every row of
                    // the settings table.
                    mydb.update("Update settings set URLString = ?", new OleDbParameter("URLString", newaddress.Trim()));
                }
            }
            catch { }
            Application.DoEvents();
            try
            {
                newURLhelp = web.DownloadString("http://www.ixriza.com/learnwords/helplink.htm");
                if (newURLhelp.Trim() != oldURLhelp.Trim())
                {
                    mydb.update("Update settings set SetStr3 = ?", new OleDbParameter("SetStr3", newURLhelp.Trim()));
                }
                
            }
            catch { }
           
        }


        /// <summary>
        /// Manifest fields: index 0 is the version, index 1 is text appended to failure messages,
        /// and index 2 onward are file entries.
        /// </summary>
        private string[] VerInfo;
        private Thread thd;
        private string CVersion = "";
        private string oldaddress = "";
        private string oldURLhelp = "";
        private string newaddress = "";
        private string newURLhelp = "";
        private Oledb mydb;
        /// <summary>
        /// Used on the UI thread for the manifest and file downloads, while the worker thread
        /// creates its own WebClient.
        /// </summary>
        WebClient webclient1 = new WebClient();
        /// <summary>
        /// Set only when the manifest has more than two fields and its version text differs from
        /// CVersion.
        /// </summary>
        bool needupdate = false;

        private void Form1_Shown(object sender, EventArgs e)
        {

            // Paints the label before the blocking database and network calls that follow on the
            // UI thread.
            this.Refresh();
            mydb = new Oledb();
            String sqlsentence = "SELECT Setstr1,URLString,Setstr3 FROM Settings ";//取出数据版本号等
            DataSet ds = mydb.GetDataList(sqlsentence);
            // GetDataList returns a DataSet with no tables when Fill fails. Closing here leaves
            // thd null, so the closing handler goes straight to launching the main program.
            if (ds.Tables.Count == 0)   //读不到设置时不检查更新
            {
                this.Close();
                return;
            }
            CVersion = ds.Tables[0].Rows[0]["Setstr1"].ToString();
            oldaddress = ds.Tables[0].Rows[0]["URLString"].ToString();  //广告的超级链接地址
            oldURLhelp = ds.Tables[0].Rows[0]["Setstr3"].ToString();  //用户手册的超级链接地址

            //另外起一个线程，检查广告链接的更新，next time用更新的链接
            thd = new Thread(newThreadCode);
            // Started before the manifest download so that both downloads run at the same time.
            thd.Start();


            string theString = "";
            try
            {
                // If this address fails, the fallback is tried once. If both fail, the form closes
                // with nothing updated.
                theString = webclient1.DownloadString("http://www.ixriza.com/learnwords/version.htm");
            }
            catch
            {
                try
                {
                    theString = webclient1.DownloadString("http://www.evverio.com/test/version.htm");
                }
                catch
                {
                    this.Close();
                    return;
                }
            }

            if (theString != "")
            {
                // For example, "2.1;note;src,a.dll,x,y" splits into three fields. A two-field
                // manifest such as "2.1;note" leaves needupdate false, so nothing is updated.
                VerInfo = theString.Split(';');
                //有些情况下，有可能下载到的文件是GB边码，造成无法比较
                if (VerInfo.Length > 2)
                {
                    // Any difference counts, not only a higher version: a stored "2.1" against a
                    // manifest "2.0" still offers the update.
                    if (CVersion != VerInfo[0])
                    {
                        needupdate = true;
                    }
                    else
                    {
                        this.Close();
                        return;
                    }
                }

            }



            if (needupdate)
            {

                DialogResult dr = MessageBox.Show("发现新版本 " + VerInfo[0] + " 现在进行更新吗？", "版本更新", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                {
                    bool error = false;
                    label1.Text = "发现新版本，正在自动下载更新中......";
                    label1.Refresh();

                    this.Refresh();

                    // Starts at 2 to skip the version and message fields.
                    for (int i = 2; i < VerInfo.Length; i++)
                    {
                        string[] file = VerInfo[i].Split(',');
                        // Entries without exactly four comma-separated parts are skipped. Only
                        // part 0 (the source) and part 1 (the local path) are used.
                        if (file.Length == 4)
                        {
                            //只更新程序目录内的文件
                            if (!System.IO.Path.GetFullPath(file[1]).StartsWith(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar))
                            {
                                // The break stops all remaining entries, and error keeps the
                                // stored version unchanged.
                                error = true;
                                MessageBox.Show("无法更新程序目录以外的文件 " + file[1] + "。\n" + VerInfo[1], "更新失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                            //下载到临时文档中，然后覆盖原文档
                            try
                            {
                                label1.Text = "正在下载文件 " + file[1] + " ......";
                                Application.DoEvents();
                                // Downloads to the path plus "NEW", so the original file stays in
                                // place until the download has finished.
                                webclient1.DownloadFile(file[0], file[1] + "NEW");
                            }
                            catch
                            {
                                error = true;
                                MessageBox.Show("无法下载文件 " + file[1] + ",请检查互联网连接。\n" + VerInfo[1], "更新失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // Setting i to the array length ends the loop once this
                                // iteration's remaining steps have run.
                                i = VerInfo.Length;

                            }



                            System.IO.FileInfo fi = new System.IO.FileInfo(file[1] + "NEW");
                            if (fi.Exists)
                            {
                                System.IO.FileInfo oldfi = new System.IO.FileInfo(file[1]);
                                // The swap happens only when the original exists, so a downloaded
                                // file with no original keeps its NEW suffix.
                                if (oldfi.Exists)
                                {
                                    bool isErrorDB = false;
                                    try
                                    {
                                        oldfi.Delete();     //删除原有文件
                                    }
                                    catch (Exception ex1)
                                    {
                                        // A failed delete, for example because the file is in use,
                                        // leaves the NEW file on disk and blocks the version
                                        // write.
                                        isErrorDB = true;
                                        error = true;
                                        MessageBox.Show("新版本文件已下载，但无法替换老版文件 " + file[1] + " ,错误原因: " + ex1.Message);
                                    }
                                    if (!isErrorDB)
                                    {
                                        try
                                        {
                                            // A failed rename is swallowed and does not set error.
                                            fi.MoveTo(file[1]); //更名为原有文件
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }

                    }
                    if (error == false)
                    {   //下载文件成功
                        // Records the manifest version and sets opt1 in every settings row. If any
                        // error was flagged, the old version stays, so the next run sees the
                        // difference again.
                        string t = "update Settings set Setstr1 = ?, opt1 = true";
                         mydb.update(t, new OleDbParameter("Setstr1", VerInfo[0]));

                    }

                }

            }
            this.Close();
        }


        // 本窗口关闭时，检查是否有读取广告链接的线程
        // 如果仍有线程，则隐藏窗口，等待。

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // thd is null only when the settings could not be read. Both branches launch the main
            // program.
            if (thd != null)
            {
                // Only the exact state name "Running" counts. The form is hidden and messages keep
                // pumping until the state changes, so the link writes can finish before the main
                // program starts.
                if (thd.ThreadState.ToString() == "Running")
                {
                    this.Hide();
                    while (thd.ThreadState.ToString() == "Running")
                    {
                        Application.DoEvents();
                    }
                }
                CallMainApp("Remember.exe");
            }
            else
            {
                CallMainApp("Remember.exe");
            }

        }


    }
}
