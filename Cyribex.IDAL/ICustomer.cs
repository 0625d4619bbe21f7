using System;
using System.Data;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层顾客
    /// </summary>
    public interface ICustomer
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.Customer model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.Customer model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(string CustomerID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Cyribex.Model.Customer GetModel(string CustomerID);
        /// <summary>
        /// 近期过生日的顾客
        /// </summary>
        DataTable GetBirthdayWake(int dayNum);
        #endregion  成员方法
    }
}
