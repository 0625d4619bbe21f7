using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层产品
    /// </summary>
    public interface IProduct
    {
        #region  成员方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string productID);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.Product model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.Product model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(string iGuid);
        #endregion  成员方法
    }
}
