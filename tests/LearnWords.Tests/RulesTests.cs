/*
 * Checks the rules the learning features rest on: which words GenlearnWords picks in each mode,
 * when a word's Status moves up, the WordFunction helpers, INI reads and writes, and how the Jet
 * database handles dates, counts and letter case. Database tests run in a TestEnv and set rows
 * directly through word.mydb with SQL. WordFunctions and IniRoundTrip need no database.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace LearnWords.Tests
{
    /// <summary>
    /// 学习各项功能所依据的规则
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// lastTime is pasted into the SQL as is, so callers pass an expression such as NOW(), a
        /// quoted date literal or NULL.
        /// </summary>
        static void Set(string id, int status, string lastTime)
        {
            word.mydb.update("update WordLearning set Status=" + status + ",LastTime=" + lastTime + " where WordID='" + id + "'");
        }

        [Fact]
        public void GenlearnWordsPicksNewDueAndLearningWords()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn("apple", "book", "happy", "water", "friend", "study");
                Set("book", 1, "NOW()");                        //刚复习过
                Set("happy", 1, "'2020-01-01 00:00:00'");        //早该复习
                Set("water", 9, "'2020-01-01 00:00:00'");        //已记住
                Set("friend", 10, "NULL");                       //不学
                FirstForm ff = new FirstForm();
                // Mode 1 returns only Status 0 words, here apple and study. Book was studied just
                // now, happy is overdue, water at 9 counts as remembered and friend at 10 is not
                // learned. Results are sorted because their order is not part of the rule.
                Assert.Equal(new[] { "apple", "study" }, ff.GenlearnWords(1, 0).OrderBy(w => w));
                // Mode 2 adds the overdue Status 1 word happy, but not book, whose LastTime is
                // now.
                Assert.Equal(new[] { "apple", "happy", "study" }, ff.GenlearnWords(2, 0).OrderBy(w => w));
                // Mode 3 also adds book, giving every word with Status below 9.
                Assert.Equal(new[] { "apple", "book", "happy", "study" }, ff.GenlearnWords(3, 0).OrderBy(w => w));
                // A second argument of 1 cuts mode 3's four words down to one.
                Assert.Single(ff.GenlearnWords(3, 1));
                // Mode 0 yields the same set as mode 2.
                Assert.Equal(ff.GenlearnWords(2, 0).OrderBy(w => w), ff.GenlearnWords(0, 0).OrderBy(w => w));
                word.mydb.update("delete from WordLearning");
                // An empty table gives an empty result, not an error.
                Assert.Empty(ff.GenlearnWords(2, 0));
            }
        }

        [Fact]
        public void StatusMovesUpOnlyWhenEveryQuestionIsPassed()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn("apple");
                word w = new word("apple");
                // In the shipped data apple has three questions: one for the meaning and one for
                // each example sentence.
                Assert.Equal(3, w.ques.Length);   //词义一题，两个例句各一题
                w.ques[1].Pass = true;
                // Setting Pass writes straight to the database, since a freshly loaded word sees
                // the flag.
                Assert.True(new word("apple").ques[1].pass);   //通过标记已保存
                Assert.False(w.IfStatusCanMoveup());
                w.ques[0].Pass = true;
                w.ques[2].Pass = true;
                // Once all three are passed, Status goes from 0 to 1, every pass flag is cleared,
                // NeedReview is cleared and LastTime is stamped, as the reloaded word shows.
                Assert.True(w.IfStatusCanMoveup());
                word again = new word("apple");
                Assert.Equal(1, again.Status);
                Assert.All(again.ques, q => Assert.False(q.pass));
                Assert.False((bool)env.Scalar("select NeedReview from WordLearning"));
                Assert.IsType<DateTime>(env.Scalar("select LastTime from WordLearning"));
                again.Status = 9;
                foreach (Question q in again.ques) q.Pass = true;
                // At Status 9 the method still returns true, but the stored status stays 9, so 9
                // is the ceiling.
                Assert.True(again.IfStatusCanMoveup());
                Assert.Equal(9, new word("apple").Status);
            }
        }

        [Fact]
        public void WordFunctions()
        {
            // A set objective is kept whatever the number. With an empty objective the number
            // decides: 2 gives A and 3 gives D.
            Assert.Equal("A", WordFunction.GetQuesType("A", 5));
            Assert.Equal("B", WordFunction.GetQuesType("B", 0));
            Assert.Equal("C", WordFunction.GetQuesType("C", 0));
            Assert.Equal("A", WordFunction.GetQuesType("", 2));
            Assert.Equal("D", WordFunction.GetQuesType("", 3));
            // A word may contain an inner apostrophe or hyphen, but a leading hyphen, a digit or
            // empty text is rejected.
            Assert.True(WordFunction.isWord("don't"));
            Assert.True(WordFunction.isWord("well-known"));
            Assert.False(WordFunction.isWord("-well"));
            Assert.False(WordFunction.isWord("2x"));
            Assert.False(WordFunction.isWord(""));
            // The mask keeps the first and last letters and stars the rest, so eight letters give
            // six stars.
            Assert.Equal("r******r", WordFunction.genMask("remember"));
        }

        [Fact]
        public void IniRoundTrip()
        {
            // A fresh temporary name ensures the file does not exist, so the first read returns
            // the default "0".
            string ini = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            Assert.Equal("0", OperateIniFile.ReadIniData("Last Position", "X", "0", ini));
            OperateIniFile.WriteIniData("Last Position", "X", "10", ini);
            OperateIniFile.WriteIniData("Other", "X", "99", ini);
            OperateIniFile.WriteIniData("Last Position", "Y", "20", ini);
            // Rewriting X in the same section replaces 10 with 30 and leaves Y and the other
            // section's X as they are.
            OperateIniFile.WriteIniData("Last Position", "X", "30", ini);
            Assert.Equal("30", OperateIniFile.ReadIniData("Last Position", "X", "0", ini));
            Assert.Equal("20", OperateIniFile.ReadIniData("Last Position", "Y", "0", ini));
            Assert.Equal("99", OperateIniFile.ReadIniData("Other", "X", "0", ini));
            // A key that was never written returns the default passed in.
            Assert.Equal("false", OperateIniFile.ReadIniData("Other", "MultiLine", "false", ini));
            File.Delete(ini);
        }

        [Fact]
        public void JetDatesCountsAndCase()
        {
            using (TestEnv env = new TestEnv())
            {
                // FirstTime is written as DateTime.ToString text, yet it still compares and sorts
                // as a date in the queries below.
                string t = DateTime.Now.AddDays(-1).ToString();   //导入时写入的日期格式
                word.mydb.update("insert into WordLearning (WordID,FirstTime) values (\"Apple\",\"" + t + "\")");
                word.mydb.update("insert into WordLearning (WordID,FirstTime) values (\"book\",NOW())");
                // Jet returns count(*) as an int, so tests can compare counts with int literals.
                Assert.IsType<int>(env.Scalar("select count(*) from WordLearning"));
                // Apple, dated yesterday, sorts ahead of book, dated now.
                Assert.Equal("Apple", env.Scalar("select top 1 WordID from WordLearning where FirstTime<NOW() order by FirstTime"));
                // Lookup ignores case, but the word takes its spelling from the dictionary.
                Assert.Equal("apple", new word("APPLE").Id);   //不分大小写，取词典中的拼写
                // The WHERE clause matches the stored "Apple" for 'APPLE', because the text
                // comparison ignores case.
                Assert.Equal(1, env.Query("select * from WordLearning where WordID='APPLE'").Rows.Count);
                // StudyDate on the record is a dd/MM/yyyy string and matches the stored date
                // formatted the same way.
                Assert.Equal(Program.myrecord.StudyDate, env.Scalar("select format(StudyDate,'dd/MM/yyyy') from StudyRecord"));
            }
        }
    }
}
