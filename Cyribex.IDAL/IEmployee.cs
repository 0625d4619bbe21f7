using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层员工
    /// </summary>
    public interface IEmployee
    {
        #region  成员方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string employeeID);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.Employee model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.Employee model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(string AutoGuid);
        #endregion  成员方法
    }
}
