using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层提成
    /// </summary>
    public interface IDeduct
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        object Add(Cyribex.Model.Deduct model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.Deduct model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(int DeductID);
        #endregion  成员方法
    }
}
