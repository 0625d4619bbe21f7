using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层营业单据
    /// </summary>
    public interface IBusiness
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.Business model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.Business model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(int BusinessID);
        #endregion  成员方法
    }
}
