using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层考勤
    /// </summary>
    public interface IWorkAttendance
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.WorkAttendance model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.WorkAttendance model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(string EmployeeID, DateTime BusinessDate);
        #endregion  成员方法
    }
}
