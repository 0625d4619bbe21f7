using System;
using System.Data;
using System.Collections;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层通用查询
    /// </summary>
    public interface IQuery
    {
        #region  成员方法
        /// <summary>
        /// 查询数据
        /// </summary>
        DataTable SelectData(string selectColumns, string tableName, string strWhere, string order);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string tableName, string strWhere);
        /// <summary>
        /// 记录数
        /// </summary>
        int Count(string tableName, string strWhere);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(string tableName, string strWhere);
        /// <summary>
        /// 在一个事务中执行多条SQL语句
        /// </summary>
        void ExecuteTran(ArrayList SQLStringList);
        /// <summary>
        /// 字段最大值
        /// </summary>
        int Max(string tableName, string field, string strWhere);
        #endregion  成员方法
    }
}
