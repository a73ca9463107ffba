/*
 * Reads and writes a Jet database file named LearnWords.chx inside the folder held in DBPath. Each
 * method gets a freshly opened connection from myconntion, runs a query or command, then closes
 * it. The exception is read, which leaves the connection open for the returned reader. Errors are
 * shown in a message box instead of being thrown, so callers get an empty DataSet, a null reader,
 * or no change.
 */
using System;
using System.Data;
using System.Data.OleDb ;
using System.Windows.Forms;

namespace LearnWords
{
    ///<summary>
    ///用于数据库操作的类
    ///</summary>
    public class NewOledb
    {
        /// <summary>
        /// Shared by every instance, and must be set before the first connection is made.
        /// </summary>
        public static  string DBPath ;                  //数据库默认的路径
        public string connectionString="";              //连接字符串

        public NewOledb()
        {
        }
        ///<summary>
        ///打开数据联接
        ///</summary>
        ///<returns>返回数据联接对象</returns>
        public  OleDbConnection myconntion()
        {
            // The string is built once per instance, so changing DBPath later does not affect an
            // instance that has already connected.
            if (connectionString == "")
            {
                connectionString = "Provider=Microsoft.Jet.OleDb.4.0;";                //连接字符串
                // For example, a DBPath of C:\data gives "Data Source=C:\data\LearnWords.chx".
                connectionString = connectionString + "Data Source="+DBPath+"\\LearnWords.chx";
            }
            OleDbConnection cn = new OleDbConnection(connectionString);
            cn.Open();
            return cn;
        }
        ///<summary>
        ///返回数据集DataSet
        ///</summary>
        ///<param name="str">数据库语言</param>
        public  DataSet GetDataList(string  str)
        {
            OleDbConnection cn = myconntion();
            OleDbDataAdapter da = new OleDbDataAdapter(str, cn);
            DataSet dat = new DataSet();
            try
            {
                // If the query fails, the message box is shown and the DataSet comes back with no
                // tables.
                da.Fill(dat);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            cn.Close();
            return dat;
        }
        ///<summary>
        ///返回数据行
        ///</summary>
        public  DataRow returndatarow(string str)
        {
            DataSet dat = GetDataList(str);
            // Throws if the query returned no table or no rows.
            DataRow dr = dat.Tables[0].Rows[0];
            return dr;
        }
        ///<summary>
        ///返回读取对象
        ///</summary>
        public  OleDbDataReader read(string str)
        {
            OleDbConnection Conn=myconntion();
            OleDbCommand cmd = new OleDbCommand(str, Conn);
            OleDbDataReader odr=null;
            try
            {
                // CloseConnection ties the connection's lifetime to the reader, so the caller must
                // close the reader to release it.
                odr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                Conn.Close();
            }
            return odr;
        }
        /// <summary>
        /// 直接执行语言
        /// </summary>
        public void update(String str)
        {
            OleDbConnection cn = myconntion();
            OleDbCommand cmd = new OleDbCommand(str, cn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The failing SQL text is shown together with the error message.
                MessageBox.Show(e.Message+"\n"+str);
            }
            cn.Close();
        }
        ///<summary>
        ///带一个参数的执行语言
        ///</summary>
        public  void update(string str, OleDbParameter pram)
        {
            OleDbConnection cn = myconntion();
            OleDbCommand cmd = new OleDbCommand(str, cn);
            cmd.Parameters.Add(pram);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            cn.Close();
        }
        ///<summary>
        ///按查询语句更新数据集中的第一个表
        ///</summary>
        public void  updatetb(DataSet ds, string str)
        {
            updatetb(ds.Tables[0], str);
        }
        ///<summary>
        ///按查询语句更新数据表
        ///</summary>
        public void updatetb(DataTable dt,string str) 
        {
            OleDbConnection cn = myconntion();
            OleDbDataAdapter da = new OleDbDataAdapter(str, cn);
            // The builder creates the insert, update and delete commands from the select in str;
            // the select must return the table's key columns.
            OleDbCommandBuilder cmdBuilder = new OleDbCommandBuilder(da);
            try
            {
                // Writes back only rows whose RowState is added, modified or deleted.
                da.Update(dt);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            cn.Close();
        }
    }
}
