/*
 * Models one dictionary entry together with its row in WordLearning. ReadLocal fills the fields
 * from the Dictionary, Sentence, mnemonic and WordLearning tables and builds the questions. The
 * constructors differ only in whether FetchOnline refreshes the local tables first. Each learning
 * counter is a property whose setter writes its column at once, and Question.Pass saves the whole
 * pass string through its owner. The static Rows and Execute helpers run SQL with positional ?
 * parameters on a connection from mydb and are used by the other forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Net;
using System.Text;
using System.Xml;

namespace LearnWords
{
    /// <summary>
    /// 例句
    /// </summary>
    public class Sentence
    {
        public string Orig = "";
        public string Trans = "";
        public byte[] Audio;
    }

    /// <summary>
    /// 测试题：第0题问词义，其余每个例句一题（挖掉单词），答案都是单词本身
    /// </summary>
    public class Question
    {
        public string question = "";
        public string anwser = "";
        public string type = "A";
        public byte[] audio;
        /// <summary>
        /// The field itself is public, so writing it directly saves nothing; IfStatusCanMoveup and
        /// ReadLocal do this.
        /// </summary>
        public bool pass;
        private word owner;

        public Question(word owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// 设置时同时保存到"我的单词"
        /// </summary>
        public bool Pass
        {
            get { return pass; }
            // Each set saves the flags of all the owner's questions, not only this one.
            set { pass = value; owner.SavePass(); }
        }
    }

    /// <summary>
    /// 一个词条：词典里的释义、音标、声音和例句，加上它在"我的单词"里的学习状态。
    /// </summary>
    public class word
    {
        /// <summary>
        /// Every query goes through this; Program.Main creates it before the first form.
        /// </summary>
        public static NewOledb mydb;
        public bool Exist = false;
        public string Id;
        public string Def = "";
        public string EngDef = "";
        public string Pron = "";
        public string Mnemonic = "";
        public byte[] Audio;
        public Sentence[] sent;
        public Question[] ques;
        private int status, showTimes, studyTimes, rightTimes, wrongTimes;
        private string objective = "";

        /// <summary>
        /// 只查本机词典
        /// </summary>
        public word(string id)
        {
            ReadLocal(id);
        }

        /// <summary>
        /// 本地优先：本机查不到时（网络词典模式下）到网上查，并保存查到的内容
        /// </summary>
        public word(string id, int localfirst)
        {
            ReadLocal(id);
            // localfirst only selects this overload and its value is never read. Reading again
            // loads what FetchOnline has just stored.
            if (!Exist && Program.Online && FetchOnline(id))
                ReadLocal(id);
        }

        /// <summary>
        /// 网络优先：先到网上查并覆盖本机词条，查不到时用本机的
        /// </summary>
        public word(string id, bool netfirst)
        {
            // The fetch result is ignored; ReadLocal then reads whatever the table holds, fresh or
            // old.
            FetchOnline(id);
            ReadLocal(id);
        }

        public int Status
        {
            get { return status; }
            // Each setter runs its own update; for a word not in WordLearning the update touches
            // no rows.
            set { status = value; Save("Status", value); }
        }
        public string Objective
        {
            get { return objective; }
            set { objective = value; Save("Objective", value); }
        }
        public int ShowTimes
        {
            get { return showTimes; }
            set { showTimes = value; Save("ShowTimes", value); }
        }
        public int StudyTimes
        {
            get { return studyTimes; }
            set { studyTimes = value; Save("StudyTimes", value); }
        }
        public int RightTimes
        {
            get { return rightTimes; }
            set { rightTimes = value; Save("RightTimes", value); }
        }
        public int WrongTimes
        {
            get { return wrongTimes; }
            set { wrongTimes = value; Save("WrongTimes", value); }
        }

        public void Playaudio()
        {
            Mp3Player.PlayByteArray(Audio);
        }

        public void Playaudio(byte[] audio)
        {
            Mp3Player.PlayByteArray(audio);
        }

        /// <summary>
        /// 从"我的单词"中删除
        /// </summary>
        public void Delete()
        {
            mydb.update("delete from WordLearning where WordID=?", new OleDbParameter("@id", Id));
        }

        /// <summary>
        /// 加入"我的单词"，新加入时返回true；已有时按 renew 重新从初学开始
        /// </summary>
        public bool SaveToLearning(bool renew)
        {
            if (Rows("select WordID from WordLearning where WordID=?", Id).Count > 0)
            {
                // The reset goes through the property, so it is saved; the pass string and
                // counters are kept.
                if (renew) Status = 0;
                return false;
            }
            Execute("insert into WordLearning (WordID,FirstTime,Status,Objective) values (?,?,0,'')", Id, DateTime.Now);
            return true;
        }

        /// <summary>
        /// 所有题都答对时牢记度升一级（最高9），清除通过标记，记下复习时间
        /// </summary>
        public bool IfStatusCanMoveup()
        {
            foreach (Question q in ques)
            {
                // One unpassed question ends the check with nothing changed.
                if (!q.pass) return false;
            }
            // At 9 the word stays 9 but still has its flags cleared and its time written.
            if (status < 9) status++;
            foreach (Question q in ques) q.pass = false;
            // A single update saves Status, the now-cleared pass string, LastTime and NeedReview
            // together; MarkReview later uses LastTime to decide when the word is due again.
            Execute("update WordLearning set Status=?,Pass=?,LastTime=?,NeedReview=false where WordID=?", status, PassString(), DateTime.Now, Id);
            return true;
        }

        /// <summary>
        /// 从"我的单词"中另找三个有释义的词，作选择题的干扰项
        /// </summary>
        public string[] getOptionWords()
        {
            List<object[]> rows = Rows("select w.WordID from WordLearning w, Dictionary d where w.WordID=d.WordID and d.CnDefinition<>'' and w.WordID<>?", Id);
            List<string> options = new List<string>();
            Random rd = new Random();
            // Picking and then removing a random row gives up to three distinct words; with fewer
            // candidates the array is shorter.
            while (rows.Count > 0 && options.Count < 3)
            {
                int i = rd.Next(rows.Count);
                options.Add(rows[i][0].ToString());
                rows.RemoveAt(i);
            }
            return options.ToArray();
        }

        internal void SavePass()
        {
            Save("Pass", PassString());
        }

        private string PassString()
        {
            StringBuilder sb = new StringBuilder();
            // One character per question, in order: questions 0 and 2 passed out of three gives
            // "101".
            foreach (Question q in ques) sb.Append(q.pass ? '1' : '0');
            return sb.ToString();
        }

        private void Save(string field, object value)
        {
            // field goes into the SQL text itself; every caller in this class passes a fixed
            // column name.
            Execute("update WordLearning set " + field + "=? where WordID=?", value, Id);
        }

        private void ReadLocal(string id)
        {
            Id = id;
            Exist = false;
            string wid = id;
            // Spaces are removed before the test, so "ice cream" counts as English; any other
            // text, such as Chinese, is searched for in the definitions.
            if (!WordFunction.isWord(id.Replace(" ", "")))
            {   //中文输入：找释义中含有它的英语词
                // instr returns a 1-based position, so >0 means the definition contains the text.
                List<object[]> found = Rows("select top 1 WordID from Dictionary where instr(CnDefinition,?)>0", id);
                if (found.Count > 0) wid = found[0][0].ToString();
            }
            List<object[]> rows = Rows("select WordID,CnDefinition,EngDefinition,Pron,Audio from Dictionary where WordID=?", wid);
            // An unknown word leaves Exist false, Id equal to the input and the other fields at
            // their defaults.
            if (rows.Count == 0) return;
            Exist = true;
            // Id takes the stored spelling, which differs from the input when a Chinese search
            // found the word.
            Id = rows[0][0].ToString();
            Def = Text(rows[0][1]);
            EngDef = Text(rows[0][2]);
            Pron = Text(rows[0][3]);
            Audio = Bytes(rows[0][4]);
            List<Sentence> sents = new List<Sentence>();
            foreach (object[] r in Rows("select Orig,Trans,Audio from Sentence where WordID=?", Id))
            {
                Sentence s = new Sentence();
                s.Orig = Text(r[0]);
                s.Trans = Text(r[1]);
                s.Audio = Bytes(r[2]);
                sents.Add(s);
            }
            // With no sentences sent is null, not empty, and callers test for null.
            sent = sents.Count > 0 ? sents.ToArray() : null;
            rows = Rows("select mnemonic from mnemonic where WordId=?", Id);
            Mnemonic = rows.Count > 0 ? Text(rows[0][0]) : "";

            // There is one question per sentence plus question 0, so 2 sentences give 3 questions
            // and a 3-character pass string.
            ques = new Question[sents.Count + 1];
            ques[0] = new Question(this);
            ques[0].question = Def;
            ques[0].anwser = Id;
            for (int i = 0; i < sents.Count; i++)
            {
                ques[i + 1] = new Question(this);
                // Every case-insensitive match is blanked. For "run", "Run fast" becomes "____
                // fast" and "running" becomes "____ning".
                ques[i + 1].question = System.Text.RegularExpressions.Regex.Replace(sents[i].Orig, System.Text.RegularExpressions.Regex.Escape(Id), "____", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                ques[i + 1].anwser = Id;
                ques[i + 1].type = "B";
                ques[i + 1].audio = sents[i].Audio;
            }
            rows = Rows("select Status,Objective,ShowTimes,StudyTimes,RightTimes,WrongTimes,Pass from WordLearning where WordID=?", Id);
            if (rows.Count > 0)
            {
                status = Number(rows[0][0]);
                objective = Text(rows[0][1]);
                showTimes = Number(rows[0][2]);
                studyTimes = Number(rows[0][3]);
                rightTimes = Number(rows[0][4]);
                wrongTimes = Number(rows[0][5]);
                string pass = Text(rows[0][6]);
                // A shorter stored string leaves the remaining questions unpassed; extra
                // characters are ignored.
                for (int i = 0; i < ques.Length && i < pass.Length; i++)
                    ques[i].pass = pass[i] == '1';
            }
        }

        /// <summary>
        /// 查网络词典，查到时把释义、音标、声音和例句存入本机词典（覆盖原有的）
        /// </summary>
        private bool FetchOnline(string id)
        {
            XmlDocument doc = new XmlDocument();
            WebClient web = new WebClient();
            byte[] audio = null;
            try
            {
                web.Encoding = Encoding.UTF8;
                doc.LoadXml(web.DownloadString("http://dict.cn/ws.php?utf8=true&q=" + Uri.EscapeDataString(id)));
                XmlNode audioNode = doc.SelectSingleNode("/dict/audio");
                if (audioNode != null && audioNode.InnerText.Trim() != "")
                    audio = web.DownloadData(audioNode.InnerText.Trim());
            }
            catch
            {
                // Any network, download or XML error ends the lookup with nothing stored.
                return false;
            }
            XmlNode key = doc.SelectSingleNode("/dict/key");
            XmlNode def = doc.SelectSingleNode("/dict/def");
            // A missing key or def, an empty def, or the text "Not Found" all count as no result
            // and leave the local tables untouched.
            if (key == null || def == null || def.InnerText.Trim() == "" || def.InnerText.Trim() == "Not Found")
                return false;
            XmlNode pron = doc.SelectSingleNode("/dict/pron");
            string wid = key.InnerText.Trim();
            // Rows are stored under the returned key, not the input id; delete then insert
            // replaces the entry whole, with EngDefinition empty.
            Execute("delete from Dictionary where WordID=?", wid);
            Execute("insert into Dictionary (WordID,CnDefinition,EngDefinition,Pron,Audio) values (?,?,'',?,?)",
                wid, def.InnerText.Trim(), pron == null ? "" : pron.InnerText.Trim(), audio);
            Execute("delete from Sentence where WordID=?", wid);
            foreach (XmlNode s in doc.SelectNodes("/dict/sent"))
            {
                XmlNode orig = s.SelectSingleNode("orig");
                XmlNode trans = s.SelectSingleNode("trans");
                Execute("insert into Sentence (WordID,Orig,Trans) values (?,?,?)", wid,
                    orig == null ? "" : orig.InnerText.Trim(), trans == null ? "" : trans.InnerText.Trim());
            }
            return true;
        }

        /// <summary>
        /// 带参数（按位置）的查询与执行，供各窗体共用
        /// </summary>
        internal static List<object[]> Rows(string sql, params object[] values)
        {
            List<object[]> rows = new List<object[]>();
            OleDbConnection cn = mydb.myconntion();
            OleDbCommand cmd = Command(sql, cn, values);
            // CloseConnection makes dr.Close below close the connection as well.
            OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            while (dr.Read())
            {
                object[] r = new object[dr.FieldCount];
                dr.GetValues(r);
                rows.Add(r);
            }
            dr.Close();
            return rows;
        }

        internal static void Execute(string sql, params object[] values)
        {
            OleDbConnection cn = mydb.myconntion();
            try
            {
                Command(sql, cn, values).ExecuteNonQuery();
            }
            finally
            {
                // The connection closes even when the statement throws.
                cn.Close();
            }
        }

        private static OleDbCommand Command(string sql, OleDbConnection cn, object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, cn);
            foreach (object v in values)
                cmd.Parameters.Add(new OleDbParameter("?", v ?? DBNull.Value));
            return cmd;
        }

        private static string Text(object o)
        {
            // Both null and DBNull read as an empty string.
            return o == null || o == DBNull.Value ? "" : o.ToString();
        }

        private static int Number(object o)
        {
            return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
        }

        private static byte[] Bytes(object o)
        {
            byte[] b = o as byte[];
            // An empty array is treated as no audio, so callers only need to test for null.
            return b != null && b.Length > 0 ? b : null;
        }
    }
}
