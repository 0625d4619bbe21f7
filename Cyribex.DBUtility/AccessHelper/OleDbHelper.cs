/*
 * Runs SQL against the database named by PubConstant.ConnectionString. Each call creates its own
 * connection and disposes of it before returning, so no connection or transaction spans two calls.
 * ExecuteSqlTran is the only method that groups several statements. Backup copies the database
 * file directly instead of going through OleDb.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace Cyribex.DBUtility.AccessHelper
{
    /// <summary>
    /// Access数据库助手：数据访问层的全部SQL都经由这里执行
    /// </summary>
    public abstract class OleDbHelper
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string ConnectionString
        {
            // The string is fetched from PubConstant on every access; nothing is stored here.
            get { return PubConstant.ConnectionString; }
        }

        #region 执行简单SQL语句

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            using (OleDbCommand cmd = new OleDbCommand(SQLString, connection))
            {
                connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行插入语句，返回新记录的自动编号
        /// </summary>
        public static object GetIdentity(string SQLString)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            using (OleDbCommand cmd = new OleDbCommand(SQLString, connection))
            {
                connection.Open();
                cmd.ExecuteNonQuery();
                // @@IDENTITY reports the last autonumber generated on the current connection, so
                // the insert and this query must run on the same open connection, as they do here.
                cmd.CommandText = "SELECT @@IDENTITY";
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务：全部成功或全部撤销
        /// </summary>
        public static void ExecuteSqlTran(ArrayList SQLStringList)
        {
            using (OleDbConnection conn = new OleDbConnection(ConnectionString))
            {
                conn.Open();
                OleDbTransaction tx = conn.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.Transaction = tx;
                try
                {
                    foreach (object item in SQLStringList)
                    {
                        string strsql = item.ToString();
                        // Each item is turned into text with ToString, and entries whose trimmed
                        // text is at most one character, such as an empty string or a lone
                        // semicolon, are skipped.
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                }
                catch
                {
                    // If any statement fails, every earlier statement in the list is undone, and
                    // the original exception is passed on to the caller.
                    tx.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列的值
        /// </summary>
        public static object GetSingle(string SQLString)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            using (OleDbCommand cmd = new OleDbCommand(SQLString, connection))
            {
                connection.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行查询，返回数据表
        /// </summary>
        public static DataTable GetDataTable(string SQLString)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                DataTable dt = new DataTable();
                // Fill opens the closed connection itself and closes it again afterwards, so no
                // explicit Open call is needed here.
                OleDbDataAdapter command = new OleDbDataAdapter(SQLString, connection);
                command.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 把数据表中新增、修改、删除的行按查询语句写回数据库
        /// </summary>
        public static void UpdateTable(DataTable dt, string SQLString)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                OleDbDataAdapter adapter = new OleDbDataAdapter(SQLString, connection);
                // The command builder attaches to the adapter and derives INSERT, UPDATE and
                // DELETE statements from the SELECT in SQLString, which therefore has to read a
                // single table and include a primary key or unique column. Update then sends every
                // added, modified or deleted row of dt.
                OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
                adapter.Update(dt);
            }
        }

        #endregion

        /// <summary>
        /// 网络版退出时备份数据库：复制到数据库所在目录下的Backup目录
        /// </summary>
        public static void ExitBackup()
        {
            // Unlike DataManage.ExitBak, this puts the Backup folder next to the database file
            // rather than under the program directory.
            Backup(Path.Combine(Path.GetDirectoryName(PubConstant.DataSource), "Backup"));
        }

        /// <summary>
        /// 把数据库复制到指定目录，文件名加上当天日期
        /// </summary>
        public static void Backup(string backupDir)
        {
            string dbFile = PubConstant.DataSource;
            Directory.CreateDirectory(backupDir);
            // The missing folder is created first. The copy's name gets the date inserted before
            // the extension, so shop.mdb becomes "shop" plus eight digits in year-month-day order
            // plus ".mdb". A second backup on the same day overwrites the first.
            File.Copy(dbFile, Path.Combine(backupDir, Path.GetFileNameWithoutExtension(dbFile) + DateTime.Now.ToString("yyyyMMdd") + Path.GetExtension(dbFile)), true);
        }
    }
}
