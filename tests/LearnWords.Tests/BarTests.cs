/*
 * Drives the floating word bar that StudyForm shows when FirstForm's bar button is clicked. The
 * tests check that menu choices survive closing and reopening, that settings still load when font
 * and colours are NULL in Settings, and that the bar rotates, remembers, pauses, refreshes and
 * returns to the study window. OpenBar is the shared way in and asserts bar mode, and Checked
 * reads a menu tick. Program.myrecord counts the open bar and study windows across these steps.
 */
using System.Windows.Forms;
using Xunit;

namespace LearnWords.Tests
{
    /// <summary>
    /// 桌面单词通（浮动条）
    /// </summary>
    public class BarTests
    {
        /// <summary>
        /// Clicks the bar button and takes the StudyForm that opens; the asserts fail the calling
        /// test at once if the form did not start in bar mode with labelBar visible.
        /// </summary>
        static StudyForm OpenBar(FirstForm ff)
        {
            TestEnv.Click(ff, "buttonBar");
            StudyForm sf = TestEnv.Open<StudyForm>();
            Assert.True(sf.miniShow);
            Assert.True(TestEnv.Field<Label>(sf, "labelBar").Visible);
            return sf;
        }

        static bool Checked(StudyForm sf, string item)
        {
            return TestEnv.Field<ToolStripMenuItem>(sf, item).Checked;
        }

        [Fact]
        public void MenuSettingsAreFoundAgainAfterRestart()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn("apple", "book");
                FirstForm ff = new FirstForm();
                ff.Show();
                StudyForm sf = OpenBar(ff);
                // Nviewform is 1 while this bar is open and must drop back to 0 after Close.
                Assert.Equal(1, Program.myrecord.Nviewform);
                // Each click changes one setting. The tests for show-sentence and mnemonic expect
                // them unchecked after one click and a reopen.
                TestEnv.Click(sf, "Opacity5ToolStripMenuItem");
                TestEnv.Click(sf, "BorderToolStripMenuItem");
                TestEnv.Click(sf, "TransparentToolStripMenuItem");
                TestEnv.Click(sf, "multiLinetoolStripMenuItem");
                TestEnv.Click(sf, "AutoCentToolStripMenuItem");
                TestEnv.Click(sf, "showSentToolStripMenuItem");
                TestEnv.Click(sf, "showNmemonicMenuItem");
                // The seconds box is set through SelectedItem and the repeat count through Text;
                // after reopening, both are read back as Text.
                TestEnv.Field<ToolStripComboBox>(sf, "toolStripComboBoxSeconds").SelectedItem = "10";
                TestEnv.Field<ToolStripComboBox>(sf, "RepeatNtoolStripComboBox").Text = "2";
                sf.Close();
                Assert.Equal(0, Program.myrecord.Nviewform);

