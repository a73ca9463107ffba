/*
 * Gives access to a fixed database file through the Jet OLE DB provider. Each query or update
 * method opens its own connection through myconntion, runs a single command and closes the
 * connection again. Errors are shown in message boxes instead of being thrown, so callers receive
 * an empty DataSet, a null reader or no change at all.
 */
using System.Data.OleDb;
using System;
using System.Data;
using System.Windows.Forms;

namespace LearnWords
{
    public class Oledb
    {
        public Oledb()
        {
        }
        /// <summary>
        /// If Open fails, the connection is still returned, but closed, and the calling method's
        /// own catch then reports the failure of its command.
        /// </summary>
        public OleDbConnection myconntion()
        {
            string strConnection = "Provider=Microsoft.Jet.OleDb.4.0;";
            strConnection += "Data Source=LearnWords.chx";
            OleDbConnection conn = new OleDbConnection(strConnection);
            try
            {
                conn.Open();
            }
            catch (Exception newexception)
            {
                conn.Close();
                MessageBox.Show(newexception.Message);
            }
            return conn;
        }
        /// <summary>
        /// When Fill fails, the returned DataSet has no tables, which is the signal Form1 checks
        /// for.
        /// </summary>
        public DataSet GetDataList(string str)
        {
            OleDbConnection conn = myconntion();
            OleDbDataAdapter adap = new OleDbDataAdapter(str, conn);
            DataSet ds = new DataSet();
            try
            {
                adap.Fill(ds);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            conn.Close();       //关闭连接
            return ds;
        }
        /// <summary>
        /// Indexing throws when the query failed or returned no rows.
        /// </summary>
        public DataRow returndatarow(string str)
        {
            DataSet ds = GetDataList(str);
            DataRow dr = ds.Tables[0].Rows[0];
            return dr;
        }

        /// <summary>
        /// CloseConnection ties the connection to the reader, so the caller must close the reader
        /// to release it. Returns null on failure.
        /// </summary>
        public OleDbDataReader read(string str)
        {
            OleDbConnection conn = myconntion();
            OleDbCommand cmd = new OleDbCommand(str, conn);
            OleDbDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception newexception)
            {
                MessageBox.Show(newexception.Message);
            }
            return dr;
        }
        public void update(string str)
        {
            OleDbConnection conn = myconntion();
            OleDbCommand cmd = new OleDbCommand(str, conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                // Appends the SQL text to the message so the failing statement can be identified.
                MessageBox.Show(ex1.Message + "\n" + str);
            }
            conn.Close();
        }
        /// <summary>
        /// OLE DB binds ? placeholders by position, so only the single parameter's order matters,
        /// not its name.
        /// </summary>
        public void update(string str, OleDbParameter pram)
        {
            OleDbConnection conn = myconntion();
            OleDbCommand cmd = new OleDbCommand(str, conn);
            cmd.Parameters.Add(pram);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception newexception)
            {
                MessageBox.Show(newexception.Message);
            }
            conn.Close();
        }
        /// <summary>
        /// Only the first table of the DataSet is saved.
        /// </summary>
        public void updatetb(DataSet ds, string str)
        {
            updatetb(ds.Tables[0], str);
        }
        public void updatetb(DataTable dt, string str)
        {
            OleDbConnection conn = myconntion();
            OleDbDataAdapter adap = new OleDbDataAdapter(str, conn);
            // The command builder derives insert, update and delete commands from the select in
            // str, which therefore needs a key column for updates and deletes.
            OleDbCommandBuilder cb = new OleDbCommandBuilder(adap);
            try
            {
                adap.Update(dt);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            conn.Close();
        }


    }
}
