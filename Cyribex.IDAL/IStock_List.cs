using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层库存单据
    /// </summary>
    public interface IStock_List
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.Stock_List model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.Stock_List model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(int ID);
        #endregion  成员方法
    }
}