                // A new StudyForm opens after Close, so every assertion below checks a value
                // loaded from saved settings.
                sf = OpenBar(ff);
                Assert.Equal(0.5, sf.Opacity, 2);
                Assert.True(Checked(sf, "BorderToolStripMenuItem"));
                Assert.Equal(BorderStyle.FixedSingle, TestEnv.Field<Label>(sf, "labelBar").BorderStyle);
                Assert.True(Checked(sf, "TransparentToolStripMenuItem"));
                // Transparency shows as TransparencyKey equal to the label's BackColor. The two
                // toggles below leave it switched on again.
                Assert.Equal(TestEnv.Field<Label>(sf, "labelBar").BackColor, sf.TransparencyKey);
                TestEnv.Click(sf, "TransparentToolStripMenuItem");   //可以再关掉
                Assert.NotEqual(TestEnv.Field<Label>(sf, "labelBar").BackColor, sf.TransparencyKey);
                TestEnv.Click(sf, "TransparentToolStripMenuItem");
                Assert.True(Checked(sf, "multiLinetoolStripMenuItem"));
                Assert.True(Checked(sf, "AutoCentToolStripMenuItem"));
                Assert.False(Checked(sf, "showSentToolStripMenuItem"));
                Assert.False(Checked(sf, "showNmemonicMenuItem"));
                Assert.Equal("10", TestEnv.Field<ToolStripComboBox>(sf, "toolStripComboBoxSeconds").Text);
                Assert.Equal("2", TestEnv.Field<ToolStripComboBox>(sf, "RepeatNtoolStripComboBox").Text);
                TestEnv.Field<CheckBox>(sf, "checkBoxPlayAudio").Checked = true;
                TestEnv.Field<ToolStripComboBox>(sf, "RepeatNtoolStripComboBox").Text = "";   //复读次数正在改写：不复读
                string shown = TestEnv.Field<Label>(sf, "labelBar").Text;
                // With audio on and the repeat count blank, one tick must still move the bar to
                // different text.
                TestEnv.Call(sf, "timerMiniShow_Tick", null, null);
                Assert.NotEqual(shown, TestEnv.Field<Label>(sf, "labelBar").Text);
                sf.Close();
                TestEnv.Click(ff, "buttonNew");   //学习窗不因"背景无色透明"而透明
                sf = TestEnv.Open<StudyForm>();
                Assert.NotEqual(TestEnv.Field<Label>(sf, "labelBar").BackColor, sf.TransparencyKey);
            }
        }

        [Fact]
        public void SettingsAreReadWhenFontAndColoursWereNeverChosen()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn("apple");
                // NULL font and colours stand for settings that were never chosen. Opacity 0.5
                // must still load, and Opt2=true must come back as the border item ticked.
                word.mydb.update("update Settings set MiniShowFont=NULL, ForeColor=NULL, BackColor=NULL, Opacity=0.5, Opt2=true");
                FirstForm ff = new FirstForm();
                ff.Show();
                StudyForm sf = OpenBar(ff);
                Assert.Equal(0.5, sf.Opacity, 2);
                Assert.True(Checked(sf, "BorderToolStripMenuItem"));
            }
        }

        [Fact]
        public void BarRotatesRemembersPausesAndRestores()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn("apple", "book", "happy");
                FirstForm ff = new FirstForm();
                ff.Show();
                StudyForm sf = OpenBar(ff);
                Label bar = TestEnv.Field<Label>(sf, "labelBar");
                // The bar text starts with the word followed by a space, so the first token names
                // the shown word.
                string first = bar.Text.Split(' ')[0];
                TestEnv.Field<CheckBox>(sf, "checkBoxPlayAudio").Checked = false;
                TestEnv.Call(sf, "timerMiniShow_Tick", null, null);
                string second = bar.Text.Split(' ')[0];
                Assert.NotEqual(first, second);
                // Only a word that has example sentences gets the extra tick, and its first
                // sentence, sent[0], must appear.
                if (new word(second).sent != null)
                {   //下一次显示该词的例句
                    TestEnv.Call(sf, "timerMiniShow_Tick", null, null);
                    Assert.Contains(new word(second).sent[0].Orig, bar.Text);
                }
                // Next followed by Last must return to the word shown before, so the bar text
                // starts with second again.
                TestEnv.Click(sf, "NexttoolStripMenuItem");
                TestEnv.Click(sf, "LasttoolStripMenuItem");
                Assert.StartsWith(second, bar.Text);
                TestEnv.Click(sf, "ToolStripMenuItemRemember");
                // Remembering the shown word sets its Status to 1. That word then leaves the
                // review group after the refresh: three learned words minus one gives two.
                Assert.Equal(1, env.Scalar("select Status from WordLearning where WordID='" + second + "'"));
                TestEnv.Click(sf, "PausetoolStripMenuItem");
                // Pause is seen as the private timer being disabled.
                Assert.False(TestEnv.Field<Timer>(sf, "timerMiniShow").Enabled);
                TestEnv.Click(sf, "ReFreshtoolStripMenuItem");
                string[] group = TestEnv.Field<string[]>(sf, "reviewWords");
                Assert.Equal(2, group.Length);   //记住的词暂不用复习
                TestEnv.Call(sf, "timerMiniShow_Tick", null, null);
                Assert.StartsWith(group[0], bar.Text);   //新一组从第一个词开始
                // QuestionPoped is private, so reflection sets it here.
                typeof(StudyForm).GetField("QuestionPoped", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(sf, true);   //浮动时弹出过提问
                //双击浮动条回到学习窗
                TestEnv.Call(sf, "labelBar_MouseDown", bar, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                // A left-button MouseDown with a click count of 2 leaves bar mode. Nstudyform then
                // counts one study window.
                Assert.False(sf.miniShow);
                Assert.False(bar.Visible);
                Assert.Equal(1, Program.myrecord.Nstudyform);
                //弹出过提问后回到学习窗，下一个仍是下一个词
                TestEnv.Click(sf, "buttonNext");
                Assert.StartsWith(group[1], sf.labelWord.Text);
            }
        }
    }
}
