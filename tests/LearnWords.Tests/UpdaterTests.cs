extern alias updater;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LearnWords.Tests
{
    public class UpdaterTests
    {
        static void RunUpdater()
        {
            Form f = new updater::LearnWords.Form1();
            f.Show();
            Assert.True(TestEnv.Pump(() => f.IsDisposed || !f.Visible && !f.Created));
        }

        [Fact]
        public void NoUpdateStoresNewLinksAndCloses()
        {
            using (TestEnv env = new TestEnv())
            using (WebStub.Server web = TestEnv.StartWeb())
            {
                RunUpdater();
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
                RunUpdater();
                Assert.Equal(link, env.Scalar("select URLString from Settings"));
            }
        }
    }
}
