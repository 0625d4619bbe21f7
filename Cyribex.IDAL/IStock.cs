using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层库存
    /// </summary>
    public interface IStock
    {
        #region  成员方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string SalonName, string ProductID);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.Stock model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.Stock model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(string SalonName, string ProductID);
        #endregion  成员方法
    }
}
