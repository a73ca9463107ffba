/*
 * Backs up the learned-word table through FormImEx, changes the data, then restores it by full
 * replace. It then checks that restoring from an older database that lacks the Pass column fails
 * and leaves the table intact, and that merge-restore stops at a VIP-only notice. All steps share
 * one TestEnv database, so each assertion depends on the steps before it. Words gives the sorted
 * WordID list that the restore checks compare against.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LearnWords.Tests
{
    /// <summary>
    /// 备份与恢复"我的单词"
    /// </summary>
    public class BackupTests
    {
        [Fact]
        public void BackupThenReplaceRestoreAndMergeIsVipOnly()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Learn("apple", "book");
                FormImEx imex = new FormImEx();
                imex.Show();
                // The backup path is written straight into the form's save dialog field, so the
                // click needs no user choice; the replies passed to Answer follow the dialogs the
                // click raises.
                string backup = Path.Combine(env.Dir, "my.BAK");
                TestEnv.Field<SaveFileDialog>(imex, "saveFileDialog1").FileName = backup;
                Assert.Contains("备份成功", TestEnv.Answer(() => TestEnv.Click(imex, "buttonBackup"), "Save", "OK"));

                // The data changes after the backup: apple is removed and water is added. The
                // replace restore must therefore bring back exactly "apple,book", which shows that
                // it replaces the table and does not merge.
                word.mydb.update("delete from WordLearning where WordID='apple'");
                env.Learn("water");
                TestEnv.Field<OpenFileDialog>(imex, "openFileDialog1").FileName = backup;
                string box = TestEnv.Answer(() => TestEnv.Click(imex, "buttonRestore"), "Open", "Yes", "OK");
                Assert.Contains("待恢复文件内共有2个词汇", box);
                Assert.Contains("恢复成功", box);
                Assert.Equal("apple,book", Words(env));

                //旧版备份（少一列）：插入失败时不清空"我的单词"
                string oldDir = Path.Combine(env.Dir, "old");
                Directory.CreateDirectory(oldDir);
                // A copy of the initial database loses its Pass column, so its rows no longer fit
                // the current schema. DBPath points at the copy only while NewOledb is built, then
                // is reset so later queries go to the test database.
                File.Copy(Path.Combine(env.Dir, "initword.chx"), Path.Combine(oldDir, "learnwords.chx"));
                NewOledb.DBPath = oldDir;
                NewOledb old = new NewOledb();
                old.update("alter table WordLearning drop column Pass");
                old.update("insert into WordLearning (WordID,FirstTime,LastTime) values ('water',NOW(),NOW())");
                NewOledb.DBPath = env.Dir;
                TestEnv.Field<OpenFileDialog>(imex, "openFileDialog1").FileName = Path.Combine(oldDir, "learnwords.chx");
                Assert.Contains("恢复失败", TestEnv.Answer(() => TestEnv.Click(imex, "buttonRestore"), "Open", "Yes", "OK"));
                Assert.Equal("apple,book", Words(env));

                // With the merge option chosen, the restore stops at the VIP notice, so OK is the
                // only reply given.
                TestEnv.Field<RadioButton>(imex, "radioButtonCombine").Checked = true;
                Assert.Contains("仅在【VIP版】提供", TestEnv.Answer(() => TestEnv.Click(imex, "buttonRestore"), "OK"));
            }
        }

        static string Words(TestEnv env)
        {
            // Joins the WordIDs in sorted order, for example "apple,book"; an empty table gives an
            // empty string.
            return string.Join(",", env.Query("select WordID from WordLearning order by WordID").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
        }
    }
}
