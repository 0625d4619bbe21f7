using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层卡片
    /// </summary>
    public interface ICard
    {
        #region  成员方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string cardID);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.Card model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.Card model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(string iGuid);
        #endregion  成员方法
    }
}
