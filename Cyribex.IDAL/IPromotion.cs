using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层优惠活动
    /// </summary>
    public interface IPromotion
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.Promotion model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.Promotion model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(int id);
        #endregion  成员方法
    }
}
