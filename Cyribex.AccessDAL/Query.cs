/*
 * Runs table-agnostic queries against the database through OleDbHelper. Callers pass table names,
 * column lists, WHERE conditions and ORDER BY text as SQL fragments, which are spliced into the
 * statement unchanged. Exists, Count and Max handle the scalar result the same way, mapping null
 * or DBNull to 0. ExecuteTran hands a list of statements to OleDbHelper.ExecuteSqlTran.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using OleDbHelper = Cyribex.DBUtility.AccessHelper.OleDbHelper;
using Cyribex.IDAL;
namespace Cyribex.AccessDAL
{
    public class Query : IQuery
    {
        /// <summary>
        /// selectColumns and tableName are inserted as given. strWhere and order must not be null,
        /// because Trim is called on them; a blank or whitespace-only value drops its WHERE or
        /// ORDER BY clause.
        /// </summary>
        public DataTable SelectData(string selectColumns, string tableName, string strWhere, string order)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(selectColumns);
            strSql.Append(" FROM ");
            strSql.Append(tableName);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" Where "+ strWhere);
            }
            if (order.Trim() != "")
            {
                strSql.Append(" ORDER BY "+ order );
            }

            return OleDbHelper.GetDataTable(strSql.ToString());
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string tableName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT Count(1) ");
            strSql.Append("FROM ");
            strSql.Append(tableName);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" Where " + strWhere);
            }
            object obj = OleDbHelper.GetSingle(strSql.ToString());
            int cmdresult;
            // A null or DBNull from GetSingle counts as 0; otherwise the count's text is parsed,
            // and any count above zero means a match exists.
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Builds the same query as Exists but returns the number itself; a blank strWhere counts
        /// every row in the table.
        /// </summary>
        public int Count(string tableName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT Count(1) ");
            strSql.Append("FROM ");
            strSql.Append(tableName);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" Where " + strWhere);
            }
            object obj = OleDbHelper.GetSingle(strSql.ToString());
            int cmdresult;
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            return cmdresult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string tableName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE ");
            strSql.Append("FROM ");
            strSql.Append(tableName);
            // With a blank strWhere no WHERE clause is added, so every row of the table is
            // deleted.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" Where " + strWhere);
            }
            OleDbHelper.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="SQLStringList">多条SQL语句</param>		
        public void ExecuteTran(ArrayList SQLStringList)
        {
            // The whole list is passed to ExecuteSqlTran in one call, and that method decides how
            // the statements are committed or rolled back.
            OleDbHelper.ExecuteSqlTran(SQLStringList);
        }

        /// <summary>
        /// Returns 0 both when no rows match, since MAX yields NULL, and when the maximum really is
        /// 0. The result goes through int.Parse, so the field must hold whole numbers; a maximum of
        /// 2.5 would throw FormatException.
        /// </summary>
        public int Max(string tableName, string field, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT Max( ");
            strSql.Append(field);
            strSql.Append(") ");
            strSql.Append("FROM ");
            strSql.Append(tableName);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" Where " + strWhere);
            }
            object obj = OleDbHelper.GetSingle(strSql.ToString());
            int cmdresult;
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            return cmdresult;
        }
    }
}
