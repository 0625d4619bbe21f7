using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层操作员
    /// </summary>
    public interface IUserManage
    {
        #region  成员方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string UserName);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        object Add(Cyribex.Model.UserManage model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.UserManage model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(int UserID);
        #endregion  成员方法
    }
}
