/*
 * Drives the automatic quiz end to end through the real forms inside a temporary TestEnv. The main
 * form's timer tick opens the pre-quiz prompt, its next button opens the quiz form, and each
 * answer button is then clicked while the current word's WordLearning row is read back with SQL.
 * Private fields such as the current word and the pause interval are read by reflection, and
 * display must be called after each answer to load the next question. Closing the quiz form should
 * restart the main form's timer and save the elapsed test minutes, unless the timer was paused
 * from the menu.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace LearnWords.Tests
{
    /// <summary>
    /// 自动测试：主窗体计时弹出提示，立刻开始，回答并记录
    /// </summary>
    public class QuizTests
    {
        static readonly string[] Words = { "apple", "book", "happy", "water", "friend" };

        /// <summary>
        /// Calls the tick handler directly with null arguments instead of waiting for the timer.
        /// The prompt must report all five learned words, and the main timer must be stopped while
        /// the prompt is open. The returned form must be both the one FirstForm holds and the last
        /// open AutoQuesForm.
        /// </summary>
        static AutoQuesForm StartFromPrompt(TestEnv env, FirstForm ff)
        {
            ff.Show();
            ff.timerAutoQ_Tick(null, null);
            BeforeQuesForm bq = TestEnv.Open<BeforeQuesForm>();
            Assert.Equal("5", bq.labelReviewN.Text);
            Assert.False(ff.timerAutoQ.Enabled);
            TestEnv.Click(bq, "RBNext");
            Assert.True(ff.qformExist);
            Assert.Same(ff.qform, TestEnv.Open<AutoQuesForm>());
            return ff.qform;
        }

        /// <summary>
        /// The query is built by concatenation, so a word id with a single quote would break it.
        /// The row for w.Id must exist, because Scalar reads row 0.
        /// </summary>
        static object Scalar(TestEnv env, string field, word w)
        {
            return env.Scalar("select " + field + " from WordLearning where WordID='" + w.Id + "'");
        }

        [Fact]
        public void SelfRatingsUpdateTheWordAndTestTimeIsSaved()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn(Words);
                FirstForm ff = new FirstForm();
                AutoQuesForm q = StartFromPrompt(env, ff);
                Assert.Equal(5, q.qWords.Length);

                // qword is the word currently asked. It is read again before each click because
                // every answer changes which word comes next.
                word w = TestEnv.Field<word>(q, "qword");
                // This answer raises Status from 0 to 1, counts one right answer and drops the
                // word from qWords, leaving 4 of the 5.
                TestEnv.Click(q, "RBcanupgrade");
                Assert.Equal(1, Scalar(env, "Status", w));
                Assert.Equal(1, Scalar(env, "RightTimes", w));
                Assert.Equal(4, q.qWords.Length);

                TestEnv.Call(q, "display");
                w = TestEnv.Field<word>(q, "qword");
                TestEnv.Click(q, "RBknown");     //只通过当前这一题
                // Passing only the current question raises Status just when the word has a single
                // question; a word's status moves up only after all its questions are passed.
                Assert.Equal(w.ques.Length == 1 ? 1 : 0, Scalar(env, "Status", w));
                Assert.Equal(1, Scalar(env, "RightTimes", w));

                TestEnv.Call(q, "display");
                w = TestEnv.Field<word>(q, "qword");
                TestEnv.Click(q, "RBuncertain");
                Assert.Equal(1, Scalar(env, "WrongTimes", w));
                // An uncertain answer counts as wrong, so the pause before the next question is
                // the wrong-answer interval.
                Assert.Equal(Program.QWrongSecond, TestEnv.Field<int>(q, "nextInterval"));   //停顿按答错计

                TestEnv.Call(q, "display");
                w = TestEnv.Field<word>(q, "qword");
                TestEnv.Click(q, "buttonLook");   //看看这个词
                Assert.StartsWith(w.Id, TestEnv.Open<StudyForm>().labelWord.Text);

                // Moves the private test start back two minutes, so the TestTime saved on close is
                // exactly 2.
                typeof(AutoQuesForm).GetField("teststart", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(q, DateTime.Now.AddMinutes(-2));
                q.Close();
                Assert.False(ff.qformExist);
                Assert.True(ff.timerAutoQ.Enabled);
                Assert.Equal(2, env.Scalar("select TestTime from StudyRecord"));
            }
        }

        [Theory]
        [InlineData("A")]   //选择词义
        [InlineData("C")]   //听写
        public void QuestionKindsAcceptTheRightAnswer(string objective)
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn(Words);
                // Sets every word's objective so the quiz asks the kind under test: A shows choice
                // radio buttons, C shows the dictation text box.
                word.mydb.update("update WordLearning set Objective='" + objective + "'");
                FirstForm ff = new FirstForm();
                ff.Show();
                TestEnv.Click(ff, "buttonQues");   //立刻测试
                AutoQuesForm q = TestEnv.Open<AutoQuesForm>();
                word w = TestEnv.Field<word>(q, "qword");
                if (objective == "A")
                {
                    Assert.True(TestEnv.Field<RadioButton>(q, "A").Visible);
                    // RightRBName holds the name of the radio button with the correct meaning, so
                    // clicking it gives a right answer.
                    TestEnv.Click(q, TestEnv.Field<string>(q, "RightRBName"));
                }
                else
                {
                    Assert.True(TestEnv.Field<TextBox>(q, "textBox1").Visible);
                    TestEnv.Click(q, "buttonHint");
                    // The hint fills the box with the word's mask, for example r******r for
                    // remember, before the full spelling is typed and submitted.
                    Assert.Equal(WordFunction.genMask(w.Id), TestEnv.Field<TextBox>(q, "textBox1").Text);
                    TestEnv.Field<TextBox>(q, "textBox1").Text = w.Id;
                    TestEnv.Click(q, "buttonSubmit");
                }
                // NRight starts at 0 because TestEnv creates a fresh StudyRecord, so one right
                // answer gives exactly 1.
                Assert.Equal(1, Program.myrecord.NRight);
                Assert.Equal(1, Scalar(env, "RightTimes", w));
            }
        }

        [Fact]
        public void PausedQuizTimerStaysOff()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn(Words);
                FirstForm ff = new FirstForm();
                ff.Show();
                // Pausing from the menu stops the timer; the manual quiz started afterwards must
                // not turn it back on when it closes.
                TestEnv.Click(ff, "MenuItemAutoQ");
                Assert.False(ff.timerAutoQ.Enabled);
                TestEnv.Click(ff, "buttonQues");
                TestEnv.Open<AutoQuesForm>().Close();
                Assert.False(ff.timerAutoQ.Enabled);
            }
        }
    }
}
