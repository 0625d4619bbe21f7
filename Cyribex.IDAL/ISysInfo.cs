using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层系统设置
    /// </summary>
    public interface ISysInfo
    {
        #region  成员方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string SysName);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.SysInfo model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.SysInfo model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(int ID);
        /// <summary>
        /// 清除营业明细数据
        /// </summary>
        void ClearMxData();
        /// <summary>
        /// 清除顾客及营业数据
        /// </summary>
        void ClearCustomerData();
        /// <summary>
        /// 清除全部数据
        /// </summary>
        void ClearAllData();
        #endregion  成员方法
    }
}
