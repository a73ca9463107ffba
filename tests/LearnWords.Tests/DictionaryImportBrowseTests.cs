/*
 * Exercises the dictionary, import and browse windows opened from FirstForm on a fresh TestEnv
 * database. The dictionary test covers suggestions, case-insensitive lookup, Chinese-to-English
 * lookup and adding a word. The import tests fill FormImport through StartImport and OpenImport,
 * then read Status and Objective in WordLearning to see what each mode did. File imports swap in
 * an OpenFileDialog whose FileName is preset through reflection, and the browse test filters the
 * grid and finds rows by word or by Chinese definition.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LearnWords.Tests
{
    /// <summary>
    /// 词典、导入、浏览"我的单词"，都从主窗体打开
    /// </summary>
    public class DictionaryImportBrowseTests
    {
        [Fact]
        public void DictionaryLooksUpSuggestsAndAdds()
        {
            using (TestEnv env = new TestEnv())
            {
                FirstForm ff = new FirstForm();
                ff.Show();
                TestEnv.Click(ff, "buttonSearch");
                FormSearch fs = TestEnv.Open<FormSearch>();
                // searchformExist becomes true when the search form opens and must be false again
                // after Close.
                Assert.True(ff.searchformExist);
                TextBox box = TestEnv.Field<TextBox>(fs, "textBoxWord");
                // Pressing Down when no suggestions are listed must not throw.
                TestEnv.Call(fs, "textBoxWord_KeyDown", box, new KeyEventArgs(Keys.Down));   //没有建议时按下箭头
                box.Text = "b";   //输入时列出词库中的建议
                ListBox list = TestEnv.Field<ListBox>(fs, "listBoxWord");
                Assert.True(list.Visible);
                Assert.Contains("book", list.Items.Cast<object>().Select(o => o.ToString()));
                // The upper-case input still finds apple, and the label shows the word followed by
                // its pronunciation in brackets.
                box.Text = "APPLE";
                TestEnv.Click(fs, "buttonSearch");
                Assert.Equal("apple  [" + new word("apple").Pron + "]", fs.labelWord.Text);
                Assert.True(fs.labelSentOrig0.Visible);
                box.Text = "书";   //中文查到英语词
                // Pressing Enter ('\r') in the box also runs the search.
                TestEnv.Call(fs, "textBoxWord_KeyPress", box, new KeyPressEventArgs('\r'));
                Assert.Equal("book", fs.myword.Id);
                TestEnv.Click(fs, "button1");   //加入我的单词
                // A word added from the dictionary gets Status 0, and a FormMessage notice opens.
                Assert.Equal(0, env.Scalar("select Status from WordLearning where WordID='book'"));
                Assert.NotNull(TestEnv.Open<FormMessage>());
                fs.Close();
                Assert.False(ff.searchformExist);
            }
        }

        /// <summary>
        /// Runs StartImport inside Answer and replies Yes to its prompt, then asserts the
        /// completion message. fi is assigned inside the lambda so that the opened form can be
        /// returned.
        /// </summary>
        static FormImport OpenImport(FirstForm ff, string mode, string text, bool oneWordPerLine)
        {
            FormImport fi = null;
            string box = TestEnv.Answer(() => fi = StartImport(ff, mode, text, oneWordPerLine), "Yes");
            Assert.Contains("导入完成", box);
            return fi;
        }

        /// <summary>
        /// Chooses tab 1 (typed text), the mode radio named by mode, objective index 1 and either
        /// one word per line or the other split option. It then sets the text and clicks import.
        /// </summary>
        static FormImport StartImport(FirstForm ff, string mode, string text, bool oneWordPerLine)
        {
            TestEnv.Click(ff, "buttonImport");
            FormImport fi = TestEnv.Open<FormImport>();
            TestEnv.Field<TabControl>(fi, "tabControl1").SelectedIndex = 1;
            TestEnv.Field<RadioButton>(fi, mode).Checked = true;
            TestEnv.Field<ComboBox>(fi, "comboBoxObject").SelectedIndex = 1;
            TestEnv.Field<RadioButton>(fi, oneWordPerLine ? "radioButton1wordA" : "radioButton2").Checked = true;
            TestEnv.Field<TextBox>(fi, "textBox1").Text = text;
            TestEnv.Click(fi, "buttonTextIn");
            return fi;
        }

        [Fact]
        public void TypedImportInEachMode()
        {
            using (TestEnv env = new TestEnv())
            {
                FirstForm ff = new FirstForm();
                ff.Show();
                FormImport fi = OpenImport(ff, "rButtonSet", "apple\r\nbook\r\nice cream\r\n", true);
                // Objective index 1 is stored as "B". The three lines count as three words even
                // though "ice cream" holds a space, because each line is one entry.
                Assert.Equal("共读取3个词汇，导入 3个有效词汇。", TestEnv.Field<Label>(fi, "labelWord").Text);
                Assert.Equal(1, TestEnv.Field<ProgressBar>(fi, "progressBar1").Step);   //每行进一格
                Assert.True(ff.timerAutoQ.Enabled);   //导入结束后自动测试恢复
                Assert.Equal("B", env.Scalar("select Objective from WordLearning where WordID='ice cream'"));
                Assert.Equal(0, env.Scalar("select Status from WordLearning where WordID='apple'"));
                fi.Close();

                // Space-separated import with rButtonNoLearn sets Status 10 on both words,
                // including apple, which already existed.
                OpenImport(ff, "rButtonNoLearn", "apple happy", false).Close();
                Assert.Equal(10, env.Scalar("select Status from WordLearning where WordID='apple'"));
                Assert.Equal(10, env.Scalar("select Status from WordLearning where WordID='happy'"));

                // rButtonMustLearn brings the existing apple down from 10 to 1.
                fi = OpenImport(ff, "rButtonMustLearn", "apple", false);
                Assert.Equal(1, env.Scalar("select Status from WordLearning where WordID='apple'"));   //牢固度20%
                fi.Close();

                // "2x" is not counted, so three tokens give two read. Deleting book and happy from
                // apple, book, ice cream and happy leaves 2 rows.
                fi = OpenImport(ff, "rButtonDelete", "book 2x happy", false);
                Assert.Equal("共读取2个词汇，删除 2个有效词汇。", TestEnv.Field<Label>(fi, "labelWord").Text);
                Assert.Equal(2, env.Scalar("select count(*) from WordLearning"));
            }
        }

        [Fact]
        public void ListAndFileImport()
        {
            using (TestEnv env = new TestEnv())
            {
                FirstForm ff = new FirstForm();
                ff.Show();
                TestEnv.Click(ff, "buttonImport");
                FormImport fi = TestEnv.Open<FormImport>();
                TestEnv.Field<ComboBox>(fi, "comboBoxObject").SelectedIndex = 0;
                // For list imports, objective index 0 is expected to store "A", and set index 2 to
                // give Status 2, as the asserts below check.
                TestEnv.Field<ComboBox>(fi, "cBoxSet").SelectedIndex = 2;
                CheckedListBox lists = TestEnv.Field<CheckedListBox>(fi, "checkedListBox1");
                lists.SetItemChecked(0, true);   //分级词汇1级
                CheckedListBox lists2 = TestEnv.Field<CheckedListBox>(fi, "checkedListBox2");
                lists2.SetItemChecked(lists2.Items.Count - 1, true);   //疯狂英语365句
                string box = TestEnv.Answer(() => TestEnv.Click(fi, "buttonTextIn"), "OK");
                Assert.Contains("疯狂英语365句", box);
                Assert.Equal(5 + 4, env.Scalar("select count(*) from WordLearning"));
                Assert.Equal("A", env.Scalar("select Objective from WordLearning where WordID='apple'"));
                Assert.Equal(2, env.Scalar("select Status from WordLearning where WordID='apple'"));
                Assert.IsType<DateTime>(env.Scalar("select LastTime from WordLearning where WordID='apple'"));
                Assert.True(new word("How are you?").Exist);   //句子从 dictlist.cxy 加入词典
                fi.Close();

                // With dictlist.cxy deleted, the same sentence-list import must name the missing
                // file in its message.
                File.Delete(Path.Combine(env.Dir, "dictlist.cxy"));
                TestEnv.Click(ff, "buttonImport");
                fi = TestEnv.Open<FormImport>();
                TestEnv.Field<ComboBox>(fi, "comboBoxObject").SelectedIndex = 0;
                lists2 = TestEnv.Field<CheckedListBox>(fi, "checkedListBox2");
                lists2.SetItemChecked(lists2.Items.Count - 1, true);
                box = TestEnv.Answer(() => TestEnv.Click(fi, "buttonTextIn"), "OK");
                Assert.Contains("dictlist.cxy", box);

                string file = Path.Combine(env.Dir, "words.txt");
                // The estimate and the read count are both 4, yet only 2 are imported because
                // water and friend already exist; "the" must be one of the new rows.
                File.WriteAllText(file, "water friend\nthe 2 words\n");   //water、friend 已在1级词汇中
                TestEnv.Field<TabControl>(fi, "tabControl1").SelectedIndex = 2;
                TestEnv.Field<RadioButton>(fi, "radioButton1").Checked = true;   //单词以空格分开
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.FileName = file;
                // The private dialog is replaced through reflection with one whose FileName is
                // already set, so the file name comes from the test.
                typeof(FormImport).GetField("openFileDialog1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(fi, dialog);
                box = TestEnv.Answer(() => TestEnv.Click(fi, "buttonTextIn"), "Yes");
                Assert.Contains("初步估计本文件包含 4 个单词", box);
                Assert.Equal("共读取4个词汇，导入 2个有效词汇。", TestEnv.Field<Label>(fi, "labelWord").Text);
                Assert.Equal(1, env.Query("select * from WordLearning where WordID='the'").Rows.Count);
            }
        }

        [Fact]
        public void MnemonicFileExpandsSeeAbove()
        {
            using (TestEnv env = new TestEnv())
            {
                FormImport fi = new FormImport();
                fi.Show();
                string file = Path.Combine(env.Dir, "mnemonic.txt");
                // The second entry's "[见上]" must take the bracketed part of the entry above, which
                // gives "[stu-dy] 学生" for student.
                File.WriteAllText(file, "Q:  study\nA:  [stu-dy] 学习\nQ:  student\nA:  [见上] 学生\n");
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.FileName = file;
                typeof(FormImport).GetField("openFileDialog1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(fi, dialog);
                TestEnv.Click(fi, "button1");
                Assert.Equal("[stu-dy] 学生", env.Scalar("select mnemonic from mnemonic where WordId='student'"));
            }
        }

        [Fact]
        public void BrowseAndQuickFind()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn("apple", "book", "beautiful", "water");
                // Status 9 removes water from the learning filter, so the grid shows 4 rows for
                // all words and 3 when learning is chosen.
                word.mydb.update("update WordLearning set Status=9 where WordID='water'");
                FirstForm ff = new FirstForm();
                ff.Show();
                TestEnv.Click(ff, "buttonBrowse");
                BrowseWords bw = TestEnv.Open<BrowseWords>();
                Assert.Equal(4, bw.dataGridViewMain.Rows.Count);
                TestEnv.Field<RadioButton>(bw, "radioButtonLearning").Checked = true;
                Assert.Equal(3, bw.dataGridViewMain.Rows.Count);
                TestEnv.Click(bw, "buttonFind");
                BrowseSearch bs = TestEnv.Open<BrowseSearch>();
                TestEnv.Field<TextBox>(bs, "textBoxSearch").Text = "bo";
                // Find next with "bo" lands on book. After switching to Chinese-definition search,
                // "苹果" lands on apple.
                TestEnv.Click(bs, "buttonFindNext");
                Assert.Equal("book", bw.dataGridViewMain.CurrentRow.Cells["ColumnWord"].Value);
                TestEnv.Field<RadioButton>(bs, "radioButtonCnDef").Checked = true;
                TestEnv.Field<TextBox>(bs, "textBoxSearch").Text = "苹果";
                TestEnv.Click(bs, "buttonFindNext");
                Assert.Equal("apple", bw.dataGridViewMain.CurrentRow.Cells["ColumnWord"].Value);
            }
        }
    }
}
