using System;
using System.Data;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层卡片包含项目
    /// </summary>
    public interface ICard_Technic
    {
        #region  成员方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string autoGuid);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.Card_Technic model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.Card_Technic model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(string CardGuid);
        /// <summary>
        /// 保存修改过的数据表
        /// </summary>
        void UpdateTable(DataTable dt);
        #endregion  成员方法
    }
}
