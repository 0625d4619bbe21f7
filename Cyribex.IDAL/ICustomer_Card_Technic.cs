using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层顾客卡片包含项目
    /// </summary>
    public interface ICustomer_Card_Technic
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.Customer_Card_Technic model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(string CardSN);
        #endregion  成员方法
    }
}
