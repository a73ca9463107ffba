/*
 * Sets Program.Online and checks dictionary lookups made while the TestEnv.StartWeb scope is open.
 * The tests cover fetching a word with sentences and audio, forcing a network lookup, keeping
 * results in the local database, and answers that lack sentences, audio or the word itself. They
 * also check that the study window fetches a missing learned word, that BeforeQuesForm shows three
 * distinct advert links with one special link coloured Fuchsia, and that a link which is not a web
 * address launches nothing.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LearnWords.Tests
{
    /// <summary>
    /// 网络词典和广告链接，经替身网站
    /// </summary>
    public class OnlineTests
    {
        [Fact]
        public void DictionaryFetchesStoresAndForcesOnlineLookup()
        {
            using (TestEnv env = new TestEnv())
            {
                // Program.Online is static, so it stays set for the remaining steps of this test.
                Program.Online = true;
                FormSearch fs = new FormSearch();
                fs.Show();
                TextBox box = TestEnv.Field<TextBox>(fs, "textBoxWord");
                using (TestEnv.StartWeb())
                {
                    box.Text = "Serendipity";
                    TestEnv.Click(fs, "buttonSearch");   //本地优先查询
                    // The input "Serendipity" is shown as lower case "serendipity" and comes with
                    // two sentences and audio.
                    Assert.True(fs.myword.Exist);
                    Assert.StartsWith("serendipity", fs.labelWord.Text);
                    Assert.Equal(2, fs.myword.sent.Length);
                    Assert.True(fs.labelSentOrig1.Visible);
                    Assert.NotNull(fs.myword.Audio);

                    box.Text = "apple";
                    TestEnv.Click(fs, "buttonNetsearch");   //强制网络查询
                    // buttonNetsearch replaces apple's local definition, which must then contain
                    // the online-definition marker.
                    Assert.Contains("网络释义", new word("apple").Def);
                }
                // After the StartWeb scope ends, serendipity still exists with audio, which shows
                // that the fetched entry was saved locally.
                word stored = new word("serendipity", 1);   //替身网站已停止，从本机查到
                Assert.True(stored.Exist);
                Assert.NotNull(stored.Audio);
                box.Text = "resilient";
                // resilient is not stored and the lookup now fails, so a not-found prompt appears
                // and is answered No.
                string message = TestEnv.Answer(() => TestEnv.Click(fs, "buttonSearch"), "No");
                Assert.Contains("查不到 resilient", message);
            }
        }

        [Fact]
        public void AnswerWithoutSentencesAudioOrWord()
        {
            using (TestEnv env = new TestEnv())
            using (TestEnv.StartWeb())
            {
                Program.Online = true;
                word w = new word("ephemeral", 1);
                Assert.True(w.Exist);
                // An answer with no sentences leaves sent null rather than empty, while ques still
                // gets one entry.
                Assert.Null(w.sent);
                Assert.Single(w.ques);
                w = new word("ubiquitous", 1);
                Assert.Null(w.Audio);
                Assert.Equal(3, w.sent.Length);
                // A word that is not found must leave no row in Dictionary.
                w = new word("xyzzy", 1);
                Assert.False(w.Exist);
                Assert.Equal(0, env.Query("select * from Dictionary where WordID='xyzzy'").Rows.Count);
                Assert.Equal("n. 苹果", new word("apple", true).Def.Substring(0, 5));   //查询失败时保留本机词条
            }
        }

        [Fact]
        public void StudyWindowFetchesAMissingWord()
        {
            using (TestEnv env = new TestEnv())
            using (TestEnv.StartWeb())
            {
                Program.Online = true;
                env.Learn("resilient");
                FirstForm ff = new FirstForm();
                ff.Show();
                TestEnv.Click(ff, "buttonNew");
                StudyForm sf = TestEnv.Open<StudyForm>();
                Assert.StartsWith("resilient", sf.labelWord.Text);
                // The missing word is fetched when the study window shows it, so the Chinese
                // definition box is filled.
                Assert.Contains("坚韧", TestEnv.Field<RichTextBox>(sf, "richTextBoxCnDef").Text);
            }
        }

        [Fact]
        public void QuizPromptShowsThreeDifferentAdverts()
        {
            using (TestEnv env = new TestEnv())
            using (TestEnv.StartWeb())
            {
                Program.Online = true;
                bool coloured = false;
                // Builds up to 30 forms and stops once the special advert appears. Each form must
                // show three distinct link texts, and the special one must be Fuchsia.
                for (int i = 0; i < 30 && !coloured; i++)
                {
                    BeforeQuesForm bq = new BeforeQuesForm();
                    LinkLabel[] links = TestEnv.Field<LinkLabel[]>(bq, "linkLabels");
                    Assert.Equal(3, links.Select(l => l.Text).Distinct().Count());
                    LinkLabel special = links.FirstOrDefault(l => l.Text == "限时免费：托福真题");
                    if (special != null)
                    {
                        Assert.Equal(Color.Fuchsia, special.LinkColor);
                        coloured = true;
                    }
                    bq.Dispose();
                }
                Assert.True(coloured);
            }
        }

        [Fact]
        public void AdvertOpensOnlyWebAddresses()
        {
            using (TestEnv env = new TestEnv())
            {
                // The Newslinks value is a title and target separated by a comma. The target here
                // is a file name, so the click must launch nothing and must not throw.
                Program.Newslinks = "说明文件,readme.txt";
                BeforeQuesForm bq = new BeforeQuesForm();
                LinkLabel link = TestEnv.Field<LinkLabel[]>(bq, "linkLabels")[0];
                TestEnv.Call(bq, "linkLabel1_LinkClicked", link, null);   //不是网址：什么也不启动
                bq.Dispose();
            }
        }
    }
}
