using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层班次
    /// </summary>
    public interface IWorkTime
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        object Add(Cyribex.Model.WorkTime model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.WorkTime model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(int ID);
        #endregion  成员方法
    }
}
