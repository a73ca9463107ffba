/*
 * Opens the study form from the main form's buttons and checks what a user sees: the word,
 * pronunciation, definition and status labels, paging with the Next button and the PageDown and
 * PageUp keys, spelling practice, the auto-change timer and the mnemonic box. Other tests cover
 * the buttons that store results, the study-time bookkeeping in the shared StudyRecord as study
 * windows close, and saving a new word from the edit form. Private controls and handlers are
 * reached by reflection, and message boxes are answered through TestEnv.Answer.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace LearnWords.Tests
{
    /// <summary>
    /// 学习窗：从主窗体打开，逐词学习
    /// </summary>
    public class StudyTests
    {
        /// <summary>
        /// The button chooses which words the form gets. The form is found afterwards as the last
        /// open StudyForm.
        /// </summary>
        static StudyForm OpenStudy(FirstForm ff, string button)
        {
            ff.Show();
            TestEnv.Click(ff, button);
            StudyForm sf = TestEnv.Open<StudyForm>();
            Assert.NotNull(sf);
            return sf;
        }

        [Fact]
        public void NewWordsShownAndChanged()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn("apple", "remember", "important");
                FirstForm ff = new FirstForm();
                StudyForm sf = OpenStudy(ff, "buttonNew");
                // learnformN counts the study forms opened from this main form; it must drop back
                // to 0 when this one closes.
                Assert.Equal(1, ff.learnformN);
                string[] words = TestEnv.Field<string[]>(sf, "reviewWords");
                Assert.Equal(3, words.Length);
                word w = new word(words[0]);
                // The label holds the spelling, two spaces and the bracketed pronunciation, which
                // is why later checks use StartsWith on the word.
                Assert.Equal(w.Id + "  [" + w.Pron + "]", sf.labelWord.Text);
                Assert.Equal(w.Def, TestEnv.Field<RichTextBox>(sf, "richTextBoxCnDef").Text);
                // A new word with Status 0 shows the beginner label.
                Assert.Equal("初学", TestEnv.Field<Label>(sf, "labelStatus").Text);
                TestEnv.Click(sf, "buttonNext");
                Assert.StartsWith(words[1], sf.labelWord.Text);
                // The key handler is called directly: Keys.Next is PageDown and moves forward, and
                // Keys.Prior is PageUp and moves back.
                TestEnv.Call(sf, "StudyForm_KeyDown", sf, new KeyEventArgs(Keys.Next));
                Assert.StartsWith(words[2], sf.labelWord.Text);
                TestEnv.Call(sf, "StudyForm_KeyDown", sf, new KeyEventArgs(Keys.Prior));
                Assert.StartsWith(words[1], sf.labelWord.Text);
                // 拼写练习：Enter（接受按钮）检查拼写
                TextBox practice = TestEnv.Field<TextBox>(sf, "textBoxPractice");
                practice.Text = "wrong";
                // A wrong spelling shows a box with the current word's correct spelling, words[1]
                // here, and the practice box is emptied afterwards.
                Assert.Contains("正确拼写是：" + words[1], TestEnv.Answer(() => TestEnv.Click(sf, "buttonClearTxt"), "OK"));
                Assert.Equal("", practice.Text);
                // 全自动：自动换词
                TestEnv.Field<CheckBox>(sf, "checkBoxAllAuto").Checked = true;
                // Checking full auto starts the timer, and one tick moves from words[1] to
                // words[2].
                Assert.True(TestEnv.Field<Timer>(sf, "timerChangeWord").Enabled);
                TestEnv.Call(sf, "timer1_Tick", null, null);
                Assert.StartsWith(words[2], sf.labelWord.Text);
                TestEnv.Field<CheckBox>(sf, "checkBoxAllAuto").Checked = false;
                // 助记：VIP ONLY 显示VIP提示
                while (!sf.labelWord.Text.StartsWith("important")) TestEnv.Click(sf, "buttonNext");
                Assert.Equal(Program.hidemnemonic, TestEnv.Field<RichTextBox>(sf, "textBoxMnemonic").Text);
                sf.Close();
                Assert.Equal(0, ff.learnformN);
            }
        }

        [Fact]
        public void RememberGoalNotLearnDeleteAreStored()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn("apple", "book", "happy", "water");
                StudyForm sf = OpenStudy(new FirstForm(), "buttonRandom");
                string first = new word(TestEnv.Field<string[]>(sf, "reviewWords")[0]).Id;
                // Choosing the write option stores objective C for the current word at once.
                TestEnv.Field<RadioButton>(sf, "radioButtonWrite").Checked = true;
                Assert.Equal("C", env.Scalar("select Objective from WordLearning where WordID='" + first + "'"));
                // Remember adds one to NRemember, sets Status 1 with a LastTime, and removes the
                // word from the list, leaving 3 of 4.
                TestEnv.Click(sf, "buttonRemember");
                Assert.Equal(1, Program.myrecord.NRemember);
                Assert.Equal(1, env.Scalar("select Status from WordLearning where WordID='" + first + "'"));
                Assert.IsType<DateTime>(env.Scalar("select LastTime from WordLearning where WordID='" + first + "'"));
                Assert.Equal(3, TestEnv.Field<string[]>(sf, "reviewWords").Length);

                // The current word is the label text before the first space.
                string second = sf.labelWord.Text.Split(' ')[0];
                // Clearing the confirm boxes lets not-learn and delete act without asking, so no
                // Answer call is needed.
                TestEnv.Field<CheckBox>(sf, "checkBoxNolearn").Checked = false;
                TestEnv.Click(sf, "buttonNotlearn");
                // Not-learn stores Status 10, which GenlearnWords skips.
                Assert.Equal(10, env.Scalar("select Status from WordLearning where WordID='" + second + "'"));

                string third = sf.labelWord.Text.Split(' ')[0];
                TestEnv.Field<CheckBox>(sf, "checkBoxDeleteConfirm").Checked = false;
                TestEnv.Click(sf, "buttonDelete");
                Assert.Equal(0, env.Query("select * from WordLearning where WordID='" + third + "'").Rows.Count);
                // Remember, not-learn and delete each take one word off the list, so one of the
                // four is left.
                Assert.Single(TestEnv.Field<string[]>(sf, "reviewWords"));
            }
        }

        [Fact]
        public void StudyTimeSavedWhenLastWindowCloses()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn("apple");
                StudyForm sf = OpenStudy(new FirstForm(), "buttonReview");
                // Opening a study form starts timing on the shared record.
                Assert.True(Program.myrecord.instudy);
                // Backdating the start by three minutes makes the StudyTime saved when the last
                // study window closes exactly 3, and timing stops.
                Program.myrecord.startstudy = DateTime.Now.AddMinutes(-3);
                sf.Close();
                Assert.Equal(3, env.Scalar("select StudyTime from StudyRecord"));
                Assert.False(Program.myrecord.instudy);

                //双击学习窗面板转为浮动条：学习计时结束
                sf = OpenStudy(new FirstForm(), "buttonReview");
                Program.myrecord.startstudy = DateTime.Now.AddMinutes(-2);
                // Double-clicking the panel turns the form into a floating bar. This ends timing,
                // sets the study count to 0 and adds 2 minutes to the saved 3, giving 5.
                TestEnv.Call(sf, "panel1_DoubleClick", TestEnv.Field<Panel>(sf, "panel1"), EventArgs.Empty);
                Assert.Equal(0, Program.myrecord.Nstudyform);
                Assert.Equal(5, env.Scalar("select StudyTime from StudyRecord"));
                sf.Close();
                Assert.Equal(0, Program.myrecord.Nviewform);

                //没有新词时学习窗关闭，计数不变
                word.mydb.update("delete from WordLearning");
                FirstForm ff = new FirstForm();
                ff.Show();
                // With an empty table there are no new words, so a message appears instead of a
                // study form and the count stays 0.
                Assert.Contains("没有可以学习的新词汇", TestEnv.Answer(() => TestEnv.Click(ff, "buttonNew"), "OK"));
                Assert.Equal(0, Program.myrecord.Nstudyform);
            }
        }

        [Fact]
        public void EditWordSavesDefinition()
        {
            using (TestEnv env = new TestEnv())
            {
                EditWordForm ew = new EditWordForm();
                // zebra is not yet in the learning table. wordEditing is set before Show so the
                // form edits this instance.
                word zebra = new word("zebra");
                ew.wordEditing = zebra;
                ew.Show();
                TestEnv.Field<TextBox>(ew, "textBoxDef").Text = "n. 斑马";
                TestEnv.Click(ew, "buttonOK");
                Assert.Equal(DialogResult.OK, ew.DialogResult);
                Assert.True(zebra.Exist);   //查不到的新词保存后可加入"我的单词"
                // Saving returns true once the word is added to the learning list, and a reload in
                // upper case finds the new definition.
                Assert.True(zebra.SaveToLearning(false));
                Assert.Equal("n. 斑马", new word("ZEBRA").Def);
            }
        }
    }
}
