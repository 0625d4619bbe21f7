using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层费用支出
    /// </summary>
    public interface IExpense
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.Expense model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.Expense model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(int ID);
        #endregion  成员方法
    }
}
