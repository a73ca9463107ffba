// 替身（stand-in）：Jet 数据库引擎。Mono 的 System.Data.OleDb 只抛 NotImplementedException，
// 这里把 OleDb 调用里的 Jet SQL 改写成 SQLite 语句，交给 Mono.Data.Sqlite 执行。
// 日期一律存成文本 yyyy-MM-dd HH:mm:ss；整数按 Jet 的习惯以 Int32 返回。
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Maps the OleDb calls onto an open SqliteConnection held in OleDbConnection.Inner. Each
    /// command first goes through Begin, which rewrites CommandText with JetSql.Rewrite, attaches
    /// each IN 'file' as jet_in0, jet_in1 and so on, and binds the parameters by position. It then
    /// goes through End, which detaches those files at once or, inside a transaction, queues the
    /// command on OleDbTransaction.Attached so that Commit or Rollback detaches them later. A
    /// reader runs End, and optionally closes the connection, when it is closed. Fill and Update
    /// open a closed connection for the call and close it again.
    /// </summary>
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner;
        internal OleDbTransaction Transaction;     // 进行中的事务
        public string ConnectionString { get; set; }

        static OleDbConnection() { SqliteFunction.RegisterFunction(typeof(JetFormatFunction)); }

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public ConnectionState State
        {
            get { return Inner != null && Inner.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed; }
        }

        // Data Source 按 Windows 规则找文件；文件不存在就报错，决不新建空库
        public void Open()
        {
            if (Inner != null) throw new InvalidOperationException("The connection is already open.");
            DbConnectionStringBuilder cs = new DbConnectionStringBuilder();
            cs.ConnectionString = ConnectionString;
            object source;
            cs.TryGetValue("Data Source", out source);
            SqliteConnectionStringBuilder b = new SqliteConnectionStringBuilder();
            b.DataSource = JetSql.FindFile(Convert.ToString(source));
            b.FailIfMissing = true;
            SqliteConnection c = new SqliteConnection(b.ToString());
            c.Open();
            Inner = c;
        }

        public void Close()
        {
            if (Inner != null) { Inner.Dispose(); Inner = null; }
            Transaction = null;
        }

        public OleDbTransaction BeginTransaction()
        {
            Transaction = new OleDbTransaction(this);
            return Transaction;
        }

        public void Dispose() { Close(); }
    }

    // SQLite 的事务属于整个连接。事务中不能解除外部库，IN 'file' 挂上的库在提交或回滚后才解除
    //（所以一个事务里只能有一条语句用 IN）
    public class OleDbTransaction
    {
        readonly OleDbConnection conn;
        readonly SqliteTransaction inner;
        internal readonly List<OleDbCommand> Attached = new List<OleDbCommand>();

        internal OleDbTransaction(OleDbConnection c) { conn = c; inner = c.Inner.BeginTransaction(); }

        public void Commit() { inner.Commit(); Done(); }

        public void Rollback() { inner.Rollback(); Done(); }

        void Done()
        {
            conn.Transaction = null;
            foreach (OleDbCommand c in Attached) c.End();
        }
    }

    public class OleDbParameter
    {
        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public int Size { get; set; }
        public object Value { get; set; }

        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public OleDbParameter(string name, OleDbType type) { ParameterName = name; OleDbType = type; }
        public OleDbParameter(string name, OleDbType type, int size) : this(name, type) { Size = size; }
    }

    // 参数按加入的顺序对应 SQL 里的 ? / @名字，与名字无关（Jet 也是这样）
    public class OleDbParameterCollection : Collection<OleDbParameter>
    {
        public new OleDbParameter Add(OleDbParameter p) { base.Add(p); return p; }
    }

    public class OleDbCommand : IDisposable
    {
        int attached;     // 本语句 ATTACH 的外部库个数（IN 'file'）
        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbCommand(string sql, OleDbConnection conn)
        {
            CommandText = sql;
            Connection = conn;
            Parameters = new OleDbParameterCollection();
        }

        /// <summary>
        /// The transaction argument is ignored here, unlike System.Data.OleDb, which stores it in
        /// the command's Transaction property. The SQLite transaction already covers every command
        /// on the connection.
        /// </summary>
        public OleDbCommand(string sql, OleDbConnection conn, OleDbTransaction transaction) : this(sql, conn) { }

        // 改写 SQL，挂上 IN 'file' 指的库，绑定参数；用完必须调用 End()
        internal SqliteCommand Begin()
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException("The command requires an open connection.");
            List<string> files = new List<string>();
            string sql = JetSql.Rewrite(CommandText, files);
            try
            {
                for (int i = 0; i < files.Count; i++)
                {
                    SqliteCommand at = new SqliteCommand("ATTACH DATABASE ? AS jet_in" + i, Connection.Inner);
                    at.Parameters.Add(new SqliteParameter { Value = JetSql.FindFile(files[i]) });
                    at.ExecuteNonQuery();
                    at.Dispose();
                    attached++;
                }
            }
            catch { End(); throw; }
            SqliteCommand cmd = new SqliteCommand(sql, Connection.Inner);
            foreach (OleDbParameter p in Parameters)
                cmd.Parameters.Add(new SqliteParameter { Value = JetSql.ToDb(p.Value) });
            return cmd;
        }

        internal void End()
        {
            if (attached > 0 && Connection.Transaction != null) { Connection.Transaction.Attached.Add(this); return; }
            for (; attached > 0; attached--)
                using (SqliteCommand c = new SqliteCommand("DETACH DATABASE jet_in" + (attached - 1), Connection.Inner))
                    c.ExecuteNonQuery();
        }

        public int ExecuteNonQuery()
        {
            SqliteCommand c = Begin();
            try { return c.ExecuteNonQuery(); }
            finally { c.Dispose(); End(); }
        }

        public OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        // CloseConnection：读取器关闭时（先解除外部库）关闭连接
        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand c = Begin();
            SqliteDataReader r;
            try { r = c.ExecuteReader(behavior & ~CommandBehavior.CloseConnection); }
            catch { c.Dispose(); End(); throw; }
            OleDbConnection conn = Connection;
            return new OleDbDataReader(r, delegate
            {
                c.Dispose();
                End();
                if ((behavior & CommandBehavior.CloseConnection) != 0) conn.Close();
            });
        }

        /// <summary>
        /// Dispose does nothing here, unlike System.Data.OleDb, where it releases the command's
        /// resources.
        /// </summary>
        public void Dispose() { }
    }

    // 薄包装：值与字段类型里的 Int64 一律换成 Int32
    public class OleDbDataReader : DbDataReader
    {
        readonly SqliteDataReader r;
        Action done;

        internal OleDbDataReader(SqliteDataReader reader, Action onClose) { r = reader; done = onClose; }

        internal static object Fix(object v) { return v is long ? (object)checked((int)(long)v) : v; }

        public override object GetValue(int i) { return Fix(r.GetValue(i)); }
        public override int GetValues(object[] values)
        {
            int n = r.GetValues(values);
            for (int i = 0; i < n; i++) values[i] = Fix(values[i]);
            return n;
        }
        public override object this[int i] { get { return GetValue(i); } }
        public override object this[string name] { get { return GetValue(r.GetOrdinal(name)); } }
        public override Type GetFieldType(int i) { Type t = r.GetFieldType(i); return t == typeof(long) ? typeof(int) : t; }
        public override int GetInt32(int i) { return Convert.ToInt32(r.GetValue(i)); }

        public override void Close()
        {
            if (done == null) return;
            r.Close();
            Action d = done;
            done = null;
            d();
        }

        public override int Depth { get { return r.Depth; } }
        public override int FieldCount { get { return r.FieldCount; } }
        public override bool HasRows { get { return r.HasRows; } }
        public override bool IsClosed { get { return r.IsClosed; } }
        public override int RecordsAffected { get { return r.RecordsAffected; } }
        public override bool Read() { return r.Read(); }
        public override bool NextResult() { return r.NextResult(); }
        public override bool IsDBNull(int i) { return r.IsDBNull(i); }
        public override string GetName(int i) { return r.GetName(i); }
        public override int GetOrdinal(string name) { return r.GetOrdinal(name); }
        public override string GetDataTypeName(int i) { return r.GetDataTypeName(i); }
        public override DataTable GetSchemaTable() { return r.GetSchemaTable(); }
        public override System.Collections.IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override bool GetBoolean(int i) { return r.GetBoolean(i); }
        public override byte GetByte(int i) { return r.GetByte(i); }
        public override long GetBytes(int i, long o, byte[] b, int bo, int n) { return r.GetBytes(i, o, b, bo, n); }
        public override char GetChar(int i) { return r.GetChar(i); }
        public override long GetChars(int i, long o, char[] b, int bo, int n) { return r.GetChars(i, o, b, bo, n); }
        public override DateTime GetDateTime(int i) { return r.GetDateTime(i); }
        public override decimal GetDecimal(int i) { return r.GetDecimal(i); }
        public override double GetDouble(int i) { return r.GetDouble(i); }
        public override float GetFloat(int i) { return r.GetFloat(i); }
        public override Guid GetGuid(int i) { return r.GetGuid(i); }
        public override short GetInt16(int i) { return r.GetInt16(i); }
        public override long GetInt64(int i) { return r.GetInt64(i); }
        public override string GetString(int i) { return r.GetString(i); }
    }

    public class OleDbDataAdapter : IDisposable
    {
        internal bool UseBuilder;     // 由 OleDbCommandBuilder 打开
        public OleDbCommand SelectCommand { get; set; }

        public OleDbDataAdapter(string selectSql, OleDbConnection conn) { SelectCommand = new OleDbCommand(selectSql, conn); }

        // 结果放进名为 "Table" 的表；行状态为 Unchanged，可随后 Update
        public int Fill(DataSet ds)
        {
            OleDbConnection cn = SelectCommand.Connection;
            bool wasOpen = cn.State == ConnectionState.Open;
            if (!wasOpen) cn.Open();
            try
            {
                int n = 0;
                using (OleDbDataReader r = SelectCommand.ExecuteReader())
                {
                    // 查询失败时不加表（同 Jet）
                    DataTable t = ds.Tables.Contains("Table") ? ds.Tables["Table"] : ds.Tables.Add("Table");
                    if (t.Columns.Count == 0)
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            string name = r.GetName(i);
                            if (name == "" || t.Columns.Contains(name)) name = "Expr" + (1000 + i);
                            t.Columns.Add(name, r.GetFieldType(i));
                        }
                    object[] v = new object[r.FieldCount];
                    t.BeginLoadData();
                    for (; r.Read(); n++)
                    {
                        r.GetValues(v);
                        t.LoadDataRow(v, true);
                    }
                    t.EndLoadData();
                }
                return n;
            }
            finally { if (!wasOpen) cn.Close(); }
        }

        // 交给 SqliteDataAdapter（+ SqliteCommandBuilder）；日期参数先换成存储格式
        public int Update(DataTable table)
        {
            OleDbConnection cn = SelectCommand.Connection;
            bool wasOpen = cn.State == ConnectionState.Open;
            if (!wasOpen) cn.Open();
            SqliteCommand sel = null;
            try
            {
                sel = SelectCommand.Begin();
                using (SqliteDataAdapter a = new SqliteDataAdapter(sel))
                using (SqliteCommandBuilder b = UseBuilder ? new SqliteCommandBuilder(a) : null)
                {
                    a.RowUpdating += delegate(object s, RowUpdatingEventArgs e)
                    {
                        if (e.Command != null)
                            foreach (SqliteParameter p in e.Command.Parameters) p.Value = JetSql.ToDb(p.Value);
                    };
                    return a.Update(table);
                }
            }
            finally
            {
                if (sel != null) { sel.Dispose(); SelectCommand.End(); }
                if (!wasOpen) cn.Close();
            }
        }

        public void Dispose() { }
    }

    public class OleDbCommandBuilder
    {
        /// <summary>
        /// The builder only sets a flag here, unlike System.Data.OleDb, where it derives the
        /// INSERT, UPDATE and DELETE commands from the adapter's SelectCommand. In this stub,
        /// Update builds them with SqliteCommandBuilder.
        /// </summary>
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { adapter.UseBuilder = true; }
    }

    // Jet 的 format(日期, 'dd/MM/yyyy')：按当前区域的 DateTime.ToString(fmt)
    [SqliteFunction(Name = "format", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class JetFormatFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull) return DBNull.Value;
            string s = Convert.ToString(args[0], CultureInfo.InvariantCulture);
            DateTime d;
            if (DateTime.TryParseExact(s, JetSql.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d.ToString(Convert.ToString(args[1]));
            return s;
        }
    }

    internal static class JetSql
    {
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        internal static string Store(DateTime d) { return d.ToString(DateFormat, CultureInfo.InvariantCulture); }

        internal static object ToDb(object v)
        {
            if (v == null) return DBNull.Value;
            return v is DateTime ? Store((DateTime)v) : v;
        }

        // 反斜杠当路径分隔符；每一级名字不分大小写（Windows 规则）；相对路径相对当前目录
        internal static string FindFile(string path)
        {
            string full = Path.GetFullPath((path ?? "").Replace('\\', '/'));
            string cur = "/";
            foreach (string part in full.Split('/'))
            {
                if (part == "") continue;
                string next = Path.Combine(cur, part);
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(cur))
                    foreach (string e in Directory.GetFileSystemEntries(cur))
                        if (string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase)) { next = e; break; }
                cur = next;
            }
            if (!File.Exists(cur)) throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            return cur;
        }

        // 读出 '...' 或 "..." 字面量（引号成对转义），i 停在结尾引号之后
        static string ReadQuoted(string sql, ref int i)
        {
            char q = sql[i];
            StringBuilder s = new StringBuilder();
            for (i++; i < sql.Length; i++)
            {
                if (sql[i] != q) { s.Append(sql[i]); continue; }
                if (i + 1 < sql.Length && sql[i + 1] == q) { s.Append(q); i++; continue; }
                i++;
                return s.ToString();
            }
            throw new InvalidOperationException("Syntax error in string in query expression '" + sql + "'.");
        }

        // DateTime.ToString() 写出的文字（当前区域的 G 或 d 格式）换成存储格式
        static string DateLiteral(string s)
        {
            DateTime d;
            return DateTime.TryParseExact(s, new[] { "G", "d" }, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? Store(d) : s;
        }

        static void Limit(StringBuilder o, Dictionary<int, string> limits, int depth)
        {
            string n;
            if (limits.TryGetValue(depth, out n)) { o.Append(" LIMIT " + n); limits.Remove(depth); }
        }

        // Jet SQL → SQLite：TOP n → LIMIT n；表 IN 'file' → jet_inK.表（files 收集文件）；delete * → delete；
        // NOW / NOW() → 当前时间；true/false → 1/0；"..." → '...'；? 和 @名字 → ?（按位置绑定）。
        // 含 format( 的语句里字面量不转日期（它们要和 format 的结果比较，如 '02/01/2026'）。
        internal static string Rewrite(string sql, List<string> files)
        {
            StringBuilder o = new StringBuilder();
            Dictionary<int, string> limits = new Dictionary<int, string>();
            bool dates = !Regex.IsMatch(sql, @"\bformat\s*\(", RegexOptions.IgnoreCase);
            string now = "'" + Store(DateTime.Now) + "'";
            int i = 0, n = sql.Length, depth = 0, lastWord = -1;
            string prev = "";
            while (i < n)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    string s = ReadQuoted(sql, ref i);
                    o.Append("'").Append((dates ? DateLiteral(s) : s).Replace("'", "''")).Append("'");
                    prev = "";
                }
                else if (c == '[')
                {
                    int e = sql.IndexOf(']', i);
                    if (e < 0) e = n - 1;
                    lastWord = o.Length;
                    o.Append(sql, i, e - i + 1);
                    i = e + 1;
                    prev = "";
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int s = i;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
                    string w = sql.Substring(s, i - s), lw = w.ToLowerInvariant();
                    int j = i;
                    while (j < n && char.IsWhiteSpace(sql[j])) j++;
                    int k = j;
                    while (k < n && char.IsDigit(sql[k])) k++;
                    if (lw == "top" && k > j && (prev == "select" || prev == "distinct"))
                    {
                        limits[depth] = sql.Substring(j, k - j);
                        i = k;
                        continue;
                    }
                    if (lw == "in" && j < n && (sql[j] == '\'' || sql[j] == '"') && lastWord >= 0)
                    {
                        i = j;
                        files.Add(ReadQuoted(sql, ref i));
                        o.Insert(lastWord, "jet_in" + (files.Count - 1) + ".");
                        continue;
                    }
                    if (lw == "now")
                    {
                        o.Append(now);
                        if (j < n && sql[j] == '(')
                        {
                            k = j + 1;
                            while (k < n && char.IsWhiteSpace(sql[k])) k++;
                            if (k < n && sql[k] == ')') i = k + 1;
                        }
                    }
                    else if (lw == "true") o.Append('1');
                    else if (lw == "false") o.Append('0');
                    else
                    {
                        lastWord = o.Length;
                        o.Append(w);
                        if (lw == "delete" && j < n && sql[j] == '*') i = j + 1;
                    }
                    prev = lw;
                }
                else if (char.IsDigit(c))
                {
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '.')) o.Append(sql[i++]);
                    prev = "";
                }
                else if (c == '?' || c == '@')
                {
                    for (i++; i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_'); i++) { }
                    o.Append('?');
                    prev = "";
                }
                else
                {
                    if (c == '(') depth++;
                    if (c == ')' || c == ';') Limit(o, limits, depth);
                    if (c == ')') depth--;
                    o.Append(c);
                    i++;
                    if (!char.IsWhiteSpace(c)) prev = "";
                }
            }
            Limit(o, limits, depth);
            return o.ToString();
        }
    }
}
