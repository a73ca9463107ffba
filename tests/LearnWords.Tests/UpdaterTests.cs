/*
 * Runs the separate updater's main form, loaded through an extern alias, against a stub web site
 * reached through the proxy TestEnv sets up, then checks what it writes to the Settings table and
 * the program directory. Each run shows the form, answers its boxes in the given order and waits
 * until the form closes itself. The test directory has no main program, so the closing box reports
 * that the program file cannot be found. The site is either the shared stub folder or one built
 * per test with a version file and a single downloadable file.
 */
extern alias updater;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LearnWords.Tests
{
    public class UpdaterTests
    {
        //测试目录里没有 Remember.exe：关闭时提示找不到主程序
        const string NoMainApp = "系统找不到指定的程序文件";

        /// <summary>
        /// Pumps messages for up to ten seconds until the form is disposed, or hidden with no
        /// handle; meanwhile the Answer timer handles its boxes.
        /// </summary>
        static string RunUpdater(params string[] buttons)
        {
            return TestEnv.Answer(() =>
            {
                Form f = new updater::LearnWords.Form1();
                f.Show();
                Assert.True(TestEnv.Pump(() => f.IsDisposed || !f.Visible && !f.Created));
            }, buttons);
        }

        /// <summary>
        /// 替身网站只有 version.htm 和它列出的 readme.txt
        /// </summary>
        static WebStub.Server Site(TestEnv env, string version)
        {
            // The site is built inside the test directory, so it is deleted along with it.
            string dir = Path.Combine(env.Dir, "www", "www.ixriza.com", "learnwords");
            Directory.CreateDirectory(Path.Combine(dir, "files"));
            // The version text is written exactly as given; an empty string makes the version
            // unreadable.
            File.WriteAllText(Path.Combine(dir, "version.htm"), version);
            File.WriteAllText(Path.Combine(dir, "files", "readme.txt"), "new");
            return TestEnv.StartWeb(Path.Combine(env.Dir, "www"));
        }

        [Fact]
        public void NoUpdateStoresNewLinksAndCloses()
        {
            using (TestEnv env = new TestEnv())
            using (WebStub.Server web = TestEnv.StartWeb())
            {
                // With the shared stub there is no update: the link settings are refreshed, the
                // version stays 2.0 and nothing is downloaded.
                Assert.Contains(NoMainApp, RunUpdater("OK"));
                // Pumped because the settings may still be written after the form has closed.
                Assert.True(TestEnv.Pump(() => env.Scalar("select URLString from Settings").ToString().EndsWith("ads2.htm")));
                Assert.True(TestEnv.Pump(() => env.Scalar("select Setstr3 from Settings").ToString() == "http://www.ixriza.com/learnwords/manual.htm"));
                Assert.Equal("2.0", env.Scalar("select Setstr1 from Settings"));
                Assert.False(File.Exists(Path.Combine(env.Dir, "readme.txt")));
            }
        }

        [Fact]
        public void OfflineClosesQuietlyAndKeepsSettings()
        {
            using (TestEnv env = new TestEnv())
            {
                object link = env.Scalar("select URLString from Settings");
                // Without StartWeb the proxy refuses the connection, so the stored link stays as
                // it was.
                Assert.Contains(NoMainApp, RunUpdater("OK"));
                Assert.Equal(link, env.Scalar("select URLString from Settings"));
            }
        }

        [Fact]
        public void UnreadableVersionOrSettingsStillStartsMainApp()
        {
            using (TestEnv env = new TestEnv())
            using (WebStub.Server web = Site(env, ""))
            {
                Assert.Contains(NoMainApp, RunUpdater("OK"));
                // Renaming the Settings table makes the settings unreadable, which adds a second
                // box, hence two OK answers.
                word.mydb.update("alter table Settings rename to Settings2");
                Assert.Contains(NoMainApp, RunUpdater("OK", "OK"));
            }
        }

        [Fact]
        public void UpdateKeepsOldVersionWhenAFileIsNotReplaced()
        {
            using (TestEnv env = new TestEnv())
            {
                //程序目录以外的文件不下载
                string outside = Path.GetFileName(env.Dir) + "-outside.txt";
                try
                {
                    // The entry names a download URL and a target path that climbs out of the
                    // program directory with ../, so the updater must refuse it after Yes starts
                    // the update.
                    using (Site(env, "2.1;请到网站下载。;http://www.ixriza.com/learnwords/files/readme.txt,../" + outside + ",0,0"))
                        Assert.Contains("程序目录以外", RunUpdater("Yes", "OK", "OK"));
                    // The refused file, which would sit beside the test directory with a NEW
                    // suffix, must not have been written.
                    Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), outside + "NEW")));
                }
                finally { File.Delete(Path.Combine(Path.GetTempPath(), outside + "NEW")); }
                // Because a file was not replaced, the stored version stays 2.0 and the update is
                // offered again next time.
                Assert.Equal("2.0", env.Scalar("select Setstr1 from Settings"));

                //旧文件删不掉（锁定）时，下次仍要更新
                string old = Path.Combine(env.Dir, "readme.txt");
                File.WriteAllText(old, "old");
                // chattr +i makes the file immutable so it cannot be replaced; exit code 0 means
                // the flag was set, which needs a Linux filesystem and sufficient rights.
                Assert.Equal(0, Chattr("+i", old));
                try
                {
                    using (Site(env, "2.1;请到网站下载。;http://www.ixriza.com/learnwords/files/readme.txt,readme.txt,0,0"))
                        Assert.Contains("无法替换老版文件", RunUpdater("Yes", "OK", "OK"));
                }
                finally { Chattr("-i", old); }
                // The old content survives and the version is not raised.
                Assert.Equal("old", File.ReadAllText(old));
                Assert.Equal("2.0", env.Scalar("select Setstr1 from Settings"));
            }
        }

        /// <summary>
        /// Runs chattr with the quoted path, waits for it to finish and returns its exit code.
        /// </summary>
        static int Chattr(string flag, string file)
        {
            Process p = Process.Start("chattr", flag + " \"" + file + "\"");
            p.WaitForExit();
            return p.ExitCode;
        }
    }
}
