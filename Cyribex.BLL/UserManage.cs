/*
 * Business layer for user accounts. It forwards add, update, delete and exists to the
 * factory-created data-access object. Verify checks a login through Query and, on success, stores
 * the user in the static CurrentUser shared by the whole process.
 */
using System;
using System.Data;
using Cyribex.DALFactory;
using Cyribex.IDAL;
using Cyribex.Model;
namespace Cyribex.BLL
{
	/// <summary>
	/// 用户管理类型
	/// </summary>
	public class UserManage
	{
        /// <summary>
        /// Process-wide signed-in user, set only by a successful Verify.
        /// </summary>
        private static Model.UserManage _CurrentUser;
        /// <summary>
        /// 当前用户
        /// </summary>
        public static Model.UserManage CurrentUser {
            get
            {
                // Before any successful Verify this hands out an empty model created on first
                // access.
                if (_CurrentUser == null)
                {
                    _CurrentUser = new Model.UserManage();
                }
                return _CurrentUser;
            }
        
        }
		private readonly IUserManage dal=DataAccess.CreateUserManage();
		public UserManage()
		{}
		
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public object  Add(Cyribex.Model.UserManage model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.UserManage model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int UserID)
		{
			
			dal.Delete(UserID);
		}
		/// <summary>
		/// 是否存在
		/// </summary>
		public bool Exists(string UserName)
		{
            return dal.Exists(UserName);
		}
        public bool Verify(string name, string pwd) {
            Cyribex.BLL.Query bll = new Query();
            // The user name is quote-doubled, and a null name becomes an empty string before going
            // into the WHERE text.
            DataTable dt = bll.SelectData("*", "UserManage", "UserName = '" + (name ?? "").Replace("'", "''") + "'", "");
            Model.UserManage model = null;
            // Only the first matching row is read; the casts assume UserID is an int column and
            // Manage a bit column.
            if (dt.Rows.Count>0)
            {
                model = new Cyribex.Model.UserManage();
                model.UserID = (Int32)dt.Rows[0]["UserID"];
                model.UserName = dt.Rows[0]["UserName"].ToString();
                model.UserPassword = dt.Rows[0]["UserPassword"].ToString();
                model.UserRights = dt.Rows[0]["UserRights"].ToString();
                model.UserRemark = dt.Rows[0]["UserRemark"].ToString();
                model.Manage = (Boolean)dt.Rows[0]["Manage"];
            }

            // The stored password is compared with the decimal string of pwd.GetHashCode(); no row
            // or a mismatch returns false and leaves CurrentUser unchanged.
            if (model != null && model.UserPassword == pwd.GetHashCode().ToString())
            {
                _CurrentUser = model;
                return true;
            }
            else {
                return false;
            }
        }

		#endregion  BasicMethod
	}
}
