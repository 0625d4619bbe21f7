using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层下拉列表项
    /// </summary>
    public interface IComboBoxItems
    {
        #region  成员方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string type);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Cyribex.Model.ComboBoxItems model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.ComboBoxItems model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(string type);
        #endregion  成员方法
    }
}
