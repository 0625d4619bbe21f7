using System;

namespace Cyribex.IDAL
{
    /// <summary>
    /// 接口层短信模板
    /// </summary>
    public interface ISMSInfo
    {
        #region  成员方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int SMSID);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        object Add(Cyribex.Model.SMSInfo model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(Cyribex.Model.SMSInfo model);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(int SMSID);
        #endregion  成员方法
    }
}
