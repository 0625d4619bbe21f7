using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层顾客卡片
    /// </summary>
    public interface ICustomer_Card
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.Customer_Card model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.Customer_Card model);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Cyribex.Model.Customer_Card GetModel(string CardSN);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(string CardSN);
        #endregion  成员方法
    }
}
