/*
 * Exports audio for learned words from BrowseWords to MP3 files and checks each file's size
 * against the word and sentence audio held by word objects. Export answers the settings window
 * with a WinForms timer that polls Application.OpenForms, because the buttonMp3 click does not
 * return until that window is answered. Samples decodes a file with NLayer, so lengths can also be
 * compared by decoded audio.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LearnWords.Tests
{
    /// <summary>
    /// 浏览"我的单词"中的导出MP3
    /// </summary>
    public class Mp3ExportTests
    {
        /// <summary>
        /// 点"导出MP3"，在设置窗口中填好后按执行（或取消）
        /// </summary>
        static void Export(BrowseWords bw, string folder, int wordRepeat, bool sentences, int sentRepeat, string button)
        {
            // Polls every 50 ms and stops at the first visible settings window, so the fields are
            // filled and the button pressed only once.
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += (o, e) =>
            {
                FormMp3ExportSet set = Application.OpenForms.OfType<FormMp3ExportSet>().FirstOrDefault(f => f.Visible);
                if (set == null) return;
                t.Stop();
                set.outputpath = folder;
                TestEnv.Field<NumericUpDown>(set, "WordRepeat").Value = wordRepeat;
                TestEnv.Field<NumericUpDown>(set, "SentRepeat").Value = sentRepeat;
                TestEnv.Field<CheckBox>(set, "checkBoxSent").Checked = sentences;
                TestEnv.Click(set, button);
            };
            t.Start();
            // The timer is disposed even if the click throws, so it cannot fire during a later
            // test.
            try { TestEnv.Click(bw, "buttonMp3"); } finally { t.Dispose(); }
        }

        static int Samples(string file)
        {
            using (NLayer.MpegFile mp3 = new NLayer.MpegFile(file))
            {
                // Reads in chunks of 65536 floats until ReadSamples returns 0, adding up each
                // count.
                float[] buffer = new float[1 << 16];
                int n, total = 0;
                while ((n = mp3.ReadSamples(buffer, 0, buffer.Length)) > 0) total += n;
                return total;
            }
        }

        [Fact]
        public void ExportWritesRepeatedWordAndSentenceAudio()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn("apple", "book", "water");
                FirstForm ff = new FirstForm();
                ff.Show();
                TestEnv.Click(ff, "buttonBrowse");
                BrowseWords bw = TestEnv.Open<BrowseWords>();
                string folder = Path.Combine(env.Dir, "mp3");
                Directory.CreateDirectory(folder);
                word apple = new word("apple"), book = new word("book");

                // Cancelling through buttonNo must write no file.
                Export(bw, folder, 1, false, 1, "buttonNo");
                Assert.Empty(Directory.GetFiles(folder));

                Export(bw, folder, 2, true, 3, "buttonYes");
                Assert.Equal(new[] { "apple.mp3", "book.mp3" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
                string appleFile = Path.Combine(folder, "apple.mp3");
                // The file length equals the raw audio bytes joined together: the word twice plus
                // the first sentence three times. book's file holds only its two word copies.
                Assert.Equal(2 * apple.Audio.Length + 3 * apple.sent[0].Audio.Length, new FileInfo(appleFile).Length);
                Assert.Equal(2 * book.Audio.Length, new FileInfo(Path.Combine(folder, "book.mp3")).Length);
                Assert.Contains("2", TestEnv.Open<FormMessage>().showinfo);
                int withSentences = Samples(appleFile);

                // Exporting again into the same folder without sentences must shrink apple.mp3 to
                // two word copies with fewer decoded samples, so the file is rewritten, not added
                // to.
                Export(bw, folder, 2, false, 3, "buttonYes");
                Assert.Equal(2 * apple.Audio.Length, new FileInfo(appleFile).Length);
                Assert.True(Samples(appleFile) > 0 && Samples(appleFile) < withSentences);
            }
        }
    }
}
